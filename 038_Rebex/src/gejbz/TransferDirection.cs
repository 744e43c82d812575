/*
 * Upload or download, with None as the zero default.
 */
namespace gejbz
{
    internal enum TransferDirection
    {
        None = 0,
        Upload = 1,
        Download = 2,
    }
}
