/*
 * Derives each stage of a TLS 1.3 key schedule and packages it as a TrafficKeySchedule holding the
 * stage secret, the client and server traffic secrets, the record decryptor and encryptor, and the
 * sequence numbers. Early data starts from a pre-shared key. Handshake stages extract from the
 * previous stage secret plus an optional key-agreement result, application stages extract from the
 * handshake secret, and key updates ratchet the traffic secrets forward. Each public method takes
 * earlier schedules and returns a new one. The cipher suite provider sizes keys and IVs and builds
 * the record protection objects, and the key exchange provider computes the shared secret.
 */
using System;
using System.Diagnostics;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using KeyScheduleType = Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType;
using NamedGroup = global::xaaom.NamedGroup;
using EndpointRole = global::velmetor.EndpointRole;

namespace Rebex.Net.Tls13.Internal.Crypto.CryptoServices
{
	internal sealed class KeyScheduleProvider : IKeyScheduleProvider, IDisposable
	{
		/// <summary>
		/// Passed as the Algorithm of the KeyDerivationParameters in ExtractWithSharedSecret.
		/// </summary>
		private const string EarlySecretLabelChars = "HMAC";

		private readonly ICipherSuiteProvider cipherSuiteProvider;
		private readonly IKeyExchangeProvider keyExchangeProvider;

		/// <summary>
		/// Set by Dispose and read only by the DEBUG-only disposal check.
		/// </summary>
		private bool isDisposed;

		public KeyScheduleProvider(IKeyExchangeProvider keyExchangeProvider, ICipherSuiteProvider cipherSuiteProvider)
		{
			if (keyExchangeProvider == null)
				throw new ArgumentNullException(nameof(keyExchangeProvider));

			if (cipherSuiteProvider == null)
				throw new ArgumentNullException(nameof(cipherSuiteProvider));

			this.keyExchangeProvider = keyExchangeProvider;
			this.cipherSuiteProvider = cipherSuiteProvider;
		}

		#region IKeyScheduleProvider Members

		/// <summary>
		/// The early secret is an HKDF extract with DerivedSecret.Zero as salt and the pre-shared
		/// key as input. An empty PSK buffer is replaced by the cached hash-length buffer from
		/// NullArrayPool, while an invalid PSK throws. The client early traffic secret is bound to
		/// the current transcript hash, but the early exporter master secret uses EmptyHash. The
		/// result has no decryptor or encryptor, no server traffic secret and a default cipher
		/// suite; it carries secrets for later stages along with sequenceNumbers as given.
		/// </summary>
		public IKeySchedule CreateEarlyDataKeySchedule(
			EndpointRole role,
			KeyMaterial preSharedKey,
			HashContext hashContext,
			SequenceNumbers sequenceNumbers = null)
		{
			if (role == EndpointRole.None)
				throw new ArgumentException(nameof(role));

			if (!preSharedKey.IsValid)
				throw new ArgumentException(nameof(preSharedKey));

			if (hashContext == null)
				throw new ArgumentNullException(nameof(hashContext));

			var hashSize = hashContext.HashSize;
			var salt = DerivedSecret.Zero(hashContext.HashingAlgorithmId);
			var inputKeyMaterial = preSharedKey.Buffer.IsEmpty
				? new KeyMaterial(hashContext.HashingAlgorithmId.NullArrayPool())
				: preSharedKey;
			var earlySecret = new StageSecret(HkdfExtractor.Extract((ArrayView<byte>)salt, inputKeyMaterial, (int)hashSize, hashContext.HashingAlgorithmId), hashSize);
			var clientEarlyTraffic = new ClientTrafficSecret(Tls13KeyDerivation.DeriveSecret((HkdfKey)earlySecret, HkdfLabels.ClientEarlyTraffic, hashContext.TranscriptHash, hashContext.HashingAlgorithmId), hashSize);
			var earlyExporterMasterSecret = new ExporterMasterSecret(Tls13KeyDerivation.DeriveSecret((HkdfKey)earlySecret, HkdfLabels.EarlyExporterMaster, hashContext.EmptyHash, hashContext.HashingAlgorithmId), hashSize);
			var secrets = new SecretPacket(earlySecret, clientEarlyTraffic, default(ServerTrafficSecret), earlyExporterMasterSecret, default(ResumptionMasterSecret));
			return new TrafficKeySchedule(role, KeyScheduleType.EarlyData, Optional<RecordDecryptor>.None, Optional<RecordEncryptor>.None, secrets,
				hashContext.HashingAlgorithmId, default(StandardCipherSuite), sequenceNumbers)
				.Initialize();
		}

