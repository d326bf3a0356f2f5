/*
 * Maps article identification to openTRANS XML: the supplier id, an international id, any number
 * of buyer ids, descriptions, and manufacturer data.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class ARTICLE_ID
  {
    public string SUPPLIER_AID;

    public INTERNATIONAL_AID INTERNATIONAL_AID;

    /// <summary>
    /// Each buyer id becomes its own BUYER_AID element next to the others, each with its own type
    /// attribute.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("BUYER_AID")]
    public BUYER_AID[] BUYER_AID;

    public string DESCRIPTION_SHORT;

    public string DESCRIPTION_LONG;

    public MANUFACTURER_INFO MANUFACTURER_INFO;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class INTERNATIONAL_AID
  {
    /// <summary>
    /// The id scheme goes into the type attribute, and the id itself into the element text.
    /// </summary>
    [XmlAttribute]
    public string type;

    [XmlText()]
    public string Value;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class BUYER_AID
  {
    /// <summary>
    /// Same attribute-plus-text layout as INTERNATIONAL_AID.
    /// </summary>
    [XmlAttribute]
    public string type;

    [XmlText()]
    public string Value;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class MANUFACTURER_INFO
  {
    /// <summary>
    /// Manufacturer name, the manufacturer's article id and a type description, each as a plain
    /// string element.
    /// </summary>
    public string MANUFACTURER_NAME;

    public string MANUFACTURER_AID;

    public string MANUFACTURER_TYPE_DESCR;
  }
}
