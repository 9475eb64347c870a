/*
 * SAE40_medium uses linear Celsius fits for Cp, Ro and Lambda with the same coefficients as
 * SAE30_medium, plus its own exponential Vf fit. Each property has a forwarding IDependency
 * wrapper.
 */
using System;

namespace PhisicsDependency
{
    class SAE40_medium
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
            // At T = 40 the exponent is 1229.49 / 140 ≈ 8.782, which gives about 0.140. The fit
            // diverges as T nears −100.
            return 0.0000215 * Math.Exp(1229.49 / (T + 100));
        }

        public static double Lambda(double T)
        {
            return -0.00007 * T + 0.1304;
        }
    }

    public class SAE40_Cp : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE40_medium.Cp(t);
        }
    }


    public class SAE40_Ro : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE40_medium.Ro(t);
        }
    }



    public class SAE40_Lambda : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return SAE40_medium.Lambda(t);
        }
    }


    public class SAE40_Vf : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = SAE40_medium.Vf(t);
            double ro = SAE40_medium.Ro(t);
            // Divides Vf by Ro at the same T, so at 40 the result is 0.140 / 885.6 ≈ 1.58e-4.
            return vf / ro;
        }
    }

}
