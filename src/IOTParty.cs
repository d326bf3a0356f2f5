using AlleLio.Documents.Invoice.OpenTrans.Schema;

namespace AlleLio.Documents.Invoice.OpenTrans {
	#region IOTParty

	/// <summary>
	/// General Interface for the 'OpenTransPIF.required.PARTY_STRUCTURE':
	/// It's the Interface to access to the complete company/person details of the supplier,
	/// invoicee, invoice party, shipment party, character parties and beneficiary  
	/// as well as the single sending equivalents of the partner.
	/// </summary>
	public interface IOTParty {

		#region PARTY_STRUCTURE::Company/Person Identifier

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.PARTY_ID</member>
		string PartyId { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.PARTY_ID</member>
		string PartyIdType { get; set; }

		#endregion PARTY_STRUCTURE::Company/Person Identifier
		#region Business entity name
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Name { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Name2 { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Name3 { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Department { get; set; }

		#endregion Business entity name
		#region Street address related unabbreviated addresses

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Street { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Zip { get; set; }
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string BoxNo { get; set; }
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string ZipBox { get; set; }
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string City { get; set; }
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string State { get; set; }
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		string Country { get; set; }

		#endregion Street address related unabbreviated addresses
		#region fiscal identification
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?</member>
		/// <summary>
		/// The VAT ID is essential when transferring goods or fee services between E.U. states. 
		/// This information required according to 14 (4) UStG. 
		/// For the formatting of the ID see Code 4219 and 1055. 
		/// </summary>
		string VatId { get; set; }
		#endregion fiscal identification
		#region Communication

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.COMMUNICATION</member>
		string Phone { get; set; }
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.COMMUNICATION</member>
		string PhoneType { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.COMMUNICATION</member>
		string Fax { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.INTERNET</member>
		string Email { get; set; }

		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.INTERNET</member>
		string Url { get; set; }

		/// <summary>
		/// keyType[i] is paired with keyValue[i].
		/// </summary>
		void SetPublicKey(string[] keyType, string[] keyValue);

		/// <summary>
		/// Returns the keys as the same parallel arrays that SetPublicKey accepts.
		/// </summary>
		void GetPublicKey(out string[] keyType, out string[] keyValue);

		#endregion Communication

		#region 'Persons to be contacted within the organisation'
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.PERSONAL_CONT</member>
		/// <summary>
		/// Gets a specific regional contact controlled by its index number.
		/// </summary>
		/// <param name="index">index within contact list having values in the interval [0,GetContactCount()]</param>
		OTContact GetContact(int index);
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.PERSONAL_CONT</member>
		/// <summary>
		/// Adds a regional to the list of regional contacts.
		/// </summary>
		/// <param name="contact">Another regional contact</param>
		void AddContact(OTContact contact);
		/// <member>OpenTransPIF.required.PARTY_STRUCTURE.?.PERSONAL_CONT</member>
		/// <summary>
		/// Returns the number of contacts stored in the party.
		/// </summary>
		int GetContactCount();

		#endregion 'Persons to be contacted within the organisation'
	}	//	interface IOTParty

	#endregion IOTParty
}
