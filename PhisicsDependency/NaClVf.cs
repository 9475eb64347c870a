/*
 * Computes an exponential fit in Kelvin divided by 1000, then divides by a fresh NaClRo with the
 * same K. The exponent's denominator reaches zero at t = −123.15 °C.
 */
using System;

namespace PhisicsDependency
{
    public class NaClVf:Salt
    {
        double A()
        {
            return 0.04244;
        }

        double B()
        {
            return 454.79804 + 1.4325 * m_K + 0.07924 * m_K * m_K;
        }

        double C()
        {
            return -150;
        }

        public override double Value(double t)
        {
            double vf = A() * Math.Exp(B() / (t + 273.15 + C())) / 1000;
            Salt ro = new NaClRo();
            ro.K = m_K;
            return vf / ro.Value(t);
        }
    }
}
