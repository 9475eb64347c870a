/*
 * Holds five integer parameters and three arrays for powers 0, 1 and 2; GetL picks the array by
 * power index and returns null for any other index.
 */
namespace TalveNex
{
    public class HotFeatures
    {
        public int A { get; set; }
        public int B { get; set; }
        public int C { get; set; }
        public int D { get; set; }
        public int E { get; set; }
        public int[] L10 { get; set; }
        public int[] L16 { get; set; }
        public int[] L25 { get; set; }

        public int[] GetL(int power)
        {
            if (power == 0) return L10;
            if (power == 1) return L16;
            if (power == 2) return L25;

            return null;
        }
    }
}
