/*
 * Tests the invoice checks: the § 14 UStG completeness check, the plausibility checks of invoice
 * and item amounts, and the tax breakdown by rate. Each check returns a bool and appends messages
 * to an ArrayList. The tests compare these messages word for word and in order, so changing a text
 * or its order breaks them.
 */
using System.Collections;
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class CheckTests
	{
		[Fact]
		public void UStG14CheckPassesACompleteInvoice()
		{
			ArrayList log = new ArrayList();

			// A complete invoice passes and logs nothing at all.
			Assert.True(Invoices.Complete().Is_UStG14_Verified(log));
			Assert.Empty(log);
		}

		[Fact]
		public void UStG14CheckLogsWhatIsMissing()
		{
			ArrayList log = new ArrayList();
			// An empty invoice logs, in this order: the supplier fields, the supplier tax number
			// as one string with an embedded newline, the recipient fields, the invoice number,
			// the missing items and the total tax amount.
			Assert.False(new OTInvoice().Is_UStG14_Verified(log));
			Assert.Equal(new object[] { "Lieferant/Rechnungssteller:", " *(Firmen-)Name", " *Straße", " *PLZ/Ort oder Postfach",
				"Lieferant/Rechnungssteller:\n *Steuernummer oder Umsatzsteuer-Identifikatiosnummer",
				"Rechnungsempfänger:", " *(Firmen-)Name", " *Straße", " *PLZ/Ort oder Postfach", "Rechnungsnummer",
				"Artikel:", " *Keine Artikel/Rechnungspositionen vorhanden", "Gesamtsteuerbetrag" }, log.ToArray());

			OTInvoice invoice = Invoices.Complete();
			invoice.SupplierParty.VatId = null;
			invoice.InvoiceParty.Street = null;
			invoice.InvoiceParty.City = null;
			// With a postal box set and the zip still present, the zip/city-or-box line is no
			// longer logged; the missing street still is.
			invoice.InvoiceParty.ZipBox = "12 34 56";
			// Item index 1 is reported as "Position 2", so positions are counted from 1.
			invoice.GetInvoiceItem(1).DescriptionShort = null;
			log.Clear();

			Assert.False(invoice.Is_UStG14_Verified(log));
			Assert.Equal(new object[] { "Lieferant/Rechnungssteller:\n *Steuernummer oder Umsatzsteuer-Identifikatiosnummer",
				"Rechnungsempfänger:", " *Straße", "Artikel:", " *Bei Position 2:", "   -Bezeichnung" }, log.ToArray());
		}

		[Fact]
		public void PlausibilityCheckPassesMatchingAmounts()
		{
			OTInvoice invoice = Invoices.Complete();

			Assert.True(invoice.PlausibilityCheckVerified(new ArrayList()));
			Assert.True(invoice.GetInvoiceItem(0).PlausibilityCheckVerified(new ArrayList()));
		}

		[Fact]
		public void PlausibilityCheckLogsAmountsThatDoNotAddUp()
		{
			OTInvoice invoice = Invoices.Complete();
			// Each change breaks one rule: 3 items claimed against 2, total 35.03 against 35.00,
			// total tax 4.95 against 4.85, and item tax 3.90 against 2 × 10.00 × 0.19 = 3.80. Item
			// findings are logged before the summary findings.
			invoice.TotalItemNum = 3;
			invoice.TotalAmount = 35.03;
			invoice.TotalTaxAmount = 4.95;
			OTInvoiceItem item = invoice.GetInvoiceItem(0);
			item.TaxAmount = 3.90;
			ArrayList log = new ArrayList();

			Assert.False(invoice.PlausibilityCheckVerified(log));
			Assert.Equal(new object[] { "Plausibility Check:\n===================\n",
				"  -Invoice item 1: saved tax amount does not equal calculated tax amount.",
				"  -Saved number of invoice items does not equal actual number of invoice items.",
				"  -Saved total tax amount does not equal calculated total tax amount.",
				"  -Saved total amount does not equal calculated total amount." }, log.ToArray());

			log.Clear();
			// Checked alone, the item logs its own header and words the message differently.
			Assert.False(item.PlausibilityCheckVerified(log));
			Assert.Equal(new object[] { "PlausibilityCheck for invoice item(1): ",
				"  -Saved tax amount does not equal calculated tax amount." }, log.ToArray());

			log.Clear();
			Assert.False(new OTInvoice().PlausibilityCheckVerified(log));
			// Without items or a summary the item count cannot be checked; the message follows the
			// header at index 1.
			Assert.StartsWith("  -Could not check total item number", (string)log[1]);
		}

		[Fact]
		public void PlausibilityCheckPricesPerPriceQuantity()
		{
			// PriceQuantity defaults to 1. With 10, the line amount is 25 × 12.00 / 10 = 30.00 and
			// the tax is 30.00 × 0.19 = 5.70, so the check passes.
			Assert.Equal(1, new OTInvoiceItem().PriceQuantity);
			OTInvoiceItem item = Invoices.Item("1", 25, 12.00, 0.19);
			item.PriceLineAmount = 30.00;
			item.TaxAmount = 5.70;
			item.PriceQuantity = 10;
			Assert.True(item.PlausibilityCheckVerified(new ArrayList()));

			// Zero is logged as invalid instead of being used as a divisor.
			item.PriceQuantity = 0;
			ArrayList log = new ArrayList();
			Assert.False(item.PlausibilityCheckVerified(log));
			Assert.Contains("  -PriceQuantity <= 0", log.ToArray());
		}

		[Fact]
		public void TaxBreakdownSumsTaxAmountsByTaxRate()
		{
			OTInvoice invoice = Invoices.Complete();
			// The third item adds 1 × 10.00 × 0.19 = 1.90 at 19 %, so that key sums to 3.80 + 1.90
			// = 5.70, while 7 % holds only 3 × 5.00 × 0.07 = 1.05.
			invoice.AddInvoiceItem(Invoices.Item("3", 1, 10.00, 0.19));

			Assert.True(invoice.GenerateTaxKeyBreakdown());
			ArrayList keys = invoice.GetTaxKeys();
			keys.Sort();
			Assert.Equal(new object[] { "0.07", "0.19" }, keys.ToArray());
			Assert.Equal(5.70, invoice.GetTaxAmountByTaxKey(0.19), 6);
			Assert.Equal(1.05, invoice.GetTaxAmountByTaxKey("0.07"), 6);
			// Keys are the rates as strings; lookup takes a double or a string, and an unknown
			// rate gives 0.
			Assert.Equal(0, invoice.GetTaxAmountByTaxKey(0.16));
		}

		[Fact]
		public void TaxBreakdownIsNotWrittenForAnIncompleteInvoice()
		{
			OTInvoice invoice = Invoices.Complete();
			// Without an invoice id the breakdown is refused and no keys are stored.
			invoice.InvoiceId = null;

			Assert.False(invoice.GenerateTaxKeyBreakdown());
			Assert.Empty(invoice.GetTaxKeys());
		}

		[Fact]
		public void TaxKeyAmountCollectionSumsAmountsOfOneKey()
		{
			TaxKeyAmountCollection amounts = new TaxKeyAmountCollection();
			amounts.Add(19.0, 10.5);
			amounts.Add(19.0, 4.5);
			amounts.Add(7.0, 1.0);

			Assert.Equal(2, amounts.TaxKeys.Count);
			Assert.Equal(15.0, amounts.GetTaxAmount(19.0));
			// Amounts for a repeated key add up (10.5 + 4.5 = 15.0); an unknown key gives -42
			// here, unlike the invoice lookup, which gives 0.
			Assert.Equal(-42, amounts.GetTaxAmount(16.0));
		}
	}
}
