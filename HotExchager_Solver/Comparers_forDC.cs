/*
 * Comparers that sort HotExchanger objects through the non-generic IComparer, each by one numeric
 * key, ascending or descending. The price, square and volume comparers take their key from the
 * exchanger's record at index 0. The Dy comparer reads DyHot from the exchanger itself. The
 * direction is fixed when a comparer is built and is shared through the base class.
 */
using System.Collections;
using TalveNex;

internal abstract class AbstractMyComparer
{
    /// <summary>
    /// True puts smaller keys first; false swaps the operands so larger keys come first.
    /// </summary>
    protected bool m_bForward;

    public AbstractMyComparer(bool bForward)
    {
        m_bForward = bForward;
    }

    /// <summary>
    /// Record-based comparers key on record 0 only, so later records never affect the order.
    /// </summary>
    protected HotRecord GetRecord(object obj)
    {
        var hotExchanger = obj as HotExchanger;
        return hotExchanger.GetRecord(0);
    }

    /// <summary>
    /// Numeric order of two values, reversed when the comparer does not run forward.
    /// </summary>
    protected int CompareDouble(double d1, double d2)
    {
        return m_bForward ? d1.CompareTo(d2) : d2.CompareTo(d1);
    }

}

internal class myPriceComparer : AbstractMyComparer, System.Collections.IComparer
{

    public myPriceComparer(bool forward) : base (forward)
    {
    }

    int System.Collections.IComparer.Compare(object o1, object o2)
    {
        var rec1 = GetRecord(o1);
        var rec2 = GetRecord(o2);

        float f1 = rec1.Price;
        float f2 = rec2.Price;

        // Swapping operands reverses the order: prices 3 and 5 give negative forward and positive
        // backward.
        if (!m_bForward)
            return f2.CompareTo(f1);
        else
            return f1.CompareTo(f2);
    }
}
internal class myDyComparer : AbstractMyComparer, System.Collections.IComparer
{

    public myDyComparer(bool forward)
        : base(forward)
    {
    }

    int System.Collections.IComparer.Compare(object o1, object o2)
    {
        var h1 = o1 as HotExchanger;
        var h2 = o2 as HotExchanger;

        // DyHot is read directly from the exchanger rather than from a record.
        double f1 = h1.DyHot;     
        double f2 = h2.DyHot;

        if (!m_bForward)
            return f2.CompareTo(f1);
        else
            return f1.CompareTo(f2);
    }
}
internal class mySquareComparer : AbstractMyComparer, System.Collections.IComparer
{

    public mySquareComparer(bool forward) : base (forward)
    {
    }

    int System.Collections.IComparer.Compare(object o1, object o2)
    {
        var rec1 = GetRecord(o1);
        var rec2 = GetRecord(o2);

        // Square is read from the first record, like price and volume.
        double f1 = rec1.Square;
        double f2 = rec2.Square;

        if (!m_bForward)
            return f2.CompareTo(f1);
        else
            return f1.CompareTo(f2);
    }
}
internal class myVolumeComparer : AbstractMyComparer, System.Collections.IComparer
{
    public myVolumeComparer(bool forward) : base (forward)
    {
    }

    int System.Collections.IComparer.Compare(object o1, object o2)
    {
        var rec1 = GetRecord(o1);
        var rec2 = GetRecord(o2);

        double f1 = rec1.Volume;
        double f2 = rec2.Volume;

        if (!m_bForward)
            return f2.CompareTo(f1);
        else
            return f1.CompareTo(f2);
    }
}
