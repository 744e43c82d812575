/*
 * Wraps a given Stream in the bhrdk base type, passing false, and exposes the base xurjt call
 * publicly as Complete.
 */
namespace privaria
{
    using System.IO;
    using System.Net.Sockets;

    #region snapin

    internal sealed class StreamAdapter
        : bhrdk
    {
        public StreamAdapter(Stream stream)
            : base(stream, false)
        {
        }

        public void Complete()
            => base.xurjt();
    }

    #endregion
}
