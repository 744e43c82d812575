/*
 * Supplies the fixed product description for the file transfer package, built as a new object on
 * each call.
 */
namespace Rebex.FileTransfer
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Text;

	internal static class ProductInfoFactory
	{
		public static ProductInfo Create ( )
		{
			// The numeric build 9083 repeats the last part of the version string "7.0.9083".
			return new ProductInfo ( ProductId.FileTransfer, "FileTransfer", 9083, "7.0.9083", ".NET Framework 4.6-4.8", PackageKind.Standard );
		}
	}
}
