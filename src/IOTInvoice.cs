/*
 * Declares access to one invoice: header fields as properties, repeated XML elements as Get/Set
 * pairs over index-aligned arrays, the three parties as OTParty objects, and line items through
 * count, add and indexed get. Dates, amounts and counts appear as DateTime, double and int,
 * although the schema classes hold them as strings and decimals.
 */
using System;

using AlleLio.Documents.Invoice.OpenTrans.Schema;

namespace AlleLio.Documents.Invoice.OpenTrans {
	#region IOTInvoice

	/// <summary>
	/// The Interface to access the invoice itself. This interface
	/// is not supposed to provide atomic access (like to SetRemarks, GetRemarks),
	/// because the DOM parent node of a 'REMARKS*' XML structure is not
	/// clear at all.
	/// </summary>
	public interface IOTInvoice {

		#region PIF::PIF_HEADER

		#region PIF::PIF_HEADER::CONTROL_INFO

		string StopAutomaticProcessing { get; set; }

		#endregion PIF::PIF_HEADER::CONTROL_INFO

		#region PIF::PIF_HEADER::VENDOR_INFO

		string GeneratorInfo { get; set; }

		#endregion PIF::PIF_HEADER::VENDOR_INFO

		DateTime GenerationDate { get; set; }

		#region MIME_INFO

		string MimeRoot { get; set; }

		#endregion MIME_INFO

		#region PIF::PIF_HEADER::INVOICE_INFO

		string InvoiceId { get; set; }

		/// <summary>
		/// INVOICE_INFO keeps INVOICE_DATE as a string, so this DateTime differs in type from the
		/// stored value; the same holds for OrderDate and DeliveryNoteDate against ORDER_HISTORY.
		/// </summary>
		DateTime InvoiceDate { get; set; }

		DateTime DeliveryStartDate { get; set; }

		DateTime DeliveryEndDate { get; set; }

		bool DeliveryDateFixed { get; set; }

		/// <summary>
		/// The schema types PRICE_CURRENCY as the dtCURRENCIES enum, but this property is a plain
		/// string.
		/// </summary>
		string PriceCurrency { get; set; }

		string TermsAndConditions { get; set; }

		/// <summary>
		/// The two arrays pair by index: remarkValues[i] is the text of one REMARK element and
		/// remarkTypes[i] is its type attribute.
		/// </summary>
		void GetRemarks( out string[] remarkValues, out string[] remarkTypes);
		void SetRemarks( string[] remarkValues, string[] remarkTypes);

		/// <summary>
		/// The schema's PAYMENT holds a single Item that is one of CHECK, CARD, CASH, DEBIT or
		/// ACCOUNT, so an invoice carries one payment kind at a time.
		/// </summary>
		string GetPaymentType();
		void SetCardPayment(
				string cardNum,
				string cardAuthCode,
				string cardRefNum,
				DateTime cardExpirationDate,
				string cardType,
				string cardTypeOther,
				string cardHolderName);
		void SetAccountPayment(
				string holder,
				string bankName,
				string bankCountry,
				string bankCode,
				string bankAccount,
				string paymentTerm,
				string paymentTermType);
		void SetDebitPayment(
				string paymentTerm,
				string paymentTermType);
		void SetCashPayment(
				string paymentTerm,
				string paymentTermType);

		#endregion PIF::PIF_HEADER::INVOICE_INFO

		#region PIF::PIF_HEADER::ORDER_HISTORY

		string OrderId { get; set; }

		string[] AltCustomerId { get; set; }

		string SupplierOrderId { get; set; }

		DateTime OrderDate { get; set; }

		string DeliveryNoteId  { get; set; }

		DateTime DeliveryNoteDate { get; set; }

		/// <summary>
		/// The five arrays are parallel, one entry per AGREEMENT element, and index i of each array
		/// describes the same agreement.
		/// </summary>
		void SetAgreement(
				string[] agreementType,
				string[] agreementId,
				string[] agreementLineId,
				DateTime[] agreementStartDate,
				DateTime[] agreementEndDate);
		void GetAgreement(
				out string[] agreementType,
				out string[] agreementId,
				out string[] agreementLineId,
				out DateTime[] agreementStartDate,
				out DateTime[] agreementEndDate);

		string CatalogId { get; set; }

		string CatalogVersion { get; set; }

		string CatalogName { get; set; }

		#endregion PIF::PIF_HEADER::ORDER_HISTORY

		#endregion PIF::PIF_HEADER

		#region PIF::PIF_BODY

		#region ORDER_PARTIES

		OTParty InvoiceParty { get; set; }

		OTParty SupplierParty { get; set; }

		OTParty BuyerParty { get; set; }

		#endregion ORDER_PARTIES

		#region PIF::PIF_BODY::PIF_ITEM_LIST

		int GetInvoiceItemCount();
		void AddInvoiceItem(OTInvoiceItem otInvoiceItem);
		OTInvoiceItem GetInvoiceItem(int itemNumber);

		#endregion PIF::PIF_BODY::PIF_ITEM_LIST

		#region PIF::PIF_BODY::PIF_SUMMARY

		int TotalItemNum { get; set; }

		double TotalAmount { get; set; }

		double TotalTaxAmount { get; set; }

		#endregion PIF::PIF_BODY::PIF_SUMMARY

		#endregion PIF::PIF_BODY

		/// <summary>
		/// Load and Save report success as a bool, and when they return false, GetLastError gives
		/// the reason, matching the IMessagePayload contract.
		/// </summary>
		bool Load(string fileName);

		bool Save(string fileName);

		string GetLastError();

	}	//	interface IOTInvoice

	#endregion IOTInvoice
}
