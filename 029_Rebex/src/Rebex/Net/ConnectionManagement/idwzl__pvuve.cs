/*
 * Declares shared contracts and wire codes for the connection, proxy, SSH and TLS layers. It holds
 * one public auto-connect switch, then internal enums, constant sets, delegates and interfaces,
 * none with method bodies or state, and hyohg aliases CancellationToken for the signatures that
 * take one. The interfaces link through their parameter and return types. IProxyFactory yields an
 * ISshClientContext, whose GetProxy yields an IProxyHandler, and the cipher factories yield
 * encryptors built on IRecordProtection or tzleg. IHandshakeProcessor and the IProcessable
 * messages and records each take the other as an argument. Several byte- and ushort-backed enums
 * hold TLS registry codes, so their numbers, not member order, carry meaning.
 */
using hyohg = System.Threading.CancellationToken;
using System;
using System.Collections.Generic;
using System.Net;

namespace Rebex.Net.ConnectionManagement {
	/// <summary>
	/// Specifies enabled/disabled type in enumerables.
	/// </summary>
	public enum AutoConnectType {
		/// <summary>
		/// Auto-connect is disabled.
		/// </summary>
		Disabled = 0,
		/// <summary>
		/// Auto-connect is enabled.
		/// </summary>
		Enabled = 1,
	}
}

