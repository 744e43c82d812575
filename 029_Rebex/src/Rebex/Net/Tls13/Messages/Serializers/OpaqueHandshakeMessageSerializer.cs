using Rebex.Net.Tls13.Messages.Pdu;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Writes a handshake message whose body is kept as raw bytes.
	/// </summary>
	internal class OpaqueHandshakeMessageSerializer : HandshakeMessageSerializerBase<OpaqueHandshakeMessage>
	{
		/// <inheritdoc />
		protected override void SerializeBody(TlsMessageWriter writer, OpaqueHandshakeMessage message)
		{
			// The body is written back unchanged, matching what the deserializer read.
			writer.WriteBytes(message.Body);
		}
	}
}
