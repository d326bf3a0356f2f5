/*
 * Tests MessagePayload: XML set through XmlContent is saved to a file and read back through the
 * file constructor and through Load with the same outer XML. Missing or malformed files make Load
 * return false, while the constructor lets the XmlException through.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace AlleLio.Documents.Tests
{
	public class MessagePayloadTests
	{
		[Fact]
		public void PayloadIsSavedToAndLoadedFromAFile()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			MessagePayload payload = new MessagePayload();
			payload.XmlContent = "<order><id>7</id></order>";

			Assert.True(payload.Save(file));
			// The constructor with a file path and false reads the file directly.
			Assert.Equal("7", new MessagePayload(file, false).Content.SelectSingleNode("/order/id").InnerText);
			MessagePayload loaded = new MessagePayload();
			Assert.True(loaded.Load(file));
			Assert.Equal(payload.XmlContent, loaded.Content.DocumentElement.OuterXml);
			File.Delete(file);
		}

		[Fact]
		public void MissingOrBrokenFilesAreNotLoaded()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			MessagePayload payload = new MessagePayload();
			// A missing file and an unclosed element both make Load return false.
			Assert.False(payload.Load(file));
			File.WriteAllText(file, "<order>");
			Assert.False(payload.Load(file));
			// The constructor throws for the same broken file.
			Assert.Throws<XmlException>(() => new MessagePayload(file, false));
			File.Delete(file);
		}
	}
}
