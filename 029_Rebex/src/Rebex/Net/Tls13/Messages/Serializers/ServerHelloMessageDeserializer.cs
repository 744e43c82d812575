/*
 * Parses a server hello body in wire order. Unless the message is a hello retry request, it then
 * rejects any known extension that the validator does not allow in a ServerHello.
 */
using System;

using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Reads a server hello handshake message and checks its extensions.
	/// </summary>
	internal class ServerHelloMessageDeserializer : HandshakeMessageDeserializerBase<ServerHelloMessage>
	{
		public ServerHelloMessageDeserializer(HandshakeExtensionsValidator extensionsValidator, TlsExtensionsDeserializer extensionsDeserializer)
			: base(extensionsValidator, extensionsDeserializer)
		{
		}

		/// <inheritdoc />
		protected override ServerHelloMessage DeserializeBody(TlsMessageReader reader, HandshakeHeader header)
		{
			ProtocolVersion legacyVersion = (ProtocolVersion)reader.ReadUInt16();
			// The random field is a fixed 32 bytes with no length prefix.
			byte[] random = reader.ReadByteArray(32);
			byte legacySessionIdEchoLength = reader.ReadByte();
			ReadOnlySpan<byte> legacySessionIdEcho = reader.ReadBytes(legacySessionIdEchoLength);
			ushort cipherSuite = reader.ReadUInt16();
			byte legacyCompressionMethod = reader.ReadByte();
			TlsExtensionCollection extensions = ReadExtensions(reader, header);

			var message = new ServerHelloMessage(header, legacyVersion, random, legacySessionIdEcho, legacyCompressionMethod, cipherSuite, extensions);
			// A hello retry request returns before the extension check, so its extensions are not
			// validated against the ServerHello list.
			if (message.GetHelloKind().IsHelloRetryRequest)
			{
				return message;
			}

			foreach (TlsExtension extension in message.Extensions)
			{
				TlsExtensionType extensionType = extension.ExtensionType;
				// The first disallowed known extension throws Tls13SemanticException; unknown
				// extension types pass, because IsAllowed returns true for them.
				if (!ExtensionsValidator.IsAllowed(header, extensionType))
				{
					throw new Tls13SemanticException(string.Format(UnexpectedExtensionMessageFormat, extensionType));
				}
			}

			return message;
		}
	}
}
