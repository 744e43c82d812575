/*
 * Handles EndOfEarlyData, whose body is empty: the deserializer builds the message from the header
 * alone, and the serializer writes no bytes.
 */
namespace ISNP.Serialization
{
    internal class EndOfEarlyDataDeserializer : Deserializer<EndOfEarlyData>
    {
        public EndOfEarlyDataDeserializer(ExtensionMessagesRules extensionMessagesRules, BigEndianReaderPool bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
        }

        protected override EndOfEarlyData Deserialize(BigEndianReader reader, HandshakeHeader header)
        {
            return new EndOfEarlyData(header);
        }
    }

    internal class EndOfEarlyDataSerializer : Serializer<EndOfEarlyData>
    {
        /// <summary>
        /// Writes nothing, so the encoded body has zero length.
        /// </summary>
        protected override void Serialize(BigEndianWriter writer, EndOfEarlyData message)
        {
        }
    }
}
