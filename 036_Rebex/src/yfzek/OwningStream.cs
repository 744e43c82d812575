/*
 * Wraps a stream in nstvc with false, and exposes base expug as Complete.
 */
using System.IO;

namespace yfzek
{
    sealed class OwningStream : nstvc
    {
        public OwningStream(Stream stream) : base(stream, false) {}

        public void Complete()
        {
            base.expug();
        }
    }
}
