/*
 * Parses a containment-mode string into ContainmentModeType by an exact, case-sensitive match
 * against five names, throwing InvalidOperationException when the text is unknown or null.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ContainmentModeTypeParser
	{
		public static ContainmentModeType Parse(string value)
		{
			switch (value)
			{
			case "ExactPhrase":
				return ContainmentModeType.ExactPhrase;
			case "FullString":
				return ContainmentModeType.FullString;
			case "Prefixed":
				return ContainmentModeType.Prefixed;
			// "Prefixed" and "PrefixOnWords" map to separate members.
			case "PrefixOnWords":
				return ContainmentModeType.PrefixOnWords;
			case "Substring":
				return ContainmentModeType.Substring;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ContainmentModeType'.", value));
		}
	}
}
