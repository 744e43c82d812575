namespace sihpa
{
	/// <summary>
	/// Static holder whose only member builds the version details for this component.
	/// </summary>
	internal static class ProductInfo
	{
		/// <summary>
		/// Creates the product information.
		/// </summary>
		public static vburd Create()
		{
			return new vburd(kqape.Telnet, "Telnet", 8943, "7.0.8943", ".NET 8.0", mosqm.Release);
		}
	}
}
