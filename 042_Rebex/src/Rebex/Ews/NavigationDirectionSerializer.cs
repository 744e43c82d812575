/*
 * Turns a NavigationDirection into the XML text Previous or Next, which Write puts into an
 * XmlWriter and ToXmlString returns.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class NavigationDirectionSerializer
	{
		public static void Write(XmlWriter writer, NavigationDirection value)
		{
			NavigationDirection option = value;
			switch (option)
			{
			case NavigationDirection.Previous:
				writer.WriteValue("Previous");
				return;
			case NavigationDirection.Next:
				writer.WriteValue("Next");
				return;
			}
			// Every value besides Previous and Next throws, with parameter name value and the
			// value in the message.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(NavigationDirection value)
		{
			NavigationDirection option = value;
			switch (option)
			{
			case NavigationDirection.Previous:
				return "Previous";
			case NavigationDirection.Next:
				return "Next";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
