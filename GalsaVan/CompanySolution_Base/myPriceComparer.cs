/*
 * Orders objects by ascending Price of the record each one holds at index 0, for use with
 * non-generic sorts.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using TalveNex;

namespace CompanySolution_Base
{
    /// <summary>
    /// Класс для команды сортировки результирующего множества
    /// </summary>
    class myPriceComparer : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(object o1, object o2)
        {
            // Both arguments must be HotExchanger instances with a record at index 0.
            HotExchanger x = o1 as HotExchanger;
            HotExchanger y = o2 as HotExchanger;
            HotRecord x1=x.GetRecord(0);
            HotRecord y1=y.GetRecord(0);
            float r_0 = x1.Price;
            float r_2 = y1.Price;
            // For example, prices 3.5 and 7 give a negative result, so cheaper items sort first;
            // float.CompareTo treats NaN as smaller than any number.
            return r_0.CompareTo(r_2);

        }
    }
}
