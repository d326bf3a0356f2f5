/*
 * Maps an article price and its repeated price flags to openTRANS XML for XmlSerializer.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class ARTICLE_PRICE
  {
    /// <summary>
    /// Decimals without a Specified flag, like this one and PRICE_LINE_AMOUNT, are always written,
    /// even when 0.
    /// </summary>
    public decimal PRICE_AMOUNT;

    [System.Xml.Serialization.XmlElementAttribute("PRICE_FLAG")]
    public PRICE_FLAG[] PRICE_FLAG;

    public decimal PRICE_LINE_AMOUNT;

    public decimal TAX;

    /// <summary>
    /// TAX is written only if this flag is true. Setting TAX alone leaves it out of the XML.
    /// </summary>
    [XmlIgnore]
    public bool TAXSpecified;

    public decimal TAX_AMOUNT;

    [XmlIgnore]
    public bool TAX_AMOUNTSpecified;

    public decimal PRICE_QUANTITY;

    [XmlIgnore]
    public bool PRICE_QUANTITYSpecified;

    /// <summary>
    /// The price type is written as an attribute declared with the NMTOKEN data type.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NMTOKEN")]
    public string type;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class PRICE_FLAG
  {

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type;

    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value;
  }
}
