/*
 * Reads a two-byte algorithm cast to zsiev, a two-byte signature length and that many signature
 * bytes, and returns them with the header as an igtth. eqpeh writes the same layout.
 */
namespace mhtpo
{
    internal class uhmyk : mfozw<igtth>
    {
        public uhmyk(exzwv extensionMessagesRules, jpxwd bigEndiandReaderPoolForHandshakeSerializer) : base(
            extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override igtth drvrx(xoyzy reader, mryot header)
        {
            ushort read = reader.oyihk();

            zsiev algorithm = (zsiev)read;
            ushort signatureLength = reader.oyihk();
            didvb<byte> signature = reader.ucups(signatureLength);

            return new igtth(header, algorithm, signature);
        }
    }
}
