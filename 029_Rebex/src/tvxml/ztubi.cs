/*
 * Parses a debug message with type byte 4: an always-display flag, the message text exposed
 * through pvdcz, and a language tag, read in that order. A mismatched type byte raises svfwb.
 */
namespace tvxml 
{
    using System.Text;

    /// <summary>
    /// SSH_MSG_DEBUG from [RFC 4253].
    /// </summary>
    internal class ztubi : fwwaz
    {
        private const byte MessageId = 4;

        private bool alwaysDisplay;
        private string message;
        private string language;

        public string pvdcz=> message;

        public ztubi(byte[] data, int offset, int count, System.Text.Encoding encoding)
        {
            var reader = new hflba(data, offset, count, encoding);

            var type = reader.rqobs();
            if( type != MessageId )
                throw new svfwb( mewtz.tccty, shyef.sbrqz( "Unexpected packet {0}.", type ) );

            alwaysDisplay = reader.dbjni();
            message = reader.zrlbc();
            language = reader.zrlbc();
        }
    }
}
