/*
 * Accepts only "ConversationTopic" and returns the single StandardGroupByType member it maps to.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class StandardGroupByTypeParser
	{
		public static StandardGroupByType Parse(string value)
		{
			switch (value)
			{
				case "ConversationTopic":
					return StandardGroupByType.ConversationTopic;
				// Every other string, null included, throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.", value));
			}
		}
	}
}
