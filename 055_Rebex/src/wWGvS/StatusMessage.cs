/*
 * Parses an SFTP status reply. The type byte must be 101. The request id and status code follow as
 * big-endian 32-bit values, then an optional text message. ToString formats all three.
 */
using System;
using System.Text;

namespace wWGvS {

    // Message SSH_FXP_STATUS
    class StatusMessage : SftpMessage {

        uint _requestId;
        uint _code;
        string _message;

        public uint RequestId {
            get { return _requestId; }
        }

        public uint Code {
            get { return _code; }
        }

        public string Message {
            get { return _message; }
        }

        public StatusMessage(byte[] buffer, int offset, int count, Encoding encoding) {
            var stream = new PacketReader(buffer, offset, count, encoding);
            byte type = stream.ReadByte();
            if (type != 101)
                throw new InvalidOperationException("Invalid message.");
            _requestId = stream.ReadUInt32();
            _code = stream.ReadUInt32();
            // The message is read only if bytes remain, so a packet that ends after the code gives
            // an empty string rather than null. ReadString drops control characters other than
            // tab, CR and LF.
            if (stream.Remaining > 0)
                _message = stream.ReadString();
            else
                _message = "";
        }


        public override string ToString() {
            var invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            string message = "SSH_FXP_STATUS ({0}, {1}, '{2}')";
            return string.Format(invariantCulture, message, _requestId, _code, _message);
        }
    }
}
