/*
 * SugarSyropVf holds tabulated values at the six points in X for K from 5 to 85 in steps of 5. It
 * turns each row into a Lines object by dividing by m_ssr's value at that point and K, then blends
 * linearly between the two rows that bracket m_K. Value rebuilds both Lines objects on every call.
 * GetDep changes the shared m_ssr's K each time, so m_ssr keeps the K of the last row built.
 */
namespace PhisicsDependency
{
    public class SugarSyropVf : Salt
    {

        double[] X
        {
            // A fresh array is built on every read, so the loop and the Lines constructor each
            // receive their own array.
            get { return new double[] { 20, 40, 50, 60, 70, 80 }; }
        }
       

        /// <summary>
        /// dyn needs one entry per X point; a shorter array throws IndexOutOfRangeException. Each
        /// entry is divided by m_ssr.Value at that X and then by 1000.
        /// </summary>
        IDependency GetDep(double []dyn, double K)
        {
            int count = X.Length;
            double[] Y = new double[count];
            // K must be set before the loop, because m_ssr is shared and still holds the K of
            // whichever row was built before.
            m_ssr.K = K;
            for(int i = 0; i < count; i++)
            {

                Y[i] = dyn[i]/m_ssr.Value(X[i]);
                Y[i] /= 1000;
            }
            return new Lines(X, Y);
        }
        
        IDependency Get5()
        {
            // Entries line up with X: 1.45 belongs to X = 20 and 0.53 to X = 80, each divided by
            // m_ssr's value there at K = 5.
            double[] dyn = { 1.45, 0.95, 0.80, 0.69, 0.60, 0.53 };
            return GetDep(dyn,5);
        }





        IDependency Get10()
        {
            double[] dyn = { 1.52, 0.98, 0.82, 0.69, 0.60, 0.53 };
            return GetDep(dyn,10);
        }





        IDependency Get15()
        {
            double[] dyn = { 1.65, 1.03, 0.85, 0.71, 0.61, 0.53 };
            return GetDep(dyn,15);
        }





        IDependency Get20()
        {
            double[] dyn = { 1.95, 1.19, 0.97, 0.81, 0.68, 0.59 };
            return GetDep(dyn,20);
        }





        IDependency Get25()
        {
            double[] dyn = { 2.45, 1.45, 1.17, 0.97, 0.82, 0.70 };
            return GetDep(dyn,25);
        }





        IDependency Get30()
        {
            double[] dyn = { 3.20, 1.84, 1.47, 1.20, 1.00, 0.85 };
            return GetDep(dyn,30);
        }





        IDependency Get35()
        {
            double[] dyn = { 4.32, 2.39, 1.88, 1.51, 1.25, 1.05 };
            return GetDep(dyn,35);
        }





        IDependency Get40()
        {
            double[] dyn = { 6.15, 3.23, 2.48, 1.96, 1.59, 1.32 };
            return GetDep(dyn,40);
        }





        IDependency Get45()
        {
            double[] dyn = { 9.38, 4.62, 3.45, 2.67, 2.12, 1.72 };
            return GetDep(dyn,45);
        }





        IDependency Get50()
        {
            double[] dyn = { 15.5, 7.03, 5.09, 3.82, 2.96, 2.35 };
            return GetDep(dyn,50);
        }





        IDependency Get55()
        {
            double[] dyn = { 28.15, 11.54, 8.02, 5.82, 4.37, 3.38 };
            return GetDep(dyn,55);
        }





        IDependency Get60()
        {
            double[] dyn = { 58.21, 20.97, 13.85, 9.61, 6.95, 5.20 };
            return GetDep(dyn,60);
        }





        IDependency Get65()
        {
            double[] dyn = { 146.4, 44.3, 27.35, 17.91, 12.31, 8.81 };
            return GetDep(dyn,65);
        }





        IDependency Get70()
        {
            double[] dyn = { 481.6, 115.3, 64.88, 39.24, 25.19, 16.99 };
            return GetDep(dyn,70);
        }





        IDependency Get75()
        {
            double[] dyn = { 2328, 389.5, 193.0, 105.0, 61.4, 38.3 };
            return GetDep(dyn,75);
        }





        IDependency Get80()
        {
            double[] dyn = { 20700, 2250, 855, 394, 203, 114 };
            return GetDep(dyn,80);
        }





