namespace hlxlb {
    /// <summary>
    /// Represents the ssh_msg_ignore message.
    /// </summary>
    internal class lmsql : pmpuj {
        private byte[] data;
        #region virtual methods

        /// <summary>
        /// Writes the ssh_msg_ignore into the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void kyfml(kekko p0) {
            kekko writer = p0;
            {
                // Type 2 is written first.
                pmpuj.jtzib(writer, 2);
            }
            // When data is null, a 4-byte zero is written in place of the data field.
            if (this.data != null) {
                pmpuj.ltrfb(p0, this.data, false);
            } else {
                pmpuj.disqo(p0, 0);
            }
        }

        #endregion

        /// <summary>
        /// Empty message.
        /// </summary>
        public static readonly lmsql cmkzv = new lmsql(new byte[0]);

        /// <summary>
        /// Initializes a new instance of the <see cref="lmsql"/> class for sending.
        /// </summary>
        /// <param name="data">data</param>
        public lmsql(byte[] data) {
            // The array is kept by reference rather than copied, so later changes to it show up in
            // what kyfml writes.
            this.data = data;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="lmsql"/> class for reading.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        public lmsql(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            var reader = new fxpwm(buffer, offset, count, encoding);

            byte messageType = reader.luzag();
            // A buffer that does not start with type 2 is rejected with csddq.tluzk.
            if (messageType != 2) {
                throw new tihtb(csddq.tluzk, string.Format(tjmhm, messageType));
            }

            this.data = reader.kxadl();
        }
    }
}
