/*
 * Wraps a Stream in the wgpsy base, passing false, and exposes its idvbh call publicly as
 * Complete.
 */
namespace xmsdr
{
    internal sealed class StreamAdapter : wgpsy
    {
        public StreamAdapter(System.IO.Stream stream)
            : base(stream, false)
        {
        }

        public void Complete()
        {
            base.idvbh();
        }
    }
}
