/*
 * Maps the ten ViewFilter members to XML text spelled like their names, from All and Flagged
 * through the task states to NoClutter and Clutter. Write puts the text into an XmlWriter and
 * ToXmlString returns it. Both switches list the same ten cases and must change together.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ViewFilterSerializer
	{
		public static void Write(XmlWriter writer, ViewFilter value)
		{
			ViewFilter option = value;
			switch (option)
			{
			case ViewFilter.All:
				writer.WriteValue("All");
				return;
			case ViewFilter.Flagged:
				writer.WriteValue("Flagged");
				return;
			case ViewFilter.HasAttachment:
				writer.WriteValue("HasAttachment");
				return;
			case ViewFilter.ToOrCcMe:
				writer.WriteValue("ToOrCcMe");
				return;
			case ViewFilter.Unread:
				writer.WriteValue("Unread");
				return;
			case ViewFilter.TaskActive:
				writer.WriteValue("TaskActive");
				return;
			case ViewFilter.TaskOverdue:
				writer.WriteValue("TaskOverdue");
				return;
			case ViewFilter.TaskCompleted:
				writer.WriteValue("TaskCompleted");
				return;
			// NoClutter and Clutter differ only by a prefix; keep each text paired with its own
			// member.
			case ViewFilter.NoClutter:
				writer.WriteValue("NoClutter");
				return;
			case ViewFilter.Clutter:
				writer.WriteValue("Clutter");
				return;
			}
			// A value matching none of the ten cases throws before anything is written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ViewFilter value)
		{
			ViewFilter option = value;
			switch (option)
			{
			case ViewFilter.All:
				return "All";
			case ViewFilter.Flagged:
				return "Flagged";
			case ViewFilter.HasAttachment:
				return "HasAttachment";
			case ViewFilter.ToOrCcMe:
				return "ToOrCcMe";
			case ViewFilter.Unread:
				return "Unread";
			case ViewFilter.TaskActive:
				return "TaskActive";
			case ViewFilter.TaskOverdue:
				return "TaskOverdue";
			case ViewFilter.TaskCompleted:
				return "TaskCompleted";
			case ViewFilter.NoClutter:
				return "NoClutter";
			case ViewFilter.Clutter:
				return "Clutter";
			}
			// ToXmlString throws in the same way and never returns null.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
