namespace hlxlb {
    /// <summary>
    /// Represents the ssh_msg_debug message.
    /// </summary>
    internal class ssbqt : pmpuj {
        /// <summary>
        /// The 'always display' flag.
        /// </summary>
        private bool alwaysDisplay;
        /// <summary>
        /// The message.
        /// </summary>
        private string message;
        /// <summary>
        /// The language.
        /// </summary>
        private string language;

        /// <summary>
        /// Gets the 'message' field.
        /// </summary>
        public string cgnst {
            get {
                return this.message;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ssbqt"/> class for reading.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        public ssbqt(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            var reader = new fxpwm(buffer, offset, count, encoding);

            byte messageType = reader.luzag();
            // A buffer that does not start with type 4 is rejected with csddq.tluzk.
            if (messageType != 4) {
                throw new tihtb(csddq.tluzk, string.Format(tjmhm, messageType));
            }

            // The fields are read in wire order: flag, message, and then language.
            this.alwaysDisplay = reader.ckvom();
            this.message = reader.hgamt();
            this.language = reader.hgamt();
        }
    }
}
