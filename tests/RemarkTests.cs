/*
 * Tests remarks: the invoice indexer and Set/GetRemarkValue work by remark type, item remarks are
 * set as parallel value and type arrays, and SetRemarks replaces all existing remarks.
 */
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class RemarkTests
	{
		[Fact]
		public void RemarksAreSetAndReadByType()
		{
			OTInvoice invoice = Invoices.Complete();
			invoice["delivery"] = "Tor 2";
			// Setting a type that already exists overwrites its value, so "Tor 3" is read back.
			invoice.SetRemarkValue("delivery", "Tor 3");
			invoice["note"] = "Danke";
			OTInvoiceItem item = invoice.GetInvoiceItem(0);
			item.SetRemarks(new string[] { "eilig", "zerbrechlich" }, new string[] { "delivery", "handling" });

			OTInvoice loaded = new OTInvoice(invoice.XmlContent);
			Assert.Equal("Tor 3", loaded["delivery"]);
			Assert.Equal("Danke", loaded.GetRemarkValue("note"));
			// An unknown type gives null.
			Assert.Null(loaded["missing"]);
			string[] values, types;
			loaded.GetInvoiceItem(0).GetRemarks(out values, out types);
			Assert.Equal(new string[] { "eilig", "zerbrechlich" }, values);
			Assert.Equal(new string[] { "delivery", "handling" }, types);

			// SetRemarks replaces all invoice remarks, including those set by type above.
			loaded.SetRemarks(new string[] { "nur eine" }, new string[] { "note" });
			loaded.GetRemarks(out values, out types);
			Assert.Equal(new string[] { "nur eine" }, values);
			Assert.Equal(new string[] { "note" }, types);
		}

		[Fact]
		public void ItemRemarksAreReplacedByEachCall()
		{
			OTInvoiceItem item = new OTInvoiceItem();
			item.SetRemarks(new string[] { "a", "b" }, new string[] { "x", "y" });
			// Each call replaces the whole list, whether the new one is longer or shorter.
			item.SetRemarks(new string[] { "c", "d", "e" }, new string[] { "x", "y", "z" });

			string[] values, types;
			item.GetRemarks(out values, out types);
			Assert.Equal(new string[] { "c", "d", "e" }, values);

			item.SetRemarks(new string[] { "f" }, new string[] { "x" });
			item.GetRemarks(out values, out types);
			Assert.Equal(new string[] { "f" }, values);
		}
	}
}
