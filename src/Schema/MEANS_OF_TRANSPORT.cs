/*
 * Maps a means of transport, an id and a name with a type attribute, to openTRANS XML.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class MEANS_OF_TRANSPORT
  {

    public string MEANS_OF_TRANSPORT_ID;

    public string MEANS_OF_TRANSPORT_NAME;

    [XmlAttribute]
    public string type;
  }
}
