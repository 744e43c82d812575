/*
 * Declares the four calendar item kinds and a parser that maps their exact names back to members,
 * throwing InvalidOperationException for any other text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum CalendarItemTypeType
	{
		Single,

		Occurrence,

		/// <summary>
		/// The member named Exception is an enum value with underlying value 2 and has nothing to
		/// do with System.Exception; the parser returns it for the text "Exception" like any other
		/// name.
		/// </summary>
		Exception,

		RecurringMaster,
	} // end enum CalendarItemTypeType

	internal class CalendarItemTypeTypeParser
	{
		public static CalendarItemTypeType Parse(string value)
		{
			switch (value)
			{
				case "Single":
					return CalendarItemTypeType.Single;
				case "Occurrence":
					return CalendarItemTypeType.Occurrence;
				case "Exception":
					return CalendarItemTypeType.Exception;
				case "RecurringMaster":
					return CalendarItemTypeType.RecurringMaster;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'CalendarItemTypeType'.", value));
			}
		}
	}
}
