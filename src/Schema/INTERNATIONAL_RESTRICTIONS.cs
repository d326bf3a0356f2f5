/*
 * Maps an international restriction to an element whose type attribute qualifies its text value.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class INTERNATIONAL_RESTRICTIONS
  {

    [XmlAttribute]
    public string type;

    [XmlText()]
    public string Value;
  }
}
