/*
 * Parses an SFTP handle reply from a received packet. The type byte must be 102. The request id
 * and a length-prefixed handle of at most 65536 bytes follow, and any bytes after the handle are
 * ignored. ToString shows the handle in hex with leading zeros stripped.
 */
using System;
using System.Text;

namespace wWGvS {

    // Message SSH_FXP_HANDLE
    class HandleMessage : SftpMessage {

        uint _requestId;
        byte[] _handle;

        public uint RequestId {
            get { return _requestId; }
        }

        public byte[] Handle {
            get { return _handle; }
        }

        public HandleMessage(byte[] buffer, int offset, int count, Encoding encoding) {
            var stream = new PacketReader(buffer, offset, count, encoding);

            byte type = stream.ReadByte();
            if (type != 102)
                throw new InvalidOperationException("Invalid message.");
            _requestId = stream.ReadUInt32();

            _handle = stream.ReadBlock();
        }

        public override string ToString() {
            var invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            string message = "SSH_FXP_HANDLE ({0}, 0x{1})";
            return string.Format(invariantCulture, message, _requestId, ToHex(_handle));
        }
    }
}
