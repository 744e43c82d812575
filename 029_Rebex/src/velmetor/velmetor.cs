/*
 * Declares the internal contracts and code tables for a TLS and SSH networking layer. The enums
 * give names to integers, and several follow published wire code points: TLS content types,
 * alerts, handshake types, named groups, signature schemes and extensions, plus SOCKS5 address
 * types and reply codes. The interfaces describe secure sockets and channels, record encryption
 * and decryption, transcript hashing, key derivation, handshake state handling, and SSH algorithm
 * selection and authentication. No type here holds state or runs logic, because each interface
 * only fixes member signatures. Many interfaces also extend short-named base interfaces, so an
 * implementer must supply those members as well.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Net.Tls13;
namespace velmetor
{
	/// <summary>
	/// Values run from 0 to 39 without gaps, so casting any int in that range gives a named member.
	/// Other ints still cast without error but match no name.
	/// </summary>
	internal enum InternalCode
	{
		Code0           = 0,
		Code1           = 1,
		Code2           = 2,
		Code3           = 3,
		Code4           = 4,
		Code5           = 5,
		Code6           = 6,
		Code7           = 7,
		Code8           = 8,
		Code9           = 9,
		Code10          = 10,
		Code11          = 11,
		Code12          = 12,
		Code13          = 13,
		Code14          = 14,
		Code15          = 15,
		Code16          = 16,
		Code17          = 17,
		Code18          = 18,
		Code19          = 19,
		Code20          = 20,
		Code21          = 21,
		Code22          = 22,
		Code23          = 23,
		Code24          = 24,
		Code25          = 25,
		Code26          = 26,
		Code27          = 27,
		Code28          = 28,
		Code29          = 29,
		Code30          = 30,
		Code31          = 31,
		Code32          = 32,
		Code33          = 33,
		Code34          = 34,
		Code35          = 35,
		Code36          = 36,
		Code37          = 37,
		Code38          = 38,
		Code39          = 39,
	}
	/// <summary>
	/// Each create method comes in two overloads, with and without the humeg options argument. Both
	/// take the negotiated StandardCipherSuite and a wrlfw secrets object, where the
	/// IRecordProtectionFactory methods take a qsacd keys object instead.
	/// </summary>
	internal interface ITls13ProtectionFactory : clhfr, IDisposable
	{
		akzik CreateEncryptor(StandardCipherSuite cipherSuite, wrlfw secrets, humeg options);
		akzik CreateEncryptor(StandardCipherSuite cipherSuite, wrlfw secrets);
		zfthn CreateDecryptor(StandardCipherSuite cipherSuite, wrlfw secrets, humeg options);
		zfthn CreateDecryptor(StandardCipherSuite cipherSuite, wrlfw secrets);
	}
	/// <summary>
	/// Maps a request object to a sequence of DistinguishedName values naming the certificate
	/// issuers it will accept.
	/// </summary>
	internal interface IIssuerProvider : fbddw, IDisposable
	{
		cuidc<DistinguishedName> GetAcceptableIssuers(ntude request);
	}
	internal interface IMessageObserver
	{
		void Observe(fhkiu message);
	}
	internal enum SelectionKind
	{
		None            = 0,
		Primary         = 1,
		Secondary       = 2,
	}
	/// <summary>
	/// The named values are distinct bits (1, 2, 4) with None as 0, so Readable | Writable gives 3
	/// and each bit can still be tested on its own. The enum has no [Flags] attribute, so ToString
	/// on 3 prints the number rather than member names.
	/// </summary>
	internal enum WaitResult
	{
		None            = 0,
		Readable        = 1,
		Writable        = 2,
		Failed          = 4,
	}
	/// <summary>
	/// Validation code can check HasValidationHandler before raising OnValidatingCertificate, and
	/// can read the SslSettings that apply.
	/// </summary>
	internal interface ICertificateValidationHost
	{
		bool HasValidationHandler { get; }
		void OnValidatingCertificate(SslCertificateValidationEventArgs e);
		SslSettings Settings { get; }
	}
	/// <summary>
	/// Success is 0, so a ResultKind field that was never assigned reads as Success.
	/// </summary>
	internal enum ResultKind
	{
		Success         = 0,
		Retry           = 1,
		Failure         = 2,
	}
	/// <summary>
	/// Connect and disconnect both return sqorl. LogWriter has a setter, so the log target can be
	/// replaced after the object is created.
	/// </summary>
	internal interface IDraterior
	{
		aipde Endpoint { get; }
		string Name { get; }
		sqorl ConnectAsync(fleid target);
		sqorl DisconnectAsync();
		ILogWriter LogWriter { get; set; }
	}
	/// <summary>
	/// Describes an in-progress transfer over a buffer slice given by Offset and Count. Progress is
	/// tracked through Position, Advance, Consume and GetRemaining, and failures through Errors,
	/// LastError and Fail. The shown contract does not define how Advance and Consume differ; that
	/// is up to each implementer.
	/// </summary>
	internal interface IPendingOperation
	{
		adzci<int> Completion { get; }
		cuidc<byte> Buffer { get; }
		long Position { get; }
		fleid Target { get; }
		bool IsCompleted { get; }
		int Offset { get; }
		int Count { get; }
		OperationState State { get; }
		TimeSpan Elapsed { get; }
		IEnumerable<Exception> Errors { get; }
		vsztd<Exception> LastError { get; }
		void SetErrorHandler(vjvvr<Exception, int> handler);
		void Fail(Exception error);
		void Advance(int count);
		void Reset();
		void AddError(Exception error);
		bool TryComplete();
		int Consume(int count);
		int GetRemaining();
		void Cancel();
	}
	/// <summary>
	/// Inner returns a gimfc, which is also a base of this interface, so one secure channel can
	/// wrap another channel of the same base type. NegotiateAsync returns the TLS version result,
	/// and CurrentState reports progress as a HandshakeState.
	/// </summary>
	internal interface ISecureChannel : gimfc, xyrys, IReadableChannel, hosah, omrkm, IDisposable, oyuwt
	{
		int ChannelId { get; }
		gimfc Inner { get; }
		sqorl Completion { get; }
		adzci<HandshakeState> CurrentState { get; }
		adzci<spbep<TlsVersion>> NegotiateAsync(ozttw parameters);
		sqorl ShutdownAsync();
	}
	internal enum ConnectionStage
	{
		Initial         = 0,
		Connecting      = 1,
		Connected       = 2,
		Closed          = 3,
	}
	internal enum Direction
	{
		Outbound        = 0,
		Inbound         = 1,
	}
	internal enum ShutdownKind
	{
		None            = 0,
		Partial         = 2,
		Full            = 4,
	}
	/// <summary>
	/// The same value set is used by ISecureChannel.CurrentState, IHandshakeStateFactory.Transition
	/// and IHandshakeTransitionValidator.IsAllowed. The values 0 through 19 have only numbered
	/// names.
	/// </summary>
	internal enum HandshakeState
	{
		State0          = 0,
		State1          = 1,
		State2          = 2,
		State3          = 3,
		State4          = 4,
		State5          = 5,
		State6          = 6,
		State7          = 7,
		State8          = 8,
		State9          = 9,
		State10         = 10,
		State11         = 11,
		State12         = 12,
		State13         = 13,
		State14         = 14,
		State15         = 15,
		State16         = 16,
		State17         = 17,
		State18         = 18,
		State19         = 19,
	}
	/// <summary>
	/// Follows the member shape of System.Net.Sockets.Socket: Send and Receive overloads, Poll,
	/// Shutdown, and Begin/End pairs. It adds TLS details such as Session, Cipher, both certificate
	/// chains, channel binding, Negotiate and Unprotect.
	/// </summary>
	internal interface ISecureSocket : coixe, IDisposable, oyuwt
	{
		Socket InnerSocket { get; }
		int Timeout { get; set; }
		EndPoint RemoteEndPoint { get; }
		EndPoint LocalEndPoint { get; }
		SocketInformation Information { get; }
		bool Connected { get; }
		int Available { get; }
		string Description { get; }
		TlsSession Session { get; }
		TlsCipher Cipher { get; }
		byte[] GetChannelBinding();
		string ApplicationProtocol { get; }
		spbep<TlsVersion> GetProtocolVersion();
		CertificateChain RemoteCertificate { get; }
		CertificateChain LocalCertificate { get; }
		bool IsSecure { get; }
		TlsConnectionEnd Entity { get; }
		TlsCompressionMethod Compression { get; }
		TlsParameters Parameters { get; set; }
		ILogWriter LogWriter { get; set; }
		ISocketFactory Factory { get; }
		SocketState GetConnectionState();
		bool Poll(int microSeconds, SocketSelectMode mode);
		int Send(byte[] buffer);
		int Send(byte[] buffer, SocketFlags socketFlags);
		int Send(byte[] buffer, int size, SocketFlags socketFlags);
		int Send(byte[] buffer, int offset, int size);
		int Send(ArraySegment<byte> buffer);
		int Receive(byte[] buffer);
		int Receive(byte[] buffer, SocketFlags socketFlags);
		int Receive(byte[] buffer, int size, SocketFlags socketFlags);
		int Receive(byte[] buffer, int offset, int size);
		int Receive(ArraySegment<byte> buffer);
		void Negotiate();
		void Unprotect();
		void Abort();
		void Connect(EndPoint remoteEP);
		void Connect(string serverName, int serverPort);
		/// <summary>
		/// Begin/End pairs follow the .NET APM pattern, where the IAsyncResult returned by a Begin
		/// call is passed to the matching End call to finish it. For example, EndSend is where the
		/// sent byte count comes back.
		/// </summary>
		IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);
		IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
		void EndConnect(IAsyncResult asyncResult);
		int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);
		IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
		int EndSend(IAsyncResult asyncResult);
		int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);
		IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
		int EndReceive(IAsyncResult asyncResult);
		IAsyncResult BeginNegotiate(AsyncCallback callback, object state);
		void EndNegotiate(IAsyncResult asyncResult);
		void Shutdown(SocketShutdown how);
		void Close();
		string ServerName { get; set; }
	}
	/// <summary>
	/// Has the same shape as ITls13ProtectionFactory, but takes qsacd keys and creates an
	/// IInitializableRecordEncryptor and a tsugh decryptor.
	/// </summary>
	internal interface IRecordProtectionFactory : clhfr, IDisposable
	{
		IInitializableRecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, qsacd keys, humeg options);
		IInitializableRecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, qsacd keys);
		tsugh CreateDecryptor(StandardCipherSuite cipherSuite, qsacd keys, humeg options);
		tsugh CreateDecryptor(StandardCipherSuite cipherSuite, qsacd keys);
	}
	/// <summary>
	/// Because it extends ISecureSocket, an implementer must supply both the blocking members and
	/// these task-style counterparts.
	/// </summary>
	internal interface IAsyncSecureSocket : ISecureSocket, coixe, IDisposable, oyuwt
	{
		sqorl FlushAsync();
		adzci<int> SendAsync(ArraySegment<byte> buffer);
		adzci<int> ReceiveAsync(ArraySegment<byte> buffer);
		sqorl ShutdownAsync();
		adzci<spbep<TlsVersion>> NegotiateAsync();
		sqorl UnprotectAsync();
	}
	internal enum SessionPhase
	{
		Idle            = 0,
		Starting        = 1,
		Negotiating     = 2,
		Established     = 3,
		Closing         = 4,
		Closed          = 5,
		Failed          = 6,
	}
	/// <summary>
	/// The isServer flag chooses which side of the SSH transport CreateTransportAsync builds.
	/// </summary>
	internal interface ISshSessionProvider
	{
		adzci<psowa> CreateTransportAsync(etgsw settings, bool isServer);
		ISshAlgorithmProvider GetAlgorithmProvider();
		ISshAuthenticator CreateAuthenticator(etgsw settings, EndPoint remoteEndPoint, string serverName, string userName);
	}
	/// <summary>
	/// Uses a byte as its underlying type, matching the one-byte content type field of a TLS record
	/// header. Values 20 through 23 are the TLS record content types; None (0) is not a content
	/// type on the wire.
	/// </summary>
	internal enum ContentTypeCode : byte
	{
		None             = 0,
		ChangeCipherSpec = 20,
		Alert            = 21,
		Handshake        = 22,
		ApplicationData  = 23,
	}
	/// <summary>
	/// Exposes the key and IV as byte views. CreateState returns a poyko state object built from
	/// this protection.
	/// </summary>
	internal interface IRecordProtection : IDisposable
	{
		haezp Algorithm { get; }
		poyko CreateState();
		cuidc<byte> Key { get; }
		cuidc<byte> Iv { get; }
	}
	/// <summary>
	/// Takes the target endpoint and returns an adzci&lt;ctkfw&gt;.
	/// </summary>
	internal delegate adzci<ctkfw> ConnectCallback(EndPoint targetEndPoint);
	/// <summary>
	/// These are TLS supported-group code points: 23 to 25 are the NIST prime curves, 26 to 28 the
	/// Brainpool curves, and 29 is X25519. On the wire each is sent as a two-byte value.
	/// </summary>
	internal enum NamedGroupCode
	{
		Secp256r1       = 23,
		Secp384r1       = 24,
		Secp521r1       = 25,
		BrainpoolP256r1 = 26,
		BrainpoolP384r1 = 27,
		BrainpoolP512r1 = 28,
		X25519          = 29,
	}
	internal enum ProcessingMode
	{
		None            = 0,
		Synchronous     = 1,
		Asynchronous    = 2,
	}
	/// <summary>
	/// These match the SOCKS5 ATYP byte. 1 means a 4-byte IPv4 address and 4 a 16-byte IPv6
	/// address, while 3 means a domain name preceded by a one-byte length. SOCKS5 assigns no type
	/// 2.
	/// </summary>
	internal enum AddressTypeCode : byte
	{
		IPv4            = 1,
		DomainName      = 3,
		IPv6            = 4,
	}
	/// <summary>
	/// The client and server creation methods each have an overload with an extra wmqfu context.
	/// Transition takes the current jayvc and the target HandshakeState and returns a jayvc.
	/// </summary>
	internal interface IHandshakeStateFactory : IDisposable
	{
		jayvc CreateClientState(int id, oygra options);
		jayvc CreateServerState(int id, oygra options);
		jayvc CreateClientState(int id, wmqfu context, oygra options);
		jayvc CreateServerState(int id, wmqfu context, oygra options);
		jayvc Transition(jayvc current, HandshakeState next);
		jayvc Transition(jayvc current, HandshakeState next, wmqfu context);
	}
	/// <summary>
	/// Has the same signature as Func&lt;TInput, TOutput&gt;, but the two delegate types are not
	/// interchangeable without a conversion.
	/// </summary>
	internal delegate TOutput Transform<TInput, TOutput>(TInput input);
	internal interface ISshCredentials
	{
		string UserName { get; }
		string GetPassword();
		SshPrivateKey GetPrivateKey();
	}
	/// <summary>
	/// Next returns a ulong, the same 64-bit width as a TLS record sequence number.
	/// </summary>
	internal interface ISequenceCounter : dxuih
	{
		ulong Next();
	}
	internal interface ISocketHandler
	{
		void Accept(Socket socket);
		sqorl AcceptAsync(Socket socket);
		void Log(LogLevel level, string message, Exception error);
	}
	/// <summary>
	/// Flag1, Flag2 and Flag4 are single bits. The other names spell their values in hex: 69632 is
	/// 0x11000, 73727 is 0x11FFF, 131073 is 0x20001, 200705 is 0x31001 and 262145 is 0x40001.
	/// </summary>
	internal enum StatusCode
	{
		Flag1           = 1,
		Flag2           = 2,
		Flag4           = 4,
		Code11000       = 69632,
		Code11001       = 69633,
		Code11002       = 69634,
		Code1100B       = 69643,
		Code1100C       = 69644,
		Code1100D       = 69645,
		Code1100E       = 69646,
		Code1100F       = 69647,
		Code11010       = 69648,
		Code11014       = 69652,
		Code11016       = 69654,
		Code11FFF       = 73727,
		Code20001       = 131073,
		Code31001       = 200705,
		Code31002       = 200706,
		Code31003       = 200707,
		Code40001       = 262145,
	}
	internal interface ISignatureProvider : IDisposable
	{
		iiets Sign(mbpmn key, facqs algorithm);
		bool Verify(mbpmn key, facqs algorithm, cuidc<byte> signature);
	}
	internal interface IAsyncReader
	{
		adzci<int> ReadAsync();
		string Name { get; }
	}
	/// <summary>
	/// A transcript can be chosen by cipher suite or directly by hash algorithm. IsSupported lets a
	/// caller check a suite before calling CreateTranscript, and GetHashAlgorithm maps a suite to
	/// its hash id.
	/// </summary>
	internal interface ITranscriptHashFactory : IDisposable
	{
		ITranscriptHash CreateTranscript(StandardCipherSuite cipherSuite);
		ITranscriptHash CreateTranscript(HashingAlgorithmId hashAlgorithm);
		bool IsSupported(StandardCipherSuite cipherSuite);
		HashingAlgorithm CreateHashAlgorithm(HashingAlgorithmId hashAlgorithm);
		HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite cipherSuite);
	}
	/// <summary>
	/// These match the SOCKS5 reply (REP) byte: 0 is success and 1 through 8 are the defined
	/// failure reasons.
	/// </summary>
	internal enum ProxyReplyCode : byte
	{
		Succeeded               = 0,
		GeneralFailure          = 1,
		NotAllowed              = 2,
		NetworkUnreachable      = 3,
		HostUnreachable         = 4,
		ConnectionRefused       = 5,
		TtlExpired              = 6,
		CommandNotSupported     = 7,
		AddressTypeNotSupported = 8,
	}
	internal enum EndpointRole
	{
		Unknown         = 0,
		Client          = 1,
		Server          = 2,
	}
	/// <summary>
	/// RecordSizeLimit is an int?, so "no limit set" (null) can be told apart from any number.
	/// SupportedGroups has only a getter, while SelectedGroup, KeyShare and Cookie can be set.
	/// </summary>
	internal interface IHandshakeContext
	{
		vsztd<mfpjw> KeyShare { get; set; }
		vsztd<TlsCipher> Cipher { get; set; }
		npjfk<mzull> SupportedGroups { get; }
		mzull SelectedGroup { get; set; }
		bool IsResumption { get; }
		string ServerName { get; set; }
		cuidc<byte> Cookie { get; set; }
		int MaxFragmentLength { get; set; }
		int? RecordSizeLimit { get; set; }
		bool CanResume();
		bool IsRetry();
	}
	internal interface IReplayFilter : IDisposable
	{
		bool TryAccept(cuidc<byte> data);
		bool IsEmpty();
	}
	/// <summary>
	/// Three overloads check the same move from one state to another for a given message type. The
	/// first takes plain HandshakeState values, the second jayvc states, and the third a qnzyc
	/// message in place of the HandshakeTypeCode.
	/// </summary>
	internal interface IHandshakeTransitionValidator
	{
		bool IsAllowed(HandshakeState from, HandshakeState to, HandshakeTypeCode messageType);
		bool IsAllowed(jayvc from, jayvc to, HandshakeTypeCode messageType);
		bool IsAllowed(jayvc from, jayvc to, qnzyc message);
	}
	internal enum OperationState
	{
		Pending         = 0,
		Running         = 1,
		Completed       = 2,
		Faulted         = 3,
	}
	/// <summary>
	/// These are TLS alert description bytes. They are sent together with an AlertLevelCode to form
	/// a full alert.
	/// </summary>
	internal enum AlertDescriptionCode : byte
	{
		CloseNotify            = 0,
		UnexpectedMessage      = 10,
		BadRecordMac           = 20,
		DecryptionFailed       = 21,
		RecordOverflow         = 22,
		DecompressionFailure   = 30,
		HandshakeFailure       = 40,
		NoCertificate          = 41,
		BadCertificate         = 42,
		UnsupportedCertificate = 43,
		CertificateRevoked     = 44,
		CertificateExpired     = 45,
		CertificateUnknown     = 46,
		IllegalParameter       = 47,
		UnknownCA              = 48,
		AccessDenied           = 49,
		DecodeError            = 50,
		DecryptError           = 51,
		ExportRestriction      = 60,
		ProtocolVersion        = 70,
		InsufficientSecurity   = 71,
		InternalError          = 80,
		UserCanceled           = 90,
		NoRenegotiation        = 100,
		UnrecognizedName       = 112,
	}
	/// <summary>
	/// No member is 0, so default(MessageKind) is an unnamed value. The same is true of
	/// ItemCategory.
	/// </summary>
	internal enum MessageKind
	{
		Kind1           = 1,
		Kind2           = 2,
		Kind3           = 3,
		Kind4           = 4,
		Kind5           = 5,
		Kind6           = 6,
		Kind7           = 7,
		Kind8           = 8,
		Kind9           = 9,
		Kind10          = 10,
		Kind11          = 11,
		Kind12          = 12,
		Kind13          = 13,
		Kind14          = 14,
		Kind15          = 15,
	}
	internal enum ItemCategory
	{
		Category1       = 1,
		Category2       = 2,
		Category3       = 3,
		Category4       = 4,
	}
	internal interface IKeyDerivation : IDisposable
	{
		jhxun Derive(ioqtk secret, cuidc<byte> context, HashingAlgorithmId hashAlgorithm);
	}
	/// <summary>
	/// These are TLS handshake msg_type bytes and are declared out of numeric order. MessageHash
	/// (254) is the synthetic type TLS 1.3 uses when the first ClientHello in the transcript is
	/// replaced by its hash after a HelloRetryRequest.
	/// </summary>
	internal enum HandshakeTypeCode : byte
	{
		HelloRequest        = 0,
		ClientHello         = 1,
		ServerHello         = 2,
		NewSessionTicket    = 4,
		EndOfEarlyData      = 5,
		EncryptedExtensions = 8,
		Certificate         = 11,
		CertificateRequest  = 13,
		CertificateVerify   = 15,
		Finished            = 20,
		KeyUpdate           = 24,
		MessageHash         = 254,
		Internal1           = 111,
		Internal2           = 112,
		Internal3           = 113,
		Internal4           = 114,
		Internal5           = 115,
		Internal6           = 116,
		Internal7           = 117,
		Internal8           = 118,
	}
	internal interface ISequenceNumber
	{
		ulong SequenceNumber { get; }
	}
	internal interface IChannelFactory : oyuwt
	{
		hvpkq CreateChannel(gimfc inner, int id, oygra options, tgthr callbacks);
	}
	/// <summary>
	/// GetPrompts returns the prompt texts and the echo flags as two separate out arrays.
	/// RespondAsync takes one string array of answers.
	/// </summary>
	internal interface IKeyboardInteractivePrompt
	{
		void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);
		herno GetResult();
		adzci<bool> RespondAsync(string[] responses);
		void Cancel();
	}
	internal interface IFileItem : dfnqo
	{
		string Name { get; }
		DateTime LastWriteTime { get; }
		long Length { get; }
		long Position { get; }
		kzohb Kind { get; }
	}
	/// <summary>
	/// Encrypt takes the additional data, nonce, input, output and tag as separate byte views,
	/// which are the inputs of an AEAD encryption. SetSequence supplies the counter to use.
	/// </summary>
	internal interface IRecordEncryptor : IRecordProtection, IDisposable
	{
		void SetSequence(dxuih counter);
		int Encrypt(cuidc<byte> additionalData, cuidc<byte> nonce, cuidc<byte> input, cuidc<byte> output, cuidc<byte> tag);
	}
	internal interface IInitializableRecordEncryptor : IRecordEncryptor, IRecordProtection, IDisposable
	{
		void Initialize(qkxyk context);
	}
	internal enum PriorityLevel
	{
		Low             = 0,
		Normal          = 1,
		High            = 2,
	}
	/// <summary>
	/// These are TLS alert level bytes: 1 is a warning and 2 is fatal.
	/// </summary>
	internal enum AlertLevelCode : byte
	{
		Warning         = 1,
		Fatal           = 2,
	}
	/// <summary>
	/// These are TLS extension type code points. RenegotiationInfo is 65281, which is 0xFF01; the
	/// wire field is 16 bits, so the value does not fit a byte-based enum.
	/// </summary>
	internal enum ExtensionTypeCode
	{
		SupportedGroups                     = 10,
		EcPointFormats                      = 11,
		SignatureAlgorithms                 = 13,
		RenegotiationInfo                   = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret                = 23,
		ServerName                          = 0,
		StatusRequest                       = 5,
		SupportedVersions                   = 43,
	}
	/// <summary>
	/// Public key authentication has two steps: QueryPublicKeyAsync asks whether a key is accepted,
	/// and AuthenticatePublicKeyAsync sends the signature over the given data. Password,
	/// keyboard-interactive and password-change members sit beside it, and GetAllowedMethods lists
	/// the method names.
	/// </summary>
	internal interface ISshAuthenticator
	{
		sqorl StartAsync();
		bool IsAuthenticated();
		adzci<bool> QueryPublicKeyAsync(SshPublicKey publicKey, string algorithm);
		gvgdo GetBanner();
		adzci<herno> AuthenticatePublicKeyAsync(SshPublicKey publicKey, byte[] signature, byte[] data, string algorithm);
		adzci<herno> AuthenticatePasswordAsync(string password);
		IKeyboardInteractivePrompt GetKeyboardInteractive();
		adzci<bool> ChangePasswordAsync(string oldPassword, string newPassword);
		IEnumerable<string> GetAllowedMethods();
	}
	/// <summary>
	/// These are 16-bit TLS SignatureScheme values, with the hash in the high byte and the
	/// signature type in the low byte. For example, 1025 is 0x0401 (SHA-256, RSA), 1027 is 0x0403
	/// (SHA-256, ECDSA) and 513 is 0x0201 (SHA-1, RSA). Ed25519 and Ed448 are 0x0807 and 0x0808.
	/// </summary>
	internal enum SignatureSchemeCode : ushort
	{
		None                 = 0,
		RsaPkcs1Sha256       = 1025,
		RsaPkcs1Sha384       = 1281,
		RsaPkcs1Sha512       = 1537,
		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,
		Ed25519              = 2055,
		Ed448                = 2056,
		RsaPkcs1Sha1         = 513,
		EcdsaSha1            = 515,
		DsaSha1              = 514,
	}
	internal interface IMessageEncoder
	{
		cuidc<byte> Encode(qnzyc message);
	}
	internal enum CloseReason
	{
		Reason0         = 0,
		Reason1         = 1,
		Reason2         = 2,
		Reason3         = 3,
		Reason4         = 4,
		Reason5         = 5,
	}
	/// <summary>
	/// Some lists depend on an earlier choice: GetHostKeyAlgorithms takes the key exchange name and
	/// GetMacAlgorithms takes the cipher name. The Create methods then build the chosen algorithm
	/// from its name.
	/// </summary>
	internal interface ISshAlgorithmProvider
	{
		bool IsRestricted { get; }
		string[] GetSignatureAlgorithms(string keyAlgorithm);
		HashingAlgorithm CreateHashAlgorithm(string name);
		/// <summary>
		/// Follows the Try pattern: the bool result reports whether parameters exist for keySize,
		/// and parameters is filled through the out argument.
		/// </summary>
		bool TryGetDiffieHellmanParameters(int keySize, out DiffieHellmanParameters parameters);
		int[] GetDiffieHellmanKeySizes();
		string[] GetKeyExchangeAlgorithms();
		ilkhu CreateKeyExchange(string name);
		string[] GetHostKeyAlgorithms(string keyExchange);
		jmdhh CreateCipher(string name, bool encrypt);
		string[] GetMacAlgorithms(string cipher);
		mulky CreateMac(string name);
		string[] GetEncryptionAlgorithms();
		int? GetKeySize(string name);
		string[] GetCompressionAlgorithms();
	}
	internal enum FlagByte : byte
	{
		Off             = 0,
		On              = 1,
	}
	/// <summary>
	/// The second ReadAsync overload adds a TimeSpan limit on the read.
	/// </summary>
	internal interface IReadableChannel : hosah, omrkm, IDisposable, oyuwt
	{
		adzci<int> ReadAsync(jrgwv buffer);
		adzci<int> ReadAsync(jrgwv buffer, TimeSpan timeout);
	}
	/// <summary>
	/// Marked with [Flags], so ToString on a combined value lists member names.
	/// </summary>
	[Flags]
	internal enum OptionFlags
	{
		None            = 0,
		Enabled         = 1,
	}
	internal interface IHandshakeDriver : oyuwt, IDisposable
	{
		sqorl Completion { get; }
		adzci<HandshakeState> ReadStateAsync();
		adzci<spbep<TlsVersion>> NegotiateAsync(ozttw parameters);
		sqorl SendAsync(spbep<ddowx> messages, baqgd options);
		sqorl CloseAsync();
	}
	/// <summary>
	/// Both overloads decode a byte view of a given content type using a decryptor and an
	/// ISequenceCounter. The second overload also takes an awcse state.
	/// </summary>
	internal interface IRecordDecoder
	{
		spbep<mwrol> Decode(cuidc<byte> data, ContentTypeCode contentType, vsztd<tsugh> decryptor, ISequenceCounter sequence);
		spbep<mwrol> Decode(cuidc<byte> data, ContentTypeCode contentType, awcse state, vsztd<tsugh> decryptor, ISequenceCounter sequence);
	}
	/// <summary>
	/// EmptyHash and CurrentHash are separate properties, and Update feeds bytes into the
	/// transcript. Clone returns another ITranscriptHash.
	/// </summary>
	internal interface ITranscriptHash : IDisposable
	{
		lnzfd EmptyHash { get; }
		HashingAlgorithmId AlgorithmId { get; }
		ocsww Provider { get; }
		void Update(cuidc<byte> data);
		lnzfd CurrentHash { get; }
		ITranscriptHash Clone();
	}
}
