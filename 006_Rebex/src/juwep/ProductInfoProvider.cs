namespace juwep;

/// <summary>Container class.
/// This class is present in version-specific implementation assemblies
/// and provides basic, version-specific product information.
/// </summary>
internal static class ProductInfoProvider
{
	/// <summary>Creates a new instance of the <see cref="ProductInfo" /> class.</summary>
	/// <returns>A new instance describing this product build and its target framework.</returns>
	public static ProductInfo CreateProductInfo()
	{
		// The build number 9448 also appears as the last part of "7.0.9448", so a new build must
		// update both values together.
		return new ProductInfo(SupportedProductType.Ftp, "FileTransfer", 9448, "7.0.9448", ".NET Standard 2.1", SupportedNetType.NETStandard);
	}
}
