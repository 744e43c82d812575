// Written from its callers (WebSocket.ConnectAsyncInternal, WebSocketImpl): the WebSocket client and what its
// handshake and message code call and no file holds: the client's options and settings, the HTTP connection of the
// opening handshake (over a socket of the factory, secured by 029's TlsSocket for wss), its response, the
// permessage-deflate options and codec (on .NET's DeflateStream), the receive result and the errors. The public
// client class checks the component's licence first (przdo.vdyep on 009's product descriptor).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Internal;
using FlushMode = Rebex.Common.Internal.FlushMode;

namespace Rebex.Net
{
	/// <summary>
	/// A WebSocket client (RFC 6455): connects to a ws:// or wss:// URI, sends and receives messages, pings, closes.
	/// </summary>
	public class WebSocketClient : IDisposable
	{
		private readonly WebSocketClientOptions _options;
		private readonly WebSocketClientSettings _settings;
		private WebSocketImpl _impl;
		private WebSocketState _state;

		/// <summary>
		/// Checks the component's licence first.
		/// </summary>
		public WebSocketClient()
		{
			try
			{
				przdo.vdyep.onwkl(Rebex.Net.WebSocketInternals.ProductInfo.GetInfo());
			}
			catch (Exception e) when (!(e is WebSocketException))
			{
				throw new WebSocketException(WebSocketError.Faulted, e.Message, e);
			}
			_options = new WebSocketClientOptions();
			_settings = new WebSocketClientSettings();
		}

		public WebSocketClientOptions Options => _options;

		public WebSocketClientSettings Settings => _settings;

		public ILogWriter LogWriter { get; set; }

		/// <summary>
		/// The TLS parameters of a wss:// connection (the server's certificate check); a copy is used.
		/// </summary>
		internal TlsParameters TlsParameters { get; set; }

		public WebSocketState State => _state;

		/// <summary>
		/// The sub-protocol the server chose, or null.
		/// </summary>
		public string SubProtocol => _options.ActualSubProtocol;

		public WebSocketCloseStatus? CloseStatus => _impl == null || _impl.CloseResult == null ? null : _impl.CloseResult.CloseStatus;

		public string CloseStatusDescription => _impl == null || _impl.CloseResult == null ? null : _impl.CloseResult.CloseStatusDescription;

		public async Task ConnectAsync(string uri, CancellationToken cancellationToken = default(CancellationToken))
		{
			if (_state != WebSocketState.None)
				throw new InvalidOperationException("The WebSocket has been connected already.");
			Uri target = WebSocket.ToUri(uri);
			_state = WebSocketState.Connecting;
			TlsParameters parameters = (TlsParameters ?? new TlsParameters()).CloneParameters();
			if (parameters.CommonName == null)
				parameters.CommonName = target.Host;
			WebSocketClientChannel connection = new WebSocketClientChannel(LogWriter);
			try
			{
				WebSocketStream stream = await WebSocket.ConnectAsyncInternal(target, connection, null, _settings, _options, null, parameters, cancellationToken).ConfigureAwait(false);
				_impl = stream.Impl;
				_state = WebSocketState.Open;
			}
			catch
			{
				_state = WebSocketState.Closed;
				throw;
			}
		}

		public Task SendAsync(ArraySegment<byte> buffer, WebSocketMessageType messageType, bool endOfMessage)
		{
			return Open().SendMessageAsync(buffer, messageType, WebSocket.GetMessageFlagsFromEof(endOfMessage));
		}

		public Task SendAsync(ArraySegment<byte> buffer, WebSocketMessageType messageType, WebSocketMessageFlags messageFlags)
		{
			return Open().SendMessageAsync(buffer, messageType, messageFlags);
		}

		public async Task<WebSocketReceiveResult> ReceiveAsync(ArraySegment<byte> buffer)
		{
			WebSocketReceiveResult result = await Open().ReceiveAsync(buffer).ConfigureAwait(false);
			if (result.MessageType == WebSocketMessageType.Close)
				_state = _state == WebSocketState.CloseSent ? WebSocketState.Closed : WebSocketState.CloseReceived;
			return result;
		}

		public Task SendPingAsync()
		{
			return Open().SendPingAsync();
		}

