/*
 * Opens a client WebSocket connection over HTTP and holds the header names, scheme names and
 * close-status rules of the protocol. dsvfb sends an upgrade GET and follows redirects, mapping
 * http/https to ws/wss and pointing TLS at each new host. It passes the final response to
 * ValidateUpgradeResponse, which checks the 101 reply and the accept hash, then wraps the upgraded
 * stream in zbtsz. The other static helpers check close statuses for sending (aadpz) and for
 * receiving (mzdqs), parse ws/wss URIs, and build close-frame payloads.
 */
namespace jikdl
{
	using System;
	using System.Net;
	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Cryptography;

	/// <exclude!/>
	internal class godqa
	{
		// Static fields
		public const string yogpt = "13";

		public const string eyank = "ws";
		public const string wicws = "wss";

		public const string qmsrb = "Connection";
		public const string kyuqd = "Upgrade";

		public const string xpgcf = "Upgrade";
		public const string iyeho = "WebSocket";

		public const string igxga = "Sec-WebSocket-Key";
		public const string fwjqn = "Sec-WebSocket-Version";
		public const string nkjih = "Sec-WebSocket-Accept";
		public const string qytly = "Sec-WebSocket-Protocol";

		/// <summary>
		/// Fixed GUID from the WebSocket standard, appended to the client key before hashing to
		/// form the expected Sec-WebSocket-Accept value.
		/// </summary>
		public const string pkhnh = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

		public const int oxawl = 0x8000;
		public const int iqjbq = 0x8000;

		public static async zdqhv<zbtsz> dsvfb(Uri uri, vkwcl log, ISocketFactory socketFactory, WebSocketClientOptions options, TlsParameters tlsParameters, borpi cancellationToken)
		{
			// The key is the base64 form of 16 random GUID bytes. The same key is reused on every
			// redirect hop, so one expected accept value serves the whole loop.
			var keyBytes = Guid.NewGuid().ToByteArray();
			var key = Convert.ToBase64String(keyBytes);
			// Expected accept is base64(SHA-1(key + GUID)). ValidateUpgradeResponse compares it
			// exactly, case included, against the server's Sec-WebSocket-Accept header.
			var response = Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, EncodingTools.ASCII.GetBytes(key + pkhnh)));

			socketFactory = iyyaw.nurpv(socketFactory, (ILogWriter)log);

