/*
 * Picks the serializer registered for a handshake message's type and returns that serializer's
 * output bytes. The constructor caches the ten core message types from the map and throws
 * KeyNotFoundException if any is absent. Serialize first rejects null or disposed messages, then
 * dispatches on Header.MessageType through the cached fields, and falls back to a map lookup for
 * other types.
 */
using System;
using System.Collections.Generic;

using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Passes a handshake message to the serializer registered for its type.
	/// </summary>
	internal class HandshakeMessageDispatchingSerializer : IHandshakeMessageSerializer
	{
		private readonly Dictionary<HandshakeType, IHandshakeMessageSerializer> m_serializers;
		private readonly IHandshakeMessageSerializer m_certificateRequestSerializer;
		private readonly IHandshakeMessageSerializer m_certificateSerializer;
		private readonly IHandshakeMessageSerializer m_certificateVerifySerializer;
		private readonly IHandshakeMessageSerializer m_clientHelloSerializer;
		private readonly IHandshakeMessageSerializer m_encryptedExtensionsSerializer;
		private readonly IHandshakeMessageSerializer m_endOfEarlyDataSerializer;
		private readonly IHandshakeMessageSerializer m_finishedSerializer;
		private readonly IHandshakeMessageSerializer m_keyUpdateSerializer;
		private readonly IHandshakeMessageSerializer m_newSessionTicketSerializer;
		private readonly IHandshakeMessageSerializer m_serverHelloSerializer;

		public HandshakeMessageDispatchingSerializer(Dictionary<HandshakeType, IHandshakeMessageSerializer> serializers)
		{
			// A null map surfaces as NullReferenceException at the first lookup below.
			m_serializers = serializers;
			// A missing entry throws KeyNotFoundException here, so a serializer set that lacks any
			// core type cannot be constructed.
			m_certificateRequestSerializer = m_serializers[HandshakeType.CertificateRequest];
			m_certificateSerializer = m_serializers[HandshakeType.Certificate];
			m_certificateVerifySerializer = m_serializers[HandshakeType.CertificateVerify];
			m_clientHelloSerializer = m_serializers[HandshakeType.ClientHello];
			m_encryptedExtensionsSerializer = m_serializers[HandshakeType.EncryptedExtensions];
			m_endOfEarlyDataSerializer = m_serializers[HandshakeType.EndOfEarlyData];
			m_finishedSerializer = m_serializers[HandshakeType.Finished];
			m_keyUpdateSerializer = m_serializers[HandshakeType.KeyUpdate];
			m_newSessionTicketSerializer = m_serializers[HandshakeType.NewSessionTicket];
			m_serverHelloSerializer = m_serializers[HandshakeType.ServerHello];
		}

		/// <inheritdoc />
		public ReadOnlySpan<byte> Serialize(HandshakeMessage message)
		{
			if (message is null)
			{
				throw new ArgumentNullException(nameof(message));
			}

			// A disposed message is refused with ArgumentException before any serializer sees it.
			if (message.IsDisposed)
			{
				throw new ArgumentException("message");
			}

			// The type in the header alone selects the serializer; the message's runtime class is
			// not checked here.
			switch (message.Header.MessageType)
			{
				case HandshakeType.ClientHello:
					return m_clientHelloSerializer.Serialize(message);
				case HandshakeType.ServerHello:
					return m_serverHelloSerializer.Serialize(message);
				case HandshakeType.NewSessionTicket:
					return m_newSessionTicketSerializer.Serialize(message);
				case HandshakeType.EndOfEarlyData:
					return m_endOfEarlyDataSerializer.Serialize(message);
				case HandshakeType.EncryptedExtensions:
					return m_encryptedExtensionsSerializer.Serialize(message);
				case HandshakeType.Certificate:
					return m_certificateSerializer.Serialize(message);
				case HandshakeType.CertificateRequest:
					return m_certificateRequestSerializer.Serialize(message);
				case HandshakeType.CertificateVerify:
					return m_certificateVerifySerializer.Serialize(message);
				case HandshakeType.Finished:
					return m_finishedSerializer.Serialize(message);
				case HandshakeType.KeyUpdate:
					return m_keyUpdateSerializer.Serialize(message);
				default:
					// Any other message type must have its own entry in the map, or the indexer
					// throws KeyNotFoundException.
					return m_serializers[message.Header.MessageType].Serialize(message);
			}
		}
	}
}
