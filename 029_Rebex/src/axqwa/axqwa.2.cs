/*
 * Declares four internal contracts with no implementation. The first is a socket that combines TLS
 * state with ordinary socket operations. The second is a TLS 1.3 handshake state that takes
 * incoming messages through one typed overload per message class. The others are a factory for
 * record ciphers and an interactive prompt. The socket contract pairs synchronous calls with
 * Begin/End methods, so each End call takes the IAsyncResult returned by its matching Begin call.
 */
namespace axqwa {
    /// <summary>
    /// Places ordinary send, receive, poll, connect and shutdown members next to Secure, Unsecure
    /// and Renegotiate, so one object carries both the transport and its TLS session, cipher and
    /// certificate chains.
    /// </summary>
    internal interface ITlsSocket : aaump, System.IDisposable, System.IAsyncDisposable {
        System.Net.Sockets.Socket UnderlyingSocket { get; }
        int Timeout { get; set; }
        int SendBufferSize { get; set; }
        int ReceiveBufferSize { get; set; }
        System.Net.EndPoint RemoteEndPoint { get; }
        System.Net.EndPoint LocalEndPoint { get; }
        Rebex.Net.SocketInformation Information { get; }
        bool Connected { get; }
        int Available { get; }
        string ProtocolName { get; }
        Rebex.Net.TlsSession Session { get; }
        Rebex.Net.TlsCipher Cipher { get; }
        byte[] GetChannelBinding();
        string NegotiatedApplicationProtocol { get; }
        xyeyp<Rebex.Net.TlsVersion> GetProtocolVersion();
        Rebex.Security.Certificates.CertificateChain ServerCertificateChain { get; }
        Rebex.Security.Certificates.CertificateChain ClientCertificateChain { get; }
        bool IsSecure { get; }
        Rebex.Net.TlsConnectionEnd ConnectionEnd { get; }
        Rebex.Net.TlsCompressionMethod CompressionMethod { get; }
        Rebex.Net.TlsParameters Parameters { get; set; }
        Rebex.ILogWriter LogWriter { get; set; }
        Rebex.Net.SocketState GetConnectionState();
        bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode);
        int Send(byte[] buffer);
        int Send(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
        int Send(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
        int Send(byte[] buffer, int offset, int size);
        int Send(System.ArraySegment<byte> buffer);
        int Receive(byte[] buffer);
        int Receive(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
        int Receive(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
        int Receive(byte[] buffer, int offset, int size);
        int Receive(System.ArraySegment<byte> buffer);
        void Secure();
        void Unsecure();
        void Renegotiate();
        void Connect(System.Net.EndPoint remoteEP);
        void Connect(string serverName, int serverPort);
        /// <summary>
        /// Uses the Begin/End asynchronous pattern, so EndConnect receives the IAsyncResult
        /// returned by either BeginConnect overload.
        /// </summary>
        System.IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state);
        System.IAsyncResult BeginConnect(string serverName, int serverPort, System.AsyncCallback callback, object state);
        void EndConnect(System.IAsyncResult asyncResult);
        int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        System.IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);
        int EndSend(System.IAsyncResult asyncResult);
        int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
        System.IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);
        int EndReceive(System.IAsyncResult asyncResult);
        /// <summary>
        /// BeginSecure and EndSecure form the asynchronous counterpart of Secure, paired through
        /// the returned IAsyncResult in the same way as BeginConnect and EndConnect.
        /// </summary>
        System.IAsyncResult BeginSecure(System.AsyncCallback callback, object state);
        void EndSecure(System.IAsyncResult asyncResult);
        void Shutdown(System.Net.Sockets.SocketShutdown how);
        void Close();
        string ServerName { get; set; }
    }

    /// <summary>
    /// Links one handshake state to earlier ones through Parent and PreviousStates, and carries a
    /// SequenceNumber and the CurrentSecret along with its Context and Settings.
    /// </summary>
    internal interface ITls13Handshake : System.IDisposable {
        wotqy Context { get; }
        dkrhg Settings { get; }
        long SequenceNumber { get; }
        System.Collections.Generic.IEnumerable<ITls13Handshake> PreviousStates { get; }
        ugmod<ITls13Handshake> Parent { get; }
        System.Collections.Generic.IEnumerable<xfdmg> Extensions { get; }
        ugmod<nyoey> CurrentSecret { get; }
        /// <summary>
        /// There are seventeen overloads, one per message type, and all of them return
        /// xyeyp&lt;jugcv&gt;. The overload that runs is chosen at compile time from the argument's
        /// static type.
        /// </summary>
        xyeyp<jugcv> Handle(qwiot message);
        xyeyp<jugcv> Handle(zvecg message);
        xyeyp<jugcv> Handle(fyonq message);
        xyeyp<jugcv> Handle(mjpdy message);
        xyeyp<jugcv> Handle(jhebs message);
        xyeyp<jugcv> Handle(zyltq message);
        xyeyp<jugcv> Handle(qcqev message);
        xyeyp<jugcv> Handle(nkstu message);
        xyeyp<jugcv> Handle(gcrzk message);
        xyeyp<jugcv> Handle(ikent message);
        xyeyp<jugcv> Handle(uqzwv message);
        xyeyp<jugcv> Handle(jsihp message);
        xyeyp<jugcv> Handle(iavwq message);
        xyeyp<jugcv> Handle(mcnao message);
        xyeyp<jugcv> Handle(hvgrz message);
        xyeyp<jugcv> Handle(vkrof message);
        xyeyp<jugcv> Handle(wwrda message);
        /// <summary>
        /// Client and server secrets are requested separately for a given key schedule type, and
        /// ClearSecrets sits in the contract next to the inherited Dispose.
        /// </summary>
        ugmod<nyoey> GetClientSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
        ugmod<nyoey> GetServerSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
        void ClearSecrets();
    }

    /// <summary>
    /// Creates ciphers in two ways: from an algorithm and a secret, with an optional options
    /// argument, or from a key alone. The key-only methods are split into encryptor and decryptor
    /// and return ugmod&lt;gjumy&gt; rather than gjumy.
    /// </summary>
    internal interface IRecordCipherFactory : ztboo, System.IDisposable {
        gjumy CreateCipher(wixbc algorithm, nyoey secret);
        gjumy CreateCipher(wixbc algorithm, nyoey secret, pthgj options);
        ugmod<gjumy> TryCreateEncryptor(cvgth<byte> key);
        ugmod<gjumy> TryCreateDecryptor(cvgth<byte> key);
    }

    internal interface IInteractivePrompt {
        /// <summary>
        /// Returns a name, an instruction, the prompt texts and per-prompt echo flags through out
        /// parameters; SubmitResponsesAsync then takes the answers as a string array and completes
        /// with a bool.
        /// </summary>
        void GetPrompts(out string name, out string instruction, out string[] prompts, out bool[] echo);
        gstdl GetResult();
        System.Threading.Tasks.Task<bool> SubmitResponsesAsync(string[] responses);
        void Cancel();
    }
}
