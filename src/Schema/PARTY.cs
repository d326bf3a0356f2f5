/*
 * Maps an openTRANS PARTY, made of an identifier with a type attribute plus an address. OTParty
 * wraps this schema class.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class PARTY
  {

    public PARTY_ID PARTY_ID;

    public ADDRESS ADDRESS;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class PARTY_ID
  {

    /// <summary>
    /// The identifier scheme, read and written by OTParty.PartyIdType.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string type;

    /// <summary>
    /// The identifier itself, as element text, read and written by OTParty.PartyId.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value;
  }
}
