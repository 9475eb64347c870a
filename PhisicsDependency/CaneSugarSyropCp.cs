/*
 * Computes a sugar-syrup property by blending, across concentration, curves given at 5, 20, 40 and
 * 65 percent, each a function of temperature. AbstarctSugarSyrop.Value uses m_K, inherited from
 * Salt, to pick the pair of curves around it, evaluates both at t and mixes them linearly. Derived
 * classes such as SugarSyropCp supply only the four curves. Value calls the getters again on every
 * evaluation, so each call builds fresh dependency objects.
 */
using System;
using MathCore;

namespace PhisicsDependency
{
    // Сахарный сироп - Изобарная теплоемкость

    public abstract class AbstarctSugarSyrop : Salt
    {
        public abstract IDependency Get5();    // 5%
        public abstract IDependency Get20();	// 20%
        public abstract IDependency Get40();	// 40%
        public abstract IDependency Get65();	// 65%
        public override double Value(double t)
        {
            double v;
            IDependency d1, d2;
            // At or below 5 both ends are the 5% curve and the weight is zero, so any lower m_K
            // gives the 5% result.
            if (m_K <= 5)
            {
                d1 = Get5();
                d2 = Get5();
                v = 0;
            }
            else if (5 < m_K && m_K <= 20)   
            {
                d1 = Get5();
                d2 = Get20();
                v = (m_K - 5) / (20 - 5);  
            }
            else if (20 < m_K && m_K <= 40)    
            {
                d1 = Get20();
                d2 = Get40();
                v = (m_K - 20) / (40 - 20);  
            }
           else
            {
                // Everything above 40 uses the 40–65 pair, so an m_K past 65 extrapolates along
                // that line: m_K of 90 gives v = 2.
                d1 = Get40();
                d2 = Get65();
                v = (m_K - 40) / (65 - 40);         
            }
            // Weight 0 returns the lower curve and 1 the upper: m_K of 20 falls in the second
            // branch, where (20 - 5) / 15 = 1, so the result is exactly the 20% value.
            return d1.Value(t) + (d2.Value(t) - d1.Value(t)) * v;
        }
    }

    /// <summary>
    /// Curve set for heat capacity: the first three are fixed polynomial coefficients and the 65%
    /// curve is fitted from three measured points.
    /// </summary>
    public class SugarSyropCp : AbstarctSugarSyrop
    {
        /// <summary>Изобарная теплоемкость для 5%</summary>
        public override IDependency Get5()
        {
            return new PolynomialDependency(new[] { 1.177, 4048.2 });
        }
        public override IDependency Get20()
        {
            return new PolynomialDependency(1.3948 * Math.Pow(10, -6),
                                            1.5935 * Math.Pow(10, -4),
                                            2.3245,
                                            3666.5);
        }
        public override IDependency Get40()
        {
            return new PolynomialDependency(-4.4917 * Math.Pow(10, -6),
                                            1.2464 * Math.Pow(10, -3),
                                             3.6468,
           3154.3);
        }
        public override IDependency Get65()
        {
            double[] TT = { 25, 48.5, 85 };
            double[] Cp = { 2671.2, 2780.4, 2950.08 };
            return new PolynomialDependency(TT.LinearTrend(Cp));
        }
    }
}
