/*
 * Builds a descriptor that identifies this component by kind, name, numeric and textual version,
 * target framework and edition.
 */
using ProductDescriptor = Rebex.UplFgHJj;
using ProductKind = Rebex.DebugMessageType;
using ProductEdition = Rebex.SslMode_0;

namespace TelnetInternal
{
	internal static class ProductInfo
	{
		public static ProductDescriptor Create()
		{
			return new ProductDescriptor((ProductKind)8192, "Telnet", 9649, "7.0.9649", ".NET 5", (ProductEdition)1);
		}
	}
}
