/*
 * Declares the contracts that tie the TLS layer together. Cipher factories turn a cipher suite
 * plus a TrafficSecret or LegacyKeyMaterial into record encryptors and decryptors. Hash,
 * key-expansion, Finished, certificate and key-exchange providers expose the cryptographic steps,
 * and IHandshakeState takes each incoming message or signal and returns an
 * OperationResult<TransitionResult>. Lookups that may find nothing return DefaultableValue rather
 * than null.
 */
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace ojdnq
{
	/// <summary>
	/// Encrypt returns nothing, so its effect reaches callers only through the OutgoingRecord it
	/// receives or through the implementer's own state.
	/// </summary>
	internal interface IRecordEncryptor : IRecordProcessor, IFaultSource, IDisposable
	{
		void Encrypt(OutgoingRecord record);
	}

	/// <summary>
	/// Both methods take a NamedGroup, so a peer key is always checked against a stated group.
	/// </summary>
	internal interface IKeyExchangeProvider : IDisposable
	{
		KeyExchange CreateKeyExchange(NamedGroup group);
		bool IsValidPublicKey(NamedGroup group, BufferSlice<byte> publicKey);
	}

	internal interface ISizedMessage : IMessage
	{
		MessageKind Kind { get; }
		int Length { get; }
	}

	/// <summary>
	/// Each Create method comes as a pair, with and without RecordOptions, and yields the concrete
	/// RecordEncryptor or RecordDecryptor.
	/// </summary>
	internal interface IRecordCipherFactory : ICipherProvider, IDisposable
	{
		RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficSecret secret, RecordOptions options);
		RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficSecret secret);
		RecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficSecret secret, RecordOptions options);
		RecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficSecret secret);
	}

	internal interface IAuthenticationMechanism
	{
		string Name { get; }
		string GetDescription();
		AuthenticationContext CreateContext();
	}

	/// <summary>
	/// This interface is public, unlike most here, so every type in its signatures, such as
	/// BufferSlice&lt;byte&gt; and ChannelSettings, must also be public or the code will not
	/// compile.
	/// </summary>
	public interface IDataChannel
	{
		bool IsConnected { get; }
		int Available { get; }
		/// <summary>
		/// There are six overloads. The Task ones read into a byte array by offset and count, and
		/// the ValueTask ones take a BufferSlice, with or without a timeout and a
		/// CancellationToken.
		/// </summary>
		Task<int> ReadAsync(byte[] buffer, int offset, int count);
		Task<int> ReadAsync(int timeout, byte[] buffer, int offset, int count);
		ValueTask<int> ReadAsync(int timeout, BufferSlice<byte> buffer);
		ValueTask<int> ReadAsync(int timeout, BufferSlice<byte> buffer, CancellationToken cancellationToken);
		ValueTask<int> ReadAsync(BufferSlice<byte> buffer);
		ValueTask<int> ReadAsync(BufferSlice<byte> buffer, CancellationToken cancellationToken);
		Task FlushAsync();
		Task CloseAsync(int? timeout);
		Task ShutdownAsync();
		Task<bool> UpgradeAsync(ChannelSettings settings);
		string Description { get; }
	}

	internal delegate Task<bool> CredentialValidator(string username, string password);

	/// <summary>
	/// KeyDerivation can be built from a cipher suite or from a hash algorithm. IsSupported lets a
	/// caller test a suite before using the suite-based methods.
	/// </summary>
	internal interface IHashProvider : IDisposable
	{
		KeyDerivation CreateKeyDerivation(StandardCipherSuite cipherSuite);
		KeyDerivation CreateKeyDerivation(HashingAlgorithmId hashAlgorithm);
		bool IsSupported(StandardCipherSuite cipherSuite);
		HashContext CreateHash(HashingAlgorithmId hashAlgorithm);
		HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite cipherSuite);
	}

	/// <summary>
	/// DecodeChain, FindByAuthorities and SelectCertificate may yield the default DefaultableValue.
	/// IsSchemeSupported and CanSign let a caller check a scheme before Sign.
	/// </summary>
	internal interface ICertificateProvider : IDisposable
	{
		BufferSlice<CertificateData> EncodeChain(CertificateEntry certificate, CertificateEncodingOptions options);
		BufferSlice<CertificateData> EncodeChain(CertificateEntry certificate);
		SignatureResult Sign(SigningKey key, IEnumerable<SignatureScheme> schemes, BufferSlice<byte> data, HandshakeContext context);
		DefaultableValue<CertificateEntry> DecodeChain(BufferSlice<CertificateData> chain);
		bool VerifySignature(SigningKey key, BufferSlice<byte> data, SignatureScheme scheme, BufferSlice<byte> signature, HandshakeContext context);
		DefaultableValue<CertificateEntry> FindByAuthorities(BufferSlice<CertificateAuthorityName> authorities);
		DefaultableValue<CertificateEntry> SelectCertificate(BufferSlice<CertificateEntry> candidates, BufferSlice<SignatureScheme> signatureSchemes, BufferSlice<SignatureScheme> certificateSchemes);
		ValidationResult Validate(CertificateEntry certificate, ValidationOptions options);
		bool IsSchemeSupported(SignatureScheme scheme);
		bool CanSign(CertificateEntry certificate, SignatureScheme scheme);
	}

	internal interface IKeyExpander : IDisposable
	{
		ExpandedKey Expand(SecretKey secret, BufferSlice<byte> label, HashingAlgorithmId hashAlgorithm);
	}

	/// <summary>
	/// IReceivingChannel repeats IChannelControl, IAsyncChannel and both disposal interfaces, so an
	/// implementer supplies both Dispose and DisposeAsync.
	/// </summary>
	internal interface ISecureChannel : IChannel, IChannelInfo, IAsyncChannel, IDisposable, IAsyncDisposable, IChannelControl, IReceivingChannel
	{
		int Id { get; }
		IChannel InnerChannel { get; }
		Task Completion { get; }
		Task<SessionInfo> HandshakeTask { get; }
		Task<OperationResult<SessionUpdate>> UpdateAsync(UpdateOptions options);
		Task CloseAsync();
	}

	internal interface IReceivingChannel : IChannelControl, IAsyncChannel, IDisposable, IAsyncDisposable
	{
		Task<int> ReceiveAsync(ReceiveBuffer buffer);
		Task<int> ReceiveAsync(ReceiveBuffer buffer, TimeSpan timeout);
	}

	internal interface ISequenceNumberSource
	{
		ulong SequenceNumber { get; }
	}

	internal interface IEpochSource
	{
		ulong Epoch { get; }
	}

	internal interface IChannelEndpoint
	{
		ChannelStatus Status { get; }
		string Name { get; }
		Task ConnectAsync(CancellationToken cancellationToken);
		Task DisconnectAsync();
		EndpointSettings Settings { get; set; }
	}

	internal interface IRecordReader : IIncomingRecordProcessor, IFaultSource, IDisposable
	{
		void Process(IncomingRecord record);
	}

	/// <summary>
	/// Whether a slice was accepted and whether the message is whole are reported separately, by
	/// TryAppend's bool and by IsComplete.
	/// </summary>
	internal interface IMessageAssembler : IDisposable
	{
		bool TryAppend(BufferSlice<byte> data);
		bool IsComplete();
	}

	/// <summary>
	/// Find and LastSession return DefaultableValue, so a miss or an empty cache can be reported as
	/// the default value.
	/// </summary>
	internal interface ISessionCache : IDisposable
	{
		IEnumerable<CachedSession> Sessions { get; }
		DefaultableValue<CachedSession> LastSession { get; }
		int Count { get; }
		DefaultableValue<CachedSession> Find(SessionKey key);
		int Purge();
		bool Contains(SessionKey key);
		void Add(CachedSession session);
		void Clear();
	}

	internal interface IChallengeHandlerFactory
	{
		/// <summary>
		/// The handler yields a nullable bool, which gives three outcomes. Because properties is an
		/// out parameter, each implementation must assign it before returning.
		/// </summary>
		Func<string, Task<bool?>> CreateHandler(out IDictionary<string, object> properties);
	}

	/// <summary>
	/// There is one Process method per incoming message type, plus CloseRequest, TimeoutSignal and
	/// ErrorSignal. ParentState and PreviousStates link a state to earlier ones, and the key
	/// getters may return the default DefaultableValue&lt;KeySet&gt;.
	/// </summary>
	internal interface IHandshakeState : IDisposable
	{
		HandshakeContext Context { get; }
		SessionInfo Session { get; }
		long StateId { get; }
		IEnumerable<IHandshakeState> PreviousStates { get; }
		DefaultableValue<IHandshakeState> ParentState { get; }
		IEnumerable<ExtensionEntry> Extensions { get; }
		DefaultableValue<KeySet> CurrentKeys { get; }
		OperationResult<TransitionResult> ProcessClientHello(ClientHelloMessage message);
		OperationResult<TransitionResult> ProcessServerHello(ServerHelloMessage message);
		OperationResult<TransitionResult> ProcessHelloRetryRequest(HelloRetryRequestMessage message);
		OperationResult<TransitionResult> ProcessEncryptedExtensions(EncryptedExtensionsMessage message);
		OperationResult<TransitionResult> ProcessCertificate(CertificateMessage message);
		OperationResult<TransitionResult> ProcessCertificateRequest(CertificateRequestMessage message);
		OperationResult<TransitionResult> ProcessCertificateVerify(CertificateVerifyMessage message);
		OperationResult<TransitionResult> ProcessFinished(FinishedMessage message);
		OperationResult<TransitionResult> ProcessNewSessionTicket(NewSessionTicketMessage message);
		OperationResult<TransitionResult> ProcessEndOfEarlyData(EndOfEarlyDataMessage message);
		OperationResult<TransitionResult> ProcessKeyUpdate(KeyUpdateMessage message);
		OperationResult<TransitionResult> ProcessAlert(AlertMessage message);
		OperationResult<TransitionResult> ProcessApplicationData(ApplicationDataMessage message);
		OperationResult<TransitionResult> ProcessChangeCipherSpec(ChangeCipherSpecMessage message);
		OperationResult<TransitionResult> ProcessCloseRequest(CloseRequest request);
		OperationResult<TransitionResult> ProcessTimeout(TimeoutSignal signal);
		OperationResult<TransitionResult> ProcessError(ErrorSignal signal);
		DefaultableValue<KeySet> GetReadKeys(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType);
		DefaultableValue<KeySet> GetWriteKeys(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType);
		void Reset();
	}

	/// <summary>
	/// This interface is public, so its return type NetworkChannel must be public too.
	/// </summary>
	public interface IChannelFactory
	{
		NetworkChannel CreateChannel();
	}

	/// <summary>
	/// This mirrors IRecordCipherFactory but takes LegacyKeyMaterial. Its CreateEncryptor returns
	/// the IRecordEncryptor interface, while CreateDecryptor still returns the concrete
	/// RecordDecryptor.
	/// </summary>
	internal interface ILegacyRecordCipherFactory : ICipherProvider, IDisposable
	{
		IRecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, LegacyKeyMaterial keyMaterial, RecordOptions options);
		IRecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, LegacyKeyMaterial keyMaterial);
		RecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, LegacyKeyMaterial keyMaterial, RecordOptions options);
		RecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, LegacyKeyMaterial keyMaterial);
	}

	internal interface IFinishedProvider : IDisposable
	{
		bool Verify(SecretKey secret, TranscriptHash transcript, BufferSlice<byte> verifyData, HashingAlgorithmId hashAlgorithm);
		BufferSlice<byte> Compute(SecretKey secret, TranscriptHash transcript, HashingAlgorithmId hashAlgorithm);
	}
}
