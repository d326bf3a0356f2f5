/*
 * Holds MIME entries, each written as a repeated MIME element inside MIME_INFO.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class MIME_INFO
  {

    [System.Xml.Serialization.XmlElementAttribute("MIME")]
    public MIME[] MIME;
  }
}