        IDependency Get85()
        {
            double[] dyn = { 541000, 30000, 8000, 2740, 1170, 598 };
            return GetDep(dyn,85);
        }

        /// <summary>
        /// This field is shared by every GetDep call, and its K is overwritten each time a row is
        /// built.
        /// </summary>
        SugarSyropRo m_ssr = new SugarSyropRo();

        


        public override double Value(double t)
        {
            IDependency min;
            IDependency max;
            double a;
            double b;
            double pos;

            // For m_K up to 5, the K = 5 row is used alone with pos 0, so any lower m_K, including
            // negatives, gets the same result.
            if (m_K <= 5)
            {
                min = Get5();
                max = Get5();
                pos = 0;
            }
            else if (5 < m_K && m_K <= 10)
            {
                // Each bracket is open below and closed above, so m_K = 10 takes this branch with
                // pos = 1 and returns the K = 10 row.
                min = Get5();
                max = Get10();
                a = 5;
                b = 10;
                pos = (m_K - a) / (b - a);
            }
            else if (10 < m_K && m_K <= 15)
            {
                min = Get10();
                max = Get15();
                a = 10;
                b = 15;
                // pos is the fraction of the way from a to b. For example, m_K = 12 gives (12 −
                // 10) / 5 = 0.4.
                pos = (m_K - a) / (b - a);
            }
            else if (15 < m_K && m_K <= 20)
            {
                min = Get15();
                max = Get20();
                a = 15;
                b = 20;
                pos = (m_K - a) / (b - a);
            }
            else if (20 < m_K && m_K <= 25)
            {
                min = Get20();
                max = Get25();
                a = 20;
                b = 25;
                pos = (m_K - a) / (b- a);
            }
            else if (25 < m_K && m_K <= 30)
            {
                min = Get25();
                max = Get30();
                a = 25;
                b = 30;
                pos = (m_K - a) / (b - a);
            }
            else if (30 < m_K && m_K <= 35)
            {
                min = Get30();
                max = Get35();
                a = 30;
                b = 35;
                pos = (m_K - a) / (b - a);
            }
            else if (35 < m_K && m_K <= 40)
            {
                min = Get35();
                max = Get40();
                a = 35;
                b = 40;
                pos = (m_K - a) / (b - a);
            }

            else if (40 < m_K && m_K <= 45)
            {
                min = Get40();
                max = Get45();
                a = 40;
                b = 45;
                pos = (m_K - a) / (b - a);
            }

            else if (45 < m_K && m_K <= 50)
            {
                min = Get45();
                max = Get50();
                a = 45;
                b = 50;
                pos = (m_K - a) / (b - a);
            }
            else if (50 < m_K && m_K <= 55)
            {
                min = Get50();
                max = Get55();
                a = 50;
                b = 55;
                pos = (m_K - a) / (b - a);
            }
            else if (55 < m_K && m_K <= 60)
            {
                min = Get55();
                max = Get60();
                a = 55;
                b = 60;
                pos = (m_K - a) / (b - a);
            }
            else if (60 < m_K && m_K <= 65)
            {
                min = Get60();
                max = Get65();
                a = 60;
                b = 65;
                pos = (m_K - a) / (b - a);
            }
            else if (65 < m_K && m_K <= 70)
            {
                min = Get65();
                max = Get70();
                a = 65;
                b = 70;
                pos = (m_K - a) / (b - a);
            }
            else if (70 < m_K && m_K <= 75)
            {
                min = Get70();
                max = Get75();
                a = 70;
                b = 75;
                pos = (m_K - a) / (b - a);
            }
            else if (75 < m_K && m_K <= 80)
            {
                min = Get75();
                max = Get80();
                a = 75;
                b = 80;
                pos = (m_K - a) / (b - a);
            }
            else
            {
                // Every m_K above 80 lands here, so above 85 pos exceeds 1 and the result
                // extrapolates past the K = 85 row. For example, m_K = 90 gives pos = 2.
                min = Get80();
                max = Get85();
                a = 80;
                b = 85;
                pos = (m_K - a) / (b - a);
            }

            // a and b are reused to hold the two rows' values at t, replacing the bracket bounds.
            a = min.Value(t);
            b = max.Value(t);
            // With pos = 0.4, the result lies 40% of the way from the lower row's value toward the
            // upper one.
            return a + (b - a) * pos;
        }
    }
}
