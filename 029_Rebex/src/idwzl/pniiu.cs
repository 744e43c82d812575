/*
 * Runs one SSH transport session over a raw channel, shared by the client-side and server-side
 * subclasses. yatux marks the session started, arms the timer, sends the local identification
 * line, and launches the delayed-send loop and the receive loop. StartReceiveAsync fills
 * receiveBuffer until ProcessSafeAsync has the bytes it asked for. ProcessSafeAsync first parses
 * the peer's identification line, then reads one packet at a time, decrypts it and hands it to
 * DispatchPacketAsync. Outgoing packets pass through SendPacketAsync, which sends them one at a
 * time under sendLock and holds back service packets while a key exchange runs. A 20-second timer
 * runs TimeoutCheckAsync, and StopSessionCoreAsync and CloseCoreAsync shut the session down once.
 */
using hyohg = System.Threading.CancellationToken;
using uauzs = System.Threading.CancellationTokenSource;
using Rebex;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;


namespace idwzl
{
    /// <summary>
    /// Abstract session core; subclasses supply the strict key-exchange preference (hgfde), the
    /// negotiation factory (oqnoj) and the authentication factory (lruij). Most mutable fields are
    /// read and written under syncRoot in short lock blocks that contain no await, so other threads
    /// can read a consistent snapshot.
    /// </summary>
    internal abstract class pniiu : xhnjy, dfofa
    {
        /// <summary>
        /// Timer period in milliseconds. The timer is created stopped and is armed with this due
        /// time and period only in yatux.
        /// </summary>
        private const int TimerPeriod = 20000;

        /// <summary>
        /// Seconds of inactivity allowed in state wwuok (waiting for the peer's identification)
        /// before TimeoutCheckAsync disconnects.
        /// </summary>
        private const int InitializationTimeout = 30;

        /// <summary>
        /// Seconds of inactivity allowed while a negotiation object is installed before
        /// TimeoutCheckAsync disconnects with reason nghhp.
        /// </summary>
        private const int KeyExchangeTimeout = 120;

        /// <summary>
        /// If this many bytes are buffered and none of them is a line feed,
        /// ProcessIdentificationAsync rejects the identification as too long.
        /// </summary>
        private const int MaxIdentificationLength = 8192;

        /// <summary>
        /// Extra bytes beyond the serialized packet length that outputBuffer must have before the
        /// send cipher writes its output into it.
        /// </summary>
        private const int BufferReserve = 8192;

        /// <summary>
        /// SSH message numbers below 50 belong to the transport layer. SendPacketAsync refuses to
        /// send packets at or above this number before keys exist, and makes them wait during a key
        /// exchange.
        /// </summary>
        private const int FirstServicePacket = 50;

        /// <summary>
        /// Milliseconds that jyigl waits before sending a disconnect when the remote end point is
        /// an IPv4 loopback address.
        /// </summary>
        private const int LoopbackDelay = 50;

        /// <summary>
        /// Local names for LogLevel values. Each logging helper writes only when the level is at or
        /// above the writer's Level, so a writer at LevelDebug drops LevelVerbose messages.
        /// </summary>
        private const LogLevel LevelVerbose = (LogLevel)0;

        private const LogLevel LevelDebug = (LogLevel)10;

        private const LogLevel LevelInfo = (LogLevel)20;

        private const LogLevel LevelWarning = (LogLevel)30;

        private const LogLevel LevelError = (LogLevel)40;

        /// <summary>
        /// Passed to lifetime.apxvs before each send. It turns any exception into an SshException
        /// with reason rtfzd, using the original message and keeping the original as the inner
        /// exception.
        /// </summary>
        private static readonly Func<Exception, Exception> wrapException = ex => new SshException(false, zkluw.rtfzd, ex.Message, ex);

        /// <summary>
        /// Shared placeholder for receiveTask until yatux starts the receive loop.
        /// StopSessionCoreAsync compares against it by reference so it never awaits a loop that was
        /// never started.
        /// </summary>
        private static readonly uasit notStartedTask = dwxsl.iobji((Exception)new InvalidOperationException("Session not started!"));

        /// <summary>
        /// Lock for state, sessionState, negotiation, authentication, service, the tick and byte
        /// counters, the identifications and the key-exchange messages.
        /// </summary>
        private readonly object syncRoot;

        /// <summary>
        /// Underlying byte channel. It is cast to rcyyr for writes, to yvszf for reads and to dfofa
        /// for closing.
        /// </summary>
        private readonly mpfzv rawChannel;

        private readonly Type logSourceType;

        private readonly int logSourceId;

        /// <summary>
        /// Session role, fixed at construction. It chooses the peer name, the packet log level, the
        /// log prefix, who may receive service requests and who starts authentication.
        /// </summary>
        private readonly lbupm kind;

        /// <summary>
        /// Word used in log and error messages for the other side: "server" for a yfrmq session and
        /// "client" for the others.
        /// </summary>
        private readonly string peerName;

        /// <summary>
        /// Level at which sent and received packets are logged: LevelInfo for yfrmq sessions and
        /// LevelDebug for the others.
        /// </summary>
        private readonly LogLevel packetLogLevel;

        private readonly Timer timeoutTimer;

        /// <summary>
        /// Second guard against overlapping timeout checks. TimeoutCheckAsync exits when gdbqo
        /// fails and always calls yzrte in its finally block.
        /// </summary>
        private readonly qnulh timeoutCheckGuard;

        /// <summary>
        /// Last task started by OnTimer. OnTimer replaces it with a new check only when the old one
        /// has completed.
        /// </summary>
        private uasit timeoutCheckTask;

        private readonly int sessionNumber;

        private SshCipher cipher;

        /// <summary>
        /// Tick count at construction. It is paired with startTime so that tick values can be
        /// turned into wall-clock times.
        /// </summary>
        private readonly int startTick;

        private readonly DateTime startTime;

        private readonly EndPoint remoteEndPoint;

        private readonly EndPoint localEndPoint;

        /// <summary>
        /// Full length of the packet currently being read, taken from its first block. Zero means
        /// that the next packet's header has not been parsed yet.
        /// </summary>
        private int pendingPacketLength;

        /// <summary>
        /// Incoming bytes. vwtbl is the offset of the first unconsumed byte and rtcxf is the end of
        /// the filled data, so rtcxf minus vwtbl bytes are waiting to be processed.
        /// </summary>
        private readonly hhquf receiveBuffer;

        private kedjf receiveCipher;

        /// <summary>
        /// Keeps packet writes in order, so each packet's encryption and sequence use stay paired
        /// with its write. StopSessionCoreAsync also takes it before the final lifetime.vyyqs call.
        /// </summary>
        private readonly uapip sendLock;

        /// <summary>
        /// One reusable keep-alive packet built over a 4-byte array. TimeoutCheckAsync calls oohdi
        /// on it before each send.
        /// </summary>
        private readonly cohih keepAlivePacket;

        private readonly hhquf sendBuffer;

        /// <summary>
        /// Destination for encrypted output. It only grows, and it is reallocated when it is
        /// shorter than packet length plus BufferReserve.
        /// </summary>
        private byte[] outputBuffer;

        private kedjf sendCipher;

        /// <summary>
        /// Transport state (see ebdbj): not started, waiting for identification, identified but
        /// without keys, keys in use, disconnecting, or closed.
        /// </summary>
        private ebdbj state;

        /// <summary>
        /// Coarser session state exposed through evzte. It moves to iugrd when a negotiation
        /// starts, to tmcfw after the first key exchange, to agwkn once authenticated, to utihu on
        /// disconnect and to vtxwk when stopped.
        /// </summary>
        private mnnjk sessionState;

        private string remoteSoftwareVersion;

        private readonly string localVersion;

        /// <summary>
        /// Largest accepted incoming packet length. It defaults to 131072 bytes and is checked in
        /// ProcessSafeAsync before any further bytes of the packet are read.
        /// </summary>
        private int maxPacketLength;

        /// <summary>
        /// Set by ParseRemoteVersion for some remote software prefixes. When set, TimeoutCheckAsync
        /// never starts a timed or volume-based renegotiation.
        /// </summary>
        private bool renegotiationDisabled;

        /// <summary>
        /// Peer and local identification lines without CR/LF. They are passed to the negotiation's
        /// fxtxo together with both KEXINIT messages.
        /// </summary>
        private byte[] remoteIdentification;

        private byte[] localIdentification;

        /// <summary>
        /// Taken from the first finished negotiation (joavf) and never replaced. A non-null value
        /// means that a later KEXINIT is a renegotiation.
        /// </summary>
        private byte[] sessionIdentifier;

        /// <summary>
        /// KEXINIT messages of the current round. A non-null remoteKexInit makes a second KEXINIT a
        /// protocol error, and FinishKeyExchangeAsync clears both.
        /// </summary>
        private lciav localKexInit;

        private lciav remoteKexInit;

        private SshEntityInfo remoteInfo;

        private imxul extensionInfo;

        /// <summary>
        /// Key exchange in progress. It is non-null from StartNegotiationAsync until
        /// FinishKeyExchangeAsync, and its msflq task is what senders wait on.
        /// </summary>
        private evjzo negotiation;

        /// <summary>
        /// Authentication in progress. It is cleared when FinishAuthenticationAsync installs the
        /// authenticated service.
        /// </summary>
        private hfpgn authentication;

        /// <summary>
        /// Service that runs after authentication. While it is null, TimeoutCheckAsync applies the
        /// authentication timeout instead of the idle timeout.
        /// </summary>
        private scatu service;

        /// <summary>
        /// Environment.TickCount snapshots. Differences are taken in unchecked int arithmetic, so
        /// they stay correct when the tick count wraps.
        /// </summary>
        private int lastKeyExchangeTick;

        private int lastActivityTick;

        private int lastDataTick;

        /// <summary>
        /// Bytes sent plus bytes received while in state skzqr since the last key exchange. It is
        /// compared with rekeyByteLimit to start a renegotiation.
        /// </summary>
        private long bytesSinceKeyExchange;

        /// <summary>
        /// Strict key-exchange flags. Requested is copied from hgfde when the peer's first KEXINIT
        /// passes tlozg; active makes unexpected packets fatal until the first key exchange
        /// finishes.
        /// </summary>
        private bool strictKexRequested;

        private bool strictKexActive;

        /// <summary>
        /// Set when any packet other than KEXINIT arrives before the first KEXINIT. Strict mode
        /// then rejects the KEXINIT as not being the first packet.
        /// </summary>
        private bool otherPacketReceived;

        private bool kexInitReceived;

        private ILogWriter logWriter;

        /// <summary>
        /// When true, the idle timeout is measured from the last data packet (agtsa or odrxf)
        /// instead of from any activity.
        /// </summary>
        private bool checkDataInactivity;

        /// <summary>
        /// Timeouts and limits in seconds, set through properties. Values below 10 turn the
        /// seconds-based checks off, and rekeyByteLimit is active only when it is above zero.
        /// </summary>
        private int idleTimeout;

        private int keepAliveInterval;

        private int authenticationTimeout;

        private int rekeyInterval;

        private long rekeyByteLimit;

        /// <summary>
        /// Receive loop task. It holds notStartedTask until yatux starts the loop.
        /// </summary>
        private uasit receiveTask;

        private readonly qirpn lifetime;

        private object userState;

        private uauzs sessionCancellation;

        private bool optionFlag;

        /// <summary>
        /// Reader that is reset over each decrypted packet with rrhxb, so that one instance is
        /// reused for every packet.
        /// </summary>
        private readonly tngzq packetReader;

        /// <summary>
        /// timerCancellation stops pending timeout checks; receiveCancellation aborts the pending
        /// channel read in StopSessionCoreAsync.
        /// </summary>
        private readonly uauzs timerCancellation;

        private readonly uauzs receiveCancellation;

        /// <summary>
        /// Window-adjust packets that arrived during a key exchange. DelayedSendLoopAsync sends
        /// each one after its negotiation completes.
        /// </summary>
        private readonly saogn<DelayedPacket> delayedPackets;

        private uasit delayedSendTask;

        private EventHandler initializedHandler;

        private EventHandler authenticatedHandler;

        private EventHandler<bkkcb<Exception>> closedHandler;

        /// <summary>
        /// Local wish for strict key exchange. It is copied into strictKexRequested only when the
        /// peer's first KEXINIT qualifies, and then passed to oqnoj.
        /// </summary>
        internal abstract bool hgfde
        {
            get;
        }

        /// <summary>
        /// Creates a negotiation for the given remote software version and strict flag.
        /// StartNegotiationAsync may discard the result when a negotiation is already installed.
        /// </summary>
        internal abstract evjzo oqnoj(string p0, bool p1);

        internal abstract mtygc ryhmv(string p0, string p1);

        /// <summary>
        /// Creates the authentication object. It is used when a ulhiq session accepts a service
        /// request, and after the first key exchange in a yfrmq session.
        /// </summary>
        internal abstract hfpgn lruij();

