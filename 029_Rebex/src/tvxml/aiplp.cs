/*
 * Reads and writes an SSH extension-info message: type byte 7, a pair count, then that many
 * name/value pairs whose values stay raw bytes. The pairs live in one dictionary that yndko
 * serializes and pxlhd queries.
 */
namespace tvxml 
{
    using System.Collections.Generic;

    /// <summary>
    /// SSH_MSG_EXT_INFO from [RFC 8308].
    /// </summary>
    internal class aiplp : fwwaz
    {
        private const byte MessageId = 7;

        public string[] pxlhd()
        {
            // Returns null when server-sig-algs is absent; otherwise splits the decoded value on
            // commas and keeps empty parts, so "a,,b" yields three entries.
            return this.extensions.TryGetValue( "server-sig-algs", out byte[] value ) ? hnxfo.yywhz.GetString( value ).Split( ',', System.StringSplitOptions.None ) : null;
        }


        public override void yndko( pgkeh writer )
        {
            fwwaz.wzmfp( writer, MessageId );
            ezozq( writer, extensions.Count );
            foreach( KeyValuePair<string, byte[]> keyValuePair in extensions )
            {
                nolja( writer, keyValuePair.Key );
                yglbd( writer, keyValuePair.Value, false );
            }
        }

        /// <summary>
        /// Names compare case-insensitively, and a name repeated in a parsed packet overwrites its
        /// earlier value.
        /// </summary>
        private Dictionary<string, byte[]> extensions = new Dictionary<string, byte[]>(System.StringComparer.OrdinalIgnoreCase);

        public aiplp()
        {
        }

        public aiplp( byte[] data, int offset, int count, System.Text.Encoding encoding)
        {
            var reader = new hflba( data, offset, count, encoding);

            var type = reader.rqobs();
            if( type != MessageId )
                throw new svfwb( mewtz.tccty, shyef.sbrqz( "Unexpected packet {0}.", type ) );

            var n = reader.qpejr();
            while( n-- > 0 )
            {
                var key = reader.zrlbc();
                var val = reader.jpvzm();
                extensions[key] = val;
            }
        }
    }
}
