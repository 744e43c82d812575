namespace efdil
{
	/// <summary>
	/// Supplies the product name and version reported for licensing; the values are fixed here, so
	/// a version change must update both numeric and string forms.
	/// </summary>
	internal static class TelnetProductInfo
	{
		/// <summary>
		/// Telnet (.NET Standard 2.1)
		/// </summary>
		public static mhvue GetProductInfo() { return new mhvue((jkcom)8192, "Telnet", 9119, "7.0.9119", ".NET Standard 2.1", hqetv.hqotd); }
	} // TelnetProductInfo
} // efdil
