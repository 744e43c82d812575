/*
 * Maps "Shallow" or "Deep" to ConversationQueryTraversalType, and the match is exact and
 * case-sensitive.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ConversationQueryTraversalTypeParser
	{
		public static ConversationQueryTraversalType Parse(string value)
		{
			switch (value)
			{
				case "Shallow":
					return ConversationQueryTraversalType.Shallow;
				case "Deep":
					return ConversationQueryTraversalType.Deep;
				// Null or any other spelling throws InvalidOperationException instead of picking a
				// default.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", value));
			}
		}
	}
}
