/*
 * Implements a Telnet shell channel over a socket. It connects, negotiates Telnet options with the
 * server, and removes Telnet commands from the incoming bytes so that Receive and Poll deliver
 * only terminal data. Socket reads land in a 16 KB buffer. Poll and Receive walk that buffer and
 * hand each IAC sequence to one of two state-machine interpreters: InterpretAsCommandForVT for
 * ordinary terminals, or InterpretAsCommand when TerminalOptions enables 5250 mode. The parser
 * state is kept in _processingTelnetCommand, so a command split across two socket reads resumes on
 * the next call. Per-option negotiation state lives in TelnetOptionField objects from
 * GetOptionField, and replies are built in a shared OptionNegotiationBuffer that starts with IAC,
 * sent at once in VT mode and queued at iSendIndex in 5250 mode until the caller flushes it.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Diagnostics;

using Rebex.TerminalEmulation;

namespace Rebex.Net
{
    /// <summary>
    /// Shell channel whose output is the server's terminal data with Telnet negotiation removed;
    /// one instance owns one socket from construction until Close.
    /// </summary>
    internal class TelnetShellChannel : ShellChannel
    {

        /// <summary>
        /// Receive buffer for raw socket bytes (0x4000 is 16384 bytes per read); the unconsumed
        /// part is _buffer[_start.._end), and Poll refills it only after it is fully consumed.
        /// </summary>
        private byte[] _buffer = new byte[0x4000];
        /// <summary>
        /// Maps an option code (a boxed byte) to its TelnetOptionField; filled lazily by
        /// GetOptionField so each code keeps a single negotiation state for the whole connection.
        /// </summary>
        private Hashtable _options = new Hashtable();
        /// <summary>
        /// Counter shared by all channels; incremented atomically in the constructor to give each
        /// channel a distinct _id for its log entries.
        /// </summary>
        private static int _nextId;

        private int _id;
        /// <summary>
        /// Flags returned by the Options property; both internal constructors pass
        /// ShellChannelOptions.All.
        /// </summary>
        private ShellChannelOptions _flags;
        /// <summary>
        /// Terminal options from the constructor, possibly null; when null, SendBreak sends IAC BRK
        /// and the constructor and RequestOption take the VT path.
        /// </summary>
        private TerminalOptions _terminalOptions;

        /// <summary>
        /// Fallback terminal name used when the options give none or only whitespace.
        /// </summary>
        public const string DefaultTerminalName = "DEC-VT100";
        public const int DefaultTerminalWidth = 80;
        public const int DefaultTerminalHeight = 25;
        /// <summary>
        /// Speeds reported in the terminal speed subnegotiation, formatted by CopyTerminalSpeed as
        /// "38400,38400".
        /// </summary>
        public const int DefaultTerminalSpeedTransmit = 38400;
        public const int DefaultTerminalSpeedReceive = 38400;

        /// <summary>
        /// Byte written into the caller's data when the server sends IAC EC (erase character).
        /// </summary>
        private const byte CH_DEL = 0x7F;

        /// <summary>
        /// Telnet option codes as they appear after WILL, WONT, DO, DONT and SB.
        /// </summary>
        private const byte OPTION_BINARY = 0;
        private const byte OPTION_ECHO = 1;
        private const byte OPTION_SGA = 3;
        private const byte OPTION_STATUS = 5;
        private const byte OPTION_TERM_TYPE = 24;
        private const byte OPTION_EOR = 25;
        private const byte OPTION_NAWS = 31;
        private const byte OPTION_TERM_SPEED = 32;
        private const byte OPTION_FLOW_CONTROL = 33;
        private const byte OPTION_X_DISPLAY = 35;
        private const byte OPTION_ENVIRON = 36;
        private const byte OPTION_AUTHENTICATION = 37;
        private const byte OPTION_NEW_ENVIRON = 39;

        private const byte OPTION_DO = 25;

        /// <summary>
        /// Telnet command bytes that follow IAC; IAC itself (255) also escapes a literal 255 in the
        /// data.
        /// </summary>
        private const byte TC_SE = 240;
        private const byte TC_NOP = 241;
        private const byte TC_DM = 242;
        private const byte TC_BRK = 243;
        private const byte TC_IP = 244;
        private const byte TC_AO = 245;
        private const byte TC_AYT = 246;
        private const byte TC_EC = 247;
        private const byte TC_EL = 248;
        private const byte TC_GA = 249;
        private const byte TC_SB = 250;
        private const byte TC_WILL = 251;
        private const byte TC_WONT = 252;
        private const byte TC_DO = 253;
        private const byte TC_DONT = 254;
        private const byte TC_IAC = 255;

        /// <summary>
        /// First byte of a subnegotiation payload: IS carries a value, while SEND asks the other
        /// side to supply one.
        /// </summary>
        private const byte TC_SUBNEGOTIATION_IS = 0;
        private const byte TC_SUBNEGOTIATION_SEND = 1;

        private int _configuredRow;
        private int _configuredColumn;
        /// <summary>
        /// Owning Telnet object, which supplies the host, port, timeout and log writer.
        /// </summary>
        private Telnet _owner;
        /// <summary>
        /// Socket used for all I/O; Close sets it to null, and the I/O methods treat null as
        /// closed.
        /// </summary>
        private ISocket _socket;

        /// <summary>
        /// Stored window size, returned by TerminalWidth and TerminalHeight.
        /// </summary>
        private int _width;
        private int _height;
        /// <summary>
        /// When true, the client echoes locally, so a server offer to echo is refused and the
        /// constructor does not ask for remote echo.
        /// </summary>
        private bool _localEcho;
        /// <summary>
        /// Set from the options or the default at construction, and overwritten by CopyTerminalName
        /// whenever a terminal type is reported.
        /// </summary>
        private string _terminalName;
        private TerminalType _terminalType;

        /// <summary>
        /// Window into _buffer of bytes received but not yet consumed; _start == _end means empty,
        /// and the next Poll then reads from the socket.
        /// </summary>
        private int _start;
        private int _end;

        /// <summary>
        /// Parser state of the Telnet command in progress; kept in a field so that a sequence cut
        /// at the end of one socket read continues on the next.
        /// </summary>
        private TelnetCommandProcess _processingTelnetCommand;
        private byte[] _optionNegotiationBuffer;

        /// <summary>
        /// States of the byte-level Telnet parser: Data outside a command, IacRead after an IAC,
        /// four negotiation states waiting for an option code, and three states inside an SB ...
        /// IAC SE block.
        /// </summary>
        private enum TelnetCommandProcess
        {
            Data,
            IacRead,
            OptionNegotiationWill,
            OptionNegotiationDo,
            OptionNegotiationWont,
            OptionNegotiationDont,
            OptionSubnegotiation,
            OptionSubnegotiationData,
            OptionSubnegotiationIacRead,
        }


        /// <summary>
        /// Per-option record holding our side (LocalOption, answered with WILL or WONT) and the
        /// peer's side (RemoteOption, answered with DO or DONT) of one option code.
        /// </summary>
        private class TelnetOptionField
        {
            private byte _code;

            private TelnetOption _localOption;
            private TelnetOption _remoteOption;

            public byte Code
            {
                get { return _code; }
            }

            /// <summary>
            /// Readable option name, used only in log messages.
            /// </summary>
            public string Name
            {
                get
                {
                    switch (_code)
                    {
                        case OPTION_BINARY:
                            return "Binary Transmission";
                        case OPTION_ECHO:
                            return "Echo";
                        case OPTION_SGA:
                            return "Suppress Go Ahead";
                        case OPTION_STATUS:
                            return "Status";
                        case OPTION_TERM_TYPE:
                            return "Terminal type";
                        case OPTION_EOR:
                            return "End of record";
                        case OPTION_NAWS:
                            return "Negotiate About Window Size";
                        case OPTION_TERM_SPEED:
                            return "Terminal speed";
                        case OPTION_FLOW_CONTROL:
                            return "Remote flow control";
                        case OPTION_X_DISPLAY:
                            return "X display location";
                        case OPTION_ENVIRON:
                            return "Environment";
                        case OPTION_AUTHENTICATION:
                            return "Authentication";
                        case OPTION_NEW_ENVIRON:
                            return "New environment";
                        default:
                            return "Unknown";
                    }
                }
            }

            /// <summary>
            /// Created on first access and reused afterwards, so any state set through it persists
            /// for the connection.
            /// </summary>
            public TelnetOption LocalOption
            {
                get
                {
                    if (_localOption == null)
                        _localOption = new LocalTelnetOption(this);

                    return _localOption;
                }
            }

            public TelnetOption RemoteOption
            {
                get
                {
                    if (_remoteOption == null)
                        _remoteOption = new RemoteTelnetOption(this);

                    return _remoteOption;
                }
            }

            public TelnetOptionField(byte code)
            {
                _code = code;
            }
        }

        /// <summary>
        /// Negotiation progress of one side of an option. WaitingForReply marks a request we sent,
        /// so a matching WILL or DO is taken as the answer rather than as a new request.
        /// </summary>
        private enum TelnetOptionState
        {
            Initial,
            WaitingForReply,
            /// <summary>
            /// The explicit value 3 makes Refused equal to 4.
            /// </summary>
            Acknowledged = 3,
            Refused
        }

        /// <summary>
        /// One side of an option: it supplies the command bytes and names used to accept or refuse
        /// the option, and records its negotiation state.
        /// </summary>
        private abstract class TelnetOption
        {
            private TelnetOptionState _state;
            protected TelnetOptionField _owner;

            public byte Code
            {
                get { return _owner.Code; }
            }

            public string Name
            {
                get { return _owner.Name; }
            }

            public TelnetOptionState State
            {
                get { return _state; }
                set { _state = value; }
            }

            public abstract byte AcceptCommand { get; }
            public abstract byte RefuseCommand { get; }

            public abstract string AcceptCommandName { get; }
            public abstract string RefuseCommandName { get; }

            public abstract bool IsLocal { get; }
            /// <summary>
            /// The opposite side of the same option; its command names describe what the peer sent,
            /// which is why the log lines use HostOption names.
            /// </summary>
            public abstract TelnetOption HostOption { get; }

            public TelnetOption(TelnetOptionField owner)
            {
                _owner = owner;
            }
        }

        /// <summary>
        /// Our side of an option: we accept with WILL and refuse with WONT, and the peer asks for
        /// it with DO.
        /// </summary>
        private class LocalTelnetOption : TelnetOption
        {
            public override byte AcceptCommand
            {
                get { return TC_WILL; }
            }

            public override byte RefuseCommand
            {
                get { return TC_WONT; }
            }

            public override string AcceptCommandName
            {
                get { return "WILL"; }
            }

            public override string RefuseCommandName
            {
                get { return "WON'T"; }
            }

            public override bool IsLocal
            {
                get { return true; }
            }

            public override TelnetOption HostOption
            {
                get { return _owner.RemoteOption; }
            }

            public LocalTelnetOption(TelnetOptionField owner) : base(owner)
            {
            }
        }

        /// <summary>
        /// The peer's side of an option: we accept with DO and refuse with DONT, and the peer
        /// offers it with WILL.
        /// </summary>
        private class RemoteTelnetOption : TelnetOption
        {
            public override byte AcceptCommand
            {
                get { return TC_DO; }
            }

            public override byte RefuseCommand
            {
                get { return TC_DONT; }
            }

            public override string AcceptCommandName
            {
                get { return "DO"; }
            }

            public override string RefuseCommandName
            {
                get { return "DON'T"; }
            }

            public override bool IsLocal
            {
                get { return false; }
            }

            public override TelnetOption HostOption
            {
                get { return _owner.LocalOption; }
            }

            public RemoteTelnetOption(TelnetOptionField owner) : base(owner)
            {
            }
        }

        /// <summary>
        /// Shared output buffer for negotiation replies, created on first use with IAC already at
        /// index 0. VT-mode writers fill index 1 onward and send from 0; 5250 mode appends at
        /// iSendIndex.
        /// </summary>
        private byte[] OptionNegotiationBuffer
        {
            get
            {
                if (_optionNegotiationBuffer == null)
                {
                    _optionNegotiationBuffer = new byte[512];
                    _optionNegotiationBuffer[0] = TC_IAC;
                }

                return _optionNegotiationBuffer;
            }
        }


        /// <summary>
        /// Connects with all shell options, no terminal options and a width and height of -1; the
        /// main constructor replaces the negative width with the default.
        /// </summary>
        internal TelnetShellChannel(
            ISocketFactory factory,
            Telnet telnet
        ) : this(factory, telnet, ShellChannelOptions.All, null, -1, -1)
        {
        }


        /// <summary>
        /// Connects with caller-supplied terminal options and size, and with all
        /// ShellChannelOptions.
        /// </summary>
        internal TelnetShellChannel(
            ISocketFactory factory,
            Telnet telnet,
            TerminalOptions options,
            int width,
            int height
        ) : this(factory, telnet, ShellChannelOptions.All, options, width, height)
        {
        }


        /// <summary>
        /// Connects the socket during construction, so a socket error surfaces here as
        /// TelnetException and a returned channel is already connected.
        /// </summary>
        private TelnetShellChannel(
            ISocketFactory factory,
            Telnet telnet,
            ShellChannelOptions flags,
            TerminalOptions options,
            int width,
            int height
        )
        {
            // Atomic increment, so channels created on different threads never share an id.
            _id = Interlocked.Increment(ref _nextId);
            _owner = telnet;
            _flags = flags;

            // A negative width, as passed by the short constructor, selects 80 columns; the height
            // is set to 24 whatever the argument.
            _width = width < 0 ? DefaultTerminalWidth : width;
            _height = 24;
            _terminalOptions = options;

            if (options != null)
            {
                _terminalName = options.TerminalName;
                _localEcho = options.LocalEcho;
            }

            // A null, empty or whitespace-only name from the options falls back to
            // DefaultTerminalName.
            if (_terminalName == null || _terminalName.Trim().Length == 0)
            {
                _terminalName = DefaultTerminalName;
            }

            // create a socket
            if (factory == null)
                factory = new Proxy();

            // The socket takes the owning Telnet object's timeout.
            _socket = factory.CreateSocket();
            _socket.Timeout = telnet.Timeout;

            // log
            Log(LogLevel.Info, "Connecting to {0}:{1} using {2} {3}.", telnet.HostName, telnet.Port, "Telnet", Common.GetAssemblyVersion(GetType()));

            // Socket errors are logged and rethrown wrapped in TelnetException; any other
            // exception is logged and rethrown unchanged.
            try
            {
                _socket.Connect(telnet.HostName, telnet.Port);
                // For a ProxySocket, OutOfBandInline makes urgent TCP data arrive in the normal
                // stream, so Receive sees it in order with the other bytes.
                ProxySocket proxySocket = _socket as ProxySocket;
                if (proxySocket != null)
                {
                    proxySocket.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1);
                }
            }
            catch (SocketException x)
            {
                throw ProcessException(x);
            }
            catch (Exception x)
            {
                ProcessException(x);
                throw;
            }

            // Without local echo the client asks the server to echo by sending IAC DO ECHO; in
            // 5250 mode no request is sent here.
            if (_localEcho == false)
            {
                TelnetOption option = GetOptionField(OPTION_ECHO).RemoteOption;

                if (_terminalOptions == null || _terminalOptions.Is5250Enabled == false)
                    RequestOption(option);
            }
        }


        // -- LOGGING --

        private Exception ProcessException(SocketException x)
        {
            // Logs the original exception first, then wraps it with a readable socket message; the
            // callers throw the returned exception.
            ProcessException((Exception) x);
            return new TelnetException(NetworkUtil.GetSocketExceptionMessage(x), x);
        }


        private void ProcessException(Exception x)
        {
            if (_owner.LogWriter != null)
            {
                Log(LogLevel.Error, x.ToString());
            }
        }


        /// <summary>
        /// Logs a byte range, used at Verbose level for raw traffic; the level is checked before
        /// any work is done.
        /// </summary>
        internal void Log(LogLevel level, string message, byte[] buffer, int offset, int count)
        {
            ILogWriter w = _owner.LogWriter;
            if (w != null && w.Level <= level)
            {
                w.Write(level, typeof(Telnet), _id, Telnet.Info, message, buffer, offset, count);
            }
        }


        /// <summary>
        /// string.Format runs only when arguments are given, so a message without arguments is
        /// logged verbatim even if it contains braces.
        /// </summary>
        internal void Log(LogLevel level, string format, params object[] args)
        {
            ILogWriter w = _owner.LogWriter;
            if (w != null && w.Level <= level)
            {
                string msg;

                if (args == null || args.Length == 0)
                    msg = format;
                else
                    msg = string.Format(format, args);

                w.Write(level, typeof(Telnet), _id, Telnet.Info, msg);
            }
        }


        // -- READ NETWORK DATA --

        private bool IsData(byte[] buffer, int idx, int bufferEnd)
        {
            // Predicts, without consuming anything, whether the bytes at idx produce data for the
            // caller: a plain byte in Data state, or IAC IAC (a literal 255), or IAC EC (DEL). Any
            // other command, a command cut off at the buffer end, or a parser already inside a
            // negotiation gives false. Example: FF F7 in Data state gives true, and FF FB gives
            // false.
            if (_processingTelnetCommand == TelnetCommandProcess.Data)
            {
                if (buffer[idx] != TC_IAC)
                    return true;
            }

            // Works on a local copy, so this lookahead never changes _processingTelnetCommand.
            TelnetCommandProcess state = _processingTelnetCommand;
            for (; idx < bufferEnd; idx++)
            {
                switch (state)
                {
                    // Reached only when the byte is IAC, because a plain byte returned true above.
                    case TelnetCommandProcess.Data:
                        state = TelnetCommandProcess.IacRead;
                        break;

                    case TelnetCommandProcess.IacRead:
                        byte command = buffer[idx];
                        // an escaped IAC or Erase Character produces data for the caller
                        if (command == TC_EC || command == TC_IAC)
                            return true;
                        else
                            return false;

                    default:
                        return false;
                }
            }
            return false;
        }


        // -- IChannel on Telnet --

        /// <summary>
        /// Gets flags of this channel.
        /// </summary>
        public override ShellChannelOptions Options
        {
            get { return _flags; }
        }


        /// <summary>
        /// Returns the number of bytes available for reading.
        /// </summary>
        public override int Available
        {
            // Reports 1 or 0 rather than a byte count: 1 when a 100 µs Poll finds terminal data.
            // That Poll may read from the socket and consume pending Telnet commands.
            get
            {
                if (Poll(100) == PollResult.DataIsAvailable)
                    return 1;
                else
                    return 0;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the channel is connected.
        /// </summary>
        public override bool Connected
        {
            // Bytes still buffered count as connected even after the socket has closed, so a
            // caller can still drain them.
            get
            {
                // if there is any partly received data, we are connected
                if (_start < _end)
                    return true;

                // Copied to a local so the null check and the Connected read use the same
                // reference even if Close runs in between.
                ISocket socket = _socket;
                return socket != null && socket.Connected;
            }
        }

        public override int TerminalWidth
        {
            get { return _width; }
        }

        public override int TerminalHeight
        {
            get { return _height; }
        }


        /// <summary>
        /// Unlike Connected, this ignores buffered data and looks only at the socket.
        /// </summary>
        public override ShellChannelState GetConnectionState()
        {
            ISocket socket = _socket;
            if (socket == null || !socket.Connected)
                return ShellChannelState.Closed;
            return ShellChannelState.Open;
        }


        // -- METHODS --

        /// <summary>
        /// Waits until either data is available, the microseconds have elapsed
        /// or the channel gets closed.
        /// </summary>
        /// <param name="microSeconds">Time to wait in microseconds.</param>
        /// <returns>The result of the operation.</returns>
        public override PollResult Poll(int microSeconds)
        {
            // Loops until terminal data sits at _start. It refills _buffer from the socket when
            // empty, then consumes the Telnet commands in front of the data. Returns
            // DataIsAvailable, Timeout when the socket has nothing within the remaining time, or
            // Shutdown when the socket is closed or a read returns 0 bytes. The start time is in
            // milliseconds.
            int tickCount = Environment.TickCount;
            int microSecondsToUse = microSeconds;
            // Set once a socket read has happened; after the deadline it makes Poll return Timeout
            // instead of trying once more.
            bool receivedSomething = false;

            while (true)
            {
                // The socket is read only when every buffered byte has been consumed.
                if (_start == _end)
                {
                    try
                    {
                        ISocket socket = _socket;
                        if (socket == null)
                            return PollResult.Shutdown;

                        // poll the socket
                        if (!socket.Poll(microSecondsToUse, SocketSelectMode.SelectRead))
                            return PollResult.Timeout;

                        receivedSomething = true;

                        // receive the data to the socket
                        _start = 0;
                        // Reads up to 16384 bytes; the new window is [0, _end).
                        _end = ReceiveInner(_buffer, 0, _buffer.Length);
                        if (_end == 0)
                            return PollResult.Shutdown;
                    }
                    catch (SocketException x)
                    {
                        throw ProcessException(x);
                    }
                    catch (Exception x)
                    {
                        ProcessException(x);
                        throw;
                    }
                }

                // A single placeholder variable, passed by ref for both the offset and count
                // parameters, since Poll copies no data to a caller buffer.
                int offset = 0;

                while (_start < _end)
                {
                    // Stops as soon as the next byte is data, which stays buffered for Receive.
                    if (IsData(_buffer, _start, _end))
                        return PollResult.DataIsAvailable;

                    // In 5250 mode the interpreter returns true when it has queued replies in
                    // OptionNegotiationBuffer, and those replies are flushed here.
                    if (_terminalOptions.Is5250Enabled)
                    {
                        // process IAC stuff
                        if (InterpretAsCommand(_buffer, ref _start, _end, null, ref offset, ref offset))
                        {

                            // stream_tn_suboption leaves iSendIndex one past its last byte, while
                            // the other 5250 writers leave it on the last byte; b5250Emul marks
                            // the former case. Example: after IAC DO x at indices 0..2, iSendIndex
                            // is 2 and ++iSendIndex sends 3 bytes.
                            if (b5250Emul)
                                iSendIndex--;

                            // Sends indices 0..iSendIndex, then resets the queue state so the next
                            // command starts a fresh buffer.
                            SendInner(OptionNegotiationBuffer, 0, ++iSendIndex, 0);
                            iSendIndex = 0;

                            bSendData = false;
                            b5250Emul = false;
                        }
                    }
                    else
                        InterpretAsCommandForVT(_buffer, ref _start, _end, null, ref offset, ref offset);
                }

                // TickCount is in milliseconds, so multiplying by 1000 gives microseconds.
                // Example: Poll(100000) with 30 ms elapsed leaves 70000 µs for the next socket
                // poll.
                int elapsed = (Environment.TickCount - tickCount)*1000;
                if (elapsed < microSeconds)
                {
                    microSecondsToUse = microSeconds - elapsed;
                }
                else
                {
                    // Past the deadline: if a read already happened, report Timeout; otherwise
                    // poll the socket once more with 1 µs.
                    if (receivedSomething)
                        return PollResult.Timeout;
                    microSecondsToUse = 1;
                }

            }
        }


        /// <summary>
        /// Sends data to the channel.
        /// </summary>
        /// <param name="buffer">Data.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin sending.</param>
        /// <param name="count">The number of bytes to send.</param>
        /// <returns>The number of bytes actually sent to the channel.</returns>
        public override int Send(byte[] buffer, int offset, int count)
        {
            // Validates the arguments the same way as Receive; a zero count returns without
            // touching the socket. The bytes are sent as given, and bytes equal to IAC are not
            // doubled here.
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count");
            if (offset < 0)
                throw new ArgumentOutOfRangeException("offset");
            if (offset + count > buffer.Length)
                throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

            if (count == 0)
                return 0;


            return SendInner(buffer, offset, count, SocketFlags.None);
        }


        private int SendInner(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            // Shared send path for user data and negotiation replies; it returns the count that
            // socket.Send reports and logs it. A closed channel raises ObjectDisposedException.
            ISocket socket = _socket;
            if (socket == null)
                throw new ObjectDisposedException("Telnet channel has been already closed.");

            try
            {
                // send the data to the socket
                int sent = socket.Send(buffer, offset, count, socketFlags);

                // log
                Log(LogLevel.Debug, "Sent {0} byte(s) of data.", sent);
                Log(LogLevel.Verbose, "Sent data: ", buffer, offset, sent);
                return sent;
            }
            catch (SocketException x)
            {
                throw ProcessException(x);
            }
            catch (Exception x)
            {
                ProcessException(x);
                throw;
            }
        }


        /// <summary>
        /// Receives data from the channel.
        /// </summary>
        /// <param name="buffer">Array of bytes to store the received data.</param>
        /// <param name="offset">The location in buffer to store the received data.</param>
        /// <param name="count">The number of bytes to receive.</param>
        /// <returns>The number of bytes actually read from the channel.</returns>
        public override int Receive(byte[] buffer, int offset, int count)
        {
            // Blocks until terminal data is available, then copies data bytes into buffer,
            // stopping before each IAC so the interpreter can consume the command; the interpreter
            // itself writes literal 255 and erase-character bytes. Returns the number of bytes
            // produced, or 0 on shutdown.
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count");
            if (offset < 0)
                throw new ArgumentOutOfRangeException("offset");
            if (offset + count > buffer.Length)
                throw new ArgumentException("The sum of offset and count is larger than the buffer length.");
            if (count == 0)
                return 0;

            // -- buffered receive over network --
            if (_start == _end)
            {
                // Poll(60000000) waits up to 60 s per round; Timeout just repeats the loop, so
                // this waits until data arrives or the connection shuts down.
                bool polling = true;
                while (polling)
                {
                    switch (Poll(60000000))
                    {
                    case PollResult.DataIsAvailable:
                        polling = false;
                        break;
                    case PollResult.Shutdown:
                        return 0;
                    }
                }
            }

            int receiveCount = 0;

            while (receiveCount < count)
            {
                // Finishes a command left incomplete by an earlier call before any data is copied.
                if (_processingTelnetCommand != TelnetCommandProcess.Data)
                {
                    if (_terminalOptions.Is5250Enabled)
                    {
                        // there are several IAC bytes not processed yet
                        if (InterpretAsCommand(_buffer, ref _start, _end, buffer, ref offset, ref receiveCount))
                        {
                            if (b5250Emul)
                                iSendIndex--;

                            SendInner(OptionNegotiationBuffer, 0, ++iSendIndex, 0);
                            iSendIndex = 0;

                            bSendData = false;
                            b5250Emul = false;
                        }
                    }
                    else
                        InterpretAsCommandForVT(_buffer, ref _start, _end, buffer, ref offset, ref receiveCount);
                }

                // Data may be copied only up to the next IAC. Example: _start 0, _end 10, an IAC
                // at 4 and count 100 copy 4 bytes and leave the IAC for the interpreter; with no
                // IAC, dataLimit is -1 and up to the whole window is copied.
                int dataLimit = Array.IndexOf(
                    _buffer,
                    TC_IAC,
                    _start,
                    _end - _start
                    );

                int remainingBytes;

                if (dataLimit > _start)
                    remainingBytes = Math.Min(dataLimit - _start, count - receiveCount);
                else if (dataLimit == _start)
                    remainingBytes = 0;
                else
                    remainingBytes = Math.Min(_end - _start, count - receiveCount);

                // process data
                if (remainingBytes > 0)
                {
                    // Copies the plain data run and advances _start, offset and receiveCount
                    // together.
                    Array.Copy(_buffer, _start, buffer, offset, remainingBytes);

                    _start += remainingBytes;
                    offset += remainingBytes;
                    receiveCount += remainingBytes;
                }

                // process IAC stuff
                if (receiveCount < count)
                {
                    // Commands are interpreted only while the caller still has room, because IAC
                    // IAC and IAC EC write a byte into buffer.
                    if (_terminalOptions.Is5250Enabled)
                    {
                        // process IAC stuff
                        if (InterpretAsCommand(_buffer, ref _start, _end, buffer, ref offset, ref receiveCount))
                        {
                            if (b5250Emul)
                                iSendIndex--;

                            SendInner(OptionNegotiationBuffer, 0, ++iSendIndex, 0);
                            iSendIndex = 0;

                            bSendData = false;
                            b5250Emul = false;
                        }
                    }
                    else
                        InterpretAsCommandForVT(_buffer, ref _start, _end, buffer, ref offset, ref receiveCount);
                }

                // Once the buffer is drained, waits 100 µs for more and returns what was collected
                // if nothing arrives.
                if (_start == _end)
                {
                    if (Poll(100) != PollResult.DataIsAvailable)
                        return receiveCount;
                }
            }

            return receiveCount;
        }


        private int ReceiveInner(byte[] buffer, int offset, int count)
        {
            // Raw socket read with logging; a result of 0 means the peer closed, which Poll turns
            // into Shutdown.
            ISocket socket = _socket;
            if (socket == null)
                throw new ObjectDisposedException("Telnet channel has been already closed.");

            try
            {
                // receive the data from the socket
                int received = socket.Receive(buffer, offset, count, SocketFlags.None);

                // log
                Log(LogLevel.Debug, "Received {0} byte(s) of data.", received);
                Log(LogLevel.Verbose, "Received data: ", buffer, offset, received);
                return received;
            }
            catch (SocketException x)
            {
                throw ProcessException(x);
            }
            catch (Exception x)
            {
                ProcessException(x);
                throw;
            }
        }


        /// <summary>
        /// Sets the size of terminal window.
        /// </summary>
        /// <param name="width">Width of terminal window.</param>
        /// <param name="height">Height of terminal window.</param>
        public override void SetTerminalSize(int width, int height)
        {

            // Stores the size, then either sends the size at once when our NAWS side is
            // Acknowledged or first offers NAWS with IAC WILL NAWS. The payload that
            // CopyWindowSize builds comes from _terminalOptions.Columns and Rows, not from these
            // arguments.
            _width = width;
            _height = height;


            // log
            Log(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);

            // Our side of NAWS, since it is the client that reports its window size.
            TelnetOption option = GetOptionField(OPTION_NAWS).LocalOption;

            if (option.State == TelnetOptionState.Acknowledged)
            {
                SendSubnegotiation(option);
            }
            else
            {
                RequestOption(option);
            }
        }


        public override void SendBreak(int breakLength)
        {
            // log
            Log(LogLevel.Debug, "Send BREAK.");

            // Without terminal options the Telnet break command IAC BRK is sent.
            if (_terminalOptions == null)
            {
                SendInner(BREAK_COMMAND, 0, BREAK_COMMAND.Length, SocketFlags.None);
            }
            else
            {
                // The other sequences each send the bytes held in the matching field; values not
                // listed fall to the default and send IAC BRK.
                switch (_terminalOptions.BreakSequence)
                {
                    case Rebex.TerminalEmulation.BreakSequence.BreakCommand:
                    case Rebex.TerminalEmulation.BreakSequence.NVTBreak:
                    default:
                        SendInner(BREAK_COMMAND, 0, BREAK_COMMAND.Length, SocketFlags.None);
                        break;

                    case Rebex.TerminalEmulation.BreakSequence.VTStop:
                        SendInner(BREAK_CODE, 0, BREAK_CODE.Length, SocketFlags.None);
                        break;

                    case Rebex.TerminalEmulation.BreakSequence.HPStop:
                        SendInner(BREAK_CTRLC, 0, BREAK_CTRLC.Length, SocketFlags.None);
                        break;

                    case Rebex.TerminalEmulation.BreakSequence.HadStop:
                        SendInner(BREAK_CTRLX, 0, BREAK_CTRLX.Length, SocketFlags.None);
                        break;

                    case Rebex.TerminalEmulation.BreakSequence.AnsiStop:
                        SendInner(BREAK_CTRLZ, 0, BREAK_CTRLZ.Length, SocketFlags.None);
                        break;
                }
            }
        }


        /// <summary>
        /// Fixed byte sequences for SendBreak; BREAK_COMMAND equals TC_IAC followed by TC_BRK.
        /// </summary>
        private static readonly byte[] BREAK_CODE = { 0x81 };
        private static readonly byte[] BREAK_COMMAND = { 0xFF, 0xF3 };
        private static readonly byte[] BREAK_CTRLC = { 0x03 };
        private static readonly byte[] BREAK_CTRLX = { 0x18 };
        private static readonly byte[] BREAK_CTRLZ = { 0x1A };

        /// <summary>
        /// Closes the channel.
        /// </summary>
        public override void Close()
        {
            // The field is cleared before the socket is closed so later calls see null; a second
            // Close does nothing.
            ISocket socket = _socket;
            if (socket != null)
            {
                _socket = null;
                socket.Close();
            }
        }


        /// <summary>
        /// int copies of the option and subnegotiation constants, cast to char when Negotiate5250
        /// builds its payloads.
        /// </summary>
        private int IAC_TERMINAL_TYPE = OPTION_TERM_TYPE;
        private int IAC_NEW_ENVIRON = OPTION_NEW_ENVIRON;
        private int IAC_SB_IS = TC_SUBNEGOTIATION_IS;
        private int IAC_USERVAR = 3;
        private int IAC_SB_VALUE = 1;
        private int IAC_SB_SEND = TC_SUBNEGOTIATION_SEND;
        private int IAC_SE = TC_SE;

        /// <summary>
        /// 5250 reply-queue state: b5250Emul marks that stream_tn_suboption wrote last, bSendData
        /// tells callers the queue holds replies to flush, and iSendIndex is the write position in
        /// OptionNegotiationBuffer.
        /// </summary>
        private bool b5250Emul;
        private bool bSendData;
        private int iSendIndex;

        /// <summary>
        /// Answers a completed 5250-mode subnegotiation. sb holds the option code followed by the
        /// payload, and Len is their count. A TERMINAL-TYPE SEND (Len 2) queues a terminal type IS
        /// reply, and a NEW-ENVIRON SEND queues an environment IS reply. Replies are appended to
        /// OptionNegotiationBuffer through stream_tn_suboption, and the caller sends them.
        /// </summary>
        public void Negotiate5250(char[] sb, int Len)
        {

            #region 5250 types
            // Switches the caller's flush to stream_tn_suboption's one-past-the-end index
            // convention.
            b5250Emul = true;
            // Terminal type IS payloads; IsColor5250Enabled chooses the colour variant.
            char[] SB_5292_2_term = {
											   (char)IAC_TERMINAL_TYPE, (char)IAC_SB_IS,
											   'I',  'B', 'M', '-', '5', '2', '9', '1', '-', '1'
										   };

            char[] SB_5292_2_color_term = {
												  (char)IAC_TERMINAL_TYPE, (char)IAC_SB_IS,
												  'I',  'B', 'M', '-', '5', '2', '9', '2', '-', '2'
											  };
            // Pieces of the NEW-ENVIRON IS payload: the IS header, then USERVAR name and VALUE
            // pairs. The device name value comes from DeviceNameIn5250, and the other values are
            // fixed.
            char[] SB_TE_EnvDef_IS =
								 {
									 (char)IAC_NEW_ENVIRON, (char)IAC_SB_IS
								 };
            char[] SB_TE_EnvDef_DEVNAME =
								 {
									 (char)IAC_USERVAR, 'D', 'E', 'V', 'N', 'A', 'M', 'E', (char)IAC_SB_VALUE
								 };

            char[] SB_TE_EnvDef_KBDTYPE =
								 {
									 (char)IAC_USERVAR, 'K', 'B', 'D', 'T', 'Y', 'P', 'E', (char)IAC_SB_VALUE, 'U', 'S', 'B'
								 };
            char[] SB_TE_EnvDef_CODEPAGE =
								 {
									 (char)IAC_USERVAR, 'C', 'O', 'D', 'E', 'P', 'A', 'G', 'E', (char)IAC_SB_VALUE, '0', '3', '7'
								 };
            char[] SB_TE_EnvDef_CHARSET =
								 {
									 (char)IAC_USERVAR, 'C', 'H', 'A', 'R', 'S', 'E', 'T', (char)IAC_SB_VALUE, '6', '9', '7'
								 };
            #endregion
            int Index;
            char[] subnegotiation_string = new char[100];
            char[] devname;

            // Device name has to be input otherwise connection will not work properly
            devname = _terminalOptions.DeviceNameIn5250.ToCharArray();

            // Read position in sb. When Len is 2, the terminal type test advances it past the
            // bytes it examined, so the NEW-ENVIRON test reads the bytes that follow; otherwise
            // that test starts at sb[0].
            int input_n = 0;

            if (Len == 2)
            {
                if (sb[input_n++] == IAC_TERMINAL_TYPE)
                    if (sb[input_n++] == IAC_SB_SEND)
                    {
                        if (_terminalOptions.IsColor5250Enabled)
                            stream_tn_suboption(SB_5292_2_color_term, SB_5292_2_color_term.Length);
                        else
                            stream_tn_suboption(SB_5292_2_term, SB_5292_2_term.Length);
                    }
            }

            // Builds IS, DEVNAME, the device name, KBDTYPE, CODEPAGE and CHARSET in that order
            // into subnegotiation_string; Index tracks the filled length, which is what
            // stream_tn_suboption receives.
            if (sb[input_n++] == IAC_NEW_ENVIRON)
                if (sb[input_n++] == IAC_SB_SEND)
                {
                    int length;
                    Index = length = SB_TE_EnvDef_IS.Length;
                    Array.Copy(SB_TE_EnvDef_IS, subnegotiation_string, length);

                    length = SB_TE_EnvDef_DEVNAME.Length;
                    Array.Copy(SB_TE_EnvDef_DEVNAME, 0, subnegotiation_string, Index, length);
                    Index += length;

                    length = devname.Length;
                    Array.Copy(devname, 0, subnegotiation_string, Index, length);
                    Index += length;

                    length = SB_TE_EnvDef_KBDTYPE.Length;
                    Array.Copy(SB_TE_EnvDef_KBDTYPE, 0, subnegotiation_string, Index, length);
                    Index += length;

                    length = SB_TE_EnvDef_CODEPAGE.Length;
                    Array.Copy(SB_TE_EnvDef_CODEPAGE, 0, subnegotiation_string, Index, length);
                    Index += length;

                    length = SB_TE_EnvDef_CHARSET.Length;
                    Array.Copy(SB_TE_EnvDef_CHARSET, 0, subnegotiation_string, Index, length);
                    Index += length;
                    stream_tn_suboption(subnegotiation_string, Index);
                }
        }

        /// <summary>
        /// Appends IAC SB, the payload and IAC SE to OptionNegotiationBuffer starting at
        /// iSendIndex, doubling any payload byte equal to IAC; each char is narrowed to a byte. It
        /// uses post-increment, leaving iSendIndex one past the last byte. Example: a 3-byte
        /// payload from index 0 fills indices 0..6 and leaves iSendIndex at 7.
        /// </summary>
        private void stream_tn_suboption(char[] sb, int length)
        {
            int iIndex = 0;

            // telnet command prefix
            OptionNegotiationBuffer[iSendIndex++] = TC_IAC;
            OptionNegotiationBuffer[iSendIndex++] = TC_SB;

            // The count is checked only after a byte is written, so length must be at least 1.
            bool bLoop = true;
            while (bLoop)
            {
                if (sb[iIndex] == TC_IAC)
                    OptionNegotiationBuffer[iSendIndex++] = TC_IAC;
                OptionNegotiationBuffer[iSendIndex++] = (byte)sb[iIndex];
                ++iIndex;
                --length;
                if (length == 0)
                    bLoop = false;
            }

            // telnet command postfix
            OptionNegotiationBuffer[iSendIndex++] = TC_IAC;
            OptionNegotiationBuffer[iSendIndex++] = TC_SE;
        }


        /// <summary>
        /// 5250-mode command interpreter. Unlike the VT one, it keeps consuming commands until it
        /// meets a plain data byte, which it puts back with idx--, or reaches the buffer end.
        /// Negotiation answers are queued, not sent, and the returned bSendData tells the caller to
        /// flush OptionNegotiationBuffer. IAC IAC and IAC EC write one byte to target and return.
        /// </summary>
        public bool InterpretAsCommand(byte[] buffer, ref int idx, int bufferEnd, byte[] target, ref int offset, ref int count)
        {
            // if 255 byte is received from the network, what's it command value
            byte lastRecvedData = TC_IAC;
            TelnetOptionField lastNegotiatedOption = null;

            // recvStr for TELNET_ENVIRON_IS command
            char[] recvStr = new char[41];
            byte[] recvByte = new byte[41];
            int recvStrIdx = 0;
            int recvByteIdx = 0;

            while(idx < bufferEnd)
            {
                byte telnetCommand  = buffer[idx++];
                switch (_processingTelnetCommand)
                {
                    case TelnetCommandProcess.Data:
                        // A plain byte ends command processing, and idx-- leaves it for the
                        // caller's data copy.
                        if (telnetCommand != TC_IAC)
                        {
                            // ordinary data follows; leave it for the caller
                            idx--;
                            return bSendData;
                        }
                        _processingTelnetCommand = TelnetCommandProcess.IacRead;
                        break;

                    case TelnetCommandProcess.IacRead:
                        // read telnet flags
                        switch (telnetCommand)
                        {
                            // IAC IAC is a literal 255 in the data stream.
                            case TC_IAC:
                                target[offset++] = telnetCommand;
                                ++count;
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                return bSendData;

                            // The erase character becomes DEL in the caller's data.
                            case TC_EC:
                                target[offset++] = CH_DEL;
                                ++count;
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                return bSendData;

                            case TC_SB:
                                _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiation;
                                break;

                            case TC_WILL:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationWill;
                                break;

                            case TC_DO:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationDo;
                                break;

                            case TC_WONT:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationWont;
                                break;

                            case TC_DONT:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationDont;
                                break;

                            // Other commands, such as NOP, GA or BRK, are consumed without any
                            // action.
                            default:
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                // not now recognized Telnet command
                                return bSendData;
                        }
                        break;

                    // WILL x means the peer offers to perform x: BINARY, SGA and EOR are accepted,
                    // ECHO depends on local echo, and anything else is refused. Replies go to the
                    // queue, and bSendData asks for a flush.
                    case TelnetCommandProcess.OptionNegotiationWill:
                        TelnetOption remoteOption = GetOptionField(telnetCommand).RemoteOption;

                        switch (telnetCommand)
                        {
                            case OPTION_BINARY:
                            case OPTION_SGA:
                                AcceptOptionRequest(remoteOption);
                                bSendData = true;
                                break;
                            case OPTION_ECHO:
                                // if local echo is enabled, we sholudnt do its
                                // it would be double
                                if (_localEcho)
                                {
                                    RefuseOptionRequest(remoteOption);
                                    bSendData = true;
                                }
                                else
                                {
                                    AcceptOptionRequest(remoteOption);
                                    bSendData = true;
                                }
                                break;
                            case OPTION_EOR:
                                AcceptOptionRequest(remoteOption);
                                bSendData = true;
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;

                            default:
                                RefuseOptionRequest(remoteOption);
                                bSendData = true;
                                break;
                        }
                        _processingTelnetCommand = TelnetCommandProcess.Data;
                        break;

                    // DO x means the peer asks us to perform x: BINARY, SGA, TERM-TYPE,
                    // TERM-SPEED, NEW-ENVIRON and EOR are accepted, while NAWS and unknown options
                    // are refused.
                    case TelnetCommandProcess.OptionNegotiationDo:
                        TelnetOption localOption = GetOptionField(telnetCommand).LocalOption;

                        switch (telnetCommand)
                        {
                            case OPTION_BINARY:
                            case OPTION_SGA:
                            case OPTION_TERM_TYPE:
                            case OPTION_TERM_SPEED:
                                AcceptOptionRequest(localOption);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;
                            case OPTION_NEW_ENVIRON:
                                AcceptOptionRequest(localOption);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;
                            case OPTION_NAWS:
                                bSendData = true;
                                RefuseOptionRequest(localOption);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;
                            case OPTION_EOR:
                                AcceptOptionRequest(localOption);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;

                            default:
                                bSendData = true;
                                RefuseOptionRequest(localOption);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;
                        }
                        break;

                    // WONT and DONT need no reply; the option side is only marked Refused. WONT
                    // concerns the peer's side, and DONT concerns ours.
                    case TelnetCommandProcess.OptionNegotiationWont:
                    case TelnetCommandProcess.OptionNegotiationDont:
                        TelnetOption option;
                        if (_processingTelnetCommand == TelnetCommandProcess.OptionNegotiationWont)
                            option = GetOptionField(telnetCommand).RemoteOption;
                        else
                            option = GetOptionField(telnetCommand).LocalOption;

                        option.State = TelnetOptionState.Refused;
                        Log(LogLevel.Debug, "Received {0} option refuse for: {1}.", option.HostOption.RefuseCommandName, option.Name);

                        _processingTelnetCommand = TelnetCommandProcess.Data;
                        return bSendData;

                    // The first byte after IAC SB names the option; it is also stored as the first
                    // byte passed to Negotiate5250.
                    case TelnetCommandProcess.OptionSubnegotiation:
                        lastNegotiatedOption = GetOptionField(telnetCommand);

                        _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiationData;

                        if (recvStrIdx < recvStr.Length)
                            recvStr[recvStrIdx++] = (char)telnetCommand;
                        if (recvByteIdx < recvByte.Length)
                            recvByte[recvByteIdx++] = telnetCommand;
                        break;

                    // Payload bytes are collected until an IAC, whose meaning depends on the byte
                    // after it.
                    case TelnetCommandProcess.OptionSubnegotiationData:
                        if (telnetCommand == TC_IAC)
                            _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiationIacRead;
                        else
                        {
                            if (recvStrIdx < recvStr.Length)
                                recvStr[recvStrIdx++] = (char)telnetCommand;
                            if (recvByteIdx < recvByte.Length)
                                recvByte[recvByteIdx++] = telnetCommand;
                        }
                        break;

                    case TelnetCommandProcess.OptionSubnegotiationIacRead:
                        switch (telnetCommand)
                        {
                            // IAC SE ends the subnegotiation; the collected bytes go to
                            // Negotiate5250, which may queue replies.
                            case TC_SE:
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                bSendData = true;

                                Negotiate5250(recvStr, recvStrIdx);
                                recvStrIdx = 0;
                                recvByteIdx = 0;
                                break;

                            // IAC IAC inside a subnegotiation returns to collecting the payload;
                            // the doubled byte is not itself stored.
                            case TC_IAC:
                                _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiationData;
                                break;

                            // Any other byte after IAC abandons the subnegotiation and returns to
                            // data.
                            default:
                                Log(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", telnetCommand);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;
                        }
                        break;

                    default:
                        throw new InvalidOperationException();
                }

                if (_processingTelnetCommand == TelnetCommandProcess.Data)
                {
                    if (lastRecvedData == TC_SUBNEGOTIATION_SEND)
                    {
                        if (lastNegotiatedOption != null)
                        {
                            bSendData = true;
                            SendSubnegotiation(lastNegotiatedOption.LocalOption);
                        }
                    }
                }
            }
            // if I arrived here then I've processed all received bytes until end of buffer
            return bSendData;
        }


        /// <summary>
        /// VT-mode command interpreter. It is called with idx at an IAC or with a command already
        /// in progress, consumes at most one complete command, and returns as soon as the parser is
        /// back in Data state, so callers loop. Replies are sent immediately. For IAC IAC and IAC
        /// EC it writes one byte to target at offset and increments count.
        /// </summary>
        public void InterpretAsCommandForVT(byte[] buffer, ref int idx, int bufferEnd, byte[] target, ref int offset, ref int count)
        {

            // Records whether the current subnegotiation payload began with SEND or IS; only the
            // first such byte counts. If SEND was seen, IAC SE is answered with our own
            // subnegotiation for that option.
            byte lastRecvedData = TC_IAC;
            TelnetOptionField lastNegotiatedOption = null;

            while (idx < bufferEnd)
            {
                byte telnetCommand = buffer[idx++];

                switch (_processingTelnetCommand)
                {
                    // Callers enter here only at an IAC, so the byte is not checked.
                    case TelnetCommandProcess.Data:
                        _processingTelnetCommand = TelnetCommandProcess.IacRead;
                        break;

                    case TelnetCommandProcess.IacRead:
                        // read telnet flags
                        switch (telnetCommand)
                        {
                            case TC_IAC:
                                target[offset++] = telnetCommand;
                                ++count;

                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                return;

                            case TC_EC:
                                target[offset++] = CH_DEL;
                                ++count;

                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                return;

                            case TC_SB:
                                _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiation;
                                break;

                            case TC_WILL:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationWill;
                                break;

                            case TC_DO:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationDo;
                                break;

                            case TC_WONT:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationWont;
                                break;

                            case TC_DONT:
                                _processingTelnetCommand = TelnetCommandProcess.OptionNegotiationDont;
                                break;

                            default:
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                               return;
                        }
                        break;

                    // WILL x: accept BINARY and SGA, accept ECHO only when there is no local echo,
                    // and refuse anything else.
                    case TelnetCommandProcess.OptionNegotiationWill:
                        TelnetOption remoteOption = GetOptionField(telnetCommand).RemoteOption;

                        switch (telnetCommand)
                        {
                            case OPTION_BINARY:
                            case OPTION_SGA:
                                AcceptOptionRequest(remoteOption);
                                break;

                            case OPTION_ECHO:
                                // if local echo is enabled, we sholudnt do its
                                // it would be double
                                if (_localEcho)
                                {
                                    RefuseOptionRequest(remoteOption);
                                }
                                else
                                {
                                    AcceptOptionRequest(remoteOption);
                                }
                                break;

                            default:
                                RefuseOptionRequest(remoteOption);
                                break;
                        }
                        _processingTelnetCommand = TelnetCommandProcess.Data;
                        return;

                    // DO x: accept BINARY, SGA, TERM-TYPE and TERM-SPEED; accept NAWS and send the
                    // window size at once; refuse anything else, including NEW-ENVIRON.
                    case TelnetCommandProcess.OptionNegotiationDo:
                        TelnetOption localOption = GetOptionField(telnetCommand).LocalOption;

                        switch (telnetCommand)
                        {
                            case OPTION_BINARY:
                            case OPTION_SGA:
                            case OPTION_TERM_TYPE:
                            case OPTION_TERM_SPEED:
                                AcceptOptionRequest(localOption);
                                break;

                            case OPTION_NAWS:
                                AcceptOptionRequest(localOption);
                                SendSubnegotiation(localOption);
                                break;

                            default:
                                RefuseOptionRequest(localOption);
                                break;
                        }
                        _processingTelnetCommand = TelnetCommandProcess.Data;
                        return;

                    case TelnetCommandProcess.OptionNegotiationWont:
                    case TelnetCommandProcess.OptionNegotiationDont:
                        TelnetOption option;
                        if (_processingTelnetCommand == TelnetCommandProcess.OptionNegotiationWont)
                            option = GetOptionField(telnetCommand).RemoteOption;
                        else
                            option = GetOptionField(telnetCommand).LocalOption;

                        // No reply is sent; marking the side Refused lets a later RequestOption
                        // ask again.
                        option.State = TelnetOptionState.Refused;
                        Log(LogLevel.Debug, "Received {0} option refuse for: {1}.", option.HostOption.RefuseCommandName, option.Name);

                        _processingTelnetCommand = TelnetCommandProcess.Data;
                        return;

                    // Remembers the option so the SEND reply after IAC SE targets it. Because
                    // lastNegotiatedOption and lastRecvedData are locals, a reply is made only
                    // when the option byte and the closing IAC SE are processed in the same call.
                    case TelnetCommandProcess.OptionSubnegotiation:
                        lastNegotiatedOption = GetOptionField(telnetCommand);

                        _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiationData;
                        break;

                    // Only the SEND and IS markers matter here; other payload bytes are skipped.
                    case TelnetCommandProcess.OptionSubnegotiationData:
                        if (telnetCommand == TC_SUBNEGOTIATION_SEND)
                        {
                            if (lastRecvedData == TC_IAC)
                                lastRecvedData = telnetCommand;
                        }
                        else if (telnetCommand == TC_SUBNEGOTIATION_IS)
                        {
                            if (lastRecvedData == TC_IAC)
                                lastRecvedData = telnetCommand;
                        }
                        else if (telnetCommand == TC_IAC)
                            _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiationIacRead;
                        break;

                    case TelnetCommandProcess.OptionSubnegotiationIacRead:
                        switch (telnetCommand)
                        {
                            case TC_SE:
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;

                            case TC_IAC:
                                _processingTelnetCommand = TelnetCommandProcess.OptionSubnegotiationData;
                                break;

                            default:
                                Log(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", telnetCommand);
                                _processingTelnetCommand = TelnetCommandProcess.Data;
                                break;
                        }
                        break;

                    default:
                        throw new InvalidOperationException();
                }

                // The command is complete. A SEND request is answered first, then the method
                // returns so the caller can check for data before the next command. Example: IAC
                // SB TERM-TYPE SEND IAC SE gets IAC SB TERM-TYPE IS followed by the name and IAC
                // SE.
                if (_processingTelnetCommand == TelnetCommandProcess.Data)
                {
                    if (lastRecvedData == TC_SUBNEGOTIATION_SEND)
                    {
                        if (lastNegotiatedOption != null)
                        {
                            SendSubnegotiation(lastNegotiatedOption.LocalOption);
                        }
                    }
                    return;
                }
            }
        }



        /// <summary>
        /// Answers a WILL or DO. If we had requested the option (WaitingForReply), the message is
        /// the answer, so nothing is sent and the side is just marked Acknowledged; this keeps both
        /// ends from bouncing acceptances back and forth. Otherwise WILL (our side) or DO (peer's
        /// side) with the option code is sent, or queued in 5250 mode.
        /// </summary>
        private void AcceptOptionRequest(TelnetOption option)
        {
            switch (option.State)
            {
                case TelnetOptionState.Initial:
                case TelnetOptionState.Acknowledged:
                case TelnetOptionState.Refused:
                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        // Indices 1 and 2 follow the IAC kept at index 0, so 3 bytes form the
                        // reply. Example: accepting the peer's DO SGA sends IAC WILL SGA.
                        OptionNegotiationBuffer[1] = option.AcceptCommand;
                        OptionNegotiationBuffer[2] = option.Code;

                        Log(LogLevel.Debug, "Accepting {0} option request for: {1}.", option.HostOption.AcceptCommandName, option.Name);

                        SendInner(OptionNegotiationBuffer, 0, 3, SocketFlags.None);
                    }
                    else
                    {
                        // Appends after the last queued byte: the first reply reuses the IAC at
                        // index 0, and later ones add their own. Example: from index 0, a first
                        // reply fills indices 0..2, and the next writes IAC, command and code at
                        // 3..5.
                        if (iSendIndex > 0) OptionNegotiationBuffer[++iSendIndex] = TC_IAC;                     // IAC
                        OptionNegotiationBuffer[++iSendIndex] = option.AcceptCommand;                           // DO or WILL
                        OptionNegotiationBuffer[++iSendIndex] = option.Code;

                        bSendData = true;

                        Log(LogLevel.Debug, "Accepting {0} option request for: {1}.", option.HostOption.AcceptCommandName, option.Name);

                    }
                    break;

                case TelnetOptionState.WaitingForReply:
                    // The log names the command the peer sent, taken from the opposite side's
                    // accept name.
                    Log(LogLevel.Debug, "Received {0} option acknowledge for: {1}.", option.HostOption.AcceptCommandName, option.Name);

                    break;
            }

            option.State = TelnetOptionState.Acknowledged;
        }


        /// <summary>
        /// Answers WILL or DO with WONT (our side) or DONT (peer's side), sent at once or queued in
        /// 5250 mode, and marks the side Refused. Unlike AcceptOptionRequest, it replies whatever
        /// the current state is.
        /// </summary>
        private void RefuseOptionRequest(TelnetOption option)
        {
            if (_terminalOptions.Is5250Enabled == false)
            {
                OptionNegotiationBuffer[1] = option.RefuseCommand;
                OptionNegotiationBuffer[2] = option.Code;
                SendInner(OptionNegotiationBuffer, 0, 3, SocketFlags.None);
            }
            else
            {
                if (iSendIndex > 0) OptionNegotiationBuffer[++iSendIndex] = TC_IAC;				// IAC
                OptionNegotiationBuffer[++iSendIndex] = option.RefuseCommand;                   // DON'T or WON'T
                OptionNegotiationBuffer[++iSendIndex] = option.Code;
            }

            Log(LogLevel.Debug, "Refusing {0} option request for: {1}.", option.HostOption.AcceptCommandName, option.Name);

            option.State = TelnetOptionState.Refused;
        }


        /// <summary>
        /// Starts negotiation for one side: IAC WILL x for ours, IAC DO x for the peer's. It acts
        /// only from Initial or Refused, so a pending or acknowledged side is left alone and
        /// repeated calls do not resend. The side then waits in WaitingForReply for the peer's
        /// answer.
        /// </summary>
        private void RequestOption(TelnetOption option)
        {
            switch (option.State)
            {
                case TelnetOptionState.Initial:
                case TelnetOptionState.Refused:
                    Log(LogLevel.Debug, "Requesting {0} option for: {1}.", option.AcceptCommandName, option.Name);

                    if (_terminalOptions == null || _terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[1] = option.AcceptCommand;
                        OptionNegotiationBuffer[2] = option.Code;
                        SendInner(OptionNegotiationBuffer, 0, 3, SocketFlags.None);
                    }
                    else
                    {
                        // In 5250 mode the request is appended to any queued replies, and the
                        // whole queue is sent and emptied.
                        if (iSendIndex > 0) OptionNegotiationBuffer[++iSendIndex] = TC_IAC;
                        OptionNegotiationBuffer[++iSendIndex] = option.AcceptCommand;
                        OptionNegotiationBuffer[++iSendIndex] = option.Code;
                        SendInner(OptionNegotiationBuffer, 0, iSendIndex + 1, SocketFlags.None);
                        iSendIndex = 0;
                    }

                    option.State = TelnetOptionState.WaitingForReply;

                    // Clears the flush flag, since nothing is left waiting in the queue after this
                    // send.
                    bSendData = false;

                    break;
            }
        }


        /// <summary>
        /// Sends the IS subnegotiation for TERM-TYPE, NAWS or TERM-SPEED; any other code does
        /// nothing. In VT mode each packet is built at fixed indices after the IAC at index 0 and
        /// sent at once.
        /// </summary>
        private void SendSubnegotiation(TelnetOption option, params object[] args)
        {
            int idx;

            switch (option.Code)
            {
                // IAC SB TERM-TYPE IS, then the name copied from index 4 without escaping, then
                // IAC SE.
                case OPTION_TERM_TYPE:
                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[1] = TC_SB;
                        OptionNegotiationBuffer[2] = option.Code;
                        OptionNegotiationBuffer[3] = TC_SUBNEGOTIATION_IS;
                    }
                    else
                    {
                        OptionNegotiationBuffer[++iSendIndex] = TC_SB;                          // IAC SB
                        OptionNegotiationBuffer[++iSendIndex] = option.Code;
                        OptionNegotiationBuffer[++iSendIndex] = TC_SUBNEGOTIATION_IS;
                        bSendData = true;
                    }
                    idx = 4;
                    string terminalType = CopyTerminalName(OptionNegotiationBuffer, ref idx, false);

                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[idx++] = TC_IAC;
                        OptionNegotiationBuffer[idx++] = TC_SE;
						SendInner(OptionNegotiationBuffer, 0, idx, SocketFlags.None);
					}
                    else
                    {
                        OptionNegotiationBuffer[++iSendIndex] = TC_IAC;			// IAC
                        OptionNegotiationBuffer[++iSendIndex] = TC_SE;
                    }

                    Log(LogLevel.Debug, "Sending Terminal Type IS Subnegotiation ({0}).", terminalType);
                    break;

                // IAC SB NAWS, then two 16-bit values, then IAC SE. Example with 80 columns and 24
                // rows: FF FA 1F 00 50 00 18 FF F0, 9 bytes, with idx ending at 9.
                case OPTION_NAWS:
                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[1] = TC_SB;
                        OptionNegotiationBuffer[2] = option.Code;
                    }
                    else
                    {
                        OptionNegotiationBuffer[++iSendIndex] = TC_SB;						// IAC SB
                        OptionNegotiationBuffer[++iSendIndex] = option.Code;
                        bSendData = true;
                    }
                    idx = 3;
                    string windowSize = CopyWindowSize(OptionNegotiationBuffer, ref idx, false);

                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[idx++] = TC_IAC;
                        OptionNegotiationBuffer[idx++] = TC_SE;
						SendInner(OptionNegotiationBuffer, 0, idx, SocketFlags.None);
					}
                    else
                    {
                        OptionNegotiationBuffer[++iSendIndex] = TC_IAC;			// IAC
                        OptionNegotiationBuffer[++iSendIndex] = TC_SE;
                    }

                    Log(LogLevel.Debug, "Sending Subnegotiation About Window Size ({0}).", windowSize);
                    break;

                // The payload is the ASCII text "38400,38400": 4 header bytes, 11 text bytes and
                // IAC SE give 17 bytes.
                case OPTION_TERM_SPEED:
                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[1] = TC_SB;
                        OptionNegotiationBuffer[2] = option.Code;
                        OptionNegotiationBuffer[3] = TC_SUBNEGOTIATION_IS;
                    }
                    else
                    {
                        OptionNegotiationBuffer[++iSendIndex] = TC_SB;                          // IAC SB
                        OptionNegotiationBuffer[++iSendIndex] = option.Code;
                        OptionNegotiationBuffer[++iSendIndex] = TC_SUBNEGOTIATION_IS;
                        bSendData = true;
                    }
                    idx = 4;
                    string terminalSpeed = CopyTerminalSpeed(OptionNegotiationBuffer, ref idx, false);
                    if (_terminalOptions.Is5250Enabled == false)
                    {
                        OptionNegotiationBuffer[idx++] = TC_IAC;
                        OptionNegotiationBuffer[idx++] = TC_SE;
                        SendInner(OptionNegotiationBuffer, 0, idx, SocketFlags.None);
                    }
                    else
                    {
                        OptionNegotiationBuffer[++iSendIndex] = TC_IAC;			// IAC
                        OptionNegotiationBuffer[++iSendIndex] = TC_SE;
                    }
                    bSendData = true;

                    Log(LogLevel.Debug, "Sending Terminal Speed IS Subnegotiation ({0}).", terminalSpeed);
                    break;

            }
        }


        /// <summary>
        /// Writes the columns, then the rows, as 16-bit big-endian values from _terminalOptions,
        /// escaping each byte. Example: 300 columns become 01 2C, and 255 rows become 00 FF FF
        /// because the FF is doubled. The returned text is used for logging.
        /// </summary>
        private string CopyWindowSize(byte[] buffer, ref int idx, bool isForStatus)
        {
            buffer[idx] = (byte)((_terminalOptions.Columns >> 8) & 0xFF);
            EscapeByteIncreaseIndex(buffer, ref idx, isForStatus);

            buffer[idx] = (byte)((_terminalOptions.Columns) & 0xFF);
            EscapeByteIncreaseIndex(buffer, ref idx, isForStatus);

            buffer[idx] = (byte)((_terminalOptions.Rows >> 8) & 0xFF);
            EscapeByteIncreaseIndex(buffer, ref idx, isForStatus);

            buffer[idx] = (byte)((_terminalOptions.Rows) & 0xFF);
            EscapeByteIncreaseIndex(buffer, ref idx, isForStatus);

            return string.Format("{0}x{1}", _terminalOptions.Columns, _terminalOptions.Rows);
        }


        /// <summary>
        /// Advances idx past the byte at idx, first doubling it when it equals IAC (and SE as well
        /// when isForStatus), so payload bytes cannot be read as a command. The caller must leave
        /// room for the extra byte.
        /// </summary>
        private void EscapeByteIncreaseIndex(byte[] buffer, ref int idx, bool isForStatus)
        {
            if (buffer[idx] == TC_IAC)
                buffer[++idx] = TC_IAC;

            if (isForStatus && buffer[idx] == TC_SE)
                buffer[++idx] = TC_SE;

            ++idx;
        }


        /// <summary>
        /// Replaces _terminalName with TermSetup from the terminal options, so that value is what
        /// gets reported rather than the name set at construction. Encoding.ASCII turns non-ASCII
        /// chars into '?', and ASCII bytes never equal IAC.
        /// </summary>
        private string CopyTerminalName(byte[] buffer, ref int idx, bool isForStatus)
        {
            _terminalName = _terminalOptions.TermSetup;

            byte[] name = Encoding.ASCII.GetBytes(_terminalName);
            Array.Copy(name, 0, buffer, idx, name.Length);
            idx += name.Length;

            return _terminalName;
        }


        /// <summary>
        /// Always reports the default speeds, in the form "transmit,receive".
        /// </summary>
        private string CopyTerminalSpeed(byte[] buffer, ref int idx, bool isForStatus)
        {
            string speed = string.Format("{0},{1}", DefaultTerminalSpeedTransmit, DefaultTerminalSpeedReceive);

            byte[] name = Encoding.ASCII.GetBytes(speed);
            Array.Copy(name, 0, buffer, idx, name.Length);
            idx += name.Length;

            return speed;
        }


        /// <summary>
        /// Returns the single TelnetOptionField for a code, creating and storing it on first use.
        /// The keys are boxed bytes, so lookups must also use byte values, since a boxed int would
        /// not match.
        /// </summary>
        private TelnetOptionField GetOptionField(byte optionCode)
        {
            TelnetOptionField option = (TelnetOptionField)_options[optionCode];

            if (option == null)
            {
                option = new TelnetOptionField(optionCode);
                _options[optionCode] = option;
            }

            return option;
        }
    }
}
