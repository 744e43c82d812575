/*
 * Finishes the client side of a TLS 1.3 handshake once the server Finished message arrives.
 * getPackage chains the private steps as one resumable query, so each step runs only after the one
 * before it succeeds, and a failure such as a bad verify data aborts the rest. The steps check the
 * server Finished and record it, read any accepted early data, derive the master and application
 * secrets, and send the client certificate (when requested) and the client Finished. They then
 * derive the resumption secret, settle both certificate chains in the connection info, and switch
 * to the Connected state. The steps share the key schedule, transcript and certificate fields
 * inherited from the base state and replace them in place.
 */
using System;
using System.Collections.Generic;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.Messages;
using Rebex.Security.Cryptography;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.States
{
	internal class ClientWaitForFinishedState : ClientWaitForSomethingState
	{
		private const string BadVerifyDataMessage = "Bad server FinishedMessage.VerifyData.";
		private readonly IKeyScheduleFacade _clientVerifyFinishedDataService;
		private readonly ICertificateService _certificateService;
		private readonly IKeyScheduleService _keyScheduleService;
		private readonly TL13ConnectionInfo _tlsConnectionInfo;

		public ClientWaitForFinishedState(TlsSslVersion tlsSslVersion, ClientWaitForSomethingState previousState,
			IStateStreamProcessor streamProcessor, IKeyScheduleService keyScheduleService,
			IKeyScheduleFacade clientVerifyFinishedDataService, ICertificateService certificateService,
			TL13ConnectionInfo tlsConnectionInfo)
			: base(tlsSslVersion, streamProcessor, previousState, StateNames.WaitForFinished)
		{
			if (clientVerifyFinishedDataService == null)
			{
				throw new ArgumentNullException(nameof(clientVerifyFinishedDataService));
			}

			if (certificateService == null)
			{
				throw new ArgumentNullException(nameof(certificateService));
			}

			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException(nameof(tlsConnectionInfo));
			}

			_keyScheduleService = keyScheduleService;
			_clientVerifyFinishedDataService = clientVerifyFinishedDataService;
			_certificateService = certificateService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// The order matters: the server Finished is checked before ProcessHandshakeMessage adds it
		/// to the transcript. The resumption secret is derived after SendClientFinished, so it uses
		/// the transcript with the client Finished in it. Packets gathered in earlyDataPackets are
		/// handed to the Connected state.
		/// </summary>
		protected override ResumableAction<ExitWithState> getPackage(ServerFinishedMessage tlsMessage)
		{
			return from yielded in YieldReturn()
				from finishedChecked in checkServerFinished(tlsMessage)
				from verifyDataStored in storeServerVerifyData(tlsMessage)
				let earlyDataPackets = new List<TlsDataPacket>()
				from processedMessage in ProcessHandshakeMessage(tlsMessage)
				from earlyDataExtension in getEarlyDataExtension()
				from collectedPackets in collectEarlyData(earlyDataPackets, earlyDataExtension, yielded)
				from masterSecretDerived in deriveMasterSecret()
				let certificateRequest = this.GetFromContext<CertificateRequestMessage>(ContextKeys.CertificateRequest)
				let handshakeKeySchedule = GetTranscriptHashContextForKeySchedule(KeyScheduleType.Handshake).Get()
				from applicationSecretsDerived in deriveApplicationSecrets()
				let transcript = _handshakeTranscript.Get()
				from sentCertificateChain in ClientHandshakeHelper.SendClientCertificate(certificateRequest,
					ReadOnlyArray<CertificateChain>.Empty, handshakeKeySchedule, yielded, earlyDataPackets,
					_certificateService, transcript, this, SignatureSchemes.None, SignatureSchemes.None, _tlsParameters)
				from finishedPackets in ClientHandshakeHelper.SendClientFinished(earlyDataPackets, yielded,
					_clientVerifyFinishedDataService.CalculateFinishedFromTranscriptHash, handshakeKeySchedule, true,
					transcript, this)
				from localChainStored in storeLocalCertificateChain(sentCertificateChain)
				from resumptionSecretDerived in deriveResumptionSecret()
				from peerChainRestored in restorePeerCertificateChain()
				from outputFlushed in FlushOutput()
				let nextState = StateFactory.CreateState(this, StateNames.Connected, _stateData)
				select new ExitWithState(nextState, earlyDataPackets.ToArray());
		}

		private ResumableAction<Unit> storeServerVerifyData(ServerFinishedMessage tlsMessage)
		{
			// Keeps the server's verify data on the connection info after the check has passed.
			_tlsConnectionInfo.serverVerifyData = tlsMessage.VerifyData.Copy();

			return Unit.Default;
		}

		/// <summary>
		/// If no client certificate was sent, the connection info is left as it is.
		/// </summary>
		private ResumableAction<Unit> storeLocalCertificateChain(Maybe<CertificateChain> sentCertificateChain)
		{
			if (sentCertificateChain.IsEmpty)
			{
				return Unit.Default;
			}

			CertificateChain certificateChain = sentCertificateChain.Get();
			_localCertificateChain = certificateChain.Duplicate();

			// Rebuilds the session certificates with the new local chain and the peer chain that
			// was already recorded. If no certificates were recorded yet, the peer chain is empty.
			_tlsConnectionInfo.certificates = new SessionCertificates(
				_localCertificateChain.Select(chain => chain.Duplicate()),
				_tlsConnectionInfo.certificates.Select(certificates => certificates.PeerChain).Flatten());

			return Unit.Default;
		}

		/// <summary>
		/// Replaces the key schedule context with one derived from the current transcript. It stays
		/// empty if either the context or the transcript is empty.
		/// </summary>
		private ResumableAction<Unit> deriveResumptionSecret()
		{
			_keyScheduleContext = _keyScheduleContext.SelectMany(context => _handshakeTranscript,
				(context, transcript) => _keyScheduleService.DeriveResumptionMasterSecret(context, transcript));

			return Unit.Default;
		}

		/// <summary>
		/// A peer chain already received during this handshake is kept. Otherwise the chain comes
		/// from the resumed session, if there is one.
		/// </summary>
		private ResumableAction<Unit> restorePeerCertificateChain()
		{
			if (_peerCertificateChain.HasValue)
			{
				return Unit.Default;
			}

			Maybe<CertificateChain> sessionPeerChain = _resumedSession.SelectMany(
				session => session.Certificates.PeerChain, (session, chain) => chain);
			_peerCertificateChain = sessionPeerChain.Select(chain => chain.Duplicate());

			// The local chain already recorded is kept; only the peer part is replaced. It may be
			// empty when there is neither a live chain nor a resumed session.
			_tlsConnectionInfo.certificates = new SessionCertificates(
				_tlsConnectionInfo.certificates.Select(certificates => certificates.LocalChain).Flatten(),
				_peerCertificateChain.Select(chain => chain.Duplicate()));

			return Unit.Default;
		}

		private ResumableAction<Unit> deriveMasterSecret()
		{
			// Uses the HandshakeLimited snapshot, so the master secret does not depend on messages
			// that come after it. Get requires that snapshot to exist.
			KeyScheduleContext handshakeLimited = GetTranscriptHashContextForKeySchedule(KeyScheduleType.HandshakeLimited).Get();
			KeyScheduleContext masterSecretContext = _keyScheduleService.DeriveMasterSecret(handshakeLimited);
			// This overwrites the whole context, so the application and resumption secrets derived
			// later start from the master secret.
			_keyScheduleContext = masterSecretContext;

			return Unit.Default;
		}

		private ResumableAction<Unit> checkServerFinished(ServerFinishedMessage tlsMessage)
		{
			ReadOnlyArray<byte> checkData = tlsMessage.VerifyData;
			HandshakeTranscript transcript = _handshakeTranscript.Get();
			HashedMessageContext hashedFinishedDataHandshakeLimited = transcript.HashedContext;
			// The server Finished is checked with the server handshake traffic secret against the
			// hash taken before that message was added.
			KeyScheduleContext keySchedule = GetKeyScheduleContext(KeyScheduleType.HandshakeLimited).Get();

			if (!_clientVerifyFinishedDataService.CheckFinished(keySchedule.Secrets.ServerHandshakeTrafficSecret, hashedFinishedDataHandshakeLimited, checkData, transcript.HashingAlgorithmId))
			{
				// Failure ends the handshake, and none of the steps after it in getPackage run.
				return TlsFailure.Abort("ClientWaitForFinishedState/checkServerFinished - Bad server FinishedMessage.VerifyData.");
			}

			return Unit.Default;
		}

		private ResumableAction<Unit> deriveApplicationSecrets()
		{
			// The context comes from deriveMasterSecret. The transcript now includes the server
			// Finished, because ProcessHandshakeMessage ran before this step.
			_keyScheduleContext = _keyScheduleContext.SelectMany(context => _handshakeTranscript,
				(context, transcript) => _keyScheduleService.DeriveApplicationTrafficSecrets(context, transcript));

			return Unit.Default;
		}

		private ResumableAction<List<TlsDataPacket>> collectEarlyData(List<TlsDataPacket> earlyDataPackets,
			Maybe<EarlyDataExtension> earlyDataExtension, bool yielded)
		{
			// The early-data snapshot is fetched even when there is no early data, so that it can
			// be released below.
			KeyScheduleContext earlyDataKeySchedule = GetTranscriptHashContextForKeySchedule(KeyScheduleType.EarlyData).Get();

			if (earlyDataExtension.IsEmpty)
			{
				// With no early-data extension the snapshot is not needed, so its transcript is
				// detached and disposed, and the list is returned empty.
				earlyDataKeySchedule.DetachTranscript().Dispose();
				return earlyDataPackets;
			}

			// Early application data is read through a packet that uses the early-data key
			// schedule. One handshake message is then read from that stream and added to the
			// transcript.
			LengthReadAheadByteReader earlyApplicationData = new LengthReadAheadByteReader();
			TlsDataPacket receivedData =
				new TlsDataPacket(earlyApplicationData, earlyDataKeySchedule, true, yielded);
			earlyDataPackets.Add(receivedData);

			return from readMessage in ReadHandshakeMessage(earlyApplicationData)
				from processedMessage in ProcessHandshakeMessage(readMessage)
				select earlyDataPackets;
		}

		private ResumableAction<Maybe<EarlyDataExtension>> getEarlyDataExtension()
		{
			// Get assumes an earlier state stored the encrypted extensions in the context.
			EncryptedExtensionsMessage encryptedExtensions = this.GetFromContext<EncryptedExtensionsMessage>(ContextKeys.EncryptedExtensions).Get();
			Maybe<TlsExtension> earlyDataExtension = encryptedExtensions.FindExtension(ExtensionType.EarlyData);

			// Returns the extension only when the server listed it in its encrypted extensions;
			// otherwise it returns None.
			return earlyDataExtension.HasValue
				? earlyDataExtension.Get().As<EarlyDataExtension>()
				: Maybe.None<EarlyDataExtension>();
		}
	}
}
