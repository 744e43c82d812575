/*
 * Implements a Telnet client channel over an ISocket. The constructor connects, optionally
 * switches to TLS (at once in implicit mode, or through the Authentication option in explicit
 * mode), and then asks the server to echo unless local echo is configured. Outgoing data goes
 * through Send, which doubles 255 bytes, may pad a lone CR with NUL, and batches through a
 * 4096-byte send buffer before SendRaw writes to the socket. Incoming bytes are read by Poll into
 * a 16384-byte receive buffer and handed out by Receive. The ProcessReceivedData state machine
 * strips commands, answers WILL/DO/WONT/DONT and subnegotiations, and passes plain data on. Poll
 * and Receive share the receive positions and the Telnet state, while syncRoot only guards
 * replacing or closing the socket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
    /// <summary>
    /// Each instance owns one connection; the Telnet object supplies host, port, timeout and log
    /// writer, and its log writer is read again on every log call.
    /// </summary>
    internal class TelnetChannel : ShellChannel
    {
        /// <summary>
        /// Public defaults; the constructor and WriteTerminalSpeed use the same values as literals.
        /// </summary>
        public const string TelnetDefaultTerminalName = "DEC-VT100";

        public const int TelnetDefaultTerminalWidth = 80;

        public const int TelnetDefaultTerminalHeight = 25;

        public const int TelnetDefaultTerminalSpeedInput = 38400;

        public const int TelnetDefaultTerminalSpeedOutput = 38400;

        /// <summary>
        /// An Erase Character command from the server is delivered to the reader as this byte.
        /// </summary>
        private const byte DeleteCharacter = 127;

        /// <summary>
        /// Option codes from the Telnet standards; the receive state machine and GetOption use the
        /// numeric literals, and TelnetOption.Name maps the same codes to log labels.
        /// </summary>
        private const byte OptionBinaryTransmission = 0;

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
        /// Command codes that follow an IAC (255) byte; 250 through 254 start negotiation, and 255
        /// after IAC is an escaped data byte.
        /// </summary>
        private const byte CommandSubnegotiationEnd = 240;

        private const byte CommandNoOperation = 241;

        private const byte CommandDataMark = 242;

        private const byte CommandBreak = 243;

        private const byte CommandInterruptProcess = 244;

        private const byte CommandAbortOutput = 245;

        private const byte CommandAreYouThere = 246;

        private const byte CommandEraseCharacter = 247;

        private const byte CommandEraseLine = 248;

        private const byte CommandGoAhead = 249;

        private const byte CommandSubnegotiation = 250;

        private const byte CommandWill = 251;

        private const byte CommandWont = 252;

        private const byte CommandDo = 253;

        private const byte CommandDont = 254;

        private const byte CommandInterpretAsCommand = 255;

        /// <summary>
        /// On the wire, CR NUL stands for a bare CR, so the receiver drops the NUL, and Send may
        /// add one when EscapeCarriageReturn is on.
        /// </summary>
        private const byte CharacterNull = 0;

        private const byte CharacterLineFeed = 10;

        private const byte CharacterCarriageReturn = 13;

        /// <summary>
        /// First byte of a subnegotiation body: the server's SEND (1) asks for a value, which is
        /// answered with IS (0); REPLY (2) is acted on only for Authentication.
        /// </summary>
        private const byte SubnegotiationIs = 0;

        private const byte SubnegotiationSend = 1;

        private const byte SubnegotiationReply = 2;

        private const byte SubnegotiationName = 3;

        /// <summary>
        /// Shared across all channels and incremented with Interlocked, so each channel gets a
        /// distinct channelId for its log lines.
        /// </summary>
        private static int instanceCounter;

        private readonly int channelId;

        /// <summary>
        /// Taken only by UpgradeToTls and Close, so that wrapping the socket in TLS and closing it
        /// can't interleave.
        /// </summary>
        private readonly object syncRoot;

        private readonly Telnet telnet;

        private readonly ShellChannelOptions options;

        private readonly TerminalOptions terminalOptions;

        private readonly TlsParameters tlsParameters;

        private readonly SslMode sslMode;

        private readonly bool localEcho;

        private readonly string terminalName;

        /// <summary>
        /// Non-null once TLS is in place; the explicit-mode checks use its null state to tell
        /// whether the upgrade has happened yet.
        /// </summary>
        private TlsSocket tlsSocket;

        /// <summary>
        /// All I/O goes through this socket; the TLS wrapper replaces it on upgrade, and Close sets
        /// it to null, which the I/O helpers treat as closed.
        /// </summary>
        private ISocket socket;

        /// <summary>
        /// Updated by SetTerminalSize and read by WriteWindowSize whenever the window size is sent.
        /// </summary>
        private int terminalWidth;

        private int terminalHeight;

        /// <summary>
        /// Option named by the latest negotiation or subnegotiation byte; after IAC SE it decides
        /// which option the completed subnegotiation belongs to.
        /// </summary>
        private TelnetOption currentOption;

        /// <summary>
        /// First body byte of the current subnegotiation (SEND, REPLY and so on); it is null
        /// outside a body, so the next body byte becomes the command.
        /// </summary>
        private byte? subnegotiationCommand;

        /// <summary>
        /// Body bytes after the command byte, with IAC IAC already collapsed to a single 255.
        /// </summary>
        private readonly List<byte> subnegotiationData;

        /// <summary>
        /// Maps boxed byte option codes to TelnetOption; GetOption creates entries on demand, and
        /// they live as long as the channel.
        /// </summary>
        private readonly Hashtable optionTable;

        /// <summary>
        /// Raw bytes read from the socket; the range from receivePosition to receiveLength is still
        /// unprocessed, and Poll and Receive share it.
        /// </summary>
        private readonly byte[] receiveBuffer;

        /// <summary>
        /// Collects escaped outgoing data; it is flushed when full and at the end of every Send.
        /// </summary>
        private readonly byte[] sendBuffer;

        private int sendBufferLength;

        private int receivePosition;

        private int receiveLength;

        /// <summary>
        /// Starts at Data (value 0), so a new channel begins outside any command sequence.
        /// </summary>
        private TelnetState state;

        /// <summary>
        /// Created lazily by the CommandBuffer property.
        /// </summary>
        private byte[] commandBuffer;

        /// <summary>
        /// Channel without terminal options: NativeCRLF, the default 80x25 size, the default
        /// terminal name, and remote echo requested.
        /// </summary>
        internal TelnetChannel(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : this(socketFactory, telnet, ShellChannelOptions.NativeCRLF, null, -1, -1, sslMode, tlsParameters)
        {
        }

        /// <summary>
        /// Both public constructors fix ShellChannelOptions.NativeCRLF; a width or height below
        /// zero falls back to 80x25.
        /// </summary>
        internal TelnetChannel(ISocketFactory socketFactory, Telnet telnet, TerminalOptions terminalOptions, int width, int height, SslMode sslMode, TlsParameters tlsParameters)
            : this(socketFactory, telnet, ShellChannelOptions.NativeCRLF, terminalOptions, width, height, sslMode, tlsParameters)
        {
        }

        /// <summary>
        /// Connects, then negotiates security and echo before returning, so a constructed channel
        /// has a live socket and, in the TLS modes, a finished handshake.
        /// </summary>
        private TelnetChannel(ISocketFactory socketFactory, Telnet telnet, ShellChannelOptions options, TerminalOptions terminalOptions, int width, int height, SslMode sslMode, TlsParameters tlsParameters)
        {
            Rebex.UF license;
            // Any Rebex.FS raised by this call is rethrown as a TelnetException carrying only its
            // message, before any socket is created.
            try
            {
                license = Rebex.KS.Z(Rebex.XOW.M());
            }
            catch (Rebex.FS licenseException)
            {
                throw new TelnetException(licenseException.Message);
            }
            channelId = Interlocked.Increment(ref TelnetChannel.instanceCounter);
            syncRoot = new object();
            this.telnet = telnet;
            this.tlsParameters = tlsParameters;
            this.sslMode = sslMode;
            this.options = options;
            // A negative width or height means none was given; zero is kept. For example, width -1
            // becomes 80, while width 0 stays 0.
            terminalWidth = ((width >= 0) ? width : 80);
            terminalHeight = ((height >= 0) ? height : 25);
            this.terminalOptions = terminalOptions;
            optionTable = new Hashtable();
            subnegotiationData = new List<byte>();
            receiveBuffer = new byte[16384];
            sendBuffer = new byte[4096];
            // Without terminal options localEcho stays false, so the server will be asked to echo.
            if (terminalOptions != null)
            {
                terminalName = terminalOptions.TerminalName;
                localEcho = terminalOptions.LocalEcho;
            }
            // A null, empty or whitespace-only name falls back to DEC-VT100, so WriteTerminalType
            // always has a name to send.
            if (terminalName == null || terminalName.Trim().Length == 0)
            {
                terminalName = "DEC-VT100";
            }
            // A null factory falls back to a new Proxy, whose CreateSocket supplies the transport.
            if (socketFactory == null)
            {
                socketFactory = new Proxy();
            }
            socket = socketFactory.CreateSocket();
            // The timeout is copied once here; the TLS wrapper later inherits it from this socket.
            socket.Timeout = telnet.Timeout;
            WriteLog(LogLevel.Info, "Connecting to {0}:{1} using {2}.", telnet.HostName, telnet.Port, "Telnet");
            NetworkSession.CHE(Rebex.XOW.M(), license, this.telnet.LogWriter, GetType(), channelId);
            // Every connect failure becomes ConnectionFailed; the two socket exception types are
            // logged through CreateException, and any other type is logged directly.
            try
            {
                socket.Connect(telnet.HostName, telnet.Port);
            }
            catch (ProxySocketException ex)
            {
                throw new TelnetException("Unable to connect to a remote host.", CreateException(ex), NetworkSessionExceptionStatus.ConnectionFailed);
            }
            catch (System.Net.Sockets.SocketException ex2)
            {
                throw new TelnetException("Unable to connect to a remote host.", CreateException(ex2), NetworkSessionExceptionStatus.ConnectionFailed);
            }
            catch (Exception ex3)
            {
                LogException(ex3);
                throw new TelnetException("Unable to connect to a remote host.", ex3, NetworkSessionExceptionStatus.ConnectionFailed);
            }
            try
            {
                switch (sslMode)
                {
                    // Implicit mode starts TLS right after connecting, before any Telnet bytes are
                    // exchanged.
                    case SslMode.Implicit:
                        try
                        {
                            UpgradeToTls();
                        }
                        catch (TlsException ex4)
                        {
                            // A handshake timeout is reported with a hint to try explicit mode;
                            // other TLS errors propagate unchanged.
                            if (ex4.Status == NetworkSessionExceptionStatus.Timeout || ex4.Message.Equals("The operation was not completed within the specified time limit."))
                            {
                                throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.", ex4, NetworkSessionExceptionStatus.Timeout);
                            }
                            throw;
                        }
                        break;
                    // Explicit mode sends WILL Authentication and then pumps Poll, whose
                    // negotiation handling answers the server's DO, SEND and REPLY and performs
                    // UpgradeToTls from inside ProcessSubnegotiation.
                    case SslMode.Explicit:
                        {
                            OptionBase authentication = GetOption(37).LocalOption;
                            Request(authentication);
                            // Poll takes microseconds, so the timeout is multiplied by 1000. Poll
                            // does not stop when TLS comes up; it keeps reading until plain data
                            // arrives, the channel goes down or time runs out, and only then is
                            // tlsSocket checked.
                            PollResult pollResult = Poll(telnet.Timeout * 1000);
                            // When TLS is still missing, a Timeout result and any other
                            // non-ChannelDown result raise different errors; a ChannelDown result
                            // raises nothing here.
                            if (tlsSocket == null && pollResult != PollResult.ChannelDown)
                            {
                                if (pollResult == PollResult.Timeout)
                                {
                                    throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.Timeout);
                                }
                                throw new TelnetException("Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.TlsNotAvailable);
                            }
                            break;
                        }
                    default:
                        {
                            // Without TLS, out-of-band bytes on the underlying socket are
                            // delivered inline, so ReceiveRaw reads urgent data in the normal
                            // stream.
                            if (socket is ProxySocket proxySocket)
                            {
                                proxySocket.Socket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.OutOfBandInline, 1);
                            }
                            break;
                        }
                }

                // Sends DO Echo so the server echoes typed characters; with local echo this is
                // skipped, and an incoming WILL Echo is refused.
                if (!localEcho)
                {
                    Request(GetOption(1).RemoteOption);
                }
            }
            catch (ProxySocketException ex5)
            {
                throw CreateException(ex5);
            }
            catch (System.Net.Sockets.SocketException ex6)
            {
                throw CreateException(ex6);
            }
            catch (Exception ex7)
            {
                // Any other exception, including a TelnetException raised by the negotiation code,
                // is logged and rethrown as is.
                LogException(ex7);
                throw;
            }
        }

        /// <summary>
        /// Fixed byte sequences for SendBreak and KeepAlive; TelnetBreak is IAC BRK and
        /// TelnetNoOperation is IAC NOP. They go out through SendRaw, so their 255 is not doubled.
        /// </summary>
        private static readonly byte[] AlternateBreak = new byte[1] { 129 };
        private static readonly byte[] TelnetBreak = new byte[2] { 255, 243 };
        private static readonly byte[] ControlC = new byte[1] { 3 };
        private static readonly byte[] ControlX = new byte[1] { 24 };
        private static readonly byte[] ControlZ = new byte[1] { 26 };
        private static readonly byte[] TelnetNoOperation = new byte[2] { 255, 241 };

        /// <summary>
        /// IAC (255) is stored once at index 0, so every command built here starts at index 1. 64
        /// bytes fit the longest command: a 40-byte terminal type plus 6 framing bytes, 46 in all.
        /// </summary>
        private byte[] CommandBuffer
        {
            get
            {
                if (commandBuffer == null)
                {
                    commandBuffer = new byte[64];
                    commandBuffer[0] = 255;
                }
                return commandBuffer;
            }
        }

        /// <summary>
        /// CR escaping is on when ForceTelnetSendEscapeCr is set; otherwise it follows
        /// TerminalOptions.TelnetEscapesCarriageReturn, and it is off when there are no terminal
        /// options.
        /// </summary>
        private bool EscapeCarriageReturn()
        {
            if (!ForceTelnetSendEscapeCr)
            {
                if (terminalOptions != null)
                {
                    return terminalOptions.TelnetEscapesCarriageReturn;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Swaps socket for a TlsSocket under syncRoot so that Close can't run halfway through;
        /// from then on, Send, Receive and Poll all go through TLS.
        /// </summary>
        private void UpgradeToTls()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                // A closed channel can't be upgraded, which also stops an upgrade that races with
                // Close.
                if (socket == null)
                {
                    throw new ObjectDisposedException("Telnet channel has been already closed.");
                }
                WriteLog(LogLevel.Debug, "Upgrading connection to SSL.");
                tlsSocket = new TlsSocket(socket);
                tlsSocket.Timeout = socket.Timeout;
                socket = tlsSocket;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
            // The handshake runs outside the lock, after the log writer and TlsParameters are
            // attached; if Negotiate throws, socket already refers to the TlsSocket.
            tlsSocket.LogWriter = Rebex.SS.YE(telnet.UJE, typeof(Telnet), channelId);
            tlsSocket.Parameters = tlsParameters;
            tlsSocket.Negotiate();
        }

        /// <summary>
        /// Maps proxy failures to session status: authentication-required and request failures
        /// become ProxyAuthenticationRequired, forbidden becomes ConnectionRejected, socket timeout
        /// becomes Timeout, general failure becomes ConnectionFailed, and anything else becomes
        /// SocketError.
        /// </summary>
        private TelnetException CreateException(ProxySocketException exception)
        {
            LogException(exception);
            switch (exception.Status)
            {
                case ProxySocketExceptionStatus.ProxyAuthenticationRequired:
                case ProxySocketExceptionStatus.RequestFailed:
                    return new TelnetException(exception.Message, exception, NetworkSessionExceptionStatus.ProxyAuthenticationRequired);
                case ProxySocketExceptionStatus.GeneralSocketFailure:
                    return new TelnetException(exception.Message, exception, NetworkSessionExceptionStatus.ConnectionFailed);
                case ProxySocketExceptionStatus.ConnectionForbidden:
                    return new TelnetException(exception.Message, exception, NetworkSessionExceptionStatus.ConnectionRejected);
                case ProxySocketExceptionStatus.SocketTimeout:
                    return new TelnetException(exception.Message, exception, NetworkSessionExceptionStatus.Timeout);
                case ProxySocketExceptionStatus.ProxyContactFailure:
                case ProxySocketExceptionStatus.Abort:
                default:
                    return new TelnetException(exception.Message, exception, NetworkSessionExceptionStatus.SocketError);
            }
        }

        /// <summary>
        /// Plain socket errors always become SocketError, with message text produced by ZCW.R
        /// rather than taken from the exception's Message.
        /// </summary>
        private TelnetException CreateException(System.Net.Sockets.SocketException exception)
        {
            LogException(exception);
            return new TelnetException(ZCW.R(exception), exception, NetworkSessionExceptionStatus.SocketError);
        }

        /// <summary>
        /// Logs the full exception text, stack trace included, when the Telnet log writer accepts
        /// Error level.
        /// </summary>
        private void LogException(Exception exception)
        {
            ILogWriter logWriter = telnet.LogWriter;
            if (logWriter != null && logWriter.Level <= LogLevel.Error)
            {
                WriteLog(LogLevel.Error, exception.ToString());
            }
        }

        /// <summary>
        /// Binary overload: the writer receives the data with an offset and count, so callers can
        /// log one slice of a buffer, such as a single send chunk.
        /// </summary>
        internal void WriteLog(LogLevel level, string message, byte[] data, int offset, int count)
        {
            ILogWriter logWriter = telnet.LogWriter;
            if (logWriter != null && logWriter.Level <= level)
            {
                logWriter.Write(level, typeof(Telnet), channelId, "Info", message, data, offset, count);
            }
        }

        internal void WriteLog(LogLevel level, string format, params object[] args)
        {
            ILogWriter logWriter = telnet.LogWriter;
            if (logWriter != null && logWriter.Level <= level)
            {
                // Formatting happens only when arguments are given, so an argument-free message
                // containing braces, such as an exception dump, is logged verbatim instead of
                // failing in string.Format.
                string message = ((args != null && args.Length != 0) ? string.Format(format, args) : format);
                logWriter.Write(level, typeof(Telnet), channelId, "Info", message);
            }
        }

        internal override TVW MY => TVW.Telnet;

        /// <inheritdoc />
        public override ShellChannelOptions Options => options;

        /// <inheritdoc />
        public override int Available
        {
            // Waits at most 100 microseconds and reports 1 or 0 as a yes/no flag, not a byte
            // count; any pending negotiation bytes are handled by that Poll.
            get
            {
                if (Poll(100) != PollResult.DataAvailable)
                {
                    return 0;
                }
                return 1;
            }
        }

        /// <inheritdoc />
        public override bool Connected
        {
            // Bytes already read but not yet delivered count as connected even after the socket
            // has closed, so readers can still drain them.
            get
            {
                if (receivePosition < receiveLength)
                {
                    return true;
                }
                return socket?.Connected ?? false;
            }
        }

        /// <inheritdoc />
        public override int TerminalWidth => terminalWidth;

        /// <inheritdoc />
        public override int TerminalHeight => terminalHeight;

        /// <inheritdoc />
        public override ShellChannelState GetConnectionState()
        {
            // Reads socket once into a local, so a concurrent Close can't null it between the null
            // check and the state query.
            ISocket currentSocket = socket;
            if (currentSocket == null || PGW.R(currentSocket) == SocketState.Closed)
            {
                return ShellChannelState.Closed;
            }
            return ShellChannelState.Opened;
        }

        /// <inheritdoc />
        public override PollResult Poll(int microSeconds)
        {
            // Elapsed time is measured in milliseconds with TickCount and converted to
            // microseconds below; flag records whether this call has read from the socket.
            int tickCount = Environment.TickCount;
            int num = microSeconds;
            bool flag = false;
            while (true)
            {
                // The socket is touched only when every buffered byte has been processed; leftover
                // bytes are scanned first.
                if (receivePosition == receiveLength)
                {
                    try
                    {
                        ISocket currentSocket = socket;
                        if (currentSocket == null)
                        {
                            return PollResult.ChannelDown;
                        }
                        // Waits for the remaining budget; if nothing becomes readable in that
                        // time, Poll returns Timeout and leaves the buffer untouched.
                        if (!currentSocket.Poll(num, SocketSelectMode.SelectRead))
                        {
                            return PollResult.Timeout;
                        }
                        flag = true;
                        receivePosition = 0;
                        // Refills the buffer from index 0; a zero-byte read means the peer closed,
                        // which is reported as ChannelDown.
                        receiveLength = ReceiveRaw(receiveBuffer, 0, receiveBuffer.Length);
                        if (receiveLength == 0)
                        {
                            return PollResult.ChannelDown;
                        }
                    }
                    catch (ProxySocketException ex)
                    {
                        throw CreateException(ex);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        throw CreateException(ex2);
                    }
                    catch (Exception ex3)
                    {
                        LogException(ex3);
                        throw;
                    }
                }
                // Each pass handles commands and negotiation up to the first data byte and leaves
                // that byte unconsumed, so Receive still delivers it. Example: IAC DO 31 'A'
                // answers WILL 31 and the window size, then stops at 'A' with DataAvailable.
                while (receivePosition < receiveLength)
                {
                    ProcessReceivedData(receiveBuffer, ref receivePosition, receiveLength, out var dataFound);
                    if (dataFound)
                    {
                        return PollResult.DataAvailable;
                    }
                }
                // Example: with a 500000-microsecond budget and 200 ms spent, num is 200000, so
                // the next wait is 300000 microseconds.
                num = (Environment.TickCount - tickCount) * 1000;
                if (num < microSeconds)
                {
                    num = microSeconds - num;
                    continue;
                }
                // Time is up. After a socket read this is a Timeout; if only leftover bytes were
                // scanned, the loop gives the socket one more check with a 1-microsecond wait.
                if (flag)
                {
                    return PollResult.Timeout;
                }
                num = 1;
            }
        }

        /// <inheritdoc />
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
            // An empty request writes nothing and leaves sendBuffer untouched.
            if (count == 0)
            {
                return 0;
            }
            // num counts bytes written to the socket minus bytes this method inserted, so after
            // the final flush it equals the caller's count. Example: {65,255,66} buffers 65 255
            // 255 with num at -1, then the flush writes 65 255 255 66 and num becomes 3.
            int num = 0;
            int num2 = offset + count;
            while (count > 0)
            {
                // Finds the next IAC or CR in the unscanned part; -1, which is less than offset,
                // means the rest has no special bytes and goes out in the final flush.
                int num3 = Array.FindIndex(buffer, offset, num2 - offset, (byte b) => b == 255 || b == 13);
                if (num3 < offset)
                {
                    break;
                }
                byte b2 = buffer[num3++];
                if (b2 != 13)
                {
                    if (b2 == 255)
                    {
                        // Copies up to and including the 255, then adds a second 255 so the server
                        // reads a data byte rather than a command; the -1 keeps the inserted byte
                        // out of the returned count.
                        num += AppendToSendBuffer(buffer, offset, num3 - offset);
                        num += AppendToSendBuffer(byte.MaxValue) - 1;
                    }
                }
                else
                {
                    // Copies up to and including the CR. With escaping on, a CR not followed by LF
                    // within this buffer gets a NUL after it, so "ls\r" goes out as l s CR NUL,
                    // while "\r\n" is left alone.
                    num += AppendToSendBuffer(buffer, offset, num3 - offset);
                    if (EscapeCarriageReturn() && (num3 == num2 || buffer[num3] != 10))
                    {
                        num += AppendToSendBuffer(0) - 1;
                    }
                }
                offset = num3;
            }
            // Sends what remains and flushes sendBuffer, so the buffer is empty again whenever
            // Send returns normally.
            num += SendWithBuffer(buffer, offset, num2 - offset);
            // Keeps the result non-negative; num can drop below zero when SendRaw reports fewer
            // bytes than the buffer held.
            return Math.Max(0, num);
        }

        /// <summary>
        /// With nothing buffered, the bytes go straight to the socket without copying; otherwise
        /// they are appended, so the buffered escape output and this tail leave in order.
        /// </summary>
        private int SendWithBuffer(byte[] buffer, int offset, int count)
        {
            if (sendBufferLength == 0)
            {
                return SendRaw(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
            }
            int num = AppendToSendBuffer(buffer, offset, count);
            if (sendBufferLength > 0)
            {
                num += SendRaw(sendBuffer, 0, sendBufferLength, System.Net.Sockets.SocketFlags.None);
                sendBufferLength = 0;
            }
            return num;
        }

        /// <summary>
        /// Copies in chunks that fit the free space and flushes each time the buffer fills; it
        /// returns the bytes written by those flushes, not the bytes appended.
        /// </summary>
        private int AppendToSendBuffer(byte[] buffer, int offset, int count)
        {
            int num = 0;
            while (count > 0)
            {
                int num2 = Math.Min(count, sendBuffer.Length - sendBufferLength);
                Array.Copy(buffer, offset, sendBuffer, sendBufferLength, num2);
                sendBufferLength += num2;
                offset += num2;
                count -= num2;
                if (sendBufferLength == sendBuffer.Length)
                {
                    num += SendRaw(sendBuffer, 0, sendBufferLength, System.Net.Sockets.SocketFlags.None);
                    sendBufferLength = 0;
                }
            }
            return num;
        }

        /// <summary>
        /// Appends one byte and flushes only if that fills the buffer; it usually returns 0 because
        /// the byte waits for a later flush.
        /// </summary>
        private int AppendToSendBuffer(byte value)
        {
            sendBuffer[sendBufferLength++] = value;
            if (sendBufferLength == sendBuffer.Length)
            {
                sendBufferLength = 0;
                return SendRaw(sendBuffer, 0, sendBuffer.Length, System.Net.Sockets.SocketFlags.None);
            }
            return 0;
        }

        /// <summary>
        /// Loops until all count bytes are written, and a zero-byte socket write ends early with
        /// the partial total. It bypasses sendBuffer, which Send always empties, so direct callers
        /// don't overtake buffered data.
        /// </summary>
        private int SendRaw(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags)
        {
            ISocket currentSocket = socket;
            if (currentSocket == null)
            {
                throw new ObjectDisposedException("Telnet channel has been already closed.");
            }
            try
            {
                int num = 0;
                while (num < count)
                {
                    int num2 = currentSocket.Send(buffer, offset + num, count - num, flags);
                    WriteLog(LogLevel.Debug, "Sent {0} byte(s) of data.", num2);
                    WriteLog(LogLevel.Verbose, "Sent data: ", buffer, offset + num, num2);
                    if (num2 == 0)
                    {
                        return num;
                    }
                    num += num2;
                }
                return num;
            }
            catch (ProxySocketException ex)
            {
                throw CreateException(ex);
            }
            catch (System.Net.Sockets.SocketException ex2)
            {
                throw CreateException(ex2);
            }
            catch (Exception ex3)
            {
                LogException(ex3);
                throw;
            }
        }

        /// <inheritdoc />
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
            // Blocks only until at least one byte is delivered; after that, it takes more only if
            // the bytes are already buffered or arrive within 1 microsecond.
            int num = 0;
            while (num < count)
            {
                if (receivePosition == receiveLength)
                {
                    if (num == 0)
                    {
                        bool flag = true;
                        while (flag)
                        {
                            // Waits in 60-second rounds (60000000 microseconds); a Timeout just
                            // repeats the wait, and ChannelDown ends the read with 0.
                            switch (Poll(60000000))
                            {
                                case PollResult.DataAvailable:
                                    flag = false;
                                    break;
                                case PollResult.ChannelDown:
                                    return 0;
                            }
                        }
                    }
                    else if (Poll(1) != PollResult.DataAvailable)
                    {
                        return num;
                    }
                }
                // Handles one data byte or one command sequence at the current position, writing
                // delivered bytes at offset and advancing num.
                ProcessReceivedData(receiveBuffer, ref receivePosition, receiveLength, buffer, ref offset, ref num, count - num);
                if (receivePosition < receiveLength && num < count)
                {
                    // Plain data up to the next IAC or CR is copied in one block instead of byte
                    // by byte; a special byte right at the position is left for the next
                    // ProcessReceivedData pass.
                    int specialIndex = FindSpecialByte(receiveBuffer, receivePosition, receiveLength - receivePosition);
                    int copyCount;
                    if (specialIndex > receivePosition)
                    {
                        copyCount = Math.Min(specialIndex - receivePosition, count - num);
                    }
                    else if (specialIndex == receivePosition)
                    {
                        copyCount = 0;
                    }
                    else
                    {
                        copyCount = Math.Min(receiveLength - receivePosition, count - num);
                    }
                    if (copyCount > 0)
                    {
                        Array.Copy(receiveBuffer, receivePosition, buffer, offset, copyCount);
                        receivePosition += copyCount;
                        offset += copyCount;
                        num += copyCount;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Returns the first index of 255 or 13 in the range, or -1 if neither occurs. Example: for
        /// a b 13 c 255 starting at index 0, it returns 2.
        /// </summary>
        private int FindSpecialByte(byte[] buffer, int offset, int count)
        {
            int num = Array.IndexOf(buffer, (byte)255, offset, count);
            int num2 = Array.IndexOf(buffer, (byte)13, offset, count);
            if (num < 0)
            {
                return num2;
            }
            if (num2 < 0)
            {
                return num;
            }
            return Math.Min(num, num2);
        }

        /// <summary>
        /// A single socket read with logging; it returns whatever the socket reports, and Poll
        /// treats 0 as end of stream.
        /// </summary>
        private int ReceiveRaw(byte[] buffer, int offset, int count)
        {
            ISocket currentSocket = socket;
            if (currentSocket == null)
            {
                throw new ObjectDisposedException("Telnet channel has been already closed.");
            }
            try
            {
                int num = currentSocket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
                WriteLog(LogLevel.Debug, "Received {0} byte(s) of data.", num);
                WriteLog(LogLevel.Verbose, "Received data: ", buffer, offset, num);
                return num;
            }
            catch (ProxySocketException ex)
            {
                throw CreateException(ex);
            }
            catch (System.Net.Sockets.SocketException ex2)
            {
                throw CreateException(ex2);
            }
            catch (Exception ex3)
            {
                LogException(ex3);
                throw;
            }
        }

        /// <inheritdoc />
        public override void SetTerminalSize(int width, int height)
        {
            // The new size is stored first, so both an immediate subnegotiation and any later one
            // carry it.
            terminalWidth = width;
            terminalHeight = height;
            WriteLog(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);
            OptionBase option = GetOption(31).LocalOption;
            // If window-size negotiation is already enabled, the new size is sent now; otherwise
            // WILL is offered, and the size goes out when the server answers DO.
            if (option.State == TelnetOptionState.Enabled)
            {
                SendSubnegotiation(option);
            }
            else
            {
                Request(option);
            }
        }

        /// <inheritdoc />
        public override void SendBreak(int breakLength)
        {
            WriteLog(LogLevel.Debug, "Send BREAK.");
            // Without terminal options, the default BreakSequence value is used; every branch
            // writes a fixed sequence with SendRaw, unescaped and unbuffered.
            switch ((terminalOptions?.BreakSequence).GetValueOrDefault())
            {
                case BreakSequence.AbortOutput:
                    {
                        int num6 = SendRaw(AlternateBreak, 0, AlternateBreak.Length, System.Net.Sockets.SocketFlags.None);
                        break;
                    }
                case BreakSequence.InterruptProcess:
                    {
                        int num5 = SendRaw(ControlC, 0, ControlC.Length, System.Net.Sockets.SocketFlags.None);
                        break;
                    }
                case BreakSequence.EndOfFile:
                    {
                        int num4 = SendRaw(ControlX, 0, ControlX.Length, System.Net.Sockets.SocketFlags.None);
                        break;
                    }
                case BreakSequence.ReprintLine:
                    {
                        int num2 = SendRaw(ControlZ, 0, ControlZ.Length, System.Net.Sockets.SocketFlags.None);
                        break;
                    }
                default:
                    {
                        int num = SendRaw(TelnetBreak, 0, TelnetBreak.Length, System.Net.Sockets.SocketFlags.None);
                        break;
                    }
            }
        }

        /// <inheritdoc />
        public override void KeepAlive()
        {
            // Sends IAC NOP, a command with no effect on the session, just to produce traffic on
            // the connection.
            int num = SendRaw(TelnetNoOperation, 0, TelnetNoOperation.Length, System.Net.Sockets.SocketFlags.None);
        }

        /// <inheritdoc />
        public override void Close()
        {
            // A second call finds socket null and returns. Afterwards SendRaw, ReceiveRaw and
            // UpgradeToTls throw ObjectDisposedException, and Poll reports ChannelDown.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                if (socket == null)
                {
                    return;
                }
                socket.Close();
                socket = null;
                tlsSocket = null;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Variant used by Poll: with no target buffer and zero space, the first data byte sets
        /// dataFound and is left unconsumed.
        /// </summary>
        public void ProcessReceivedData(byte[] data, ref int position, int length, out bool dataFound)
        {
            try
            {
                int unused = 0;
                ProcessReceivedData(data, ref position, length, null, ref unused, ref unused, 0, out dataFound);
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Variant used by Receive, which ignores dataFound; both wrappers log any exception before
        /// rethrowing it.
        /// </summary>
        public void ProcessReceivedData(byte[] data, ref int position, int length, byte[] buffer, ref int offset, ref int count, int remaining)
        {
            try
            {
                ProcessReceivedData(data, ref position, length, buffer, ref offset, ref count, remaining, out var dataFound);
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Processes bytes from position until a data byte is stored, a command or negotiation
        /// finishes, or the input ends. State persists between calls, so a sequence split across
        /// reads resumes where it stopped.
        /// </summary>
        public void ProcessReceivedData(byte[] data, ref int position, int length, byte[] buffer, ref int offset, ref int count, int remaining, out bool dataFound)
        {
            dataFound = false;
            // Body bytes collected earlier are discarded at the start of each call.
            subnegotiationData.Clear();
            while (position < length)
            {
                byte b = data[position++];
                OptionBase option;
                switch (state)
                {
                    case TelnetState.Data:
                        // The CR is stored and remembered so that a following NUL can be dropped;
                        // a failed store leaves position on the CR and the state unchanged, so the
                        // next call retries it.
                        if (b == 13)
                        {
                            if (!StoreByte(b, buffer, ref offset, ref count, ref position, ref remaining, ref dataFound))
                            {
                                return;
                            }
                            state = TelnetState.EndOfLine;
                            break;
                        }
                        // IAC starts a command and is consumed without producing data.
                        if (b == byte.MaxValue)
                        {
                            state = TelnetState.Command;
                            break;
                        }
                        // An ordinary byte is stored, and the call ends.
                        StoreByte(b, buffer, ref offset, ref count, ref position, ref remaining, ref dataFound);
                        return;
                    case TelnetState.EndOfLine:
                        // CR NUL reads as a bare CR, so the NUL is dropped; any other byte, LF
                        // included, is delivered. Example: 13 0 yields 13, while 13 10 yields 13
                        // 10.
                        if (b != 0 && !StoreByte(b, buffer, ref offset, ref count, ref position, ref remaining, ref dataFound))
                        {
                            return;
                        }
                        state = TelnetState.Data;
                        return;
                    case TelnetState.Command:
                        switch (b)
                        {
                            // IAC IAC is an escaped 255 data byte.
                            case byte.MaxValue:
                                if (!StoreByte(b, buffer, ref offset, ref count, ref position, ref remaining, ref dataFound))
                                {
                                    return;
                                }
                                state = TelnetState.Data;
                                return;
                            // Erase Character is delivered as DEL (127).
                            case 247:
                                if (!StoreByte(127, buffer, ref offset, ref count, ref position, ref remaining, ref dataFound))
                                {
                                    return;
                                }
                                state = TelnetState.Data;
                                return;
                            case 250:
                                state = TelnetState.SubnegotionOption;
                                break;
                            case 251:
                                state = TelnetState.WillOption;
                                break;
                            case 253:
                                state = TelnetState.DoOption;
                                break;
                            case 252:
                                state = TelnetState.WontOption;
                                break;
                            case 254:
                                state = TelnetState.DontOption;
                                break;
                            // Data Mark reaches the reader only when
                            // TreatTelnetDataMarkAsOrdinaryData is set; otherwise it is dropped.
                            case 242:
                                if (TreatTelnetDataMarkAsOrdinaryData && !StoreByte(b, buffer, ref offset, ref count, ref position, ref remaining, ref dataFound))
                                {
                                    return;
                                }
                                state = TelnetState.Data;
                                break;
                            // Other commands, such as NOP, Break or Go Ahead, are swallowed.
                            default:
                                state = TelnetState.Data;
                                return;
                        }
                        break;
                    case TelnetState.WillOption:
                        {
                            // WILL concerns the server's side, so the remote option is used, which
                            // is answered with DO or DON'T.
                            currentOption = GetOption(b);
                            option = currentOption.RemoteOption;
                            WriteLog(LogLevel.Debug, "Received WILL option for: {0} (0x{1:X2}).", option.Name, option.OptionId);
                            // Binary Transmission and Suppress Go Ahead are accepted, Echo is
                            // accepted unless local echo is on, and every other option is refused
                            // with DON'T.
                            switch (b)
                            {
                                case 0:
                                case 3:
                                    Accept(option);
                                    break;
                                case 1:
                                    if (localEcho)
                                    {
                                        Refuse(option);
                                    }
                                    else
                                    {
                                        Accept(option);
                                    }
                                    break;
                                default:
                                    Refuse(option);
                                    break;
                            }
                            state = TelnetState.Data;
                            return;
                        }
                    case TelnetState.DoOption:
                        {
                            // DO concerns this side, so the local option is used, which is
                            // answered with WILL or WON'T.
                            currentOption = GetOption(b);
                            option = currentOption.LocalOption;
                            WriteLog(LogLevel.Debug, "Received DO option for: {0} (0x{1:X2}).", option.Name, option.OptionId);
                            // Binary, Suppress Go Ahead, Terminal Type and Terminal Speed are
                            // accepted. Window size is accepted and the current size sent at once,
                            // and Authentication is accepted only while explicit TLS is still
                            // pending.
                            switch (b)
                            {
                                case 0:
                                case 3:
                                case 24:
                                case 32:
                                    Accept(option);
                                    break;
                                case 31:
                                    Accept(option);
                                    SendSubnegotiation(option);
                                    break;
                                case 37:
                                    if (sslMode == SslMode.Explicit && tlsSocket == null)
                                    {
                                        Accept(option);
                                    }
                                    else
                                    {
                                        Refuse(option);
                                    }
                                    break;
                                default:
                                    Refuse(option);
                                    break;
                            }
                            state = TelnetState.Data;
                            return;
                        }
                    case TelnetState.WontOption:
                    case TelnetState.DontOption:
                        {
                            currentOption = GetOption(b);
                            // WON'T and DON'T get no reply; the option is marked Refused, so a
                            // later Request can ask for it again.
                            option = ((state == TelnetState.WontOption) ? currentOption.RemoteOption : currentOption.LocalOption);
                            string text = ((state == TelnetState.WontOption) ? "WON'T" : "DON'T");
                            WriteLog(LogLevel.Debug, "Received {0} option for: {1} (0x{2:X2}).", text, option.Name, option.OptionId);
                            option.State = TelnetOptionState.Refused;
                            WriteLog(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", option.Name, option.OptionId);
                            // In explicit mode before TLS, a refused Authentication ends the
                            // connection attempt with TlsNotAvailable.
                            if (b == 37 && sslMode == SslMode.Explicit && tlsSocket == null)
                            {
                                throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.TlsNotAvailable);
                            }
                            state = TelnetState.Data;
                            return;
                        }
                    case TelnetState.SubnegotionOption:
                        // The byte after IAC SB names the option, and the first body byte after it
                        // becomes subnegotiationCommand.
                        currentOption = GetOption(b);
                        state = TelnetState.Subnegotion;
                        break;
                    case TelnetState.Subnegotion:
                        // An IAC inside a body starts either IAC SE or an escaped 255.
                        if (b == byte.MaxValue)
                        {
                            state = TelnetState.OptionSubnegotionEndStarting;
                        }
                        else if (subnegotiationCommand.HasValue)
                        {
                            subnegotiationData.Add(b);
                        }
                        else
                        {
                            subnegotiationCommand = b;
                        }
                        break;
                    // IAC SE ends the body and IAC IAC adds one 255 to it; any other byte is
                    // logged and also returns the state to Data.
                    case TelnetState.OptionSubnegotionEndStarting:
                        switch (b)
                        {
                            case 240:
                                state = TelnetState.Data;
                                break;
                            case byte.MaxValue:
                                subnegotiationData.Add(b);
                                state = TelnetState.Subnegotion;
                                break;
                            default:
                                WriteLog(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", b);
                                state = TelnetState.Data;
                                break;
                        }
                        break;
                    default:
                        throw new InvalidOperationException("Invalid Telnet State.");
                }
                // Back in Data, a completed subnegotiation is dispatched. SEND (1) is answered for
                // the remote option if it is Enabled, otherwise for the local option; REPLY (2)
                // goes to ProcessSubnegotiation.
                if (state == TelnetState.Data)
                {
                    if (subnegotiationCommand.HasValue)
                    {
                        byte command = subnegotiationCommand.Value;
                        subnegotiationCommand = null;
                        option = ((currentOption.RemoteOption.State == TelnetOptionState.Enabled) ? currentOption.RemoteOption : currentOption.LocalOption);
                        switch (command)
                        {
                            case 1:
                                SendSubnegotiation(option);
                                return;
                            case 2:
                                ProcessSubnegotiation(option);
                                break;
                        }
                    }
                    // Returns after each completed command, so Receive can copy plain data before
                    // the next one.
                    return;
                }
            }
        }

        /// <summary>
        /// Sets dataFound even when there is no room; with remaining at 0, it steps position back
        /// so the same byte is read again next call. Example: with remaining 1, the byte is stored
        /// and 0 is left.
        /// </summary>
        private bool StoreByte(byte value, byte[] buffer, ref int offset, ref int count, ref int position, ref int remaining, ref bool dataFound)
        {
            dataFound = true;
            if (remaining-- == 0)
            {
                position--;
                return false;
            }
            buffer[offset++] = value;
            count++;
            return true;
        }

        /// <summary>
        /// Replies only from None or Refused. A Requested option is the server confirming our
        /// request and an Enabled one needs no answer, so neither sends a command, which keeps the
        /// two sides from echoing acceptances back and forth.
        /// </summary>
        private void Accept(OptionBase option)
        {
            switch (option.State)
            {
                case TelnetOptionState.None:
                case TelnetOptionState.Refused:
                    CommandBuffer[1] = option.AcceptOption;
                    CommandBuffer[2] = option.OptionId;
                    WriteLog(LogLevel.Debug, "Sending {0} accept option for: {1} (0x{2:X2}).", option.AcceptOptionName, option.Name, option.OptionId);
                    int num = SendRaw(CommandBuffer, 0, 3, System.Net.Sockets.SocketFlags.None);
                    break;
            }
            option.State = TelnetOptionState.Enabled;
            WriteLog(LogLevel.Debug, "Accepted: {0} (0x{1:X2}).", option.Name, option.OptionId);
        }

        /// <summary>
        /// Always sends the refusal, even when the option is already Refused, and then marks it
        /// Refused.
        /// </summary>
        private void Refuse(OptionBase option)
        {
            CommandBuffer[1] = option.RejectOption;
            CommandBuffer[2] = option.OptionId;
            WriteLog(LogLevel.Debug, "Sending {0} refuse option for: {1} (0x{2:X2}).", option.RejectOptionName, option.Name, option.OptionId);
            SendRaw(CommandBuffer, 0, 3, System.Net.Sockets.SocketFlags.None);
            option.State = TelnetOptionState.Refused;
            WriteLog(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", option.Name, option.OptionId);
        }

        /// <summary>
        /// Sends WILL or DO only from None or Refused and marks the option Requested; a pending or
        /// enabled option sends nothing.
        /// </summary>
        private void Request(OptionBase option)
        {
            switch (option.State)
            {
                case TelnetOptionState.None:
                case TelnetOptionState.Refused:
                    CommandBuffer[1] = option.AcceptOption;
                    CommandBuffer[2] = option.OptionId;
                    WriteLog(LogLevel.Debug, "Sending {0} request option for: {1} (0x{2:X2}).", option.AcceptOptionName, option.Name, option.OptionId);
                    int num = SendRaw(CommandBuffer, 0, 3, System.Net.Sockets.SocketFlags.None);
                    option.State = TelnetOptionState.Requested;
                    break;
            }
        }

        /// <summary>
        /// Builds IAC SB option ... IAC SE in CommandBuffer; options other than 24, 31, 32 and 37
        /// send nothing.
        /// </summary>
        private void SendSubnegotiation(OptionBase option)
        {
            string text;
            switch (option.OptionId)
            {
                // Window size is two big-endian 16-bit values with any 255 doubled. Example: 80x25
                // sends 255 250 31 0 80 0 25 255 240.
                case 31:
                    CommandBuffer[1] = 250;
                    CommandBuffer[2] = option.OptionId;
                    int num5 = 3;
                    text = WriteWindowSize(CommandBuffer, ref num5, false);
                    CommandBuffer[num5++] = 255;
                    CommandBuffer[num5++] = 240;
                    WriteLog(LogLevel.Debug, "Sending subnegotiation About Window Size ({0}).", text);
                    int num6 = SendRaw(CommandBuffer, 0, num5, System.Net.Sockets.SocketFlags.None);
                    break;
                // Terminal speed is IS followed by the ASCII text "38400,38400".
                case 32:
                    CommandBuffer[1] = 250;
                    CommandBuffer[2] = option.OptionId;
                    CommandBuffer[3] = 0;
                    int num7 = 4;
                    string text2 = WriteTerminalSpeed(CommandBuffer, ref num7, false);
                    CommandBuffer[num7++] = 255;
                    CommandBuffer[num7++] = 240;
                    WriteLog(LogLevel.Debug, "Sending subnegotiation Terminal Speed ({0}).", text2);
                    int num8 = SendRaw(CommandBuffer, 0, num7, System.Net.Sockets.SocketFlags.None);
                    break;
                // Terminal type is IS followed by the ASCII name, cut to 40 bytes.
                case 24:
                    CommandBuffer[1] = 250;
                    CommandBuffer[2] = option.OptionId;
                    CommandBuffer[3] = 0;
                    int num3 = 4;
                    text = WriteTerminalType(CommandBuffer, ref num3, false);
                    CommandBuffer[num3++] = 255;
                    CommandBuffer[num3++] = 240;
                    WriteLog(LogLevel.Debug, "Sending subnegotiation Terminal Type ({0}).", text);
                    int num4 = SendRaw(CommandBuffer, 0, num3, System.Net.Sockets.SocketFlags.None);
                    break;
                // The server's SEND lists type and modifier pairs; the channel continues only if
                // type 7 (Ssl) appears with modifier 0 or no modifier, and otherwise throws
                // TlsNotAvailable.
                case 37:
                    {
                        bool flag = false;
                        for (int i = 0; i < subnegotiationData.Count; i += 2)
                        {
                            if (subnegotiationData[i] == 7)
                            {
                                if (i + 1 < subnegotiationData.Count && subnegotiationData[i + 1] != 0)
                                {
                                    throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.TlsNotAvailable);
                                }
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.TlsNotAvailable);
                        }
                        // Answers IS with type 7 followed by the bytes 0 and 1;
                        // ProcessSubnegotiation then checks the server's REPLY.
                        CommandBuffer[1] = 250;
                        CommandBuffer[2] = option.OptionId;
                        CommandBuffer[3] = 0;
                        CommandBuffer[4] = 7;
                        CommandBuffer[5] = 0;
                        CommandBuffer[6] = 1;
                        CommandBuffer[7] = 255;
                        CommandBuffer[8] = 240;
                        WriteLog(LogLevel.Debug, "Sending subnegotiation Authentication (SSL).");
                        int num2 = SendRaw(CommandBuffer, 0, 9, System.Net.Sockets.SocketFlags.None);
                        break;
                    }
            }
        }

        /// <summary>
        /// Only an Authentication REPLY is handled: its body must be exactly 7 0 2, which triggers
        /// the TLS upgrade. Replies for other options are ignored.
        /// </summary>
        private void ProcessSubnegotiation(OptionBase option)
        {
            if (option.OptionId == 37)
            {
                if (subnegotiationData.Count != 3 || subnegotiationData[0] != 7 || subnegotiationData[1] != 0 || subnegotiationData[2] != 2)
                {
                    throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.TlsNotAvailable);
                }
                UpgradeToTls();
            }
        }

        /// <summary>
        /// Writes width, then height, as big-endian 16-bit values, escaping as it goes, and returns
        /// "WxH" for logging. Example: width 300 gives the bytes 1 44.
        /// </summary>
        private string WriteWindowSize(byte[] data, ref int position, bool escapeSubnegotiationEnd)
        {
            data[position] = (byte)((terminalWidth >> 8) & 0xFF);
            AdvanceEscaped(data, ref position, escapeSubnegotiationEnd);
            data[position] = (byte)(terminalWidth & 0xFF);
            AdvanceEscaped(data, ref position, escapeSubnegotiationEnd);
            data[position] = (byte)((terminalHeight >> 8) & 0xFF);
            AdvanceEscaped(data, ref position, escapeSubnegotiationEnd);
            data[position] = (byte)(terminalHeight & 0xFF);
            AdvanceEscaped(data, ref position, escapeSubnegotiationEnd);
            return string.Format("{0}x{1}", terminalWidth, terminalHeight);
        }

        /// <summary>
        /// Moves position past the byte just written, first writing a duplicate if it is 255 (or
        /// 240 when escapeSubnegotiationEnd is set), so the buffer needs room for one extra byte
        /// per value.
        /// </summary>
        private void AdvanceEscaped(byte[] data, ref int position, bool escapeSubnegotiationEnd)
        {
            if (data[position] == byte.MaxValue)
            {
                data[++position] = byte.MaxValue;
            }
            if (escapeSubnegotiationEnd && data[position] == 240)
            {
                data[++position] = 240;
            }
            position++;
        }

        /// <summary>
        /// ASCII-encodes terminalName and copies at most 40 bytes; the full name is returned for
        /// logging even when the copy was cut.
        /// </summary>
        private string WriteTerminalType(byte[] data, ref int position, bool escapeSubnegotiationEnd)
        {
            byte[] bytes = EncodingTools.ASCII.GetBytes(terminalName);
            int num = Math.Min(40, bytes.Length);
            Array.Copy(bytes, 0, data, position, num);
            position += num;
            return terminalName;
        }

        /// <summary>
        /// Writes the same fixed text on every call, whatever the terminal settings.
        /// </summary>
        private string WriteTerminalSpeed(byte[] data, ref int position, bool escapeSubnegotiationEnd)
        {
            string text = string.Format("{0},{1}", 38400, 38400);
            byte[] bytes = EncodingTools.ASCII.GetBytes(text);
            Array.Copy(bytes, 0, data, position, bytes.Length);
            position += bytes.Length;
            return text;
        }

        /// <summary>
        /// Looks up the option by code and creates and stores a TelnetOption on first use, so the
        /// negotiation state for each code persists.
        /// </summary>
        private TelnetOption GetOption(byte optionId)
        {
            TelnetOption option = (TelnetOption)optionTable[optionId];
            if (option == null)
            {
                option = new TelnetOption(optionId);
                optionTable[optionId] = option;
            }
            return option;
        }

        /// <summary>
        /// One side of a Telnet option.
        /// </summary>
        private abstract class OptionBase
        {
            /// <summary>
            /// Starts as None (0), a state from which Accept and Request send a command.
            /// </summary>
            private TelnetOptionState _state;

            /// <summary>
            /// Parent option.
            /// </summary>
            protected TelnetOption _option;

            /// <summary>
            /// Gets the command that accepts or requests the option.
            /// </summary>
            public abstract byte AcceptOption { get; }

            /// <summary>
            /// Gets the command that refuses the option.
            /// </summary>
            public abstract byte RejectOption { get; }

            /// <summary>
            /// Gets symbolic name of the accepting command.
            /// </summary>
            public abstract string AcceptOptionName { get; }

            /// <summary>
            /// Gets symbolic name of the refusing command.
            /// </summary>
            public abstract string RejectOptionName { get; }

            /// <summary>
            /// Gets a value indicating whether sender option is WILL.
            /// </summary>
            public abstract bool SenderOptionIsWill { get; }

            /// <summary>
            /// Initializes a new instance bound to the specified option.
            /// </summary>
            public OptionBase(TelnetOption option)
            {
                this._option = option;
            }

            /// <summary>
            /// Gets option code.
            /// </summary>
            public byte OptionId
            {
                get { return _option.OptionId; }
            }

            /// <summary>
            /// Gets the option name.
            /// </summary>
            public string Name
            {
                get { return _option.Name; }
            }

            /// <summary>
            /// Gets or sets the state of the option.
            /// </summary>
            public TelnetOptionState State
            {
                get { return _state; }
                set { _state = value; }
            }
        }

        /// <summary>
        /// Telnet WILL/WON'T option.
        /// </summary>
        private class WillOption : OptionBase
        {
            /// <summary>
            /// Initializes a new instance bound to the specified option.
            /// </summary>
            public WillOption(TelnetOption option)
                : base(option)
            {
            }

            /// <summary>
            /// Gets the WILL command.
            /// </summary>
            public override byte AcceptOption
            {
                // 251 is WILL; this class serves as TelnetOption.LocalOption, the side this client
                // performs.
                get { return 251; }
            }

            /// <summary>
            /// Gets the WON'T command.
            /// </summary>
            public override byte RejectOption
            {
                // 252 is WON'T, sent by Refuse for a local option.
                get { return 252; }
            }

            /// <summary>
            /// Gets symbolic name of the accepting command.
            /// </summary>
            public override string AcceptOptionName
            {
                get { return "WILL"; }
            }

            /// <summary>
            /// Gets symbolic name of the refusing command.
            /// </summary>
            public override string RejectOptionName
            {
                get { return "WON'T"; }
            }

            /// <summary>
            /// Gets whether sender option is WILL.
            /// </summary>
            public override bool SenderOptionIsWill
            {
                get { return true; }
            }
        }

        /// <summary>
        /// Telnet DO/DON'T option.
        /// </summary>
        private class DoOption : OptionBase
        {
            /// <summary>
            /// Initializes a new instance bound to the specified option.
            /// </summary>
            public DoOption(TelnetOption option)
                : base(option)
            {
            }

            /// <summary>
            /// Gets the DO command.
            /// </summary>
            public override byte AcceptOption
            {
                // 253 is DO; this class serves as TelnetOption.RemoteOption, the side the server
                // performs.
                get { return 253; }
            }

            /// <summary>
            /// Gets the DON'T command.
            /// </summary>
            public override byte RejectOption
            {
                // 254 is DON'T, sent by Refuse for a remote option.
                get { return 254; }
            }

            /// <summary>
            /// Gets symbolic name of the accepting command.
            /// </summary>
            public override string AcceptOptionName
            {
                get { return "DO"; }
            }

            /// <summary>
            /// Gets symbolic name of the refusing command.
            /// </summary>
            public override string RejectOptionName
            {
                get { return "DON'T"; }
            }

            /// <summary>
            /// Gets whether sender option is WILL.
            /// </summary>
            public override bool SenderOptionIsWill
            {
                get { return false; }
            }
        }

        /// <summary>
        /// Pairs both sides of one option code; each side keeps its own state, so the server's echo
        /// and this client's echo are negotiated separately.
        /// </summary>
        private class TelnetOption
        {
            private byte optionId;

            private OptionBase localOption;

            private OptionBase remoteOption;

            public TelnetOption(byte optionId)
            {
                this.optionId = optionId;
            }

            public byte OptionId => optionId;

            public string Name
            {
                get
                {
                    // Names appear only in log messages; codes not listed are logged as Unknown.
                    switch (optionId)
                    {
                        case 0:
                            return "Binary Transmission";
                        case 1:
                            return "Echo";
                        case 3:
                            return "Suppress Go Ahead";
                        case 5:
                            return "Status";
                        case 24:
                            return "Terminal type";
                        case 25:
                            return "End of record";
                        case 31:
                            return "Negotiate About Window Size";
                        case 32:
                            return "Terminal speed";
                        case 33:
                            return "Remote flow control";
                        case 35:
                            return "X display location";
                        case 36:
                            return "Environment";
                        case 37:
                            return "Authentication";
                        case 39:
                            return "New environment";
                        case 46:
                            return "Start TLS";
                        default:
                            return "Unknown";
                    }
                }
            }

            /// <summary>
            /// Created on first access; a DO or DON'T from the server acts on this object, and
            /// requesting it sends WILL.
            /// </summary>
            public OptionBase LocalOption
            {
                get
                {
                    if (localOption == null)
                    {
                        localOption = new WillOption(this);
                    }
                    return localOption;
                }
            }

            /// <summary>
            /// Created on first access; a WILL or WON'T from the server acts on this object, and
            /// requesting it sends DO.
            /// </summary>
            public OptionBase RemoteOption
            {
                get
                {
                    if (remoteOption == null)
                    {
                        remoteOption = new DoOption(this);
                    }
                    return remoteOption;
                }
            }
        }

        /// <summary>
        /// Telnet state.
        /// </summary>
        private enum TelnetState
        {
            /// <summary>
            /// Receiving data - normal state.
            /// </summary>
            Data = 0,
            /// <summary>
            /// CR received.
            /// </summary>
            EndOfLine = 99,
            /// <summary>
            /// Receiving Telnet command.
            /// </summary>
            Command = 1,
            /// <summary>
            /// WILL option - next byte is available option.
            /// </summary>
            WillOption = 2,
            /// <summary>
            /// DO option - next byte is requested option.
            /// </summary>
            DoOption = 3,
            /// <summary>
            /// WONT option - next byte is refused option.
            /// </summary>
            WontOption = 4,
            /// <summary>
            /// DONT option - next byte is dissalowed option.
            /// </summary>
            DontOption = 5,
            /// <summary>
            /// Option sub-negotiation - next byte is Telnet option identifier.
            /// </summary>
            SubnegotionOption = 6,
            /// <summary>
            /// Accumulating option sub-negotiation.
            /// </summary>
            Subnegotion = 7,
            /// <summary>
            /// Receiving 2nd byte of subnegotiation end byte sequence (0xFF, 0xF0).
            /// </summary>
            OptionSubnegotionEndStarting = 8
        }

        /// <summary>
        /// State of a Telnet option.
        /// </summary>
        private enum TelnetOptionState
        {
            /// <summary>
            /// Option has not been negotiated yet.
            /// </summary>
            None = 0,
            /// <summary>
            /// Client requested the option, but the server hasn't replied yet.
            /// </summary>
            Requested = 1,
            /// <summary>
            /// Option is enabled.
            /// </summary>
            Enabled = 3,
            /// <summary>
            /// Option is refused.
            /// </summary>
            Refused = 4
        }

        /// <summary>
        /// Authentication types of the Telnet authentication option.
        /// </summary>
        private enum AuthenticationType
        {
            Null = 0,
            KerberosV4 = 1,
            KerberosV5 = 2,
            Spx = 3,
            Mink = 4,
            Srp = 5,
            Rsa = 6,
            /// <summary>
            /// Type 7 is the only type the channel offers in Authentication subnegotiation; the
            /// other types are listed but never sent.
            /// </summary>
            Ssl = 7,
            Loki = 10,
            Ssa = 11,
            KeaSj = 12,
            KeaSjIntegrity = 13,
            Dss = 14,
            Ntlm = 15
        }
    }
}
