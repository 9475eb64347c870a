/*
 * Supplies AbstarctEthanol with six curves, one per concentration, so the inherited Value
 * interpolates this property across concentration and temperature. Four curves are LinearTrend
 * fits of tabulated points. The 60% and 70% curves are one fixed number each, so between 60 and 70
 * percent the result does not change with temperature.
 */
using MathCore;

namespace PhisicsDependency
{
    public class EthanolLambda : AbstarctEthanol
    {
        public override IDependency Get20()
        {
            #region Координаты
            // T'C
            double[] X = {  -10,     0,      20,     40,     60
                         };
            // Values pair with X by position, for example 0.447 at 0 degrees.
            double[] Y = {  0.4352, 0.447,  0.471,  0.49,   0.505   
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get40()
        {
            #region Координаты
            // T'C
            double[] X = {  -20,    -10,    0,      20,     40,     60,     80
                         };
            double[] Y = {  0.3368, 0.3432,  0.381,  0.393,  0.395,  0.401,  0.407
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get60()
        {
            // Returns 0.36 at every temperature, and Get70 does the same, so Value returns 0.36
            // for any t when m_K lies between 60 and 70.
            return new ConstantDependency(0.36);
        }

        public override IDependency Get70()
        {
            return new ConstantDependency(0.36);
        }

        public override IDependency Get80()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,        -20,        -10,        0,          20,         40,         60
                         };
            // Values fall only slightly over -30 to 60 degrees, so this fit stays nearly flat.
            double[] Y = {  0.2153,     0.214,      0.2126,     0.2112,     0.212,      0.209,      0.208
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get100()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,        -20,        -10,        0,        20,           40,         60
                         };
            double[] Y = {  0.1797,     0.1757,     0.172,     0.1684,      0.168,      0.1635,     0.1585
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }
    }
}
