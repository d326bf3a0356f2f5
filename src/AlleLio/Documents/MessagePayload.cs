/*
 * Holds an XML document together with the file path it is read from and written to. The default
 * constructor picks a fresh GUID-named .xml path under the user's application data folder, and
 * every other constructor chains to it before replacing the document or the path. Load and Save
 * use whatever FileName holds when they are called. The overloads that take a name set FileName
 * first and turn any exception into false.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace AlleLio.Documents
{
	[ClassInterface(ClassInterfaceType.None)]
	public class MessagePayload : IMessagePayload
	{
		/// <summary>
		/// Creates a new MessagePayload
		/// </summary>
		public MessagePayload()
		{
			FileName = Application.UserAppDataPath + "\\" + System.Guid.NewGuid() + ".xml";
		}

		public MessagePayload(XmlDocument document) : this()
		{
			i_XmlDoc = document;
		}

		public MessagePayload(XmlNode node) : this()
		{
			i_XmlDoc.InnerXml = node.OuterXml;
		}

		public MessagePayload(string fileName, bool createNew) : this()
		{
			i_FileName = fileName;

			// With createNew false, errors from Load propagate out of the constructor.
			if (!createNew)
				Load();
		}

		protected XmlDocument i_XmlDoc = new XmlDocument();
		protected string i_FileName;

		public string FileName
		{
			get { return i_FileName; }
			set { i_FileName = value; }
		}

		public XmlDocument Content
		{
			get { return i_XmlDoc; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("Content");

				i_XmlDoc = value;
			}
		}

		public virtual string XmlContent
		{ 
			get { return i_XmlDoc.OuterXml; }
			set
			{
				XmlDocument doc = new XmlDocument();
				// Parsing into a separate document first means malformed XML throws before Content
				// is touched, so the old document stays in place.
				doc.LoadXml(value);
				Content = doc;
			}
		}

		public virtual void Load()
		{
			// reinitiate if i_xmlDoc is null.
			if (i_XmlDoc == null)
				i_XmlDoc = new XmlDocument();

			XmlTextReader reader = new XmlTextReader(FileName);
			try
			{
				// A null resolver stops the reader from fetching external DTDs or entities that
				// the file references.
				reader.XmlResolver = null;
				i_XmlDoc.Load(reader);
			}
			finally
			{
				reader.Close();
			}
		}

		public virtual bool Load(string fileName)
		{
			try
			{
				// FileName is changed before loading, so it keeps the new path even when loading
				// fails and false is returned.
				FileName = fileName;
				Load();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public virtual void Save()
		{
			if (i_XmlDoc == null)
				throw new Exception("XmlDoc is null!");

			// The parameterless UTF8Encoding writes no byte-order mark.
			XmlTextWriter writer = new XmlTextWriter(FileName, new UTF8Encoding());
			try
			{
				i_XmlDoc.Save(writer);
			}
			finally
			{
				writer.Close();
			}
		}

		public virtual bool Save(string fileName)
		{
			try
			{
				FileName = fileName;
				Save();
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
