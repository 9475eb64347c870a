/*
 * Returns A·ln(T − 203) with T in Kelvin. So t must exceed −70.15 °C, or the logarithm yields NaN
 * or negative infinity.
 */
using System;

namespace PhisicsDependency
{
    public class NaClLambda : Salt
    {
        double A()
        {
            return 0.13405 - 0.000178*m_K - 2*Math.Pow(10,-6)*m_K*m_K;
        }

        double B()
        {
            return 203;
        }

        public override double Value(double t)
        {
            return A() * Math.Log(t + 273.15 - B());
        }
    }
}
