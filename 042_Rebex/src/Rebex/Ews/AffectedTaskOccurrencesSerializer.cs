/*
 * Turns an AffectedTaskOccurrences value into its fixed XML text: Write puts the text into the
 * current node of an XmlWriter, and ToXmlString returns it as a string. The two switch statements
 * carry the same mapping and must change together.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class AffectedTaskOccurrencesSerializer
	{
		public static void Write(XmlWriter writer, AffectedTaskOccurrences value)
		{
			AffectedTaskOccurrences option = value;
			switch (option)
			{
			case AffectedTaskOccurrences.AllOccurrences:
				writer.WriteValue("AllOccurrences");
				return;
			case AffectedTaskOccurrences.SpecifiedOccurrenceOnly:
				writer.WriteValue("SpecifiedOccurrenceOnly");
				return;
			}
			// Any value other than the two listed members, such as a number cast to the enum, ends
			// here.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(AffectedTaskOccurrences value)
		{
			AffectedTaskOccurrences option = value;
			switch (option)
			{
			case AffectedTaskOccurrences.AllOccurrences:
				return "AllOccurrences";
			case AffectedTaskOccurrences.SpecifiedOccurrenceOnly:
				return "SpecifiedOccurrenceOnly";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
