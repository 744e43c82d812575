/*
 * Turns a SortDirection into the text Ascending or Descending, which Write puts into an XmlWriter
 * and ToXmlString returns as a string.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class SortDirectionSerializer
	{
		public static void Write(XmlWriter writer, SortDirection value)
		{
			SortDirection option = value;
			switch (option)
			{
			case SortDirection.Ascending:
				writer.WriteValue("Ascending");
				return;
			case SortDirection.Descending:
				writer.WriteValue("Descending");
				return;
			}
			// Other values throw ArgumentOutOfRangeException on parameter value, and nothing is
			// written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(SortDirection value)
		{
			SortDirection option = value;
			switch (option)
			{
			case SortDirection.Ascending:
				return "Ascending";
			case SortDirection.Descending:
				return "Descending";
			}
			// ToXmlString rejects the same values as Write.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
