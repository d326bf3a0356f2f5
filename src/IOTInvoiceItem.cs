/*
 * Declares access to one invoice line: quantity, price, tax, article ids, order, supplier-order
 * and delivery references, accounting data and MIME entries. Single XML elements are properties,
 * and repeated ones are Get/Set pairs over arrays that line up by index. Agreements can also be
 * read or written one entry at a time by position. Several properties use .NET types that differ
 * from the schema fields, such as double for the decimal QUANTITY.
 */
using System;

using AlleLio.Documents.Invoice.OpenTrans.Schema;

namespace AlleLio.Documents.Invoice.OpenTrans {
	#region IOTInvoiceItem

	/// <summary>
	/// The interface to access invoice items.
	/// </summary>
	public interface IOTInvoiceItem {

		string LineItemId { get; set; }

		#region ARTICLE_ORDER_REFERENCE

		/// <summary>
		/// INVOICE_ITEM.QUANTITY is a decimal, so a value passed through this double can lose
		/// digits beyond about fifteen significant ones.
		/// </summary>
		double Quantity { get; set; }

		/// <summary>
		/// The schema's ORDER_UNIT is the dtPUNIT enum, which starts as C62, while this property is
		/// a string.
		/// </summary>
		string OrderUnit { get; set; }

		void GetRemarks( out string[] remarkValues, out string[] remarkTypes);
		void SetRemarks( string[] remarkValues, string[] remarkTypes);

		#endregion ARTICLE_ORDER_REFERENCE

		#region PIL::PIL

		#region ARTICLE_PRICE::PRICE_AMOUNT

		double PriceAmount { get; set; }

		#endregion ARTICLE_PRICE::PRICE_AMOUNT
		#region ARTICLE_PRICE::PRICE_TYPE

		string PriceType { get; set; }

		#endregion ARTICLE_PRICE::PRICE_TYPE
		#region ARTICLE_PRICE::PRICE_FLAG

		/// <summary>
		/// The arrays pair by index: priceFlag[i] names a flag and flagValue[i] gives its boolean
		/// setting.
		/// </summary>
		void SetPriceFlag(string[] priceFlag, bool[] flagValue);

		void GetPriceFlag(out string[] priceFlag, out bool[] flagValue);

		#endregion ARTICLE_PRICE::PRICE_FLAG

		#region ARTICLE_PRICE::PRICE_LINE_AMOUNT

		double PriceLineAmount { get; set; }

		#endregion ARTICLE_PRICE::PRICE_LINE_AMOUNT
		#region ARTICLE_PRICE::PRICE_QUANTITY

		double PriceQuantity { get; set; }

		#endregion ARTICLE_PRICE::PRICE_QUANTITY

		#region TAX

		double Tax { get; set; }

		double TaxPercent { get; set; }

		double TaxAmount { get; set; }

		#endregion TAX

		#region ARTICLE_ID

		#region SUPPLIER_AID

		string ArticleSupplierAId { get; set; }

		#endregion SUPPLIER_AID
		#region INTERNATIONAL_AID

		string InternationalAId { get; set; }

		#endregion INTERNATIONAL_AID
		#region INTERNATIONAL_AID_type

		string InternationalAIdType { get; set; }

		#endregion INTERNATIONAL_AID_type

		#region BUYER_AID

		/// <summary>
		/// The arrays pair by index: idType[i] is the type of the buyer article id and idValue[i]
		/// is the id itself.
		/// </summary>
		void SetBuyerAId(string[] idType, string[] idValue);

		void GetBuyerAId(out string[] idType, out string[] idValue);

		#endregion BUYER_AID

		#region DESCRIPTION_SHORT

		string DescriptionShort { get; set; }

		#endregion DESCRIPTION_SHORT

		#region DESCRIPTION_LONG

		string DescriptionLong { get; set; }

		#endregion DESCRIPTION_LONG

		#region MANUFACTURER_NAME

		string ManufacturerName { get; set; }

