/*
 * SAE50_medium gives the same Cp, Ro and Lambda lines as SAE30_medium and SAE40_medium. Its
 * exponential Vf fit has denominator 70 + T, and each property is forwarded through an IDependency
 * wrapper.
 */
using System;

namespace PhisicsDependency
{
    class SAE50_medium
    {
        public static double Cp(double T)
        {
            return 4.070*T + 1765;
        }

        public static double Ro(double T)
        {
            return -0.61*T + 910;
        }

        public static double Lambda (double T)
        {
            return -0.000070*T + 0.1304;
        }

        public static double Vf(double T)
        {
            // At T = 40, 808.38 / 110 ≈ 7.349 gives about 0.233. The value diverges as T nears
            // −70.
            return 0.00015 * Math.Exp(808.38/(70 + T));
        }
    }

    public class SAE50_Cp : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE50_medium.Cp(t);
        }
    }


    public  class SAE50_Ro : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE50_medium.Ro(t);
        }
    }



    public class SAE50_Lambda : PhisicsDependency.IDependency
    {
       public override double Value(double t)
       {
           return SAE50_medium.Lambda(t);
       }
    }


    public class SAE50_Vf : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = SAE50_medium.Vf(t);
            double ro = SAE50_medium.Ro(t);
            // Divides by Ro at the same T, giving about 0.233 / 885.6 ≈ 2.6e-4 at 40.
            return vf/ro;
        }
    }

}
