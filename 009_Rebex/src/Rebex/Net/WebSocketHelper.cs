/*
 * Opens a client WebSocket by running the HTTP upgrade handshake, and provides small stateless
 * helpers for close codes, message flags, URI checks and close-frame payloads. ConnectAsync
 * creates a random key and sends an upgrade GET, following redirects up to a fixed cap with a new
 * socket for each hop. It then checks the final reply through CheckHandshakeResponse, settles the
 * subprotocol and deflate options, and hands the socket's underlying connection to a new
 * WebSocketInternal. Every earlier hop's socket is closed and disposed before the next hop starts;
 * only the socket that got the final reply is kept.
 */
using System;
using System.Net;

using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Text;
using System.Text;
using Rebex.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Rebex.Net
{
	internal class WebSocketHelper
	{
		/// <summary>
		/// Version of the WebSocket protocol used by this implementation.
		/// </summary>
		public const string WebSocketVersion = "13";

		public const string UriScheme = "ws";
		public const string UriSchemeSecure = "wss";

		public const string HeaderConnection = "Connection";
		public const string HeaderConnectionUpgrade = "Upgrade";
		public const string HeaderUpgrade = "Upgrade";
		public const string HeaderUpgradeWebSocket = "WebSocket";
		public const string HeaderExtension = "permessage-deflate";

		public const string HeaderWebSocketKey = "Sec-WebSocket-Key";
		public const string HeaderWebSocketVersion = "Sec-WebSocket-Version";
		public const string HeaderWebSocketAccept = "Sec-WebSocket-Accept";
		public const string HeaderWebSocketProtocol = "Sec-WebSocket-Protocol";
		public const string HeaderWebSocketExtensions = "Sec-WebSocket-Extensions";

		/// <summary>
		/// Fixed GUID defined by RFC 6455; it is appended to the client key before SHA-1 hashing to
		/// produce the expected Sec-WebSocket-Accept value.
		/// </summary>
		public const string HeaderWebSocketGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

		/// <summary>
		/// Size of the buffer used by a WebSocket to process incoming data.
		/// </summary>
		public const int ReceiveBufferSize = 32768;

		/// <summary>
		/// Size of the buffer used by a WebSocket to send outgoing data.
		/// </summary>
		public const int SendBufferSize = 32768;

		public static async Task<WebSocketInternal> ConnectAsync(Uri uri, Logger logWriter,
			ISocketFactory socketFactory, WebSocketClientSettings settings,
			WebSocketClientOptions options, Action<HttpClientResponse>? collectResponse,
			TlsParameters tlsParameters, CancellationToken cancellationToken)
		{
			// A GUID yields 16 bytes, so the Base64 key is always 24 characters long, which is the
			// nonce size the handshake requires.
			string key = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
			// Expected accept value, Base64(SHA-1(key + GUID)). It is computed once because the
			// same key is sent on every redirect hop.
			string handshakeResponse = Convert.ToBase64String(HashingAlgorithm.ComputeHash(
				HashingAlgorithmId.Sha1, EncodingTools.ASCII.GetBytes(key + HeaderWebSocketGuid)));

			socketFactory = OperationChecker.AdaptSocketFactory(socketFactory, logWriter);

			const int maximumRedirectionCount = 50;
			HttpClientSocket? socket = null;
			HttpClientResponse? response = null;

			Uri redirectUri = uri;
			int redirectionCount = 0;

			// The caller's TLS parameters are cloned so that setting CommonName on a redirect
			// never changes the caller's object.
			TlsParameters tls = tlsParameters.Clone();
			string? extension = null;

			// Each pass sends one request. The loop ends on a non-3xx reply, on a 3xx reply
			// without Location, or after the hop cap.
			while (redirectionCount < maximumRedirectionCount)
			{
				HttpUserHeaderCollection headers = options.GetRequiredHeaders();
				// The caller's extension offer is read before the upgrade headers are set, and is
				// kept for deflate negotiation after the loop.
				extension = headers[HeaderWebSocketExtensions];

				headers[HeaderConnection] = HeaderConnectionUpgrade;
				headers[HeaderUpgrade] = HeaderUpgradeWebSocket;
				headers[HeaderWebSocketKey] = key;
				headers[HeaderWebSocketVersion] = WebSocketVersion;

				// Uri lowercases its scheme, so TLS is used exactly when the current target scheme
				// is "wss".
				socket = new HttpClientSocket(redirectUri.Host, redirectUri.Port, redirectUri.Scheme == UriSchemeSecure, socketFactory);
				socket.SetLogWriter(logWriter);

				socket.security = SecurityState.Unsecure;

				socket.tlsParameters = tls;
				socket.timeout = settings.SocketTimeout;

				socket.receiveTimeout = settings.ReceiveTimeout;
				socket.receiveBufferSize = settings.ReceiveBufferSize;

				socket.sslEnableSilentClosure = settings.SslEnableSilentClosure;

				options.BeforeWriteRequest(socket);

				socket.WriteRequest("GET", redirectUri.PathAndQuery, headers);

				var requestCompletion = new TaskCompletionSource<HttpClientResponse?>();

				// Cancellation completes this source with null, which lets WhenAny return without
				// waiting for the blocking read. The null is then turned into
				// OperationCanceledException below.
				var cancellationTokenRegistration = cancellationToken.Register(() =>
					requestCompletion.SetResult(null)
				);

				try
				{
					// ReadResponse blocks, so it runs on the thread pool. Awaiting the winning
					// task rethrows any read failure into the catch blocks.
					Task<HttpClientResponse?> completedTask = await Task.WhenAny(Task.Run<HttpClientResponse?>(() => socket.ReadResponse()), requestCompletion.Task).ConfigureAwait(false);
					response = await completedTask.ConfigureAwait(false);
				}
				catch (HttpException ex)
				{
					socket.Dispose();
					// HTTP-level failures are mapped by kind: a timeout becomes Timeout and
					// anything else becomes NetworkError.
					throw new WebSocketException(
						ex.Status == HttpExceptionStatus.Timeout
						? WebSocketError.Timeout
						: WebSocketError.NetworkError,
						ex.Message, ex);
				}
				catch (Exception ex)
				{
					socket.Dispose();
					throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket.", ex);
				}
				finally
				{
					// The registration is released on every hop, so later cancellation no longer
					// fires this hop's callback.
					cancellationTokenRegistration.Dispose();
				}

				if (response is null)
				{
					socket.Dispose();
					throw new OperationCanceledException("WebSocket connect operation has been canceled.", cancellationToken);
				}

				if (options.CollectHttpResponseDetails)
				{
					// The callback receives every response, including intermediate redirect
					// responses.
					collectResponse?.Invoke(response);
				}

				if (response.StatusClass != HttpStatusClass.Redirection)
					break;

				string? location = response.Headers["Location"];

				// A 3xx reply without Location leaves the loop. The handshake check then rejects
				// it; for example, a 302 reply gives "returned status code '302' instead of
				// '101'".
				if (String.IsNullOrEmpty(location))
					break;

				location = location.Trim();

				Uri? redirectedUri;
				bool parsed;
				if (location.IndexOf("://") >= 0)
				{
					// uri contains scheme
					string scheme = location.Substring(0, location.IndexOf("://"));
					string newSchema = "";
					switch(scheme)
					{
						case UriScheme:
						case "http":
							newSchema = UriScheme;
							break;
						case UriSchemeSecure:
						case "https":
							newSchema = UriSchemeSecure;
							break;
						default:
							throw new WebSocketException(WebSocketError.UnsupportedProtocol, "Redirect location leads to a non web socket protocol.");
					}						
					location = newSchema + location.Substring(location.IndexOf("://"));
					parsed = Uri.TryCreate(location, UriKind.Absolute, out redirectedUri);
				}
				else
				{
					// relative location
					parsed = Uri.TryCreate(redirectUri, location, out redirectedUri);
				}

				if (!parsed || redirectedUri is null)
				{
					socket.Close(response);
					response.Dispose();

					throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket. Redirect location cannot be parsed.");
				}

				redirectUri = redirectedUri;

				// A fresh clone gets the new host as CommonName, leaving the object handed to the
				// previous socket unchanged.
				tls = tls.Clone();
				tls.CommonName = redirectedUri.Host;

				socket.Close(response);
				socket.Dispose();

				redirectionCount++;
			}

			// This is reached only after 50 redirect hops. That last socket was already closed in
			// the loop, so only the response remains to dispose.
			if (redirectionCount == maximumRedirectionCount)
			{
				response.Dispose();

				throw new WebSocketException(WebSocketError.Faulted, $"An error occurred while opening the WebSocket. Final redirect location cannot be obtained in {maximumRedirectionCount} hops.");
			}

			try
			{
				// On any handshake failure, the socket and response are released and the original
				// exception is rethrown unchanged.
				CheckHandshakeResponse(response, handshakeResponse);
			}
			catch
			{
				socket.Close(response);
				socket.Dispose();
				response.Dispose();
				throw;
			}

			// The header may be absent, in which case null is passed on.
			string? subprotocol = response.Headers[HeaderWebSocketProtocol];
			options.CheckServerProtocol(subprotocol);

			WebSocketDeflateOptions? agreedDeflateOptions = null;
			string? serverExtension = response.Headers[HeaderWebSocketExtensions];

			// Compression is agreed only when the caller offered an extension, the server answered
			// with one, and both strings parse.
			if (extension != null && serverExtension != null)
			{
				var userOffer = WebSocketDeflateOptions.Parse(extension);
				var serverOffer = WebSocketDeflateOptions.Parse(serverExtension);

				if (userOffer != null && serverOffer != null)
				{
					// Both sides send their preferences in the first handshake.
					// The client might receive a subset of options that it offered.
					// The subset must be accepted by the client, otherwise the
					// compression cannot be enabled. The client then uses the
					// server preferences to compress the outgoing messages.
					// The outgoing direction is the only important.

					agreedDeflateOptions = serverOffer;
				}
			}

			// The underlying connection is handed over to WebSocketInternal, which is why the
			// socket is not disposed on this path.
			ConnectionInternal httpConnection = socket.DangerousGetConnection();

			logWriter.WriteLine(LogLevel.Info, HeaderUpgradeWebSocket, "Upgraded to WebSocket protocol.");

			return new WebSocketInternal(httpConnection, subprotocol, options, agreedDeflateOptions, redirectUri, logWriter);
		}

		private static void CheckHandshakeResponse(HttpClientResponse response, string handshakeResponse)
		{
			// Checks run in this order: any 4xx reply fails with its status description, a 101
			// reply must carry valid headers, and every other code fails.
			if (response.StatusClass == HttpStatusClass.ClientError)
			{
				throw new WebSocketException(WebSocketError.Faulted, "Unable to open WebSocket ('" + response.StatusDescription + "').");
			}

			if (response.StatusCode == HttpStatusCode.SwitchingProtocols)
			{
				// Connection and Upgrade values are compared case-insensitively. The accept value
				// is compared ordinally, because Base64 is case-sensitive.
				if (!String.Equals(response.Headers[HeaderConnection], HeaderUpgrade, StringComparison.OrdinalIgnoreCase)
					|| !String.Equals(response.Headers[HeaderUpgrade], HeaderUpgradeWebSocket, StringComparison.OrdinalIgnoreCase)
					|| !String.Equals(response.Headers[HeaderWebSocketAccept], handshakeResponse))
				{
					throw new WebSocketException(WebSocketError.HeaderError, "The server did not accept the upgrade request.");
				}
			}
			else if (response.StatusCode == HttpStatusCode.OK)
			{
				// A 200 reply means the URI served a plain HTTP resource instead of upgrading.
				throw new WebSocketException(WebSocketError.HeaderError, "The server does not support the Websocket protocol at the specified URI.");
			}
			else
			{
				throw new WebSocketException(WebSocketError.HeaderError, $"The server returned status code '{(int)response.StatusCode}' instead of '{(int)HttpStatusCode.SwitchingProtocols}'.");
			}
		}

		/// <summary>
		/// Accepts the listed named codes and any value from 3000 to 4999, and throws for
		/// everything else. For example, 3500 passes through the range check, while 2000 throws
		/// unless it matches a named code.
		/// </summary>
		public static void CheckCloseStatus(int closeStatus)
		{
			switch ((WebSocketCloseStatus)closeStatus)
			{
				case WebSocketCloseStatus.NormalClosure:
				case WebSocketCloseStatus.EndpointUnavailable:
				case WebSocketCloseStatus.ProtocolError:
				case WebSocketCloseStatus.InvalidMessageType:
				case WebSocketCloseStatus.Empty:
				case WebSocketCloseStatus.InvalidPayloadData:
				case WebSocketCloseStatus.PolicyViolation:
				case WebSocketCloseStatus.MessageTooBig:
				case WebSocketCloseStatus.MandatoryExtension:
				{
					return;
				}
				default:
				{
					if (closeStatus >= 3000 && closeStatus < 5000)
						return;

					throw ArgumentTools.InvalidArgument(nameof(closeStatus), closeStatus, "The specified close status is not allowed.");
				}
			}
		}

		/// <summary>
		/// Differs from CheckCloseStatus in two ways: Empty is excluded and TemporaryError is
		/// included. It also returns false instead of throwing.
		/// </summary>
		public static bool IsNetworkCloseStatus(int closeStatus)
		{
			switch ((WebSocketCloseStatus)closeStatus)
			{
				case WebSocketCloseStatus.NormalClosure:
				case WebSocketCloseStatus.EndpointUnavailable:
				case WebSocketCloseStatus.ProtocolError:
				case WebSocketCloseStatus.InvalidMessageType:

				case WebSocketCloseStatus.InvalidPayloadData:
				case WebSocketCloseStatus.PolicyViolation:
				case WebSocketCloseStatus.MessageTooBig:
				case WebSocketCloseStatus.MandatoryExtension:
				case WebSocketCloseStatus.TemporaryError:
				{
					return true;
				}
			}

			// 3000-3999
			// Might be used by libraries, frameworks and applications.
			// (Registered, reserved, should not be used)

			// 4000-4999
			// Reserved for private applications.

			// As for others, the specification is not clear whether the extended statuses
			// can be used (without any framework that registered them) or not.

			return closeStatus >= 3000 && closeStatus < 5000;
		}

		public static bool IsEndOfMessage(WebSocketMessageFlags flags)
		{
			return ((flags & WebSocketMessageFlags.EndOfMessage) == WebSocketMessageFlags.EndOfMessage);
		}

		public static WebSocketMessageFlags GetUserFromMessageFlags(WebSocketMessageFlags flags)
		{
			// Only the DisableCompression bit survives; EndOfMessage and any other bits are
			// cleared.
			return flags & WebSocketMessageFlags.DisableCompression;
		}

		public static bool IsCompressionEnabled(WebSocketMessageFlags flags)
		{
			// Compression counts as enabled unless DisableCompression is set, so None yields true.
			return ((flags & WebSocketMessageFlags.DisableCompression) == 0);
		}

		public static WebSocketMessageFlags GetMessageFlags(bool endOfMessage)
		{
			return endOfMessage
				? WebSocketMessageFlags.EndOfMessage
				: WebSocketMessageFlags.None;
		}

		public static Uri PrepareWebsocketUri(String uri)
		{
			if (uri is null)
				throw new ArgumentNullException(nameof(uri));

			if (!uri.StartsWith(UriSchemeSecure + "://", StringComparison.OrdinalIgnoreCase) &&
				!uri.StartsWith(UriScheme + "://", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException($"WebSocket URI must start with '{UriScheme}://' or '{UriSchemeSecure}://' scheme.", nameof(uri));

			if (!Uri.TryCreate(uri, UriKind.Absolute, out var webSocketUri))
				throw new ArgumentException($"Invalid URI.", nameof(uri));

			return webSocketUri;
		}

		public static Buffer<byte> GetCloseRequest(ushort closeStatus, string? description)
		{
			var header = new OperationHeader();

			// With 1005, the payload stays empty and any description is ignored.
			if (closeStatus != 1005) // Ignored => No close status code in the close message
			{
				header.SetCloseStatusCode(closeStatus);

				if (!String.IsNullOrEmpty(description))
				{
					byte[] data = EncodingTools.UTF8.GetBytes(description);

					// The limit counts UTF-8 bytes, not characters. Together with the two-byte
					// status code, 123 bytes reaches the 125-byte control-frame payload limit of
					// RFC 6455. For example, 62 two-byte characters make 124 bytes and are
					// rejected.
					if (data.Length > 123)
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, $"Description is too long.");

					header.Append(data);
				}
			}

			return new Buffer<byte>(header.ToArray(), 0, header.Length);
		}
	}
}
