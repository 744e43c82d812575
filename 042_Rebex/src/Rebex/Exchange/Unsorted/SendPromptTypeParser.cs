/*
 * Maps "None", "Send" or "VotingOption" to SendPromptType by exact ordinal match. "None" is an
 * explicit accepted value, while null or "" throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class SendPromptTypeParser
	{
		public static SendPromptType Parse(string p0)
		{
			switch (p0)
			{
				case "None":
					return SendPromptType.None;
				case "Send":
					return SendPromptType.Send;
				case "VotingOption":
					return SendPromptType.VotingOption;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SendPromptType'.", p0));
			}
		}
	}
}
