/*
 * Maps the four LinkState members, Active, Closed, Unlinked and PendingDelete, to XML text
 * identical to their names. Write puts the text into an XmlWriter, and ToXmlString returns it.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class LinkStateSerializer
	{
		public static void Write(XmlWriter writer, LinkState value)
		{
			LinkState option = value;
			switch (option)
			{
			case LinkState.Active:
				writer.WriteValue("Active");
				return;
			case LinkState.Closed:
				writer.WriteValue("Closed");
				return;
			case LinkState.Unlinked:
				writer.WriteValue("Unlinked");
				return;
			case LinkState.PendingDelete:
				writer.WriteValue("PendingDelete");
				return;
			}
			// A value matching none of the four cases throws before anything is written, so the
			// writer never receives a partial value.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(LinkState value)
		{
			LinkState option = value;
			switch (option)
			{
			case LinkState.Active:
				return "Active";
			case LinkState.Closed:
				return "Closed";
			case LinkState.Unlinked:
				return "Unlinked";
			case LinkState.PendingDelete:
				return "PendingDelete";
			}
			// ToXmlString rejects the same values in the same way.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