		/// <summary>
		/// Sends the close frame with its status and description.
		/// </summary>
		public async Task CloseAsync(WebSocketCloseStatus closeStatus, string statusDescription)
		{
			WebSocket.CheckCloseStatus((int)closeStatus);
			await Open().CloseAsync((ushort)closeStatus, statusDescription).ConfigureAwait(false);
			_state = _state == WebSocketState.CloseReceived ? WebSocketState.Closed : WebSocketState.CloseSent;
		}

		public void Dispose()
		{
			WebSocketImpl impl = _impl;
			if (impl != null)
				impl.Close();
			if (_state != WebSocketState.Closed)
				_state = _state == WebSocketState.None ? WebSocketState.None : WebSocketState.Aborted;
		}

		private WebSocketImpl Open()
		{
			WebSocketImpl impl = _impl;
			if (impl == null)
				throw new InvalidOperationException("The WebSocket is not connected.");
			return impl;
		}
	}

	/// <summary>
	/// Options of a WebSocket client connection: extra request headers, sub-protocols, permessage-deflate.
	/// </summary>
	public class WebSocketClientOptions
	{
		private readonly WebHeaderCollection _headers = new WebHeaderCollection();
		private readonly List<string> _subProtocols = new List<string>();

		/// <summary>
		/// Whether the payload of each frame sent is logged before it is masked (a client masks every frame it sends,
		/// RFC 6455 5.3).
		/// </summary>
		public bool UseMasking { get; set; } = true;

		/// <summary>
		/// Extra headers of the opening handshake.
		/// </summary>
		public WebHeaderCollection Headers => _headers;

		public IList<string> SubProtocols => _subProtocols;

		/// <summary>
		/// Asks for permessage-deflate (RFC 7692) with these options; null (the default) asks for none.
		/// </summary>
		public WebSocketDeflateOptions DangerousDeflateOptions { get; set; }

		public bool LogCompressionDetails { get; set; }

		public bool LogPayloadData { get; set; }

		/// <summary>
		/// Whether each HTTP response of the handshake (redirects included) is handed to the response callback.
		/// </summary>
		public bool CollectHttpResponseDetails { get; set; }

		/// <summary>
		/// Raised when the handshake's HTTP connection is made, before its request is sent.
		/// </summary>
		internal event Action<HttpConnection> HttpConnected;

		internal string ActualSubProtocol { get; private set; }

		/// <summary>
		/// The handshake's headers: the extra ones, the sub-protocols and the deflate extension asked for.
		/// </summary>
		internal WebHeaderCollection GetHeaders()
		{
			WebHeaderCollection headers = new WebHeaderCollection();
			headers.Add(_headers);
			if (_subProtocols.Count > 0)
				headers[WebSocket.HeaderSecWebSocketProtocol] = string.Join(", ", _subProtocols);
			if (DangerousDeflateOptions != null)
				headers[WebSocket.HeaderSecWebSocketExtensions] = DangerousDeflateOptions.ToRequestHeader();
			return headers;
		}

		internal void InvokeOnHttpConnected(HttpConnection connection)
		{
			Action<HttpConnection> handler = HttpConnected;
			if (handler != null)
				handler(connection);
		}

		internal void SetActualSubProtocol(string protocol)
		{
			ActualSubProtocol = protocol;
		}
	}

	/// <summary>
	/// TLS settings of a wss:// connection.
	/// </summary>
	public class WebSocketClientSettings
	{
		/// <summary>
		/// Whether the platform's certificate chain check is used when no other check is set (the default).
		/// </summary>
		public bool UseSystemCertificateChain { get; set; } = true;

		public bool SslVersionCompatibility { get; set; }

		/// <summary>
		/// Whether a connection closed without the TLS closure alert is taken as a normal end.
		/// </summary>
		public bool SslEnableSilentClosure { get; set; }
	}

	/// <summary>
	/// The parameters of permessage-deflate (RFC 7692).
	/// </summary>
	public class WebSocketDeflateOptions
	{
		public int ClientMaxWindowBits { get; set; } = 15;

		public bool ClientContextTakeover { get; set; } = true;

		public int ServerMaxWindowBits { get; set; } = 15;

		public bool ServerContextTakeover { get; set; } = true;

		/// <summary>
		/// The deflate level (0-9) of the messages sent.
		/// </summary>
		public int CompressionLevel { get; set; } = 4;

