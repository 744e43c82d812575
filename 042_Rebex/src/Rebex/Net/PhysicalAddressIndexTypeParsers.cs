/*
 * Maps None, Business, Home and Other onto PhysicalAddressIndexType by exact comparison. Only
 * these four strings succeed.
 */
using System;

namespace Rebex.Net
{
	internal class PhysicalAddressIndexTypeParsers
	{
		public static PhysicalAddressIndexType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "None")
				{
					return PhysicalAddressIndexType.None;
				}
				else if (key == "Business")
				{
					return PhysicalAddressIndexType.Business;
				}
				else if (key == "Home")
				{
					return PhysicalAddressIndexType.Home;
				}
				else if (key == "Other")
				{
					return PhysicalAddressIndexType.Other;
				}
			}

			// Unmatched text, including null, ends here with the value quoted in the exception
			// message.
			var format = "Could not parse string enum value '{0}' to enum type 'PhysicalAddressIndexType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
