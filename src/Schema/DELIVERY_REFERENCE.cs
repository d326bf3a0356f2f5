/*
 * Maps a delivery reference, made of delivery note id, line item id and delivery date, to
 * openTRANS XML.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class DELIVERY_REFERENCE
  {

    public string DELIVERYNOTE_ID;

    public string LINE_ITEM_ID;

    public DELIVERY_DATE DELIVERY_DATE;
  }
}
