#region directives


#endregion directives

namespace AlleLio.Documents {
	#region IMessagePayload

	/// <summary>
	/// The basic interface all payload implementations have to implement
	/// (e.g. Invoice/VoB).
	///
	/// A payload object manages two XML structures - the loaded XML structure
	/// can be accessed via a DOM tree and the DOM tree can be transformed into
	/// another XML structure via (an interchangable) AXParser (AssemblerX) object.
	/// </summary>
	public interface IMessagePayload {

		/// <summary>
		/// The raw payload XML data (as a string)
		/// </summary>
		string XmlContent { get; set; }

		/// <summary>
		/// Read XML data from the specified file and build an XDocument object
		/// (also this method creates an XDocument object if the default XML content
		/// is used). Note: this method sets the DataReadFileName property.
		/// </summary>
		/// <param name="fileName">the XML file name</param>
		/// <returns name="bool">
		/// <c>true</c> if the data could be read successfully,
		/// otherwise <c>false</c> (GetLastError() can then be used to get
		/// more information)
		/// </returns>
		bool Load(string fileName);

		/// <summary>
		/// Writes the XML data into a file. Note: this method sets the DataSaveFileName
		/// property.
		/// </summary>
		/// <param name="fileName">the XML file name</param>
		/// <returns name="bool">
		/// <c>true</c> if the data could be written successfully,
		/// otherwise <c>false</c> (GetLastError() can then be used to get
		/// more information)
		/// </returns>
		bool Save(string fileName);
	}

	#endregion IMessagePayload
}