		/// <summary>
		/// Adds the resumption master secret, derived from the stage secret and the transcript hash
		/// as it stands at call time. The same decryptor, encryptor, secrets and sequence numbers
		/// are kept. Only an Application schedule is accepted; any other type throws
		/// ArgumentException.
		/// </summary>
		public IKeySchedule CompleteApplicationKeySchedule(IKeySchedule keySchedule, HashContext hashContext)
		{
			CheckArguments(keySchedule, hashContext);

			if (keySchedule.Type != KeyScheduleType.Application)
				throw new ArgumentException(nameof(keySchedule));

			var secrets = keySchedule.Secrets;
			var resumptionMasterSecret = new ResumptionMasterSecret(Tls13KeyDerivation.DeriveSecret((HkdfKey)secrets.StageSecret, HkdfLabels.ResumptionMaster, hashContext.TranscriptHash, hashContext.HashingAlgorithmId), hashContext.HashSize);
			var completedSecrets = new SecretPacket(secrets.StageSecret, secrets.ClientTrafficSecret, secrets.ServerTrafficSecret, secrets.ExporterMasterSecret, resumptionMasterSecret);
			return new TrafficKeySchedule(
				keySchedule.Role,
				KeyScheduleType.Application,
				keySchedule.Decryptor,
				keySchedule.Encryptor,
				completedSecrets,
				keySchedule.HashingAlgorithmId,
				keySchedule.CipherSuite,
				keySchedule.SequenceNumbers).Initialize();
		}

		/// <summary>
		/// Same derivation as the full handshake. The HandshakeLimited type makes CreateKeySchedule
		/// put the server's decryptor or the client's encryptor in the pending slot, leaving that
		/// active slot empty until ToHandshakeKeySchedule moves it over.
		/// </summary>
		public IKeySchedule CreateHandshakeLimitedKeySchedule(
			IKeySchedule keySchedule,
			HashContext hashContext,
			Optional<KeyShareEntry> keyShare,
			NamedGroup? group,
			StandardCipherSuite cipherSuite) => CreateHandshakeKeySchedule(keySchedule, hashContext, keyShare, group, cipherSuite, KeyScheduleType.HandshakeLimited);

		public IKeySchedule CreateHandshakeKeySchedule(
			IKeySchedule keySchedule,
			HashContext hashContext,
			Optional<KeyShareEntry> keyShare,
			NamedGroup? group,
			StandardCipherSuite cipherSuite) => CreateHandshakeKeySchedule(keySchedule, hashContext, keyShare, group, cipherSuite, KeyScheduleType.Handshake);

		/// <summary>
		/// Client-only: the inputs must be client schedules of types Handshake and Application. The
		/// result reads with the application decryptor, the same object the application schedule
		/// holds, but still writes with the handshake encryptor and keeps the handshake secrets.
		/// Its read sequence number comes from the application schedule and the rest from the
		/// handshake schedule. The application schedule is stored inside and is handed back later
		/// by GetPendingApplicationKeySchedule.
		/// </summary>
		public IKeySchedule CreatePendingApplicationKeySchedule(IKeySchedule handshakeKeySchedule, IKeySchedule applicationKeySchedule)
		{
			if (handshakeKeySchedule == null)
				throw new ArgumentNullException(nameof(handshakeKeySchedule));

			if (applicationKeySchedule == null)
				throw new ArgumentNullException(nameof(applicationKeySchedule));

			if (handshakeKeySchedule.Type != KeyScheduleType.Handshake || handshakeKeySchedule.Role != EndpointRole.Client)
				throw new ArgumentException(nameof(handshakeKeySchedule));

			if (applicationKeySchedule.Type != KeyScheduleType.Application || applicationKeySchedule.Role != EndpointRole.Client)
				throw new ArgumentException(nameof(applicationKeySchedule));

			ulong readSequenceNumber = applicationKeySchedule.SequenceNumbers.ReadSequenceNumber;
			var pendingKeySchedule = new TrafficKeySchedule(
				handshakeKeySchedule.Role,
				KeyScheduleType.ApplicationPending,
				applicationKeySchedule.Decryptor,
				handshakeKeySchedule.Encryptor,
				Optional<RecordDecryptor>.None,
				Optional<RecordEncryptor>.None,
				handshakeKeySchedule.Secrets,
				handshakeKeySchedule.HashingAlgorithmId,
				handshakeKeySchedule.CipherSuite,
				(Optional<IKeySchedule>)applicationKeySchedule,
				handshakeKeySchedule.SequenceNumbers.With(null, readSequenceNumber, null));
			pendingKeySchedule.DetachDecryptor();
			return pendingKeySchedule;
		}

