using System.Linq;

namespace Utility
{
    public class KitTemperature
    {
        /// <summary>
        /// Ascending order is required: GetNearest takes the first element not below t.
        /// </summary>
        static int[] m_MaxT = new int[]{130, 140, 150, 160, 170, 180, 190, 200};
        /// <summary>
        /// Индекс для 150 гр. С
        /// </summary>
        public static int DefaultIndex { get { return 2; } }
        /// <summary>
        /// Ближайшее число из массива, большее или равное t
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static int GetNearest(double t)
        {
            // FirstOrDefault returns 0 when t is above every entry, so 0 marks "none found".
            int o = m_MaxT.FirstOrDefault(x => t <= x);          
            if (o == 0)
            {
                // Values above 200 are capped at 200; 155 gives 160, and 130 or below gives 130.
                return m_MaxT.Max();
            }
            else
            {
                return o;
            }
        }
        /// <summary>
        /// Перечень допустимых предельных температур работы уплотнителей
        /// </summary>
        public static int[] MaxT { get { return m_MaxT; } }
    }

    public class WebKitTemperature
    {
        /// <summary>
        /// Перечень допустимых предельных температур работы уплотнителей
        /// </summary>
        public static int[] MaxT { get { return new int[] { 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200 }; } }
    }

}
