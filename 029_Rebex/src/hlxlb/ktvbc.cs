using System;
using System.Buffers;
using System.Text;
namespace hlxlb {
    /// <summary>
    /// Represents the ssh_msg_disconnect message.
    /// </summary>
    internal class ktvbc : pmpuj {
        /// <summary>
        /// The reason.
        /// </summary>
        uint reason;
        /// <summary>
        /// The description.
        /// </summary>
        string description;
        /// <summary>
        /// The language.
        /// </summary>
        string language;

        /// <summary>
        /// Gets the 'reason' field.
        /// Gets the reason for closing the connection.
        /// </summary>
        public csddq ljqke {
            // Reason codes 1 to 15 map straight onto csddq. Any other value, including 0, reads as
            // csddq.sqnok.
            get {
                switch (reason) {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                        return (csddq)reason;

                    default:
                        return csddq.sqnok;
                }
            }
        }

        /// <summary>
        /// Gets the 'description' field.
        /// Gets the human readable description of the reason.
        /// </summary>
        public string eouuc {
            get {
                return this.description;
            }
        }

        /// <summary>
        /// Writes the ssh_msg_disconnect into the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void kyfml(kekko p0) {
            kekko writer = p0;

            {
                // The fields follow wire order: type 1, reason, description, and then language.
                pmpuj.jtzib(writer, 1);
                pmpuj.disqo(p0, this.reason);
                pmpuj.qymmr(p0, this.description);
            }
            pmpuj.qymmr(p0, this.language);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ktvbc"/> class for sending.
        /// </summary>
        /// <param name="reason">The reason.</param>
        /// <param name="description">The description.</param>

        public ktvbc(uint reason, string description) {
            this.reason = reason;
            // Trailing periods are stripped, so "Closed." is sent as "Closed". A null description
            // throws NullReferenceException.
            this.description = description.TrimEnd('.');
            // The language tag is always sent empty by this constructor.
            this.language = "";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ktvbc"/> class for reading.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        public ktvbc(byte[] buffer, int offset, int count, System.Text.Encoding encoding) {
            var reader = new fxpwm(buffer, offset, count, encoding);

            byte messageType = reader.luzag();
            // A buffer that does not start with type 1 is rejected with csddq.tluzk.
            if (messageType != 1) {
                throw new tihtb(csddq.tluzk, string.Format(tjmhm, messageType));
            }

            // The fields are read in the same order that kyfml writes them.
            this.reason = reader.eoakb();
            this.description = reader.hgamt();
            this.language = reader.hgamt();
        }
    }
}
