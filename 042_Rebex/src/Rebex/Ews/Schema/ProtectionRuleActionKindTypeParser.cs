/*
 * Recognises one exact string, "RightsProtectMessage", and throws InvalidOperationException for
 * anything else.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ProtectionRuleActionKindTypeParser
	{
		public static ProtectionRuleActionKindType Parse(string value)
		{
			// A null value fails the first test and goes straight to the throw.
			if (value != null && value == "RightsProtectMessage")
			{
				return ProtectionRuleActionKindType.RightsProtectMessage;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ProtectionRuleActionKindType'.", value));
		}
	}
}
