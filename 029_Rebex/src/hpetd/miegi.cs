/*
 * Opens a tunnel through a proxy. The request is a block of "Name=value" lines ended by a blank
 * line, and the reply is an HTTP-style status line plus headers. tolmm builds the request headers
 * once, then runs a two-step loop. In that loop SendRequest writes a request and ReceiveResponse
 * reads and judges the reply, and each returns the next step until Done. authState, requestHeaders
 * and gssapiContext carry across steps, so an authentication challenge can add a token or header
 * and send again, either on the same connection or through another SendRequest. Listening is
 * refused.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace hpetd
{
	internal class miegi : sbedj
	{
		/// <summary>
		/// Only ever set to the empty string; it starts every request and is also passed to the
		/// challenge answer in the AwaitingChallenge branch.
		/// </summary>
		private string requestPrefix;
		private string destination;
		private string destinationHost;
		private int destinationPort;
		/// <summary>
		/// Header lines shared by every request of this connect; the AwaitingChallenge branch
		/// appends its answer here so later requests carry it too.
		/// </summary>
		private string requestHeaders;
		/// <summary>
		/// SendRequest sets this from the authentication mode and ReceiveResponse picks its branch
		/// by it; it becomes Sent once no further challenge round is expected.
		/// </summary>
		private AuthState authState;
		private IPEndPoint proxyEndPoint;
		private ovnfy gssapiContext;

		public override EndPoint tolmm(EndPoint remoteEndPoint)
		{
			IPEndPoint ipEndPoint;
			string host;
			int port;
			Step step;

			ipEndPoint = remoteEndPoint as IPEndPoint;
			// IPv6 literals are bracketed so the port separator stays unambiguous, e.g. address
			// ::1 with port 443 gives "[::1]:443".
			if (ipEndPoint != null && ipEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
			{
				host = "[" + ipEndPoint.Address.ToString() + "]";
				port = ipEndPoint.Port;
			}
			else
			{
				igrun(remoteEndPoint, out host, out port);
			}

			requestPrefix = "";
			destination = host + ":" + port.ToString();
			destinationHost = host;
			destinationPort = port;
			// Destination and Host carry the same host:port; the Alias line is added only when
			// zbipx is non-empty.
			requestHeaders = requestPrefix + "Destination=" + destination + "\r\nHost=" + destination + "\r\n";
			if (!string.IsNullOrEmpty(zbipx))
				requestHeaders = requestHeaders + "Alias=" + zbipx + "\r\n";

			proxyEndPoint = leenm(yuzal, fmkbz, fymuf.ueobp);
			step = Step.SendRequest;
			// Each step returns the next one; Done falls to the default case, which returns the
			// caller's endpoint unchanged.
			while (true)
			{
				switch (step)
				{
					case Step.SendRequest:
						step = SendRequest();
						break;
					case Step.ReceiveResponse:
						step = ReceiveResponse();
						break;
					default:
						return remoteEndPoint;
				}
			}
		}

		private Step SendRequest()
		{
			string request;
			byte[] requestBytes;

			// qkeyk gets the proxy endpoint on every SendRequest step, including the repeat after
			// a challenge when the proxy did not ask to keep the connection alive.
			qkeyk(proxyEndPoint);
			hbjcy(qfhoo.Debug, "SocksHandler.ReceiveData", "Sending SOCKS CONNECT {0}:{1}.", new object[]{destinationHost, destinationPort});
			request = requestHeaders;

			// GSSAPI mode: the first token is produced from no input and sent base64-encoded as
			// AuthBlob; the proxy's 401 challenge is answered later in ReceiveResponse.
			if (jnryc == asgwe.rdpiw)
			{
				if (!ovnfy.tarhj("GSSAPI"))
				{
					throw new PlatformNotSupportedException("GSSAPI authentication not supported.");
				}
				gssapiContext = new ovnfy("GSSAPI", kwdtj.cnmvq, yuzal, fpnvg.wbkiz, cnxys, hoddd, fmfgd);
				bool complete;
				byte[] token;
				string encodedToken;
				token = gssapiContext.mvqmx((byte[]) null, out complete);
				encodedToken = Convert.ToBase64String(token, 0, token.Length);
				request = request + "AuthAPI=GSSAPI\r\nAuthBlob=" + encodedToken + "\r\n";
				authState = AuthState.Negotiating;
			}
			else
			{
				// Any mode other than aeuxd adds a Basic Authorization line, but only when both
				// credential strings are non-empty; either way no challenge round follows.
				if (jnryc != asgwe.aeuxd)
				{
					if (cnxys.Length > 0 && hoddd.Length > 0)
					{
						byte[] credentials;
						credentials = aomhn.GetBytes(cnxys + ":" + hoddd);
						request = request + "Authorization=Basic " + Convert.ToBase64String(credentials, 0, credentials.Length) + "\r\n";
					}
					authState = AuthState.Sent;
				}
				else
				{
					// Only the first pass moves to AwaitingChallenge; once the challenge is
					// answered the state is Sent, so a resent request does not wait for a second
					// challenge.
					if (authState == AuthState.None)
					{
						authState = AuthState.AwaitingChallenge;
					}
				}
			}
			request += "\r\n";
			requestBytes = aomhn.GetBytes(request);
			phjtr(requestBytes);
			return Step.ReceiveResponse;
		}

		private MemoryStream ReceiveStatusLine()
		{
			int offset, remaining, received;
			MemoryStream response;

			offset = 0;
			// The first 12 bytes, e.g. "HTTP/1.1 200", hold the protocol name and three-digit
			// status code; partial receives are looped until all 12 arrive.
			remaining = 12;
			while (remaining != 0)
			{
				received = unkjc.Receive(buffer, offset, remaining, SocketFlags.None);
				if (received == 0)
				{
					throw new psmtw("Failed to parse SOCKS response: " + "Connection closed.", fymuf.gfngp);
				}
				llarf(qfhoo.Verbose, "SocksHandler.ReceiveData", "Received {0} bytes.", buffer, offset, received);
				offset += received;
				remaining -= received;
			}

			if (aomhn.GetString(buffer, 0, 12).Substring(0, 5) != "HTTP/")
			{
				throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.eturg);
			}
			response = new MemoryStream();
			response.Write(buffer, 0, 12);
			return response;
		}

		private Step ReceiveResponse()
		{
			MemoryStream response;
			byte[] data;
			int length;

			response = ReceiveStatusLine();
			while (true)
			{
				int received;
				// One byte per read, so nothing after the blank line that ends the headers is
				// taken from the socket.
				received = unkjc.Receive(buffer, 0, 1, SocketFlags.None);
				response.Write(buffer, 0, received);
				data = response.GetBuffer();
				length = (int) response.Length;
				if (received == 0)
				{
					llarf(qfhoo.Verbose, "SocksHandler.ReceiveData", "Received {0} bytes: last chunk.", data, 12, length - 12);
					hbjcy(qfhoo.Debug, "SocksHandler.ReceiveData", "Connection closed while waiting for HTTP end.", Array.Empty<object>());
					throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.gfngp);
				}
				// Stops at the first CRLF CRLF; length is at least 13 here because the 12-byte
				// status line is already stored, so all four indexes are in range.
				if (data[length - 4] == 13 && data[length - 3] == 10 && data[length - 2] == 13 && data[length - 1] == 10)
					break;
			}

			llarf(qfhoo.Verbose, "SocksHandler.ReceiveData", "Received {0} bytes.", data, 12, length - 12);

			string text;
			text = aomhn.GetString(data, 0, length);
			int statusLineEnd = text.IndexOf("\r\n", StringComparison.OrdinalIgnoreCase);
			// The reason text starts at index 13, which CreateError relies on.
			if (statusLineEnd < 13)
			{
				throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.eturg);
			}

			// Index 9 is the first status digit. For 4xx and 5xx replies a body sized by
			// Response-Content-Length is read and only logged, so a later request on the same
			// connection starts at a fresh reply; sizes below 0 or above 65536 are rejected.
			if (text[9] == '4' || text[9] == '5')
			{
				string contentLength;
				contentLength = GetHeader(text, "Response-Content-Length", false);
				if (contentLength != null)
				{
					int remaining;

					remaining = -1;
					pqwai.vuqjh(contentLength, out remaining);
					if (remaining < 0 || remaining > 65536)
					{
						throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
					}

					byte[] body;
					body = new byte[remaining];
					while (remaining > 0)
					{
						int received;
						received = unkjc.Receive(body, 0, remaining, SocketFlags.None);
						if (received == 0)
						{
							throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.gfngp);
						}
						llarf(qfhoo.Verbose, "SocksHandler.ReceiveData", "Received {0} bytes: last chunk.", body, 0, received);
						remaining -= received;
					}
				}
			}

			// A missing Proxy-Connection header gives null, so reconnect is true unless the proxy
			// sent Keep-Alive.
			bool reconnect = !string.Equals(GetHeader(text, "Proxy-Connection", false), "Keep-Alive", StringComparison.OrdinalIgnoreCase);
			switch (authState)
			{
				// A 2xx reply completes the connect; any code other than 401 becomes an error
				// built from the status line.
				case AuthState.Negotiating:
					if (text[9] != '2')
					{
						if (text.Substring(9, 3) != "401")
						{
							throw CreateError(text, statusLineEnd);
						}
						string headerName;
						int headerIndex, mechanismIndex, lineEnd;

						headerName = "WWW-Authenticate: ";
						headerIndex = text.IndexOf(headerName, StringComparison.OrdinalIgnoreCase);
						if (headerIndex < 0)
						{
							throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
						}
						mechanismIndex = text.IndexOf("GSSAPI", headerIndex, StringComparison.OrdinalIgnoreCase);
						// GSSAPI must begin within 10 characters after the header name, e.g.
						// "WWW-Authenticate: GSSAPI dG9r\r\n"; the challenge is what follows those
						// six letters up to the line end.
						if (mechanismIndex < 0 || mechanismIndex > headerIndex + headerName.Length + 10)
						{
							throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
						}
						int challengeStart = mechanismIndex + 6;
						lineEnd = text.IndexOf("\r\n", challengeStart,
							StringComparison.OrdinalIgnoreCase);
						if (lineEnd < 0)
						{
							throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
						}
						byte[] challenge;
						challenge = Convert.FromBase64String(
							text.Substring(challengeStart, lineEnd - challengeStart));
						bool complete;
						byte[] token;
						string encodedToken;
						string request;
						// The answer token is written on the same connection; state Sent makes any
						// non-2xx reply to it fail in the default branch.
						token = gssapiContext.mvqmx(challenge, out complete);
						encodedToken = Convert.ToBase64String(token, 0, token.Length);
						request = requestHeaders;
						request = request + "AuthAPI=GSSAPI\r\nAuthBlob=" + encodedToken + "\r\n";
						request = request + "\r\n";
						authState = AuthState.Sent;
						byte[] requestBytes;
						requestBytes = aomhn.GetBytes(request);
						phjtr(requestBytes);
						return Step.ReceiveResponse;
					}
					break;
				case AuthState.AwaitingChallenge:
					if (text[9] != '2')
					{
						string authenticate;
						// Here the header is required and must start with "GSSAPI "; those seven
						// characters are cut off before the rest goes to ponqc.
						authenticate = GetHeader(text, "WWW-Authenticate", true);
						if (!authenticate.StartsWith("GSSAPI ", StringComparison.OrdinalIgnoreCase))
						{
							throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
						}

						string answer;
						answer = new ponqc(authenticate.Substring(7), "Proxy", false).wqwyk(cnxys, hoddd, requestPrefix, destination, "TCP", true);
						// Stored in requestHeaders so every later request, including one rebuilt
						// by SendRequest, carries the answer.
						requestHeaders = requestHeaders + "X-Authorization: Basic " + answer + "\r\n";
						authState = AuthState.Sent;
						// Without Keep-Alive the request is rebuilt through SendRequest; with it,
						// the stored headers plus a blank line are written directly and the next
						// reply is read.
						if (reconnect)
						{
							hbjcy(qfhoo.Debug, "SocksHandler.ReceiveData", "Closing connection ({0}:{1}) for re-authentication.", new object[]{proxyEndPoint.Address, proxyEndPoint.Port});
							return Step.SendRequest;
						}
						else
						{
							byte[] requestBytes;
							requestBytes = aomhn.GetBytes(requestHeaders + "\r\n");
							phjtr(requestBytes);
							return Step.ReceiveResponse;
						}
					}
					break;
				default:
					if (text[9] != '2')
					{
						throw CreateError(text, statusLineEnd);
					}
					break;
			}

			response.Close();
			hbjcy(qfhoo.Debug, "SocksHandler.ReceiveData", "SOCKS connect succeeded.", Array.Empty<object>());
			return Step.Done;
		}

		/// <summary>
		/// Finds "name: " anywhere in the text, ignoring case, and returns the value up to the next
		/// CRLF; a missing header gives null, or throws when required.
		/// </summary>
		private static string GetHeader(string text, string name, bool required)
		{
			int index, start, end;

			name = name + ": ";
			index = text.IndexOf(name, StringComparison.OrdinalIgnoreCase);
			if (index < 0)
			{
				if (required)
				{
					throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
				}
				return null;
			}

			start = index + name.Length;
			end = text.IndexOf("\r\n", start, StringComparison.OrdinalIgnoreCase);
			if (end < start)
			{
				throw new psmtw("Failed to parse SOCKS response: " + "Invalid response format.", fymuf.qyahl);
			}
			return text.Substring(start, end - start);
		}

		/// <summary>
		/// The code is characters 9 to 11 and the reason is the trimmed rest of the status line,
		/// e.g. "HTTP/1.1 403 Forbidden" gives 403 and Forbidden. A code that does not parse is
		/// stored as 0 but still shown in the message.
		/// </summary>
		private static Exception CreateError(string text, int statusLineEnd)
		{
			string code;
			int statusCode;

			code = text.Substring(9, 3);
			try
			{
				statusCode = int.Parse(code, CultureInfo.InvariantCulture);
			}
			catch
			{
				statusCode = 0;
			}
			string reason;
			reason = text.Substring(13, statusLineEnd - 13).Trim();
			return new psmtw(pqwai.bdbdr("Connect to SOCKS proxy failed: {0} (SOCKS return code: {1}).", reason, code), fymuf.qyahl, statusCode);
		}

		public override EndPoint ucfjy(knmmu parameters)
		{
			throw new NotSupportedException("Listen operation is not supported on SOCKS proxy.");
		}

		public override EndPoint rgddu()
		{
			throw new NotSupportedException("Listen operation is not supported on SOCKS proxy.");
		}

		/// <summary>
		/// Holds the 12-byte status line and then single bytes, so 16 bytes suffice.
		/// </summary>
		private byte[] buffer = new byte[16];

		private enum AuthState
		{
			None = 0,
			Sent = 1,
			Negotiating = 2,
			AwaitingChallenge = 3
		}

		private enum Step
		{
			SendRequest = 0,
			ReceiveResponse = 1,
			Done = 2
		}
	}
}
