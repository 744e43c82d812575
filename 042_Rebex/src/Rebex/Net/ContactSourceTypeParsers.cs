/*
 * Turns the exact strings "ActiveDirectory" and "Store" into ContactSourceType members. Any other
 * input, including null, empty or differently cased text, ends in an InvalidOperationException
 * that names the rejected value.
 */
using System;

namespace Rebex.Net
{
	internal class ContactSourceTypeParsers
	{
		public static ContactSourceType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "ActiveDirectory")
				{
					return ContactSourceType.ActiveDirectory;
				}
				else if (key == "Store")
				{
					return ContactSourceType.Store;
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'ContactSourceType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
