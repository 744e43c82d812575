/*
 * Writes a wukiu body in the order NewSessionTicketDeserializer reads it: hucfz and ahdso, each
 * length-prefixed byte field, then the extensions.
 */
using Rebex.Security.Certificates;

namespace briletia
{
    internal class NewSessionTicketSerializer : HandshakeMessageSerializer<wukiu>
    {
        protected override void WriteBody(eduit writer, wukiu message)
        {
            writer.mdutj(message.hucfz);
            writer.mdutj(message.ahdso);

            // The casts keep only the low 8 and 16 bits of each length.
            writer.pgqqw((byte)message.ztdwx.phksg);
            twihr.qlxcj(writer, message.ztdwx);

            writer.xkmyn((ushort)message.chffa.phksg);
            twihr.qlxcj(writer, message.chffa);

            this.WriteExtensions(writer, message);
        }
    }
}
