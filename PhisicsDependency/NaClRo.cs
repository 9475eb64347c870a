/*
 * Returns A − B·T⁴ with T in Kelvin. At m_K = 0 and t = 20, 1020.45 − 24.82 gives about 995.63.
 */
using System;

namespace PhisicsDependency
{
    public class NaClRo : Salt
    {
        double A()
        {
            return 1020.45 + 7.87 * m_K;
        }

        double B()
        {
            return (3.36112 + 0.03629 * m_K) * Math.Pow(10, -9);
        }

        public override double Value(double t)
        {
            return A() - B() * Math.Pow(t + 273.15, 4);
        }
    }
}
