/*
 * Maps ImAddress1, ImAddress2 and ImAddress3 to ImAddressKeyType members by exact, case-sensitive
 * comparison.
 */
using System;

namespace Rebex.Net
{
	internal class ImAddressKeyTypeParsers
	{
		public static ImAddressKeyType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "ImAddress1")
				{
					return ImAddressKeyType.ImAddress1;
				}
				else if (key == "ImAddress2")
				{
					return ImAddressKeyType.ImAddress2;
				}
				else if (key == "ImAddress3")
				{
					return ImAddressKeyType.ImAddress3;
				}
			}

			// Null, empty or unknown text is rejected here with an exception that names the value.
			var format = "Could not parse string enum value '{0}' to enum type 'ImAddressKeyType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