		/// <summary>
		/// A Handshake schedule comes back as the same instance. A HandshakeLimited one is rebuilt
		/// as Handshake with its pending side made active: a server takes its pending decryptor and
		/// keeps its encryptor, while a client keeps its decryptor and takes its pending encryptor.
		/// Exporter and resumption secrets are dropped, and the sequence numbers are cloned rather
		/// than reset. Any other type throws ArgumentException.
		/// </summary>
		public IKeySchedule ToHandshakeKeySchedule(IKeySchedule keySchedule)
		{
			if (keySchedule == null)
				throw new ArgumentNullException(nameof(keySchedule));

			if (keySchedule.Type != KeyScheduleType.HandshakeLimited && keySchedule.Type != KeyScheduleType.Handshake)
				throw new ArgumentException(nameof(keySchedule));

			if (keySchedule.Type == KeyScheduleType.Handshake)
				return keySchedule;

			var isServer = keySchedule.Role == EndpointRole.Server;
			var secrets = keySchedule.Secrets;
			return new TrafficKeySchedule(
				keySchedule.Role,
				KeyScheduleType.Handshake,
				isServer ? keySchedule.PendingDecryptor : keySchedule.Decryptor,
				isServer ? keySchedule.Encryptor : keySchedule.PendingEncryptor,
				new SecretPacket(secrets.StageSecret, secrets.ClientTrafficSecret, secrets.ServerTrafficSecret, default(ExporterMasterSecret), default(ResumptionMasterSecret)),
				keySchedule.HashingAlgorithmId,
				keySchedule.CipherSuite,
				keySchedule.SequenceNumbers.Clone()).Initialize();
		}

		/// <summary>
		/// The master secret is an extract whose salt is the handshake stage secret run through
		/// DeriveForNextStage and whose input is the hash-length NullArrayPool buffer. Client and
		/// server application traffic secrets are then bound to the transcript hash at call time,
		/// and the cipher suite carries over from the input schedule.
		/// </summary>
		public IKeySchedule CreateApplicationKeySchedule(IKeySchedule keySchedule, HashContext hashContext)
		{
			CheckArguments(keySchedule, hashContext);

			var derivedSecret = DeriveForNextStage(keySchedule.Secrets.StageSecret, hashContext);
			var masterSecret = new StageSecret(HkdfExtractor.Extract((ArrayView<byte>)derivedSecret, new KeyMaterial(hashContext.HashingAlgorithmId.NullArrayPool()), (int)hashContext.HashSize, hashContext.HashingAlgorithmId), hashContext.HashSize);
			return CreateTrafficKeySchedule(keySchedule, KeyScheduleType.Application, hashContext, keySchedule.CipherSuite, masterSecret, HkdfLabels.ClientApplicationTraffic, HkdfLabels.ServerApplicationTraffic);
		}

		/// <summary>
		/// Key update for both directions: each traffic secret is expanded with the TrafficUpdate
		/// label and an empty context to hash length, and the stage secret is kept. Fresh keys,
		/// IVs, a decryptor and an encryptor follow, and CreateKeySchedule resets both sequence
		/// numbers to zero.
		/// </summary>
		public IKeySchedule DeriveApplicationKeyScheduleFromPreviousApplicationKeySchedule(IKeySchedule keySchedule)
		{
			var secrets = keySchedule.Secrets;
			var clientTrafficSecret = NextClientTrafficSecret(secrets.ClientTrafficSecret, keySchedule.HashingAlgorithmId);
			var serverTrafficSecret = NextServerTrafficSecret(secrets.ServerTrafficSecret, keySchedule.HashingAlgorithmId);
			return CreateKeySchedule(keySchedule, KeyScheduleType.Application, keySchedule.CipherSuite, secrets.StageSecret, clientTrafficSecret, serverTrafficSecret);
		}

