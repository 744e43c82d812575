/*
 * Declares the types shared across this namespace: enums holding TLS and SSH wire codes and
 * internal state numbers, constant tables, delegates, and the interfaces that handshake, record,
 * certificate, ticket and connection components use to reach one another. There are no method
 * bodies, so behaviour lives in the implementers. The interfaces refer to each other.
 * IHandshakeStateFactory creates IHandshakeStateHandler objects and moves them between
 * HandshakeState values. IRecordChannel.CreateWriter yields the rogir writer that
 * IHandshakeDriver.SendRecords takes. IRecordCipher.SetSequence accepts an IReadSequence.
 * IConnectionFactory works on IConnection instances.
 */
namespace huxpi
{
	/// <summary>
	/// Byte-sized three-state switch; default(ThreeWayOption) is Off, so an unassigned field or a
	/// new array element reads as Off.
	/// </summary>
	internal enum ThreeWayOption : byte
	{
		Off = 0,
		On = 1,
		Required = 2
	}
	/// <summary>
	/// Groups chain encoding and decoding, signing, signature checks and chain selection around
	/// SignatureScheme values; it inherits IDisposable, so whoever owns an engine must dispose it.
	/// </summary>
	internal interface ICertificateEngine : global::System.IDisposable
	{
		// Methods
		zrluy<qcewb> EncodeChainWithContext(global::Rebex.Security.Certificates.CertificateChain chain, twryg context);
		/// <summary>
		/// Variant of EncodeChainWithContext that takes no twryg argument.
		/// </summary>
		zrluy<qcewb> EncodeChain(global::Rebex.Security.Certificates.CertificateChain chain);
		yjpon Sign(global::Rebex.Security.Certificates.Certificate certificate, global::System.Collections.Generic.IEnumerable<SignatureScheme> schemes, zrluy<byte> data, ochsr context);
		guoyq<global::Rebex.Security.Certificates.CertificateChain> DecodeChain(zrluy<qcewb> entries);
		bool VerifySignature(global::Rebex.Security.Certificates.Certificate certificate, zrluy<byte> data, SignatureScheme scheme, zrluy<byte> signature, ochsr context);
		guoyq<global::Rebex.Security.Certificates.CertificateChain> FindChainByIssuers(zrluy<global::Rebex.Security.Certificates.DistinguishedName> issuers);
		/// <summary>
		/// Both scheme arguments are zrluy&lt;SignatureScheme&gt;, so swapping schemes and
		/// certificateSchemes still compiles; the argument order must be kept by hand.
		/// </summary>
		guoyq<global::Rebex.Security.Certificates.CertificateChain> SelectChain(zrluy<global::Rebex.Security.Certificates.CertificateChain> chains, zrluy<SignatureScheme> schemes, zrluy<SignatureScheme> certificateSchemes);
		global::Rebex.Net.TlsCertificateAcceptance ValidateChain(global::Rebex.Security.Certificates.CertificateChain chain, dipbx options);
		bool IsSchemeSupported(SignatureScheme scheme);
		bool CanSignWith(global::Rebex.Security.Certificates.CertificateChain chain, SignatureScheme scheme);
		
	}
	
	/// <summary>
	/// Start takes a bpgwm options object while Stop takes none, and both return emrkg; LogWriter
	/// has a setter, so it can be replaced after construction.
	/// </summary>
	internal interface ITransportSource
	{
		xlron Endpoint { get; }
		string Name { get; }
		emrkg Start(bpgwm options);
		emrkg Stop();
		global::Rebex.ILogWriter LogWriter { get; set; }
		
	}
	
	/// <summary>
	/// Client states occupy 1 to 8 and server states 9 to 17, with Closed (18) and Failed (19)
	/// shared by both roles and None as the default 0. A range check from ClientStart to
	/// ClientConnected therefore selects every client state. A new member needs a number that keeps
	/// these ranges intact.
	/// </summary>
	internal enum HandshakeState : int
	{
		None = 0,
		ClientStart = 1,
		ClientWaitServerHello = 2,
		ClientWaitEncryptedExtensions = 3,
		ClientWaitCertificateRequest = 4,
		ClientWaitCertificate = 5,
		ClientWaitCertificateVerify = 6,
		ClientWaitFinished = 7,
		ClientConnected = 8,
		ServerStart = 9,
		ServerReceivedClientHello = 10,
		ServerNegotiated = 11,
		ServerWaitEndOfEarlyData = 12,
		ServerWaitFlight2 = 13,
		ServerWaitCertificate = 14,
		ServerWaitCertificateVerify = 15,
		ServerWaitFinished = 16,
		ServerConnected = 17,
		Closed = 18,
		Failed = 19
	}
	
