/*
 * Declares which occurrence of a weekday within a month is meant, First through Fourth or Last,
 * with a parser from the exact member names back to the enum.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum DayOfWeekIndexType
	{
		First,

		Second,

		Third,

		Fourth,

		/// <summary>
		/// Last has underlying value 4 because it follows Fourth; there is no Fifth member, so the
		/// text "Fifth" makes the parser throw.
		/// </summary>
		Last,
	} // end enum DayOfWeekIndexType

	internal class DayOfWeekIndexTypeParser
	{
		public static DayOfWeekIndexType Parse(string value)
		{
			switch (value)
			{
				case "First":
					return DayOfWeekIndexType.First;
				case "Second":
					return DayOfWeekIndexType.Second;
				case "Third":
					return DayOfWeekIndexType.Third;
				case "Fourth":
					return DayOfWeekIndexType.Fourth;
				case "Last":
					return DayOfWeekIndexType.Last;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'DayOfWeekIndexType'.", value));
			}
		}
	}
}
