/*
 * Reads a key update body, which is a single byte, into a KeyUpdateMessage.
 */
using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;
using KeyUpdateRequest = global::ojdnq.KeyUpdateRequest;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Reads a key update handshake message.
	/// </summary>
	internal class KeyUpdateMessageDeserializer : HandshakeMessageDeserializerBase<KeyUpdateMessage>
	{
		public KeyUpdateMessageDeserializer(HandshakeExtensionsValidator extensionsValidator, TlsExtensionsDeserializer extensionsDeserializer)
			: base(extensionsValidator, extensionsDeserializer)
		{
		}

		/// <inheritdoc />
		protected override KeyUpdateMessage DeserializeBody(TlsMessageReader reader, HandshakeHeader header)
		{
			// The enum cast accepts any byte, so a value with no matching KeyUpdateRequest member
			// is passed through unchanged.
			KeyUpdateRequest requestUpdate = (KeyUpdateRequest)reader.ReadByte();
			return new KeyUpdateMessage(header, requestUpdate);
		}
	}
}