		internal string ToRequestHeader()
		{
			StringBuilder sb = new StringBuilder(WebSocket.DeflateExtensionName);
			sb.Append("; client_max_window_bits");
			if (ClientMaxWindowBits != 15)
				sb.Append('=').Append(ClientMaxWindowBits);
			if (!ClientContextTakeover)
				sb.Append("; client_no_context_takeover");
			if (ServerMaxWindowBits != 15)
				sb.Append("; server_max_window_bits=").Append(ServerMaxWindowBits);
			if (!ServerContextTakeover)
				sb.Append("; server_no_context_takeover");
			return sb.ToString();
		}

		/// <summary>
		/// The permessage-deflate offer of an extension header, or null when it has none or it cannot be read.
		/// </summary>
		public static WebSocketDeflateOptions Parse(string header)
		{
			if (header == null)
				return null;
			foreach (string extension in header.Split(','))
			{
				string[] parts = extension.Split(';');
				if (!string.Equals(parts[0].Trim(), WebSocket.DeflateExtensionName, StringComparison.OrdinalIgnoreCase))
					continue;

				WebSocketDeflateOptions options = new WebSocketDeflateOptions();
				for (int i = 1; i < parts.Length; i++)
				{
					string[] pair = parts[i].Split('=');
					string name = pair[0].Trim().ToLowerInvariant();
					string value = pair.Length > 1 ? pair[1].Trim().Trim('"') : null;
					int bits = 15;
					if (value != null && (!int.TryParse(value, out bits) || bits < 8 || bits > 15))
						return null;
					switch (name)
					{
						case "client_max_window_bits": options.ClientMaxWindowBits = bits; break;
						case "server_max_window_bits": options.ServerMaxWindowBits = bits; break;
						case "client_no_context_takeover": options.ClientContextTakeover = false; break;
						case "server_no_context_takeover": options.ServerContextTakeover = false; break;
						default: return null;
					}
				}
				return options;
			}
			return null;
		}
	}

	/// <summary>
	/// What one receive gave: the byte count, the message type, whether the message ended, and for a close message
	/// its status and description.
	/// </summary>
	public class WebSocketReceiveResult
	{
		public WebSocketReceiveResult(int count, WebSocketMessageType messageType, bool endOfMessage)
			: this(count, messageType, endOfMessage, null, null)
		{
		}

		public WebSocketReceiveResult(int count, WebSocketMessageType messageType, bool endOfMessage, WebSocketCloseStatus? closeStatus, string closeStatusDescription)
		{
			Count = count;
			MessageType = messageType;
			EndOfMessage = endOfMessage;
			CloseStatus = closeStatus;
			CloseStatusDescription = closeStatusDescription;
		}

		public int Count { get; private set; }

		public WebSocketMessageType MessageType { get; private set; }

		public bool EndOfMessage { get; private set; }

		public WebSocketCloseStatus? CloseStatus { get; private set; }

		public string CloseStatusDescription { get; private set; }
	}

	public enum WebSocketError
	{
		Faulted = 0,
		HeaderError = 1,
		UnsupportedProtocol = 2,
		ConnectionClosedPrematurely = 3,
	}

	public class WebSocketException : Exception
	{
		public WebSocketException(WebSocketError error, string message)
			: this(error, message, null)
		{
		}

		public WebSocketException(WebSocketError error, string message, Exception innerException)
			: base(message, innerException)
		{
			WebSocketErrorCode = error;
		}

		public WebSocketError WebSocketErrorCode { get; private set; }
	}

	/// <summary>
	/// An operation ended because the connection was closed locally.
	/// </summary>
	public class ConnectionCanceledException : OperationCanceledException
	{
		public ConnectionCanceledException(string message)
			: base(message)
		{
		}
	}

	internal enum HttpResultType
	{
		Success = 0,
		Redirect = 1,
		Error = 2,
	}

	/// <summary>
	/// The numbers are WebExceptionStatus's (050's HttpHelpers.ToWebException casts one to the other).
	/// </summary>
	internal enum HttpExceptionStatus
	{
		ProtocolError = 7,
		ConnectionClosed = 8,
	}

	internal class HttpException : Exception
	{
		public HttpException(string message, HttpExceptionStatus status)
			: base(message)
		{
			Status = status;
		}

