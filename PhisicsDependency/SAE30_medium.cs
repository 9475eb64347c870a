/*
 * This follows the same structure as SAE20_medium: linear Celsius fits for Cp, Ro and Lambda, an
 * exponential fit for Vf, and one forwarding IDependency wrapper per property.
 */
using System;

namespace PhisicsDependency
{
    class SAE30_medium
    {
        public static double Cp(double T)
        {
            return 4.07 * T + 1765;
        }

        public static double Ro(double T)
        {
            return -0.61 * T + 910;
        }

        public static double Vf(double T)
        {
            // The denominator T + 160 puts the divergence at −160. At 40 the exponent is 11.895,
            // which gives about 0.1106.
            return 7.5462e-7 * Math.Exp(2379.02 / (T + 160));
        }

        public static double Lambda(double T)
        {
            return -0.00007 * T + 0.1304;
        }
    }

    public class SAE30_Cp : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE30_medium.Cp(t);
        }
    }


    public class SAE30_Ro : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE30_medium.Ro(t);
        }
    }



    public class SAE30_Lambda : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE30_medium.Lambda(t);
        }
    }


    public class SAE30_Vf : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = SAE30_medium.Vf(t);
            double ro = SAE30_medium.Ro(t);
            // Divides by Ro at the same T; at 40, Ro = 910 − 24.4 = 885.6.
            return vf / ro;
        }
    }

}
