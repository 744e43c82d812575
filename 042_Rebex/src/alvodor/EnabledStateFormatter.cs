/*
 * Turns the three bmmaq members into the words Disabled, Enabled or Unknown, which Write sends to
 * an XmlWriter and ToText returns; both switches must list the same pairs.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class EnabledStateFormatter
	{
		public static void Write(XmlWriter xw, bmmaq value)
		{
			switch (value)
			{
				case bmmaq.andri:
					xw.WriteValue("Disabled");
					break;
				case bmmaq.joyja:
					xw.WriteValue("Enabled");
					break;
				case bmmaq.yttqe:
					xw.WriteValue("Unknown");
					break;
				default:
					// Unlisted values throw before anything reaches the writer.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		public static string ToText(bmmaq value)
		{
			switch (value)
			{
				case bmmaq.andri:
					return "Disabled";
				case bmmaq.joyja:
					return "Enabled";
				case bmmaq.yttqe:
					return "Unknown";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
