/*
 * Exposes a Stream as a source, reusing it directly when it already is an xakcv and otherwise
 * wrapping it through mzlqc.jjogi with the shared buffer size.
 */
using System.IO;

namespace pndmn {
    #region (Class) StreamSource

    partial class lfuju {
        private class StreamSource: afytc {
            private readonly Stream stream;

            public bool lsska { get { return stream is xakcv; } }
            public long kbyoy { get { return stream.Length; } }
            /// <summary>
            /// This is a reference check, so only the Stream.Null singleton counts and other empty
            /// streams do not.
            /// </summary>
            public bool isvpm { get { return stream == Stream.Null; } }
            public cgzvg<byte> bhqbc() {
                cgzvg<byte> result = stream as xakcv;
                if (result == null) result = mzlqc.jjogi(stream, BufferSize);
                return result;
            }

            public StreamSource(Stream stream) {
                this.stream = stream;
            }
        }
    }

    #endregion
}
