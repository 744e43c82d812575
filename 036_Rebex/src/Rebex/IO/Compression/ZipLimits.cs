/*
 * Constants: at most 15 window bits, buffer size 16.
 */
namespace Rebex.IO.Compression
{
        internal static class ZipLimits
        {
                internal const int MaxWindowBits = 15;
                internal const int BufferSize = 16;
        }
}
