/*
 * Wraps a Stream in uyxsk, passing false, and exposes the inherited ayyxi call as Complete.
 */
using System.IO;

namespace lowlf

{
    internal sealed class InnerStreamWrapper : uyxsk
    {
        public InnerStreamWrapper(Stream stream) : base(stream, false)
        {
        }

        public void Complete()
        {
            ayyxi();
        }
    }
}
