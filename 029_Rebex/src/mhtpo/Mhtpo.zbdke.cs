namespace mhtpo
{
    internal class zbdke : wwvbt<wnvty>
    {
        protected override void jgcgm(mkkwr writer, wnvty message)
        {
            // One byte for the key data length.
            writer.mmnwe((byte)message.kfhav.sozgo);
            qpxaj.wypvq(writer, message.kfhav);
            uyhej(writer, message);
        }
    }
}
