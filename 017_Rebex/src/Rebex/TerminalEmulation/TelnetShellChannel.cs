using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Provides a bi-directional communication channel with a Telnet server shell.
	/// </summary>
	internal class TelnetShellChannel : ShellChannel
	{
        #region Members

		/// <summary>
		/// Counter used to give each channel a unique instance id.
		/// </summary>
		static int last_instance_id;

        /// <summary>
		/// Default terminal width, 80 columns.
		/// </summary>
		public const int DefaultTerminalWidth = 80;

		/// <summary>
		/// Default terminal height, 25 rows.
		/// </summary>
		public const int DefaultTerminalHeight = 25;

		/// <summary>
		/// Default terminal type, VT100.
		/// </summary>
		public const string DefaultTerminalName = "DEC-VT100";


		/// <summary>
		/// Output stream baud rate.
		/// </summary>
		public const int BaudOut = 38400;

		/// <summary>
		/// Input stream baud rate.
		/// </summary>
		public const int BaudIn = 38400;
        #endregion


        #region Options

        // Escape for DEL.
        const byte ESC_DEL = 127;

        // TELNET Options
        private const byte TELNET_BINARY = 0;
        private const byte TELNET_ECHO = 1;
		const byte TELNET_SUPPRESS_GOAHEAD = 3;
		const byte TELNET_STATUS = 5;
		private const byte TELNET_TERMINAL_TYPE = 24;
		private const byte TELNET_END_OF_RECORD = 25;
		private const byte TELNET_NEGOTIATE_ABOUT_WINDOW_SIZE = 31;
		private const byte TELNET_TERMINAL_SPEED = 32;
		private const byte TELNET_REMOTE_FLOW_CONTROL = 33;
		private const byte TELNET_X_DISPLAY_LOCATION = 35;
		private const byte TELNET_ENVIRONMENT = 36;
		private const byte TELNET_AUTHENTICATION = 37;
		private const byte TELNET_NEW_ENVIRONMENT = 39;
		private const byte TELNET_START_TLS = 46;

        // TELNET commands
        const byte TELNET_SUBNEGOTIATION_END = 240;
		const byte TELNET_NOP = 241;
		const byte TELNET_DATA_MARK = 242;
		const byte TELNET_BREAK = 243;
		const byte TELNET_INTERRUPT_PROCESS = 244;
		const byte TELNET_ABORT_OUTPUT = 245;
		const byte TELNET_ARE_YOU_THERE = 246;
		const byte TELNET_ERASE_CHARACTER = 247;
		const byte TELNET_ERASE_LINE = 248;
		const byte TELNET_GO_AHEAD = 249;
		const byte TELNET_SUBNEGOTIATION_BEGIN = 250;
		const byte TELNET_WILL = 251;
		const byte TELNET_WONT = 252;
		const byte TELNET_DO = 253;
		const byte TELNET_DONT = 254;
		const byte TELNET_COMMAND_ESCAPE = 255;

        // NUL, for RFC 854 [RFC-854, p. 2] line ending convention support
		const byte NUL = 0;

        // Line Feed character
        const byte LF = 10;

        // Carriage Return character
        const byte CR = 13;

        // NEW-ENVIRONMENT subnegotiation codes
        const byte ENV_VAR = 0;
        const byte ENV_VALUE = 1;
        const byte ENV_ESC = 2;
        const byte ENV_USERVAR = 3;

        // Subnegotiation commands
        const byte SB_IS = 0;
        const byte SB_SEND = 1;
        const byte SB_REPLY = 2;
        const byte SB_NAME = 3;

        enum AuthenticationType
        {
            NULL = 0,
            KERBEROS_V4 = 1,
            KERBEROS_V5 = 2,
            SPX = 3,
            MINK = 4,
            SRP = 5,
            RSA = 6,
            SSL = 7,
            LOKI = 10,
            SSA = 11,
            KEA_SJ = 12,
            KEA_SJ_INTEG = 13,
            DSS = 14,
            NTLM = 15,
        }

        /// <summary>
        /// ACTIVE is 3 and REFUSED is 4. Code compares these by name, never by value.
        /// </summary>
        enum OptionState
        {
            NORMAL = 0,
            REQUESTED = 1,
            ACTIVE = 3,
            REFUSED = 4,
        }

        enum InputState
        {
            NORMAL = 0,
            /// <summary>
            /// The value 99 keeps the CR state apart from the IAC-based states.
            /// </summary>
            CR = 99,
            IAC = 1,
            WILL = 2,
            DO = 3,
            WONT = 4,
            DONT = 5,
            SUBNEGOTIATION_BEGIN = 6,
            SUBNEGOTIATION_CONTENT = 7,
            SUBNEGOTIATION_ESCAPE = 8,
        }
		#endregion // Options

        #region Option negotiation

        abstract class OptionHandler
        {
			OptionState state;

            protected TelnetState optionData;
            public byte Code { get { return optionData.Code; } }

            public string Name { get { return optionData.Name; } }

            public OptionState State { get { return state; } set { state = value; } }

            /// <summary>
			/// Whether this option needs subnegotiation after receiving
			/// a DO or WILL command.
			/// </summary>
			public abstract bool NeedsSubnegotiation { get; }


			/// <summary>
			/// Command code which should be sent to accept this option.
			/// </summary>
			public abstract byte AcceptCode { get; }


			/// <summary>
			/// Command code which should be sent to refuse this option.
			/// </summary>
			public abstract byte RefuseCode { get; }


			/// <summary>
			/// Command name which should be sent to accept this option.
			/// </summary>
			public abstract string AcceptCommand { get; }


			/// <summary>
			/// Command name which should be sent to refuse this option.
			/// </summary>
			public abstract string RefuseCommand { get; }


			/// <summary>
			/// Creates a new OptionHandler object.
			/// </summary>
			public OptionHandler(TelnetState optionData)
            {
                this.optionData = optionData;
                this.state = OptionState.NORMAL;
            }
        }

        class WillOption : OptionHandler
        {
            /// <summary>
			/// Whether this option needs subnegotiation after receiving
			/// a DO or WILL command.
			/// </summary>
			public override bool NeedsSubnegotiation { get { return false; } }


			/// <summary>
			/// Command code which should be sent to accept this option.
			/// </summary>
			public override byte AcceptCode { get { return TELNET_DO; } }


			/// <summary>
			/// Command code which should be sent to refuse this option.
			/// </summary>
			public override byte RefuseCode { get { return TELNET_DONT; } }


			/// <summary>
			/// Command name which should be sent to accept this option.
			/// </summary>
			public override string AcceptCommand { get { return "DO"; } }


			/// <summary>
			/// Command name which should be sent to refuse this option.
			/// </summary>
			public override string RefuseCommand { get { return "DON'T"; } }


			/// <summary>
			/// Creates a new OptionHandler object.
			/// </summary>
			public WillOption(TelnetState optionData) : base(optionData) { }
        }

        class DoOption : OptionHandler
        {
            /// <summary>
			/// Whether this option needs subnegotiation after receiving
			/// a DO or WILL command.
			/// </summary>
			public override bool NeedsSubnegotiation { get { return true; } }


			/// <summary>
			/// Command code which should be sent to accept this option.
			/// </summary>
			public override byte AcceptCode { get { return TELNET_WILL; } }


			/// <summary>
			/// Command code which should be sent to refuse this option.
			/// </summary>
			public override byte RefuseCode { get { return TELNET_WONT; } }


			/// <summary>
			/// Command name which should be sent to accept this option.
			/// </summary>
			public override string AcceptCommand { get { return "WILL"; } }


			/// <summary>
			/// Command name which should be sent to refuse this option.
			/// </summary>
			public override string RefuseCommand { get { return "WON'T"; } }

			/// <summary>
			/// Creates a new OptionHandler object.
			/// </summary>
			public DoOption(TelnetState optionData) : base(optionData) { }
        }


        // Basic information about a telnet option 
        class TelnetState
        {
            byte option_code;
            OptionHandler do_option_handler;
            OptionHandler will_option_handler;


            /// <summary>
			/// Telnet options code.
			/// </summary>
			public byte Code { get { return option_code; } }

            /// <summary>
			/// Option name.
			/// </summary>
			public string Name
            {
                get
                {
                    switch (option_code)
                    {
                        case TELNET_BINARY: return "Binary Transmission";
                        case TELNET_ECHO: return "Echo";
						case TELNET_SUPPRESS_GOAHEAD: return "Suppress Go Ahead";
						case TELNET_STATUS: return "Status";
                        case TELNET_TERMINAL_TYPE: return "Terminal Type";
						case TELNET_END_OF_RECORD: return "End Of Record";
						case TELNET_NEGOTIATE_ABOUT_WINDOW_SIZE: return "Negotiate About Window Size";
						case TELNET_TERMINAL_SPEED: return "Terminal Speed";
						case TELNET_REMOTE_FLOW_CONTROL: return "Remote Flow Control";
						case TELNET_X_DISPLAY_LOCATION: return "X Display Location";
						case TELNET_ENVIRONMENT: return "Environment";
						case TELNET_AUTHENTICATION: return "Authentication";
						case TELNET_NEW_ENVIRONMENT: return "New-Environment";
						case TELNET_START_TLS: return "Start TLS";
						default: return "Unknown";
					}
				}
			}


			/// <summary>
			/// Option handler for options offered by the other side
			/// (answered with DO or DON'T).
			/// </summary>
			public OptionHandler WillOptionHandler
			{
				get
				{
					// The handler is created on first access and then reused, so its negotiation
					// state is kept between calls.
					if (will_option_handler == null)
						will_option_handler = new WillOption(this);

					return will_option_handler;
				}
			}


			/// <summary>
			/// Option handler for options requested by the other side
			/// (answered with WILL or WON'T).
			/// </summary>
			public OptionHandler DoOptionHandler
			{
				get
				{
					if (do_option_handler == null)
						do_option_handler = new DoOption(this);

					return do_option_handler;
				}
			}


			/// <summary>
			/// Creates a new TelnetState object.
			/// </summary>
			/// <param name="option_code">Telnet option code which is
			/// described by this object.</param>
			public TelnetState(byte option_code)
            {
                this.option_code = option_code;
            }
		}
		#endregion // Option negotiation

		#region ShellChannel members

		readonly int instanceId;
		readonly object hLocker;
		readonly Net.Telnet parent;
		readonly Net.TlsParameters tls_parameters;
		readonly Net.SslMode ssl_mode;
		readonly ShellChannelOptions options;
		readonly TerminalOptions term_options;
		readonly ComponentLogger logger;
		readonly bool local_echo;
		readonly string termname;
		TlsSocket ssl_url;
		ISocket url;
		int term_width;
		int term_height;
		private TelnetState ts;
		private byte? subnegotiation_command = null;
		readonly List<byte> subnegotiation_data;
		/// <summary>
		/// Dictionary of options.
		/// </summary>
		readonly Hashtable table;
		readonly byte[] input_buffer;
		readonly byte[] output_buffer;
		int block_buffer_pos;
		int input_pos;
		int input_end;
		InputState TelnetInputState;
		bool channel_closed;
		byte[] command_buffer;
		// whether urgent (out-of-band) data comes inline, so a Data Mark marks a place in the data stream
		bool supports_out_of_band;

		/// <summary>
		/// Initializes a new Telnet session object.
		/// </summary>
		/// <param name="factory">Factory used to create the underlying socket.</param>
		/// <param name="parent">A Telnet object.</param>
		/// <param name="sslMode">Whether and how to use TLS/SSL for protecting the communication.</param>
		/// <param name="tlsParameters">TLS parameters.</param>
		/// <param name="options">A set of protocol extensions to make available for the shell.</param>
		internal TelnetShellChannel(ISocketFactory factory, Rebex.Net.Telnet parent, Rebex.Net.SslMode sslMode, TlsParameters tlsParameters, TerminalOptions termOptions = null, int termWidth = -1, int termHeight = -1, ShellChannelOptions options = ShellChannelOptions.Shell | ShellChannelOptions.Terminal)
        {
			LicenseType license;
			try
			{
				license = przdo.vdyep.onwkl(sjqkt.TelnetProductInfo.GetProductInfo());
			}
			catch (przdo.syofb ex)
			{
				throw new Net.TelnetException(ex.Message);
			}

			this.instanceId = Interlocked.Increment(ref last_instance_id);
			this.hLocker = new object();
			this.parent = parent;
			// Any negative size means the default. Zero is kept as given.
			this.term_width = termWidth < 0 ? TelnetShellChannel.DefaultTerminalWidth : termWidth;
			this.term_height = termHeight < 0 ? TelnetShellChannel.DefaultTerminalHeight : termHeight;
			this.options = options;
			this.term_options = termOptions;

			this.table = new Hashtable();
			this.subnegotiation_data = new List<byte>();
			this.input_buffer = new byte[16384];
			this.output_buffer = new byte[4096];
			this.channel_closed = false;

			if (termOptions != null)
			{
				termname = termOptions.TerminalName;
				local_echo = termOptions.LocalEcho;
			}

			if (termname == null || termname.Trim().Length == 0)
			{
				termname = TelnetShellChannel.DefaultTerminalName;
            }

			this.logger = new ComponentLogger(typeof(Net.Telnet), instanceId, parent.LogWriter);

			// create a new socket (a plain TCP socket when no factory is set)
			this.url = factory != null ? factory.CreateSocket() : new TransportSocket();
			url.Timeout = parent.Timeout;

			Log(LogLevel.Info, "Connecting to {0}:{1} using {2}.", parent.HostName, parent.Port, "Telnet");
			przdo.wxuft.jzbsq(logger, sjqkt.TelnetProductInfo.GetProductInfo(), license, typeof(Net.Telnet), instanceId);

			try
			{
				// connect to the server
				url.Connect(parent.HostName, parent.Port);
			}
			catch (ProxySocketException ex)
			{
				throw new Net.TelnetException("Unable to connect to a remote host.", ToTelnetExceptionFromProxySocketException(ex), Net.NetworkSessionExceptionStatus.ConnectFailure);
			}
			catch (SocketException ex)
			{
				throw new Net.TelnetException("Unable to connect to a remote host.", ToTelnetExceptionFromSocketException(ex), Net.NetworkSessionExceptionStatus.ConnectFailure);
			}
			catch (Exception ex)
			{
				LogException(ex);
				throw new Net.TelnetException("Unable to connect to a remote host.", ex, Net.NetworkSessionExceptionStatus.ConnectFailure);
			}

			this.tls_parameters = tlsParameters;
			this.ssl_mode = sslMode;

			try
			{
                // upgrade the connection to SSL
                switch (sslMode)
				{
                    case Net.SslMode.Implicit:
                        try
                        {
                            MakeSslConnection();
                        }
                        catch (Rebex.TlsException ex)
                        {
                            if (ex.Status == NetworkSessionExceptionStatus.Timeout || ex.Message.Equals("The operation was not completed within the specified time limit."))
                                throw new Net.TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.", ex, NetworkSessionExceptionStatus.Timeout);
                            else
                                throw;
                        }
                        break;

                    case Net.SslMode.Explicit:
                        // In explicit mode, a WILL AUTHENTICATION is sent. The rest of the
                        // exchange runs inside ProcessInput during the Poll below, which calls
                        // MakeSslConnection when it succeeds.
                        OptionHandler starttls_handler = NegotiateOption(TELNET_AUTHENTICATION).DoOptionHandler;
						RequestOption(starttls_handler);
						// parent.Timeout is multiplied by 1000 to give microseconds.
						PollResult pr = this.Poll(parent.Timeout * 1000);
						// A closed channel is not reported here; the next read will find it
						// closed.
						if (ssl_url == null && pr != PollResult.Closed)
						{
							if (pr == PollResult.NoData)
								throw new Net.TelnetException("Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.Timeout);
							else
								throw new Net.TelnetException("Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.", NetworkSessionExceptionStatus.ProtocolError);
						}

						break;

                    default:
						TransportSocket pSocket = url as TransportSocket;
						if (pSocket != null && pSocket.Socket != null)
						{
							pSocket.Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, 1);
							supports_out_of_band = true;
						}

						break;
                }

                // ask the server to echo unless echoing locally
                if (!local_echo)
				{
                    OptionHandler echo_handler = NegotiateOption(TELNET_ECHO).WillOptionHandler;
					RequestOption(echo_handler);
				}

				// NEW-ENVIRONMENT is offered only when there are variables to send. Otherwise the
				// server's DO for it is refused.
				if (parent.Settings.UserVariables.Count > 0 ||
					parent.Settings.SystemVariables.Count > 0)
				{
                    OptionHandler environment_handler = NegotiateOption(TELNET_NEW_ENVIRONMENT).DoOptionHandler;
					RequestOption(environment_handler);
                }
			}
			catch (ProxySocketException ex)
			{
				Close();
				throw ToTelnetExceptionFromProxySocketException(ex);
			}
			catch (SocketException ex)
			{
				Close();
				throw ToTelnetExceptionFromSocketException(ex);
			}
			catch (Exception ex)
			{
				Close();
				LogException(ex);

				// whatever, just rethrow
				throw;
			}
		}


		/// <summary>
		/// Gets a value indicating whether a carriage return sent is to be followed by NUL.
		/// </summary>
		bool EscapesEnterKey
		{
			get
			{
				return term_options != null && term_options.TelnetEscapesCarriageReturn;
			}
		}


		/// <summary>
		/// Ensures the channel has not been closed yet.
		/// </summary>
		void AssertNotClosed()
		{
			GetSocket();
		}


		/// <summary>
		/// Returns the socket if the channel is still open.
		/// Throws an exception otherwise.
		/// </summary>
        private ISocket GetSocket()
        {
            // The field is copied to a local so that a concurrent Close, which sets it to null,
            // cannot cause a null dereference between the check and the use.
            ISocket url = this.url;
            if (url == null)
                throw new ObjectDisposedException("Telnet", "Telnet channel has been already closed.");

            return url;
        }

        /// <summary>
        /// Makes negotiation of SSL connection.
        /// </summary>
        private void MakeSslConnection()
		{
			TlsSocket url;

			// The socket swap happens under the lock so that Close cannot act on the plain socket
			// after it has been wrapped. The TLS handshake itself runs outside the lock.
			lock (this.hLocker)
			{
                AssertNotClosed();

                // The TLS socket wraps the existing connection, so any bytes already exchanged in
                // plain text stay as they are.
                url = new Net.TlsSocket(this.url);
                url.RemoteHostname = parent.HostName;
                url.Timeout = this.url.Timeout;

                this.url = url;
                this.ssl_url = url;
			}

			Log(LogLevel.Debug, "Upgrading connection to {0}.", "TLS/SSL");

			url.Parameters = tls_parameters;
			url.LogWriter = logger;
			url.Negotiate();

			Log(LogLevel.Debug, "Connection upgraded to {0}.", url.Cipher);
		}


		/// <summary>
		/// Converts ProxySocketException into TelnetException.
		/// </summary>
		Net.TelnetException ToTelnetExceptionFromProxySocketException(ProxySocketException ex)
		{
			LogException(ex);

			switch (ex.Status)
			{
				case ProxySocketExceptionStatus.NameResolutionFailure:
					return new Rebex.Net.TelnetException(ex.Message, ex, Net.NetworkSessionExceptionStatus.NameResolutionFailure);
				case ProxySocketExceptionStatus.ConnectFailure:
					return new Rebex.Net.TelnetException(ex.Message, ex, Net.NetworkSessionExceptionStatus.ConnectFailure);
				case ProxySocketExceptionStatus.ProxyNameResolutionFailure:
					return new Rebex.Net.TelnetException(ex.Message, ex, Net.NetworkSessionExceptionStatus.ProxyNameResolutionFailure);
				case ProxySocketExceptionStatus.Timeout:
					return new Rebex.Net.TelnetException(ex.Message, ex, Net.NetworkSessionExceptionStatus.Timeout);
				default:
					return new Rebex.Net.TelnetException(ex.Message, ex, Net.NetworkSessionExceptionStatus.UnclassifiableError);
			}
		}


		/// <summary>
		/// Converts SocketException into TelnetException.
		/// </summary>
		Net.TelnetException ToTelnetExceptionFromSocketException(SocketException ex)
		{
			LogException(ex);
			return new Rebex.Net.TelnetException(ex.Message, ex, Net.NetworkSessionExceptionStatus.UnclassifiableError);
		}


		/// <summary>
		/// Eventually logs the exception <paramref name="ex"/>.
		/// </summary>
		void LogException(Exception ex)
		{
			if (parent.Logger.jadfm <= LogLevel.Error)
				LogText(LogLevel.Error, ex.ToString());
		}


		/// <summary>
		/// Logs the <paramref name="text"/> using given <paramref name="level"/>.
		/// </summary>
		void LogText(LogLevel level, string text)
		{
			logger.duujh(level, "Info", text);
		}


		void LogData(LogLevel level, string text, byte[] buffer, int index, int count)
		{
			logger.qhpxe(level, "Info", text, buffer, index, count);
		}


		/// <summary>
		/// Logs an information of the given <paramref name="level"/>.
		/// </summary>
		internal override void Log(LogLevel level, string format, params object[] args)
		{
			if (logger.jadfm <= level)
				logger.duujh(level, "Info", string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
		}
		#endregion // ShellChannel members

		#region Overridden members
		/// <summary>
		/// Buffer for option commands, starting with the command escape.
		/// </summary>
		byte[] CommandBuffer
		{
			get
			{
				if (this.command_buffer == null)
				{
					this.command_buffer = new byte[64];
					// Byte 0 is always IAC. Callers fill in from index 1 onward.
					this.command_buffer[0] = TELNET_COMMAND_ESCAPE;
				}
				return this.command_buffer;
			}
		}




		/// <summary>
		/// Gets the set of protocol extensions available for this shell.
		/// </summary>
		public override Rebex.TerminalEmulation.ShellChannelOptions Options { get { return this.options; } }


		/// <summary>
		/// Gets the number of characters which are ready to be read (0 or 1).
		/// </summary>
		/// <seealso cref="Poll"/>
		public override int Available
		{
			get
			{
				// This waits for at most 100 microseconds. Any waiting byte is reported as 1,
				// without an exact count.
				if (Poll(100) == PollResult.DataAvailable)
					return 1;

				return 0;
			}
		}


		/// <summary>
		/// Gets a value indicating whether or not the channel is connected.
		/// </summary>
		public override bool Connected
		{
			get
			{
				// Unread decoded input counts as connected, so data buffered before the server
				// closed the connection can still be read.
				if (input_pos < input_end)
					return true;

				ISocket _url = this.url;
				if (_url == null)
					return false;

				return _url.Connected;
			}
		}


		/// <summary>
		/// Gets the current terminal width in characters.
		/// </summary>
		public override int TerminalWidth { get { return term_width; } }


		/// <summary>
		/// Gets the current terminal height in characters.
		/// </summary>
		public override int TerminalHeight { get { return term_height; } }


		/// <summary>
		/// Returns <see cref="Rebex.TerminalEmulation.ShellChannelState.Open"/> if the channel has been opened; otherwise, it returns <see cref="Rebex.TerminalEmulation.ShellChannelState.Closed"/>.
		/// </summary>
		public override Rebex.TerminalEmulation.ShellChannelState GetConnectionState()
        {
            ISocket url = this.url;

            if (url == null || !url.Connected)
                return ShellChannelState.NotConnected;
			
            return ShellChannelState.Connected;
        }


        /// <summary>
        /// Polls a channel whether data is available (to be read) within a specified time.
        /// </summary>
        public override Rebex.TerminalEmulation.PollResult Poll(int microSeconds)
		{
            if (channel_closed)
                return PollResult.Closed;

			int start = Environment.TickCount;
			int ms = microSeconds;
			bool real = false;

			while (true)
			{
				// poll socket
				if (input_pos >= input_end)
				{
					try
					{
						ISocket _url = this.url;
						if (_url == null)
						{
							channel_closed = true;
							return PollResult.Closed;
						}

						if (!_url.Poll(ms, SocketSelectMode.SelectRead))
							return PollResult.NoData;

						real = true;

						// receive the response
						input_pos = 0;
						// The buffer is refilled only after everything in it has been processed,
						// because input_pos and input_end are reset here.
						input_end = RealReceive(input_buffer, 0, input_buffer.Length);

						// close the channel if receive returned 0
						if (input_end == 0)
						{
							channel_closed = true;
							return PollResult.Closed;
						}
					}
					catch (ProxySocketException ex)
					{
						throw ToTelnetExceptionFromProxySocketException(ex);
					}
					catch (SocketException ex)
					{
						throw ToTelnetExceptionFromSocketException(ex);
					}
					catch (Exception ex)
					{
						LogException(ex);
						throw;
					}
				}

				// process the cache
				while (input_pos < input_end)
				{
					ProcessInput(input_buffer, ref this.input_pos, input_end, out bool data_ready);

					// return data
					if (data_ready)
						return PollResult.DataAvailable;
				}

				// prepare for another iteration cycle
				int elapsed = (Environment.TickCount - start) * 1000;
				if (elapsed < microSeconds)
				{
					// another poll, this time with the rest of the specified time
					ms = microSeconds - elapsed;
				}
				else
				{
					// If nothing was read and time is up, one more 1-microsecond poll is made. A
					// call with a zero timeout then still reads any pending traffic.
					if (real)
						return PollResult.NoData;

					// an immediate poll, just to have a chance to process
					// any pending network traffic
					ms = 1;
				}
			}
		}



        /// <summary>
        /// Sends a sequence of bytes from the specified buffer at the specified offset to the remote host.
        /// </summary>
        public override int Send(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer));

			if (count < 0)
				throw new ArgumentOutOfRangeException(nameof(count));

			if (offset < 0)
				throw new ArgumentOutOfRangeException(nameof(offset));

			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			if (count == 0)
				return 0;

            // the return value used only temporarily
            int sent = 0;

			// in this loop, segments of continuous content (not requiring
			// substitution) is sent using Block_Send method and each
			// byte which requires substitution is sent using Send_Byte;

			// position of the first unsent byte + 1
			int after_end = offset + count;
                while (count > 0)
				{
					// find the next occurrence of an special character
					// and send everything before it
					int i = FindBeginningOfTelnetSequence(buffer, offset, after_end - offset);
					// FindBeginningOfTelnetSequence returns -1 when neither IAC nor CR remains.
					// The rest of the data is then sent by Block_Flush.
					if (i < offset)
						break;

					byte bc = buffer[i++];
					if (bc == CR)
					{
	                    // CR => CR, NUL if EscapesEnterKey
	                    sent += Block_Send(buffer, offset, i - offset);
						if (EscapesEnterKey)
						{
							// but not when the CR is already followed by LF
							if (i == after_end || buffer[i] != LF)
								sent += Send_Byte(NUL) - 1;
						}
                    }
					else if (bc == TELNET_COMMAND_ESCAPE)
					{
						// a byte in the range of telnet codes
						sent += Block_Send(buffer, offset, i - offset);
						// The IAC byte has already been copied with the block, so sending it again
						// produces the doubled IAC that the protocol requires for a literal 255.
						sent += Send_Byte(TELNET_COMMAND_ESCAPE) - 1;
					}

					offset = i;
				}

				// everything else
				sent += Block_Flush(buffer, offset, after_end - offset);

				// The -1 adjustments can make sent negative when nothing has been flushed yet, so
				// it is clamped to 0.
				return Math.Max(0, sent);
        }


        /// <summary>
        /// Flushes the buffer if it contains data from preceeding operations.
        /// Sends data afterwards.
        /// </summary>
        int Block_Flush(byte[] buffer, int offset, int count)
		{
			// With nothing buffered, the data goes straight to the socket instead of being copied.
			// Otherwise the new data is appended so the earlier bytes stay in order.
			if (block_buffer_pos == 0)
				return Block_RealSend(buffer, offset, count, SocketFlags.None);

			int size = Block_Send(buffer, offset, count);
			if (block_buffer_pos > 0)
			{
				size += Block_RealSend(output_buffer, 0, block_buffer_pos, SocketFlags.None);
				block_buffer_pos = 0;
			}

			return size;
		}


		/// <summary>
		/// Sends specified data using internal buffer.
		/// </summary>
		int Block_Send(byte[] data, int offset, int count)
		{
			int size = 0;
			while (count > 0)
			{
				// copy the largest amount possible to the block_buffer
				int b = Math.Min(count, output_buffer.Length - block_buffer_pos);
				Array.Copy(data, offset, output_buffer, block_buffer_pos, b);
				block_buffer_pos += b;
				offset += b;
				count -= b;

				// if the block_buffer is full, send it out
				if (block_buffer_pos == output_buffer.Length)
				{
					size += Block_RealSend(output_buffer, 0, block_buffer_pos, SocketFlags.None);
					block_buffer_pos = 0;
				}
			}

			return size;
		}


		/// <summary>
		/// Adds a byte to the internal buffer and sends the buffer if filled.
		/// </summary>
		int Send_Byte(byte value)
		{
			output_buffer[block_buffer_pos++] = value;
			if (block_buffer_pos == output_buffer.Length)
			{
				// The position is reset before sending, so a failing send does not leave the
				// buffer marked as full.
				block_buffer_pos = 0;
				return Block_RealSend(output_buffer, 0, output_buffer.Length, SocketFlags.None);
			}

			return 0;
		}


		/// <summary>
		/// Comunicates over the underlying socket.
		/// </summary>
		int Block_RealSend(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			ISocket url = GetSocket();

			try
			{
				int sent = 0;

				while (sent < count)
				{
					int n = url.Send(buffer, offset, count, flags);
					Log(LogLevel.Debug, "Sent {0} byte(s) of data.", n);
					LogData(LogLevel.Verbose, "Sent data: ", buffer, offset, n);

					// A zero-byte send stops the loop, and the count sent so far is returned.
					if (n == 0)
						return sent;

					sent += n;
				}
				return sent;
			}
			catch (ProxySocketException ex)
			{
				throw ToTelnetExceptionFromProxySocketException(ex);
			}
			catch (SocketException ex)
			{
				throw ToTelnetExceptionFromSocketException(ex);
			}
			catch (Exception ex)
			{
                LogException(ex);
                throw;
			}
		}


		/// <summary>
		/// Receives data from the remote host.
		/// </summary>
		public override int Receive(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer));

			if (count < 0)
				throw new ArgumentOutOfRangeException(nameof(count));

			if (offset < 0)
				throw new ArgumentOutOfRangeException(nameof(offset));

			if (offset + count > buffer.Length)
				throw new ArgumentException("The sum of offset and count is larger than the buffer length.");

			int i = 0;
			while (i < count)
			{
				// read and process input until any data are actually read or an exception is raised
				if (this.input_pos == this.input_end)
				{
					// no data available
					if (i == 0)
					{
						// blocking receive
						bool poll = true;
						while (poll)
						{
							// The timeout is 60 seconds in microseconds. The wait repeats until
							// data arrives or the channel closes, so this call blocks for as long
							// as needed.
							switch (Poll(60000000))
							{
								case PollResult.DataAvailable:
									poll = false;
									break;

								case PollResult.Closed:
									// connection closed
									return 0;
							}
						}
					}
					else if (Poll(1) != PollResult.DataAvailable)
					{
						// original operation would be blocking but we want it to finish asap
						return i;
					}
				}

				// process all data in the buffer
				ProcessInput(input_buffer, ref this.input_pos, this.input_end, buffer, ref offset, ref i, count - i);

				// process internal buffer
				if (this.input_pos < this.input_end && i < count)
				{
					// Plain bytes up to the next IAC or CR are copied in one block. Those two
					// bytes must pass through ProcessInput so they can be decoded.
					int eot = FindBeginningOfTelnetSequence(input_buffer, input_pos, this.input_end - input_pos);

					int l;
					if (eot > input_pos)
					{
						// sendable data found before another escape
						l = Math.Min(eot - input_pos, count - i);
					}
					else if (eot == input_pos)
					{
						// an escape at the beggining
						l = 0;
					}
					else
					{
						// no escapes, the whole buffer is free for use
						l = Math.Min(this.input_end - input_pos, count - i);
					}

					if (l > 0)
					{
						Array.Copy(input_buffer, input_pos, buffer, offset, l);

						input_pos += l;
						offset += l;
						i += l;
					}
				}
			}
			return i;
		}


		/// <summary>
		/// Returns position of Telnet escape in the buffer.
		/// </summary>
		int FindBeginningOfTelnetSequence(byte[] buffer, int index, int count)
		{
			int index1 = Array.IndexOf<byte>(buffer, TELNET_COMMAND_ESCAPE, index, count);
			int index2 = Array.IndexOf<byte>(buffer, CR, index, count);

			if (index1 < 0)
				return index2;

			if (index2 < 0)
				return index1;

			return Math.Min(index1, index2);
		}


		/// <summary>
		/// Reads data from underlying socket.
		/// </summary>
		int RealReceive(byte[] buffer, int offset, int count)
		{
			ISocket url = GetSocket();

			try
			{
				int recv = url.Receive(buffer, offset, count, SocketFlags.None);

				// log
				if (recv == 0)
					LogText(LogLevel.Debug, "Channel has been closed.");
				else
				{
					Log(LogLevel.Debug, "Received {0} byte(s) of data.", recv);
					LogData(LogLevel.Verbose, "Received data: ", buffer, offset, recv);
				}

				return recv;
			}
			catch (ProxySocketException ex)
			{
				throw ToTelnetExceptionFromProxySocketException(ex);
			}
			catch (SocketException ex)
			{
				throw ToTelnetExceptionFromSocketException(ex);
			}
			catch (Exception ex)
			{
                LogException(ex);
                throw;
			}
		}


		public override void SetTerminalSize(int width, int height)
        {
            term_width = width;
            term_height = height;
            Log(LogLevel.Debug, "Set terminal size to {0}x{1}.", width, height);

			OptionHandler window_size = NegotiateOption(TELNET_NEGOTIATE_ABOUT_WINDOW_SIZE).DoOptionHandler;
			// If window size is already active, the new size is sent at once. Otherwise it is
			// requested, and it is sent when the server answers DO.
			if (window_size.State == OptionState.ACTIVE)
				Subnegotiate(window_size);
			else
				RequestOption(window_size);
		}


		/// <summary>
		/// Sends a signal to the terminal to interrupt the currently executing program.
		/// </summary>
		public override void SendBreak(int breakLength)
        {
            LogText(LogLevel.Debug, "Send BREAK.");

            // The default sequence is IAC BREAK. The other choices send single bytes as plain
            // data.
            switch (this.term_options == null ? BreakSequence.Default : this.term_options.BreakSequence)
            {
                case BreakSequence.ControlX:
                    Block_RealSend(ABORT_OUTPUT, 0, ABORT_OUTPUT.Length, SocketFlags.None);
                    break;
                case BreakSequence.ControlC:
                    Block_RealSend(INTERRUPT_PROCESS, 0, INTERRUPT_PROCESS.Length, SocketFlags.None);
                    break;

                case BreakSequence.TelnetBreakCode:
                    Block_RealSend(PROPRIETARY_SHELL_BREAK, 0, PROPRIETARY_SHELL_BREAK.Length, SocketFlags.None);
                    break;

                case BreakSequence.ControlZ:
                    Block_RealSend(SUSPEND, 0, SUSPEND.Length, SocketFlags.None);
                    break;

                default:
                    Block_RealSend(BREAK, 0, BREAK.Length, SocketFlags.None);
                    break;
            }
        }

		private static readonly byte[] PROPRIETARY_SHELL_BREAK = new byte[] { 129 };
		private static readonly byte[] BREAK = new byte[] { TELNET_COMMAND_ESCAPE, TELNET_BREAK };
		private static readonly byte[] INTERRUPT_PROCESS = new byte[] { 3 };
		private static readonly byte[] ABORT_OUTPUT = new byte[] { 24 };
		private static readonly byte[] SUSPEND = new byte[] { 26 };

		/// <summary>
		/// Sends a message from our end just to check if the line is alive.
		/// </summary>
		public override void KeepAlive()
        {
			Block_RealSend(ARE_YOU_THERE, 0, ARE_YOU_THERE.Length, SocketFlags.None);
        }

        /// <summary>
        /// The keep-alive is IAC NOP, which the server ignores, so the session is not affected.
        /// </summary>
        private static readonly byte[] ARE_YOU_THERE = new byte[] { TELNET_COMMAND_ESCAPE, TELNET_NOP };


        /// <summary>
		/// Shutdowns existing connection and releases all resources.
		/// </summary>
		public override void Close()
        {
            lock (this.hLocker)
            {
                // Closing twice does nothing. After this, GetSocket throws and Poll reports
                // Closed.
                if (this.url == null)
                    return;

                this.url.Close();
                this.url = null;
                this.ssl_url = null;
            }
        }
        #endregion // Overridden members


        #region Telnet inputs processing

        /// <summary>
        /// General version of ProcessInput.
        /// </summary>
        public void ProcessInput(byte[] input, ref int input_pos, int input_end, out bool data_ready)
        {
            try
            {
                int null_output_pos = 0;
                ProcessInput(input, ref input_pos, input_end, null, ref null_output_pos, ref null_output_pos, 0, out data_ready);
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }

        }


        /// <summary>
        /// Version of ProcessInput which copies the data to the output buffer.
        /// </summary>
        public void ProcessInput(byte[] input, ref int input_pos, int input_end, byte[] output, ref int output_pos, ref int passed, int passed_max)
        {
            try
            {
                bool data_ready;
                ProcessInput(input, ref input_pos, input_end, output, ref output_pos, ref passed, passed_max, out data_ready);
            }
            catch (Exception ex)
            {
                LogException(ex);
                throw;
            }
        }


        /// <summary>
        /// Takes input from the telnet source and creates streamable
        /// content out of it, responding with any code needed.
        /// </summary>
        public void ProcessInput(byte[] input, ref int input_pos, int input_end, byte[] output, ref int output_pos, ref int passed, int passed_max, out bool data_ready)
        {
            data_ready = false;

            while (input_pos < input_end)
            {
                byte c = input[input_pos++];

                switch (TelnetInputState)
                {
                    case InputState.NORMAL:
                        switch (c)
                        {
                            case CR:
                                // CR is a special character, it has special meaning
                                if (!ProcessInput_AppendCharacter(c, output, ref output_pos, ref passed, ref input_pos, ref passed_max, ref data_ready))
                                    return;

                                TelnetInputState = InputState.CR;
                                break;

                            case TELNET_COMMAND_ESCAPE:
                                // an escape marker
                                TelnetInputState = InputState.IAC;
                                break;

                            default:
                                // a normal 8-bit character
                                ProcessInput_AppendCharacter(c, output, ref output_pos, ref passed, ref input_pos, ref passed_max, ref data_ready);
                                // The method returns after each data byte so the caller can check
                                // data_ready and the output limit one byte at a time.
                                return;
                        }
                        break;

                    case InputState.CR:
                        // last character was CR: a following NUL is dropped,
                        // anything else is processed as a normal character
                        TelnetInputState = InputState.NORMAL;

						if (c == NUL)
							return;

						// The byte after a CR is not NUL, so the position is stepped back and the
						// byte is read again in NORMAL state.
						input_pos--;
						continue;

					case InputState.IAC:
                        switch (c)
                        {
                            case TELNET_COMMAND_ESCAPE:
                                // a telnet escape marker which should appear as itself
                                if (!ProcessInput_AppendCharacter(TELNET_COMMAND_ESCAPE, output, ref output_pos, ref passed, ref input_pos, ref passed_max, ref data_ready))
                                    return;

                                TelnetInputState = InputState.NORMAL;
                                return;

                            case TELNET_ERASE_CHARACTER:
                                // Erase Character escape marker
                                if (!ProcessInput_AppendCharacter(ESC_DEL, output, ref output_pos, ref passed, ref input_pos, ref passed_max, ref data_ready))
                                    return;
                                TelnetInputState = InputState.NORMAL;
                                return;

							case TELNET_SUBNEGOTIATION_BEGIN:
								TelnetInputState = InputState.SUBNEGOTIATION_BEGIN;
								break;


							case TELNET_WILL:
								TelnetInputState = InputState.WILL;
								break;


							case TELNET_DO:
								TelnetInputState = InputState.DO;
								break;

							case TELNET_WONT:
								TelnetInputState = InputState.WONT;
								break;


							case TELNET_DONT:
								TelnetInputState = InputState.DONT;
								break;


							case TELNET_DATA_MARK:
								// the data stream portion of a IP is now coming (it matters on out-of-band only)
                                if (supports_out_of_band)
								{
                                    if (!ProcessInput_AppendCharacter(c, output, ref output_pos, ref passed, ref input_pos, ref passed_max, ref data_ready))
                                        return;
                                }

                                TelnetInputState = InputState.NORMAL;
                                break;

							default:
								// ignore any other command
								TelnetInputState = InputState.NORMAL;
								return;
						}
						break;

					case InputState.WILL:
						ts = NegotiateOption(c);
						OptionHandler h = ts.WillOptionHandler;

						Log(LogLevel.Debug, "Received WILL option for: {0} (0x{1:X2}).", h.Name, h.Code);
						switch (c)
						{
							case TELNET_BINARY:
							case TELNET_SUPPRESS_GOAHEAD:
								// confirm that the command has been sent
								AcceptOption(h);
								break;


							case TELNET_ECHO:
								// let the server echo only when not echoing locally
								if (local_echo)
									RefuseOption(h);
								else
									AcceptOption(h);

								break;

							default:
								// reject to perform any other command
								RefuseOption(h);
								break;
						}

						TelnetInputState = InputState.NORMAL;
						return;


					case InputState.WONT:
					case InputState.DONT:
						ts = NegotiateOption(c);
						OptionHandler h1 = TelnetInputState == InputState.WONT ? ts.WillOptionHandler : ts.DoOptionHandler;

						string commandName = TelnetInputState == InputState.WONT ? "WON'T" : "DON'T";

						Log(LogLevel.Debug, "Received {0} option for: {1} (0x{2:X2}).", commandName, h1.Name, h1.Code);
						if (h1.State == OptionState.ACTIVE)
						{
							RefuseOption(h1);
						}
						else
						{
							h1.State = OptionState.REFUSED;
							Log(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", h1.Name, h1.Code);
						}

						// In explicit mode, a refusal of AUTHENTICATION before TLS has started
						// means TLS cannot be set up, so the connection attempt fails.
						if (c == TELNET_AUTHENTICATION && ssl_mode == Net.SslMode.Explicit && ssl_url == null)
						{
							// server doesn't support Telnet/SSL
							throw new Net.TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);
						}

						TelnetInputState = InputState.NORMAL;
						return;


					case InputState.DO:
						ts = NegotiateOption(c);
						OptionHandler h2 = ts.DoOptionHandler;

						Log(LogLevel.Debug, "Received DO option for: {0} (0x{1:X2}).", h2.Name, h2.Code);
						switch (c)
						{
							case TELNET_BINARY:
							case TELNET_SUPPRESS_GOAHEAD:
							case TELNET_TERMINAL_TYPE:
							case TELNET_TERMINAL_SPEED:
								AcceptOption(h2);
								break;

							case TELNET_NEW_ENVIRONMENT:
								// The option is also accepted if it was requested earlier, so the
								// server's DO completes that request.
								if (parent.Settings.UserVariables.Count > 0 || parent.Settings.SystemVariables.Count > 0 || h2.State == OptionState.REQUESTED || h2.State == OptionState.ACTIVE)
									AcceptOption(h2);
								else
									RefuseOption(h2);

								break;


							case TELNET_NEGOTIATE_ABOUT_WINDOW_SIZE:
								AcceptOption(h2);
								// The size is sent right away, because the server only gets it
								// through this subnegotiation.
								Subnegotiate(h2);
								break;

							case TELNET_AUTHENTICATION:
								// accepted only when TLS/SSL is to be negotiated
								if (ssl_mode == Net.SslMode.Explicit && ssl_url == null)
									AcceptOption(h2);
								else
									RefuseOption(h2);
								break;

							default:
								// reject to perform any other command
								RefuseOption(h2);
								break;
						}

						TelnetInputState = InputState.NORMAL;
						return;


					case InputState.SUBNEGOTIATION_BEGIN:
						ts = NegotiateOption(c);
						TelnetInputState = InputState.SUBNEGOTIATION_CONTENT;
						break;

					case InputState.SUBNEGOTIATION_CONTENT:
						if (c == TELNET_COMMAND_ESCAPE)
						{
							TelnetInputState = InputState.SUBNEGOTIATION_ESCAPE;
						}
						else if (subnegotiation_command.HasValue)
						{
							subnegotiation_data.Add(c);
						}
						else
						{
							// The first content byte after the option code is the subcommand (IS,
							// SEND, REPLY, NAME). Only the bytes after it are collected as data.
							subnegotiation_command = c;
							subnegotiation_data.Clear();
						}
						break;


					case InputState.SUBNEGOTIATION_ESCAPE:
						switch (c)
						{
							case TELNET_SUBNEGOTIATION_END:
								// end of subnegotiation
								TelnetInputState = InputState.NORMAL;
								break;

							case TELNET_COMMAND_ESCAPE:
								// two bytes with value of command escape
								// should be interpreted as a command escape
								subnegotiation_data.Add(c);
								TelnetInputState = InputState.SUBNEGOTIATION_CONTENT;
								break;

							default:
								// error, but still a valid end of subnegotiation
								Log(LogLevel.Error, "Unexpected byte ({0:X2}) received during option subnegotiation.", c);
								TelnetInputState = InputState.NORMAL;
								break;
						}
						break;

					default:
						throw new InvalidOperationException("Invalid Telnet State.");
				}

				if (TelnetInputState == InputState.NORMAL)
				{
					// A finished subnegotiation is handled only once the state has returned to
					// NORMAL, meaning after IAC SE or an unexpected byte. The first content byte,
					// held in subnegotiation_command, decides the reply.
					if (subnegotiation_command.HasValue)
					{
						byte command = subnegotiation_command.Value;
						subnegotiation_command = null;

						// The option's WILL side is used if it was accepted; otherwise the reply
						// is built from its DO side.
						OptionHandler subnegotiation_option = this.ts.WillOptionHandler.State == OptionState.ACTIVE ? this.ts.WillOptionHandler : this.ts.DoOptionHandler;

						switch (command)
						{
							case SB_SEND:
								Subnegotiate(subnegotiation_option);
								return;

							case SB_REPLY:
								CompleteSslNegotiation(subnegotiation_option);
								break;
						}
					}
					return;
				}
			}
		}


		/// <summary>
		/// Puts byte <paramref name="c"/> to the <paramref name="buffer"/> unless <paramref name="passed_max"/> is exhausted.
		/// </summary>
		/// <param name="buffer">Buffer to put the byte to.</param>
		/// <param name="output_pos">Buffer position. Incremented.</param>
		/// <param name="passed">Incremented.</param>
		/// <param name="input_pos">Input position. Decremented when the byte doesn't fit.</param>
		/// <param name="passed_max">Decremented.</param>
		/// <param name="output_available">Set to indicate data is available.</param>
		bool ProcessInput_AppendCharacter(byte c, byte[] buffer, ref int output_pos, ref int passed, ref int input_pos, ref int passed_max, ref bool output_available)
        {
            // This is set even when the byte does not fit, so Poll reports data that is still
            // waiting in the input buffer.
            output_available = true;

            // check the buffer size
            if (passed_max-- == 0)
            {
                // Stepping back leaves the rejected byte to be read again on the next call. The
                // input state must not change before this method returns false.
                input_pos = input_pos - 1;
                return false;
            }

            buffer[output_pos++] = c;

			passed = passed + 1;
			return true;
        }
		#endregion // Telnet inputs processing

		#region Telnet options negotiation

		/// <summary>
		/// Confirms the request to use given option.
		/// </summary>
		/// <param name="h">The option to accept.</param>
		void AcceptOption(OptionHandler h)
		{
			if (h.State == OptionState.NORMAL || h.State == OptionState.REFUSED)
			{
				CommandBuffer[1] = h.AcceptCode;
				CommandBuffer[2] = h.Code;
				Log(LogLevel.Debug, "Sending {0} accept option for: {1} (0x{2:X2}).", h.AcceptCommand, h.Name, h.Code);
				Block_RealSend(CommandBuffer, 0, 3, SocketFlags.None);
			}

			h.State = OptionState.ACTIVE;
			Log(LogLevel.Debug, "Accepted: {0} (0x{1:X2}).", h.Name, h.Code);
		}


		/// <summary>
		/// Refuses the request to use given option.
		/// </summary>
		/// <param name="h">The option to refuse.</param>
		void RefuseOption(OptionHandler h)
		{
			CommandBuffer[1] = h.RefuseCode;
			CommandBuffer[2] = h.Code;
			Log(LogLevel.Debug, "Sending {0} refuse option for: {1} (0x{2:X2}).", h.RefuseCommand, h.Name, h.Code);
			Block_RealSend(CommandBuffer, 0, 3, SocketFlags.None);

			h.State = OptionState.REFUSED;

			Log(LogLevel.Debug, "Refused: {0} (0x{1:X2}).", h.Name, h.Code);
		}


		/// <summary>
		/// Sends option request of <paramref name="h"/>.
		/// </summary>
		void RequestOption(OptionHandler h)
		{
			// If the option is already REQUESTED or ACTIVE, nothing is sent, so repeated calls do
			// not flood the server.
			switch (h.State)
			{
				case OptionState.NORMAL:
				case OptionState.REFUSED:
					CommandBuffer[1] = h.AcceptCode;
					CommandBuffer[2] = h.Code;
					Log(LogLevel.Debug, "Sending {0} request option for: {1} (0x{2:X2}).", h.AcceptCommand, h.Name, h.Code);
					Block_RealSend(CommandBuffer, 0, 3, SocketFlags.None);
					h.State = OptionState.REQUESTED;
					break;
			}
		}


		/// <summary>
		/// Obtains ans invokes subnegotiation of given option.
		/// </summary>
		void Subnegotiate(OptionHandler h)
		{
			byte[] b = CommandBuffer;

			switch (h.Code)
			{
				case TELNET_TERMINAL_TYPE:
					{
						b[1] = TELNET_SUBNEGOTIATION_BEGIN;
						b[2] = h.Code;
						b[3] = SB_IS;
						int j = 4;
						string name = SubnegotiateTerminalType(b, ref j, false);
						b[j++] = TELNET_COMMAND_ESCAPE;
						b[j++] = TELNET_SUBNEGOTIATION_END;

						Log(LogLevel.Debug, "Sending subnegotiation Terminal Type ({0}).", name);
						Block_RealSend(b, 0,  j, SocketFlags.None);
					}
					break;


				case TELNET_NEGOTIATE_ABOUT_WINDOW_SIZE:
					{
						b[1] = TELNET_SUBNEGOTIATION_BEGIN;
						b[2] = h.Code;
						int j = 3;
						string size = SubnegotiateWindow(b, ref j, false);
						b[j++] = TELNET_COMMAND_ESCAPE;
						b[j++] = TELNET_SUBNEGOTIATION_END;

						Log(LogLevel.Debug, "Sending subnegotiation About Window Size ({0}).", size);
						Block_RealSend(b, 0, j, SocketFlags.None);
					}
					break;


				case TELNET_TERMINAL_SPEED:
					{
						b[1] = TELNET_SUBNEGOTIATION_BEGIN;
						b[2] = h.Code;
						b[3] = SB_IS;
						int j = 4;
						string speed = SubnegotiateTerminalSpeed(b, ref j, false);
						b[j++] = TELNET_COMMAND_ESCAPE;
						b[j++] = TELNET_SUBNEGOTIATION_END;

						Log(LogLevel.Debug, "Sending subnegotiation Terminal Speed ({0}).", speed);
						Block_RealSend(b, 0, j, SocketFlags.None);
					}
					break;


				case TELNET_NEW_ENVIRONMENT:
					{
						b[1] = TELNET_SUBNEGOTIATION_BEGIN;
						b[2] = h.Code;
						b[3] = SB_IS;
						int j = 4;

						int count = 0;
						foreach (var pair in parent.Settings.SystemVariables)
						{
							byte[] block = SubnegotiateVariable(b, ref j, ENV_VAR, pair.Key, pair.Value);
							// A different length means SubnegotiateVariable grew the buffer.
							// Storing it in command_buffer lets later commands reuse the larger
							// buffer.
							if (block.Length != b.Length)
								command_buffer = b = block;

							count++;
						}

						foreach (var pair in parent.Settings.UserVariables)
						{
							byte[] block = SubnegotiateVariable(b, ref j, ENV_USERVAR, pair.Key, pair.Value);
							if (block.Length != b.Length)
								command_buffer = b = block;

							count++;
						}

						b[j++] = TELNET_COMMAND_ESCAPE;
						b[j++] = TELNET_SUBNEGOTIATION_END;

						Log(LogLevel.Debug, "Sending subnegotiation New-Environment ({0} variable{1}).", count, count == 1 ? "" : "s");
						Block_RealSend(b, 0, j, SocketFlags.None);
					}
					break;


				case TELNET_AUTHENTICATION:
					{
						// look for SSL among the offered authentication types
						bool _good = false;

						// The server's list holds (type, modifier) pairs. Only SSL with a zero
						// modifier is accepted. Any other modifier on SSL is rejected rather than
						// skipped.
						for (int i = 0; i < subnegotiation_data.Count; i += 2)
						{
							if (subnegotiation_data[i] == (byte)AuthenticationType.SSL)
							{
								if (i + 1 < subnegotiation_data.Count && subnegotiation_data[i + 1] != 0)
									throw new Net.TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);

								_good = true;
								break;
							}
						}

						if (!_good)
							throw new Net.TelnetException("Server doesn't support Telnet/SSL.", NetworkSessionExceptionStatus.ProtocolError);

						// answer with SSL authentication, no modifiers, START
						b[1] = TELNET_SUBNEGOTIATION_BEGIN;
						b[2] = h.Code;
						b[3] = SB_IS;
						// The reply is IAC SB AUTHENTICATION IS SSL 0 1 IAC SE, which asks the
						// server to start the TLS exchange.
						b[4] = (byte)AuthenticationType.SSL;
						b[5] = 0;
						b[6] = 1;
						b[7] = TELNET_COMMAND_ESCAPE;
						b[8] = TELNET_SUBNEGOTIATION_END;

						LogText(LogLevel.Debug, "Sending subnegotiation Authentication (SSL).");

						Block_RealSend(b, 0, 9, SocketFlags.None);
					}
					break;
			}
		}


		/// <summary>
		/// Performs negotiation of TLS/SSL connection if the other side agreed to be prepared for it.
		/// </summary>
		void CompleteSslNegotiation(OptionHandler h)
		{
			if (h.Code == TELNET_AUTHENTICATION)
			{
				// expect SSL authentication, no modifiers, ACCEPT
				if (subnegotiation_data.Count != 3 || subnegotiation_data[0] != (byte)AuthenticationType.SSL || subnegotiation_data[1] != 0 || subnegotiation_data[2] != 2)
					throw new Net.TelnetException("Server uses unsupported TLS/SSL negotiation routine.", NetworkSessionExceptionStatus.ProtocolError);

				// From this point every read and write goes through the TLS socket. Setting
				// ssl_url here is also what tells the explicit-mode wait in the constructor that
				// the upgrade succeeded.
				MakeSslConnection();
			}
		}


		/// <summary>
		/// Writes the Terminal-Type (at most 40 characters) to the buffer.
		/// </summary>
		/// <param name="buffer">Buffer to hold data.</param>
		/// <param name="index">Buffer index to start writing.</param>
		/// <param name="sb">Not used.</param>
		string SubnegotiateTerminalType(byte[] buffer, ref int index, bool sb)
		{
			byte[] data = EncodingTools.ASCII.GetBytes(termname);
			// At most 40 bytes of the name are sent. Together with the 4 header bytes and the
			// closing IAC SE, this keeps the message within the 64-byte CommandBuffer.
			int l = Math.Min(40, data.Length);
			Array.Copy(data, 0, buffer, index, l);
			index = index + l;
			return termname;
		}


		/// <summary>
		/// Returns the Window-Size.
		/// </summary>
		/// <param name="b">Buffer to hold data.</param>
		/// <param name="index">Buffer index to start writing.</param>
		/// <param name="sb">Whether the SE byte is to be doubled as well.</param>
		string SubnegotiateWindow(byte[] b, ref int index, bool sb)
        {
            // Width and height are sent as 16-bit big-endian values. For example, 80x25 becomes 00
            // 50 00 19. Bits above 16 are dropped.
            b[index] = (byte)((term_width >> 8) & 0xFF);
            Escape(b, ref index, sb);
            b[index] = (byte)((term_width >> 0) & 0xFF);
            Escape(b, ref index, sb);
            b[index] = (byte)((term_height >> 8) & 0xFF);
            Escape(b, ref index, sb);
            b[index] = (byte)((term_height >> 0) & 0xFF);
            Escape(b, ref index, sb);

            return term_width + "x" + term_height;
		}


		/// <summary>
		/// Returns the Terminal-Speed.
		/// </summary>
		/// <param name="b">Buffer to hold data.</param>
		/// <param name="index">Buffer index to start writing.</param>
		/// <param name="sb">Not used.</param>
		string SubnegotiateTerminalSpeed(byte[] b, ref int index, bool sb)
		{
			// For example, this produces "38400,38400", meaning input speed then output speed, in
			// ASCII.
			string speed = BaudIn + "," + BaudOut;
			byte[] speed_buffer = EncodingTools.ASCII.GetBytes(speed);
			Array.Copy(speed_buffer, 0, b, index, speed_buffer.Length);
			index = index + speed_buffer.Length;
			return speed;
		}

		
		/// <summary>
		/// Writes a variable to the buffer.
		/// </summary>
		/// <param name="buffer">Buffer to hold data.</param>
		/// <param name="index">Buffer index to start writing.</param>
		/// <param name="value_type">0 = VAR, 3 = USERVAR</param>
		/// <param name="name">Name of the variable.</param>
		/// <param name="value">Value of the variable.</param>
		/// <returns>Buffer eventually being resized.</returns>
		static byte[] SubnegotiateVariable(byte[] buffer, ref int index, byte value_type, string name, string value)
		{
			byte[] nameData = EncodingTools.UTF8.GetBytes(Enquote(name ?? ""));
			byte[] valueData = EncodingTools.UTF8.GetBytes(Enquote(value ?? ""));

			// increase tempBuffer if need be
			int size = index + nameData.Length + valueData.Length + 2;
			// The new size is at least double the old one, so a series of large variables needs
			// only a few copies. Only the first index bytes, which hold the header and earlier
			// variables, are carried over.
			if (size >= buffer.Length - 2)
			{
				byte[] new_buffer = new byte[Math.Max(buffer.Length * 2, size + 2)];
				Array.Copy(buffer, 0, new_buffer, 0, index);
				buffer = new_buffer;
			}

			buffer[index++] = value_type;
			Array.Copy(nameData, 0, buffer, index, nameData.Length);
			index = index + nameData.Length;

			buffer[index++] = ENV_VALUE;
			Array.Copy(valueData, 0, buffer, index, valueData.Length);
			index = index + valueData.Length;
			return buffer;
		}


		/// <summary>
		/// Escapes the control codes of the NEW-ENVIRONMENT option.
		/// </summary>
		static string Enquote(string value)
		{
			// Each NEW-ENVIRONMENT control byte (VAR, VALUE, ESC, USERVAR) is prefixed with ESC
			// (2), so names and values cannot be mistaken for field separators.
			return value.Replace("\u0000", "\u0002\u0000").Replace("\u0001", "\u0002\u0001").Replace("\u0002", "\u0002\u0002").Replace("\u0003", "\u0002\u0003");
		}


		/// <summary>
		/// Doubles the IAC (255) byte and, if requested, the SE (240) byte
		/// at the given position, then moves past it.
		/// </summary>
		void Escape(byte[] bytes, ref int index, bool dontEscapeExpansion)
		{
			// An IAC byte inside subnegotiation data must be doubled. For example, a width of 255
			// is written as 00 FF FF rather than 00 FF. The caller's buffer must have room for the
			// extra byte.
			if (bytes[index] == TELNET_COMMAND_ESCAPE)
				bytes[++index] = TELNET_COMMAND_ESCAPE;

			if (dontEscapeExpansion && bytes[index] == TELNET_SUBNEGOTIATION_END)
				bytes[++index] = TELNET_SUBNEGOTIATION_END;

			index++;
		}


		/// <summary>
		/// Gets the option.
		/// </summary>
		/// <param name="option_code">Option code.</param>
		/// <returns>The state of the option.</returns>
		TelnetState NegotiateOption(byte option_code)
		{
			// Each option code gets a single TelnetState, created on first use, so its WILL and DO
			// states persist for the whole session.
			TelnetState x = (TelnetState) this.table[option_code];
			if (x == null)
			{
				x = new TelnetState(option_code);
				this.table[option_code] = x;
			}

			return x;
		}
		#endregion // Telnet options negotiation
	}
}
