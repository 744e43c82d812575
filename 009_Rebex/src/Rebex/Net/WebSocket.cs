/*
 * Opens a client WebSocket and provides the static helpers the protocol code shares.
 * ConnectAsyncInternal sends an HTTP upgrade GET carrying a random key and follows redirects. On
 * each hop it maps http/https to ws/wss and retargets the TLS host name. It then checks the final
 * 101 response with VerifyResponse against a precomputed accept hash, settles the subprotocol and
 * deflate options, and wraps the response stream in a WebSocketStream. The remaining helpers
 * validate close codes to send or receive, test message flags, parse ws/wss URIs and build
 * close-frame payloads.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using HttpStatusCode = System.Net.HttpStatusCode;
using WebSocketConnection = Rebex.Net.WebSocketClientChannel;
using CancellationInternal = System.Threading.CancellationToken;
using ExceptionTools = Rebex.ExceptionUtils;
using ProtocolException = Rebex.Net.WebSocketCloseException;

namespace Rebex.Net
{
	internal class WebSocket
	{
		public const string WebSocketVersion = "13";
		public const string UriScheme = "ws";
		public const string UriSchemeSecure = "wss";
		public const string HeaderConnection = "Connection";
		public const string HeaderConnectionValue = "Upgrade";
		public const string HeaderUpgrade = "Upgrade";
		public const string HeaderUpgradeValue = "WebSocket";
		public const string DeflateExtensionName = "permessage-deflate";
		public const string HeaderSecWebSocketKey = "Sec-WebSocket-Key";
		public const string HeaderSecWebSocketVersion = "Sec-WebSocket-Version";
		public const string HeaderSecWebSocketAccept = "Sec-WebSocket-Accept";
		public const string HeaderSecWebSocketProtocol = "Sec-WebSocket-Protocol";
		public const string HeaderSecWebSocketExtensions = "Sec-WebSocket-Extensions";
		/// <summary>
		/// Fixed GUID appended to the handshake key text before SHA-1 hashing to derive the
		/// expected Sec-WebSocket-Accept value.
		/// </summary>
		public const string GuidString = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
		public const int DeflateStreamReadSize = 32768;
		public const int MessageBufferSize = 32768;

		/// <summary>
		/// Runs the handshake one connection per hop and returns the stream once a verified 101
		/// arrives. It throws WebSocketException on transport, redirect or header errors. If the
		/// token fires before a response arrives, it throws OperationCanceledException. Every
		/// failure path closes the connection or response before throwing.
		/// </summary>
		public static async Task<WebSocketStream> ConnectAsyncInternal(
			Uri uri, WebSocketConnection connection, ISocketFactory socketFactory, WebSocketClientSettings chainClientSettings,
			WebSocketClientOptions options, Action<HttpWebResponse> onResponseReceived, TlsParameters tlsParameters, CancellationInternal cancellation)
		{
			// create a random sec-websocket-key value
			string secwebsocketkey1 = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
			// Expected accept value, which VerifyResponse compares case-sensitively with the
			// server header. It is Base64(SHA1(ASCII(key1 + GuidString))), where key1 is the
			// 24-character Base64 form of 16 random GUID bytes.
			string secwebsocketkey2 = Convert.ToBase64String(HashingAlgorithm.ComputeHash(
					HashingAlgorithmId.SHA1,
					EncodingTools.ASCII.GetBytes(secwebsocketkey1 + WebSocket.GuidString)));

			// wrap log
			socketFactory = CustomSocketFactory.WrapFactory(socketFactory, connection);

			// Holds the latest response across loop iterations. The loop body always runs at least
			// once and assigns it before any break or continue.
			HttpWebResponse response = null;

			Uri currentUri = uri;
			const int MaxRedirectCount = 50;
			int redirectAttempt;
			// Works on a copy so that CommonName changes made on redirect never alter the caller's
			// tlsParameters.
			TlsParameters currentTlsParameters = tlsParameters.CloneParameters();
			string requestedDeflateExtension = null;
			// Each pass opens a fresh connection. A usable redirect continues the loop, and
			// anything else breaks out. If all 50 passes redirect, redirectAttempt ends equal to
			// MaxRedirectCount.
			for (redirectAttempt = 0; redirectAttempt < MaxRedirectCount; redirectAttempt++)
			{
				var headers = options.GetHeaders();
				// Captured before the upgrade headers are added. It is the extension offer the
				// caller put in options, or null if none, and it is later compared with the
				// server's reply.
				requestedDeflateExtension = headers[WebSocket.HeaderSecWebSocketExtensions];

				headers[WebSocket.HeaderConnection] = WebSocket.HeaderConnectionValue;
				headers[WebSocket.HeaderUpgrade] = WebSocket.HeaderUpgradeValue;
				headers[WebSocket.HeaderSecWebSocketKey] = secwebsocketkey1;
				headers[WebSocket.HeaderSecWebSocketVersion] = WebSocket.WebSocketVersion;

				// create connection and send handshake

				HttpConnection httpConnection = new HttpConnection(currentUri.Host, currentUri.GetEffectivePort(), (currentUri.Scheme == WebSocket.UriSchemeSecure), socketFactory);
				httpConnection.SetLogContext(connection);
				httpConnection.KeepAlive = true;

				httpConnection.Security = currentTlsParameters;
				httpConnection.AllowSystemCertificateChain = chainClientSettings.UseSystemCertificateChain;
				httpConnection.SslVersionCompatibility = chainClientSettings.SslVersionCompatibility;
				httpConnection.SslEnableSilentClosure = chainClientSettings.SslEnableSilentClosure;

				// Called after all settings are applied and before the request is created, so the
				// callback sees the final configuration.
				options.InvokeOnHttpConnected(httpConnection);

				// connect request
				httpConnection.CreateRequest("GET", currentUri.PathAndQuery, headers);

				// Registering on the token completes this source with null, which lets
				// cancellation win the race below. A token that is already canceled completes it
				// at once.
				var canceled = new TaskCompletionSource<HttpWebResponse>();
				using (cancellation.Register(() => canceled.TrySetResult(null)))
				{
					// WhenAny returns whichever task finishes first and never throws itself.
					// Awaiting the winner below rethrows any error from the HTTP request.
					Task<HttpWebResponse> completedTask = await Task.WhenAny(httpConnection.GetResponseAsync(), canceled.Task).ConfigureAwait(false);
					try
					{
						response = await completedTask.ConfigureAwait(false);
					}
					catch (HttpException ex)
					{
						// A closed connection maps to ConnectionClosedPrematurely; any other
						// HttpException status maps to Faulted.
						var error = (ex.Status == HttpExceptionStatus.ConnectionClosed ? WebSocketError.ConnectionClosedPrematurely : WebSocketError.Faulted);
						await httpConnection.CloseAsync().ConfigureAwait(false);
						throw new WebSocketException(error, ex.Message, ex);
					}
					catch (Exception ex)
					{
						await httpConnection.CloseAsync().ConfigureAwait(false);
						throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket.", ex);
					}

					// A null result means the cancellation task won the race, not the HTTP
					// request.
					if (response == null)
					{
						await httpConnection.CloseAsync().ConfigureAwait(false);
						throw new OperationCanceledException("WebSocket connect operation has been canceled.");
					}
				}

				// Runs for every hop, including redirect responses, not only the final one.
				if (options.CollectHttpResponseDetails)
					onResponseReceived?.Invoke(response);

				// redirect
				if (response.ResultType == HttpResultType.Redirect)
				{
					// A redirect with a missing or empty Location falls through to the break.
					// VerifyResponse then rejects it, for example with "status code '302' instead
					// of '101'".
					string redirectLocation = response.Headers["Location"];
					if (!string.IsNullOrEmpty(redirectLocation))
					{
						redirectLocation = redirectLocation.Trim();

						bool uriOk;
						Uri newUri;
						int schemaEnd = redirectLocation.IndexOf("://", StringComparison.Ordinal);
						if (schemaEnd >= 0)
						{
							string redirectUriScheme = redirectLocation.Substring(0, schemaEnd);
							string uriScheme = "";
							switch (redirectUriScheme)
							{
								case WebSocket.UriScheme:
								case "http":
									uriScheme = WebSocket.UriScheme;
									break;
								case WebSocket.UriSchemeSecure:
								case "https":
									uriScheme = WebSocket.UriSchemeSecure;
									break;
								default:
									throw new WebSocketException(WebSocketError.UnsupportedProtocol, "Redirect location leads to a non web socket protocol.");
							}
							redirectLocation = string.Concat(uriScheme, redirectLocation.Substring(schemaEnd));
							uriOk = InetTools.TryCreateUri(redirectLocation, UriKind.Absolute, out newUri);
						}
						else
						{
							// Without "://" the location is resolved relative to the current URI.
							uriOk = InetTools.TryCreateRelativeUri(currentUri, redirectLocation, out newUri);
						}

						// we have a valid redirect location
						if (uriOk)
						{
							// The redirect body is drained and the connection closed before the
							// next hop reconnects.
							await httpConnection.EndReadAsync(response).ConfigureAwait(false);
							await httpConnection.CloseAsync().ConfigureAwait(false);

							currentUri = newUri;
							// Cloned again for the next hop and given the new host name, so the
							// next TLS connection expects that host.
							currentTlsParameters = currentTlsParameters.CloneParameters();
							currentTlsParameters.CommonName = newUri.Host;
							continue;
						}
						else
						{
							// error: cannot read a redirect location
							await httpConnection.EndReadAsync(response).ConfigureAwait(false);
							await response.CloseAsync().ConfigureAwait(false);

							throw new WebSocketException(WebSocketError.Faulted,
								"An error occurred while opening the WebSocket. Redirect location cannot be parsed.");
						}
					}
				}

				// no redirect, exit loop
				break;
			}

			// Reached only when every one of the 50 attempts was a parsable redirect.
			if (redirectAttempt == MaxRedirectCount)
			{
				await response.CloseAsync().ConfigureAwait(false);

				throw new WebSocketException(WebSocketError.Faulted,
					string.Format("An error occurred while opening the WebSocket. Final redirect location cannot be obtained in {0} hops.", MaxRedirectCount));
			}

			// handle response
			try
			{
				// A rejected handshake closes the response before the exception is rethrown
				// unchanged.
				VerifyResponse(response, secwebsocketkey2);
			}
			catch
			{
				await response.CloseAsync().ConfigureAwait(false);
				throw;
			}
			var websocketProtocol = response.Headers[WebSocket.HeaderSecWebSocketProtocol];

			// Null when the server named no subprotocol.
			options.SetActualSubProtocol(websocketProtocol);

			// parse deflate options
			WebSocketDeflateOptions deflateOptions = null;
			string respDeflateExtension = response.Headers[WebSocket.HeaderSecWebSocketExtensions];
			// Deflate is enabled only when the caller offered an extension and the server answered
			// with one, and both parse. The server's parameters are the ones used.
			if (requestedDeflateExtension != null && respDeflateExtension != null)
			{
				var requestedDeflateOptions = WebSocketDeflateOptions.Parse(requestedDeflateExtension);
				var respDeflateOptions = WebSocketDeflateOptions.Parse(respDeflateExtension);
				if (requestedDeflateOptions != null && respDeflateOptions != null)
				{
					deflateOptions = respDeflateOptions;
				}
			}

			// This stream carries the WebSocket frames after the upgrade.
			var responseStream = response.GetStream();

			// done
			connection.Log(LogLevel.Info, WebSocket.HeaderUpgradeValue, "Upgraded to WebSocket protocol.");

			return new WebSocketStream(responseStream, websocketProtocol, options, deflateOptions, currentUri, connection);
		}

		private static void VerifyResponse(HttpWebResponse response, string expectedSecWebSocketAccept)
		{
			// The order matters: an error result type is reported first, then status 101 is
			// checked, then 200 gets its own message, and any other status falls to the generic
			// message.
			if (response.ResultType == HttpResultType.Error)
				throw new WebSocketException(WebSocketError.Faulted, "Unable to open WebSocket ('" + response.ErrorMessage + "').");

			if (response.StatusCode == HttpStatusCode.SwitchingProtocols) // websocket => 101, others => 200
			{
				// Connection and Upgrade values compare case-insensitively, but the accept hash
				// must match exactly.
				if (string.Equals(response.Headers[WebSocket.HeaderConnection], WebSocket.HeaderConnectionValue, StringComparison.OrdinalIgnoreCase) &&
					string.Equals(response.Headers[WebSocket.HeaderUpgrade], WebSocket.HeaderUpgradeValue, StringComparison.OrdinalIgnoreCase) &&
					string.Equals(response.Headers[WebSocket.HeaderSecWebSocketAccept], expectedSecWebSocketAccept))
				{
					return;
				}

				throw new WebSocketException(WebSocketError.HeaderError, "The server did not accept the upgrade request.");
			}

			if (response.StatusCode == HttpStatusCode.OK)
				throw new WebSocketException(WebSocketError.HeaderError, "The server does not support the Websocket protocol at the specified URI.");
			throw new WebSocketException(WebSocketError.HeaderError, string.Concat("The server returned status code '", (int)response.StatusCode, "' instead of '101'."));
		}

		/// <summary>
		/// Validates a close status this side is about to send. It accepts the listed codes and
		/// 3000–4999 and throws ArgumentOutOfRangeException otherwise. For example, 4000 passes
		/// while 1011 and 2000 throw. Empty is accepted so that CreateCloseMessagePayload can emit
		/// a close with no status.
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
					return;

				default:
					if (closeStatus >= 3000 && closeStatus < 5000)
						return;
					throw ExceptionTools.CreateArgumentOutOfRangeException("closeStatus", closeStatus, "The specified close status is not allowed.");
			}
		}

		/// <summary>
		/// Validates a status received from the peer; unlike CheckCloseStatus it accepts 1011 but not
		/// Empty.
		/// </summary>
		public static bool IsValidReceivedCloseStatus(int closeStatus)
		{
			switch ((WebSocketCloseStatus)closeStatus)
			{
				case WebSocketCloseStatus.NormalClosure:               //  1000
				case WebSocketCloseStatus.EndpointUnavailable:         //  1001
				case WebSocketCloseStatus.ProtocolError:               //  1002
				case WebSocketCloseStatus.InvalidMessageType:          //  1003
				case WebSocketCloseStatus.InvalidPayloadData:          //  1007
				case WebSocketCloseStatus.PolicyViolation:             //  1008
				case WebSocketCloseStatus.MessageTooBig:               //  1009
				case WebSocketCloseStatus.MandatoryExtension:          //  1010
				case WebSocketCloseStatus.InternalServerError:         //  1011
					return true;

				default:
					// Unlisted codes are valid only in 3000–4999: 2999 and 5000 give false, while
					// 3000 and 4999 give true.
					return (closeStatus >= 3000 && closeStatus < 5000);
			}
		}

		public static bool IsEof(WebSocketMessageFlags messageFlags)
		{
			// True only when every EndOfMessage bit is set.
			return ((messageFlags & WebSocketMessageFlags.EndOfMessage) == WebSocketMessageFlags.EndOfMessage);
		}

		public static WebSocketMessageFlags GetCompressionFlags(WebSocketMessageFlags messageFlags)
		{
			// Keeps only the DisableCompression bits and drops all other flags.
			return messageFlags & WebSocketMessageFlags.DisableCompression;
		}

		public static bool CanBeCompressed(WebSocketMessageFlags messageFlags)
		{
			// True when no DisableCompression bit is set.
			return (messageFlags & WebSocketMessageFlags.DisableCompression) == WebSocketMessageFlags.None;
		}

		public static WebSocketMessageFlags GetMessageFlagsFromEof(bool isEof)
		{
			return isEof ? WebSocketMessageFlags.EndOfMessage : WebSocketMessageFlags.None;
		}


		/// <summary>
		/// Creates an absolute WebSocket URI from a string.
		/// </summary>
		/// <param name="uri">URI string</param>
		/// <returns>Absolute URI</returns>
		public static Uri ToUri(string uri)
		{
			if (uri == null) throw new ArgumentNullException(nameof(uri));
			if (!uri.StartsWith("wss://", StringComparison.OrdinalIgnoreCase) && !uri.StartsWith("ws://", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("WebSocket URI must start with 'ws://' or 'wss://' scheme.", nameof(uri));
			Uri u;
			if (!InetTools.TryCreateUri(uri, UriKind.Absolute, out u))
				throw new ArgumentException("Invalid URI.", nameof(uri));
			return u;
		}

		public static ArraySegment<byte> CreateCloseMessagePayload(ushort closeStatus, string description)
		{
			// An Empty status yields a zero-length payload. Otherwise the payload is the status as
			// two big-endian bytes plus optional UTF-8 text; 1000 with "bye" gives 03 E8 62 79 65.
			var closeMessagePayload = new System.IO.MemoryStream();

			if (closeStatus != (int)WebSocketCloseStatus.Empty)
			{
				closeMessagePayload.WriteByte((byte)(closeStatus >> 8));
				closeMessagePayload.WriteByte((byte)closeStatus);

				if (!string.IsNullOrEmpty(description))
				{
					var descriptionBytes = EncodingTools.UTF8.GetBytes(description);
					// control frame payload is limited to 125 bytes, 2 of them hold the status
					if (descriptionBytes.Length > 123)
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Description is too long.");
					closeMessagePayload.Write(descriptionBytes, 0, descriptionBytes.Length);
				}
			}

			// ToArray returns exactly Length bytes, so the segment spans the whole payload.
			return new ArraySegment<byte>(closeMessagePayload.ToArray(), 0, (int)closeMessagePayload.Length);
		}
	}
}
