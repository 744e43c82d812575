/*
 * A memory stream that also carries the text encoding SftpMessage writers use to turn strings into
 * bytes.
 */
using System.IO;
using System.Text;

namespace wWGvS {
    // a memory stream
    class PacketStream : MemoryStream {

        Encoding _encoding;

        public PacketStream(Encoding encoding) {
            _encoding = encoding;
        }

        // Text encoding
        public Encoding Encoding {
            get { return _encoding; }
            set { _encoding = value; }
        }
    }
}
