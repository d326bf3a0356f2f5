/*
 * Maps a delivery date range and its type attribute to openTRANS XML.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.ComponentModel;
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class DELIVERY_DATE
  {

    /// <summary>
    /// DefaultValue makes the serializer omit the attribute when it equals fixed. The initializer
    /// makes a missing attribute read back as fixed.
    /// </summary>
    [XmlAttribute]
    [DefaultValue(DELIVERY_DATEType.@fixed)]
    public DELIVERY_DATEType type = DELIVERY_DATEType.@fixed;

    public string DELIVERY_START_DATE;

    public string DELIVERY_END_DATE;
  }
}
