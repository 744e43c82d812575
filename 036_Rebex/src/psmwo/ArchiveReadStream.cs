/*
 * Wraps a caller-supplied stream in cyhhk, passing false to its constructor.
 */
namespace psmwo
{
    using System.IO;

    internal sealed class ArchiveReadStream : cyhhk
    {
        public ArchiveReadStream(Stream readStream) : base(readStream, false)
        {
        }

        /// <summary>
        /// Public wrapper that only forwards to the base mqtjv.
        /// </summary>
        public void Complete()
        {
            base.mqtjv();
        }
    }
}
