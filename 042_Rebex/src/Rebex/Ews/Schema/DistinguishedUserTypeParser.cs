/*
 * Maps "Anonymous" or "Default" to the matching DistinguishedUserType member. Any other text,
 * including a change of letter case, raises InvalidOperationException naming the rejected value.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class DistinguishedUserTypeParser
	{
		public static DistinguishedUserType Parse(string value)
		{
			switch (value)
			{
			case "Anonymous":
				return DistinguishedUserType.Anonymous;
			case "Default":
				return DistinguishedUserType.Default;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'DistinguishedUserType'.", value));
		}
	}
}