	/// <summary>
	/// Values are the one-byte TLS alert description codes. A received byte outside this list still
	/// casts to AlertDescription without error, but Enum.IsDefined returns false for it.
	/// </summary>
	internal enum AlertDescription : byte
	{
		CloseNotify = 0,
		UnexpectedMessage = 10,
		BadRecordMac = 20,
		DecryptionFailed = 21,
		RecordOverflow = 22,
		DecompressionFailure = 30,
		HandshakeFailure = 40,
		NoCertificate = 41,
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
		ExportRestriction = 60,
		ProtocolVersion = 70,
		InsufficientSecurity = 71,
		InternalError = 80,
		UserCanceled = 90,
		NoRenegotiation = 100,
		UnrecognizedName = 112
	}
	
	/// <summary>
	/// Receives the log, the numeric session object id and the exception; the meaning of the bool
	/// result is decided by whatever invokes the callback.
	/// </summary>
	internal delegate bool UnhandledErrorCallback(sylzb log, int sessionObjectId, global::System.Exception error);
	
	internal interface IWriteSequence
	{
		ulong WriteSequence { get; }
		
	}
	
	/// <summary>
	/// TLS record content type bytes 20 to 23; 0 has no member, so default(ContentType) is not a
	/// valid content type.
	/// </summary>
	internal enum ContentType : byte
	{
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23
	}
	
	/// <summary>
	/// Reports errors two ways, through the ErrorOccurred event and the LastError property,
	/// alongside lifecycle members Start, Close, State and Completion.
	/// </summary>
	internal interface IConnection : hjbcc
	{
		int Id { get; }
		object Tag { get; set; }
		object SyncRoot { get; }
		global::System.Net.EndPoint LocalEndPoint { get; }
		string RemoteHost { get; }
		global::System.Net.EndPoint RemoteEndPoint { get; }
		global::Rebex.ILogWriter LogWriter { get; set; }
		IChannelInfo[] GetChannels();
		emrkg Start();
		emrkg Close();
		event global::System.EventHandler<ogkcf<global::System.Exception>> ErrorOccurred;
		ConnectionState State { get; }
		global::System.DateTime CreatedTime { get; }
		global::System.DateTime LastActivityTime { get; }
		emrkg Completion { get; }
		global::System.Exception LastError { get; }
		
	}
	
	/// <summary>
	/// Accept and CreateSession both take an existing IConnection, and GetAlgorithmProvider hands
	/// out the IAlgorithmProvider declared further down.
	/// </summary>
	internal interface IConnectionFactory
	{
		aluws<bomox> Accept(IConnection connection, bool immediate);
		IAlgorithmProvider GetAlgorithmProvider();
		wxofu CreateSession(IConnection connection, global::System.Net.EndPoint endPoint, string serverName, string clientName);
		
	}
	
	/// <summary>
	/// Values are TLS handshake type bytes. MessageHash (254) is the TLS 1.3 synthetic type that
	/// replaces the first ClientHello in the transcript after a HelloRetryRequest. Private1 to
	/// Private8 (111 to 118) are listed after 254 but fall between KeyUpdate and MessageHash
	/// numerically.
	/// </summary>
	internal enum HandshakeType : byte
	{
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
		Private1 = 111,
		Private2 = 112,
		Private3 = 113,
		Private4 = 114,
		Private5 = 115,
		Private6 = 116,
		Private7 = 117,
		Private8 = 118
	}
	
