/*
 * Implements a Telnet client channel over a socket: it connects, optionally switches the
 * connection to TLS, negotiates Telnet options, and turns the raw byte stream into plain terminal
 * data and back. Outgoing data passes through Send, which doubles IAC bytes and may pad CR, into a
 * 4 KB send buffer and then to SendRaw. Incoming bytes land in a 16 KB receive buffer. Poll and
 * Receive drive ParseCore over that buffer. ParseCore is a state machine that persists between
 * calls. It answers option commands through AcceptOption, RefuseOption and SendSubnegotiation, and
 * hands data bytes to the caller. Negotiation state lives in a per-option table shared by the
 * parser and the public methods.
 */
#pragma warning disable 0436

using System.Threading;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace idwzl
{
	/// <summary>
	/// Telnet flavour of ShellChannel. All parser, buffer and option state is per instance and is
	/// not locked, except the socket swap in UpgradeToTls and Close.
	/// </summary>
	internal class TelnetChannel : ShellChannel
	{
		#region Telnet options

		// DEL
		private const byte Del = 127;

		// BINARY
		private const byte OptionBinary = 0;

		// ECHO
		private const byte OptionEcho = 1;

		// SGA
		private const byte OptionSuppressGoAhead = 3;

		// STATUS
		private const byte OptionStatus = 5;

		// TTYPE
		private const byte OptionTerminalType = 24;

		// EOR
		private const byte OptionEndOfRecord = 25;

		// NAWS
		private const byte OptionWindowSize = 31;

		// TSPEED
		private const byte OptionTerminalSpeed = 32;

		// LFLOW
		private const byte OptionRemoteFlowControl = 33;

		// XDISPLOC
		private const byte OptionXDisplayLocation = 35;

		// ENVIRON
		private const byte OptionEnvironment = 36;

		// AUTHENTICATION
		private const byte OptionAuthentication = 37;

		// NEW-ENVIRON
		private const byte OptionNewEnvironment = 39;

		// START-TLS
		private const byte OptionStartTls = 46;

		#endregion

		#region Telnet protocol commands

		// SE
		private const byte CommandSe = 240;

		// NOP
		private const byte CommandNop = 241;

		// DM
		private const byte CommandDm = 242;

		// BRK
		private const byte CommandBrk = 243;

		// IP
		private const byte CommandIp = 244;

		// AO
		private const byte CommandAo = 245;

		// AYT
		private const byte CommandAyt = 246;

		// EC
		private const byte CommandEc = 247;

		// EL
		private const byte CommandEl = 248;

		// GA
		private const byte CommandGa = 249;

		// SB
		private const byte CommandSb = 250;

		// WILL
		private const byte CommandWill = 251;

		// WON'T
		private const byte CommandWont = 252;

		// DO
		private const byte CommandDo = 253;

		// DON'T
		private const byte CommandDont = 254;

		// IAC
		private const byte CommandIac = 255;

		#endregion

		#region Telnet status codes

		// NULL
		private const byte CharNull = 0;

		// LF
		private const byte CharLf = 10;

		// CR
		private const byte CharCr = 13;

		#endregion

		#region Subnegotiation codes

		// IS
		private const byte SubIs = 0;

		// SEND
		private const byte SubSend = 1;

		// REPLY
		private const byte SubReply = 2;

		// NAME
		private const byte SubName = 3;

		// VAR
		private const byte EnvVar = 0;

		// VALUE
		private const byte EnvValue = 1;

		// ESC
		private const byte EnvEsc = 2;

		// USERVAR
		private const byte EnvUserVar = 3;

		#endregion

		#region Protocol states

		/// <summary>
		/// Parser states. The current state is kept in the field state, so a command split across
		/// two socket reads resumes where it stopped.
		/// </summary>
		private enum ParserState
		{
			Data = 0,
			/// <summary>
			/// Entered after a CR data byte, so that a following NUL can be dropped.
			/// </summary>
			AfterCr = 99,
			Iac = 1,
			Will = 2,
			Do = 3,
			Wont = 4,
			Dont = 5,
			/// <summary>
			/// After IAC SB. The next byte names the option being subnegotiated.
			/// </summary>
			SubnegotiationStart = 6,
			/// <summary>
			/// Collecting subnegotiation bytes. The first one becomes subnegotiationCommand and the
			/// rest go to subnegotiationData.
			/// </summary>
			Subnegotiation = 7,
			/// <summary>
			/// IAC seen inside a subnegotiation. SE ends it and a second IAC is a literal 0xFF.
			/// </summary>
			SubnegotiationIac = 8,
		}

		private enum NegotiationState
		{
			NotNegotiated = 0,
			Negotiating = 1,
			WaitingForYes = 2,
			Yes = 3,
			No = 4,
			TerminalTypeWaitingForSubnegotiation = 5,
			TerminalTypeWaitingForEnd = 6,
			TerminalTypeDone = 7,
			AlreadySent = 10,
			AlreadySentNegotiating = 11,
			AlreadySentWaitingForYes = 12,
			AlreadySentYes = 13,
			AlreadySentNo = 14,
			AlreadySentTerminalType = 15,
		}

		/// <summary>
		/// Per-side negotiation progress. Requested means this client sent WILL or DO and awaits
		/// the answer. Accepted and Refused record the outcome either way.
		/// </summary>
		private enum OptionState
		{
			None = 0,
			Requested = 1,
			Accepted = 3,
			Refused = 4,
		}

		#endregion

		#region Telnet option storage classes

		/// <summary>
		/// One Telnet option code with two independent negotiation sides. Local is what this client
		/// will do (WILL/WON'T) and Remote is what the server is asked to do (DO/DON'T).
		/// </summary>
		private class TelnetOption
		{
			private byte code;

			private OptionSide local;
			private OptionSide remote;

			public byte Code
			{
				get { return code; }
			}

			public string Name
			{
				get
				{
					switch (code)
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
							return "Terminal Type";
						case 25:
							return "End Of Record";
						case 31:
							return "Negotiate About Window Size";
						case 32:
							return "Terminal Speed";
						case 33:
							return "Remote Flow Control";
						case 35:
							return "X Display Location";
						case 36:
							return "Environment";
						case 37:
							return "Authentication";
						case 39:
							return "New-Environment";
						case 46:
							return "Start TLS";
						default:
							return "Unknown";
					}
				}
			}

			public OptionSide Local
			{
				// Sides are created on first access and then reused, so their State survives
				// across negotiations.
				get { return local ?? (local = new LocalOptionSide(this)); }
			}

			public OptionSide Remote
			{
				get { return remote ?? (remote = new RemoteOptionSide(this)); }
			}

			public TelnetOption(byte code)
			{
				this.code = code;
			}
		}

		/// <summary>
		/// One direction of an option. The subclasses supply the command bytes and log names, so
		/// AcceptOption, RefuseOption and RequestOption can treat both directions the same way.
		/// </summary>
		private abstract class OptionSide
		{
			protected TelnetOption option;
			/// <summary>
			/// Starts as None (the enum default) until a command is sent or received.
			/// </summary>
			private OptionState state;

			public abstract byte PositiveCommand { get; }
			public abstract byte NegativeCommand { get; }
			public abstract string PositiveName { get; }
			public abstract string NegativeName { get; }
			public abstract bool IsLocal { get; }

			public byte Code
			{
				get { return option.Code; }
			}

			public string Name
			{
				get { return option.Name; }
			}

			public OptionState State
			{
				get { return state; }
				set { state = value; }
			}

			public OptionSide(TelnetOption option)
			{
				this.option = option;
			}
		}

		/// <summary>
		/// Client side of an option: answers and requests use WILL (251) and WON'T (252).
		/// </summary>
		private class LocalOptionSide : OptionSide
		{
			public override byte PositiveCommand
			{
				get { return 251; }
			}

			public override byte NegativeCommand
			{
				get { return 252; }
			}

			public override string PositiveName
			{
				get { return "WILL"; }
			}

			public override string NegativeName
			{
				get { return "WON'T"; }
			}

			public override bool IsLocal
			{
				get { return true; }
			}

			public LocalOptionSide(TelnetOption option)
				: base(option)
			{
			}
		}

		/// <summary>
		/// Server side of an option: answers and requests use DO (253) and DON'T (254).
		/// </summary>
		private class RemoteOptionSide : OptionSide
		{
			public override byte PositiveCommand
			{
				get { return 253; }
			}

			public override byte NegativeCommand
			{
				get { return 254; }
			}

			public override string PositiveName
			{
				get { return "DO"; }
			}

			public override string NegativeName
			{
				get { return "DON'T"; }
			}

			public override bool IsLocal
			{
				get { return false; }
			}

			public RemoteOptionSide(TelnetOption option)
				: base(option)
			{
			}
		}

		#endregion

		#region Constants

		/// <summary>
		/// Used when no terminal options or sizes are given. The speeds are always what
		/// WriteTerminalSpeed reports.
		/// </summary>
		public const string DefaultTerminalName = "DEC-VT100";
		public const int DefaultTerminalWidth = 80;
		public const int DefaultTerminalHeight = 25;
		public const int DefaultTransmitSpeed = 38400;
		public const int DefaultReceiveSpeed = 38400;

		#endregion

		#region Implementation fields

		/// <summary>
		/// Shared counter across all channels, incremented atomically to give each channel a
		/// distinct id for its logger.
		/// </summary>
		private static int instanceCount;

		private readonly int id;
		/// <summary>
		/// Fixed byte sequences sent as-is by SendBreak and KeepAlive, outside the send buffer.
		/// </summary>
		private static readonly byte[] breakBytes = new byte[] { 0x81 };
		/// <summary>
		/// IAC followed by BRK, matching CommandIac and CommandBrk.
		/// </summary>
		private static readonly byte[] telnetBreakBytes = new byte[] { 255, 243 };
		private static readonly byte[] interruptBytes = new byte[] { 0x03 };
		private static readonly byte[] cancelBytes = new byte[] { 0x18 };
		private static readonly byte[] suspendBytes = new byte[] { 0x1a };
		private static readonly byte[] noOperationBytes = new byte[] { 255, 241 };

		/// <summary>
		/// Guards only the socket and tlsSocket swaps in UpgradeToTls and Close.
		/// </summary>
		private readonly object syncRoot;

		private readonly Telnet owner;
		private readonly ShellChannelOptions channelOptions;
		private readonly TerminalOptions terminalOptions;
		private readonly TlsParameters tlsParameters;
		private readonly SslMode sslMode;

		private readonly sjzvh logger;

		private TlsSocket tlsSocket;
		/// <summary>
		/// Null after Close. GetSocket then throws and Poll reports disconnected. After a TLS
		/// upgrade this points to the TLS socket.
		/// </summary>
		private ISocket socket;

		private readonly bool localEcho;
		private readonly string terminalName;

		private int terminalWidth;
		private int terminalHeight;

		// telnet state variables
		private TelnetOption currentOption;
		/// <summary>
		/// Null while no subnegotiation command byte has been read for the current SB. It is reset
		/// to null once the command is handled.
		/// </summary>
		private byte? subnegotiationCommand;
		private readonly List<byte> subnegotiationData;
		/// <summary>
		/// Maps an option code to its TelnetOption. Entries are created by GetOption, so each code
		/// has exactly one instance.
		/// </summary>
		private readonly Hashtable optionTable;
		/// <summary>
		/// Shared scratch buffer for outgoing commands. Index 0 always holds IAC, so callers fill
		/// from index 1. A New-Environment subnegotiation may replace it with a larger array.
		/// </summary>
		private byte[] CommandBuffer
		{
			get
			{
				if (commandBuffer == null)
				{
					commandBuffer = new byte[64];
					commandBuffer[0] = CommandIac;
				}
				return commandBuffer;
			}
		}
		private byte[] commandBuffer;

		// receive buffer
		private readonly byte[] receiveBuffer = new byte[0x4000]; // receive buffer
		/// <summary>
		/// Unparsed data is receiveBuffer[receivePosition..receiveEnd). Both are reset to 0 only
		/// when the buffer is empty and a new read starts.
		/// </summary>
		private int receivePosition; // consumed up to
		private int receiveEnd; // end of data

		// send buffer
		private readonly byte[] sendBuffer = new byte[0x1000]; // sockets send buffer
		/// <summary>
		/// Bytes waiting in sendBuffer. Send always flushes it before returning, so it is 0 between
		/// calls unless a send failed.
		/// </summary>
		private int sendLength = 0;

		// status variables
		private ParserState state = ParserState.Data;
		/// <summary>
		/// Once set by Poll on a zero-byte read or a null socket, every later Poll returns
		/// disconnected at once.
		/// </summary>
		private bool closed;

		#endregion

		#region Implementation

		/// <summary>
		/// Connects to owner's HostName and Port. It then either upgrades to TLS at once
		/// (Implicit), negotiates TLS through the Telnet AUTHENTICATION option (Explicit), or
		/// enables inline out-of-band data. After that it requests the ECHO and NEW-ENVIRON options
		/// as needed. Connection failures become TelnetException with ConnectFailure. Later
		/// failures close the socket before rethrowing.
		/// </summary>
		internal TelnetChannel(ISocketFactory socketFactory, Telnet telnet, SslMode mode, TlsParameters parameters, TerminalOptions terminal = null, int width = -1, int height = -1, ShellChannelOptions options = ShellChannelOptions.Default)
		{
			// create logger
			afdys logContext;

			try
			{
				// Taken before any other work, so a failure here surfaces as TelnetException
				// before any field or socket exists.
				logContext = cqqij.ixfss(oclwi.gvmwl());
			}
			catch (aqags e)
			{
				throw new TelnetException(e.Message);
			}

			// init fields
			id = Interlocked.Increment(ref instanceCount);
			syncRoot = new object();

			owner = telnet;
			tlsParameters = parameters;
			sslMode = mode;

			channelOptions = options;
			// Negative width or height selects the defaults, for example -1 gives 80x25. Zero is
			// kept as given.
			terminalWidth = (width < 0) ? DefaultTerminalWidth : width;
			terminalHeight = (height < 0) ? DefaultTerminalHeight : height;

			terminalOptions = terminal;
			optionTable = new Hashtable();
			subnegotiationData = new List<byte>();

			closed = false;

			if (terminal != null)
			{
				terminalName = terminal.TerminalName;
				localEcho = terminal.LocalEcho;
			}
			// An empty or whitespace-only name from TerminalOptions is treated like no name.
			if (terminalName == null || terminalName.Trim().Length == 0)
				terminalName = DefaultTerminalName;

			logger = telnet.Logger.hitvw((Type)null, id);

			// Runs only when TLS is requested and the SSL 3.0 flag is among the allowed versions.
			if (mode != SslMode.None)
			{
				if ((parameters.Version & TlsVersion.SSL30) != 0)
				{
					TlsSocket.oxllb(telnet.Logger, null);
				}
			}

			// add log-writing proxy to the socket factory
			socketFactory = valxe.lqlrg(socketFactory, logger);

			// create and connect the socket
			socket = socketFactory.CreateSocket();
			// Reused later as the TLS socket timeout in UpgradeToTls.
			socket.Timeout = telnet.Timeout;

			kciqf(LogLevel.Info, "Connecting to {0}:{1} using {2}.", telnet.HostName, telnet.Port, "Telnet");
			LogWriterBase.kyaze(logger, oclwi.gvmwl(), logContext, typeof(Telnet), id);

			try
			{
				socket.Connect(telnet.HostName, telnet.Port);
			}
			catch (ProxySocketException e)
			{
				// Proxy and socket errors are first converted to keep their specific status, and
				// the converted exception becomes the inner exception here.
				throw new TelnetException("Unable to connect to a remote host.", ConvertException(e), NetworkSessionExceptionStatus.ConnectFailure);
			}
			catch (SocketException e)
			{
				throw new TelnetException("Unable to connect to a remote host.", ConvertException(e), NetworkSessionExceptionStatus.ConnectFailure);
			}
			catch (Exception e)
			{
				LogException(e);
				throw new TelnetException("Unable to connect to a remote host.", e, NetworkSessionExceptionStatus.ConnectFailure);
			}

			try
			{
				switch (mode)
				{
					// Implicit mode negotiates TLS before any Telnet byte is exchanged. A timeout
					// is rethrown with a hint about the security mode. Other TLS errors pass
					// through unchanged.
					case SslMode.Implicit:
						try
						{
							UpgradeToTls();
						}
						catch (TlsException e)
						{
							// changin default timeout exception status
							if (e.Status == NetworkSessionExceptionStatus.Timeout || e.Message.Equals("The operation was not completed within the specified time limit."))
								throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.", e, NetworkSessionExceptionStatus.Timeout);
							else
								throw;
						}

						break;
					case SslMode.Explicit:
						// add option to negotiation list
						OptionSide authentication = GetOption(OptionAuthentication).Local;

						// negotiate SSL (this will be the first thing we send to the server)
						RequestOption(authentication);

						// The timeout is scaled by 1000 because Poll works in microseconds. While
						// polling, ParseCore handles the server's DO, SB SEND and SB REPLY for
						// AUTHENTICATION, and the reply triggers UpgradeToTls, which sets
						// tlsSocket.
						PollResult result = Poll(telnet.Timeout * 1000);
						// No TLS socket yet means the upgrade did not happen. A blank poll is
						// treated as a timeout. A readReady result means the server sent terminal
						// data instead of completing negotiation. A disconnected result skips both
						// errors.
						if (tlsSocket == null && result != PollResult.disconnected)
						{
							if (result == PollResult.blank)
								throw new TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.Timeout);
							else
								throw new TelnetException("Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.ProtocolError);
						}
						break;
					default:
						// receive out-of-band data inline
						ProxySocket proxySocket = socket as ProxySocket;
						// Applies only when the socket is a ProxySocket. Urgent bytes then arrive
						// in the normal stream, where the parser can see the IAC DM sequence.
						if (proxySocket != null)
							proxySocket.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1);
						break;
				}

				// Without local echo the server is asked to echo (IAC DO ECHO), and the Will
				// handler accepts its WILL ECHO.
				if (!localEcho)
				{
					// request server to echo
					OptionSide echo = GetOption(OptionEcho).Remote;
					RequestOption(echo);
				}
				// NEW-ENVIRON is offered only when there are variables to send. The Do handler
				// checks the same counts.
				if (telnet.Settings.UserVariables.Count > 0 || telnet.Settings.SystemVariables.Count > 0)
				{
					OptionSide environment = GetOption(OptionNewEnvironment).Local;
					RequestOption(environment);
				}
			}
			catch (ProxySocketException e)
			{
				// Every failure after connecting closes the socket first, so a half-initialised
				// channel never keeps the connection open.
				Close();
				throw ConvertException(e);
			}
			catch (SocketException e)
			{
				Close();
				throw ConvertException(e);
			}
			catch (Exception e)
			{
				Close();
				LogException(e);
				throw;
			}
		}

		/// <summary>
		/// True when either the base class flag or the terminal options ask for a CR not followed
		/// by LF to be padded with NUL on send.
		/// </summary>
		private bool EscapeCarriageReturn()
		{
			return base.yduhw || (terminalOptions != null && terminalOptions.TelnetEscapesCarriageReturn);
		}

		private void EnsureOpen()
		{
			GetSocket();
		}

		/// <summary>
		/// Reads the field once, so a concurrent Close cannot null it between the check and the
		/// return.
		/// </summary>
		private ISocket GetSocket()
		{
			ISocket s = socket;
			if (s == null)
				throw new ObjectDisposedException("Telnet", "Telnet channel has been already closed.");
			return s;
		}

		/// <summary>
		/// The socket swap happens under syncRoot so Close cannot race with it. The handshake
		/// itself runs after the lock is released, on the new TLS socket. Later reads and writes go
		/// through socket and therefore through TLS.
		/// </summary>
		private void UpgradeToTls()
		{
			lock (syncRoot)
			{
				EnsureOpen();

				// go into TLS/SSL negotiation
				tlsSocket = TlsSocket.slpdp(socket, false);
				tlsSocket.Timeout = socket.Timeout;
				// From here on GetSocket, Poll and Close use the TLS socket, which wraps the old
				// one.
				socket = tlsSocket;
			}

			kciqf(LogLevel.Debug, "Upgrading connection to {0}.", tlsParameters.fousj());

			tlsSocket.Parameters = tlsParameters;
			tlsSocket.LogWriter = logger;
			tlsSocket.Negotiate();

			kciqf(LogLevel.Debug, "Connection upgraded to {0}.", tlsSocket.Cipher.Protocol);
		}

		/// <summary>
		/// Maps proxy statuses to session statuses: bad user name and auth failure become
		/// AuthenticationFailed, and connect, name resolution and timeout keep their meaning.
		/// Everything else is ProxyError. The error is logged first.
		/// </summary>
		private TelnetException ConvertException(ProxySocketException error)
		{
			LogException(error);
			switch (error.Status)
			{
				case ProxySocketExceptionStatus.BadUserName:
				case ProxySocketExceptionStatus.AuthFailed:
					return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.AuthenticationFailed);
				case ProxySocketExceptionStatus.ConnectFailure:
					return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.ConnectFailure);
				case ProxySocketExceptionStatus.NameResolutionFailure:
					return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.NameResolutionFailure);
				case ProxySocketExceptionStatus.Timeout:
					return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.Timeout);
				default:
					return new TelnetException(error.Message, error, NetworkSessionExceptionStatus.ProxyError);
			}
		}

		private TelnetException ConvertException(SocketException error)
		{
			LogException(error);
			return new TelnetException(aiayt.hdcsh(error), error, NetworkSessionExceptionStatus.ProxyError);
		}

		/// <summary>
		/// Formats the exception only when the owner's log level is Error or more detailed.
		/// </summary>
		private void LogException(Exception error)
		{
			if (owner.Logger.Level <= LogLevel.Error)
				WriteLog(LogLevel.Error, error.ToString());
		}

		private void WriteLog(LogLevel level, string message)
		{
			((cjbnu)logger).tbmai(level, "Info", message);
		}

		private void WriteBinaryLog(LogLevel level, string message, byte[] data, int offset, int count)
		{
			((cjbnu)logger).pgxsy(level, "Info", message, data, offset, count);
		}

		#endregion

		#region Logging

		/// <summary>
		/// Formats the message and forwards it to the channel's logger under the "Info" area.
		/// </summary>
		internal override void kciqf(LogLevel level, string format, params object[] args)
		{
			nfitb.kvofh((cjbnu)logger, level, "Info", format, args);
		}

		internal override brfyk gkmuo
		{
			get { return brfyk.Ntbje; }
		}

		#endregion

		#region ShellChannel implementation

		public override ShellChannelOptions Options
		{
			get { return channelOptions; }
		}

		/// <inheritdoc/>
		public override int Available
		{
			get
			{
				// Reports only 1 or 0, after waiting up to 100 microseconds for parsed data, never
				// the real byte count.
				return Poll(100) == PollResult.readReady ? 1 : 0;
			}
		}

		/// <inheritdoc/>
		public override bool Connected
		{
			get
			{
				// Unread bytes in the receive buffer count as connected even if the socket has
				// already closed, so buffered data can still be received.
				if (receivePosition < receiveEnd)
					return true;

				ISocket s = socket;
				return (s != null) && s.Connected;
			}
		}

		/// <inheritdoc/>
		public override int TerminalWidth
		{
			get { return terminalWidth; }
		}

		/// <inheritdoc/>
		public override int TerminalHeight
		{
			get { return terminalHeight; }
		}

		/// <inheritdoc/>
		public override ShellChannelState GetConnectionState()
		{
			ISocket s = socket;
			return (s != null && valxe.utmvd(s) != SocketState.Closed) ? ShellChannelState.Connected : ShellChannelState.ConnectionNotAvailable;
		}

		/// <inheritdoc/>
		public override PollResult Poll(int microSeconds)
		{
			// Waits up to microSeconds for at least one terminal data byte. Reads go into the
			// receive buffer. Parse handles Telnet commands and stops at the first data byte
			// without consuming it, leaving it for Receive. Commands alone never make the result
			// readReady.
			if (closed)
				return PollResult.disconnected;

			int start = Environment.TickCount;

			int timeout = microSeconds;
			bool received = false;

			// read data from socket (with timeout) into buffer
			while (true)
			{
				if (receivePosition == receiveEnd)
				{
					try
					{
						ISocket s = socket;
						if (s == null)
						{
							closed = true;
							return PollResult.disconnected;
						}

						// Socket poll with the remaining time. No data within it returns blank,
						// even if earlier reads only carried commands.
						if (!s.Poll(timeout, SocketSelectMode.SelectRead))
							return PollResult.blank;

						received = true;

						receivePosition = 0;
						// Refills the whole buffer from index 0. This happens only when everything
						// before has been parsed.
						receiveEnd = ReceiveRaw(receiveBuffer, 0, receiveBuffer.Length);

						// 0 indicates socket has been closed
						if (receiveEnd == 0)
						{
							closed = true;
							return PollResult.disconnected;
						}
					}
					catch (ProxySocketException e)
					{
						throw ConvertException(e);
					}
					catch (SocketException e)
					{
						throw ConvertException(e);
					}
					catch (Exception e)
					{
						LogException(e);
						throw;
					}
				}
				// parse data
				while (receivePosition < receiveEnd)
				{
					bool found;
					// Parse stops after each command or at a data byte, so this loop runs once per
					// command until data is found or the buffer is used up.
					Parse(receiveBuffer, ref receivePosition, receiveEnd, out found);
					if (found)
						return PollResult.readReady;
				}

				// TickCount has millisecond resolution, so elapsed is in whole milliseconds
				// converted to microseconds. For Poll(100), any sub-millisecond parse gives
				// elapsed 0 and another 100 microsecond wait.
				int elapsed = (Environment.TickCount - start) * 1000;
				if (elapsed < microSeconds)
				{
					timeout = microSeconds - elapsed;
				}
				else
				{
					// Out of time after a read returns blank. Out of time without a read (only
					// leftover buffered commands were parsed) still tries one 1 microsecond socket
					// poll.
					if (received)
						return PollResult.blank;
					else
						timeout = 1;
				}
			}
		}

		#region Send

		/// <inheritdoc/>
		public override int Send(byte[] buffer, int offset, int count)
		{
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

			// in case of \r escaping, each \r will result in additional 1 byte that can be sent
			int sent = 0;
			int end = offset + count;
			// Scans for the next IAC or CR. The loop ends only when none remains after offset,
			// because count is never decremented. The tail is then sent by SendBuffered.
			while (count > 0)
			{
				// find 0xff or 0x0d byte
				int index = FindSpecialByte(buffer, offset, end - offset);

				// 0xff or 0x0d not found
				if (index < offset)
					break;

				// index now points past the special byte, so the BufferData calls below include
				// it.
				byte value = buffer[index++];
				switch (value)
				{
					case CharCr:
						// The CR itself goes out with the preceding data. A NUL is added only when
						// escaping is on and the CR is last or not followed by LF. The -1 keeps
						// the count in caller bytes.
						sent += BufferData(buffer, offset, index - offset);
						if (EscapeCarriageReturn())
							if (index == end || buffer[index] != CharLf)
								sent += BufferByte(CharNull) - 1;
						break;

					// The IAC is buffered with the preceding data and a second IAC is appended, so
					// a data 0xFF reaches the server as IAC IAC.
					case CommandIac:
						// first, send all previous valid data up to the 0xff character
						sent += BufferData(buffer, offset, index - offset);
						// send the 0xff character
						sent += BufferByte(CommandIac) - 1;
						break;
				}
				// Resumes after the special byte, so a CR LF pair sends the LF with the next
				// chunk.
				offset = index;
			}

			// Also flushes anything BufferData and BufferByte left in sendBuffer. Example: sending
			// a lone "\r" with escaping buffers CR and NUL with sent at -1. This call then sends 2
			// bytes, so the result is 1.
			sent += SendBuffered(buffer, offset, end - offset);
			// The count can stay negative when inserted bytes were all counted as sent by earlier
			// flushes, hence the clamp at zero.
			return Math.Max(0, sent);
		}

		/// <summary>
		/// With an empty send buffer the data goes straight to the socket. Otherwise it is appended
		/// after the buffered bytes to keep order, and the whole buffer is flushed, leaving
		/// sendLength 0.
		/// </summary>
		private int SendBuffered(byte[] data, int offset, int count)
		{
			if (sendLength == 0)
			{
				return SendRaw(data, offset, count, SocketFlags.None);
			}
			else
			{
				// May flush full buffers on its own. The check below sends only the final partial
				// buffer.
				int sent = BufferData(data, offset, count);

				if (sendLength > 0)
				{
					sent += SendRaw(sendBuffer, 0, sendLength, SocketFlags.None);
					sendLength = 0;
				}

				return sent;
			}
		}

		/// <summary>
		/// Copies in chunks that fit the 4 KB buffer and sends each time it fills. It returns only
		/// the bytes sent by those flushes, so bytes left in the buffer are not counted yet.
		/// </summary>
		private int BufferData(byte[] data, int offset, int count)
		{
			int res = 0;
			while (count > 0)
			{
				// copy to internal buffer
				int length = Math.Min(count, sendBuffer.Length - sendLength);
				Array.Copy(data, offset, sendBuffer, sendLength, length);
				sendLength += length;
				offset += length;
				count -= length;

				// send buffer if full
				if (sendLength == sendBuffer.Length)
				{
					res += SendRaw(sendBuffer, 0, sendLength, SocketFlags.None);
					sendLength = 0;
				}
			}
			return res;
		}

		/// <summary>
		/// Returns 0 while the byte stays buffered and 4096 when it fills and flushes the buffer.
		/// </summary>
		private int BufferByte(byte value)
		{
			sendBuffer[sendLength++] = value;

			// send buffer if full
			if (sendLength == sendBuffer.Length)
			{
				sendLength = 0;
				return SendRaw(sendBuffer, 0, sendBuffer.Length, SocketFlags.None);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Loops until all bytes are written, because one socket Send may take only part. A
		/// zero-length send stops early, and the short count is returned. Socket errors are
		/// converted as in the constructor.
		/// </summary>
		private int SendRaw(byte[] data, int offset, int count, SocketFlags flags)
		{
			ISocket s = GetSocket();
			try
			{
				int sent = 0;

				while (sent < count)
				{
					int length = s.Send(data, offset + sent, count - sent, flags);
					kciqf(LogLevel.Debug, "Sent {0} byte(s) of data.", length);
					WriteBinaryLog(LogLevel.Verbose, "Sent data: ", data, offset + sent, length);
					if (length == 0)
						break;
					sent += length;
				}

				return sent;
			}
			catch (ProxySocketException e)
			{
				throw ConvertException(e);
			}
			catch (SocketException e)
			{
				throw ConvertException(e);
			}
			catch (Exception e)
			{
				LogException(e);
				throw;
			}
		}

		#endregion

		#region Receive

		/// <inheritdoc/>
		public override int Receive(byte[] buffer, int offset, int count)
		{
			// Blocks until at least one data byte is available, then copies as much as fits
			// without blocking again. It returns 0 only on disconnect. Telnet commands inside the
			// buffer are handled during copying by ParseInto.
			if (buffer == null)
				throw new ArgumentNullException("buffer");
			if (count < 0)
				throw new ArgumentOutOfRangeException("count");
			if (offset < 0)
				throw new ArgumentOutOfRangeException("offset");
			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			int copied = 0;
			while (copied < count)
			{
				// With nothing copied yet, it polls in 60-second rounds until data or disconnect,
				// since blank results loop again. With some bytes copied, it does only a 1
				// microsecond poll and returns what it has when no more data is ready.
				if (receivePosition == receiveEnd)
				{
					if (copied == 0)
					{
						bool loop = true;
						while (loop)
						{
							switch (Poll(60000000))
							{
								case PollResult.readReady:
									loop = false;
									break;
								case PollResult.disconnected:
									return 0;
							}
						}
					}
					else if (Poll(1) != PollResult.readReady)
					{
						return copied;
					}
				}
				// Handles at least one byte through the parser: a command, or one data byte (with
				// CR/NUL and IAC IAC handling). It returns in Data state unless the buffer ran out
				// mid-command.
				ParseInto(receiveBuffer, ref receivePosition, receiveEnd, buffer, ref offset, ref copied, (count - copied));

				// bulk copy the rest of the buffer if possible
				if ((receivePosition < receiveEnd) && (copied < count))
				{
					// Fast path: plain bytes up to the next IAC or CR can be copied without the
					// parser. If the next byte is special, length is 0 and the outer loop parses
					// it. If none is found (-1), everything left up to count is copied.
					int index = FindSpecialByte(receiveBuffer, receivePosition, receiveEnd - receivePosition);

					int length;
					if (index > receivePosition)
						length = Math.Min(index - receivePosition, (count - copied));
					else if (index == receivePosition)
						length = 0;
					else
						length = Math.Min(receiveEnd - receivePosition, (count - copied));

					if (length > 0)
					{
						Array.Copy(receiveBuffer, receivePosition, buffer, offset, length);
						receivePosition += length;
						offset += length;
						copied += length;
					}
				}
			}

			return copied;
		}

		/// <summary>
		/// Returns the lower index of the first IAC or first CR, or -1 when neither occurs in the
		/// range.
		/// </summary>
		private int FindSpecialByte(byte[] data, int offset, int count)
		{
			// find 0xff
			int iac = Array.IndexOf(data, CommandIac, offset, count);

			// find 0x0d
			int cr = Array.IndexOf(data, CharCr, offset, count);

			if (iac < 0)
				return cr;
			else if (cr < 0)
				return iac;
			else
				return Math.Min(iac, cr);
		}

		/// <summary>
		/// A return of 0 means the peer closed the connection. Poll relies on this to set closed.
		/// </summary>
		private int ReceiveRaw(byte[] data, int offset, int count)
		{
			ISocket s = GetSocket();
			try
			{
				// receive
				int received = s.Receive(data, offset, count, SocketFlags.None);

				if (received == 0)
				{
					WriteLog(LogLevel.Debug, "Channel has been closed.");
				}
				else
				{
					kciqf(LogLevel.Debug, "Received {0} byte(s) of data.", received);
					WriteBinaryLog(LogLevel.Verbose, "Received data: ", data, offset, received);
				}
				return received;
			}
			catch (ProxySocketException e)
			{
				throw ConvertException(e);
			}
			catch (SocketException e)
			{
				throw ConvertException(e);
			}
			catch (Exception e)
			{
				LogException(e);
				throw;
			}
		}
		#endregion

		#endregion

		/// <inheritdoc/>
		public override void SetTerminalSize(int width, int height)
		{
			// Stores the new size first, so whichever path sends NAWS uses it. When the option is
			// not accepted yet, the size is sent later by the Do handler once the server answers
			// DO.
			terminalWidth = width;
			terminalHeight = height;

			kciqf(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);

			OptionSide windowSize = GetOption(OptionWindowSize).Local;
			// Accepted means the server agreed to NAWS, so the size is sent right away as a
			// subnegotiation.
			if (windowSize.State == OptionState.Accepted)
			{
				SendSubnegotiation(windowSize);
			}
			else
			{
				RequestOption(windowSize);
			}
		}

		/// <inheritdoc/>
		public override void SendBreak(int breakLength)
		{
			WriteLog(LogLevel.Debug, "Send BREAK.");

			// The sequence comes from the terminal options. Without them the enum default applies.
			// Each choice is written straight to the socket, and breakLength is not used.
			BreakSequence sequence = (terminalOptions == null) ? default(BreakSequence) : terminalOptions.BreakSequence;
			switch (sequence)
			{
			case BreakSequence.Break:
				SendRaw(breakBytes, 0, breakBytes.Length, SocketFlags.None);
				break;
			case BreakSequence.Interrupt:
				SendRaw(interruptBytes, 0, interruptBytes.Length, SocketFlags.None);
				break;
			case BreakSequence.Kill:
				SendRaw(cancelBytes, 0, cancelBytes.Length, SocketFlags.None);
				break;
			case BreakSequence.Suspend:
				SendRaw(suspendBytes, 0, suspendBytes.Length, SocketFlags.None);
				break;
			default:
				SendRaw(telnetBreakBytes, 0, telnetBreakBytes.Length, SocketFlags.None);
				break;
			}
		}

		/// <inheritdoc/>
		public override void KeepAlive()
		{
			// Goes straight to the socket. Send always empties the send buffer, so ordering with
			// user data is kept.
			SendRaw(noOperationBytes, 0, noOperationBytes.Length, SocketFlags.None);	// IAC NOP
		}

		/// <inheritdoc/>
		public override void Close()
		{
			// Idempotent: a second call finds socket null and returns. Clearing the field makes
			// later sends throw ObjectDisposedException and later polls report disconnected.
			lock (syncRoot)
			{
				if (socket == null)
					return;

				socket.Close();
				socket = null;
				tlsSocket = null;
			}
		}

		#region Telnet protocol implementation
		/// <summary>
		/// Parser pass used by Poll: there is no output buffer and zero room, so the first data
		/// byte sets dataFound and is pushed back instead of stored.
		/// </summary>
		public void Parse(byte[] data, ref int position, int end, out bool dataFound)
		{
			try
			{
				int unused = 0;
				// One variable is passed for both offset and copied. This is safe only because
				// zero room means neither is ever written.
				ParseCore(data, ref position, end, null, ref unused, ref unused, 0, out dataFound);
			}
			catch (Exception e)
			{
				LogException(e);
				throw;
			}
		}

		/// <summary>
		/// Parser pass used by Receive: data bytes are written into buffer at offset while
		/// remaining room lasts.
		/// </summary>
		public void ParseInto(byte[] data, ref int position, int end, byte[] buffer, ref int offset, ref int copied, int remaining)
		{
			try
			{
				bool dataFound;
				ParseCore(data, ref position, end, buffer, ref offset, ref copied, remaining, out dataFound);
			}
			catch (Exception e)
			{
				LogException(e);
				throw;
			}
		}

		/// <summary>
		/// Consumes bytes until it has handled one complete unit (one data byte, a CR with its
		/// optional NUL, or one command), the output is full, or the input ends. position, offset
		/// and copied are advanced through ref. The parser state carries over to the next call.
		/// </summary>
		public void ParseCore(byte[] data, ref int position, int end, byte[] buffer, ref int offset, ref int copied, int remaining, out bool dataFound)
		{
			// position = current data index
			// end = data end boundary
			// buffer = output buffer
			// offset = current output buffer index
			// copied = bytes copied to the output buffer
			// remaining = bytes that still fit into the output buffer

			dataFound = false;

			// loop while there is something to parse
			while (position < end)
			{
				// Consumed up front. StoreByte moves position back when the byte does not fit, so
				// it is parsed again next time.
				byte value = data[position++];
				OptionSide side;

				switch (state)
				{
					case ParserState.Data:
						switch (value)
						{
							case CharCr: // CR
								// A CR that does not fit leaves the state unchanged, so it is
								// retried later.
								if (!StoreByte(value, buffer, ref offset, ref copied, ref position, ref remaining, ref dataFound))
									return;

								// Not Data state, so the loop continues and looks at the next byte
								// at once.
								state = ParserState.AfterCr;
								break;
							case CommandIac: // IAC
								state = ParserState.Iac;
								break;
							default:
								// Plain data byte. The call returns even if the byte did not fit,
								// because StoreByte has already rewound position.
								StoreByte(value, buffer, ref offset, ref copied, ref position, ref remaining, ref dataFound);
								return;
						}
						break; // ParserState.Data
					case ParserState.AfterCr:
						state = ParserState.Data;
						// Example: CR NUL yields just CR and the NUL is dropped. CR LF re-reads
						// the LF in Data state.
						if (value != CharNull)
						{
							// CR not followed by NULL, process the byte as normal data
							position--;
							continue;
						}
						// Reached only for the NUL after a CR.
						return; // ParserState.AfterCr
					case ParserState.Iac:
						switch (value)
						{
							case CommandIac: // IAC
								// IAC IAC is one literal 0xFF. If it does not fit, the state stays
								// Iac and position points at the second IAC, so the pair completes
								// next time.
								if (!StoreByte(value, buffer, ref offset, ref copied, ref position, ref remaining, ref dataFound))
									return;

								state = ParserState.Data;
								break;
							case CommandEc: // EC -> <0x7f> DEL
								if (!StoreByte(Del, buffer, ref offset, ref copied, ref position, ref remaining, ref dataFound))
									return;

								state = ParserState.Data;
								break;
							case CommandSb: // SB
								state = ParserState.SubnegotiationStart;
								break;
							case CommandWill: // WILL
								state = ParserState.Will;
								break;
							case CommandDo: // DO
								state = ParserState.Do;
								break;
							case CommandWont: // WON'T
								state = ParserState.Wont;
								break;
							case CommandDont: // DON'T
								state = ParserState.Dont;
								break;
							case CommandDm: // DM
								// DM is passed to the caller only when the base class flag is set.
								// Otherwise it is dropped.
								if (base.zfgip)
								{
									if (!StoreByte(value, buffer, ref offset, ref copied, ref position, ref remaining, ref dataFound))
										return;
								}
								state = ParserState.Data;
								break;
							default:
								// Other commands after IAC (NOP, GA, BRK and so on) are ignored.
								state = ParserState.Data;
								break;
						}
						break; // ParserState.Iac
					case ParserState.Will:
						// Creates the option entry on first sight, so unknown codes also get state
						// that is tracked and refused.
						currentOption = GetOption(value);
						side = currentOption.Remote;
						kciqf(LogLevel.Debug, "Received WILL option for: {0} (0x{1:X2}).", side.Name, side.Code);
						switch (value)
						{
							case OptionBinary:
							case OptionSuppressGoAhead:
								AcceptOption(side);
								break;
							case OptionEcho:
								// The server may echo only when this client does not echo locally.
								if (localEcho)
									RefuseOption(side);
								else
									AcceptOption(side);
								break;
							default:
								RefuseOption(side);
								break;
						}
						state = ParserState.Data;
						break; // ParserState.Will
					case ParserState.Do:
						currentOption = GetOption(value);
						side = currentOption.Local;
						kciqf(LogLevel.Debug, "Received DO option for: {0} (0x{1:X2}).", side.Name, side.Code);
						switch (value)
						{
							case OptionBinary:
							case OptionSuppressGoAhead:
							case OptionTerminalType:
							case OptionTerminalSpeed:
								AcceptOption(side);
								break;
							case OptionNewEnvironment:
								// Accepted when there are variables to send or the client already
								// asked for the option. Otherwise it is refused.
								if (owner.Settings.UserVariables.Count > 0 ||
									owner.Settings.SystemVariables.Count > 0 ||
									side.State == OptionState.Requested ||
									side.State == OptionState.Accepted)
								{
									AcceptOption(side);
								}
								else
								{
									RefuseOption(side);
								}
								break;
							case OptionWindowSize:
								AcceptOption(side);
								// Answers DO NAWS with the current size at once.
								SendSubnegotiation(side);
								break;
							case OptionAuthentication:
								// Allowed only in Explicit mode before TLS is running. A second DO
								// after the upgrade is refused.
								if (sslMode == SslMode.Explicit && tlsSocket == null)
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
						state = ParserState.Data;
						break; // ParserState.Do
					case ParserState.Wont:
					case ParserState.Dont:
						currentOption = GetOption(value);
						side = state == ParserState.Wont ? currentOption.Remote : currentOption.Local;
						string commandName = state == ParserState.Wont ? "WON'T" : "DON'T";
						kciqf(LogLevel.Debug, "Received {0} option for: {1} (0x{2:X2}).", commandName, side.Name, side.Code);
						// No reply is sent to WON'T or DON'T. The side is just marked refused,
						// which lets a later RequestOption ask again.
						side.State = OptionState.Refused;
						kciqf(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", side.Name, side.Code);
						// In Explicit mode, refusing AUTHENTICATION before TLS is up makes TLS
						// impossible, so the connection setup fails.
						if (value == OptionAuthentication && sslMode == SslMode.Explicit && tlsSocket == null)
							throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);
						state = ParserState.Data;
						break; // ParserState.Wont, ParserState.Dont
					case ParserState.SubnegotiationStart:
						// currentOption names the option whose command is handled once IAC SE
						// arrives.
						currentOption = GetOption(value);
						state = ParserState.Subnegotiation;
						break; // ParserState.SubnegotiationStart
					case ParserState.Subnegotiation:
						if (value == CommandIac)
						{ // IAC
							state = ParserState.SubnegotiationIac;	// IAC within subnegotiation
						}
						else
						{
							// the first byte is the subnegotiation command
							if (subnegotiationCommand == null)
							{
								// The first byte starts a fresh command and clears data left from
								// an earlier subnegotiation.
								subnegotiationCommand = value;
								subnegotiationData.Clear();
							}
							else
							{
								// subnegotiation data after the command
								subnegotiationData.Add(value);
							}
						}
						break; // ParserState.Subnegotiation
					case ParserState.SubnegotiationIac:
						switch (value)
						{
							case CommandSe: // SE (end of SB)
								// Returning to Data state makes the block below dispatch the
								// collected command.
								state = ParserState.Data;
								break;
							case CommandIac: // IAC
								// <IAC> <IAC> => <IAC>
								subnegotiationData.Add(value);
								state = ParserState.Subnegotiation;
								break;
							// anything else is wrong
							default:
								// Any other byte after IAC ends the subnegotiation as if SE had
								// arrived, so a collected command is still dispatched.
								kciqf(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", value);
								state = ParserState.Data;
								break;
						}
						break; // ParserState.SubnegotiationIac
					default:
						throw new InvalidOperationException("Invalid Telnet State.");
				}

				// processing ends here unless we are in state ParserState.Data (i.e. normal text)
				if (state == ParserState.Data)
				{
					// Runs after every unit that ends in Data state, but acts only when a
					// subnegotiation command was collected.
					if (subnegotiationCommand != null)
					{
						byte subCommand = (byte)subnegotiationCommand;
						subnegotiationCommand = null;
						// Answers go to the server side if the server's side of the option is
						// accepted, and otherwise to the client side. For TTYPE, NAWS and
						// AUTHENTICATION that is the side the server enabled with DO. Commands
						// other than SEND and REPLY are ignored.
						side = currentOption.Remote.State == OptionState.Accepted ? currentOption.Remote : currentOption.Local;
						// check command
						switch (subCommand)
						{
							case SubSend: // Send
								SendSubnegotiation(side);
								break;
							case SubReply: // Reply
								ProcessSubnegotiationReply(side);
								break;
						}
					}
					// Each call handles one unit and returns, so callers loop to consume more.
					return;
				} // (state == ParserState.Data)
			} // while
		}

		/// <summary>
		/// Marks data as found even when it does not fit. With no room it rewinds position so the
		/// byte is read again, and returns false.
		/// </summary>
		private bool StoreByte(byte value, byte[] buffer, ref int offset, ref int copied, ref int position, ref int remaining, ref bool dataFound)
		{
			dataFound = true;
			// The check reads remaining before decrementing, so room 0 means full. Room 2 allows
			// two stores.
			if (remaining-- == 0)
			{
				position--;
				return false;
			}
			buffer[offset++] = value;
			copied++;
			return true;
		}

		/// <summary>
		/// Sends the positive reply only from None or Refused. When this client had requested the
		/// option (Requested), the server's answer is taken as agreement and not acknowledged
		/// again, which avoids a WILL/DO loop.
		/// </summary>
		private void AcceptOption(OptionSide side)
		{
			switch (side.State)
			{
				case OptionState.None:
				case OptionState.Refused:
					CommandBuffer[1] = side.PositiveCommand;
					CommandBuffer[2] = side.Code;
					kciqf(LogLevel.Debug, "Sending {0} accept option for: {1} (0x{2:X2}).", side.PositiveName, side.Name, side.Code);
					SendRaw(CommandBuffer, 0, 3, SocketFlags.None);
					break;
			}
			side.State = OptionState.Accepted;
			kciqf(LogLevel.Debug, "Accepted: {0} (0x{1:X2}).", side.Name, side.Code);
		}

		/// <summary>
		/// Always sends the negative command, even when the side is already Refused.
		/// </summary>
		private void RefuseOption(OptionSide side)
		{
			CommandBuffer[1] = side.NegativeCommand;
			CommandBuffer[2] = side.Code;
			kciqf(LogLevel.Debug, "Sending {0} refuse option for: {1} (0x{2:X2}).", side.NegativeName, side.Name, side.Code);
			SendRaw(CommandBuffer, 0, 3, SocketFlags.None);
			side.State = OptionState.Refused;
			kciqf(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", side.Name, side.Code);
		}

		/// <summary>
		/// Sends the request only from None or Refused and marks it Requested. The matching
		/// AcceptOption or the Wont/Dont handler then records the answer.
		/// </summary>
		private void RequestOption(OptionSide side)
		{
			switch (side.State)
			{
				case OptionState.None: // neutral state
				case OptionState.Refused: // disabled
					CommandBuffer[1] = side.PositiveCommand;
					CommandBuffer[2] = side.Code;
					kciqf(LogLevel.Debug, "Sending {0} request option for: {1} (0x{2:X2}).", side.PositiveName, side.Name, side.Code);
					SendRaw(CommandBuffer, 0, 3, SocketFlags.None);
					side.State = OptionState.Requested;
					break;
				case OptionState.Requested: // already requested but not answered YET
				case OptionState.Accepted: // already accepted
					break;
			}
		}

		/// <summary>
		/// Builds IAC SB &lt;option&gt; ... IAC SE in the shared command buffer for the option
		/// codes handled here and sends it in one write. Other codes send nothing.
		/// </summary>
		private void SendSubnegotiation(OptionSide side)
		{
			int length;

			byte[] command = CommandBuffer;

			switch (side.Code)
			{
				case OptionTerminalType:
					command[1] = CommandSb; // SB
					command[2] = side.Code;
					command[3] = SubIs;

					length = 4;

					// Example: "DEC-VT100" gives IAC SB 24 IS plus 9 name bytes plus IAC SE, 15
					// bytes in all.
					string name = WriteTerminalType(command, ref length, false);
					command[length++] = CommandIac; // IAC
					command[length++] = CommandSe; // SE

					kciqf(LogLevel.Debug, "Sending subnegotiation Terminal Type ({0}).", name);

					SendRaw(command, 0, length, SocketFlags.None);
					break;
				case OptionWindowSize:
					command[1] = CommandSb; // SB
					command[2] = side.Code;

					length = 3;

					// Window size has no IS byte. The four size bytes follow the option code
					// directly.
					string size = WriteWindowSize(command, ref length, false);
					command[length++] = CommandIac; // IAC
					command[length++] = CommandSe; // SE

					kciqf(LogLevel.Debug, "Sending subnegotiation About Window Size ({0}).", size);

					SendRaw(command, 0, length, SocketFlags.None);
					break;
				case OptionTerminalSpeed: // TSPEED
					command[1] = CommandSb; // SB
					command[2] = side.Code;
					command[3] = SubIs;

					length = 4;

					string speed = WriteTerminalSpeed(command, ref length, false);
					command[length++] = CommandIac; // IAC
					command[length++] = CommandSe; // SE

					kciqf(LogLevel.Debug, "Sending subnegotiation Terminal Speed ({0}).", speed);

					SendRaw(command, 0, length, SocketFlags.None);
					break;
				case OptionNewEnvironment: // New-Environment
					command[1] = CommandSb; // SB
					command[2] = side.Code;
					command[3] = SubIs;

					length = 4;

					// System variables go first with the VAR marker, then user variables with
					// USERVAR. The buffer may be replaced while appending.
					int variableCount = 0;
					foreach (KeyValuePair<string, string> variable in owner.Settings.SystemVariables)
					{
						byte[] grown = AppendVariable(command, ref length, EnvVar, variable.Key, variable.Value);
						// A larger array was returned. It replaces both the local and the shared
						// buffer so later commands reuse it.
						if (grown.Length != command.Length)
							command = commandBuffer = grown;
						variableCount++;
					}

					foreach (KeyValuePair<string, string> variable in owner.Settings.UserVariables)
					{
						byte[] grown = AppendVariable(command, ref length, EnvUserVar, variable.Key, variable.Value);
						if (grown.Length != command.Length)
							command = commandBuffer = grown;
						variableCount++;
					}

					command[length++] = CommandIac;
					command[length++] = CommandSe;

					kciqf(LogLevel.Debug, "Sending subnegotiation New-Environment ({0} variable{1}).", variableCount, variableCount == 1 ? "" : "s");

					SendRaw(command, 0, length, SocketFlags.None);
					break;
				case OptionAuthentication: // AUTHENTICATION
					bool supported = false;
					// Reads the server's SEND list as two-byte pairs and looks for the type marked
					// SSL below. A non-zero second byte of that pair is rejected. Without the type
					// the server cannot do Telnet/SSL.
					for (int i = 0; i < subnegotiationData.Count; i += 2)
					{
						if (subnegotiationData[i] == 0x07)
						{
							if (i + 1 < subnegotiationData.Count && subnegotiationData[i + 1] != 0x00)
								throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);
							supported = true;
							break;
						}
					}
					if (!supported)
						throw new TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);

					command[1] = CommandSb; // SB
					command[2] = side.Code;
					command[3] = 0x00; // IS
					command[4] = 0x07; // SSL
					command[5] = 0x00; // CMD
					command[6] = 0x01; // START-TLS
					command[7] = CommandIac; // IAC
					command[8] = CommandSe; // SE

					WriteLog(LogLevel.Debug, "Sending subnegotiation Authentication (SSL).");

					// The server's REPLY to this request is checked in ProcessSubnegotiationReply,
					// which starts TLS.
					SendRaw(command, 0, 9, SocketFlags.None);
					break;
			}
		}

		/// <summary>
		/// Appends &lt;type&gt; name VALUE value, encoded as UTF-8 after escaping. Null name or
		/// value becomes empty. When the bytes would not leave room for the closing IAC SE, it
		/// returns a larger copy. Otherwise it returns the same array.
		/// </summary>
		private static byte[] AppendVariable(byte[] buffer, ref int length, byte type, string name, string value)
		{
			byte[] nameBytes = EncodingTools.UTF8.GetBytes(EscapeVariable(name ?? ""));
			byte[] valueBytes = EncodingTools.UTF8.GetBytes(EscapeVariable(value ?? ""));

			// The +2 counts the type byte and the VALUE byte. Comparing against Length - 2 keeps
			// two bytes free for IAC SE.
			int required = length + nameBytes.Length + valueBytes.Length + 2;
			if (required >= buffer.Length - 2)
			{
				// Doubles the size, or grows to just fit when doubling is not enough. Example: 64
				// bytes holding 60 with 30 more needed gives max(128, 94) = 128.
				byte[] grown = new byte[Math.Max(buffer.Length * 2, required + 2)];
				Array.Copy(buffer, 0, grown, 0, length);
				buffer = grown;
			}

			buffer[length++] = type; // type
			Array.Copy(nameBytes, 0, buffer, length, nameBytes.Length);
			length += nameBytes.Length;

			buffer[length++] = EnvValue;
			Array.Copy(valueBytes, 0, buffer, length, valueBytes.Length);
			length += valueBytes.Length;

			return buffer;
		}

		private static string EscapeVariable(string value)
		{
			// prefix VAR, VALUE, ESC and USERVAR with ESC so they won't be treated as control characters in subnegotiation
			return value.Replace("\x00", "\x02\x00").Replace("\x01", "\x02\x01").Replace("\x02", "\x02\x02").Replace("\x03", "\x02\x03");
		}

		/// <summary>
		/// Handles REPLY subnegotiations. Only AUTHENTICATION is acted on. Its three data bytes
		/// must match exactly before the connection switches to TLS, and any other reply fails the
		/// setup.
		/// </summary>
		private void ProcessSubnegotiationReply(OptionSide side)
		{
			switch (side.Code)
			{
				case OptionAuthentication: // AUTHENTICATION
					if (subnegotiationData.Count != 3 || subnegotiationData[0] != 0x07 || subnegotiationData[1] != 0x00 || subnegotiationData[2] != 0x02)
						throw new TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);
					UpgradeToTls();
					break;
			}
		}

		/// <summary>
		/// Writes width then height as 16-bit big-endian values. For example, 80x25 gives 00 50 00
		/// 19, and a width of 255 gives 00 FF FF because 0xFF is doubled. It returns "WxH" for the
		/// log.
		/// </summary>
		private string WriteWindowSize(byte[] buffer, ref int length, bool escapeSe)
		{
			buffer[length] = (byte)((terminalWidth >> 8) & 0xFF);
			EscapeAndAdvance(buffer, ref length, escapeSe);
			buffer[length] = (byte)(terminalWidth & 0xFF);
			EscapeAndAdvance(buffer, ref length, escapeSe);
			buffer[length] = (byte)((terminalHeight >> 8) & 0xFF);
			EscapeAndAdvance(buffer, ref length, escapeSe);
			buffer[length] = (byte)(terminalHeight & 0xFF);
			EscapeAndAdvance(buffer, ref length, escapeSe);

			return buqhy.nltqp("{0}x{1}", terminalWidth, terminalHeight);
		}

		/// <summary>
		/// Advances past the byte just written. A 0xFF byte is doubled first, and so is 0xF0 when
		/// escapeSe is set. This can add up to two bytes per value.
		/// </summary>
		private void EscapeAndAdvance(byte[] buffer, ref int length, bool escapeSe)
		{
			if (buffer[length] == 0xff)
				buffer[++length] = 0xff;
			if (escapeSe && buffer[length] == 0xf0)
				buffer[++length] = 0xf0;

			length++;
		}

		/// <summary>
		/// Name bytes are ASCII, truncated to 40 bytes. The returned name is the untruncated
		/// string.
		/// </summary>
		private string WriteTerminalType(byte[] buffer, ref int length, bool escapeSe)
		{
			byte[] name = EncodingTools.ASCII.GetBytes(terminalName);
			int count = Math.Min(40, name.Length);
			Array.Copy(name, 0, buffer, length, count);
			length += count;

			return terminalName;
		}

		/// <summary>
		/// Always reports the default speeds as "transmit,receive", which is 11 ASCII bytes for
		/// 38400,38400.
		/// </summary>
		private string WriteTerminalSpeed(byte[] buffer, ref int length, bool escapeSe)
		{
			string speed = buqhy.nltqp("{0},{1}", DefaultTransmitSpeed, DefaultReceiveSpeed);
			byte[] bytes = EncodingTools.ASCII.GetBytes(speed);
			Array.Copy(bytes, 0, buffer, length, bytes.Length);
			length += bytes.Length;

			return speed;
		}

		/// <summary>
		/// Lazily creates and caches the entry, so negotiation state for a code is kept for the
		/// life of the channel.
		/// </summary>
		private TelnetOption GetOption(byte code)
		{
			TelnetOption option = (TelnetOption)optionTable[code];
			if (option == null)
			{
				option = new TelnetOption(code);
				optionTable[code] = option;
			}
			return option;
		}
		#endregion
	}
}
