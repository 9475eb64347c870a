/*
 * A four-temperature set, hot in and out (T1, T2) and cold in and out (T3, T4), with mean hot and
 * cold temperatures and a static log-mean temperature difference.
 */
using System;

namespace TalveNex
{
    public class Temperature
    {
        public Temperature(Temperature t)
        {
            T1 = t.T1;
            T2 = t.T2;
            T3 = t.T3;
            T4 = t.T4;
        }

        public Temperature(double t1, double t2, double t3, double t4)
        {
            T1 = t1;
            T2 = t2;
            T3 = t3;
            T4 = t4;
        }

        public double T1 { get; set; }
        public double T2 { get; set; }
        public double T3 { get; set; }
        public double T4 { get; set; }
        public double Thot { get { return (T1 + T2) / 2; } }
        public double Tcold { get { return (T3 + T4) / 2; } }
        /// <summary>
        /// Counter-flow pairs hot in with cold out, and forward flow pairs hot in with cold in. For
        /// example, t = 90, 70, 10, 50 in counter-flow gives dt1 = 40, dt2 = 60 and dt = -20 /
        /// ln(40/60) ≈ 49.3. Near-equal ends use dt1 directly to avoid 0/0. If the ends have
        /// opposite signs, the log of a negative ratio is NaN, which is returned as 0.
        /// </summary>
        public static double GetDeltaT(double t1, double t2, double t3, double t4, bool bForwardFlow = false)
        {
            double dt1 = bForwardFlow ? (t1 - t3) : (t1 - t4);
            double dt2 = bForwardFlow ? (t2 - t4) : (t2 - t3);

            double dt = Math.Abs(dt1 - dt2) < 0.0001 ? dt1 : (dt1 - dt2) / Math.Log(dt1 / dt2);

            if (double.IsNaN(dt) || double.IsInfinity(dt))
            {
                dt = 0;
            }
            return dt;
        }
    }
}
