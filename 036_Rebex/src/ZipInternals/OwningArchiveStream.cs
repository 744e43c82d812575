/*
 * Wraps a stream in the archive stream base and lets callers run the base's finishing step.
 */
using System.IO;
namespace ZipInternals
{
    internal sealed class OwningArchiveStream : ArchiveStreamBase
    {
        public OwningArchiveStream(Stream stream)
            : base(stream, false)
        {
        }

        public void Finish()
        {
            base.FinishCore();
        }
    }
}
