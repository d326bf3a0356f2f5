/*
 * Maps one order line to openTRANS XML: article, quantity, price, delivery, sourcing, parties,
 * accounting, transport, restrictions, attachments and remarks, plus its sourcing details.
 */
namespace AlleLio.Documents.Invoice.OpenTrans.Schema
{
  using System;
  using System.Xml.Serialization;


  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class ORDER_ITEM
  {

    public string LINE_ITEM_ID;

    public ARTICLE_ID ARTICLE_ID;

    /// <summary>
    /// A decimal without a Specified flag, so the quantity is always written, even when 0.
    /// </summary>
    public Decimal QUANTITY;

    public dtPUNIT ORDER_UNIT;

    public ARTICLE_PRICE ARTICLE_PRICE;

    public DELIVERY_DATE DELIVERY_DATE;

    public SOURCING_INFO SOURCING_INFO;

    public SHIPMENT_PARTIES SHIPMENT_PARTIES;

    public ACCOUNTING_INFO ACCOUNTING_INFO;

    public string PARTIAL_SHIPMENT_ALLOWED;

    public TRANSPORT TRANSPORT;

    /// <summary>
    /// Repeated INTERNATIONAL_RESTRICTIONS elements placed directly inside ORDER_ITEM.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("INTERNATIONAL_RESTRICTIONS")]
    public INTERNATIONAL_RESTRICTIONS[] INTERNATIONAL_RESTRICTIONS;

    [System.Xml.Serialization.XmlElementAttribute("SPECIAL_TREATMENT_CLASS")]
    public SPECIAL_TREATMENT_CLASS[] SPECIAL_TREATMENT_CLASS;

    /// <summary>
    /// Without XmlElement, the array is written as a MIME_INFO container holding one MIME element
    /// per entry. IsNullable=false stops null entries from being written as nil elements.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
    public MIME[] MIME_INFO;

    [System.Xml.Serialization.XmlElementAttribute("REMARK")]
    public REMARK[] REMARK;
  }

  /// <summary>
  /// Sourcing data for an order item: a quotation id, repeated AGREEMENT elements and a catalog
  /// reference.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.opentrans.org/XMLSchema/1.0", IsNullable = false)]
  public class SOURCING_INFO
  {

    public string QUOTATION_ID;

    [System.Xml.Serialization.XmlElementAttribute("AGREEMENT")]
    public AGREEMENT[] AGREEMENT;

    public CATALOG_REFERENCE CATALOG_REFERENCE;
  }
}
