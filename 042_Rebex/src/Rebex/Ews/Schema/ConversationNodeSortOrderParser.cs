/*
 * Converts one of four sort-order strings into ConversationNodeSortOrder by exact match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ConversationNodeSortOrderParser
	{
		public static ConversationNodeSortOrder Parse(string value)
		{
			switch (value)
			{
				case "TreeOrderAscending":
					return ConversationNodeSortOrder.TreeOrderAscending;
				case "TreeOrderDescending":
					return ConversationNodeSortOrder.TreeOrderDescending;
				case "DateOrderAscending":
					return ConversationNodeSortOrder.DateOrderAscending;
				case "DateOrderDescending":
					return ConversationNodeSortOrder.DateOrderDescending;
				// Unmatched text throws InvalidOperationException naming the bad value and the
				// target type. Examples are "TreeOrder" without a direction suffix, or a null
				// string.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", value));
			}
		}
	}
}
