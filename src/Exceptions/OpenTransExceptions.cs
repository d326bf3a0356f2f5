using System;
using System.Runtime.Serialization;

namespace AlleLio.Documents.Invoice.OpenTrans.Exceptions {

	#region XiPlausibilityException

	/// <summary>
	/// An exception ocrring due to an intern plausibility violation
	/// of the PIF model
	/// </summary>
	[Serializable()]
	public class XiPlausibilityException : ApplicationException {

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">info</param>
		/// <param name="context">context</param>
		protected XiPlausibilityException (SerializationInfo info, StreamingContext context) :
			base(info, context) {}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="msg">message</param>
		public XiPlausibilityException (String msg) :
			base (msg) {}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="msg">message</param>
		/// <param name="ex">inner exception</param>
		public XiPlausibilityException (String msg, Exception ex) :
			base (msg, ex) {}
	}

	#endregion XiPlausibilityException

	#region XiUStG14Exception

	/// <summary>
	/// An exception ocrring due to a § 14 UStG requirements
	/// violation
	/// </summary>
	[Serializable()]
	public class XiUStG14Exception : ApplicationException {

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">info</param>
		/// <param name="context">context</param>
		protected XiUStG14Exception (SerializationInfo info, StreamingContext context) :
			base(info, context) {}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="msg">message</param>
		public XiUStG14Exception (String msg) :
			base (msg) {}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="msg">message</param>
		/// <param name="ex">inner exception</param>
		public XiUStG14Exception (String msg, Exception ex) :
			base (msg, ex) {}
	}

	#endregion XiUStG14Exception
}
