/*
 * Routes a handshake body to the deserializer registered for the header's message type. The
 * constructor takes the full type-to-deserializer map and caches the ten core message types in
 * fields, so it fails with KeyNotFoundException if any of them is missing. Those types are
 * dispatched through the cached fields. Any other type is looked up in the map at call time, so an
 * additional type only needs a map entry.
 */
using System;
using System.Collections.Generic;

using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Passes a handshake message to the deserializer registered for its type.
	/// </summary>
	internal class HandshakeMessageDispatchingDeserializer : HandshakeMessageDeserializerBase<HandshakeMessage>
	{
		private readonly Dictionary<HandshakeType, IHandshakeMessageDeserializer> m_deserializers;
		private readonly IHandshakeMessageDeserializer m_certificateDeserializer;
		private readonly IHandshakeMessageDeserializer m_certificateRequestDeserializer;
		private readonly IHandshakeMessageDeserializer m_certificateVerifyDeserializer;
		private readonly IHandshakeMessageDeserializer m_clientHelloDeserializer;
		private readonly IHandshakeMessageDeserializer m_encryptedExtensionsDeserializer;
		private readonly IHandshakeMessageDeserializer m_endOfEarlyDataDeserializer;
		private readonly IHandshakeMessageDeserializer m_newSessionTicketDeserializer;
		private readonly IHandshakeMessageDeserializer m_keyUpdateDeserializer;
		private readonly IHandshakeMessageDeserializer m_serverHelloDeserializer;
		private readonly IHandshakeMessageDeserializer m_finishedDeserializer;

		/// <summary>
		/// The validator and extensions deserializer go to the base class. The map is checked for
		/// null and then kept as the same dictionary object, so later edits to it affect only the
		/// default branch; the ten cached fields keep the entries read here.
		/// </summary>
		public HandshakeMessageDispatchingDeserializer(Dictionary<HandshakeType, IHandshakeMessageDeserializer> deserializers, HandshakeExtensionsValidator extensionsValidator, TlsExtensionsDeserializer extensionsDeserializer)
			: base(extensionsValidator, extensionsDeserializer)
		{
			if (deserializers is null)
			{
				throw new ArgumentNullException(nameof(deserializers));
			}

			m_deserializers = deserializers;
			// Each indexer call throws KeyNotFoundException for a missing entry, so an incomplete
			// map is rejected at construction rather than on the first message.
			m_certificateDeserializer = m_deserializers[HandshakeType.Certificate];
			m_certificateRequestDeserializer = m_deserializers[HandshakeType.CertificateRequest];
			m_certificateVerifyDeserializer = m_deserializers[HandshakeType.CertificateVerify];
			m_clientHelloDeserializer = m_deserializers[HandshakeType.ClientHello];
			m_encryptedExtensionsDeserializer = m_deserializers[HandshakeType.EncryptedExtensions];
			m_endOfEarlyDataDeserializer = m_deserializers[HandshakeType.EndOfEarlyData];
			m_keyUpdateDeserializer = m_deserializers[HandshakeType.KeyUpdate];
			m_newSessionTicketDeserializer = m_deserializers[HandshakeType.NewSessionTicket];
			m_serverHelloDeserializer = m_deserializers[HandshakeType.ServerHello];
			m_finishedDeserializer = m_deserializers[HandshakeType.Finished];
		}

		/// <inheritdoc />
		protected override HandshakeMessage DeserializeBody(TlsMessageReader reader, HandshakeHeader header)
		{
			// Each case is a plain field access, which avoids a dictionary lookup for the common
			// types.
			switch (header.MessageType)
			{
				case HandshakeType.ClientHello:
					return m_clientHelloDeserializer.Deserialize(reader, header);
				case HandshakeType.ServerHello:
					return m_serverHelloDeserializer.Deserialize(reader, header);
				case HandshakeType.NewSessionTicket:
					return m_newSessionTicketDeserializer.Deserialize(reader, header);
				case HandshakeType.EndOfEarlyData:
					return m_endOfEarlyDataDeserializer.Deserialize(reader, header);
				case HandshakeType.EncryptedExtensions:
					return m_encryptedExtensionsDeserializer.Deserialize(reader, header);
				case HandshakeType.Certificate:
					return m_certificateDeserializer.Deserialize(reader, header);
				case HandshakeType.CertificateRequest:
					return m_certificateRequestDeserializer.Deserialize(reader, header);
				case HandshakeType.CertificateVerify:
					return m_certificateVerifyDeserializer.Deserialize(reader, header);
				case HandshakeType.Finished:
					return m_finishedDeserializer.Deserialize(reader, header);
				case HandshakeType.KeyUpdate:
					return m_keyUpdateDeserializer.Deserialize(reader, header);
				default:
					// Types other than the ten cached ones resolve here; a type with no map entry
					// throws KeyNotFoundException.
					return m_deserializers[header.MessageType].Deserialize(reader, header);
			}
		}
	}
}