			hhbfp request = null;
			prknq wsresp = null;
			var maxRedirects = 50; // redirects are limited to 50
			var location = uri;
			int redirects = 0;
			// TLS parameters are cloned before the loop, so setting CommonName on a redirect never
			// changes the caller's object.
			var tlsParams = tlsParameters.Clone();
			for (redirects = 0; redirects < maxRedirects; redirects++)
			{
				// Headers are rebuilt on every hop from the options, so each redirected request
				// carries the full upgrade header set.
				var headers = options.hbaqf();
				headers[godqa.qmsrb] = godqa.kyuqd;
				headers[godqa.xpgcf] = godqa.iyeho;
				headers[godqa.igxga] = key;
				headers[godqa.fwjqn] = godqa.yogpt;

				request = new hhbfp(location.Host, mudhh.bnpnn(location), (location.Scheme == godqa.wicws), socketFactory);
				((nrhoe)request).txjcg((ILogWriter)log);
				((nrhoe)request).xxqwb = true;
				request.rkqlo = tlsParams;
				options.jgkcw(request);
				((nrhoe)request).rrlkq("GET", location.PathAndQuery, headers);

				// The request is raced against a completion source that cancellation resolves with
				// null. Whichever finishes first decides the outcome, and a null response means
				// the call was canceled.
				var canceled = new ibope<prknq>();
				var registration = cancellationToken.nvvzi(() => canceled.fqdym((prknq)null));

				try
				{
					var tasks = new zdqhv<prknq>[2];
					tasks[0] = aczze.avttg<prknq>(() => ((nrhoe)request).ejqkc());
					tasks[1] = canceled.jmffd;
					var completed = await xafix.nifnq(aczze.ccknr<prknq>(tasks), false);

					try
					{
						// Awaiting the winning task surfaces any failure of the request, which is
						// rethrown as a Faulted WebSocketException.
						wsresp = await xafix.nifnq(completed, false);
					}
					catch (Exception exception)
					{
						throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket.", exception);
					}

					if (wsresp == null)
					{
						((nrhoe)request).Dispose();
						throw new zegjp("WebSocket connect operation has been canceled.");
					}
				}
				finally
				{
					// The cancellation registration is disposed on every path, so a later cancel
					// cannot touch a finished hop.
					registration.Dispose();
				}

				// A response that is not a redirect ends the loop and keeps the request open,
				// because its stream becomes the WebSocket transport.
				if (wsresp.lfcxb != vvvjs.Redirect) break;

				var relocate = wsresp.uttcl["Location"];
				// A redirect with no Location also ends the loop, and its response goes through
				// the same validation as a final reply.
				if (string.IsNullOrEmpty(relocate)) break;

				relocate = relocate.Trim();
				Uri newUri;
				bool parsed;
				var loc = relocate.IndexOf("://");
				if (loc >= 0)
				{
					var scheme = relocate.Substring(0, loc);
					var newScheme = string.Empty;
					switch (scheme)
					{
						case godqa.eyank:
						case "http":
							newScheme = godqa.eyank;
							break;

						case godqa.wicws:
						case "https":
							newScheme = godqa.wicws;
							break;

						default:
							throw new WebSocketException(WebSocketError.UnsupportedProtocol, "Redirect location leads to a non web socket protocol.");
					}
					relocate = newScheme + relocate.Substring(loc);
					parsed = mudhh.vizaf(relocate, UriKind.Absolute, out newUri);
				}
				else
				{
					parsed = mudhh.cmvmq(location, relocate, out newUri);
				}

				if (!parsed)
				{
					((nrhoe)request).qewgy(wsresp);
					wsresp.jskwv();
					throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket. Redirect location cannot be parsed.");
				}

				location = newUri;
				// Each hop clones the parameters again and sets CommonName to the new host, so the
				// certificate is checked against the server actually reached.
				tlsParams = tlsParams.Clone();
				tlsParams.CommonName = newUri.Host;

				((nrhoe)request).qewgy(wsresp);
				((nrhoe)request).Dispose();
			}

			#region Redirections - Final step
			// The count reaches maxRedirects only when every one of the 50 hops was a redirect,
			// because any break leaves it lower.
			if (redirects == maxRedirects)
			{
				wsresp.jskwv();
				throw new WebSocketException(WebSocketError.Faulted, wzqcp.bgyir("An error occurred while opening the WebSocket. Final redirect location cannot be obtained in {0} hops.", new object[] { maxRedirects }));
			}
			#endregion

			godqa.ValidateUpgradeResponse(wsresp, response);

			var protocol = wsresp.uttcl[godqa.qytly];
			options.uebel(protocol);

			var networkStreamWithExtras = request.qnceq();
			((xaarx)log).lqkid(LogLevel.Info, godqa.iyeho, "Upgraded to WebSocket protocol.");

