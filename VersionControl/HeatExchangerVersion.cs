/*
 * Provides one fixed version string, both bare through Version and ToString and with a Russian or
 * English word in front through FullVersion_Ru and FullVersion_En.
 */
using System;

namespace VersionControl
{
    public class HeatExchangerVersion
    {
        /// <summary>
        /// Every member below reads this value through Version, so changing it updates all four
        /// outputs.
        /// </summary>
        private const string c_sVersion = "5.049";

        public static string FullVersion_Ru
        {
            get
            {
                return "версия " + Version;
            }
        }
        public static string FullVersion_En
        {
            get
            {
                return "version " + Version;
            }
        }
        public static string Version
        {
            get
            {
                return c_sVersion;
            }
        }

        public override string ToString()
        {
            return Version;
        }
    }
}
