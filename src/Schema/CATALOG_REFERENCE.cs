/*
 * Maps a catalog reference, made of id, version and name, to openTRANS XML elements held as
 * strings.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class CATALOG_REFERENCE
  {

    public string CATALOG_ID;

    public string CATALOG_VERSION;

    public string CATALOG_NAME;
  }
}
