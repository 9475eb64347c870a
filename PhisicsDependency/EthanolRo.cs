/*
 * Supplies AbstarctEthanol's six concentration curves for this property. Each is a LinearTrend fit
 * of a temperature table wrapped in a PolynomialDependency. Besides the interpolation done by the
 * inherited Value, EthanolVf calls these getters directly, one for each matching concentration,
 * and passes the result to VfCommon. Changing a table here therefore also changes EthanolVf's
 * output.
 */
using MathCore;

namespace PhisicsDependency
{
    public class EthanolRo : AbstarctEthanol
    {
        public override IDependency Get20()
        {
            #region Координаты
            // T'C
            double[] X = {  -10,     0,      20,     40,     60
                         };
            double[] Y = {  981.4,   977,    936,    957,     946
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get40()
        {
            #region Координаты
            // T'C
            double[] X = {  -20,   -10,    0,      20,      40,     60,     80,     100
                         };
            // Values fall steadily with temperature, from 960.6 at -20 to 885 at 100 degrees.
            double[] Y = {  960.6,   954,    947,    935,    923,     910,    897,    885
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get60()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,   -20,    -10,     0,      20,     40,     60,     80,     100
                         };
            // Nine points from -30 to 100 degrees; each Y entry belongs to the X entry in the same
            // position.
            double[] Y = {  933.4,    925.2,   916.9,    908.5,    891,    878,    864,    849,    835
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get70()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,    -20,    -10,     0,      20,     40
                         };
            double[] Y = {  910.5,   902,    893.5,    880.5,    867,   853
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get80()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,   -20,    -10,     0,      20,     40,     60
                         };
            double[] Y = {  887.6,  878.8,   870.1,    861.3,    843,    828,    813
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }

        public override IDependency Get100()
        {
            #region Координаты
            // T'C
            double[] X = {  -30,   -20,    -10,     0,      20,     40,     60
                         };
            // The 100% table stops at 60 degrees, so at higher t the 80–100 blend relies on the
            // fitted trend beyond the tabulated points.
            double[] Y = {  829.4,  821.5,   813.56,    805.4,    789,    772,    754
                         };

            #endregion
            return new PolynomialDependency(X.LinearTrend(Y));
        }
    }
}
