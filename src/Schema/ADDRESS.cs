/*
 * Maps the openTRANS address, contact, phone and public key elements. OTParty reads and writes
 * them through dotted field paths.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class ADDRESS
  {

    public string NAME;

    public string NAME2;

    public string NAME3;

    public string DEPARTMENT;

    /// <summary>
    /// With XmlElement on an array, each entry becomes a repeated CONTACT element directly inside
    /// ADDRESS, with no wrapping container. A null array writes nothing.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CONTACT")]
    public CONTACT[] CONTACT;

    public string STREET;

    public string ZIP;

    public string BOXNO;

    public string ZIPBOX;

    public string CITY;

    public string STATE;

    public string COUNTRY;

    public string VAT_ID;

    /// <summary>
    /// An address carries a single PHONE, while CONTACT below holds several.
    /// </summary>
    public PHONE PHONE;

    public string FAX;

    public string EMAIL;

    /// <summary>
    /// Repeated PUBLIC_KEY elements; SetPublicKey replaces this array as a whole.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PUBLIC_KEY")]
    public PUBLIC_KEY[] PUBLIC_KEY;

    public string URL;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class CONTACT
  {

    public string CONTACT_NAME;

    /// <summary>
    /// Several PHONE elements can follow each other inside one CONTACT.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PHONE")]
    public PHONE[] PHONE;

    public string FAX;

    public string EMAIL;

    [System.Xml.Serialization.XmlElementAttribute("PUBLIC_KEY")]
    public PUBLIC_KEY[] PUBLIC_KEY;

    public string URL;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class PHONE
  {

    /// <summary>
    /// An enum attribute without a Specified flag, so it is always serialized.
    /// </summary>
    [XmlAttribute]
    public PHONEType type;

    [XmlText()]
    public string Value;
  }

  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class PUBLIC_KEY
  {

    /// <summary>
    /// Unlike PHONE, the key type is a free string, not an enum.
    /// </summary>
    [XmlAttribute]
    public string type;

    [XmlText()]
    public string Value;
  }
}
