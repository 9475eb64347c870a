/*
 * Static helpers that turn a HotExchanger's settings and user-chosen indexes into values for
 * output: a material name, a list of display names, "max/test" pressure strings, a
 * volume-times-pressure threshold check and a medium index. Each method stands alone and keeps no
 * shared state.
 */
using System;
using System.Linq;
using TalveNex;
using Utility;
using PhisicsDependency;

namespace HotExchager_Solver
{
    public class CommonFunctions
    {
        #region 
        public static string GetMaterial(HotExchanger he, int lambdaIndex)
        {
            string mat;

            // Type 1 always gets AISI_316. Other types take the plane material at lambdaIndex, and
            // a 304 result becomes 316 when the exchanger's name is in the exclusion set.
            if (he.PTOType == 1)
            {
                mat = KitConstant.AISI_316;
            }
            else
            {
                mat = new PlaneManager(false).GetPlane(lambdaIndex).ToString();

                if (mat == KitConstant.AISI_304 && ((PTO_Name)new ExcludeAISI304Ptos()).IsIn(he.Name))
                {
                    mat = KitConstant.AISI_316;
                }
            }

            return mat;
        }

        public static string[] GetChooseItems(ref Solver_Base solver)
        {
            var tmp = solver.HotExchangerList;
            string[] ret = new string[tmp.Count];

            Array.Copy(tmp.ToArray().Select(h => (h as HotExchanger).displayName).ToArray(), ret, ret.Count());

            return ret;
        }

        public static bool RostechNadzor(HotExchanger he, int MaxPowerIndex, int N)
        {
            int n1, n2;
            // N is split into two counts that differ by at most one. For example, N=5 gives n1=2
            // on the hot side and n2=3 on the cold side, and N=4 gives 2 and 2.
            if (N % 2 == 0)
            {
                n1 = n2 = N / 2;
            }
            else
            {
                n1 = (N - 1) / 2;
                n2 = (N + 1) / 2;
            }
            double v = ((he.ChannelVolumeHot * n1 + he.ChannelVolumeCold * n2) * 1000);

            return KitConstant.KitMaxPower[MaxPowerIndex] * v > 200;
        }

        public static string GetDeltaForCRM(double delta)
        {
            // ToString follows the current culture, so a comma decimal separator is turned into a
            // dot.
            return delta.ToString().Replace(',', '.');
        }

        public static string GetMaxPower(HotExchanger he, int power)
        {
            // Only type 0 uses the requested index; every other type uses index 2.
            var P_ind = (he.PTOType == 0) ? power : 2;
            return string.Format("{0}/{1}", KitConstant.KitMaxPower[P_ind], KitConstant.TestPressure[P_ind]);
        }

        public static string GetMaxP(HotExchanger he, double P)
        {
            string ret;
            if (he.PTOType == 0)
            {
                // P picks the test-pressure bucket. P=12 is above 10 but within 16, so the result
                // is "12/" followed by TestPressure[1].
                if (P <= 10) ret = string.Format("{0}/{1}", P, KitConstant.TestPressure[0]);
                else if (P <= 16) ret = string.Format("{0}/{1}", P, KitConstant.TestPressure[1]);
                else ret = string.Format("{0}/{1}", P, KitConstant.TestPressure[2]);
            }
            else
            {
                ret = string.Format("{0}/{1}", KitConstant.KitMaxPower[2], KitConstant.TestPressure[2]);
            }

            return ret;
        }

        public static int GetMediumIndex(Guid guidMedium)
        {
            PhisicFeatureManager featuresManager = new PhisicFeatureManager();
            // Any negative index from the lookup is clamped to 0, the first medium.
            return Math.Max(featuresManager.GetIndexByGuid(guidMedium), 0);
        }
        #endregion
    }
}
