/*
 * Wraps a caller-supplied stream in the zcdsy base type and exposes that base's tnyay step as
 * Complete.
 */
namespace pndmn
{
    using System.IO;

    internal sealed class WrappedArchiveStream : pndmn.zcdsy
    {
        public WrappedArchiveStream(Stream baseStream)
            : base(baseStream, false)
        {
        }

        public void Complete()
        {
            base.tnyay();
        }
    }
}
