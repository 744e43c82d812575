/*
 * Accepts only the exact string "None" and returns PredictedMessageActionType.None, while every
 * other input, null included, throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class PredictedMessageActionTypeParser
	{
		public static PredictedMessageActionType Parse(string p0)
		{
			if (p0 == "None")
			{
				return PredictedMessageActionType.None;
			}
			throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PredictedMessageActionType'.", p0));
		}
	}
}
