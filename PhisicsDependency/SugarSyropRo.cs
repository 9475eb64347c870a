/*
 * Provides sugar-syrup curves at 5, 20, 40 and 65 percent for AbstarctSugarSyrop.Value to
 * interpolate between. The first three are polynomials whose four coefficients are written inline.
 * The last is a LinearTrend fit of three measured points.
 */
using MathCore;
using System;


namespace PhisicsDependency
{
    // Сахарный сироп - Плотность

    public class SugarSyropRo : AbstarctSugarSyrop
    {
        public override IDependency Get5()
        {
            // The four coefficients are passed as separate arguments, and the first is written as
            // -3.1056 times 10 to the power -7.
            return new PolynomialDependency(-3.1056 * Math.Pow(10, -7),
                                             -0.0031208,
                                            -0.10302,  
                                            1019.4);
        }
        public override IDependency Get20()
        {

            return new PolynomialDependency(3.1307E-06,
                                            -0.0032822,
                                            -0.18411,
                                            1084.3);
        }
        public override IDependency Get40()
        {
            return new PolynomialDependency(3.0406E-07,
                                            -0.0028853,
                                            -0.25397,
                                            1182.2);
        }
        public override IDependency Get65()
        {
            double[] TT = { 25, 48.5, 85 };
            // Values fall with temperature: 1315 at 25, 1303 at 48.5 and 1276 at 85 degrees.
            double[] Cp = { 1315, 1303, 1276 };
            return new PolynomialDependency(TT.LinearTrend(Cp));
        }
    }
}
