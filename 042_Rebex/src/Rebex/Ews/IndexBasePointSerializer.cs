/*
 * Turns an IndexBasePoint into the XML text Beginning or End, which Write puts into an XmlWriter
 * and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class IndexBasePointSerializer
	{
		public static void Write(XmlWriter writer, IndexBasePoint value)
		{
			IndexBasePoint option = value;
			switch (option)
			{
			case IndexBasePoint.Beginning:
				writer.WriteValue("Beginning");
				return;
			case IndexBasePoint.End:
				writer.WriteValue("End");
				return;
			}
			// Values other than Beginning and End throw, with the value formatted into the
			// message.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(IndexBasePoint value)
		{
			IndexBasePoint option = value;
			switch (option)
			{
			case IndexBasePoint.Beginning:
				return "Beginning";
			case IndexBasePoint.End:
				return "End";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
