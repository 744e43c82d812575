/*
 * Converts Unrecognized, Normal or Demoted into MemberStatusType by exact string equality.
 */
using System;

namespace Rebex.Net
{
	internal class MemberStatusTypeParsers
	{
		public static MemberStatusType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "Unrecognized")
				{
					return MemberStatusType.Unrecognized;
				}
				else if (key == "Normal")
				{
					return MemberStatusType.Normal;
				}
				else if (key == "Demoted")
				{
					return MemberStatusType.Demoted;
				}
			}

			// Any other input, null or empty included, throws InvalidOperationException.
			// "Unrecognized" is itself a valid input, not a fallback for unknown text.
			var format = "Could not parse string enum value '{0}' to enum type 'MemberStatusType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
