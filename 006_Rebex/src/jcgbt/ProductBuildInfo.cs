/*
 * Builds product details from fixed constants, returning a new object on every call.
 */
namespace jcgbt { 
internal static class ProductBuildInfo
{
	public static pqgaf GetProductInfo()
	{
		return new pqgaf(aqmcs.FileTransfer, "FileTransfer", 9448, "7.0.9448", ".NET Framework 4.0-4.8", lfnla.Commercial);
	}
}

} // namespace jcgbt
