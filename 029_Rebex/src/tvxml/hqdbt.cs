/*
 * Encodes and decodes an unimplemented-message reply: type byte 3 followed by the sequence number
 * of the rejected packet, written with ezozq and read back with qpejr.
 */
namespace tvxml 
{
    /// <summary>
    /// SSH_MSG_UNIMPLEMENTED from [RFC 4253].
    /// </summary>
    internal class hqdbt : fwwaz
    {
        private const byte MessageId = 3;

        private int sequenceNumber;

        public override void yndko(pgkeh writer)
        {
            wzmfp(writer, MessageId);
            ezozq(writer, sequenceNumber);
        }

        public hqdbt(int sequence)
        {
            this.sequenceNumber = sequence;
        }

        public hqdbt(byte[] data, int offset, int count, System.Text.Encoding encoding)
        {
            hflba reader = new hflba(data, offset, count, encoding);

            byte type = reader.rqobs();
            if( type != MessageId)
                throw new svfwb( mewtz.tccty, shyef.sbrqz( "Unexpected packet {0}.", type ) );

            sequenceNumber = reader.qpejr();
        }
    }
}
