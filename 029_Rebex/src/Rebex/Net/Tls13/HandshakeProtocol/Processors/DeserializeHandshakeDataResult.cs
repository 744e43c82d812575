/*
 * Carries the outcome of one deserialization step: an optional parsed message, an optional header,
 * and the raw bytes left over after it. One constructor takes a parsed object and takes the header
 * from it, so the two always agree. The other takes only a header and sets the object to None.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal struct DeserializeHandshakeDataResult<TObject>
        where TObject : HandshakeMessageBase
    {
        [ReadOnlyField]
        private Optional<HandshakeMessageHeader> _header;

        [ReadOnlyField]
        private Optional<TObject> _deserializedObject;

        [ReadOnlyField]
        private ArrayView<byte> _remainingRawData;

        public DeserializeHandshakeDataResult(Optional<TObject> deserializedObject, ArrayView<byte> remainingRawData)
        {
            this._deserializedObject = deserializedObject;
            // When the object is None, the header is None as well. So this constructor never
            // yields a header without its message.
            this._header = deserializedObject.IsSome ? deserializedObject.UnsafeGetValue().Header : Optional<HandshakeMessageHeader>.None;
            this._remainingRawData = remainingRawData;
        }

        public DeserializeHandshakeDataResult(Optional<HandshakeMessageHeader> deserializedHeader, ArrayView<byte> remainingRawData)
        {
            this._header = deserializedHeader;
            this._deserializedObject = Optional<TObject>.None;
            this._remainingRawData = remainingRawData;
        }

        public Optional<HandshakeMessageHeader> Header => this._header;

        public Optional<TObject> DeserializedObject => this._deserializedObject;

        public ArrayView<byte> RemainingRawData => this._remainingRawData;
    }
}
