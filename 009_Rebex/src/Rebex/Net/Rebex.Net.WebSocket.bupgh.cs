/*
 * Opens a client WebSocket by sending an HTTP GET upgrade request, following up to 50 redirects,
 * checking the server's reply, and agreeing on a subprotocol and deflate settings before wrapping
 * the HTTP connection in a WebSocket. The other static methods check close status codes, read and
 * strip message flags, parse ws/wss URIs and build close-frame payloads. Only CoreConnectAsync
 * keeps state across steps: the current URI, a cloned TLS parameter set, the HttpClient and the
 * last response. The remaining methods are pure functions of their arguments.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Helper methods for opening and maintaining WebSocket connections.
	/// </summary>
	internal class StaticHelper
	{
		/// <summary>
		/// This value is sent in the Sec-WebSocket-Version request header.
		/// </summary>
		public const string WebSocketProtocol = "13";
		public const string TransferScheme1 = "ws";
		public const string TransferScheme2 = "wss";

		public const string ConnectionHeader = "Connection";
		public const string UpgradeConnection = "Upgrade";
		public const string UpgradeHeader = "Upgrade";
		public const string WebSocketHeader = "WebSocket";
		public const string ExtensionsDeflate = "permessage-deflate";
		public const string RequestHeader = "Sec-WebSocket-Key";
		public const string ProtocolVersionHeader = "Sec-WebSocket-Version";
		public const string AcceptKeyHeader = "Sec-WebSocket-Accept";
		public const string SubprotocolHeader = "Sec-WebSocket-Protocol";
		public const string ExtensionsHeader = "Sec-WebSocket-Extensions";
		/// <summary>
		/// The server appends this GUID to the client's key, hashes the result with SHA-1 and
		/// returns it in Base64. That lets the client confirm the server really handled the
		/// upgrade.
		/// </summary>
		public const string MagicWebClientId = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

		public const int DefaultReceiveBufferSize = 32768;
		public const int DefaultSendBufferSize = 32768;

		#region StaticHelper - public methods

		/// <summary>
		/// Each hop of the redirect loop builds a fresh HttpClient. The returned WebSocket takes
		/// over the final client's connection adapter. Transport failures surface as
		/// WebSocketException, and cancellation surfaces as OperationCanceledException.
		/// </summary>
		public static async Task<WebSocket> CoreConnectAsync(
			Uri requestUri,
			LogWriter log,
			ISocketFactory socketFactory,
			WebSocketClientSettings settings,
			WebSocketClientOptions options,
			Action<HttpWebResponse> responseReceived,
			TlsParameters tlsParameters,
			CancellationToken cancellationToken)
		{
			// Create a HTTP request with upgrade handshake to WebSocket,
			string randomKey = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
			// The expected accept key is computed once. The same random key is sent on every
			// redirect hop, so this value stays valid for whichever server finally answers.
			string acceptKey = Convert.ToBase64String(
				HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1,
				EncodingTools.ASCII.GetBytes(randomKey + MagicWebClientId)));

			socketFactory = NotifyingSocketFactory.Create(socketFactory, log);

			HttpClient client = null;
			HttpWebResponse httpResponse = null;

			const int maximumRedirectCount = 50;
			Uri uri = requestUri;
			int redirectCount = 0;

			// Cloning means the CommonName changes made on redirect never touch the caller's
			// TlsParameters.
			tlsParameters = tlsParameters.Clone();

			// Holds the extensions header the client sent on the last hop. It is compared with the
			// server's reply after the loop.
			string extensions = null;
			while (redirectCount < maximumRedirectCount)
			{
				// Headers are fetched fresh on each hop. The handshake headers below overwrite any
				// caller-supplied headers with the same names.
				HeaderCollection headers = options.GetHttpRequestHeaders();

				extensions = headers[ExtensionsHeader];

				// Make HTTP request.
				headers[ConnectionHeader] = UpgradeConnection;
				headers["Upgrade"] = WebSocketHeader;
				headers[RequestHeader] = randomKey;
				headers[ProtocolVersionHeader] = WebSocketProtocol;

				client = new HttpClient(uri.Host, PathTools.GetPortPostfix(uri), (uri.Scheme == TransferScheme2), socketFactory);
				client.SetTarget(log);

				client.CheckCertificateRevocation = true;
				client.TlsParameters = tlsParameters;
				client.ClientCertificates = settings.GetEffectiveClientCertificates();
				client.DisableSslResumeClientSessions = settings.DisableSslResumeClientSessions;
				client.SslEnableSilentClosure = settings.SslEnableSilentClosure;
				options.PrepareHttpClient(client);

				client.BeginRequest("GET", uri.PathAndQuery, headers);

				TaskCompletionSource<HttpWebResponse> responseTask = new TaskCompletionSource<HttpWebResponse>();
				// Cancellation completes this source with null instead of cancelling it, so the
				// null check below tells cancellation apart from a real response.
				void SetCancellationResult()
					=> responseTask.SetResult(null);

				using (cancellationToken.Register(SetCancellationResult))
				{
					// WhenAny yields whichever task finishes first. Awaiting it on the next line
					// rethrows any failure of the HTTP response task.
					Task<HttpWebResponse> completedTask = await TaskTools.WhenAny(client.GetResponseAsync(), responseTask.Task).ConfigureAwait(false);
					try
					{
						httpResponse = await completedTask.ConfigureAwait(false);
					}
					catch (HttpException ex)
					{
						// A connection timeout maps to OperationTimeout. Every other HTTP failure
						// maps to ConnectionError.
						throw new WebSocketException(
							ex.Status == HttpStatus.ConnectionTimedOut ? WebSocketError.OperationTimeout : WebSocketError.ConnectionError,
							ex.Message,
							ex);
					}
					catch (Exception ex)
					{
						throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket.", ex);
					}

					// A null response can only come from the cancellation callback.
					if (httpResponse == null)
					{
						// the operation has been canceled
						await client.DisposeAsync().ConfigureAwait(false);

						throw new OperationCanceledException("WebSocket connect operation has been canceled.", cancellationToken);
					}
				}

				// client may log the server response
				if (options.CollectHttpResponseDetails && responseReceived != null)
					responseReceived(httpResponse);

				// For a 3xx status with no or empty Location, the loop breaks. Verification then
				// rejects the response because its status is not 101.
				if (httpResponse.StatusClass == HttpStatusClass.Redirection)
				{
					// redirection

					string redirectRelativeLocation = httpResponse.PlainHeaders["Location"];
					if (!string.IsNullOrEmpty(redirectRelativeLocation))
					{
						redirectRelativeLocation = redirectRelativeLocation.Trim();

						int endOfSchemeIndex = redirectRelativeLocation.IndexOf("://", StringComparison.Ordinal);

						Uri redirectUri = null;
						bool parsed;
						if (endOfSchemeIndex >= 0)
						{
							// non-relative redirection
							string scheme = redirectRelativeLocation.Substring(0, endOfSchemeIndex);
							string websocketScheme = "";

							switch (scheme)
							{
								case TransferScheme1:
								case "http":
									// supported: ws://, http://
									websocketScheme = TransferScheme1;
									break;

								case TransferScheme2:
								case "https":
									// supported: wss://, https://
									websocketScheme = TransferScheme2;
									break;

								default:
									// not supported
									throw new WebSocketException(WebSocketError.UnsupportedProtocol, "Redirect location leads to a non web socket protocol.");
							}

							// append the rest
							redirectRelativeLocation = websocketScheme + redirectRelativeLocation.Substring(endOfSchemeIndex);
							parsed = PathTools.TryParseUri(redirectRelativeLocation, UriKind.Absolute, out redirectUri);
						}
						else
						{
							// relative redirection
							parsed = PathTools.TryCombineUri(uri, redirectRelativeLocation, ref redirectUri);
						}

						// The response is released and closed before the exception is thrown.
						if (!parsed)
						{
							await client.ReleaseResponseAsync(httpResponse).ConfigureAwait(false);
							await httpResponse.CloseAsync().ConfigureAwait(false);

							throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket. Redirect location cannot be parsed.");
						}

						// redirect
						uri = redirectUri;
						// configure new peer certificate verification parameters
						tlsParameters = tlsParameters.Clone();
						tlsParameters.CommonName = redirectUri.Host;

						await client.ReleaseResponseAsync(httpResponse).ConfigureAwait(false);
						await client.DisposeAsync().ConfigureAwait(false);

						// Only successful redirects are counted. Every other path either breaks or
						// throws.
						redirectCount++;
						// continue the redirection
						continue;
					}
				}

				// Any response that is not a redirect, or a redirect without a usable Location,
				// leaves the loop with a count below 50.
				break;
			}

			// The count can equal 50 only when the while condition ended the loop after 50
			// consecutive redirects.
			if (redirectCount == maximumRedirectCount)
			{
				await httpResponse.CloseAsync().ConfigureAwait(false);

				throw new WebSocketException(WebSocketError.Faulted, string.Format("An error occurred while opening the WebSocket. Final redirect location cannot be obtained in {0} hops.", maximumRedirectCount));
			}

			// The status and accept key are checked before the subprotocol, so a non-WebSocket
			// reply fails with a header error first.
			VerifyHttpWebResponseForWebSocket(httpResponse, acceptKey);
			string selectedSubprotocol = httpResponse.PlainHeaders[SubprotocolHeader];
			options.ValidateSubprotocol(selectedSubprotocol);

			WebSocketDeflateOptions negotiatedExtension = null;
			string extensionHeaderResponse = httpResponse.PlainHeaders[ExtensionsHeader];
			// Deflate is used only when the client offered the header and the server answered it.
			// If either Create call yields null, no compression is agreed, and when both succeed
			// the server's parameters are the ones used.
			if (extensions != null && extensionHeaderResponse != null)
			{
				WebSocketDeflateOptions clientDeflateOptions = WebSocketDeflateOptions.Create(extensions);
				WebSocketDeflateOptions serverDeflateOptions = WebSocketDeflateOptions.Create(extensionHeaderResponse);
				if (clientDeflateOptions != null && serverDeflateOptions != null)
				{
					negotiatedExtension = serverDeflateOptions;
				}
			}

			// The WebSocket reuses the connection held by the last client, so that client is not
			// disposed here.
			IConnectionAdapter connection = client.GetConnectionAdapter();
			log.Write(LogLevel.Info, WebSocketHeader, "Upgraded to WebSocket protocol.");
			return new WebSocket(connection, selectedSubprotocol, options, negotiatedExtension, uri, log);
		}

		#endregion

		#region StaticHelper - private methods

		//---------------------------------------------------------------------

		private static void VerifyHttpWebResponseForWebSocket(
			HttpWebResponse httpResponse,
			string expectedAcceptKey)
		{
			// 4xx responses are checked first so the server's status description appears in the
			// error.
			if (httpResponse.StatusClass == HttpStatusClass.ClientError)
			{
				throw new WebSocketException(WebSocketError.Faulted, "Unable to open WebSocket ('" + httpResponse.StatusDescription + "').");
			}

			// A 200 reply gets its own message. Any other non-101 status, such as a 302 without
			// Location, reports its number, for example "'302' instead of '101'".
			if (httpResponse.StatusCode != HttpStatusCode.SwitchingProtocols)
			{
				if (httpResponse.StatusCode == HttpStatusCode.OK)
				{
					throw new WebSocketException(WebSocketError.HeaderError, "The server does not support the Websocket protocol at the specified URI.");
				}

				throw new WebSocketException(WebSocketError.HeaderError, "The server returned status code '" + ((int)httpResponse.StatusCode).ToString() + "' instead of '101'.");
			}

			// Connection and Upgrade are compared case-insensitively. The accept key must match
			// exactly, because Base64 is case-sensitive.
			if (!string.Equals(httpResponse.PlainHeaders[ConnectionHeader], UpgradeConnection, StringComparison.OrdinalIgnoreCase)
				|| !string.Equals(httpResponse.PlainHeaders[UpgradeHeader], WebSocketHeader, StringComparison.OrdinalIgnoreCase)
				|| !string.Equals(httpResponse.PlainHeaders[AcceptKeyHeader], expectedAcceptKey))
			{
				throw new WebSocketException(WebSocketError.HeaderError, "The server did not accept the upgrade request.");
			}
		}

		//---------------------------------------------------------------------

		public static void VerifyCloseStatus(int closeStatus)
		{
			// The named statuses are accepted, and any other value is accepted only in the
			// 3000–4999 range. EndpointUnavailable and InternalServerError are rejected here even
			// though IsCloseStatusReserved lists them. For example, 4000 passes and 2000 throws.
			var closeStatusEnum = (WebSocketCloseStatus)closeStatus;
			switch (closeStatusEnum)
			{
				case WebSocketCloseStatus.NormalClosure:
				case WebSocketCloseStatus.ProtocolError:
				case WebSocketCloseStatus.InvalidMessageType:
				case WebSocketCloseStatus.Empty:
				case WebSocketCloseStatus.InvalidPayloadData:
				case WebSocketCloseStatus.PolicyViolation:
				case WebSocketCloseStatus.MessageTooBig:
				case WebSocketCloseStatus.MandatoryExtension:
					return;

				default:
					if ((closeStatus >= 3000) && (closeStatus < 5000))
					{
						return;
					}
					throw new ArgumentOutOfRangeException("closeStatus", closeStatus, "The specified close status is not allowed.");
			}
		}

		//---------------------------------------------------------------------

		public static bool IsCloseStatusReserved(int closeStatus)
		{
			// Returns true for the listed codes and for 3000–4999. For example, 1011 gives true,
			// 2999 gives false, and Empty falls to the range test.
			var closeStatusEnum = (WebSocketCloseStatus)closeStatus;
			switch (closeStatusEnum)
			{
				case WebSocketCloseStatus.NormalClosure: // 1000
				case WebSocketCloseStatus.EndpointUnavailable: // 1001
				case WebSocketCloseStatus.ProtocolError: // 1002
				case WebSocketCloseStatus.InvalidMessageType: // 1003
				case WebSocketCloseStatus.InvalidPayloadData: // 1007
				case WebSocketCloseStatus.PolicyViolation: // 1008
				case WebSocketCloseStatus.MessageTooBig: // 1009
				case WebSocketCloseStatus.MandatoryExtension: // 1010
				case WebSocketCloseStatus.InternalServerError: // 1011
					return true;
				default:
					return (closeStatus >= 3000) && (closeStatus < 5000);
			}
		}

		//---------------------------------------------------------------------

		public static bool IsEndOfMessage(WebSocketMessageFlags messageFlags)
		{
			// Only the EndOfMessage bit is tested, and other bits do not affect the result.
			return (messageFlags & WebSocketMessageFlags.EndOfMessage) == WebSocketMessageFlags.EndOfMessage;
		}

		//---------------------------------------------------------------------

		public static WebSocketMessageFlags RemoveUserMessageFlags(WebSocketMessageFlags messageFlags)
		{
			// Keeps only the DisableCompression bit, clearing EndOfMessage and every other flag.
			return messageFlags & WebSocketMessageFlags.DisableCompression;
		}

		public static bool IsCompressionEnabled(WebSocketMessageFlags messageFlags)
		{
			// Compression stays on unless the DisableCompression bit is set.
			return (messageFlags & WebSocketMessageFlags.DisableCompression) == 0;
		}
		//---------------------------------------------------------------------

		public static WebSocketMessageFlags GetMessageFlags(bool endOfMessage)
		{
			if (endOfMessage)
			{
				return WebSocketMessageFlags.EndOfMessage;
			}
			else
			{
				return WebSocketMessageFlags.None;
			}
		}

		//---------------------------------------------------------------------

		public static Uri FromStringToWebSocketUri(string uri)
		{
			if (uri == null)
				throw new ArgumentNullException("uri");

			if (!uri.StartsWith("wss://", StringComparison.OrdinalIgnoreCase) &&
				!uri.StartsWith("ws://", StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("WebSocket URI must start with 'ws://' or 'wss://' scheme.", "uri");
			}

			if (!PathTools.TryParseUri(uri, UriKind.Absolute, out var requestUri))
			{
				throw new ArgumentException("Invalid URI.", "uri");
			}

			return requestUri;
		}

		public static ArraySegment<byte> CreateCloseFrameParameters(ushort status, string description)
		{
			// For the Empty status the payload is empty. Otherwise it is a two-byte big-endian
			// code followed by the UTF-8 description. The 123-byte limit keeps the total within
			// RFC 6455's 125-byte control-frame payload, so status 1000 with "bye" gives 5 bytes.
			var stream = new ByteBuffer();
			if (status != (ushort)WebSocketCloseStatus.Empty)
			{
				stream.WriteUInt16BigEndian(status);
				if (!string.IsNullOrEmpty(description))
				{
					var descriptionBytes = EncodingTools.UTF8.GetBytes(description);
					if (descriptionBytes.Length > 123)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Description is too long.");
					}
					stream.Write(descriptionBytes);
				}
			}
			// The segment covers only the bytes written, not any spare capacity in the underlying
			// buffer.
			var buffer = new ArraySegment<byte>(stream.GetBuffer(), 0, stream.Length);
			return buffer;
		}

		#endregion
	}
}