		/// <summary>
		/// Client side of a key update: only the read side (server secret and decryptor) changes.
		/// The client secret and the old encryptor are kept.
		/// </summary>
		public IKeySchedule DeriveClientKeyScheduleFromPreviousApplicationKeySchedule(IKeySchedule keySchedule)
		{
			// Builds a full two-direction update, then takes only its decryptor and new server
			// secret. The write side keeps the old encryptor and client secret, and only the read
			// sequence number is reset. After the result is built, the old schedule detaches its
			// encryptor and the updated one detaches its decryptor, the two objects that moved
			// into the result.
			var updatedSchedule = DeriveApplicationKeyScheduleFromPreviousApplicationKeySchedule(keySchedule);
			var secrets = keySchedule.Secrets;
			var result = new TrafficKeySchedule(
				updatedSchedule.Role,
				updatedSchedule.Type,
				updatedSchedule.Decryptor,
				keySchedule.Encryptor,
				Optional<RecordDecryptor>.None,
				Optional<RecordEncryptor>.None,
				new SecretPacket(secrets.StageSecret, secrets.ClientTrafficSecret, updatedSchedule.Secrets.ServerTrafficSecret, secrets.ExporterMasterSecret, secrets.ResumptionMasterSecret),
				keySchedule.HashingAlgorithmId,
				keySchedule.CipherSuite,
				(Optional<IKeySchedule>)(IKeySchedule)null,
				keySchedule.SequenceNumbers.ResetRead()).Initialize();
			keySchedule.DetachEncryptor();
			updatedSchedule.DetachDecryptor();
			return result;
		}

		/// <summary>
		/// Mirror of the client method: the result keeps the old decryptor, takes the updated
		/// encryptor and resets only the write sequence number. The secret packet keeps the old
		/// client secret and takes the new server secret, matching the server's write direction.
		/// Both moved objects are detached from their source schedules afterwards.
		/// </summary>
		public IKeySchedule DeriveServerKeyScheduleFromPreviousApplicationKeySchedule(IKeySchedule keySchedule)
		{
			var updatedSchedule = DeriveApplicationKeyScheduleFromPreviousApplicationKeySchedule(keySchedule);
			var secrets = keySchedule.Secrets;
			var result = new TrafficKeySchedule(
				updatedSchedule.Role,
				updatedSchedule.Type,
				keySchedule.Decryptor,
				updatedSchedule.Encryptor,
				Optional<RecordDecryptor>.None,
				Optional<RecordEncryptor>.None,
				new SecretPacket(secrets.StageSecret, secrets.ClientTrafficSecret, updatedSchedule.Secrets.ServerTrafficSecret, secrets.ExporterMasterSecret, secrets.ResumptionMasterSecret),
				keySchedule.HashingAlgorithmId,
				keySchedule.CipherSuite,
				(Optional<IKeySchedule>)(IKeySchedule)null,
				keySchedule.SequenceNumbers.ResetWrite()).Initialize();
			keySchedule.DetachDecryptor();
			updatedSchedule.DetachEncryptor();
			return result;
		}

		/// <summary>
		/// Anything other than an ApplicationPending schedule that holds an Application schedule
		/// throws ArgumentException.
		/// </summary>
		public IKeySchedule GetPendingApplicationKeySchedule(IKeySchedule pendingKeySchedule)
		{
			if (pendingKeySchedule == null)
				throw new ArgumentNullException(nameof(pendingKeySchedule));

			if (pendingKeySchedule.Type != KeyScheduleType.ApplicationPending
				|| pendingKeySchedule.PendingApplicationKeySchedule.IsNone
				|| pendingKeySchedule.PendingApplicationKeySchedule.GetValue().Type != KeyScheduleType.Application)
				throw new ArgumentException(nameof(pendingKeySchedule));

			return pendingKeySchedule.PendingApplicationKeySchedule.GetValue();
		}

		#endregion

		/// <summary>
		/// Only records disposal: repeated calls return early, and nothing else is released here.
		/// </summary>
		public void Dispose()
		{
			if (this.isDisposed)
				return;

			this.isDisposed = true;
		}

		[Conditional("DEBUG")]
		private void ThrowInDebugIfDisposed()
		{
			if (this.isDisposed)
				ObjectDisposed.Throw(GetType());
		}

