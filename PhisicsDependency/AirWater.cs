/*
 * Converts between temperature and pressure through one relation, log10 P = b − a/(T + c), solved
 * for either side, and gives a heat value from a similar fit 10^(A − B/(C + T)) multiplied by a
 * condensed fraction.
 */
using System;
using Utility;
using MathCore;

namespace PhisicsDependency
{
    public class AirWaterTS : IDependency
    {
        public override double Value(double P)
        {
            double b = 5.0946355069753;
            double a = 1674.7858515548;
            double c = 229.14739400998;
            // P at or below zero makes the log −Infinity or NaN, and x equal to b divides by zero.
            double x = Math.Log10(P);
            return (b * c - a - c * x) / (x - b);
        }

        
    }
    public class AirWaterPS : IDependency
    {
        public override double Value(double T)
        {
            double b = 5.0946355069753;
            double a = 1674.7858515548;
            double c = 229.14739400998;            
            // Equals b − a/(T + c), so this class and AirWaterTS are exact inverses.
            double deg = (b * c - a + T * b) / (T + c);
            return Math.Pow(10, deg);
        }
    }
    public class AirWaterDH : IAirDH
    {
        private double m_A = 6.60012023217;
        private double m_B = -113.07196424;
        private double m_C = -559.75407558;

        #region IAirDH Members

        /// <summary>
        /// Evaporation heat from the same exponential fit as below, multiplied by the vapour
        /// fraction condensed, Xin − Xout.
        /// </summary>
        public double Value(double T, double Xin, double Xout)
        {
            return Math.Pow(10, m_A - m_B / (m_C + T)) * (Xin - Xout);
        }
        public double Value(double T)
        {
            return Math.Pow(10, m_A - m_B / (m_C + T));
        }
        #endregion        
    }
}
