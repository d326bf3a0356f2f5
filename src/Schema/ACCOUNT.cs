/*
 * Maps a bank account and its payment term to openTRANS XML elements for XmlSerializer.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class ACCOUNT
  {

    public string HOLDER;

    public string BANK_NAME;

    public string BANK_COUNTRY;

    public string BANK_CODE;

    public string BANK_ACCOUNT;

    public PAYMENT_TERM PAYMENT_TERM;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class PAYMENT_TERM
  {

    /// <summary>
    /// With no typeSpecified companion, this enum attribute is always written, even when left at
    /// its default.
    /// </summary>
    [XmlAttribute]
    public PAYMENT_TERMType type;

    /// <summary>
    /// Becomes the text content of the PAYMENT_TERM element.
    /// </summary>
    [XmlText()]
    public string Value;
  }
}
