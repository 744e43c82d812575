/*
 * Maps the four ConversationNodeSortOrder members, tree order or date order, each ascending or
 * descending, to XML text that matches the member names. Write emits that text through
 * XmlWriter.WriteValue, and ToXmlString returns it. The two switches list the same cases in the
 * same order and must stay in step.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ConversationNodeSortOrderSerializer
	{
		public static void Write(XmlWriter writer, ConversationNodeSortOrder value)
		{
			ConversationNodeSortOrder option = value;
			// Each case returns straight after writing, so exactly one text is written per call.
			switch (option)
			{
			case ConversationNodeSortOrder.TreeOrderAscending:
				writer.WriteValue("TreeOrderAscending");
				return;
			case ConversationNodeSortOrder.TreeOrderDescending:
				writer.WriteValue("TreeOrderDescending");
				return;
			case ConversationNodeSortOrder.DateOrderAscending:
				writer.WriteValue("DateOrderAscending");
				return;
			case ConversationNodeSortOrder.DateOrderDescending:
				writer.WriteValue("DateOrderDescending");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ConversationNodeSortOrder value)
		{
			ConversationNodeSortOrder option = value;
			switch (option)
			{
			case ConversationNodeSortOrder.TreeOrderAscending:
				return "TreeOrderAscending";
			case ConversationNodeSortOrder.TreeOrderDescending:
				return "TreeOrderDescending";
			case ConversationNodeSortOrder.DateOrderAscending:
				return "DateOrderAscending";
			case ConversationNodeSortOrder.DateOrderDescending:
				return "DateOrderDescending";
			}
			// Out-of-range values, for example a number cast to the enum, end in
			// ArgumentOutOfRangeException.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
