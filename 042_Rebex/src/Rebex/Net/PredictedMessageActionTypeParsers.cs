/*
 * Accepts only the string "None" and returns PredictedMessageActionType.None. Every other input,
 * null and empty included, throws InvalidOperationException.
 */
using System;

namespace Rebex.Net
{
	internal class PredictedMessageActionTypeParsers
	{
		public static PredictedMessageActionType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "None")
				{
					return PredictedMessageActionType.None;
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'PredictedMessageActionType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
