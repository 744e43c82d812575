/*
 * Supplies the XML text for a MeetingInvitationMode: SendToNone, SendOnlyToAll or
 * SendToAllAndSaveCopy. Write puts the text into an XmlWriter's current node and ToXmlString
 * returns it; the two methods carry the same three cases.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class MeetingInvitationModeSerializer
	{
		public static void Write(XmlWriter writer, MeetingInvitationMode value)
		{
			MeetingInvitationMode option = value;
			switch (option)
			{
			case MeetingInvitationMode.SendToNone:
				writer.WriteValue("SendToNone");
				return;
			case MeetingInvitationMode.SendOnlyToAll:
				writer.WriteValue("SendOnlyToAll");
				return;
			case MeetingInvitationMode.SendToAllAndSaveCopy:
				writer.WriteValue("SendToAllAndSaveCopy");
				return;
			}
			// Values outside the three cases throw, with the rejected value formatted into the
			// message.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(MeetingInvitationMode value)
		{
			MeetingInvitationMode option = value;
			switch (option)
			{
			case MeetingInvitationMode.SendToNone:
				return "SendToNone";
			case MeetingInvitationMode.SendOnlyToAll:
				return "SendOnlyToAll";
			case MeetingInvitationMode.SendToAllAndSaveCopy:
				return "SendToAllAndSaveCopy";
			}
			// Fails the same way Write does for unlisted values.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
