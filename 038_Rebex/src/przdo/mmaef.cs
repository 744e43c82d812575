/*
 * A disposable value whose Dispose does nothing.
 */
using System;

namespace przdo {
    internal readonly struct mmaef : IDisposable {

        public void Dispose() {
        }
    }
}
