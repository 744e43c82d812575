/*
 * Builds and parses a disconnect message: type byte 1, a 32-bit reason code, a description and a
 * language tag, written and read in that order. A locally built message always gets an empty
 * language tag. The raw code is exposed as mewtz through cflgp and the text through tpbbl.
 */
namespace tvxml 
{
    using System;
    using System.Text;

    /// <summary>
    /// SSH_MSG_DISCONNECT from [RFC 4253].
    /// </summary>
    internal class hrqfa : fwwaz
    {
        private const byte MessageId = 1;

        private uint reasonCode;
        private string description;
        private string language;

        /// <summary>
        /// Gets status code that is resulted from the processed request.
        /// </summary>
        public mewtz cflgp => (mewtz)reasonCode;

        /// <summary>
        /// Gets human readable description of the status code.
        /// </summary>
        public string tpbbl => description;

        public override void yndko(pgkeh writer)
        {
            wzmfp( writer, MessageId );
            yvaek( writer, reasonCode );
            nolja( writer, description );
            nolja( writer, language );
        }

        public hrqfa(uint code, string text)
        {
            this.reasonCode = code;
            // Trailing periods are stripped, so "Connection closed." is sent as "Connection
            // closed" and "..." becomes empty; a null text throws here.
            description = text.TrimEnd('.');
            language = "";
        }

        public hrqfa(byte[] data, int offset, int count, Encoding encoding)
        {
            hflba reader = new hflba(data, offset, count, encoding);

            byte type = reader.rqobs();
            if (type != MessageId)
                throw new svfwb(mewtz.tccty, shyef.sbrqz( "Unexpected packet {0}.", type ));

            this.reasonCode = reader.mscdo();
            this.description = reader.zrlbc();
            this.language = reader.zrlbc();
        }
    }
}
