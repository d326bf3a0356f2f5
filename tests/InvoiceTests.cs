/*
 * Tests saving to and loading from openTRANS 1.0 XML. One test checks which elements Save writes;
 * the others check the several routes that load the same content, the refusal of other roots and
 * namespace versions, the payment type kept with the invoice, and the allowance round trip.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class InvoiceTests
	{
		[Fact]
		public void SaveWritesHeaderOrderHistoryPaymentAndSummary()
		{
			OTInvoice invoice = Invoices.Complete();
			invoice.OrderId = "B-7";
			invoice.OrderDate = new DateTime(2026, 11, 30);
			// SetAgreement takes parallel arrays; null is passed for those that are not needed,
			// here line ids and end dates.
			invoice.SetAgreement(new string[] { "frame" }, new string[] { "A-1" }, null, new DateTime[] { new DateTime(2026, 1, 1) }, null);
			invoice.SetAccountPayment("Muster Handel GmbH", "Musterbank", "DE", "10010010", "123", "30 Tage", "UNECE");
			string file = Invoices.TempFile();

			Assert.True(invoice.Save(file));

			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			// All elements are in the openTRANS 1.0 namespace, so XPath needs a prefix bound to
			// it.
			ns.AddNamespace("ot", "http://www.opentrans.org/XMLSchema/1.0");
			Assert.Equal("R-1", doc.SelectSingleNode("/ot:INVOICE/ot:INVOICE_HEADER/ot:INVOICE_INFO/ot:INVOICE_ID", ns).InnerText);
			// Dates are written as year-month-day without a time.
			Assert.Equal("2026-11-30", doc.SelectSingleNode("//ot:ORDER_HISTORY/ot:ORDER_DATE", ns).InnerText);
			Assert.Equal("A-1", doc.SelectSingleNode("//ot:ORDER_HISTORY/ot:AGREEMENT/ot:AGREEMENT_ID", ns).InnerText);
			// The payment term type "UNECE" is written in lower case.
			Assert.Equal("unece", doc.SelectSingleNode("//ot:PAYMENT/ot:ACCOUNT/ot:PAYMENT_TERM/@type", ns).Value);
			Assert.Equal("2", doc.SelectSingleNode("//ot:INVOICE_SUMMARY/ot:TOTAL_ITEM_NUM", ns).InnerText);
			Assert.Equal(2, doc.SelectNodes("//ot:INVOICE_ITEM_LIST/ot:INVOICE_ITEM", ns).Count);
			// XmlContent gives the serialized invoice as a string.
			Assert.Contains("B-7", invoice.XmlContent);
			File.Delete(file);
		}

		[Fact]
		public void LoadReadsFromFileStringDocumentAndPayload()
		{
			OTInvoice saved = Invoices.Complete();
			string file = Invoices.TempFile();
			Assert.True(saved.Save(file));
			XmlDocument doc = new XmlDocument();
			doc.Load(file);

			OTInvoice fromFile = new OTInvoice();
			Assert.True(fromFile.Load(file));
			OTInvoice fromXml = new OTInvoice();
			fromXml.LoadXml(saved.XmlContent);
			OTInvoice fromDocument = new OTInvoice();
			fromDocument.Load(doc);

			// Six routes must give the same values: Load from a file, the string constructor,
			// LoadXml, Load from an XmlDocument, the MessagePayload constructor and the file
			// constructor with a flag.
			foreach (OTInvoice invoice in new OTInvoice[] { fromFile, new OTInvoice(saved.XmlContent), fromXml, fromDocument,
				new OTInvoice(new MessagePayload(file, false)), new OTInvoice(file, false) })
			{
				Assert.Equal("R-1", invoice.InvoiceId);
				Assert.Equal("Muster Handel GmbH", invoice.SupplierParty.Name);
				Assert.Equal(2, invoice.GetInvoiceItemCount());
				Assert.Equal(35.00, invoice.TotalAmount);
			}
			File.Delete(file);
		}

		[Fact]
		public void ForeignOrMissingDocumentsAreRefused()
		{
			string file = Invoices.TempFile();
			File.WriteAllText(file, "<ORDER xmlns='http://www.opentrans.org/XMLSchema/1.0'/>");
			string file21 = Invoices.TempFile();
			File.WriteAllText(file21, "<INVOICE xmlns='http://www.opentrans.org/XMLSchema/2.1'/>");

			// Load returns false for another root element, the 2.1 namespace or a missing file.
			Assert.False(new OTInvoice().Load(file));
			Assert.False(new OTInvoice().Load(file21));
			Assert.False(new OTInvoice().Load(Invoices.TempFile()));
			// The string constructor throws NotSupportedException for foreign content instead of
			// returning a flag.
			Assert.Throws<NotSupportedException>(() => new OTInvoice("<INVOICE xmlns='urn:other'/>"));
			Assert.Throws<NotSupportedException>(() => new OTInvoice("<INVOICE xmlns='http://www.opentrans.org/XMLSchema/2.1'/>"));
			File.Delete(file);
			File.Delete(file21);
		}

		[Fact]
		public void PaymentTypeNamesTheStoredPayment()
		{
			OTInvoice invoice = new OTInvoice();
			// With no payment set the type is "NOTHING".
			Assert.Equal("NOTHING", invoice.GetPaymentType());

			invoice.SetCashPayment("sofort", "Other");
			Assert.Equal("CASH", invoice.GetPaymentType());
			// The card payment replaces the cash payment, and its type survives a reload from
			// XmlContent.
			invoice.SetCardPayment("4111", "A1", "R1", new DateTime(2028, 1, 31), "VISA", null, "M. Muster");
			Assert.Equal("CARD", new OTInvoice(invoice.XmlContent).GetPaymentType());
		}

		[Fact]
		public void AllowanceIsKeptWithTheInvoice()
		{
			OTInvoice invoice = Invoices.Complete();
			// An invoice without an allowance still returns an object, with Amount 0.
			Assert.Equal(0, invoice.Allowance.Amount);

			invoice.Allowance = new OTAllowance(10.5, 0.03, new DateTime(2027, 1, 15), "Skonto");
			// All four allowance values come back after a reload from XmlContent.
			OTAllowance allowance = new OTInvoice(invoice.XmlContent).Allowance;

			Assert.Equal(10.5, allowance.Amount);
			Assert.Equal(0.03, allowance.Rate);
			Assert.Equal(new DateTime(2027, 1, 15), allowance.Expiry);
			Assert.Equal("Skonto", allowance.Comment);
		}
	}
}
