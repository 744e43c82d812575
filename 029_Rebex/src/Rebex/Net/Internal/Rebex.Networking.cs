/*
 * Declares the internal contracts a networking stack uses for SSH, TLS 1.3 record protection and
 * key scheduling, port forwarding and byte channels, together with the numeric code tables those
 * protocols put on the wire. ChannelState is the one class with behavior: it holds a channel's
 * lifecycle as flag objects plus two completion objects, and each Try method acts only when its
 * flag call returns true. Send and receive permissions start out false, so EnsureCanSend and
 * EnsureCanReceive throw until TryStart succeeds. Shutdown and dispose each finish through a
 * completion object whose task callers can await, while the request flags only record that
 * shutdown or dispose was asked for.
 */
namespace Rebex.Net.Internal
{
    /// <summary>
    /// Adds bookkeeping for a forwarded channel on top of the IDataChannel transfer members: a
    /// description, a creation time, running byte totals for each direction and a status of type
    /// sepgv.
    /// </summary>
    internal interface IForwardedChannel : IDataChannel
    {
        string Description { get; }
        System.DateTime CreatedAt { get; }
        long BytesSent { get; }
        long BytesReceived { get; }
        sepgv Status { get; }
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Holds one channel's lifecycle and the send/receive permissions derived from it; the owning
    /// channel calls the Try methods at each stage and the Ensure or ThrowIfDisposed checks before
    /// each operation.
    /// </summary>
    internal abstract class ChannelState
    {
        /// <summary>
        /// The same wording appears as a literal inside EnsureCanSend, so a change here does not
        /// alter the exception that method throws.
        /// </summary>
        public const string SendChannelInvalidMessage = "Could not send data. (Send) channel is invalid/disposed.";

        /// <summary>
        /// EnsureCanReceive builds its message from its own literal with this wording, not from
        /// this constant.
        /// </summary>
        public const string ReceiveChannelInvalidMessage = "Could not receive data. (Receive) channel is invalid/disposed.";

        /// <summary>
        /// EnsureStarted throws with its own literal of this text; keep the two in step when
        /// editing.
        /// </summary>
        public const string ChannelNotStartedMessage = "The channel is not started. Call method Start first.";

        /// <summary>
        /// First flag consulted by TryStart and the one WasStartCalled reports; it records the
        /// attempt to start rather than a completed start.
        /// </summary>
        protected readonly leivm startCalledFlag = new leivm();

        /// <summary>
        /// Touched by TryStart only after startCalledFlag's call returns true, and read by
        /// EnsureStarted, so a channel counts as started only when both calls succeed.
        /// </summary>
        protected readonly leivm startedFlag = new leivm();

        /// <summary>
        /// Written only by TryRequestDispose and read only by ToString; ThrowIfDisposed ignores it
        /// and checks disposeCompletion instead, so requesting dispose alone does not make
        /// ThrowIfDisposed throw.
        /// </summary>
        protected readonly leivm disposeRequestedFlag = new leivm();

        /// <summary>
        /// Read through TryClose; its result decides whether both permissions are cleared.
        /// </summary>
        protected readonly leivm closedFlag = new leivm();

        /// <summary>
        /// Its zouvd task is exposed as DisposeTask and tested by both ThrowIfDisposed overloads;
        /// CompleteDispose is the only shown caller of tmeib on it, passing null because the object
        /// type carries no value.
        /// </summary>
        protected readonly uxuna<object> disposeCompletion = new uxuna<object>();

        /// <summary>
        /// Only records that shutdown was requested; it does not clear either permission, which
        /// happens in CompleteShutdown.
        /// </summary>
        protected readonly leivm shutdownRequestedFlag = new leivm();

        /// <summary>
        /// Default false, so receives are refused by EnsureCanReceive until TryStart succeeds or
        /// the public setter sets it.
        /// </summary>
        private bool receiveAllowed;

        /// <summary>
        /// Default false; set true together with receiveAllowed by TryStart and cleared by
        /// StopSending, TryClose and CompleteShutdown.
        /// </summary>
        private bool sendAllowed;

        /// <summary>
        /// Set true only inside StopSending when an error is passed; nothing in this class sets it
        /// back to false, so once broken it stays broken for this object.
        /// </summary>
        private bool sendChannelBroken;

        /// <summary>
        /// Holds an int result; CompleteShutdown completes it with 0 and ShutdownTask exposes its
        /// task.
        /// </summary>
        private uxuna<int> shutdownCompletion = new uxuna<int>();

        /// <summary>
        /// Starts as lyxih&lt;Exception&gt;.gpfhu; StopSending replaces it only while the current
        /// value's zpybi is true, so whether a later error overwrites an earlier one depends on
        /// that property.
        /// </summary>
        private lyxih<System.Exception> channelException = lyxih<System.Exception>.gpfhu;

        public bool ReceiveAllowed
        {
            get
            {
                return receiveAllowed;
            }

            set
            {
                receiveAllowed = value;
            }
        }

        public bool SendAllowed
        {
            get
            {
                return sendAllowed;
            }

            set
            {
                sendAllowed = value;
            }
        }

        public bool IsSendChannelBroken
        {
            get
            {
                return sendChannelBroken;
            }

            private set
            {
                sendChannelBroken = value;
            }
        }

        public System.Threading.Tasks.Task DisposeTask
        {
            get
            {
                return disposeCompletion.zouvd;
            }
        }

        /// <summary>
        /// True once TryStart has been called and startCalledFlag's call returned true, even if the
        /// started flag then refused; EnsureStarted looks at the other flag.
        /// </summary>
        public bool WasStartCalled
        {
            get
            {
                return startCalledFlag.pybhu;
            }
        }

