using System;
using System.Runtime.Serialization;

namespace AlleLio.Reflection {

	#region ElementNotFoundException

	/// <summary>
	/// An exception occurring when an element named in a path
	/// does not exist
	/// </summary>
	[Serializable()]
	public class ElementNotFoundException : ApplicationException {

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">info</param>
		/// <param name="context">context</param>
		protected ElementNotFoundException (SerializationInfo info, StreamingContext context) :
			base(info, context) {}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="elementName">name of the element that was not found</param>
		public ElementNotFoundException (String elementName) :
			base ("Element not found: " + elementName) {}
	}

	#endregion ElementNotFoundException
}
