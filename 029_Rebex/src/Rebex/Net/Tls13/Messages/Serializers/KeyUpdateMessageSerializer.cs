using Rebex.Net.Tls13.Messages.Pdu;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Writes a key update handshake message.
	/// </summary>
	internal class KeyUpdateMessageSerializer : HandshakeMessageSerializerBase<KeyUpdateMessage>
	{
		/// <inheritdoc />
		protected override void SerializeBody(TlsMessageWriter writer, KeyUpdateMessage message)
		{
			// One byte is written, the inverse of the deserializer.
			writer.WriteByte((byte)message.RequestUpdate);
		}
	}
}
