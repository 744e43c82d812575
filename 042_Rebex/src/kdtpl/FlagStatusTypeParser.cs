/*
 * Maps "NotFlagged", "Flagged" or "Complete" to a member of rkqru, comparing the whole string
 * case-sensitively and throwing InvalidOperationException otherwise.
 */
using System;

namespace kdtpl
{
	internal class FlagStatusTypeParser
	{
		public static rkqru Parse(String value)
		{
			if ((value == "NotFlagged"))
			{
				return rkqru.hthgr;
			}
			if ((value == "Flagged"))
			{
				return rkqru.wutul;
			}
			if ((value == "Complete"))
			{
				return rkqru.elmhj;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'FlagStatusType\'.", (object) value));
		}
	}
}
