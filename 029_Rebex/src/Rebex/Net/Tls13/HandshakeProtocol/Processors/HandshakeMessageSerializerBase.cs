/*
 * Writes handshake messages to bytes. HandshakeMessageSerializerBase rents a pooled packet stream,
 * writes the 4-byte header (type byte and 24-bit length), lets the subclass write the body, and
 * returns the bytes written; SerializeExtensions writes a 2-byte-length-prefixed extensions vector
 * for subclasses. HandshakeMessageSerializerSelector picks the serializer for a message's type, so
 * callers hold one IHandshakeMessageSerializer for all types. The header's ContentLength is
 * written as stored in the message, not computed from the body written after it.
 */
using System;
using Rebex.IO;
using Rebex.Utils;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	internal abstract class HandshakeMessageSerializerBase<TMessage> : IHandshakeMessageSerializer
		where TMessage : HandshakeMessageBase
	{
		public ArrayView<byte> Serialize(HandshakeMessageBase obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			// Requires exactly TMessage, so a subclass of TMessage is rejected just like an
			// unrelated type.
			if (obj.GetType() != typeof(TMessage))
			{
				throw new ArgumentException("obj");
			}

			using (var packetStream = PacketStreamPool.Default.Rent())
			{
				// The header comes first and the body second; the length field comes from
				// obj.Header, so it must already match the body DoSerialize will write.
				WriteHeader(packetStream, obj.Header);

				var message = (TMessage)obj;
				DoSerialize(packetStream, message);

				// Returns the bytes from the stream start through the last byte written, header
				// included.
				return packetStream.GetBufferFromStartToPosition();
			}
		}

		protected abstract void DoSerialize(PacketStream packetStream, TMessage message);

		/// <summary>
		/// Matches ReadHeader in the deserializer: one type byte and a 24-bit length, 4 bytes in
		/// all.
		/// </summary>
		protected virtual void WriteHeader(PacketStream packetStream, HandshakeMessageHeader header)
		{
			packetStream.Write((byte)header.MessageType);
			packetStream.WriteUint24(header.ContentLength);
		}

		protected virtual void SerializeExtensions(PacketStream packetStream, IHandshakeExtensionsOwner extensionsOwner)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}

			if (extensionsOwner == null)
			{
				throw new ArgumentNullException("extensionsOwner");
			}

			// The 2-byte prefix is the owner's computed vector length; each extension then writes
			// itself through ToTlsStream.
			int extensionsLength = extensionsOwner.GetExtensionsTlsVectorLength();
			packetStream.Write((ushort)extensionsLength);
			foreach (var ext in extensionsOwner.Extensions)
			{
				ext.ToTlsStream(packetStream);
			}
		}
	}

    /// <summary>
    /// Dispatches Serialize to the serializer registered for the message's header type; it derives
    /// from no base, so the chosen serializer writes the header itself.
    /// </summary>
    internal class HandshakeMessageSerializerSelector : IHandshakeMessageSerializer
    {
        /// <summary>
        /// Holds all registered serializers and serves the types that have no dedicated field.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Messages.HandshakeMessageType, IHandshakeMessageSerializer> _serializers;

        private readonly IHandshakeMessageSerializer _certificateRequestSerializer;
        private readonly IHandshakeMessageSerializer _certificateSerializer;
        private readonly IHandshakeMessageSerializer _certificateVerifySerializer;
        private readonly IHandshakeMessageSerializer _clientHelloSerializer;
        private readonly IHandshakeMessageSerializer _encryptedExtensionsSerializer;
        private readonly IHandshakeMessageSerializer _endOfEarlyDataSerializer;
        private readonly IHandshakeMessageSerializer _finishedSerializer;
        private readonly IHandshakeMessageSerializer _keyUpdateSerializer;
        private readonly IHandshakeMessageSerializer _newSessionTicketSerializer;
        private readonly IHandshakeMessageSerializer _serverHelloSerializer;

        public HandshakeMessageSerializerSelector(System.Collections.Generic.Dictionary<Messages.HandshakeMessageType, IHandshakeMessageSerializer> serializers)
        {
            // There is no null check, so a null dictionary fails at the first indexer below, and
            // any missing one of the ten types throws KeyNotFoundException.
            _serializers = serializers;

            _certificateRequestSerializer = _serializers[HandshakeMessageType.CertificateRequest];
            _certificateSerializer = _serializers[HandshakeMessageType.Certificate];
            _certificateVerifySerializer = _serializers[HandshakeMessageType.CertificateVerify];
            _clientHelloSerializer = _serializers[HandshakeMessageType.ClientHello];
            _encryptedExtensionsSerializer = _serializers[HandshakeMessageType.EncryptedExtensions];
            _endOfEarlyDataSerializer = _serializers[HandshakeMessageType.EndOfEarlyData];
            _finishedSerializer = _serializers[HandshakeMessageType.Finished];
            _keyUpdateSerializer = _serializers[HandshakeMessageType.KeyUpdate];
            _newSessionTicketSerializer = _serializers[HandshakeMessageType.NewSessionTicket];
            _serverHelloSerializer = _serializers[HandshakeMessageType.ServerHello];
        }

        public ArrayView<byte> Serialize(HandshakeMessageBase messsage)
        {
            if (messsage == null)
            {
                throw new ArgumentNullException("messsage");
            }

            // Pseudo messages are refused with ArgumentException before any serializer runs.
            if (messsage.IsPseudoMessage)
            {
                throw new ArgumentException("message");
            }

            switch (messsage.Header.MessageType)
            {
                case HandshakeMessageType.ClientHello:
                    return _clientHelloSerializer.Serialize(messsage);
                case HandshakeMessageType.ServerHello:
                    return _serverHelloSerializer.Serialize(messsage);
                case HandshakeMessageType.NewSessionTicket:
                    return _newSessionTicketSerializer.Serialize(messsage);
                case HandshakeMessageType.EndOfEarlyData:
                    return _endOfEarlyDataSerializer.Serialize(messsage);
                case HandshakeMessageType.EncryptedExtensions:
                    return _encryptedExtensionsSerializer.Serialize(messsage);
                case HandshakeMessageType.Certificate:
                    return _certificateSerializer.Serialize(messsage);
                case HandshakeMessageType.CertificateRequest:
                    return _certificateRequestSerializer.Serialize(messsage);
                case HandshakeMessageType.CertificateVerify:
                    return _certificateVerifySerializer.Serialize(messsage);
                case HandshakeMessageType.Finished:
                    return _finishedSerializer.Serialize(messsage);
                case HandshakeMessageType.KeyUpdate:
                    return _keyUpdateSerializer.Serialize(messsage);
                default:
                    // Other types are looked up on each call and throw KeyNotFoundException if
                    // unregistered.
                    return _serializers[messsage.Header.MessageType].Serialize(messsage);
            }
        }
    }
}