	/// <summary>
	/// ReadState reports the current HandshakeState and Negotiate yields the agreed TlsVersion
	/// values. SendRecords takes a rogir writer, the same type IRecordChannel.CreateWriter returns.
	/// </summary>
	internal interface IHandshakeDriver : hjbcc, global::System.IDisposable
	{
		emrkg Completion { get; }
		aluws<HandshakeState> ReadState();
		aluws<chvqv<global::Rebex.Net.TlsVersion>> Negotiate(yjhsk options);
		emrkg SendRecords(chvqv<IRecord> records, rogir writer);
		emrkg Finish();
		
	}
	
	/// <summary>
	/// ClientSide (1) and ServerSide (2) are the low bits. Tls12 is 0x10, and Tls12Mask 0x30 also
	/// covers the unnamed bit 0x20. Tls13 is 0x100, and Tls13Mask 0x300 also covers 0x200. For
	/// example, ServerSide | Tls13 is 258, and 258 &amp; Tls13Mask gives 256.
	/// </summary>
	[global::System.FlagsAttribute]
	internal enum RecordFlags : int
	{
		ClientSide = 1,
		ServerSide = 2,
		Tls12 = 16,
		Tls12Mask = 48,
		Tls13 = 256,
		Tls13Mask = 768
	}
	
	/// <summary>
	/// default(EndpointRole) is Client, so an unassigned field takes the client side.
	/// </summary>
	internal enum EndpointRole : int
	{
		Client = 0,
		Server = 1
	}
	
	/// <summary>
	/// Read (2) and Write (4) sit on separate bits and 1 is unused. Without FlagsAttribute, a
	/// combined value such as 6 formats as the number 6.
	/// </summary>
	internal enum WaitMode : int
	{
		None = 0,
		Read = 2,
		Write = 4
	}
	
	/// <summary>
	/// The ushort underlying type matches the two-byte TLS extension type field; for example,
	/// KeyShare 51 goes on the wire as 0x00 0x33.
	/// </summary>
	internal enum ExtensionType : ushort
	{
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
		KeyShare = 51
	}
	
	internal static class ExtendedDataModes
	{
		/// <summary>
		/// Queued is the mode named as default here.
		/// </summary>
		public const global::Rebex.Net.SshChannelExtendedDataMode DefaultMode = global::Rebex.Net.SshChannelExtendedDataMode.Queued;
		/// <summary>
		/// ORs Discarded with a raw value that has no named member, so the constant is a
		/// combination rather than one listed mode.
		/// </summary>
		public const global::Rebex.Net.SshChannelExtendedDataMode AlternateMode = global::Rebex.Net.SshChannelExtendedDataMode.Discarded | (global::Rebex.Net.SshChannelExtendedDataMode)40;
		
	}
	
	/// <summary>
	/// Both (3) equals Local | Remote numerically, although the type has no FlagsAttribute;
	/// default(MessageOrigin) is 0, which names no member.
	/// </summary>
	internal enum MessageOrigin : byte
	{
		Local = 1,
		Remote = 2,
		Both = 3
	}
	
	/// <summary>
	/// CreateWriter produces the rogir type consumed by IHandshakeDriver.SendRecords, and
	/// ReceivedCount is exposed as eraim&lt;int&gt;.
	/// </summary>
	internal interface IRecordChannel : rmwcp
	{
		pmast Layer { get; }
		eraim<int> ReceivedCount { get; }
		emrkg Flush();
		void Reset();
		rogir CreateWriter();
		
	}
	
