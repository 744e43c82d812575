namespace zvilp
{
	/// <summary>
	/// Product information for the Telnet component.
	/// </summary>
	internal static class TelnetProductInfo
	{
		/// <summary>
		/// Creates the product information.
		/// </summary>
		/// <returns>The product information.</returns>
		public static qzulp Create()
		{
			// The build number 8943 also appears as the last part of the version string, so both
			// must be changed together.
			qzulp nyadj = new qzulp(ymqno.Telnet, "Telnet", 8943, "7.0.8943", ".NET Standard 2.1", kvrlr.dhbmb);

			return nyadj;
		}

	}
}
