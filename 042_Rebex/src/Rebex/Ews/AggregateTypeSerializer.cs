/*
 * Gives the XML text for an AggregateType, which Write puts into an XmlWriter and ToXmlString
 * returns; each member's text equals its name.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class AggregateTypeSerializer
	{
		public static void Write(XmlWriter writer, AggregateType value)
		{
			AggregateType option = value;
			switch (option)
			{
			case AggregateType.Minimum:
				writer.WriteValue("Minimum");
				return;
			case AggregateType.Maximum:
				writer.WriteValue("Maximum");
				return;
			}
			// Values outside Minimum and Maximum throw instead of writing, so no text reaches the
			// writer for them.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(AggregateType value)
		{
			AggregateType option = value;
			switch (option)
			{
			case AggregateType.Minimum:
				return "Minimum";
			case AggregateType.Maximum:
				return "Maximum";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
