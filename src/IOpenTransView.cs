namespace AlleLio.Documents.Invoice.OpenTrans {
	/// <summary>
	/// Summary description for IOpenTransView.
	/// </summary>
	public interface IOpenTransView {
		/// <summary>
		/// The OpenTrans XML structure
		/// </summary>
		string OpenTransXml { get; set; }
	}
}
