/*
 * Declares shared contracts with no method bodies: enums, interfaces, delegates and constant
 * holders for TLS, SSH, SOCKS, sockets and connection handling. Several interfaces build on one
 * another. IKeyUpdatingDecryptor extends IAeadDecryptor, ISequenceCounter extends
 * ISequenceNumberSource, IServerSessionTicketManager extends ISessionTicketManager,
 * ISharedSessionCache joins the server ticket manager with ITlsSessionCache, and ITlsChannel
 * extends IMessageReceiver. Sources are wired into cryptors through setters. IAeadDecryptor takes
 * an ISequenceNumberSource, and IAeadEncryptor takes a jltze, which an IPacketNumberSource also
 * is. Some enums share numeric codes, so a value can be cast from one to another only where their
 * numbers agree.
 */
namespace hsppt
{
    /// <summary>
    /// Byte-backed with values starting at 1 and no zero member, so default(ClientCertificateKind)
    /// is 0, which matches no named entry.
    /// </summary>
    internal enum ClientCertificateKind : byte
    {
        RsaSign = 1,
        DssSign = 2,
        RsaFixedDh = 3,
    }
    /// <summary>
    /// Unknown is 0, so an uninitialized field of this type reads as Unknown.
    /// </summary>
    internal enum EndpointRole : int
    {
        Unknown = 0,
        Client = 1,
        Server = 2,
    }
    /// <summary>
    /// Two-step token exchange. One call yields the opening token, and the other maps each received
    /// challenge bytes to a reply.
    /// </summary>
    internal interface IChallengeResponder
    {
        byte[] GetInitialToken();
        byte[] ProcessChallenge(byte[] challenge);
    }
    /// <summary>
    /// Byte-backed with only 1 and 2 defined, so a zero or any other byte cast to it has no name.
    /// </summary>
    internal enum HeartbeatMode : byte
    {
        PeerAllowedToSend = 1,
        PeerNotAllowedToSend = 2,
    }
    /// <summary>
    /// Extends lmryi with a kind of type njcuq and an int length.
    /// </summary>
    internal interface IProtocolMessage : lmryi
    {
        njcuq Kind
        {
            get;
        }
        int Length
        {
            get;
        }
    }
    /// <summary>
    /// Values run 0 to 6 with no gaps, so Idle is the default and later phases compare greater
    /// numerically.
    /// </summary>
    internal enum TransferState : int
    {
        Idle = 0,
        Connecting = 1,
        Connected = 2,
        Sending = 3,
        Receiving = 4,
        Closing = 5,
        Closed = 6,
    }
    /// <summary>
    /// Failed (5) is separate from Closed (4), so code that checks for Closed alone will not match
    /// a failed channel.
    /// </summary>
    internal enum ChannelState : int
    {
        None = 0,
        Opening = 1,
        Open = 2,
        Closing = 3,
        Closed = 4,
        Failed = 5,
    }
    /// <summary>
    /// Decrypt takes five tbdnv&lt;byte&gt; views (nonce, header, input, tag, output) and returns
    /// an int. SetSequenceSource attaches a read-only ISequenceNumberSource instead of passing the
    /// number on each call.
    /// </summary>
    internal interface IAeadDecryptor : fqvfc, System.IDisposable
    {
        int Decrypt(tbdnv<byte> nonce, tbdnv<byte> header, tbdnv<byte> input, tbdnv<byte> tag, tbdnv<byte> output);
        void SetSequenceSource(ISequenceNumberSource source);
    }
    /// <summary>
    /// ReadChunk returns an etrqq&lt;byte&gt;; IsEndOfData, the long Position and IsSeekable
    /// describe the state around those reads.
    /// </summary>
    internal interface IDataSource
    {
        etrqq<byte> ReadChunk();
        bool IsEndOfData
        {
            get;
        }
        long Position
        {
            get;
        }
        bool IsSeekable
        {
            get;
        }
    }
    /// <summary>
    /// Keyed by a raw byte[] session id; Store and Lookup use the same id array type.
    /// </summary>
    internal interface ITlsSessionCache
    {
        void Store(byte[] sessionId, global::Rebex.Net.TlsSession session);
        global::Rebex.Net.TlsSession Lookup(byte[] sessionId);
    }
    /// <summary>
    /// Values 0 to 3 follow the order Header, Body, Trailer, Done.
    /// </summary>
    internal enum ReadState : int
    {
        Header = 0,
        Body = 1,
        Trailer = 2,
        Done = 3,
    }
    /// <summary>
    /// Named command whose execution yields an int asynchronously.
    /// </summary>
    internal interface IAsyncCommand
    {
        global::System.Threading.Tasks.Task<int> ExecuteAsync();
        string Name
        {
            get;
        }
    }
    /// <summary>
    /// Not marked as flags, yet Closed (3) equals SendClosed (1) | ReceiveClosed (2) numerically.
    /// </summary>
    internal enum SocketShutdownState : int
    {
        Open = 0,
        SendClosed = 1,
        ReceiveClosed = 2,
        Closed = 3,
    }
    /// <summary>
    /// Byte-backed stages 0 to 8, with Start as the default.
    /// </summary>
    internal enum HandshakeStage : byte
    {
        Start = 0,
        ClientHello = 1,
        ServerHello = 2,
        EncryptedExtensions = 3,
        Certificate = 4,
        CertificateVerify = 5,
        Finished = 6,
        KeyUpdate = 7,
        Done = 8,
    }
    /// <summary>
    /// 23, 24, 25 and 29 match the NamedGroup numbers for the same curve names. The Brainpool
    /// entries here are 26 to 28, while NamedGroup uses 31 to 33, so a plain cast maps those to
    /// different or undefined members.
    /// </summary>
    internal enum EllipticCurveId : int
    {
        Secp256r1 = 23,
        Secp384r1 = 24,
        Secp521r1 = 25,
        BrainpoolP256r1 = 26,
        BrainpoolP384r1 = 27,
        BrainpoolP512r1 = 28,
        X25519 = 29,
    }
    /// <summary>
    /// Same numbering as EndpointRole (0, 1, 2) but a distinct type;
    /// IKeyAgreementProvider.CreateKeyAgreement takes this one.
    /// </summary>
    internal enum KeyAgreementRole : int
    {
        Unspecified = 0,
        Client = 1,
        Server = 2,
    }
    /// <summary>
    /// Fields are const, so each string is copied into the code that references it at compile time.
    /// </summary>
    internal static class AlpnProtocolIds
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
    /// Because it extends jltze, an instance can be passed to IAeadEncryptor.SetNonceSource.
    /// IHelloParser also takes one in both parse methods.
    /// </summary>
    internal interface IPacketNumberSource : jltze
    {
        ulong NextPacketNumber();
    }
    /// <summary>
    /// None is 0; Local, Remote and Error tell where a close came from.
    /// </summary>
    internal enum CloseReason : int
    {
        None = 0,
        Local = 1,
        Remote = 2,
        Error = 3,
    }
    /// <summary>
    /// Every factory method and IsSupported is keyed by StandardCipherSuite, and GetSupportedSuites
    /// returns them as a tbdnv view. The provider is disposable.
    /// </summary>
    internal interface ICipherSuiteProvider : System.IDisposable
    {
        vkjhf CreateHash(global::Rebex.Net.Tls13.StandardCipherSuite suite);
        bool IsSupported(global::Rebex.Net.Tls13.StandardCipherSuite suite);
        eujsk CreateKeyDerivation(global::Rebex.Net.Tls13.StandardCipherSuite suite);
        jrfhe CreateEncryptor(global::Rebex.Net.Tls13.StandardCipherSuite suite);
        wrgdt CreateDecryptor(global::Rebex.Net.Tls13.StandardCipherSuite suite);
        tbdnv<global::Rebex.Net.Tls13.StandardCipherSuite> GetSupportedSuites();
    }
    /// <summary>
    /// Items enumerates all entries, while Available and Find return jdvpw&lt;vvfpv&gt;. Find and
    /// Contains are keyed by dhanx.
    /// </summary>
    internal interface IConnectionPool : System.IDisposable
    {
        System.Collections.Generic.IEnumerable<vvfpv> Items
        {
            get;
        }
        jdvpw<vvfpv> Available
        {
            get;
        }
        int Count
        {
            get;
        }
        jdvpw<vvfpv> Find(dhanx key);
        int Purge();
        bool Contains(dhanx key);
        void Add(vvfpv item);
        void Clear();
    }
    /// <summary>
    /// Read-only view of a counter; ISequenceCounter adds the advancing call.
    /// </summary>
    internal interface ISequenceNumberSource
    {
        ulong SequenceNumber
        {
            get;
        }
    }
    /// <summary>
    /// Value 3 is not declared, so a reply code of 3 cast to this enum has no name.
    /// </summary>
    internal enum SocksReplyCode : int
    {
        Succeeded = 0,
        GeneralFailure = 1,
        NotAllowed = 2,
        HostUnreachable = 4,
        ConnectionRefused = 5,
        TtlExpired = 6,
    }
    /// <summary>
    /// Disposable random source with a byte request of a given count and two NextUInt32 overloads,
    /// one taking a maxValue argument.
    /// </summary>
    internal interface IRandomSource : System.IDisposable
    {
        tbdnv<byte> GetBytes(int count);
        uint NextUInt32();
        uint NextUInt32(uint maxValue);
    }
    /// <summary>
    /// GetRequest returns the name, instruction and parallel prompts and echo arrays through out
    /// parameters. SubmitResponsesAsync takes the answers as a string array and reports a bool.
    /// </summary>
    internal interface IKeyboardInteractiveExchange
    {
        void GetRequest(out string name, out string instruction, out string[] prompts, out bool[] echo);
        cawee GetResult();
        global::System.Threading.Tasks.Task<bool> SubmitResponsesAsync(string[] responses);
        void Cancel();
    }
    /// <summary>
    /// Partial (1) sits between None and Complete, so numeric comparison orders the states.
    /// </summary>
    internal enum AuthenticationState : int
    {
        None = 0,
        Partial = 1,
        Complete = 2,
    }
    /// <summary>
    /// Byte-backed with gaps between the codes, so an unlisted byte cast to this type yields an
    /// unnamed value.
    /// </summary>
    internal enum AlertDescription : byte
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
        NoApplicationProtocol = 120,
    }
    /// <summary>
    /// Disposable store whose Find takes the identity as a tbdnv&lt;byte&gt; view and returns an
    /// ojpib.
    /// </summary>
    internal interface ITicketStore : System.IDisposable
    {
        void Add(ojpib ticket);
        ojpib Find(tbdnv<byte> identity);
    }
    /// <summary>
    /// Server-side SSH authentication hooks. The public-key, password and token checks each return
    /// Task&lt;cawee&gt;. Keyboard-interactive returns an IKeyboardInteractiveExchange, and GSSAPI
    /// reports the chosen mechanism through an out parameter.
    /// </summary>
    internal interface ISshAuthenticationHandler
    {
        global::System.Threading.Tasks.Task InitializeAsync();
        bool IsNoneAllowed();
        global::System.Threading.Tasks.Task<bool> IsPublicKeyAcceptableAsync(global::Rebex.Net.SshPublicKey key, string algorithm);
        adcmy GetState();
        global::System.Threading.Tasks.Task<cawee> AuthenticatePublicKeyAsync(global::Rebex.Net.SshPublicKey key, byte[] data, byte[] signature, string algorithm);
        global::System.Threading.Tasks.Task<cawee> AuthenticatePasswordAsync(string password);
        global::System.Threading.Tasks.Task<cawee> AuthenticateTokenAsync(nint token);
        IKeyboardInteractiveExchange StartKeyboardInteractive();
        global::Rebex.Security.Authentication.SspiAuthentication CreateGssapiAuthentication(global::System.Collections.Generic.IEnumerable<global::Rebex.Security.Cryptography.ObjectIdentifier> mechanisms, out global::Rebex.Security.Cryptography.ObjectIdentifier selectedMechanism);
        global::System.Threading.Tasks.Task<bool> ChangePasswordAsync(string oldPassword, string newPassword);
        global::System.Collections.Generic.IEnumerable<string> GetAllowedMethods();
    }
    /// <summary>
    /// Two ReadMessageAsync overloads, one taking a TimeSpan timeout; both return an int from an
    /// async read into a loioa buffer.
    /// </summary>
    internal interface IMessageReceiver : sqmlc, evqwv, System.IDisposable, System.IAsyncDisposable
    {
        global::System.Threading.Tasks.Task<int> ReadMessageAsync(loioa buffer);
        global::System.Threading.Tasks.Task<int> ReadMessageAsync(loioa buffer, global::System.TimeSpan timeout);
    }
    /// <summary>
    /// Bit values can be combined; All is 31 = 1|2|4|8|16, and Handshake|Alerts, for example, is 5.
    /// </summary>
    [global::System.Flags]
    internal enum LogComponents : int
    {
        None = 0,
        Handshake = 1,
        Records = 2,
        Alerts = 4,
        Keys = 8,
        Data = 16,
        All = 31,
    }
    /// <summary>
    /// Takes the log, a session object id and the exception, and returns a bool for the given
    /// error.
    /// </summary>
    internal delegate bool ErrorLoggingFilter(apjuj log, int sessionObjectId, global::System.Exception error);
    /// <summary>
    /// Flags enum with one bit so far: AllowEarlyData is 1, and None is 0.
    /// </summary>
    [global::System.Flags]
    internal enum TicketOptions : int
    {
        None = 0,
        AllowEarlyData = 1,
    }
    /// <summary>
    /// Values 0 to 6, with Failed last instead of a negative code.
    /// </summary>
    internal enum ConnectPhase : int
    {
        Idle = 0,
        Resolving = 1,
        Connecting = 2,
        ProxyNegotiating = 3,
        TlsNegotiating = 4,
        Connected = 5,
        Failed = 6,
    }
    /// <summary>
    /// Send and receive work on ArraySegment&lt;byte&gt; and return int counts asynchronously.
    /// NegotiateAsync yields a kdraq of TlsVersion.
    /// </summary>
    internal interface ITlsSocketChannel : ftxbu, mzfmc, System.IDisposable, System.IAsyncDisposable
    {
        global::System.Threading.Tasks.Task ConnectAsync();
        global::System.Threading.Tasks.Task<int> ReceiveAsync(global::System.ArraySegment<byte> buffer);
        global::System.Threading.Tasks.Task<int> SendAsync(global::System.ArraySegment<byte> buffer);
        global::System.Threading.Tasks.Task ShutdownAsync();
        global::System.Threading.Tasks.Task<kdraq<global::Rebex.Net.TlsVersion>> NegotiateAsync();
        global::System.Threading.Tasks.Task RenegotiateAsync();
    }
    /// <summary>
    /// CreateChannel builds a kehbp from an ncdtp transport, a channel id, a log and settings; the
    /// factory itself is async-disposable.
    /// </summary>
    internal interface IChannelFactory : System.IAsyncDisposable
    {
        kehbp CreateChannel(ncdtp transport, int channelId, apjuj log, cvxla settings);
    }
    /// <summary>
    /// Extensions is a mutable List&lt;fxuri&gt;, so callers holding the message can change its
    /// extension list.
    /// </summary>
    internal interface IHelloMessage : lmryi
    {
        bsmkg Version
        {
            get;
        }
        nzgwr CipherSuite
        {
            get;
        }
        zknbp Compression
        {
            get;
        }
        bool IsRetryRequest
        {
            get;
        }
        tbdnv<byte> SessionId
        {
            get;
        }
        System.Collections.Generic.List<fxuri> Extensions
        {
            get;
        }
    }
    /// <summary>
    /// Disposable ticket manager. CreateTicket builds an nxakk, and SelectTickets filters a gnouv
    /// of tickets against a binder.
    /// </summary>
    internal interface ISessionTicketManager : System.IDisposable
    {
        nxakk CreateTicket(iqlmi message, sbkyu secret, ipprx context);
        gnouv<tkkrh> SelectTickets(gnouv<nxakk> tickets, tbdnv<byte> binder, epkbc context);
    }
    /// <summary>
    /// Byte-backed, with None as 0.
    /// </summary>
    internal enum PskMode : byte
    {
        None = 0,
        Resumption = 1,
        External = 2,
    }
    /// <summary>
    /// Both parsers return kdraq&lt;pucvf&gt; and take an IPacketNumberSource; only the server
    /// variant also takes an iwlqa context.
    /// </summary>
    internal interface IHelloParser
    {
        kdraq<pucvf> ParseClientHello(tbdnv<byte> data, nzgwr cipherSuite, jdvpw<guowv> offers, IPacketNumberSource numbers);
        kdraq<pucvf> ParseServerHello(tbdnv<byte> data, nzgwr cipherSuite, iwlqa context, jdvpw<guowv> offers, IPacketNumberSource numbers);
    }
    /// <summary>
    /// Size and AllocatedSize are separate long values.
    /// </summary>
    internal interface IFileItem : hpjnq
    {
        string Name
        {
            get;
        }
        global::System.DateTime Modified
        {
            get;
        }
        long Size
        {
            get;
        }
        long AllocatedSize
        {
            get;
        }
        nfdsz ItemType
        {
            get;
        }
    }
    /// <summary>
    /// IssueTicket has an overload taking TicketOptions. FindTicket and TakeTicket both look up by
    /// identity and return jdvpw&lt;nxakk&gt;.
    /// </summary>
    internal interface IServerSessionTicketManager : ISessionTicketManager, System.IDisposable
    {
        nxakk IssueTicket(ipprx context, sbkyu secret);
        nxakk IssueTicket(ipprx context, sbkyu secret, TicketOptions options);
        jdvpw<nxakk> FindTicket(tbdnv<byte> identity);
        jdvpw<nxakk> TakeTicket(tbdnv<byte> identity);
    }
    /// <summary>
    /// Offered (1) and Accepted (2) are distinct, so offering early data does not by itself mean it
    /// was accepted.
    /// </summary>
    internal enum EarlyDataState : int
    {
        None = 0,
        Offered = 1,
        Accepted = 2,
    }
    /// <summary>
    /// Three checks: between HandshakeState values, between jijvh messages in a context, and
    /// message order against a vetls transcript.
    /// </summary>
    internal interface IStateTransitionValidator
    {
        bool IsValidTransition(HandshakeState from, HandshakeState to, ldboz context);
        bool IsValidMessageTransition(jijvh from, jijvh to, ldboz context);
        bool IsValidMessageOrder(jijvh from, jijvh to, vetls transcript);
    }
    /// <summary>
    /// Codes 5, 12 and 13 are not declared, and 14 to 16 are named only as reserved.
    /// </summary>
    internal enum MessageCode : int
    {
        MappedAddress = 1,
        ResponseAddress = 2,
        ChangeRequest = 3,
        SourceAddress = 4,
        Username = 6,
        Password = 7,
        MessageIntegrity = 8,
        ErrorCode = 9,
        UnknownAttributes = 10,
        ReflectedFrom = 11,
        Reserved14 = 14,
        Reserved15 = 15,
        Reserved16 = 16,
    }
    /// <summary>
    /// Adds NextSequenceNumber to the read-only SequenceNumber of ISequenceNumberSource.
    /// </summary>
    internal interface ISequenceCounter : ISequenceNumberSource
    {
        ulong NextSequenceNumber();
    }
    /// <summary>
    /// Unknown is 0, so an unset value reads as Unknown.
    /// </summary>
    internal enum CertificateStatusKind : byte
    {
        Unknown = 0,
        Good = 1,
        Revoked = 2,
    }
    /// <summary>
    /// Values 0 to 6 follow header, body, padding and MAC in order, ending in Complete or Failed.
    /// </summary>
    internal enum ReceiveState : int
    {
        Idle = 0,
        ReadingHeader = 1,
        ReadingBody = 2,
        ReadingPadding = 3,
        ReadingMac = 4,
        Complete = 5,
        Failed = 6,
    }
    /// <summary>
    /// Async check of a username and password pair, returning bool.
    /// </summary>
    internal delegate global::System.Threading.Tasks.Task<bool> PasswordValidator(string username, string password);
    /// <summary>
    /// Creates an iohhq for a remote EndPoint and receives a CancellationToken for the attempt.
    /// </summary>
    internal delegate iohhq ConnectionFactory(global::System.Net.EndPoint remoteEndPoint, global::System.Threading.CancellationToken ct);
    /// <summary>
    /// Single bits cast to SshOptions: 2097152 is 1 &lt;&lt; 21 and 4194304 is 1 &lt;&lt; 22.
    /// </summary>
    internal static class InternalSshOptions
    {
        public const global::Rebex.Net.SshOptions ReservedOption21 = (global::Rebex.Net.SshOptions)2097152;
        public const global::Rebex.Net.SshOptions ReservedOption22 = (global::Rebex.Net.SshOptions)4194304;
    }
    /// <summary>
    /// NotRequested is 0, so the default is no request.
    /// </summary>
    internal enum KeyUpdateRequest : int
    {
        NotRequested = 0,
        Requested = 1,
    }
    /// <summary>
    /// Adds UpdateKey, taking an odljb key, to the AEAD decryptor contract.
    /// </summary>
    internal interface IKeyUpdatingDecryptor : IAeadDecryptor, fqvfc, System.IDisposable
    {
        void UpdateKey(odljb key);
    }
    /// <summary>
    /// Adds a Tickets ConcurrentDictionary keyed by Guid to the combined server ticket manager and
    /// session cache.
    /// </summary>
    internal interface ISharedSessionCache : IServerSessionTicketManager, ISessionTicketManager, System.IDisposable, ITlsSessionCache
    {
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.Guid, nxakk> Tickets
        {
            get;
        }
    }
    /// <summary>
    /// GetAcceptableIssuers returns a tbdnv view of DistinguishedName for a given txrht context.
    /// </summary>
    internal interface ICertificateAuthorityProvider : nzjdk, System.IDisposable
    {
        tbdnv<global::Rebex.Security.Certificates.DistinguishedName> GetAcceptableIssuers(txrht context);
    }
    /// <summary>
    /// Values 0 to 3 run from Active to Disposed.
    /// </summary>
    internal enum DisposeState : int
    {
        Active = 0,
        Closing = 1,
        Closed = 2,
        Disposed = 3,
    }
    /// <summary>
    /// SetNonceSource takes a jltze, so any IPacketNumberSource fits. Encrypt mirrors Decrypt's
    /// five-view signature and int result.
    /// </summary>
    internal interface IAeadEncryptor : fqvfc, System.IDisposable
    {
        void SetNonceSource(jltze source);
        int Encrypt(tbdnv<byte> nonce, tbdnv<byte> header, tbdnv<byte> input, tbdnv<byte> tag, tbdnv<byte> output);
    }
    /// <summary>
    /// Produces a tbdnv&lt;byte&gt; hash from a vetls transcript.
    /// </summary>
    internal interface ITranscriptHashProvider
    {
        tbdnv<byte> GetTranscriptHash(vetls transcript);
    }
    /// <summary>
    /// Receives each handshake event as an axqfs.
    /// </summary>
    internal interface IHandshakeObserver
    {
        void OnEvent(axqfs handshakeEvent);
    }
    /// <summary>
    /// Values 1 to 7 name client waits up to ClientConnected, 8 to 15 the server path up to
    /// ServerConnected, and 16 to 19 later states. IStateTransitionValidator.IsValidTransition
    /// checks moves between them.
    /// </summary>
    internal enum HandshakeState : int
    {
        Start = 0,
        WaitServerHello = 1,
        WaitEncryptedExtensions = 2,
        WaitCertificateRequest = 3,
        WaitCertificate = 4,
        WaitCertificateVerify = 5,
        WaitFinished = 6,
        ClientConnected = 7,
        ReceivedClientHello = 8,
        Negotiated = 9,
        WaitEndOfEarlyData = 10,
        WaitFlight2 = 11,
        WaitClientCertificate = 12,
        WaitClientCertificateVerify = 13,
        WaitClientFinished = 14,
        ServerConnected = 15,
        KeyUpdating = 16,
        Closing = 17,
        Closed = 18,
        Failed = 19,
    }
    /// <summary>
    /// Both properties are wrapped in jdvpw: one for the Rebex ISocket and one for the System.Net
    /// socket.
    /// </summary>
    internal interface ISocketHolder
    {
        jdvpw<global::Rebex.Net.ISocket> InnerSocket
        {
            get;
        }
        jdvpw<global::System.Net.Sockets.Socket> SystemSocket
        {
            get;
        }
    }
    /// <summary>
    /// One overload takes a role, a NamedGroup and a jdvpw-wrapped key, and the other takes a role
    /// with xnxtj parameters.
    /// </summary>
    internal interface IKeyAgreementProvider : System.IDisposable
    {
        auzwj CreateKeyAgreement(KeyAgreementRole role, NamedGroup group, jdvpw<global::Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> key);
        auzwj CreateKeyAgreement(KeyAgreementRole role, xnxtj parameters);
        bool IsSupported(NamedGroup group);
    }
    /// <summary>
    /// Byte-backed with values 20 to 23 only; zero and other bytes have no name.
    /// </summary>
    internal enum ContentType : byte
    {
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }
    /// <summary>
    /// Ushort-backed. The last three are declared out of numeric order (4588, 4587, 4589), which
    /// does not affect their values.
    /// </summary>
    internal enum NamedGroup : ushort
    {
        None = 0,
        Secp256r1 = 23,
        Secp384r1 = 24,
        Secp521r1 = 25,
        X25519 = 29,
        X448 = 30,
        BrainpoolP256r1Tls13 = 31,
        BrainpoolP384r1Tls13 = 32,
        BrainpoolP512r1Tls13 = 33,
        Ffdhe2048 = 256,
        Ffdhe3072 = 257,
        Ffdhe4096 = 258,
        Ffdhe6144 = 259,
        Ffdhe8192 = 260,
        X25519MlKem768 = 4588,
        Secp256r1MlKem768 = 4587,
        Secp384r1MlKem1024 = 4589,
    }
    /// <summary>
    /// Combines the channel, receiver and disposal contracts, and adds HandshakeTask, which
    /// completes with a HandshakeState.
    /// </summary>
    internal interface ITlsChannel : ncdtp, dkogw, evqwv, System.IDisposable, System.IAsyncDisposable, sqmlc, IMessageReceiver
    {
        int ChannelId
        {
            get;
        }
        ncdtp InnerChannel
        {
            get;
        }
        global::System.Threading.Tasks.Task Completion
        {
            get;
        }
        global::System.Threading.Tasks.Task<HandshakeState> HandshakeTask
        {
            get;
        }
        global::System.Threading.Tasks.Task<kdraq<global::Rebex.Net.TlsVersion>> NegotiateAsync(dnykc parameters);
        global::System.Threading.Tasks.Task CloseAsync();
    }
    /// <summary>
    /// Returns an async checker from string to bool? and hands back a properties dictionary through
    /// an out parameter.
    /// </summary>
    internal interface IPasswordCheckerFactory
    {
        global::System.Func<string, global::System.Threading.Tasks.Task<bool?>> CreateChecker(out global::System.Collections.Generic.IDictionary<string, object> properties);
    }
    /// <summary>
    /// Not marked as flags; Send is 2 and Receive is 4, so there is no 1, and their combination 6
    /// has no name.
    /// </summary>
    internal enum ShutdownFlags : int
    {
        None = 0,
        Send = 2,
        Receive = 4,
    }
}
