/*
 * Maps six delegation states, "NoMatch", "OwnNew", "Owned", "Accepted", "Declined" and "Max", to
 * members of xdgax through a chain of exact comparisons. "Max" is parsed like any other listed
 * value, and unlisted text throws InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class TaskDelegateStateTypeParser
	{
		public static xdgax Parse(String value)
		{
			if ((value == "NoMatch"))
			{
				return xdgax.vddjw;
			}
			if ((value == "OwnNew"))
			{
				return xdgax.kcrmw;
			}
			if ((value == "Owned"))
			{
				return xdgax.zhliz;
			}
			if ((value == "Accepted"))
			{
				return xdgax.mfbws;
			}
			if ((value == "Declined"))
			{
				return xdgax.lnmhd;
			}
			if ((value == "Max"))
			{
				return xdgax.ipyfj;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'TaskDelegateStateType\'.", (object) value));
		}
	}
}