	[global::System.FlagsAttribute]
	internal enum SelectModes : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Error = 4
	}
	
	internal enum CompressionMethod : byte
	{
		Null = 0
	}
	
	/// <summary>
	/// IRecordCipher.SetSequence takes this type, so a cipher receives its read sequence through
	/// another object.
	/// </summary>
	internal interface IReadSequence
	{
		ulong ReadSequence { get; }
		
	}
	
	/// <summary>
	/// Each product comes in two forms: one taking tikbh options and a Default variant without
	/// them. Both forms are built from a StandardCipherSuite and an svpfk secret.
	/// </summary>
	internal interface IHkdfProvider : smzmf, global::System.IDisposable
	{
		txemp CreateTrafficSecretHkdf(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret, tikbh options);
		txemp CreateDefaultTrafficSecretHkdf(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret);
		utjjv CreateIntermediateHkdf(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret, tikbh options);
		utjjv CreateDefaultIntermediateHkdf(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret);
		
	}
	
	/// <summary>
	/// Plain numbered codes from 0 to 39 whose names carry no further meaning; default(StatusCode)
	/// is Status0.
	/// </summary>
	internal enum StatusCode : int
	{
		Status0 = 0,
		Status1 = 1,
		Status2 = 2,
		Status3 = 3,
		Status4 = 4,
		Status5 = 5,
		Status6 = 6,
		Status7 = 7,
		Status8 = 8,
		Status9 = 9,
		Status10 = 10,
		Status11 = 11,
		Status12 = 12,
		Status13 = 13,
		Status14 = 14,
		Status15 = 15,
		Status16 = 16,
		Status17 = 17,
		Status18 = 18,
		Status19 = 19,
		Status20 = 20,
		Status21 = 21,
		Status22 = 22,
		Status23 = 23,
		Status24 = 24,
		Status25 = 25,
		Status26 = 26,
		Status27 = 27,
		Status28 = 28,
		Status29 = 29,
		Status30 = 30,
		Status31 = 31,
		Status32 = 32,
		Status33 = 33,
		Status34 = 34,
		Status35 = 35,
		Status36 = 36,
		Status37 = 37,
		Status38 = 38,
		Status39 = 39
	}
	
	internal interface IHandshakeMessageBuilder
	{
		chvqv<xobcl> CreateMessages(zrluy<byte> data, wqtcf version, guoyq<utjjv> hkdf, umqky options);
		/// <summary>
		/// Takes the same inputs as CreateMessages plus a wvnvf transcript.
		/// </summary>
		chvqv<xobcl> CreateMessagesWithTranscript(zrluy<byte> data, wqtcf version, wvnvf transcript, guoyq<utjjv> hkdf, umqky options);
		
	}
	
	/// <summary>
	/// This is the element type of the array returned by IConnection.GetChannels; its byte counters
	/// are long.
	/// </summary>
	internal interface IChannelInfo : wtayd
	{
		string Type { get; }
		global::System.DateTime OpenedTime { get; }
		long BytesSent { get; }
		long BytesReceived { get; }
		pzqmv Status { get; }
		
	}
	
	/// <summary>
	/// Has the same shape as Func&lt;TInput, TResult&gt; but is a distinct delegate type, so the
	/// two do not convert into each other implicitly.
	/// </summary>
	internal delegate TResult Transformer<TInput, TResult>(TInput input);
	
	internal interface IRecord : rmwcp
	{
		txmdd Kind { get; }
		wqtcf Version { get; }
		rhuvb Protection { get; }
		bool IsEncrypted { get; }
		zrluy<byte> Payload { get; }
		/// <summary>
		/// Messages is a mutable List, so any holder of the record can add or remove entries.
		/// </summary>
		global::System.Collections.Generic.List<alnhy> Messages { get; }
		
	}
	
	/// <summary>
	/// Values are distinct bits, but the type has no FlagsAttribute, so Read | Write yields 3 and
	/// ToString prints it as the number 3.
	/// </summary>
	internal enum PendingOperation : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Close = 4
	}
	
	/// <summary>
	/// States run from Created (0) to Failed (5) in listed order; default(ConnectionState) is
	/// Created.
	/// </summary>
	internal enum ConnectionState : int
	{
		Created = 0,
		Connecting = 1,
		Connected = 2,
		Closing = 3,
		Closed = 4,
		Failed = 5
	}
	
	internal interface IAlgorithmProvider
	{
		bool IsFipsOnly { get; }
		string[] GetAliases(string name);
		global::Rebex.Security.Cryptography.HashingAlgorithm CreateHash(string name);
		/// <summary>
		/// Uses a bool result with an out parameter, so parameters is only meaningful when the call
		/// returns true.
		/// </summary>
		bool TryGetDiffieHellmanGroup(int keySize, out global::Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
		int[] GetGroupSizes();
		string[] GetKeyExchangeAlgorithms();
		nlnbj CreateKeyExchange(string name);
		string[] GetHostKeyAlgorithms(string name);
		mdyix CreateCipher(string name, bool encrypt);
		string[] GetCipherAliases(string name);
		xqzdb CreateMac(string name);
		string[] GetCiphers();
		/// <summary>
		/// Nullable result, so callers must handle null for a name that has no size.
		/// </summary>
		global::System.Nullable<int> GetKeySize(string name);
		string[] GetMacs();
		
	}
	
	/// <summary>
	/// ITicketCache already inherits ITicketIssuer, so naming ITicketIssuer again adds no members;
	/// Tickets is keyed by Guid.
	/// </summary>
	internal interface ISessionTicketStore : ITicketCache, ITicketIssuer, global::System.IDisposable, plgzy
	{
		ruuuf<global::System.Guid, fwtbz> Tickets { get; }
		
	}
	
	/// <summary>
	/// The ushort values are the two-byte TLS SignatureScheme codes. The older codes put the hash
	/// in the high byte and the algorithm in the low byte: RsaPkcs1Sha256 is 1025 (0x0401), and
	/// EcdsaSecp256r1Sha256 is 1027 (0x0403). The 0x08xx codes, such as Ed25519 at 2055 (0x0807),
	/// are whole identifiers. None is 0, the default.
	/// </summary>
	internal enum SignatureScheme : ushort
	{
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
		EcdsaBrainpoolP512r1Sha512 = 2076
	}
	
	internal static class AgentProtocol
	{
		public const byte AgentFailure = 5;
		public const byte AgentSuccess = 6;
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
		public const int ConstrainLifetime = 1;
		public const int LengthFieldSize = 4;
		public const int SignatureFlagsSize = 4;
		/// <summary>
		/// 65540 equals 65536 plus LengthFieldSize (4).
		/// </summary>
		public const int MaxMessageSize = 65540;
		
	}
	
	/// <summary>
	/// SelectTickets receives fwtbz items but returns a bqgrh of a different element type, vxqmv.
	/// </summary>
	internal interface ITicketIssuer : global::System.IDisposable
	{
		fwtbz CreateTicket(qbuad request, dxuyc keySchedule, nltvm parameters);
		bqgrh<vxqmv> SelectTickets(bqgrh<fwtbz> tickets, zrluy<byte> transcript, esbsj options);
		
	}
	
	/// <summary>
	/// Builds an nflaq either from a rwwlb group with an optional key or from a received wfurv key
	/// share; IsSupported takes the same group type as CreateFromGroup.
	/// </summary>
	internal interface IKeyShareFactory : global::System.IDisposable
	{
		nflaq CreateFromGroup(ochsr context, rwwlb group, guoyq<global::Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> key);
		nflaq CreateFromKeyShare(ochsr context, wfurv keyShare);
		bool IsSupported(rwwlb group);
		
	}
	
	/// <summary>
	/// TLS supported-group codes 23 to 29, stored as int even though every value fits in a ushort.
	/// </summary>
	internal enum NamedGroup : int
	{
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		BrainpoolP256r1 = 26,
		BrainpoolP384r1 = 27,
		BrainpoolP512r1 = 28,
		X25519 = 29
	}
	
	/// <summary>
	/// Has seventeen HandleMessage methods, each taking a different message type and all returning
	/// chvqv&lt;alnhy&gt;. History and Previous link a handler to earlier ones.
	/// IHandshakeStateFactory.Transition produces the next handler from the current one.
	/// </summary>
	internal interface IHandshakeStateHandler : global::System.IDisposable
	{
		ochsr Context { get; }
		HandshakeState State { get; }
		long Id { get; }
		global::System.Collections.Generic.IEnumerable<IHandshakeStateHandler> History { get; }
		guoyq<IHandshakeStateHandler> Previous { get; }
		global::System.Collections.Generic.IEnumerable<hawfp> ReceivedMessages { get; }
		guoyq<dxuyc> KeySchedule { get; }
		chvqv<alnhy> HandleMessage1(gijry message);
		chvqv<alnhy> HandleMessage2(msnyn message);
		chvqv<alnhy> HandleMessage3(brqvv message);
		chvqv<alnhy> HandleMessage4(hwizw message);
		chvqv<alnhy> HandleMessage5(fyizc message);
		chvqv<alnhy> HandleMessage6(nnlmg message);
		chvqv<alnhy> HandleMessage7(stptp message);
		chvqv<alnhy> HandleMessage8(kgxkk message);
		chvqv<alnhy> HandleMessage9(fyots message);
		chvqv<alnhy> HandleMessage10(ypcut message);
		chvqv<alnhy> HandleMessage11(eruit message);
		chvqv<alnhy> HandleMessage12(mknkt message);
		chvqv<alnhy> HandleMessage13(zvrcc message);
		chvqv<alnhy> HandleMessage14(hbegj message);
		chvqv<alnhy> HandleMessage15(tprdw message);
		chvqv<alnhy> HandleMessage16(heylk message);
		chvqv<alnhy> HandleMessage17(vscty message);
		guoyq<dxuyc> GetKeySchedule(global::Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
		guoyq<dxuyc> FindKeySchedule(global::Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
		void Abort();
		
	}
	
	internal interface IRecordFragment : rmwcp
	{
		vlyrw Kind { get; }
		int Length { get; }
		
	}
	
	/// <summary>
	/// Mirrors IRecordProtectionFactory but is keyed by a ctcie secret rather than an svpfk secret,
	/// and CreateProtector returns vehsv rather than zgwbw; the two factories are separate types.
	/// </summary>
	internal interface ICipherFactory : smzmf, global::System.IDisposable
	{
		vehsv CreateProtector(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ctcie secret, tikbh options);
		vehsv CreateDefaultProtector(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ctcie secret);
		cktpu CreateCipher(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ctcie secret, tikbh options);
		cktpu CreateDefaultCipher(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ctcie secret);
		
	}
	
	/// <summary>
	/// Numbering starts at 1, so default(ReasonCode) is 0, a value with no member, and
	/// Enum.IsDefined returns false for an unset field.
	/// </summary>
	internal enum ReasonCode : int
	{
		Reason1 = 1,
		Reason2 = 2,
		Reason3 = 3,
		Reason4 = 4,
		Reason5 = 5,
		Reason6 = 6,
		Reason7 = 7,
		Reason8 = 8,
		Reason9 = 9,
		Reason10 = 10,
		Reason11 = 11,
		Reason12 = 12,
		Reason13 = 13,
		Reason14 = 14,
		Reason15 = 15
	}
	
	internal interface IRandomSource : global::System.IDisposable
	{
		zrluy<byte> GetBytes(int count);
		uint NextValue();
		uint NextValueBelow(uint maxValue);
		
	}
	
	/// <summary>
	/// ALPN identifiers are matched on their exact bytes, so case and punctuation, such as the
	/// slash in http/1.1, must stay as written.
	/// </summary>
	internal static class AlpnProtocols
	{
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
	/// default(VerificationResult) is Unknown, so a result that was never set reads as neither
	/// accepted nor rejected.
	/// </summary>
	internal enum VerificationResult : int
	{
		Unknown = 0,
		Accepted = 1,
		Rejected = 2
	}
	
	/// <summary>
	/// Several names share a number because SSH reuses message numbers per key-exchange and
	/// authentication method: KexDhInit, KexDhGexRequestOld, KexEcdhInit and KexGssInit are all 30,
	/// and three names share 60. A received value can only be read once the active method is known.
	/// ToString on a shared value returns one of the names without a guaranteed choice, and a
	/// switch cannot list two names with one value.
	/// </summary>
	internal enum SshMessageType : int
	{
		Disconnect = 1,
		Ignore = 2,
		Unimplemented = 3,
		Debug = 4,
		ServiceRequest = 5,
		ServiceAccept = 6,
		ExtInfo = 7,
		KexInit = 20,
		NewKeys = 21,
		KexDhInit = 30,
		KexDhReply = 31,
		KexDhGexRequestOld = 30,
		KexDhGexGroup = 31,
		KexDhGexInit = 32,
		KexDhGexReply = 33,
		KexDhGexRequest = 34,
		KexEcdhInit = 30,
		KexEcdhReply = 31,
		KexGssInit = 30,
		KexGssContinue = 31,
		KexGssComplete = 32,
		KexGssHostKey = 33,
		KexGssError = 34,
		KexGssGroupRequest = 40,
		KexGssGroup = 41,
		UserAuthRequest = 50,
		UserAuthFailure = 51,
		UserAuthSuccess = 52,
		UserAuthBanner = 53,
		UserAuthPublicKeyOk = 60,
		UserAuthPasswordChangeRequest = 60,
		UserAuthInfoRequest = 60,
		UserAuthInfoResponse = 61,
		GlobalRequest = 80,
		RequestSuccess = 81,
		RequestFailure = 82,
		ChannelOpen = 90,
		ChannelOpenConfirmation = 91,
		ChannelOpenFailure = 92,
		ChannelWindowAdjust = 93,
		ChannelData = 94,
		ChannelExtendedData = 95,
		ChannelEof = 96,
		ChannelClose = 97,
		ChannelRequest = 98,
		ChannelSuccess = 99,
		ChannelFailure = 100
	}
	
	internal interface ISignatureProvider : global::System.IDisposable
	{
		bool Verify(oleqs key, zrkxa hash, zrluy<byte> signature, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		zrluy<byte> Sign(oleqs key, zrkxa hash, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		
	}
	
	/// <summary>
	/// SetSequence attaches an IReadSequence source. Decrypt takes the header, input, output, nonce
	/// and tag as separate byte buffers and returns an int.
	/// </summary>
	internal interface IRecordCipher : tvrkt, global::System.IDisposable
	{
		void SetSequence(IReadSequence sequence);
		int Decrypt(zrluy<byte> header, zrluy<byte> input, zrluy<byte> output, zrluy<byte> nonce, zrluy<byte> tag);
		
	}
	
	internal interface IMessageDecoder
	{
		chvqv<yhapo> Decode(zrluy<byte> data, guoyq<isaxx> context, guoyq<cktpu> cipher, qwcsb options);
		
	}
	
	/// <summary>
	/// ArraySegment carries an offset and count with its array, so callers pass a window instead of
	/// separate offset and length arguments.
	/// </summary>
	internal interface ISecureStream : vuqsi, jwdme, global::System.IDisposable, hjbcc
	{
		emrkg Connect();
		aluws<int> Read(global::System.ArraySegment<byte> buffer);
		aluws<int> Write(global::System.ArraySegment<byte> buffer);
		emrkg Flush();
		aluws<chvqv<global::Rebex.Net.TlsVersion>> Negotiate();
		emrkg Shutdown();
		
	}
	
	internal enum ReadResult : int
	{
		None = 0,
		Partial = 1,
		Complete = 2
	}
	
	/// <summary>
	/// Values rise in listed order with 3 skipped, so a numeric comparison orders stages as listed;
	/// the default is None.
	/// </summary>
	internal enum ShutdownStage : int
	{
		None = 0,
		Requested = 1,
		Sending = 2,
		Sent = 4,
		Received = 5,
		Completed = 6
	}
	
	internal enum ProcessingMode : int
	{
		Normal = 0,
		Strict = 1
	}
	
	/// <summary>
	/// Handlers are created per role from an int id and a sylzb log, optionally with lilvf options.
	/// Transition and TransitionWithOptions take the current handler and a target HandshakeState.
	/// </summary>
	internal interface IHandshakeStateFactory : global::System.IDisposable
	{
		IHandshakeStateHandler CreateClientState(int id, sylzb log);
		IHandshakeStateHandler CreateServerState(int id, sylzb log);
		IHandshakeStateHandler CreateClientStateWithOptions(int id, lilvf options, sylzb log);
		IHandshakeStateHandler CreateServerStateWithOptions(int id, lilvf options, sylzb log);
		IHandshakeStateHandler Transition(IHandshakeStateHandler current, HandshakeState nextState);
		IHandshakeStateHandler TransitionWithOptions(IHandshakeStateHandler current, HandshakeState nextState, lilvf options);
		
	}
	
	/// <summary>
	/// Rent wraps zrluy&lt;byte&gt; data into a fogan and Return takes one back; IMessageParser's
	/// buffer methods accept the same fogan type.
	/// </summary>
	internal interface IBufferPool : global::System.IDisposable
	{
		void Return(fogan buffer);
		fogan Rent(zrluy<byte> data);
		
	}
	
	/// <summary>
	/// The bool result arrives through aluws rather than directly.
	/// </summary>
	internal delegate aluws<bool> PasswordAuthenticator(string username, string password);

	/// <summary>
	/// Only codes 1, 3 and 4 are named; 0 (the default) and 2 have no member.
	/// </summary>
	internal enum FragmentLengthCode : byte
	{
		Short = 1,
		Medium = 3,
		Long = 4
	}
	
	internal enum AcceptanceMode : int
	{
		Default = 0,
		Accept = 1,
		Reject = 2
	}
	
	/// <summary>
	/// Clone returns another IHashState, which is IDisposable itself and must be disposed
	/// separately from the original.
	/// </summary>
	internal interface IHashState : global::System.IDisposable
	{
		zrkxa InitialValue { get; }
		global::Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm { get; }
		yscaw Kind { get; }
		void Update(zrluy<byte> data);
		zrkxa CurrentValue { get; }
		IHashState Clone();
		
	}
	
	internal interface IMessageParser
	{
		/// <summary>
		/// The constraint limits TMessage to hawfp or its subtypes, so a wrong target type fails at
		/// compile time.
		/// </summary>
		ovpmr<TMessage> ParseAs<TMessage>(zrluy<byte> data) where TMessage : hawfp;
		ovpmr<hawfp> Parse(zrluy<byte> data);
		ovpmr<hawfp> ParseWithOptions(zrluy<byte> data, jwndr options);
		ovpmr<hawfp> ParseBuffer(fogan buffer, jwndr options);
		ovpmr<TMessage> ParseBufferAs<TMessage>(fogan buffer, jwndr options) where TMessage : hawfp;
		ovpmr<hawfp> ParseRecord(zrluy<byte> data);
		ovpmr<hawfp> ParseRecordBuffer(fogan buffer);
		hawfp ReadMessage(fogan buffer, jwndr options);
		
	}
	
	[global::System.FlagsAttribute]
	internal enum TicketFlags : int
	{
		None = 0,
		Persistent = 1
	}
	
	/// <summary>
	/// Has the same member signatures as ISignatureProvider but is a separate type, so an object
	/// serves both only if it implements both.
	/// </summary>
	internal interface ILegacySignatureProvider : global::System.IDisposable
	{
		bool Verify(oleqs key, zrkxa hash, zrluy<byte> signature, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		zrluy<byte> Sign(oleqs key, zrkxa hash, global::Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		
	}
	
	internal interface IRecordProtectionFactory : smzmf, global::System.IDisposable
	{
		zgwbw CreateProtector(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret, tikbh options);
		zgwbw CreateDefaultProtector(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret);
		/// <summary>
		/// Returns the same cktpu type that ICipherFactory.CreateCipher returns and
		/// IMessageDecoder.Decode accepts, but from an svpfk secret.
		/// </summary>
		cktpu CreateCipher(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret, tikbh options);
		cktpu CreateDefaultCipher(global::Rebex.Net.Tls13.StandardCipherSuite cipherSuite, svpfk secret);
		
	}
	
	internal interface ITicketCache : ITicketIssuer, global::System.IDisposable
	{
		fwtbz Store(nltvm parameters, dxuyc keySchedule);
		fwtbz StoreWithFlags(nltvm parameters, dxuyc keySchedule, TicketFlags flags);
		guoyq<fwtbz> Find(zrluy<byte> identity);
		guoyq<fwtbz> Take(zrluy<byte> identity);
		
	}
	
	/// <summary>
	/// Listed out of numeric order; RenegotiationInfo 65281 is 0xFF01. Codes such as
	/// SupportedGroups 10 and SupportedVersions 43 equal ExtensionType members, but the enums are
	/// distinct types and need a cast to compare.
	/// </summary>
	internal enum LegacyExtensionType : int
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
		SupportedVersions = 43
	}
	
	internal interface ICertificateValidationHost
	{
		/// <summary>
		/// HasValidator is a separate member from RaiseValidation, so callers can test it before
		/// raising.
		/// </summary>
		bool HasValidator { get; }
		void RaiseValidation(global::Rebex.Net.SslCertificateValidationEventArgs args);
		global::Rebex.Net.SslSettings Settings { get; }
		
	}
	
	
}
