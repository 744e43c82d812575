/*
 * Maps "ImAddress1" through "ImAddress3" to ImAddressKeyType. The "Im" prefix is case-sensitive,
 * so "IMAddress1" throws, as do null and any other string.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class ImAddressKeyTypeParser
	{
		public static ImAddressKeyType Parse(string p0)
		{
			switch (p0)
			{
				case "ImAddress1":
					return ImAddressKeyType.ImAddress1;
				case "ImAddress2":
					return ImAddressKeyType.ImAddress2;
				case "ImAddress3":
					return ImAddressKeyType.ImAddress3;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ImAddressKeyType'.", p0));
			}
		}
	}
}
