/*
 * Runs a Telnet client session over a socket and exposes it as a shell channel: it connects on
 * construction, then filters the server's byte stream so that only user data reaches callers while
 * embedded Telnet commands are answered on the fly. Poll fills a shared receive buffer and
 * consumes leading commands, and Receive copies data out of that buffer up to the next IAC byte
 * before handing the command to Process. Process is a byte-by-byte state machine whose state
 * survives across calls, so a command split between two socket reads is resumed. Option
 * negotiation state lives in a per-code table of Option objects, each with a local and a remote
 * side.
 */
using System;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	/// <exclude/>
	internal class ShellChannel : TerminalEmulation.ShellChannel
	{
		/// <summary>
		/// Used as the terminal type when the terminal options give no name or only whitespace.
		/// </summary>
		public const string TerminalName = "DEC-VT100";
		public const int MaxTerminalWidth = 80;
		public const int MaxTerminalHeight = 25;

		/// <summary>
		/// Both speeds are reported together as the ASCII text "38400,38400" in the terminal speed
		/// subnegotiation.
		/// </summary>
		public const int TerminalSpeedReceiving = 38400;
		public const int TerminalSpeedSending = 38400;

		// special characters
		// DEL, passed on in place of an erase character command
		private const byte Delete = 127;

		// telnet options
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

		// telnet command se = 240
		private const byte CommandSe = 240;
		// telnet command nop = 241
		private const byte CommandNop = 241;
		// telnet command dm = 242
		private const byte CommandDm = 242;
		// telnet command break = 243
		private const byte CommandBreak = 243;
		// telnet command ip = 244
		private const byte CommandIp = 244;
		// telnet command ao = 245
		private const byte CommandAo = 245;
		// telnet command ayt = 246
		private const byte CommandAyt = 246;
		// telnet command ec = 247
		private const byte CommandEc = 247;
		// telnet command el = 248
		private const byte CommandEl = 248;
		// telnet command ga = 249
		private const byte CommandGa = 249;	// go ahead
		// telnet command sb = 250
		private const byte CommandSb = 250;
		// telnet command will = 251
		private const byte CommandWill = 251;
		// telnet command wont = 252
		private const byte CommandWont = 252;
		// telnet command do = 253
		private const byte CommandDo = 253;
		// telnet command dont = 254
		private const byte CommandDont = 254;
		// telnet command iac = 255
		private const byte CommandIac = 255;

		// subnegotiation IS (rfc-1091)
		private const byte SubnegotiationIs = 0;

		// subnegotiation SEND (rfc-1091)
		private const byte SubnegotiationSend = 1;

		/// <summary>
		/// Shared by all channels and incremented atomically, so each instance gets a distinct id
		/// (1, 2, 3, ...) that tags its log entries.
		/// </summary>
		private static int IdCounter;
		private readonly int channelId;

		private readonly ShellChannelOptions options;
		private readonly TerminalOptions terminalOptions;
		private Telnet client;
		private ISocket socket;
		private int width;
		private int height;
		/// <summary>
		/// Set only from the terminal options; when false the constructor asks the server to echo,
		/// and a server offer to echo is accepted.
		/// </summary>
		private bool localEcho;
		private string terminalType;

		// receive buffer
		private byte[] bufferReceive = new byte[0x4000];
		/// <summary>
		/// Unread bytes of bufferReceive lie between these two indexes; equal values mean the
		/// buffer must be refilled from the socket.
		/// </summary>
		private int bufferReceivePosition;
		private int bufferReceiveCount;

		// options
		private System.Collections.Hashtable mapOptionNodes = new System.Collections.Hashtable();

		/// <summary>
		/// Kept between calls so that a command cut off at the end of one socket read continues
		/// with the first byte of the next.
		/// </summary>
		private ReceiveState receiveState = ReceiveState.Data;
		// buffer for outgoing telnet commands
		private byte[] commandBuffer;

		/// <summary>
		/// Allocated on first use and shared by every outgoing command; byte 0 is always IAC, so
		/// option replies only fill bytes 1 and 2 and send 3 bytes. Subnegotiations write from byte
		/// 3 or 4 on and must fit within its 64 bytes.
		/// </summary>
		private byte[] CommandBuffer {
			get {
				if ( commandBuffer == null ) {
					commandBuffer = new byte[ 64 ];
					commandBuffer[ 0 ] = 255;
				}
				return commandBuffer;
			}
		}

		// break sequences
		private static readonly byte[] EOR_CMD = new byte[] { 129 };
		/// <summary>
		/// IAC followed by the Break command.
		/// </summary>
		private static readonly byte[] BREAK = new byte[] { 255, 243 };
		private static readonly byte[] CTRL_BREAK = new byte[] { 3 };
		private static readonly byte[] CTRL_X = new byte[] { 24 };
		private static readonly byte[] CTRL_Z = new byte[] { 26 };

		/// <summary>
		/// Logs the error and returns a TelnetException wrapping it, which callers throw so that
		/// every socket failure reaches users as the same exception type.
		/// </summary>
		private Exception HandleSocketException( SocketException e ) {
			Log( e );
			return new TelnetException( QSB.A( e ), e );
		}

		private void Log( Exception e ) {
			if ( client.LogWriter != null ) LogInfo( LogLevel.Error, e.ToString() );
		}

		/// <summary>
		/// Writes a block of raw bytes with the message, but only when a log writer exists and its
		/// level lets this level through.
		/// </summary>
		internal void LogInfo( LogLevel level, string message, byte[] data, int offset, int count ) {
			ILogWriter log = this.client.LogWriter;
			if ( log != null ) {
				if ( log.Level <= level ) log.Write( level, typeof( Telnet ), channelId, "Info", message, data, offset, count );
			}
		}

		/// <summary>
		/// Formats only when arguments are given, so a message without arguments is written exactly
		/// as passed, braces included.
		/// </summary>
		internal void LogInfo( LogLevel level, string message, params object[] args ) {
			ILogWriter log = this.client.LogWriter;
			if ( log != null ) {
				if ( log.Level <= level ) {
					string str;
					if ( args == null || args.Length == 0 ) {
						str = message;
					}
					else {
						str = string.Format( message, args );
					}
					log.Write( level, typeof( Telnet ), channelId, "Info", str );
				}
			}
		}

		/// <summary>
		/// Without terminal options, localEcho stays false and the size falls back to 80x25 because
		/// -1 marks both dimensions as unset.
		/// </summary>
		internal ShellChannel( ISocketFactory socketFactory, Telnet client ) : this( socketFactory, client, ShellChannelOptions.LocalEcho | ShellChannelOptions.Default, null, -1, -1 ) {
		}
		internal ShellChannel( ISocketFactory socketFactory, Telnet client, TerminalOptions options, int terminalWidth, int terminalHeight ) : this( socketFactory, client, ShellChannelOptions.LocalEcho | ShellChannelOptions.Default, options, terminalWidth, terminalHeight ) {
		}
		ShellChannel( ISocketFactory socketFactory, Telnet client, ShellChannelOptions options, TerminalOptions terminalOptions, int terminalWidth, int terminalHeight ) {
			channelId = System.Threading.Interlocked.Increment( ref IdCounter );
			this.client = client;
			this.options = options;
			// Only negative values select the defaults; zero is kept as given.
			this.width = (terminalWidth >= 0) ? terminalWidth : MaxTerminalWidth;
			this.height = (terminalHeight < 0) ? MaxTerminalHeight : terminalHeight;

			this.terminalOptions = terminalOptions;
			if ( terminalOptions != null ) {
				terminalType = terminalOptions.TerminalName;
				localEcho = terminalOptions.LocalEcho;
			}
			// A null or blank name from the options falls back to the default terminal type.
			if ( terminalType == null || terminalType.Trim().Length == 0 ) terminalType = ShellChannel.TerminalName;

			// With no factory given, a Proxy instance creates the socket.
			if ( socketFactory == null ) socketFactory = new Proxy();
			// create the socket itself
			socket = socketFactory.CreateSocket();
			// The client's timeout is applied to the socket before connecting, so the connect call
			// observes it as well.
			socket.Timeout = client.Timeout;

			LogInfo( LogLevel.Info, "Connecting to {0}:{1} using {2} {3}.", client.HostName, client.Port, "Telnet", LSB.T( GetType() ) );

			// attempt the connection and translate any SocketExceptions
			try {
				socket.Connect( client.HostName, client.Port );

				// if the socket is connected via proxy, set Out of Band - attempt to interrupt remote application
				ProxySocket proxySocket = socket as ProxySocket;
				// OutOfBandInline makes urgent data arrive in the normal receive stream instead of
				// being delivered separately.
				if ( proxySocket != null ) proxySocket.Socket.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1 );
			}
			catch ( SocketException e ) {
				throw HandleSocketException( e );
			}
			catch ( Exception e ) {
				Log( e );
				throw;
			}

			// Sends DO ECHO once connected; the reply is handled later by Process as part of the
			// normal receive flow.
			if ( !localEcho ) {
				// connection has been established, ask the server to echo
				OptionNode echo = EnsureOption( OptionEcho ).Him;
				Negotiate( echo );
			}
		}

		/// <summary>
		/// Tells whether the bytes from position on start with user data, without consuming
		/// anything: any non-IAC byte in the Data state is data, and so are IAC IAC and IAC EC,
		/// which Process turns into a 255 or a DEL byte. A lone IAC at the end of the buffer
		/// returns false, leaving it for Process to consume.
		/// </summary>
		bool StartsWithData( byte[] data, int position, int count ) {
			if ( receiveState == ReceiveState.Data ) {
				if ( data[ position ] != CommandIac ) return true;
			}

			// an escaped IAC or an erase character yields data too
			ReceiveState state = receiveState;
			for ( ; position < count; position++ ) {
				switch ( state ) {
					case ReceiveState.Data:
						state = ReceiveState.Command;
						break;
					case ReceiveState.Command:
						byte rx = data[ position ];
						return rx == CommandEc || rx == CommandIac;
					default:
						return false;
				}
			}
			return false;
		}

		public override ShellChannelOptions Options {
			get {
				return options;
			}
		}

		public override int Available {
			get {
				// Reports 1 or 0 after a 100 microsecond poll rather than an actual byte count.
				return (Poll( 100 ) == PollResult.DataAvailable) ? 1 : 0;
			}
		}

		public override bool Connected {
			get {
				// Stays true while unread bytes remain buffered, even after the socket itself has
				// closed.
				return (bufferReceivePosition < bufferReceiveCount) || (socket == null ? false : socket.Connected);
			}
		}

		public override int TerminalWidth {
			get {
				return width;
			}
		}

		public override int TerminalHeight {
			get {
				return height;
			}
		}

		public override ShellChannelState GetConnectionState() {
			return (socket == null || socket.GetConnectionState() == SocketState.Closed) ? ShellChannelState.Closed : ShellChannelState.Open;
		}

		/// <summary>
		/// Waits up to microSeconds for user data, consuming any Telnet commands that come first.
		/// Each pass refills the buffer when empty, returns DataAvailable as soon as data leads the
		/// buffer, and otherwise lets Process answer one command at a time. A closed channel or a
		/// zero-byte read reports ClosedGracefully.
		/// </summary>
		public override PollResult Poll( int microSeconds ) {
			int start = Environment.TickCount;

			int tv = microSeconds;
			bool n = false;

			while ( true ) {
				if ( bufferReceivePosition == bufferReceiveCount ) {
					try {
						ISocket socket = this.socket;
						if ( socket == null ) return PollResult.ClosedGracefully;
						// A socket that stays quiet for the remaining time ends the poll with no
						// data.
						if ( !socket.Poll( tv, SocketSelectMode.SelectRead ) ) return PollResult.NoDataAvailable;
						n = true;

						bufferReceivePosition = 0;
						// A read of zero bytes means the peer closed the connection.
						bufferReceiveCount = ReceiveInternal( bufferReceive, 0, bufferReceive.Length );
						if ( bufferReceiveCount == 0 ) return PollResult.ClosedGracefully;
					}
					catch ( SocketException e ) {
						throw HandleSocketException( e );
					}
					catch ( Exception e ) {
						Log( e );
						throw;
					}
				}

				// Passing null as the target buffer is possible because StartsWithData returns
				// first whenever Process would write a data byte.
				for ( int i = 0; bufferReceivePosition < bufferReceiveCount; ) {
					if ( StartsWithData( bufferReceive, bufferReceivePosition, bufferReceiveCount ) ) return PollResult.DataAvailable;
					Process( bufferReceive, ref bufferReceivePosition, bufferReceiveCount, null, ref i, ref i );
				}

				// if appropriate, query again
				int elapsed = (Environment.TickCount - start) * 1000;
				if ( elapsed < microSeconds ) {
					tv = microSeconds - elapsed;
				}
				else {
					// Once the time is used up, a pass that has already read from the socket gives
					// up; otherwise one more read check with a 1 microsecond wait is made.
					if ( n ) return PollResult.NoDataAvailable;
					tv = 1;
				}
			}
		}

		public override int Send( byte[] buffer, int offset, int count ) {
			if ( buffer == null ) throw new ArgumentNullException( "buffer" );
			if ( count < 0 ) throw new ArgumentOutOfRangeException( "count" );
			if ( offset < 0 ) throw new ArgumentOutOfRangeException( "offset" );
			if ( offset + count > buffer.Length ) throw new ArgumentException( "The sum of offset and count is larger than the buffer length." );

			// An empty send returns at once without touching the socket.
			if ( count == 0 ) return 0;

			return SendInternal( buffer, offset, count, SocketFlags.None );
		}

		/// <summary>
		/// Shared by Send and by all Telnet command replies; it throws ObjectDisposedException once
		/// Close has cleared the socket, and the returned count is what the socket reported as
		/// sent.
		/// </summary>
		int SendInternal( byte[] buffer, int offset, int count, SocketFlags f ) {
			ISocket socket = this.socket;
			if ( socket == null ) throw new ObjectDisposedException( "Telnet channel has been already closed." );
			try {
				int n = socket.Send( buffer, offset, count, f );
				LogInfo( LogLevel.Debug, "Sent {0} byte(s) of data.", n );
				LogInfo( LogLevel.Verbose, "Sent data: ", buffer, offset, n );
				return n;
			}
			catch ( SocketException e ) {
				throw HandleSocketException( e );
			}
			catch ( Exception e ) {
				Log( e );
				throw;
			}
		}

		/// <summary>
		/// Blocks until user data is available, then fills buffer from the receive buffer, stopping
		/// at each IAC so that Process can answer or unescape it. Returns the number of data bytes
		/// written, which may be fewer than count, or 0 once the connection has closed.
		/// </summary>
		public override int Receive( byte[] buffer, int offset, int count ) {
			if ( buffer == null ) throw new ArgumentNullException( "buffer" );
			if ( count < 0 ) throw new ArgumentOutOfRangeException( "count" );
			if ( offset < 0 ) throw new ArgumentOutOfRangeException( "offset" );
			if ( offset + count > buffer.Length ) throw new ArgumentException( "The sum of offset and count is larger than the buffer length." );
			if ( count == 0 ) return 0;

			// wait until a packet arrives
			if ( bufferReceivePosition == bufferReceiveCount ) {
				bool run = true;
				while ( run ) {
					// Each poll waits up to 60 seconds; NoDataAvailable simply repeats the wait,
					// so only data or a closed connection ends it.
					switch ( Poll( 60000000 ) ) {
						case PollResult.DataAvailable:
							run = false;
							break;

						case PollResult.ClosedGracefully:
							return 0;
					}
				}
			}

			int m, z;
			int position = 0;
			// offset and position advance together: offset indexes the caller's buffer, position
			// counts bytes delivered so far.
			while ( position < count ) {
				// eventually process the remainder of current command
				if ( receiveState != ReceiveState.Data ) Process( bufferReceive, ref bufferReceivePosition, bufferReceiveCount, buffer, ref offset, ref position );

				// search for the IAC character
				m = Array.IndexOf( bufferReceive, CommandIac, bufferReceivePosition, bufferReceiveCount - bufferReceivePosition );

				// how much data will be copied?
				if ( m > bufferReceivePosition ) {
					// the block extends to IAC (= part of the rx buffer)
					z = Math.Min( m - bufferReceivePosition, count - position );
				}
				else if ( m == bufferReceivePosition ) {
					// the block has IAC as the first character
					z = 0;
				}
				else {
					// the block extends to the buffer end (= entire rx buffer)
					z = Math.Min( bufferReceiveCount - bufferReceivePosition, count - position );
				}

				// copy data
				if ( z > 0 ) {
					Array.Copy( bufferReceive, bufferReceivePosition, buffer, offset, z );
					bufferReceivePosition += z;
					offset += z;
					position += z;
				}

				// handle any option received here
				if ( position < count ) Process( bufferReceive, ref bufferReceivePosition, bufferReceiveCount, buffer, ref offset, ref position );

				// if whole block has been read, try to get next block or return
				if ( bufferReceivePosition == bufferReceiveCount ) {
					// When the buffer is used up, a short 100 microsecond poll decides whether to
					// keep filling or return what has been delivered.
					if ( Poll( 100 ) != PollResult.DataAvailable ) return position;
				}
			}

			return position;
		}

		int ReceiveInternal( byte[] buffer, int offset, int count ) {
			ISocket socket = this.socket;
			if ( socket == null ) throw new ObjectDisposedException( "Telnet channel has been already closed." );
			try {
				int n = socket.Receive( buffer, offset, count, SocketFlags.None );
				LogInfo( LogLevel.Debug, "Received {0} byte(s) of data.", n );
				LogInfo( LogLevel.Verbose, "Received data: ", buffer, offset, n );
				return n;
			}
			catch ( SocketException e ) {
				throw HandleSocketException( e );
			}
			catch ( Exception e ) {
				Log( e );
				throw;
			}
		}

		/// <summary>
		/// Stores the new size and then either sends it at once, when window size negotiation is
		/// already enabled, or sends WILL for it. In the second case the size goes out when the
		/// server's DO arrives, because the Do branch of Process accepts the option and then sends
		/// the subnegotiation.
		/// </summary>
		public override void SetTerminalSize( int width, int height ) {
			this.width = width;
			this.height = height;

			LogInfo( LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height );

			// update currently negotiated NAWS option
			OptionNode oWIND = EnsureOption( OptionWindowSize ).Me;

			// send new window size to remote host or request the NAWS option
			if ( oWIND.State == NodeState.Enabled ) {
				SendSubnegotiation( oWIND );
			}
			else {
				Negotiate( oWIND );
			}
		}

		public override void SendBreak( int breakLength ) {
			LogInfo( LogLevel.Debug, "Send BREAK." );

			// Without terminal options the break is always IAC BREAK; otherwise the configured
			// sequence is sent, with IAC BREAK for any unknown value.
			if ( terminalOptions == null ) {
				int n = SendInternal( BREAK, 0, BREAK.Length, SocketFlags.None );
				return;
			}

			switch ( terminalOptions.BreakSequence ) {
				case BreakSequence.Break:
					int r1 = SendInternal( BREAK, 0, BREAK.Length, SocketFlags.None );
					break;
				case BreakSequence.Eor:
					int r2 = SendInternal( EOR_CMD, 0, EOR_CMD.Length, SocketFlags.None );
					break;
				case BreakSequence.CtrlC:
					int r3 = SendInternal( CTRL_BREAK, 0, CTRL_BREAK.Length, SocketFlags.None );
					break;
				case BreakSequence.CtrlX:
					int r4 = SendInternal( CTRL_X, 0, CTRL_X.Length, SocketFlags.None );
					break;
				case BreakSequence.CtrlZ:
					int r5 = SendInternal( CTRL_Z, 0, CTRL_Z.Length, SocketFlags.None );
					break;
				default:
					int r6 = SendInternal( BREAK, 0, BREAK.Length, SocketFlags.None );
					break;
			}
		}

		/// <summary>
		/// Clears the field before closing, so later sends and receives throw
		/// ObjectDisposedException and Poll reports ClosedGracefully.
		/// </summary>
		public override void Close() {
			ISocket socket = this.socket;
			if ( socket != null ) {
				this.socket = null;
				socket.Close();
			}
		}

		/// <summary>
		/// Consumes bytes until one command is complete, then returns with receiveState back at
		/// Data; if the buffer runs out first, it returns with the partial state kept. IAC IAC and
		/// IAC EC write one byte into buffer and advance offset and position, while WILL, DO, WONT,
		/// DONT and subnegotiations write nothing and may send replies.
		/// </summary>
		public void Process( byte[] bufferReceive, ref int bufferReceivePosition, int bufferReceiveCount, byte[] buffer, ref int offset, ref int position ) {
			byte cmd = 255; // no subnegotiation command received yet
			Option o = null;

			while ( bufferReceivePosition < bufferReceiveCount ) {
				// The first byte handled in the Data state is always the IAC that starts the
				// command, because callers stop at IAC before calling.
				byte rx = bufferReceive[ bufferReceivePosition++ ];
				OptionNode node;
				switch ( receiveState ) {
					case ReceiveState.Data:
						// the IAC character
						receiveState = ReceiveState.Command;
						break;

					case ReceiveState.Command:
						switch ( rx ) {
							case CommandIac:
								// signal it's just a 255
								buffer[ offset++ ] = rx;
								position++;
								receiveState = ReceiveState.Data;
								return;
							case CommandEc:
								// erase character is passed on as DEL
								buffer[ offset++ ] = Delete;
								position++;
								receiveState = ReceiveState.Data;
								return;
							case CommandSb:
								receiveState = ReceiveState.Subnegotiation;
								break;
							case CommandWill:
								receiveState = ReceiveState.Will;
								break;
							case CommandDo:
								receiveState = ReceiveState.Do;
								break;
							case CommandWont:
								receiveState = ReceiveState.Wont;
								break;
							case CommandDont:
								receiveState = ReceiveState.Dont;
								break;
							// Any other command, such as NOP or GA, is consumed and ignored.
							default:
								receiveState = ReceiveState.Data;
								return;
						}
						break;

					case ReceiveState.Will:
						node = EnsureOption( rx ).Him;
						switch ( rx ) {
							case OptionBinary:
							case OptionSuppressGoAhead:
								Accept( node );
								break;
							case OptionEcho:
								// With local echo on, a server offering to echo is refused so that
								// characters are not shown twice.
								if ( localEcho ) {
									Refuse( node );
								}
								else {
									Accept( node );
								}
								break;
							default:
								Refuse( node );
								break;
						}
						receiveState = ReceiveState.Data;
						return;

					case ReceiveState.Do:
						node = EnsureOption( rx ).Me;
						switch ( rx ) {
							case OptionBinary:
							case OptionSuppressGoAhead:
							case OptionTerminalType:
							case OptionTerminalSpeed:
								Accept( node );
								break;
							// After agreeing to report the window size, the current size is sent
							// immediately.
							case OptionWindowSize:
								Accept( node );
								SendSubnegotiation( node );
								break;
							default:
								Refuse( node );
								break;
						}
						receiveState = ReceiveState.Data;
						return;

					case ReceiveState.Wont:
					case ReceiveState.Dont: {
							if ( receiveState == ReceiveState.Wont ) {
								node = EnsureOption( rx ).Him;
							}
							else {
								node = EnsureOption( rx ).Me;
							}
							// A refusal from the server only marks the side as refused and is
							// never answered, which keeps the two peers from looping on replies.
							node.State = NodeState.Refused;
							LogInfo( LogLevel.Debug, "Received {0} option refuse for: {1}.", node.Opposite.Denier, node.Name );
							receiveState = ReceiveState.Data;
							return;
						}

					case ReceiveState.Subnegotiation:
						o = EnsureOption( rx );
						receiveState = ReceiveState.SubnegotiationData;
						break;

					case ReceiveState.SubnegotiationData: {
							switch ( rx ) {
								case SubnegotiationIs:
								case SubnegotiationSend:
									// Only the first IS or SEND byte of the subnegotiation is
									// kept; the parameter bytes that follow are skipped.
									if ( cmd == 255 ) cmd = rx;
									break;
								case CommandIac:
									receiveState = ReceiveState.SubnegotiationIac;
									break;
							}
							break;
						}
					case ReceiveState.SubnegotiationIac: {
							switch ( rx ) {
								case CommandSe:
									receiveState = ReceiveState.Data;
									break;
								case CommandIac:
									receiveState = ReceiveState.SubnegotiationData;
									break;
								default:
									// Any byte other than SE or a doubled IAC after IAC ends the
									// subnegotiation here without a reply.
									LogInfo( LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", rx );
									receiveState = ReceiveState.Data;
									break;
							}
							break;
						}
					default:
						throw new InvalidOperationException();
				}

				// A completed subnegotiation that carried SEND is answered with this side's value
				// for the same option, for example the terminal type name.
				if ( receiveState == ReceiveState.Data ) {
					if ( cmd == SubnegotiationSend ) {
						SendSubnegotiation( o.Me );
					}
					return;
				}
			}
		}

		/// <summary>
		/// Answers only when the option was disabled or refused; a Pending node means this side
		/// asked first, so the incoming reply is just an acknowledgement and sending again would
		/// restart the exchange. In every case the node ends up Enabled.
		/// </summary>
		void Accept( OptionNode o ) {
			switch ( o.State ) {
				case NodeState.Disabled:
				case NodeState.Refused:
					CommandBuffer[ 1 ] = o.Offered;
					CommandBuffer[ 2 ] = o.Code;
					LogInfo( LogLevel.Debug, "Accepting {0} option request for: {1}.", o.Opposite.Offerer, o.Name );
					int n0 = SendInternal( CommandBuffer, 0, 3, SocketFlags.None );
					break;

				case NodeState.Pending:
					LogInfo( LogLevel.Debug, "Received {0} option acknowledge for: {1}.", o.Opposite.Offerer, o.Name );
					break;
			}

			// we want this option
			o.State = NodeState.Enabled;
		}

		/// <summary>
		/// Always sends WONT or DONT, even when the option was already refused.
		/// </summary>
		void Refuse( OptionNode o ) {
			CommandBuffer[ 1 ] = o.Denied;
			CommandBuffer[ 2 ] = o.Code;
			LogInfo( LogLevel.Debug, "Refusing {0} option request for: {1}.", o.Opposite.Offerer, o.Name );
			int n = SendInternal( CommandBuffer, 0, 3, SocketFlags.None );
			o.State = NodeState.Refused;
		}

		/// <summary>
		/// Requests the option only when it is disabled or refused, so repeated calls while Pending
		/// or Enabled send nothing.
		/// </summary>
		void Negotiate( OptionNode o ) {
			switch ( o.State ) {
				case NodeState.Disabled:
				case NodeState.Refused:
					CommandBuffer[ 1 ] = o.Offered;
					CommandBuffer[ 2 ] = o.Code;
					LogInfo( LogLevel.Debug, "Requesting {0} option for: {1}.", o.Offerer, o.Name );
					int n = SendInternal( CommandBuffer, 0, 3, SocketFlags.None );
					o.State = NodeState.Pending;
					break;
			}
		}

		/// <summary>
		/// Option codes other than window size, terminal type and terminal speed are silently
		/// ignored.
		/// </summary>
		void SendSubnegotiation( OptionNode o, params object[] args ) {
			switch ( o.Code ) {
				case OptionWindowSize:
					NegotiateNAWS( o );
					break;
				case OptionTerminalType:
					NegotiateTerminalType( o );
					break;
				case OptionTerminalSpeed:
					NegotiateTerminalSpeed( o );
					break;
			}
		}

		/// <summary>
		/// Builds IAC SB code, the four size bytes, then IAC SE in the shared command buffer and
		/// sends it in one call.
		/// </summary>
		void NegotiateNAWS( OptionNode o ) {
			// subnegotiation of the window size according to rfc-1073
			CommandBuffer[ 1 ] = CommandSb;
			CommandBuffer[ 2 ] = o.Code;
			int p = 3;
			string s = Window( CommandBuffer, ref p, false );
			CommandBuffer[ p++ ] = CommandIac;
			CommandBuffer[ p++ ] = CommandSe;

			LogInfo( LogLevel.Debug, "Sending Subnegotiation About Window Size ({0}).", s );
			int n = SendInternal( CommandBuffer, 0, p, SocketFlags.None );
		}

		void NegotiateTerminalType( OptionNode o ) {
			// subnegotiation of the terminal type according to rfc-1091
			CommandBuffer[ 1 ] = CommandSb;
			CommandBuffer[ 2 ] = o.Code;
			// IS is written before the value because these options reply to a SEND request with
			// the same subnegotiation command.
			CommandBuffer[ 3 ] = SubnegotiationIs;
			int p = 4;
			string s = TerminalType( CommandBuffer, ref p, false );
			CommandBuffer[ p++ ] = CommandIac;
			CommandBuffer[ p++ ] = CommandSe;

			LogInfo( LogLevel.Debug, "Sending Terminal Type IS Subnegotiation ({0}).", s );
			int n = SendInternal( CommandBuffer, 0, p, SocketFlags.None );
		}

		void NegotiateTerminalSpeed( OptionNode o ) {
			CommandBuffer[ 1 ] = CommandSb;
			CommandBuffer[ 2 ] = o.Code;
			CommandBuffer[ 3 ] = SubnegotiationIs;
			int p = 4;
			string s = TerminalSpeed( CommandBuffer, ref p, false );
			CommandBuffer[ p++ ] = CommandIac;
			CommandBuffer[ p++ ] = CommandSe;

			LogInfo( LogLevel.Debug, "Sending Terminal Speed IS Subnegotiation ({0}).", s );
			int n = SendInternal( CommandBuffer, 0, p, SocketFlags.None );
		}

		/// <summary>
		/// Writes width and height as two big-endian 16-bit values, doubling any 255 byte; for
		/// 80x25 the bytes are 0, 80, 0, 25, while a width of 255 gives 0, 255, 255. The returned
		/// text, such as "80x25", is only used for logging.
		/// </summary>
		string Window( byte[] data, ref int position, bool escapeSe ) {
			data[ position ] = (byte) ((this.width >> 8) & 255);
			InsertParam( data, ref position, escapeSe );
			data[ position ] = (byte) (this.width & 255);
			InsertParam( data, ref position, escapeSe );

			data[ position ] = (byte) ((this.height >> 8) & 255);
			InsertParam( data, ref position, escapeSe );
			data[ position ] = (byte) (this.height & 255);
			InsertParam( data, ref position, escapeSe );

			return String.Format( "{0}x{1}", this.width, this.height );
		}

		/// <summary>
		/// Advances past the byte just written, first doubling it when it is 255, and when escapeSe
		/// is true also when it is 240, so that the peer does not read it as IAC or SE.
		/// </summary>
		void InsertParam( byte[] data, ref int position, bool escapeSe ) {
			if ( data[ position ] == 255 ) {
				data[ ++position ] = 255;
			}

			if ( escapeSe && (data[ position ] == 240) ) {
				data[ ++position ] = 240;
			}

			position++;
		}

		string TerminalType( byte[] data, ref int position, bool escapeSe ) {
			// The name is copied as ASCII without escaping, so its bytes must fit in the room left
			// in the command buffer.
			byte[] buffer = Rebex.EncodingTools.ASCII.GetBytes( this.terminalType );
			Array.Copy( buffer, 0, data, position, buffer.Length );
			position += buffer.Length;
			return terminalType;
		}

		string TerminalSpeed( byte[] data, ref int position, bool escapeSe ) {
			string s = String.Format( "{0},{1}", TerminalSpeedReceiving, TerminalSpeedSending );
			byte[] buffer = Rebex.EncodingTools.ASCII.GetBytes( s );
			Array.Copy( buffer, 0, data, position, buffer.Length );
			position += buffer.Length;
			return s;
		}

		/// <summary>
		/// Returns the single Option for a code, creating and storing it on first use so that
		/// negotiation state persists for the life of the channel.
		/// </summary>
		Option EnsureOption( byte b ) {
			// get Option node
			Option option = (Option) mapOptionNodes[ b ];

			// create new Option node
			if ( option == null ) {
				option = new Option( b );
				mapOptionNodes[ b ] = option;
			}
			return option;
		}

		/// <summary>
		/// One side of an option's negotiation: its state plus the command bytes and log words used
		/// to offer or deny it. Opposite returns the other side of the same Option, whose words are
		/// used when logging the peer's request.
		/// </summary>
		abstract class OptionNode
		{
			NodeState state = NodeState.Disabled;
			protected Option parent;

			public OptionNode( Option parent ) {
				this.parent = parent;
			}
			public abstract byte Offered {
				get;
			}
			public abstract byte Denied {
				get;
			}
			public abstract string Offerer {
				get;
			}
			public abstract string Denier {
				get;
			}
			public abstract bool IsLocal {
				get;
			}
			public abstract OptionNode Opposite {
				get;
			}
			public byte Code {
				get {
					return parent.Code;
				}
			}
			public string Name {
				get {
					return parent.Name;
				}
			}
			public NodeState State {
				get {
					return state;
				}
				set {
					state = value;
				}
			}
		}

		/// <summary>
		/// The side this client performs, offered with WILL and denied with WONT; a server DO or
		/// DONT updates it.
		/// </summary>
		class LocalNode : OptionNode
		{
			public LocalNode( Option parent ) : base( parent ) {
			}
			public override byte Offered {
				get {
					return 251;
				}
			}
			public override byte Denied {
				get {
					return 252;
				}
			}
			public override string Offerer {
				get {
					return "WILL";
				}
			}
			public override string Denier {
				get {
					return "WON'T";
				}
			}
			public override bool IsLocal {
				get {
					return true;
				}
			}
			public override OptionNode Opposite {
				get {
					return parent.Him;
				}
			}
		}

		/// <summary>
		/// The side the server performs, requested with DO and denied with DONT; a server WILL or
		/// WONT updates it.
		/// </summary>
		class RemoteNode : OptionNode
		{
			public RemoteNode( Option parent ) : base( parent ) {
			}
			public override byte Offered {
				get {
					return 253;
				}
			}
			public override byte Denied {
				get {
					return 254;
				}
			}
			public override string Offerer {
				get {
					return "DO";
				}
			}
			public override string Denier {
				get {
					return "DON'T";
				}
			}
			public override bool IsLocal {
				get {
					return false;
				}
			}
			public override OptionNode Opposite {
				get {
					return parent.Me;
				}
			}
		}

		/// <summary>
		/// Pairs the local and remote sides of one option code; both are created lazily and then
		/// reused, so they keep their state between commands.
		/// </summary>
		class Option
		{
			byte code;
			OptionNode me;
			OptionNode him;

			public Option( byte code ) {
				this.code = code;
			}
			public byte Code {
				get {
					return code;
				}
			}
			/// <summary>
			/// Only used in log messages; codes without a case are shown as "Unknown".
			/// </summary>
			public string Name {
				get {
					switch ( code ) {
						case OptionBinary:
							return "Binary Transmission";
						case OptionEcho:
							return "Echo";
						case OptionSuppressGoAhead:
							return "Suppress Go Ahead";
						case OptionStatus:
							return "Status";
						case OptionTerminalType:
							return "Terminal type";
						case OptionEndOfRecord:
							return "End of record";
						case OptionWindowSize:
							return "Negotiate About Window Size";
						case OptionTerminalSpeed:
							return "Terminal speed";
						case OptionRemoteFlowControl:
							return "Remote flow control";
						case OptionXDisplayLocation:
							return "X display location";
						case OptionEnvironment:
							return "Environment";
						case OptionAuthentication:
							return "Authentication";
						case OptionNewEnvironment:
							return "New environment";
						default:
							return "Unknown";
					}
				}
			}
			public OptionNode Me {
				get {
					if ( me == null ) me = new LocalNode( this );
					return me;
				}
			}
			public OptionNode Him {
				get {
					if ( him == null ) him = new RemoteNode( this );
					return him;
				}
			}
		}

		/// <summary>
		/// Where Process stands inside an incoming command; Data means no command is in progress.
		/// </summary>
		enum ReceiveState
		{
			Data = 0,
			Command = 1,
			Will = 2,
			Do = 3,
			Wont = 4,
			Dont = 5,
			Subnegotiation = 6,
			SubnegotiationData = 7,
			SubnegotiationIac = 8,
		}

		/// <summary>
		/// Pending means this side has sent a request and is waiting for the reply; Refused can be
		/// negotiated again just like Disabled.
		/// </summary>
		enum NodeState
		{
			Disabled = 0,
			Pending = 1,
			Enabled = 3,
			Refused = 4,
		}
	}
}
