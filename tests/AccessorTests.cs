/*
 * Tests OpenTransAccessor, which reads and writes schema objects by path. Dotted paths create
 * missing objects on the way when writing and give null through a missing member when reading.
 * Short remark keys pick a typed REMARK by occurrence, unknown names are refused, and enum names
 * are parsed ignoring case.
 */
using System;
using AlleLio.Documents.Invoice.OpenTrans.Schema;
using AlleLio.OpenTrans;
using AlleLio.Reflection;
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class AccessorTests
	{
		[Fact]
		public void ElementsAreReadAndWrittenByTheirPath()
		{
			OTInvoice invoice = new OTInvoice();
			// A new invoice has no ORDER_HISTORY or CATALOG_REFERENCE, so SetValue must create
			// them before storing the id, which is then also visible through CatalogId.
			OpenTransAccessor.SetValue(invoice.INVOICE, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_ID", "K-2026");

			Assert.Equal("K-2026", invoice.CatalogId);
			Assert.Equal("K-2026", OpenTransAccessor.GetValue(invoice.INVOICE, "INVOICE_HEADER.ORDER_HISTORY.CATALOG_REFERENCE.CATALOG_ID"));
		}

		[Fact]
		public void TypedRemarksAreReadByOccurrence()
		{
			OTInvoice invoice = new OTInvoice();
			invoice["abc"] = "first";
			invoice["xyz"] = "other";
			// Retyping the second remark gives two remarks of type "abc", so the key made of
			// prefix, two-digit occurrence and type can select the first (00) or the second (01).
			invoice.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK[1].type = "abc";
			invoice.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK[1].Value = "second";
			INVOICE_ITEM item = new INVOICE_ITEM();
			// The item shares the same remark array, so the "ITR" prefix reads it the same way as
			// "IIR" does for the invoice.
			item.REMARK = invoice.INVOICE.INVOICE_HEADER.INVOICE_INFO.REMARK;

			Assert.Equal("first", OpenTransAccessor.GetValue(invoice.INVOICE, "IIR00abc"));
			Assert.Equal("second", OpenTransAccessor.GetValue(invoice.INVOICE, "IIR01abc"));
			Assert.Equal("second", OpenTransAccessor.GetValue(item, "ITR01abc"));
			// A third occurrence, or an invoice without remarks, throws instead of returning null.
			Assert.Throws<ElementNotFoundException>(() => OpenTransAccessor.GetValue(invoice.INVOICE, "IIR02abc"));
			Assert.Throws<ElementNotFoundException>(() => OpenTransAccessor.GetValue(new INVOICE(), "IIR00abc"));
		}

		[Fact]
		public void GetValueGivesNullThroughAMissingMember()
		{
			// A null member on the path yields null, while a wrong member name throws.
			Assert.Null(OpenTransAccessor.GetValue(new INVOICE(), "INVOICE_HEADER.INVOICE_INFO.INVOICE_ID"));
			Assert.Null(new OTParty().Name);
		}

		[Fact]
		public void UnknownMembersAreRefused()
		{
			Assert.Throws<ElementNotFoundException>(() => OpenTransAccessor.GetValue(new INVOICE(), "INVOICE_HEAD.INVOICE_INFO"));
			Assert.Throws<ElementNotFoundException>(() => OpenTransAccessor.SetValue(new INVOICE(), "INVOICE_HEADER.INVOICE_NO", "1"));
			// A null path throws ArgumentNullException rather than ElementNotFoundException.
			Assert.Throws<ArgumentNullException>(() => OpenTransAccessor.GetValue(new INVOICE(), null));
		}

		[Fact]
		public void SetValueParsesEnumNamesIgnoringCase()
		{
			PARTY party = new PARTY();
			// "Private" matches the enum member @private ignoring case; "fax" names no member, so
			// parsing throws ArgumentException.
			OpenTransAccessor.SetValue(party, "ADDRESS.PHONE.type", "Private");

			Assert.Equal(PHONEType.@private, party.ADDRESS.PHONE.type);
			Assert.Throws<ArgumentException>(() => OpenTransAccessor.SetValue(party, "ADDRESS.PHONE.type", "fax"));
		}
	}
}
