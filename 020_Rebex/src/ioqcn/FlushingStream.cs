/*
 * Wraps a stream via kbrwr and flushes the inner stream, when one is present, before the base
 * bozqj runs.
 */
namespace ioqcn {
    using System.IO;

    internal class FlushingStream : kbrwr {
        public FlushingStream(Stream inner)
            : base(inner, true) {
        }

        protected override void bozqj() {
            Stream inner = base.zgtly;
            if (inner != null) {
                inner.Flush();
            }

            base.bozqj();
        }
    }
}
