/*
 * Converts a FilterMode, FilterByUser or FilterByDate, into its XML text, which Write puts into an
 * XmlWriter and ToXmlString returns as a string.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class FilterModeSerializer
	{
		public static void Write(XmlWriter writer, FilterMode value)
		{
			FilterMode option = value;
			switch (option)
			{
			case FilterMode.FilterByUser:
				writer.WriteValue("FilterByUser");
				return;
			case FilterMode.FilterByDate:
				writer.WriteValue("FilterByDate");
				return;
			}
			// Any other value throws ArgumentOutOfRangeException naming parameter value, before
			// anything is written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(FilterMode value)
		{
			FilterMode option = value;
			switch (option)
			{
			case FilterMode.FilterByUser:
				return "FilterByUser";
			case FilterMode.FilterByDate:
				return "FilterByDate";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
