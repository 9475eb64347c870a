using System;
using System.Collections.Generic;

namespace PhisicsDependency
{
    /// <summary>
    /// Класс-реализатор зависимости свойств теплоносителя от температуры с учетом
    /// концентрации.
    /// </summary>
    public class HexactFluid : Salt
    {
        /// <summary>
        /// Запоминает переменные области определения.
        /// </summary>
        /// <param name="X"></param>
        public void SetX(double[] X)
        {
            m_X = X;
        }

        /// <summary>
        /// Добавление кривой, соответствующей данной концентрации.
        /// </summary>
        /// <param name="concentration"></param>
        /// <param name="Y"></param>
        public void AddLine(int concentration, double[] Y)
        {
            m_line.Add(concentration, Y);
        }

        /// <summary>
        /// Class-realisator.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public override double Value(double t)
        {
            // Concentration is clamped to 0..100, so the lookup below only ever asks for keys in
            // that range.
            if (K < 0)
            {
                K = 0;
            }

            if (K > 100)
            {
                K = 100;
            }

            // Splits K into an integer key and fractional part; for K = 37.4 the key is 37 and ost
            // is 0.4.
            int concentration = Convert.ToInt32(Math.Floor(K));
            double ost = K - concentration;
            double result;

            // A whole-number concentration needs only one curve; no neighbour key is looked up.
            if (ost == 0)
            {
                int key = concentration;
                // Throws KeyNotFoundException if no curve was added for this concentration via
                // AddLine.
                double[] yt = m_line[key];
                Lines ldep = new Lines(m_X, yt, true);
                result = ldep.Value(t);
            }
            else
            {
                concentration = Convert.ToInt32(Math.Floor(K));
                int key1 = concentration;
                int key2 = concentration + 1;

                double[] yt1 = m_line[key1];
                // Both the key and key + 1 curves must exist; K = 37.4 needs curves 37 and 38.
                double[] yt2 = m_line[key2];

                Lines ldep1 = new Lines(m_X, yt1, true);
                Lines ldep2 = new Lines(m_X, yt2, true);

                double result1 = ldep1.Value(t);
                double result2 = ldep2.Value(t);

                // Linear blend between neighbouring curves: result1 = 10, result2 = 20, ost = 0.4
                // gives 14.
                result = result1 + (result2 - result1) * ost;
            }

            return result;
        }

        /// <summary>
        /// Keyed by integer concentration; adding the same concentration twice throws
        /// ArgumentException.
        /// </summary>
        private Dictionary<int, double[]> m_line = new Dictionary<int, double[]>();

        /// <summary>
        /// Вспомогательное 1D-поле для запоминания области определения X переменной.
        /// </summary>
        private double[] m_X;
    }
}
