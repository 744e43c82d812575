using System;
using System.IO;

namespace pndmn {
    partial class lfuju {
        /// <summary>
        /// Wraps given memory into the <see cref = "afytc" />.
        /// </summary>
        /// <param name = "data">Data to be wrapped.</param>
        public static afytc soryg(ArraySegment<byte> data) {
            // The segment is stored as given, so later writes to its underlying array show up when
            // the data is read.
            return new MemorySource(data);
        }

        /// <summary>
        /// Wraps given stream into the <see cref = "afytc" />.
        /// </summary>
        /// <param name = "stream">Stream.</param>
        public static afytc bmrlh(Stream stream) {
            // The stream is kept, not copied. Its length is read each time it is asked for.
            return new StreamSource(stream);
        }
    }
}
