/*
 * Builds an openTRANS invoice in memory with two parties and two items, runs the § 14 UStG check
 * and prints its log lines, then saves the invoice to the one file named on the command line. It
 * loads that file into a new object and prints the id, the supplier, each item with its unit
 * symbol, and the tax amount per tax key. Returns 2 for a wrong argument count, 1 when saving or
 * loading fails, and 0 otherwise.
 */
using System;
using System.Collections;
using AlleLio.Documents.Invoice.OpenTrans;

namespace AlleLio.Documents.Invoice.OpenTrans.Example
{
	/// <summary>
	/// Writes an openTRANS invoice to the file named on the command line and reads it back.
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			// Exactly one argument, the target file path, is accepted; any other count prints the
			// usage and returns before an invoice is built.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: Example.exe <invoice file>");
				return 2;
			}

			OTInvoice invoice = new OTInvoice();
			invoice.InvoiceId = "R-2026-0042";
			invoice.InvoiceDate = new DateTime(2026, 12, 14);
			invoice.PriceCurrency = "EUR";
			invoice.SupplierParty = CreateParty("Muster Handel GmbH", "Hauptstr. 1", "10115", "Berlin", "DE123456789");
			invoice.InvoiceParty = CreateParty("Beispiel AG", "Ringweg 7", "20095", "Hamburg", null);

			// CreateItem derives the amounts: 2.5 × 8.00 gives a line amount of 20.00 and tax
			// round(20.00 × 0.19, 2) = 3.80; 3 × 45.00 gives 135.00 and 135.00 × 0.07 = 9.45.
			invoice.AddInvoiceItem(CreateItem("1", "Schrauben M6", "KGM", 2.5, 8.00, 0.19));
			invoice.AddInvoiceItem(CreateItem("2", "Montage", "HUR", 3, 45.00, 0.07));
			// The summary is not computed from the items; these sums repeat the item numbers above
			// by hand, so changing an item means changing them too.
			invoice.TotalItemNum = 2;
			invoice.TotalAmount = 20.00 + 135.00;
			invoice.TotalTaxAmount = 3.80 + 9.45;
			invoice.SetAccountPayment("Muster Handel GmbH", "Musterbank", "DE", "10010010", "1234567890", "30 Tage netto", "Other");

			ArrayList log = new ArrayList();
			// The check result only gets printed: saving goes ahead whether it passes or not.
			Console.WriteLine("§ 14 UStG verified: " + invoice.Is_UStG14_Verified(log));
			foreach (string line in log)
				Console.WriteLine(line);

			// Save signals failure by returning false, and the reason is fetched separately
			// through GetLastError.
			if (!invoice.Save(args[0]))
			{
				Console.Error.WriteLine(invoice.GetLastError());
				return 1;
			}

			// A fresh object is loaded so the printed values come from the file and not from the
			// invoice built above.
			OTInvoice loaded = new OTInvoice();
			if (!loaded.Load(args[0]))
			{
				Console.Error.WriteLine("could not load " + args[0]);
				return 1;
			}
			Console.WriteLine("Invoice " + loaded.InvoiceId + " from " + loaded.SupplierParty.Name);
			foreach (OTInvoiceItem item in loaded.GetInvoiceItemList())
				Console.WriteLine("  " + item.DescriptionShort + " (" + Mappings.GetUnitSymbol(item.OrderUnit) + ")");
			foreach (string taxKey in loaded.GetTaxKeys())
				Console.WriteLine("  tax " + taxKey + ": " + loaded.GetTaxAmountByTaxKey(taxKey));
			return 0;
		}

		/// <summary>
		/// A null vatId leaves the party without one, as for the invoice party above.
		/// </summary>
		private static OTParty CreateParty(string name, string street, string zip, string city, string vatId)
		{
			OTParty party = new OTParty();
			party.Name = name;
			party.Street = street;
			party.Zip = zip;
			party.City = city;
			party.VatId = vatId;
			return party;
		}

		/// <summary>
		/// The tax argument is a rate fraction such as 0.19, not a percentage.
		/// </summary>
		private static OTInvoiceItem CreateItem(string lineItemId, string description, string unit, double quantity, double price, double tax)
		{
			OTInvoiceItem item = new OTInvoiceItem();
			item.LineItemId = lineItemId;
			item.DescriptionShort = description;
			item.OrderUnit = unit;
			item.Quantity = quantity;
			item.PriceAmount = price;
			item.PriceLineAmount = quantity * price;
			item.Tax = tax;
			// Rounding to two decimals keeps the tax at cents, e.g. 135.00 × 0.07 = 9.45.
			item.TaxAmount = Math.Round(quantity * price * tax, 2);
			return item;
		}
	}
}
