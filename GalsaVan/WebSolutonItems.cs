/*
 * Holds GVS solution items grouped by solution kind. WebGvsItem is one item with description,
 * price, delivery, two TwoTables and a solution type. WebGvsSolution keeps one ArrayList per kind.
 * Each Add method stamps the matching type on the item and appends it, Sort orders one list by
 * ascending price in place, and Clear empties all three lists.
 */
using System.Collections;


namespace GalsaVan
{
  public class WebGvsItem
  {
    #region свойства
    private string m_Description = "";  
    public string description
    {
      get  { return m_Description; }
      set { m_Description = value; }
    }

    private double m_price = 0;
    public double price
    {
      get { return m_price; }
      set { m_price = value; }
    }
    

    private int m_delivery = 0;
    public int delivery
    {
      get { return m_delivery; }
      set { m_delivery = value; }
    }
    

    private TwoTables m_tables2 = new TwoTables();
    public TwoTables tables2
    {
      get { return m_tables2; }
      set { m_tables2 = value; }
    }

    private TwoTables m_tables1 = new TwoTables();
    public TwoTables tables1
    {
      get { return m_tables1; }
      set { m_tables1 = value; }
    }


    private  Utility.GVS_Solution m_gvsSolutionType = Utility.GVS_Solution.TwoSteps;
    public Utility.GVS_Solution gvsSolutionType
    {
      get { return m_gvsSolutionType; }
      set { m_gvsSolutionType = value; }
    }
    #endregion
  }

  /// <summary>
  /// Вебовский объект, представляющий три варианта решения ГВС.
  /// </summary>
  public class WebGvsSolution
  {
    #region Сортировка результатов вычислений
    /// <summary>
    /// Code 0 picks the two-step list, 1 the monoblock list, and any other value the low-reverse
    /// list. Passes repeat until one makes no swap: prices 30, 10, 20 become 10, 20, 30 after the
    /// first pass, and the swap-free second pass ends the loop. An empty list stops after one pass,
    /// and an entry that is not a WebGvsItem throws on the cast.
    /// </summary>
    public void Sort(int solutionType)
    {
      ArrayList items = null;

      if (solutionType == 0)
        items = m_2stepSolution;
      else
        if (solutionType == 1)
          items = m_monoSolutioon;
      else
          items = m_lowSolution;

      int itemCount = items.Count;

      bool noSwapFlag = true; 
      do
      {
        noSwapFlag = true;
        for (int i = 0; i < itemCount - 1; i++)
        {
          WebGvsItem item1 = (WebGvsItem)items[i];
          WebGvsItem item2 = (WebGvsItem)items[i+1];
          // The strict comparison leaves equal prices in the order they were added.
          if (item1.price > item2.price)
          {
            WebGvsItem tmp =item1;
            items[i] = item2;
            items[i + 1] = tmp;
            noSwapFlag = false;
          }
        }
      }
      while (noSwapFlag == false);
      
    }
    #endregion

    /// <summary>
    /// The getters return the live lists, so items added through them skip the type stamping.
    /// </summary>
    private ArrayList m_2stepSolution = new ArrayList();
    public ArrayList twoStepSolution
    {
      get { return m_2stepSolution; }
    }


    ArrayList m_monoSolutioon = new ArrayList();
    public ArrayList monoSolution
    {
      get { return m_monoSolutioon;}
    }

    ArrayList m_lowSolution = new ArrayList();
    public ArrayList lowReverseSolution
    {
      get { return m_lowSolution; }
    }


    public void Clear()
    {
      m_2stepSolution.Clear();
      m_monoSolutioon.Clear();
      m_lowSolution.Clear();
    }

    /// <summary>
    /// This overwrites the item's own type, so the list it joins decides it; an object added to two
    /// lists keeps the later type.
    /// </summary>
    public void AddTwoStepItem(WebGvsItem item)
    {
      item.gvsSolutionType = Utility.GVS_Solution.TwoSteps;
      m_2stepSolution.Add(item);
    }

    public void AddMonoItem(WebGvsItem item)
    {
      item.gvsSolutionType = Utility.GVS_Solution.Monoblock;
      m_monoSolutioon.Add(item);
    }

    public void AddLowReverseItem(WebGvsItem item)
    {
      item.gvsSolutionType = Utility.GVS_Solution.LowReverse;
      m_lowSolution.Add(item);
    }

  }
}
