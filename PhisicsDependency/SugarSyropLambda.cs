/*
 * Provides curves for this sugar-syrup property at 5, 20, 40 and 65 percent, which
 * AbstarctSugarSyrop.Value blends across concentration. The first three are polynomials with three
 * coefficients each. The 65% curve comes from LinearTrend through only two points, at 25 and 85
 * degrees.
 */
using MathCore;

namespace PhisicsDependency
{
    public class SugarSyropLambda : AbstarctSugarSyrop
    {
        public override IDependency Get5()
        {
            return new PolynomialDependency(-5.9953E-06,
                                             0.0017682,
                                            0.5502);
        }
        public override IDependency Get20()
        {
            return new PolynomialDependency(-6.4256E-06,
                                             0.0017561,
                                            0.50077);
        }
        public override IDependency Get40()
        {

            return new PolynomialDependency(-4.8359E-06,
                                             0.0014470,
                                            0.44252);
        }
        public override IDependency Get65()
        {
            double[] TT = { 25, 85 };
            double[] Cp = { 0.292, 0.325 };

            // With two points, the fit passes through 0.292 at 25 degrees and 0.325 at 85 degrees.
            return new PolynomialDependency(TT.LinearTrend(Cp));
        }
    }
}
