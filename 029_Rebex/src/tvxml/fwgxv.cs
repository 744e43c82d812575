/*
 * Carries an SSH ignore message: type byte 2 followed by one string of arbitrary bytes, which is
 * either given by the caller or read from a received packet.
 */
namespace tvxml 
{
    /// <summary>
    /// SSH_MSG_IGNORE from [RFC 4253].
    /// </summary>
    internal class fwgxv : fwwaz
    {
        private const byte MessageId = 2;

        private byte[] data;

        public override void yndko(pgkeh writer)
        {
            fwwaz.wzmfp(writer, MessageId);

            // A null payload is still written as a zero-length string, so the field is never
            // omitted.
            if (data != null)
                yglbd(writer, data, false);
            else
                yvaek(writer, 0); // write empty string
        }

        public fwgxv(byte[] payload)
        {
            this.data = payload;
        }

        public fwgxv(byte[] buffer, int offset, int count, System.Text.Encoding encoding)
        {
            hflba reader = new hflba(buffer, offset, count, encoding);

            byte type = reader.rqobs();
            if (type != MessageId)
                throw new svfwb(mewtz.tccty, shyef.sbrqz( "Unexpected packet {0}.", type ));

            this.data = reader.jpvzm();
        }

        /// <summary>
        /// Shared instance with an empty payload; data is only set in constructors, so it can be
        /// reused.
        /// </summary>
        public static readonly fwgxv gxnwl = new fwgxv(new byte[0]);
    }
}
