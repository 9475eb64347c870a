/*
 * Value computes an exponential in t divided by a supplied dependency's value. SetRo must run
 * first, or m_ro is null and Value throws.
 */
using System;

namespace PhisicsDependency
{
    public class Mazut_M100_Vf : PhisicsDependency.IDependency
    {
        IDependency m_ro;

        public void SetRo(IDependency ro)
        {
            m_ro = ro;
        }

        public override double Value(double t)
        {
            return 0.00002*Math.Exp(1564/(t+100))/m_ro.Value(t);
        }
    }
}
