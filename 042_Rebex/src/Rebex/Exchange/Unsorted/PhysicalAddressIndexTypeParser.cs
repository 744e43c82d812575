/*
 * Maps "None", "Business", "Home" or "Other" to PhysicalAddressIndexType by exact match.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class PhysicalAddressIndexTypeParser
	{
		public static PhysicalAddressIndexType Parse(string p0)
		{
			switch (p0)
			{
				// Unlike the PhysicalAddressKeyType parser, this one accepts "None", though null
				// or "" still throws rather than returning None.
				case "None":
					return PhysicalAddressIndexType.None;
				case "Business":
					return PhysicalAddressIndexType.Business;
				case "Home":
					return PhysicalAddressIndexType.Home;
				case "Other":
					return PhysicalAddressIndexType.Other;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'PhysicalAddressIndexType'.", p0));
			}
		}
	}
}
