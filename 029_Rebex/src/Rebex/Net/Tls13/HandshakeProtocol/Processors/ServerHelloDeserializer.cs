/*
 * Parses a ServerHello body in wire order: version, random, session ID echo, cipher suite,
 * compression method, then extensions. It builds a ServerHelloMessage from those fields and,
 * unless the message asks for a downgrade, checks each extension against ExtensionMessagesRules
 * for this header.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	internal class ServerHelloDeserializer : HandshakeMessageDeserializerBase<ServerHelloMessage>
	{
		public ServerHelloDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer)
			: base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
		{
		}

		/// <summary>
		/// The session ID echo is read with a one-byte length prefix, so it can hold 0 to 255
		/// bytes. Extensions are parsed by the base class's DeserializeExtensions.
		/// </summary>
		protected override ServerHelloMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
		{
			var protocolVersion = (ProtocolVersion) rawData.ReadUInt16();
			var random = rawData.ReadData(32);
			var sessionIdLength = rawData.ReadByte();
			ArrayView<byte> sessionIdEcho = rawData.ReadDataShared(sessionIdLength);
			var cipherSuite = rawData.ReadUInt16();
			var compressionMethod = rawData.ReadByte();
			IHandshakeExtensionsOwner extensions = DeserializeExtensions(rawData, header);

			var msg = new ServerHelloMessage(header, protocolVersion, random, sessionIdEcho, compressionMethod, cipherSuite, extensions);

			if (msg.ShouldDowngradeToOldTlsVersion().IsSome)
			{
				// Skip extension validation for messages that request a downgrade.
				return msg;
			}

			// check for valid extensions in the message (RFC 8446: sections 4.1.3, 4.2)
			foreach (Extension ext in msg.Extensions)
			{
				ExtensionType extType = ext.ExtensionType;
				// The first extension type not allowed for this header stops deserialization with
				// a Tls13SemanticException, so no message is returned.
				if (!ExtensionMessagesRules.IsExtensionAllowedForMessage(header, extType))
				{
					throw new Tls13SemanticException(StringUtil.Format(UNEXPECTED_EXTENSION_FOR_MESSAGE_ERROR, extType));
				}
			}

			return msg;
		}
	}
}
