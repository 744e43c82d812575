/*
 * Wraps a stream in a jvzqx subclass, passing false; Execute just calls lvsbb.
 */
using System.IO;

namespace hsppt
{
    internal sealed class ZipStreamHandler(Stream stream) : jvzqx(stream, false)
    {
        public void Execute()
        {
            lvsbb();
        }
    }
}
