/*
 * Maps "Period" or "Group" to a member of fehqq. Because the exact comparisons are case-sensitive,
 * any other string, including "period", throws InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class TransitionTargetKindTypeParser
	{
		public static fehqq Parse(String value)
		{
			if ((value == "Period"))
			{
				return fehqq.orbjh;
			}
			if ((value == "Group"))
			{
				return fehqq.awsof;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'TransitionTargetKindType\'.", (object) value));
		}
	}
}
