/*
 * Opens a WebSocket connection over HTTP, follows redirects, checks the server's upgrade reply and
 * returns the upgraded stream wrapped with its negotiated protocol and deflate options. The
 * connect method does a GET upgrade request on each hop. It uses the private check method to
 * validate the final response before the stream is taken from the client. The remaining static
 * helpers validate close status codes, test message flag bits, parse ws/wss URIs and build
 * close-frame payloads.
 */
using System;
using System.Net;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace swhhl
{
	internal class puboc
	{
		public const string fuiwm = "13";
		public const string ninnq = "ws";
		public const string klzan = "wss";
		public const string ppypw = "Connection";
		public const string obpnx = "Upgrade";
		public const string fyoef = "Upgrade";
		public const string auabg = "WebSocket";
		public const string bxfmh = "permessage-deflate";
		public const string bqzxa = "Sec-WebSocket-Key";
		public const string fjngf = "Sec-WebSocket-Version";
		public const string rxsfq = "Sec-WebSocket-Accept";
		public const string exzah = "Sec-WebSocket-Protocol";
		public const string qxfcr = "Sec-WebSocket-Extensions";
		/// <summary>
		/// This value is appended to the request key and SHA-1 hashed to give the accept value that
		/// the handshake expects back.
		/// </summary>
		public const string kldrq = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
		public const int wedcv = 32 * 1024;
		public const int ggoph = 32 * 1024;

		public static async zeodo<ywasp> dbsjb(Uri uri, xrddm logger, ISocketFactory socketFactory, WebSocketClientSettings settings, WebSocketClientOptions options, Action<avvvv> responseCallback, TlsParameters tlsParameters, zcciv ct)
		{
			// One key is made per connect call and is reused on every redirect hop, so
			// expectedAccept stays valid whichever hop ends the loop.
			Guid keyGuid = Guid.NewGuid();
			string key = Convert.ToBase64String(keyGuid.ToByteArray());
			string expectedAccept = Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, EncodingTools.ASCII.GetBytes(key + puboc.kldrq)));
			socketFactory = wcyeo.unmuf(socketFactory, (ILogWriter)logger);

			zsnrp client = null;
			avvvv response = null;
			int maxRedirects = 50;
			Uri currentUri = uri;
			int redirectCount = 0;
			TlsParameters currentTls = tlsParameters.Clone();
			string requestedExtensions = null;

			// The loop ends early on a non-redirect response or a redirect without a Location. It
			// runs out only after 50 redirect responses, which the check after the loop detects by
			// redirectCount equalling maxRedirects.
			for (redirectCount = 0; redirectCount < maxRedirects; redirectCount++)
			{
				tietw headers = options.pesgl();
				// The caller's extension header is read before the handshake headers are added;
				// only the last hop's value is later compared with the server's reply.
				requestedExtensions = headers[puboc.qxfcr];
				headers[puboc.ppypw] = puboc.obpnx;
				headers[puboc.fyoef] = puboc.auabg;
				headers[puboc.bqzxa] = key;
				headers[puboc.fjngf] = puboc.fuiwm;

				// The last argument selects TLS, but only when the scheme is exactly "wss";
				// redirects are rewritten to "ws" or "wss" below, so this holds on later hops too.
				client = new zsnrp(currentUri.Host, lhpop.zdmgr(currentUri), currentUri.Scheme == puboc.klzan, socketFactory);
				((urqkv)client).tmeqg((ILogWriter)logger);

				((urqkv)client).wlaft = true;
				client.tsphm = currentTls;
				client.hxbjg = settings.gthcm();
				client.alnfv = settings.duyim;
				((urqkv)client).qurho = settings.SslEnableSilentClosure;

				options.qhsow(client);
				((urqkv)client).fkbig("GET", currentUri.PathAndQuery, headers);

				// Cancelling ct completes this task with null. Whichever task is taken from the
				// race is then awaited, and a null response therefore means cancellation rather
				// than a reply.
				gjtog<avvvv> canceled = new gjtog<avvvv>();
				using (ct.zjalz(new gjscr(() => canceled.ejxjv((avvvv)null))))
				{
					zeodo<avvvv> completed = await fchnm.jpucs(umksq.dzjlc(((urqkv)client).fgkqq(), canceled.hrymq), false);
					try
					{
						response = await fchnm.jpucs(completed, false);
					}
					catch (HttpException ex)
					{
						throw new WebSocketException(ex.Status == diiqi.Unauthorized ? WebSocketError.Unauthorized : WebSocketError.Http, ex.Message, ex);
					}
					catch (Exception ex)
					{
						throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket.", ex);
					}

					// On cancellation the client is shut down before the
					// OperationCanceledException is thrown.
					if (response == null)
					{
						await fchnm.xbnse(((urqkv)client).xnnhh(), false);
						throw new OperationCanceledException("WebSocket connect operation has been canceled.");
					}
				}

				if (options.CollectHttpResponseDetails && responseCallback != null)
				{
					responseCallback(response);
				}

				if (response.tbnvh != ihhob.Redirection)
				{
					break;
				}

				// Any non-redirect response leaves the loop with this client still open, because
				// its stream is reused as the WebSocket stream.
				string location = response.glaat["Location"];
				if (string.IsNullOrEmpty(location))
				{
					break;
				}

				location = location.Trim();
				int schemeEnd = location.IndexOf("://", StringComparison.Ordinal);
				bool parsed;
				Uri redirectUri = null;
				if (schemeEnd >= 0)
				{
					string scheme = location.Substring(0, schemeEnd);
					string newScheme = "";
					switch (scheme)
					{
						case "ws":
						case "http":
							newScheme = puboc.ninnq;
							break;
						case "wss":
						case "https":
							newScheme = puboc.klzan;
							break;
						default:
							throw new WebSocketException(WebSocketError.UnsupportedProtocol, "Redirect location leads to a non web socket protocol.");
					}
					location = newScheme + location.Substring(schemeEnd);
					parsed = lhpop.jlhdl(location, UriKind.Absolute, out redirectUri);
				}
				else
				{
					// A location without "://" is resolved relative to the current URI.
					parsed = lhpop.htrha(currentUri, location, ref redirectUri);
				}

				if (!parsed)
				{
					await fchnm.xbnse(((urqkv)client).xuwfi(response), false);
					await fchnm.xbnse(response.dxnzy(), false);
					throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket. Redirect location cannot be parsed.");
				}

				currentUri = redirectUri;
				// The TLS parameters are cloned before CommonName changes, so the copy given to
				// the previous hop's client is left unaltered.
				currentTls = currentTls.Clone();
				currentTls.CommonName = redirectUri.Host;
				// Both the redirect response and its client are closed before the next hop opens a
				// fresh connection.
				await fchnm.xbnse(((urqkv)client).xuwfi(response), false);
				await fchnm.xbnse(((urqkv)client).xnnhh(), false);
			}

			if (redirectCount == maxRedirects)
			{
				await fchnm.xbnse(response.dxnzy(), false);
				throw new WebSocketException(WebSocketError.Faulted, uaoox.srcms("An error occurred while opening the WebSocket. Final redirect location cannot be obtained in {0} hops.", maxRedirects));
			}

			puboc.miybm(response, expectedAccept);
			string protocol = response.glaat[puboc.exzah];
			options.pyctf(protocol);
			WebSocketDeflateOptions deflateOptions = null;
			string acceptedExtensions = response.glaat[puboc.qxfcr];
			// Deflate is enabled only when both the requested and the accepted extension headers
			// parse as deflate options. The server's accepted values are the ones that get used.
			if (requestedExtensions != null && acceptedExtensions != null)
			{
				WebSocketDeflateOptions requestedDeflate = WebSocketDeflateOptions.nfefz(requestedExtensions);
				WebSocketDeflateOptions acceptedDeflate = WebSocketDeflateOptions.nfefz(acceptedExtensions);
				if (requestedDeflate != null && acceptedDeflate != null)
				{
					deflateOptions = acceptedDeflate;
				}
			}
			zvoph stream = client.xkakx();
			((yxnba)logger).mlxoo(LogLevel.Info, puboc.auabg, "Upgraded to WebSocket protocol.");
			return new ywasp(stream, protocol, options, deflateOptions, currentUri, logger);
		}

		/// <summary>
		/// The checks run in this order: any client-error response, then any status other than 101
		/// (with a separate message for 200), then the Connection, Upgrade and Accept headers. The
		/// first two header comparisons ignore case, while the Accept comparison is exact.
		/// </summary>
		private static void miybm(avvvv fxwww, string iueqq)
		{
			if (fxwww.tbnvh == ihhob.ClientError)
			{
				throw new WebSocketException(WebSocketError.Faulted, "Unable to open WebSocket ('" + fxwww.grnax + "').");
			}
			if (fxwww.obgek != HttpStatusCode.SwitchingProtocols)
			{
				if (fxwww.obgek == HttpStatusCode.OK)
				{
					throw new WebSocketException(WebSocketError.HeaderError, "The server does not support the Websocket protocol at the specified URI.");
				}
				throw new WebSocketException(WebSocketError.HeaderError, "The server returned status code '" + ((int)fxwww.obgek).ToString() + "' instead of '101'.");
			}
			if (!string.Equals(fxwww.glaat["Connection"], puboc.fyoef, StringComparison.OrdinalIgnoreCase) || !string.Equals(fxwww.glaat[puboc.fyoef], puboc.auabg, StringComparison.OrdinalIgnoreCase) || !string.Equals(fxwww.glaat[puboc.rxsfq], iueqq))
			{
				throw new WebSocketException(WebSocketError.HeaderError, "The server did not accept the upgrade request.");
			}
		}

		/// <summary>
		/// Throws for close codes that are not allowed. Listed named codes pass, and any other code
		/// must lie in 3000–4999: 4000 passes, 2999 and 5000 throw.
		/// </summary>
		public static void vumcy(int reklh)
		{
			switch ((WebSocketCloseStatus)reklh)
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
					break;
				default:
					if (reklh < 3000 || reklh >= 5000)
					{
						throw zpowm.qaeiq("closeStatus", reklh, "The specified close status is not allowed.");
					}
					break;
			}
		}

		/// <summary>
		/// Unlike the method above, this list includes InternalServerError but omits Empty. An
		/// Empty code therefore passes that method yet returns false here unless its value falls in
		/// 3000–4999.
		/// </summary>
		public static bool aswvp(int reklh)
		{
			switch ((WebSocketCloseStatus)reklh)
			{
				case WebSocketCloseStatus.NormalClosure:
				case WebSocketCloseStatus.EndpointUnavailable:
				case WebSocketCloseStatus.ProtocolError:
				case WebSocketCloseStatus.InvalidMessageType:
				case WebSocketCloseStatus.InvalidPayloadData:
				case WebSocketCloseStatus.PolicyViolation:
				case WebSocketCloseStatus.MessageTooBig:
				case WebSocketCloseStatus.MandatoryExtension:
				case WebSocketCloseStatus.InternalServerError:
					return true;
				default:
					return reklh >= 3000 && reklh < 5000;
			}
		}

		public static bool mgsni(WebSocketMessageFlags tfzzr)
		{
			return (tfzzr & WebSocketMessageFlags.EndOfMessage) == WebSocketMessageFlags.EndOfMessage;
		}

		/// <summary>
		/// Keeps only the DisableCompression bit and clears every other flag, including
		/// EndOfMessage.
		/// </summary>
		public static WebSocketMessageFlags fdrah(WebSocketMessageFlags tfzzr)
		{
			return tfzzr & WebSocketMessageFlags.DisableCompression;
		}

		/// <summary>
		/// Compression is allowed when the DisableCompression bit is clear.
		/// </summary>
		public static bool efcvg(WebSocketMessageFlags tfzzr)
		{
			return (tfzzr & WebSocketMessageFlags.DisableCompression) == WebSocketMessageFlags.None;
		}

		public static WebSocketMessageFlags sqtzd(bool endOfMessage)
		{
			return endOfMessage ? WebSocketMessageFlags.EndOfMessage : WebSocketMessageFlags.None;
		}

		public static Uri rqrhs(string uri)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}
			if (!uri.StartsWith("wss://", StringComparison.OrdinalIgnoreCase) && !uri.StartsWith("ws://", StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("WebSocket URI must start with 'ws://' or 'wss://' scheme.", "uri");
			}
			Uri result;
			if (!lhpop.jlhdl(uri, UriKind.Absolute, out result))
			{
				throw new ArgumentException("Invalid URI.", "uri");
			}
			return result;
		}

		/// <summary>
		/// Builds a close payload. A code of 1005 yields an empty payload and the description is
		/// dropped. Otherwise the code is written, followed by the UTF-8 description if there is
		/// one.
		/// </summary>
		public static urpyx<byte> dwatm(ushort hqmaj, string zikwm)
		{
			furqm dwpxa = new furqm();
			if (hqmaj != 1005)
			{
				dwpxa.mzllf(hqmaj);
				if (!string.IsNullOrEmpty(zikwm))
				{
					byte[] uxtyp = EncodingTools.UTF8.GetBytes(zikwm);
					// The limit is on encoded bytes, not characters. For example, 62 two-byte
					// characters give 124 bytes and throw.
					if (uxtyp.Length > 123)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Description is too long.");
					}
					dwpxa.jppbp(uxtyp);
				}
			}
			// The returned segment spans the writer's buffer from offset 0 for its written length.
			return new urpyx<byte>(dwpxa.upupy(), 0, dwpxa.btjeb);
		}
	}
}
