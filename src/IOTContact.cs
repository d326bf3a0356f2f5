namespace AlleLio.Documents.Invoice.OpenTrans {
	#region IOTContact

	/// <summary>
	/// Interface for the 'OpenTransPIF::required::ctypContact':
	/// Complete contact details for a person or a contact office.
	/// The structure of also external specifications should not be changes, 
	/// only sub-currency and operating rules are allowed to be defined. 
	/// If required also 'address' and 'partner' components can be used.
	/// </summary>
	public interface IOTContact {

		/// <member>OpenTransPIF.required.PERSONAL_CONT.NAME</member>
		/// <summary>
		/// The contact name is either the surname and concatenation of first name first name 
		/// of a physical person or the name of a contact office.
		/// </summary>
		string ContactName { get; set; }

		/// <member>OpenTransPIF.required.ctypContact</member>
		/// <summary>
		/// Sets the type of phone number and the phone number itself. Only type 'other' can be
		/// defined by any function.
		/// </summary>
		void SetPhone( string[] phoneType, string[] phoneNumber );

		/// <summary>
		/// Reads back the phone entries as two parallel arrays: phoneType[i] belongs to
		/// phoneNumber[i]. Type names correspond to the PHONEType members office, mobile, private
		/// and other.
		/// </summary>
		void GetPhone( out string[] phoneType, out string[] phoneNumber );

		/// <member>OpenTransPIF.required.ctypContact</member>
		string Fax { get; set; }

		/// <member>OpenTransPIF.required.INTERNET</member>
		string Email { get; set; }

		/// <member>OpenTransPIF.required.INTERNET</member>
		string Url { get; set; }

		/// 
		/// <member>OpenTransPIF.required.ctypContact</member>
		/// <summary>
		/// Sets the type of Public Key and the Key itself. Only type 'other' can be
		/// defined by any function.
		/// </summary>
		void SetPublicKey( string[] keyType, string[] keyValue );

		/// <summary>
		/// Reads back the public keys as two parallel arrays: keyType[i] belongs to keyValue[i].
		/// </summary>
		void GetPublicKey( out string[] keyType, out string[] keyValue );

	}	//	interface IOTContact

	#endregion IOTContact
}
