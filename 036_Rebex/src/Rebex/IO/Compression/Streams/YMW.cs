/*
 * Mutable bundle of a compression format, a method and a level. The M and N counters start at 0.
 */
namespace Rebex.IO.Compression.Streams
{
    internal class YMW
    {
        public CompressionFormat C;
        public CompressionMethod L;
        /// <summary>
        /// Level as passed to the constructor.
        /// </summary>
        public int U;
        public int M;
        public int N;

        public YMW(CompressionFormat format, CompressionMethod method, int level)
        {
            this.C = format;
            this.L = method;
            this.U = level;
        }
    }
}