		/// <summary>
		/// Hash size comes from the algorithm id because key updates have no HashContext. The empty
		/// context makes the new secret depend only on the old one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ClientTrafficSecret NextClientTrafficSecret(ClientTrafficSecret trafficSecret, HashingAlgorithmId hashingAlgorithmId)
		{
			var hashSize = hashingAlgorithmId.HashedMessageSize();
			return new ClientTrafficSecret(Tls13KeyDerivation.ExpandLabel((HkdfKey)trafficSecret, HkdfLabels.TrafficUpdate, new HkdfContext(ArrayView<byte>.Empty), (int)hashSize, hashingAlgorithmId), hashSize);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ServerTrafficSecret NextServerTrafficSecret(ServerTrafficSecret trafficSecret, HashingAlgorithmId hashingAlgorithmId)
		{
			var hashSize = hashingAlgorithmId.HashedMessageSize();
			return new ServerTrafficSecret(Tls13KeyDerivation.ExpandLabel((HkdfKey)trafficSecret, HkdfLabels.TrafficUpdate, new HkdfContext(ArrayView<byte>.Empty), (int)hashSize, hashingAlgorithmId), hashSize);
		}

		private static void CheckArguments(IKeySchedule keySchedule, HashContext hashContext)
		{
			if (keySchedule == null)
				throw new ArgumentNullException(nameof(keySchedule));

			if (hashContext == null)
				throw new ArgumentNullException(nameof(hashContext));
		}

		/// <summary>
		/// Both traffic secrets come from the same stage secret and transcript hash and differ only
		/// in label; callers choose handshake or application labels.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private IKeySchedule CreateTrafficKeySchedule(
			IKeySchedule keySchedule,
			KeyScheduleType keyScheduleType,
			HashContext hashContext,
			StandardCipherSuite cipherSuite,
			StageSecret stageSecret,
			HkdfLabel clientLabel,
			HkdfLabel serverLabel)
		{
			var hashSize = hashContext.HashSize;
			var clientTrafficSecret = new ClientTrafficSecret(Tls13KeyDerivation.DeriveSecret((HkdfKey)stageSecret, clientLabel, hashContext.TranscriptHash, hashContext.HashingAlgorithmId), hashSize);
			var serverTrafficSecret = new ServerTrafficSecret(Tls13KeyDerivation.DeriveSecret((HkdfKey)stageSecret, serverLabel, hashContext.TranscriptHash, hashContext.HashingAlgorithmId), hashSize);
			return CreateKeySchedule(keySchedule, keyScheduleType, cipherSuite, stageSecret, clientTrafficSecret, serverTrafficSecret);
		}

