/*
 * Declares shared types for a TLS 1.3 stack and an SSH layer. Enums hold numeric codes, and
 * interfaces split the handshake into parts: key schedule, record ciphers, message parsing,
 * certificates, PSKs and transport. There is no executable code here. The types mainly connect
 * through inheritance and parameters. IStartRequest, IUpdateRequest and ISessionRequest extend
 * IConnectionRequest, and IConnection has a Handle method for each of them. Both record-cipher
 * factories extend ICipherSuiteServices. IPskCache combines the PSK store, the PSK provider and
 * the session cache behind one object.
 */
namespace velmetor {
	/// <summary>
	/// No member is zero, so default(ClientHandshakeStep), or a field that was never assigned,
	/// reads as 0, which matches no name. The values jump (7 to 20, 21 to 30, 53 to 60), so range
	/// checks must use the listed numbers.
	/// </summary>
	internal enum ClientHandshakeStep {
		Step1 = 1,
		Step2 = 2,
		Step3 = 3,
		Step4 = 4,
		Step5 = 5,
		Step6 = 6,
		Step7 = 7,
		Step20 = 20,
		Step21 = 21,
		/// <summary>
		/// Several names share one value: GroupA30, GroupB30, GroupC30 and GroupD30 are all 30. C#
		/// allows such aliases, but they compare equal and ToString() on 30 may return any of them.
		/// A switch also cannot list two aliases as separate case labels, because that is a
		/// duplicate case.
		/// </summary>
		GroupA30 = 30,
		GroupA31 = 31,
		GroupB30 = 30,
		GroupB31 = 31,
		GroupB32 = 32,
		GroupB33 = 33,
		GroupB34 = 34,
		GroupC30 = 30,
		GroupC31 = 31,
		GroupD30 = 30,
		GroupD31 = 31,
		GroupD32 = 32,
		GroupD33 = 33,
		GroupD34 = 34,
		Step40 = 40,
		Step41 = 41,
		Step50 = 50,
		Step51 = 51,
		Step52 = 52,
		Step53 = 53,
		/// <summary>
		/// The aliasing repeats at 60: GroupA60, GroupB60 and GroupC60 are one value. A stored 60
		/// cannot show which group's name was used to set it.
		/// </summary>
		GroupA60 = 60,
		GroupB60 = 60,
		GroupC60 = 60,
		GroupC61 = 61,
		Step80 = 80,
		Step81 = 81,
		Step82 = 82,
		Step90 = 90,
		Step91 = 91,
		Step92 = 92,
		Step93 = 93,
		Step94 = 94,
		Step95 = 95,
		Step96 = 96,
		Step97 = 97,
		Step98 = 98,
		Step99 = 99,
		Step100 = 100,
	}
	internal enum OperationStatus {
		Status0 = 0,
		Status1 = 1,
		Status2 = 2,
		Status3 = 3,
		Status4 = 4,
	}
	/// <summary>
	/// IRecordCipher.SetSequenceSource accepts any uzwma, so an ISequenceSource can be given both
	/// to it and to IRecordDecoder.Decode.
	/// </summary>
	internal interface ISequenceSource : uzwma {
		ulong NextSequence();
	}
	internal enum ProcessingMode {
		Mode0 = 0,
		Mode1 = 1,
		Mode2 = 2,
	}
	internal enum ProcessingPhase {
		Phase0 = 0,
		Phase1 = 1,
		Phase2 = 2,
		Phase3 = 3,
		Phase4 = 4,
		Phase5 = 5,
		Phase6 = 6,
	}
	/// <summary>
	/// IConnection has HandleStart, HandleUpdate and HandleSession, which take exactly the three
	/// interfaces that extend this one. So ExecuteAsync receives the connection whose matching
	/// handler it can call.
	/// </summary>
	internal interface IConnectionRequest {
		sqorl ExecuteAsync(IConnection connection);
	}
	/// <summary>
	/// Configure here takes hswfe, the same settings type as IRecordDecryptor.Configure, while
	/// IRecordEncryptor.Configure takes qkxyk. The two encryptor interfaces are therefore not
	/// interchangeable, even though both extend IRecordCipher.
	/// </summary>
	internal interface IKeyedRecordEncryptor : IRecordCipher, ptacc, System.IDisposable {
		void Configure(hswfe settings);
	}
	internal enum TransferMode {
		Mode0 = 0,
		Mode1 = 1,
		Mode2 = 2,
	}
	/// <summary>
	/// Every derivation takes a secret and returns a new anbkb. The client and server handshake
	/// methods take identical parameters and differ only by name. group is
	/// Nullable&lt;NamedGroup&gt;, so it may be null, and CreateInitialSecret's options default to
	/// null, so callers may omit them.
	/// </summary>
	internal interface IKeySchedule : System.IDisposable {
		anbkb CreateInitialSecret(ConnectionEnd role, fecpt source, zxodj transcript, dgrsp options = null);
		anbkb DeriveClientSecret(anbkb secret, zxodj transcript);
		anbkb DeriveServerSecret(anbkb secret, zxodj transcript);
		anbkb DeriveClientHandshakeSecret(anbkb secret, zxodj transcript, vsztd<iiets> keyShare, System.Nullable<NamedGroup> group, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		anbkb DeriveServerHandshakeSecret(anbkb secret, zxodj transcript, vsztd<iiets> keyShare, System.Nullable<NamedGroup> group, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		anbkb CombineSecrets(anbkb first, anbkb second);
		anbkb DeriveFirst(anbkb secret);
		anbkb DeriveSecond(anbkb secret);
		anbkb DeriveThird(anbkb secret);
		anbkb DeriveFourth(anbkb secret);
		anbkb DeriveFifth(anbkb secret);
	}
	/// <summary>
	/// Enum casts in C# are unchecked: a received byte of 2 casts to KeyUpdateRequest without
	/// error, as an unnamed value. Use Enum.IsDefined or explicit comparisons to reject such bytes.
	/// </summary>
	internal enum KeyUpdateRequest : byte {
		NotRequested = 0,
		Requested = 1,
	}
	internal interface IRecordDecoder {
		spbep<iuyvb> Decode(cuidc<byte> data, vsztd<cbbho> state, vsztd<zfthn> cipher, ISequenceSource sequence);
	}
	/// <summary>
	/// Values are two-byte major/minor codes: 769 = 0x0301, 770 = 0x0302, 771 = 0x0303, 772 =
	/// 0x0304. The high byte stays 3 and the low byte rises by one per version, so comparisons such
	/// as &gt;= Tls12 order versions correctly. None = 0 is the default.
	/// </summary>
	internal enum ProtocolVersion : ushort {
		None = 0,
		Tls10 = 769,
		Tls11 = 770,
		Tls12 = 771,
		Tls13 = 772,
	}
	/// <summary>
	/// Initialize takes the values behind Id, Name, State, IsActive and Log, plus a number and an
	/// item list that no getter here returns.
	/// </summary>
	internal interface ISessionInfo {
		int Id {
			get;
		}
		string Name {
			get;
		}
		oygra Log {
			get;
		}
		nvapy State {
			get;
		}
		bool IsActive {
			get;
		}
		void Reset();
		void Initialize(int id, string name, nvapy state, bool isActive, oygra log, int number, xvygu<oaztm> items);
		int Acquire();
		int Release();
	}
	internal enum ConnectionKind {
		Kind0 = 0,
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
		Kind4 = 4,
		Kind5 = 5,
	}
	/// <summary>
	/// Default = 0, and ICertificateServices.BuildEntries also has an overload that takes no mode
	/// at all.
	/// </summary>
	internal enum CertificateSearchMode {
		Default = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 3,
	}
	/// <summary>
	/// The values skip 3, so code that walks 0 to 6 meets one unnamed value.
	/// </summary>
	internal enum ResultKind {
		Result0 = 0,
		Result1 = 1,
		Result2 = 2,
		Result4 = 4,
		Result5 = 5,
		Result6 = 6,
	}
	internal interface ISocketHolder {
		bool CheckAlive();
		Rebex.Net.ISocket Socket {
			get;
		}
	
	}
	internal interface IMessageBuffer : System.IDisposable {
		void Add(qszvz message);
		qszvz Parse(cuidc<byte> data);
	}
	/// <summary>
	/// Every query here is keyed by StandardCipherSuite. IsSupported and GetSupportedCipherSuites
	/// let a caller check a suite before asking for its hash, key or AEAD info. Both record-cipher
	/// factories inherit these members.
	/// </summary>
	internal interface ICipherSuiteServices : System.IDisposable {
		bbwbp CreateSuiteInfo(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		nrpik CreateHashInfo(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		kcqhq CreateKeyInfo(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		haezp CreateAeadInfo(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		cuidc<Rebex.Net.Tls13.StandardCipherSuite> GetSupportedCipherSuites();
	}
	internal enum PointFormat : byte {
		Format0 = 0,
		Format1 = 1,
		Format2 = 2,
	}
	/// <summary>
	/// IPskProvider also arrives through IPskStore, so one object serves mzull entries through the
	/// PSK interfaces and TlsSession objects through ISessionCache. Entries exposes the stored
	/// items keyed by Guid.
	/// </summary>
	internal interface IPskCache : IPskStore, IPskProvider, System.IDisposable, ISessionCache {
		yngal<System.Guid, mzull> Entries {
			get;
		}
	
	}
	internal interface IStartRequest : IConnectionRequest {
		tchlr Settings {
			get;
		}
		pocnq Parameters {
			get;
		}
		yxmgk Context {
			get;
		}
		bool IsResumed {
			get;
		}
		cuidc<byte> Data {
			get;
		}
		/// <summary>
		/// Items is a mutable List, so whatever a holder adds or removes is seen by every other
		/// holder of the same request.
		/// </summary>
		System.Collections.Generic.List<kvnmz> Items {
			get;
		}
	
	}
	/// <summary>
	/// Receive comes in array/offset/count and cuidc forms, with and without a timeout and a
	/// cancellation token. Each overload yields an int count through adzci.
	/// </summary>
	internal interface ITransport {
		bool IsConnected {
			get;
		}
		int Timeout {
			get;
		}
		adzci<int> ReceiveAsync(byte[] buffer, int offset, int count);
		adzci<int> ReceiveWithTimeoutAsync(int timeout, byte[] buffer, int offset, int count);
		adzci<int> ReceiveWithTimeoutAsync(int timeout, cuidc<byte> buffer);
		adzci<int> ReceiveWithTimeoutAsync(int timeout, cuidc<byte> buffer, fleid cancellationToken);
		adzci<int> ReceiveAsync(cuidc<byte> buffer);
		adzci<int> ReceiveAsync(cuidc<byte> buffer, fleid cancellationToken);
		sqorl CloseAsync();
		/// <summary>
		/// The timeout is Nullable&lt;int&gt;, so null is a valid argument.
		/// </summary>
		sqorl ShutdownAsync(System.Nullable<int> timeout);
		sqorl AbortAsync();
		string Description {
			get;
		}
	
	}
	internal delegate axovq ConnectCallback(System.Net.EndPoint remoteEndPoint, fleid ct);
	/// <summary>
	/// Transform takes a nonce, additional data, input, output and a tag, the parameter set of an
	/// AEAD operation, and returns an int.
	/// </summary>
	internal interface IRecordCipher : ptacc, System.IDisposable {
		int Transform(cuidc<byte> nonce, cuidc<byte> additionalData, cuidc<byte> input, cuidc<byte> output, cuidc<byte> tag);
		void SetSequenceSource(uzwma source);
	}
	internal interface IConnection : gimfc, xyrys, zoblv, hosah, omrkm, System.IDisposable, oyuwt {
		sqorl HandleStart(IStartRequest request);
		sqorl HandleUpdate(IUpdateRequest request);
		sqorl HandleSession(ISessionRequest request);
		adzci<int> SendAsync(xgsml message, vsztd<anbkb> readSecret, vsztd<anbkb> writeSecret);
		/// <summary>
		/// The three-argument SendAsync omits flush; this overload lets the caller choose whether
		/// to flush.
		/// </summary>
		adzci<int> SendAsync(xgsml message, vsztd<anbkb> readSecret, vsztd<anbkb> writeSecret, bool flush);
		adzci<ISessionInfo> GetSessionInfoAsync();
		sqorl UpdateSecretAsync(vsztd<anbkb> secret);
	}
	/// <summary>
	/// IMessageSigner declares the same members with the same signatures. They are still distinct
	/// types, so an implementation of one is not usable where the other is required.
	/// </summary>
	internal interface IDigestSigner : System.IDisposable {
		bool Verify(ioqtk key, lnzfd parameters, cuidc<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		cuidc<byte> Sign(ioqtk key, lnzfd parameters, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
	}
	internal interface ISequenceNumber {
		ulong Value {
			get;
		}
	
	}
	internal interface IWorkItem {
		sqorl StartAsync(object state);
		sqorl StopAsync();
	}
	/// <summary>
	/// Null = 0 is the only member and also the default value.
	/// </summary>
	internal enum CompressionMethod : byte {
		Null = 0,
	}
	/// <summary>
	/// CloseNotify = 0 is default(AlertDescription). So an alert field that was never set reads as
	/// CloseNotify, not as an error code.
	/// </summary>
	internal enum AlertDescription : byte {
		CloseNotify = 0,
		UnexpectedMessage = 10,
		BadRecordMac = 20,
		RecordOverflow = 22,
		HandshakeFailure = 40,
		BadCertificate = 42,
		UnsupportedCertificate = 43,
		CertificateRevoked = 44,
		CertificateExpired = 45,
		CertificateUnknown = 46,
		IllegalParameter = 47,
		UnknownCa = 48,
		AccessDenied = 49,
		DecodeError = 50,
		DecryptError = 51,
		/// <summary>
		/// This member has the same name as the ProtocolVersion enum. Inside this enum the name
		/// means the member; elsewhere write AlertDescription.ProtocolVersion to reach it.
		/// </summary>
		ProtocolVersion = 70,
		InsufficientSecurity = 71,
		InternalError = 80,
		InappropriateFallback = 86,
		UserCanceled = 90,
		MissingExtension = 109,
		UnsupportedExtension = 110,
		UnrecognizedName = 112,
		BadCertificateStatusResponse = 113,
		UnknownPskIdentity = 115,
		CertificateRequired = 116,
		NoApplicationProtocol = 120,
	}
	/// <summary>
	/// Only Tag and LogWriter can be set. Faulted reports an exception wrapped in citoc, and
	/// LastError holds an exception as well.
	/// </summary>
	internal interface IConnectionInfo : oyuwt {
		int Id {
			get;
		}
		object Tag {
			get;
			set;
		}
		object SyncRoot {
			get;
		}
		System.Net.EndPoint LocalEndPoint {
			get;
		}
		string Name {
			get;
		}
		System.Net.EndPoint RemoteEndPoint {
			get;
		}
		Rebex.ILogWriter LogWriter {
			get;
			set;
		}
		vwenz[] GetChannels();
		sqorl StartAsync();
		sqorl CloseAsync();
		event System.EventHandler<citoc<System.Exception>> Faulted;
		ywwnj State {
			get;
		}
		System.DateTime CreatedAt {
			get;
		}
		System.DateTime LastActivity {
			get;
		}
		sqorl Completion {
			get;
		}
		System.Exception LastError {
			get;
		}
	
	}
	internal enum ChannelKind {
		Kind0 = 0,
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
	}
	/// <summary>
	/// Listed curves use codes 23 to 33, and the finite-field groups start at 256 = 0x0100. Among
	/// these members, a value below 256 is a curve and one at or above it is an Ffdhe group.
	/// </summary>
	internal enum NamedGroup : ushort {
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		X25519 = 29,
		BrainpoolP256r1Tls13 = 31,
		BrainpoolP384r1Tls13 = 32,
		BrainpoolP512r1Tls13 = 33,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
	}
	internal interface ICertificateServices : System.IDisposable {
		cuidc<djzfk> BuildEntries(Rebex.Security.Certificates.CertificateChain chain, CertificateSearchMode mode);
		cuidc<djzfk> BuildEntries(Rebex.Security.Certificates.CertificateChain chain);
		ofddh CreateVerifier(Rebex.Security.Certificates.Certificate certificate, System.Collections.Generic.IEnumerable<SignatureScheme> schemes, cuidc<byte> data, ConnectionEnd role);
		vsztd<Rebex.Security.Certificates.CertificateChain> ParseChain(cuidc<djzfk> entries);
		bool VerifySignature(Rebex.Security.Certificates.Certificate certificate, cuidc<byte> data, SignatureScheme scheme, cuidc<byte> signature, ConnectionEnd role);
		vsztd<Rebex.Security.Certificates.CertificateChain> FindChains(cuidc<Rebex.Security.Certificates.DistinguishedName> issuers);
		vsztd<Rebex.Security.Certificates.CertificateChain> SelectChain(cuidc<Rebex.Security.Certificates.CertificateChain> chains, cuidc<SignatureScheme> schemes, cuidc<SignatureScheme> certificateSchemes);
		Rebex.Net.TlsCertificateAcceptance Validate(Rebex.Security.Certificates.CertificateChain chain, ntude options);
		bool IsSupported(SignatureScheme scheme);
		bool IsCompatible(Rebex.Security.Certificates.CertificateChain chain, SignatureScheme scheme);
	}
	/// <summary>
	/// The generic Parse overloads require TMessage to derive from qnzyc. ParseMessage returns
	/// qnzyc directly, while every other member returns an oimkz wrapper.
	/// </summary>
	internal interface IMessageParser {
		oimkz<TMessage> Parse<TMessage>(cuidc<byte> data) where TMessage : qnzyc;
		oimkz<qnzyc> Parse(cuidc<byte> data);
		oimkz<qnzyc> Parse(cuidc<byte> data, cqvyc context);
		oimkz<qnzyc> Parse(qszvz message, cqvyc context);
		oimkz<TMessage> Parse<TMessage>(qszvz message, cqvyc context) where TMessage : qnzyc;
		oimkz<qnzyc> TryParse(cuidc<byte> data);
		oimkz<qnzyc> TryParse(qszvz message);
		qnzyc ParseMessage(qszvz message, cqvyc context);
	}
	/// <summary>
	/// An agreement is created either from a role and a chosen group or from a role and a received
	/// key share (iiets). IsSupported checks a group before the first form is called.
	/// </summary>
	internal interface IKeyExchangeFactory : System.IDisposable {
		IKeyAgreement Create(ConnectionEnd role, NamedGroup group, vsztd<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> algorithms);
		IKeyAgreement Create(ConnectionEnd role, iiets keyShare);
		bool IsSupported(NamedGroup group);
	}
	/// <summary>
	/// Numbering starts at 1, so default(EcCurveType) is 0, an unnamed value.
	/// </summary>
	internal enum EcCurveType : byte {
		ExplicitPrime = 1,
		ExplicitChar2 = 2,
		NamedCurve = 3,
	}
	internal interface IExtensionCollection : System.IDisposable {
		System.Collections.Generic.IEnumerable<pwvyb> All {
			get;
		}
		vsztd<pwvyb> Last {
			get;
		}
		int Count {
			get;
		}
		vsztd<pwvyb> Find(ExtensionType type);
		int GetSize();
		bool Contains(ExtensionType type);
		void Add(pwvyb extension);
		void Clear();
	}
	/// <summary>
	/// These identifiers are matched as exact byte strings, so case and spelling matter. "h2" and
	/// "h2c" are different protocols.
	/// </summary>
	internal static class AlpnProtocols {
		public const string Http09 = "http/0.9";
		public const string Http10 = "http/1.0";
		public const string Http11 = "http/1.1";
		public const string Spdy1 = "spdy/1";
		public const string Spdy2 = "spdy/2";
		public const string Spdy3 = "spdy/3";
		public const string StunTurn = "stun.turn";
		public const string StunNatDiscovery = "stun.nat-discovery";
		public const string Http2 = "h2";
		public const string Http2Cleartext = "h2c";
		public const string WebRtc = "webrtc";
		public const string ConfidentialWebRtc = "c-webrtc";
		public const string Ftp = "ftp";
		public const string Imap = "imap";
		public const string Pop3 = "pop3";
		public const string ManageSieve = "managesieve";
		public const string Coap = "coap";
		public const string XmppClient = "xmpp-client";
		public const string XmppServer = "xmpp-server";
	}
	/// <summary>
	/// The masks combine bits: Mask48 = 48 = 16 | 32 covers Flag16 and bit 32, which has no name of
	/// its own. Mask768 = 768 = 256 | 512 covers Flag256 and 512. (value &amp; Mask48) == Mask48
	/// needs both bits, while != 0 needs either.
	/// </summary>
	[System.FlagsAttribute]
	internal enum FeatureFlags {
		Flag1 = 1,
		Flag2 = 2,
		Flag16 = 16,
		Mask48 = 48,
		Flag256 = 256,
		Mask768 = 768,
	}
	internal delegate adzci<bool> CredentialsValidator(string username, string password);
	internal interface ITunnelFactory {
		object GetState();
		ITunnel Create(string host, string target, out string error);
		bool CanConnect(string host, int port);
		bool TryGetPort(System.Net.Sockets.Socket socket, out int port);
		void Register(System.Net.EndPoint endPoint, int port);
		bbusa Attach(System.Net.Sockets.Socket socket, int port);
		adzci<vjvvr<ubikp, ITunnel>> ConnectAsync(string host, int port);
	}
	/// <summary>
	/// 2097152 = 1 &lt;&lt; 21 and 4194304 = 1 &lt;&lt; 22, single bits cast into SshOptions. The
	/// cast is unchecked, so it succeeds whether or not SshOptions names these bits.
	/// </summary>
	internal static class SshInternalOptions {
		public const Rebex.Net.SshOptions Option21 = (Rebex.Net.SshOptions)2097152;
		public const Rebex.Net.SshOptions Option22 = (Rebex.Net.SshOptions)4194304;
	}
	/// <summary>
	/// Sign takes an algorithm name and a useSha2 flag. ExportPublicKey takes an algorithm, while
	/// GetPublicKey takes none.
	/// </summary>
	internal interface IHostKey {
		byte[] Sign(byte[] data, string algorithm, bool useSha2);
		byte[] GetPublicKey();
		Rebex.Net.SshHostKeyAlgorithm Algorithm {
			get;
		}
		string KeyAlgorithmId {
			get;
		}
		int KeySize {
			get;
		}
		Rebex.Security.Certificates.Certificate Certificate {
			get;
		}
		Rebex.Net.SshFingerprint Fingerprint {
			get;
		}
		byte[] ExportPublicKey(string algorithm);
		bool HasPrivateKey {
			get;
		}
	
	}
	internal interface IRecordDecryptor : wkzvl, ptacc, System.IDisposable {
		void Configure(hswfe settings);
	}
	/// <summary>
	/// MaxMessageLength 65540 equals 65536 plus LengthPrefixSize (4). OldSignatureFlag 1 and
	/// RsaSha2_512Flag 4 are separate bits, so they can be combined: 1 | 4 = 5.
	/// </summary>
	internal static class SshAgentProtocol {
		public const byte Failure = 5;
		public const byte Success = 6;
		public const byte RequestIdentities = 11;
		public const byte IdentitiesAnswer = 12;
		public const byte SignRequest = 13;
		public const byte SignResponse = 14;
		public const byte RemoveIdentity = 18;
		public const byte RemoveAllIdentities = 19;
		public const byte Lock = 22;
		public const byte Unlock = 23;
		public const byte Extension = 27;
		public const byte ExtensionFailure = 28;
		public const string QueryExtension = "query";
		public const int OldSignatureFlag = 1;
		public const int RsaSha2_512Flag = 4;
		public const int LengthPrefixSize = 4;
		public const int MaxMessageLength = 65540;
	}
	/// <summary>
	/// None = 0 and the flags are single bits, so combined values such as 1 | 4 = 5 stay
	/// distinguishable.
	/// </summary>
	[System.FlagsAttribute]
	internal enum OperationFlags {
		None = 0,
		Flag1 = 1,
		Flag2 = 2,
		Flag4 = 4,
	}
	/// <summary>
	/// publicKey is an out Nullable, so it may be null after Derive returns.
	/// </summary>
	internal interface IKeyAgreement : System.IDisposable {
		ioqtk Derive(cuidc<byte> peerKey, Rebex.Security.Cryptography.KeyDerivationParameters parameters, out System.Nullable<cuidc<byte>> publicKey);
	}
	internal interface IMessageSigner : System.IDisposable {
		bool Verify(ioqtk key, lnzfd parameters, cuidc<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		cuidc<byte> Sign(ioqtk key, lnzfd parameters, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
	}
	/// <summary>
	/// X509 = 0 is the default; Unknown = 255 sits at the top of the byte range.
	/// </summary>
	internal enum CertificateType : byte {
		X509 = 0,
		OpenPgp = 1,
		RawPublicKey = 2,
		Unknown = 255,
	}
	/// <summary>
	/// The handler's bool result is passed back to its caller along with the log, id and error it
	/// received.
	/// </summary>
	internal delegate bool ErrorHandler(oygra log, int sessionObjectId, System.Exception error);
	internal interface IChallengeResponse {
		byte[] CreateChallenge();
		byte[] Respond(byte[] challenge);
	}
	internal interface IUpdateRequest : IConnectionRequest {
		evtka Update {
			get;
		}
		int Number {
			get;
		}
	
	}
	/// <summary>
	/// Each create method has an overload with and one without humeg options. The decryptor factory
	/// follows the same pattern with wrlfw keys.
	/// </summary>
	internal interface IRecordEncryptorFactory : ICipherSuiteServices, System.IDisposable {
		IRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qsacd keys, humeg options);
		IRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qsacd keys);
		zfthn CreateCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qsacd keys, humeg options);
		zfthn CreateCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, qsacd keys);
	}
	internal interface ISegmentStream : gimfc, xyrys, hosah, omrkm, System.IDisposable, oyuwt {
		htmdd<int> ReadAsync(System.ArraySegment<byte> buffer);
		htmdd<int> WriteAsync(System.ArraySegment<byte> buffer);
	}
	/// <summary>
	/// Besides the result, a session request can be awaited with WaitAsync, cancelled with Cancel,
	/// or asked for an ISessionInfo.
	/// </summary>
	internal interface ISessionRequest : IConnectionRequest {
		wnzrm Session {
			get;
		}
		nqzxa<int> Result {
			get;
		}
		sqorl WaitAsync();
		void Cancel();
		ISessionInfo GetSessionInfo();
	}
	internal enum StreamState {
		State0 = 0,
		State1 = 1,
		State2 = 2,
		State3 = 3,
		State4 = 4,
	}
	internal enum DataFormat : byte {
		Format0 = 0,
		Format1 = 1,
		Format2 = 2,
	}
	/// <summary>
	/// There are 17 Handle overloads, one per message type. C# picks an overload at compile time
	/// from the argument's static type, so a message held only as a base type will not reach them.
	/// Contexts form a tree through Parent and Children, and secrets are looked up by
	/// KeyScheduleType.
	/// </summary>
	internal interface IHandshakeContext : System.IDisposable {
		ConnectionEnd Role {
			get;
		}
		ojukc State {
			get;
		}
		long Timestamp {
			get;
		}
		System.Collections.Generic.IEnumerable<IHandshakeContext> Children {
			get;
		}
		vsztd<IHandshakeContext> Parent {
			get;
		}
		System.Collections.Generic.IEnumerable<qnzyc> Messages {
			get;
		}
		vsztd<anbkb> Secret {
			get;
		}
		spbep<kvnmz> Handle(gblaj message);
		spbep<kvnmz> Handle(kpvfd message);
		spbep<kvnmz> Handle(kfkjq message);
		spbep<kvnmz> Handle(kjdax message);
		spbep<kvnmz> Handle(uotla message);
		spbep<kvnmz> Handle(jggnk message);
		spbep<kvnmz> Handle(sqsbe message);
		spbep<kvnmz> Handle(oiuxh message);
		spbep<kvnmz> Handle(nzdls message);
		spbep<kvnmz> Handle(sosjb message);
		spbep<kvnmz> Handle(ohged message);
		spbep<kvnmz> Handle(brbrh message);
		spbep<kvnmz> Handle(efdtn message);
		spbep<kvnmz> Handle(cnqsv message);
		spbep<kvnmz> Handle(hbygh message);
		spbep<kvnmz> Handle(wlpck message);
		spbep<kvnmz> Handle(nkriz message);
		vsztd<anbkb> GetClientSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
		vsztd<anbkb> GetServerSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
		void Complete();
	}
	internal enum BinaryChoice {
		Choice0 = 0,
		Choice1 = 1,
	}
	/// <summary>
	/// ReadState and WriteState below both start at State0 = 0, their default.
	/// </summary>
	internal enum ReadState {
		State0 = 0,
		State1 = 1,
		State2 = 2,
	}
	internal interface IRandomSource : System.IDisposable {
		cuidc<byte> GetBytes(int count);
		uint NextUInt32();
		uint NextUInt32(uint maxValue);
	}
	/// <summary>
	/// SelectPsks picks from a set of candidate mzull values given transcript bytes and options.
	/// </summary>
	internal interface IPskProvider : System.IDisposable {
		mzull CreatePsk(tvgur ticket, anbkb secret, ngwfv parameters);
		jnmtk<mfneg> SelectPsks(jnmtk<mzull> candidates, cuidc<byte> transcript, dgrsp options);
	}
	internal interface ISessionCache {
		void Store(byte[] id, Rebex.Net.TlsSession session);
		Rebex.Net.TlsSession Find(byte[] id);
	}
	/// <summary>
	/// This enum is byte-based while ClientHandshakeStep is int-based; every value here is at most
	/// 100, so all fit. It repeats the aliasing at 30, 31, 60 and 61. Unlike the client enum, it
	/// has GroupD60, GroupD61 and 63 to 66 but not 40 or 41.
	/// </summary>
	internal enum ServerHandshakeStep : byte {
		Step1 = 1,
		Step2 = 2,
		Step3 = 3,
		Step4 = 4,
		Step5 = 5,
		Step6 = 6,
		Step7 = 7,
		Step20 = 20,
		Step21 = 21,
		GroupA30 = 30,
		GroupA31 = 31,
		GroupB30 = 30,
		GroupB31 = 31,
		GroupB32 = 32,
		GroupB33 = 33,
		GroupB34 = 34,
		GroupC30 = 30,
		GroupC31 = 31,
		GroupD30 = 30,
		GroupD31 = 31,
		Step50 = 50,
		Step51 = 51,
		Step52 = 52,
		Step53 = 53,
		GroupA60 = 60,
		GroupB60 = 60,
		GroupC60 = 60,
		GroupC61 = 61,
		GroupD60 = 60,
		GroupD61 = 61,
		Step63 = 63,
		Step64 = 64,
		Step65 = 65,
		Step66 = 66,
		Step80 = 80,
		Step81 = 81,
		Step82 = 82,
		Step90 = 90,
		Step91 = 91,
		Step92 = 92,
		Step93 = 93,
		Step94 = 94,
		Step95 = 95,
		Step96 = 96,
		Step97 = 97,
		Step98 = 98,
		Step99 = 99,
		Step100 = 100,
	}
	/// <summary>
	/// There is no zero member, so a default ContentType is an unnamed value.
	/// </summary>
	internal enum ContentType : byte {
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23,
	}
	/// <summary>
	/// CreateTicket has overloads with and without zqxsn options. Lookups go by identity bytes or
	/// by ticket bytes.
	/// </summary>
	internal interface IPskStore : IPskProvider, System.IDisposable {
		mzull CreateTicket(ngwfv parameters, anbkb secret);
		mzull CreateTicket(ngwfv parameters, anbkb secret, zqxsn options);
		vsztd<mzull> FindByIdentity(cuidc<byte> identity);
		vsztd<mzull> FindByTicket(cuidc<byte> ticket);
	}
	internal enum LinkState {
		State0 = 0,
		State1 = 1,
		State2 = 2,
		State3 = 3,
	}
	internal interface IRecordDecryptorFactory : ICipherSuiteServices, System.IDisposable {
		IRecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, wrlfw keys, humeg options);
		IRecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, wrlfw keys);
		tsugh CreateDecoder(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, wrlfw keys, humeg options);
		tsugh CreateDecoder(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, wrlfw keys);
	}
	/// <summary>
	/// Both the wrapped socket and the raw socket are exposed through vsztd.
	/// </summary>
	internal interface ISocketSource {
		vsztd<Rebex.Net.ISocket> Socket {
			get;
		}
		vsztd<System.Net.Sockets.Socket> RawSocket {
			get;
		}
	
	}
	/// <summary>
	/// OpenAsync takes the transport and a target, and AcceptAsync takes none. Opened and Closed
	/// are exposed as sqorl values.
	/// </summary>
	internal interface ITunnel : oyuwt {
		string Host {
			get;
		}
		int Port {
			get;
		}
		void SetTarget(string host, int port, int timeout);
		int Timeout {
			get;
		}
		System.Type ImplementationType {
			get;
		}
		sqorl Opened {
			get;
		}
		sqorl Closed {
			get;
		}
		sqorl OpenAsync(ITransport transport, string target);
		sqorl AcceptAsync();
		sqorl SendAsync(cuidc<byte> data);
		sqorl FlushAsync();
		sqorl CloseAsync();
	}
	internal interface IRecordEncryptor : IRecordCipher, ptacc, System.IDisposable {
		void Configure(qkxyk settings);
	}
	/// <summary>
	/// This is a byte-sized enum whose two values are 0 and 1.
	/// </summary>
	internal enum PskKeyExchangeMode : byte {
		PskKe = 0,
		PskDheKe = 1,
	}
	internal enum WriteState {
		State0 = 0,
		State1 = 1,
		State2 = 2,
		State3 = 3,
	}
	/// <summary>
	/// Codes are ushort with gaps (for example, 21 jumps to 41), so the listed names do not cover
	/// every value that can be received.
	/// </summary>
	internal enum ExtensionType : ushort {
		ServerName = 0,
		MaxFragmentLength = 1,
		StatusRequest = 5,
		SupportedGroups = 10,
		SignatureAlgorithms = 13,
		UseSrtp = 14,
		Heartbeat = 15,
		ApplicationLayerProtocolNegotiation = 16,
		SignedCertificateTimestamp = 18,
		ClientCertificateType = 19,
		ServerCertificateType = 20,
		Padding = 21,
		PreSharedKey = 41,
		EarlyData = 42,
		SupportedVersions = 43,
		Cookie = 44,
		PskKeyExchangeModes = 45,
		CertificateAuthorities = 47,
		OidFilters = 48,
		PostHandshakeAuth = 49,
		SignatureAlgorithmsCert = 50,
		KeyShare = 51,
	}
	/// <summary>
	/// Older schemes pack hash and algorithm into two bytes: 1025 = 0x0401 and 1027 = 0x0403, where
	/// a low byte of 1 means RSA PKCS#1 and 3 means ECDSA. Newer schemes sit in the 0x08xx range
	/// (2052 = 0x0804). The members are not in numeric order; RsaPkcs1Sha1 = 513 = 0x0201 comes
	/// late in the list.
	/// </summary>
	internal enum SignatureScheme : ushort {
		None = 0,
		RsaPkcs1Sha256 = 1025,
		RsaPkcs1Sha384 = 1281,
		RsaPkcs1Sha512 = 1537,
		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,
		RsaPssRsaeSha256 = 2052,
		RsaPssRsaeSha384 = 2053,
		RsaPssRsaeSha512 = 2054,
		Ed25519 = 2055,
		Ed448 = 2056,
		RsaPssPssSha256 = 2057,
		RsaPssPssSha384 = 2058,
		RsaPssPssSha512 = 2059,
		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,
		EcdsaBrainpoolP256r1Tls13Sha256 = 2074,
		EcdsaBrainpoolP384r1Tls13Sha384 = 2075,
		EcdsaBrainpoolP512r1Tls13Sha512 = 2076,
	}
	/// <summary>
	/// 2 and 42 are cast into SshChannelExtendedDataMode without a check, so they hold whether or
	/// not that enum names them.
	/// </summary>
	internal static class SshExtendedDataModes {
		public const Rebex.Net.SshChannelExtendedDataMode Mode2 = (Rebex.Net.SshChannelExtendedDataMode)2;
		public const Rebex.Net.SshChannelExtendedDataMode Mode42 = (Rebex.Net.SshChannelExtendedDataMode)42;
	}
	/// <summary>
	/// None = 0 is the default, so a role that was never set is neither client nor server.
	/// </summary>
	internal enum ConnectionEnd {
		None = 0,
		Client = 1,
		Server = 2,
	}
}
