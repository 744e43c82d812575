/*
 * Reads a body made of a one-byte length, that many key bytes, and then extensions through qgeuq,
 * and packs them with the header into a wnvty. The single length byte caps key data at 255 bytes.
 */
namespace mhtpo
{
    internal class pacyw : mfozw<wnvty>
    {
        public pacyw(exzwv extensionMessagesRules, jpxwd bigEndianReaderPool) : base(extensionMessagesRules,
            bigEndianReaderPool)
        {
        }

        protected override wnvty drvrx(xoyzy reader, mryot header)
        {
            byte keyLength = reader.wrbzi();

            byte keyDataLength = keyLength;
            didvb<byte> keyData = reader.ucups(keyDataLength);

            didvb<bekqw> extensions = qgeuq(reader, header);

            return new wnvty(header, keyData, extensions);
        }
    }
}
