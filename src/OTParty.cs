/*
 * Wraps an openTRANS PARTY schema object behind flat string properties. Each property hands a
 * dotted field path to Reflection.UniversalAccessor, which reads or writes the nested field. An
 * ArrayList of OTContact wrappers mirrors ADDRESS.CONTACT. The list is built from the PARTY at
 * construction or when Party is assigned. AddContact writes the whole list back into a new CONTACT
 * array. Edits made directly to Party.ADDRESS.CONTACT do not reach the list until Party is
 * assigned again. One lazily created XmlSerializer, shared by all instances and the static Create
 * methods, turns a PARTY into XML and back.
 */
namespace AlleLio.Documents.Invoice.OpenTrans
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;
  using System.Xml;
  using System.Xml.Serialization;
  using AlleLio.Documents.Invoice.OpenTrans.Schema;

  /// <summary>
  /// Summary description for Party.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [GuidAttribute("2708E32A-F946-48f6-9FD2-FC1955EB6BCD")]
  public class OTParty : IOTParty
  {
    /// <summary>
    /// The wrapped schema object that every accessor reads and writes. Both constructors make sure
    /// it is non-null.
    /// </summary>
    private PARTY i_Party;
    /// <summary>
    /// Holds OTContact wrappers in the same order as ADDRESS.CONTACT. CreateContactArrayList
    /// rebuilds it from the PARTY, and UpdateContacts pushes it back.
    /// </summary>
    private ArrayList i_Contacts;

    public OTParty()
    {
      // A fresh PARTY has no ADDRESS, so the contact list that follows starts empty.
      i_Party = new PARTY();
      CreateContactArrayList();
    }

    public OTParty(PARTY party)
    {
      // A null argument falls back to an empty PARTY, so later property calls can dereference
      // i_Party without checks.
      if (party != null)
      {
        i_Party = party;
      }
      else
      {
        i_Party = new PARTY();
      }
      CreateContactArrayList();
    }

    private void CreateContactArrayList()
    {
      // Throws away any earlier wrappers and wraps each CONTACT entry in order. A missing ADDRESS
      // or CONTACT array leaves the list empty.
      i_Contacts = new ArrayList();
      if (i_Party.ADDRESS != null)
      {
        if (i_Party.ADDRESS.CONTACT != null)
        {
          for (int i = 0; i < i_Party.ADDRESS.CONTACT.GetLength(0); i++)
          {
            i_Contacts.Add(new OTContact(i_Party.ADDRESS.CONTACT[i]));
          }
        }
      }
    }

    private void UpdateContacts()
    {
      // Creates ADDRESS on demand, because a PARTY built by the default constructor has none.
      if (i_Party.ADDRESS == null)
      {
        i_Party.ADDRESS = new ADDRESS();
      }
      // Replaces the CONTACT array as a whole, sized to the list. For example, three wrappers give
      // a three-element array, discarding whatever entries were there before.
      i_Party.ADDRESS.CONTACT = new CONTACT[i_Contacts.Count];
      for (int i = 0; i < i_Contacts.Count; i++)
      {
        i_Party.ADDRESS.CONTACT[i] = (i_Contacts[i] as OTContact).Contact;
      }
    }

    public PARTY Party
    {
      get
      {
        return i_Party;
      }
      // Setting a new PARTY rebuilds i_Contacts from its contacts.
      set
      {
        // The contact list must be rebuilt here; otherwise GetContact and GetContactCount would
        // keep describing the previous PARTY.
        i_Party = value;
        CreateContactArrayList();
      }
    }

    public string PartyId
    {
      get
      {
        // Each path property passes a dotted path of PARTY fields, such as "ADDRESS.ZIP" for
        // i_Party.ADDRESS.ZIP. The getter's "as string" turns any non-string result into null.
        return Reflection.UniversalAccessor.GetValue(i_Party, "PARTY_ID.Value") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "PARTY_ID.Value", value);
      }
    }

    public string PartyIdType
    {
      get
      {
        // Reads the type attribute of PARTY_ID, whereas PartyId reads its element text.
        return Reflection.UniversalAccessor.GetValue(i_Party, "PARTY_ID.type") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "PARTY_ID.type", value);
      }
    }

    public string Name
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.NAME") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.NAME", value);
      }
    }

    public string Name2
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.NAME2") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.NAME2", value);
      }
    }

    public string Name3
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.NAME3") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.NAME3", value);
      }
    }

    public string Department
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.DEPARTMENT") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.DEPARTMENT", value);
      }
    }

    public string Zip
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.ZIP") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.ZIP", value);
      }
    }

    public string City
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.CITY") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.CITY", value);
      }
    }

    public string BoxNo
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.BOXNO") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.BOXNO", value);
      }
    }

    public string ZipBox
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.ZIPBOX") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.ZIPBOX", value);
      }
    }

    public string Street
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.STREET") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.STREET", value);
      }
    }

    public string State
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.STATE") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.STATE", value);
      }
    }

    public string Country
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.COUNTRY") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.COUNTRY", value);
      }
    }

    public string VatId
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.VAT_ID") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.VAT_ID", value);
      }
    }

    public string Phone
    {
      get
      {
        // ADDRESS holds a single PHONE, and this path reaches its text content.
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.PHONE.Value") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.PHONE.Value", value);
      }
    }

    public string PhoneType
    {
      get
      {
        // PHONE.type is a PHONEType enum, so the getter returns the member's name through
        // Enum.GetName and keeps null as null. The setter passes the string on unchanged.
        object phoneType = Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.PHONE.type");
        return phoneType == null ? null : Enum.GetName(typeof(PHONEType), phoneType);
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.PHONE.type", value);
      }
    }

    public string Fax
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.FAX") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.FAX", value);
      }
    }

    public string Email
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.EMAIL") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.EMAIL", value);
      }
    }

    public string Url
    {
      get
      {
        return Reflection.UniversalAccessor.GetValue(i_Party, "ADDRESS.URL") as string;
      }
      set
      {
        Reflection.UniversalAccessor.SetValue(i_Party, "ADDRESS.URL", value);
      }
    }

    public void SetPublicKey(string[] keyType, string[] keyValue)
    {
      // Both arrays must have the same length and the same lower bound; otherwise this throws
      // before anything is changed.
      if (keyType.GetLength(0) != keyValue.GetLength(0) || keyType.GetLowerBound(0) != keyValue.GetLowerBound(0))
      {
        throw new Exception("The arrays keyType and keyValue must have the same lower bounds and the same size");
      }

      if (i_Party.ADDRESS == null)
      {
        i_Party.ADDRESS = new ADDRESS();
      }
      // All existing PUBLIC_KEY entries of the address are replaced, not appended to.
      i_Party.ADDRESS.PUBLIC_KEY = new PUBLIC_KEY[keyType.GetLength(0)];
      // The lower-bound offset lets arrays that do not start at 0 be copied into the zero-based
      // schema array. For example, with lb 1 and length 2, keyType[1] and keyType[2] go to
      // PUBLIC_KEY[0] and PUBLIC_KEY[1].
      int lb = keyType.GetLowerBound(0);

      for (int i = 0; i < keyType.GetLength(0); i++)
      {
        i_Party.ADDRESS.PUBLIC_KEY[i] = new PUBLIC_KEY();
        i_Party.ADDRESS.PUBLIC_KEY[i].type = keyType[i + lb];
        i_Party.ADDRESS.PUBLIC_KEY[i].Value = keyValue[i + lb];
      }
    }

    public void GetPublicKey(out string[] keyType, out string[] keyValue)
    {
      // The out arrays are never null: with no ADDRESS or no keys, the caller gets two empty
      // arrays.
      keyType = new string[0];
      keyValue = new string[0];
      if (i_Party.ADDRESS != null && i_Party.ADDRESS.PUBLIC_KEY != null)
      {
        // The returned arrays are zero-based and parallel, so entry i of keyType belongs to entry
        // i of keyValue.
        int count = i_Party.ADDRESS.PUBLIC_KEY.GetLength(0);
        keyType = new string[count];
        keyValue = new string[count];
        for (int i = 0; i < count; i++)
        {
          keyType[i] = i_Party.ADDRESS.PUBLIC_KEY[i].type;
          keyValue[i] = i_Party.ADDRESS.PUBLIC_KEY[i].Value;
        }
      }
    }

    public OTContact GetContact(int index)
    {
      object[] tmpArray = i_Contacts.ToArray();
      // An index at or beyond the contact count yields null instead of throwing.
      if (tmpArray.GetLength(0) > index)
      {
        return tmpArray[index] as OTContact;
      }
      return null;
    }

    public void AddContact(OTContact contact)
    {
      // UpdateContacts runs right after the append, so the PARTY (and any XML produced from it)
      // includes the new contact at once.
      i_Contacts.Add(contact);
      UpdateContacts();
    }

    public int GetContactCount()
    {
      // Counts the wrapper list, which can differ from ADDRESS.CONTACT after the PARTY's array is
      // edited directly.
      return i_Contacts.Count;
    }

    /// <summary>
    /// Checks if all informations for clear identification are given. Infos that are missing are added to the log.
    /// </summary>
    /// <param name="l_Log">An ArrayList that contains informations the are missing. This ArrayList may contain already messages. Informations are added to the end of the list.</param>
    /// <returns>True if all necessary informations are present, false otherwise.</returns>
    public bool IdentificationPossible(ArrayList l_Log)
    {
      // Every check runs even after one fails, so the log receives every missing item and not just
      // the first.
      bool returnMe = true;

      if (HasNoValue(Name))
      {
        l_Log.Add(" *(Firmen-)Name");
        returnMe = false;
      }
      if (HasNoValue(Street))
      {
        l_Log.Add(" *Straße");
        returnMe = false;
      }
      // ZIP and city can be replaced by a box postal code, so only the lack of both fails.
      if ((HasNoValue(Zip) || HasNoValue(City)) && HasNoValue(ZipBox))
      {
        // Example: Zip "12345" with an empty City and an empty ZipBox fails. Empty Zip and City
        // with a filled ZipBox passes.
        l_Log.Add(" *PLZ/Ort oder Postfach");
        returnMe = false;
      }
      return returnMe;
    }

    /// <summary>
    /// Convert.ToString turns null into an empty string, so null and "" both count as missing. A
    /// string of spaces counts as present.
    /// </summary>
    private bool HasNoValue(object l_obj)
    {
      try
      {
        return (Convert.ToString(l_obj).Length == 0);
      }
      catch
      {
        // Any conversion failure is treated as a missing value rather than passed on to the
        // caller.
        return true;
      }
    }

    #region Serialization and Deserialization methods

    /// <summary>
    /// Created on first use and then reused, so the costly XmlSerializer construction for PARTY
    /// happens once per process.
    /// </summary>
    static XmlSerializer s_XmlSerializer = null;
    static XmlSerializer Serializer
    {
      get
      {
        if (s_XmlSerializer == null)
        {
          s_XmlSerializer = new XmlSerializer(typeof(PARTY));
        }
        return s_XmlSerializer;
      }
    }

    public string GetOuterXml()
    {
      // Serializes the current PARTY, including contacts already pushed back by AddContact.
      return Xml.Serializer.GetOuterXml(Party, Serializer);
    }

    public static PARTY Create(XmlNode node)
    {
      // Returns the bare schema object. Pass it to OTParty(PARTY) to use the accessors and the
      // contact list.
      return Serializer.Deserialize(new XmlNodeReader(node)) as PARTY;
    }

    public static PARTY Create(string data)
    {
      // Parses XML text whose root element is a PARTY in the openTRANS namespace.
      return Serializer.Deserialize(new System.IO.StringReader(data)) as PARTY;
    }

    #endregion
  }
}
