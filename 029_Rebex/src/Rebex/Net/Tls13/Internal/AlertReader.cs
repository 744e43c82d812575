/*
 * Parses an alert message body into a TlsAlert marked as received from the remote peer. The first
 * byte becomes the level and the second the description, and the TlsAlert constructor then
 * validates both.
 */
using System;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using AlertSource = global::Rebex.Net.Tls13.AlertProtocol.AlertSource;

namespace Rebex.Net.Tls13.Internal
{
    internal class AlertReader
    {
        public virtual TlsAlert ReadAlert(BigEndianReader bigEndianReader)
        {
            if (bigEndianReader == null)
            {
                throw new ArgumentNullException("bigEndianReader");
            }
            // Only a body of exactly two bytes is accepted. Any other size fails as a syntax error
            // before a byte is read.
            if (bigEndianReader.Length != 2)
            {
                throw new Rebex.Net.Tls13.Tls13SyntaxException("Unexpected alert size.");
            }
            byte level = bigEndianReader.ReadByte();
            AlertDescription description = (AlertDescription)bigEndianReader.ReadByte();
            return new TlsAlert((AlertLevel)level, description, AlertSource.Remote);
        }
    }
}
