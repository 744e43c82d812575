/*
 * Maps "EmailAddress1", "EmailAddress2" or "EmailAddress3" to EmailAddressKeyType. There are only
 * three slots, so "EmailAddress4" or any other text throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class EmailAddressKeyTypeParser
	{
		public static EmailAddressKeyType Parse(string p0)
		{
			switch (p0)
			{
				case "EmailAddress1":
					return EmailAddressKeyType.EmailAddress1;
				case "EmailAddress2":
					return EmailAddressKeyType.EmailAddress2;
				case "EmailAddress3":
					return EmailAddressKeyType.EmailAddress3;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'EmailAddressKeyType'.", p0));
			}
		}
	}
}
