/*
 * Tests parties: a buyer with id, phone, public keys and a contact with two phones survives a
 * reload from XmlContent next to invoice and delivery parties. It also checks the single-party XML
 * from GetOuterXml and OTParty.Create, replacing the underlying object through Party, and the
 * pairing rules.
 */
using System;
using System.Xml;
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class PartyTests
	{
		[Fact]
		public void PartiesWithAddressPhoneKeysAndContactsSurviveARoundTrip()
		{
			OTParty buyer = Invoices.Party("Einkauf GmbH", "DE999");
			buyer.PartyId = "4711";
			buyer.PartyIdType = "buyer_specific";
			buyer.Phone = "030 123";
			// "MOBILE" is read back as "mobile".
			buyer.PhoneType = "MOBILE";
			buyer.SetPublicKey(new string[] { "PGP" }, new string[] { "KEY-1" });
			OTContact contact = new OTContact();
			contact.ContactName = "Frau Meier";
			contact.Email = "meier@example.org";
			contact.SetPhone(new string[] { "office", "private" }, new string[] { "030 1", "030 2" });
			buyer.AddContact(contact);

			OTInvoice invoice = Invoices.Complete();
			invoice.BuyerParty = buyer;
			invoice.DeliveryParty = Invoices.Party("Lager Nord", null);
			OTInvoice loaded = new OTInvoice(invoice.XmlContent);

			Assert.Equal("Beispiel AG", loaded.InvoiceParty.Name);
			Assert.Equal("Lager Nord", loaded.DeliveryParty.Name);
			OTParty party = loaded.BuyerParty;
			Assert.Equal("4711", party.PartyId);
			Assert.Equal("buyer_specific", party.PartyIdType);
			Assert.Equal("030 123", party.Phone);
			Assert.Equal("mobile", party.PhoneType);
			// A party without a phone type reads null.
			Assert.Null(loaded.InvoiceParty.PhoneType);
			string[] keyType, keyValue, phoneType, phoneNumber;
			party.GetPublicKey(out keyType, out keyValue);
			Assert.Equal(new string[] { "KEY-1" }, keyValue);
			Assert.Equal(1, party.GetContactCount());
			Assert.Equal("meier@example.org", party.GetContact(0).Email);
			party.GetContact(0).GetPhone(out phoneType, out phoneNumber);
			Assert.Equal(new string[] { "office", "private" }, phoneType);
			Assert.Equal(new string[] { "030 1", "030 2" }, phoneNumber);
			// An index past the last contact gives null instead of throwing.
			Assert.Null(party.GetContact(1));

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(party.GetOuterXml());
			// GetOuterXml gives only the party element, which Create turns back into a schema
			// object.
			Assert.Equal("Einkauf GmbH", OTParty.Create(doc.DocumentElement).ADDRESS.NAME);

			OTParty moved = new OTParty();
			moved.AddContact(new OTContact());
			// Assigning Party replaces the underlying object and drops the contact added before,
			// so the count of 2 is the copied contact plus the one added after.
			moved.Party = party.Party;
			moved.AddContact(new OTContact());
			Assert.Equal(2, moved.GetContactCount());
			Assert.Equal("meier@example.org", moved.GetContact(0).Email);
		}

		[Fact]
		public void PhonesAndKeysMustPairUp()
		{
			OTContact contact = new OTContact();
			Assert.ThrowsAny<Exception>(() => contact.SetPhone(new string[] { "office" }, new string[0]));
			// "fax" is not an accepted phone type and throws ArgumentException.
			Assert.ThrowsAny<ArgumentException>(() => contact.SetPhone(new string[] { "fax" }, new string[] { "1" }));
			Assert.ThrowsAny<Exception>(() => new OTParty().SetPublicKey(new string[] { "PGP" }, new string[0]));
		}
	}
}
