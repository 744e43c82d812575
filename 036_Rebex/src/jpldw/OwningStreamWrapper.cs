/*
 * Wraps a stream through the base type, passing false, and exposes Complete, which forwards to
 * pxbdi.
 */
#pragma warning disable 1591

namespace jpldw {
    using System.IO;

    internal sealed class OwningStreamWrapper : nlahh {
        public OwningStreamWrapper(Stream stream) : base(stream, false) {
        }
        public void Complete() {
            base.pxbdi();
        }
    }
}
