// Written from its callers (HandshakeMessageDeserializerSelector, the handshake deserializer node, the entry-node
// factories) and its implementer HandshakeMessageDeserializerBase.
using Rebex;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	/// <summary>
	/// Reads handshake messages from raw handshake data: a whole message with its 4-byte header, only the
	/// body once the header is known, or the body without framing checks.
	/// </summary>
	internal interface IHandshakeMessageDeserializer
	{
		DeserializeHandshakeDataResult<HandshakeMessageBase> Deserialize(ArrayView<byte> rawData);

		DeserializeHandshakeDataResult<HandshakeMessageBase> DeserializeBody(ArrayView<byte> rawData, HandshakeMessageHeader header);

		HandshakeMessageBase DeserializeUnsafe(IBigEndianDataReader rawData, HandshakeMessageHeader header);
	}
}
