/*
 * Gives temperature fits for four liquids: T22, T30, T46 and OMTI. Each internal *_medium class
 * holds static fits: Cp is linear (quadratic for OMTI), Ro linear, Vf of the form k·exp(B/(T +
 * C)), and Lambda linear (cubic for T46). The public classes wrap one fit each as an IDependency,
 * and the *_Vf classes return the Vf fit divided by Ro at the same temperature.
 */
using System;
using MathCore;

namespace PhisicsDependency
{
    internal class T22_medium
    {
        public static double Cp(double T)
        {
            return 3.63 * T + 1775;
        }
        /// <summary>
        /// Linear, reaching zero near T = 1444, where T22_Vf's division by it gives Infinity.
        /// </summary>
        public static double Ro(double T)
        {
            return -0.63 * T + 909.6;
        }
        /// <summary>
        /// At T = −104.1 the exponent is infinite, so the result is Infinity.
        /// </summary>
        public static double Vf(double T)
        {
            return 2e-5 * Math.Exp(1046.2 / (T + 104.1));
        }
        public static double Lambda(double T)
        {
            return -0.00007133 * T + 0.13;
        }
    }
    public class T22_Cp : IDependency
    {
        public override double Value(double t)
        {
            return T22_medium.Cp(t);
        }
    }
    public class T22_Ro : IDependency
    {
        public override double Value(double t)
        {
            return T22_medium.Ro(t);
        }
    }
    public class T22_Lambda : IDependency
    {
        public override double Value(double t)
        {
            return T22_medium.Lambda(t);
        }
    }
    /// <summary>
    /// Example at t = 0: Vf fit 2e-5·exp(1046.2/104.1) ≈ 0.463 and Ro 909.6, so the result is about
    /// 5.09e-4.
    /// </summary>
    public class T22_Vf : IDependency
    {
        public override double Value(double t)
        {
            double M = T22_medium.Ro(t);
            double Vf = T22_medium.Vf(t);

            return Vf / M;
        }
    }

    internal class T30_medium
    {
        public static double Cp(double T)
        {
            return 3.545 * T + 1760;
        }
        public static double Ro(double T)
        {
            return -0.6376 * T + 911.7;
        }
        public static double Vf(double T)
        {
            return 2E-5 * Math.Exp(1151.38 / (T + 109.7));
        }
        public static double Lambda(double T)
        {
            return -0.00007 * T + 0.1299;
        }
    }
    public class T30_Cp : IDependency
    {
        public override double Value(double t)
        {
            return T30_medium.Cp(t);
        }
    }
    public class T30_Ro : IDependency
    {
        public override double Value(double t)
        {
            return T30_medium.Ro(t);
        }
    }
    public class T30_Lambda : IDependency
    {
        public override double Value(double t)
        {
            return T30_medium.Lambda(t);
        }
    }
    /// <summary>
    /// Same ratio with the T30 fits; the density is recomputed here rather than taken from a T30_Ro
    /// instance.
    /// </summary>
    public class T30_Vf : IDependency
    {
        public override double Value(double t)
        {
            double M = T30_medium.Ro(t);
            double Vf = T30_medium.Vf(t);

            return Vf / M;
        }
    }

    internal class T46_medium
    {
        public static double Cp(double T)
        {
            return 3.533 * T + 1782;
        }
        public static double Ro(double T)
        {
            return -0.6383 * T + 907.4;
        }
        public static double Vf(double T)
        {
            return 2e-5 * Math.Exp(1185.3 / (T + 105.51));
        }
        public static double Lambda(double T)
        {
            // Horner form of −2.904e-10·T³ + 7.491e-8·T² − 7.592e-5·T + 0.1308; at T = 100 it
            // gives about 0.1235.
            return T * (T * (T * -0.0000000002904 + 0.00000007491) - 0.00007592) + 0.1308;
        }
    }
    public class T46_Cp : IDependency
    {
        public override double Value(double t)
        {
            return T46_medium.Cp(t);
        }
    }
    public class T46_Ro : IDependency
    {
        public override double Value(double t)
        {
            return T46_medium.Ro(t);
        }
    }
    public class T46_Lambda : IDependency
    {
        public override double Value(double t)
        {
            return T46_medium.Lambda(t);
        }
    }
    public class T46_Vf : IDependency
    {
        public override double Value(double t)
        {
            double M = T46_medium.Ro(t);
            double Vf = T46_medium.Vf(t);

            return Vf / M;
        }
    }

    internal class OMTI_medium
    {
        public static double Cp(double T)
        {
            // Horner form of 7.343e-3·T² + 1.226·T + 1519; at T = 100 it gives 1715.03.
            return T * (T * 7.343E-3 + 1.226) + 1519.0;
        }
        public static double Ro(double T)
        {
            return -0.7361 * T + 1157.0;
        }
        public static double Vf(double T)
        {
            // Uses 6e-6 as the leading factor where the T fluids use 2e-5.
            return 6e-6 * Math.Exp(1347.7 / (T + 112.5));
        }
        public static double Lambda(double T)
        {
            return -0.00008805 * T + 0.136;
        }
    }
    public class OMTI_Cp : IDependency
    {
        public override double Value(double t)
        {
            return OMTI_medium.Cp(t);
        }
    }
    public class OMTI_Ro : IDependency
    {
        public override double Value(double t)
        {
            return OMTI_medium.Ro(t);
        }
    }
    public class OMTI_Lambda : IDependency
    {
        public override double Value(double t)
        {
            return OMTI_medium.Lambda(t);
        }
    }
    /// <summary>
    /// Same ratio as the other *_Vf classes; at t = 0 the divisor Ro is 1157.
    /// </summary>
    public class OMTI_Vf : IDependency
    {
        public override double Value(double t)
        {
            double M = OMTI_medium.Ro(t);
            double Vf = OMTI_medium.Vf(t);

            return Vf / M;
        }
    }
}
