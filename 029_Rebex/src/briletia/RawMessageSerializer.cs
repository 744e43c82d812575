/*
 * Writes the stored dummr bytes as the whole body, the counterpart of RawMessageDeserializer.
 */
using Rebex.Security.Certificates;

namespace briletia
{
    internal class RawMessageSerializer : HandshakeMessageSerializer<uemrl>
    {
        protected override void WriteBody(eduit writer, uemrl message)
        {
            twihr.qlxcj(writer, message.dummr);
        }
    }
}
