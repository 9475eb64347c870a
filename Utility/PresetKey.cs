/*
 * Provides six fixed Guid keys as static properties. Each getter builds a new Guid from its
 * literal on every call. Guid is a value type compared by value, so keys from separate calls still
 * compare equal with == or Equals.
 */
using System;

namespace Utility
{
    public class PresetKey
    {
        public static Guid All
        {
            get
            {
                // The literal is parsed on each access and must stay in a valid Guid format, or
                // the getter throws FormatException.
                return new Guid("24C161F7-42D7-4BD0-93AC-0676FA360F17");
            }
        }
        public static Guid Standart
        {
            get
            {
                return new Guid("141D77BC-0C07-4FAA-B245-31E9286B97FF");
            }
        }
        public static Guid Brazed
        {
            get
            {
                return new Guid("CE041C3F-24B5-484F-B9B4-92E0CD563ACA");
            }
        }
        public static Guid Carving
        {
            get
            {
                return new Guid("C9591086-CB48-42CC-93D5-AE3DCC3B26F0");
            }
        }

        public static Guid Flange
        {
            get
            {
                return new Guid("E6DA1B32-9BE3-4CD5-8DAB-43AB8760B2AA");
            }
        }

        public static Guid CurrentPhe
        {
            get
            {
                return new Guid("595C1462-A038-4718-AFA0-3B061EAC979B");
            }
        }
    }
}
