/*
 * Rounds a requested percentage for a plate count to the nearest share that a whole number of
 * plates out of Plane-1 can give, for two component codes.
 */
using System;

namespace Utility
{
    /// <summary>
    /// Класс корректировки решения для плоской задачи
    /// </summary>
    public class CorrectSolution
    {
        /// <summary>
        /// Корректировка
        /// </summary>
        /// <param name="Plane">Ковичество пластин</param>
        /// <param name="Component">Входящий компонент</param>
        /// <param name="Percent">Процент</param>
        /// <returns>Скорректированный % входящего компонента</returns>
        public static int Correct(int Plane,string Component,int Percent)
        {
            // Fewer than four plates always give 0. A Component matching neither code also returns
            // 0, because f stays 0.
            if (Plane < 4)
            {
                return 0;
            }
            // Percent of the Plane-1 gaps: Plane=10 and Percent=50 give 4.5.
            double real = (double)Percent * (Plane-1) / 100;
            // Component is upper-cased before comparison; a null Component throws
            // NullReferenceException here.
            string x = Component.ToUpper();

            double f = 0;
            if (x == KitConstant.TKTM)
            {
                // Rounds half up, so 4.5 becomes n=5.
                int n = (real - (int)real < 0.5) ? (int)real : (int)real + 1;
                if (n < 1) n = 1;
                // Keeps at least one plate on the other side. Plane=4 and Percent=100 give n=3,
                // which is reduced to 2, so f=66.7 and the result is 67.
                if (Plane - n - 1 < 1) n--;
                // Percent
                f = (double)n / (double)(Plane - 1) * 100.0;
            }
            else if (x == KitConstant.TMTL)
            {
                int n = (real - (int)real < 0.5) ? (int)real : (int)real + 1;
                if (n < 1) n = 1;
                if (Plane - n - 1 < 1) n--;
                f = (double)n / (double)(Plane - 1) * 100.0;
            }
            // Convert.ToInt32 rounds to the nearest integer: n=5 of 9 gives 55.56, which is
            // returned as 56.
            int result = Convert.ToInt32(f);
            return result;
        }


    }
}
