/*
 * Tests OTInvoiceItem: many item fields surviving Save and Load, setters that take parallel arrays
 * and getters that return them through out parameters, agreement elements set by index, repeated
 * mime info calls, and setters that throw when paired arrays don't match.
 */
using System;
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class ItemTests
	{
		[Fact]
		public void ItemDetailsSurviveSaveAndLoad()
		{
			OTInvoiceItem item = Invoices.Item("1", 2, 10.00, 0.19);
			item.OrderUnit = "PCE";
			item.ArticleSupplierAId = "S-100";
			item.InternationalAId = "4012345678901";
			item.InternationalAIdType = "EAN";
			item.ManufacturerName = "Werk AG";
			item.ManufacturerTypeDesc = "Typ 3";
			// Parallel arrays pair up by index: types[i] belongs to values[i].
			item.SetBuyerAId(new string[] { "buyer", "project" }, new string[] { "B-1", "P-9" });
			item.PriceType = "net_list";
			item.SetPriceFlag(new string[] { "incl_freight" }, new bool[] { true });
			item.OrderId = "B-7";
			item.OrderLineItemId = "10";
			item.OrderDate = new DateTime(2026, 11, 30);
			item.SetAgreement(new string[] { "frame" }, new string[] { "A-1" }, new string[] { "3" },
				new DateTime[] { new DateTime(2026, 1, 1) }, new DateTime[] { new DateTime(2026, 12, 31) });
			item.SupplierOrderId = "S-7";
			item.DeliveryNoteId = "L-5";
			item.DeliveryStartDate = new DateTime(2026, 12, 1);
			item.DeliveryDateFixed = false;
			item.CostCategoryId = "KST-4";
			// The type "Project" comes back as "project" after loading.
			item.CostCategoryIdType = "Project";
			item.CostType = "Material";
			item.CostAccount = "4000";
			item.SetMimeInfo(new string[] { "image/jpeg" }, new string[] { "bild.jpg" }, new string[] { "Foto" }, null, null, new int[] { 1 });
			item.SetRemarks(new string[] { "eilig" }, new string[] { "delivery" });
			OTInvoice invoice = Invoices.Complete();
			// Clearing the list removes the two items of the complete invoice, so loaded item 0 is
			// this item.
			invoice.SetInvoiceItemList(null);
			invoice.AddInvoiceItem(item);
			string file = Invoices.TempFile();
			Assert.True(invoice.Save(file));

			OTInvoice loaded = new OTInvoice();
			Assert.True(loaded.Load(file));
			OTInvoiceItem read = loaded.GetInvoiceItem(0);
			Assert.Equal("PCE", read.OrderUnit);
			Assert.Equal("S-100", read.ArticleSupplierAId);
			Assert.Equal("EAN", read.InternationalAIdType);
			Assert.Equal("Typ 3", read.ManufacturerTypeDesc);
			// The same out arrays are reused; each getter call overwrites them.
			string[] types, values, lineIds, sources, descrs, alts, purposes;
			read.GetBuyerAId(out types, out values);
			Assert.Equal(new string[] { "B-1", "P-9" }, values);
			bool[] flags;
			read.GetPriceFlag(out types, out flags);
			Assert.Equal(new bool[] { true }, flags);
			Assert.Equal(0.19, read.Tax);
			Assert.Equal(new DateTime(2026, 11, 30), read.OrderDate);
			DateTime[] starts, ends;
			read.GetAgreement(out types, out values, out lineIds, out starts, out ends);
			Assert.Equal(new string[] { "A-1" }, values);
			Assert.Equal(new DateTime(2026, 12, 31), ends[0]);
			Assert.Equal(1, read.AgreementCount);
			Assert.Equal("L-5", read.DeliveryNoteId);
			Assert.False(read.DeliveryDateFixed);
			Assert.Equal("KST-4", read.CostCategoryId);
			Assert.Equal("project", read.CostCategoryIdType);
			Assert.Equal("4000", read.CostAccount);
			int[] orders;
			read.GetMimeInfo(out types, out sources, out descrs, out alts, out purposes, out orders);
			Assert.Equal(new string[] { "bild.jpg" }, sources);
			Assert.Equal(new int[] { 1 }, orders);
			read.GetRemarks(out values, out types);
			Assert.Equal(new string[] { "eilig" }, values);
		}

		[Fact]
		public void AgreementElementsAreReplacedOrAppended()
		{
			OTInvoiceItem item = new OTInvoiceItem();
			// Index -1 appends the first element; index 5 lies beyond the count of 1 and also
			// appends, giving 2.
			item.SetAgreementElement(-1, "frame", "A-1", null, new DateTime(2026, 1, 1), new DateTime(2026, 6, 30));
			item.SetAgreementElement(5, "frame", "A-2", null, new DateTime(2026, 1, 1), new DateTime(2026, 6, 30));
			// Index 0 replaces the first element, so A-3 sits at 0 and the count stays 2.
			item.SetAgreementElement(0, "frame", "A-3", null, new DateTime(2026, 1, 1), new DateTime(2026, 6, 30));

			string type, id, lineId;
			DateTime start, end;
			item.GetAgreementElement(0, out type, out id, out lineId, out start, out end);
			Assert.Equal(2, item.AgreementCount);
			Assert.Equal("A-3", id);
			Assert.Equal(new DateTime(2026, 6, 30), end);
			// Reading at index 2, equal to the count, throws IndexOutOfRangeException.
			Assert.Throws<IndexOutOfRangeException>(() => item.GetAgreementElement(2, out type, out id, out lineId, out start, out end));
		}

		[Fact]
		public void MimeInfoReadFromADocumentIsKept()
		{
			OTInvoiceItem item = new OTInvoiceItem();
			item.SetMimeInfo(null, new string[] { "a.pdf" }, null, null, null, new int[] { 1 });
			// The second call does not replace the first mime info; a.pdf is still the only source
			// read back.
			item.SetMimeInfo(null, new string[] { "b.pdf" }, null, null, null, new int[] { 2 });

			string[] types, sources, descrs, alts, purposes;
			int[] orders;
			item.GetMimeInfo(out types, out sources, out descrs, out alts, out purposes, out orders);
			Assert.Equal(new string[] { "a.pdf" }, sources);
		}

		[Fact]
		public void ArrayPairsMustMatch()
		{
			OTInvoiceItem item = new OTInvoiceItem();
			// Paired arrays must have the same length; an empty or null partner throws for item
			// and invoice setters alike.
			Assert.ThrowsAny<Exception>(() => item.SetBuyerAId(new string[] { "buyer" }, new string[0]));
			Assert.ThrowsAny<Exception>(() => item.SetPriceFlag(new string[] { "incl_freight" }, null));
			Assert.ThrowsAny<Exception>(() => item.SetAgreement(new string[] { "frame" }, null, null, null, null));
			Assert.ThrowsAny<Exception>(() => item.SetRemarks(new string[] { "a" }, new string[0]));
			Assert.ThrowsAny<Exception>(() => new OTInvoice().SetRemarks(null, new string[0]));
			Assert.ThrowsAny<Exception>(() => new OTInvoice().SetAgreement(null, new string[] { "A-1" }, null, null, null));
		}
	}
}