		#endregion MANUFACTURER_NAME
		#region MANUFACTURER_AID

		string ManufacturerAId { get; set; }

		#endregion MANUFACTURER_AID
		#region MANUFACTURER_TYPE_DESCR

		string ManufacturerTypeDesc { get; set; }

		#endregion MANUFACTURER_TYPE_DESCR

		#endregion ARTICLE_ID

		#region ORDER_REFERENCE

		#region ORDER_ID

		/// <summary>
		/// This is the item-level ORDER_REFERENCE, separate from the invoice header's
		/// ORDER_HISTORY, so a line can reference a different order than the header does.
		/// </summary>
		string OrderId { get; set; }

		#endregion
		#region LINE_ITEM_ID

		string OrderLineItemId { get; set; }

		#endregion
		#region ORDER_DATE

		DateTime OrderDate { get; set; }

		#endregion

		#region (Order-)AGREEMENT

		int AgreementCount { get; }

		/// <summary>
		/// ORDER_REFERENCE.AGREEMENT is an array, and index i across all five arrays describes one
		/// agreement.
		/// </summary>
		void SetAgreement(
								string[] agreementType,
								string[] agreementId,
								string[] agreementLineId,
								DateTime[] agreementStartDate,
								DateTime[] agreementEndDate);
		/// <summary>
		/// The five scalar arguments correspond to one position in the arrays of SetAgreement,
		/// chosen by elementIndex, and GetAgreementElement reads the same position back.
		/// </summary>
		void SetAgreementElement(
								int elementIndex,
								string agreementType,
								string agreementId,
								string agreementLineId,
								DateTime agreementStartDate,
								DateTime agreementEndDate);
		void GetAgreement(
								out string[] agreementType,
								out string[] agreementId,
								out string[] agreementLineId,
								out DateTime[] agreementStartDate,
								out DateTime[] agreementEndDate);
		void GetAgreementElement(
								int elementIndex,
								out string agreementType,
								out string agreementId,
								out string agreementLineId,
								out DateTime agreementStartDate,
								out DateTime agreementEndDate);

		#endregion

		#region CATALOG_REFERENCE

		string CatalogId { get; set; }

		string CatalogVersion { get; set; }

		string CatalogName { get; set; }

		#endregion

		#endregion ORDER_REFERENCE

		#region SUPPLIER_ORDER_REFERENCE

		string SupplierOrderId { get; set; }

		string SupplierOrderItemId { get; set; }

		#endregion SUPPLIER_ORDER_REFERENCE

		#region DELIVERY_REFERENCE

		string DeliveryNoteId { get; set; }

		string DeliveryNoteLineItemId { get; set; }

		DateTime DeliveryStartDate { get; set; }

		DateTime DeliveryEndDate { get; set; }

		bool DeliveryDateFixed { get; set; }

		#endregion DELIVERY_REFERENCE

		#region ACCOUNTING_INFO

		string CostCategoryId { get; set; }

		/// <summary>
		/// The schema's COST_CATEGORY_IDType enum allows only cost_center, project and work_order,
		/// while this property is a plain string.
		/// </summary>
		string CostCategoryIdType { get; set; }

		string CostType { get; set; }

		string CostAccount { get; set; }

		#endregion ACCOUNTING_INFO

		#region MIME_INFO

		/// <summary>
		/// The six arrays pair by index, one MIME element per position, and the schema's MIME_INFO
		/// list does not allow null items.
		/// </summary>
		void SetMimeInfo(
							string[] mimeType,
							string[] mimeSource,
							string[] mimeDescr,
							string[] mimeAlt,
							string[] mimePurpose,
							int[] mimeOrder);
		void GetMimeInfo(
							out string[] mimeType,
							out string[] mimeSource,
							out string[] mimeDescr,
							out string[] mimeAlt,
							out string[] mimePurpose,
							out int[] mimeOrder);

		#endregion MIME_INFO

		#endregion PIL::PIL

	}	//	interface IOTInvoiceItem

	#endregion IOTInvoiceItem
}
