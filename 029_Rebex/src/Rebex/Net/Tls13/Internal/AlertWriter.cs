/*
 * Serializes a TlsAlert into a packet as two bytes.
 */
using System;

namespace Rebex.Net.Tls13.Internal
{
    internal class AlertWriter
    {
        public virtual void WriteAlert(TlsAlert alert, RawPacket rawPacket)
        {
            if (alert == null)
            {
                throw new ArgumentNullException("alert");
            }
            if (rawPacket == null)
            {
                throw new ArgumentNullException("rawPacket");
            }
            // Level goes first and description second, the same order in which AlertReader reads
            // them back.
            rawPacket.WriteByte((byte)alert.Level);
            rawPacket.WriteByte((byte)alert.Description);
        }
    }
}
