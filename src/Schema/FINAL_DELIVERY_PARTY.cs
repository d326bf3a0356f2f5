/*
 * Wraps the final delivery party's PARTY in a FINAL_DELIVERY_PARTY element for openTRANS XML.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class FINAL_DELIVERY_PARTY
  {
    public PARTY PARTY;
  }
}
