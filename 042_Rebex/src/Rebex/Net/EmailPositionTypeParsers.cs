using System;

namespace Rebex.Net
{
	internal class EmailPositionTypeParsers
	{
		public static EmailPositionType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "LatestReply")
				{
					return EmailPositionType.LatestReply;
				}
				else if (key == "Other")
				{
					return EmailPositionType.Other;
				}
				else if (key == "Subject")
				{
					return EmailPositionType.Subject;
				}
				else if (key == "Signature")
				{
					return EmailPositionType.Signature;
				}
			}

			// Reached for any unmatched text, such as "subject" in lower case or an empty string;
			// the message embeds the original value.
			var format = "Could not parse string enum value '{0}' to enum type 'EmailPositionType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
