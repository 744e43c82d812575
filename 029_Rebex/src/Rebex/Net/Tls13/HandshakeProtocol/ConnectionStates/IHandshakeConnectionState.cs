#if XPLAT_TLS

using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils.Functional;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
	internal interface IHandshakeConnectionState : IDisposable
	{
		EndPointRole             EndPointRole { get; }
		HandshakeState           StateId { get; }
		long                     TlsConnectionId { get; }
		IEnumerable<IHandshakeConnectionState> History { get; }
		Optional<IHandshakeConnectionState> PreviousState { get; }
		IEnumerable<HandshakeMessageBase> HandshakeMessages { get; }
		Optional<KeyScheduleResultBase> LastTlsSecrets { get; }

		Tls13Result<HandshakeTransitionResult> HandleMessage(ClientHandshakeStartPseudoMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(KeyUpdateMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(CertificateRequestMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(CertificateMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(CertificateVerifyMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(ServerHelloMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(EncryptedExtensionsMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(FinishedMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(NewSessionTicketMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(ClientHelloMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(EndOfEarlyDataMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(ClientDisconnectedPseudoMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(ServerHandshakeStartPseudoMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(ServerNegotiatedParamsPseudoMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(EntryNewStatePseudoMessage message);

		Tls13Result<HandshakeTransitionResult> HandleMessage(InitKeyUpdatePseudoMessage message);
		Tls13Result<HandshakeTransitionResult> HandleMessage(SendNewSessionTicketPseudoMessage message);
		
		Optional<KeyScheduleResultBase> TryGetTlsSecrets(KeyScheduleType keyScheduleType);
		Optional<KeyScheduleResultBase> RemoveTlsSecrets(KeyScheduleType keyScheduleType);
		void DestroyAllSecrets();
	}
}

#endif
