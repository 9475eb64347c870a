/*
 * The same pattern serves another set of fits: coefficients are polynomials in m_K, applied to the
 * Kelvin temperature. H2SO4Vf divides by a fresh H2SO4Ro whose K is set to this object's m_K.
 */
using System;

namespace PhisicsDependency
{
    public class H2SO4Ro: Salt
    {
        double A()
        {
            return 1.1084 + 0.01141 * m_K - 0.000014305 * m_K * m_K;
        }

        double B()
        {
            double p1 = Math.Pow(10, -4);
            double p2 = Math.Pow(10, -7);

            // p1 (1e-4) appears twice: once on the m_K² term and once scaling the whole bracket.
            // So at m_K = 0, B = 4.38516e-4.
            return (4.38516 + 0.0967 * m_K -p1 * 5.1246 * m_K * m_K + p2 * 2.73225*m_K*m_K*m_K) * p1;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            // The bracket is scaled by 1000. With m_K = 0 and t = 20, 1.1084 − 0.12855 = 0.97985,
            // which gives about 979.85.
            return (A() - B() * (T))*1000;
        }
    }

    public class H2SO4Cp : Salt
    {
        double A()
        {
            return 4136.8 - 42.63 * m_K + 0.107 * m_K * m_K;
        }

        double B()
        {
            return 0.25039+0.01259*m_K;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            return A() + B() * (T);
        }
    }

    public class H2SO4Lambda : Salt
    {
        double A()
        {
            return (3.83125 - 0.01033 * m_K + 0.00004285* m_K * m_K - 0.00000244 * m_K * m_K*m_K)*-1;
        }

        double B()
        {
            return 2.5074-0.00744*m_K+0.0000314865*m_K*m_K-0.00000146*m_K*m_K*m_K;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            // This uses the tenth root of the Kelvin temperature, and A is the negated polynomial.
            return A() + B() * Math.Pow(T,0.1) ;
        }
    }

    public class H2SO4Vf : Salt
    {
        double A()
        {
            return 0.0021;
        }

        double B()
        {
            return 1692.634 - 1.5385 * m_K + 0.26805*m_K*m_K - 0.00166*m_K*m_K*m_K;
        }

        double C()
        {
            return 25;
        }

        public override double Value(double t)
        {
            double vf = A() * Math.Exp(B() / (t + 273.15 -C())) / 1000;
            Salt ro = new H2SO4Ro();
            ro.K = m_K;
            return vf / ro.Value(t);
        }
    }

}