		public HttpExceptionStatus Status { get; private set; }
	}

	/// <summary>
	/// One HTTP/1.1 connection of a WebSocket handshake: connects (secured for wss), sends the request and reads the
	/// response's head; the rest of the connection is the response's stream.
	/// </summary>
	internal class HttpConnection
	{
		private readonly string _host;
		private readonly int _port;
		private readonly bool _secure;
		private readonly ISocketFactory _socketFactory;
		private WebSocketClientChannel _logContext;
		private ISocket _socket;
		private Stream _stream;
		private byte[] _request;

		public HttpConnection(string host, int port, bool secure, ISocketFactory socketFactory)
		{
			_host = host;
			_port = port;
			_secure = secure;
			_socketFactory = socketFactory;
		}

		public bool KeepAlive { get; set; }

		/// <summary>
		/// The TLS parameters of a secure connection.
		/// </summary>
		public TlsParameters Security { get; set; }

		public bool AllowSystemCertificateChain { get; set; }

		public bool SslVersionCompatibility { get; set; }

		public bool SslEnableSilentClosure { get; set; }

		public void SetLogContext(WebSocketClientChannel connection)
		{
			_logContext = connection;
		}

		public void CreateRequest(string method, string path, WebHeaderCollection headers, byte[] body = null)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(method).Append(' ').Append(path).Append(" HTTP/1.1\r\n");
			sb.Append("Host: ").Append(_host);
			if (_port != (_secure ? 443 : 80))
				sb.Append(':').Append(_port);
			sb.Append("\r\n");
			foreach (string name in headers.AllKeys)
				sb.Append(name).Append(": ").Append(headers[name]).Append("\r\n");
			if (!KeepAlive && headers[WebSocket.HeaderConnection] == null)
				sb.Append("Connection: close\r\n");
			sb.Append("\r\n");
			_request = EncodingTools.ASCII.GetBytes(sb.ToString());
			if (body != null)
			{
				byte[] head = _request;
				_request = new byte[head.Length + body.Length];
				Buffer.BlockCopy(head, 0, _request, 0, head.Length);
				Buffer.BlockCopy(body, 0, _request, head.Length, body.Length);
			}
		}

		/// <summary>
		/// The connection's socket (TLS for a secure one) while it is open.
		/// </summary>
		internal ISocket Socket => _socket;

		public Task<HttpWebResponse> GetResponseAsync()
		{
			return Task.Run(new Func<HttpWebResponse>(GetResponse));
		}

		/// <summary>
		/// Sends the request and reads the response's head; a kept-alive connection (050's PipelinedWebRequest) is
		/// connected once and carries the next request too.
		/// </summary>
		internal HttpWebResponse GetResponse()
		{
			if (_socket == null)
			{
				ISocket socket = _socketFactory.CreateSocket();
				_socket = socket;
				socket.Connect(_host, _port);
				if (_secure)
				{
					TlsParameters parameters = (Security ?? new TlsParameters()).CloneParameters();
					TlsSocket tls = new TlsSocket(socket);
					tls.Settings = parameters;
					tls.RemoteHostname = parameters.CommonName ?? _host;
					tls.Negotiate();
					_socket = socket = tls;
				}
				_stream = new TransportStream(socket);
			}
			if (_logContext != null)
				_logContext.Log(LogLevel.Debug, "HTTP", "Sending request: " + EncodingTools.ASCII.GetString(_request).Split('\r')[0]);
			_stream.Write(_request, 0, _request.Length);

			// the head ends with an empty line; bytes read after it stay for the response's stream
			byte[] buffer = new byte[8192];
			int count = 0;
			int headEnd;
			while ((headEnd = IndexOfHeadEnd(buffer, count)) < 0)
			{
				if (count == buffer.Length)
					throw new HttpException("The response head is too long.", HttpExceptionStatus.ProtocolError);
				int n = _stream.Read(buffer, count, buffer.Length - count);
				if (n == 0)
					throw new HttpException("The connection was closed by the server.", HttpExceptionStatus.ConnectionClosed);
				count += n;
			}

			string[] lines = EncodingTools.ASCII.GetString(buffer, 0, headEnd).Split(new[] { "\r\n" }, StringSplitOptions.None);
			string[] status = lines[0].Split(new[] { ' ' }, 3);
			int code;
			if (status.Length < 2 || !status[0].StartsWith("HTTP/", StringComparison.Ordinal) || !int.TryParse(status[1], out code))
				throw new HttpException("Invalid response status line: " + lines[0], HttpExceptionStatus.ProtocolError);
			WebHeaderCollection headers = new WebHeaderCollection();
			for (int i = 1; i < lines.Length; i++)
			{
				int colon = lines[i].IndexOf(':');
				if (colon > 0)
					headers.Add(lines[i].Substring(0, colon).Trim(), lines[i].Substring(colon + 1).Trim());
			}
			if (_logContext != null)
				_logContext.Log(LogLevel.Debug, "HTTP", "Received response: " + lines[0]);

			int bodyStart = headEnd + 4;
			byte[] rest = new byte[count - bodyStart];
			Array.Copy(buffer, bodyStart, rest, 0, rest.Length);
			return new HttpWebResponse(this, (HttpStatusCode)code, status.Length > 2 ? status[2] : string.Empty, headers, new PrefixedStream(rest, _stream, this));
		}