        /// <summary>
        /// Reads through the ShutdownCompletion property, so it reflects whatever completion object
        /// that property currently holds.
        /// </summary>
        public System.Threading.Tasks.Task ShutdownTask => ShutdownCompletion.zouvd;

        public uxuna<int> ShutdownCompletion
        {
            get
            {
                return shutdownCompletion;
            }

            private set
            {
                shutdownCompletion = value;
            }
        }

        public lyxih<System.Exception> ChannelException
        {
            get
            {
                return channelException;
            }

            set
            {
                channelException = value;
            }
        }

        public bool IsShutdownRequested
        {
            get
            {
                return shutdownRequestedFlag.pybhu;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits: when startCalledFlag.zmezg() returns false,
        /// startedFlag.zmezg() is never called and the permissions stay unchanged. Only when both
        /// return true are send and receive enabled together, and the caller gets true.
        /// </summary>
        public bool TryStart()
        {
            bool started = startCalledFlag.zmezg() && startedFlag.zmezg();
            if (started)
            {
                ReceiveAllowed = (SendAllowed = true);
            }
            return started;
        }

        /// <summary>
        /// Always clears SendAllowed; a non-null error additionally marks the send side broken and
        /// may be recorded as ChannelException. Called with no argument, as StopSendingAndReceiving
        /// and CompleteShutdown do, it leaves IsSendChannelBroken and ChannelException untouched.
        /// </summary>
        public void StopSending(System.Exception error = null)
        {
            if (error != null)
            {
                if (ChannelException.zpybi)
                {
                    // The explicit cast goes through a conversion to lyxih<Exception>, which is
                    // the only way an Exception is stored here.
                    ChannelException = (lyxih<System.Exception>)error;
                }
                IsSendChannelBroken = true;
            }
            SendAllowed = false;
        }

        /// <summary>
        /// Clears only the receive permission; send permission, broken state and errors are left as
        /// they are.
        /// </summary>
        public void StopReceiving()
        {
            ReceiveAllowed = false;
        }

        /// <summary>
        /// Both permissions are cleared only when closedFlag's call returns true; a false result
        /// leaves send and receive as they were and is passed back to the caller.
        /// </summary>
        public bool TryClose()
        {
            bool closed = closedFlag.zmezg();
            if (closed)
            {
                SendAllowed = (ReceiveAllowed = false);
            }
            return closed;
        }

        /// <summary>
        /// Returns the flag call's result without touching the permissions, so sending continues
        /// until CompleteShutdown runs.
        /// </summary>
        public bool TryRequestShutdown()
        {
            return shutdownRequestedFlag.zmezg();
        }

        /// <summary>
        /// Sends first, then receives; no error is passed, so the send side is not marked broken.
        /// </summary>
        public void StopSendingAndReceiving()
        {
            StopSending();
            StopReceiving();
        }

        public bool TryRequestDispose()
        {
            return disposeRequestedFlag.zmezg();
        }

        /// <summary>
        /// Throws once the dispose task has completed, naming the object by
        /// typeof(TObject).FullName; for TObject = ChannelState the name would be
        /// Rebex.Net.Internal.ChannelState.
        /// </summary>
        public void ThrowIfDisposed<TObject>()
        {
            if (disposeCompletion.zouvd.IsCompleted)
            {
                throw new System.ObjectDisposedException(typeof(TObject).FullName);
            }
        }

        /// <summary>
        /// Same test as the other overload, with the caller's message added to the
        /// ObjectDisposedException.
        /// </summary>
        public void ThrowIfDisposed<TObject>(string message)
        {
            if (disposeCompletion.zouvd.IsCompleted)
            {
                throw new System.ObjectDisposedException(typeof(TObject).FullName, message);
            }
        }

        /// <summary>
        /// The InvalidOperationException is handed to wrapException and whatever it returns is
        /// thrown, letting callers convert it to their own exception type; if wrapException returns
        /// null, the throw raises a NullReferenceException instead.
        /// </summary>
        public void EnsureCanSend(System.Func<System.Exception, System.Exception> wrapException)
        {
            if (!SendAllowed)
            {
                throw (wrapException(new System.InvalidOperationException("Could not send data. (Send) channel is invalid/disposed.")));
            }
        }

        public void EnsureCanReceive(System.Func<System.Exception, System.Exception> wrapException)
        {
            if (!ReceiveAllowed)
            {
                throw (wrapException(new System.InvalidOperationException("Could not receive data. (Receive) channel is invalid/disposed.")));
            }
        }

        /// <summary>
        /// Checks startedFlag, not startCalledFlag, so a channel whose start was attempted but not
        /// completed still fails here.
        /// </summary>
        public void EnsureStarted(System.Func<System.Exception, System.Exception> wrapException)
        {
            if (!startedFlag.pybhu)
            {
                throw (wrapException(new System.InvalidOperationException("The channel is not started. Call method Start first.")));
            }
        }

        public void CompleteDispose()
        {
            disposeCompletion.tmeib(null);
        }

        /// <summary>
        /// Sending is disabled before the completion call, so code continuing after ShutdownTask
        /// finds SendAllowed already false; receiving is left allowed.
        /// </summary>
        public void CompleteShutdown()
        {
            StopSending();
            ShutdownCompletion.tmeib(0);
        }

        /// <summary>
        /// Nine values fill placeholders {0} to {8} in order; IsDispose requested comes from the
        /// raw flag, the two completion states from IsCompleted on their tasks.
        /// </summary>
        public override string ToString()
        {
            return obrmb.arzmj("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", WasStartCalled, ReceiveAllowed, SendAllowed, IsSendChannelBroken, ChannelException, DisposeTask.IsCompleted, disposeRequestedFlag.pybhu, ShutdownTask.IsCompleted, IsShutdownRequested);
        }
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Given a target endpoint, asynchronously yields an njdki for it.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<njdki> AsyncEndPointDraterior(System.Net.EndPoint targetEndPoint);
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Synchronous form taking the remote endpoint and a cancellation token and returning a wgana.
    /// </summary>
    internal delegate wgana EndPointDraterior(System.Net.EndPoint remoteEndPoint, System.Threading.CancellationToken ct);
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Checks a user name and password asynchronously; true means the pair is accepted.
    /// </summary>
    internal delegate System.Threading.Tasks.Task<bool> PasswordValidator(string username, string password);
}

namespace Rebex.Net.Internal
{
    internal interface IMessageSigner : System.IDisposable
    {
        /// <summary>
        /// Produces a prskm signature over data with the given key and hash algorithm.
        /// </summary>
        prskm Sign(wgzwo key, zuczc<byte> data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IKeySignatureProcessor : System.IDisposable
    {
        /// <summary>
        /// Checks a signature for the given key and scheme krixs, returning false rather than
        /// throwing for a mismatch is the contract implied by the bool result.
        /// </summary>
        bool Verify(wgzwo key, krixs scheme, zuczc<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);

        zuczc<byte> Sign(wgzwo key, krixs scheme, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IKeyboardInteractiveSession
    {
        /// <summary>
        /// Returns the current prompt set through out parameters; prompts and echo are parallel
        /// arrays, one echo flag per prompt.
        /// </summary>
        void GetRequest(out string name, out string instruction, out string[] prompts, out bool[] echo);

        phjwc GetResult();

        /// <summary>
        /// responses are expected in the same order as the prompts from GetRequest.
        /// </summary>
        System.Threading.Tasks.Task<bool> SendResponsesAsync(string[] responses);

        void Cancel();
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// SSH message numbers. Several names share one value because the meaning of 30 to 34 depends
    /// on the negotiated key exchange and the meaning of 60 and 61 on the authentication method, so
    /// a switch can hold only one case label per value and ToString on a shared value may return
    /// any of its names.
    /// </summary>
    internal enum SshMessageType
    {
        Disconnect = 1,
        Ignore,
        Unimplemented,
        Debug,
        ServiceRequest,
        ServiceAccept,
        ExtInfo,
        /// <summary>
        /// KexInit is 20 and NewKeys follows as 21.
        /// </summary>
        KexInit = 20,
        NewKeys,
        /// <summary>
        /// KexDhInit is 30 and KexDhReply 31.
        /// </summary>
        KexDhInit = 30,
        KexDhReply,
        /// <summary>
        /// Restarts at 30: KexDhGexGroup is 31, KexDhGexInit 32, KexDhGexReply 33, KexDhGexRequest
        /// 34.
        /// </summary>
        KexDhGexRequestOld = 30,
        KexDhGexGroup,
        KexDhGexInit,
        KexDhGexReply,
        KexDhGexRequest,
        /// <summary>
        /// Restarts at 30, making KexEcdhReply 31.
        /// </summary>
        KexEcdhInit = 30,
        KexEcdhReply,
        /// <summary>
        /// Restarts at 30: KexGssContinue 31, KexGssComplete 32, KexGssHostKey 33, KexGssError 34.
        /// </summary>
        KexGssInit = 30,
        KexGssContinue,
        KexGssComplete,
        KexGssHostKey,
        KexGssError,
        KexGssGroupRequest = 40,
        KexGssGroup,
        /// <summary>
        /// UserAuthRequest 50, UserAuthFailure 51, UserAuthSuccess 52, UserAuthBanner 53.
        /// </summary>
        UserAuthRequest = 50,
        UserAuthFailure,
        UserAuthSuccess,
        UserAuthBanner,
        /// <summary>
        /// Three names share 60; UserAuthInfoResponse then becomes 61.
        /// </summary>
        UserAuthPublicKeyOk = 60,
        UserAuthPasswordChangeRequest = 60,
        UserAuthInfoRequest = 60,
        UserAuthInfoResponse,
        /// <summary>
        /// Back to 60, so UserAuthGssApiToken is 61, the same value as UserAuthInfoResponse.
        /// </summary>
        UserAuthGssApiResponse = 60,
        UserAuthGssApiToken,
        /// <summary>
        /// Explicit 63; the GSS error, error-token and MIC names follow as 64, 65 and 66.
        /// </summary>
        UserAuthGssApiExchangeComplete = 63,
        UserAuthGssApiError,
        UserAuthGssApiErrorToken,
        UserAuthGssApiMic,
        GlobalRequest = 80,
        RequestSuccess,
        RequestFailure,
        /// <summary>
        /// Counts up from 90, ending with ChannelFailure at 100.
        /// </summary>
        ChannelOpen = 90,
        ChannelOpenConfirmation,
        ChannelOpenFailure,
        ChannelWindowAdjust,
        ChannelData,
        ChannelExtendedData,
        ChannelEof,
        ChannelClose,
        ChannelRequest,
        ChannelSuccess,
        ChannelFailure
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Looks up per-suite details for TLS 1.3 cipher suites; IsSupported lets callers test a suite
    /// before asking for its cipher, AEAD, hash or key info.
    /// </summary>
    internal interface ITls13CipherSuiteProvider : System.IDisposable
    {
        ngbjb GetCipherInfo(Rebex.Net.Tls13.StandardCipherSuite suite);

        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);

        cyiyt GetAeadInfo(Rebex.Net.Tls13.StandardCipherSuite suite);

        avpaf GetHashInfo(Rebex.Net.Tls13.StandardCipherSuite suite);

        klkfl GetKeyInfo(Rebex.Net.Tls13.StandardCipherSuite suite);

        zuczc<Rebex.Net.Tls13.StandardCipherSuite> GetSupportedCipherSuites();
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Builds record-level protection objects for a suite from a zjfbd secret; each method has a
    /// form with and without ttxei options.
    /// </summary>
    internal interface ITls13AeadCipherFactory : ITls13CipherSuiteProvider, System.IDisposable
    {
        IRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret, ttxei options);

        IRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret);

        etziw CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret, ttxei options);

        etziw CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Same lookup base as the record factory but produces xfmyz senders and blqms receivers from a
    /// secret.
    /// </summary>
    internal interface ITls13SecretCipherFactory : ITls13CipherSuiteProvider, System.IDisposable
    {
        xfmyz CreateSender(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret, ttxei options);

        xfmyz CreateSender(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret);

        blqms CreateReceiver(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret, ttxei options);

        blqms CreateReceiver(Rebex.Net.Tls13.StandardCipherSuite suite, zjfbd secret);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Creates senders and receivers from a vhbhw key rather than from a secret; the receiver type
    /// matches the one built from a secret.
    /// </summary>
    internal interface ITls13KeyCipherFactory : ITls13CipherSuiteProvider, System.IDisposable
    {
        spdnc CreateSender(Rebex.Net.Tls13.StandardCipherSuite suite, vhbhw key, ttxei options);

        spdnc CreateSender(Rebex.Net.Tls13.StandardCipherSuite suite, vhbhw key);

        blqms CreateReceiver(Rebex.Net.Tls13.StandardCipherSuite suite, vhbhw key, ttxei options);

        blqms CreateReceiver(Rebex.Net.Tls13.StandardCipherSuite suite, vhbhw key);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Marked as flags, so values combine with bitwise OR; HasFlag(Bit4) is true for Bits4And5
    /// (0x30), and 0x20 alone has no name and prints as 32.
    /// </summary>
    [System.Flags]
    internal enum OptionFlags
    {
        Bit0 = 1,
        Bit1 = 2,
        Bit4 = 0x10,
        /// <summary>
        /// Composite of Bit4 (0x10) and bit 5 (0x20).
        /// </summary>
        Bits4And5 = 0x30,
        Bit8 = 0x100,
        /// <summary>
        /// Composite of Bit8 (0x100) and bit 9 (0x200).
        /// </summary>
        Bits8And9 = 0x300
    }
}

namespace Rebex.Net.Internal
{
    internal interface IDataChecker : System.IDisposable
    {
        /// <summary>
        /// Receives data piece by piece; Finish gives the overall verdict after the last piece.
        /// </summary>
        bool Check(zuczc<byte> data);

        bool Finish();
    }
}

namespace Rebex.Net.Internal
{
    internal interface ITls13KeySchedule : System.IDisposable
    {
        /// <summary>
        /// Starts the key schedule from the pre-shared key; options defaults to null when omitted.
        /// </summary>
        wfwrr CreateEarlySecret(kkvdj context, laoim preSharedKey, pehsg hashFunction, zyquc options = null);

        wfwrr DeriveBinderKey(wfwrr secret, pehsg hashFunction);

        wfwrr DeriveEarlyTrafficSecret(wfwrr secret, pehsg hashFunction);

        /// <summary>
        /// group is nullable, so the handshake secret may be derived with no named group supplied;
        /// keyShare is wrapped in lyxih.
        /// </summary>
        wfwrr CreateClientHandshakeSecret(wfwrr secret, pehsg hashFunction, lyxih<bjrbn> keyShare, System.Nullable<TlsNamedGroup> group, Rebex.Net.Tls13.StandardCipherSuite suite);

        wfwrr CreateServerHandshakeSecret(wfwrr secret, pehsg hashFunction, lyxih<bjrbn> keyShare, System.Nullable<TlsNamedGroup> group, Rebex.Net.Tls13.StandardCipherSuite suite);

        /// <summary>
        /// Merges two secrets into one; argument order is part of the call.
        /// </summary>
        wfwrr CombineSecrets(wfwrr first, wfwrr second);

        wfwrr DeriveMasterSecret(wfwrr secret);

        wfwrr DeriveClientApplicationSecret(wfwrr secret);

        wfwrr DeriveServerApplicationSecret(wfwrr secret);

        wfwrr DeriveExporterSecret(wfwrr secret);

        wfwrr DeriveResumptionSecret(wfwrr secret);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IMessageChannel : swhhd, hmqil, System.IDisposable, pylcj
    {
        /// <summary>
        /// The second overload adds a timeout; both return an int count as a task.
        /// </summary>
        System.Threading.Tasks.Task<int> SendAsync(qsnwp message);

        System.Threading.Tasks.Task<int> SendAsync(qsnwp message, System.TimeSpan timeout);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IMessageParser
    {
        /// <summary>
        /// TMessage must derive from dqbrb, so typed parsing returns a narrower result than the
        /// untyped overloads.
        /// </summary>
        qokwg<TMessage> Parse<TMessage>(zuczc<byte> data) where TMessage : dqbrb;

        qokwg<dqbrb> Parse(zuczc<byte> data);

        qokwg<dqbrb> Parse(zuczc<byte> data, dyvct context);

        qokwg<dqbrb> Parse(bhipz reader, dyvct context);

        qokwg<TMessage> Parse<TMessage>(bhipz reader, dyvct context) where TMessage : dqbrb;

        qokwg<dqbrb> ParseNext(zuczc<byte> data);

        qokwg<dqbrb> ParseNext(bhipz reader);

        /// <summary>
        /// Reads one message directly and returns it unwrapped, unlike the Parse overloads which
        /// return qokwg results.
        /// </summary>
        dqbrb ReadMessage(bhipz reader, dyvct context);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IKeyShareProvider : System.IDisposable
    {
        /// <summary>
        /// Generates a bjrbn key share for the named group within the given context.
        /// </summary>
        bjrbn CreateKeyShare(kkvdj context, TlsNamedGroup group);

        bool VerifyKeyShare(kkvdj context, TlsNamedGroup group, zuczc<byte> keyShare);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Extension codes as sent on the wire, listed out of numeric order: EcPointFormats is
    /// implicitly 11 and RenegotiationInfo is 0xFF01 (65281), so code relying on declaration order
    /// would misread them.
    /// </summary>
    internal enum TlsExtensionType
    {
        SupportedGroups = 10,
        EcPointFormats,
        SignatureAlgorithms = 13,
        RenegotiationInfo = 0xFF01,
        ApplicationLayerProtocolNegotiation = 16,
        ExtendedMasterSecret = 23,
        ServerName = 0,
        StatusRequest = 5,
        SupportedVersions = 43
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Twenty ordered stages numbered 0 to 19; ITlsChannel.CompletedStage reports one of them.
    /// </summary>
    internal enum TlsProcessingStage
    {
        Stage0,
        Stage1,
        Stage2,
        Stage3,
        Stage4,
        Stage5,
        Stage6,
        Stage7,
        Stage8,
        Stage9,
        Stage10,
        Stage11,
        Stage12,
        Stage13,
        Stage14,
        Stage15,
        Stage16,
        Stage17,
        Stage18,
        Stage19
    }
}

namespace Rebex.Net.Internal
{
    internal enum TransferMode
    {
        Mode0,
        Mode1,
        Mode2
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Stored as a byte with no member for 0, so default(RecordKind) has no name and Enum.IsDefined
    /// returns false for it.
    /// </summary>
    internal enum RecordKind : byte
    {
        Type1 = 1,
        Type2,
        Type3
    }
}

namespace Rebex.Net.Internal
{
    internal interface ISegmentChannel : rnken, ptymz, hmqil, System.IDisposable, pylcj, swhhd
    {
        /// <summary>
        /// Returns ztetk&lt;int&gt; rather than Task, keyed on an ArraySegment for both directions.
        /// </summary>
        ztetk<int> ReadAsync(System.ArraySegment<byte> buffer);

        ztetk<int> WriteAsync(System.ArraySegment<byte> buffer);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IDataChannel
    {
        bool IsConnected { get; }

        int Id { get; }

        /// <summary>
        /// The overloads with limit take a separate cap alongside the buffer; each returns an int
        /// count.
        /// </summary>
        System.Threading.Tasks.Task<int> ReceiveAsync(byte[] buffer, int offset, int count);

        System.Threading.Tasks.Task<int> ReceiveAsync(int limit, byte[] buffer, int offset, int count);

        System.Threading.Tasks.Task<int> ReceiveAsync(int limit, zuczc<byte> buffer);

        System.Threading.Tasks.Task<int> ReceiveAsync(int limit, zuczc<byte> buffer, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<int> SendAsync(zuczc<byte> data);

        System.Threading.Tasks.Task<int> SendAsync(zuczc<byte> data, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task SendEofAsync();

        /// <summary>
        /// exitStatus is nullable, so a channel can be closed with no exit status.
        /// </summary>
        System.Threading.Tasks.Task CloseAsync(int? exitStatus);

        System.Threading.Tasks.Task WaitForCloseAsync();

        string Name { get; }
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Has no members, so only casts produce values; default is 0.
    /// </summary>
    internal enum EvPointFormatPlaceholder : byte
    {
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Zero-based byte values 0 to 2.
    /// </summary>
    internal enum PointFormat : byte
    {
        Format0 = 0,
        Format1,
        Format2
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// A socket-like contract that layers TLS state (session, cipher, certificates, negotiated
    /// protocol) over ordinary send, receive and connect calls, offered in blocking and Begin/End
    /// styles.
    /// </summary>
    internal interface ITlsSocket : bbhhg, System.IDisposable, pylcj
    {
        System.Net.Sockets.Socket gnzed { get; }

        int Timeout { get; set; }

        int ReadTimeout { get; set; }

        int WriteTimeout { get; set; }

        System.Net.EndPoint RemoteEndPoint { get; }

        System.Net.EndPoint LocalEndPoint { get; }

        Rebex.Net.SocketInformation Information { get; }

        bool Connected { get; }

        int Available { get; }

        string Description { get; }

        Rebex.Net.TlsSession Session { get; }

        Rebex.Net.TlsCipher Cipher { get; }

        byte[] GetChannelBinding();

        string ApplicationProtocol { get; }

        /// <summary>
        /// Returns the version wrapped in bixfn rather than a plain TlsVersion.
        /// </summary>
        bixfn<Rebex.Net.TlsVersion> GetProtocolVersion();

        Rebex.Security.Certificates.CertificateChain RemoteCertificate { get; }

        Rebex.Security.Certificates.CertificateChain LocalCertificate { get; }

        bool IsSecure { get; }

        Rebex.Net.TlsConnectionEnd Entity { get; }

        Rebex.Net.TlsCompressionMethod Compression { get; }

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

        void Negotiate();

        void Unprotect();

        void Protect();

        void Connect(System.Net.EndPoint remoteEP);

        void Connect(string serverName, int serverPort);

        System.IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state);

        System.IAsyncResult BeginConnect(string serverName, int serverPort, System.AsyncCallback callback, object state);

        void EndConnect(System.IAsyncResult asyncResult);

        int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);

        System.IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);

        int EndSend(System.IAsyncResult asyncResult);

        int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);

        System.IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);

        int EndReceive(System.IAsyncResult asyncResult);

        System.IAsyncResult BeginNegotiate(System.AsyncCallback callback, object state);

        void EndNegotiate(System.IAsyncResult asyncResult);

        void Shutdown(System.Net.Sockets.SocketShutdown how);

        void Close();

        string ServerName { get; set; }
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Not marked as flags: Flag0 is 0 and 3 has no name, so a combined value such as 3 prints as a
    /// number.
    /// </summary>
    internal enum EndpointFlags
    {
        Flag0,
        Flag1,
        Flag2,
        Flag4 = 4
    }
}

namespace Rebex.Net.Internal
{
    internal interface IPortForwardingHandler
    {
        object GetState();

        /// <summary>
        /// Decides access for a host and originator, returning a sepgv status and a message through
        /// the out parameter.
        /// </summary>
        sepgv CheckAccess(string host, string originator, out string message);

        bool IsAllowed(string host, int port);

        /// <summary>
        /// Follows the Try pattern: the bool says whether a bound port was found for the socket and
        /// placed in port.
        /// </summary>
        bool TryGetBoundPort(System.Net.Sockets.Socket socket, out int port);

        void RegisterBinding(System.Net.EndPoint endPoint, int port);

        whzel CreateListener(System.Net.Sockets.Socket socket, int port);

        /// <summary>
        /// Opening a channel yields both an SSH_OPEN_RESULT and a sepgv status in one obzge pair.
        /// </summary>
        System.Threading.Tasks.Task<obzge<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, sepgv>> OpenChannelAsync(string host, int port);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IPromptHandlerFactory
    {
        /// <summary>
        /// Returns the handler and passes back a property dictionary through the out parameter; the
        /// handler answers a prompt string with true, false or null.
        /// </summary>
        System.Func<string, System.Threading.Tasks.Task<bool?>> CreatePromptHandler(out System.Collections.Generic.IDictionary<string, object> properties);
    }
}

namespace Rebex.Net.Internal
{
    internal enum PriorityLevel
    {
        Level0,
        Level1,
        Level2
    }
}

namespace Rebex.Net.Internal
{
    internal interface IHandshakeResult
    {
        int Id { get; }

        string Name { get; }

        htwnu Info { get; }

        rhdwc Mode { get; }

        bool IsCompleted { get; }

        void Reset();

        /// <summary>
        /// Sets all fields in one call; Reset is the counterpart that clears them.
        /// </summary>
        void Initialize(int id, string name, rhdwc mode, bool isCompleted, htwnu info, int count, brzqc<dzgeh> items);

        int GetLength();

        int GetCount();
    }
}

namespace Rebex.Net.Internal
{
    internal interface IRecordReader
    {
        /// <summary>
        /// The second overload adds an explicit vwnyz version; receiver is wrapped in lyxih.
        /// </summary>
        bixfn<vktlo> ReadRecords(zuczc<byte> data, TlsContentType contentType, lyxih<blqms> receiver, ymyty context);

        bixfn<vktlo> ReadRecords(zuczc<byte> data, TlsContentType contentType, vwnyz version, lyxih<blqms> receiver, ymyty context);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Alert codes as sent on the wire; UnsupportedCertificate to DecryptError run on from 42 as 43
    /// to 51, and InsufficientSecurity follows ProtocolVersion as 71.
    /// </summary>
    internal enum TlsAlertDescription : byte
    {
        CloseNotify = 0,
        UnexpectedMessage = 10,
        BadRecordMac = 20,
        RecordOverflow = 22,
        HandshakeFailure = 40,
        BadCertificate = 42,
        UnsupportedCertificate,
        CertificateRevoked,
        CertificateExpired,
        CertificateUnknown,
        IllegalParameter,
        UnknownCa,
        AccessDenied,
        DecodeError,
        DecryptError,
        ProtocolVersion = 70,
        InsufficientSecurity,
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
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Values 0, 1, 2, 4, 5 and 6; 3 has no name.
    /// </summary>
    internal enum DrateRioption
    {
        Option0,
        Option1,
        Option2,
        Option4 = 4,
        Option5,
        Option6
    }
}

namespace Rebex.Net.Internal
{
    internal interface IHttpRequestContext
    {
        int Timeout { get; set; }

        /// <summary>
        /// Exposes the source itself, so holders can both read its token and cancel it.
        /// </summary>
        System.Threading.CancellationTokenSource Cancellation { get; }

        string UserAgent { get; set; }

        System.Net.DecompressionMethods AutomaticDecompression { get; set; }

        yicga Settings { get; }

        void Abort();

        void Close(bool force);

        void ReportError(string message, System.Exception error);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Byte codes for record content; Alert, Handshake and ApplicationData follow ChangeCipherSpec
    /// as 21, 22 and 23, and default(TlsContentType) is Invalid.
    /// </summary>
    internal enum TlsContentType : byte
    {
        Invalid = 0,
        ChangeCipherSpec = 20,
        Alert,
        Handshake,
        ApplicationData
    }
}

namespace Rebex.Net.Internal
{
    internal interface IKeyAgreement : System.IDisposable
    {
        /// <summary>
        /// ownKeyShare is Nullable&lt;zuczc&lt;byte&gt;&gt;, which the language allows only for a
        /// value type, so zuczc is a struct and the out value can be null when no own share is
        /// produced.
        /// </summary>
        wgzwo DeriveSharedSecret(zuczc<byte> peerKeyShare, Rebex.Security.Cryptography.KeyDerivationParameters parameters, out System.Nullable<zuczc<byte>> ownKeyShare);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Extra SshOptions bits beyond the public enum's named members, produced by casting integer
    /// values into that enum.
    /// </summary>
    internal static class SshOptionsInternal
    {
        /// <summary>
        /// 2097152 is 1 &lt;&lt; 21.
        /// </summary>
        public const Rebex.Net.SshOptions ExtendedOption21 = (Rebex.Net.SshOptions)2097152;

        /// <summary>
        /// 4194304 is 1 &lt;&lt; 22.
        /// </summary>
        public const Rebex.Net.SshOptions ExtendedOption22 = (Rebex.Net.SshOptions)4194304;
    }
}

namespace Rebex.Net.Internal
{
    internal interface ISessionCache : yznmb, ISessionTicketFactory, System.IDisposable, yjezd
    {
        /// <summary>
        /// Keyed by Guid in a concurrent dictionary, so entries can be added and removed from
        /// several threads without outside locking.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<System.Guid, cneif> Sessions { get; }
    }
}

namespace Rebex.Net.Internal
{
    internal enum ResultKind
    {
        Kind0,
        Kind1,
        Kind2
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Two-byte scheme codes; for the older schemes the high byte picks the hash and the low byte
    /// the signature, as in 0x0401 for SHA-256 with RSA PKCS#1.
    /// </summary>
    internal enum TlsSignatureScheme : ushort
    {
        None = 0,
        RsaPkcs1Sha256 = 0x0401,
        RsaPkcs1Sha384 = 0x0501,
        RsaPkcs1Sha512 = 0x0601,
        EcdsaSecp256r1Sha256 = 0x0403,
        EcdsaSecp384r1Sha384 = 0x0503,
        EcdsaSecp521r1Sha512 = 0x0603,
        RsaPssRsaeSha256 = 0x0804,
        RsaPssRsaeSha384 = 0x0805,
        RsaPssRsaeSha512 = 0x0806,
        Ed25519 = 0x0807,
        Ed448 = 0x0808,
        RsaPssPssSha256 = 0x0809,
        RsaPssPssSha384 = 0x080A,
        RsaPssPssSha512 = 0x080B,
        MlDsa44 = 0x0904,
        MlDsa65 = 0x0905,
        MlDsa87 = 0x0906,
        /// <summary>
        /// Listed after the newer schemes even though its code 0x0201 is lower.
        /// </summary>
        RsaPkcs1Sha1 = 0x0201,
        EcdsaSha1 = 0x0203,
        EcdsaBrainpoolP256r1Tls13Sha256 = 0x081A,
        EcdsaBrainpoolP384r1Tls13Sha384 = 0x081B,
        EcdsaBrainpoolP512r1Tls13Sha512 = 0x081C
    }
}

namespace Rebex.Net.Internal
{
    internal interface ITlsHandshakeState
    {
        lyxih<hmltt> PeerParameters { get; set; }

        lyxih<Rebex.Net.TlsCipher> Cipher { get; set; }

        qjwil<cneif> Sessions { get; }

        cneif CurrentSession { get; set; }

        bool IsResumed { get; }

        string ServerName { get; set; }

        zuczc<byte> SessionId { get; set; }

        int MaxFragmentLength { get; set; }

        System.Nullable<int> RecordSizeLimit { get; set; }

        bool CanResume();

        bool IsHandshakeComplete();
    }
}

namespace Rebex.Net.Internal
{
    internal interface ITrafficProtection : System.IDisposable
    {
        klkfl KeyInfo { get; }

        enshv CreateState();

        zuczc<byte> Key { get; }

        zuczc<byte> InitializationVector { get; }
    }
}

namespace Rebex.Net.Internal
{
    internal interface IRecordEncryptor : ufvof, ITrafficProtection, System.IDisposable
    {
        void Encrypt(nabkh record);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IRecordDecryptor : ufvof, ITrafficProtection, System.IDisposable
    {
        void Decrypt(klndo record);
    }
}

namespace Rebex.Net.Internal
{
    internal interface ISshAgentConnection : System.IDisposable
    {
        void Connect(Rebex.Net.SshAuthenticationAgentType agentType, int timeout);

        void Disconnect();

        int Write(zuczc<byte> data);

        int Read(zuczc<byte> buffer);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Values 1 to 4, 6 to 11 and 14 to 16; 5, 12 and 13 have no name and Enum.IsDefined returns
    /// false for them.
    /// </summary>
    internal enum OperationCode
    {
        Code1 = 1,
        Code2,
        Code3,
        Code4,
        Code6 = 6,
        Code7,
        Code8,
        Code9,
        Code10,
        Code11,
        Code14 = 14,
        Code15,
        Code16
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Group codes as sent on the wire; Secp384r1 to Secp521r1 are 24 and 25, X448 to
    /// BrainpoolP512r1Tls13 are 30 to 33, and Ffdhe3072 to Ffdhe8192 are 257 to 260.
    /// </summary>
    internal enum TlsNamedGroup : ushort
    {
        None = 0,
        Secp256r1 = 23,
        Secp384r1,
        Secp521r1,
        X25519 = 29,
        X448,
        BrainpoolP256r1Tls13,
        BrainpoolP384r1Tls13,
        BrainpoolP512r1Tls13,
        Ffdhe2048 = 0x100,
        Ffdhe3072,
        Ffdhe4096,
        Ffdhe6144,
        Ffdhe8192,
        /// <summary>
        /// The three hybrid groups are declared out of order: 0x11EC is 4588, 0x11EB is 4587,
        /// 0x11ED is 4589.
        /// </summary>
        X25519MlKem768 = 0x11EC,
        SecP256r1MlKem768 = 0x11EB,
        SecP384r1MlKem1024 = 0x11ED
    }
}

namespace Rebex.Net.Internal
{
    internal enum ExchangeMode : byte
    {
        Mode1 = 1,
        Mode2
    }
}

namespace Rebex.Net.Internal
{
    internal interface IRecordChannel : rnken, ptymz, hmqil, System.IDisposable, pylcj, swhhd, IMessageChannel
    {
        System.Threading.Tasks.Task SendHandshakeAsync(uljmz message);

        System.Threading.Tasks.Task SendAlertAsync(IAlertMessage alert);

        System.Threading.Tasks.Task SendMessageAsync(ykslo message);

        /// <summary>
        /// Read and write secrets are wrapped in lyxih; the overload with flush adds a flag on top
        /// of the same inputs.
        /// </summary>
        System.Threading.Tasks.Task<int> ProcessAsync(vhvdk input, lyxih<wfwrr> readSecret, lyxih<wfwrr> writeSecret);

        System.Threading.Tasks.Task<int> ProcessAsync(vhvdk input, lyxih<wfwrr> readSecret, lyxih<wfwrr> writeSecret, bool flush);

        System.Threading.Tasks.Task<IHandshakeResult> ReceiveHandshakeAsync();

        /// <summary>
        /// Installs a new secret for record protection.
        /// </summary>
        System.Threading.Tasks.Task UpdateKeysAsync(lyxih<wfwrr> secret);
    }
}

namespace Rebex.Net.Internal
{
    internal interface ISessionTicketFactory : System.IDisposable
    {
        cneif CreateSession(zddzx context, wfwrr secret, vrhwq parameters);

        /// <summary>
        /// Builds tickets for a batch of sessions using one shared nonce and options.
        /// </summary>
        tbona<bkphj> CreateTickets(tbona<cneif> sessions, zuczc<byte> nonce, zyquc options);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Created is 0, so a default ServerState reads as Created.
    /// </summary>
    internal enum ServerState
    {
        Created,
        Starting,
        Running,
        Stopping,
        Stopped,
        Failed
    }
}

namespace Rebex.Net.Internal
{
    internal interface IHashProvider : System.IDisposable
    {
        pehsg GetHashFunction(Rebex.Net.Tls13.StandardCipherSuite suite);

        pehsg GetHashFunction(Rebex.Security.Cryptography.HashingAlgorithmId algorithmId);

        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);

        Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId algorithmId);

        Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithmId(Rebex.Net.Tls13.StandardCipherSuite suite);
    }
}

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Its single member is 0, so default(ReservedValue) equals Value0.
    /// </summary>
    internal enum ReservedValue : byte
    {
        Value0
    }
}

namespace Rebex.Net.Internal
{
    internal interface IChallengeResponder
    {
        byte[] GetChallenge();

        /// <summary>
        /// Takes a challenge as a byte array and returns a response array.
        /// </summary>
        byte[] ComputeResponse(byte[] challenge);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IKeyExchangeFactory : System.IDisposable
    {
        /// <summary>
        /// Two ways to build an agreement: from a named group with an optional algorithm, or from
        /// an already created key share.
        /// </summary>
        IKeyAgreement CreateKeyAgreement(kkvdj context, TlsNamedGroup group, lyxih<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> algorithm);

        IKeyAgreement CreateKeyAgreement(kkvdj context, bjrbn keyShare);

        bool IsGroupSupported(TlsNamedGroup group);
    }
}

namespace Rebex.Net.Internal
{
    internal interface IForwardingServer : pylcj
    {
        int Port { get; }

        object Tag { get; set; }

        object Owner { get; }

        System.Net.EndPoint LocalEndPoint { get; }

        string Name { get; }

        System.Net.EndPoint RemoteEndPoint { get; }

        Rebex.ILogWriter LogWriter { get; set; }

        IForwardedChannel[] GetChannels();

        System.Threading.Tasks.Task StartAsync();

        System.Threading.Tasks.Task StopAsync();

        /// <summary>
        /// Raised with the exception carried in unexp&lt;Exception&gt;; Error and State are exposed
        /// alongside it.
        /// </summary>
        event System.EventHandler<unexp<System.Exception>> ErrorOccurred;

        ServerState State { get; }

        System.DateTime StartTime { get; }

        System.DateTime StopTime { get; }

        /// <summary>
        /// A task that ends with the server's run.
        /// </summary>
        System.Threading.Tasks.Task Completion { get; }

        System.Exception Error { get; }
    }
}

namespace Rebex.Net.Internal
{
    internal interface IAlertMessage : wetzc
    {
        nnike Description { get; }

        int Level { get; }
    }
}

namespace Rebex.Net.Internal
{
    internal interface ISequenced
    {
        /// <summary>
        /// An unsigned 64-bit counter, so it cannot go negative.
        /// </summary>
        ulong SequenceNumber { get; }
    }
}

namespace Rebex.Net.Internal
{
    internal interface IMessageSerializer
    {
        zuczc<byte> Serialize(dqbrb message);
    }
}

namespace Rebex.Net.Internal
{
    internal interface ICertificateIssuerProvider : ntrwc, System.IDisposable
    {
        zuczc<Rebex.Security.Certificates.DistinguishedName> GetAcceptableIssuers(nzfno request);
    }
}

namespace Rebex.Net.Internal
{
    internal interface ITlsChannel : rnken, ptymz, hmqil, System.IDisposable, pylcj, swhhd, IMessageChannel
    {
        /// <summary>
        /// An int cap on data length.
        /// </summary>
        int MaxDataLength { get; }

        rnken InnerChannel { get; }

        System.Threading.Tasks.Task HandshakeCompletion { get; }

        /// <summary>
        /// Completes with the TlsProcessingStage reached.
        /// </summary>
        System.Threading.Tasks.Task<TlsProcessingStage> CompletedStage { get; }

        /// <summary>
        /// Takes zxehk parameters and yields the negotiated TLS version wrapped in bixfn.
        /// </summary>
        System.Threading.Tasks.Task<bixfn<Rebex.Net.TlsVersion>> NegotiateAsync(zxehk parameters);

        System.Threading.Tasks.Task CloseAsync();
    }
}
