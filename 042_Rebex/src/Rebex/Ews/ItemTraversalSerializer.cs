/*
 * Converts an ItemTraversal into Shallow, SoftDeleted or Associated; Write emits that text through
 * an XmlWriter, and ToXmlString returns it.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ItemTraversalSerializer
	{
		public static void Write(XmlWriter writer, ItemTraversal value)
		{
			ItemTraversal option = value;
			// Only one branch runs and each returns at once, so the writer gets one value per
			// call.
			switch (option)
			{
			case ItemTraversal.Shallow:
				writer.WriteValue("Shallow");
				return;
			case ItemTraversal.SoftDeleted:
				writer.WriteValue("SoftDeleted");
				return;
			case ItemTraversal.Associated:
				writer.WriteValue("Associated");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ItemTraversal value)
		{
			ItemTraversal option = value;
			switch (option)
			{
			case ItemTraversal.Shallow:
				return "Shallow";
			case ItemTraversal.SoftDeleted:
				return "SoftDeleted";
			case ItemTraversal.Associated:
				return "Associated";
			}
			// Unmatched values throw ArgumentOutOfRangeException for parameter value.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
