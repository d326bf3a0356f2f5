/*
 * Wraps one openTRANS INVOICE_ITEM schema object in a COM-visible class and exposes its nested XML
 * elements as flat properties and as array-based get/set method pairs. Shallow fields are read and
 * written directly on the item. Deeper fields go through UniversalAccessor with a dotted path such
 * as "ARTICLE_PRICE.TAX". Repeated elements such as remarks, price flags, buyer IDs, agreements
 * and MIME entries cross the interface as parallel arrays, one array per attribute, matched by
 * position and by lower bound. Optional numeric elements pair a value with an XxxSpecified flag,
 * which the setters raise and some getters check before reading. Two check methods at the end read
 * the properties back and append their findings to a caller-supplied ArrayList.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using AlleLio.Reflection;
using AlleLio.Documents.Invoice.OpenTrans.Schema;

namespace AlleLio.Documents.Invoice.OpenTrans
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3AAEE617-39DD-452c-8666-14E4F229A317")]
    public class OTInvoiceItem : IOTInvoiceItem
	{
        /// <summary>
        /// The schema object that every property reads and writes. Both constructors and the
        /// InvoiceItem setter replace a null with a fresh INVOICE_ITEM, so members can dereference
        /// it without a null check.
        /// </summary>
        INVOICE_ITEM i_InvoiceItem;

        /// <summary>
        /// Initializes a new xml block holding an INVOICE_ITEM
        /// </summary>
        public OTInvoiceItem()
		{
            // A fresh item has all child elements unset, so getters that go through
            // UniversalAccessor depend on how that helper treats missing intermediate elements.
            i_InvoiceItem = new INVOICE_ITEM();
		}
        /// <summary>
        /// Initializes a xml block holding an INVOICE_ITEM by setting
        /// a reference to the passed xml block.
        /// </summary>
        public OTInvoiceItem(INVOICE_ITEM invoiceItem)
        {
            // The passed object is kept by reference and is not copied, so changes made through
            // this wrapper show up in the caller's INVOICE_ITEM, and the reverse is also true.
            if (invoiceItem != null)
            {
                i_InvoiceItem = invoiceItem;
            }
            else
            {
                i_InvoiceItem = new INVOICE_ITEM();
            }
        }


        /// <summary>
        /// INVOICE_ITEM\LINE_ITEM_ID
        /// </summary>
        public string LineItemId
        {
            get
            {
                return i_InvoiceItem.LINE_ITEM_ID;
            }

            set
            {
                i_InvoiceItem.LINE_ITEM_ID = value;
            }
        }

        /// <summary>
        /// INVOICE_ITEM\QUANTITY
        /// </summary>
        public double Quantity
        {
            get
            {
                // QUANTITY is stored as decimal and exposed as double for COM callers, so very
                // long fractions can lose digits on the way out.
                return Decimal.ToDouble(i_InvoiceItem.QUANTITY);
            }

            set
            {
                // The Decimal(double) constructor throws OverflowException for NaN, infinity or
                // values beyond decimal range, and it keeps at most 15 significant digits, so
                // 1.23456789012345678 is stored as 1.23456789012346.
                i_InvoiceItem.QUANTITY = new Decimal(value);
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ORDER_UNIT
        /// </summary>
        public string OrderUnit
        {
            get
            {
                // Enum.GetName returns null when the stored ORDER_UNIT is not a defined dtPUNIT
                // member, so callers can get null here instead of an exception.
                return Enum.GetName(typeof(dtPUNIT), i_InvoiceItem.ORDER_UNIT);
            }

            set
            {   //throws an exception if the value is not supported
                // Because ignoreCase is true, the text of any dtPUNIT member name is accepted in
                // any letter case and is read back with the enum's own casing.
                i_InvoiceItem.ORDER_UNIT = (dtPUNIT)Enum.Parse(typeof(dtPUNIT), value, true);
            }
        }

        /// <summary>
        /// Copies each REMARK element into two parallel zero-based arrays, with the text content in
        /// remarkValues and the type attribute in remarkTypes at the same index. When no REMARK
        /// array exists, it throws ElementNotFoundException instead of returning empty arrays.
        /// </summary>
        public void GetRemarks(out string[] remarkValues, out string[] remarkTypes)
        {
            remarkValues = new string[0];
            remarkTypes = new string[0];
            // The empty arrays assigned just above never reach a caller on this path, because the
            // throw that follows ends the call.
            if (i_InvoiceItem.REMARK == null)
            {
                throw new AlleLio.Reflection.ElementNotFoundException("REMARK");
            }

            //Initialize returnarrays
            remarkValues = new string[i_InvoiceItem.REMARK.GetLength(0)];
            remarkTypes  = new string[i_InvoiceItem.REMARK.GetLength(0)];
            //writing results in return arrays
            for (int i = 0; i < i_InvoiceItem.REMARK.GetLength(0); i++)
            {
                remarkValues[i] = i_InvoiceItem.REMARK[i].Value;
                remarkTypes[i]  = i_InvoiceItem.REMARK[i].type;
            }
        }
        
        /// <summary>
        /// Replaces all remarks with one REMARK per position, pairing remarkValues[k] with
        /// remarkTypes[k]. Both arrays are required and must agree in length and lower bound. A
        /// pair of empty arrays leaves an empty REMARK array in place.
        /// </summary>
        public void SetRemarks(string[] remarkValues, string[] remarkTypes)
        {
            if (remarkValues == null || remarkTypes == null)
            {
                throw new System.Exception("One or both of the arguments is null!");
            }
            // Arrays coming from COM can have a nonzero lower bound, so both length and lower
            // bound are compared to make sure the loop below reads matching slots.
            if (remarkValues.GetLength(0) != remarkTypes.GetLength(0) ||
                remarkValues.GetLowerBound(0) != remarkTypes.GetLowerBound(0))
            {
                throw new System.Exception("The lower bound of the arrays have to be equal!");
            }

            // A new REMARK array replaces the existing remarks on every call.
            i_InvoiceItem.REMARK = new REMARK[remarkValues.GetLength(0)];

            //writing submitted values into xml block
            for (int i = 0; i < i_InvoiceItem.REMARK.GetLength(0); i++)
            {
                i_InvoiceItem.REMARK[i] = new REMARK();
                // Adding the lower bound maps the zero-based loop counter onto the caller's
                // indexing, so for arrays with lower bound 1 and length 2 the loop reads slots 1
                // and 2 into REMARK[0] and REMARK[1].
                i_InvoiceItem.REMARK[i].type  = remarkTypes[remarkTypes.GetLowerBound(0) + i];
                i_InvoiceItem.REMARK[i].Value = remarkValues[remarkValues.GetLowerBound(0) + i];
            }
        }


        /// <summary>
        /// INVOICE_ITEM\ARTICLE_PRICE\PRICE_AMOUNT
        /// </summary>
        public double PriceAmount
        {
            get
            {
                // The boxed decimal returned by UniversalAccessor is unboxed with an explicit cast
                // before conversion, so the cast expects the stored value to be exactly a decimal.
                return Decimal.ToDouble((decimal) UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_AMOUNT"));
            }

            set
            {
                // The double is converted to decimal before the reflective set, because
                // PRICE_AMOUNT is typed decimal in the schema object.
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_AMOUNT", new Decimal(value));
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_PRICE\type
        /// </summary>
        public string PriceType
        {
            get
            {
                return (string) UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.type");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.type", value);
            }
        }

        /// <summary>
        /// Replaces ARTICLE_PRICE.PRICE_FLAG with one element per position, taking the type from
        /// priceFlag and the value from flagValue. It creates ARTICLE_PRICE first when it is
        /// missing. It throws when either array is null or when their lengths or lower bounds
        /// differ.
        /// </summary>
        public void SetPriceFlag(string[] priceFlag, bool[] flagValue)
        {
            // Both arrays are checked for null before any GetLength call, and the && operator
            // short-circuits, so a null array reaches the else branch and never dereferences null.
            if (!(priceFlag == null || flagValue == null) &&
                priceFlag.GetLength(0) == flagValue.GetLength(0) &&
                priceFlag.GetLowerBound(0) == flagValue.GetLowerBound(0))
            {
                if (i_InvoiceItem.ARTICLE_PRICE == null)
                {
                    i_InvoiceItem.ARTICLE_PRICE = new ARTICLE_PRICE();
                }
                //write PriceFlags
                i_InvoiceItem.ARTICLE_PRICE.PRICE_FLAG = new PRICE_FLAG[priceFlag.GetLength(0)];
                // The shared lower bound shifts the zero-based counter into the caller's index
                // range, in the same way as in SetRemarks.
                int bound = priceFlag.GetLowerBound(0);
                for (int i = 0; i < priceFlag.GetLength(0); i++)
                {
                    i_InvoiceItem.ARTICLE_PRICE.PRICE_FLAG[i] = new PRICE_FLAG();
                    i_InvoiceItem.ARTICLE_PRICE.PRICE_FLAG[i].type  = priceFlag[i + bound];
                    // bool.ToString writes "True" or "False", and GetPriceFlag's Boolean.Parse
                    // reads these back, matching case-insensitively.
                    i_InvoiceItem.ARTICLE_PRICE.PRICE_FLAG[i].Value = flagValue[i + bound].ToString();
                }
            }
            else
            {
                throw new System.Exception("priceFlag and flagValue must not be null and the size and lower bound " + 
                    "of these arrays have to be equal");
            }
        }

        /// <summary>
        /// Reads ARTICLE_PRICE.PRICE_FLAG back into parallel arrays of type names and booleans.
        /// </summary>
        public void GetPriceFlag(out string[] priceFlag, out bool[] flagValue)
        {
            PRICE_FLAG[] l_Flags = (PRICE_FLAG[]) UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_FLAG");
            priceFlag = new string[l_Flags.GetLength(0)];
            flagValue = new bool[l_Flags.GetLength(0)];
            for (int i = 0; i < l_Flags.GetLength(0); i++)
            {
                priceFlag[i] = l_Flags[i].type;
                // Boolean.Parse throws FormatException for any stored text other than true or
                // false in some casing, so a flag loaded from a document with a different spelling
                // ends the whole call.
                flagValue[i] = Boolean.Parse(l_Flags[i].Value);
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_PRICE\PRICE_LINE_AMOUNT
        /// </summary>
		public double PriceLineAmount
		{
			get
			{
                // Reads the stored line total without recomputing it. PlausibilityCheckVerified
                // compares it with Quantity * PriceAmount / PriceQuantity.
                return Decimal.ToDouble((decimal)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_LINE_AMOUNT"));
			}

			set
			{
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_LINE_AMOUNT", new Decimal(value));
			}
		}
        
        /// <summary>
        /// INVOICE_ITEM\ARTICLE_PRICE\PRICE_QUANTITY
        /// </summary>
		public double PriceQuantity
		{
			get
			{
                // When ARTICLE_PRICE or PRICE_QUANTITY is absent, the getter returns 1, so
                // price-per-unit arithmetic elsewhere can divide by this value without a special
                // case.
                if (i_InvoiceItem.ARTICLE_PRICE == null || i_InvoiceItem.ARTICLE_PRICE.PRICE_QUANTITYSpecified == false)
                {
                    return 1;
                }
                else
                {
                    return Decimal.ToDouble((decimal)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_QUANTITY"));
                }
			}

			set
			{
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_QUANTITY", new Decimal(value));
                // Under the XmlSerializer convention, a PRICE_QUANTITYSpecified field left false
                // keeps PRICE_QUANTITY out of the output, so the setter raises the flag after
                // storing the value.
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.PRICE_QUANTITYSpecified", true);
			}
		}

        /// <summary>
        /// Set or get TAX element in percent notation
        /// </summary>
        public double TaxPercent
        {
            get
            {
                // TAX holds a fraction, so a stored 0.19 reads as 19 here and setting 19 stores
                // 0.19 through the Tax setter. Because the getter goes through Tax, it throws
                // whenever Tax throws.
                return 100 * this.Tax;
            }
            set
            {
                this.Tax = 0.01 * value;
            }
        }

        /// <summary>
        /// TAX   [0..1]     TAX IN percent is available via property TaxPercent
        /// </summary>
        public double Tax
        {
            get
            {
                // Reading the tax before a value has been set, or when the loaded document has no
                // TAX, throws instead of returning 0. This keeps a missing rate distinct from a
                // zero rate.
                if (i_InvoiceItem.ARTICLE_PRICE == null || i_InvoiceItem.ARTICLE_PRICE.TAXSpecified == false)
                {
                    throw new System.Exception("Tax not specified");
                }

                return Decimal.ToDouble((decimal)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.TAX"));
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.TAX", new Decimal(value));
                // The Specified flag is raised after the value so that XmlSerializer writes TAX
                // out.
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.TAXSpecified", true);
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_PRICE\TAX_AMOUT
        /// </summary>
        public double TaxAmount
        {
            get
            {
                // The same Specified guard as Tax applies: an unset TAX_AMOUNT throws instead of
                // reading as 0.
                if (i_InvoiceItem.ARTICLE_PRICE == null || i_InvoiceItem.ARTICLE_PRICE.TAX_AMOUNTSpecified == false)
                {
                    throw new System.Exception("TaxAmount not specified");
                }

                 return  Decimal.ToDouble((decimal) UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_PRICE.TAX_AMOUNT"));
            }

            set
            {
                 UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.TAX_AMOUNT", new Decimal(value));
                 UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_PRICE.TAX_AMOUNTSpecified", true);
            }
        }


        /// <summary>
        /// INVOICE_ITEM\ARTICLE_ID\SUPPLIER_AID
        /// </summary>
        public string ArticleSupplierAId
        {
            get
            {
                // The dotted path names nested schema members from INVOICE_ITEM downward. These
                // string properties return whatever object the lookup yields, cast to string.
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.SUPPLIER_AID");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.SUPPLIER_AID", value);
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_ID\INTERNATIONAL_AID\Value
        /// </summary>
        public string InternationalAId
        {
            get
            {
                // The path ends in Value, the element's text content, while InternationalAIdType
                // below uses the type attribute of the same INTERNATIONAL_AID element.
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.INTERNATIONAL_AID.Value");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.INTERNATIONAL_AID.Value", value);
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_ID\INTERNATIONAL_AID\type
        /// </summary>
        public string InternationalAIdType
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.INTERNATIONAL_AID.type");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.INTERNATIONAL_AID.type", value);
            }
        }

        /// <summary>
        /// Replaces ARTICLE_ID.BUYER_AID with one element per position, pairing idType[k] with
        /// idValue[k]. It creates ARTICLE_ID when it is missing. The arrays must be non-null and
        /// equal in length and lower bound, or the method throws before anything is changed.
        /// </summary>
        public void SetBuyerAId(string[] idType, string[] idValue)
        {
            if (idType == null || idValue == null ||
                idType.GetLength(0) != idValue.GetLength(0) ||
                idType.GetLowerBound(0) != idValue.GetLowerBound(0))
            {
                throw new System.Exception("idType and idValue must not be null and the size and lower bound " + 
                    "of these arrays have to be equal");
            }
            if (i_InvoiceItem.ARTICLE_ID == null)
            {
                i_InvoiceItem.ARTICLE_ID = new ARTICLE_ID();
            }
            // Earlier buyer IDs are dropped, because a new array replaces them instead of being
            // merged with them.
            i_InvoiceItem.ARTICLE_ID.BUYER_AID = new BUYER_AID[idType.GetLength(0)];

            // The lower bound is taken from idType and applied to idValue as well, which is valid
            // only because the guard above has already proved the two bounds equal.
            int l_Index = idType.GetLowerBound(0);
            for (int i = 0; i < idType.GetLength(0); i++)
            {
                i_InvoiceItem.ARTICLE_ID.BUYER_AID[i] = new BUYER_AID();
                i_InvoiceItem.ARTICLE_ID.BUYER_AID[i].type  = idType[i + l_Index];
                i_InvoiceItem.ARTICLE_ID.BUYER_AID[i].Value = idValue[i + l_Index];
            }
        }

        /// <summary>
        /// Reads ARTICLE_ID.BUYER_AID into parallel zero-based arrays of type attributes and
        /// values, in document order.
        /// </summary>
        public void GetBuyerAId(out string[] idType, out string[] idValue)
        {
            BUYER_AID[] l_Aids = (BUYER_AID[])UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.BUYER_AID");
            idType  = new string[l_Aids.GetLength(0)];
            idValue = new string[l_Aids.GetLength(0)];
            for (int i = 0; i < l_Aids.GetLength(0); i++)
            {
                idType[i]  = l_Aids[i].type;
                idValue[i] = l_Aids[i].Value;
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_ID\DESCRIPTION_SHORT
        /// </summary>
        public string DescriptionShort
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.DESCRIPTION_SHORT");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.DESCRIPTION_SHORT", value);
            }
        }

        /// <summary>
        /// INVOICE_ITEM\ARTICLE_ID\DESCRIPTION_LONG
        /// </summary>
        public string DescriptionLong
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.DESCRIPTION_LONG");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.DESCRIPTION_LONG", value);
            }
        }

        /// <summary>
        /// INVOICE\ARTICLE_ID\MANUFACTURER_INFO\MANUFACTURER_NAME
        /// </summary>
        public string ManufacturerName
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.MANUFACTURER_INFO.MANUFACTURER_NAME");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.MANUFACTURER_INFO.MANUFACTURER_NAME", value);
            }
        }

        /// <summary>
        /// INVOICE\ARTICLE_ID\MANUFACTURER_INFO\MANUFACTURER_AID
        /// </summary>
        public string ManufacturerAId
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.MANUFACTURER_INFO.MANUFACTURER_AID");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.MANUFACTURER_INFO.MANUFACTURER_AID", value);
            }
        }

        /// <summary>
        /// INVOICE\ARTICLE_ID\MANUFACTURER_INFO\MANUFACTURER_TYPE_DESCR
        /// </summary>
        public string ManufacturerTypeDesc
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ARTICLE_ID.MANUFACTURER_INFO.MANUFACTURER_TYPE_DESCR");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ARTICLE_ID.MANUFACTURER_INFO.MANUFACTURER_TYPE_DESCR", value);
            }
        }
        
        // ORDER
        /// <summary>
        /// INVOICE\ORDER_REFERENCE\ORDER_ID
        /// </summary>
        public string OrderId
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.ORDER_ID");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.ORDER_ID", value);
            }
        }
        
        /// <summary>
        /// INVOICE\ORDER_REFERENCE\LINE_ITEM_ID
        /// </summary>
        public string OrderLineItemId
        {
            get
            {
                return (string)UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.LINE_ITEM_ID");
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.LINE_ITEM_ID", value);
            }
        }

        /// <summary>
        /// INVOICE\ORDER_REFERENCE\ORDER_DATE (if set as time, hours, minutes, seconds will be ignored)
        /// </summary>
        public DateTime OrderDate
        {
            get
            {
                // The stored ORDER_DATE is a string. DateTime.Parse reads it with the current
                // culture and throws on text it cannot read.
                return DateTime.Parse((string) UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.ORDER_DATE"));
            }

            set
            {
                //write only date without time
                UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.ORDER_DATE", value.ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// Reports how many AGREEMENT entries ORDER_REFERENCE holds. It returns 0 when the array is
        /// missing, when the lookup throws, or when the result is not an AGREEMENT[].
        /// </summary>
        public int AgreementCount
        {
            get
            {
                AGREEMENT[] agreement = null;
                try
                {
                    // The empty catch turns any failure of the reflective lookup into a null
                    // array, so this property never throws.
                    agreement = UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.AGREEMENT") as AGREEMENT[];
                }
                catch { }

                if (agreement == null)
                {
                    return 0;
                }
                else
                {
                    return agreement.Length;
                }
            }
        }

        /// <summary>
        /// Writes one agreement. It replaces the entry at elementIndex when that index exists and
        /// otherwise appends a new entry, then stores the whole list back as a new array. For
        /// example, with 2 stored agreements, index 1 overwrites the second entry, while index 5 or
        /// -1 adds a third entry at position 2.
        /// </summary>
        public void SetAgreementElement(int elementIndex, string agreementType, string agreementId, string agreementLineId, DateTime agreementStartDate, DateTime agreementEndDate)
        {
            //Get Array to set it with full or empty length
            AGREEMENT[] agreement = null;
            try
            {
                agreement = UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.AGREEMENT") as AGREEMENT[];
            }
            catch { }
            System.Collections.Generic.List<AGREEMENT> agreementList;
            // A failed or empty lookup starts from an empty list, so the first call on a fresh
            // item creates the AGREEMENT array with one element.
            if (agreement == null)
            {
                agreementList = new System.Collections.Generic.List<AGREEMENT>();
            }
            else
            {
                agreementList = new System.Collections.Generic.List<AGREEMENT>(agreement);
            }

            AGREEMENT newElement = new AGREEMENT();
            newElement.AGREEMENT_ID         = agreementId;
            newElement.type = agreementType;
            newElement.AGREEMENT_LINE_ID    = agreementLineId;
            // Only the date part is kept, so 14:30 on the start day is stored as "yyyy-MM-dd" text
            // and reads back as midnight.
            newElement.AGREEMENT_START_DATE = agreementStartDate.ToString("yyyy-MM-dd");
            newElement.AGREEMENT_END_DATE   = agreementEndDate.ToString("yyyy-MM-dd");

            // Out-of-range indices, including negative ones, fall through to Add instead of
            // throwing, so callers cannot use this method to leave gaps.
            if (elementIndex >= 0 && elementIndex < agreementList.Count)
            {
                agreementList[elementIndex] = newElement;
            }
            else
            {
                agreementList.Add(newElement);
            }
            // The list is converted to a fresh array and set back, because the schema member is an
            // array and changes to the local list would not reach the item.
            UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.AGREEMENT", agreementList.ToArray());
        }

        /// <summary>
        /// Replaces every agreement in one call. agreementType and agreementId are required and
        /// must match in length and lower bound. The line ID, start date and end date arrays are
        /// optional, and each is used element by element.
        /// </summary>
        public void SetAgreement(string[] agreementType, string[] agreementId, string[] agreementLineId, DateTime[] agreementStartDate, DateTime[] agreementEndDate)
        {
            if (agreementType == null || agreementId == null ||
                agreementType.GetLength(0) != agreementId.GetLength(0) || agreementType.GetLowerBound(0) != agreementId.GetLowerBound(0))
            {
                throw new System.Exception("agreementType and agreementId must not be null, the size and lower bounds have to be the same");
            }

            AGREEMENT[] agreement = new AGREEMENT[agreementType.GetLength(0)];

            int l_Index = agreementType.GetLowerBound(0);
            for (int i = 0; i < agreementType.GetLength(0); i++)
            {
                agreement[i] = new AGREEMENT();
                agreement[i].AGREEMENT_ID = agreementId[i + l_Index];
                agreement[i].type = agreementType[i + l_Index];
                // An optional array is used for element i only when it is non-null, longer than i
                // and shares agreementType's lower bound. For example, with three types and two
                // start dates, the third agreement gets no start date and its field stays null.
                if (agreementLineId != null && agreementLineId.GetLength(0) > i && agreementLineId.GetLowerBound(0) == l_Index)
                {
                    agreement[i].AGREEMENT_LINE_ID = agreementLineId[i + l_Index];
                }
                if (agreementStartDate != null && agreementStartDate.GetLength(0) > i && agreementStartDate.GetLowerBound(0) == l_Index)
                {
                    agreement[i].AGREEMENT_START_DATE = agreementStartDate[i + l_Index].ToString("yyyy-MM-dd");
                }
                if (agreementEndDate != null && agreementEndDate.GetLength(0) > i && agreementEndDate.GetLowerBound(0) == l_Index)
                {
                    agreement[i].AGREEMENT_END_DATE = agreementEndDate[i + l_Index].ToString("yyyy-MM-dd");
                }
            }
            UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.AGREEMENT", agreement);
        }

        /// <summary>
        /// Reads all agreements into five parallel zero-based arrays. It returns arrays of length 0
        /// when there are no agreements or the lookup fails.
        /// </summary>
        public void GetAgreement(out string[] agreementType, out string[] agreementId, out string[] agreementLineId, out DateTime[] agreementStartDate, out DateTime[] agreementEndDate)
        {
            //Get Array to set it with full length
            AGREEMENT[] agreement = null;
            try
            {
                agreement = UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.AGREEMENT") as AGREEMENT[];
            }
            catch { }

            // Substituting an empty array keeps the code below free of null checks and yields
            // empty output arrays.
            if (agreement == null)
            {
                agreement = new AGREEMENT[0];
            }

            agreementType         = new string[agreement.GetLength(0)];
            agreementId         = new string[agreement.GetLength(0)];
            agreementLineId     = new string[agreement.GetLength(0)];
            agreementStartDate  = new DateTime[agreement.GetLength(0)];
            agreementEndDate    = new DateTime[agreement.GetLength(0)];

            for (int i = 0; i < agreement.GetLength(0); i++)
            {
                agreementType[i]          = agreement[i].type;
                agreementId[i]          = agreement[i].AGREEMENT_ID;
                agreementLineId[i]      = agreement[i].AGREEMENT_LINE_ID;
                // Unlike GetAgreementElement, the dates here are parsed without a fallback, so one
                // agreement with a missing or unreadable date makes the whole call throw.
                agreementStartDate[i]   = DateTime.Parse(agreement[i].AGREEMENT_START_DATE);
                agreementEndDate[i]     = DateTime.Parse(agreement[i].AGREEMENT_END_DATE);
            }            
        }

        /// <summary>
        /// Returns the fields of one agreement by zero-based position. A missing start or end date,
        /// or one that cannot be parsed, comes back as DateTime.MinValue instead of an error.
        /// </summary>
        public void GetAgreementElement(int elementIndex, out string agreementType, out string agreementId, out string agreementLineId, out DateTime agreementStartDate, out DateTime agreementEndDate)
        {
            AGREEMENT[] agreement = null;
            try
            {
                agreement = UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.AGREEMENT") as AGREEMENT[];
            }
            catch { }
            if (agreement == null)
            {
                agreement = new AGREEMENT[0];
            }
            
            //Check if element exists
            if (elementIndex >= agreement.Length)
            {
                throw new IndexOutOfRangeException();
            }
            //initialize return values
            agreementType   = agreement[elementIndex].type;
            agreementId     = agreement[elementIndex].AGREEMENT_ID;
            agreementLineId = agreement[elementIndex].AGREEMENT_LINE_ID;
            // MinValue is assigned first so that the out parameters hold a defined value whenever
            // the parse attempts below fail and their catch blocks swallow the error.
            agreementStartDate = DateTime.MinValue;
            agreementEndDate = DateTime.MinValue;
            
            //to avoid errors by a missing or invalid date
            try
            {
                agreementStartDate  = DateTime.Parse(agreement[elementIndex].AGREEMENT_START_DATE);
            }
            catch {}
            try
            {
                agreementEndDate    = DateTime.Parse(agreement[elementIndex].AGREEMENT_END_DATE);
            }
            catch {}
        }

        /// <summary>
        /// INVOICE\ORDER_REFERENCE\CATALOGE_REFERENCE\CATALOG_ID
        /// </summary>
        public string CatalogId
        {
            get
            {
                // The as-cast yields null instead of throwing when the lookup returns something
                // other than a string.
                return UniversalAccessor.GetValue(i_InvoiceItem, 
                    "ORDER_REFERENCE.CATALOG_REFERENCE.CATALOG_ID") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, 
                    "ORDER_REFERENCE.CATALOG_REFERENCE.CATALOG_ID", value);
            }

        }

        /// <summary>
        /// INVOICE\ORDER_REFERENCE\CATALOGE_REFERENCE\CATALOG_VERSION
        /// </summary>
        public string CatalogVersion
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.CATALOG_REFERENCE.CATALOG_VERSION") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.CATALOG_REFERENCE.CATALOG_VERSION", value);
            }
        }

        /// <summary>
        /// INVOICE\ORDER_REFERENCE\CATALOGE_REFERENCE\CATALOG_NAME
        /// </summary>
        public string CatalogName
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "ORDER_REFERENCE.CATALOG_REFERENCE.CATALOG_NAME") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ORDER_REFERENCE.CATALOG_REFERENCE.CATALOG_NAME", value);
            }
        }

        //SUPPLIER
        /// <summary>
        /// INVOICE\SUPPLIER_ORDER_REFERENCE\SUPPLIER_ORDER_ID
        /// </summary>
        public string SupplierOrderId
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "SUPPLIER_ORDER_REFERENCE.SUPPLIER_ORDER_ID") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "SUPPLIER_ORDER_REFERENCE.SUPPLIER_ORDER_ID", value);
            }
        }

        /// <summary>
        /// INVOICE\SUPPLIER_ORDER_REFERENCE\SUPPLIER_ORDER_ITEM_ID
        /// </summary>
        public string SupplierOrderItemId
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "SUPPLIER_ORDER_REFERENCE.SUPPLIER_ORDER_ITEM_ID") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "SUPPLIER_ORDER_REFERENCE.SUPPLIER_ORDER_ITEM_ID", value);
            }
        }


        //DELIVERY
        /// <summary>
        /// INVOICE\DELIVERY_REFERENCE\DELIVERYNOTE_ID
        /// </summary>
        public string DeliveryNoteId
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERYNOTE_ID") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERYNOTE_ID", value);
            }
        }

        /// <summary>
        /// INVOICE\DELIVERY_REFERENCE\LINE_ITEM_ID
        /// </summary>
        public string DeliveryNoteLineItemId
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "DELIVERY_REFERENCE.LINE_ITEM_ID") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "DELIVERY_REFERENCE.LINE_ITEM_ID", value);
            }
        }
 
        /// <summary>
        /// INVOICE\DELIVERY_REFERENCE\DELIVERY_DATE\DELIVERY_START_DATE (if set as time, hours, minutes, seconds will be ignored)
        /// </summary>
        public DateTime DeliveryStartDate
        {
            get
            {
                // DateTime.Parse throws ArgumentNullException when the as-cast yields null, so
                // reading an unset delivery start date throws.
                return DateTime.Parse(UniversalAccessor.GetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERY_DATE.DELIVERY_START_DATE") as string);
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERY_DATE.DELIVERY_START_DATE", value.ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// INVOICE\DELIVERY_REFERENCE\DELIVERY_DATE\DELIVERY_END_DATE (if set as time, hours, minutes, seconds will be ignored)
        /// </summary>
        public DateTime DeliveryEndDate
        {
            get
            {
                return DateTime.Parse(UniversalAccessor.GetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERY_DATE.DELIVERY_END_DATE") as string);
            }

            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERY_DATE.DELIVERY_END_DATE", value.ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// INVOICE\DELIVERY_REFERENCE\DELIVERY_DATE\type
        /// </summary>
        public bool DeliveryDateFixed
        {
            get
            {
                // Only the fixed enum value reads as true. Every other DELIVERY_DATEType value
                // reads as false.
                return ((DELIVERY_DATEType)UniversalAccessor.GetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERY_DATE.type") == DELIVERY_DATEType.@fixed);
            }

            set
            {
                // false is written as optional, so a value from the fixed/optional pair is always
                // stored here.
                UniversalAccessor.SetValue(i_InvoiceItem, "DELIVERY_REFERENCE.DELIVERY_DATE.type", value ? DELIVERY_DATEType.@fixed : DELIVERY_DATEType.optional);
            }
        }

        /// <summary>
        /// INVOICE\ACCOUNTING_INFO\COST_CATEGORY_ID
        /// </summary>
        public string CostCategoryId
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_CATEGORY_ID.Value") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_CATEGORY_ID.Value", value);
            }
        }

        /// <summary>
        /// INVOICE\ACCOUNTING_INFO\COST_CATEGORY_ID\type
        /// </summary>
        public string CostCategoryIdType
        {
            get
            {
                COST_CATEGORY_ID costCategoryId = UniversalAccessor.GetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_CATEGORY_ID") as COST_CATEGORY_ID;
                // The getter returns null both when COST_CATEGORY_ID is missing and when its type
                // attribute is flagged as unspecified. Otherwise it returns the enum member's
                // name.
                return costCategoryId == null || !costCategoryId.typeSpecified ? null : Enum.GetName(typeof(COST_CATEGORY_IDType), costCategoryId.type);
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_CATEGORY_ID.type", value);
                // The setter raises typeSpecified after writing the type so that the attribute is
                // serialized.
                UniversalAccessor.SetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_CATEGORY_ID.typeSpecified", true);
            }
        }

        /// <summary>
        /// INVOICE\ACCOUNTING_INFO\COST_TYPE
        /// </summary>
        public string CostType
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_TYPE") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_TYPE", value);
            }
        }

        /// <summary>
        /// INVOICE\ACCOUNTING_INFO\COST_ACCOUNT
        /// </summary>
        public string CostAccount
        {
            get
            {
                return UniversalAccessor.GetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_ACCOUNT") as string;
            }
            set
            {
                UniversalAccessor.SetValue(i_InvoiceItem, "ACCOUNTING_INFO.COST_ACCOUNT", value);
            }
        }

        /// <summary>
        /// Builds one MIME element per mimeSource entry and copies the optional attributes from the
        /// other arrays by position. It throws only when mimeSource is null.
        /// </summary>
        public void SetMimeInfo(string[] mimeType, string[] mimeSource, string[] mimeDescr, string[] mimeAlt,
                                string[] mimePurpose, int[] mimeOrder)
        {
            // mimeSource is the only required array because its length fixes the number of MIME
            // elements and its lower bound is the reference for all the others.
            if ( mimeSource == null)
            {
                throw new System.Exception("mimeSource must not be null");
            }

            AlleLio.Documents.Invoice.OpenTrans.Schema.MIME[] mime =
                new AlleLio.Documents.Invoice.OpenTrans.Schema.MIME[mimeSource.GetLength(0)];
            
            //Writing the submitted values to their MIME elements
            for (int i = 0; i < mimeSource.GetLength(0); i++)
            {
                mime[i] = new AlleLio.Documents.Invoice.OpenTrans.Schema.MIME();
                // Every optional array is read with mimeSource's lower bound, and each read is
                // guarded by a lower-bound equality check, so a mismatched optional array is
                // skipped instead of misread.
                mime[i].MIME_SOURCE = mimeSource[i + mimeSource.GetLowerBound(0)];
                // An optional array that is null, shorter than i+1 or has a different lower bound
                // leaves that attribute unset on element i only. For example, two descriptions for
                // three sources leave MIME_DESCR null on the third element.
                if (mimeType != null && mimeType.GetLength(0) > i &&
                    mimeType.GetLowerBound(0) == mimeSource.GetLowerBound(0))
                {
                    mime[i].MIME_TYPE = mimeType[i + mimeSource.GetLowerBound(0)];
                }
                if (mimeDescr != null && mimeDescr.GetLength(0) > i &&
                    mimeDescr.GetLowerBound(0) == mimeSource.GetLowerBound(0))
                {
                    mime[i].MIME_DESCR = mimeDescr[i + mimeSource.GetLowerBound(0)];
                }
                if (mimeAlt != null && mimeAlt.GetLength(0) > i && mimeAlt.GetLowerBound(0) == mimeSource.GetLowerBound(0))
                {
                    mime[i].MIME_ALT = mimeAlt[i + mimeSource.GetLowerBound(0)];
                }
                if (mimePurpose != null && mimePurpose.GetLength(0) > i &&
                    mimePurpose.GetLowerBound(0) == mimeSource.GetLowerBound(0))
                {
                    mime[i].MIME_PURPOSE = mimePurpose[i + mimeSource.GetLowerBound(0)];
                }
                if (mimeOrder != null && mimeOrder.GetLength(0) > i &&
                    mimeOrder.GetLowerBound(0) == mimeSource.GetLowerBound(0))
                {
                    // MIME_ORDER is a string in the schema, so the integer is written as text and
                    // GetMimeInfo parses it back.
                    mime[i].MIME_ORDER = mimeOrder[i + mimeSource.GetLowerBound(0)].ToString();
                }
            }

            //The mime elements are only set, if there are any and only if the original element
            //in xml is null (if this is the case, we assume, that the elements are not
            //from the original document, but that they were set manually afterwards)
            if (mimeSource.GetLength(0) > 0 && i_InvoiceItem.MIME_INFO == null)
            {
                // When MIME_INFO already exists, or mimeSource is empty, the array built above is
                // discarded and the item is left as it was.
                i_InvoiceItem.MIME_INFO = mime;
            }
        }

        /// <summary>
        /// Reads MIME_INFO into six parallel zero-based arrays. It throws ElementNotFoundException
        /// when the item has no MIME_INFO.
        /// </summary>
        public void GetMimeInfo(out string[] mimeType, out string[] mimeSource, out string[] mimeDescr, 
            out string[] mimeAlt, out string[] mimePurpose, out int[] mimeOrder)
        {
            if (i_InvoiceItem.MIME_INFO == null)
            {
                throw new AlleLio.Reflection.ElementNotFoundException("MIME_INFO");
            }

            mimeType    = new string[i_InvoiceItem.MIME_INFO.GetLength(0)];
            mimeSource  = new string[i_InvoiceItem.MIME_INFO.GetLength(0)];
            mimeDescr   = new string[i_InvoiceItem.MIME_INFO.GetLength(0)];
            mimeAlt     = new string[i_InvoiceItem.MIME_INFO.GetLength(0)];
            mimePurpose = new string[i_InvoiceItem.MIME_INFO.GetLength(0)];
            mimeOrder   = new int[i_InvoiceItem.MIME_INFO.GetLength(0)];
            for (int i = 0; i < i_InvoiceItem.MIME_INFO.GetLength(0); i++)
            {
                mimeType[i]     = i_InvoiceItem.MIME_INFO[i].MIME_TYPE;
                mimeSource[i]   = i_InvoiceItem.MIME_INFO[i].MIME_SOURCE;
                mimeDescr[i]    = i_InvoiceItem.MIME_INFO[i].MIME_DESCR;
                mimeAlt[i]      = i_InvoiceItem.MIME_INFO[i].MIME_ALT;
                mimePurpose[i]  = i_InvoiceItem.MIME_INFO[i].MIME_PURPOSE;
                // int.Parse throws on a null or non-numeric MIME_ORDER, so one entry without an
                // order value makes the whole call throw.
                mimeOrder[i]    = int.Parse(i_InvoiceItem.MIME_INFO[i].MIME_ORDER);
            }
        }

        /// <summary>
        /// returns the object which is doing the real work of this class
        /// A filled or empty INVOICE_ITEM object is returned
        /// </summary>
        public AlleLio.Documents.Invoice.OpenTrans.Schema.INVOICE_ITEM InvoiceItem
        {
            get
            {
                // The live schema object is returned, not a copy, so edits made through it are
                // visible to every property of this wrapper.
                return this.i_InvoiceItem;
            }
            set
            {
                // A null value is replaced by an empty INVOICE_ITEM, which keeps i_InvoiceItem
                // non-null.
                if (value != null)
                {
                    this.i_InvoiceItem = value;
                }
                else
                {
                    this.i_InvoiceItem = new AlleLio.Documents.Invoice.OpenTrans.Schema.INVOICE_ITEM();
                }
            }
        }

        /// <summary>
        /// Makes a quick check of the data to ensure OpenTrans validity
        /// </summary>
        public bool PlausibilityCheckVerified( ArrayList l_Log )
        {
            // Checks run in a fixed order and each failure appends one indented line. l_Verified
            // records whether any line was added after the heading.
            bool l_Verified = true;
            // The heading is added first and taken out again on success.
            string l_Message = "PlausibilityCheck for invoice item(" + this.LineItemId + "): ";
            l_Log.Add( l_Message );
            // PriceQuantity reads as 1 when unset, so this check fails only for an explicitly
            // stored zero or negative quantity.
            if (this.PriceQuantity <= 0)
            {
                l_Log.Add("  -PriceQuantity <= 0");
                l_Verified = false;
            }
            // Tax throws when TAX is unset, and that exception leaves this method, so the later
            // checks do not run.
            if (this.Tax <= 0)
            {
                l_Log.Add("  -Tax <=0." );
                l_Verified = false;
            }
            // For example, Quantity 3, PriceAmount 10 and PriceQuantity 1 give 30. A stored
            // PriceLineAmount of 30.005 passes because the difference of 0.005 is under 0.01,
            // while 30.01 fails.
            if (Math.Abs((this.Quantity * this.PriceAmount / this.PriceQuantity) - this.PriceLineAmount) >= 0.01)
            {
                l_Log.Add("  -Saved price line amount does not equal calculated price line amount.");
                l_Verified = false;
            }
            // With the same numbers and Tax 0.19, the expected tax amount is 3 * 10 * 0.19 / 1 =
            // 5.70. Because TaxAmount throws when unset, an item without TAX_AMOUNT also stops the
            // check here.
            if (Math.Abs((this.Quantity * this.PriceAmount * this.Tax / this.PriceQuantity) - this.TaxAmount) >= 0.01)
            {
                l_Log.Add("  -Saved tax amount does not equal calculated tax amount.");
                l_Verified = false;
            }

            // The heading, still the last entry, is removed when every check passes, so a clean
            // item leaves the log as it was.
            if (l_Verified == true)
            {
                l_Log.RemoveAt( l_Log.Count - 1 );
            }

            return l_Verified;
        }

        /// <summary>
        /// Checks that a quantity and at least one description are present, and appends one
        /// indented German label per missing field to l_Log. Unlike PlausibilityCheckVerified, it
        /// adds no heading line and removes nothing.
        /// </summary>
        public bool Is_UStG14_Verified( ArrayList l_Log )
		{
			bool l_Verified = true;
		
			try
			{
				// Any exception from a property getter is caught and counted the same way as an
				// empty value, so this method reports problems without throwing.
				if( this.HasNoValue( this.Quantity ) )
				{
					l_Log.Add( "   -Menge" );
					l_Verified = false;
				}
			}
			catch
			{
				l_Log.Add( "   -Menge" );
				l_Verified = false;
			}

			try
			{
				// The label is logged only when both the short and the long description are empty.
				// Either one alone is enough to pass.
				if( ( this.HasNoValue( this.DescriptionShort ) ) &&
					( this.HasNoValue( this.DescriptionLong ) ) )
				{
					l_Log.Add( "   -Bezeichnung" );
					l_Verified = false;
				}
			}
			catch
			{
				l_Log.Add( "   -Bezeichnung" );
				l_Verified = false;
			}

			return l_Verified;
		}

		/// <summary>
		/// Treats a value as empty when its string form has length zero. Convert.ToString turns a
		/// null object into an empty string, so null counts as empty, and any conversion exception
		/// also counts as empty.
		/// </summary>
		private bool HasNoValue( object l_obj )
		{
			try
			{
				return Convert.ToString( l_obj ).Length == 0;
			}
			catch
			{
				return true;
			}
		}
	}
}
