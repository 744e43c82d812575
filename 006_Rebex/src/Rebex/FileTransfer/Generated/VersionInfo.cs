namespace Rebex.FileTransfer.Generated
{
	/// <summary>
	/// Contains version information about the Rebex FileTransfer product.
	/// </summary>
	internal static class VersionInfo
	{
		/// <summary>
		/// Returns a <see cref="ProductVersionInfo"/> object containing version information about the FileTransfer product.
		/// </summary>
		public static ProductVersionInfo GetProductVersionInfo()
		{
			// The build number must match the last component of the version text, and the runtime
			// family must agree with the runtime text.
			return new ProductVersionInfo(
				ProductId.FileTransfer,
				"FileTransfer",
				9448,
				"7.0.9448",
				".NET 10",
				FrameworkFamily.NetCore
			);
		}
	}
}
