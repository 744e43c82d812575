namespace ockpw
{
	// <summary>
	// The standard license information for the product.
	// </summary>
	internal static class LicenseInformation
	{
		// <summary>
		// The standard licnese information.
		// </summary>
		public static zpnxv GetLicenseInfo()
		{
			// Product name, build number and version string passed here must stay consistent with
			// each other.
			return new zpnxv(thwwd.ntd, "Pop3", 9649, "7.0.9649", ".NET Standard 2.1", deaga.rsbv);
		}
	}
}
