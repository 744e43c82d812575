/*
 * Writes a server hello body in the field order the deserializer reads it, ending with the
 * extensions.
 */
using Rebex.Net.Tls13.Messages.Pdu;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Writes a server hello handshake message.
	/// </summary>
	internal class ServerHelloMessageSerializer : HandshakeMessageSerializerBase<ServerHelloMessage>
	{
		/// <inheritdoc />
		protected override void SerializeBody(TlsMessageWriter writer, ServerHelloMessage message)
		{
			writer.WriteUInt16((ushort)message.LegacyVersion);
			// Random is written with no length prefix, so it must be the 32 bytes the deserializer
			// expects.
			writer.WriteBytes(message.Random);
			writer.WriteByte((byte)message.LegacySessionIdEcho.Length);
			writer.WriteBytes(message.LegacySessionIdEcho);
			writer.WriteUInt16(message.CipherSuite);
			writer.WriteByte(message.LegacyCompressionMethod);
			WriteExtensions(writer, message);
		}
	}
}
