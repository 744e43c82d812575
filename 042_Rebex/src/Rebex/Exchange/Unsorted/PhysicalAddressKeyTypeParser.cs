/*
 * Maps "Business", "Home" or "Other" to PhysicalAddressKeyType. There is no "None" entry here, so
 * "None", null and any other text throw InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class PhysicalAddressKeyTypeParser
	{
		public static PhysicalAddressKeyType Parse(string p0)
		{
			switch (p0)
			{
				case "Business":
					return PhysicalAddressKeyType.Business;
				case "Home":
					return PhysicalAddressKeyType.Home;
				case "Other":
					return PhysicalAddressKeyType.Other;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PhysicalAddressKeyType'.", p0));
			}
		}
	}
}
