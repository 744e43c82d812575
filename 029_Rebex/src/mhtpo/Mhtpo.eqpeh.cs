/*
 * Writes an igtth as a two-byte algorithm, a two-byte signature length and the signature bytes,
 * the layout uhmyk reads.
 */
namespace mhtpo
{
    internal class eqpeh : wwvbt<igtth>
    {
        protected override void jgcgm(mkkwr writer, igtth message)
        {
            writer.rtmto((ushort)message.umabg);
            writer.rtmto((ushort)message.iwieg.sozgo);
            qpxaj.wypvq(writer, message.iwieg);
        }
    }
}
