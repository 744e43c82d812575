/*
 * Defines the six attendee response values under the Exchange types namespace and a parser from
 * their exact member names. Unknown or differently cased text makes the parser throw instead of
 * falling back to a default.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum ResponseTypeType
	{
		/// <summary>
		/// Unknown is a real member with underlying value 0, so a ResponseTypeType field that was
		/// never set holds it; the parser returns it only for the literal text "Unknown".
		/// </summary>
		Unknown,

		Organizer,

		Tentative,

		Accept,

		Decline,

		NoResponseReceived,
	} // end enum ResponseTypeType

	internal class ResponseTypeTypeParser
	{
		public static ResponseTypeType Parse(string value)
		{
			switch (value)
			{
				case "Unknown":
					return ResponseTypeType.Unknown;
				case "Organizer":
					return ResponseTypeType.Organizer;
				case "Tentative":
					return ResponseTypeType.Tentative;
				case "Accept":
					return ResponseTypeType.Accept;
				case "Decline":
					return ResponseTypeType.Decline;
				case "NoResponseReceived":
					return ResponseTypeType.NoResponseReceived;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ResponseTypeType'.", value));
			}
		}
	}
}
