/*
 * Runs the server's handling of the client's Finished message in the read state machine. It chains
 * steps through ProgressMonad.SelectMany in a fixed order: advance the key schedule, verify the
 * client's verify data, add the message to the handshake hash, derive the application key
 * schedule, then record the peer certificate. The steps share state inherited from
 * ReadStateModeBase (CurrentKeySchedule, HandshakeHash, PeerCertificate) and write the chain into
 * TlsConnectionInfoImpl. When every step succeeds, control moves to the PostHandshake buffer type
 * under the same parent mode.
 */
using System;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Security.Certificates;

namespace Rebex.Net {
	internal class ServerWaitForFinishedMode : ReadStateModeBase {
		public const string BadClientFinishedMessageVerifyData = "Bad client FinishedMessage.VerifyData.";

		/// <summary>
		/// The three services this mode adds are checked for null here; the other arguments go to
		/// the base constructor unchecked, which also fixes the buffer type to FinishedMessage.
		/// </summary>
		public ServerWaitForFinishedMode(
			TlsStateMachineProcessor stateMachineProcessor,
			ReaderProgressManager progressManager,
			ReadStateModeBase parentReadStateMode,
			IServerVerifyFinishedDataService serverVerifyFinishedDataService,
			IKeyScheduleService keyScheduleService,
			TlsConnectionInfoImpl tlsConnectionInfo)
			: base(
				  stateMachineProcessor,
				  progressManager,
				  parentReadStateMode,
				  HandshakeBufferType.FinishedMessage
			)
		{
			if (serverVerifyFinishedDataService == null) {
				throw new ArgumentNullException(nameof(serverVerifyFinishedDataService));
			}
			if (keyScheduleService == null) {
				throw new ArgumentNullException(nameof(keyScheduleService));
			}
			if (tlsConnectionInfo == null) {
				throw new ArgumentNullException(nameof(tlsConnectionInfo));
			}

			_serverVerifyFinishedDataService = serverVerifyFinishedDataService;
			_keyScheduleService = keyScheduleService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		protected override ProgressMonad<ReadStateProcessResult> _ProcessNextMessage(
			HandshakeMessageData messageData)
		{
			// Each later step runs only if the one before it succeeded, so a failed verify data
			// check stops the hash update, the key derivation and the certificate update.
			var keyScheduleAdvanced = AdvanceKeySchedule();
			var finishedChecked = ProgressMonad.SelectMany(
				keyScheduleAdvanced,
				keySchedule => CheckClientFinished(messageData),
				(keySchedule, checkResult) => checkResult);
			// Appending comes after the check because the check reads the transcript hash, which
			// must cover the messages up to but not including this Finished message.
			var finishedAppended = ProgressMonad.SelectMany(
				finishedChecked,
				checkResult => AppendToHandshakeHash(messageData),
				(checkResult, appended) => appended);
			// Runs after the append so that the hash applied to the key schedule includes the
			// client's Finished message.
			var applicationKeySchedule = ProgressMonad.SelectMany(
				finishedAppended,
				appended => DeriveApplicationKeySchedule(),
				(appended, keySchedule) => keySchedule);
			var peerCertificateUpdated = ProgressMonad.SelectMany(
				applicationKeySchedule,
				keySchedule => UpdatePeerCertificate(),
				(keySchedule, updated) => updated);
			// Success gives a transition to PostHandshake that keeps ParentMode as the parent.
			return ProgressMonad.Select(
				peerCertificateUpdated,
				updated => new ReadStateProcessResult(
					ReadStateModeFactory.CreateTransition(this, HandshakeBufferType.PostHandshake, ParentMode)));
		}

		/// <summary>
		/// Looks up the server-endpoint certificate exchange and takes its received chain only when
		/// the exchange is completed and has a received certificate message.
		/// </summary>
		private ProgressMonad<Unit> UpdatePeerCertificate()
		{
			var certificateExchange = this.FindHandshakeMessage<CertificateExchange>(Endpoint.Server);
			var completedExchange = Optional.Where(certificateExchange, exchange => exchange.IsCompleted);
			var certificateMessage = Optional.Bind(completedExchange, exchange => exchange.ReceivedCertificate);
			var receivedChain = Optional.Bind(certificateMessage, message => message.Payload.Certificates.Chain);
			// With no such chain the state falls back to CertificateChainState.Empty, and the
			// update below depends on its Chain having a value.
			var chainState = Optional.Select(
					receivedChain,
					chain => new CertificateChainState(chain.Duplicate(), Optional<CertificateChain>.None))
				.ValueOr(CertificateChainState.Empty);
			if (chainState.Chain.HasValue) {
				var peerChain = chainState.Chain.GetValue();
				// PeerCertificate and the connection info each get the result of a separate
				// Duplicate call.
				PeerCertificate = peerChain.Duplicate();
				var tlsConnectionInfo = _tlsConnectionInfo;
				var currentChain = peerChain.Duplicate();
				// Keeps the PreviousChain from the existing PeerCertificates state; if there is no
				// existing state, the previous chain is None.
				var previousChain = Optional.Flatten(
					Optional.Select(_tlsConnectionInfo.PeerCertificates, state => state.PreviousChain));
				tlsConnectionInfo.PeerCertificates = new CertificateChainState(currentChain, previousChain);
			}
			return Unit.Value;
		}

		/// <summary>
		/// Replaces CurrentKeySchedule with the next stage from the key schedule service and passes
		/// that same value along the chain.
		/// </summary>
		private ProgressMonad<KeyScheduleState> AdvanceKeySchedule()
		{
			var keySchedule = CurrentKeySchedule.GetValue();
			var nextKeySchedule = _keyScheduleService.DeriveNext(keySchedule);
			CurrentKeySchedule = nextKeySchedule;
			return nextKeySchedule;
		}

		private ProgressMonad<Unit> CheckClientFinished(HandshakeMessageData messageData)
		{
			// The message body is taken as the verify data exactly as received.
			var verifyData = messageData.Body;
			var handshakeHash = HandshakeHash.GetValue();
			var transcriptHash = handshakeHash.Hash;
			// Verification uses the handshake-stage schedule from GetKeySchedule, not
			// CurrentKeySchedule, which was already advanced in the first step.
			var keySchedule = GetKeySchedule(KeySchedule.KeyScheduleType.Handshake).GetValue();
			if (!_serverVerifyFinishedDataService.VerifyFinishedMessageSync(
				keySchedule.Secrets.ClientHandshakeTrafficSecret,
				transcriptHash,
				verifyData,
				handshakeHash.HashAlgorithm)) {
				// The failure goes back as a ProgressError and no exception is thrown.
				return ProgressError.Fail("ClientWaitForFinishedState/checkClientFinished - Bad client FinishedMessage.VerifyData.");
			}
			return Unit.Value;
		}

		private ProgressMonad<KeyScheduleState> DeriveApplicationKeySchedule()
		{
			// Applies the current handshake hash to the current key schedule; if either one is
			// absent, CurrentKeySchedule stays empty.
			CurrentKeySchedule = Optional.SelectMany(
				CurrentKeySchedule,
				keySchedule => HandshakeHash,
				(keySchedule, handshakeHash) => _keyScheduleService.ApplyHandshakeHash(keySchedule, handshakeHash));
			return CurrentKeySchedule.GetValue();
		}

		private readonly IServerVerifyFinishedDataService _serverVerifyFinishedDataService;
		private readonly IKeyScheduleService _keyScheduleService;
		private readonly TlsConnectionInfoImpl _tlsConnectionInfo;
	}
}
