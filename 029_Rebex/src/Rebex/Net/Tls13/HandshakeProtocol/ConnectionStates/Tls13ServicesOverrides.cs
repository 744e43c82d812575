/*
 * Holds optional replacements for the TLS 1.3 handshake services, one property per service
 * interface, each starting as None, and a caller assigns any subset of them. Dispose walks the
 * properties and disposes each one that holds a value. ClientHelloReceiverService,
 * HandshakeSerializer, HandshakeStateMachineDescriptor and TlsConnectionInfo are not touched by
 * Dispose. Empty is a single shared instance with every property None.
 */
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.MessageIntegrity;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Processors;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    internal class Tls13ServicesOverrides
    {
        /// <summary>
        /// Every property is set to None explicitly, so a new instance holds no services until a
        /// caller assigns some.
        /// </summary>
        public Tls13ServicesOverrides()
        {
            AeadTransformProvider = Optional<ITlsAeadTransformProvider>.None;
            CertificateService = Optional<ICertificateService>.None;
            ServerCertificateService = Optional<IServerCertificateService>.None;
            ClientHelloReceiverService = Optional<IClientHelloReceiver>.None;
            HandshakeSecretDeriverProvider = Optional<IHandshakeSecretDeriverProvider>.None;
            HashServiceProvider = Optional<IHashServiceProvider>.None;
            KeySchedule = Optional<IKeyScheduleService>.None;
            PrivatePublicKeyGenerator = Optional<IPrivatePublicKeyPairGenerator>.None;
            ClientVerifyFinishedDataService = Optional<IClientVerifyFinishedDataService>.None;
            HandshakeSerializer = Optional<IHandshakeMessageSerializer>.None;
            HandshakeStateMachineDescriptor = Optional<IHandshakeStateMachineDescriptor>.None;
            PskBinderEntryService = Optional<IPskBinderEntryService>.None;
            PskSessionTicketService = Optional<IPskSessionTicketService>.None;
            ServerVerifyFinishedDataService = Optional<IServerVerifyFinishedDataService>.None;
            ServerPskSessionTicketService = Optional<IServerPskSessionTicketService>.None;
            TlsConnectionInfo = Optional<ITlsConnectionInfo>.None;
            _disposed = false;
        }

        /// <summary>
        /// Setters are public, and whatever value a property holds when Dispose runs is what
        /// Dispose disposes.
        /// </summary>
        public Optional<ITlsAeadTransformProvider> AeadTransformProvider { get; set; }
        public Optional<ICertificateService> CertificateService { get; set; }
        public Optional<IServerCertificateService> ServerCertificateService { get; set; }
        public Optional<IClientHelloReceiver> ClientHelloReceiverService { get; set; }
        public Optional<IHandshakeSecretDeriverProvider> HandshakeSecretDeriverProvider { get; set; }
        public Optional<IHashServiceProvider> HashServiceProvider { get; set; }
        public Optional<IKeyScheduleService> KeySchedule { get; set; }
        public Optional<IPrivatePublicKeyPairGenerator> PrivatePublicKeyGenerator { get; set; }
        public Optional<IClientVerifyFinishedDataService> ClientVerifyFinishedDataService { get; set; }
        public Optional<IServerVerifyFinishedDataService> ServerVerifyFinishedDataService { get; set; }
        public Optional<IHandshakeMessageSerializer> HandshakeSerializer { get; set; }
        public Optional<IHandshakeStateMachineDescriptor> HandshakeStateMachineDescriptor { get; set; }
        public Optional<IPskSessionTicketService> PskSessionTicketService { get; set; }
        public Optional<IServerPskSessionTicketService> ServerPskSessionTicketService { get; set; }
        public Optional<ITlsConnectionInfo> TlsConnectionInfo { get; set; }

        public Optional<IPskBinderEntryService> PskBinderEntryService { get; set; }

        /// <summary>
        /// Returns the same instance on every call; it is created once, when the type is
        /// initialized, with all services None.
        /// </summary>
        public static Tls13ServicesOverrides Empty { get { return _empty; } }

        /// <summary>
        /// Assigned only in the constructor and checked at the start of Dispose.
        /// </summary>
        private readonly bool _disposed;



        private static readonly Tls13ServicesOverrides _empty = new Tls13ServicesOverrides();

        /// <summary>
        /// Disposes the assigned services in a fixed order. A None property is skipped, so an
        /// instance with nothing assigned, such as Empty, disposes nothing.
        /// </summary>
        public void Dispose()
        {
            if(_disposed)
            {
                return;
            }

            // IsSome is checked before each UnsafeGetValue, so only services that are present are
            // read and disposed.
            if(AeadTransformProvider.IsSome)
            {
                AeadTransformProvider.UnsafeGetValue().Dispose();
            }

            if(CertificateService.IsSome)
            {
                CertificateService.UnsafeGetValue().Dispose();
            }

            if(ServerCertificateService.IsSome)
            {
                ServerCertificateService.UnsafeGetValue().Dispose();
            }

            if(HandshakeSecretDeriverProvider.IsSome)
            {
                HandshakeSecretDeriverProvider.UnsafeGetValue().Dispose();
            }

            if(HashServiceProvider.IsSome)
            {
                HashServiceProvider.UnsafeGetValue().Dispose();
            }

            if(KeySchedule.IsSome)
            {
                KeySchedule.UnsafeGetValue().Dispose();
            }

            if(PrivatePublicKeyGenerator.IsSome)
            {
                PrivatePublicKeyGenerator.UnsafeGetValue().Dispose();
            }

            if(ClientVerifyFinishedDataService.IsSome)
            {
                ClientVerifyFinishedDataService.UnsafeGetValue().Dispose();
            }

            if(PskSessionTicketService.IsSome)
            {
                PskSessionTicketService.UnsafeGetValue().Dispose();
            }
            if(ServerPskSessionTicketService.IsSome)
            {
                ServerPskSessionTicketService.UnsafeGetValue().Dispose();
            }

            // PskBinderEntryService is disposed after the session ticket services. For example,
            // with only KeySchedule and PskBinderEntryService assigned, KeySchedule is disposed
            // first and PskBinderEntryService second.
            if(PskBinderEntryService.IsSome)
            {
                PskBinderEntryService.UnsafeGetValue().Dispose();
            }

            if(PskSessionTicketService.IsSome)
            {
                PskSessionTicketService.UnsafeGetValue().Dispose();
            }

            if(ServerVerifyFinishedDataService.IsSome)
            {
                ServerVerifyFinishedDataService.UnsafeGetValue().Dispose();
            }

            if(ServerPskSessionTicketService.IsSome)
            {
                ServerPskSessionTicketService.UnsafeGetValue().Dispose();
            }
        }
    }
}
