/*
 * Computes an ethanol–water property by blending, across concentration, six temperature curves
 * given at 20, 40, 60, 70, 80 and 100 percent. AbstarctEthanol.Value picks the pair of curves
 * around m_K, evaluates both at temperature t and blends them linearly. EthanolCp supplies the
 * curves for heat capacity. It builds each one by passing a table of temperatures and values
 * through MathCore's LinearTrend and wrapping the result in a PolynomialDependency. EthanolLambda,
 * EthanolRo and EthanolVf derive from the same base and use its Value as it is.
 */
using MathCore;

namespace PhisicsDependency
{
    // Изобарная теплоемкость
    public abstract class AbstarctEthanol : Salt
    {
        public abstract IDependency Get20();     // 20%
        public abstract IDependency Get40();     // 40%
        public abstract IDependency Get60();     // 60%
        public abstract IDependency Get70();     // 70%
        public abstract IDependency Get80();     // 80%
        public abstract IDependency Get100();    // 100%

        public override double Value(double t)
        {
            double v;
            IDependency d1, d2;
            // At or below 20 only the 20% curve is used, with zero weight, so any lower m_K gives
            // the same result as 20.
            if (m_K <= 20)
            {
                d1 = Get20();
                d2 = Get20();
                v = 0;                    
            }
            else if (20 < m_K && m_K <= 40)    
            {
                d1 = Get20();
                d2 = Get40();
                // The weight is the fraction of the way across the interval: m_K of 40 gives (40 -
                // 20) / 20 = 1, which is the 40% curve alone.
                v = (m_K - 20) / (40 - 20);  
            }
            else if (40 < m_K && m_K <= 60)    
            {
                d1 = Get40();
                d2 = Get60();
                v = (m_K - 40) / (60 - 40);  
            }
            else if (60 < m_K && m_K <= 70)
            {
                d1 = Get60();
                d2 = Get70();
                // The 60–70 and 70–80 intervals are half as wide, so the divisor here is 10 rather
                // than 20.
                v = (m_K - 60) / (70 - 60);   
            }
            else if (70 < m_K && m_K <= 80)    
            {
                d1 = Get70();
                d2 = Get80();
                v = (m_K - 70) / (80 - 70);
            }
            else    
            {
                // Anything above 80 lands here, so an m_K past 100 extrapolates the 80–100 line:
                // m_K of 120 gives v = 2, while m_K of 100 gives v = 1.
                d1 = Get80();
                d2 = Get100();
                v = (m_K - 80) / (100 - 80);
            }
            // The result equals d1 at v = 0 and d2 at v = 1, and lies between them for weights in
            // between.
            return d1.Value(t) + (d2.Value(t) - d1.Value(t)) * v;
        }
    }

    public class EthanolCp : AbstarctEthanol
    {
        /// <summary>
        /// Each getter rebuilds its table and its fit every time it is called, and Value calls two
        /// getters on each evaluation.
        /// </summary>
        public override IDependency Get20()
        {
            #region Координаты
            // T'C
            double[] X = {  -10,     0,      20,     40,     60
                         };
            // Each Y entry pairs with the X entry in the same position, so 4354.48 is the value at
            // 0 degrees.
            double[] Y = {  4387.976, 4354.48, 3852.04, 3893.91, 3935.78
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get40()
        {
            #region Координаты
            // T'C
            double[] X = {  -20,   -10,     0,      20,      40,     60,     80,     100
                         };
            // Eight points span -20 to 100 degrees. Each concentration's table covers a different
            // span, so blending two curves mixes fits made over different temperature ranges.
            double[] Y = {  3424.966, 3642.69, 3433.34, 3517.08, 3642.69, 3684.56, 3810.17, 3935.78
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get60()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,   -20,     -10,       0,      20,     40,     60,     80,     100
                         };
            // Nine points from -30 to 100 degrees, the widest span among these tables, together
            // with the 40% table's upper end.
            double[] Y = {  2562.444, 2851.347, 3102.567, 3056.51, 3140.25, 3307.73, 3475.21, 3600.82, 3768.3
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get70()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,      -20,    -10,     0,      20,     40
                         };
            double[] Y = {  2444,     2600,   2800,    2877,   3003,   3171
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get80()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,       -20,       -10,      0,      20,         40,         60
                             };
            // Seven points from -30 to 60 degrees; the 100% table below uses the same
            // temperatures.
            double[] Y = {  2327.972, 2516.387, 2675.493,  2805.29, 2847.16,  3014.64,  3223.99
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get100()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,       -20,       -10,       0,         20,          40,          60
                             };
            double[] Y = {  1951.142,  2034.882, 2118.622,  2210.736, 2482.891,   2713.176,    2964.396 
                         };

            #endregion
            // For m_K above 80, this fit is the upper end of every blend that Value computes.
            return new PolynomialDependency(X.LinearTrend(Y));
        }
    }
}
