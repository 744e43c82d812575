/*
 * Writes a wcmdk body in the order and widths ServerHelloDeserializer reads: gdrir as ushort,
 * wukrg, nepzw behind a one-byte length, obaiz as ushort, hnoju as a byte, then the extensions.
 */
namespace briletia
{
    internal class ServerHelloSerializer : HandshakeMessageSerializer<wcmdk>
    {
        protected override void WriteBody(eduit writer, wcmdk message)
        {
            writer.xkmyn((ushort)message.gdrir);
            twihr.qlxcj(writer, message.wukrg);
            writer.pgqqw((byte)message.nepzw.phksg);
            twihr.qlxcj(writer, message.nepzw);
            writer.xkmyn(message.obaiz);
            writer.pgqqw(message.hnoju);
            this.WriteExtensions(writer, message);
        }
    }
}
