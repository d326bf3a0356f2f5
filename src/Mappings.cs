/*
 * Maps UN/ECE unit codes to symbols and localized descriptions, using an XML table embedded as an
 * assembly resource. Every lookup reloads the resource and searches for the Set element whose
 * Punit child equals the code.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace AlleLio.Documents.Invoice.OpenTrans
{
	/// <summary>
	/// This class holds the mapping methods, e.g. UN/ECE code to Unit Symbols
	/// </summary>

	public class Mappings
	{
		public static string PunitMappingString
		{
			get
			{
				XmlDocument doc = new XmlDocument();

				using (Stream resStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AlveTra.Mappings.PUnitMapping.xml"))
				{
					doc.Load(resStream);
				}

				return doc.InnerXml;
			}
		}

		public static string GetUnitSymbol(string code)
		{
			return GetCodeNode(code).SelectSingleNode("Symbol").InnerText;
		}

		public static string GetUnitDescription(string code)
		{
			XmlNode node = GetCodeNode(code);

			string langs = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			// The invariant culture reports an empty two-letter name, so that case is treated as
			// English.
			if (langs.Equals(""))
				langs = "en";
			XmlNode desc = node.SelectSingleNode("Description[@lang='" + langs + "']");

			// Falls back to the English description when none exists for the current language.
			if (desc == null)
				desc = node.SelectSingleNode("Description[@lang='en']");

			return desc.InnerText;
		}

		private static XmlNode GetCodeNode(string code)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Mappings.PunitMappingString);

			XmlNode node = doc.SelectSingleNode("//Set[Punit='"+code+"']");
			// Unknown codes throw ArgumentException rather than returning null.
			if (node == null)
				throw new ArgumentException("UN/ECE Code '"+code+"' nicht im Mapping vorhanden.");

			return node;
		}
	}
}
