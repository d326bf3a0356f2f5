using System;
using System.Reflection;

namespace AlleLio.Reflection
{
	/// <summary>
	/// Reads and writes the public fields of an object graph by a path of member names joined by
	/// '.', e.g. "INVOICE_HEADER.INVOICE_INFO.INVOICE_ID".
	/// </summary>
	public class UniversalAccessor
	{
		/// <summary>
		/// Returns the value at the end of the path, or null as soon as a member on the way is null.
		/// A name that the object reached so far does not have throws ElementNotFoundException.
		/// </summary>
		public static object GetValue(object startingObject, string objectElementName)
		{
			object current = startingObject;
			foreach (string name in objectElementName.Split('.'))
			{
				if (current == null)
					return null;

				current = GetField(current, name).GetValue(current);
			}
			return current;
		}

		/// <summary>
		/// Stores the value at the end of the path. Each missing object on the way is created with
		/// its type's parameterless constructor; a string given for an enum member is parsed into
		/// that enum, ignoring case.
		/// </summary>
		public static void SetValue(object startingObject, string objectElementName, object objectValue)
		{
			string[] names = objectElementName.Split('.');
			object current = startingObject;
			for (int i = 0; i < names.Length - 1; i++)
			{
				FieldInfo field = GetField(current, names[i]);
				object next = field.GetValue(current);
				if (next == null)
				{
					next = Activator.CreateInstance(field.FieldType);
					field.SetValue(current, next);
				}
				current = next;
			}

			FieldInfo target = GetField(current, names[names.Length - 1]);
			if (target.FieldType.IsEnum && objectValue is string)
				objectValue = Enum.Parse(target.FieldType, (string)objectValue, true);

			target.SetValue(current, objectValue);
		}

		private static FieldInfo GetField(object l_Object, string l_Name)
		{
			FieldInfo field = l_Object.GetType().GetField(l_Name, BindingFlags.Public | BindingFlags.Instance);
			if (field == null)
				throw new ElementNotFoundException(l_Name);

			return field;
		}
	}
}
