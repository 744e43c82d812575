/*
 * Maps "Unrecognized", "Normal" or "Demoted" to MemberStatusType. Unrecognized is returned only
 * for that exact text, while unknown strings throw InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class MemberStatusTypeParser
	{
		public static MemberStatusType Parse(string p0)
		{
			switch (p0)
			{
				case "Unrecognized":
					return MemberStatusType.Unrecognized;
				case "Normal":
					return MemberStatusType.Normal;
				case "Demoted":
					return MemberStatusType.Demoted;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'MemberStatusType'.", p0));
			}
		}
	}
}
