namespace ewnwp
{
	/// <summary>
	/// Licensing helper class.
	/// </summary>
	internal static class ProductInfo
	{
		#region Methods

		/// <summary>
		/// Gets the product information.
		/// </summary>
		public static ykfue GetProductInfo()
		{
			// build and return the product version information
			return new ykfue(zibtl.HOST_ARCH_ANY, "FileTransfer", 7733, "R5.1", ".NET Standard 2.0", kdfbh.k1);
		}

		#endregion
	}
}
