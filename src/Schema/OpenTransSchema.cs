using System.Xml.Serialization;
using AlleLio.Documents.Invoice.OpenTrans.Exceptions;


namespace AlleLio.Documents.Invoice.OpenTrans.Schema {
	#region SHIPMENT_PARTIES

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class SHIPMENT_PARTIES {

		/// <remarks/>
		public DELIVERY_PARTY DELIVERY_PARTY;

		/// <remarks/>
		public FINAL_DELIVERY_PARTY FINAL_DELIVERY_PARTY;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "TRANSPORT_PARTY" )]
		public TRANSPORT_PARTY[] TRANSPORT_PARTY;
	}

	#endregion SHIPMENT_PARTIES
	#region TRANSPORT_PARTY

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class TRANSPORT_PARTY {

		/// <remarks/>
		public PARTY PARTY;
	}

	#endregion TRANSPORT_PARTY
	#region TRANSPORT

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class TRANSPORT {

		/// <remarks/>
		public string INCOTERM;

		/// <remarks/>
		public string LOCATION;

		/// <remarks/>
		public string TRANSPORT_REMARK;
	}

	#endregion TRANSPORT
	#region SPECIAL_TREATMENT_CLASS

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class SPECIAL_TREATMENT_CLASS {

		/// <remarks/>
		[System.Xml.Serialization.XmlAttribute]
		public string type;

		/// <remarks/>
		[System.Xml.Serialization.XmlText]
		public string Value;
	}

	#endregion SPECIAL_TREATMENT_CLASS
	#region REMARK

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class REMARK {

		/// <remarks/>
		[System.Xml.Serialization.XmlAttribute]
		public string type;

		/// <remarks/>
		[System.Xml.Serialization.XmlText]
		public string Value;
	}

	#endregion REMARK
	#region ORDER_PARTIES

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class ORDER_PARTIES {

		/// <remarks/>
		public BUYER_PARTY BUYER_PARTY;

		/// <remarks/>
		public SUPPLIER_PARTY SUPPLIER_PARTY;

		/// <remarks/>
		public INVOICE_PARTY INVOICE_PARTY;

		/// <remarks/>
		public SHIPMENT_PARTIES SHIPMENT_PARTIES;
	}

	#endregion ORDER_PARTIES
	#region SUPPLIER_PARTY

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class SUPPLIER_PARTY {

		/// <remarks/>
		public PARTY PARTY;
	}

	#endregion SUPPLIER_PARTY
	#region ORDER_REFERENCE

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class ORDER_REFERENCE {

		/// <remarks/>
		public string ORDER_ID;

		/// <remarks/>
		public string LINE_ITEM_ID;

		/// <remarks/>
		public string ORDER_DATE;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "AGREEMENT" )]
		public AGREEMENT[] AGREEMENT;

		/// <remarks/>
		public CATALOG_REFERENCE CATALOG_REFERENCE;
	}

	#endregion ORDER_REFERENCE
	#region PACKAGE_INFO

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class PACKAGE_INFO {

		/// <remarks/>
		public string PACKAGE_ID;

		/// <remarks/>
		public string PACKAGE_TYPE;
	}

	#endregion PACKAGE_INFO
	#region PAYMENT

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class PAYMENT {

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "CHECK", typeof( CHECK ) )]
		[System.Xml.Serialization.XmlElementAttribute( "CARD", typeof( CARD ) )]
		[System.Xml.Serialization.XmlElementAttribute( "CASH", typeof( CASH ) )]
		[System.Xml.Serialization.XmlElementAttribute( "DEBIT", typeof( DEBIT ) )]
		[System.Xml.Serialization.XmlElementAttribute( "ACCOUNT", typeof( ACCOUNT ) )]
		public object Item;
	}

	#endregion PAYMENT
	#region SUPPLIER_ORDER_REFERENCE

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class SUPPLIER_ORDER_REFERENCE {

		/// <remarks/>
		public string SUPPLIER_ORDER_ID;

		/// <remarks/>
		public string SUPPLIER_ORDER_ITEM_ID;
	}

	#endregion SUPPLIER_ORDER_REFERENCE
	#region INVOICE

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class INVOICE {

		/// <remarks/>
		public INVOICE_HEADER INVOICE_HEADER;

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute( IsNullable = false )]
		public INVOICE_ITEM[] INVOICE_ITEM_LIST;
		
		/// <remarks/>
		public INVOICE_SUMMARY INVOICE_SUMMARY;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute]
		[System.ComponentModel.DefaultValueAttribute("1.0")]
		public string version = "1.0";
	}

	#endregion INVOICE
	#region INVOICE_HEADER

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class INVOICE_HEADER {

		/// <remarks/>
		public CONTROL_INFO CONTROL_INFO;

		/// <remarks/>
		public INVOICE_INFO INVOICE_INFO;

		/// <remarks/>
		public ORDER_HISTORY ORDER_HISTORY;
	}

	#endregion INVOICE_HEADER
	#region INVOICE_INFO

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class INVOICE_INFO {

		/// <remarks/>
		public string INVOICE_ID;

		/// <remarks/>
		public string INVOICE_DATE;

		/// <remarks/>
		public DELIVERY_DATE DELIVERY_DATE;

		/// <remarks/>
		public BUYER_PARTY BUYER_PARTY;

		/// <remarks/>
		public SUPPLIER_PARTY SUPPLIER_PARTY;

		/// <remarks/>
		public INVOICE_PARTY INVOICE_PARTY;

		/// <remarks/>
		public dtCURRENCIES PRICE_CURRENCY;

		/// <remarks/>
		public PAYMENT PAYMENT;

		/// <remarks/>
		public string TERMS_AND_CONDITIONS;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "REMARK" )]
		public REMARK[] REMARK;
	}

	#endregion INVOICE_INFO
	#region ORDER_HISTORY

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class ORDER_HISTORY {

		/// <remarks/>
		public string ORDER_ID;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "ALT_CUSTOMER_ORDER_ID" )]
		public string[] ALT_CUSTOMER_ORDER_ID;

		/// <remarks/>
		public string SUPPLIER_ORDER_ID;

		/// <remarks/>
		public string ORDER_DATE;

		/// <remarks/>
		public string DELIVERYNOTE_ID;

		/// <remarks/>
		public string DELIVERYNOTE_DATE;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "AGREEMENT" )]
		public AGREEMENT[] AGREEMENT;

		/// <remarks/>
		public CATALOG_REFERENCE CATALOG_REFERENCE;
	}

	#endregion ORDER_HISTORY
	#region INVOICE_ITEM_LIST

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class INVOICE_ITEM_LIST {

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "INVOICE_ITEM" )]
		public INVOICE_ITEM[] INVOICE_ITEM;
	}

	#endregion INVOICE_ITEM_LIST
	#region INVOICE_ITEM

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class INVOICE_ITEM {

		/// <remarks/>
		public string LINE_ITEM_ID;


		/// <remarks/>
		public ARTICLE_ID ARTICLE_ID;

		/// <remarks/>
		public decimal QUANTITY;

		/// <remarks/>
		public ARTICLE_PRICE ARTICLE_PRICE;

		/// <remarks/>
		public ORDER_REFERENCE ORDER_REFERENCE;

		/// <remarks/>
		public SUPPLIER_ORDER_REFERENCE SUPPLIER_ORDER_REFERENCE;

		/// <remarks/>
		public DELIVERY_REFERENCE DELIVERY_REFERENCE;

		/// <remarks/>
		public ACCOUNTING_INFO ACCOUNTING_INFO;

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute( IsNullable = false )]
		public MIME[] MIME_INFO;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( "REMARK" )]
		public REMARK[] REMARK;

		/// <remarks/>
		public dtPUNIT ORDER_UNIT = dtPUNIT.C62;
	}

	#endregion INVOICE_ITEM
	#region INVOICE_SUMMARY

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public class INVOICE_SUMMARY {
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute( DataType="integer" )]
		public string TOTAL_ITEM_NUM;

		/// <remarks/>
		public decimal TOTAL_AMOUNT;

		/// <remarks/>
		public decimal TOTAL_TAX_AMOUNT;
	}

	#endregion INVOICE_SUMMARY
	#region Enums
	#region COST_CATEGORY_IDType

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	public enum COST_CATEGORY_IDType { 

		/// <remarks/>
		cost_center,

		/// <remarks/>
		project,

		/// <remarks/>
		work_order,
	}

	#endregion COST_CATEGORY_IDType
	#region DELIVERY_DATEType

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	public enum DELIVERY_DATEType {

		/// <remarks/>
		optional,

		/// <remarks/>
		@fixed,
	}

	#endregion DELIVERY_DATEType
	#region PAYMENT_TERMType

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	public enum PAYMENT_TERMType {

		/// <remarks/>
		unece,

		/// <remarks/>
		other,
	}

	#endregion PAYMENT_TERMType
	#region PHONEType

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	public enum PHONEType {

		/// <remarks/>
		office,

		/// <remarks/>
		mobile,

		/// <remarks/>
		@private,

		/// <remarks/>
		other,
	}

	#endregion PHONEType
	#region dtCURRENCIES

	/// <summary>
	/// This information is taken from the XML schema file "OpenTransPIF.xsd"
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	[System.Xml.Serialization.XmlRootAttribute("PRICE_CURRENCY",  Namespace="http://www.opentrans.org/XMLSchema/1.0", IsNullable=false)]
	public enum dtCURRENCIES {

		/// <remarks/>
		ADP,

		/// <remarks/>
		AED,

		/// <remarks/>
		AFA,

		/// <remarks/>
		ALL,

		/// <remarks/>
		ANG,

		/// <remarks/>
		AOK,

		/// <remarks/>
		ARA,

		/// <remarks/>
		ATS,

		/// <remarks/>
		AUD,

		/// <remarks/>
		AWG,

		/// <remarks/>
		BBD,

		/// <remarks/>
		BDT,

		/// <remarks/>
		BEF,

		/// <remarks/>
		BGL,

		/// <remarks/>
		BHD,

		/// <remarks/>
		BIF,

		/// <remarks/>
		BMD,

		/// <remarks/>
		BND,

		/// <remarks/>
		BOB,

		/// <remarks/>
		BRC,

		/// <remarks/>
		BSD,

		/// <remarks/>
		BTN,

		/// <remarks/>
		BUK,

		/// <remarks/>
		BWP,

		/// <remarks/>
		BZD,

		/// <remarks/>
		CAD,

		/// <remarks/>
		CHF,

		/// <remarks/>
		CLF,

		/// <remarks/>
		CLP,

		/// <remarks/>
		CNY,

		/// <remarks/>
		COP,

		/// <remarks/>
		CRC,

		/// <remarks/>
		CSK,

		/// <remarks/>
		CUP,

		/// <remarks/>
		CVE,

		/// <remarks/>
		CYP,

		/// <remarks/>
		DDM,

		/// <remarks/>
		DEM,

		/// <remarks/>
		DJF,

		/// <remarks/>
		DKK,

		/// <remarks/>
		DOP,

		/// <remarks/>
		DZD,

		/// <remarks/>
		ECS,

		/// <remarks/>
		EGP,

		/// <remarks/>
		ESP,

		/// <remarks/>
		ETB,

		/// <remarks/>
		EUR,

		/// <remarks/>
		FIM,

		/// <remarks/>
		FJD,

		/// <remarks/>
		FKP,

		/// <remarks/>
		FRF,

		/// <remarks/>
		GBP,

		/// <remarks/>
		GHC,

		/// <remarks/>
		GIP,

		/// <remarks/>
		GMD,

		/// <remarks/>
		GNF,

		/// <remarks/>
		GRD,

		/// <remarks/>
		GTQ,

		/// <remarks/>
		GWP,

		/// <remarks/>
		GYD,

		/// <remarks/>
		HKD,

		/// <remarks/>
		HNL,

		/// <remarks/>
		HTG,

		/// <remarks/>
		HUF,

		/// <remarks/>
		IDR,

		/// <remarks/>
		IEP,

		/// <remarks/>
		ILS,

		/// <remarks/>
		INR,

		/// <remarks/>
		IQD,

		/// <remarks/>
		IRR,

		/// <remarks/>
		ISK,

		/// <remarks/>
		ITL,

		/// <remarks/>
		JMD,

		/// <remarks/>
		JOD,

		/// <remarks/>
		JPY,

		/// <remarks/>
		KES,

		/// <remarks/>
		KHR,

		/// <remarks/>
		KMF,

		/// <remarks/>
		KPW,

		/// <remarks/>
		KRW,

		/// <remarks/>
		KWD,

		/// <remarks/>
		KYD,

		/// <remarks/>
		LAK,

		/// <remarks/>
		LBP,

		/// <remarks/>
		LKR,

		/// <remarks/>
		LRD,

		/// <remarks/>
		LSL,

		/// <remarks/>
		LUF,

		/// <remarks/>
		LYD,

		/// <remarks/>
		MAD,

		/// <remarks/>
		MGF,

		/// <remarks/>
		MNT,

		/// <remarks/>
		MOP,

		/// <remarks/>
		MRO,

		/// <remarks/>
		MTL,

		/// <remarks/>
		MUR,

		/// <remarks/>
		MVR,

		/// <remarks/>
		MWK,

		/// <remarks/>
		MXP,

		/// <remarks/>
		MYR,

		/// <remarks/>
		MZM,

		/// <remarks/>
		NGN,

		/// <remarks/>
		NIC,

		/// <remarks/>
		NLG,

		/// <remarks/>
		NOK,

		/// <remarks/>
		NPR,

		/// <remarks/>
		NZD,

		/// <remarks/>
		OMR,

		/// <remarks/>
		PAB,

		/// <remarks/>
		PEI,

		/// <remarks/>
		PGK,

		/// <remarks/>
		PHP,

		/// <remarks/>
		PKR,

		/// <remarks/>
		PLZ,

		/// <remarks/>
		PTE,

		/// <remarks/>
		PYG,

		/// <remarks/>
		QAR,

		/// <remarks/>
		ROL,

		/// <remarks/>
		RWF,

		/// <remarks/>
		SAR,

		/// <remarks/>
		SBD,

		/// <remarks/>
		SCR,

		/// <remarks/>
		SDP,

		/// <remarks/>
		SEK,

		/// <remarks/>
		SGD,

		/// <remarks/>
		SHP,

		/// <remarks/>
		SLL,

		/// <remarks/>
		SKK,

		/// <remarks/>
		SOS,

		/// <remarks/>
		SRG,

		/// <remarks/>
		STD,

		/// <remarks/>
		SUR,

		/// <remarks/>
		SVC,

		/// <remarks/>
		SYP,

		/// <remarks/>
		SZL,

		/// <remarks/>
		THB,

		/// <remarks/>
		TND,

		/// <remarks/>
		TOP,

		/// <remarks/>
		TPE,

		/// <remarks/>
		TRL,

		/// <remarks/>
		TTD,

		/// <remarks/>
		TWD,

		/// <remarks/>
		TZS,

		/// <remarks/>
		UGS,

		/// <remarks/>
		USD,

		/// <remarks/>
		UYP,

		/// <remarks/>
		VEB,

		/// <remarks/>
		VND,

		/// <remarks/>
		VUV,

		/// <remarks/>
		WST,

		/// <remarks/>
		YDD,

		/// <remarks/>
		YER,

		/// <remarks/>
		YUD,

		/// <remarks/>
		ZAR,

		/// <remarks/>
		ZMK,

		/// <remarks/>
		ZRZ,

		/// <remarks/>
		ZWD,
	}

	#endregion dtCURRENCIES
	#region dtPUNIT

	/// <summary>
	/// Unit codes of UN/ECE Recommendation 20; C62 ("one") is the default order unit. Mappings
	/// gives symbol and description of each code.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace="http://www.opentrans.org/XMLSchema/1.0")]
	public enum dtPUNIT {

		/// <remarks>one</remarks>
		C62,

		/// <remarks>piece</remarks>
		H87,

		/// <remarks>piece</remarks>
		PCE,

		/// <remarks>set</remarks>
		SET,

		/// <remarks>pack</remarks>
		PK,

		/// <remarks>pair</remarks>
		PR,

		/// <remarks>dozen</remarks>
		DZN,

		/// <remarks>kilogram</remarks>
		KGM,

		/// <remarks>gram</remarks>
		GRM,

		/// <remarks>tonne</remarks>
		TNE,

		/// <remarks>metre</remarks>
		MTR,

		/// <remarks>centimetre</remarks>
		CMT,

		/// <remarks>millimetre</remarks>
		MMT,

		/// <remarks>kilometre</remarks>
		KMT,

		/// <remarks>square metre</remarks>
		MTK,

		/// <remarks>cubic metre</remarks>
		MTQ,

		/// <remarks>litre</remarks>
		LTR,

		/// <remarks>millilitre</remarks>
		MLT,

		/// <remarks>minute</remarks>
		MIN,

		/// <remarks>hour</remarks>
		HUR,

		/// <remarks>day</remarks>
		DAY,

		/// <remarks>week</remarks>
		WEE,

		/// <remarks>month</remarks>
		MON,

		/// <remarks>year</remarks>
		ANN,
	}

	#endregion dtPUNIT
	#endregion Enums
}
