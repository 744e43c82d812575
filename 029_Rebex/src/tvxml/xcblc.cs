/*
 * Builds or parses a service accept reply: type byte 6 followed by the accepted service name.
 * Parsing a packet whose first byte differs throws svfwb with mewtz.tccty.
 */
namespace tvxml 
{
    /// <summary>
    /// SSH_MSG_SERVICE_ACCEPT from [RFC 4253].
    /// </summary>
    internal class xcblc : fwwaz
    {
        private const byte MessageId = 6;

        private string serviceName;

        public override void yndko(pgkeh writer)
        {
            fwwaz.wzmfp(writer, MessageId);
            nolja(writer, serviceName);
        }

        public xcblc(string service)
        {
            this.serviceName = service;
        }

        public xcblc(byte[] data, int offset, int count, System.Text.Encoding encoding)
        {
            hflba reader = new hflba(data, offset, count, encoding);

            byte type = reader.rqobs();
            if( type != MessageId )
                throw new svfwb( mewtz.tccty, shyef.sbrqz( "Unexpected packet {0}.", type ) );

            serviceName = reader.zrlbc();
        }
    }
}
