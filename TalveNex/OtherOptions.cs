/*
 * Two serializable option holders, each with three-entry GUID string arrays. Every slot starts as
 * the literal text "NULL", so an empty slot is that text rather than a null reference.
 */
using System;

namespace TalveNex
{
    [Serializable]
    public class MonoblockOptions
    {
        public string[] ConstComplectGuid;

        public MonoblockOptions()
        {
            ConstComplectGuid = new string[3];
            ConstComplectGuid[0] = "NULL";
            ConstComplectGuid[1] = "NULL";
            ConstComplectGuid[2] = "NULL";
        }
    }
    [Serializable]
    public class FlangeOptions
    {
        public string[] BlackFlangeGuid;
        public string[] StainlessFlangeGuid;

        public FlangeOptions()
        {
            BlackFlangeGuid = new string[3];
            StainlessFlangeGuid = new string[3];
            BlackFlangeGuid[0] = "NULL";
            BlackFlangeGuid[1] = "NULL";
            BlackFlangeGuid[2] = "NULL";

            StainlessFlangeGuid[0] = "NULL";
            StainlessFlangeGuid[1] = "NULL";
            StainlessFlangeGuid[2] = "NULL";
        }
    }
}
