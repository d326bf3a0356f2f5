/*
 * Reads and writes values on generated OpenTrans schema objects by element name, and passes most
 * names on to UniversalAccessor. Names starting with IIR or ITR are instead resolved against
 * REMARK arrays, either on an INVOICE's header info or on an INVOICE_ITEM.
 */
using System;
using AlleLio.Documents.Invoice.OpenTrans.Schema;
using AlleLio.Reflection;

namespace AlleLio.OpenTrans
{
	public class OpenTransAccessor
	{
		public static void SetValue(object startingObject, string objectElementName, object objectValue)
		{
			UniversalAccessor.SetValue(startingObject, objectElementName, objectValue);
		}
		
		public static object GetValue(object startingObject, string objectElementName)
		{
			if (objectElementName == null)
				throw new ArgumentNullException("objectElementName");
						
			// special cases for typed morphing
			if (objectElementName.StartsWith("IIR") || objectElementName.StartsWith("ITR"))
				return GetValueWithType(startingObject, objectElementName);
			
			else
				return UniversalAccessor.GetValue(startingObject, objectElementName);
		}
		
		private static object GetValueWithType(object startingObject, string objectElementName)
		{
			try
			{
				// A name is three prefix letters, then a two-digit index, then the remark type.
				// For example, "ITR01TEXT" gives RemarkNumber 1 and type "TEXT", so the second
				// REMARK typed "TEXT" is returned.
				string RemarkType = objectElementName.Substring(5);
				int RemarkNumber = Convert.ToInt32(objectElementName.Substring(3, 2));
				REMARK[] Remark = null;
				
				if (objectElementName.StartsWith("IIR"))
					Remark = ((INVOICE)startingObject).INVOICE_HEADER.INVOICE_INFO.REMARK;
				
				else if (objectElementName.StartsWith("ITR"))
					Remark = ((INVOICE_ITEM)startingObject).REMARK;
				
				else
					return null;
				
				int x = 0;
				// A missing REMARK array yields null rather than an exception.
				if (Remark == null)
					return null;

				// RemarkNumber counts down only on matching types, so only remarks of the
				// requested type count toward the index.
				while ((RemarkNumber >= 0) && (Remark.Length > x))
				{
					if (Remark[x].type == RemarkType)
					{
						if (RemarkNumber == 0)
							return Remark[x].Value;
						else
							RemarkNumber--;
					}
					x++;
				}
				
				throw new AlleLio.Reflection.ElementNotFoundException(objectElementName);
			}
			catch
			{
				// Any failure, such as a short name, a non-numeric index or a start object of the
				// wrong type, surfaces as ElementNotFoundException.
				throw new ElementNotFoundException(objectElementName);
			}
		}
	}
}
