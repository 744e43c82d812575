/*
 * Parses Business, Home or Other into PhysicalAddressKeyType with case-sensitive equality. Unlike
 * PhysicalAddressIndexTypeParsers, this parser does not accept "None", and any other input throws.
 */
using System;

namespace Rebex.Net
{
	internal class PhysicalAddressKeyTypeParsers
	{
		public static PhysicalAddressKeyType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "Business")
				{
					return PhysicalAddressKeyType.Business;
				}
				else if (key == "Home")
				{
					return PhysicalAddressKeyType.Home;
				}
				else if (key == "Other")
				{
					return PhysicalAddressKeyType.Other;
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'PhysicalAddressKeyType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
