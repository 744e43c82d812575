/*
 * Wraps a stream in gdyml and exposes its samfa call as Finish.
 */
using System.IO;

namespace blhug
{
    internal sealed class ArchiveStreamWriter : gdyml
    {
        public ArchiveStreamWriter(Stream stream) : base(stream, false) { }

        public void Finish()
        {
            base.samfa();
        }
    }
}
