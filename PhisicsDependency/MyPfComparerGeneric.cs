using System;
using System.Collections.Generic;
using System.Resources;

namespace PhisicsDependency
{
    /// <summary>
    /// Класс для сравненияунифицированных записей о зависимостяхв алфавитном порядке.
    /// </summary>
    internal class MyPfComparer : IComparer<PrimaryFeature>
    {
        int IComparer<PrimaryFeature>.Compare(PrimaryFeature x, PrimaryFeature y)
        {
            // Ordering follows ToString text, so records with equal text compare as equal.
            String tx = x.ToString();
            String ty = y.ToString();
            return tx.CompareTo(ty);
        }
    }

}
