/*
 * Exposes an in-memory byte segment as a source whose length is the segment count and which acts
 * as its own reader.
 */
using System;

namespace pndmn {
    #region (Class) MemorySource

    internal partial class lfuju {
        private class MemorySource: afytc, cgzvg<byte> {
            private readonly ArraySegment<byte> data;

            public bool lsska { get { return true; } }
            public long kbyoy { get { return data.Count; } }
            public bool isvpm { get { return false; } }
            public cgzvg<byte> bhqbc() { return this; }
            /// <summary>
            /// Hands the segment, callback, state object and shared BufferSize straight to
            /// kcojm.audsa.
            /// </summary>
            ghamn cgzvg<byte>.pdhfr(Func<ArraySegment<byte>, object, ghamn> func, object cpabx) { return kcojm.audsa<byte>(data, func, cpabx, BufferSize); }

            public MemorySource(ArraySegment<byte> data) {
                this.data = data;
            }
        }
    }

    #endregion
}
