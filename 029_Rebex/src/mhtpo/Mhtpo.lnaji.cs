/*
 * Writes a yjtgy as a one-byte context length and the context, then a three-byte list length from
 * qbpvh.xaghd. Each entry follows as a three-byte data length, the data, and its extensions.
 */
namespace mhtpo
{
    internal class lnaji : wwvbt<yjtgy>
    {
        protected override void jgcgm(mkkwr writer, yjtgy message)
        {
            writer.mmnwe((byte)message.flieq.sozgo);
            qpxaj.wypvq(writer, message.flieq);

            qpxaj.mbbnr(writer, (cnowe)qbpvh.xaghd(message.fhgxc));
            message.fhgxc.xngst(entry =>
            {
                didvb<byte> data = entry.mpjoo();
                qpxaj.mbbnr(writer, (cnowe)data.sozgo);
                qpxaj.wypvq(writer, data);
                uyhej(writer, entry.ugqpv);
            });
        }
    }
}
