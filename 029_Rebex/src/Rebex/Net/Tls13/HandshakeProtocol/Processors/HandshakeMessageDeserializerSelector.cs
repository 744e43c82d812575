/*
 * Routes deserialization by handshake message type. As a HandshakeMessageDeserializerBase it reads
 * the header and frames the body once, then its DoDeserialize passes the body reader to the
 * matching per-type deserializer's DeserializeUnsafe, which parses without framing again. The
 * constructor copies ten required types from the dictionary into fields, and any other type is
 * looked up in the dictionary on each call. On this path the per-type deserializers never set
 * RawData; the base class sets it on the message this class returns.
 */
using System;
using System.Collections.Generic;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class HandshakeMessageDeserializerSelector : HandshakeMessageDeserializerBase<HandshakeMessageBase>
    {
        /// <summary>
        /// Holds every registered deserializer and serves the message types that have no dedicated
        /// field.
        /// </summary>
        private readonly Dictionary<HandshakeMessageType, IHandshakeMessageDeserializer> _deserializers;

        private readonly IHandshakeMessageDeserializer _certificateDeserializer;
        private readonly IHandshakeMessageDeserializer _certificateRequestDeserializer;
        private readonly IHandshakeMessageDeserializer _certificateVerifyDeserializer;
        private readonly IHandshakeMessageDeserializer _clientHelloDeserializer;
        private readonly IHandshakeMessageDeserializer _encryptedExtensionsDeserializer;
        private readonly IHandshakeMessageDeserializer _endOfEarlyDataDeserializer;
        private readonly IHandshakeMessageDeserializer _newSessionTicketDeserializer;
        private readonly IHandshakeMessageDeserializer _keyUpdateDeserializer;
        private readonly IHandshakeMessageDeserializer _serverHelloDeserializer;
        private readonly IHandshakeMessageDeserializer _finishedDeserializer;

        public HandshakeMessageDeserializerSelector(Dictionary<HandshakeMessageType, IHandshakeMessageDeserializer> deserializers, ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPool)
            : base(extensionMessagesRules, bigEndiandReaderPool)
        {
            // Only this argument is checked here; the base constructor has already rejected a null
            // rules object or pool.
            if (deserializers == null)
            {
                throw new ArgumentNullException("deserializers");
            }

            _deserializers = deserializers;

            // The dictionary indexer throws KeyNotFoundException, so construction fails unless all
            // ten types below are registered.
            _certificateDeserializer = _deserializers[HandshakeMessageType.Certificate];
            _certificateRequestDeserializer = _deserializers[HandshakeMessageType.CertificateRequest];
            _certificateVerifyDeserializer = _deserializers[HandshakeMessageType.CertificateVerify];
            _clientHelloDeserializer = _deserializers[HandshakeMessageType.ClientHello];
            _encryptedExtensionsDeserializer = _deserializers[HandshakeMessageType.EncryptedExtensions];
            _endOfEarlyDataDeserializer = _deserializers[HandshakeMessageType.EndOfEarlyData];
            _keyUpdateDeserializer = _deserializers[HandshakeMessageType.KeyUpdate];
            _newSessionTicketDeserializer = _deserializers[HandshakeMessageType.NewSessionTicket];
            _serverHelloDeserializer = _deserializers[HandshakeMessageType.ServerHello];
            _finishedDeserializer = _deserializers[HandshakeMessageType.Finished];
        }

        /// <summary>
        /// TObject is HandshakeMessageBase here, so the message built by the per-type deserializer
        /// is returned unchanged.
        /// </summary>
        protected override HandshakeMessageBase DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            switch (header.MessageType)
            {
                case HandshakeMessageType.ClientHello:
                    return _clientHelloDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.ServerHello:
                    return _serverHelloDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.NewSessionTicket:
                    return _newSessionTicketDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.EndOfEarlyData:
                    return _endOfEarlyDataDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.EncryptedExtensions:
                    return _encryptedExtensionsDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.Certificate:
                    return _certificateDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.CertificateRequest:
                    return _certificateRequestDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.CertificateVerify:
                    return _certificateVerifyDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.Finished:
                    return _finishedDeserializer.DeserializeUnsafe(rawData, header);
                case HandshakeMessageType.KeyUpdate:
                    return _keyUpdateDeserializer.DeserializeUnsafe(rawData, header);
                default:
                    // Types without a field are looked up on each call; an unregistered type
                    // throws KeyNotFoundException from the dictionary.
                    return  _deserializers[header.MessageType].DeserializeUnsafe(rawData, header);
            }
        }
    }
}
