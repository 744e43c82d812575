/*
 * Holds the format, method and window bits passed to the constructor. MemoryLevel and Strategy
 * start at zero, and callers set them through their public fields.
 */
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression.Streams
{
    internal class CompressionSettings
    {
        public CompressionFormat Format;
        public CompressionMethod Method;
        public int WindowBits;
        public int MemoryLevel;
        public int Strategy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CompressionSettings(CompressionFormat format, CompressionMethod method, int windowBits)
        {
            Format = format;
            Method = method;
            WindowBits = windowBits;
        }
    }
}