		private static int IndexOfHeadEnd(byte[] buffer, int count)
		{
			for (int i = 0; i + 3 < count; i++)
			{
				if (buffer[i] == '\r' && buffer[i + 1] == '\n' && buffer[i + 2] == '\r' && buffer[i + 3] == '\n')
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Reads the rest of a response's body (as its Content-Length tells).
		/// </summary>
		public Task EndReadAsync(HttpWebResponse response)
		{
			return Task.Run(() =>
			{
				long length;
				if (!long.TryParse(response.Headers["Content-Length"], out length))
					return;
				Stream body = response.GetStream();
				byte[] buffer = new byte[4096];
				while (length > 0)
				{
					int n = body.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
					if (n == 0)
						break;
					length -= n;
				}
			});
		}

		public Task CloseAsync()
		{
			ISocket socket = _socket;
			_socket = null;
			if (socket != null)
				socket.Close();
			return Task.CompletedTask;
		}

		/// <summary>
		/// The bytes read past the response's head, then the connection; disposing it closes the connection.
		/// </summary>
		private class PrefixedStream : Stream
		{
			private readonly byte[] _prefix;
			private int _position;
			private readonly Stream _inner;
			private readonly HttpConnection _owner;

			public PrefixedStream(byte[] prefix, Stream inner, HttpConnection owner)
			{
				_prefix = prefix;
				_inner = inner;
				_owner = owner;
			}

			public override bool CanRead => true;

			public override bool CanSeek => false;

			public override bool CanWrite => true;

			public override long Length => throw new NotSupportedException();

			public override long Position
			{
				get => throw new NotSupportedException();
				set => throw new NotSupportedException();
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				if (_position < _prefix.Length)
				{
					int n = Math.Min(count, _prefix.Length - _position);
					Array.Copy(_prefix, _position, buffer, offset, n);
					_position += n;
					return n;
				}
				return _inner.Read(buffer, offset, count);
			}

			public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
			{
				return Task.Run(() => Read(buffer, offset, count), cancellationToken);
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				_inner.Write(buffer, offset, count);
			}

			public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
			{
				return Task.Run(() => Write(buffer, offset, count), cancellationToken);
			}

			public override void Flush()
			{
				_inner.Flush();
			}

			public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

			public override void SetLength(long value) => throw new NotSupportedException();

			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					_inner.Dispose();
					_owner.CloseAsync();
				}
				base.Dispose(disposing);
			}
		}
	}

	/// <summary>
	/// The response of a handshake's HTTP request: status, headers, and the connection's stream after the head (the
	/// response of 050's PipelinedWebRequest too: its stream is then the body).
	/// </summary>
	internal class HttpWebResponse : WebResponse
	{
		private readonly HttpConnection _connection;
		private readonly Stream _stream;

		public HttpWebResponse(HttpConnection connection, HttpStatusCode statusCode, string statusDescription, WebHeaderCollection headers, Stream stream)
		{
			_connection = connection;
			StatusCode = statusCode;
			StatusDescription = statusDescription;
			Headers = headers;
			_stream = stream;
		}

		public HttpStatusCode StatusCode { get; private set; }

		public string StatusDescription { get; private set; }

		public override WebHeaderCollection Headers { get; }

		/// <summary>
		/// Redirect for 301, 302, 303, 307 and 308, Error for a status of 400 and above.
		/// </summary>
		public HttpResultType ResultType
		{
			get
			{
				int code = (int)StatusCode;
				if (code == 301 || code == 302 || code == 303 || code == 307 || code == 308)
					return HttpResultType.Redirect;
				return code >= 400 ? HttpResultType.Error : HttpResultType.Success;
			}
		}

		public string ErrorMessage => (int)StatusCode + " " + StatusDescription;

		public Stream GetStream()
		{
			return _stream;
		}

		public override Stream GetResponseStream()
		{
			return _stream;
		}

		public override void Close()
		{
			_stream.Dispose();
		}

		public Task CloseAsync()
		{
			return _connection.CloseAsync();
		}
	}

	/// <summary>
	/// The sockets of a connection: the factory given, else plain TCP sockets.
	/// </summary>
	internal static class CustomSocketFactory
	{
		public static ISocketFactory WrapFactory(ISocketFactory factory, WebSocketClientChannel connection)
		{
			return factory ?? new TcpSocketFactory();
		}

		private class TcpSocketFactory : ISocketFactory
		{
			public ISocket CreateSocket()
			{
				return new TransportSocket();
			}
		}
	}

	internal static class InetTools
	{
		public static bool TryCreateUri(string uri, UriKind kind, out Uri result)
		{
			return Uri.TryCreate(uri, kind, out result);
		}

		public static bool TryCreateRelativeUri(Uri baseUri, string relative, out Uri result)
		{
			return Uri.TryCreate(baseUri, relative, out result);
		}

		/// <summary>
		/// The URI's port, or the default of its scheme (80 for ws, 443 for wss).
		/// </summary>
		public static int GetEffectivePort(this Uri uri)
		{
			if (!uri.IsDefaultPort)
				return uri.Port;
			return uri.Scheme == WebSocket.UriSchemeSecure ? 443 : 80;
		}
	}

	/// <summary>
	/// A WebSocket over the stream its handshake left: the connection gets the stream, the implementation runs on it.
	/// </summary>
	internal class WebSocketStream
	{
		public WebSocketStream(Stream stream, string protocol, WebSocketClientOptions options, WebSocketDeflateOptions deflate, Uri uri, WebSocketClientChannel connection)
		{
			connection.Attach(stream);
			Impl = new WebSocketImpl(connection, protocol, options, deflate, uri, connection.Logger);
		}

		public WebSocketImpl Impl { get; private set; }
	}

	internal enum CodecState
	{
		NeedInput = 0,
		HasOutput = 1,
		Finished = 2,
	}

	/// <summary>
	/// Raw deflate (RFC 1951) of the messages sent, each flush ending on a byte boundary (sync flush), on .NET's
	/// DeflateStream.
	/// </summary>
	internal class Deflater
	{
		private readonly HttpMessageLogger _logger;
		private MemoryStream _output = new MemoryStream();
		private DeflateStream _deflater;
		private byte[] _pending = new byte[0];
		private int _position;

		public Deflater(HttpMessageLogger logger)
		{
			_logger = logger;
		}

		public int WindowBits { get; set; } = 15;

		public int CompressionLevel { get; set; } = 6;

		public CodecState State => _position < _pending.Length ? CodecState.HasOutput : CodecState.NeedInput;

		public void SetInput(byte[] buffer, int offset, int count, FlushMode mode)
		{
			if (_deflater == null)
				_deflater = new DeflateStream(_output, new ZLibCompressionOptions { CompressionLevel = CompressionLevel }, true);
			_deflater.Write(buffer, offset, count);
			if ((mode & FlushMode.Partial) != 0)
				_deflater.Flush();
			_pending = _output.ToArray();
			_position = 0;
			_output.SetLength(0);
			if (_logger != null)
				_logger.Write(LogLevel.Debug, "Deflate", string.Format("Compressed {0} bytes into {1}.", count, _pending.Length));
		}

		public int ReadOutput(byte[] buffer, int offset, int count)
		{
			int n = Math.Min(count, _pending.Length - _position);
			Array.Copy(_pending, _position, buffer, offset, n);
			_position += n;
			return n;
		}

		/// <summary>
		/// Drops the history: the next message is compressed on its own.
		/// </summary>
		public void Reset()
		{
			_deflater = null;
			_output = new MemoryStream();
		}
	}

	/// <summary>
	/// Raw inflate (RFC 1951) of the messages received, input given as it arrives, on .NET's DeflateStream.
	/// </summary>
	internal class Inflater
	{
		private readonly HttpMessageLogger _logger;
		private readonly InputStream _input = new InputStream();
		private readonly DeflateStream _inflater;
		private readonly byte[] _output = new byte[32768];
		private int _position;
		private int _count;

		public Inflater(HttpMessageLogger logger)
		{
			_logger = logger;
			_inflater = new DeflateStream(_input, CompressionMode.Decompress, true);
		}

		public CodecState State => _count > 0 ? CodecState.HasOutput : CodecState.NeedInput;

		public void SetInput(byte[] buffer, int offset, int count, FlushMode mode)
		{
			_input.Add(buffer, offset, count);
			Fill();
		}

		public int ReadOutput(byte[] buffer, int offset, int count)
		{
			int n = Math.Min(count, _count);
			Array.Copy(_output, _position, buffer, offset, n);
			_position += n;
			_count -= n;
			if (_count == 0)
				Fill();
			return n;
		}

		public int GetRemainingInput()
		{
			return _input.Remaining;
		}

		private void Fill()
		{
			_position = 0;
			_count = _inflater.Read(_output, 0, _output.Length);
			if (_logger != null && _count > 0)
				_logger.Write(LogLevel.Debug, "Deflate", string.Format("Inflated {0} bytes.", _count));
		}

		/// <summary>
		/// The compressed input given so far and not yet read by the inflater; reading past it gives 0.
		/// </summary>
		private class InputStream : Stream
		{
			private byte[] _data = new byte[0];
			private int _position;

			public int Remaining => _data.Length - _position;

			public void Add(byte[] buffer, int offset, int count)
			{
				byte[] data = new byte[Remaining + count];
				Array.Copy(_data, _position, data, 0, Remaining);
				Array.Copy(buffer, offset, data, Remaining, count);
				_data = data;
				_position = 0;
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				int n = Math.Min(count, Remaining);
				Array.Copy(_data, _position, buffer, offset, n);
				_position += n;
				return n;
			}

			public override bool CanRead => true;

			public override bool CanSeek => false;

			public override bool CanWrite => false;

			public override long Length => throw new NotSupportedException();

			public override long Position
			{
				get => throw new NotSupportedException();
				set => throw new NotSupportedException();
			}

			public override void Flush()
			{
			}

			public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

			public override void SetLength(long value) => throw new NotSupportedException();

			public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
		}
	}

	internal static class LogHelper
	{
		public static bool IsEnabled(HttpMessageLogger logger, LogLevel level)
		{
			return logger != null && level >= logger.Level;
		}

		public static void LogData(HttpMessageLogger logger, LogLevel level, string area, string message, ArraySlice<byte> data)
		{
			if (logger != null)
				HttpMessageLoggerExtensions.WriteMarshaled(logger, level, area, message, data);
		}

		public static void WriteException(HttpMessageLogger logger, LogLevel level, string area, string message, Exception e)
		{
			if (logger != null)
				logger.Write(level, area, message + e);
		}
	}

	internal static class ArrayHelpers
	{
		public static byte[] Clone(byte[] data)
		{
			return (byte[])data.Clone();
		}

		public static bool AreEqual(byte[] a, int aOffset, byte[] b, int bOffset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				if (a[aOffset + i] != b[bOffset + i])
					return false;
			}
			return true;
		}
	}

	internal static class SliceHelpers
	{
		public static ArraySlice<byte> Create(byte[] array, int offset, int count)
		{
			return new ArraySlice<byte>(array, offset, count);
		}

		public static ArraySlice<byte> Skip(byte[] array, int count)
		{
			return new ArraySlice<byte>(array, count, array.Length - count);
		}
	}

	internal static class StackTraceHelper
	{
		/// <summary>
		/// Nothing to do here: the caller throws the exception again with its message and status; .NET gives the
		/// rethrown exception the new stack trace.
		/// </summary>
		public static void Preserve(Exception e)
		{
		}
	}
}
