namespace FileTransferLicensing
{
	internal static class ProductInfo
	{
				public static ProductDescriptor GetProduct()
		{
			return new	ProductDescriptor(ProductFamily.FileTransfer, "FileTransfer", 9820, "8.0.9820", ".NET Core 3.1", ProductEdition.Unknown);
									}
	}
}
