/*
 * Returns fixed product details for FileTransfer, version 8.0.9797, targeting .NET 8.
 */
namespace cybas;

internal static class ProductInfo
{
    public static sdnxh GetInfo()
    {
        // Each call builds a new instance holding the same constant values.
        return new(tqisw.Rebex_FileTransfer, "FileTransfer", 9797, "8.0.9797", ".NET 8", gztps.Core);
    }
}
