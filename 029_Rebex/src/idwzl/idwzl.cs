/*
 * Opens HTTP connections over plain or TLS sockets, turns the connected socket into a channel, and
 * maps socket and TLS failures to HTTP close reasons. A new channel comes from xjzzk, which awaits
 * ConnectSocketAsync, which in turn awaits NegotiateTlsAsync when fxszf is set. ConnectSocketAsync
 * stores the resulting socket and cipher on the connection, and SecureSocket, Cipher, oaaea and
 * the channel-binding step read them later. The same file also holds a parser that splits header
 * values into comma-separated elements of semicolon-separated name/value pairs. It also holds a
 * MemoryStream-based buffer that can drop consumed bytes from its front.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Rebex;
using Rebex.Net;
using Rebex.Security.Authentication;

namespace idwzl
{
	internal class HttpSocketConnection : wusld
	{
		public const string Http11ProtocolName = "http/1.1";
		private readonly ISocketFactory socketFactory;
		private ISocket socket;
		private TlsCipher cipher;
		private TlsParameters tlsSettings;
		private bool channelBindingEnabled;
		private jlwfi authenticationData;
		public TlsParameters TlsSettings
		{
			get
			{
				return tlsSettings;
			}
			set
			{
				tlsSettings = value;
			}
		}
		public bool ChannelBindingEnabled
		{
			get
			{
				return channelBindingEnabled;
			}
			set
			{
				channelBindingEnabled = value;
			}
		}
		public TlsSocket SecureSocket
		{
			get
			{
				return socket as TlsSocket;
			}
		}
		public TlsCipher Cipher
		{
			get
			{
				return cipher;
			}
		}
		public jlwfi AuthenticationData
		{
			get
			{
				return authenticationData;
			}
			set
			{
				authenticationData = value;
			}
		}
		private static Uri CreateUri(string host, int port, bool secure)
		{
			if (string.IsNullOrEmpty(host))
			{
				throw new ArgumentException("Hostname cannot be empty.", "host");
			}
			if (port <= 0 || port > 65535)
			{
				throw zezvl.qwuoi("port", (object)port, "Port is out of range of valid values.");
			}
			try
			{
				return new Uri(buqhy.zkafa("http{0}://{1}:{2}/", (object)(secure ? "s" : ""), (object)host, (object)port));
			}
			catch (UriFormatException)
			{
				throw new ArgumentException("Hostname is invalid.", "host");
			}
		}
		/// <summary>
		/// CreateUri runs before the base constructor is reached, so invalid host or port values
		/// fail before any connection state exists.
		/// </summary>
		public HttpSocketConnection(string host, int port, bool secure, ISocketFactory factory) : this(CreateUri(host, port, secure), factory)
		{
		}
		public HttpSocketConnection(Uri uri, ISocketFactory factory = null) : base(uri)
		{
			// A null factory falls back to a new Proxy through the overridable
			// CreateSocketFactory.
			socketFactory = CreateSocketFactory(factory);
		}
		/// <summary>
		/// Copies credentials into the base fields; a domain is joined as "domain/user", so Domain
		/// "corp" and UserName "ann" give "corp/ann".
		/// </summary>
		public void SetCredentials(NetworkCredential credentials)
		{
			if (credentials != null)
			{
				base.gdoyz = (string.IsNullOrEmpty(credentials.Domain) ? credentials.UserName : string.Concat(credentials.Domain, "/", credentials.UserName));
				// All flag bits in 31 are set first and may be narrowed below.
				base.fksba = (purxd)31;
				if (base.gdoyz != null)
				{
					base.bblxq = credentials.Password;
					return;
				}
				// Without a user name the password is not copied and the lowest bit is cleared,
				// leaving 30.
				base.fksba &= unchecked((purxd)(-2));
				return;
			}
			else
			{
				// Null credentials only reset the flags to zero; the stored user name and password
				// fields are left as they were.
				base.fksba = (purxd)0;
				return;
			}
		}
		protected virtual ISocketFactory CreateSocketFactory(ISocketFactory factory)
		{
			return factory ?? new Proxy();
		}
		/// <summary>
		/// Wraps the given socket in TLS and completes with the negotiated socket; it is virtual,
		/// so ConnectSocketAsync must accept any ISocket it returns, TLS or not.
		/// </summary>
		[bnbfj(typeof(NegotiateTlsStateMachine))]
		[DebuggerStepThrough]
		protected virtual uybxl<ISocket> NegotiateTlsAsync(ISocket innerSocket)
		{
			NegotiateTlsStateMachine machine = default(NegotiateTlsStateMachine);
			machine.owner = this;
			machine.innerSocket = innerSocket;
			machine.builder = ezwvc<ISocket>.yaxtt();
			machine.state = -1;
			ezwvc<ISocket> builder = machine.builder;
			builder.nkbsh<NegotiateTlsStateMachine>(ref machine);
			return machine.builder.ztbwc;
		}
		/// <summary>
		/// Completes with the connected, possibly TLS-wrapped socket and records it on the
		/// connection as a side effect.
		/// </summary>
		[DebuggerStepThrough]
		[bnbfj(typeof(ConnectSocketStateMachine))]
		private uybxl<ISocket> ConnectSocketAsync()
		{
			ConnectSocketStateMachine machine = default(ConnectSocketStateMachine);
			machine.owner = this;
			machine.builder = ezwvc<ISocket>.yaxtt();
			machine.state = -1;
			ezwvc<ISocket> builder = machine.builder;
			builder.nkbsh<ConnectSocketStateMachine>(ref machine);
			return machine.builder.ztbwc;
		}
		[bnbfj(typeof(CreateChannelStateMachine))]
		[DebuggerStepThrough]
		protected override uybxl<srsxy<mpfzv, afoea>> xjzzk()
		{
			CreateChannelStateMachine machine = default(CreateChannelStateMachine);
			machine.owner = this;
			machine.builder = ezwvc<srsxy<mpfzv, afoea>>.yaxtt();
			machine.state = -1;
			ezwvc<srsxy<mpfzv, afoea>> builder = machine.builder;
			builder.nkbsh<CreateChannelStateMachine>(ref machine);
			return machine.builder.ztbwc;
		}
		/// <summary>
		/// Finds the TlsSocket either directly or inside a ylrok wrapper; non-TLS connections are
		/// left untouched.
		/// </summary>
		public override void oaaea(bool allowSilentClose)
		{
			grtiv connection = base.zvnks;
			if (connection != null)
			{
				TlsSocket tlsSocket = connection.vgbsb as TlsSocket;
				if (tlsSocket == null)
				{
					ylrok wrapper = connection.vgbsb as ylrok;
					if (wrapper != null)
					{
						tlsSocket = wrapper.thmtl<TlsSocket>();
					}
				}
				if (tlsSocket != null)
				{
					// A value in jfyek takes precedence over the argument; the argument is used
					// only when jfyek is null.
					allowSilentClose = base.jfyek.GetValueOrDefault(allowSilentClose);
					if (allowSilentClose)
					{
						tlsSocket.Parameters.Options |= TlsOptions.AllowSilentClose;
						return;
					}
					tlsSocket.Parameters.Options &= ~TlsOptions.AllowSilentClose;
				}
			}
		}
		/// <summary>
		/// Treats the listed alerts as the peer ending the session; an exception with no alert is
		/// never a hang-up.
		/// </summary>
		private static bool IsRemoteHangUp(TlsException exception)
		{
			kikna alert = exception.vghzx;
			if (alert != null)
			{
				switch ((zkaak)alert.hldoa)
				{
				case zkaak.WarningCloseNotify:
				case zkaak.WarningUnexpectedMessage:
				case zkaak.WarningBadRecordMac:
				case zkaak.WarningRecordOverflow:
				case zkaak.Warning:
				case zkaak.ErrorHandshakeFailure:
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// A TLS error counts only when it is not a hang-up; all other errors use the base
		/// decision.
		/// </summary>
		public override bool ensyz(Exception error)
		{
			TlsException ex = error as TlsException;
			if (ex != null)
			{
				return !IsRemoteHangUp(ex);
			}
			return base.ensyz(error);
		}
		/// <summary>
		/// Channel binding is applied only when enabled, authentication data is present and a TLS
		/// socket passes both the ypiov and svbxn.fsdgc checks. An empty TlsServerEndPoint binding
		/// is skipped, so authentication continues without one.
		/// </summary>
		protected override void hqidt(SspiAuthentication authentication)
		{
			if (!ChannelBindingEnabled || AuthenticationData == null)
			{
				return;
			}
			TlsSocket tlsSocket = SecureSocket;
			if (tlsSocket != null && !tlsSocket.ypiov && svbxn.fsdgc)
			{
				ChannelBinding channelBinding = tlsSocket.GetChannelBinding(ChannelBindingType.TlsServerEndPoint);
				if (!channelBinding.IsEmpty)
				{
					authentication.SecureChannelBinding = channelBinding;
					base.ovgnp(LogLevel.Info, "Info", "Binding secure channel.");
				}
			}
		}
		/// <summary>
		/// Both SendRetryTimeout and Timeout map to OperationTimeout; any status not listed becomes
		/// ConnectionError.
		/// </summary>
		private static vkims GetCloseReason(ProxySocketExceptionStatus status)
		{
			if (status == ProxySocketExceptionStatus.ConnectFailure)
			{
				return vkims.ConnectFailure;
			}
			switch (status)
			{
			case ProxySocketExceptionStatus.ConnectionClosed:
				return vkims.ConnectionClosed;
			default:
				if (status != ProxySocketExceptionStatus.NameResolutionFailure)
				{
					if (status == ProxySocketExceptionStatus.ProxyNameResolutionFailure)
					{
						return vkims.ProxyNameResolutionFailure;
					}
					if (status == ProxySocketExceptionStatus.ReceiveFailure)
					{
						return vkims.ReceiveFailure;
					}
					if (status == ProxySocketExceptionStatus.ServerProtocolViolation)
					{
						return vkims.ServerProtocolViolation;
					}
					if (status != ProxySocketExceptionStatus.SendRetryTimeout && status != ProxySocketExceptionStatus.Timeout)
					{
						return vkims.ConnectionError;
					}
					return vkims.OperationTimeout;
				}
				return vkims.NameResolutionFailure;
			}
		}
		/// <summary>
		/// For proxy and TLS exceptions the passed reason and message are replaced: the reason is
		/// derived from the exception and its own message is used.
		/// </summary>
		protected override HttpException fdjeo(string message, vkims reason, Exception error)
		{
			ProxySocketException ex = error as ProxySocketException;
			if (ex != null)
			{
				reason = GetCloseReason(ex.Status);
				return new HttpException(error.Message, reason, error);
			}
			TlsException ex2 = error as TlsException;
			if (ex2 != null)
			{
				reason = (IsRemoteHangUp(ex2) ? vkims.RemoteHangUp : vkims.SecureProtocolError);
				return new HttpException(error.Message, reason, error);
			}
			return base.fdjeo(message, reason, error);
		}
		/// <summary>
		/// TLS statuses with no specific mapping yield Other and fall through to the base handling.
		/// </summary>
		protected override HttpException afckw(Exception error)
		{
			TlsException ex = error as TlsException;
			if (ex != null)
			{
				vkims closeReason = GetSessionCloseReason(ex.Status);
				if (closeReason != vkims.Other)
				{
					return new HttpException(ex.Message, closeReason, ex);
				}
			}
			return base.afckw(error);
		}
		private static vkims GetSessionCloseReason(NetworkSessionExceptionStatus status)
		{
			switch (status)
			{
			case NetworkSessionExceptionStatus.ConnectFailure:
				return vkims.ConnectFailure;
			case NetworkSessionExceptionStatus.ConnectionClosed:
				return vkims.ConnectionClosed;
			case NetworkSessionExceptionStatus.NameResolutionFailure:
				return vkims.NameResolutionFailure;
			case NetworkSessionExceptionStatus.Timeout:
				return vkims.OperationTimeout;
			default:
				return vkims.Other;
			}
		}
		/// <summary>
		/// fvoye extracts the channel together with any bytes already read into the connection's
		/// buffer. pfqgp keeps those bytes alongside the channel.
		/// </summary>
		public mpfzv DetachChannel()
		{
			grtiv connection = base.xshbf();
			ArraySegment<byte> buffered = default(ArraySegment<byte>);
			mpfzv channel = connection.fvoye(ref buffered);
			return new pfqgp(channel, buffered);
		}
		/// <summary>
		/// state is -1 before or while running, 0 while waiting on the handshake, and -2 once the
		/// result or exception is set.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct NegotiateTlsStateMachine : qezrr
		{
			public int state;
			public ezwvc<ISocket> builder;
			public HttpSocketConnection owner;
			public ISocket innerSocket;
			public TlsSocket tlsSocket;
			private bgolj awaiter;
			void qezrr.kxmwl()
			{
				ISocket result;
				try
				{
					bgolj currentAwaiter;
					if (state != 0)
					{
						// Timeout, log writer and TLS parameters are copied from the owner before
						// the handshake starts, so the handshake runs with them.
						this.tlsSocket = TlsSocket.slpdp(this.innerSocket, true);
						this.tlsSocket.Timeout = this.owner.nlarj;
						this.tlsSocket.LogWriter = this.owner.mxbkm;
						this.tlsSocket.Parameters = this.owner.TlsSettings;
						bgolj negotiation = cibgh.qxheh(this.tlsSocket.iwlri(), false);
						currentAwaiter = negotiation.hwdiv();
						// If the handshake is still pending, the awaiter is saved and state set to
						// 0; the continuation re-enters through the else branch below.
						if (!currentAwaiter.yxahr)
						{
							state = 0;
							this.awaiter = currentAwaiter;
							this.builder.xauhw<bgolj, NegotiateTlsStateMachine>(ref currentAwaiter, ref this);
							return;
						}
					}
					else
					{
						currentAwaiter = this.awaiter;
						this.awaiter = default(bgolj);
						state = -1;
					}
					// wreoy surfaces a handshake failure here, so it reaches the catch and faults
					// the returned task.
					currentAwaiter.wreoy();
					currentAwaiter = default(bgolj);
					result = this.tlsSocket;
				}
				catch (Exception exception)
				{
					state = -2;
					this.builder.doogj(exception);
					return;
				}
				state = -2;
				this.builder.hmcst(result);
			}
			[DebuggerHidden]
			void qezrr.nawmo(qezrr stateMachine)
			{
				builder.epzzp(stateMachine);
			}
		}
		/// <summary>
		/// Shares its state convention with the TLS state machine; negotiating marks whether a TLS
		/// result must be collected.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct ConnectSocketStateMachine : qezrr
		{
			public int state;
			public ezwvc<ISocket> builder;
			public HttpSocketConnection owner;
			public ISocket socket;
			public TlsSocket tlsSocket;
			private tcduh<ISocket> awaiter;
			void qezrr.kxmwl()
			{
				ISocket result;
				try
				{
					bool negotiating = false;
					tcduh<ISocket> currentAwaiter = default(tcduh<ISocket>);
					if (state != 0)
					{
						// The timeout is set before Connect so the connect honours it; Connect
						// itself runs synchronously, and only TLS negotiation is awaited.
						this.socket = this.owner.socketFactory.CreateSocket();
						this.socket.Timeout = this.owner.nlarj;
						this.socket.Connect(this.owner.lkkuw, this.owner.uftxe);
						if (this.owner.fxszf)
						{
							if (this.owner.mxbkm.ppuad(LogLevel.Info))
							{
								this.owner.ovgnp(LogLevel.Info, "HTTP", "Creating TlsSocket.");
							}
							tcduh<ISocket> negotiation = cibgh.gkcfi<ISocket>(this.owner.NegotiateTlsAsync(this.socket), false);
							currentAwaiter = negotiation.totec();
							if (!currentAwaiter.ykwfe)
							{
								state = 0;
								this.awaiter = currentAwaiter;
								this.builder.xauhw<tcduh<ISocket>, ConnectSocketStateMachine>(ref currentAwaiter, ref this);
								return;
							}
							negotiating = true;
						}
						else
						{
							// On plain connections the cipher is cleared, so Cipher reads null
							// afterwards.
							this.owner.cipher = null;
						}
					}
					else
					{
						currentAwaiter = this.awaiter;
						this.awaiter = default(tcduh<ISocket>);
						state = -1;
						negotiating = true;
					}
					if (negotiating)
					{
						// An override of NegotiateTlsAsync may return a socket that is not a
						// TlsSocket; the cipher then becomes TlsCipher.zaiyz instead of null.
						ISocket negotiated = currentAwaiter.qczln();
						currentAwaiter = default(tcduh<ISocket>);
						this.socket = negotiated;
						this.tlsSocket = (this.socket as TlsSocket);
						if (this.tlsSocket != null)
						{
							this.owner.cipher = this.tlsSocket.Cipher;
						}
						else
						{
							this.owner.cipher = TlsCipher.zaiyz;
						}
					}
					// The owner's socket is replaced only after connect and negotiation both
					// succeed; a failure leaves the previous value.
					this.owner.socket = this.socket;
					result = this.socket;
				}
				catch (Exception exception)
				{
					state = -2;
					this.builder.doogj(exception);
					return;
				}
				state = -2;
				this.builder.hmcst(result);
			}
			[DebuggerHidden]
			void qezrr.nawmo(qezrr stateMachine)
			{
				builder.epzzp(stateMachine);
			}
		}
		/// <summary>
		/// Awaits the connection, then picks the channel adapter that fits the socket type.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct CreateChannelStateMachine : qezrr
		{
			public int state;
			public ezwvc<srsxy<mpfzv, afoea>> builder;
			public HttpSocketConnection owner;
			public ISocket socket;
			public mpfzv channel;
			public xgkkd stream;
			private tcduh<ISocket> awaiter;
			void qezrr.kxmwl()
			{
				srsxy<mpfzv, afoea> result;
				try
				{
					tcduh<ISocket> currentAwaiter;
					if (state != 0)
					{
						tcduh<ISocket> connecting = cibgh.gkcfi<ISocket>(this.owner.ConnectSocketAsync(), false);
						currentAwaiter = connecting.totec();
						if (!currentAwaiter.ykwfe)
						{
							state = 0;
							this.awaiter = currentAwaiter;
							this.builder.xauhw<tcduh<ISocket>, CreateChannelStateMachine>(ref currentAwaiter, ref this);
							return;
						}
					}
					else
					{
						currentAwaiter = this.awaiter;
						this.awaiter = default(tcduh<ISocket>);
						state = -1;
					}
					ISocket connected = currentAwaiter.qczln();
					currentAwaiter = default(tcduh<ISocket>);
					this.socket = connected;
					// A socket that already is a channel is used as is. Otherwise a raw Socket is
					// taken from an fnfty wrapper or from an exact ProxySocket; a derived type
					// does not match the GetType comparison.
					this.channel = (this.socket as mpfzv);
					if (this.channel == null)
					{
						Socket netSocket = null;
						fnfty socketWrapper = this.socket as fnfty;
						if (socketWrapper != null)
						{
							netSocket = socketWrapper.paufh();
						}
						else if (this.socket.GetType() == typeof(ProxySocket))
						{
							netSocket = ((ProxySocket)this.socket).cqnwo();
						}
						if (netSocket != null)
						{
							this.owner.ovgnp(LogLevel.Info, "HTTP", "Creating NetSocketToChannelAdapter.");
							// With a raw Socket the ucfwq adapter is used; every other ISocket
							// goes through naock.
							this.channel = new ucfwq(netSocket);
						}
						else
						{
							this.owner.ovgnp(LogLevel.Info, "HTTP", "Creating RebexISocketToChannelAdapter.");
							this.channel = new naock(this.socket);
						}
					}
					// The same xgkkd instance fills both members of the pair.
					this.stream = new xgkkd(this.channel);
					result = new srsxy<mpfzv, afoea>(this.stream, this.stream);
				}
				catch (Exception exception)
				{
					state = -2;
					this.builder.doogj(exception);
					return;
				}
				state = -2;
				this.builder.hmcst(result);
			}
			[DebuggerHidden]
			void qezrr.nawmo(qezrr stateMachine)
			{
				builder.epzzp(stateMachine);
			}
		}
	}
	/// <summary>
	/// Holds one comma-separated element as ordered name/value pairs; repeated names are all kept.
	/// </summary>
	internal class HeaderElement : List<KeyValuePair<string, string>>
	{
		public HeaderElement()
		{
		}
	}
	/// <summary>
	/// Reads a header value left to right with a single cursor. Current and Read return EndOfInput
	/// once the text is used up, so callers test for that instead of the length.
	/// </summary>
	internal class HeaderValueParser
	{
		private const char EndOfInput = '\uffff';
		private readonly string text;
		private static readonly char[] ParameterDelimiters;
		private static readonly char[] ElementDelimiters;
		private static readonly char[] NameDelimiters;
		/// <summary>
		/// The predicate receives the parameter index within the element and the parameter name.
		/// Returning true lets a comma end the value; returning false keeps commas inside values.
		/// </summary>
		public static readonly Func<int, string, bool> SplitOnCommas;
		public static readonly Func<int, string, bool> KeepCommas;
		private readonly bool keepQuotes;
		private readonly bool throwOnUnterminatedQuote;
		private int position;
		private HeaderValueParser(string text, bool keepQuotes, bool throwOnUnterminatedQuote)
		{
			this.text = text;
			this.keepQuotes = keepQuotes;
			this.throwOnUnterminatedQuote = throwOnUnterminatedQuote;
		}
		/// <summary>
		/// The invalid flag is dropped, so malformed input still returns whatever was parsed.
		/// </summary>
		public static IList<HeaderElement> Parse(string input, bool splitOnCommas = true, bool keepQuotes = false, bool throwOnUnterminatedQuote = false)
		{
			bool invalid;
			return ParseElements(input, splitOnCommas ? SplitOnCommas : KeepCommas, keepQuotes, throwOnUnterminatedQuote, out invalid);
		}
		public static bool TryParse(string input, out IList<HeaderElement> elements, bool splitOnCommas = true, bool keepQuotes = false, bool throwOnUnterminatedQuote = false)
		{
			bool invalid;
			elements = ParseElements(input, splitOnCommas ? SplitOnCommas : KeepCommas, keepQuotes, throwOnUnterminatedQuote, out invalid);
			return !invalid;
		}
		/// <summary>
		/// Empty input returns null rather than an empty list. For example, `a=1;b="x y", c` gives
		/// [[(a,"1"),(b,"x y")],[(c,null)]]. A name with no '=' gets a null value, while `a=` gets
		/// an empty string. With KeepCommas, `a=1,2` gives (a,"1,2").
		/// </summary>
		public static IList<HeaderElement> ParseElements(string input, Func<int, string, bool> endsAtComma, bool keepQuotes, bool throwOnUnterminatedQuote, out bool invalid)
		{
			invalid = false;
			if (input.Length == 0)
			{
				return null;
			}
			List<HeaderElement> list = new List<HeaderElement>();
			HeaderElement element = new HeaderElement();
			int index = 0;
			string name = null;
			string value = null;
			HeaderValueParser parser = new HeaderValueParser(input, keepQuotes, throwOnUnterminatedQuote);
			while (parser.Current != EndOfInput)
			{
				if (name == null)
				{
					// A null result here or for a value comes only from an unterminated quoted
					// string when throwing is off; parsing stops and marks the input invalid.
					name = parser.ReadValue(NameDelimiters);
					if (name == null)
					{
						invalid = true;
						break;
					}
					name = name.Trim();
					value = null;
				}
				else
				{
					value = (endsAtComma(index, name) ? parser.ReadValue(ElementDelimiters) : parser.ReadValue(ParameterDelimiters));
					if (value == null)
					{
						invalid = true;
						break;
					}
				}
				bool done = false;
				while (!done)
				{
					switch (parser.Current)
					{
					case EndOfInput:
						done = true;
						break;
					// A comma closes the pending pair and the whole element and resets the
					// parameter index to 0.
					case ',':
						parser.Read();
						element.Add(new KeyValuePair<string, string>(name, value));
						list.Add(element);
						element = new HeaderElement();
						name = null;
						index = 0;
						done = true;
						break;
					// A semicolon closes only the pending pair; the element stays open and the
					// index grows, so the predicate can tell parameters apart.
					case ';':
						parser.Read();
						element.Add(new KeyValuePair<string, string>(name, value));
						name = null;
						index++;
						done = true;
						break;
					case '=':
						// The first '=' turns the value from null into empty. A second '=' after a
						// value, or any other stray character, marks the input invalid and skips
						// ahead to the next ';' or ','.
						if (value == null)
						{
							parser.Read();
							value = string.Empty;
							done = true;
						}
						else
						{
							invalid = true;
							parser.ReadValue(ElementDelimiters);
						}
						break;
					default:
						invalid = true;
						parser.ReadValue(ElementDelimiters);
						break;
					}
				}
			}
			// A pair still pending at end of input is added, because no delimiter closed it.
			if (parser.Current == EndOfInput && name != null)
			{
				element.Add(new KeyValuePair<string, string>(name, value));
			}
			if (element.Count > 0)
			{
				list.Add(element);
			}
			return list;
		}
		public char Current
		{
			get
			{
				if (this.position >= this.text.Length)
				{
					return EndOfInput;
				}
				return this.text[this.position];
			}
		}
		public char Read()
		{
			if (this.position < this.text.Length)
			{
				string source = this.text;
				int index;
				this.position = (index = this.position) + 1;
				return source[index];
			}
			return EndOfInput;
		}
		public void SkipWhitespace()
		{
			while (this.position < this.text.Length && this.IsWhitespace(this.text[this.position]))
			{
				this.position++;
			}
		}
		/// <summary>
		/// Counts every control character, the space and DEL as whitespace.
		/// </summary>
		private bool IsWhitespace(char c)
		{
			return c <= ' ' || c == '\u007f';
		}
		/// <summary>
		/// Quoted values come back without further trimming, and the whitespace after them is
		/// skipped. At the end of input the result is an empty string rather than null. Unquoted
		/// text is cut at the first delimiter and trailing whitespace is trimmed.
		/// </summary>
		public string ReadValue(char[] delimiters)
		{
			this.SkipWhitespace();
			char c = this.Current;
			if (c == '"')
			{
				string result = this.ReadQuotedString();
				this.SkipWhitespace();
				return result;
			}
			if (c == EndOfInput)
			{
				return string.Empty;
			}
			return this.ReadUntil(delimiters).TrimEnd(new char[0]);
		}
		/// <summary>
		/// A backslash skips the next character but stays in the result; escapes are not undone.
		/// For `"ab"`, the result is "ab" when quotes are dropped, since start is 1 and end is 3,
		/// giving Substring(1, 2). With keepQuotes it is the full `"ab"`, since start is 0 and end
		/// is 4.
		/// </summary>
		public string ReadQuotedString()
		{
			if (this.Current != '"')
			{
				throw new InvalidOperationException("Not a quoted string.");
			}
			int index;
			if (!this.keepQuotes)
			{
				index = (this.position = this.position + 1);
			}
			else
			{
				int previous;
				this.position = (previous = this.position) + 1;
				index = previous;
			}
			int start = index;
			while (this.position < this.text.Length)
			{
				if (this.text[this.position] == '\\')
				{
					// A trailing backslash can move the cursor past the end; the loop then exits
					// and the string counts as unterminated.
					this.position += 2;
				}
				else
				{
					if (this.text[this.position] == '"')
					{
						string result = this.text;
						int startIndex = start;
						int end;
						if (!this.keepQuotes)
						{
							index = (end = this.position) + 1;
							this.position = index;
						}
						else
						{
							end = (this.position = this.position + 1);
						}
						return result.Substring(startIndex, end - start);
					}
					this.position++;
				}
			}
			if (this.throwOnUnterminatedQuote)
			{
				throw new InvalidOperationException("Quoted string not finished.");
			}
			return null;
		}
		/// <summary>
		/// The delimiter is left unread at the cursor, so the caller's switch can act on it; with
		/// no delimiter the rest of the text is returned.
		/// </summary>
		public string ReadUntil(char[] delimiters)
		{
			if (this.position > this.text.Length)
			{
				return string.Empty;
			}
			int start = this.position;
			while (this.position < this.text.Length)
			{
				if (Array.IndexOf<char>(delimiters, this.text[this.position]) >= 0)
				{
					return this.text.Substring(start, this.position - start);
				}
				this.position++;
			}
			return this.text.Substring(start);
		}
		static HeaderValueParser()
		{
			ParameterDelimiters = new char[1]
			{
				';'
			};
			ElementDelimiters = new char[2]
			{
				';',
				','
			};
			// '=' is a name delimiter only, so values may contain '='.
			NameDelimiters = new char[3]
			{
				'=',
				';',
				','
			};
			SplitOnCommas = ((int index, string name) => true);
			KeepCommas = ((int index, string name) => false);
		}
	}
	/// <summary>
	/// The indexer and GetBytes read the underlying array from GetBuffer directly rather than
	/// copying the stream.
	/// </summary>
	internal class ByteBuffer : MemoryStream
	{
		public ByteBuffer()
		{
		}
		public ByteBuffer(int capacity) : base(capacity)
		{
		}
		public byte this[int index]
		{
			get
			{
				return this.GetBuffer()[index];
			}
		}
		/// <summary>
		/// Drops count bytes from the front by shifting the rest down. For example, with Length 10,
		/// Discard(4) moves bytes 4..9 to 0..5 and leaves Length at 6.
		/// </summary>
		public void Discard(int count)
		{
			if (count < 0)
			{
				throw new ArgumentException();
			}
			if (count > this.Length)
			{
				throw new ArgumentException();
			}
			int remaining = (int)this.Length - count;
			if (remaining == 0)
			{
				this.SetLength(0L);
				return;
			}
			byte[] buffer = this.GetBuffer();
			Array.Copy(buffer, count, buffer, 0, remaining);
			this.SetLength((long)remaining);
		}
		/// <summary>
		/// Returns a new array, so later writes to the buffer do not change it.
		/// </summary>
		public byte[] GetBytes(int offset, int count)
		{
			if (offset + count > this.Length)
			{
				throw new ArgumentException();
			}
			byte[] buffer = this.GetBuffer();
			byte[] array = new byte[count];
			Array.Copy(buffer, offset, array, 0, count);
			return array;
		}
		public void Clear()
		{
			this.SetLength(0L);
		}
	}
}
