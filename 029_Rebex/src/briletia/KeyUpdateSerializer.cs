/*
 * Writes the wckmd body as the single byte of tqnyv.
 */
namespace briletia
{
    internal class KeyUpdateSerializer : HandshakeMessageSerializer<wckmd>
    {
        protected override void WriteBody(eduit writer, wckmd message)
        {
            writer.pgqqw((byte)message.tqnyv);
        }
    }
}
