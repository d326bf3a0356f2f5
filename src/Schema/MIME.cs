/*
 * Maps one MIME attachment entry, with type, source, description, alternative text, purpose and
 * order, to openTRANS XML.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class MIME
  {

    public string MIME_TYPE;

    public string MIME_SOURCE;

    public string MIME_DESCR;

    public string MIME_ALT;

    public string MIME_PURPOSE;

    /// <summary>
    /// Held as a string but declared with the XML Schema integer data type.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
    public string MIME_ORDER;
  }
}
