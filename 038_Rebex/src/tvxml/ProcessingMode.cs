/*
 * Compress, decompress, or Both, which equals 3, the combined bits of 1 and 2.
 */
namespace tvxml
{
    internal enum ProcessingMode
    {
        Compress = 1,
        Decompress = 2,
        Both = 3,
    }
}
