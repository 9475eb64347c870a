/*
 * Orders HotExchanger objects by the cost in each one's record 0, passing the forward flag to the
 * base class and leaving the final comparison to its CompareDouble.
 */
using System;
using System.Collections.Generic;
using TalveNex;

internal class myCostComparer : AbstractMyComparer, IComparer<HotExchanger>
{
    public myCostComparer(bool forward) : base(forward) { }
    public int Compare(HotExchanger h1, HotExchanger h2)
    {
        HotRecord r1 = h1.GetRecord(0);
        HotRecord r2 = h2.GetRecord(0);

        return CompareDouble(Convert.ToDouble(r1.cost), Convert.ToDouble(r2.cost));
    }
}
