namespace gouwa
{
	/// <summary>
	/// Defines hard-coded product informations. This class serves as the major place where the product info could be edited by developers.
	/// </summary>
	internal static class ProductInfo
	{
		/// <summary>
		/// Creates instance of <see cref="onkim"/> class.
		/// </summary>
		/// <returns>Instance of <see cref="onkim"/>.</returns>
		public static onkim Create()
		{
			// Build number and short version are kept by hand and must agree, since the version
			// ends with the build number 9209.
			return new onkim(
				ltmpm.tlshh, // product
				"Telnet", // <product name>
				9209, // build number
				"7.0.9209", // short product version
				".NET Framework 3.5 SP1",
				bcrjx.cfqgw // license state
				);
		}
	}
}
