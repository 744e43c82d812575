/*
 * Declares the internal contracts and constant sets shared by the library's TLS, SSH and server
 * code. These are interfaces for sockets, sessions, channels, ciphers, transcript hashes and
 * parsers, enums holding protocol codes, and static classes of named constants. No member here has
 * a body, so all behaviour lives in implementing types. These declarations fix each call's shape,
 * which types can be passed where, and the numbers behind each enum member. Several interfaces
 * extend others, such as the async TLS socket over the sync one and the TLS 1.3 ciphers over the
 * traffic-key contract, so an implementation must also supply every inherited member.
 */
namespace Rebex.Networking {
    /// <summary>
    /// Socket-shaped contract for a TLS connection. It mirrors the member set of
    /// System.Net.Sockets.Socket (Send and Receive overloads, Poll, Shutdown, Close, Begin/End
    /// pairs) and adds the negotiated TLS state: session, cipher, certificates, compression, ALPN
    /// result and role. Connect and Negotiate are separate members, so opening the transport and
    /// securing it are distinct steps the caller orders. Unsecure and Renegotiate act on the secure
    /// layer after that.
    /// </summary>
    internal interface ITlsSocketCore : nlhfr, System.IDisposable, yrtwy {
        System.Net.Sockets.Socket UnderlyingSocket {
            get;
        }
        int Timeout {
            get;
            set;
        }
        int ReceiveBufferSize {
            get;
            set;
        }
        int SendBufferSize {
            get;
            set;
        }
        System.Net.EndPoint RemoteEndPoint {
            get;
        }
        System.Net.EndPoint LocalEndPoint {
            get;
        }
        Rebex.Net.SocketInformation Information {
            get;
        }
        bool Connected {
            get;
        }
        int Available {
            get;
        }
        string ServerName {
            get;
        }
        Rebex.Net.TlsSession Session {
            get;
        }
        Rebex.Net.TlsCipher Cipher {
            get;
        }
        /// <summary>
        /// Returns channel-binding bytes as a plain array; the count and content depend on the
        /// implementation.
        /// </summary>
        byte[] GetChannelBinding();
        string ApplicationProtocol {
            get;
        }
        /// <summary>
        /// Unlike most members here, this returns the versions through the cjnxc wrapper rather
        /// than a bare value; IAsyncTlsSocketCore adds a Task-returning form of the same call.
        /// </summary>
        cjnxc<Rebex.Net.TlsVersion> GetSupportedVersions();
        Rebex.Security.Certificates.CertificateChain ServerCertificate {
            get;
        }
        Rebex.Security.Certificates.CertificateChain ClientCertificate {
            get;
        }
        bool IsSecure {
            get;
        }
        /// <summary>
        /// Entity reports which end of the connection this socket plays, using the public
        /// TlsConnectionEnd type.
        /// </summary>
        Rebex.Net.TlsConnectionEnd Entity {
            get;
        }
        Rebex.Net.TlsCompressionMethod Compression {
            get;
        }
        /// <summary>
        /// Parameters is settable, unlike the negotiated results above it, which are read-only.
        /// </summary>
        Rebex.Net.TlsParameters Parameters {
            get;
            set;
        }
        Rebex.ILogWriter LogWriter {
            get;
            set;
        }
        Rebex.Net.ISocketFactory Factory {
            get;
        }
        Rebex.Net.SocketState GetConnectionState();
        /// <summary>
        /// The wait is given in microseconds, as the parameter name says, with a SocketSelectMode
        /// choosing what to wait for, matching the shape of Socket.Poll.
        /// </summary>
        bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode);
        int Send(byte[] buffer);
        int Send(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
        int Send(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
        int Send(byte[] buffer, int offset, int size);
        /// <summary>
        /// The ArraySegment overloads carry offset and count inside the segment instead of as
        /// separate arguments.
        /// </summary>
        int Send(System.ArraySegment<byte> buffer);
        int Receive(byte[] buffer);
        int Receive(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
        int Receive(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
        int Receive(byte[] buffer, int offset, int size);
        int Receive(System.ArraySegment<byte> buffer);
        /// <summary>
        /// Negotiate has a Begin/End form further down and a Task form on IAsyncTlsSocketCore; all
        /// three are declared as separate members an implementation must supply.
        /// </summary>
        void Negotiate();
        void Renegotiate();
        void Unsecure();
        void Connect(System.Net.EndPoint remoteEP);
        /// <summary>
        /// The host-name form takes a name and port instead of a resolved EndPoint; TargetHost and
        /// ServerName below expose names separately.
        /// </summary>
        void Connect(string serverName, int serverPort);
        /// <summary>
        /// Begin/End members follow the .NET asynchronous programming model: each BeginX returns an
        /// IAsyncResult that is passed to the matching EndX to finish the call.
        /// </summary>
        System.IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state);
        System.IAsyncResult BeginConnect(string serverName, int serverPort, System.AsyncCallback callback, object state);
        void EndConnect(System.IAsyncResult asyncResult);
        /// <summary>
        /// The full four-argument Send and Receive sit next to their Begin/End counterparts; the
        /// shorter overloads above take subsets of these arguments.
        /// </summary>
        int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        System.IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);
        int EndSend(System.IAsyncResult asyncResult);
        int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        System.IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);
        int EndReceive(System.IAsyncResult asyncResult);
        System.IAsyncResult BeginNegotiate(System.AsyncCallback callback, object state);
        void EndNegotiate(System.IAsyncResult asyncResult);
        /// <summary>
        /// Shutdown takes SocketShutdown.Receive, Send or Both, as on Socket; Close and
        /// IDisposable.Dispose are both declared, so both must be implemented.
        /// </summary>
        void Shutdown(System.Net.Sockets.SocketShutdown how);
        void Close();
        /// <summary>
        /// TargetHost has a setter while ServerName above is read-only, so the two are independent
        /// members.
        /// </summary>
        string TargetHost {
            get;
            set;
        }

    }
    /// <summary>
    /// One server-side session: identity (Id, Name, endpoints, CreatedAt), lifecycle (StartAsync,
    /// CloseAsync, State) and the channels it hosts. Completion is a Task and Fault an Exception,
    /// so a caller can await the session's end and read the stored exception as well as subscribing
    /// to Error. Tag is a settable object slot and Owner a read-only one.
    /// </summary>
    internal interface IServerSession : yrtwy {
        int Id {
            get;
        }
        object Tag {
            get;
            set;
        }
        object Owner {
            get;
        }
        System.Net.EndPoint RemoteEndPoint {
            get;
        }
        string Name {
            get;
        }
        System.Net.EndPoint LocalEndPoint {
            get;
        }
        Rebex.ILogWriter LogWriter {
            get;
            set;
        }
        /// <summary>
        /// Returns an array typed as ISessionChannel, each of which also exposes the IChannelStream
        /// members.
        /// </summary>
        ISessionChannel[] GetChannels();
        System.Threading.Tasks.Task StartAsync();
        System.Threading.Tasks.Task CloseAsync();
        event System.EventHandler<tysva<System.Exception>> Error;
        SessionState State {
            get;
        }
        /// <summary>
        /// CreatedAt and LastActivity are plain DateTime values; their kind (UTC or local) is set
        /// by the implementation.
        /// </summary>
        System.DateTime CreatedAt {
            get;
        }
        System.DateTime LastActivity {
            get;
        }
        System.Threading.Tasks.Task Completion {
            get;
        }
        System.Exception Fault {
            get;
        }

    }
    /// <summary>
    /// Random-byte source returning bytes in the lqewi wrapper and 32-bit unsigned values, with an
    /// overload bounded by maxValue; it is IDisposable, so its owner must dispose it.
    /// </summary>
    internal interface IRandomSource : System.IDisposable {
        lqewi<byte> GetBytes(int count);
        uint NextUInt32();
        uint NextUInt32(uint maxValue);
    }
    /// <summary>
    /// Exposes both a Rebex ISocket and a raw .NET Socket, each wrapped in ctiwg.
    /// </summary>
    internal interface ISocketProvider {
        ctiwg<Rebex.Net.ISocket> WrappedSocket {
            get;
        }
        ctiwg<System.Net.Sockets.Socket> RawSocket {
            get;
        }

    }
    /// <summary>
    /// Async SSH transport contract: StartAsync with settings, AuthenticateAsync with credentials,
    /// RequestServiceAsync, command execution and raw packet send and receive. ExecuteAsync returns
    /// an int result; its second overload adds a flushOutput flag, so the first is the form without
    /// it.
    /// </summary>
    internal interface ISshTransport : xvjbg, jrqro, coinl, System.IDisposable, yrtwy, mwqly, vubff {
        System.Threading.Tasks.Task StartAsync(bztko settings);
        System.Threading.Tasks.Task AuthenticateAsync(wjaar credentials);
        System.Threading.Tasks.Task RequestServiceAsync(umdpk request);
        System.Threading.Tasks.Task<int> ExecuteAsync(djigx request, ctiwg<gmheu> input, ctiwg<gmheu> output);
        System.Threading.Tasks.Task<int> ExecuteAsync(djigx request, ctiwg<gmheu> input, ctiwg<gmheu> output, bool flushOutput);
        System.Threading.Tasks.Task<bcfcl> ReceivePacketAsync();
        System.Threading.Tasks.Task SendPacketAsync(ctiwg<gmheu> packet);
    }
    /// <summary>
    /// Agent channel with explicit Open and Close around Write and Read, both of which return an
    /// int count. Open takes the agent type and a timeout.
    /// </summary>
    internal interface IAuthenticationAgentChannel : System.IDisposable {
        void Open(Rebex.Net.SshAuthenticationAgentType agentType, int timeout);
        void Close();
        int Write(lqewi<byte> data);
        int Read(lqewi<byte> buffer);
    }
    /// <summary>
    /// SSH message numbers stored in one byte. Several names share a value because SSH reuses
    /// numbers inside method-specific ranges: 30 to 49 belong to the negotiated key exchange, and
    /// 60 to 79 to the current authentication method. C# allows duplicate enum values, but
    /// Enum.ToString or GetName on such a value returns only one of its names, and a switch cannot
    /// have case labels for two names with the same value.
    /// </summary>
    internal enum SshMessageId : byte {
        Disconnect = 1,
        Ignore = 2,
        Unimplemented = 3,
        Debug = 4,
        ServiceRequest = 5,
        ServiceAccept = 6,
        ExtensionInfo = 7,
        KexInit = 20,
        NewKeys = 21,
        KexDhInit = 30,
        KexDhReply = 31,
        /// <summary>
        /// The group-exchange request has two numbers: 30 here and 34 below, so which name applies
        /// depends on the message variant in use.
        /// </summary>
        KexDhGexRequestOld = 30,
        KexDhGexGroup = 31,
        KexDhGexInit = 32,
        KexDhGexReply = 33,
        KexDhGexRequest = 34,
        KexEcdhInit = 30,
        KexEcdhReply = 31,
        KexHybridInit = 30,
        KexHybridReply = 31,
        /// <summary>
        /// Values 50 to 53 are shared by every authentication method, unlike the 60-range codes
        /// that follow.
        /// </summary>
        UserAuthRequest = 50,
        UserAuthFailure = 51,
        UserAuthSuccess = 52,
        UserAuthBanner = 53,
        /// <summary>
        /// Value 60 carries four names here, so code reading a 60 must know which authentication
        /// method is active to choose the meaning.
        /// </summary>
        UserAuthPublicKeyOk = 60,
        UserAuthPasswordChangeRequest = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse = 61,
        UserAuthGssapiResponse = 60,
        UserAuthGssapiToken = 61,
        UserAuthGssapiExchangeComplete = 63,
        UserAuthGssapiError = 64,
        UserAuthGssapiErrorToken = 65,
        UserAuthGssapiMic = 66,
        /// <summary>
        /// Values 80 to 100 cover global requests and channel traffic; they have one name each.
        /// </summary>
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
        ChannelFailure = 100,
    }
    /// <summary>
    /// Off is 0, so an unset field of this type reads as Off.
    /// </summary>
    internal enum ToggleState : byte {
        Off = 0,
        On = 1,
    }
    /// <summary>
    /// Worker contract with RunAsync taking an untyped state object and a separate StopAsync.
    /// </summary>
    internal interface IAsyncWorker {
        System.Threading.Tasks.Task RunAsync(object state);
        System.Threading.Tasks.Task StopAsync();
    }
    /// <summary>
    /// Flags enum: test Urgent with a bitwise AND or HasFlag, since later bits may be combined with
    /// it; None, 0, is the default.
    /// </summary>
    [System.Flags]
    internal enum PacketOptions : int {
        None = 0,
        Urgent = 1,
    }
    /// <summary>
    /// Values increase from None (0, the default) to Closed (5) in the order the names list.
    /// </summary>
    internal enum ConnectionPhase : int {
        None = 0,
        Connecting = 1,
        Negotiating = 2,
        Authenticating = 3,
        Established = 4,
        Closed = 5,
    }
    /// <summary>
    /// The two Decode overloads differ only in an explicit TlsProtocolVersion argument.
    /// </summary>
    internal interface IRecordDecoder {
        cjnxc<qptez> Decode(lqewi<byte> data, TlsContentType contentType, ctiwg<ajhki> protection, yhwkk context);
        cjnxc<qptez> Decode(lqewi<byte> data, TlsContentType contentType, TlsProtocolVersion version, ctiwg<ajhki> protection, yhwkk context);
    }
    /// <summary>
    /// Null, 0, is the only member, which is the TLS code for no compression.
    /// </summary>
    internal enum TlsCompression : byte {
        Null = 0,
    }
    /// <summary>
    /// Produces a kxfpo transport from a channel, a buffer size, settings and options.
    /// </summary>
    internal interface ITransportFactory : yrtwy {
        kxfpo CreateTransport(xvjbg channel, int bufferSize, mldsi settings, whxtd options);
    }
    /// <summary>
    /// Bundles an algorithm with its key and IV bytes and can create a cipher object; it is
    /// IDisposable, so the owner disposes it.
    /// </summary>
    internal interface ITrafficKeys : System.IDisposable {
        piuaa Algorithm {
            get;
        }
        knhvf CreateCipher();
        lqewi<byte> Key {
            get;
        }
        lqewi<byte> Iv {
            get;
        }

    }
    /// <summary>
    /// Per-suite factory for AEAD, key schedule, transcript and algorithm objects. IsSupported lets
    /// a caller check a suite first, and GetCipherSuites lists the suites offered.
    /// </summary>
    internal interface ICipherSuiteProvider : System.IDisposable {
        pglli CreateAead(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        ljcuj CreateKeySchedule(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        fzphx CreateTranscript(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        piuaa GetAlgorithm(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        lqewi<Rebex.Net.Tls13.StandardCipherSuite> GetCipherSuites();
    }
    /// <summary>
    /// Extends zdacl, so an ISequenceCounter can also be passed where
    /// IDecryptingCipher.AttachCounter expects a zdacl. NextSequenceNumber returns a 64-bit
    /// unsigned number.
    /// </summary>
    internal interface ISequenceCounter : zdacl {
        ulong NextSequenceNumber();
    }
    /// <summary>
    /// Both is 3, equal to Inbound (1) OR Outbound (2), although the enum has no Flags attribute,
    /// so ToString of 3 prints "Both".
    /// </summary>
    internal enum TransferDirection : int {
        None = 0,
        Inbound = 1,
        Outbound = 2,
        Both = 3,
    }
    /// <summary>
    /// Protect receives its sequence counter as an argument rather than storing one.
    /// </summary>
    internal interface IRecordProtector {
        cjnxc<atswg> Protect(lqewi<byte> data, ctiwg<bbuan> cipher, ctiwg<xutyl> protection, ISequenceCounter counter);
    }
    /// <summary>
    /// Unknown is 0, so an unset result reads as Unknown, not Valid or Invalid.
    /// </summary>
    internal enum ValidationResult : int {
        Unknown = 0,
        Valid = 1,
        Invalid = 2,
    }
    /// <summary>
    /// Each constant is one bit cast to SshOptions: 2097152 is 2 to the 21st and 4194304 is 2 to
    /// the 22nd, matching the numbers in the names.
    /// </summary>
    internal static class SshOptionsInternal {
        public const Rebex.Net.SshOptions Reserved21 = (Rebex.Net.SshOptions)2097152;
        public const Rebex.Net.SshOptions Reserved22 = (Rebex.Net.SshOptions)4194304;
    }
    /// <summary>
    /// Creates outbound or inbound key objects from a key size and settings, with optional dvdko
    /// parameters, and can combine an existing key with btsme material.
    /// </summary>
    internal interface IKeyMaterialFactory : System.IDisposable {
        uqfoq CreateOutbound(int keySize, mldsi settings);
        uqfoq CreateInbound(int keySize, mldsi settings);
        uqfoq CreateOutbound(int keySize, dvdko parameters, mldsi settings);
        uqfoq CreateInbound(int keySize, dvdko parameters, mldsi settings);
        uqfoq Combine(uqfoq key, btsme material);
        uqfoq Combine(uqfoq key, btsme material, dvdko parameters);
    }
    /// <summary>
    /// Connection callback taking the remote endpoint and a CancellationToken and returning ogxxy.
    /// </summary>
    internal delegate ogxxy ConnectCallback(System.Net.EndPoint remoteEndPoint, System.Threading.CancellationToken ct);
    /// <summary>
    /// Members carry the value of their suffix, 1 to 15. There is no zero member, so
    /// default(ProtocolCode) is 0 and has no name.
    /// </summary>
    internal enum ProtocolCode : int {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
    }
    /// <summary>
    /// NotReady is 0 and the default; Closed is 2.
    /// </summary>
    internal enum ReadinessState : int {
        NotReady = 0,
        Ready = 1,
        Closed = 2,
    }
    /// <summary>
    /// Sign and Verify share the key, data and hash-algorithm arguments; Verify returns bool.
    /// </summary>
    internal interface ISignatureProvider : System.IDisposable {
        bool Verify(ydbmq key, ojorn data, lqewi<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        lqewi<byte> Sign(ydbmq key, ojorn data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
    /// <summary>
    /// Running transcript hash: Update feeds bytes, Current and Snapshot expose results as ojorn,
    /// and Clone returns another ITranscriptHash.
    /// </summary>
    internal interface ITranscriptHash : System.IDisposable {
        ojorn Current {
            get;
        }
        Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm {
            get;
        }
        euyos Context {
            get;
        }
        void Update(lqewi<byte> data);
        ojorn Snapshot {
            get;
        }
        ITranscriptHash Clone();
    }
    /// <summary>
    /// Unknown is 0, so an unset value reads as Unknown rather than Yes or No.
    /// </summary>
    internal enum TriState : int {
        Unknown = 0,
        Yes = 1,
        No = 2,
    }
    /// <summary>
    /// Start is 0, the default; values rise to Connected, 3.
    /// </summary>
    internal enum HandshakeState : int {
        Start = 0,
        WaitServerHello = 1,
        WaitFinished = 2,
        Connected = 3,
    }
    /// <summary>
    /// Decrypt takes tag before output, while IEncryptingCipher.Encrypt takes output before tag, so
    /// the same arguments in the same order do not fit both calls.
    /// </summary>
    internal interface IDecryptingCipher : ITrafficKeys, System.IDisposable {
        int Decrypt(lqewi<byte> nonce, lqewi<byte> header, lqewi<byte> input, lqewi<byte> tag, lqewi<byte> output);
        void AttachCounter(zdacl counter);
    }
    /// <summary>
    /// CanTransition takes btsme states, while the two Validate methods take uqfoq, so the methods
    /// need different state objects.
    /// </summary>
    internal interface IHandshakeValidator {
        bool CanTransition(btsme from, btsme to, TlsHandshakeType messageType);
        bool ValidateTransition(uqfoq from, uqfoq to, TlsHandshakeType messageType);
        bool ValidateMessage(uqfoq from, uqfoq to, ecocr message);
    }
    /// <summary>
    /// Forty members, Step00 to Step39, each valued as its suffix; Step00 is 0 and the default.
    /// </summary>
    internal enum HandshakeStep : int {
        Step00 = 0,
        Step01 = 1,
        Step02 = 2,
        Step03 = 3,
        Step04 = 4,
        Step05 = 5,
        Step06 = 6,
        Step07 = 7,
        Step08 = 8,
        Step09 = 9,
        Step10 = 10,
        Step11 = 11,
        Step12 = 12,
        Step13 = 13,
        Step14 = 14,
        Step15 = 15,
        Step16 = 16,
        Step17 = 17,
        Step18 = 18,
        Step19 = 19,
        Step20 = 20,
        Step21 = 21,
        Step22 = 22,
        Step23 = 23,
        Step24 = 24,
        Step25 = 25,
        Step26 = 26,
        Step27 = 27,
        Step28 = 28,
        Step29 = 29,
        Step30 = 30,
        Step31 = 31,
        Step32 = 32,
        Step33 = 33,
        Step34 = 34,
        Step35 = 35,
        Step36 = 36,
        Step37 = 37,
        Step38 = 38,
        Step39 = 39,
    }
    /// <summary>
    /// Adds channel type, open time, byte counters and the handler to the IChannelStream members it
    /// inherits.
    /// </summary>
    internal interface ISessionChannel : IChannelStream {
        string ChannelType {
            get;
        }
        System.DateTime OpenedAt {
            get;
        }
        long BytesReceived {
            get;
        }
        long BytesSent {
            get;
        }
        IChannelHandler Handler {
            get;
        }

    }
    /// <summary>
    /// One-byte TLS alert codes. The values have gaps, so a byte received from a peer can be cast
    /// to this type without matching any name.
    /// </summary>
    internal enum TlsAlertDescription : byte {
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
    /// <summary>
    /// Encode has an overload without options for PacketOptions.None cases. Decode and DecodeRaw
    /// both return a ctiwg-wrapped result from raw bytes.
    /// </summary>
    internal interface IPacketCodec : atbdr, System.IDisposable {
        vtzos Encode(seciy packetType, gmheu payload);
        vtzos Encode(seciy packetType, gmheu payload, PacketOptions options);
        ctiwg<vtzos> Decode(lqewi<byte> data);
        ctiwg<vtzos> DecodeRaw(lqewi<byte> data);
    }
    /// <summary>
    /// Accepts a connected socket synchronously or as a Task and logs with a level, message and
    /// exception.
    /// </summary>
    internal interface IConnectionHandler {
        void Accept(System.Net.Sockets.Socket socket);
        System.Threading.Tasks.Task AcceptAsync(System.Net.Sockets.Socket socket);
        void Log(Rebex.LogLevel level, string message, System.Exception error);
    }
    /// <summary>
    /// Created is 0 and the default; Closed and Failed are separate end values.
    /// </summary>
    internal enum SessionState : int {
        Created = 0,
        Connecting = 1,
        Connected = 2,
        Closing = 3,
        Closed = 4,
        Failed = 5,
    }
    /// <summary>
    /// Turns an ecocr message into bytes.
    /// </summary>
    internal interface IMessageSerializer {
        lqewi<byte> Serialize(ecocr message);
    }
    /// <summary>
    /// Adds record-cipher and record-protection factories, each with and without an idsfr counter,
    /// to the cipher-suite members it inherits.
    /// </summary>
    internal interface IRecordCipherProvider : ICipherSuiteProvider, System.IDisposable {
        sheth CreateRecordCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, jvcxb secret, idsfr counter);
        sheth CreateRecordCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, jvcxb secret);
        xutyl CreateRecordProtection(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, jvcxb secret, idsfr counter);
        xutyl CreateRecordProtection(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, jvcxb secret);
    }
    /// <summary>
    /// Two-byte TLS version codes: 769 is 0x0301, 770 is 0x0302, 771 is 0x0303 and 772 is 0x0304.
    /// None, 0, is the default.
    /// </summary>
    internal enum TlsProtocolVersion : ushort {
        None = 0,
        Tls10 = 769,
        Tls11 = 770,
        Tls12 = 771,
        Tls13 = 772,
    }
    /// <summary>
    /// TLS 1.3 decryptor, set up through Initialize with an fbdgi context on top of
    /// IDecryptingCipher.
    /// </summary>
    internal interface ITls13Decryptor : IDecryptingCipher, ITrafficKeys, System.IDisposable {
        void Initialize(fbdgi context);
    }
    /// <summary>
    /// Adds ArraySegment-based ReceiveAsync and SendAsync returning ilgep&lt;int&gt; to the channel
    /// contracts it extends.
    /// </summary>
    internal interface IAsyncChannel : xvjbg, jrqro, coinl, System.IDisposable, yrtwy, mwqly {
        ilgep<int> ReceiveAsync(System.ArraySegment<byte> buffer);
        ilgep<int> SendAsync(System.ArraySegment<byte> buffer);
    }
    /// <summary>
    /// Encrypting counterpart of ITls13Decryptor, set up with the same fbdgi context type.
    /// </summary>
    internal interface ITls13Encryptor : IEncryptingCipher, ITrafficKeys, System.IDisposable {
        void Initialize(fbdgi context);
    }
    /// <summary>
    /// Creates TLS 1.3 encryptors and ajhki protection objects per suite from an ohqvr secret, each
    /// with and without a counter.
    /// </summary>
    internal interface ITls13CipherProvider : ICipherSuiteProvider, System.IDisposable {
        ITls13Encryptor CreateCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ohqvr secret, idsfr counter);
        ITls13Encryptor CreateCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ohqvr secret);
        ajhki CreateProtection(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ohqvr secret, idsfr counter);
        ajhki CreateProtection(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, ohqvr secret);
    }
    /// <summary>
    /// KeyName is a property, but the comment and the key itself come from methods.
    /// </summary>
    internal interface IPrivateKeySource {
        string KeyName {
            get;
        }
        string GetComment();
        global::Rebex.Net.SshPrivateKey GetPrivateKey();
    }
    /// <summary>
    /// None is 0 and the default, so an unset policy means no retry by name.
    /// </summary>
    internal enum RetryPolicy : int {
        None = 0,
        Once = 1,
        Always = 2,
    }
    /// <summary>
    /// Binary is 0, so an unset mode is Binary.
    /// </summary>
    internal enum TransferMode : int {
        Binary = 0,
        Text = 1,
    }
    /// <summary>
    /// None, 0, is the default; Local and Remote name the side that closed.
    /// </summary>
    internal enum CloseReason : int {
        None = 0,
        Local = 1,
        Remote = 2,
    }
    /// <summary>
    /// Two-byte TLS extension codes; the values have gaps, so unrecognised codes from a peer still
    /// fit the type without a name.
    /// </summary>
    internal enum TlsExtensionType : ushort {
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
    /// Two-byte TLS signature-scheme codes. For the older RSA and ECDSA schemes the high byte names
    /// the hash and the low byte the signature: RsaPkcs1Sha256 is 1025, or 0x0401, and
    /// EcdsaSecp256r1Sha256 is 1027, or 0x0403. Ed25519 is 2055, or 0x0807.
    /// </summary>
    internal enum TlsSignatureScheme : ushort {
        None = 0,
        RsaPkcs1Sha256 = 1025,
        RsaPkcs1Sha384 = 1281,
        RsaPkcs1Sha512 = 1537,
        EcdsaSecp256r1Sha256 = 1027,
        EcdsaSecp384r1Sha384 = 1283,
        EcdsaSecp521r1Sha512 = 1539,
        Ed25519 = 2055,
        Ed448 = 2056,
        MlDsa44 = 2308,
        MlDsa65 = 2309,
        MlDsa87 = 2310,
        RsaPkcs1Sha1 = 513,
        EcdsaSha1 = 515,
        DsaSha1 = 514,
    }
    /// <summary>
    /// TLS record content types 20 to 23; Invalid, 0, is the default and not one of them.
    /// </summary>
    internal enum TlsContentType : byte {
        Invalid = 0,
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }
    /// <summary>
    /// Typed constants made by casting plain numbers to SshChannelExtendedDataMode, so callers can
    /// use them where that enum is expected.
    /// </summary>
    internal static class ExtendedDataModes {
        public const Rebex.Net.SshChannelExtendedDataMode CustomModeA = (Rebex.Net.SshChannelExtendedDataMode)2;
        public const Rebex.Net.SshChannelExtendedDataMode CustomModeB = (Rebex.Net.SshChannelExtendedDataMode)42;
    }
    /// <summary>
    /// Buffered data view: GetBuffer returns an ahpbs&lt;byte&gt;, and IsEmpty, Length and
    /// IsCompleted report its state.
    /// </summary>
    internal interface IDataSource {
        ahpbs<byte> GetBuffer();
        bool IsEmpty {
            get;
        }
        long Length {
            get;
        }
        bool IsCompleted {
            get;
        }

    }
    /// <summary>
    /// Listener run by RunAsync under a CancellationToken, with a separate CloseAsync.
    /// </summary>
    internal interface IListener {
        zeotl Endpoint {
            get;
        }
        string Name {
            get;
        }
        System.Threading.Tasks.Task RunAsync(System.Threading.CancellationToken cancellationToken);
        System.Threading.Tasks.Task CloseAsync();
        Rebex.ILogWriter LogWriter {
            get;
            set;
        }

    }
    /// <summary>
    /// Check takes each chunk of bytes and returns bool; IsComplete is a separate query.
    /// </summary>
    internal interface IIntegrityCheck : System.IDisposable {
        bool Check(lqewi<byte> data);
        bool IsComplete();
    }
    /// <summary>
    /// Adds Task-based versions of negotiation, receive, send, shutdown, version query and
    /// renegotiation to the sync and Begin/End members of ITlsSocketCore.
    /// </summary>
    internal interface IAsyncTlsSocketCore : ITlsSocketCore, nlhfr, System.IDisposable, yrtwy {
        System.Threading.Tasks.Task NegotiateAsync();
        System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> buffer);
        System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> buffer);
        System.Threading.Tasks.Task ShutdownAsync();
        System.Threading.Tasks.Task<cjnxc<Rebex.Net.TlsVersion>> GetSupportedVersionsAsync();
        System.Threading.Tasks.Task RenegotiateAsync();
    }
    /// <summary>
    /// None is 0 and the default; Stateless and Stateful are 1 and 2.
    /// </summary>
    internal enum SessionTicketMode : byte {
        None = 0,
        Stateless = 1,
        Stateful = 2,
    }
    /// <summary>
    /// Builds an esjek verifier from a key, data and hash algorithm.
    /// </summary>
    internal interface IVerifierFactory : System.IDisposable {
        esjek CreateVerifier(ydbmq key, lqewi<byte> data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
    /// <summary>
    /// Handler for one channel: Initialize takes host, port and window size, AttachAsync connects
    /// it to an IChannelStream, and StartAsync, SendDataAsync, SendEofAsync and CloseAsync act on
    /// it. Opened and Closed are Tasks, so callers await them.
    /// </summary>
    internal interface IChannelHandler : yrtwy {
        string HostName {
            get;
        }
        int Port {
            get;
        }
        void Initialize(string hostName, int port, int windowSize);
        int ChannelId {
            get;
        }
        System.Type HandlerType {
            get;
        }
        System.Threading.Tasks.Task Opened {
            get;
        }
        System.Threading.Tasks.Task Closed {
            get;
        }
        System.Threading.Tasks.Task AttachAsync(IChannelStream stream, string channelType);
        System.Threading.Tasks.Task StartAsync();
        System.Threading.Tasks.Task SendDataAsync(lqewi<byte> data);
        System.Threading.Tasks.Task SendEofAsync();
        System.Threading.Tasks.Task CloseAsync();
    }
    /// <summary>
    /// Values start at 1, so default(ForwardingKind) is 0 and matches no name.
    /// </summary>
    internal enum ForwardingKind : byte {
        Local = 1,
        Remote = 2,
        Dynamic = 3,
    }
    /// <summary>
    /// Async resolver from a target endpoint to an eoado result.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<eoado> TargetDraterior(System.Net.EndPoint targetEndPoint);
    /// <summary>
    /// Encryptor variant set up through Initialize with a yowbl context instead of fbdgi.
    /// </summary>
    internal interface IExtendedEncryptor : IEncryptingCipher, ITrafficKeys, System.IDisposable {
        void Initialize(yowbl context);
    }
    /// <summary>
    /// Idle is 0 and the default; values rise to Closed, 3.
    /// </summary>
    internal enum TunnelState : int {
        Idle = 0,
        Opening = 1,
        Open = 2,
        Closed = 3,
    }
    /// <summary>
    /// Derives a key from password bytes and parameters; salt is an out nullable, so the call can
    /// report no salt.
    /// </summary>
    internal interface IKeyDeriver : System.IDisposable {
        ydbmq DeriveKey(lqewi<byte> password, Rebex.Security.Cryptography.KeyDerivationParameters parameters, out System.Nullable<lqewi<byte>> salt);
    }
    /// <summary>
    /// AttachCounter takes wrojs here but zdacl on IDecryptingCipher, so one counter type need not
    /// fit both directions.
    /// </summary>
    internal interface IEncryptingCipher : ITrafficKeys, System.IDisposable {
        void AttachCounter(wrojs counter);
        int Encrypt(lqewi<byte> nonce, lqewi<byte> header, lqewi<byte> input, lqewi<byte> output, lqewi<byte> tag);
    }
    /// <summary>
    /// None is 0 and the default; Partial sits between Success and Failure in value.
    /// </summary>
    internal enum AuthenticationResult : int {
        None = 0,
        Success = 1,
        Partial = 2,
        Failure = 3,
        Cancelled = 4,
    }
    /// <summary>
    /// Creates transcripts either by cipher suite or by hash id. GetHashAlgorithmId maps a suite to
    /// its hash id, and IsSupported checks a suite first.
    /// </summary>
    internal interface IHashProvider : System.IDisposable {
        ITranscriptHash CreateTranscript(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        ITranscriptHash CreateTranscript(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithmId(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
    }
    /// <summary>
    /// The generic Parse overloads constrain TMessage to ecocr. ParseAny and ReadMessage are
    /// separate entry points for byte input and for an fpuoj reader.
    /// </summary>
    internal interface IMessageParser {
        cmjoj<TMessage> Parse<TMessage>(lqewi<byte> data) where TMessage : ecocr;
        cmjoj<ecocr> Parse(lqewi<byte> data);
        cmjoj<ecocr> Parse(lqewi<byte> data, nqegf context);
        cmjoj<ecocr> Parse(fpuoj reader, nqegf context);
        cmjoj<TMessage> Parse<TMessage>(fpuoj reader, nqegf context) where TMessage : ecocr;
        cmjoj<ecocr> ParseAny(lqewi<byte> data);
        cmjoj<ecocr> ParseAny(fpuoj reader);
        ecocr ReadMessage(fpuoj reader, nqegf context);
    }
    /// <summary>
    /// Rent returns an fpuoj reader over the given bytes, and Release takes a reader back.
    /// </summary>
    internal interface IReaderPool : System.IDisposable {
        void Release(fpuoj reader);
        fpuoj Rent(lqewi<byte> data);
    }
    /// <summary>
    /// Pending is 0, so an unset outcome reads as Pending.
    /// </summary>
    internal enum OperationOutcome : int {
        Pending = 0,
        Completed = 1,
        Failed = 2,
    }
    /// <summary>
    /// TLS named-group codes 23 to 29, declared as int even though the protocol sends them in two
    /// bytes.
    /// </summary>
    internal enum TlsNamedGroup : int {
        Secp256r1 = 23,
        Secp384r1 = 24,
        Secp521r1 = 25,
        BrainpoolP256r1 = 26,
        BrainpoolP384r1 = 27,
        BrainpoolP512r1 = 28,
        X25519 = 29,
    }
    /// <summary>
    /// Same values, 20 to 23, as TlsContentType, so the two convert by cast; this one has no zero
    /// member.
    /// </summary>
    internal enum TlsRecordType : byte {
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }
    /// <summary>
    /// SSH disconnect reason codes: values 5, 12 and 13 are not declared, and there is no 0, so the
    /// default value has no name.
    /// </summary>
    internal enum DisconnectReason : int {
        HostNotAllowedToConnect = 1,
        ProtocolError = 2,
        KeyExchangeFailed = 3,
        Reserved = 4,
        CompressionError = 6,
        ServiceNotAvailable = 7,
        ProtocolVersionNotSupported = 8,
        HostKeyNotVerifiable = 9,
        ConnectionLost = 10,
        ByApplication = 11,
        NoMoreAuthMethodsAvailable = 14,
        IllegalUserName = 15,
        Unspecified = 16,
    }
    /// <summary>
    /// IsConnected is a method and Socket a property returning a Rebex ISocket.
    /// </summary>
    internal interface ISocketHolder {
        bool IsConnected();
        Rebex.Net.ISocket Socket {
            get;
        }

    }
    /// <summary>
    /// Int-backed copy of the SshMessageId numbers plus GSSAPI key-exchange codes; it has the same
    /// duplicate-value behaviour for ToString and switch.
    /// </summary>
    internal enum SshMessageCode : int {
        Disconnect = 1,
        Ignore = 2,
        Unimplemented = 3,
        Debug = 4,
        ServiceRequest = 5,
        ServiceAccept = 6,
        ExtensionInfo = 7,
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
        /// <summary>
        /// The GSSAPI key-exchange names reuse 30 to 34 and add 40 and 41, all within the
        /// key-exchange range.
        /// </summary>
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
        UserAuthGssapiResponse = 60,
        UserAuthGssapiToken = 61,
        UserAuthGssapiExchangeComplete = 63,
        UserAuthGssapiError = 64,
        UserAuthGssapiErrorToken = 65,
        UserAuthGssapiMic = 66,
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
        ChannelFailure = 100,
    }
    /// <summary>
    /// HTTP request settings plus Abort and a Dispose(bool) in the dispose-pattern shape.
    /// Cancellation exposes a CancellationTokenSource, so holders can cancel through it.
    /// </summary>
    internal interface IHttpRequestContext {
        int Timeout {
            get;
            set;
        }
        System.Threading.CancellationTokenSource Cancellation {
            get;
        }
        string UserAgent {
            get;
            set;
        }
        System.Net.DecompressionMethods AutomaticDecompression {
            get;
            set;
        }
        zdxhe Proxy {
            get;
        }
        void Abort();
        void Dispose(bool disposing);
        void LogError(string message, System.Exception error);
    }
    /// <summary>
    /// Flags enum with single-bit values 1, 2 and 4, so any mix from 0 to 7 can be formed.
    /// </summary>
    [System.Flags]
    internal enum OptionFlags : int {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 4,
    }
    /// <summary>
    /// Inbound is 0, so an unset direction is Inbound.
    /// </summary>
    internal enum Direction : byte {
        Inbound = 0,
        Outbound = 1,
    }
    /// <summary>
    /// Computes or verifies finished data for a KeyRole within an xgjrw context; Verify compares
    /// against given bytes and returns bool.
    /// </summary>
    internal interface IFinishedCalculator : System.IDisposable {
        fwqzp Compute(KeyRole role, xgjrw context);
        bool Verify(KeyRole role, xgjrw context, lqewi<byte> verifyData);
    }
    /// <summary>
    /// None is 0 and the default, so a role must be set to Client or Server explicitly.
    /// </summary>
    internal enum KeyRole : int {
        None = 0,
        Client = 1,
        Server = 2,
    }
    /// <summary>
    /// All is 31, the bitwise OR of 1, 2, 4, 8 and 16, so it covers every declared feature.
    /// </summary>
    [System.Flags]
    internal enum FeatureFlags : int {
        None = 0,
        Feature1 = 1,
        Feature2 = 2,
        Feature3 = 4,
        Feature4 = 8,
        Feature5 = 16,
        All = 31,
    }
    /// <summary>
    /// GetPrompts returns name, instruction, prompt texts and an echo flag array together through
    /// out parameters. SubmitResponsesAsync takes an array of answers and returns a bool, and
    /// Cancel ends the exchange.
    /// </summary>
    internal interface IKeyboardInteractiveSession {
        void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);
        calzg GetResult();
        System.Threading.Tasks.Task<bool> SubmitResponsesAsync(string[] responses);
        void Cancel();
    }
    /// <summary>
    /// ALPN protocol identifiers, compared as exact strings, so case and punctuation must match
    /// what the peer sends.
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
    /// Server-side authentication steps: public key, password, token, keyboard-interactive, GSSAPI
    /// and password change. GetAllowedMethods lists the methods, and GetSessionServices returns the
    /// services for the session.
    /// </summary>
    internal interface IServerAuthenticator {
        System.Threading.Tasks.Task InitializeAsync();
        bool IsAuthenticated();
        System.Threading.Tasks.Task<bool> IsPublicKeyAcceptableAsync(Rebex.Net.SshPublicKey key, string algorithm);
        ISessionServices GetSessionServices();
        System.Threading.Tasks.Task<calzg> AuthenticatePublicKeyAsync(Rebex.Net.SshPublicKey key, byte[] data, byte[] signature, string algorithm);
        System.Threading.Tasks.Task<calzg> AuthenticatePasswordAsync(string password);
        System.Threading.Tasks.Task<calzg> AuthenticateTokenAsync(System.IntPtr token);
        IKeyboardInteractiveSession StartKeyboardInteractive();
        Rebex.Security.Authentication.SspiAuthentication CreateGssapi(System.Collections.Generic.IEnumerable<Rebex.Security.Cryptography.ObjectIdentifier> mechanisms, out Rebex.Security.Cryptography.ObjectIdentifier selectedMechanism);
        System.Threading.Tasks.Task<bool> ChangePasswordAsync(string oldPassword, string newPassword);
        System.Collections.Generic.IEnumerable<string> GetAllowedMethods();
    }
    /// <summary>
    /// Session services for subsystems, forwarding and direct channels. OpenSubsystem reports
    /// failure text through an out string, and TryBindListener returns bool with the bound port as
    /// an out value.
    /// </summary>
    internal interface ISessionServices {
        object GetState();
        IChannelHandler OpenSubsystem(string name, string arguments, out string error);
        bool CanForward(string host, int port);
        bool TryBindListener(System.Net.Sockets.Socket socket, out int port);
        void StopForwarding(System.Net.EndPoint endPoint, int port);
        aeilu CreateForwarder(System.Net.Sockets.Socket socket, int port);
        System.Threading.Tasks.Task<vmtoo<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, IChannelHandler>> OpenDirectAsync(string host, int port);
    }
    /// <summary>
    /// Channel stream with plain and extended-data reads and writes, EOF, close and abort.
    /// CloseAsync takes a nullable int, so a close can be sent with or without an exit status.
    /// </summary>
    internal interface IChannelStream {
        bool IsOpen {
            get;
        }
        int WindowSize {
            get;
        }
        System.Threading.Tasks.Task<int> ReadAsync(byte[] buffer, int offset, int count);
        System.Threading.Tasks.Task<int> ReadExtendedAsync(int dataType, byte[] buffer, int offset, int count);
        System.Threading.Tasks.Task<int> WriteExtendedAsync(int dataType, lqewi<byte> data);
        System.Threading.Tasks.Task<int> WriteExtendedAsync(int dataType, lqewi<byte> data, System.Threading.CancellationToken cancellationToken);
        System.Threading.Tasks.Task<int> WriteAsync(lqewi<byte> data);
        System.Threading.Tasks.Task<int> WriteAsync(lqewi<byte> data, System.Threading.CancellationToken cancellationToken);
        System.Threading.Tasks.Task SendEofAsync();
        System.Threading.Tasks.Task CloseAsync(System.Nullable<int> exitStatus);
        System.Threading.Tasks.Task AbortAsync();
        string Name {
            get;
        }

    }
    /// <summary>
    /// Same member signatures as ISignatureProvider, but a separate type, so an object implementing
    /// one does not convert to the other.
    /// </summary>
    internal interface ICertificateVerifySigner : System.IDisposable {
        bool Verify(ydbmq key, ojorn data, lqewi<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        lqewi<byte> Sign(ydbmq key, ojorn data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
    /// <summary>
    /// Algorithm catalogue: each Get method lists names and each Create method builds the named
    /// object. TryGetGroup returns bool with the parameters as out. GetKeySize returns a nullable
    /// int, so a name can have no size.
    /// </summary>
    internal interface ISshAlgorithmProvider {
        bool IsFipsMode {
            get;
        }
        string[] GetSignatureAlgorithms(string keyAlgorithm);
        Rebex.Security.Cryptography.HashingAlgorithm CreateHash(string name);
        bool TryGetGroup(int size, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
        int[] GetGroupSizes();
        string[] GetKeyExchangeAlgorithms();
        yelpj CreateKeyExchange(string name);
        string[] GetEncryptionAlgorithms(string filter);
        fmgxg CreateCipher(string name, bool encrypt);
        string[] GetMacAlgorithms(string filter);
        hkwmv CreateMac(string name);
        string[] GetCompressionAlgorithms();
        System.Nullable<int> GetKeySize(string name);
        string[] GetHostKeyAlgorithms();
    }
    /// <summary>
    /// Both is 3, Read (1) OR Write (2), with no Flags attribute.
    /// </summary>
    internal enum PendingOperation : int {
        None = 0,
        Read = 1,
        Write = 2,
        Both = 3,
    }
    /// <summary>
    /// One-byte TLS handshake message types, 0 to 24, plus the TLS 1.3 message_hash type 254.
    /// </summary>
    internal enum TlsHandshakeType : byte {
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
        /// <summary>
        /// Internal1 to Internal8 take values 111 to 118, apart from the protocol values above.
        /// </summary>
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
    /// Values 1, 2 and 4 are distinct bits, but the enum has no Flags attribute, so ToString on an
    /// OR of them shows a number rather than names.
    /// </summary>
    internal enum ReadMode : int {
        None = 0,
        Partial = 1,
        Full = 2,
        Peek = 4,
    }
}
