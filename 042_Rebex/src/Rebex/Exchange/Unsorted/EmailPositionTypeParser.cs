/*
 * Parses one of four position strings into EmailPositionType by exact ordinal match. Case and
 * whitespace must match the member name, so "latestreply" or " Subject" is rejected with
 * InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class EmailPositionTypeParser
	{
		public static EmailPositionType Parse(string p0)
		{
			switch (p0)
			{
				case "LatestReply":
					return EmailPositionType.LatestReply;
				case "Other":
					return EmailPositionType.Other;
				case "Subject":
					return EmailPositionType.Subject;
				case "Signature":
					return EmailPositionType.Signature;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'EmailPositionType'.", p0));
			}
		}
	}
}
