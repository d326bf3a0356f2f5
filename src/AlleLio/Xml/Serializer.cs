using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AlleLio.Xml
{
	/// <summary>
	/// Helpers around XmlSerializer.
	/// </summary>
	public class Serializer
	{
		/// <summary>
		/// Serializes the object with the given serializer and returns the XML of its root
		/// element, without an XML declaration.
		/// </summary>
		public static string GetOuterXml(object l_Object, XmlSerializer l_Serializer)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;

			StringWriter text = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(text, settings))
			{
				l_Serializer.Serialize(writer, l_Object);
			}
			return text.ToString();
		}
	}
}
