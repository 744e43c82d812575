/*
 * Runs the server's TLS 1.3 handshake step that receives the client's Finished message.
 * GetTransition chains the steps through LINQ query syntax over Result: it advances the current
 * secret, checks the Finished verify data against the transcript, adds the message to the
 * transcript, derives a secret from the updated transcript, and records any client certificate
 * chain before moving to the Connected stage. CurrentSecret is shared state that is replaced twice
 * along this path.
 */
using System;

using Rebex.Security.Certificates;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;


namespace Rebex.Net.Tls13.States.Handshake
{
    /// <summary>
    /// Represents a state where the server is waiting for the client's Finished message.
    /// </summary>
    internal class ClientWaitForFinishedState : HandshakeState
    {
        /// <summary>
        /// Text of the error that CheckClientFinished signals when the verify data does not match.
        /// </summary>
        public const string NoClientFinishedMessageText = "Bad client FinishedMessage.VerifyData.";

        private readonly IServerVerifyFinishedDataService serverVerifyFinishedDataService_;
        private readonly IKeyScheduleHandshakePhase keyScheduleService_;
        /// <summary>
        /// Shared session record; StoreClientCertificate writes the client chain into it and keeps
        /// the server chain already there.
        /// </summary>
        private readonly TlsConnectionInfo tlsConnectionInfo_;

        /// <summary>
        /// Initializes new instance of the <see cref="ClientWaitForFinishedState"/> class.
        /// </summary>
        /// <param name="handshakeConnectionStateFactory">The <see cref="ConnectionStateFactory"/>.</param>
        /// <param name="messageSerializer">The <see cref="MessageSerializer"/>.</param>
        /// <param name="previousState">The state which is current before updating (transiting) the machine state.</param>
        /// <param name="serverVerifyFinishedDataService">The <see cref="IServerVerifyFinishedDataService"/>.</param>
        /// <param name="keyScheduleService">The <see cref="IKeyScheduleHandshakePhase"/>. Used for derivation application secrets.</param>
        /// <param name="tlsConnectionInfo"> Stores all the negotiated parameters of the TLS session.</param>
        public ClientWaitForFinishedState(ConnectionStateFactory handshakeConnectionStateFactory,
                                          MessageSerializer messageSerializer, HandshakeState previousState,
                                          IServerVerifyFinishedDataService serverVerifyFinishedDataService, IKeyScheduleHandshakePhase keyScheduleService,
                                          TlsConnectionInfo tlsConnectionInfo) : base(handshakeConnectionStateFactory,
                                                                     messageSerializer, previousState, HandshakeStage.WaitForClientFinished)
        {
            if ((serverVerifyFinishedDataService == null))
            {
                throw new ArgumentNullException("serverVerifyFinishedDataService");
            }

            if ((keyScheduleService == null))
            {
                throw new ArgumentNullException("keyScheduleService");
            }

            if ((tlsConnectionInfo == null))
            {
                throw new ArgumentNullException("tlsConnectionInfo");
            }

            serverVerifyFinishedDataService_ = serverVerifyFinishedDataService;
            keyScheduleService_ = keyScheduleService;
            tlsConnectionInfo_ = tlsConnectionInfo;
        }

        /// <summary>
        /// The order matters: verification must see the transcript digest before the Finished
        /// message is added, and the transcript-based derivation must see it afterwards.
        /// </summary>
        protected override Result<TransitionParameter> GetTransition(Message message)
        {
            return from masterSecret in GetHandshakeMasterSecret()
                   from checkedFinished in CheckClientFinished(message)
                   from transcriptUpdate in AddToTranscript(message)
                   from derivedSecret in DeriveSecretFromTranscript()
                   from storedCertificate in StoreClientCertificate()
                   let nextState = StateFactory.CreateState(this, HandshakeStage.Connected, ConnectionContext)
                   select new TransitionParameter(nextState);
        }

        /// <summary>
        /// Looks up the received Certificate message and skips an empty one. If it carries a client
        /// chain, that chain is stored both in ClientCertificateChain and in the connection info.
        /// With no chain nothing changes, and the step still returns success.
        /// </summary>
        private Result<Unit> StoreClientCertificate()
        {
            Optional<CertificatePair> receivedCertificates = this.GetReceivedMessage<CertificateMessage>(HandshakeType.Certificate)
                .Where(certificateMessage => certificateMessage.IsNotEmpty)
                .SelectMany(certificateMessage => certificateMessage.Entry)
                .SelectMany(entry => entry.Data.Certificates.ClientChain)
                .Select(chain => new CertificatePair(chain.ToOption(), Optional<CertificateChain>.None));

            // A missing or empty Certificate message falls back to CertificatePair.Empty.
            CertificatePair certificates = receivedCertificates.ValueOr(CertificatePair.Empty);
            if (certificates.ClientChain.IsSome)
            {
                CertificateChain clientChain = certificates.ClientChain.Value();
                ClientCertificateChain = clientChain.ToOption();
                // The server chain is taken from the existing pair. Flatten collapses the nested
                // optional, so the server chain is None when no pair was stored before.
                tlsConnectionInfo_.Certificates = new CertificatePair(
                    clientChain.ToOption(),
                    tlsConnectionInfo_.Certificates.Select(pair => pair.ServerChain).Flatten());
            }

            return Unit.Instance;
        }

        /// <summary>
        /// Moves CurrentSecret one step along the key schedule, stores the result and returns it.
        /// Value() expects a current secret to be present already.
        /// </summary>
        private Result<Tls13Secret> GetHandshakeMasterSecret()
        {
            var secret = CurrentSecret.Value();
            var updatedSecret = keyScheduleService_.DeriveNextSecret(secret);
            CurrentSecret = updatedSecret;

            return updatedSecret;
        }

        /// <summary>
        /// The body of the Finished message is the verify data. It is checked with the handshake
        /// secret's HMAC algorithm and the transcript's hash function against a digest that does
        /// not yet include this message.
        /// </summary>
        private Result<Unit> CheckClientFinished(Message message)
        {
            ArrayView<byte> verifyData = message.Body;
            var transcript = Transcript.Value();
            var hashFunction = transcript.HashFunction;
            var handshakeSecret = GetSecret(KeyScheduleType.Handshake).Value();

            if (!serverVerifyFinishedDataService_.IsVerifyDataValid(
                (IMacAlgorithm)handshakeSecret.Hmac.Algorithm, hashFunction, verifyData, transcript.Digest))
            {
                return Signaling.Error("ClientWaitForFinishedState/checkClientFinished - " + NoClientFinishedMessageText);
            }

            return Unit.Instance;
        }

        /// <summary>
        /// SelectMany pairs the current secret with the transcript and derives the next secret from
        /// both. CurrentSecret becomes None when either one is absent.
        /// </summary>
        private Result<Tls13Secret> DeriveSecretFromTranscript()
        {
            CurrentSecret = CurrentSecret.SelectMany(GetTranscript, DeriveSecret);

            return CurrentSecret.Value();
        }

        /// <summary>
        /// The secret argument is ignored; the method only fits the selector shape that SelectMany
        /// needs.
        /// </summary>
        private Optional<TranscriptHash> GetTranscript(Tls13Secret secret)
        {
            return Transcript;
        }

        private Tls13Secret DeriveSecret(Tls13Secret secret, TranscriptHash transcript)
        {
            return keyScheduleService_.DeriveSecret(secret, transcript);
        }
    }
}