		/// <summary>
		/// Key and IV lengths come from the cipher suite provider, and keys and IVs for both
		/// directions are always expanded. A server decrypts with the client key and encrypts with
		/// the server key; a client does the reverse.
		/// </summary>
		private IKeySchedule CreateKeySchedule(
			IKeySchedule keySchedule,
			KeyScheduleType keyScheduleType,
			StandardCipherSuite cipherSuite,
			StageSecret stageSecret,
			ClientTrafficSecret clientTrafficSecret,
			ServerTrafficSecret serverTrafficSecret)
		{
			var keySize = this.cipherSuiteProvider.GetKeySize(cipherSuite);
			var hashingAlgorithmId = keySchedule.HashingAlgorithmId;
			var clientKey = ClientKey(clientTrafficSecret, keySize, hashingAlgorithmId);
			var ivSize = this.cipherSuiteProvider.GetIVSize(cipherSuite);
			var clientIV = ClientIV(clientTrafficSecret, ivSize, hashingAlgorithmId);
			var serverKey = ServerKey(serverTrafficSecret, keySize, hashingAlgorithmId);
			var serverIV = ServerIV(serverTrafficSecret, ivSize, hashingAlgorithmId);

			var role = keySchedule.Role;
			var isServer = role == EndpointRole.Server;
			var decryptor = isServer
				? CreateClientDecryptor(this.cipherSuiteProvider, cipherSuite, clientKey, clientIV)
				: CreateServerDecryptor(this.cipherSuiteProvider, cipherSuite, serverKey, serverIV);
			var encryptor = isServer
				? CreateServerEncryptor(this.cipherSuiteProvider, cipherSuite, serverKey, serverIV)
				: CreateClientEncryptor(this.cipherSuiteProvider, cipherSuite, clientKey, clientIV);
			// Only HandshakeLimited moves an object into a pending slot. Example: a server gets no
			// active decryptor, an active server-key encryptor and a pending client-key decryptor,
			// while a client gets the mirror image, with its encryptor pending.
			var isDecryptorPending = isServer && keyScheduleType == KeyScheduleType.HandshakeLimited;
			var isEncryptorPending = !isServer && keyScheduleType == KeyScheduleType.HandshakeLimited;
			var secrets = keySchedule.Secrets;
			// Exporter and resumption secrets are copied from the input schedule, and read and
			// write sequence numbers restart at zero.
			return new TrafficKeySchedule(
				role,
				keyScheduleType,
				isDecryptorPending ? Optional<RecordDecryptor>.None : Optional.Some<RecordDecryptor>(decryptor),
				isEncryptorPending ? Optional<RecordEncryptor>.None : Optional.Some<RecordEncryptor>(encryptor),
				isDecryptorPending ? Optional.Some<RecordDecryptor>(decryptor) : Optional<RecordDecryptor>.None,
				isEncryptorPending ? Optional.Some<RecordEncryptor>(encryptor) : Optional<RecordEncryptor>.None,
				new SecretPacket(stageSecret, clientTrafficSecret, serverTrafficSecret, secrets.ExporterMasterSecret, secrets.ResumptionMasterSecret),
				hashingAlgorithmId,
				cipherSuite,
				(Optional<IKeySchedule>)(IKeySchedule)null,
				keySchedule.SequenceNumbers.With(0UL, 0UL, null)
				).Initialize();
		}

