/*
 * Carries the outcome of one deserialization step: an optional header, an optional message and the
 * raw bytes that remain after it.
 */
namespace ISNP.Serialization
{
    internal struct DeserializationResult<T> where T : HandshakeMessageBase
    {
        private readonly Optional<HandshakeHeader> header;
        private readonly Optional<T> message;
        private readonly ArrayView<byte> remainingRawData;

        public DeserializationResult(Optional<T> deserializedObject, ArrayView<byte> remainingRawData)
        {
            this.message = deserializedObject;
            // When a message is present its own header is used, so Header and Message cannot
            // disagree; with no message the header is None as well.
            this.header = deserializedObject.HasValue
                ? (Optional<HandshakeHeader>)deserializedObject.GetValue().Header
                : Optional<HandshakeHeader>.None;
            this.remainingRawData = remainingRawData;
        }

        /// <summary>
        /// Used when only a header is known; Message is always None for results built this way.
        /// </summary>
        public DeserializationResult(Optional<HandshakeHeader> deserializedHeader, ArrayView<byte> remainingRawData)
        {
            this.header = deserializedHeader;
            this.message = Optional<T>.None;
            this.remainingRawData = remainingRawData;
        }

        public Optional<HandshakeHeader> Header => this.header;

        public Optional<T> Message => this.message;

        public ArrayView<byte> RemainingRawData => this.remainingRawData;
    }
}
