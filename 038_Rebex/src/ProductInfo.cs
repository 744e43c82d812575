static class ProductInfo
{
	/// <summary>
	/// Returns a new descriptor each call, built only from fixed literals.
	/// </summary>
	public static Rebex.Licensing.ProductDescriptor GetProduct()
	{
		return new Rebex.Licensing.ProductDescriptor(Rebex.Licensing.ProductFamily.Common, "Rebex.Common", 7906, "5.0.7906.0", "2024-08-19", Rebex.Licensing.ProductKind.Component);
	}
}
