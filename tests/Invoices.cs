using System;
using System.IO;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	/// <summary>
	/// Builds the invoices and files that the tests share.
	/// </summary>
	internal static class Invoices
	{
		/// <summary>
		/// An invoice that holds everything § 14 UStG asks for, with two items at 19 % and 7 % and a
		/// matching summary.
		/// </summary>
		public static OTInvoice Complete()
		{
			OTInvoice invoice = new OTInvoice();
			invoice.InvoiceId = "R-1";
			invoice.InvoiceDate = new DateTime(2026, 12, 14);
			invoice.SupplierParty = Party("Muster Handel GmbH", "DE123456789");
			invoice.InvoiceParty = Party("Beispiel AG", null);
			invoice.AddInvoiceItem(Item("1", 2, 10.00, 0.19));
			invoice.AddInvoiceItem(Item("2", 3, 5.00, 0.07));
			invoice.TotalItemNum = 2;
			invoice.TotalAmount = 35.00;
			invoice.TotalTaxAmount = 3.80 + 1.05;
			return invoice;
		}

		public static OTParty Party(string name, string vatId)
		{
			OTParty party = new OTParty();
			party.Name = name;
			party.Street = "Hauptstr. 1";
			party.Zip = "10115";
			party.City = "Berlin";
			party.VatId = vatId;
			return party;
		}

		public static OTInvoiceItem Item(string lineItemId, double quantity, double price, double tax)
		{
			OTInvoiceItem item = new OTInvoiceItem();
			item.LineItemId = lineItemId;
			item.DescriptionShort = "Artikel " + lineItemId;
			item.Quantity = quantity;
			item.PriceAmount = price;
			item.PriceLineAmount = quantity * price;
			item.Tax = tax;
			item.TaxAmount = Math.Round(quantity * price * tax, 2);
			return item;
		}

		/// <summary>
		/// A new file name in the temporary folder; the file does not exist yet.
		/// </summary>
		public static string TempFile()
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		}
	}
}
