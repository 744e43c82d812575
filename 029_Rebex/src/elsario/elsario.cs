/*
 * Declares the contracts for a TLS 1.3 connection layer. A handshake state receives each message
 * through its own overload, exposes its successor state and current keys, and derives read and
 * write keys per key-schedule stage. Alongside it sit a factory, disposable key material with
 * received and sent byte-typed members, a receive-capable data channel and a socket holder. Only
 * declarations appear here, so call order and shared state are up to the implementations.
 */
namespace elsario
{
    /// <summary>
    /// Each message type has its own Handle overload, so the compiler picks the overload from the
    /// argument's static type rather than a runtime switch. Every overload returns the same
    /// pzxxv&lt;mrjmn&gt; result.
    /// </summary>
    internal interface IHandshakeState : global::System.IDisposable
    {
        global::elsario.lqdjx Session { get; }
        global::elsario.skjgl Parameters { get; }
        global::System.Collections.Generic.IEnumerable<global::elsario.tqbga> Extensions { get; }
        global::elsario.qriri<global::elsario.IHandshakeState> NextState { get; }
        global::elsario.qriri<global::elsario.wemyy> CurrentKeys { get; }
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.eadzu message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.kslmr message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.vfucd message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.dodkc message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.gqofh message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.eseoa message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.ybkgk message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.gdopx message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.fkvkf message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.evyno message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.ewxio message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.dmahm message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.ereey message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.vueop message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.djzgj message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.eksbj message);
        global::elsario.pzxxv<global::elsario.mrjmn> Handle(global::elsario.vtlrp message);
        /// <summary>
        /// Read and write keys come from separate methods taking the same KeyScheduleType, so each
        /// direction can be keyed on its own for a given schedule stage.
        /// </summary>
        global::elsario.qriri<global::elsario.wemyy> DeriveReadKeys(global::Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);
        global::elsario.qriri<global::elsario.wemyy> DeriveWriteKeys(global::Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType scheduleType);
        long Id { get; }
        global::System.Collections.Generic.IEnumerable<global::elsario.IHandshakeState> PreviousStates { get; }
        void Reset();
    }

    internal interface IConnectionFactory : global::System.IAsyncDisposable
    {
        global::elsario.wosla Create(global::elsario.hrywl target, int value, global::elsario.qvwuz options, global::elsario.burkq context);
    }

    internal interface IKeyMaterial : global::System.IDisposable
    {
        global::elsario.zquhg Kind { get; }
        global::elsario.nmyrz CreateContext();
        global::elsario.ngudj<byte> Received { get; }
        global::elsario.ngudj<byte> Sent { get; }
    }

    internal interface IDataChannel : global::elsario.ttdtc, global::elsario.pewsg, global::System.IDisposable, global::System.IAsyncDisposable
    {
        /// <summary>
        /// Both overloads return an int asynchronously; the second adds a TimeSpan limit on how
        /// long the wait may take.
        /// </summary>
        global::System.Threading.Tasks.Task<int> ReceiveAsync(global::elsario.txlnr buffer);
        global::System.Threading.Tasks.Task<int> ReceiveAsync(global::elsario.txlnr buffer, global::System.TimeSpan timeout);
    }

    /// <summary>
    /// A one-argument generic delegate, the same shape as Func&lt;TInput, TResult&gt;.
    /// </summary>
    internal delegate TResult Transform<TInput, TResult>(TInput input);

    /// <summary>
    /// Values are set explicitly, so a default-initialized field reads as Initial.
    /// </summary>
    internal enum State
    {
        Initial = 0,
        Running = 1,
        Completed = 2,
    }

    internal interface IMessageHandler
    {
        global::System.Threading.Tasks.Task HandleAsync(global::elsario.mygnt message);
    }

    /// <summary>
    /// Backed by ushort because TLS sends an extension type as a 16-bit value, so the numbers here
    /// are the wire identifiers. A raw field of 51 casts straight to KeyShare, while an unlisted
    /// value still casts without error but matches no member.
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
        KeyShare = 51,
    }

    /// <summary>
    /// Pairs the Rebex.Net.ISocket with a bool check, so a caller can ask CheckConnected before
    /// using Socket.
    /// </summary>
    internal interface ISocketOwner
    {
        bool CheckConnected();
        global::Rebex.Net.ISocket Socket { get; }
    }
}
