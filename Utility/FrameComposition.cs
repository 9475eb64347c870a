/*
 * Exposes three fixed string codes as static read-only properties; each getter returns the same
 * literal on every call.
 */
using System;

namespace Utility
{
    public class FrameComposition
    {
        public static String TO
        {
            get { return "ТО"; }
        }
        public static String TC
        {
            get { return "ТС"; }
        }
        public static String BR
        {
            get { return "BR"; }
        }
    }
}
