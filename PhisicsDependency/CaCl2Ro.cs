/*
 * Four Salt subclasses turn a Celsius temperature and the inherited concentration m_K into a
 * value. Each builds coefficients A, B and C as polynomials in m_K, then applies them to the
 * Kelvin temperature. CaCl2Vf builds a fresh CaCl2Ro, copies this object's m_K into its K, and
 * divides by its result.
 */
using System;

namespace PhisicsDependency
{
    public class CaCl2Ro : Salt
    {
        double A()
        {
            return 839.84 + 9.83026 * m_K;
        }

        double B()
        {
            return 1.31823 + 0.00539 * m_K;
        }

        double C()
        {
            return -0.00274 - 0.0000160701 * m_K;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            // This is a quadratic in Kelvin. With m_K = 0 and t = 20, T = 293.15, and the sum is
            // 839.84 + 386.44 − 235.47 ≈ 990.81.
            return A() + B() * (T) + C() * (T) * (T);
        }
    }


    public class CaCl2Cp : Salt
    {
        double A()
        {
            return 3900.09 - 84.4296 * m_K + 0.6654 * m_K * m_K;
        }

        double B()
        {
            return 0.9592 + 0.05737 * m_K;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            return A() + B() * (T);
        }
    }

    public class CaCl2Lambda : Salt
    {
        double A()
        {
            return 0.13119 - 0.0002286680*m_K;
        }

        double B()
        {
            return 183.74878 + 0.21674 * m_K + 0.0023*m_K*m_K;
        }

        public override double Value(double t)
        {
            double T = t + 273.15;
            // Math.Log needs T above B, which is about 183.7 K when m_K = 0. At B the result is
            // negative infinity, and below B it is NaN.
            return A()*Math.Log(T - B());
        }
    }

    public class CaCl2Vf : Salt
    {
        double A()
        {
            return 0.04515;
        }

        double B()
        {
            return 507.38818 + 3.18604 * m_K + 0.05994*m_K*m_K;
        }

        double C()
        {
            return -148;
        }

        public override double Value(double t)
        {
            double vf = A() * Math.Exp(B() / (t + 273.15 + C())) / 1000;
            Salt ro = new CaCl2Ro();
            ro.K = m_K;
            return vf / ro.Value(t);
        }
    }
}
