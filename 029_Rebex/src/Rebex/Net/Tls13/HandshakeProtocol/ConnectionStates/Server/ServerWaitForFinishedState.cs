/*
 * Processes the client's Finished message on the server side of a TLS 1.3 handshake and moves the
 * connection to ServerConnected. DoHandleMessage chains its steps through Tls13Result. It
 * activates the application secrets, checks the client's verify data against the client handshake
 * secret and the transcript hash, and stores the message. It then derives the resumption master
 * secret and republishes any client certificate held in a resumed PSK ticket. LastTlsSecrets is
 * shared state that is replaced twice along the chain, so the order of the steps matters.
 */
using System;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Certificates;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Server
{
	internal class ServerWaitForFinishedState
		: HandshakeConnectionStateBase
	{

		/// <summary>
		/// Message text appended to the decrypt-error alert when the client's verify data does not
		/// match.
		/// </summary>
		public const string CLIENT_FINISHED_VERIFY_ERROR = "Bad client FinishedMessage.VerifyData.";
		private readonly CryptoServices.MessageIntegrity.IServerVerifyFinishedDataService _serverVerifyFinishedDataService;
		private readonly CryptoServices.KeySchedule.IKeyScheduleService _keyScheduleService;
		private readonly ITlsConnectionInfo _tlsConnectionInfo;

		public ServerWaitForFinishedState(IHandshakeConnectionStateFactory handshakeConnectionStateFactory, Processors.IHandshakeMessageSerializer messageSerializer, HandshakeConnectionStateBase previousState, CryptoServices.MessageIntegrity.IServerVerifyFinishedDataService serverVerifyFinishedDataService, CryptoServices.KeySchedule.IKeyScheduleService keyScheduleService, ITlsConnectionInfo tlsConnectionInfo)
			: base(handshakeConnectionStateFactory, messageSerializer, previousState, HandshakeState.ServerWaitForFinished)
		{
			if (serverVerifyFinishedDataService == null)
			{
				throw new ArgumentNullException("serverVerifyFinishedDataService");
			}
			if (keyScheduleService == null)
			{
				throw new ArgumentNullException("keyScheduleService");
			}
			if (tlsConnectionInfo == null)
			{
				throw new ArgumentNullException("tlsConnectionInfo");
			}
			_serverVerifyFinishedDataService = serverVerifyFinishedDataService;
			_keyScheduleService = keyScheduleService;
			_tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// checkClientFinished runs before StoreMessage, so the transcript hash it reads does not
		/// yet include this Finished message. The certificate step's result is discarded, and only
		/// the new ServerConnected state is returned.
		/// </summary>
		protected override Tls13Result<HandshakeTransitionResult> DoHandleMessage(Messages.FinishedMessage message)
		{
			// we can't create application keys when there is some state to complete 
			// (the only reason for two-phase secrets for server is for computing secr_master for resumption, which can be done after receiving client's finished in one shot)
			return 
				(Tls13Result<HandshakeTransitionResult>)
				prepareAppSecrets()
				.SelectMany(appSecrets => checkClientFinished(message), (appSecrets, checkClientFinishedResult) => new { appSecrets, checkClientFinishedResult} )
				.SelectMany(a => StoreMessage(message), (a, storeMessageResult) => new { a.appSecrets, storeMessageResult })
				.SelectMany(a => generateAppKeysWithResumptionSecret(), (a, appKeysWithResumptionSecret) => new { a.storeMessageResult, appKeysWithResumptionSecret })
				.SelectMany(a => tryPublishClientCertificateFromPskTicket(), (a, clientCertificateFromPsk) => new { a.appKeysWithResumptionSecret })
				.Select(a => new 
				{
					nextState = (IHandshakeConnectionState)HandshakeConnectionStateFactory.CreateState(this, HandshakeState.ServerConnected, ScopedServices)
				})
				.Select(a => new HandshakeTransitionResult(a.nextState));
		} 

		/// <summary>
		/// Acts only when the negotiated parameters show a PSK session ticket in use and that
		/// ticket holds a client certificate. In every other case the Empty pair is chosen, nothing
		/// is changed and Unit is still returned.
		/// </summary>
		Tls13Result<Unit> tryPublishClientCertificateFromPskTicket()
		{
			// certificate validation was done at the time the session ticket was created, we can just publish it again
			var clientCertificateFromPsk = this.GetHandshakeMessage<Messages.ServerNegotiatedParamsPseudoMessage>(Messages.HandshakeMessageType.ServerNegotiatedParamsPseudoMessage)
				.Where(message => message.UsingPskSessionTicket)
				.Bind(message => message.SelectedPskSessionTicket)
				.Bind(ticket => ticket.PskSessionTicket.CertificatePair.ClientCertificate)
				.Select(clientCertificate => new CryptoServices.ClientServerCertificatePair(clientCertificate.GetManagedClone(), Optional<CertificateChain>.None))
				.GetValueOrElse(CryptoServices.ClientServerCertificatePair.Empty);

			if (clientCertificateFromPsk.ClientCertificate.IsSome)
			{
				var clientCertificate = clientCertificateFromPsk.ClientCertificate.UnsafeGetValue();
				// Each consumer gets its own managed clone rather than sharing one certificate
				// instance.
				ClientCertificate = clientCertificate.GetManagedClone();

				// Replaces only the client side of the pair and carries over the server
				// certificate already recorded, if there is one.
				_tlsConnectionInfo.CertificatePair = new CryptoServices.ClientServerCertificatePair(clientCertificate.GetManagedClone(), _tlsConnectionInfo.CertificatePair.Select(pair => pair.ServerCertificate).Join());
			}

			return Unit.Default;
		}

		private Tls13Result<CryptoServices.KeySchedule.KeyScheduleResultBase> prepareAppSecrets()
		{
			// Assumes earlier states left secrets in LastTlsSecrets, since UnsafeGetValue is used
			// without a check.
			var secrets = LastTlsSecrets.UnsafeGetValue();

			var appSecrets = _keyScheduleService.ActivateFullAppSecrets(secrets);

			// Overwritten before verification, so the later resumption step builds on the
			// application secrets.
			LastTlsSecrets = appSecrets;

			return (Tls13Result<CryptoServices.KeySchedule.KeyScheduleResultBase>)appSecrets;
		}

		private Tls13Result<Unit> checkClientFinished(Messages.FinishedMessage message)
		{
			var clientVerifyData = message.VerifyData;
			var targetHashService = HashService.UnsafeGetValue();

			var clientMessagesHash = targetHashService.CurrentHash;
			// Verification uses the client secret from the handshake-stage schedule, not the
			// application secrets activated just before.
			var clientSharedSecret = TryGetTlsSecrets(CryptoServices.KeySchedule.KeyScheduleType.Handshake).UnsafeGetValue();

			var clientFinishedVerification = _serverVerifyFinishedDataService.VerifyClientData(
				clientSharedSecret.Secrets.ClientSecret,
				clientMessagesHash,
				clientVerifyData,
				targetHashService.HashingAlgorithmId);

			// A mismatch returns a decrypt-error alert, and the chain does not reach StoreMessage
			// or the resumption secret.
			if (!clientFinishedVerification)
			{
				return (Tls13Result<Unit>)Tls13Error.CreateDecryptErrorAlert("ClientWaitForFinishedState/checkClientFinished - " + CLIENT_FINISHED_VERIFY_ERROR);
			}

			return Unit.Default;
		}

		private Tls13Result<CryptoServices.KeySchedule.KeyScheduleResultBase> generateAppKeysWithResumptionSecret()
		{
			// Combines the current secrets with the hash service to derive the resumption master
			// secret, and the result replaces LastTlsSecrets.
			LastTlsSecrets = LastTlsSecrets
				.SelectMany(lastSecrets => HashService, 
				(lastSecrets, hashService) => _keyScheduleService.GenerateResumptionMasterSecret(lastSecrets, hashService));
			
			return LastTlsSecrets.UnsafeGetValue();
		}
	}
}
