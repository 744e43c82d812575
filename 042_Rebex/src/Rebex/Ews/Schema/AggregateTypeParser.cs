/*
 * Maps the two accepted strings to AggregateType values by exact, case-sensitive match, and throws
 * for anything else.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class AggregateTypeParser
	{
		public static AggregateType Parse(string value)
		{
			switch (value)
			{
				case "Minimum":
					return AggregateType.Minimum;
				case "Maximum":
					return AggregateType.Maximum;
				default:
					// Null, empty or differently cased text, such as "minimum", ends up here.
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'AggregateType'.", value));
			}
		}
	}
}
