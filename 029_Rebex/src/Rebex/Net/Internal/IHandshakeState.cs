/*
 * One state of a TLS handshake state machine. Each incoming message kind has its own On handler,
 * and every handler returns an Outcome of HandshakeTransition. Successor states are reached
 * through NextStates and NextStateList. ExpectedMessages lists the message kinds the state is
 * waiting for. PendingRecords exposes a list of records. Reset is declared separately from
 * Dispose.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net.Internal
{
	internal interface IHandshakeState : IDisposable
	{
		HandshakeSide Side { get; }
		HandshakeSettings Settings { get; }
		long Id { get; }
		IEnumerable<IHandshakeState> NextStates { get; }
		ItemList<IHandshakeState> NextStateList { get; }
		IEnumerable<MessageKind> ExpectedMessages { get; }
		ItemList<TlsRecord> PendingRecords { get; }

		/// <summary>
		/// Handlers cover handshake messages and also alerts, change cipher spec, application data,
		/// close notify and timeouts, so every input reaches a state through one result type.
		/// </summary>
		Outcome<HandshakeTransition> OnClientHello(ClientHelloMessage message);
		Outcome<HandshakeTransition> OnServerHello(ServerHelloMessage message);
		Outcome<HandshakeTransition> OnHelloRetryRequest(HelloRetryRequestMessage message);
		Outcome<HandshakeTransition> OnEncryptedExtensions(EncryptedExtensionsMessage message);
		Outcome<HandshakeTransition> OnCertificateRequest(CertificateRequestMessage message);
		Outcome<HandshakeTransition> OnCertificate(CertificateMessage message);
		Outcome<HandshakeTransition> OnCertificateVerify(CertificateVerifyMessage message);
		Outcome<HandshakeTransition> OnFinished(FinishedMessage message);
		Outcome<HandshakeTransition> OnNewSessionTicket(NewSessionTicketMessage message);
		Outcome<HandshakeTransition> OnEndOfEarlyData(EndOfEarlyDataMessage message);
		Outcome<HandshakeTransition> OnKeyUpdate(KeyUpdateMessage message);
		Outcome<HandshakeTransition> OnAlert(AlertRecordMessage message);
		Outcome<HandshakeTransition> OnChangeCipherSpec(ChangeCipherSpecMessage message);
		Outcome<HandshakeTransition> OnApplicationData(ApplicationDataMessage message);
		Outcome<HandshakeTransition> OnCompressedCertificate(CompressedCertificateMessage message);
		Outcome<HandshakeTransition> OnCloseNotify(CloseNotifyMessage message);
		Outcome<HandshakeTransition> OnTimeout(TimeoutMessage message);

		/// <summary>
		/// Records are requested per key schedule because TLS 1.3 protects different handshake
		/// stages with different traffic keys.
		/// </summary>
		ItemList<TlsRecord> GetInboundRecords(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);
		ItemList<TlsRecord> GetOutboundRecords(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);
		void Reset();
	}
}
