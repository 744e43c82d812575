/*
 * Parses the importance names Low, Normal and High into ImportanceChoicesType. Matching is exact,
 * so "high" or " High" is rejected.
 */
using System;

namespace Rebex.Net
{
	internal class ImportanceChoicesTypeParsers
	{
		public static ImportanceChoicesType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "Low")
				{
					return ImportanceChoicesType.Low;
				}
				else if (key == "Normal")
				{
					return ImportanceChoicesType.Normal;
				}
				else if (key == "High")
				{
					return ImportanceChoicesType.High;
				}
			}

			// The rejected value is placed into the message through the single format argument.
			var format = "Could not parse string enum value '{0}' to enum type 'ImportanceChoicesType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
