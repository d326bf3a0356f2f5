/*
 * Wraps an openTRANS 1.0 INVOICE object model and exposes its header, parties, payment, items and
 * summary as properties that read and write dotted member paths through UniversalAccessor.
 * Constructors call Initialize, which builds one XmlSerializer and namespace set and installs an
 * empty INVOICE. The Load overloads deserialize either i_XmlDoc or the file at FileName. Assigning
 * INVOICE rebuilds the cached OTParty wrappers and the OTInvoiceItem list, so those caches follow
 * whichever model is current. Data the schema lacks (delivery party, allowance, tax-key breakdown)
 * is kept as XML text inside header remarks keyed by type. Save regenerates the breakdown before
 * writing, and validation methods check amounts and required fields.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using AlleLio;
using AlleLio.Reflection;

using AlleLio.Documents.Invoice.OpenTrans.Schema;

namespace AlleLio.Documents.Invoice.OpenTrans 
{
	/// <summary>
	/// ClassInterfaceType.None gives COM clients no generated class interface, so they reach this
	/// object through IOTInvoice only.
	/// </summary>
	[System.Runtime.InteropServices.Guid("16903F86-04FD-4243-B73C-99B2062F8E92")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class OTInvoice : MessagePayload, IOTInvoice 
	{
		#region variables
		/// <summary>
		/// Prefixes handed to every Serialize call, so saved files and XmlContent declare the same
		/// namespaces.
		/// </summary>
		protected XmlSerializerNamespaces i_XmlSerializerNamespaces;
		/// <summary>
		/// Built once for the INVOICE type and reused by both load paths, Save and UpdateXmlDoc.
		/// </summary>
		protected XmlSerializer			  i_XmlSerializer;
		protected TextWriter			  i_TextWriter;

		/// <summary>
		/// Party wrappers cached by the INVOICE setter; the three schema parties are written back
		/// through their property setters.
		/// </summary>
		protected OTParty i_InvoiceParty;
		protected OTParty i_BuyerParty;
		protected OTParty i_SupplierParty;
		protected OTParty i_DeliveryParty;
		/// <summary>
		/// Last allowance produced by the Allowance getter or given to its setter; the getter
		/// rebuilds it from the remark on every read.
		/// </summary>
		protected OTAllowance i_Allowance;

		/// <summary>
		/// Remark types that act as keys for XML text stored through the indexer instead of schema
		/// elements.
		/// </summary>
		protected const string cDeliveryPartyKeyString = "DeliveryParty";
		protected const string cAllowanceKeyString = "Allowance";
		protected const string cTaxKeyBreakdownString = "TaxKeyBreakdown";

		protected INVOICE i_Invoice;
		protected string i_LastError;
		/// <summary>
		/// OTInvoiceItem cache; item count and lookup read this list, and SetInvoiceItemList copies
		/// it into INVOICE_ITEM_LIST.
		/// </summary>
		protected System.Collections.ArrayList i_InvoiceItems;

		/// <summary>
		/// Stops Initialize from running twice, because a second run would replace the current
		/// INVOICE with an empty one.
		/// </summary>
		protected bool i_Initialized;
		#endregion variables

		#region init
		/// <summary>
		/// Initialize first installs an empty model, and the assignment then swaps in the given
		/// one, running the setter that rebuilds the party and item caches.
		/// </summary>
		public OTInvoice(INVOICE invoice)
		{
			Initialize();
			this.INVOICE = invoice;
		}
		public OTInvoice() 
		{
			Initialize();
		}
		/// <summary>
		/// this() runs Initialize before loading, so the serializer exists when Load deserializes.
		/// </summary>
		public OTInvoice(MessagePayload content) : this() 
		{
			if(content == null)
				throw new ArgumentNullException("content");
			this.Load(content.Content);
		}
		public OTInvoice(string content) : this() 
		{
			if(content == null)
				throw new ArgumentNullException("content");

			// Malformed text makes LoadXml throw an XmlException; XML that parses but does not
			// deserialize surfaces as NotSupportedException from Load.
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(content);
			this.Load(xml);
		}
		/// <summary>
		/// Initialize runs after the base constructor, so the model stays empty here until one of
		/// the Load methods is called.
		/// </summary>
		public OTInvoice(string fileName, bool createNew) : base(fileName, createNew) 
		{
			Initialize();
		}
		private void Initialize() 
		{
			if(i_Initialized == false) 
			{
				i_XmlSerializerNamespaces = new XmlSerializerNamespaces();

				i_XmlSerializerNamespaces.Add ("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				i_XmlSerializerNamespaces.Add("ns1","http://www.opentrans.org/XMLSchema/1.0");
				i_XmlSerializerNamespaces.Add("xhtml","http://www.w3.org/1999/xhtml");

				i_XmlSerializer = new XmlSerializer(typeof(INVOICE));

				// Assigning through the property also runs its setter, so the party fields and the
				// item list are set up even for an empty model.
				INVOICE = new INVOICE();
				
				i_Initialized = true;
			}
		}
		#endregion init

		#region header - control info
		public string StopAutomaticProcessing 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.STOP_AUTOMATIC_PROCESSING") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.STOP_AUTOMATIC_PROCESSING", value);
			}
		}
		public string GeneratorInfo 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.GENERATOR_INFO") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.GENERATOR_INFO", value);
			}
		}
		public DateTime GenerationDate
		{
			get
			{
				// DateTime.Parse uses the current culture and throws when the element is absent
				// and the text is null.
				return DateTime.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.GENERATION_DATE") as string);
			}
			set
			{
				// Only the date part is written, so any time of day is lost on the round trip.
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.GENERATION_DATE", value.ToString("yyyy-MM-dd"));
			}
		}
		public string MimeRoot 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.MIME_ROOT") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.CONTROL_INFO.MIME_ROOT", value);
			}
		}
		#endregion header - control info
		#region header - invoice info
		/// <summary>
		/// The remark type acts as a key; the same slots hold the delivery party, allowance and
		/// tax-key breakdown XML.
		/// </summary>
		public string this[string remarkType] 
		{
			get 
			{
				return this.GetRemarkValue(remarkType);
			}
			set 
			{
				this.SetRemarkValue(remarkType,value);
			}
		}
		public string GetRemarkValue(string Type) 
		{
			REMARK[] remarkArray = null;
			// Navigating the chain throws when INVOICE, its header or its info is null; the empty
			// catch turns that case into a null result.
			try 
			{
				remarkArray = INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK;
			}
			catch 
			{
			}

			if(remarkArray == null) 
			{
				return null;
			}

			for(int i = 0; i < remarkArray.Length; i++) 
			{
				// Comparison is ordinal and case-sensitive, and the first remark with a matching
				// type wins.
				if(remarkArray[i].type == Type) 
				{
					return remarkArray[i].Value;
				}
			}
			return null;
		}
		public void SetRemarkValue(string Type, string Value) 
		{
			REMARK[] rems = null;
			// Missing levels are created top-down so the remark array always has a parent;
			// assigning INVOICE here also runs its setter.
			if(this.INVOICE == null) 
			{
				this.INVOICE = new INVOICE();
			}
			if(this.INVOICE.INVOICE_HEADER == null) 
			{
				this.INVOICE.INVOICE_HEADER = new INVOICE_HEADER();
			}
			if(this.INVOICE.INVOICE_HEADER.INVOICE_INFO == null) 
			{
				this.INVOICE.INVOICE_HEADER.INVOICE_INFO = new INVOICE_INFO();
			}

			if(this.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK == null)	
			{
				// A fresh one-element array leaves slot 0 empty for the new remark filled in
				// below.
				this.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK = new REMARK[1];
				rems = this.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK;
			}
			else 
			{
				rems = this.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK;
				for(int i = 0;i < rems.Length;i++) 
				{
					// An existing type is updated in place and the array is not grown, so each
					// type keeps one entry as long as only this method writes remarks.
					if(rems[i].type == Type) 
					{
						rems[i].Value = Value;
						return;
					}
				}
				REMARK[] tempArray = rems;
				// Arrays cannot grow, so a copy one longer is made; with two remarks the new one
				// goes to index 2 of a three-element array.
				rems = new REMARK[tempArray.Length+1];
				tempArray.CopyTo(rems,0);
			}
			REMARK remark = new REMARK();
			remark.type = Type;
			remark.Value = Value;
			rems[rems.Length -1] = remark;
			// The grown array is a new object and must be stored back, otherwise the added remark
			// would be lost.
			this.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK = rems;
		}
		/// <summary>
		/// Allowance node
		/// </summary>
		public OTAllowance Allowance 
		{
			get 
			{
				try 
				{
					// Each read parses the stored text anew, so changes made to a returned object
					// persist only when it is passed back to the setter.
					XmlDocument xml = new XmlDocument();
					xml.LoadXml(this[cAllowanceKeyString]);
					i_Allowance = new OTAllowance(xml);
				}
				catch 
				{
					// Missing or unparsable remark text makes LoadXml throw, and a blank allowance
					// is returned instead.
					i_Allowance = new OTAllowance();
				}
				return i_Allowance;
			}
			set 
			{
				this.i_Allowance = value;
				// The allowance is stored as its outer XML in a remark, not in a schema element.
				this[cAllowanceKeyString] = i_Allowance.GetOuterXml();
			}
		}

		public string InvoiceId 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.INVOICE_ID") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.INVOICE_ID", value);
			}
		}
		public DateTime InvoiceDate
		{
			get
			{
				try
				{
					// Unlike the other date getters, an absent or unparsable date reads as
					// DateTime.MinValue instead of throwing.
					return DateTime.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.INVOICE_DATE") as string);
				}
				catch
				{
					return DateTime.MinValue;
				}
			}
			set
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.INVOICE_DATE", value.ToString("yyyy-MM-dd"));
			}
		}
		public DateTime DeliveryStartDate
		{
			get
			{
				return DateTime.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.DELIVERY_DATE.DELIVERY_START_DATE") as string);
			}
			set
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.DELIVERY_DATE.DELIVERY_START_DATE", value.ToString("yyyy-MM-dd"));
			}
		}
		public DateTime DeliveryEndDate
		{
			get
			{
				return DateTime.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.DELIVERY_DATE.DELIVERY_END_DATE") as string);
			}
			set
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.DELIVERY_DATE.DELIVERY_END_DATE", value.ToString("yyyy-MM-dd"));
			}
		}
		public bool DeliveryDateFixed
		{
			get
			{
				// Any stored type other than fixed reads as false, and the setter writes optional
				// for false.
				return (DELIVERY_DATEType)UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.DELIVERY_DATE.type") == DELIVERY_DATEType.@fixed;
			}
			set
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.DELIVERY_DATE.type", value ? DELIVERY_DATEType.@fixed : DELIVERY_DATEType.optional);
			}
		}
		public string PriceCurrency 
		{
			get 
			{
				// Returns the enum member name of the stored currency value.
				return Enum.GetName(typeof(dtCURRENCIES), UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PRICE_CURRENCY"));
			}
			set 
			{
				// Parsing ignores case; a name that is not a dtCURRENCIES member throws
				// ArgumentException, and null throws ArgumentNullException.
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PRICE_CURRENCY", (dtCURRENCIES) Enum.Parse(typeof(dtCURRENCIES),value,true));
			}
		}
		public string TermsAndConditions 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.TERMS_AND_CONDITIONS") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.TERMS_AND_CONDITIONS", value);
			}
		}
		public void GetRemarks(out string[] remarkValues,out string[] remarkTypes) 
		{
			remarkValues = new string[0];
			remarkTypes = new string[0];
			// The two output arrays are parallel: index i of each comes from the same stored
			// remark, in stored order.
			REMARK[] remarks = (REMARK[])UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.REMARK");
			remarkValues = new string[remarks.GetLength(0)];
			remarkTypes = new string[remarks.GetLength(0)];
			for(int i = 0; i < remarks.GetLength(0); i++) 
			{
				remarkValues[i] = remarks[i].Value;
				remarkTypes[i] = remarks[i].type;
			}
		}
		public void SetRemarks(string[] remarkValues, string[] remarkTypes)
		{
			if(remarkValues == null || remarkTypes == null)
				throw new Exception("One or both of the arguments is null!");
			if((remarkValues.GetLength(0) != remarkTypes.GetLength(0)) || (remarkValues.GetLowerBound(0) != remarkTypes.GetLowerBound(0)) )
				throw new Exception("The lower bound of the arrays have to be equal!");

			// Replaces the whole remark list, which also discards any delivery party, allowance or
			// tax-key breakdown held in remarks.
			REMARK[] remarks = new REMARK[remarkValues.GetLength(0)];
			for(int i = 0; i < remarks.GetLength(0); i++) 
			{
				remarks[i] = new REMARK();
				// Reading at lower bound plus i supports arrays that do not start at zero, which
				// is why both bounds must match.
				remarks[i].type = remarkTypes[remarkTypes.GetLowerBound(0)+i];
				remarks[i].Value = remarkValues[remarkValues.GetLowerBound(0)+i];
			}
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.REMARK", remarks);
		}
		public string GetPaymentType() 
		{
			try 
			{
				// The name of the stored payment item's type is returned. "NOTHING" is returned
				// when no payment is stored.
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PAYMENT.Item").GetType().Name;
			}
			catch(System.Exception ex) 
			{
				if(ex != null) 
				{
					return "NOTHING";
				}
			}
			return "DASKANNDOCHGARNICHTSEIN.ACHLASSMICHDOCHINRUHEDUBLOEDERCOMPUTER!";
		}
		public void SetCardPayment(string cardNum, 
			string cardAuthCode, 
			string cardRefNum, 
			DateTime cardExpirationDate, 
			string cardType, 
			string cardTypeOther, 
			string cardHolderName) 
		{
			// All the payment setters write the same Item slot, so each call replaces whatever
			// payment was stored before.
			CARD card = new CARD();
			card.CARD_NUM = cardNum;
			card.CARD_AUTH_CODE = cardAuthCode;
			card.CARD_REF_NUM = cardRefNum;
			// The expiration date is stored as a yyyy-MM-dd string, so only the date part
			// survives.
			card.CARD_EXPIRATION_DATE = cardExpirationDate.ToString("yyyy-MM-dd");
			card.CARD_TYPE = cardType;
			card.CARD_TYPE_OTHER = cardTypeOther;
			card.CARD_HOLDER_NAME = cardHolderName;
			
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PAYMENT.Item", card);
		}
		public void SetAccountPayment(string holder, 
			string bankName, 
			string bankCountry,
			string bankCode,
			string bankAccount,
			string paymentTerm,
			string paymentTermType) 
		{
			ACCOUNT acc = new ACCOUNT();
			acc.HOLDER = holder;
			acc.BANK_NAME = bankName;
			acc.BANK_COUNTRY = bankCountry;
			acc.BANK_CODE = bankCode;
			acc.BANK_ACCOUNT = bankAccount;

			acc.PAYMENT_TERM = new PAYMENT_TERM();
			// Only the exact, case-sensitive "Other" selects the other type. Any other text means
			// unece, and null throws.
			acc.PAYMENT_TERM.type = paymentTermType.CompareTo("Other") != 0 ? PAYMENT_TERMType.unece : PAYMENT_TERMType.other;
			acc.PAYMENT_TERM.Value = paymentTerm;
			
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PAYMENT.Item", acc);
		}
		public void SetDebitPayment(string paymentTerm,
			string paymentTermType) 
		{
			DEBIT debit = new DEBIT();
			debit.PAYMENT_TERM = new PAYMENT_TERM();
			// Same rule as for accounts: only the exact text Other selects the other type, any
			// other text gives unece, and null throws.
			debit.PAYMENT_TERM.type = paymentTermType.CompareTo("Other") != 0 ? PAYMENT_TERMType.unece : PAYMENT_TERMType.other;
			debit.PAYMENT_TERM.Value = paymentTerm;
			
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PAYMENT.Item", debit);
		}
		public void SetCheckPayment(string paymentTerm,string paymentTermType) 
		{
			CHECK check = new CHECK();
			check.PAYMENT_TERM = new PAYMENT_TERM();
			check.PAYMENT_TERM.type = paymentTermType.CompareTo("Other") != 0 ? PAYMENT_TERMType.unece : PAYMENT_TERMType.other;
			check.PAYMENT_TERM.Value = paymentTerm;
			
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PAYMENT.Item", check);
		}
		public void SetCashPayment(string paymentTerm,string paymentTermType) 
		{
			CASH cash = new CASH();
			cash.PAYMENT_TERM = new PAYMENT_TERM();
			cash.PAYMENT_TERM.type = paymentTermType.CompareTo("Other") != 0 ? PAYMENT_TERMType.unece : PAYMENT_TERMType.other;
			cash.PAYMENT_TERM.Value = paymentTerm;
			
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.PAYMENT.Item", cash);
		}
		#endregion header - invoice info

		#region header - issuer
		public OTParty InvoiceParty 
		{
			get 
			{
				return this.i_InvoiceParty;
			}
			set 
			{
				this.i_InvoiceParty = value;
				// The setter stores the wrapper and writes its PARTY into the model; the getter
				// returns the cached wrapper without reading the model.
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.INVOICE_PARTY.PARTY", this.i_InvoiceParty.Party);
			}
		}
		public OTParty SupplierParty 
		{
			get 
			{
				return this.i_SupplierParty;
			}
			set 
			{
				this.i_SupplierParty = value;
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.SUPPLIER_PARTY.PARTY", this.i_SupplierParty.Party);
			}
		}
		#endregion header - issuer
		#region header - recipient
		public OTParty BuyerParty 
		{
			get 
			{
				return this.i_BuyerParty;
			}
			set 
			{
				this.i_BuyerParty = value;
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.BUYER_PARTY.PARTY", this.i_BuyerParty.Party);
			}
		}
		public OTParty DeliveryParty 
		{
			get 
			{
				return this.i_DeliveryParty;
			}
			set 
			{
				this.i_DeliveryParty = value;
				// The delivery party lives in a remark as XML text, and the INVOICE setter
				// rebuilds it with OTParty.Create.
				this[cDeliveryPartyKeyString] = i_DeliveryParty.GetOuterXml();
			}
		}
		#endregion header - recipient
		#region header - order history
		public string OrderId 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ORDER_ID") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ORDER_ID", value);
			}
		}
		
		public string[] AltCustomerId
		{
			get 
			{
				// The as cast yields null when the stored value is not a string array.
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ALT_CUSTOMER_ORDER_ID") as string[];
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ALT_CUSTOMER_ORDER_ID", value);
			}
		}
		public string SupplierOrderId 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.SUPPLIER_ORDER_ID") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.SUPPLIER_ORDER_ID", value);
			}
		}
		
		public DateTime OrderDate 
		{
			get 
			{
				return DateTime.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ORDER_DATE") as string);
			}
			set 
			{
				// Zero ticks, as in default(DateTime), clears the element by writing null instead
				// of the year-one date.
				if(value.Ticks == 0)
				{
					UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ORDER_DATE", null);
				}
				else
				{
					UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.ORDER_DATE", value.ToString("yyyy-MM-dd"));
				}
			}
		}
		public string DeliveryNoteId 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.DELIVERYNOTE_ID") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.DELIVERYNOTE_ID", value);
			}
		}
		public DateTime DeliveryNoteDate 
		{
			get 
			{
				return DateTime.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.DELIVERYNOTE_DATE") as string);
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.DELIVERYNOTE_DATE", value.ToString("yyyy-MM-dd"));
			}
		}
		public void SetAgreement(string[] agreementType, 
			string[] agreementId, 
			string[] agreementLineId, 
			DateTime[] agreementStartDate, 
			DateTime[] agreementEndDate) 
		{
			// Type and id arrays are mandatory and must agree in length and lower bound; any
			// mismatch goes to the exception below.
			if(agreementType != null && agreementId != null && agreementType.GetLength(0) == agreementId.GetLength(0) && agreementType.GetLowerBound(0) == agreementId.GetLowerBound(0)) 
			{
				AGREEMENT[] agreements = new AGREEMENT[agreementType.GetLength(0)];
				int idx = agreementType.GetLowerBound(0);
				for(int i = 0; i < agreementType.GetLength(0); i++) {
					agreements[i] = new AGREEMENT();
					agreements[i].AGREEMENT_ID = agreementId[i+idx];
					agreements[i].type = agreementType[i+idx];
					// Optional arrays are applied per index only when present, long enough and on
					// the same lower bound; with three types and two line ids, the third agreement
					// gets no line id.
					if(agreementLineId != null && agreementLineId.GetLength(0) > i && agreementLineId.GetLowerBound(0) == idx) 
					{
						agreements[i].AGREEMENT_LINE_ID = agreementLineId[i+idx];
					}
					if(agreementStartDate != null && agreementStartDate.GetLength(0) > i && agreementStartDate.GetLowerBound(0) == idx) 
					{
						agreements[i].AGREEMENT_START_DATE = agreementStartDate[i+idx].ToString("yyyy-MM-dd");
					}
					if(agreementEndDate != null && agreementEndDate.GetLength(0) > i && agreementEndDate.GetLowerBound(0) == idx) 
					{
						agreements[i].AGREEMENT_END_DATE = agreementEndDate[i+idx].ToString("yyyy-MM-dd");
					}
				}
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.AGREEMENT", agreements);
			}
			else
			{
				throw new Exception("agreementType and agreementId must not be null, the size and lower bounds have to be the same");
			}
		}
		public void GetAgreement(out string[] agreementType,
			out string[] agreementId, 
			out string[] agreementLineId, 
			out DateTime[] agreementStartDate, 
			out DateTime[] agreementEndDate) 
		{
			// Outputs are parallel to the stored agreements; DateTime.Parse throws when an
			// agreement has no start or end date text.
			AGREEMENT[] agreements = (AGREEMENT[])UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.AGREEMENT");
			agreementType = new string[agreements.GetLength(0)];
			agreementId = new string[agreements.GetLength(0)];
			agreementLineId = new string[agreements.GetLength(0)];
			agreementStartDate = new DateTime[agreements.GetLength(0)];
			agreementEndDate = new DateTime[agreements.GetLength(0)];

			for(int i = 0; i < agreements.GetLength(0); i++) {
				agreementType[i] = agreements[i].type;
				agreementId[i] = agreements[i].AGREEMENT_ID;
				agreementLineId[i] = agreements[i].AGREEMENT_LINE_ID;
				agreementStartDate[i] = DateTime.Parse(agreements[i].AGREEMENT_START_DATE);
				agreementEndDate[i] = DateTime.Parse(agreements[i].AGREEMENT_END_DATE);
			}
		}
		public string CatalogId 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_ID") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_ID", value);
			}
		}
		public string CatalogVersion 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_VERSION") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_VERSION", value);
			}
		}
		public string CatalogName 
		{
			get 
			{
				return UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_NAME") as string;
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_NAME", value);
			}
		}
		#endregion header - order history
		#region item list
		public int GetInvoiceItemCount() 
		{
			// Counts the cached list, not the model, so it stays correct only while items change
			// through the methods here.
			return this.i_InvoiceItems.Count;
		}
		public void AddInvoiceItem(OTInvoiceItem otInvoiceItem) 
		{
			if(this.i_InvoiceItems == null) 
			{
				this.i_InvoiceItems = new ArrayList();
			}
			this.i_InvoiceItems.Add(otInvoiceItem);
			// The whole INVOICE_ITEM_LIST is rebuilt from the cache, keeping model and cache in
			// step after each addition.
			this.SetInvoiceItemList(this.i_InvoiceItems);
		}
		
		public System.Collections.ArrayList GetInvoiceItemList() 
		{
			// ArrayList.Clone is shallow: adding or removing on the copy leaves the invoice alone,
			// but the item objects are shared.
			return (System.Collections.ArrayList)this.i_InvoiceItems.Clone();
		}
		public void SetInvoiceItemList(System.Collections.ArrayList l_InvoiceItems) 
		{
			// The caller's list is kept by reference, so later edits to it change the cache but
			// not the model until this is called again.
			this.i_InvoiceItems = l_InvoiceItems;
			if(this.i_InvoiceItems == null) 
			{
				this.i_InvoiceItems = new ArrayList();
			}
			INVOICE_ITEM[] invoiceItems = new INVOICE_ITEM[this.i_InvoiceItems.Count];
			// ToArray with an element type throws InvalidCastException if any entry is not an
			// OTInvoiceItem.
			OTInvoiceItem[] temp = this.i_InvoiceItems.ToArray(typeof(OTInvoiceItem)) as OTInvoiceItem[];
			for(int i = 0; i < this.i_InvoiceItems.Count; i++) 
			{
				invoiceItems[i] = temp[i].InvoiceItem;
			}
			UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_ITEM_LIST", invoiceItems);
		}
		public OTInvoiceItem GetInvoiceItem(int itemNumber) 
		{
			object[] items = this.i_InvoiceItems.ToArray();
			// The index is zero-based; an index at or past the count returns null, while a
			// negative index throws.
			if(items.GetLength(0) > itemNumber) 
			{
				return items[itemNumber] as OTInvoiceItem;
			}
			return null;
		}
		#endregion item list
		#region summary
		public int TotalItemNum 
		{
			get 
			{
				// The total is stored as text and parsed with the current culture; absent text
				// makes int.Parse throw.
				return int.Parse(UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_SUMMARY.TOTAL_ITEM_NUM") as string);
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_SUMMARY.TOTAL_ITEM_NUM", value.ToString());
			}
		}
		public double TotalAmount 
		{
			get 
			{
				// The model holds a decimal; the unboxing cast throws if the stored value is null
				// or of another type.
				return decimal.ToDouble((decimal)UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_SUMMARY.TOTAL_AMOUNT"));
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_SUMMARY.TOTAL_AMOUNT", new decimal(value));
			}
		}
		public double TotalTaxAmount 
		{
			get 
			{
				return decimal.ToDouble((decimal)UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_SUMMARY.TOTAL_TAX_AMOUNT"));
			}
			set 
			{
				UniversalAccessor.SetValue(this.i_Invoice, "INVOICE_SUMMARY.TOTAL_TAX_AMOUNT", new decimal(value));
			}
		}
		#endregion summary
		#region public methods
		public string GetLastError() 
		{
			// Only Save(string) records errors here; the Load methods do not.
			return i_LastError;
		}
		#endregion public methods
		#region x-base
		public INVOICE INVOICE 
		{
			get 
			{
				return i_Invoice;
			}
			set 
			{
				// The field is assigned first because the party lookups and the delivery-party
				// remark read from it.
				this.i_Invoice = value;

				// Each party is rebuilt in its own try, so one missing or broken party leaves just
				// that field null and the rest are still loaded.
				try
				{
					this.i_BuyerParty = new OTParty((PARTY)UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.BUYER_PARTY.PARTY"));
				}
				catch(Exception e)
				{
					if(e != null)
						this.i_BuyerParty = null;
				}
				try
				{
					this.i_SupplierParty = new OTParty((PARTY)UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.SUPPLIER_PARTY.PARTY"));
				}
				catch(Exception e)
				{
					if(e != null)
						this.i_SupplierParty = null;
				}
				try
				{
					this.i_InvoiceParty = new OTParty((PARTY)UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_HEADER.INVOICE_INFO.INVOICE_PARTY.PARTY"));
				}
				catch(Exception e)
				{
					if(e != null)
						this.i_InvoiceParty = null;
				}

				try
				{
					this.i_DeliveryParty = new OTParty(OTParty.Create(this[cDeliveryPartyKeyString]));
				}
				catch(Exception e)
				{
					if(e != null)
						this.i_DeliveryParty = null;
				}

				// Runs last so the item cache always matches the newly assigned model.
				this.CreateInvoiceItemArrayList();
			}
		}
		protected void Update() 
		{
			// Deserializes i_XmlDoc again, so any in-memory edits not present in that document are
			// discarded.
			this.Load(true);
		}

		public void LoadXml(string xml) 
		{
			this.XmlContent = xml;
			// Load(true) deserializes i_XmlDoc, not the string, so the text has to reach i_XmlDoc
			// through the base XmlContent setter first.
			this.Load(true);
		}
		public override void Load() 
		{
			Initialize();
			this.Load(false);
		}

		public void Load(XmlDocument xmlDoc) 
		{
			i_XmlDoc = xmlDoc;
			this.Load(true);
		}

		public override bool Load(string filename) 
		{
			try 
			{
				if(!File.Exists(filename))
					throw new FileNotFoundException("You can only load from existing files! Idiot! ;)",filename);
				// FileName is changed before loading, so it keeps the new name even when loading
				// then fails.
				this.FileName = filename;
				Load();
				return true;
			}
			catch 
			{
				// Any failure, including a deserialization NotSupportedException, is reported only
				// as false.
				return false;
			}
		}

		private void Load(bool fromXml) 
		{
			FileStream invoiceStream = null;

			try 
			{
				// True reads the in-memory i_XmlDoc; false opens the file named by FileName for
				// reading.
				if(fromXml) 
				{
					System.Xml.XmlNodeReader reader = new System.Xml.XmlNodeReader(this.i_XmlDoc);
					this.INVOICE = (INVOICE)this.i_XmlSerializer.Deserialize(reader);
				} 
				else 
				{
					invoiceStream = new FileStream(this.FileName,FileMode.Open,FileAccess.Read);
					this.INVOICE = (INVOICE)this.i_XmlSerializer.Deserialize(invoiceStream);
				}
			}
			catch(System.Exception e) 
			{
				// XmlSerializer reports document errors as an exception with an inner exception;
				// an inner message naming the 2.1 schema namespace sends loading to the retry
				// path.
				if(e.InnerException != null && e.InnerException.Message.Contains("/XMLSchema/2.1'>"))
				{
					Load2_1(fromXml);
				}
				else
				{
					if(e.InnerException != null) 
					{
						throw new System.NotSupportedException("OpenTrans-XML konnte nicht in INVOICE deserialisiert weden! \n"+e.InnerException.Message);
					}
					throw new System.NotSupportedException("OpenTrans-XML konnte nicht in INVOICE deserialisiert weden! \n"+e.Message);
				}
			}
			finally 
			{
				// The finally block closes the file whether deserialization succeeded or threw.
				if(invoiceStream != null) 
				{
					invoiceStream.Close();
				}
			}
		}

		private void Load2_1(bool fromXml) 
		{
			FileStream invoiceStream = null;

			try 
			{
				INVOICE invoice = new INVOICE();
				// A model with empty header and info is installed before the retry, so it stays in
				// place if the second deserialization also fails.
				this.INVOICE = invoice;
				invoice.INVOICE_HEADER = new INVOICE_HEADER();
				invoice.INVOICE_HEADER.INVOICE_INFO = new INVOICE_INFO();
				if(fromXml) 
				{
					System.Xml.XmlNodeReader reader = new System.Xml.XmlNodeReader(this.i_XmlDoc);
					// Uses the same serializer and source as the first attempt.
					this.INVOICE = (INVOICE)this.i_XmlSerializer.Deserialize(reader);
				} 
				else 
				{
					invoiceStream = new FileStream(this.FileName,FileMode.Open,FileAccess.Read);
					this.INVOICE = (INVOICE)this.i_XmlSerializer.Deserialize(invoiceStream);
				}
			}
			catch(System.Exception e) 
			{
				if(e.InnerException != null && e.InnerException.Message.Contains("/XMLSchema/2.1'>"))
				{
					// The model holds openTRANS 1.0 only, so a repeat of the 2.1 error ends loading.
					throw new System.NotSupportedException("OpenTrans-XML konnte nicht in INVOICE deserialisiert weden! \n"+e.InnerException.Message);
				}
				else 
				{
					if(e.InnerException != null) 
					{
						throw new System.NotSupportedException("OpenTrans-XML konnte nicht in INVOICE deserialisiert weden! \n"+e.InnerException.Message);
					}
					throw new System.NotSupportedException("OpenTrans-XML konnte nicht in INVOICE deserialisiert weden! \n"+e.Message);
				}
			}
			finally 
			{
				if(invoiceStream != null) 
				{
					invoiceStream.Close();
				}
			}
		}

		public override void Save() 
		{
			// Refreshes the tax-key breakdown remark before writing; when validation fails it
			// returns false and any earlier breakdown is kept.
			this.GenerateTaxKeyBreakdown();

			//delete the existing file first
			FileInfo fi = new FileInfo(this.FileName);
			if(fi.Exists) 
			{
				// Deleting is required because FileMode.CreateNew below throws when the file
				// already exists.
				fi.Delete();
			}

			//now create a new one and serialize invoice into it
			using (FileStream invoiceStream = new FileStream(this.FileName,FileMode.CreateNew,FileAccess.Write,FileShare.None)) 
			{
				this.i_TextWriter = new StreamWriter(invoiceStream,System.Text.Encoding.UTF8);
                this.i_XmlSerializer.Serialize(i_TextWriter,i_Invoice,i_XmlSerializerNamespaces);
			}
			// Called only after the using block has closed the written file.
			base.Load();
		}
		public override bool Save(string filename) 
		{
			try 
			{
				FileName = filename;
				Save();
				return true;
			}
			catch(Exception e) 
			{
				// The full exception text, stack trace included, is kept for GetLastError, and
				// FileName keeps the new name.
				i_LastError = e.ToString();
				return false;
			}
		}
		public virtual void UpdateXmlDoc() 
		{
			//create Memorystream
			MemoryStream stream = new MemoryStream();
			
			//save invoice stream
			try 
			{
				// The parameterless UTF8Encoding writes no byte-order mark, so the decoded string
				// starts with the XML declaration that LoadXml accepts.
				System.Xml.XmlTextWriter writer = new XmlTextWriter(stream,new System.Text.UTF8Encoding());
				i_XmlSerializer.Serialize(writer,i_Invoice,i_XmlSerializerNamespaces);
				writer.Close();
				
				System.Text.Encoding encoding = new System.Text.UTF8Encoding();
				string xml = encoding.GetString(stream.ToArray());
				// A fresh document replaces i_XmlDoc, so it mirrors the current model for
				// XmlContent and Update.
				i_XmlDoc = new XmlDocument();	
				i_XmlDoc.LoadXml(xml);
			}
			catch 
			{
				throw;
			}
			finally 
			{
				stream.Close();
			}
		}
		
		private void CreateInvoiceItemArrayList() 
		{
			// Always starts from a new list, so stale items are dropped even when reading the
			// model fails.
			this.i_InvoiceItems = new ArrayList();
			try 
			{
				INVOICE_ITEM[] invoiceItems = (INVOICE_ITEM[])UniversalAccessor.GetValue(this.i_Invoice, "INVOICE_ITEM_LIST");
				if(invoiceItems != null) 
				{
					for(int i = 0; i < invoiceItems.GetLength(0); i++) 
					{
						this.i_InvoiceItems.Add(new OTInvoiceItem(invoiceItems[i]));
					}
				}
			}
			catch 
			{
			}
		}

		public void RemoveAllInvoiceItems() 
		{
			this.i_InvoiceItems.Clear();
			// Clears both cache and model; TotalItemNum and the other summary values are left
			// unchanged.
			this.INVOICE.INVOICE_ITEM_LIST = null;
		}

		

		#endregion x-base
		#region lokale methoden
		/// <summary>
		/// Appends findings to the given list and returns true only when the list ends up empty, so
		/// entries already in it make the result false.
		/// </summary>
		public bool PlausibilityCheckVerified(ArrayList l_Log) 
		{
			string logStr = "Plausibility Check:\n===================\n";

			double L_TaxAmount = 0;
			double L_ItemAmount = 0;

			OTInvoiceItem tmpII = null;

			// Check each invoice item
			for( int i = 0; i < this.GetInvoiceItemCount(); i++ )
			{
				try 
				{
					tmpII = this.GetInvoiceItem( i );

					L_ItemAmount = tmpII.PriceAmount;

					// Line amount is unit price times quantity over price quantity: price 20,
					// quantity 10, price quantity 5 gives 20 × 10/5 = 40.
					L_ItemAmount *= tmpII.Quantity / tmpII.PriceQuantity;

					if( !IsEqualWithRoundingErrors(L_ItemAmount,tmpII.PriceLineAmount) )
						l_Log.Add("  -Invoice item "+tmpII.LineItemId+": saved price line amount does not equal calculated price line amount.");
				}
				catch(System.Exception exc) 
				{
					l_Log.Add("  -Invoice item "+tmpII.LineItemId+": could not check PriceLineAmount ("+exc.Message+")");
				}
				
				// Calculate Tax Amount
				try 
				{
					// Tax is applied as a factor and rounded to cents: 40 × 0.19 gives 7.60.
					L_TaxAmount = System.Math.Round( L_ItemAmount * tmpII.Tax, 2 );

					// Check for Tax Mismatch
					if( !IsEqualWithRoundingErrors(L_TaxAmount,tmpII.TaxAmount) )
						l_Log.Add("  -Invoice item "+tmpII.LineItemId+": saved tax amount does not equal calculated tax amount.");
				}
				catch(System.Exception exc) 
				{
					l_Log.Add("  -Invoice item "+tmpII.LineItemId+": could not check TaxAmount ("+exc.Message+")");
				}
			}

			try 
			{
				if(this.TotalItemNum != this.GetInvoiceItemCount())
					l_Log.Add("  -Saved number of invoice items does not equal actual number of invoice items.");
				if(this.TotalItemNum < 0)
					l_Log.Add("  -Total item number < 0.");
			}
			catch(System.Exception exc) 
			{
				l_Log.Add("  -Could not check total item number ("+exc.Message+")");
			}

			double L_TaxSum = 0;

			// Calculate Total Tax Amount
			try 
			{
				for( int i = 0; i < this.GetInvoiceItemCount(); i++ )
				{
					tmpII = this.GetInvoiceItem( i );

					L_ItemAmount = tmpII.PriceAmount;

					L_ItemAmount *= tmpII.Quantity / tmpII.PriceQuantity;

					L_TaxAmount = L_ItemAmount * tmpII.Tax;

					// Per-item tax is summed without rounding here, unlike the per-item check
					// above.
					L_TaxSum += L_TaxAmount;
				}

				if(!IsEqualWithRoundingErrors(L_TaxSum,this.TotalTaxAmount))
					l_Log.Add("  -Saved total tax amount does not equal calculated total tax amount.");
			}
			catch(System.Exception exc) 
			{
				l_Log.Add("  -Could not check total tax amount ("+exc.Message+")");
			}

			// Calculate Total Amount
			double L_SubTotal = 0;
			try 
			{
				for( int i = 0; i < this.GetInvoiceItemCount(); i++ )
				{
					tmpII = this.GetInvoiceItem( i );

					L_ItemAmount = tmpII.PriceAmount;

					L_ItemAmount *= tmpII.Quantity / tmpII.PriceQuantity;

					L_SubTotal += L_ItemAmount;
				}

				// The computed subtotal has no tax, so TotalAmount is expected to be the net sum
				// of line amounts.
				if( !IsEqualWithRoundingErrors(L_SubTotal,this.TotalAmount) )
					l_Log.Add("  -Saved total amount does not equal calculated total amount.");
			}
			catch(System.Exception exc) 
			{
				l_Log.Add("  -Could not check total tamount ("+exc.Message+")");
			}
			
			// The heading is added only when there are findings, so a clean check leaves the list
			// unchanged.
			if(l_Log.Count > 0) l_Log.Insert(0,logStr);
			
			return l_Log.Count == 0 ? true : false;
		}
		private bool IsEqualWithRoundingErrors(double value1, double value2) 
		{
			double diff;

			// Rounds the smaller value to cents and subtracts it from the larger: 40.004 against
			// 40.02 gives 40.02 − 40.00 = 0.02, which still counts as equal.
			if(value2 > value1)
				diff = value2 - System.Math.Round(value1,2);
			else
				diff = value1 - System.Math.Round(value2,2);

			return diff > 0.02 ? false : true;
		}

		public System.Collections.ArrayList GetTaxKeys() 
		{
			System.Collections.ArrayList arrayList = new ArrayList();
			try 
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// A missing breakdown is generated first; if generation fails, the throw lands in
				// the catch and an empty list is returned.
				if(this[cTaxKeyBreakdownString] == null && !this.GenerateTaxKeyBreakdown()) 
				{
					throw new Exception();
				}
				doc.LoadXml(this[cTaxKeyBreakdownString]);
				
				XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
				nsmgr.AddNamespace("ns1","http://schemas.allelio.com/XiTaxKeyBreakdown");
				
				XmlNodeList nodes = doc.SelectNodes("//ns1:TaxAmount",nsmgr);

				foreach(XmlNode node in nodes) 
				{
					// Keys are returned as attribute text in document order; a missing attribute
					// ends the loop via the catch, keeping the keys found so far.
					arrayList.Add(node.Attributes["taxkey"].Value);
				}
			}
			catch 
			{
			}
			return arrayList;
		}

		public double GetTaxAmountByTaxKey(double taxKey)
		{
			// Formats with the en culture to match the text GenerateTaxKeyBreakdown writes, so
			// 0.19 becomes 0.19 even where the current culture uses a decimal comma.
			NumberFormatInfo eNfi = (CultureInfo.CreateSpecificCulture("en")).NumberFormat;
			return this.GetTaxAmountByTaxKey(taxKey.ToString(eNfi));
		}

		public double GetTaxAmountByTaxKey(string taxKey) 
		{
			double taxAmount = 0;
			try
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(this[cTaxKeyBreakdownString]);

				NumberFormatInfo eNfi = (CultureInfo.CreateSpecificCulture("en")).NumberFormat;

				XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
				nsmgr.AddNamespace("ns1","http://schemas.allelio.com/XiTaxKeyBreakdown");

				XmlNode xmlNode = null;
				foreach(XmlNode node in doc.SelectNodes("//ns1:TaxAmount",nsmgr)) 
				{
					// Matching is exact text comparison, so the key must be formatted as written
					// in the breakdown.
					if(node.Attributes["taxkey"] != null && node.Attributes["taxkey"].Value == taxKey) 
					{
						xmlNode = node;
						break;
					}
				}
				// No match leaves xmlNode null, so this throws into the catch; no breakdown or no
				// match both give 0, and unlike GetTaxKeys nothing is generated here.
				taxAmount = System.Convert.ToDouble(xmlNode.InnerText,eNfi);
			}
			catch 
			{
			}
			return taxAmount;
		}

		public bool GenerateTaxKeyBreakdown() 
		{
			bool result = false;

			if(this.Is_UStG14_Verified()) 
			{
				System.Collections.Hashtable taxKeyHash = new System.Collections.Hashtable();
				foreach(OTInvoiceItem invoiceItem in this.GetInvoiceItemList()) 
				{
					double taxSum;
					// Groups tax amounts by rate: items at 0.19 with 3.80 and 1.90 plus one at
					// 0.07 with 0.70 give two entries, 0.19 → 5.70 and 0.07 → 0.70.
					if(taxKeyHash.ContainsKey(invoiceItem.Tax)) 
					{
						taxSum = System.Convert.ToDouble(taxKeyHash[invoiceItem.Tax]);
						taxSum += invoiceItem.TaxAmount;
						taxKeyHash[invoiceItem.Tax] = taxSum;
					}
					else 
					{
						taxKeyHash.Add(invoiceItem.Tax,invoiceItem.TaxAmount);
					}
				}

				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				string namespaceURI = "http://schemas.allelio.com/XiTaxKeyBreakdown";
				NumberFormatInfo eNfi = (CultureInfo.CreateSpecificCulture("en")).NumberFormat;


				XmlNode root = doc.CreateElement(cTaxKeyBreakdownString,namespaceURI);

				System.Xml.XmlNode TaxAmount;
				System.Xml.XmlAttribute TaxKey;
	
				// Hashtable enumeration order is not defined, so the order of TaxAmount elements
				// can differ between runs.
				foreach (DictionaryEntry DE in taxKeyHash) 
				{
					TaxAmount = doc.CreateElement("TaxAmount",namespaceURI);
					TaxKey = doc.CreateAttribute("taxkey");
					TaxKey.Value = System.Convert.ToDouble(DE.Key).ToString(eNfi);
					TaxAmount.Attributes.Append(TaxKey);;
					TaxAmount.AppendChild(doc.CreateTextNode(System.Convert.ToDouble(DE.Value).ToString(eNfi)));
					root.AppendChild(TaxAmount);
				}

				doc.AppendChild(root);
				// The breakdown is kept as a remark, so it is saved with the invoice and read back
				// by the tax-key lookups.
				this[cTaxKeyBreakdownString] = doc.OuterXml;
				result = true;
			}

			return result;
		}

		#region validation
		//result must be true for valid alternative tax calculation method
		public bool Is_UStG14_Verified() 
		{
			ArrayList errorLog = new ArrayList();
			// Runs the full check with a throwaway log when only the verdict is needed.
			return Is_UStG14_Verified(errorLog);
		}

		//same as Is_UStG14_Verified, additionally fill a list of keys with invalid rules
		public bool Is_UStG14_Verified(ArrayList l_Log) 
		{
			// Checks continue after a failure, so the log collects every problem instead of
			// stopping at the first.
			bool result = true;
			
			//4.1 Lieferant/Rechnungssteller: Vollstaendiger Name und Anschrift
			if(this.SupplierParty == null) 
			{
				//4.1.1 not exists
				l_Log.Add("Lieferant/Rechnungssteller fehlt");
				result = false;
			} 
			else 
			{
				// A heading is logged before each detailed check and removed again on success, so
				// only failing sections keep their heading.
				l_Log.Add("Lieferant/Rechnungssteller:");
				if(this.SupplierParty.IdentificationPossible(l_Log)) 
				{
					l_Log.Remove("Lieferant/Rechnungssteller:");
				} 
				else 
				{
					result = false;
				}
				//4.1.2 Steuernummer or ustId not exists
				if((this.SupplierParty.VatId == null) || (this.SupplierParty.VatId.Length==0))
				{
					l_Log.Add("Lieferant/Rechnungssteller:\n *Steuernummer oder Umsatzsteuer-Identifikatiosnummer");
					result = false;
				}
			}

			//4.2 Leistungsempfänger: Vollstaendiger Name und Anschrift
			if(this.InvoiceParty == null) 
			{
				//4.2.1
				l_Log.Add("Rechnungsempfänger fehlt");
				result = false;
			} 
			else 
			{
				l_Log.Add("Rechnungsempfänger:");
				if(this.InvoiceParty != null && this.InvoiceParty.IdentificationPossible(l_Log)) 
				{
					l_Log.Remove("Rechnungsempfänger:");
				} 
				else 
				{
					result = false;
				}
			}

			//4.3 eindeutige fortlaufende Rechnungsnummer, wird bei steuerlicher Rueckrechnung nicht benoetigt
			if(this.InvoiceId == null || this.InvoiceId.Length == 0) 
			{
				l_Log.Add("Rechnungsnummer");
				result = false;
			}

			//4.4 nach Steuersätzen aufgeschlüsselte Liefermengen...
			l_Log.Add("Artikel:");
			if(this.GetInvoiceItemCount() == 0) 
			{
				l_Log.Add(" *Keine Artikel/Rechnungspositionen vorhanden");
				result = false;
			}
			else if(MissingValuesInInvoiceItems(l_Log)) 
			{
				result = false;
			}
			else 
			{
				l_Log.Remove("Artikel:");
			}

			try 
			{
				// A double always converts to non-empty text, so this flags the total only by way
				// of the catch, when the TotalTaxAmount getter throws.
				if(this.HasNoValue(this.TotalTaxAmount)) 
				{
					l_Log.Add("Gesamtsteuerbetrag");
					result = false;
				}
			}
			catch 
			{
				l_Log.Add("Gesamtsteuerbetrag");
				result = false;
			}

			return result;
		}

		private bool MissingValuesInInvoiceItems(ArrayList l_Log) 
		{
			bool missingValues = false;
			string logInvoiceItem =" *Bei Position ";
			for(int x = 0; x < this.GetInvoiceItemCount(); x++) 
			{
				// Each item gets its own heading with its LineItemId, removed again when that item
				// passes its own check.
				l_Log.Add(logInvoiceItem+this.GetInvoiceItem(x).LineItemId+":");
				if(this.GetInvoiceItem(x).Is_UStG14_Verified(l_Log)) 
				{
					//remove log if no error occurred
					l_Log.Remove(logInvoiceItem+this.GetInvoiceItem(x).LineItemId+":");
				} 
				else 
				{
					missingValues = true;
				}
			}
			return missingValues;
		}

		private bool HasNoValue(object l_obj) 
		{
			try 
			{
				// Any value whose text form is empty, null included, counts as missing; a
				// conversion failure counts as missing too.
				string checkString = System.Convert.ToString(l_obj);
				return checkString.Length == 0 ? true : false;
			}
			catch 
			{
				return true;
			}
		}

		#endregion validation
		public override String XmlContent {
			get{
				// Reserializes the model into i_XmlDoc first, so the returned text reflects
				// in-memory edits.
				UpdateXmlDoc();
				return base.XmlContent;
			}
		}

		#endregion lokale methoden
	}
}