		/// <summary>
		/// cipherSuiteProvider is passed in as each factory interface, and the matching IV is set
		/// on the returned object, so the four helpers differ only in side and direction.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static RecordEncryptor CreateServerEncryptor(IServerKeyEncryptorFactory factory, StandardCipherSuite cipherSuite, ServerWriteKey key, ServerWriteIV iv)
		{
			var encryptor = factory.CreateEncryptor(cipherSuite, key);
			encryptor.SetServerIV(iv);
			return encryptor;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static RecordEncryptor CreateClientEncryptor(IClientKeyEncryptorFactory factory, StandardCipherSuite cipherSuite, ClientWriteKey key, ClientWriteIV iv)
		{
			var encryptor = factory.CreateEncryptor(cipherSuite, key);
			encryptor.SetClientIV(iv);
			return encryptor;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static RecordDecryptor CreateServerDecryptor(IServerKeyDecryptorFactory factory, StandardCipherSuite cipherSuite, ServerWriteKey key, ServerWriteIV iv)
		{
			var decryptor = factory.CreateDecryptor(cipherSuite, key);
			decryptor.SetServerIV(iv);
			return decryptor;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static RecordDecryptor CreateClientDecryptor(IClientKeyDecryptorFactory factory, StandardCipherSuite cipherSuite, ClientWriteKey key, ClientWriteIV iv)
		{
			var decryptor = factory.CreateDecryptor(cipherSuite, key);
			decryptor.SetClientIV(iv);
			return decryptor;
		}

		/// <summary>
		/// Write keys and IVs are expanded from a traffic secret with the Key or IV label and an
		/// empty context. The length comes from KeySize.Length or from the IVSize cast to int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ServerWriteIV ServerIV(ServerTrafficSecret serverTrafficSecret, IVSize ivSize, HashingAlgorithmId hashAlgorithmId) => new ServerWriteIV(ExpandIV((HkdfKey)serverTrafficSecret, hashAlgorithmId, ivSize), ivSize);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ClientWriteIV ClientIV(ClientTrafficSecret clientTrafficSecret, IVSize ivSize, HashingAlgorithmId hashAlgorithmId) => new ClientWriteIV(ExpandIV((HkdfKey)clientTrafficSecret, hashAlgorithmId, ivSize), ivSize);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ServerWriteKey ServerKey(ServerTrafficSecret serverTrafficSecret, KeySize keySize, HashingAlgorithmId hashAlgorithmId) => new ServerWriteKey(ExpandKey((HkdfKey)serverTrafficSecret, hashAlgorithmId, keySize), keySize);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private ClientWriteKey ClientKey(ClientTrafficSecret clientTrafficSecret, KeySize keySize, HashingAlgorithmId hashAlgorithmId) => new ClientWriteKey(ExpandKey((HkdfKey)clientTrafficSecret, hashAlgorithmId, keySize), keySize);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ArrayView<byte> ExpandIV(HkdfKey trafficSecret, HashingAlgorithmId hashAlgorithmId, IVSize ivSize) => (ArrayView<byte>)Tls13KeyDerivation.ExpandLabel(trafficSecret, HkdfLabels.IV, new HkdfContext(ArrayView<byte>.Empty), (int)ivSize, hashAlgorithmId);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static ArrayView<byte> ExpandKey(HkdfKey trafficSecret, HashingAlgorithmId hashAlgorithmId, KeySize keySize) => (ArrayView<byte>)Tls13KeyDerivation.ExpandLabel(trafficSecret, HkdfLabels.Key, new HkdfContext(ArrayView<byte>.Empty), keySize.Length, hashAlgorithmId);

		/// <summary>
		/// Uses EmptyHash rather than the transcript, so the salt for the next extract depends only
		/// on the previous stage secret and the hash algorithm.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private static DerivedSecret DeriveForNextStage(StageSecret stageSecret, HashContext hashContext) => new DerivedSecret(Tls13KeyDerivation.DeriveSecret((HkdfKey)stageSecret, HkdfLabels.Derived, hashContext.EmptyHash, hashContext.HashingAlgorithmId), hashContext.HashSize);

		/// <summary>
		/// Used when no key share is supplied: the extract input is the hash-length NullArrayPool
		/// buffer instead of a shared secret.
		/// </summary>
		private static HkdfKey ExtractWithoutSharedSecret(HashContext hashContext, DerivedSecret derivedSecret) => (HkdfKey)HkdfExtractor.Extract((ArrayView<byte>)derivedSecret, new KeyMaterial(hashContext.HashingAlgorithmId.NullArrayPool()), (int)hashContext.HashSize, hashContext.HashingAlgorithmId);

		/// <summary>
		/// The key agreement is built from the group and the local private key. It derives from the
		/// peer public key, with a copy of the derived secret's bytes as salt and the class
		/// constant as algorithm, and is disposed before returning.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private HkdfKey ExtractWithSharedSecret(HashContext hashContext, KeyShareEntry keyShare, NamedGroup group, DerivedSecret derivedSecret)
		{
			HkdfKey handshakeSecret;
			using (var keyAgreement = this.keyExchangeProvider.CreateKeyAgreement(group, keyShare.PrivateKey))
			{
				handshakeSecret = keyAgreement.DeriveKeyMaterial(keyShare.PeerPublicKey, new KeyDerivationParameters
				{
					HashAlgorithm = hashContext.HashingAlgorithmId,
					Salt = derivedSecret.Value.ToArray(),
					Algorithm = EarlySecretLabelChars,
				});
			}
			return handshakeSecret;
		}

		/// <summary>
		/// Both handshake entry points run here. The previous stage secret goes through
		/// DeriveForNextStage, then the handshake secret is extracted with or without a shared
		/// secret. When keyShare is present, group must have a value, since group.Value throws
		/// InvalidOperationException on null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private IKeySchedule CreateHandshakeKeySchedule(
			IKeySchedule keySchedule,
			HashContext hashContext,
			Optional<KeyShareEntry> keyShare,
			NamedGroup? group,
			StandardCipherSuite cipherSuite,
			KeyScheduleType keyScheduleType)
		{
			CheckArguments(keySchedule, hashContext);

			var derivedSecret = DeriveForNextStage(keySchedule.Secrets.StageSecret, hashContext);
			var handshakeSecret = keyShare.IsSome
				? ExtractWithSharedSecret(hashContext, keyShare.GetValue(), group.Value, derivedSecret)
				: ExtractWithoutSharedSecret(hashContext, derivedSecret);
			var stageSecret = new StageSecret((HkdfPseudoRandomKey)handshakeSecret, hashContext.HashSize);
			return CreateTrafficKeySchedule(keySchedule, keyScheduleType, hashContext, cipherSuite, stageSecret, HkdfLabels.ClientHandshakeTraffic, HkdfLabels.ServerHandshakeTraffic);
		}
	}
}
