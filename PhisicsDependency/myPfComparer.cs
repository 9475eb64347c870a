/*
 * Orders any two objects by comparing their ToString() text with the current culture's string
 * ordering.
 */
using System.Collections;
using System;

namespace PhisicsDependency
{
    internal class myPfComparer : IComparer
    {
        int IComparer.Compare(object pf1, object pf2)
        {
            // Both arguments must be non-null, because ToString is called on each.
            string strI = pf1.ToString();
            string strJ = pf2.ToString();

            return strI.CompareTo(strJ);
        }
    }
}
