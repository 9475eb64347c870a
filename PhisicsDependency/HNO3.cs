/*
 * These fits for another medium take the same form: A and B are polynomials in m_K, used with the
 * Kelvin temperature. HNO3_Vf divides its result by a fresh HNO3_Ro set to the same K.
 */
using System;

namespace PhisicsDependency
{
    public class HNO3_Ro : Salt
    {
        double A()
        {
            return 1131.5 +8.8643*m_K;
        }

        double B()
        {
            return -0.491- 0.00548*m_K-0.00006524*m_K*m_K;
        }

        public override double Value(double t)
        {
            // The fit is linear in Kelvin. At m_K = 0 and t = 20, 1131.5 − 0.491 × 293.15 ≈
            // 987.56.
            return A()+B()*(t+273.15);
        }
    }

    public class HNO3_Cp : Salt
    {
        double A()
        {
            return 3727.7- 43.4*m_K+0.604*m_K*m_K- 0.00499*m_K*m_K*m_K;
        }

        double B()
        {
            return 1.45;
        }

        public override double Value(double t)
        {
            return A() + B() * (t+273.15);
        }
    }

    public class HNO3_Lambda : Salt
    {
        double A()
        {
            return 0.14299 - 0.0007369 * m_K;
        }

        double B()
        {
            return 224;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            // This needs T above 224 K (−49.15 °C). At 224 K Math.Log returns negative infinity,
            // and below it returns NaN.
            return A() * Math.Log(T-B());
        }
    }

    public class HNO3_Vf : Salt
    {
        double A()
        {
            return 0.0003;
        }

        double B()
        {
            return 3639 - 3.23 * m_K + 0.2923*m_K*m_K - 0.00269 * m_K * m_K * m_K;
        }

        double C()
        {
            return 150;
        }

        public override double Value(double t)
        {
            double vf = A() * Math.Exp(B() / (t + 273.15 + C()));
            Salt ro = new HNO3_Ro();
            ro.K = m_K;
            // The factor 1000 divides the density product here rather than vf, which yields the
            // same quotient.
            return vf / (ro.Value(t) * 1000);
        }
    }
}
