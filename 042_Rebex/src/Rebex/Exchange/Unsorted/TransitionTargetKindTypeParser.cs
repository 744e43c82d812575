/*
 * Maps "Period" or "Group" to TransitionTargetKindType by exact, case-sensitive match, and any
 * other string, null included, throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class TransitionTargetKindTypeParser
	{
		public static TransitionTargetKindType Parse(string p0)
		{
			switch (p0)
			{
				case "Period":
					return TransitionTargetKindType.Period;
				case "Group":
					return TransitionTargetKindType.Group;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'TransitionTargetKindType'.", p0));
			}
		}
	}
}
