namespace wWGvS {
    // Message SSH_FXP_INIT
    class InitMessage : SftpMessage {

        readonly uint _version;

        public override void Write(PacketStream stream) {
            // Type byte 1 is followed by the version as a big-endian uint. The message has no
            // request id.
            Write(stream, (byte) 1);
            Write(stream, _version);
        }

        // Initializes a new init message with the given protocol version.
        public InitMessage(int version) {
            _version = (uint)version;
        }

        // Text representation of message
        public override string ToString() {
            var invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            string message = "SSH_FXP_INIT ({0})";

            return string.Format(invariantCulture, message, _version);
        }
    }

}
