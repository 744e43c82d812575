/*
 * Parses a member-status text into MemberStatusType by exact comparison. "Unrecognized" is a real
 * value that must be spelled exactly, and any unmatched text throws InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class MemberStatusTypeParser
	{
		public static MemberStatusType Parse(string p0)
		{
			if (p0 == "Unrecognized")
			{
				return MemberStatusType.Unrecognized;
			}
			if (p0 == "Normal")
			{
				return MemberStatusType.Normal;
			}
			if (p0 == "Demoted")
			{
				return MemberStatusType.Demoted;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'MemberStatusType'.", p0));
		}
	}
}