        /// <summary>
        /// Handlers are added and removed with a compare-exchange retry loop, so concurrent
        /// subscriptions are never lost. FinishKeyExchangeAsync raises this event only after the
        /// first key exchange, when no service exists yet.
        /// </summary>
        public event EventHandler hrpqs
        {
            add
            {
                EventHandler eventHandler = initializedHandler;

                EventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;

                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);

                    eventHandler = Interlocked.CompareExchange(ref initializedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = initializedHandler;

                EventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;

                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);

                    eventHandler = Interlocked.CompareExchange(ref initializedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free pattern. The handlers are invoked by yykoa after
        /// FinishAuthenticationAsync has installed the service.
        /// </summary>
        public event EventHandler rdthb
        {
            add
            {
                EventHandler eventHandler = authenticatedHandler;

                EventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;

                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);

                    eventHandler = Interlocked.CompareExchange(ref authenticatedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = authenticatedHandler;

                EventHandler eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;

                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);

                    eventHandler = Interlocked.CompareExchange(ref authenticatedHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free pattern. The handlers are invoked only by pgmbn.
        /// </summary>
        [Obsolete("The event is deprecated, and it is not raised.", true)]
        public event EventHandler<bkkcb<Exception>> goxul
        {
            add
            {
                EventHandler<bkkcb<Exception>> eventHandler = closedHandler;

                EventHandler<bkkcb<Exception>> eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;

                    EventHandler<bkkcb<Exception>> value2 = (EventHandler<bkkcb<Exception>>)Delegate.Combine(eventHandler2, value);

                    eventHandler = Interlocked.CompareExchange(ref closedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<bkkcb<Exception>> eventHandler = closedHandler;

                EventHandler<bkkcb<Exception>> eventHandler2;

                do
                {
                    eventHandler2 = eventHandler;

                    EventHandler<bkkcb<Exception>> value2 = (EventHandler<bkkcb<Exception>>)Delegate.Remove(eventHandler2, value);

                    eventHandler = Interlocked.CompareExchange(ref closedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Peer information parsed from the most recent KEXINIT, or null before one arrives.
        /// </summary>
        public SshEntityInfo ptxbh()
        {
            return remoteInfo;
        }

        public int lbzcs
        {
            get
            { return sessionNumber; }
        }

        /// <summary>
        /// Cipher chosen by the latest finished negotiation. SshCipher.kbsdc stands in until one
        /// has been negotiated.
        /// </summary>
        public SshCipher ktlym
        {
            get
            {
                SshCipher result;
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = cipher;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result ?? SshCipher.kbsdc;
            }
        }

        /// <summary>
        /// Caller-owned object stored under the lock and never read by the session itself.
        /// </summary>
        public object gengq
        {
            get
            {
                bool flag = false;
                object result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = userState;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    userState = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        public string qbygp
        {
            get
            { return remoteSoftwareVersion; }
        }

        /// <summary>
        /// Null until the first key exchange finishes, and unchanged by later renegotiations.
        /// </summary>
        public byte[] xxjyz
        {
            get
            {
                bool flag = false;
                byte[] result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = sessionIdentifier;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The peer's KEXINIT of the current round. It is null outside a key exchange because
        /// FinishKeyExchangeAsync clears it.
        /// </summary>
        internal lciav pxwdh
        {
            get
            {
                bool flag = false;
                lciav result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = remoteKexInit;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Latest extension info parsed from a gtpup packet, or null if none has arrived.
        /// </summary>
        internal imxul cvspv
        {
            get
            {
                bool flag = false;
                imxul result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = extensionInfo;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
        }

        public EndPoint tsldx
        {
            get
            { return remoteEndPoint; }
        }

        public EndPoint yvtlb
        {
            get
            { return localEndPoint; }
        }

        /// <summary>
        /// Session-wide cancellation source. Its token cancels sendLock waits and the delayed-send
        /// loop; StopSessionCoreAsync cancels it and CloseCoreAsync disposes it.
        /// </summary>
        protected internal uauzs ilthq
        {
            get
            {
                bool flag = false;
                uauzs result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = sessionCancellation;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }

            private set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    sessionCancellation = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the active service's list from grcxm, or scatu.duduc when no service has been
        /// installed.
        /// </summary>
        ihozz[] xhnjy.czhdq
        ()
        {
            scatu currentService;
            bool flag = false;
            object obj = default;
            try
            {
                Monitor.Enter(obj = syncRoot, ref flag);
                currentService = service;
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(obj);
                }
            }

            if (currentService != null)
            {
                return service.grcxm();
            }

            return scatu.duduc;
        }

        /// <summary>
        /// Returns fmclf only when the active service is a wgoed; otherwise, and before
        /// authentication, it returns null.
        /// </summary>
        object xhnjy.kltut
        {
            get
            {
                wgoed client;
                lock (syncRoot)
                {
                    client = service as wgoed;
                }

                if (client != null)
                {
                    return client.fmclf();
                }

                return null;
            }
        }

        mnnjk xhnjy.evzte
        {
            get
            { return sessionState; }
        }

        DateTime xhnjy.qjtmc
        {
            get
            { return startTime; }
        }

        /// <summary>
        /// Turns the last activity tick into a time. For example, startTick 1000 and
        /// lastActivityTick 6000 give startTime plus 5 seconds.
        /// </summary>
        DateTime xhnjy.mqxdl
        {
            get
            {
                int lastActivity;
                lock (syncRoot)
                {
                    lastActivity = lastActivityTick;
                }
                return startTime.AddMilliseconds(lastActivity - startTick);
            }
        }

        public uasit tkcni
        {
            get
            { return lifetime.bhqbl; }
        }

        /// <summary>
        /// Close error recorded by StopSessionCoreAsync, read through xejml with null as the
        /// fallback.
        /// </summary>
        public Exception ysyfq
        {
            get
            { return lifetime.nvone.xejml(null); }
        }

        public ILogWriter bohki
        {
            get
            { return logWriter; }
            set
            { logWriter = value; }
        }

        /// <summary>
        /// Idle timeout in seconds. TimeoutCheckAsync uses it only after authentication and only
        /// when it is at least 10.
        /// </summary>
        public int lztzj
        {
            get
            {
                bool flag = false;
                int result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = idleTimeout;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    idleTimeout = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses whether the idle timeout counts from any packet or only from data packets.
        /// </summary>
        public bool xmzqg
        {
            get
            {
                bool flag = false;
                bool result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = checkDataInactivity;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    checkDataInactivity = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Keep-alive interval in seconds. A keep-alive is sent when the session has been idle at
        /// least this long and the value is at least 10.
        /// </summary>
        public int toawn
        {
            get
            {
                bool flag = false;
                int result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = keepAliveInterval;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    keepAliveInterval = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Seconds allowed between the last key exchange and the installation of a service. Values
        /// below 10 disable the check.
        /// </summary>
        public int dgurz
        {
            get
            {
                bool flag = false;
                int result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = authenticationTimeout;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    authenticationTimeout = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Seconds between key exchanges before a renegotiation starts automatically. Values below
        /// 10 disable it.
        /// </summary>
        public int zjbba
        {
            get
            {
                bool flag = false;
                int result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = rekeyInterval;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    rekeyInterval = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Bytes transferred since the last key exchange before a renegotiation starts. Zero or
        /// less disables it.
        /// </summary>
        public long rvsup
        {
            get
            {
                bool flag = false;
                long result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = rekeyByteLimit;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    rekeyByteLimit = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Incoming packets whose parsed length is above this value end the session with reason
        /// srvih.
        /// </summary>
        public int aatzg
        {
            get
            {
                bool flag = false;
                int result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = maxPacketLength;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    maxPacketLength = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Stored and returned under the lock.
        /// </summary>
        public bool sgojy
        {
            get
            {
                bool flag = false;
                bool result;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    result = optionFlag;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
                return result;
            }
            set
            {
                bool flag = false;
                object obj = default;
                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    optionFlag = value;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Callers must check logWriter first. ulhiq sessions prefix the message with their session
        /// number, for example "Session 7: text".
        /// </summary>
        private void WriteLog(LogLevel level, string message)
        {
            var text = message;

            if (kind == lbupm.ulhiq)
            {
                text = buqhy.nltqp("Session {0}: {1}", sessionNumber, message);
            }

            logWriter.Write(level, logSourceType, logSourceId, "SSH", text);
        }

        /// <summary>
        /// Writes when a writer exists and the level passes, whatever the session kind. The
        /// overloads below differ only in how the message is formatted.
        /// </summary>
        public void xotru(LogLevel p0, string p1)
        {
            if (logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, p1);
            }
        }

        public void pclui(LogLevel p0, string p1, params object[] p2)
        {
            if (logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.slfta(p1, p2));
            }
        }

        public void etnjc(LogLevel p0, string p1, object p2)
        {
            if (logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.hzwmp(p1, p2));
            }
        }

        /// <summary>
        /// Calls to this method are removed at compile time unless SSH_CHECKED_BUILD is defined, so
        /// none of its argument expressions run in other builds.
        /// </summary>
        [Conditional("SSH_CHECKED_BUILD")]
        private void CheckedLog<TA1>(LogLevel level, string format, TA1 argument)
        {
            if (logWriter != null && level >= logWriter.Level)
            {
                WriteLog(level, buqhy.hzwmp(format, argument));
            }
        }

        [Conditional("SSH_CHECKED_BUILD")]
        private void CheckedLog(LogLevel level, string message)
        {
            if (logWriter != null && level >= logWriter.Level)
            {
                WriteLog(level, message);
            }
        }

        public void mlnhl(LogLevel p0, string p1, object p2, object p3)
        {
            if (logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.nltqp(p1, p2, p3));
            }
        }

        public void axfvl(LogLevel p0, string p1, object p2, object p3, object p4)
        {
            if (logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.zkafa(p1, p2, p3, p4));
            }
        }

        /// <summary>
        /// This group logs only for ulhiq sessions, so a shared call site can write messages that
        /// make sense only for that side.
        /// </summary>
        public void xykeo(LogLevel p0, string p1)
        {
            if (kind == lbupm.ulhiq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, p1);
            }
        }

        public void piybf(LogLevel p0, string p1, object p2)
        {
            if (kind == lbupm.ulhiq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.hzwmp(p1, p2));
            }
        }

        public void mwrth(LogLevel p0, string p1, object p2, object p3)
        {
            if (kind == lbupm.ulhiq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.nltqp(p1, p2, p3));
            }
        }

        public void ogvkq(LogLevel p0, string p1, object p2, object p3, object p4)
        {
            if (kind == lbupm.ulhiq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.zkafa(p1, p2, p3, p4));
            }
        }

        public void hfutb(LogLevel p0, string p1, params object[] p2)
        {
            if (kind == lbupm.ulhiq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.slfta(p1, p2));
            }
        }

        /// <summary>
        /// This group logs only for yfrmq sessions.
        /// </summary>
        public void xdqtz(LogLevel p0, string p1)
        {
            if (kind == lbupm.yfrmq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, p1);
            }
        }

        public void ihcqt(LogLevel p0, string p1, object p2)
        {
            if (kind == lbupm.yfrmq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.hzwmp(p1, p2));
            }
        }

        public void lapnt(LogLevel p0, string p1, object p2, object p3)
        {
            if (kind == lbupm.yfrmq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.nltqp(p1, p2, p3));
            }
        }

        public void ndwny(LogLevel p0, string p1, object p2, object p3, object p4)
        {
            if (kind == lbupm.yfrmq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.zkafa(p1, p2, p3, p4));
            }
        }

        public void zonva(LogLevel p0, string p1, params object[] p2)
        {
            if (kind == lbupm.yfrmq && logWriter != null && p0 >= logWriter.Level)
            {
                WriteLog(p0, buqhy.slfta(p1, p2));
            }
        }

        /// <summary>
        /// Writes with a caller-chosen source type, id and area instead of this session's, and
        /// skips the session-number prefix.
        /// </summary>
        internal void oscwj(LogLevel p0, Type p1, int p2, string p3, string p4, params object[] p5)
        {
            if (logWriter != null && p0 >= logWriter.Level)
            {
                logWriter.Write(p0, p1, p2, p3, buqhy.slfta(p4, p5));
            }
        }

        /// <summary>
        /// Logs a warning and returns, without throwing, an SshException whose prefix depends on
        /// the reason. For example, kazoy(srvih, "Bad length.") logs "Protocol error. Bad length.",
        /// while reasons rtfzd, ntpij, gffxo and yewuc log the bare message. p2 becomes the
        /// exception's first constructor argument, and ejbhk is applied before the exception is
        /// returned.
        /// </summary>
        internal SshException kazoy(zkluw p0, string p1, bool p2 = true)
        {
            string p3;
            switch (p0)
            {
                case zkluw.srvih:
                    p3 = "Protocol error. {0}";
                    break;
                case zkluw.nghhp:
                    p3 = "Key exchange failed. {0}";
                    break;
                case zkluw.lvuzk:
                    p3 = "Disconnecting. {0}";
                    break;
                case zkluw.rtfzd:
                case zkluw.ntpij:
                case zkluw.gffxo:
                case zkluw.yewuc:
                    p3 = "{0}";
                    break;
                default:
                    p3 = "Unexpected error. {0}";
                    break;
            }

            etnjc(LevelWarning, p3, p1);

            var result = new SshException(p2, p0, p1);

            result.ejbhk();

            return result;
        }

        /// <summary>
        /// Refuses a connection without starting a session: it sends the identification, moves the
        /// state to xxjvt so the disconnect goes out as a packet, and then sends the disconnect.
        /// </summary>
        protected async uasit jyigl(string p0, int p1)
        {
            await cibgh.qxheh(SendIdentificationAsync(), false);

            lock (syncRoot)
            {
                state = ebdbj.xxjvt;
            }

            var ipEndPoint = remoteEndPoint as IPEndPoint;
            if (ipEndPoint != null)
            {
                IPAddress address = ipEndPoint.Address;
                // For an IPv4 loopback peer, it waits LoopbackDelay ms between the identification
                // and the disconnect.
                if (address != null && address.AddressFamily == AddressFamily.InterNetwork && IPAddress.IsLoopback(address))
                {
                    await cibgh.qxheh(dwxsl.bkfqr(LoopbackDelay), false);
                }
            }

            await cibgh.qxheh(SendDisconnectAsync(p0, (zkluw)p1), false);
        }

        /// <summary>
        /// p6 must be yfrmq, ulhiq or zfplx; any other value throws. Every field is set before the
        /// timer exists, so OnTimer cannot see a half-built object.
        /// </summary>
        internal pniiu(mpfzv p0, EndPoint p1, EndPoint p2, Type p3, int p4, int p5, lbupm p6, SshParameters p7)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException("rawChannel");
            }

            switch (p6)
            {
                case lbupm.yfrmq:
                case lbupm.ulhiq:
                case lbupm.zfplx:
                    syncRoot = new object();
                    startTime = DateTime.UtcNow;
                    // Every activity and key-exchange tick starts at construction time, so
                    // timeouts count from creation.
                    startTick = (lastActivityTick = (lastDataTick = (lastKeyExchangeTick = Environment.TickCount)));
                    rawChannel = p0;
                    logSourceType = p3;
                    logSourceId = p4;
                    kind = p6;
                    peerName = ((p6 == lbupm.yfrmq) ? "server" : "client");
                    packetLogLevel = ((p6 == lbupm.yfrmq) ? LevelInfo : LevelDebug);
                    localVersion = p7.pgatn();
                    remoteEndPoint = p1;
                    localEndPoint = p2;
                    sessionNumber = p5;
                    receiveBuffer = new hhquf();

                    // Both directions start with a new qwjnp whose jijix flag is set. ubscc and
                    // lcjtb replace them later.
                    var receive = new qwjnp();
                    receive.jijix = true;
                    receiveCipher = receive;
                    sendLock = new uapip();
                    sendBuffer = new hhquf();
                    outputBuffer = new byte[0];
                    var send = new qwjnp();
                    send.jijix = true;
                    sendCipher = send;
                    keepAlivePacket = new cohih(new byte[4]);
                    // A due time of -1 creates the timer stopped; yatux arms it.
                    timeoutTimer = new Timer(OnTimer, null, -1, TimerPeriod);
                    timeoutCheckGuard = new qnulh();
                    timeoutCheckTask = dwxsl.jtzzd;
                    sessionState = mnnjk.erqxu;
                    maxPacketLength = 131072;
                    sessionCancellation = new uauzs();
                    receiveCancellation = new uauzs();
                    timerCancellation = new uauzs();
                    receiveTask = notStartedTask;
                    delayedSendTask = dwxsl.jtzzd;
                    lifetime = new qirpn();
                    // zfplx sessions call lifetime.hjkrl at once; the other kinds do this in
                    // yatux.
                    if (kind == lbupm.zfplx)
                    {
                        lifetime.hjkrl();
                    }
                    packetReader = new tngzq(supgy<byte>.jyiin);
                    delayedPackets = new saogn<DelayedPacket>();

                    break;
                default:
                    throw new ArgumentOutOfRangeException("kind");
            }
        }

        /// <summary>
        /// Replaces the send cipher and first calls cluwc on the one being replaced.
        /// </summary>
        internal void ubscc
        (kedjf p0)
        {
            kedjf kedjf = sendCipher;

            if (kedjf != null)
            {
                kedjf.cluwc();
            }

            sendCipher = p0;
        }

        internal kedjf gmfny
        {
            get
            { return sendCipher; }
        }

        /// <summary>
        /// Replaces the receive cipher and first calls cluwc on the previous one.
        /// </summary>
        internal void lcjtb
        (kedjf p0)
        {
            kedjf kedjf = receiveCipher;

            if (kedjf != null)
            {
                receiveCipher.cluwc();
            }

            receiveCipher = p0;
        }

        internal kedjf waezd
        {
            get
            { return receiveCipher; }
        }

        internal uasit oehdr
        (ugxos p0)
        {
            return SendPacketAsync(p0, null);
        }

        /// <summary>
        /// Sends one packet. It rejects a closed session, checks the state under sendLock,
        /// serializes, encrypts and writes, then updates the counters. During a key exchange, a
        /// packet numbered 50 or above leaves the lock, waits for msflq and retries; window-adjust
        /// packets are queued instead. Any failure stops the session as SendFailed and throws a new
        /// SshException. afterSend runs once, after the loop, whether or not the send succeeded.
        /// </summary>
        private async uasit SendPacketAsync(ugxos packet, Action afterSend)
        {
            vrked type = packet.buine;
            if (GetState() == ebdbj.jyiwu)
            {
                throw new prcvx("Unable to send packed because the session has been closed.");
            }

            lifetime.apxvs(wrapException);
            uasit negotiationTask = null;
            SshException error = null;

            while (true)
            {
                try
                {
                    // Set only by a previous pass that saw a negotiation. Cancellation while
                    // waiting becomes a key-exchange failure.
                    if (negotiationTask != null)
                    {
                        ILogWriter writer = logWriter;
                        bool debug = writer != null && writer.Level <= LevelDebug;
                        try
                        {
                            if (debug)
                            {
                                xotru(LevelDebug, buqhy.hzwmp("SendPacket waits for negotiation task. {0}", packet.buine));
                            }
                            await cibgh.qxheh(negotiationTask, false);
                            negotiationTask = null;
                            if (debug)
                            {
                                xotru(LevelDebug, buqhy.hzwmp("SendPacket waits for negotiation task. END {0}", packet.buine));
                            }
                        }
                        catch (prcvx)
                        {
                            if (debug)
                            {
                                xotru(LevelDebug, "SendPacket waits for negotiations task cancelled. END");
                            }
                            string message = "Negotiation aborted.";
                            xotru(LevelError, message);
                            throw new SshException(false, zkluw.nghhp, message).ejbhk();
                        }
                    }

                    // Waits for sendLock, cancellable by the session token, so writes never
                    // interleave.
                    using (await cibgh.gkcfi(sendLock.qsngu(ilthq.Token), false))
                    {
                        if (!lifetime.bdudu)
                        {
                            etnjc(LevelInfo, "Ignoring outgoing packet {0}.", nydje.mplcl(type));
                        }
                        // Called again inside the lock so the check sees any change made while
                        // this send waited for sendLock.
                        lifetime.apxvs(wrapException);

                        ebdbj currentState;
                        evjzo currentNegotiation;
                        lock (syncRoot)
                        {
                            currentState = state;
                            currentNegotiation = negotiation;
                        }

                        // skzqr sends freely except for service packets during a negotiation;
                        // xxjvt allows transport packets only; gheqm allows only the disconnect
                        // packet; jyiwu drops everything. Any other state, such as wwuok, throws.
                        switch (currentState)
                        {
                            case ebdbj.skzqr:
                                if (currentNegotiation != null && (int)type >= FirstServicePacket)
                                {
                                    negotiationTask = currentNegotiation.msflq;
                                }
                                break;
                            case ebdbj.xxjvt:
                                if ((int)type >= FirstServicePacket)
                                {
                                    throw new SshException(false, zkluw.lvuzk, "Cannot send high-level protocol packet over unsecure channel.");
                                }
                                break;
                            case ebdbj.gheqm:
                                if (type != vrked.giocu)
                                {
                                    etnjc(LevelInfo, "Ignoring outgoing packet {0}.", nydje.mplcl(type));
                                    return;
                                }
                                break;
                            case ebdbj.jyiwu:
                                etnjc(LevelInfo, "Ignoring outgoing packet {0}.", nydje.mplcl(type));
                                return;
                            default:
                                throw new SshException(false, zkluw.lvuzk, "Cannot send packet over channel in invalid state.");
                        }

                        // The wait cannot happen while sendLock is held, because the negotiation
                        // itself must send. So the code continues, which releases the lock, and
                        // the wait happens at the top of the loop.
                        if (negotiationTask != null)
                        {
                            // A window-adjust packet is copied, because the caller may reuse the
                            // original, and queued with its negotiation. The call returns without
                            // waiting for the actual send.
                            if (packet.buine == vrked.nppuj)
                            {
                                xotru(LevelInfo, buqhy.iywkt("Delaying SSH_MSG_CHANNEL_WINDOW_ADJUST packet due to the ongoing negotiation.", new object[0]));
                                ugxos copy = packet.tfrvz();
                                await cibgh.qxheh(delayedPackets.pwdgo(new DelayedPacket(copy, currentNegotiation)), false);
                                return;
                            }
                            continue;
                        }

                        sendBuffer.xetgk();
                        ((coqxb)packet).ranat(sendBuffer);
                        int length = sendBuffer.rtcxf;
                        // Serialized packets of 35000 bytes or more are refused before encryption.
                        if (length >= 35000)
                        {
                            throw new SshException(false, zkluw.lvuzk, "Outgoing packet is too long.");
                        }
                        if (outputBuffer.Length < length + BufferReserve)
                        {
                            outputBuffer = new byte[length + BufferReserve];
                        }

                        byte[] packetData = null;
                        ILogWriter packetWriter = logWriter;
                        // Packet bytes are copied only when a log level will show them. For yfrmq
                        // sessions, nwvef and wxayg packets are logged only by size unless the
                        // writer is an ldhut with gqpwi set.
                        if (packetWriter != null)
                        {
                            if (kind == lbupm.ulhiq)
                            {
                                if (packetWriter.Level < LevelDebug)
                                {
                                    packetData = sendBuffer.dwtxh();
                                }
                            }
                            else if (kind == lbupm.yfrmq && packetWriter.Level <= LevelDebug)
                            {
                                if ((type == vrked.nwvef || type == vrked.wxayg) && !ShowsHiddenData(packetWriter))
                                {
                                    string text = buqhy.nltqp("Sending packet {0} ({1} hidden bytes).", nydje.mplcl(type), length);
                                    packetWriter.Write(LevelDebug, logSourceType, logSourceId, "SSH", text);
                                }
                                else
                                {
                                    packetData = sendBuffer.dwtxh();
                                    string text = buqhy.nltqp("Sending packet {0} ({1} bytes).", nydje.mplcl(type), length);
                                    packetWriter.Write(LevelDebug, logSourceType, logSourceId, "SSH", text, packetData, 0, packetData.Length);
                                }
                                // The yfrmq branch has already logged this packet, so clearing the
                                // writer skips the generic "Sent packet" logging below.
                                packetWriter = null;
                            }
                        }

                        // uuymo writes the protected packet into outputBuffer and returns its
                        // length. Only that many bytes are written to the channel.
                        int encryptedLength = sendCipher.uuymo(sendBuffer.ufneh(), length, outputBuffer);
                        await cibgh.qxheh(fjzqc.uvcsu((rcyyr)rawChannel, (supgy<byte>)new ArraySegment<byte>(outputBuffer, 0, encryptedLength)), false);

                        lock (syncRoot)
                        {
                            // Counts the plain serialized length, which TimeoutCheckAsync compares
                            // with rekeyByteLimit.
                            bytesSinceKeyExchange += length;
                            lastActivityTick = Environment.TickCount;
                        }

                        if (packetWriter != null && packetWriter.Level <= packetLogLevel)
                        {
                            mlnhl(packetLogLevel, "Sent packet {0} ({1} bytes).", nydje.mplcl(type), length);
                            if (packetData != null)
                            {
                                packetWriter.Write(LevelVerbose, logSourceType, logSourceId, "SSH", "Sent packet data:", packetData, 0, packetData.Length);
                            }
                        }

                        // After a disconnect packet, lifetime.xofcz(null) is recorded and ewzeg is
                        // awaited on the channel. Failures here are only logged.
                        if (type == vrked.giocu)
                        {
                            try
                            {
                                lifetime.xofcz(null);
                                await cibgh.qxheh(((rcyyr)rawChannel).ewzeg(), false);
                            }
                            catch (Exception ex)
                            {
                                etnjc(LevelError, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
                                if (error != null)
                                {
                                    error = new SshException(false, zkluw.lvuzk, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", ex);
                                }
                            }
                        }
                    }
                    break;
                }
                catch (SshException ex)
                {
                    if (!ex.efcut)
                    {
                        etnjc(LevelError, "Error while sending packet: {0}", ex);
                    }
                    error = ex;
                }
                catch (SocketException ex)
                {
                    string message;
                    switch (aiayt.lxxcn(ex))
                    {
                        // 10054 reports that the peer closed the connection and 10053 that the
                        // connection was aborted. Both go through kazoy, which logs a warning;
                        // other codes are logged as errors with the socket's text.
                        case 10054:
                            message = "Connection was forcibly closed by the " + peerName + ".";
                            error = kazoy(zkluw.rtfzd, message, true);
                            break;
                        case 10053:
                            message = "Connection was aborted.";
                            error = kazoy(zkluw.rtfzd, message, true);
                            break;
                        default:
                            message = aiayt.hdcsh(ex);
                            etnjc(LevelError, "Error while sending packet data: {0}", message);
                            error = new SshException(false, zkluw.rtfzd, message, ex);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    etnjc(LevelError, "Error while sending packet: {0}", ex);
                    error = new SshException(false, zkluw.lvuzk, "Error while sending packet.", ex);
                }

                // Any error ends the retry loop after lifetime.aevpt.
                if (error != null)
                {
                    lifetime.aevpt();
                    break;
                }
            }

            if (afterSend != null)
            {
                try
                {
                    afterSend();
                }
                catch (Exception ex)
                {
                    etnjc(LevelError, "Error while calling action delegate in Send method: {0}", ex);
                    if (error != null)
                    {
                        error = new SshException(false, zkluw.lvuzk, "Error while calling action delegate in Send method: {0}", ex);
                    }
                }
            }

            if (error != null)
            {
                // The stop is started without awaiting it (through cibgh.rivqq), because
                // StopSessionCoreAsync waits for sendLock and the delayed-send loop, and this
                // method may be running inside that loop.
                cibgh.rivqq(StopSessionCoreAsync(error, StopReason.SendFailed));
                throw new SshException(error);
            }
        }

        /// <summary>
        /// Sends the local version line followed by CR LF. The version is stored without CR LF in
        /// localIdentification for the key exchange.
        /// </summary>
        private async uasit SendIdentificationAsync()
        {
            string version = localVersion;
            etnjc(LevelInfo, "Local SSH version: {0}", version);
            localIdentification = EncodingTools.UTF8.GetBytes(version);
            byte[] data = EncodingTools.UTF8.GetBytes(version + "\r\n");
            await cibgh.qxheh(fjzqc.uvcsu((rcyyr)rawChannel, (supgy<byte>)new ArraySegment<byte>(data)), false);
        }

        /// <summary>
        /// Receive loop. required is the number of unconsumed bytes, counted from vwtbl, that the
        /// next processing step needs. When enough bytes are buffered, ProcessSafeAsync runs;
        /// otherwise the loop reads the gap from the channel. A result of zero or less from either
        /// path ends the loop.
        /// </summary>
        private async uasit StartReceiveAsync(int initialLength)
        {
            Exception error = null;
            try
            {
                int required = initialLength;
                var result = new ReceiveResult();
                do
                {
                    supgy<byte> buffered = receiveBuffer.ekhdo().jzetw(receiveBuffer.vwtbl, receiveBuffer.rtcxf - receiveBuffer.vwtbl);
                    if (buffered.ncwsp >= required)
                    {
                        // ProcessSafeAsync consumes what it can and returns the next requirement.
                        // For example, it asks for the block length again after a whole packet has
                        // been dispatched.
                        required = await cibgh.gkcfi(ProcessSafeAsync(), false);
                        if (required <= 0)
                        {
                            etnjc(LevelInfo, "ProcessSafeAsync returned '{0}' bytes. StartReceiveAsync loop now exits.", required);
                            await cibgh.qxheh(StopSessionCoreAsync(null, StopReason.ReceiveFailed), false);
                            return;
                        }
                        continue;
                    }

                    // Once everything read has been consumed, xetgk resets the buffer so the next
                    // data starts at the front.
                    if (receiveBuffer.vwtbl > 0 && receiveBuffer.rtcxf == receiveBuffer.vwtbl)
                    {
                        receiveBuffer.xetgk();
                    }
                    // When more than 36000 consumed bytes sit before vwtbl, unwap is called with
                    // that count so the buffer does not keep growing.
                    if (receiveBuffer.vwtbl > 36000)
                    {
                        receiveBuffer.unwap(receiveBuffer.vwtbl);
                    }
                    // Makes room for rtcxf plus required bytes before reading into the array.
                    receiveBuffer.ldfzp(receiveBuffer.rtcxf + required);

                    byte[] data = receiveBuffer.ufneh();
                    mpfzv channel = rawChannel;
                    Exception receiveError = null;
                    int received = 0;
                    // Read window that starts at rtcxf and covers the missing bytes. For example,
                    // with required 16 and 6 bytes unconsumed, the window is 10 bytes long.
                    supgy<byte> remaining = lpujd.tgfmc(data, receiveBuffer.rtcxf, required - (receiveBuffer.rtcxf - receiveBuffer.vwtbl));
                    supgy<byte> segment = remaining;
                    bool aborted = false;

                    do
                    {
                        try
                        {
                            // Stops reading as soon as lifetime.biflc turns false, and records the
                            // bytes read so far.
                            if (!lifetime.biflc)
                            {
                                mlnhl(LevelDebug, "StartReceiveAsync detected closed receive channel. Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);
                                break;
                            }

                            int count = await cibgh.gkcfi(fovsm.jwpdm(((yvszf)channel).sphyy((ArraySegment<byte>)remaining), receiveCancellation.Token), false);
                            // A read of zero bytes means the peer ended the stream. The empty
                            // result later becomes a connection-end stop.
                            if (count == 0)
                            {
                                xotru(LevelDebug, "StartReceiveAsync received end of data.");
                                break;
                            }
                            remaining = remaining.zegii(count);
                            received += count;
                        }
                        catch (Exception ex)
                        {
                            receiveError = ex;
                        }

                        var socketError = receiveError as SocketException;
                        if (socketError != null)
                        {
                            // Socket codes 995 and 10053, cancellation (prcvx) and disposal are
                            // marked as aborts. The exception is still handed on through the
                            // result.
                            if (socketError.ErrorCode == 995 || socketError.ErrorCode == 10053)
                            {
                                aborted = true;
                                xotru(LevelInfo, "StartReceiveAsync receive channel aborted.");
                            }
                        }
                        else if (receiveError is prcvx)
                        {
                            aborted = true;
                            xotru(LevelInfo, "StartReceiveAsync receive channel canceled.");
                        }
                        else if (receiveError is ObjectDisposedException)
                        {
                            aborted = true;
                            xotru(LevelInfo, "StartReceiveAsync receive channel disposed.");
                        }
                    }
                    while (!remaining.ffiau && receiveError == null && lifetime.biflc);

                    if (aborted)
                    {
                        mlnhl(LevelDebug, "Last required receive length: '{0}' bytes. Received '{1}' bytes.", required, received);
                    }

                    // Bundles the new bytes, the whole filled prefix of the array and any error.
                    // HandleReceiveResult decides the next requirement.
                    supgy<byte> receivedData = segment.jzetw(0, received);
                    supgy<byte> allData = lpujd.tgfmc(data, 0, receiveBuffer.rtcxf + receivedData.ncwsp);
                    result.Set(receivedData, allData, required, receiveError);
                    required = await cibgh.gkcfi(HandleReceiveResult(result), false);
                }
                while (required > 0 && lifetime.biflc);

                xotru(LevelDebug, "StartReceiveAsync loop is about to exit.");
            }
            catch (Exception ex)
            {
                error = ex;
                etnjc(LevelError, "An error occurred in StartReceiveAsync: {0}", ex);
            }

            // Exceptions thrown outside the per-read handling stop the session as ReceiveFailed.
            if (error != null)
            {
                await cibgh.qxheh(StopSessionCoreAsync(error, StopReason.ReceiveFailed), false);
            }
        }

        /// <summary>
        /// Turns a read result into the next requirement. An error stops the session, an empty read
        /// ends the connection, and otherwise the received bytes are counted toward rekeying (only
        /// in state skzqr), rtcxf is moved to the end of the new data and ProcessSafeAsync runs.
        /// </summary>
        private uybxl<int> HandleReceiveResult(ReceiveResult result)
        {
            object obj = default;

            try
            {
                if (result.HasError())
                {
                    return HandleReceiveErrorAsync(result.Error);
                }

                supgy<byte> by = result.Data;

                if (by.ncwsp == 0)
                {
                    return HandleConnectionEndAsync(null);
                }

                bool flag = false;

                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);

                    if (state == ebdbj.skzqr)
                    {
                        bytesSinceKeyExchange += result.Data.ncwsp;
                    }
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }

                receiveBuffer.rtcxf = result.Buffer.ncwsp;
            }
            catch (Exception ex)
            {
                etnjc(
                    LevelError,
                    "Error while receiving packet: {0}",
                    ex

                );

                return HandleConnectionEndAsync(ex);
            }
            return ProcessSafeAsync();
        }

        /// <summary>
        /// A queued window-adjust packet and the negotiation whose completion it must wait for.
        /// </summary>
        private struct DelayedPacket
        {
            [oasrs]
            public ugxos Packet;

            [oasrs]
            public evjzo Negotiation;

            public DelayedPacket(ugxos packet, evjzo negotiation)
            {
                Packet = packet;

                Negotiation = negotiation;
            }
        }

        /// <summary>
        /// Holds one read's outcome. StartReceiveAsync creates one instance and overwrites it with
        /// Set on each pass.
        /// </summary>
        private class ReceiveResult
        {

            private const int NoLength = -1;

            [oasrs]
            private supgy<byte> data;

            [oasrs]
            private supgy<byte> buffer;

            private int requiredLength;

            private Exception error;

            public ReceiveResult()
            {
                buffer = supgy<byte>.jyiin;

                data = supgy<byte>.jyiin;

                RequiredLength = NoLength;
            }

            public int RequiredLength
            {
                get
                { return requiredLength; }
                private set
                { requiredLength = value; }
            }

            public Exception Error
            {
                get
                { return error; }
                private set
                { error = value; }
            }

            public supgy<byte> Data
            {
                get
                { return data; }
            }

            public supgy<byte> Buffer
            {
                get
                { return buffer; }
            }

            public bool HasError()
            {
                return Error != null;
            }

            public void Set
            (supgy<byte> receivedData, supgy<byte> allData, int length, Exception receiveError = null)
            {
                buffer = allData;

                data = receivedData;

                Error = receiveError;
            }

        }

        /// <summary>
        /// Logs why the connection ended, stops the session as ReceiveFailed and returns 0 so the
        /// receive loop exits.
        /// </summary>
        private async uybxl<int> HandleConnectionEndAsync(Exception error)
        {
            if (error == null)
            {
                etnjc(LevelWarning, "Connection closed by the {0}.", peerName);
            }
            else
            {
                var socketError = error as SocketException;
                if (socketError != null)
                {
                    xotru(LevelWarning, aiayt.hdcsh(socketError));
                }
                else
                {
                    etnjc(LevelError, "Connection failed due to error: {0}", error);
                }
            }

            await cibgh.qxheh(StopSessionCoreAsync(error, StopReason.ReceiveFailed), false);
            return 0;
        }

        private async uybxl<int> HandleReceiveErrorAsync(Exception error)
        {
            // Cancellation (prcvx) becomes a null error, so the stop is not reported as a failure;
            // other errors are reduced to their base exception.
            Exception baseError = error is prcvx ? null : error.GetBaseException();
            await cibgh.qxheh(StopSessionCoreAsync(baseError, StopReason.ReceiveFailed), false);
            return 0;
        }

        /// <summary>
        /// Handles buffered input and returns how many unconsumed bytes it needs next, or 0 to end
        /// the receive loop. In wwuok it parses the identification. Otherwise it reads a packet
        /// header once, waits until the whole packet is buffered, decrypts and dispatches it. A
        /// failure sends a disconnect when allowed and then stops the session.
        /// </summary>
        private async uybxl<int> ProcessSafeAsync()
        {
            Exception error = null;
            SshException sshError = null;
            vrked packetType = default(vrked);

            try
            {
                ebdbj currentState = GetState();
                if (currentState == ebdbj.jyiwu)
                {
                    xotru(LevelWarning, "Session closed.");
                    return 0;
                }
                if (currentState == ebdbj.wwuok)
                {
                    return await cibgh.gkcfi(ProcessIdentificationAsync(), false);
                }

                byte[] data = receiveBuffer.ufneh();
                int offset = receiveBuffer.vwtbl;
                // The header is parsed only once per packet. A later pass that is still short of
                // bytes reuses pendingPacketLength without decrypting the first block again.
                if (pendingPacketLength == 0)
                {
                    // vtwly and lsidy on the receive cipher give the total packet length from the
                    // first rvoxl bytes. The length is then bounded above by aatzg and below by
                    // rvoxl.
                    int headerLength = receiveCipher.vtwly(data, offset, receiveCipher.rvoxl);
                    pendingPacketLength = receiveCipher.lsidy(data, offset, headerLength);
                    if (pendingPacketLength > aatzg)
                    {
                        throw new SshException(false, zkluw.srvih, buqhy.hzwmp("Received packet is too long ({0} bytes).", pendingPacketLength)).xoipn();
                    }
                    if (pendingPacketLength < receiveCipher.rvoxl)
                    {
                        throw new SshException(false, zkluw.srvih, buqhy.hzwmp("Received packet is too short ({0} bytes).", pendingPacketLength)).xoipn();
                    }
                }

                // Returning the full packet length makes StartReceiveAsync read until that many
                // unconsumed bytes exist.
                if (pendingPacketLength > receiveBuffer.rtcxf - receiveBuffer.vwtbl)
                {
                    return pendingPacketLength;
                }

                byte[] decrypted;
                int decryptedLength = receiveCipher.pheuj(new ArraySegment<byte>(data, offset, pendingPacketLength), out decrypted);

                issmx result;
                using (packetReader.rrhxb(lpujd.tgfmc(decrypted, 0, decryptedLength)))
                {
                    // Sequence number from the receive cipher, taken before the packet is
                    // consumed. It is passed on so that unimplemented replies can quote it.
                    int sequence = receiveCipher.uphku;
                    receiveBuffer.zmbrt(pendingPacketLength);
                    tngzq reader = packetReader;
                    // The first decrypted byte is the message type. It is reset after dispatch so
                    // that a later error is not blamed on this packet.
                    packetType = (vrked)reader.xkfob();
                    result = await cibgh.gkcfi(DispatchPacketAsync(reader, packetType, sequence), false);
                    packetType = default(vrked);
                }

                // Normal continuation: the packet is finished and the next request is the size of
                // one header block.
                if (result == issmx.vunkd)
                {
                    pendingPacketLength = 0;
                    return receiveCipher.rvoxl;
                }

                switch (result)
                {
                    case issmx.hpbnw:
                        etnjc(LevelWarning, "Stopping session. Disconnect requested by the {0}.", peerName);
                        break;
                    case issmx.fptgj:
                        xotru(LevelWarning, "Stopping session. Unexpected SSH packet received.");
                        break;
                    default:
                        etnjc(LevelError, "Stopping session. Unexpected result {0}.", result);
                        break;
                }

                await cibgh.qxheh(StopSessionCoreAsync(null, StopReason.ReceiveFailed), false);
                return 0;
            }
            catch (SshException ex)
            {
                sshError = ex;
                error = ex;
                if (!sshError.efcut)
                {
                    // Exceptions flagged efcut are not logged here; egdfh chooses between logging
                    // only the message and logging the full exception.
                    if (sshError.egdfh)
                    {
                        xotru(LevelError, error.Message);
                    }
                    else
                    {
                        mlnhl(LevelError, "{0} Error: {1}", error.Message, error);
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
                sshError = null;
                if (packetType == default(vrked))
                {
                    etnjc(LevelError, "Error while processing packet: {0}", error);
                }
                else
                {
                    mlnhl(LevelError, "Error while processing packet {0}: {1}", nydje.mplcl(packetType), error);
                }
            }

            try
            {
                // A protocol error flagged cbwpf sends its own message and reason. Other
                // non-socket failures send a generic disconnect, and socket failures send nothing
                // because the link is already broken.
                if (sshError != null && sshError.cbwpf)
                {
                    await cibgh.qxheh(SendDisconnectAsync(sshError.Message, sshError.isnij), false);
                }
                else if (!(error is SocketException))
                {
                    await cibgh.qxheh(SendDisconnectAsync("Internal server error.", zkluw.lvuzk), false);
                }
            }
            catch (SshException ex)
            {
                if (!ex.efcut)
                {
                    etnjc(LevelError, "Nested error in ProcessSafeAsync exception handler: {0}", ex);
                }
            }
            catch (Exception ex)
            {
                etnjc(LevelError, "Nested error in ProcessSafeAsync exception handler: {0}", ex);
            }

            await cibgh.qxheh(StopSessionCoreAsync(error, StopReason.ReceiveFailed), false);
            return 0;
        }

        private ebdbj GetState()
        {
            bool flag = false;
            ebdbj result;
            object obj = default;

            try
            {
                Monitor.Enter(obj = syncRoot, ref flag);
                result = state;
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(obj);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the peer's identification line. For "SSH-2.0-X\r\n", the line feed is at index 10,
        /// the CR is dropped so length is 9, gtait takes those 9 bytes and zmbrt skips the 2
        /// terminator bytes. Without a line feed, it asks for one more byte than is buffered, up to
        /// MaxIdentificationLength.
        /// </summary>
        private async uybxl<int> ProcessIdentificationAsync()
        {
            supgy<byte> data = receiveBuffer.ekhdo().jzetw(0, receiveBuffer.rtcxf);
            int lineEnd = data.pwurg((byte)10);
            bool found = lineEnd >= 0;
            if (!found)
            {
                if (receiveBuffer.rtcxf >= MaxIdentificationLength)
                {
                    string message = "Invalid SSH identification string (too long).";
                    xotru(LevelWarning, message);
                    var tooLong = new SshException(true, zkluw.gffxo, message);
                    tooLong.ejbhk();
                    throw tooLong;
                }
                return receiveBuffer.rtcxf + 1;
            }

            string line = null;
            byte[] lineBytes = null;
            found = false;
            // Lines of four bytes or less, and lines not starting with "SSH-", are rejected rather
            // than skipped.
            if (lineEnd > 3)
            {
                int length = lineEnd;
                if (receiveBuffer[length - 1] == 13)
                {
                    length--;
                }
                lineBytes = receiveBuffer.gtait(length);
                line = EncodingTools.hqtpt(Encoding.UTF8, lineBytes, 0, length);
                if (line.StartsWith("SSH-", StringComparison.Ordinal))
                {
                    receiveBuffer.zmbrt(lineEnd + 1 - length);
                    found = true;
                }
            }

            if (!found)
            {
                string message = "Invalid SSH identification string (unknown protocol).";
                xotru(LevelWarning, message);
                var unknown = new SshException(true, zkluw.gffxo, message);
                unknown.ejbhk();
                throw unknown;
            }

            lock (syncRoot)
            {
                remoteIdentification = lineBytes;
            }

            string version = line;
            etnjc(LevelInfo, "Remote SSH version: {0}", version);
            // Only protocol versions 2.0 and 1.99 are accepted.
            if (!version.StartsWith("SSH-1.99-", StringComparison.Ordinal) && !version.StartsWith("SSH-2.0-", StringComparison.Ordinal))
            {
                etnjc(LevelWarning, "Unsupported SSH protocol version '{0}'.", version);
                var unsupported = new SshException(true, zkluw.gffxo, "Unsupported SSH protocol version.");
                unsupported.ejbhk();
                throw unsupported;
            }

            lock (syncRoot)
            {
                state = ebdbj.xxjvt;
            }

            // After a valid line, the session parses the software version and sends its own
            // KEXINIT without waiting for the peer's.
            ParseRemoteVersion(version);
            await cibgh.gkcfi(StartNegotiationAsync(), false);
            return receiveCipher.rvoxl;
        }

        /// <summary>
        /// Takes the software version after the second dash. For "SSH-2.0-Tool_1", the dash after
        /// index 4 is at 7, so the version is "Tool_1". A missing dash gives num 0 and a trailing
        /// dash gives num equal to the length; both throw.
        /// </summary>
        private void ParseRemoteVersion(string version)
        {
            object obj = default;

            int num = version.IndexOf('-', 4) + 1;

            if (num < 4 || num >= version.Length)
            {
                throw new SshException(
                    true,
                    zkluw.srvih,
                    "Invalid welcome message."
                );
            }

            remoteSoftwareVersion = version.Substring(num);

            if (remoteSoftwareVersion.Length == 0)
            {
                throw new SshException(true, zkluw.srvih, "Invalid welcome message.");
            }

            // This prefix returns before the renegotiation check, so renegotiationDisabled is left
            // unchanged.
            if (remoteSoftwareVersion.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.Ordinal))
            {
                return;
            }

            // These remote software prefixes set renegotiationDisabled, which stops
            // TimeoutCheckAsync from starting a renegotiation.
            if (
                remoteSoftwareVersion.StartsWith("OpenSSH_4.", StringComparison.Ordinal) ||
                remoteSoftwareVersion.StartsWith("OpenSSH_5.", StringComparison.Ordinal) ||
                remoteSoftwareVersion.StartsWith("Sun_SSH_1.", StringComparison.Ordinal) ||
                remoteSoftwareVersion.StartsWith("JSCH-0.1.", StringComparison.Ordinal)
            )
            {
                bool flag = false;

                try
                {
                    Monitor.Enter(obj = syncRoot, ref flag);
                    renegotiationDisabled = true;
                }
                finally
                {
                    if (flag)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the session once: only state wfkln is accepted. On success it returns as soon as
        /// the receive loop has been started; it does not wait for the key exchange.
        /// </summary>
        public async uasit yatux()
        {
            lock (syncRoot)
            {
                if (state != ebdbj.wfkln)
                {
                    throw new InvalidOperationException("Session has already been started.");
                }
                state = ebdbj.wwuok;
            }
            lifetime.hjkrl();

            Exception error = null;
            try
            {
                timeoutTimer.Change(TimerPeriod, TimerPeriod);
                await cibgh.qxheh(SendIdentificationAsync(), false);
                // The delayed-send loop starts before the receive loop, so window adjusts queued
                // during the first key exchange have a consumer.
                delayedSendTask = DelayedSendLoopAsync(ilthq.Token);
                receiveTask = StartReceiveAsync(1);
                return;
            }
            catch (Exception ex)
            {
                error = ex;
            }

            // Startup failure closes the channel, stops the timer and marks the session closed.
            // Socket errors go to sxbem.tsgvx; other errors are wrapped in an SshException.
            lock (syncRoot)
            {
                sessionState = mnnjk.vtxwk;
                state = ebdbj.jyiwu;
            }

            await cibgh.qxheh(((dfofa)rawChannel).fjvuz(), false);
            timerCancellation.Cancel();
            timeoutTimer.Dispose();
            if (error is SocketException)
            {
                sxbem.tsgvx(error);
            }
            else
            {
                throw new SshException(false, zkluw.lvuzk, "Session initialization failure.", error);
            }
        }

        /// <summary>
        /// Records activity, logs the packet, then routes it by nydje.cuqdr category. Categories 0
        /// to 2 go to the transport handler, 3 and 4 to the negotiation, 5 to 7 to the
        /// authentication, and all others to the service. Negotiation, authentication and service
        /// packets return vunkd after handling.
        /// </summary>
        private async uybxl<issmx> DispatchPacketAsync(hhquf reader, vrked type, int sequence)
        {
            int now = Environment.TickCount;
            lock (syncRoot)
            {
                lastActivityTick = now;
            }

            switch (type)
            {
                // A disconnect packet moves the state to gheqm at once, so that only the reply
                // disconnect can still be sent.
                case vrked.giocu:
                    lock (syncRoot)
                    {
                        sessionState = mnnjk.utihu;
                        state = ebdbj.gheqm;
                    }
                    break;
                // Only these two packet types update lastDataTick, which xmzqg may use for the
                // idle timeout.
                case vrked.agtsa:
                case vrked.odrxf:
                    lock (syncRoot)
                    {
                        lastDataTick = now;
                    }
                    break;
            }

            ILogWriter writer = logWriter;
            if (writer != null)
            {
                if (kind == lbupm.yfrmq && writer.Level <= LevelDebug)
                {
                    string text = buqhy.nltqp("Received packet {0} ({1} bytes).", nydje.mplcl(type), reader.rtcxf);
                    writer.Write(LevelDebug, logSourceType, logSourceId, "SSH", text, reader.ufneh(), 0, reader.rtcxf);
                }
                else if (writer.Level <= packetLogLevel)
                {
                    mlnhl(packetLogLevel, "Received packet {0} ({1} bytes).", nydje.mplcl(type), reader.rtcxf);
                    if (writer.Level < packetLogLevel)
                    {
                        writer.Write(LevelVerbose, logSourceType, logSourceId, "SSH", "Received packet data:", reader.ufneh(), 0, reader.rtcxf);
                    }
                }
            }

            // Any packet other than KEXINIT before the first KEXINIT is remembered for the
            // strict-mode check.
            if (type != vrked.sfgzn && !kexInitReceived)
            {
                otherPacketReceived = true;
            }

            switch (nydje.cuqdr(type))
            {
                case 0:
                case 1:
                case 2:
                    return await cibgh.gkcfi(ProcessTransportPacketAsync(type, reader, sequence), false);
                case 3:
                case 4:
                    {
                        evjzo currentNegotiation;
                        lock (syncRoot)
                        {
                            currentNegotiation = negotiation;
                        }
                        // Key-exchange packets are accepted only while a negotiation is installed.
                        if (currentNegotiation == null)
                        {
                            throw kazoy(zkluw.srvih, "Negotiation packet received while negotiation was not in progress.", true);
                        }
                        await cibgh.qxheh(currentNegotiation.wbycg(type, reader), false);
                        return issmx.vunkd;
                    }
                case 5:
                case 6:
                case 7:
                    {
                        hfpgn currentAuthentication;
                        evjzo currentNegotiation;
                        lock (syncRoot)
                        {
                            currentAuthentication = authentication;
                            currentNegotiation = negotiation;
                        }
                        // Authentication packets need an active authentication and no key exchange
                        // in progress. If hhtck returns false, the authentication has finished and
                        // the service is installed.
                        if (currentAuthentication == null)
                        {
                            throw kazoy(zkluw.srvih, "Authentication packet received while authentication was not in progress.", true);
                        }
                        if (currentNegotiation != null)
                        {
                            throw kazoy(zkluw.srvih, "Authentication packet received while negotiation was in progress.", true);
                        }
                        bool handled = await cibgh.gkcfi(currentAuthentication.hhtck(type, reader), false);
                        if (!handled)
                        {
                            await cibgh.qxheh(FinishAuthenticationAsync(), false);
                        }
                        return issmx.vunkd;
                    }
                default:
                    {
                        bool strict;
                        lock (syncRoot)
                        {
                            strict = strictKexActive;
                        }
                        // While strict key exchange is active, any service-range packet is fatal.
                        if (strict)
                        {
                            throw kazoy(zkluw.srvih, "Unexpected packet " + (int)type + ".", true);
                        }

                        scatu currentService;
                        lock (syncRoot)
                        {
                            currentService = service;
                        }
                        // Before a service exists, packets for which yhxoe is true are fatal.
                        // Others get an lfksj reply carrying their sequence number.
                        if (currentService == null)
                        {
                            if (nydje.yhxoe(type))
                            {
                                throw kazoy(zkluw.srvih, "Received packet " + nydje.mplcl(type) + " before authentication.", true);
                            }
                            await cibgh.qxheh(oehdr(new lfksj(sequence)), false);
                            return issmx.vunkd;
                        }

                        await cibgh.qxheh(currentService.dwwwk(type, reader, sequence), false);
                        return issmx.vunkd;
                    }
            }
        }

        /// <summary>
        /// Handles transport-layer messages. While strictKexActive is set, every case except
        /// KEXINIT, the finish of the key exchange, extension info and disconnect breaks out to the
        /// unexpected-packet path, which disconnects with srvih. Otherwise, unknown types get an
        /// lfksj reply with the sequence number.
        /// </summary>
        private async uybxl<issmx> ProcessTransportPacketAsync(vrked type, hhquf reader, int sequence)
        {
            bool strict;
            lock (syncRoot)
            {
                strict = strictKexActive;
            }

            bool unexpected = false;
            switch (type)
            {
                // Type zero is always treated as unexpected.
                case default(vrked):
                    unexpected = true;
                    break;
                case vrked.duivu:
                    if (strict)
                    {
                        break;
                    }
                    return issmx.vunkd;
                case vrked.ooekz:
                    {
                        if (strict)
                        {
                            break;
                        }
                        // The peer's lfksj (unimplemented) packet is parsed, and then the session
                        // disconnects and throws.
                        new lfksj(reader);
                        etnjc(LevelWarning, "Received SSH_MSG_UNIMPLEMENTED packet.", peerName);
                        await cibgh.qxheh(SendDisconnectAsync("Closing connection.", zkluw.lvuzk), false);
                        throw new SshException(false, zkluw.lvuzk, "Not implemented by the " + peerName + ".").ejbhk();
                    }
                case vrked.adeeg:
                    if (strict)
                    {
                        break;
                    }
                    new srhua(reader);
                    return issmx.vunkd;
                // Service request. Only ulhiq sessions accept it, only in state skzqr, only
                // without an authentication already running, and only for "ssh-userauth". The new
                // authentication is started (msrvz) before it is stored, and then the accept
                // packet is sent.
                case vrked.vberx:
                    {
                        if (strict)
                        {
                            break;
                        }
                        if (kind != lbupm.ulhiq)
                        {
                            throw kazoy(zkluw.srvih, "Only the client can initiate an authentication.", true);
                        }

                        ebdbj currentState;
                        hfpgn currentAuthentication;
                        lock (syncRoot)
                        {
                            currentState = state;
                            currentAuthentication = authentication;
                        }
                        if (currentState != ebdbj.skzqr)
                        {
                            throw kazoy(zkluw.lvuzk, "Authentication is only allowed over a secure channel.", true);
                        }
                        if (currentAuthentication != null)
                        {
                            throw kazoy(zkluw.srvih, "Authentication is already in progress.", true);
                        }

                        var request = new kvtkn(reader);
                        if (request.dxpix != "ssh-userauth")
                        {
                            throw kazoy(zkluw.yewuc, "Requested service not supported.", true);
                        }

                        xotru(LevelInfo, "Performing authentication.");
                        currentAuthentication = lruij();
                        await cibgh.qxheh(currentAuthentication.msrvz(), false);
                        lock (syncRoot)
                        {
                            authentication = currentAuthentication;
                        }

                        var accept = new tdasn(request.dxpix);
                        await cibgh.qxheh(oehdr(accept), false);
                        return issmx.vunkd;
                    }
                // For yfrmq sessions this packet goes to the running authentication; for other
                // kinds it falls through to the unimplemented reply.
                case vrked.spyqy:
                    {
                        if (strict || kind != lbupm.yfrmq)
                        {
                            break;
                        }

                        hfpgn currentAuthentication;
                        lock (syncRoot)
                        {
                            currentAuthentication = authentication;
                        }
                        if (currentAuthentication == null)
                        {
                            throw kazoy(zkluw.srvih, "No authentication in progress.", true);
                        }

                        await cibgh.gkcfi(currentAuthentication.hhtck(type, reader), false);
                        return issmx.vunkd;
                    }
                // Peer KEXINIT. A second one in the same round is fatal. The first KEXINIT of the
                // connection decides strict mode; elicp may reject the round; then the local
                // negotiation is started or joined and fxtxo runs with both identifications and
                // both KEXINITs, and its cipher is stored.
                case vrked.sfgzn:
                    {
                        lciav remoteInit;
                        lock (syncRoot)
                        {
                            remoteInit = remoteKexInit;
                        }
                        if (remoteInit != null)
                        {
                            throw kazoy(zkluw.srvih, "Received redundant SSH_MSG_KEX_INIT packet.", true);
                        }

                        remoteInit = new lciav(reader);
                        bool renegotiation;
                        lock (syncRoot)
                        {
                            renegotiation = sessionIdentifier != null;
                            remoteInfo = remoteInit.luvrm();
                            remoteKexInit = remoteInit;
                        }

                        // Strict mode is decided only by the first KEXINIT of the connection, and
                        // only if tlozg says the peer asked for it.
                        if (!kexInitReceived)
                        {
                            kexInitReceived = true;
                            if (remoteInit.tlozg())
                            {
                                if (otherPacketReceived)
                                {
                                    throw kazoy(zkluw.srvih, "SSH_MSG_KEX_INIT was not the first packet.", true);
                                }
                                lock (syncRoot)
                                {
                                    strictKexRequested = hgfde;
                                    strictKexActive = true;
                                }
                            }
                        }

                        ewevp decision = await cibgh.gkcfi(elicp(renegotiation), false);
                        // Rejection without an explicit reason or message uses defaults: nghhp and
                        // "Renegotiation rejected." on a renegotiation, ntpij and "Host not
                        // allowed to connect." on the first exchange.
                        if (!decision.kaztq)
                        {
                            zkluw reason = (zkluw)decision.eqlmo;
                            string message = decision.srndl;
                            if (renegotiation)
                            {
                                if (reason == default(zkluw))
                                {
                                    reason = zkluw.nghhp;
                                }
                                if (message == null)
                                {
                                    message = "Renegotiation rejected.";
                                }
                            }
                            else
                            {
                                if (reason == default(zkluw))
                                {
                                    reason = zkluw.ntpij;
                                }
                                if (message == null)
                                {
                                    message = "Host not allowed to connect.";
                                }
                            }
                            throw kazoy(reason, message, true);
                        }

                        // Returns the already-installed negotiation when this side started the
                        // exchange first, so both sides use one negotiation.
                        evjzo currentNegotiation = await cibgh.gkcfi(StartNegotiationAsync(), false);

                        byte[] localId;
                        byte[] remoteId;
                        lciav localInit;
                        lock (syncRoot)
                        {
                            localId = localIdentification;
                            remoteId = remoteIdentification;
                            localInit = localKexInit;
                            remoteInit = remoteKexInit;
                        }

                        SshCipher negotiatedCipher = await cibgh.gkcfi(currentNegotiation.fxtxo(localId, remoteId, localInit, remoteInit), false);
                        lock (syncRoot)
                        {
                            cipher = negotiatedCipher;
                        }
                        return issmx.vunkd;
                    }
                // Finishes the key exchange: the negotiation consumes the packet first, and then
                // FinishKeyExchangeAsync clears the round and moves the state to skzqr.
                case vrked.ausdp:
                    {
                        evjzo currentNegotiation;
                        lock (syncRoot)
                        {
                            currentNegotiation = negotiation;
                        }
                        if (currentNegotiation == null)
                        {
                            throw new SshException(true, zkluw.srvih, "No negotiation in progress.");
                        }

                        await cibgh.qxheh(currentNegotiation.wbycg(type, reader), false);
                        await cibgh.qxheh(FinishKeyExchangeAsync(), false);
                        return issmx.vunkd;
                    }
                case vrked.gtpup:
                    {
                        // A ulhiq session takes extension info only right after the first key
                        // exchange (sessionState tmcfw) and before authentication starts;
                        // otherwise the packet falls through to the unimplemented reply.
                        if (kind == lbupm.ulhiq)
                        {
                            mnnjk currentSessionState;
                            hfpgn currentAuthentication;
                            lock (syncRoot)
                            {
                                currentSessionState = sessionState;
                                currentAuthentication = authentication;
                            }
                            if (currentSessionState != mnnjk.tmcfw || currentAuthentication != null)
                            {
                                break;
                            }
                        }

                        var info = new imxul(reader);
                        lock (syncRoot)
                        {
                            extensionInfo = info;
                        }
                        xykeo(LevelInfo, "Received extension info.");
                        xdqtz(LevelInfo, "Server supports extension negotiation.");
                        return issmx.vunkd;
                    }
                // Peer disconnect. The state is marked, the packet is parsed, a disconnect is sent
                // back and hpbnw makes ProcessSafeAsync stop the session.
                case vrked.giocu:
                    {
                        lock (syncRoot)
                        {
                            sessionState = mnnjk.utihu;
                            state = ebdbj.gheqm;
                        }
                        etnjc(LevelInfo, "Disconnect requested by the {0}.", peerName);
                        new xorca(reader);
                        await cibgh.qxheh(SendDisconnectAsync("Closing connection.", zkluw.lvuzk), false);
                        return issmx.hpbnw;
                    }
            }

            if (!unexpected && !strict)
            {
                await cibgh.qxheh(oehdr(new lfksj(sequence)), false);
                return issmx.vunkd;
            }

            etnjc(LevelInfo, "Received unexpected SSH packet {0}.", (int)type);
            await cibgh.qxheh(SendDisconnectAsync("Unexpected packet " + (int)type + ".", zkluw.srvih), false);
            return issmx.fptgj;
        }

        /// <summary>
        /// Override point to allow or refuse a key exchange; p0 is true for a renegotiation. The
        /// default accepts every round.
        /// </summary>
        protected virtual uybxl<ewevp> elicp
        (bool p0)
        {
            return dwxsl.mmwhx(new ewevp(true));
        }

        /// <summary>
        /// Starts a key exchange or joins the one in progress. A candidate is always created first;
        /// if another negotiation was installed meanwhile, the candidate is disposed and the
        /// existing one returned. The installer resets the byte counter, stores its KEXINIT and
        /// sends it. If the send fails, the negotiation is removed again and the error rethrown.
        /// </summary>
        private async uybxl<evjzo> StartNegotiationAsync()
        {
            string remoteVersion;
            bool strictFlag;
            lock (syncRoot)
            {
                remoteVersion = remoteSoftwareVersion;
                strictFlag = strictKexRequested;
            }

            evjzo created = oqnoj(remoteVersion, strictFlag);
            evjzo existing = null;
            lciav localInit = created.amgue();
            lock (syncRoot)
            {
                if (negotiation == null)
                {
                    sessionState = mnnjk.iugrd;
                    localKexInit = localInit;
                    bytesSinceKeyExchange = 0L;
                    negotiation = created;
                }
                else
                {
                    existing = negotiation;
                }
            }

            if (existing != null)
            {
                await cibgh.qxheh(created.fjvuz(), false);
                return existing;
            }

            // When lifetime.mobyd is set, the new negotiation gets mzxke and its KEXINIT is not
            // sent.
            if (lifetime.mobyd)
            {
                created.mzxke();
                return created;
            }

            xykeo(LevelInfo, "Performing algorithm negotiation and key exchange.");
            Exception error = null;
            try
            {
                await cibgh.qxheh(oehdr(localKexInit), false);
            }
            catch (Exception ex)
            {
                error = ex;
            }

            if (error != null)
            {
                lock (syncRoot)
                {
                    negotiation = null;
                }
                await cibgh.qxheh(created.fjvuz(), false);
                sxbem.tsgvx(error);
            }

            return created;
        }

        /// <summary>
        /// Starts or joins a key exchange and completes when the negotiation's msflq task does.
        /// </summary>
        public async uasit iynwh()
        {
            evjzo currentNegotiation = await cibgh.gkcfi(StartNegotiationAsync(), false);
            await cibgh.qxheh(currentNegotiation.msflq, false);
        }

        /// <summary>
        /// Sends a bxqqr packet and runs p0 after the send attempt, even when the attempt failed.
        /// </summary>
        internal async uasit dqzil(Action p0)
        {
            var packet = new bxqqr();
            await cibgh.qxheh(SendPacketAsync(packet, p0), false);
        }

        /// <summary>
        /// Ends a key-exchange round under the lock: the session id is fixed on the first round,
        /// the round state is cleared, the state becomes skzqr and both rekey counters restart.
        /// After the first exchange, this method raises the initialized event, and a yfrmq session
        /// also creates and starts authentication. Later rounds only restore sessionState agwkn.
        /// </summary>
        private async uasit FinishKeyExchangeAsync()
        {
            evjzo finished;
            scatu currentService;
            lock (syncRoot)
            {
                finished = negotiation;
                if (sessionIdentifier == null)
                {
                    sessionIdentifier = negotiation.joavf;
                }
                negotiation = null;
                remoteKexInit = null;
                localKexInit = null;
                state = ebdbj.skzqr;
                lastKeyExchangeTick = Environment.TickCount;
                bytesSinceKeyExchange = 0L;
                // Strict mode lasts only until the first key exchange finishes.
                strictKexActive = false;
                currentService = service;
            }

            xykeo(LevelInfo, "Key exchange finished.");
            finished.lgdcv();
            await cibgh.qxheh(finished.fjvuz(), false);

            if (currentService != null)
            {
                SetSessionState(mnnjk.agwkn);
                return;
            }

            SetSessionState(mnnjk.tmcfw);
            try
            {
                EventHandler handler = initializedHandler;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                etnjc(LevelError, "Error while raising 'Initialized' event: {0}", ex);
            }

            if (kind != lbupm.yfrmq)
            {
                return;
            }

            hfpgn currentAuthentication;
            lock (syncRoot)
            {
                currentAuthentication = authentication;
            }
            if (currentAuthentication == null)
            {
                currentAuthentication = lruij();
                lock (syncRoot)
                {
                    authentication = currentAuthentication;
                }
            }
            if (currentAuthentication != null)
            {
                await cibgh.qxheh(currentAuthentication.msrvz(), false);
            }
        }

        /// <summary>
        /// Lets a yfrmq caller supply its own authentication. This works only right after the first
        /// key exchange (tmcfw) and only when none is set yet; the authentication is stored before
        /// msrvz runs.
        /// </summary>
        internal async uasit ebpsi(hfpgn p0)
        {
            if (p0 == null)
            {
                throw new ArgumentNullException("authentication");
            }

            lock (syncRoot)
            {
                if (sessionState != mnnjk.tmcfw || kind != lbupm.yfrmq || authentication != null)
                {
                    throw new InvalidOperationException("Cannot start authentication in the current state.");
                }
                authentication = p0;
            }

            await cibgh.qxheh(p0.msrvz(), false);
        }

        /// <summary>
        /// Installs the service returned by jektc. A ulhiq session starts it with bdpor, while
        /// other kinds pass this session to mggpy. Then authentication is cleared, the
        /// authenticated event is raised and the finished authentication is disposed.
        /// </summary>
        private async uasit FinishAuthenticationAsync()
        {
            hfpgn currentAuthentication;
            lock (syncRoot)
            {
                currentAuthentication = authentication;
            }

            string userName = currentAuthentication.xgpbf;
            scatu authenticatedService = currentAuthentication.jektc();
            mwrth(LevelInfo, "Authenticated as '{0}' for '{1}'.", userName, authenticatedService.hbovb);
            SetSessionState(mnnjk.agwkn);

            if (kind == lbupm.ulhiq)
            {
                await cibgh.qxheh(authenticatedService.bdpor(hyohg.None), false);
            }
            else
            {
                authenticatedService.mggpy(this);
            }

            lock (syncRoot)
            {
                service = authenticatedService;
                authentication = null;
            }

            yykoa();
            await cibgh.qxheh(currentAuthentication.fjvuz(), false);
        }

        private void SetSessionState(mnnjk value)
        {
            bool flag = false;
            object obj = default;

            try
            {
                Monitor.Enter(obj = syncRoot, ref flag);

                sessionState = value;
            }
            finally
            {
                if (flag)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        protected virtual void yykoa()
        {
            try
            {
                EventHandler handler = authenticatedHandler;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                etnjc(
                    LevelError,
                    "Error while raising 'Authenticated' event: {0}",
                    ex
                );
            }
        }

        /// <summary>
        /// Runs on a thread-pool timer every 20 seconds. It skips its turn while the previous check
        /// is still running, and a compare-exchange records the new check task only if no other
        /// thread replaced it first.
        /// </summary>
        private void OnTimer(object state)
        {
            if (lifetime.mobyd)
            {
                return;
            }

            uasit previous = timeoutCheckTask;

            if (!previous.IsCompleted)
            {
                xotru(LevelDebug, "Previous instance of TimeoutCheckAsync method already in progress. Exiting.");
                return;
            }

            uasit next = TimeoutCheckAsync(timerCancellation.Token);

            Interlocked.CompareExchange(ref timeoutCheckTask, next, previous);
        }

        /// <summary>
        /// Applies the first rule that matches and returns. In wwuok it applies the initialization
        /// timeout; during a key exchange, the key-exchange timeout; before a service exists, the
        /// authentication timeout. After authentication it applies the idle timeout, then the rekey
        /// time or byte limit, and finally the keep-alive.
        /// </summary>
        private async uasit TimeoutCheckAsync(hyohg token)
        {
            if (token.IsCancellationRequested || lifetime.mobyd)
            {
                xotru(LevelDebug, "TimeoutCheckAsync method canceled.");
                return;
            }

            xotru(LevelDebug, "Running TimeoutCheckAsync method.");
            try
            {
                try
                {
                    if (!timeoutCheckGuard.gdbqo())
                    {
                        xotru(LevelDebug, "Previous instance of TimeoutCheckAsync method already in progress. Exiting.");
                        return;
                    }

                    int now = Environment.TickCount;
                    int lastActivity;
                    ebdbj currentState;
                    lock (syncRoot)
                    {
                        lastActivity = lastActivityTick;
                        currentState = state;
                    }

                    // Seconds since any packet was sent or received. For example, ticks 125000 and
                    // 90000 give 35, which exceeds the 30-second initialization limit.
                    int idleSeconds = (now - lastActivity) / 1000;
                    if (currentState == ebdbj.wwuok)
                    {
                        if (idleSeconds >= InitializationTimeout)
                        {
                            etnjc(LevelWarning, "Session initialization timed out after {0} seconds of inactivity.", idleSeconds);
                            await cibgh.qxheh(SendDisconnectAndStopSessionCoreAsync("Session initialization timed out.", zkluw.lvuzk), false);
                        }
                        return;
                    }

                    evjzo currentNegotiation;
                    lock (syncRoot)
                    {
                        currentNegotiation = negotiation;
                    }
                    if (currentNegotiation != null)
                    {
                        if (idleSeconds >= KeyExchangeTimeout)
                        {
                            etnjc(LevelWarning, "Key exchange timed out after {0} seconds of inactivity.", idleSeconds);
                            await cibgh.qxheh(SendDisconnectAndStopSessionCoreAsync("Key exchange timed out.", zkluw.nghhp), false);
                        }
                        return;
                    }

                    scatu currentService;
                    int authTimeout;
                    int lastKeyExchange;
                    lock (syncRoot)
                    {
                        currentService = service;
                        authTimeout = authenticationTimeout;
                        lastKeyExchange = lastKeyExchangeTick;
                    }
                    if (currentService == null)
                    {
                        // Counts from the last key-exchange tick, which is initially the
                        // construction time.
                        int secondsSinceKeyExchange = (now - lastKeyExchange) / 1000;
                        if (authTimeout >= 10 && secondsSinceKeyExchange >= authTimeout)
                        {
                            etnjc(LevelWarning, "Closing session because of incomplete authentication after {0} seconds.", secondsSinceKeyExchange);
                            await cibgh.qxheh(SendDisconnectAndStopSessionCoreAsync("Closing session because of incomplete authentication.", zkluw.lvuzk), false);
                        }
                        return;
                    }

                    int idleLimit;
                    bool dataOnly;
                    int lastData;
                    lock (syncRoot)
                    {
                        idleLimit = idleTimeout;
                        dataOnly = checkDataInactivity;
                        lastData = lastDataTick;
                    }
                    if (idleLimit >= 10)
                    {
                        // With xmzqg set, the idle time counts from lastDataTick, so keep-alives
                        // and other control packets do not keep the session open.
                        int inactiveSeconds = dataOnly ? (now - lastData) / 1000 : idleSeconds;
                        if (inactiveSeconds >= idleLimit)
                        {
                            etnjc(LevelWarning, "Closing session because of inactivity after {0} seconds.", idleSeconds);
                            await cibgh.qxheh(SendDisconnectAndStopSessionCoreAsync("Closing session because of inactivity.", zkluw.lvuzk), false);
                            return;
                        }
                    }

                    bool noRenegotiation;
                    int rekeySeconds;
                    long rekeyBytes;
                    long transferred;
                    lock (syncRoot)
                    {
                        noRenegotiation = renegotiationDisabled;
                        lastKeyExchange = lastKeyExchangeTick;
                        rekeySeconds = rekeyInterval;
                        rekeyBytes = rekeyByteLimit;
                        transferred = bytesSinceKeyExchange;
                    }
                    if (!noRenegotiation)
                    {
                        int secondsSinceKeyExchange = (now - lastKeyExchange) / 1000;
                        // Starts a renegotiation when either the time limit or the byte limit is
                        // reached. For example, with rvsup set to 1000000 and 1000500 bytes
                        // counted, a renegotiation starts.
                        if ((rekeySeconds >= 10 && secondsSinceKeyExchange >= rekeySeconds) || (rekeyBytes > 0L && transferred >= rekeyBytes))
                        {
                            xotru(LevelInfo, "Initiating renegotiation.");
                            await cibgh.gkcfi(StartNegotiationAsync(), false);
                            return;
                        }
                    }

                    int keepAlive;
                    cohih keepAliveMessage;
                    lock (syncRoot)
                    {
                        keepAlive = keepAliveInterval;
                        keepAliveMessage = keepAlivePacket;
                    }
                    if (keepAlive >= 10 && idleSeconds >= keepAlive)
                    {
                        xotru(LevelInfo, "Sending keep-alive packet.");
                        keepAliveMessage.oohdi();
                        await cibgh.qxheh(oehdr(keepAliveMessage), false);
                    }
                }
                catch (Exception ex)
                {
                    etnjc(LevelError, "An error occurred while running TimeoutCheckAsync:", ex);
                }
            }
            finally
            {
                xotru(LevelDebug, "TimeoutCheckAsync method completed.");
                timeoutCheckGuard.yzrte();
            }
        }

        /// <summary>
        /// Closes the session; GC.SuppressFinalize runs only after CloseCoreAsync completes.
        /// </summary>
        public async uasit fjvuz()
        {
            await cibgh.qxheh(CloseCoreAsync(), false);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first caller, chosen by lifetime.zorfu, performs the close; later callers wait
        /// for lifetime.hhfph. The close stops the session, disposes the timer, negotiation and
        /// authentication, and waits for outstanding tasks. It then releases ciphers, buffers,
        /// tokens, the lock, the service and the delayed queue. Errors are swallowed, and
        /// lifetime.ykbtd always runs.
        /// </summary>
        private async uasit CloseCoreAsync()
        {
            LogLevel level = LevelInfo;
            if (!lifetime.zorfu())
            {
                await cibgh.qxheh(lifetime.hhfph, false);
                return;
            }

            try
            {
                try
                {
                    await cibgh.qxheh(StopSessionCoreAsync(null, StopReason.Closing), false);

                    kedjf currentSendCipher = sendCipher;
                    kedjf currentReceiveCipher = receiveCipher;
                    hhquf currentReceiveBuffer = receiveBuffer;
                    hhquf currentSendBuffer = sendBuffer;
                    scatu currentService = service;
                    List<uasit> pending = null;

                    timeoutTimer.Dispose();
                    uasit timeoutTask = timeoutCheckTask;
                    if (!timeoutTask.IsCompleted)
                    {
                        AddPendingTask(ref pending, timeoutTask);
                    }

                    evjzo currentNegotiation = negotiation;
                    if (currentNegotiation != null)
                    {
                        // The negotiation is disposed first and then its msflq task is awaited,
                        // with any exception ignored.
                        await cibgh.qxheh(currentNegotiation.fjvuz(), false);
                        try
                        {
                            await cibgh.qxheh(currentNegotiation.msflq, false);
                        }
                        catch
                        {
                        }
                        finally
                        {
                            xotru(level, "Waiting for Negotiation task completion. END");
                        }
                    }

                    hfpgn currentAuthentication = authentication;
                    if (currentAuthentication != null)
                    {
                        await cibgh.qxheh(currentAuthentication.fjvuz(), false);
                    }

                    if (!tkcni.IsCompleted)
                    {
                        AddPendingTask(ref pending, tkcni);
                    }
                    if (!lifetime.kdhqn.IsCompleted)
                    {
                        AddPendingTask(ref pending, lifetime.kdhqn);
                    }

                    try
                    {
                        if (pending != null)
                        {
                            // Waits for the pending timeout check and the lifetime tasks together
                            // through dwxsl.wcjhh; failures and cancellations are ignored.
                            await cibgh.qxheh(dwxsl.wcjhh((IEnumerable<uasit>)pending), false);
                        }
                    }
                    catch (prcvx)
                    {
                    }
                    catch (Exception)
                    {
                    }

                    if (currentSendCipher != null)
                    {
                        currentSendCipher.cluwc();
                    }
                    if (currentReceiveCipher != null)
                    {
                        currentReceiveCipher.cluwc();
                    }
                    if (currentReceiveBuffer != null)
                    {
                        currentReceiveBuffer.Dispose();
                    }
                    if (currentSendBuffer != null)
                    {
                        currentSendBuffer.Dispose();
                    }
                    receiveCancellation.Dispose();
                    ilthq.Dispose();
                    sendLock.Dispose();

                    if (currentService != null)
                    {
                        await cibgh.qxheh(currentService.fjvuz(), false);
                    }

                    delayedPackets.Dispose();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                lifetime.ykbtd();
            }
        }

        /// <summary>
        /// Creates the list only when the first pending task is found.
        /// </summary>
        private static void AddPendingTask
        (ref List<uasit> tasks, uasit task)
        {
            if (tasks == null)
            {
                tasks = new List<uasit>(4);
            }

            tasks.Add(task);
        }


        [Conditional("DEBUG")]
        protected void hmubb()
        {
            lifetime.walqq<pniiu>();
        }

        /// <summary>
        /// True only for an ldhut writer whose gqpwi flag is set; then hidden packet contents may
        /// be logged.
        /// </summary>
        private static bool ShowsHiddenData
        (ILogWriter writer)
        {
            var logWriterWithOptions = writer as ldhut;

            var result = logWriterWithOptions != null && logWriterWithOptions.gqpwi;

            return result;
        }

        /// <summary>
        /// Sends a disconnect once per lifetime.uupzp. In state wfkln the message goes out as raw
        /// ASCII bytes; after identification it goes out as an xorca packet with the reason.
        /// Nothing is sent when the session is closed or lifetime.iizgg is set. Socket error 10053
        /// and disposal are logged and ignored, and lifetime.xofcz(null) always runs.
        /// </summary>
        private async uasit SendDisconnectAsync(string message, zkluw reason)
        {
            ebdbj currentState = GetState();
            if (currentState == ebdbj.jyiwu || lifetime.iizgg)
            {
                return;
            }

            try
            {
                try
                {
                    switch (currentState)
                    {
                        case ebdbj.wfkln:
                            {
                                byte[] data = Encoding.ASCII.GetBytes(message);
                                if (lifetime.uupzp())
                                {
                                    await cibgh.gkcfi(((rcyyr)rawChannel).cfgwv(new ArraySegment<byte>(data, 0, data.Length)), false);
                                }
                                break;
                            }
                        case ebdbj.xxjvt:
                        case ebdbj.skzqr:
                        case ebdbj.gheqm:
                            {
                                var packet = new xorca(reason, message);
                                if (lifetime.uupzp())
                                {
                                    await cibgh.qxheh(oehdr(packet), false);
                                }
                                break;
                            }
                    }
                }
                catch (ObjectDisposedException)
                {
                    xotru(LevelInfo, "Disconnect message not sent, session already closed.");
                }
                catch (SocketException ex)
                {
                    int code = aiayt.lxxcn(ex);
                    if (code != 10053)
                    {
                        throw new SocketException(code);
                    }
                    xotru(LevelInfo, "Disconnect message not sent, session already closed.");
                }
                catch (SshException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    etnjc(LevelError, "Unexpected exception in SendDisconnectAsync: {0}", ex);
                    throw;
                }
            }
            finally
            {
                lifetime.xofcz(null);
            }
        }

        /// <summary>
        /// Sends a disconnect and ignores any failure, then stops the session as Disconnected,
        /// which GetCloseError reports as a normal close.
        /// </summary>
        private async uasit SendDisconnectAndStopSessionCoreAsync(string message, zkluw reason)
        {
            try
            {
                await cibgh.qxheh(SendDisconnectAsync(message, reason), false);
            }
            catch (Exception ex)
            {
                etnjc(LevelInfo, "Unexpected exception in SendDisconnectAndStopSessionCoreAsync-SendDisconnectAsync: {0}", ex);
            }

            await cibgh.qxheh(StopSessionCoreAsync(new SshException(true, reason, message).ejbhk(), StopReason.Disconnected), false);
        }

        /// <summary>
        /// Stops the session once, as chosen by lifetime.ufqmg. Later calls return at once when the
        /// reason is a send or receive failure, because they may run inside the tasks being
        /// stopped; otherwise they wait for lifetime.bhqbl. The first caller aborts the
        /// negotiation, cancels reads and, unless called from the receive loop, waits for it. It
        /// then stops the service, cancels the timer and session token, drains the delayed loop,
        /// takes sendLock and closes the channel, and finally records the close error and marks the
        /// state closed.
        /// </summary>
        private async uasit StopSessionCoreAsync(Exception error, StopReason reason)
        {
            if (!lifetime.ufqmg())
            {
                if (reason == StopReason.ReceiveFailed || reason == StopReason.SendFailed)
                {
                    return;
                }
                await cibgh.qxheh(lifetime.bhqbl, false);
                return;
            }

            mpfzv channel = null;
            Exception failure = null;
            try
            {
                try
                {
                    evjzo currentNegotiation;
                    scatu currentService;
                    lock (syncRoot)
                    {
                        currentNegotiation = negotiation;
                        currentService = service;
                        channel = rawChannel;
                    }

                    if (currentNegotiation != null)
                    {
                        currentNegotiation.mzxke();
                    }

                    lifetime.ibpoc();
                    receiveCancellation.Cancel();

                    // The receive loop is not awaited when it is the caller, because it would wait
                    // for itself.
                    if (!ReferenceEquals(receiveTask, notStartedTask) && reason != StopReason.ReceiveFailed)
                    {
                        try
                        {
                            await cibgh.qxheh(receiveTask, false);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (currentService != null)
                    {
                        await cibgh.qxheh(currentService.rbuis(), false);
                    }

                    timerCancellation.Cancel();
                    ilthq.Cancel();
                    lifetime.xofcz(error);
                    await cibgh.qxheh(delayedSendTask, false);

                    // Takes sendLock once so that no write is in progress when lifetime.vyyqs is
                    // called.
                    using (await cibgh.gkcfi(sendLock.rapxf(), false))
                    {
                        lifetime.vyyqs();
                    }

                    await cibgh.qxheh(((dfofa)channel).fjvuz(), false);
                    channel = null;
                }
                catch (Exception ex)
                {
                    etnjc(LevelError, "Exception in StopSessionCoreAsync: {0}", ex);
                    failure = ex;
                }
            }
            finally
            {
                lifetime.aevpt();
                lifetime.nvone = GetCloseError(error, reason);
                lock (syncRoot)
                {
                    sessionState = mnnjk.vtxwk;
                    state = ebdbj.jyiwu;
                }
                lifetime.jhwvs();
            }

            // If the teardown failed before the channel was closed, the channel is still closed
            // here.
            if (failure != null && channel != null)
            {
                await cibgh.qxheh(((dfofa)channel).fjvuz(), false);
            }
        }

        /// <summary>
        /// Disconnected stops return kfstl&lt;Exception&gt;.oacfq instead of the error. For
        /// ReceiveFailed, socket codes 995, 10053, 10004, 10054, 10058 and 10060, and SshExceptions
        /// flagged efcut, are logged as warnings and also return oacfq. Every other case returns
        /// the error unchanged.
        /// </summary>
        private kfstl<Exception> GetCloseError(Exception error, StopReason reason)
        {
            if (reason == StopReason.Disconnected)
            {
                return kfstl<Exception>.oacfq;
            }

            if (reason == StopReason.ReceiveFailed)
            {
                var socketError = error as SocketException;
                if (socketError != null)
                {
                    string text;

                    switch (aiayt.lxxcn(socketError))
                    {
                        case 995:
                        case 10053:
                            text = "Connection aborted.";
                            break;
                        case 10004:
                            text = "Connection terminated.";
                            break;
                        case 10054:
                            text = "Connection was forcibly closed by the " + peerName + ".";
                            break;
                        case 10058:
                            text = "Connection already closed.";
                            break;
                        case 10060:
                            text = "Connection timed out.";
                            break;
                        default:
                            text = null;
                            break;
                    }

                    if (text != null)
                    {
                        xotru(LevelWarning, "Stopped receiving packets. " + text);

                        return kfstl<Exception>.oacfq;
                    }
                }

                var ex = error as SshException;

                if (ex != null && ex.efcut)
                {
                    xotru(LevelWarning, "Stopped receiving packets.");

                    return kfstl<Exception>.oacfq;
                }
            }
            return error;
        }

        /// <summary>
        /// Raises the obsolete closed event with p0; exceptions from handlers are logged and
        /// swallowed.
        /// </summary>
        protected virtual void pgmbn
        (Exception p0)
        {
            try
            {
                EventHandler<bkkcb<Exception>> handler = closedHandler;
                if (handler != null)
                {
                    handler(this, new bkkcb<Exception>(p0));
                }
            }
            catch (Exception ex)
            {
                etnjc(
                    LevelError,
                    "Error while raising 'Closed' event: {0}",
                    ex
                );
            }
        }

        /// <summary>
        /// Runs for the whole session. It takes queued window adjusts one at a time, waits for
        /// their negotiation to finish and sends them. When it is cancelled or fails, it empties
        /// the queue and logs how many packets were dropped.
        /// </summary>
        private async uasit DelayedSendLoopAsync(hyohg token)
        {
            xotru(LevelInfo, "Starting delayed send packets loop.");
            try
            {
                // Yields first, so that yatux gets the task back before the loop blocks on the
                // queue.
                await dwxsl.ximzx();
                while (!token.IsCancellationRequested)
                {
                    DelayedPacket item = (await delayedPackets.ekrta(token)).Item;
                    xotru(LevelInfo, "Processing delayed send packet.");
                    await cibgh.qxheh(item.Negotiation.msflq, false);
                    await cibgh.qxheh(oehdr(item.Packet), false);
                }
            }
            catch (prcvx)
            {
                DelayedPacket[] abandoned = delayedPackets.fgtqz();
                etnjc(LevelInfo, "Delayed send packets loop canceled. Exiting. Abandoned items in queue: {0}", abandoned.Length);
            }
            catch (Exception ex)
            {
                DelayedPacket[] abandoned = delayedPackets.fgtqz();
                xotru(LevelError, buqhy.nltqp("Error in delayed send packets loop: {0}. Exiting. Abandoned items in queue: {1}", ex, abandoned.Length));
            }
        }

        /// <summary>
        /// Transport states in order of use: wfkln before yatux, wwuok waiting for the peer's
        /// identification, xxjvt identified without keys, skzqr keys in use, gheqm disconnecting,
        /// jyiwu closed.
        /// </summary>
        internal enum ebdbj
        {
            wfkln = 0,
            wwuok = 1,
            xxjvt = 2,
            skzqr = 3,
            gheqm = 4,
            jyiwu = 5
        }

        /// <summary>
        /// Packet handling results: vunkd means continue with the next packet, hpbnw means the peer
        /// disconnected, and fptgj means an unexpected packet was rejected; any other value stops
        /// the session with an error log.
        /// </summary>
        internal enum issmx
        {
            kohwe = 0,
            vunkd = 1,
            hpbnw = 2,
            fptgj = 3
        }

        /// <summary>
        /// Why a stop happened. SendFailed and ReceiveFailed make repeated stop calls return at
        /// once, and Disconnected and some receive failures are reported as a normal close.
        /// </summary>
        private enum StopReason
        {
            None = 0,
            SendFailed = 1,
            ReceiveFailed = 2,
            Closing = 3,
            Disconnected = 4
        }
    }
}
