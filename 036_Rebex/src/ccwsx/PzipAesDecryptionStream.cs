/*
 * Decrypting stream over lvsiu that passes false as the base's second argument; Finish forwards to
 * the base fgffj.
 */
namespace ccwsx
{
    internal sealed class PzipAesDecryptionStream
        : lvsiu
    {
        public PzipAesDecryptionStream(global::System.IO.Stream stream)
            : base(stream, false)
        {}
        public void Finish()
        {
            base.fgffj();
        }
    }
}
