namespace AlleLio.Documents.Invoice.OpenTrans
{
  using System.Collections;

  /// <summary>
  /// Datenstruktur zum Halten von Steuersätzen mit Nettobeträgen (ungerundet)
  /// </summary>
  public class TaxKeyAmountCollection
  {
    /// <summary>
    /// Maps a tax rate, held as a boxed double, to the running total of its net amounts.
    /// </summary>
    private Hashtable i_TaxKeyAmountTable;

    /// <summary>
    /// C'tor
    /// </summary>
    public TaxKeyAmountCollection()
    {
      i_TaxKeyAmountTable = new Hashtable();
    }

    /// <summary>
    /// Repeated rates are summed. For example, Add(19, 10.5) followed by Add(19, 4.5) stores 15.0
    /// under 19.
    /// </summary>
    public void Add(double l_TaxKey, double l_Amount)
    {
      if (i_TaxKeyAmountTable.ContainsKey(l_TaxKey))
      {
        double dNewAmount = (double)i_TaxKeyAmountTable[l_TaxKey] + l_Amount;
        i_TaxKeyAmountTable[l_TaxKey] = dNewAmount;
      }
      else
      {
        i_TaxKeyAmountTable.Add(l_TaxKey, l_Amount);
      }
    }

    /// <summary>
    /// Schlüssel der Nettobeträge
    /// </summary>
    public ICollection TaxKeys
    {
      get
      {
        return i_TaxKeyAmountTable.Keys;
      }
    }

    /// <summary>
    /// Liefert den Nettbetrag zum gegebenen Steuerschlüssel. Ist l_TaxKey nicht in der Datenstruktur enthalten,
    /// so wird -42 zurückgegeben.
    /// </summary>
    /// <param name="l_TaxKey">Steuerschlüssel zu dem der Nettowert gesucht wird.</param>
    public double GetTaxAmount(object l_TaxKey)
    {
      // The key has to be a boxed double. A boxed int such as 19 does not match the double 19.0,
      // so the -42 sentinel is returned.
      if (i_TaxKeyAmountTable.ContainsKey(l_TaxKey))
      {
        return (double)i_TaxKeyAmountTable[l_TaxKey];
      }
      return -42;
    }
  }
}
