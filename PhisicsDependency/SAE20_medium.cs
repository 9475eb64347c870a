/*
 * SAE20_medium holds linear fits in Celsius T for Cp, Ro and Lambda, plus an exponential fit for
 * Vf, with one IDependency wrapper each. No clamping or Kelvin conversion is applied.
 */
using System;

namespace PhisicsDependency
{
    class SAE20_medium
    {
        public static double Cp(double T)
        {
            return 4.1 * T + 1780;
        }

        public static double Ro(double T)
        {
            return -0.61 * T + 899.6;
        }

        public static double Vf(double T)
        {
            // The value grows without bound as T approaches −100, where the denominator is zero.
            return 0.00011 * Math.Exp(857.971 / (T + 100));
        }

        public static double Lambda(double T)
        {
            return -0.000071 * T + 0.132;
        }
    }

    public class SAE20_Cp : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE20_medium.Cp(t);
        }
    }


    public class SAE20_Ro : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE20_medium.Ro(t);
        }
    }



    public class SAE20_Lambda : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE20_medium.Lambda(t);
        }
    }


    public class SAE20_Vf : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = SAE20_medium.Vf(t);
            double ro = SAE20_medium.Ro(t);
            // Divides by Ro at the same T. At 40, 0.00011·e^6.128 ≈ 0.0505 divided by 875.2 gives
            // about 5.8e-5.
            return vf / ro;
        }
    }

}
