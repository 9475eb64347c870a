/*
 * Wraps the R22_medium functions as dependencies: pressure from temperature, and a heat value that
 * the three-argument overload scales by Xin − Xout.
 */
using MathCore;
using Utility;
namespace PhisicsDependency
{
    public class R22_PS : IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.P(t);
        }
    }
    public class R22_DH : IAirDH
    {
        #region IAirDH Members

        public  double Value(double t, double Xin, double Xout)
        {
            return R22_medium.DH(t) * (Xin - Xout);
        }
        public double Value(double t)
        {
            return R22_medium.DH(t);
        }

        #endregion
    }
}
