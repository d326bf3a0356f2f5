/*
 * Maps an agreement reference and its validity dates to openTRANS XML.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class AGREEMENT
  {

    public string AGREEMENT_ID;

    public string AGREEMENT_LINE_ID;

    public string AGREEMENT_START_DATE;

    public string AGREEMENT_END_DATE;

    /// <summary>
    /// Written as an attribute of AGREEMENT, while the fields above become child elements. The
    /// dates stay unparsed strings.
    /// </summary>
    [XmlAttribute]
    public string type;
  }
}
