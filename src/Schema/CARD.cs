/*
 * Maps payment card data to openTRANS XML elements, all held as plain strings, including the
 * expiration date.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class CARD
  {

    public string CARD_NUM;

    public string CARD_AUTH_CODE;

    public string CARD_REF_NUM;

    public string CARD_EXPIRATION_DATE;

    public string CARD_TYPE;

    public string CARD_TYPE_OTHER;

    public string CARD_HOLDER_NAME;
  }
}
