/*
 * Converts an allowance (amount, rate, expiry date and comment) to and from a small namespaced XML
 * document. Reading tolerates missing or unparsable elements by falling back to defaults. Writing
 * rebuilds the document from the public fields on every call.
 */
using System;
using System.Globalization;
using System.Xml;

namespace AlleLio.Documents.Invoice.OpenTrans
{
	public class OTAllowance
	{
		public double		Amount;
		public double		Rate;
		public DateTime		Expiry			= DateTime.MinValue;
		public string		Comment			= "";
		private XmlDocument i_AllowanceDocument;
		/// <summary>
		/// The English number format keeps the decimal separator a period whatever the current
		/// culture, so 12.5 is written and read as "12.5".
		/// </summary>
		private NumberFormatInfo nfi = CultureInfo.CreateSpecificCulture("en").NumberFormat;

		public OTAllowance()
		{
		}

		public OTAllowance(double amount, double rate, DateTime expiry, string comment)
		{
			Amount = amount;
			Rate = rate;
			Expiry = expiry;
			Comment = comment;
		}

		public OTAllowance(XmlDocument doc)
		{
			XmlNamespaceManager mgr = new XmlNamespaceManager(doc.NameTable);
			mgr.AddNamespace("ns1", "http://schemas.allelio.com/XiAllowance");

			// Each field is read in its own try block, so one missing or bad element resets only
			// that field to its default.
			try { Amount = Convert.ToDouble(doc.SelectSingleNode("//ns1:AllowanceAmount", mgr).InnerText, nfi); }
			catch { Amount = 0; }

			try { Rate = Convert.ToDouble(doc.SelectSingleNode("//ns1:AllowanceRate", mgr).InnerText, nfi); }
			catch { Rate = 0; }

			// The date is parsed with the current culture, unlike the numbers, which use nfi.
			try { Expiry = Convert.ToDateTime(doc.SelectSingleNode("//ns1:AllowanceExpire", mgr).InnerText); }
			catch { Expiry = DateTime.MinValue; }

			try { Comment = doc.SelectSingleNode("//ns1:Comment", mgr).InnerText; }
			catch { Comment = ""; }
		}

		public string GetOuterXml()
		{
			this.UpdateXml();
			return i_AllowanceDocument.OuterXml;
		}
		
		private void UpdateXml()
		{
			string nsurl = "http://schemas.allelio.com/XiAllowance";
			// A fresh document on each call means GetOuterXml always reflects the current field
			// values.
			i_AllowanceDocument = new XmlDocument();
			
			XmlNode AllowanceNode = i_AllowanceDocument.CreateElement("Allowance", nsurl);

			XmlNode AllowanceAmountNode = i_AllowanceDocument.CreateElement("AllowanceAmount", nsurl);
			AllowanceAmountNode.AppendChild(i_AllowanceDocument.CreateTextNode(Amount.ToString(nfi)));
			AllowanceNode.AppendChild(AllowanceAmountNode);

			AllowanceAmountNode = i_AllowanceDocument.CreateElement("AllowanceRate", nsurl);
			AllowanceAmountNode.AppendChild(i_AllowanceDocument.CreateTextNode(Rate.ToString(nfi)));
			AllowanceNode.AppendChild(AllowanceAmountNode);

			AllowanceAmountNode = i_AllowanceDocument.CreateElement("AllowanceExpire", nsurl);
			// The default DateTime.MinValue is written as "0001-01-01".
			AllowanceAmountNode.AppendChild(i_AllowanceDocument.CreateTextNode(Expiry.ToString("yyyy-MM-dd")));
			AllowanceNode.AppendChild(AllowanceAmountNode);

			AllowanceAmountNode = i_AllowanceDocument.CreateElement("Comment", nsurl);
			AllowanceAmountNode.AppendChild(i_AllowanceDocument.CreateTextNode(Comment));
			AllowanceNode.AppendChild(AllowanceAmountNode);

			i_AllowanceDocument.AppendChild(AllowanceNode);
		}
	}
}
