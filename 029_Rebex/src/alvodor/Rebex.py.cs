/*
 * Declares the contracts and wire constants that the SSH and TLS code in this namespace builds on.
 * Record encryptors and decryptors get their sequence numbers from ISequenceNumberSource and
 * IReadSequence. The TLS 1.3 encryptor and decryptor factories build them from a cipher suite and
 * a secret. IKeyScheduleFactory produces zmqda secrets, the same type ITls13Handshake returns from
 * GetClientSecret, GetServerSecret and ResumptionSecret. The enums hold protocol codes, whose
 * underlying types (byte, ushort or int) set the range each field can take. Nothing here holds
 * state or runs logic, so all behaviour comes from the classes that implement these members.
 */
namespace alvodor {
    /// <summary>
    /// HasCertificateValidator is a separate property, so a caller can test it before building
    /// SslCertificateValidationEventArgs and calling RaiseValidatingCertificate.
    /// </summary>
    internal interface ISslValidationContext
    {
        bool HasCertificateValidator { get; }
        void RaiseValidatingCertificate(Rebex.Net.SslCertificateValidationEventArgs args);
        Rebex.Net.SslSettings Settings { get; }
    }
    /// <summary>
    /// Backed by byte, so a value converts directly to a one-byte field. Null (0) is the only
    /// member, so Enum.IsDefined returns false for any other byte cast to this type.
    /// </summary>
    internal enum CompressionMethod : byte
    {
        Null = 0
    }
    /// <summary>
    /// Puts a channel's buffer, flow-control limits (WindowSize, MaxPacketSize), timeout and error
    /// history behind one interface. Errors is a sequence of exceptions, while LastError exposes a
    /// single one.
    /// </summary>
    internal interface IChannelContext
    {
        rfkjr<int> Completion { get; }
        badyu<byte> Buffer { get; }
        long BytesTransferred { get; }
        isjdh Owner { get; }
        bool IsClosed { get; }
        int WindowSize { get; }
        int MaxPacketSize { get; }
        wzsgi Options { get; }
        System.TimeSpan Timeout { get; }
        System.Collections.Generic.IEnumerable<System.Exception> Errors { get; }
        piitq<System.Exception> LastError { get; }
        void ReportError(aphta<System.Exception, int> errorInfo);
        void AddError(System.Exception error);
        void Consume(int count);
        void Reset();
        void Fail(System.Exception error);
        bool TryComplete();
        int Reserve(int size);
        int GetAvailable();
        void Close();
    }
    /// <summary>
    /// Adds Update to an encryptor so that new keys can be installed on the same object. The
    /// repeated base interfaces change nothing, because IRecordEncryptor already brings
    /// IRecordCipher and IDisposable.
    /// </summary>
    internal interface IUpdatableRecordEncryptor : IRecordEncryptor, IRecordCipher, System.IDisposable
    {
        void Update(veokp keys);
    }
    internal interface IMessageSerializer
    {
        badyu<byte> Serialize(cnlbi message);
    }
    /// <summary>
    /// Has the same member signatures as ICertificateVerifySigner, but the two are separate
    /// interfaces. An object typed as one can be passed where the other is expected only if its
    /// class implements both.
    /// </summary>
    internal interface IHandshakeSigner : System.IDisposable
    {
        bool Verify(beaus data, tqggw key, badyu<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        badyu<byte> Sign(beaus data, tqggw key, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
    /// <summary>
    /// SelectedIdentity is a nullable int, so "no identity selected" (null) stays distinct from the
    /// value 0.
    /// </summary>
    internal interface ITlsSessionParameters
    {
        piitq<enqdo> ApplicationProtocol { get; set; }
        piitq<Rebex.Net.TlsCipher> Cipher { get; set; }
        /// <summary>
        /// Tickets is get-only while Ticket can be set, so replacing the current ticket never
        /// replaces the collection object itself.
        /// </summary>
        wrirz<uzhis> Tickets { get; }
        uzhis Ticket { get; set; }
        bool IsResumed { get; }
        string ServerName { get; set; }
        badyu<byte> MasterSecret { get; set; }
        int MaxEarlyData { get; set; }
        int? SelectedIdentity { get; set; }
        bool CanResume();
        bool IsExpired();
    }
    /// <summary>
    /// Byte-backed, so a value fits a one-byte status type field directly. None is 0, and the other
    /// two codes are 1 and 2.
    /// </summary>
    internal enum CertificateStatusType : byte
    {
        None = 0,
        Ocsp = 1,
        OcspMulti = 2
    }
    /// <summary>
    /// Each derivation takes a zmqda secret and returns a new one, so callers chain them.
    /// CreateEarlySecret starts the chain. The binder, early-traffic and handshake steps also take
    /// a transcript, and the master, application, exporter, resumption and update steps take only
    /// the previous secret.
    /// </summary>
    internal interface IKeyScheduleFactory : System.IDisposable
    {
        /// <summary>
        /// binder defaults to null, so callers without a binder can leave the argument out.
        /// </summary>
        zmqda CreateEarlySecret(EndpointRole role, xrnta preSharedKey, uxhjs transcript, puouv binder = null);
        zmqda DeriveBinderKey(zmqda secret, uxhjs transcript);
        zmqda DeriveEarlyTrafficSecret(zmqda secret, uxhjs transcript);
        /// <summary>
        /// The client and server variants share one signature. group is a nullable qnlnc?, so a
        /// call can pass no group at all.
        /// </summary>
        zmqda DeriveClientHandshakeSecret(zmqda secret, uxhjs transcript, piitq<rpkdj> keyShare, qnlnc? group, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        zmqda DeriveServerHandshakeSecret(zmqda secret, uxhjs transcript, piitq<rpkdj> keyShare, qnlnc? group, Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
        zmqda Combine(zmqda first, zmqda second);
        zmqda DeriveMasterSecret(zmqda secret);
        zmqda DeriveApplicationSecret(zmqda secret);
        zmqda DeriveExporterSecret(zmqda secret);
        zmqda DeriveResumptionSecret(zmqda secret);
        zmqda UpdateTrafficSecret(zmqda secret);
    }
    /// <summary>
    /// Ordered 0 to 2, so Stopped is the highest value.
    /// </summary>
    internal enum ForwardingState : int
    {
        Idle = 0,
        Active = 1,
        Stopped = 2
    }
    /// <summary>
    /// Unsigned 64-bit, so the counter spans 0 to 18446744073709551615. In unchecked code, adding
    /// one past the maximum wraps back to 0.
    /// </summary>
    internal interface ISequenceNumberSource
    {
        ulong SequenceNumber { get; }
    }
    /// <summary>
    /// GetPrompts returns only through out parameters, and C# requires all four to be assigned
    /// before each normal return. The responses go back through SubmitResponses, which yields
    /// rfkjr&lt;bool&gt;. GetResult is a separate call.
    /// </summary>
    internal interface IKeyboardInteractiveAuthenticator
    {
        void GetPrompts(out string name, out string instructions, out string[] prompts, out bool[] echoes);
        rxhgm GetResult();
        rfkjr<bool> SubmitResponses(string[] responses);
        void Cancel();
    }
    /// <summary>
    /// This enum is not marked Flags and has no member for 6. Send | Receive therefore gives an
    /// unnamed value, and its ToString returns "6".
    /// </summary>
    internal enum ChannelShutdownKind : int
    {
        None = 0,
        Send = 2,
        Receive = 4
    }
    internal enum EcPointFormat : byte
    {
        Uncompressed = 0,
        CompressedPrime = 1,
        CompressedChar2 = 2,
        Unknown = 255
    }
    /// <summary>
    /// Several names share a number: 30 to 34 are reused by the different key exchanges, and 60 by
    /// three authentication replies. A switch cannot list two such names as separate cases, and
    /// ToString on 30 or 60 returns only one of the names.
    /// </summary>
    internal enum SshMessageId : int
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
        KexGssGroupReq = 40,
        KexGssGroup = 41,
        UserAuthRequest = 50,
        UserAuthFailure = 51,
        UserAuthSuccess = 52,
        UserAuthBanner = 53,
        UserAuthPkOk = 60,
        UserAuthPasswdChangeReq = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse = 61,
        /// <summary>
        /// Connection-level codes run 80 to 82 and channel codes run 90 to 100 without gaps.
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
        ChannelFailure = 100
    }
    /// <summary>
    /// Adds availability, the inner channel, a close signal and handshake information on top of the
    /// reader and stream interfaces it inherits.
    /// </summary>
    internal interface ITlsRecordChannel : wofgt, pidmy, IBufferedReader, kpfnn, zxefo, System.IDisposable, grlhf
    {
        int Available { get; }
        wofgt InnerChannel { get; }
        yuwob Closed { get; }
        rfkjr<zzpzc> HandshakeInfo { get; }
        rfkjr<kjfvq<Rebex.Net.TlsVersion>> NegotiateAsync(dxdfo options);
        yuwob RenegotiateAsync();
    }
    internal enum ForwardingDirection : int
    {
        Local = 0,
        Remote = 1
    }
    /// <summary>
    /// Ordered from None (0) to Completed (3), so a test such as phase &gt;= Exchanging covers both
    /// Exchanging and Completed.
    /// </summary>
    internal enum KeyExchangePhase : int
    {
        None = 0,
        Started = 1,
        Exchanging = 2,
        Completed = 3
    }
    /// <summary>
    /// Values rise in lifecycle order from Created (0) to Closed (6). A range check such as state
    /// &gt;= Closing therefore matches both Closing and Closed.
    /// </summary>
    internal enum SessionState : int
    {
        Created = 0,
        Connecting = 1,
        Negotiating = 2,
        Authenticating = 3,
        Ready = 4,
        Closing = 5,
        Closed = 6
    }
    /// <summary>
    /// The sequence argument is an ISequenceGenerator, which adds Next to the Current value that
    /// IReadSequence already exposes.
    /// </summary>
    internal interface IRecordParser
    {
        kjfvq<fbaar> Parse(badyu<byte> data, piitq<fcnei> decryptor, piitq<fbuiz> reader, ISequenceGenerator sequence);
    }
    /// <summary>
    /// GetPassphrase and LoadKey are separate calls, so each implementation decides when the
    /// passphrase is requested.
    /// </summary>
    internal interface IPrivateKeySource
    {
        string Name { get; }
        string GetPassphrase();
        Rebex.Net.SshPrivateKey LoadKey();
    }
    /// <summary>
    /// Exposes both a proxy ISocket and a raw System.Net.Sockets.Socket, each wrapped in piitq.
    /// </summary>
    internal interface ISocketHolder
    {
        piitq<Rebex.Net.ISocket> ProxySocket { get; }
        piitq<System.Net.Sockets.Socket> RawSocket { get; }
    }
    internal delegate rfkjr<bool> PasswordAuthenticationHandler(string username, string password);
    /// <summary>
    /// Takes its sequence as ISequenceNumberSource (SequenceNumber), while IRecordDecryptor takes
    /// IReadSequence (Current). One counter object can serve both only if its class implements both
    /// interfaces.
    /// </summary>
    internal interface IRecordEncryptor : IRecordCipher, System.IDisposable
    {
        void SetSequence(ISequenceNumberSource sequence);
        int Encrypt(badyu<byte> header, badyu<byte> payload, badyu<byte> nonce, badyu<byte> tag, badyu<byte> output);
    }
    /// <summary>
    /// AcceptAsync, Reject and CreateChannel all act on the same Request, and Result exposes an int
    /// value.
    /// </summary>
    internal interface IChannelOpenRequest : scuxd
    {
        ujaxf Request { get; }
        feidf<int> Result { get; }
        yuwob AcceptAsync();
        void Reject();
        ISessionChannel CreateChannel();
    }
    /// <summary>
    /// Accept is synchronous and HandleAsync returns yuwob, although both take a Socket. Log
    /// carries a level, a message and an exception in one call.
    /// </summary>
    internal interface IConnectionHandler
    {
        void Accept(System.Net.Sockets.Socket socket);
        yuwob HandleAsync(System.Net.Sockets.Socket socket);
        void Log(Rebex.LogLevel level, string message, System.Exception error);
    }
    /// <summary>
    /// Readable is 1 and Writable is 2, so both together give 3. Each shutdown direction has a
    /// one-bit value and a two-bit mask: SendShutdownMask 48 is 16 | 32, and ReceiveShutdownMask
    /// 768 is 256 | 512. (flags &amp; SendShutdownMask) can therefore contain bit 32 even though no
    /// member names it.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum ChannelFlags : int
    {
        Readable = 1,
        Writable = 2,
        SendShutdown = 16,
        SendShutdownMask = 48,
        ReceiveShutdown = 256,
        ReceiveShutdownMask = 768
    }
    /// <summary>
    /// CreateSignature and GetEncodedPublicKey take an algorithm string, so one key can be signed
    /// or encoded under more than one algorithm name. GetPublicKey takes no algorithm.
    /// </summary>
    internal interface ISshHostKey
    {
        byte[] CreateSignature(byte[] data, string algorithm, bool useLegacyFormat);
        byte[] GetPublicKey();
        Rebex.Net.SshHostKeyAlgorithm Algorithm { get; }
        string KeyAlgorithmId { get; }
        int KeySize { get; }
        Rebex.Security.Certificates.Certificate Certificate { get; }
        Rebex.Net.SshFingerprint Fingerprint { get; }
        byte[] GetEncodedPublicKey(string algorithm);
        bool HasPrivateKey { get; }
    }
    /// <summary>
    /// Ordered None (0), Optional (1), Required (2), so mode &gt; None covers both modes that ask
    /// for a certificate.
    /// </summary>
    internal enum ClientCertificateMode : int
    {
        None = 0,
        Optional = 1,
        Required = 2
    }
    /// <summary>
    /// Each Create has an overload with bfdnh settings and one without. Continue takes an existing
    /// handshake together with its zzpzc info, and the caller supplies the int id.
    /// </summary>
    internal interface ITls13HandshakeFactory : System.IDisposable
    {
        ITls13Handshake CreateClient(int id, cesgk log);
        ITls13Handshake CreateServer(int id, cesgk log);
        ITls13Handshake CreateClient(int id, bfdnh settings, cesgk log);
        ITls13Handshake CreateServer(int id, bfdnh settings, cesgk log);
        ITls13Handshake Continue(ITls13Handshake handshake, zzpzc info);
        ITls13Handshake Continue(ITls13Handshake handshake, zzpzc info, bfdnh settings);
    }
    /// <summary>
    /// Has the same shape as Func&lt;TSource,TResult&gt; but is a separate delegate type. C# does
    /// not convert between delegate types implicitly even when their signatures match, so a Func
    /// must be wrapped, for example with new Selector&lt;A,B&gt;(f.Invoke).
    /// </summary>
    internal delegate TResult Selector<TSource, TResult>(TSource arg);
    /// <summary>
    /// Both values are single bits: 0x200000 is 1 &lt;&lt; 21 and 0x400000 is 1 &lt;&lt; 22. They
    /// never overlap each other, and the cast compiles whether or not SshOptions declares a member
    /// with that value.
    /// </summary>
    internal static class InternalSshOptions
    {
        public const Rebex.Net.SshOptions Option21 = (Rebex.Net.SshOptions)(0x200000);
        public const Rebex.Net.SshOptions Option22 = (Rebex.Net.SshOptions)(0x400000);
    }
    /// <summary>
    /// Rent takes the bytes to be read and returns a matti, and Release takes a matti back.
    /// </summary>
    internal interface IReaderPool : System.IDisposable
    {
        void Release(matti reader);
        matti Rent(badyu<byte> data);
    }
    /// <summary>
    /// Extends IReadSequence with Next, so one object both reports Current and advances. Whether
    /// Next returns the value from before or after the step is left to the implementation.
    /// </summary>
    internal interface ISequenceGenerator : IReadSequence
    {
        ulong Next();
    }
    /// <summary>
    /// Both products, decryptor and reader, have two overloads: one with uefob keys and one
    /// without.
    /// </summary>
    internal interface ITls13DecryptorFactory : tdhgs, System.IDisposable
    {
        ITls13RecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret, uefob keys);
        ITls13RecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret);
        fbuiz CreateReader(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret, uefob keys);
        fbuiz CreateReader(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret);
    }
    /// <summary>
    /// Keeps older codes that TlsAlertDescription lacks (21, 30, 41, 60 and 100) and lacks the
    /// codes TlsAlertDescription adds (86, 109, 110, 112, 115, 116 and 120). The codes the two
    /// enums share have identical numbers, so a cast between them keeps those names.
    /// </summary>
    internal enum TlsLegacyAlertDescription : byte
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
        BadCertificateStatusResponse = 113
    }
    /// <summary>
    /// Ordered 0 to 3, so state &gt;= CloseSent matches both CloseSent and Closed.
    /// </summary>
    internal enum CloseState : int
    {
        Open = 0,
        Closing = 1,
        CloseSent = 2,
        Closed = 3
    }
    internal interface IEventSink
    {
        void Notify(sbpdv item);
    }
    /// <summary>
    /// None (0) is also default(RenegotiationState), so a field that is never assigned reads as
    /// None.
    /// </summary>
    internal enum RenegotiationState : int
    {
        None = 0,
        Requested = 1,
        InProgress = 2
    }
    /// <summary>
    /// Handle has one overload per message type. C# chooses the overload at compile time from the
    /// argument's static type, and every overload returns kjfvq&lt;exolw&gt;. History, Previous and
    /// HandshakeId expose earlier handshakes. GetClientSecret and GetServerSecret select a secret
    /// by KeyScheduleType.
    /// </summary>
    internal interface ITls13Handshake : System.IDisposable
    {
        EndpointRole Role { get; }
        zzpzc Info { get; }
        long HandshakeId { get; }
        System.Collections.Generic.IEnumerable<ITls13Handshake> History { get; }
        piitq<ITls13Handshake> Previous { get; }
        System.Collections.Generic.IEnumerable<cnlbi> Messages { get; }
        piitq<zmqda> ResumptionSecret { get; }
        kjfvq<exolw> Handle(lavxc message);
        kjfvq<exolw> Handle(klcao message);
        kjfvq<exolw> Handle(jdpag message);
        kjfvq<exolw> Handle(mxzgn message);
        kjfvq<exolw> Handle(ymmwu message);
        kjfvq<exolw> Handle(kiefe message);
        kjfvq<exolw> Handle(fvvfr message);
        kjfvq<exolw> Handle(jiddb message);
        kjfvq<exolw> Handle(ixdna message);
        kjfvq<exolw> Handle(zbmsa message);
        kjfvq<exolw> Handle(frczr message);
        kjfvq<exolw> Handle(wjgdf message);
        kjfvq<exolw> Handle(flpcc message);
        kjfvq<exolw> Handle(bgsvz message);
        kjfvq<exolw> Handle(rmwvg message);
        kjfvq<exolw> Handle(lhxxd message);
        kjfvq<exolw> Handle(jyyww message);
        piitq<zmqda> GetClientSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
        piitq<zmqda> GetServerSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
        void Complete();
    }
    /// <summary>
    /// Reads and writes take ArraySegment&lt;byte&gt;, which refers to an offset and a count inside
    /// an existing array without copying it.
    /// </summary>
    internal interface ITlsStream : wfpid, bwipf, System.IDisposable, grlhf
    {
        yuwob OpenAsync();
        rfkjr<int> ReadAsync(System.ArraySegment<byte> buffer);
        rfkjr<int> WriteAsync(System.ArraySegment<byte> buffer);
        yuwob ShutdownAsync();
        rfkjr<kjfvq<Rebex.Net.TlsVersion>> NegotiateAsync();
        yuwob CloseAsync();
    }
    /// <summary>
    /// The shared base of both encryptors and decryptors: Algorithm, Key, Iv and CreateState are
    /// the same for either direction.
    /// </summary>
    internal interface IRecordCipher : System.IDisposable
    {
        knosn Algorithm { get; }
        kbxai CreateState();
        badyu<byte> Key { get; }
        badyu<byte> Iv { get; }
    }
    /// <summary>
    /// TryGetGroup follows the Try pattern: C# assigns parameters on every return, and the bool
    /// reports whether a group of the requested bit size was found. GetGroupSizes lists the sizes,
    /// and GetKeySize returns int?, so a category can yield null.
    /// </summary>
    internal interface ISshAlgorithmProvider
    {
        bool IsFipsOnly { get; }
        string[] GetSupportedNames(string category);
        Rebex.Security.Cryptography.HashingAlgorithm CreateHash(string id);
        bool TryGetGroup(int bits, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
        int[] GetGroupSizes();
        string[] GetHostKeyAlgorithms();
        wfraq CreateKeyExchange(string name);
        string[] GetCiphers(string category);
        aojri CreateCipher(string name, bool encrypt);
        string[] GetMacs(string category);
        elvdc CreateMac(string id);
        string[] GetCompressionAlgorithms();
        int? GetKeySize(string category);
        string[] GetKeyExchangeAlgorithms();
    }
    /// <summary>
    /// Adds UpdateTraffic to a decryptor, and ITls13RecordEncryptor adds the same to the encryptor
    /// side.
    /// </summary>
    internal interface ITls13RecordDecryptor : IRecordDecryptor, IRecordCipher, System.IDisposable
    {
        void UpdateTraffic(nncnt traffic);
    }
    /// <summary>
    /// GetSyncRoot returns an object that callers can use in lock statements. FindListener returns
    /// a key through an out parameter of the same type IsAllowed takes together with a port.
    /// TryGetPort follows the Try pattern. OpenAsync resolves to a pair of failure reason and
    /// listener.
    /// </summary>
    internal interface IPortForwardingHost
    {
        object GetSyncRoot();
        IForwardingListener FindListener(string host, string id, out string key);
        bool IsAllowed(string key, int port);
        bool TryGetPort(System.Net.Sockets.Socket socket, out int port);
        void Register(System.Net.EndPoint endPoint, int port);
        pleuu CreateConnection(System.Net.Sockets.Socket socket, int port);
        rfkjr<aphta<ChannelOpenFailureReason, IForwardingListener>> OpenAsync(string host, int port);
    }
    /// <summary>
    /// Message type codes are one byte (MessageTypeLength) and lengths use a four-byte prefix
    /// (LengthPrefixSize). The codes are not contiguous: 5, 6, 11 to 14, 18, 19, 22, 23, 27 and 28.
    /// QueryExtension is a string name, not a numeric code.
    /// </summary>
    internal static class SshAgentProtocol
    {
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
        public const int MessageTypeLength = 1;
        public const int LengthPrefixSize = 4;
        public const int RsaSha2512Flag = 4;
        public const int MaxMessageLength = 65540;
    }
    /// <summary>
    /// Receives a log, a session object id and the exception, and returns a bool to the caller that
    /// raised it.
    /// </summary>
    internal delegate bool SessionErrorHandler(cesgk log, int sessionObjectId, System.Exception error);
    /// <summary>
    /// Send and receive both take ArraySegment&lt;byte&gt; and yield jvwzy&lt;int&gt;, so the two
    /// directions share one calling shape.
    /// </summary>
    internal interface IAsyncDuplexChannel : wofgt, pidmy, kpfnn, zxefo, System.IDisposable, grlhf
    {
        jvwzy<int> ReceiveAsync(System.ArraySegment<byte> buffer);
        jvwzy<int> SendAsync(System.ArraySegment<byte> buffer);
    }
    /// <summary>
    /// EofReceived (2) lies between Open and Closing, so state &lt; Closing is true for Opening,
    /// Open and EofReceived.
    /// </summary>
    internal enum ChannelStatus : int
    {
        Opening = 0,
        Open = 1,
        EofReceived = 2,
        Closing = 3,
        Closed = 4
    }
    /// <summary>
    /// Initialize receives id, type, context and log, whose names and types match the Id, Type,
    /// Context and Log properties. It also takes the server flag, the window size and the handler
    /// in the same single call.
    /// </summary>
    internal interface ISessionChannel
    {
        int Id { get; }
        string Type { get; }
        cesgk Log { get; }
        IChannelContext Context { get; }
        bool IsOpen { get; }
        void Close();
        void Initialize(int id, string type, IChannelContext context, bool isServer, cesgk log, int windowSize, zjhno<bidfe> handler);
        int GetRemoteId();
        int GetLocalWindow();
    }
    /// <summary>
    /// None (0) is also the default value, so a role that is never assigned reads as None, not as
    /// Client.
    /// </summary>
    internal enum EndpointRole : int
    {
        None = 0,
        Client = 1,
        Server = 2
    }
    /// <summary>
    /// Decrypt has the same five badyu&lt;byte&gt; parameters, in the same order, as
    /// IRecordEncryptor.Encrypt.
    /// </summary>
    internal interface IRecordDecryptor : IRecordCipher, System.IDisposable
    {
        int Decrypt(badyu<byte> header, badyu<byte> payload, badyu<byte> nonce, badyu<byte> tag, badyu<byte> output);
        void SetSequence(IReadSequence sequence);
    }
    /// <summary>
    /// WriteAsync has two overloads, one with a flush flag and one without. FlushAsync takes only
    /// the server secret.
    /// </summary>
    internal interface ITlsRecordLayer : wofgt, pidmy, IBufferedReader, kpfnn, zxefo, System.IDisposable, grlhf
    {
        yuwob ProcessRecordAsync(ITlsRecord record);
        yuwob ProcessRequestAsync(vlbza request);
        yuwob OpenChannelAsync(IChannelOpenRequest request);
        rfkjr<int> WriteAsync(fbtcw data, piitq<zmqda> clientSecret, piitq<zmqda> serverSecret);
        rfkjr<int> WriteAsync(fbtcw data, piitq<zmqda> clientSecret, piitq<zmqda> serverSecret, bool flush);
        rfkjr<ISessionChannel> AcceptChannelAsync();
        yuwob FlushAsync(piitq<zmqda> serverSecret);
    }
    /// <summary>
    /// Byte-backed and not contiguous. CloseNotify is 0 and therefore also
    /// default(TlsAlertDescription).
    /// </summary>
    internal enum TlsAlertDescription : byte
    {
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
        NoApplicationProtocol = 120
    }
    /// <summary>
    /// Each value is two version bytes read as one 16-bit number: 769 = 0x0301, 770 = 0x0302, 771 =
    /// 0x0303 and 772 = 0x0304. The high byte is 3 in every case and the low byte rises by one per
    /// version, and the ushort base matches that two-byte width.
    /// </summary>
    internal enum TlsProtocolVersion : ushort
    {
        None = 0,
        Tls10 = 769,
        Tls11 = 770,
        Tls12 = 771,
        Tls13 = 772
    }
    internal enum TrafficDirection : int
    {
        None = 0,
        Inbound = 1,
        Outbound = 2
    }
    /// <summary>
    /// The second Write overload adds an explicit TlsProtocolVersion. The first takes none.
    /// </summary>
    internal interface IRecordWriter
    {
        kjfvq<fbrtt> Write(badyu<byte> data, TlsContentType contentType, piitq<njbck> writer, vunsj sequence);
        kjfvq<fbrtt> Write(badyu<byte> data, TlsContentType contentType, TlsProtocolVersion version, piitq<njbck> writer, vunsj sequence);
    }
    /// <summary>
    /// Port and BoundPort are separate properties, so a requested port and the port actually bound
    /// can be reported apart, for example when 0 is requested. Bind is synchronous, while starting
    /// and stopping are asynchronous.
    /// </summary>
    internal interface IForwardingListener : grlhf
    {
        string Address { get; }
        int Port { get; }
        void Bind(string address, int port, int backlog);
        int BoundPort { get; }
        System.Type ChannelType { get; }
        yuwob Started { get; }
        yuwob Stopped { get; }
        yuwob AcceptAsync(vwbdg connection, string origin);
        yuwob StartAsync();
        yuwob SendAsync(badyu<byte> data);
        yuwob StopAsync();
        yuwob CloseAsync();
    }
    internal interface IReadSequence
    {
        ulong Current { get; }
    }
    /// <summary>
    /// Members are not in numeric order, and the enum is int-backed. RenegotiationInfo 65281
    /// (0xFF01) is the largest value and still fits in 16 bits. ServerName is 0, so
    /// default(TlsExtensionType) reads as ServerName.
    /// </summary>
    internal enum TlsExtensionType : int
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
    /// <summary>
    /// Byte codes run 0 to 8. Reserved (7) and Intrinsic (8) follow the SHA-2 values.
    /// </summary>
    internal enum TlsHashAlgorithm : byte
    {
        None = 0,
        Md5 = 1,
        Sha1 = 2,
        Sha224 = 3,
        Sha256 = 4,
        Sha384 = 5,
        Sha512 = 6,
        Reserved = 7,
        Intrinsic = 8
    }
    /// <summary>
    /// This enum has no 0 member, so default(EllipticCurve) is an unnamed value. Its brainpool
    /// codes (26 to 28) differ from TlsNamedGroup's (31 to 33), so a numeric cast between the two
    /// enums keeps the same names only for 23, 24, 25 and 29.
    /// </summary>
    internal enum EllipticCurve : int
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
    /// Exposes both the parsed header and its content type and version, plus a mutable
    /// List&lt;exolw&gt; of actions attached to the record.
    /// </summary>
    internal interface ITlsRecord : scuxd
    {
        wecif Header { get; }
        TlsContentType ContentType { get; }
        vlgqw Version { get; }
        bool IsEncrypted { get; }
        badyu<byte> Payload { get; }
        System.Collections.Generic.List<exolw> Actions { get; }
    }
    /// <summary>
    /// Byte-backed, unlike the int-backed SshMessageId, and it adds RSA key-exchange and GSSAPI
    /// authentication names. Even more names share a value: 60 has four, 61 has two, and 30 and 31
    /// have four each.
    /// </summary>
    internal enum SshPacketType : byte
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
        KexRsaPubkey = 30,
        KexRsaSecret = 31,
        UserAuthRequest = 50,
        UserAuthFailure = 51,
        UserAuthSuccess = 52,
        UserAuthBanner = 53,
        UserAuthPkOk = 60,
        UserAuthPasswdChangeReq = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse = 61,
        UserAuthGssapiResponse = 60,
        UserAuthGssapiToken = 61,
        UserAuthGssapiExchangeComplete = 63,
        UserAuthGssapiError = 64,
        UserAuthGssapiErrtok = 65,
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
        ChannelFailure = 100
    }
    /// <summary>
    /// Completed and GetInfoAsync both report handshake progress. ProcessAsync takes a batch of
    /// records together with the channel they arrived on.
    /// </summary>
    internal interface ITlsHandshakeDriver : grlhf, System.IDisposable
    {
        yuwob Completed { get; }
        rfkjr<zzpzc> GetInfoAsync();
        rfkjr<kjfvq<Rebex.Net.TlsVersion>> NegotiateAsync(dxdfo options);
        yuwob ProcessAsync(kjfvq<ITlsRecord> records, ISessionChannel channel);
        yuwob CloseAsync();
    }
    internal interface IUpdatableRecordDecryptor : IRecordDecryptor, IRecordCipher, System.IDisposable
    {
        void Update(veokp keys);
    }
    /// <summary>
    /// Ordered None (0) through Cancelled (4). PartialSuccess sits between Success and Failure, so
    /// a range test on these values groups it with neither.
    /// </summary>
    internal enum AuthenticationOutcome : int
    {
        None = 0,
        Success = 1,
        PartialSuccess = 2,
        Failure = 3,
        Cancelled = 4
    }
    internal interface ICertificateVerifySigner : System.IDisposable
    {
        bool Verify(beaus data, tqggw key, badyu<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        badyu<byte> Sign(beaus data, tqggw key, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
    /// <summary>
    /// EncodeChain has an overload without vyzst options. Sign and VerifySignature take the
    /// EndpointRole, so the same certificate can be handled differently for the client and the
    /// server. SelectChain picks from the candidate chains using two lists of schemes.
    /// </summary>
    internal interface ICertificateProvider : System.IDisposable
    {
        badyu<vhdeu> EncodeChain(Rebex.Security.Certificates.CertificateChain chain, vyzst options);
        badyu<vhdeu> EncodeChain(Rebex.Security.Certificates.CertificateChain chain);
        btaii Sign(Rebex.Security.Certificates.Certificate certificate, System.Collections.Generic.IEnumerable<rjzdw> schemes, badyu<byte> data, EndpointRole role);
        piitq<Rebex.Security.Certificates.CertificateChain> DecodeChain(badyu<vhdeu> entries);
        bool VerifySignature(Rebex.Security.Certificates.Certificate certificate, badyu<byte> data, rjzdw scheme, badyu<byte> signature, EndpointRole role);
        piitq<Rebex.Security.Certificates.CertificateChain> FindChain(badyu<Rebex.Security.Certificates.DistinguishedName> issuers);
        piitq<Rebex.Security.Certificates.CertificateChain> SelectChain(badyu<Rebex.Security.Certificates.CertificateChain> chains, badyu<rjzdw> schemes, badyu<rjzdw> certificateSchemes);
        Rebex.Net.TlsCertificateAcceptance Validate(Rebex.Security.Certificates.CertificateChain chain, qwmqs options);
        bool IsSupported(rjzdw scheme);
        bool IsCompatible(Rebex.Security.Certificates.CertificateChain chain, rjzdw scheme);
    }
    /// <summary>
    /// ZlibDelayed is a separate value (2), not a flag combined with Zlib (1).
    /// </summary>
    internal enum CompressionMode : int
    {
        None = 0,
        Zlib = 1,
        ZlibDelayed = 2
    }
    /// <summary>
    /// Codes run 1 to 15 with no gaps and no 0 member, so default(SshDisconnectReason) is an
    /// unnamed value.
    /// </summary>
    internal enum SshDisconnectReason : int
    {
        HostNotAllowedToConnect = 1,
        ProtocolError = 2,
        KeyExchangeFailed = 3,
        Reserved = 4,
        MacError = 5,
        CompressionError = 6,
        ServiceNotAvailable = 7,
        ProtocolVersionNotSupported = 8,
        HostKeyNotVerifiable = 9,
        ConnectionLost = 10,
        ByApplication = 11,
        TooManyConnections = 12,
        AuthCancelledByUser = 13,
        NoMoreAuthMethodsAvailable = 14,
        IllegalUserName = 15
    }
    internal interface ITls13RecordEncryptor : IRecordEncryptor, IRecordCipher, System.IDisposable
    {
        void UpdateTraffic(nncnt traffic);
    }
    /// <summary>
    /// Values run 0 to 6 in the order of the names, so state &lt; Connected is true for every
    /// waiting step.
    /// </summary>
    internal enum HandshakeState : int
    {
        Start = 0,
        WaitServerHello = 1,
        WaitEncryptedExtensions = 2,
        WaitCertificate = 3,
        WaitCertificateVerify = 4,
        WaitFinished = 5,
        Connected = 6
    }
    /// <summary>
    /// No member is 0, so a field that is never assigned holds an unnamed value rather than any of
    /// these reasons.
    /// </summary>
    internal enum ChannelOpenFailureReason : int
    {
        AdministrativelyProhibited = 1,
        ConnectFailed = 2,
        UnknownChannelType = 3,
        ResourceShortage = 4
    }
    /// <summary>
    /// Byte-backed, with no 0 member, so default(HeartbeatMessageType) has no name.
    /// </summary>
    internal enum HeartbeatMessageType : byte
    {
        Request = 1,
        Response = 2
    }
    internal interface ICommandResult
    {
        rfkjr<int> WaitAsync();
        string Name { get; }
    }
    /// <summary>
    /// ReadAsync has one overload with an explicit TimeSpan timeout and one without.
    /// </summary>
    internal interface IBufferedReader : kpfnn, zxefo, System.IDisposable, grlhf
    {
        rfkjr<int> ReadAsync(rdwoj request);
        rfkjr<int> ReadAsync(rdwoj request, System.TimeSpan timeout);
    }
    internal interface ISocketConnection
    {
        bool IsConnected();
        Rebex.Net.ISocket Socket { get; }
    }
    /// <summary>
    /// Failed (5) comes after Stopped, so a check such as state &gt;= Stopping also matches Failed.
    /// </summary>
    internal enum ListenerState : int
    {
        Created = 0,
        Starting = 1,
        Listening = 2,
        Stopping = 3,
        Stopped = 4,
        Failed = 5
    }
    /// <summary>
    /// Record codes are 20 to 23, and None (0) is the default value.
    /// </summary>
    internal enum TlsContentType : byte
    {
        None = 0,
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23
    }
    /// <summary>
    /// CreateTicket has an overload with TicketOptions. DecryptTicket and FindByIdentity both take
    /// raw bytes and return piitq&lt;uzhis&gt;.
    /// </summary>
    internal interface ISessionTicketStore : vztup, System.IDisposable
    {
        uzhis CreateTicket(ivyym session, zmqda secret);
        uzhis CreateTicket(ivyym session, zmqda secret, TicketOptions options);
        piitq<uzhis> DecryptTicket(badyu<byte> data);
        piitq<uzhis> FindByIdentity(badyu<byte> identity);
    }
    internal interface ITls13EncryptorFactory : tdhgs, System.IDisposable
    {
        ITls13RecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret, uefob keys);
        ITls13RecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret);
        njbck CreateWriter(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret, uefob keys);
        njbck CreateWriter(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, zelhj secret);
    }
    /// <summary>
    /// Byte-backed, with 0 and 1 only. Any other byte cast to this type has no name.
    /// </summary>
    internal enum KeyUpdateRequest : byte
    {
        NotRequested = 0,
        Requested = 1
    }
    /// <summary>
    /// ReadDirect returns cnlbi directly, while every other method wraps its result in ttfsd. The
    /// generic methods are constrained to cnlbi.
    /// </summary>
    internal interface IMessageParser
    {
        ttfsd<TMessage> ParseAs<TMessage>(badyu<byte> data) where TMessage : cnlbi;
        ttfsd<cnlbi> Parse(badyu<byte> data);
        ttfsd<cnlbi> Parse(badyu<byte> data, rintb context);
        ttfsd<cnlbi> Read(matti reader, rintb context);
        ttfsd<TMessage> ReadAs<TMessage>(matti reader, rintb context) where TMessage : cnlbi;
        ttfsd<cnlbi> ParseRaw(badyu<byte> data);
        ttfsd<cnlbi> Read(matti reader);
        cnlbi ReadDirect(matti reader, rintb context);
    }
    /// <summary>
    /// BytesSent and BytesReceived are long, so the counts can go beyond the int range.
    /// </summary>
    internal interface IForwardedConnection : vwbdg
    {
        string RemoteAddress { get; }
        System.DateTime StartTime { get; }
        long BytesSent { get; }
        long BytesReceived { get; }
        IForwardingListener Listener { get; }
    }
    /// <summary>
    /// Marked Flags with None = 0, and HasFlag(TicketOptions.None) returns true for any value.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum TicketOptions : int
    {
        None = 0,
        AllowEarlyData = 1
    }
    /// <summary>
    /// Finite-field groups start at 256 (0x0100) and run to 260 (0x0104), so a byte cannot hold
    /// them and the ushort base is needed.
    /// </summary>
    internal enum TlsNamedGroup : ushort
    {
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
        Ffdhe8192 = 260
    }
    /// <summary>
    /// SyncRoot gives callers an object to lock on. GetConnections returns an array, and
    /// ErrorOccurred and LastError both expose exceptions.
    /// </summary>
    internal interface ITunnelServer : grlhf
    {
        int Id { get; }
        object Tag { get; set; }
        object SyncRoot { get; }
        System.Net.EndPoint LocalEndPoint { get; }
        string Name { get; }
        System.Net.EndPoint RemoteEndPoint { get; }
        Rebex.ILogWriter LogWriter { get; set; }
        IForwardedConnection[] GetConnections();
        yuwob StartAsync();
        yuwob StopAsync();
        event System.EventHandler<ladui<System.Exception>> ErrorOccurred;
        vqhrq Statistics { get; }
        System.DateTime CreatedAt { get; }
        System.DateTime LastActivity { get; }
        yuwob Completion { get; }
        System.Exception LastError { get; }
    }
}
