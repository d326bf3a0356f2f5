/*
 * Tests the unit-code mapping: the default unit C62, upper-case storing of codes, the symbol
 * lookup, and descriptions chosen by the current culture with English for others. It also checks
 * that every dtPUNIT name has a complete mapping entry and that unknown codes are refused.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Xml;
using AlleLio.Documents.Invoice.OpenTrans.Schema;
using Xunit;

namespace AlleLio.Documents.Invoice.OpenTrans.Tests
{
	public class MappingsTests
	{
		[Fact]
		public void UnitCodesGiveSymbolAndDescription()
		{
			OTInvoiceItem item = new OTInvoiceItem();
			Assert.Equal("C62", item.OrderUnit);
			// The code is stored in upper case, "kgm" becoming "KGM".
			item.OrderUnit = "kgm";

			Assert.Equal("KGM", item.OrderUnit);
			Assert.Equal("kg", Mappings.GetUnitSymbol(item.OrderUnit));
			// The thread culture is saved and restored in finally so other tests keep their
			// culture.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				Assert.Equal("Kilogramm", Mappings.GetUnitDescription("KGM"));
				// There is no French description, so fr-FR gets the English one.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
				Assert.Equal("kilogram", Mappings.GetUnitDescription("KGM"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void MappingHoldsEveryUnitCode()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Mappings.PunitMappingString);

			foreach (string code in Enum.GetNames(typeof(dtPUNIT)))
			{
				// Each enum name needs a Set with that Punit, a non-empty Symbol, and English and
				// German descriptions.
				XmlNode set = doc.SelectSingleNode("//Set[Punit='" + code + "']");
				Assert.NotNull(set);
				Assert.NotEmpty(set.SelectSingleNode("Symbol").InnerText);
				Assert.NotNull(set.SelectSingleNode("Description[@lang='en']"));
				Assert.NotNull(set.SelectSingleNode("Description[@lang='de']"));
			}
		}

		[Fact]
		public void UnknownUnitCodesAreRefused()
		{
			Assert.Throws<ArgumentException>(() => Mappings.GetUnitSymbol("XYZ"));
			Assert.Throws<ArgumentException>(() => new OTInvoiceItem().OrderUnit = "XYZ");
		}
	}
}
