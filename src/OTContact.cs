/*
 * Wraps a generated CONTACT object and exposes its fields as simple properties and parallel string
 * arrays. Phones and public keys go in as two arrays of equal size and lower bound, matched by
 * position. They come back out the same way as zero-based arrays. The wrapper always holds a
 * CONTACT and substitutes an empty one when none is given.
 */
using System;
using System.Runtime.InteropServices;
using AlleLio.Documents.Invoice.OpenTrans.Schema;

namespace AlleLio.Documents.Invoice.OpenTrans
{
	/// <summary>
	/// OpenTrans Contact class
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("27D23B29-586A-4023-9D61-6E60FC66F9C5")]
	public class OTContact : IOTContact
	{
		/// <summary>
		/// Never null, because both constructors ensure an instance.
		/// </summary>
		private CONTACT i_Contact;

		public CONTACT Contact
		{
			get
			{
				return i_Contact;
			}
		}

		public OTContact()
		{
			i_Contact = new CONTACT();
		}

		/// <summary>
		/// The passed object is kept as is, so changes made through this wrapper are visible to the
		/// caller who supplied it.
		/// </summary>
		public OTContact(CONTACT contact)
		{
			if (contact == null)
				i_Contact = new CONTACT();
			else
				i_Contact = contact;
		}

		public string ContactName
		{
			get { return i_Contact.CONTACT_NAME; }
			set { i_Contact.CONTACT_NAME = value; }
		}

		public void SetPhone(string[] phoneType, string[] phoneNumber)
		{
			// check arrays
			if ((phoneType.GetLength(0) != phoneNumber.GetLength(0)) ||
				(phoneType.GetLowerBound(0) != phoneNumber.GetLowerBound(0)))
				throw new Exception("The arrays phoneNumber and phoneType must have the same lower bounds and the same size");

			// initiate PHONE[]
			PHONE[] phones = new PHONE[phoneType.GetLength(0)];

			//in arrays are no zero-base indexes allowed, therfore +i
			int index = phoneType.GetLowerBound(0);

			for (int i = 0; i < phoneType.GetLength(0); i++)
			{
				phones[i] = new PHONE();
				// Type names are matched case-insensitively; an unknown name throws and leaves
				// the stored phones as they were.
				phones[i].type = (PHONEType) Enum.Parse(typeof(PHONEType), phoneType[i+index], true);
				phones[i].Value = phoneNumber[i+index];
			}
			i_Contact.PHONE = phones;
		}
		
		public void GetPhone(out string[] phoneType, out string[] phoneNumber)
		{
			// Callers get empty arrays, not null, when no phones are stored.
			phoneType   = new string[0];
			phoneNumber = new string[0];

			if (i_Contact.PHONE != null)
			{
				int items = i_Contact.PHONE.GetLength(0);
				phoneType   = new string[items];
				phoneNumber = new string[items];

				for (int i=0; i<items; i++)
				{
					// The enum member name is returned, so each value can be passed back into
					// SetPhone unchanged.
					phoneType[i]   = Enum.GetName(typeof(PHONEType),i_Contact.PHONE[i].type);
					phoneNumber[i] = i_Contact.PHONE[i].Value;
				}
			}
		}

		public string Fax
		{
			get { return i_Contact.FAX; }
			set { i_Contact.FAX = value; }
		}

		public string Email
		{
			get { return i_Contact.EMAIL; }
			set { i_Contact.EMAIL = value; }
		}

		public string Url
		{
			get { return i_Contact.URL; }
			set { i_Contact.URL = value; }
		}

		public void SetPublicKey(string[] keyType, string[] keyValue)
		{
			// check arrays
			if ((keyType.GetLength(0) != keyValue.GetLength(0)) ||
				(keyType.GetLowerBound(0) != keyValue.GetLowerBound(0)))
				throw new Exception("The arrays keyType and keyValue must have the same lower bounds and the same size");

			// Unlike SetPhone, the new array replaces the stored one before it is filled, and key
			// types are stored as given rather than parsed.
			i_Contact.PUBLIC_KEY = new PUBLIC_KEY[keyValue.GetLength(0)];
			//in arrays are no zero-base indexes allowed, therfore +i
			int index = keyValue.GetLowerBound(0);

			for (int i = 0; i < keyType.GetLength(0); i++)
			{
				i_Contact.PUBLIC_KEY[i] = new PUBLIC_KEY();
				i_Contact.PUBLIC_KEY[i].type = keyType[i+index];
				i_Contact.PUBLIC_KEY[i].Value = keyValue[i+index];
			}
		}

		public void GetPublicKey(out string[] keyType, out string[] keyValue)
		{
			// Callers get empty arrays, not null, when no keys are stored.
			keyType   = new string[0];
			keyValue = new string[0];

			if (i_Contact.PUBLIC_KEY != null)
			{
				int items = i_Contact.PUBLIC_KEY.GetLength(0);
				keyType   = new string[items];
				keyValue = new string[items];

				for (int i=0; i<items; i++)
				{
					keyType[i]   = i_Contact.PUBLIC_KEY[i].type;
					keyValue[i] = i_Contact.PUBLIC_KEY[i].Value;
				}
			}
		}
	}
}
