using System;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
	/// <summary>
	/// Provides capabilities to generate key schedules.
	/// </summary>
	internal sealed class KeyScheduleService : IKeyScheduleService, IDisposable
	{
		/// <summary>The name of the key derivation function.</summary>
		private const string HANDSHAKE_KEY_DERIVATION_FUNC_NAME = "HMAC";

		/// <summary>Provides methods to create and initialize AEAD encryptor and decryptor instances.</summary>
		private readonly ITlsAeadTransformProvider _tlsAeadTransformProvider;
		/// <summary>A factory for the creation of instances of <see cref="IHandshakeSecretDeriver"/>.</summary>
		private readonly IHandshakeSecretDeriverProvider _handshakeSecretDeriverProvider;

		private bool _disposed;

		#region Initializations

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyScheduleService"/> class.
		/// </summary>
		/// <param name="handshakeSecretDeriverProvider">A factory for the creation of instances
		/// of <see cref="IHandshakeSecretDeriver"/>.</param>
		/// <param name="tlsAeadTransformProvider">Provides methods to create and initialize AEAD
		/// encryptor and decryptor instances.</param>
		/// <exception cref="ArgumentNullException"><paramref name="handshakeSecretDeriverProvider"/>
		/// is <see langword="null"/>.</exception>
		public KeyScheduleService(IHandshakeSecretDeriverProvider handshakeSecretDeriverProvider, ITlsAeadTransformProvider tlsAeadTransformProvider)
		{
			// Both providers are required, because every derivation that builds transforms or runs
			// ECDHE goes through them.
			if (handshakeSecretDeriverProvider == null)
				throw new ArgumentNullException(nameof(handshakeSecretDeriverProvider));
			if (tlsAeadTransformProvider == null)
				throw new ArgumentNullException(nameof(tlsAeadTransformProvider));

			_handshakeSecretDeriverProvider = handshakeSecretDeriverProvider;
			_tlsAeadTransformProvider = tlsAeadTransformProvider;
		}

		#endregion

		#region Calls derived from KeySchedule class

		/// <summary>
		/// Generates client key schedule for TLS 1.3 limited to secrets for sending 'early data' (0-RTT) application data.
		/// </summary>
		/// <param name="role">The determination whether generated key schedule will be used for client or server.</param>
		/// <param name="psk">The pre-shared key.</param>
		/// <param name="hashService"> Provides methods related to hash functions.</param>
		/// <param name="recordCounter">Configuration of TLS specific record stats.</param>
		/// <returns>The key schedule.</returns>
		/// <exception cref="ArgumentException">Thrown if <paramref name="role"/> is
		/// <see cref="EndPointRole.None"/> or <paramref name="psk"/> is not valid key material.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="hashService"/> is <see langword="null"/>.</exception>
		public KeyScheduleResultBase GenerateClientEarlyTrafficSecret(
			EndPointRole role,
			InputKeyingMaterial psk,
			IHashService hashService,
			RecordProtocol.RecordCounter recordCounter = null)
		{
			// A key schedule always needs a concrete endpoint role, because the role decides which
			// side's keys encrypt and which decrypt.
			if (role == EndPointRole.None)
				throw new ArgumentException(nameof(role));
			if (!psk.IsValid)
				throw new ArgumentException(nameof(psk));
			if (hashService == null)
				throw new ArgumentNullException(nameof(hashService));

			var hashSizeInBytes = hashService.HashSizeInBytes;

			// from RFC 8446
			// PSK -> HKDF-Extract = Early Secret
			var preBaseSecret = PreBaseSecret.Empty(hashService.HashingAlgorithmId);
			// An empty PSK is replaced by a hash-length placeholder as the extract input, so the
			// early secret can still be derived when no PSK is present.
			var inputKeyingMaterial = psk.Key.IsEmpty
				? new InputKeyingMaterial(hashService.HashingAlgorithmId.GetHashSizePlaceholder())
				: psk;
			var earlySecret = new BaseSecret(
				HkdfFunctionsCore.Extract(preBaseSecret, inputKeyingMaterial, hashSizeInBytes, hashService.HashingAlgorithmId),
				hashSizeInBytes);

			// Early Secret + Context (hash of early ClientHello) = Client Early Traffic Secret
			var clientEarlyTrafficSecret = new ClientSecret(
				KeyDerivationFunctions.DeriveSecret(earlySecret, HandshakeConstants.ClientEarlyTrafficLabel, hashService.CurrentHash, hashService.HashingAlgorithmId),
				hashSizeInBytes);

			// The binder key is derived from the hash of an empty transcript, not the current one.
			// It therefore does not depend on the handshake messages sent so far.
			var binderSecret = new BinderSecret(
				KeyDerivationFunctions.DeriveSecret(earlySecret, HandshakeConstants.ResBinderLabel, hashService.EmptyArrayHash, hashService.HashingAlgorithmId),
				hashSizeInBytes);

			// The early data stage derives no server secret and no resumption secret, so both
			// slots are left at their defaults.
			var secrets = new KeyScheduleSecrets(earlySecret, clientEarlyTrafficSecret, default(ServerSecret), binderSecret, default(ResumptionSecret));
			// No encryptor or decryptor is built at this stage, and the cipher suite is not yet
			// known, so a reserved value is used in its place.
			var calculationResult = new KeyScheduleResult(
				role,
				KeyScheduleType.EarlyData,
				Optional<TlsAeadEncryptor>.None,
				Optional<TlsAeadDecryptor>.None,
				secrets,
				hashService.HashingAlgorithmId,
				StandardCipherSuite.Reserved,
				recordCounter);

			return calculationResult.WithDisabledDispose();
		}

		/// <summary>
		/// Generates resumption master secret and interpret TLS application secrets.
		/// </summary>
		/// <param name="lastKeyScheduleResult">Result from last calculation.</param>
		/// <param name="hashService">The provider for hash services.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="lastKeyScheduleResult"/> is
		/// <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException"><paramref name="lastKeyScheduleResult"/> doesn't have
		/// <see cref="KeyScheduleResultBase.Type"/> set to <see cref="KeyScheduleType.Application"/></exception>
		public KeyScheduleResultBase GenerateResumptionMasterSecret(KeyScheduleResultBase lastKeyScheduleResult, IHashService hashService)
		{
			checkDeriveArguments(lastKeyScheduleResult, hashService);

			// The resumption master secret is taken from the application base secret and the
			// current transcript hash, so it needs the application stage. The encryptor, decryptor
			// and counters are carried over unchanged.
			if (lastKeyScheduleResult.Type != KeyScheduleType.Application)
				throw new ArgumentException(nameof(lastKeyScheduleResult));

			var originalSecrets = lastKeyScheduleResult.Secrets;

			var resumptionSecret = new ResumptionSecret(
				KeyDerivationFunctions.DeriveSecret(originalSecrets.BaseSecret, HandshakeConstants.ResMasterLabel, hashService.CurrentHash, hashService.HashingAlgorithmId),
				hashService.HashSizeInBytes);

			var secrets = new KeyScheduleSecrets(
				originalSecrets.BaseSecret,
				originalSecrets.ClientSecret,
				originalSecrets.ServerSecret,
				originalSecrets.BinderSecret,
				resumptionSecret);

			var calculationResult = new KeyScheduleResult(
				lastKeyScheduleResult.EndPointRole,
				KeyScheduleType.Application,
				lastKeyScheduleResult.Encryptor,
				lastKeyScheduleResult.Decryptor,
				secrets,
				lastKeyScheduleResult.HashingAlgorithmId,
				lastKeyScheduleResult.CipherSuite,
				lastKeyScheduleResult.RecordCounter);

			return calculationResult.WithDisabledDispose();
		}

		/// <summary>
		/// Generates handshake secrets limited to rendezvous secrets and encrypting handshake records
		/// (using ECDHE or PSK). Limited handshake secrets are used for encryption of handshake records
		/// after ServerHello message.
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation or an instance indicating an empty state.</param>
		/// <param name="hashService">The provider for hash services.</param>
		/// <param name="privatePublicKeyPair">An optional ECDHE private/public key pair.</param>
		/// <param name="namedGroup">A named groups which was used to generate the key pair.</param>
		/// <param name="cipherSuite">A standard TLS 1.3 cipher suite.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/>.</returns>
		///	<exception cref="ArgumentException">Thrown when <paramref name="privatePublicKeyPair"/> is some
		///	and <paramref name="namedGroup"/> is <see langword="null"/>.</exception>
		///	<exception cref="ArgumentNullException">Thrown when <paramref name="namedGroup"/> is some and
		///	<paramref name="privatePublicKeyPair"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="lastKeyScheduleResult"/> is
		/// <see langword="null"/>.</exception>
		public KeyScheduleResultBase GenerateLimitedHandshakeSecrets(
			KeyScheduleResultBase lastKeyScheduleResult,
			IHashService hashService,
			Optional<PrivatePublicKeyPair> privatePublicKeyPair,
			NamedGroup? namedGroup,
			StandardCipherSuite cipherSuite)
		{
			return deriveHandshakeSecretsCommon(
				lastKeyScheduleResult,
				hashService,
				privatePublicKeyPair,
				namedGroup,
				cipherSuite,
				KeyScheduleType.HandshakeLimited);
		}

		/// <summary>
		/// Generates full handshake secrets using ECDHE or PSK. Full Handshake secrets are generated after
		/// exchange of client and server Finished messages.
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation or an instance indicating an empty state.</param>
		/// <param name="hashService">The provider for hash services.</param>
		/// <param name="privatePublicKeyPair">An optional ECDHE private/public key pair.</param>
		/// <param name="namedGroup">A named groups which was used to generate the key pair.</param>
		/// <param name="cipherSuite">A standard TLS 1.3 cipher suite.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/>.</returns>
		///	<exception cref="ArgumentException">Thrown when <paramref name="privatePublicKeyPair"/> is some
		///	and <paramref name="namedGroup"/> is <see langword="null"/>.</exception>
		///	<exception cref="ArgumentNullException">Thrown when <paramref name="namedGroup"/> is some and
		///	<paramref name="privatePublicKeyPair"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="lastKeyScheduleResult"/> is
		/// <see langword="null"/>.</exception>
		public KeyScheduleResultBase GenerateFullHandshakeSecrets(
			KeyScheduleResultBase lastKeyScheduleResult,
			IHashService hashService,
			Optional<PrivatePublicKeyPair> privatePublicKeyPair,
			NamedGroup? namedGroup,
			StandardCipherSuite cipherSuite)
		{
			return deriveHandshakeSecretsCommon(
				lastKeyScheduleResult,
				hashService,
				privatePublicKeyPair,
				namedGroup,
				cipherSuite,
				KeyScheduleType.Handshake);
		}

		/// <summary>
		/// Prepares calculation result that is in <see cref="KeyScheduleType.HandshakeWithAppSecretsEncryptor"/>
		/// for next calculations.
		/// </summary>
		/// <param name="handshakeSecrets">An instance of <see cref="KeyScheduleResultBase"/> containing
		/// previously generated handshake secrets. <see cref="KeyScheduleResultBase.Type"/> must be set
		/// to <see cref="KeyScheduleType.Handshake"/>.</param>
		/// <param name="appSecrets">An instance of <see cref="KeyScheduleResultBase"/> containing
		/// previously generated application secrets. <see cref="KeyScheduleResultBase.Type"/> must be set
		/// to <see cref="KeyScheduleType.Application"/>.</param>
		/// <returns>An instance of <see cref="KeyScheduleResultBase"/> with merged handshake and application
		/// secrets. The result is of type <see cref="KeyScheduleType.HandshakeWithAppSecretsEncryptor"/></returns>
		/// <remarks>
		/// TLS 1.3 protocol state machine switches to application encryptor after exchange of server and client
		/// finished messages. Full handshake secrets are the only that can be used for exchange of finished
		/// messages, because rendezvous handshake secrets do not encrypt application secrets.
		/// Resulting instance represents state after server finished message is sent. With created instance server
		/// can use application encryptor for all further messages.
		/// </remarks>
		public KeyScheduleResultBase PrepareHandshakeSecretsWithAppSecretsEncryptor(
			KeyScheduleResultBase handshakeSecrets,
			KeyScheduleResultBase appSecrets)
		{
			if (handshakeSecrets == null)
				throw new ArgumentNullException(nameof(handshakeSecrets));
			if (appSecrets == null)
				throw new ArgumentNullException(nameof(appSecrets));
			// The merged state is only defined for a server, because the server starts sending
			// with application keys while it still reads handshake records.
			if (handshakeSecrets.Type != KeyScheduleType.Handshake
				|| handshakeSecrets.EndPointRole != EndPointRole.Server)
			{
				throw new ArgumentException(nameof(handshakeSecrets));
			}
			if (appSecrets.Type != KeyScheduleType.Application
				|| appSecrets.EndPointRole != EndPointRole.Server)
			{
				throw new ArgumentException(nameof(appSecrets));
			}

			var endPointRole = handshakeSecrets.EndPointRole;
			const KeyScheduleType type = KeyScheduleType.HandshakeWithAppSecretsEncryptor;
			var encryptor = appSecrets.Encryptor;
			var decryptor = handshakeSecrets.Decryptor;
			var inactiveEncryptor = Optional<TlsAeadEncryptor>.None;
			var inactiveDecryptor = Optional<TlsAeadDecryptor>.None;
			var secrets = handshakeSecrets.Secrets;

			var hashingAlgorithmId = handshakeSecrets.HashingAlgorithmId;
			var cipherSuite = handshakeSecrets.CipherSuite;
			var nextKeySchedule = appSecrets;
			// Reads go on counting under the handshake decryptor, while writes take the count of
			// the application encryptor that now sends the records.
			var recordCounter = handshakeSecrets.RecordCounter.With(
				writeRecordsCount: appSecrets.RecordCounter.WriteRecordsCount);

			var result = new KeyScheduleResult(
				endPointRole, type, encryptor, decryptor, inactiveEncryptor,
				inactiveDecryptor, secrets, hashingAlgorithmId, cipherSuite,
				nextKeySchedule, recordCounter);

			// The new result only borrows the application encryptor: appSecrets, which
			// ActivateFullAppSecrets makes the active schedule, stays its owner, so disposing this
			// result leaves the encryptor in use.
			result.NotifyEncryptorAdopted();
			return result;
		}

		/// <summary>
		/// Upgrades limited handshake secrets to full handshake secrets. This is necessary to be able to encrypt
		/// finished message both for client and server separately (in TLS 1.3 current protocol state is defined
		/// by used encryptor and decryptor).
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/> with upgraded encryption.</returns>
		/// <remarks>Encryptors and decryptors are prepared on limited handshake secret deriving, so they cannot be
		/// created again from the same input, and those properties are just swapped in this method.</remarks>
		public KeyScheduleResultBase UpgradeToFullHandshakeSecrets(KeyScheduleResultBase lastKeyScheduleResult)
		{
			if (lastKeyScheduleResult == null)
				throw new ArgumentNullException(nameof(lastKeyScheduleResult));
			// Only handshake-stage results can be upgraded. Any other type is rejected.
			if (lastKeyScheduleResult.Type != KeyScheduleType.HandshakeLimited
				&& lastKeyScheduleResult.Type != KeyScheduleType.Handshake)
			{
				throw new ArgumentException(nameof(lastKeyScheduleResult));
			}

			// A result that already holds full handshake secrets is returned as is, so calling
			// this twice is harmless.
			if (lastKeyScheduleResult.Type == KeyScheduleType.Handshake)
				return lastKeyScheduleResult;

			// in limited handshake read and write aead are already correctly aligned for the client side
			var isClient = lastKeyScheduleResult.EndPointRole == EndPointRole.Client;
			var secrets = lastKeyScheduleResult.Secrets;

			// the binder secret is no longer needed; purge both binder and resumption secrets in
			// handshake key schedule to explicitly make sure that any attempt to use these secrets
			// will produce null reference exception
			var result = new KeyScheduleResult(
				lastKeyScheduleResult.EndPointRole,
				KeyScheduleType.Handshake,
				isClient ? lastKeyScheduleResult.InactiveEncryptor : lastKeyScheduleResult.Encryptor,
				isClient ? lastKeyScheduleResult.Decryptor : lastKeyScheduleResult.InactiveDecryptor,
				new KeyScheduleSecrets(secrets.BaseSecret, secrets.ClientSecret, secrets.ServerSecret, default(BinderSecret), default(ResumptionSecret)),
				lastKeyScheduleResult.HashingAlgorithmId,
				lastKeyScheduleResult.CipherSuite,
				lastKeyScheduleResult.RecordCounter.Clone());

			return result.WithDisabledDispose();
		}

		/// <summary>
		/// Generates application traffic secrets.
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation. This must be an instance of handshake traffic secret.</param>
		/// <param name="hashService">The provider for hash services.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="lastKeyScheduleResult"/> or
		/// <paramref name="hashService"/> is <see langword="null"/>.</exception>
		public KeyScheduleResultBase GenerateApplicationSecrets(KeyScheduleResultBase lastKeyScheduleResult, IHashService hashService)
		{
			checkDeriveArguments(lastKeyScheduleResult, hashService);

			// The pre-base secret is derived from the previous base secret with the derived label
			// over the hash of an empty transcript.
			var preBaseSecret = deriveNewPreBaseSecret(lastKeyScheduleResult.Secrets.BaseSecret, hashService);
			var hashSizeInBytes = hashService.HashSizeInBytes;

			// No new key material comes in at the application stage, so a hash-length placeholder
			// is passed to the extract step.
			var newBaseSecret = new BaseSecret(
				HkdfFunctionsCore.Extract(
					preBaseSecret,
					new InputKeyingMaterial(hashService.HashingAlgorithmId.GetHashSizePlaceholder()),
					hashSizeInBytes,
					hashService.HashingAlgorithmId),
				hashService.HashSizeInBytes);

			var result = createKeyScheduleResult(
				lastKeyScheduleResult,
				KeyScheduleType.Application,
				hashService,
				lastKeyScheduleResult.CipherSuite,
				newBaseSecret,
				HandshakeConstants.ClientApplicationTrafficLabel,
				HandshakeConstants.ServerApplicationTrafficLabel);

			return result;
		}

		/// <summary>
		/// Regenerates application traffic secrets as a key schedule next stage for encryption of application
		/// traffic.
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation. It must be of an application key schedule type, otherwise results are undefined.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/>.</returns>
		public KeyScheduleResultBase RegenerateApplicationSecrets(KeyScheduleResultBase lastKeyScheduleResult)
		{
			// The type of the input is not checked, so this must be called with an application key
			// schedule. Both traffic secrets are rolled forward once with the traffic update
			// label, and the base secret stays the same.
			var secrets = lastKeyScheduleResult.Secrets;

			var clientTrafficSecret = expandTrafficUpdateLabel(secrets.ClientSecret, lastKeyScheduleResult.HashingAlgorithmId);
			var serverTrafficSecret = expandTrafficUpdateLabel(secrets.ServerSecret, lastKeyScheduleResult.HashingAlgorithmId);

			var result = generateCalculationResultWithServerClientKeys(
				lastKeyScheduleResult,
				KeyScheduleType.Application,
				lastKeyScheduleResult.CipherSuite,
				secrets.BaseSecret,
				clientTrafficSecret,
				serverTrafficSecret);

			return result;
		}

		/// <summary>
		/// Generates key schedule containing regenerated application traffic secrets to be used by encryptor
		/// as the next stage in a key schedule.
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation that will be used to generate application traffic secrets.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/> containing regenerated application traffic secrets.</returns>
		public KeyScheduleResultBase RegenerateApplicationSecretsForEncryptor(KeyScheduleResultBase lastKeyScheduleResult)
		{
			var application = RegenerateApplicationSecrets(lastKeyScheduleResult);

			// After an update, only the sending direction gets its new traffic secret and
			// encryptor. The other secret, the decryptor and the read count carry over from the
			// previous result.
			var isClient = lastKeyScheduleResult.EndPointRole == EndPointRole.Client;
			var result = new KeyScheduleResult(
				application.EndPointRole,
				application.Type,
				application.Encryptor,
				lastKeyScheduleResult.Decryptor,
				Optional<TlsAeadEncryptor>.None,
				Optional<TlsAeadDecryptor>.None,
				new KeyScheduleSecrets(
					lastKeyScheduleResult.Secrets.BaseSecret,
					isClient
						? application.Secrets.ClientSecret
						: lastKeyScheduleResult.Secrets.ClientSecret,
					isClient
						? lastKeyScheduleResult.Secrets.ServerSecret
						: application.Secrets.ServerSecret,
					lastKeyScheduleResult.Secrets.BinderSecret,
					lastKeyScheduleResult.Secrets.ResumptionSecret),
				lastKeyScheduleResult.HashingAlgorithmId,
				lastKeyScheduleResult.CipherSuite,
				null,
				lastKeyScheduleResult.RecordCounter.CloneReadCounter()).WithDisabledDispose();

			// Ownership moves: the old decryptor now belongs to the new result, and the
			// regenerated encryptor is taken from the throwaway application result. Skipping
			// either call could let one of the two sources dispose a transform that is still in
			// use.
			lastKeyScheduleResult.NotifyDecryptorAdopted();
			application.NotifyEncryptorAdopted();

			return result;
		}

		/// <summary>
		/// Generates key schedule containing regenerated application traffic secrets to be used by decryptor as
		/// the next key schedule.
		/// </summary>
		/// <param name="lastKeyScheduleResult">An instance of <see cref="KeyScheduleResult"/> from the previous
		/// calculation that will be used to generate application traffic secrets.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/> containing regenerated application traffic secrets.</returns>
		public KeyScheduleResultBase RegenerateApplicationSecretsForDecryptor(KeyScheduleResultBase lastKeyScheduleResult)
		{
			var application = RegenerateApplicationSecrets(lastKeyScheduleResult);

			// This mirrors the encryptor variant: only the receiving direction gets its new traffic
			// secret and decryptor, while the encryptor and the write count carry over.
			var isClient = lastKeyScheduleResult.EndPointRole == EndPointRole.Client;
			var result = new KeyScheduleResult(
				application.EndPointRole,
				application.Type,
				lastKeyScheduleResult.Encryptor,
				application.Decryptor,
				Optional<TlsAeadEncryptor>.None,
				Optional<TlsAeadDecryptor>.None,
				new KeyScheduleSecrets(
					lastKeyScheduleResult.Secrets.BaseSecret,
					isClient
						? lastKeyScheduleResult.Secrets.ClientSecret
						: application.Secrets.ClientSecret,
					isClient
						? application.Secrets.ServerSecret
						: lastKeyScheduleResult.Secrets.ServerSecret,
					lastKeyScheduleResult.Secrets.BinderSecret,
					lastKeyScheduleResult.Secrets.ResumptionSecret),
				lastKeyScheduleResult.HashingAlgorithmId,
				lastKeyScheduleResult.CipherSuite,
				null,
				lastKeyScheduleResult.RecordCounter.CloneWriteCounter()).WithDisabledDispose();

			// The old encryptor and the regenerated decryptor change owners, so neither source
			// result disposes a transform that the new result holds.
			lastKeyScheduleResult.NotifyEncryptorAdopted();
			application.NotifyDecryptorAdopted();

			return result;
		}

		/// <summary>
		/// Activates calculation result with full application secrets from a preprepared state.
		/// </summary>
		/// <param name="handshakeSecretsWithAppSecretsEncryptor">An instance of <see cref="KeyScheduleResult"/>
		/// with previously prepared secrets. The <see cref="KeyScheduleResult.Type"/> must be set to
		/// <see cref="KeyScheduleType.HandshakeWithAppSecretsEncryptor"/>.</param>
		/// <returns>An instance of <see cref="KeyScheduleResult"/> with activated application secrets.</returns>
		/// <remarks>
		/// After server finished message is sent, a full handshake secrets get prepared with application
		/// encryptor using <see cref="KeyScheduleService.PrepareHandshakeSecretsWithAppSecretsEncryptor"/>. When
		/// client finished message is received on the server side, it should be activated. This is equivalent of
		/// state in TLS 1.2 to set Change Cipher Spec property.
		/// </remarks>
		public KeyScheduleResultBase ActivateFullAppSecrets(KeyScheduleResultBase handshakeSecretsWithAppSecretsEncryptor)
		{
			if (handshakeSecretsWithAppSecretsEncryptor == null)
				throw new ArgumentNullException(nameof(handshakeSecretsWithAppSecretsEncryptor));
			// NextKeySchedule is checked for presence and for the application type before
			// UnsafeGetValue is called on it.
			if (handshakeSecretsWithAppSecretsEncryptor.Type != KeyScheduleType.HandshakeWithAppSecretsEncryptor
				|| handshakeSecretsWithAppSecretsEncryptor.NextKeySchedule.IsNone
				|| handshakeSecretsWithAppSecretsEncryptor.NextKeySchedule.UnsafeGetValue().Type != KeyScheduleType.Application)
			{
				throw new ArgumentException(nameof(handshakeSecretsWithAppSecretsEncryptor));
			}

			return handshakeSecretsWithAppSecretsEncryptor.NextKeySchedule.UnsafeGetValue();
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Releases the resources used by the current instance of class
		/// </summary>
		public void Dispose()
		{
			// no resources need to be cleaned up
			// so just set the disposed flag
			if (_disposed)
				return;
			_disposed = true;
		}

		/// <summary>
		/// Checks if already disposed.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		private void throwIfDisposed()
		{
			// This check is only compiled into debug builds.
			if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
		}

		#endregion

		/// <summary>
		/// Each update derives the next traffic secret from the current one with the traffic update
		/// label and an empty context, producing an output of hash length.
		/// </summary>
		private static ClientSecret expandTrafficUpdateLabel(ClientSecret applicationClientTrafficSecret, HashingAlgorithmId hashingAlgorithmId)
		{
			var hashSizeInBytes = hashingAlgorithmId.GetHashSizeInBytes();

			return new ClientSecret(
				KeyDerivationFunctions.ExpandLabel(
					applicationClientTrafficSecret,
					HandshakeConstants.TrafficUpdateLabel,
					new Context(ArrayView<byte>.Empty),
					(int)hashSizeInBytes,
					hashingAlgorithmId),
				hashSizeInBytes);
		}

		private static ServerSecret expandTrafficUpdateLabel(ServerSecret applicationServerTrafficSecret, HashingAlgorithmId hashingAlgorithmIde)
		{
			var hashSizeInBytes = hashingAlgorithmIde.GetHashSizeInBytes();

			return new ServerSecret(
				KeyDerivationFunctions.ExpandLabel(
					applicationServerTrafficSecret,
					HandshakeConstants.TrafficUpdateLabel,
					new Context(ArrayView<byte>.Empty),
					(int)hashSizeInBytes,
					hashingAlgorithmIde),
				hashSizeInBytes);
		}

		private static void checkDeriveArguments(
			KeyScheduleResultBase lastKeyScheduleResult,
			IHashService hashService)
		{
			if (lastKeyScheduleResult == null)
				throw new ArgumentNullException(nameof(lastKeyScheduleResult));
			if (hashService == null)
				throw new ArgumentNullException(nameof(hashService));
		}

		private KeyScheduleResultBase createKeyScheduleResult(
			KeyScheduleResultBase lastKeyScheduleResult,
			KeyScheduleType keyScheduleType,
			IHashService hashService,
			StandardCipherSuite cipherSuite,
			BaseSecret newBaseSecret,
			Label clientLabel,
			Label serverLabel)
		{
			var hashSizeInBytes = hashService.HashSizeInBytes;
			// The client and server traffic secrets both come from the same current transcript
			// hash and differ only by label. For this reason the hash service must hold the
			// transcript up to the right message when this is called.
			var clientTrafficSecret = new ClientSecret(
				KeyDerivationFunctions.DeriveSecret(newBaseSecret, clientLabel, hashService.CurrentHash, hashService.HashingAlgorithmId),
				hashSizeInBytes);
			var serverTrafficSecret = new ServerSecret(
				KeyDerivationFunctions.DeriveSecret(newBaseSecret, serverLabel, hashService.CurrentHash, hashService.HashingAlgorithmId),
				hashSizeInBytes);

			var calculationResult = generateCalculationResultWithServerClientKeys(
				lastKeyScheduleResult,
				keyScheduleType,
				cipherSuite,
				newBaseSecret,
				clientTrafficSecret,
				serverTrafficSecret);

			return calculationResult;
		}

		private KeyScheduleResultBase generateCalculationResultWithServerClientKeys(
			KeyScheduleResultBase lastKeyScheduleResult,
			KeyScheduleType keyScheduleType,
			StandardCipherSuite cipherSuite,
			BaseSecret newBaseSecret,
			ClientSecret clientTrafficSecret,
			ServerSecret serverTrafficSecret)
		{
			// The key and IV lengths depend on the cipher suite, while HKDF-Expand uses the hash
			// taken from the previous result.
			var keySize = _tlsAeadTransformProvider.GetKeySize(cipherSuite);
			var hashingAlgorithmId = lastKeyScheduleResult.HashingAlgorithmId;
			var clientAeadKey = generateClientWriteKey(clientTrafficSecret, keySize, hashingAlgorithmId);

			var ivSize = _tlsAeadTransformProvider.GetIvSize(cipherSuite);
			var clientAeadIv = generateClientIv(clientTrafficSecret, ivSize, hashingAlgorithmId);
			var serverAeadKey = generateServerWriteKey(serverTrafficSecret, keySize, hashingAlgorithmId);
			var serverAeadIv = generateServerIv(serverTrafficSecret, ivSize, hashingAlgorithmId);

			// Each side encrypts with its own write key and decrypts with the peer's write key.
			var isClient = lastKeyScheduleResult.EndPointRole == EndPointRole.Client;
			var encryptor = isClient
				? createClientEncryptor(_tlsAeadTransformProvider, cipherSuite, clientAeadKey, clientAeadIv)
				: createServerEncryptor(_tlsAeadTransformProvider, cipherSuite, serverAeadKey, serverAeadIv);
			var decryptor = isClient
				? createServerDecryptor(_tlsAeadTransformProvider, cipherSuite, serverAeadKey, serverAeadIv)
				: createClientDecryptor(_tlsAeadTransformProvider, cipherSuite, clientAeadKey, clientAeadIv);

			// Only a limited handshake parks a transform in the inactive slot: the client's
			// encryptor and the server's decryptor are kept back until the upgrade to full
			// handshake secrets. For every other type both transforms go straight into the active
			// slots.
			var doAssignEncryptor = isClient && keyScheduleType == KeyScheduleType.HandshakeLimited;
			var doAssignDecryptor = !isClient && keyScheduleType == KeyScheduleType.HandshakeLimited;

			var secrets = lastKeyScheduleResult.Secrets;
			// The record counter restarts at zero for reads and writes, because every new traffic
			// secret starts a fresh AEAD key and IV whose record sequence numbers begin again.
			var result = new KeyScheduleResult(
				lastKeyScheduleResult.EndPointRole,
				keyScheduleType,
				doAssignEncryptor ? Optional<TlsAeadEncryptor>.None : encryptor.Some(),
				doAssignDecryptor ? Optional<TlsAeadDecryptor>.None : decryptor.Some(),
				doAssignEncryptor ? encryptor.Some() : Optional<TlsAeadEncryptor>.None,
				doAssignDecryptor ? decryptor.Some() : Optional<TlsAeadDecryptor>.None,
				new KeyScheduleSecrets(newBaseSecret, clientTrafficSecret, serverTrafficSecret, secrets.BinderSecret, secrets.ResumptionSecret),
				hashingAlgorithmId,
				cipherSuite,
				null,
				lastKeyScheduleResult.RecordCounter.With(0, 0));

			// Disposal is turned off on the returned result, so it does not release the transforms
			// and secrets it shares with others.
			return result.WithDisabledDispose();
		}

		private static TlsAeadDecryptor createServerDecryptor(
			ITlsAeadServerDecryptorProvider serverDecryptorProvider,
			StandardCipherSuite cipherSuite,
			ServerAeadKey serverWriteKey,
			ServerAeadIv serverIv)
		{
			var tlsAeadTransform = serverDecryptorProvider.CreateDefaultDecryptor(cipherSuite, serverWriteKey);
			tlsAeadTransform.SetIv(serverIv);

			return tlsAeadTransform;
		}

		private static TlsAeadDecryptor createClientDecryptor(
			ITlsAeadClientDecryptorProvider clientDecryptorProvider,
			StandardCipherSuite cipherSuite,
			ClientAeadKey clientWriteKey,
			ClientAeadIv clientIv)
		{
			var tlsAeadTransform = clientDecryptorProvider.CreateDefaultDecryptor(cipherSuite, clientWriteKey);
			tlsAeadTransform.SetIv(clientIv);

			return tlsAeadTransform;
		}

		private static TlsAeadEncryptor createServerEncryptor(
			ITlsAeadServerEncryptorProvider serverEncryptorProvider,
			StandardCipherSuite cipherSuite,
			ServerAeadKey serverWriteKey,
			ServerAeadIv serverIv)
		{
			var tlsAeadTransform = serverEncryptorProvider.CreateDefaultEncryptor(cipherSuite, serverWriteKey);
			tlsAeadTransform.SetIv(serverIv);

			return tlsAeadTransform;
		}

		private static TlsAeadEncryptor createClientEncryptor(
			ITlsAeadClientEncryptorProvider clientEncryptorProvider,
			StandardCipherSuite cipherSuite,
			ClientAeadKey clientWriteKey,
			ClientAeadIv clientIv)
		{
			var tlsAeadTransform = clientEncryptorProvider.CreateDefaultEncryptor(cipherSuite, clientWriteKey);
			tlsAeadTransform.SetIv(clientIv);

			return tlsAeadTransform;
		}

		private static ServerAeadIv generateServerIv(ServerSecret serverTrafficSecret, IvSize ivSize, HashingAlgorithmId hashingAlgorithmId)
		{
			return new ServerAeadIv(generateIv(serverTrafficSecret, hashingAlgorithmId, ivSize), ivSize);
		}

		private static ClientAeadIv generateClientIv(ClientSecret clientTrafficSecret, IvSize ivSize, HashingAlgorithmId hashingAlgorithmId)
		{
			return new ClientAeadIv(generateIv(clientTrafficSecret, hashingAlgorithmId, ivSize), ivSize);
		}

		private static ServerAeadKey generateServerWriteKey(ServerSecret serverTrafficSecret, KeySize keySize, HashingAlgorithmId hashingAlgorithmId)
		{
			return new ServerAeadKey(generateKey(serverTrafficSecret, hashingAlgorithmId, keySize), keySize);
		}

		private ClientAeadKey generateClientWriteKey(ClientSecret clientTrafficSecret, KeySize keySize, HashingAlgorithmId hashingAlgorithmId)
		{
			return new ClientAeadKey(generateKey(clientTrafficSecret, hashingAlgorithmId, keySize), keySize);
		}

		private static ArrayView<byte> generateIv(Secret trafficSecret, HashingAlgorithmId hashingAlgorithmId, IvSize ivSize)
		{
			// The IV and the key come from the same traffic secret and differ only by label and
			// output length.
			return KeyDerivationFunctions.ExpandLabel(
					trafficSecret,
					HandshakeConstants.IvLabel,
					new Context(ArrayView<byte>.Empty),
					(int)ivSize,
					hashingAlgorithmId);
		}

		private static ArrayView<byte> generateKey(Secret trafficSecret, HashingAlgorithmId hashingAlgorithmId, KeySize keySize)
		{
			return KeyDerivationFunctions.ExpandLabel(
					trafficSecret,
					HandshakeConstants.KeyLabel,
					new Context(ArrayView<byte>.Empty),
					keySize.KeySizeInBytes,
					hashingAlgorithmId);
		}

		/// <summary>
		/// This links the stages: each new extract step is salted with a secret derived from the
		/// previous base secret.
		/// </summary>
		private static PreBaseSecret deriveNewPreBaseSecret(BaseSecret lastSecret, IHashService hashService)
		{
			return new PreBaseSecret(
				KeyDerivationFunctions.DeriveSecret(lastSecret, HandshakeConstants.DerivedLabel, hashService.EmptyArrayHash, hashService.HashingAlgorithmId),
				hashService.HashSizeInBytes);
		}

		private static Secret derivePskOnlyHandshakeSecret(
			IHashService hashService,
			PreBaseSecret preBaseSecret)
		{
			var overallKeyMaterial = HkdfFunctionsCore.Extract(
				preBaseSecret,
				new InputKeyingMaterial(hashService.HashingAlgorithmId.GetHashSizePlaceholder()),
				hashService.HashSizeInBytes,
				hashService.HashingAlgorithmId);

			return overallKeyMaterial;
		}

		private Secret deriveEcdheHandshakeSecret(
			IHashService hashService,
			PrivatePublicKeyPair privatePublicKeyPair,
			NamedGroup namedGroup,
			PreBaseSecret preBaseSecret)
		{
			Secret result;
			// The deriver is disposed as soon as the secret is computed, so it never holds the
			// private key past this call.
			using (var tls13KeyDeriver = _handshakeSecretDeriverProvider.CreateDeriver(namedGroup, privatePublicKeyPair.PrivateKey))
			{
				result = tls13KeyDeriver.DeriveSecret(
					privatePublicKeyPair.PublicKey,
					new KeyDerivationParameters
					{
						HashAlgorithm = hashService.HashingAlgorithmId,
						HmacKey = preBaseSecret.Value.AsArray(),
						KeyDerivationFunction = HANDSHAKE_KEY_DERIVATION_FUNC_NAME
					});
			}

			return result;
		}

		private KeyScheduleResultBase deriveHandshakeSecretsCommon(
			KeyScheduleResultBase lastKeyScheduleResult,
			IHashService hashService,
			Optional<PrivatePublicKeyPair> privatePublicKeyPair,
			NamedGroup? namedGroup,
			StandardCipherSuite cipherSuite,
			KeyScheduleType keyScheduleType)
		{
			// from RFC 8446
			// (EC)DHE -> HKDF-Extract = Handshake Secret
			checkDeriveArguments(lastKeyScheduleResult, hashService);

			var preBaseSecret = deriveNewPreBaseSecret(lastKeyScheduleResult.Secrets.BaseSecret, hashService);
			// The ECDHE path needs namedGroup. If a key pair is given while namedGroup is null,
			// namedGroup.Value throws InvalidOperationException. Without a key pair, a hash-length
			// placeholder is extracted instead, as for a PSK-only handshake.
			var secret = privatePublicKeyPair.IsSome
				? deriveEcdheHandshakeSecret(hashService, privatePublicKeyPair.UnsafeGetValue(), namedGroup.Value, preBaseSecret)
				: derivePskOnlyHandshakeSecret(hashService, preBaseSecret);

			// The cast requires the deriver to return a PseudoRandomKey. Any other Secret type
			// throws InvalidCastException.
			var newBaseSecret = new BaseSecret((PseudoRandomKey)secret, hashService.HashSizeInBytes);

			var result = createKeyScheduleResult(
				lastKeyScheduleResult,
				keyScheduleType,
				hashService,
				cipherSuite,
				newBaseSecret,
				HandshakeConstants.ClientHandshakeTrafficLabel,
				HandshakeConstants.ServerHandshakeTrafficLabel);

			return result;
		}
	}
}