namespace idwzl {
	enum ToggleState {
		Off,
		On,
	}
	/// <summary>
	/// None is 0 and therefore the default; IHandshakeMessage.Direction reports one of these
	/// values.
	/// </summary>
	enum MessageDirection {
		None,
		Outgoing,
		Incoming,
	}
	/// <summary>
	/// PrepareSocket is synchronous while ShutdownSocket returns uasit; Log takes a composite
	/// format string plus an exception.
	/// </summary>
	interface ISocketSupport {
		void PrepareSocket(System.Net.Sockets.Socket socket);
		uasit ShutdownSocket(System.Net.Sockets.Socket socket);
		void Log(Rebex.LogLevel level,string format,Exception exception);
	}
	/// <summary>
	/// Pairs the tzleg base with an Attach to akqos, while IStreamEncryptor keeps the base but
	/// attaches to fjahj; IKeyedEncryptor and IPacketEncryptor repeat the same split over
	/// IRecordProtection. Naming ICipherState and IDisposable again adds no members.
	/// </summary>
	interface IKeyedStreamEncryptor : tzleg, ICipherState, IDisposable {
		void Attach(akqos messageExchange);
	}
	/// <summary>
	/// Exposes the same alioc entries both as a plain IEnumerable and as a kfstl; FindAll and
	/// Contains both filter by ExtensionType, the first returning a kfstl and the second only a
	/// bool.
	/// </summary>
	interface IExtensionCollection : IDisposable {
		IEnumerable<alioc> Items {
			get;
		}
		kfstl<alioc> List {
			get;
		}
		int Count {
			get;
		}
		kfstl<alioc> FindAll(ExtensionType type);
		int GetLength();
		bool Contains(ExtensionType type);
		void Add(alioc messageExtension);
		void Clear();
	}
	/// <summary>
	/// Unspecified is 0 and so the default; ICertificateHandler.Sign and VerifySignature take a
	/// role, and IKeySchedule.DeriveEarlySecret takes one as its first argument.
	/// </summary>
	enum EndpointRole {
		Unspecified,
		Client,
		Server,
	}
	/// <summary>
	/// Bit flags with no zero member, so default(FeatureFlags) has no name. LowGroup is 48, Low's
	/// 16 plus bit 32, which no member names, and HighGroup is 768, High's 256 plus 512.
	/// HasFlag(FeatureFlags.LowGroup) on a value of 16 is false because 16 &amp; 48 is 16, not 48,
	/// while HasFlag(FeatureFlags.Low) on 48 is true.
	/// </summary>
	[Flags]
	enum FeatureFlags {
		Basic = 1,
		Extended = 2,
		Low = 16,
		LowGroup = 48,
		High = 256,
		HighGroup = 768,
	}
	/// <summary>
	/// AttachSequence takes an ISequenceCounter, whose only member is a read-only ulong
	/// SequenceNumber; DeriveKey takes five byte segments and returns an int.
	/// </summary>
	interface IRecordProtection : ICipherState, IDisposable {
		void AttachSequence(ISequenceCounter phaseExchange);
		int DeriveKey(supgy<byte> x,supgy<byte> algorithm,supgy<byte> prk,supgy<byte> fixedInfo,supgy<byte> u);
	}
	interface IExtensionFields : vpkhf {
		ulong GetPresenceMask();
	}
	/// <summary>
	/// Plain integers cast into the public SshChannelExtendedDataMode type so they pass wherever
	/// that enum is expected; as const fields their values are copied into each call site at
	/// compile time.
	/// </summary>
	static class ExtendedDataModeValues {
		public const Rebex.Net.SshChannelExtendedDataMode Alternate = (Rebex.Net.SshChannelExtendedDataMode)2;
		public const Rebex.Net.SshChannelExtendedDataMode Reserved = (Rebex.Net.SshChannelExtendedDataMode)42;
	}
	/// <summary>
	/// Each value is a single bit, 2097152 being 2 to the 21st and 4194304 the 22nd, so the two can
	/// be OR-ed together without overlapping each other.
	/// </summary>
	static class InternalSshOptions {
		public const Rebex.Net.SshOptions OptionA = (Rebex.Net.SshOptions)2097152;
		public const Rebex.Net.SshOptions OptionB = (Rebex.Net.SshOptions)4194304;
	}
	enum ByteState : byte {
		None,
		Partial,
		Complete,
	}
	/// <summary>
	/// Byte-backed, Initial through Eighth run 0 to 8 in declaration order, so comparisons such as
	/// stage &gt; Stage.Third follow that order; casting a number outside 0 to 8 yields an unnamed
	/// value rather than an error.
	/// </summary>
	enum Stage : byte {
		Initial,
		First,
		Second,
		Third,
		Fourth,
		Fifth,
		Sixth,
		Seventh,
		Eighth,
	}
	/// <summary>
	/// Type-wise the reverse of IMessageParser: Encode turns a yrfrw into a byte segment, and Parse
	/// turns a byte segment back into a ukdvl&lt;yrfrw&gt;.
	/// </summary>
	interface IMessageEncoder {
		supgy<byte> Encode(yrfrw message);
	}
	/// <summary>
	/// Each direction has two overloads, one with an mbdez argument and one without. Encryptors
	/// come back as IKeyedEncryptor and decryptors as iwbxz, the same decryptor type
	/// IPacketCipherFactory returns; keys come as kioze here but as imisg in the packet and stream
	/// factories.
	/// </summary>
	interface IKeyedCipherFactory : rrtkl, IDisposable {
		IKeyedEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite sid,kioze keys,mbdez aad);
		IKeyedEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite sid,kioze keys);
		iwbxz CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite sid,kioze keys,mbdez aad);
		iwbxz CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite sid,kioze keys);
	}

	/// <summary>
	/// Asynchronous callback from a target EndPoint to a dmqna wrapped in uybxl.
	/// </summary>
	delegate uybxl<dmqna> ProxyDraterior(EndPoint targetEndPoint);
	/// <summary>
	/// Sign takes key, session id, data and user name, while SignWith takes only an algorithm name,
	/// and both return uybxl&lt;qkybz&gt;. IProxyFactory.CreateContext yields this context, and
	/// GetProxy leads on to IProxyHandler.
	/// </summary>
	interface ISshClientContext {
		uasit Initialize();
		bool IsConnected();
		uybxl<bool> VerifyHostKey(Rebex.Net.SshPublicKey publicKey,string hostName);
		IProxyHandler GetProxy();
		uybxl<qkybz> Sign(Rebex.Net.SshPublicKey publicKey,byte[] sessionId,byte[] data,string userName);
		uybxl<qkybz> SignWith(string algorithmName);
		qvnlv GetSettings();
		uybxl<bool> RequestService(string serviceName,string userName);
		IEnumerable<string> GetAuthenticationMethods();
	}
	/// <summary>
	/// Offers two routes to a transcript, by cipher suite or directly by HashingAlgorithmId;
	/// GetHashAlgorithmId turns a suite into the id the second route takes.
	/// </summary>
	interface IHashFactory : IDisposable {
		ITranscriptHash CreateTranscriptForSuite(Rebex.Net.Tls13.StandardCipherSuite sid);
		ITranscriptHash CreateTranscriptForHash(Rebex.Security.Cryptography.HashingAlgorithmId hashId);
		bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite sid);
		Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId hashId);
		Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithmId(Rebex.Net.Tls13.StandardCipherSuite sid);
	}
	interface ISequenceCounter {
		ulong SequenceNumber {
			get;
		}
	}
	/// <summary>
	/// Session can be replaced while Sessions has only a getter. MaxFragmentLength is an int?, so
	/// null stays distinct from every number, 0 included.
	/// </summary>
	interface ISessionSettings {
		kfstl<moihu> Groups {
			get; set;
		}
		kfstl<Rebex.Net.TlsCipher> Ciphers {
			get; set;
		}
		adjwe<lvmhq> Sessions {
			get;
		}
		lvmhq Session {
			get; set;
		}
		bool IsResumable {
			get;
		}
		string ServerName {
			get; set;
		}
		supgy<byte> Ticket {
			get; set;
		}
		int Version {
			get; set;
		}
		int? MaxFragmentLength {
			get; set;
		}
		bool CanResume();
		bool HasTicket();
	}
	/// <summary>
	/// Completion is read as a property, unlike CloseAsync; ReceiveRecordAsync yields a wdyns, the
	/// record type ITlsChannel.NextRecord also carries.
	/// </summary>
	interface IHandshakeChannel : dfofa, IDisposable {
		uasit Completion {
			get;
		}
		uybxl<wdyns> ReceiveRecordAsync();
		uybxl<pkmnu<Rebex.Net.TlsVersion>> NegotiateAsync(zszws method);
		uasit SendAsync(pkmnu<zqvmk> method,xaiez additionalParameters);
		uasit CloseAsync();
	}
	/// <summary>
	/// Current and Final both yield oindw; each Clone result is itself an ITranscriptHash and so
	/// also IDisposable.
	/// </summary>
	interface ITranscriptHash : IDisposable {
		oindw Current {
			get;
		}
		Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithmId {
			get;
		}
		dnxas Algorithm {
			get;
		}
		void Update(supgy<byte> referenceHashValue);
		oindw Final {
			get;
		}
		ITranscriptHash Clone();
	}
	/// <summary>
	/// GetAuthorities has an overload adding a qkquo usage. Sign and VerifySignature both take an
	/// EndpointRole, and SelectChains takes candidate chains with two SignatureScheme lists, one
	/// for signatures and one for certificates.
	/// </summary>
	interface ICertificateHandler : IDisposable {
		supgy<dqxzw> GetAuthorities(Rebex.Security.Certificates.CertificateChain certificateChain,qkquo usage);
		supgy<dqxzw> GetAuthorities(Rebex.Security.Certificates.CertificateChain certificateChain);
		aegsv Sign(Rebex.Security.Certificates.Certificate certificate,IEnumerable<SignatureScheme> signedAlgorithms,supgy<byte> signature,EndpointRole authenticityMode);
		kfstl<Rebex.Security.Certificates.CertificateChain> FindChains(supgy<dqxzw> authorities);
		bool VerifySignature(Rebex.Security.Certificates.Certificate certificate,supgy<byte> signature,SignatureScheme signatureAlgorithmId,supgy<byte> hashValue,EndpointRole authenticityMode);
		kfstl<Rebex.Security.Certificates.CertificateChain> FindChainsByIssuer(supgy<Rebex.Security.Certificates.DistinguishedName> authorityNames);
		kfstl<Rebex.Security.Certificates.CertificateChain> SelectChains(supgy<Rebex.Security.Certificates.CertificateChain> certificateChains,supgy<SignatureScheme> signatureAlgorithms,supgy<SignatureScheme> signatureAlgorithmsCert);
		Rebex.Net.TlsCertificateAcceptance Validate(Rebex.Security.Certificates.CertificateChain certChain,ivycu validationInfo);
		bool IsSignatureSupported(SignatureScheme signatureAlgorithmId);
		bool CanSign(Rebex.Security.Certificates.CertificateChain certChain,SignatureScheme signatureAlgorithm);
	}
	/// <summary>
	/// Keyed by a raw byte[] session id, unlike ITlsSessionStore.SessionsById, which is keyed by
	/// Guid; ITlsSessionStore inherits this interface, so one store exposes both keys.
	/// </summary>
	interface ISessionCache {
		void Store(byte[] sessionId,Rebex.Net.TlsSession session);
		Rebex.Net.TlsSession Find(byte[] sessionId);
	}
	/// <summary>
	/// Algorithms are named by strings, and several lookups take a key-exchange name to narrow
	/// their result. GetKeySize returns int?, and TryGetDiffieHellmanParameters returns a bool with
	/// the parameters in an out argument.
	/// </summary>
	interface ISshAlgorithmProvider {
		bool IsRestricted {
			get;
		}
		string[] GetHostKeyAlgorithms(string keyExchangeAlgorithm);
		Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(string hashAlgorithm);
		bool TryGetDiffieHellmanParameters(int minimalBitLength,out Rebex.Security.Cryptography.DiffieHellmanParameters dhParameters);
		int[] GetGroupSizes();
		string[] GetKeyExchangeAlgorithms();
		pavfb CreateParameterGenerator(string dhDynamicParametersGenerationAlgorithm);
		string[] GetHashAlgorithms(string keyExchangeAlgorithm);
		rfxep CreateKeyExchange(string keyExchangeAlgorithmName,bool preferStatic);
		string[] GetSignatureAlgorithms(string keyAlgorithmName);
		awdhv CreateAsymmetricAlgorithm(string asymmetricAlgorithm);
		string[] GetCiphers();
		int? GetKeySize(string cipherName);
		string[] GetMacAlgorithms();
	}
	/// <summary>
	/// Same shape as IKeyedCipherFactory but with imisg keys and IPacketEncryptor results; the
	/// first overload names its key argument pcek.
	/// </summary>
	interface IPacketCipherFactory : rrtkl, IDisposable {
		IPacketEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg pcek,mbdez aad);
		IPacketEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg keys);
		iwbxz CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg pcek,mbdez aad);
		iwbxz CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg keys);
	}
	/// <summary>
	/// Differs from IPacketCipherFactory only in result types, IStreamEncryptor and cwfza; cwfza is
	/// also the element type IHelloFactory takes for compression methods.
	/// </summary>
	interface IStreamCipherFactory : rrtkl, IDisposable {
		IStreamEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg pcek,mbdez aad);
		IStreamEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg keys);
		cwfza CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg pcek,mbdez aad);
		cwfza CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite sid,imisg keys);
	}
	/// <summary>
	/// Created is 0, so a field left unset reads as Created.
	/// </summary>
	enum ConnectionState {
		Created,
		Connecting,
		Connected,
		Closing,
		Closed,
	}
	enum OperationState {
		Idle,
		Pending,
		Running,
		Completed,
		Failed,
	}
	/// <summary>
	/// Success is 1 and the rest count on from it, so Redirect is 2, AuthenticationRequired 3 and
	/// Failure 4; default(ProxyResponse) is 0, which has no name.
	/// </summary>
	enum ProxyResponse {
		Success = 1,
		Redirect,
		AuthenticationRequired,
		Failure,
	}
	enum ResultKind {
		None,
		Partial,
		Full,
	}
	/// <summary>
	/// Byte values follow the TLS alert description codes. CloseNotify is 0, so an unset
	/// AlertDescription reads as CloseNotify.
	/// </summary>
	enum AlertDescription : byte {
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
	interface IHelloFactory {
		pkmnu<dxkny> CreateHello(supgy<byte> random,kfstl<yviha> cipherSuites,kfstl<cwfza> compressionMethods,IExtensionFields extensions);
	}

	/// <summary>
	/// Takes the remote EndPoint and a hyohg, the CancellationToken alias, and returns an equkk
	/// directly rather than a uybxl.
	/// </summary>
	delegate equkk ConnectionOpener(EndPoint remoteEndPoint,hyohg ct);
	interface IOperationTracker {
		uybxl<int> Completion {
			get;
		}
		supgy<byte> Buffer {
			get;
		}
		long BytesTransferred {
			get;
		}
		hyohg CancellationToken {
			get;
		}
		bool IsFaulted {
			get;
		}
		int Timeout {
			get;
		}
		int PendingCount {
			get;
		}
		yvkml State {
			get;
		}
		TimeSpan Elapsed {
			get;
		}
		IEnumerable<Exception> Errors {
			get;
		}
		kfstl<Exception> ErrorList {
			get;
		}
		void SetConnectionLostHandler(quidn<Exception,int> connectionLostHandler);
		void ReportError(Exception exception);
		void ReportErrorCode(int errorCode);
		void Reset();
		void Fail(Exception exception);
		bool TryComplete();
		int Consume(int count);
		int Increment();
		void Complete();
	}
	/// <summary>
	/// Every method returns rhoes and each one except DeriveEarlySecret takes one or more rhoes, so
	/// each derived secret can feed the next call. clientCertificate is optional with
	/// default(ijynx), a value compiled into each call that omits it.
	/// </summary>
	interface IKeySchedule : IDisposable {
		rhoes DeriveEarlySecret(EndpointRole phaseType,ypvxd x25519PublicKey,ITranscriptHash context,ijynx clientCertificate = default(ijynx));
		rhoes DeriveBinderKey(rhoes earlySecret,ITranscriptHash context);
		rhoes DeriveEarlyTrafficSecret(rhoes earlySecret,ITranscriptHash context);
		rhoes DeriveHandshakeSecret(rhoes earlySecret,ITranscriptHash context,kfstl<hxmyc> group2,NamedGroup? groupId,Rebex.Net.Tls13.StandardCipherSuite sid);
		rhoes DeriveMasterSecret(rhoes early_secret,ITranscriptHash hs_hash,kfstl<hxmyc> group2,NamedGroup? groupId,Rebex.Net.Tls13.StandardCipherSuite sid);
		rhoes CombineSecrets(rhoes handshakeSecret,rhoes derivedSecret);
		rhoes DeriveApplicationSecret(rhoes master_secret);
		rhoes DeriveExporterSecret(rhoes pskMasterSecret);
		rhoes DeriveResumptionSecret(rhoes pskMasterSecret);
		rhoes UpdateTrafficSecret(rhoes application_secret);
		rhoes DeriveFinishedKey(rhoes hs_secret);
	}
	interface IHandshakeMessage : IProcessable {
		MessageDirection Direction {
			get;
		}
		clydx<int> Lengths {
			get;
		}
		uasit CompleteAsync();
		void Clear();
		xaiez GetParameters();
	}
	interface ISocketOwner {
		bool IsAlive();
		Rebex.Net.ISocket Socket {
			get;
		}
	}
	/// <summary>
	/// Invalid is 255, the largest byte, clear of the 0 to 2 range the other members use.
	/// </summary>
	enum PayloadKind : byte {
		None = 0,
		First = 1,
		Second = 2,
		Invalid = 255,
	}
	/// <summary>
	/// Values 0, 2 and 4 leave gaps, so casting 1 or 3 yields an unnamed WaitMode.
	/// </summary>
	enum WaitMode {
		None = 0,
		Short = 2,
		Long = 4,
	}
	/// <summary>
	/// Rent takes a byte segment and returns an apdrh, and Return takes an apdrh back;
	/// IMessageParser.ParseStream and ReadMessage take the same apdrh type.
	/// </summary>
	interface IBufferPool : IDisposable {
		void Return(apdrh buffer);
		apdrh Rent(supgy<byte> buffer);
	}
	interface IKeyedEncryptor : IRecordProtection, ICipherState, IDisposable {
		void Attach(akqos messageExchange);
	}
	/// <summary>
	/// TLS SignatureScheme codes, not in numeric order. RsaPkcs1Sha256 1025 is 0x0401 and
	/// EcdsaSecp256r1Sha256 1027 is 0x0403, both with high byte 0x04. Members shared with
	/// LegacySignatureScheme carry identical numbers, so a cast keeps their names, while RSA-PSS
	/// and brainpool values have no name there.
	/// </summary>
	enum SignatureScheme : ushort {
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
		EcdsaBrainpoolP256r1Sha256 = 2074,
		EcdsaBrainpoolP384r1Sha384 = 2075,
		EcdsaBrainpoolP512r1Sha512 = 2076,
	}
	/// <summary>
	/// Same codes as ContentType plus Invalid at 0; default(ContentType) is 0 and unnamed, so only
	/// this type has a named default.
	/// </summary>
	enum RecordContentType : byte {
		Invalid = 0,
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23,
	}
	/// <summary>
	/// Each read and write has a timeout-taking twin. The byte[] ReadAsync takes offset and count
	/// while the rest take a supgy&lt;byte&gt; segment, and only writes take a hyohg token.
	/// CloseAsync takes an int?, so null is distinct from any mode.
	/// </summary>
	interface IDataConnection {
		bool IsConnected {
			get;
		}
		string Description {
			get;
		}
		int Timeout {
			get;
		}
		uybxl<int> ReadAsync(byte[] buffer,int offset,int count);
		uybxl<int> ReadWithTimeoutAsync(int timeout,byte[] buffer,int offset,int count);
		uybxl<int> ReadSegmentWithTimeoutAsync(int timeout,supgy<byte> readBuffer);
		uybxl<int> WriteWithTimeoutAsync(int timeout,supgy<byte> writeBuffer,hyohg cancellationToken);
		uybxl<int> ReadSegmentAsync(supgy<byte> readBuffer);
		uybxl<int> WriteAsync(supgy<byte> writeBuffer,hyohg cancellationToken);
		uasit FlushAsync();
		uasit CloseAsync(int? socketHandbackMode);
		uasit ShutdownAsync();
	}
	/// <summary>
	/// Handshake codes plus Internal1 to Internal8 at 111 to 118 and MessageHash at 254, all within
	/// a byte.
	/// </summary>
	enum HandshakeType : byte {
		HelloRequest = 0,
		ClientHello = 1,
		ServerHello = 2,
		NewSessionTicket = 4,
		EndOfEarlyData = 5,
		EncryptedExtensions = 8,
		Certificate = 11,
		CertificateRequest = 13,
		CertificateVerify = 15,
		Finished = 20,
		KeyUpdate = 24,
		MessageHash = 254,
		Internal1 = 111,
		Internal2 = 112,
		Internal3 = 113,
		Internal4 = 114,
		Internal5 = 115,
		Internal6 = 116,
		Internal7 = 117,
		Internal8 = 118,
	}
	/// <summary>
	/// IHandshakeMessage and IRecord extend this, and IHandshakeProcessor's HandleMessageAsync and
	/// SendRecordAsync take those types back, so control can pass in either direction.
	/// </summary>
	interface IProcessable {
		uasit ProcessAsync(IHandshakeProcessor processor);
	}
	enum ContentType : byte {
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23,
	}
	enum KeyUsageKind {
		None,
		Signing,
		Encryption,
	}
	/// <summary>
	/// TLS extension codes with gaps; casting an unlisted code gives an unnamed value rather than
	/// failing.
	/// </summary>
	enum ExtensionType : ushort {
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
	/// Shares its base list with IHandshakeProcessor; Inner exposes an mpfzv, which is also one of
	/// its own bases. RenegotiateAsync returns a plain uasit, unlike ISecureStream's, which yields
	/// a pkmnu&lt;TlsVersion&gt;.
	/// </summary>
	interface ITlsChannel : mpfzv, rcyyr, wvbgl, yvszf, mxpya, IDisposable, dfofa {
		int MaxRecordSize {
			get;
		}
		mpfzv Inner {
			get;
		}
		uasit Closed {
			get;
		}
		uybxl<wdyns> NextRecord {
			get;
		}
		uybxl<pkmnu<Rebex.Net.TlsVersion>> NegotiateAsync(zszws method);
		uasit RenegotiateAsync();
	}
	/// <summary>
	/// Member for member the same as ICookieProtector yet a separate type, so an implementation
	/// serves as one only if it declares that interface.
	/// </summary>
	interface ITicketProtector : IDisposable {
		bool Verify(npcyc store,oindw key,supgy<byte> iv,Rebex.Security.Cryptography.HashingAlgorithmId hashId);
		supgy<byte> Protect(npcyc store,oindw key,Rebex.Security.Cryptography.HashingAlgorithmId hashId);
	}
	/// <summary>
	/// Adds long byte counters, a creation DateTime and an rkysm endpoint, the type
	/// IProxyHandler.ResolveProxy returns.
	/// </summary>
	interface IProxyConnection : IDataConnection {
		string ProxyAddress {
			get;
		}
		DateTime Created {
			get;
		}
		long BytesSent {
			get;
		}
		long BytesReceived {
			get;
		}
		rkysm Endpoint {
			get;
		}
	}
	/// <summary>
	/// SOCKS5 address type codes 1, 3 and 4; 0 and 2 have no name.
	/// </summary>
	enum SocksAddressType : byte {
		IPv4 = 1,
		DomainName = 3,
		IPv6 = 4,
	}
	interface ISecureStream : yuhhk, drnjg, IDisposable, dfofa {
		uasit AuthenticateAsync();
		uybxl<int> ReadAsync(System.ArraySegment<byte> buffer);
		uybxl<int> WriteAsync(System.ArraySegment<byte> buffer);
		uasit FlushAsync();
		uybxl<pkmnu<Rebex.Net.TlsVersion>> RenegotiateAsync();
		uasit ShutdownAsync();
	}
	/// <summary>
	/// VerifyWithWaitAsync is VerifyAsync with one extra bool, waitEndOfSessions; both return
	/// uybxl&lt;int&gt;.
	/// </summary>
	interface IHandshakeProcessor : mpfzv, rcyyr, wvbgl, yvszf, mxpya, IDisposable, dfofa {
		uasit SendMessageAsync(zqvmk message);
		uasit SendRecordAsync(IRecord record);
		uasit HandleMessageAsync(IHandshakeMessage altCertificate);
		uybxl<int> VerifyAsync(jpmnn alertsExpected,kfstl<rhoes> certificateChain,kfstl<rhoes> certificateChainCert);
		uybxl<int> VerifyWithWaitAsync(jpmnn alertsExpected,kfstl<rhoes> certificateChain,kfstl<rhoes> certificateChainCert,bool waitEndOfSessions);
		uybxl<xaiez> ReceiveParametersAsync();
		uasit SendCertificatesAsync(kfstl<rhoes> certificateList);
	}
	enum ReadState {
		Idle,
		Reading,
		Completed,
		Failed,
	}
	interface ISslValidationContext {
		bool IsEnabled {
			get;
		}
		void RaiseValidation(Rebex.Net.SslCertificateValidationEventArgs e);
		Rebex.Net.SslSettings Settings {
			get;
		}
	}
	interface IStreamEncryptor : tzleg, ICipherState, IDisposable {
		void Attach(fjahj messageExchange);
	}
	interface ISshHostKey {
		byte[] Sign(byte[] publicKey,string userName,bool silent);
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
		byte[] GetPublicKeyFor(string keyAlgorithmId);
		bool HasPrivateKey {
			get;
		}
	}
	/// <summary>
	/// ResolveProxy reports directProxyUrl through an out argument, and IsBypassed takes a
	/// parameter of that name with a target port. ConnectAsync returns a quidn of ProxyResponse and
	/// rkysm.
	/// </summary>
	interface IProxyHandler {
		object GetState();
		rkysm ResolveProxy(string proxyServer,string targetServer,out string directProxyUrl);
		bool IsBypassed(string directProxyUrl,int targetPort);
		bool TryGetBoundPort(System.Net.Sockets.Socket socket,out int port);
		void Bind(EndPoint proxyEndPoint,int rebindTimeout);
		bhwsd Accept(System.Net.Sockets.Socket socket,int rebindTimeout);
		uybxl<quidn<ProxyResponse,rkysm>> ConnectAsync(string proxyServer,int proxyPort);
	}
	interface IRecord : IProcessable {
		rquxy Content {
			get;
		}
		int Length {
			get;
		}
	}
	interface ICookieProtector : IDisposable {
		bool Verify(npcyc store,oindw key,supgy<byte> iv,Rebex.Security.Cryptography.HashingAlgorithmId hashId);
		supgy<byte> Protect(npcyc store,oindw key,Rebex.Security.Cryptography.HashingAlgorithmId hashId);
	}
	/// <summary>
	/// Generic overloads constrain TMessage to yrfrw so the result is typed as asked; ReadMessage
	/// returns a bare yrfrw, not wrapped in ukdvl.
	/// </summary>
	interface IMessageParser {
		ukdvl<TMessage> ParseAs<TMessage>(supgy<byte> buffer) where TMessage:yrfrw;
		ukdvl<yrfrw> Parse(supgy<byte> buffer);
		ukdvl<yrfrw> Parse(supgy<byte> buffer,nrghw mode);
		ukdvl<yrfrw> ParseStream(apdrh stream,nrghw mode);
		ukdvl<TMessage> ParseStreamAs<TMessage>(apdrh stream,nrghw mode) where TMessage:yrfrw;
		ukdvl<yrfrw> ParseFragment(supgy<byte> buffer);
		ukdvl<yrfrw> ParseStream(apdrh stream);
		yrfrw ReadMessage(apdrh stream,nrghw mode);
	}

	/// <summary>
	/// Same shape as System.Func&lt;TInput,TResult&gt; but a distinct delegate type, so the two do
	/// not convert implicitly.
	/// </summary>
	delegate TResult Transform<TInput, TResult>(TInput input);
	enum NegotiationResult {
		None,
		Accepted,
		Rejected,
	}
	interface ITlsSessionStore : ISessionFactory, whfyw, IDisposable, ISessionCache {
		sdspc<Guid,lvmhq> SessionsById {
			get;
		}
	}
	/// <summary>
	/// Encrypt, Decrypt and Seal each have a WithSeed form adding a bhylp argument.
	/// </summary>
	interface IRecordCipher : IDisposable {
		xdgzd Encrypt(int sequenceId,cjbnu data);
		xdgzd Decrypt(int sequenceId,cjbnu data);
		xdgzd EncryptWithSeed(int sequenceId,bhylp seed,cjbnu data);
		xdgzd DecryptWithSeed(int sequenceId,bhylp seed,cjbnu data);
		xdgzd Seal(xdgzd state,wdyns data);
		xdgzd SealWithSeed(xdgzd state,wdyns data,bhylp seed);
	}
	interface ICipherState : IDisposable {
		sfjwx Algorithm {
			get;
		}
		hhquf CreateSnapshot();
		supgy<byte> Key {
			get;
		}
		supgy<byte> InitializationVector {
			get;
		}
	}
	/// <summary>
	/// ALPN identifiers for the ApplicationLayerProtocolNegotiation extension; as const strings
	/// they are inlined into each caller at compile time.
	/// </summary>
	static class ApplicationProtocols {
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
	enum TransferState {
		Idle,
		Sending,
		Receiving,
		Done,
	}
	interface IProxyFactory {
		uybxl<ewevp> ConnectAsync(xhnjy targetEndPoint,bool forceBind);
		ISshAlgorithmProvider GetAlgorithmProvider();
		ISshClientContext CreateContext(xhnjy targetEndPoint,EndPoint proxyEndPoint,string username,string password);
	}
	enum SessionPhase {
		Initial,
		Connecting,
		Negotiating,
		Authenticating,
		Established,
		Closed,
	}
	/// <summary>
	/// None is 0, so an unset CloseReason reads as None.
	/// </summary>
	enum CloseReason {
		None,
		Normal,
		Timeout,
		Aborted,
		Reset,
		Error,
		Disposed,
	}
	/// <summary>
	/// FindByPsk and FindBySecret return a kfstl of sessions rather than one; CreateDerivedSession
	/// adds a zfpun nonce.
	/// </summary>
	interface ISessionFactory : whfyw, IDisposable {
		lvmhq CreateSession(hblmm asymmetricMethod,rhoes preMasterSecret);
		lvmhq CreateDerivedSession(hblmm asymmetricMethod,rhoes preMasterSecret,zfpun nonce);
		kfstl<lvmhq> FindByPsk(supgy<byte> psk);
		kfstl<lvmhq> FindBySecret(supgy<byte> sharedSecret);
	}
	enum CertificateStatus {
		Unknown,
		Valid,
		Invalid,
		Revoked,
	}
	/// <summary>
	/// Adds DsaSha1 at 514, between RsaPkcs1Sha1 513 and EcdsaSha1 515, which SignatureScheme
	/// lacks.
	/// </summary>
	enum LegacySignatureScheme : ushort {
		None = 0,
		RsaPkcs1Sha256 = 1025,
		RsaPkcs1Sha384 = 1281,
		RsaPkcs1Sha512 = 1537,
		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,
		Ed25519 = 2055,
		Ed448 = 2056,
		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,
		DsaSha1 = 514,
	}
	enum ValidationOutcome {
		Pending,
		Accepted,
		Rejected,
	}
	/// <summary>
	/// None is 0, while IKeySchedule takes NamedGroup?, so null and None are distinct inputs there.
	/// </summary>
	enum NamedGroup : ushort {
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		X25519 = 29,
		BrainpoolP256r1 = 31,
		BrainpoolP384r1 = 32,
		BrainpoolP512r1 = 33,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
	}
	interface IRecordVerifier {
		bool VerifyRecord(wdyns record,wdyns expected,HandshakeType contentType);
		bool VerifyTag(xdgzd state,xdgzd tag,HandshakeType contentType);
		bool VerifyMessage(xdgzd state,xdgzd tag,yrfrw messageOutput);
	}
	interface IPacketEncryptor : IRecordProtection, ICipherState, IDisposable {
		void Attach(fjahj messageExchange);
	}
	interface IRandomSource : IDisposable {
		supgy<byte> GetBytes(int length);
		uint NextUInt32();
		uint NextUInt32AtLeast(uint min);
	}
	/// <summary>
	/// Its base list is ITlsChannel's without wvbgl, and its methods return yrwgw&lt;int&gt; rather
	/// than uybxl&lt;int&gt;.
	/// </summary>
	interface IDatagramChannel : mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa {
		yrwgw<int> ReceiveAsync(System.ArraySegment<byte> buffer);
		yrwgw<int> SendAsync(System.ArraySegment<byte> buffer);
	}
}
