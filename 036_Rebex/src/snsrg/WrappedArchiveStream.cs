/*
 * Passes the given stream to pqbvt with false, and exposes its vhfir call as Complete.
 */
using System.IO;

namespace snsrg
{
    internal sealed class WrappedArchiveStream : pqbvt
    {
        public WrappedArchiveStream(Stream s) : base(s, false)
        {
        }

        public void Complete()
        {
            vhfir();
        }
    }
}
