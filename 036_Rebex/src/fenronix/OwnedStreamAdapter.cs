/*
 * Wraps a stream in wunxb, passing false, and exposes base oxmzp as Complete.
 */
using fenronix.qnm;

namespace fenronix {
    internal sealed class OwnedStreamAdapter : wunxb {
        public OwnedStreamAdapter(System.IO.Stream stream) : base(stream, false) {
        }
        public void Complete() {
            base.oxmzp();
        }
    }
}
