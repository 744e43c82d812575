/*
 * Runs a Telnet client session over a socket: it connects, optionally switches to TLS, negotiates
 * Telnet options and turns the raw byte stream into plain terminal data in both directions. The
 * constructor connects and then starts negotiation. Poll and Receive pull socket data into one
 * shared receive buffer, and ParseInput walks it one byte at a time with a state machine that
 * survives between calls. Option commands (WILL/DO/WONT/DONT and subnegotiations) are answered on
 * the spot from inside parsing, so reading is also what drives negotiation. Outgoing user data
 * goes through a send buffer that doubles IAC bytes and can pad bare carriage returns, while
 * commands are written straight to the socket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace TelnetInternals
{
    /// <summary>
    /// Telnet implementation of ShellChannel. All reading, parsing and option state live in this
    /// one object, so its public members share the receive and send buffers and the parser state.
    /// </summary>
    internal class TelnetChannel : ShellChannel
    {
        /// <summary>
        /// One direction of a Telnet option. It carries the command bytes and names used to accept,
        /// request or refuse that option, plus the current negotiation state for that direction.
        /// </summary>
        private abstract class OptionSide
        {
            /// <summary>
            /// Negotiation state for this direction. It starts at None and is changed only by
            /// AcceptOption, RefuseOption, RequestOption and the WONT/DONT handling in ParseInput.
            /// </summary>
            private OptionState m_state;
            protected TelnetOption m_owner;

            /// <summary>
            /// The accept command is sent both to answer the peer and to request the option
            /// ourselves, as RequestOption shows.
            /// </summary>
            public abstract byte AcceptCommand { get; }
            public abstract byte RefuseCommand { get; }
            public abstract string AcceptName { get; }
            public abstract string RefuseName { get; }
            public abstract bool IsLocal { get; }

            public byte Code { get { return m_owner.Code; } }
            public string Name { get { return m_owner.Name; } }
            public OptionState State { get { return m_state; } set { m_state = value; } }

            public OptionSide(TelnetOption owner)
            {
                this.m_owner = owner;
            }
        }

        /// <summary>
        /// Our own side of an option: we announce with WILL and decline with WONT. DO and DONT from
        /// the peer are routed here.
        /// </summary>
        private class LocalOptionSide : OptionSide
        {
            public override byte AcceptCommand { get { return Will; } }
            public override byte RefuseCommand { get { return Wont; } }
            public override string AcceptName { get { return "WILL"; } }
            public override string RefuseName { get { return "WON'T"; } }
            public override bool IsLocal { get { return true; } }

            public LocalOptionSide(TelnetOption owner) : base(owner) { }
        }

        /// <summary>
        /// The peer's side of an option: we ask it with DO and decline with DONT. WILL and WONT
        /// from the peer are routed here.
        /// </summary>
        private class RemoteOptionSide : OptionSide
        {
            public override byte AcceptCommand { get { return Do; } }
            public override byte RefuseCommand { get { return Dont; } }
            public override string AcceptName { get { return "DO"; } }
            public override string RefuseName { get { return "DON'T"; } }
            public override bool IsLocal { get { return false; } }

            public RemoteOptionSide(TelnetOption owner) : base(owner) { }
        }

        /// <summary>
        /// Per-option record keyed by the option code byte. It holds two independent sides, so our
        /// WILL state and the peer's WILL state are tracked apart.
        /// </summary>
        private class TelnetOption
        {
            private byte m_code;
            private OptionSide m_local;
            private OptionSide m_remote;

            public byte Code { get { return m_code; } }

            /// <summary>
            /// Readable option name used only in log messages. Codes without a case fall back to
            /// "Unknown".
            /// </summary>
            public string Name
            {
                get
                {
                    switch (m_code)
                    {
                        case OptionBinary: return "Binary Transmission";
                        case OptionEcho: return "Echo";
                        case OptionSuppressGoAhead: return "Suppress Go Ahead";
                        case OptionStatus: return "Status";
                        case OptionTerminalType: return "Terminal type";
                        case OptionEndOfRecord: return "End of record";
                        case OptionWindowSize: return "Negotiate About Window Size";
                        case OptionTerminalSpeed: return "Terminal speed";
                        case OptionRemoteFlowControl: return "Remote flow control";
                        case OptionXDisplayLocation: return "X display location";
                        case OptionEnvironment: return "Environment";
                        case OptionAuthentication: return "Authentication";
                        case OptionNewEnvironment: return "New environment";
                        case OptionStartTls: return "Start TLS";
                        default: return "Unknown";
                    }
                }
            }

            /// <summary>
            /// Created on first use, so an option's sides exist only after something touches them.
            /// Remote below works the same way.
            /// </summary>
            public OptionSide Local
            {
                get
                {
                    if (m_local == null)
                    {
                        m_local = new LocalOptionSide(this);
                    }
                    return m_local;
                }
            }

            public OptionSide Remote
            {
                get
                {
                    if (m_remote == null)
                    {
                        m_remote = new RemoteOptionSide(this);
                    }
                    return m_remote;
                }
            }

            public TelnetOption(byte code)
            {
                m_code = code;
            }
        }

        /// <summary>
        /// Negotiation progress of one option side. Requested means we sent the accept command
        /// first and are waiting for the answer. AcceptOption then skips resending it, so the
        /// peer's reply is not echoed back.
        /// </summary>
        private enum OptionState : int
        {
            None = 0,
            Requested = 1,
            Accepted = 3,
            Refused = 4
        }

        /// <summary>
        /// Authentication type codes as they appear in AUTHENTICATION subnegotiation data. Only Ssl
        /// is checked or sent by this class.
        /// </summary>
        private enum AuthenticationType : int
        {
            Null = 0,
            KerberosV4 = 1,
            KerberosV5 = 2,
            Spx = 3,
            Mink = 4,
            Srp = 5,
            Rsa = 6,
            Ssl = 7,
            Loki = 10,
            Ssa = 11,
            KeaSj = 12,
            KeaSjInteg = 13,
            Dss = 14,
            Ntlm = 15
        }

        /// <summary>
        /// Parser states for ParseInput. CarriageReturn is checked before the main switch and only
        /// decides whether a NUL right after a CR is dropped.
        /// </summary>
        private enum ParserState : int
        {
            Data = 0,
            CarriageReturn = 99,
            Command = 1,
            ReceivedWill = 2,
            ReceivedDo = 3,
            ReceivedWont = 4,
            ReceivedDont = 5,
            SubnegotiationOption = 6,
            Subnegotiation = 7,
            SubnegotiationIac = 8
        }

        /// <summary>
        /// Defaults used when the caller passes a negative size, gives no terminal name, or asks
        /// for the terminal speed.
        /// </summary>
        public const string DefaultTerminalName = "DEC-VT100";
        public const int DefaultWidth = 80;
        public const int DefaultHeight = 25;
        public const int DefaultTransmitSpeed = 38400;
        public const int DefaultReceiveSpeed = 38400;

        /// <summary>
        /// Emitted in place of a received Erase Character command.
        /// </summary>
        private const byte Delete = 127;

        /// <summary>
        /// Telnet option codes. Only the ones handled in ParseInput and SendSubnegotiation take
        /// part in negotiation; any other option the peer offers or asks for is refused.
        /// </summary>
        private const byte OptionBinary = 0;
        private const byte OptionEcho = 1;
        private const byte OptionSuppressGoAhead = 3;
        private const byte OptionStatus = 5;
        private const byte OptionTerminalType = 24;
        private const byte OptionEndOfRecord = 25;
        private const byte OptionWindowSize = 31;
        private const byte OptionTerminalSpeed = 32;
        private const byte OptionRemoteFlowControl = 33;
        private const byte OptionXDisplayLocation = 35;
        private const byte OptionEnvironment = 36;
        private const byte OptionAuthentication = 37;
        private const byte OptionNewEnvironment = 39;
        private const byte OptionStartTls = 46;

        /// <summary>
        /// Telnet command bytes. Each command on the wire is preceded by Iac, and a literal 255
        /// data byte is sent as Iac Iac.
        /// </summary>
        private const byte Se = 240;
        private const byte Nop = 241;
        private const byte DataMark = 242;
        private const byte BreakCommand = 243;
        private const byte InterruptProcess = 244;
        private const byte AbortOutput = 245;
        private const byte AreYouThere = 246;
        private const byte EraseCharacter = 247;
        private const byte EraseLine = 248;
        private const byte GoAhead = 249;
        private const byte Sb = 250;
        private const byte Will = 251;
        private const byte Wont = 252;
        private const byte Do = 253;
        private const byte Dont = 254;
        private const byte Iac = 255;

        /// <summary>
        /// Control bytes that need special handling for carriage-return padding and line ends.
        /// </summary>
        private const byte Nul = 0;
        private const byte Lf = 10;
        private const byte Cr = 13;

        /// <summary>
        /// Subcommand bytes that follow the option code inside SB ... IAC SE. ParseInput dispatches
        /// on SubSend and SubReply, while SubIs starts the values we send.
        /// </summary>
        private const byte SubIs = 0;
        private const byte SubSend = 1;
        private const byte SubReply = 2;
        private const byte SubName = 3;

        /// <summary>
        /// AUTHENTICATION subnegotiation values: we send SslStart and expect SslAccept in the
        /// server's reply before upgrading to TLS.
        /// </summary>
        private const byte SslStart = 1;
        private const byte SslAccept = 2;

        /// <summary>
        /// Incremented atomically per channel, so each channel in the process gets a distinct m_id
        /// for its log entries.
        /// </summary>
        private static int s_counter;
        private readonly int m_id;
        /// <summary>
        /// Guards only the swap of m_socket during the TLS upgrade and its teardown in Close.
        /// </summary>
        private readonly object m_syncRoot;
        private readonly Telnet m_telnet;
        private readonly ShellChannelOptions m_options;
        private readonly TerminalOptions m_terminalOptions;
        private readonly TlsParameters m_tlsParameters;
        private readonly SslMode m_security;
        private readonly vkwcl m_logger;
        private readonly bool m_localEcho;
        private readonly string m_terminalName;
        /// <summary>
        /// Set once the connection has been upgraded. Explicit-mode negotiation checks it to see
        /// whether the upgrade already happened.
        /// </summary>
        private TlsSocket m_tlsSocket;
        /// <summary>
        /// Current transport: first the plain socket, then the TLS wrapper after UpgradeToTls. It
        /// is null after Close, which GetSocket turns into ObjectDisposedException.
        /// </summary>
        private ISocket m_socket;
        private int m_width;
        private int m_height;
        /// <summary>
        /// Option named by the last WILL/DO/WONT/DONT or SB byte. Subnegotiation dispatch uses it
        /// once IAC SE arrives.
        /// </summary>
        private TelnetOption m_currentOption;
        /// <summary>
        /// First byte after the option code inside a subnegotiation. It is null until that byte
        /// arrives, and set back to null when the subnegotiation is dispatched.
        /// </summary>
        private byte? m_subCommand;
        /// <summary>
        /// Remaining subnegotiation payload with IAC IAC already collapsed to a single byte. It is
        /// cleared at the start of each SB.
        /// </summary>
        private readonly List<byte> m_subData;
        /// <summary>
        /// Lazily filled map from option code to TelnetOption. GetOption is its only reader and
        /// writer.
        /// </summary>
        private readonly Hashtable m_optionTable;
        /// <summary>
        /// Raw bytes read from the socket. Bytes from m_receiveIndex up to m_receiveLength are not
        /// yet parsed or handed out.
        /// </summary>
        private readonly byte[] m_receiveBuffer;
        /// <summary>
        /// Outgoing user data waits here until the buffer fills or Send finishes. m_sendLength is
        /// the number of pending bytes.
        /// </summary>
        private readonly byte[] m_sendBuffer;
        private int m_sendLength;
        /// <summary>
        /// Read position in m_receiveBuffer. Poll, ReadInput and Receive all advance it, so a byte
        /// consumed by one is never seen by another.
        /// </summary>
        private int m_receiveIndex;
        private int m_receiveLength;
        /// <summary>
        /// Kept across calls, so a command split over two socket reads is resumed in the right
        /// state.
        /// </summary>
        private ParserState m_parserState;
        /// <summary>
        /// Set when the peer closes or the socket is gone. After that, Poll returns Closed without
        /// touching the socket.
        /// </summary>
        private bool m_closed;
        private byte[] m_commandBuffer;

        /// <summary>
        /// Reusable 64-byte scratch for outgoing commands. Byte 0 is fixed to Iac, so callers fill
        /// from index 1 and send a prefix. The longest message built here is a terminal type
        /// subnegotiation: 4 header bytes, up to 40 name bytes and IAC SE, 46 bytes in all.
        /// </summary>
        private byte[] CommandBuffer
        {
            get
            {
                if (m_commandBuffer == null)
                {
                    m_commandBuffer = new byte[64];
                    m_commandBuffer[0] = Iac;
                }
                return m_commandBuffer;
            }
        }

        /// <summary>
        /// Uses the default flags and passes -1 for width and height, so the main constructor picks
        /// DefaultWidth and DefaultHeight.
        /// </summary>
        internal TelnetChannel(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
            : this(factory, telnet, ShellChannelOptions.HandleEOR | ShellChannelOptions.EnableNAWS, null, -1, -1, security, tls)
        {
        }

        internal TelnetChannel(ISocketFactory factory, Telnet telnet, TerminalOptions options, int width, int height, SslMode security, TlsParameters tls)
            : this(factory, telnet, ShellChannelOptions.HandleEOR | ShellChannelOptions.EnableNAWS, options, width, height, security, tls)
        {
        }

        /// <summary>
        /// Connects, optionally secures the stream and starts option negotiation. On any failure
        /// after the socket exists, it closes the socket before throwing, so a thrown constructor
        /// leaves no open connection.
        /// </summary>
        private TelnetChannel(ISocketFactory factory, Telnet telnet, ShellChannelOptions flags, TerminalOptions options, int width, int height, SslMode security, TlsParameters tls)
        {
            gltbe info;
            // A tnwws failure here is rethrown as TelnetException with the same message before any
            // socket is created.
            try
            {
                info = munjn.qpglj(xdbcn.canlh());
            }
            catch (tnwws e)
            {
                throw new TelnetException(e.Message);
            }

            // Interlocked keeps the id distinct even when channels are built on several threads at
            // once.
            m_id = Interlocked.Increment(ref s_counter);
            m_syncRoot = new object();
            m_telnet = telnet;
            m_tlsParameters = tls;
            m_security = security;
            m_options = flags;
            // Only negative values fall back to the defaults, so 0 is kept as given. With -1 and
            // -1 the size becomes 80x25.
            m_width = (width < 0) ? DefaultWidth : width;
            m_height = (height < 0) ? DefaultHeight : height;
            m_terminalOptions = options;
            m_optionTable = new Hashtable();
            m_subData = new List<byte>();
            m_receiveBuffer = new byte[16384];
            m_sendBuffer = new byte[4096];
            m_closed = false;

            if (options != null)
            {
                m_terminalName = options.TerminalName;
                m_localEcho = options.LocalEcho;
            }
            // A null, empty or all-whitespace name from TerminalOptions falls back to
            // DefaultTerminalName, so WriteTerminalType always has text to send.
            if (m_terminalName == null || m_terminalName.Trim().Length == 0)
            {
                m_terminalName = DefaultTerminalName;
            }

            // The logger is tied to this channel's id, and the socket factory is wrapped with it
            // before the socket is created.
            m_logger = telnet.jdgjq.hrrqw(null, new int?(m_id));
            factory = iyyaw.nurpv(factory, m_logger);
            m_socket = factory.CreateSocket();
            m_socket.Timeout = telnet.Timeout;

            puumq(LogLevel.Info, "Connecting to {0}:{1} using {2}.", telnet.HostName, telnet.Port, "Telnet");
            LogWriterBase.hfmak(m_logger, xdbcn.canlh(), new gltbe?(info), typeof(Telnet), m_id);

            // Proxy and socket errors are mapped to TelnetException with ConnectFailure status.
            // Close runs first so the half-open socket is released.
            try
            {
                m_socket.Connect(telnet.HostName, telnet.Port);
            }
            catch (ProxySocketException e)
            {
                Close();
                throw new TelnetException("Unable to connect to a remote host.", CreateException(e), NetworkSessionExceptionStatus.ConnectFailure);
            }
            catch (SocketException e)
            {
                Close();
                throw new TelnetException("Unable to connect to a remote host.", CreateException(e), NetworkSessionExceptionStatus.ConnectFailure);
            }
            catch (Exception e)
            {
                Close();
                LogException(e);
                throw new TelnetException("Unable to connect to a remote host.", e, NetworkSessionExceptionStatus.ConnectFailure);
            }

            // Implicit mode starts TLS right after TCP connect. Explicit mode asks for Telnet
            // AUTHENTICATION and lets the server's negotiation trigger the upgrade. Any other mode
            // stays in plain Telnet.
            try
            {
                switch (security)
                {
                    case SslMode.Implicit:
                        try
                        {
                            UpgradeToTls();
                        }
                        catch (TlsException e)
                        {
                            // A TLS timeout is reported with a hint to try explicit mode. Other
                            // TLS errors propagate unchanged.
                            if (e.Status == NetworkSessionExceptionStatus.Timeout || e.Message.Equals("The operation was not completed within the specified time limit."))
                            {
                                throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.", e, NetworkSessionExceptionStatus.Timeout);
                            }
                            throw;
                        }
                        break;

                    case SslMode.Explicit:
                        {
                            // Sends WILL AUTHENTICATION. The server's DO, SB AUTHENTICATION SEND
                            // and SB ... REPLY are then handled by ParseInput while Poll reads,
                            // which ends in UpgradeToTls.
                            OptionSide side = GetOption(OptionAuthentication).Local;
                            RequestOption(side);
                            // telnet.Timeout times 1000 is the microsecond budget for Poll.
                            // Negotiation happens as a side effect of the bytes Poll scans.
                            PollResult result = Poll(telnet.Timeout * 1000);
                            // Success is judged only by whether the upgrade happened. A closed
                            // connection is not reported here, while no data or data without an
                            // upgrade gives separate errors. A WONT/DONT AUTHENTICATION throws
                            // earlier, from inside Poll.
                            if (m_tlsSocket == null && result != PollResult.Closed)
                            {
                                if (result == PollResult.NoData)
                                {
                                    throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.Timeout);
                                }
                                throw new TelnetException("Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.ProtocolError);
                            }
                            break;
                        }

                    default:
                        {
                            // Plain mode: when the socket is a ProxySocket, urgent out-of-band
                            // bytes are received inline with normal data.
                            ProxySocket proxySocket = m_socket as ProxySocket;
                            if (proxySocket != null)
                            {
                                proxySocket.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1);
                            }
                            break;
                        }
                }

                // Unless echoing locally, asks the server to echo (DO ECHO). The peer's WILL ECHO
                // is then accepted in ParseInput.
                if (!m_localEcho)
                {
                    OptionSide echo = GetOption(OptionEcho).Remote;
                    RequestOption(echo);
                }
            }
            catch (ProxySocketException e)
            {
                Close();
                throw CreateException(e);
            }
            catch (SocketException e)
            {
                Close();
                throw CreateException(e);
            }
            catch (Exception e)
            {
                Close();
                LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Decides whether a bare CR sent by Send gets a NUL after it. mdfwy forces it on;
        /// otherwise the TerminalOptions flag decides, and without options it is off.
        /// </summary>
        private bool EscapeCarriageReturn()
        {
            if (mdfwy)
            {
                return true;
            }
            if (m_terminalOptions != null)
            {
                return m_terminalOptions.TelnetEscapesCarriageReturn;
            }
            return false;
        }

        /// <summary>
        /// Throws ObjectDisposedException after Close; it has no other effect.
        /// </summary>
        private void EnsureOpen()
        {
            GetSocket();
        }

        /// <summary>
        /// Reads m_socket once into a local, so a Close on another thread cannot make the returned
        /// reference null midway.
        /// </summary>
        private ISocket GetSocket()
        {
            ISocket socket = m_socket;
            if (socket == null)
            {
                throw new ObjectDisposedException("Telnet", "Telnet channel has been already closed.");
            }
            return socket;
        }

        /// <summary>
        /// Wraps the current socket in TLS and makes it the transport. The swap is locked against
        /// Close, and the handshake runs after the lock is released.
        /// </summary>
        private void UpgradeToTls()
        {
            lock (m_syncRoot)
            {
                EnsureOpen();
                m_tlsSocket = TlsSocket.srliu(m_socket);
                m_tlsSocket.Timeout = m_socket.Timeout;
                m_socket = m_tlsSocket;
            }
            puumq(LogLevel.Debug, "Upgrading connection to {0}.", m_tlsParameters.ymyhw());
            // Parameters and logger are set on the new socket before Negotiate, since the
            // handshake is what uses them.
            m_tlsSocket.Parameters = m_tlsParameters;
            m_tlsSocket.LogWriter = m_logger;
            m_tlsSocket.Negotiate();
            puumq(LogLevel.Debug, "Connection upgraded to {0}.", m_tlsSocket.Cipher.Protocol);
        }

        /// <summary>
        /// Logs the proxy error and maps its status to a session status. Both proxy-side failures
        /// map to ProxyNameResolutionFailure, and any unlisted status maps to ConnectionClosed.
        /// </summary>
        private TelnetException CreateException(ProxySocketException error)
        {
            LogException(error);
            switch (error.Status)
            {
                case ProxySocketExceptionStatus.ConnectFailure:
                    return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.ConnectFailure);
                case ProxySocketExceptionStatus.NameResolutionFailure:
                    return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.NameResolutionFailure);
                case ProxySocketExceptionStatus.ProxyNameResolutionFailure:
                case ProxySocketExceptionStatus.ProxyConnectFailure:
                    return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.ProxyNameResolutionFailure);
                case ProxySocketExceptionStatus.Timeout:
                    return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.Timeout);
                default:
                    return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.ConnectionClosed);
            }
        }

        /// <summary>
        /// Every plain socket error is reported as ConnectionClosed, with a message built from the
        /// socket error by mudhh.gteeu.
        /// </summary>
        private TelnetException CreateException(SocketException error)
        {
            LogException(error);
            return new TelnetException(mudhh.gteeu(error), error, NetworkSessionExceptionStatus.ConnectionClosed);
        }

        /// <summary>
        /// Writes the full exception text only when the logger level lets Error messages through.
        /// </summary>
        private void LogException(Exception error)
        {
            if (m_telnet.jdgjq.Level <= LogLevel.Error)
            {
                LogMessage(LogLevel.Error, error.ToString());
            }
        }

        private void LogMessage(LogLevel level, string message)
        {
            m_logger.lqkid(level, "Info", message);
        }

        private void LogData(LogLevel level, string message, byte[] buffer, int offset, int count)
        {
            m_logger.uvnoa(level, "Info", message, buffer, offset, count);
        }

        internal override void puumq(LogLevel level, string message, params object[] args)
        {
            gfzbz.rykvs(m_logger, level, "Info", message, args);
        }

        internal override enhyw lyllt
        {
            get { return enhyw.Telnet; }
        }

        public override ShellChannelOptions Options
        {
            get { return m_options; }
        }

        /// <summary>
        /// Not a byte count: it polls for up to 100 microseconds and returns 1 if parsed user data
        /// is waiting, else 0. Negotiation bytes read during the poll are handled as a side effect.
        /// </summary>
        public override int Available
        {
            get
            {
                if (Poll(100) == PollResult.DataAvailable)
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Unread buffered bytes count as connected even if the socket has already been closed.
        /// This lets a caller drain data that arrived before the close.
        /// </summary>
        public override bool Connected
        {
            get
            {
                if (m_receiveIndex < m_receiveLength)
                {
                    return true;
                }
                ISocket socket = m_socket;
                if (socket == null)
                {
                    return false;
                }
                return socket.Connected;
            }
        }

        public override int TerminalWidth
        {
            get { return m_width; }
        }

        public override int TerminalHeight
        {
            get { return m_height; }
        }

        /// <summary>
        /// Unlike Connected, this ignores buffered data and looks only at the socket state.
        /// </summary>
        public override ShellChannelState GetConnectionState()
        {
            ISocket socket = m_socket;
            if (socket == null || iyyaw.pauhq(socket) == SocketState.NotConnected)
            {
                return ShellChannelState.NotConnected;
            }
            return ShellChannelState.Connected;
        }

        /// <summary>
        /// Waits until the buffer holds user data, the peer closes, or the time runs out. It reads
        /// at most one socket chunk per round and lets ScanInput handle negotiation bytes. The
        /// budget is in microseconds and measured with TickCount milliseconds times 1000. Example:
        /// Poll(100) after 0 ms gives another round with timeout 100 - 0 = 100.
        /// </summary>
        public override PollResult Poll(int microSeconds)
        {
            // Once closed, the channel never reads from the socket again.
            if (m_closed)
            {
                return PollResult.Closed;
            }

            int start = Environment.TickCount;
            int timeout = microSeconds;
            bool received = false;
            while (true)
            {
                // Only refills when every previously read byte has been scanned, so unconsumed
                // user data is never overwritten.
                if (m_receiveIndex == m_receiveLength)
                {
                    try
                    {
                        ISocket socket = m_socket;
                        if (socket == null)
                        {
                            m_closed = true;
                            return PollResult.Closed;
                        }
                        // Nothing arrived in the remaining time, so the result is NoData.
                        if (!socket.Poll(timeout, SocketSelectMode.SelectRead))
                        {
                            return PollResult.NoData;
                        }
                        received = true;
                        m_receiveIndex = 0;
                        // A zero-length read means the peer closed the connection. The channel is
                        // marked closed so later calls return Closed at once.
                        m_receiveLength = ReceiveRaw(m_receiveBuffer, 0, m_receiveBuffer.Length);
                        if (m_receiveLength == 0)
                        {
                            m_closed = true;
                            return PollResult.Closed;
                        }
                    }
                    catch (ProxySocketException e)
                    {
                        throw CreateException(e);
                    }
                    catch (SocketException e)
                    {
                        throw CreateException(e);
                    }
                    catch (Exception e)
                    {
                        LogException(e);
                        throw;
                    }
                }

                // ScanInput stops on the first user data byte without consuming it, leaving it for
                // Receive. Commands before it are handled and consumed.
                while (m_receiveIndex < m_receiveLength)
                {
                    bool available;
                    ScanInput(m_receiveBuffer, ref m_receiveIndex, m_receiveLength, out available);
                    if (available)
                    {
                        return PollResult.DataAvailable;
                    }
                }

                // Once the budget is spent, a round that read data ends with NoData. A round that
                // read nothing tries once more with a 1 microsecond poll.
                int elapsed = (Environment.TickCount - start) * 1000;
                if (elapsed < microSeconds)
                {
                    timeout = microSeconds - elapsed;
                }
                else
                {
                    if (received)
                    {
                        return PollResult.NoData;
                    }
                    timeout = 1;
                }
            }
        }

        /// <summary>
        /// Sends user data with Telnet escaping: each 0xFF is doubled, and when
        /// EscapeCarriageReturn holds, a CR not followed by LF gets a NUL. Example: bytes 'a', CR,
        /// 'b' go out as 'a', CR, NUL, 'b', while CR LF goes out unchanged. A CR that ends the
        /// buffer is always padded.
        /// </summary>
        public override int Send(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            if (offset + count > buffer.Length)
            {
                throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
            }
            if (count == 0)
            {
                return 0;
            }

            // sent accumulates bytes actually written to the socket. Each inserted escape byte is
            // subtracted, so the total tracks the caller's bytes.
            int sent = 0;
            int end = offset + count;
            while (count > 0)
            {
                // Returns an absolute index or -1. The -1 case falls below offset and stops the
                // loop.
                int index = FindSpecialByte(buffer, offset, end - offset);
                if (index < offset)
                {
                    break;
                }
                byte ch = buffer[index++];
                switch (ch)
                {
                    // The data up to and including this IAC is buffered, then a second IAC is
                    // appended to escape it.
                    case Iac:
                        sent += BufferData(buffer, offset, index - offset);
                        // BufferByte returns 0 unless it flushed a full buffer, so this can push
                        // sent below zero for a while. Math.Max at the end keeps the result
                        // non-negative.
                        sent += BufferByte(Iac) - 1;
                        break;
                    case Cr:
                        sent += BufferData(buffer, offset, index - offset);
                        if (EscapeCarriageReturn())
                        {
                            // Looks one byte ahead without consuming it, so the LF of a CR LF pair
                            // is copied with the following data.
                            if (index == end || buffer[index] != Lf)
                            {
                                sent += BufferByte(Nul) - 1;
                            }
                        }
                        break;
                }
                offset = index;
            }
            // Sends the tail after the last special byte and flushes anything still buffered. Send
            // therefore returns with the send buffer empty.
            sent += SendAndFlush(buffer, offset, end - offset);
            return Math.Max(0, sent);
        }

        /// <summary>
        /// With nothing pending, the caller's bytes go straight to the socket without a copy.
        /// Otherwise they are appended and the whole buffer is flushed, which keeps byte order.
        /// </summary>
        private int SendAndFlush(byte[] buffer, int offset, int count)
        {
            if (m_sendLength == 0)
            {
                return SendRaw(buffer, offset, count, SocketFlags.None);
            }
            int sent = BufferData(buffer, offset, count);
            if (m_sendLength > 0)
            {
                sent += SendRaw(m_sendBuffer, 0, m_sendLength, SocketFlags.None);
                m_sendLength = 0;
            }
            return sent;
        }

        /// <summary>
        /// Copies into the send buffer in chunks that fit. Each time it fills, all 4096 bytes are
        /// written, and the return value is the total written to the socket.
        /// </summary>
        private int BufferData(byte[] buffer, int offset, int count)
        {
            int sent = 0;
            while (count > 0)
            {
                int len = Math.Min(count, m_sendBuffer.Length - m_sendLength);
                Array.Copy(buffer, offset, m_sendBuffer, m_sendLength, len);
                m_sendLength += len;
                offset += len;
                count -= len;
                if (m_sendLength == m_sendBuffer.Length)
                {
                    sent += SendRaw(m_sendBuffer, 0, m_sendLength, SocketFlags.None);
                    m_sendLength = 0;
                }
            }
            return sent;
        }

        /// <summary>
        /// Appends one byte. It returns the socket byte count only when that byte filled the buffer
        /// and triggered a flush, otherwise 0.
        /// </summary>
        private int BufferByte(byte value)
        {
            m_sendBuffer[m_sendLength++] = value;
            if (m_sendLength == m_sendBuffer.Length)
            {
                m_sendLength = 0;
                return SendRaw(m_sendBuffer, 0, m_sendBuffer.Length, SocketFlags.None);
            }
            return 0;
        }

        /// <summary>
        /// Writes directly to the socket, bypassing the send buffer, and loops until all bytes are
        /// written. A zero-byte send ends the loop and returns the partial count.
        /// </summary>
        private int SendRaw(byte[] buffer, int offset, int count, SocketFlags flags)
        {
            ISocket socket = GetSocket();
            try
            {
                int sent = 0;
                while (sent < count)
                {
                    int n = socket.Send(buffer, offset + sent, count - sent, flags);
                    puumq(LogLevel.Debug, "Sent {0} byte(s) of data.", n);
                    LogData(LogLevel.Verbose, "Sent data: ", buffer, offset + sent, n);
                    if (n == 0)
                    {
                        return sent;
                    }
                    sent += n;
                }
                return sent;
            }
            catch (ProxySocketException e)
            {
                throw CreateException(e);
            }
            catch (SocketException e)
            {
                throw CreateException(e);
            }
            catch (Exception e)
            {
                LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Blocks only until the first byte is available, then returns whatever can be gathered
        /// without waiting. count 0 returns 0 at once, and 0 is also returned when the peer has
        /// closed.
        /// </summary>
        public override int Receive(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            if (offset + count > buffer.Length)
            {
                throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
            }

            int read = 0;
            // Each round parses through the state machine first, then bulk-copies plain bytes up
            // to the next IAC or CR, which avoids handling ordinary text one byte at a time.
            while (read < count)
            {
                if (m_receiveIndex == m_receiveLength)
                {
                    // No data yet: it repeats 60-second polls until data or close, so this call
                    // can block indefinitely on an idle connection.
                    if (read == 0)
                    {
                        PollResult result;
                        // Poll handles any negotiation bytes it reads, so only user data or a
                        // close ends this wait.
                        while ((result = Poll(60000000)) == PollResult.NoData)
                        {
                        }
                        if (result == PollResult.Closed)
                        {
                            return 0;
                        }
                    }
                    else if (Poll(1) != PollResult.DataAvailable)
                    {
                        return read;
                    }
                }

                // Handles any commands at the read position and emits at most one data byte. The
                // parser returns as soon as it has emitted one.
                ReadInput(m_receiveBuffer, ref m_receiveIndex, m_receiveLength, buffer, ref offset, ref read, count - read);

                if (m_receiveIndex < m_receiveLength && read < count)
                {
                    // The bulk copy is valid only up to the next special byte, since IAC and CR
                    // must go through the parser state.
                    int index = FindSpecialByte(m_receiveBuffer, m_receiveIndex, m_receiveLength - m_receiveIndex);
                    int len;
                    // Example: 10 unread bytes with an IAC at offset 6 and room for 4 copies 4
                    // bytes. Room for 20 would copy 6, stopping at the IAC.
                    if (index > m_receiveIndex)
                    {
                        len = Math.Min(index - m_receiveIndex, count - read);
                    }
                    else if (index == m_receiveIndex)
                    {
                        len = 0;
                    }
                    else
                    {
                        len = Math.Min(m_receiveLength - m_receiveIndex, count - read);
                    }
                    if (len > 0)
                    {
                        Array.Copy(m_receiveBuffer, m_receiveIndex, buffer, offset, len);
                        m_receiveIndex += len;
                        offset += len;
                        read += len;
                    }
                }
            }
            return read;
        }

        /// <summary>
        /// Returns the earliest absolute position of IAC or CR within the range, or -1 if neither
        /// occurs.
        /// </summary>
        private int FindSpecialByte(byte[] buffer, int index, int count)
        {
            int iacIndex = Array.IndexOf<byte>(buffer, Iac, index, count);
            int crIndex = Array.IndexOf<byte>(buffer, Cr, index, count);
            if (iacIndex < 0)
            {
                return crIndex;
            }
            if (crIndex < 0)
            {
                return iacIndex;
            }
            return Math.Min(iacIndex, crIndex);
        }

        /// <summary>
        /// One socket read, logged with its size and contents. It returns 0 when the peer has
        /// closed.
        /// </summary>
        private int ReceiveRaw(byte[] buffer, int index, int count)
        {
            ISocket socket = GetSocket();
            try
            {
                int received = socket.Receive(buffer, index, count, SocketFlags.None);
                if (received == 0)
                {
                    LogMessage(LogLevel.Debug, "Channel has been closed.");
                }
                else
                {
                    puumq(LogLevel.Debug, "Received {0} byte(s) of data.", received);
                    LogData(LogLevel.Verbose, "Received data: ", buffer, index, received);
                }
                return received;
            }
            catch (ProxySocketException e)
            {
                throw CreateException(e);
            }
            catch (SocketException e)
            {
                throw CreateException(e);
            }
            catch (Exception e)
            {
                LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Stores the new size at once. If NAWS is already accepted the size is sent now; otherwise
        /// NAWS is requested, and the size goes out when the server's DO is handled.
        /// </summary>
        public override void SetTerminalSize(int width, int height)
        {
            m_width = width;
            m_height = height;
            puumq(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);
            OptionSide side = GetOption(OptionWindowSize).Local;
            if (side.State == OptionState.Accepted)
            {
                SendSubnegotiation(side);
                return;
            }
            RequestOption(side);
        }

        /// <summary>
        /// The byte sequence depends on TerminalOptions.BreakSequence, with Telnet IAC BREAK as the
        /// default. breakLength is not used by any branch.
        /// </summary>
        public override void SendBreak(int breakLength)
        {
            LogMessage(LogLevel.Debug, "Send BREAK.");
            TerminalOptions options = m_terminalOptions;
            BreakSequence sequence = (options == null) ? BreakSequence.Default : options.BreakSequence;
            switch (sequence)
            {
                case BreakSequence.Default:
                default:
                    // Sent directly rather than through Send, so the IAC is not doubled.
                    SendRaw(s_telnetBreak, 0, s_telnetBreak.Length, SocketFlags.None);
                    break;
                case BreakSequence.Code81:
                    SendRaw(s_breakCode81, 0, s_breakCode81.Length, SocketFlags.None);
                    break;
                case BreakSequence.ControlC:
                    SendRaw(s_controlC, 0, s_controlC.Length, SocketFlags.None);
                    break;
                case BreakSequence.ControlX:
                    SendRaw(s_controlX, 0, s_controlX.Length, SocketFlags.None);
                    break;
                case BreakSequence.ControlZ:
                    SendRaw(s_controlZ, 0, s_controlZ.Length, SocketFlags.None);
                    break;
            }
        }

        /// <summary>
        /// Fixed break payloads, sent as-is by SendBreak.
        /// </summary>
        private static readonly byte[] s_breakCode81 = new byte[1] { 129 };
        private static readonly byte[] s_telnetBreak = new byte[2] { Iac, BreakCommand };
        private static readonly byte[] s_controlC = new byte[1] { 3 };
        private static readonly byte[] s_controlX = new byte[1] { 24 };
        private static readonly byte[] s_controlZ = new byte[1] { 26 };

        /// <summary>
        /// Sends IAC NOP, which a peer discards, so it keeps the connection active without
        /// producing any terminal data.
        /// </summary>
        public override void KeepAlive()
        {
            SendRaw(s_noOperation, 0, s_noOperation.Length, SocketFlags.None);
        }

        private static readonly byte[] s_noOperation = new byte[2] { Iac, Nop };

        /// <summary>
        /// Idempotent: after the first call m_socket is null and later calls return at once.
        /// Closing the TLS wrapper is enough because it replaced the plain socket.
        /// </summary>
        public override void Close()
        {
            lock (m_syncRoot)
            {
                if (m_socket == null)
                {
                    return;
                }
                m_socket.Close();
                m_socket = null;
                m_tlsSocket = null;
            }
        }

        /// <summary>
        /// Parses with no output room. The first user data byte sets available and is left
        /// unconsumed, because EmitByte backs the index up when there is no room.
        /// </summary>
        public void ScanInput(byte[] buffer, ref int index, int count, out bool available)
        {
            try
            {
                int none = 0;
                ParseInput(buffer, ref index, count, null, ref none, ref none, 0, out available);
            }
            catch (Exception e)
            {
                LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Parses into caller output, handling any commands it meets. outputCount and outputIndex
        /// advance by the bytes written.
        /// </summary>
        public void ReadInput(byte[] buffer, ref int index, int count, byte[] output, ref int outputIndex, ref int outputCount, int outputMax)
        {
            try
            {
                bool produced;
                ParseInput(buffer, ref index, count, output, ref outputIndex, ref outputCount, outputMax, out produced);
            }
            catch (Exception e)
            {
                LogException(e);
                throw;
            }
        }

        /// <summary>
        /// Advances index over buffer up to count, keeping state in m_parserState between calls. It
        /// returns after one data byte is emitted, after each completed command, or when output has
        /// no room. In that last case index is backed up so the byte is parsed again next time.
        /// </summary>
        public void ParseInput(byte[] buffer, ref int index, int count, byte[] output, ref int outputIndex, ref int outputCount, int outputMax, out bool produced)
        {
            produced = false;
            while (index < count)
            {
                byte ch = buffer[index++];

                // The byte after a CR: a NUL there is CR padding and is dropped. Any other byte is
                // processed normally as data.
                if (m_parserState == ParserState.CarriageReturn)
                {
                    m_parserState = ParserState.Data;
                    if (ch == Nul)
                    {
                        return;
                    }
                }

                OptionSide side;
                switch (m_parserState)
                {
                    case ParserState.Data:
                        // A CR is emitted and also remembered, so a following NUL can be dropped.
                        if (ch == Cr)
                        {
                            if (!EmitByte(ch, output, ref outputIndex, ref outputCount, ref index, ref outputMax, ref produced))
                            {
                                return;
                            }
                            m_parserState = ParserState.CarriageReturn;
                            break;
                        }
                        // IAC starts a command; the next byte selects it.
                        if (ch == Iac)
                        {
                            m_parserState = ParserState.Command;
                            break;
                        }
                        // Emits one ordinary byte and returns. If there was no room, the byte
                        // stays unconsumed.
                        EmitByte(ch, output, ref outputIndex, ref outputCount, ref index, ref outputMax, ref produced);
                        return;

                    case ParserState.Command:
                        switch (ch)
                        {
                            // IAC IAC is an escaped 0xFF data byte. Without room the state stays
                            // Command and index is backed up, so the pair is completed on the next
                            // call.
                            case Iac:
                                if (!EmitByte(ch, output, ref outputIndex, ref outputCount, ref index, ref outputMax, ref produced))
                                {
                                    return;
                                }
                                m_parserState = ParserState.Data;
                                return;
                            // Erase Character is passed to the terminal as DEL (127).
                            case EraseCharacter:
                                if (!EmitByte(Delete, output, ref outputIndex, ref outputCount, ref index, ref outputMax, ref produced))
                                {
                                    return;
                                }
                                m_parserState = ParserState.Data;
                                return;
                            case Sb:
                                m_parserState = ParserState.SubnegotiationOption;
                                break;
                            case Will:
                                m_parserState = ParserState.ReceivedWill;
                                break;
                            case Do:
                                m_parserState = ParserState.ReceivedDo;
                                break;
                            case Wont:
                                m_parserState = ParserState.ReceivedWont;
                                break;
                            case Dont:
                                m_parserState = ParserState.ReceivedDont;
                                break;
                            // Data Mark is passed through as a byte only when rqffu is set;
                            // otherwise it is dropped.
                            case DataMark:
                                if (rqffu)
                                {
                                    if (!EmitByte(ch, output, ref outputIndex, ref outputCount, ref index, ref outputMax, ref produced))
                                    {
                                        return;
                                    }
                                }
                                m_parserState = ParserState.Data;
                                break;
                            // Any other command byte, such as NOP or Go Ahead, is consumed without
                            // output.
                            default:
                                m_parserState = ParserState.Data;
                                return;
                        }
                        break;

                    // WILL concerns the peer's side. Binary and Suppress Go Ahead are accepted,
                    // Echo is accepted unless echoing locally, and every other option is refused
                    // with DONT.
                    case ParserState.ReceivedWill:
                        m_currentOption = GetOption(ch);
                        side = m_currentOption.Remote;
                        puumq(LogLevel.Debug, "Received WILL option for: {0} (0x{1:X2}).", side.Name, side.Code);
                        switch (ch)
                        {
                            case OptionBinary:
                            case OptionSuppressGoAhead:
                                AcceptOption(side);
                                break;
                            case OptionEcho:
                                if (m_localEcho)
                                {
                                    RefuseOption(side);
                                }
                                else
                                {
                                    AcceptOption(side);
                                }
                                break;
                            default:
                                RefuseOption(side);
                                break;
                        }
                        m_parserState = ParserState.Data;
                        return;

                    // DO concerns our side. NAWS is accepted and the current size is sent at once,
                    // since the server asked for it.
                    case ParserState.ReceivedDo:
                        m_currentOption = GetOption(ch);
                        side = m_currentOption.Local;
                        puumq(LogLevel.Debug, "Received DO option for: {0} (0x{1:X2}).", side.Name, side.Code);
                        switch (ch)
                        {
                            case OptionBinary:
                            case OptionSuppressGoAhead:
                            case OptionTerminalType:
                            case OptionTerminalSpeed:
                                AcceptOption(side);
                                break;
                            case OptionWindowSize:
                                AcceptOption(side);
                                SendSubnegotiation(side);
                                break;
                            // Accepted only while explicit TLS is still pending. After the
                            // upgrade, or in other modes, it is refused with WONT.
                            case OptionAuthentication:
                                if (m_security == SslMode.Explicit && m_tlsSocket == null)
                                {
                                    AcceptOption(side);
                                }
                                else
                                {
                                    RefuseOption(side);
                                }
                                break;
                            default:
                                RefuseOption(side);
                                break;
                        }
                        m_parserState = ParserState.Data;
                        return;

                    // A refusal is recorded without any reply. For explicit TLS, a refusal of
                    // AUTHENTICATION before the upgrade aborts the session with a protocol error.
                    case ParserState.ReceivedWont:
                    case ParserState.ReceivedDont:
                        {
                            m_currentOption = GetOption(ch);
                            side = (m_parserState == ParserState.ReceivedWont) ? m_currentOption.Remote : m_currentOption.Local;
                            string command = (m_parserState == ParserState.ReceivedWont) ? "WON'T" : "DON'T";
                            puumq(LogLevel.Debug, "Received {0} option for: {1} (0x{2:X2}).", command, side.Name, side.Code);
                            side.State = OptionState.Refused;
                            puumq(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", side.Name, side.Code);
                            if (ch == OptionAuthentication && m_security == SslMode.Explicit)
                            {
                                if (m_tlsSocket == null)
                                {
                                    throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);
                                }
                            }
                            m_parserState = ParserState.Data;
                            return;
                        }

                    // SB: this byte is the option code. Payload collection starts fresh.
                    case ParserState.SubnegotiationOption:
                        m_subData.Clear();
                        m_currentOption = GetOption(ch);
                        m_parserState = ParserState.Subnegotiation;
                        break;

                    // The first payload byte becomes the subcommand, and later bytes go to
                    // m_subData until an IAC.
                    case ParserState.Subnegotiation:
                        if (ch == Iac)
                        {
                            m_parserState = ParserState.SubnegotiationIac;
                        }
                        else
                        {
                            if (m_subCommand.HasValue)
                            {
                                m_subData.Add(ch);
                            }
                            else
                            {
                                m_subCommand = ch;
                            }
                        }
                        break;

                    // Inside a subnegotiation, IAC SE ends it and IAC IAC is a literal 0xFF.
                    case ParserState.SubnegotiationIac:
                        switch (ch)
                        {
                            case Se:
                                m_parserState = ParserState.Data;
                                break;
                            case Iac:
                                m_subData.Add(ch);
                                m_parserState = ParserState.Subnegotiation;
                                break;
                            // Any other byte after IAC is logged and parsing returns to data. A
                            // collected subcommand is still dispatched below.
                            default:
                                puumq(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", ch);
                                m_parserState = ParserState.Data;
                                break;
                        }
                        break;

                    default:
                        throw new InvalidOperationException("Invalid Telnet State.");
                }

                // Partial commands and subnegotiations keep looping over further bytes rather than
                // returning.
                if (m_parserState != ParserState.Data)
                {
                    continue;
                }

                // Back in Data state: without a pending subcommand, the command just handled is
                // complete and the method returns.
                if (!m_subCommand.HasValue)
                {
                    return;
                }

                byte subCommand = m_subCommand.Value;
                m_subCommand = null;
                // A subnegotiation is taken to concern the peer's side if the peer has
                // WILL-accepted the option, otherwise ours.
                side = (m_currentOption.Remote.State == OptionState.Accepted) ? m_currentOption.Remote : m_currentOption.Local;
                // SEND asks for our value (terminal type, speed, window size, or an authentication
                // choice). REPLY is handled only for AUTHENTICATION, and other subcommands are
                // ignored.
                switch (subCommand)
                {
                    case SubSend:
                        SendSubnegotiation(side);
                        return;
                    case SubReply:
                        HandleSubnegotiationReply(side);
                        return;
                }
                return;
            }
        }

        /// <summary>
        /// Writes one byte when outputMax allows, counting it in outputMax, outputIndex and
        /// outputCount. produced is set even when there is no room, which is how ScanInput detects
        /// pending data. Without room, index steps back one so the byte is read again.
        /// </summary>
        private bool EmitByte(byte value, byte[] output, ref int outputIndex, ref int outputCount, ref int index, ref int outputMax, ref bool produced)
        {
            produced = true;
            int remaining = outputMax;
            outputMax = remaining - 1;
            if (remaining == 0)
            {
                index--;
                return false;
            }
            output[outputIndex++] = value;
            outputCount++;
            return true;
        }

        /// <summary>
        /// The accept command is sent only from None or Refused. From Requested the peer's message
        /// answers our own request, so nothing is resent. The state ends as Accepted in every case.
        /// </summary>
        private void AcceptOption(OptionSide side)
        {
            switch (side.State)
            {
                case OptionState.None:
                case OptionState.Refused:
                    CommandBuffer[1] = side.AcceptCommand;
                    CommandBuffer[2] = side.Code;
                    puumq(LogLevel.Debug, "Sending {0} accept option for: {1} (0x{2:X2}).", side.AcceptName, side.Name, side.Code);
                    SendRaw(CommandBuffer, 0, 3, SocketFlags.None);
                    break;
            }
            side.State = OptionState.Accepted;
            puumq(LogLevel.Debug, "Accepted: {0} (0x{1:X2}).", side.Name, side.Code);
        }

        /// <summary>
        /// Always sends the refusal command and marks the side Refused, whatever its previous
        /// state.
        /// </summary>
        private void RefuseOption(OptionSide side)
        {
            CommandBuffer[1] = side.RefuseCommand;
            CommandBuffer[2] = side.Code;
            puumq(LogLevel.Debug, "Sending {0} refuse option for: {1} (0x{2:X2}).", side.RefuseName, side.Name, side.Code);
            SendRaw(CommandBuffer, 0, 3, SocketFlags.None);
            side.State = OptionState.Refused;
            puumq(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", side.Name, side.Code);
        }

        /// <summary>
        /// Sends the accept command as a request only from None or Refused and marks the side
        /// Requested. In any other state it does nothing, so repeated calls send nothing more.
        /// </summary>
        private void RequestOption(OptionSide side)
        {
            switch (side.State)
            {
                case OptionState.None:
                case OptionState.Refused:
                    CommandBuffer[1] = side.AcceptCommand;
                    CommandBuffer[2] = side.Code;
                    puumq(LogLevel.Debug, "Sending {0} request option for: {1} (0x{2:X2}).", side.AcceptName, side.Name, side.Code);
                    SendRaw(CommandBuffer, 0, 3, SocketFlags.None);
                    side.State = OptionState.Requested;
                    break;
            }
        }

        /// <summary>
        /// Builds IAC SB option ... IAC SE in CommandBuffer for the options that have a value to
        /// send. Other option codes send nothing.
        /// </summary>
        private void SendSubnegotiation(OptionSide side)
        {
            switch (side.Code)
            {
                case OptionTerminalType:
                    {
                        CommandBuffer[1] = Sb;
                        CommandBuffer[2] = side.Code;
                        CommandBuffer[3] = SubIs;
                        int offset = 4;
                        // Escaping is off in every call here, and the name bytes are copied as-is.
                        string terminal = WriteTerminalType(CommandBuffer, ref offset, false);
                        CommandBuffer[offset++] = Iac;
                        CommandBuffer[offset++] = Se;
                        puumq(LogLevel.Debug, "Sending subnegotiation Terminal Type ({0}).", terminal);
                        SendRaw(CommandBuffer, 0, offset, SocketFlags.None);
                        return;
                    }
                case OptionWindowSize:
                    {
                        CommandBuffer[1] = Sb;
                        CommandBuffer[2] = side.Code;
                        int offset = 3;
                        // Window size has no IS byte. The four size bytes follow the option code
                        // directly.
                        string window = WriteWindowSize(CommandBuffer, ref offset, false);
                        CommandBuffer[offset++] = Iac;
                        CommandBuffer[offset++] = Se;
                        puumq(LogLevel.Debug, "Sending subnegotiation About Window Size ({0}).", window);
                        SendRaw(CommandBuffer, 0, offset, SocketFlags.None);
                        return;
                    }
                case OptionTerminalSpeed:
                    {
                        CommandBuffer[1] = Sb;
                        CommandBuffer[2] = side.Code;
                        CommandBuffer[3] = SubIs;
                        int offset = 4;
                        // Example: the fixed defaults produce the text "38400,38400".
                        string speed = WriteTerminalSpeed(CommandBuffer, ref offset, false);
                        CommandBuffer[offset++] = Iac;
                        CommandBuffer[offset++] = Se;
                        puumq(LogLevel.Debug, "Sending subnegotiation Terminal Speed ({0}).", speed);
                        SendRaw(CommandBuffer, 0, offset, SocketFlags.None);
                        return;
                    }
                // m_subData holds (type, modifier) pairs from the server's SEND. Our reply
                // requires an Ssl entry whose modifier is 0 and then asks to start SSL. Without an
                // Ssl entry the session is aborted.
                case OptionAuthentication:
                    {
                        bool acceptsSsl = false;
                        for (int i = 0; i < m_subData.Count; i += 2)
                        {
                            if (m_subData[i] == (byte)AuthenticationType.Ssl)
                            {
                                if (i + 1 < m_subData.Count && m_subData[i + 1] != 0)
                                {
                                    throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);
                                }
                                acceptsSsl = true;
                                break;
                            }
                        }
                        if (!acceptsSsl)
                        {
                            throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);
                        }
                        // Sends IAC SB AUTHENTICATION IS Ssl 0 SslStart IAC SE, nine bytes in all.
                        CommandBuffer[1] = Sb;
                        CommandBuffer[2] = side.Code;
                        CommandBuffer[3] = SubIs;
                        CommandBuffer[4] = (byte)AuthenticationType.Ssl;
                        CommandBuffer[5] = 0;
                        CommandBuffer[6] = SslStart;
                        CommandBuffer[7] = Iac;
                        CommandBuffer[8] = Se;
                        LogMessage(LogLevel.Debug, "Sending subnegotiation Authentication (SSL).");
                        SendRaw(CommandBuffer, 0, 9, SocketFlags.None);
                        return;
                    }
            }
        }

        /// <summary>
        /// For AUTHENTICATION the reply must be exactly Ssl, 0, SslAccept. Then TLS starts on the
        /// same socket; any other payload aborts. Replies for other options are ignored.
        /// </summary>
        private void HandleSubnegotiationReply(OptionSide side)
        {
            switch (side.Code)
            {
                case OptionAuthentication:
                    if (m_subData.Count != 3 || m_subData[0] != (byte)AuthenticationType.Ssl || m_subData[1] != 0 || m_subData[2] != SslAccept)
                    {
                        throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);
                    }
                    UpgradeToTls();
                    break;
            }
        }

        /// <summary>
        /// Writes width then height as 16-bit big-endian values, doubling any 0xFF byte. Example:
        /// 80x25 gives 0,80,0,25, and width 255 gives 0,255,255. The result is also returned as
        /// text for the log.
        /// </summary>
        private string WriteWindowSize(byte[] buffer, ref int offset, bool escapeSe)
        {
            buffer[offset] = (byte)((m_width >> 8) & 0xff);
            AdvanceEscaped(buffer, ref offset, escapeSe);
            buffer[offset] = (byte)(m_width & 0xff);
            AdvanceEscaped(buffer, ref offset, escapeSe);
            buffer[offset] = (byte)((m_height >> 8) & 0xff);
            AdvanceEscaped(buffer, ref offset, escapeSe);
            buffer[offset] = (byte)(m_height & 0xff);
            AdvanceEscaped(buffer, ref offset, escapeSe);
            return wzqcp.bgyir("{0}x{1}", new object[] { m_width, m_height });
        }

        /// <summary>
        /// Moves past the byte just written. An IAC byte is first doubled, and SE is doubled only
        /// when escapeSe is set.
        /// </summary>
        private void AdvanceEscaped(byte[] buffer, ref int offset, bool escapeSe)
        {
            if (buffer[offset] == Iac)
            {
                buffer[++offset] = Iac;
            }
            if (escapeSe && buffer[offset] == Se)
            {
                buffer[++offset] = Se;
            }
            offset++;
        }

        /// <summary>
        /// Sends the terminal name as ASCII, cut to 40 bytes so it fits CommandBuffer. The full
        /// name is still returned for logging.
        /// </summary>
        private string WriteTerminalType(byte[] buffer, ref int offset, bool escapeSe)
        {
            byte[] data = EncodingTools.ASCII.GetBytes(m_terminalName);
            int len = Math.Min(40, data.Length);
            Array.Copy(data, 0, buffer, offset, len);
            offset += len;
            return m_terminalName;
        }

        /// <summary>
        /// Sends the fixed default transmit and receive speeds as ASCII "transmit,receive".
        /// </summary>
        private string WriteTerminalSpeed(byte[] buffer, ref int offset, bool escapeSe)
        {
            string speed = wzqcp.bgyir("{0},{1}", new object[] { DefaultTransmitSpeed, DefaultReceiveSpeed });
            byte[] data = EncodingTools.ASCII.GetBytes(speed);
            Array.Copy(data, 0, buffer, offset, data.Length);
            offset += data.Length;
            return speed;
        }

        /// <summary>
        /// Returns the record for an option code, creating and storing it on first use, so repeated
        /// calls for one code share the same state.
        /// </summary>
        private TelnetOption GetOption(byte code)
        {
            TelnetOption option = (TelnetOption)m_optionTable[code];
            if (option == null)
            {
                option = new TelnetOption(code);
                m_optionTable[code] = option;
            }
            return option;
        }
    }
}
