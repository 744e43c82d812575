/*
 * Parses a KeyShare body: a two-byte named group, a two-byte value length, then that many value
 * bytes, which is the layout rjnxu writes.
 */
namespace idwzl
{
    /// <summary>
    /// A KeyShare message with deserialization functionality.
    /// </summary>
    internal class rsntc : wykeh<msbxb>
    {
        public rsntc(
            cdssu extensionMessagesRules,
            gqqhs bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override msbxb lzozo(
            apdrh deserializer,
            nrghw header)
        {
            // NamedGroup.
            gxwsi ng = (gxwsi)deserializer.cslix();

            // opaque KeyExchange.
            ushort valueLength = deserializer.cslix();
            // The length is an unsigned 16-bit value, so the key value can range from 0 to 65535
            // bytes.
            supgy<byte> value = deserializer.grilc(valueLength);

            msbxb ks = new msbxb(header, ng, value);
            return ks;
        }
    }
}