			return new zbtsz(networkStreamWithExtras, protocol, location, log);
		}

		private static void ValidateUpgradeResponse(prknq response, string expectedResponse)
		{
			// Error-typed responses are rejected before the status code is looked at.
			if (response.lfcxb == vvvjs.Error) throw new WebSocketException(WebSocketError.Faulted, "Unable to open WebSocket ('" + response.ysvfw + "').");

			var statusCode = response.mmiwu;
			switch (statusCode)
			{
				case HttpStatusCode.SwitchingProtocols:
					// Connection and Upgrade are compared case-insensitively, but the accept hash
					// must match exactly.
					if (
							!string.Equals(response.uttcl[godqa.qmsrb], godqa.kyuqd, StringComparison.OrdinalIgnoreCase) ||
							!string.Equals(response.uttcl[godqa.xpgcf], godqa.iyeho, StringComparison.OrdinalIgnoreCase) ||
							!string.Equals(response.uttcl[godqa.nkjih], expectedResponse)
						)
					{
						throw new WebSocketException(WebSocketError.HeaderError, "The server did not accept the upgrade request.");
					}
					break;
				// A plain 200 means the server answered as ordinary HTTP without upgrading, so it
				// gets its own message.
				case HttpStatusCode.OK:
					throw new WebSocketException(WebSocketError.HeaderError, "The server does not support the Websocket protocol at the specified URI.");
				default:
					throw new WebSocketException(WebSocketError.HeaderError, "The server returned status code '" + (int)statusCode + "' instead of '101'.");
			}
		}

		/// <exclude!/>
		public static void aadpz(int closeStatus)
		{
			// Checks a status the caller wants to send. The listed codes pass, and any other code
			// must be in 3000–4999. For example 4000 passes and 2000 throws. EndpointUnavailable
			// is not listed, so it is rejected here.
			switch ((WebSocketCloseStatus)closeStatus)
			{
				case WebSocketCloseStatus.NormalClosure:
				case WebSocketCloseStatus.ProtocolError:
				case WebSocketCloseStatus.InvalidMessageType:
				case WebSocketCloseStatus.Empty:
				case WebSocketCloseStatus.InvalidPayloadData:
				case WebSocketCloseStatus.PolicyViolation:
				case WebSocketCloseStatus.MessageTooBig:
				case WebSocketCloseStatus.MandatoryExtension:
					break;

				default:

					if (closeStatus < 3000 || closeStatus >= 5000)
					{
						throw qackk.lovfc("closeStatus", (object)closeStatus, "The specified close status is not allowed.");
					}
					break;
			}
		}

		/// <exclude!/>
		public static bool mzdqs(int closeStatus)
		{
			// Decides whether a status is acceptable without throwing. Unlike aadpz, it accepts
			// EndpointUnavailable and InternalServerError and rejects Empty. Codes 3000–4999
			// return true.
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
				case WebSocketCloseStatus.InternalServerError:
					return true;
				default:
					if (closeStatus >= 3000 && closeStatus < 5000)
					{
						return true;
					}
					break;
			}

			return false;
		}

		/// <exclude!/>
		public static Uri suqxh(string uri)
		{
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}
			if (!uri.StartsWith("wss://", StringComparison.OrdinalIgnoreCase) &&
				!uri.StartsWith("ws://", StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("WebSocket URI must start with 'ws://' or 'wss://' scheme.", "uri");
			}

			Uri parsed;
			if (!mudhh.vizaf(uri, UriKind.Absolute, out parsed))
			{
				throw new ArgumentException("Invalid URI.", "uri");
			}

			return parsed;
		}

		/// <exclude!/>
		public static eqzhb<byte> kwdoq(ushort closeStatus, string closeStatusDescription)
		{
			// The payload is the status followed by an optional UTF-8 description. For status 1005
			// it is empty and any description is dropped.
			var payloadList = new klvla();

			const int WebSocketCloseStatusNoStatusReceived = 1005;

			// Sending a 1005 status code is prohibited by the WebSocket RFC (clause 7.4.1)
			if (closeStatus != WebSocketCloseStatusNoStatusReceived)
			{
				payloadList.hlear(closeStatus);

				// If there is an optional text description, append it also as UTF-8.
				if (!string.IsNullOrEmpty(closeStatusDescription))
				{
					var descriptionBytes = EncodingTools.UTF8.GetBytes(closeStatusDescription);
					// 123 bytes plus the two status bytes keeps the close payload within the
					// 125-byte control-frame limit. Multi-byte characters count by their encoded
					// length.
					if (descriptionBytes.Length > 123)
					{
						throw new prrey(WebSocketCloseStatus.ProtocolError, "Description is too long.");
					}
					payloadList.fdjyh(descriptionBytes);
				}
			}

			var payload = new eqzhb<byte>(payloadList.nrocc(), 0, payloadList.hjdlb);
			return payload;
		}
	}
}
