/*
 * Maps accounting data, a cost category id with an optional type plus cost type and account, to
 * openTRANS XML elements.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class ACCOUNTING_INFO
  {

    public COST_CATEGORY_ID COST_CATEGORY_ID;

    public string COST_TYPE;

    public string COST_ACCOUNT;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class COST_CATEGORY_ID
  {

    [XmlAttribute]
    public COST_CATEGORY_IDType type;

    /// <summary>
    /// XmlSerializer writes type only when this flag is true, and sets it to true when the
    /// attribute is present on reading.
    /// </summary>
    [XmlIgnore]
    public bool typeSpecified;

    [XmlText()]
    public string Value;
  }
}
