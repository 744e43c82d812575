using System;

namespace Rebex.Net
{
	internal class EmailAddressKeyTypeParsers
	{
		public static EmailAddressKeyType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				// Null never equals a literal under ==, so a null value falls through every branch
				// to the exception below.
				if (key == "EmailAddress1")
				{
					return EmailAddressKeyType.EmailAddress1;
				}
				else if (key == "EmailAddress2")
				{
					return EmailAddressKeyType.EmailAddress2;
				}
				else if (key == "EmailAddress3")
				{
					return EmailAddressKeyType.EmailAddress3;
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'EmailAddressKeyType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
