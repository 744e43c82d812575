/*
 * Keeps a handshake body as raw bytes, without parsing its fields or extensions.
 */
using System;

using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Reads a handshake message whose body is kept as raw bytes.
	/// </summary>
	internal class OpaqueHandshakeMessageDeserializer : HandshakeMessageDeserializerBase<OpaqueHandshakeMessage>
	{
		public OpaqueHandshakeMessageDeserializer(HandshakeExtensionsValidator extensionsValidator, TlsExtensionsDeserializer extensionsDeserializer)
			: base(extensionsValidator, extensionsDeserializer)
		{
		}

		/// <inheritdoc />
		protected override OpaqueHandshakeMessage DeserializeBody(TlsMessageReader reader, HandshakeHeader header)
		{
			// Consumes exactly the length declared in the header, so the body is captured whole
			// without knowing its structure.
			ReadOnlySpan<byte> body = reader.ReadBytes((int)header.Length);
			return new OpaqueHandshakeMessage(header, body);
		}
	}
}
