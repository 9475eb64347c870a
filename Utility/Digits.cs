/*
 * Exposes four fixed integer counts as static read-only properties returning 2, 6, 0 and 6; all
 * fit the 0 to 12 range MathTrancate accepts.
 */
namespace Utility
{
    public class Digits
    {
        public static int Digit_Q_kWt
        {
            get { return 2; }
        }
        public static int Digit_Q_MWt
        {
            get { return 6; }
        }
        public static int Digit_Q_kkal
        {
            get { return 0; }
        }
        public static int Digit_Q_Gkal
        {
            get { return 6 ; }
        }

    }
}
