/*
 * Opens a tunnel through an HTTP proxy by sending a CONNECT request for the target host and port,
 * then reading the proxy's reply header until the blank line that ends it. uerkk builds the
 * request header once, resolves the proxy endpoint and runs a small state loop. In that loop
 * SendConnectRequest connects and writes the request, and ReadResponse parses the reply and then
 * finishes, resends with an authentication token or asks the loop to reconnect. The request
 * header, auth state and NTLM context are fields shared by these steps and are overwritten by each
 * uerkk call. Error replies become vvlub exceptions that carry a proxy status.
 */
namespace ralridex
{
	using System;
	using System.Net;
	using System.Net.Sockets;
	using System.Globalization;
	using System.IO;
	using System.Security.Cryptography;

	/// <summary>
	/// An HTTP proxy client that creates tunnels using the CONNECT method.
	/// </summary>
	internal class yfdmq : yynlj
	{
		/// <summary>
		/// Steps of the loop in uerkk; Done ends it and returns the caller's endpoint unchanged.
		/// </summary>
		private enum State
		{
			Connect,
			ReadResponse,
			Done,
		}

		/// <summary>
		/// Sent means no further authentication round is expected, so a non-2xx reply then fails;
		/// Ntlm and Negotiate answer a non-2xx reply with one more request.
		/// </summary>
		private enum AuthState
		{
			None,
			Sent,
			Ntlm,
			Negotiate,
		}

		private string requestMethod = null;
		private string requestTarget = null;
		private string targetHost = null;
		IPEndPoint proxyEndPoint = null;
		private int targetPort = 0;
		private string requestHeader = null;
		private jfssc ntlmContext = null;
		private AuthState authState = AuthState.None;
		/// <summary>
		/// Large enough for the 12-byte status prefix; after that it receives one byte at a time.
		/// </summary>
		private readonly byte[] buffer = new byte[16];

		/// <summary>
		/// Connects to the specified server through the proxy.
		/// </summary>
		/// <param name="endpoint">Address and port of the server.</param>
		/// <returns>The specified endpoint.</returns>
		public override EndPoint uerkk(EndPoint endpoint)
		{
			IPEndPoint ipEndPoint = endpoint as IPEndPoint;
			string host;
			int port;
			// IPv6 addresses are bracketed so the colon before the port stays unambiguous, e.g.
			// [::1]:443.
			if (ipEndPoint != null && ipEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
			{
				host = "[" + ipEndPoint.Address.ToString() + "]";
				port = ipEndPoint.Port;
			}
			else
			{
				frzsa(endpoint, out host, out port);
			}
			requestMethod = "CONNECT";
			requestTarget = host + ":" + port.ToString();
			targetHost = host;
			targetPort = port;
			// Example: host example.org, port 443 gives "CONNECT example.org:443 HTTP/1.1\r\nHost:
			// example.org:443\r\n"; the closing blank line is added at send time so auth headers
			// can be appended first.
			requestHeader = requestMethod + " " + requestTarget + " HTTP/1.1\r\nHost: " + requestTarget + "\r\n";
			if (!string.IsNullOrEmpty(zyfqi))
			{
				requestHeader = requestHeader + "User-Agent: " + zyfqi + "\r\n";
			}
			// Kept in a field because SendConnectRequest connects to it again when a Negotiate
			// challenge arrives with Connection: Close.
			proxyEndPoint = tmrqs(riqrv, fvzdx, xzhna.qsmin);
			State state = State.Connect;
			// Every authentication path sets authState to Sent after one round, so the loop
			// reaches Done or throws after at most one resend or reconnect.
			while (true)
			{
				switch (state)
				{
				case State.Connect:
					state = SendConnectRequest();
					continue;
				case State.ReadResponse:
					state = ReadResponse();
					continue;
				default:
					return endpoint;
				case State.Done:
					return endpoint;
				}
			}
		}

		/// <summary>
		/// Not supported for proxy classes.
		/// </summary>
		public override EndPoint boswq(tgeaf proxyParameters)
		{
			throw new NotSupportedException("The operation is not supported for proxy classes.");
		}

		/// <summary>
		/// Accepts a connection through a network.
		/// </summary>
		/// <returns>Returns the socket EndPoint.</returns>
		/// <remarks>Not supported for proxy classes.</remarks>
		public override EndPoint bvqlt()
		{
			throw new NotSupportedException("The operation is not supported for proxy classes.");
		}

		private State SendConnectRequest()
		{
			IPEndPoint ipEndPoint = proxyEndPoint;
			nyngr(ipEndPoint);
			object[] args = new object[2] { targetHost, targetPort };
			spqru(dxiwn.Info, "HttpProxy", "Creating the HTTP tunnel {0}:{1}.", args);
			string request = requestHeader;
			switch (txfjr)
			{
			case qckgz.vnrap:
			{
				// Checked before creating the context, so an unsupported platform fails before
				// anything is sent.
				if (!jfssc.wckzb("NTLM"))
				{
					throw new PlatformNotSupportedException("NTLM authentication is not supported on this platform.");
				}
				ntlmContext = new jfssc("NTLM", mgslk.Connection, riqrv, qkrwo.None, hnmuw, swdnu, estuy);
				// The first NTLM message needs no input; the proxy's challenge is later fed to
				// this same context in ReadResponse.
				byte[] token = ntlmContext.jdkiy(null, out var _);
				string encodedToken = Convert.ToBase64String(token, 0, token.Length);
				request = request + "Proxy-Authorization: NTLM " + encodedToken + "\r\n";
				authState = AuthState.Ntlm;
				break;
			}
			case qckgz.pjpyc:
				// Negotiate adds nothing to the first request; the header is built from the
				// proxy's challenge. Setting it only from None keeps Sent after a reconnect, so no
				// second round starts.
				if (authState == AuthState.None)
				{
					authState = AuthState.Negotiate;
				}
				break;
			default:
				// Basic credentials go out only when both user name and password are non-empty;
				// either way any non-2xx reply will fail.
				if (hnmuw.Length > 0 && swdnu.Length > 0)
				{
					byte[] credentials = yclst.GetBytes(hnmuw + ":" + swdnu);
					request = request + "Proxy-Authorization: Basic " + Convert.ToBase64String(credentials, 0, credentials.Length) + "\r\n";
				}
				authState = AuthState.Sent;
				break;
			}
			request += "\r\n";
			byte[] requestBytes = yclst.GetBytes(request);
			zqwkv(requestBytes);
			return State.ReadResponse;
		}

		private MemoryStream ReadStatusLine()
		{
			// Twelve bytes cover "HTTP/1.1 407", the version, a space and the three-digit status,
			// so index 9 holds the status class.
			int remaining = 12;
			int offset = 0;
			while (remaining > 0)
			{
				int received = swesz.Receive(buffer, offset, remaining, SocketFlags.None);
				if (received == 0)
				{
					throw new vvlub("Connection to the HTTP proxy was unexpectedly closed.", xzhna.lbnkr);
				}
				hntge(dxiwn.Debug, "HttpProxy", "IN: {t}", buffer, offset, received);
				offset += received;
				remaining -= received;
			}
			// Only the version prefix is checked here; the status digits are examined in
			// ReadResponse.
			if (yclst.GetString(buffer, 0, 12).Substring(0, 5) != "HTTP/")
			{
				throw new vvlub("HTTP proxy returned invalid response header.", xzhna.bukax);
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(buffer, 0, 12);
			return memoryStream;
		}

		private State ReadResponse()
		{
			MemoryStream memoryStream = ReadStatusLine();
			while (true)
			{
				// One byte per read stops exactly at the end of the header, so no tunnel data
				// following it is consumed.
				int received = swesz.Receive(buffer, 0, 1, SocketFlags.None);
				memoryStream.Write(buffer, 0, received);
				byte[] data = memoryStream.GetBuffer();
				int length = (int)memoryStream.Length;
				if (received == 0)
				{
					hntge(dxiwn.Debug, "HttpProxy", "IN: {t}", data, 12, length - 12);
					spqru(dxiwn.Info, "HttpProxy", "Connection aborted.", Array.Empty<object>());
					throw new vvlub("HTTP proxy returned invalid response header.", xzhna.lbnkr);
				}
				// The header is complete once the last four bytes are CR LF CR LF; otherwise it
				// keeps reading up to a 64 KiB cap.
				if (data[length - 4] != 13 || data[length - 3] != 10 || data[length - 2] != 13 || data[length - 1] != 10)
				{
					if (length > 65536)
					{
						hntge(dxiwn.Debug, "HttpProxy", "IN: {t}", data, 12, length - 12);
						throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
					}
					continue;
				}
				hntge(dxiwn.Debug, "HttpProxy", "IN: {t}", data, 12, length - 12);
				string response = yclst.GetString(data, 0, length);
				int lineEnd = response.IndexOf("\r\n", StringComparison.OrdinalIgnoreCase);
				// A status line must reach past index 12, because CreateResponseException reads
				// the reason phrase from index 13.
				if (lineEnd < 13)
				{
					throw new vvlub("HTTP proxy returned invalid response header.", xzhna.bukax);
				}
				// For 4xx and 5xx replies the body named by Content-Length, at most 65536 bytes,
				// is drained so the next request on this connection starts clean; without that
				// header nothing is read.
				if (response[9] == '4' || response[9] == '5')
				{
					string contentLength = GetHeaderValue(response, "\r\nContent-Length", false);
					if (contentLength != null)
					{
						int remaining = -1;
						vnsra.ioiqs(contentLength, out remaining);
						if (remaining < 0 || remaining > 65536)
						{
							throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
						}
						byte[] content = new byte[remaining];
						while (remaining > 0)
						{
							int count = swesz.Receive(content, 0, remaining, SocketFlags.None);
							if (count == 0)
							{
								throw new vvlub("HTTP proxy returned invalid response header.", xzhna.lbnkr);
							}
							hntge(dxiwn.Debug, "HttpProxy", "IN: {t}", content, 0, count);
							remaining -= count;
						}
					}
				}
				bool closeConnection = string.Equals(GetHeaderValue(response, "\r\nConnection", false), "Close", StringComparison.OrdinalIgnoreCase);
				switch (authState)
				{
				case AuthState.Ntlm:
					// Any non-2xx reply other than 407 ends the NTLM attempt.
					if (response[9] != '2')
					{
						if (response.Substring(9, 3) != "407")
						{
							throw CreateResponseException(response, lineEnd);
						}
						string headerName = "Proxy-Authenticate:";
						int headerIndex = response.IndexOf(headerName, StringComparison.OrdinalIgnoreCase);
						if (headerIndex < 0)
						{
							throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
						}
						int schemeIndex = response.IndexOf("NTLM", headerIndex, StringComparison.OrdinalIgnoreCase);
						// The scheme name must begin within 10 characters of the header name, e.g.
						// "Proxy-Authenticate: NTLM TlRM..." matches.
						if (schemeIndex < 0 || schemeIndex > headerIndex + headerName.Length + 10)
						{
							throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
						}
						int tokenEnd = response.IndexOf("\r\n", schemeIndex + 5, StringComparison.OrdinalIgnoreCase);
						if (tokenEnd < 0)
						{
							throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
						}
						// The text after "NTLM" still starts with a space, which
						// Convert.FromBase64String skips as whitespace.
						byte[] inToken = Convert.FromBase64String(response.Substring(schemeIndex + 4, tokenEnd - (schemeIndex + 4)));
						byte[] outToken = ntlmContext.jdkiy(inToken, out var _);
						string encodedToken = Convert.ToBase64String(outToken, 0, outToken.Length);
						string request = requestHeader;
						request = request + "Proxy-Authorization: NTLM " + encodedToken + "\r\n";
						request += "\r\n";
						// The reply to this second NTLM message is then judged by the default
						// branch.
						authState = AuthState.Sent;
						byte[] requestBytes = yclst.GetBytes(request);
						zqwkv(requestBytes);
						return State.ReadResponse;
					}
					break;
				case AuthState.Negotiate:
					if (response[9] != '2')
					{
						string challenge = GetHeaderValue(response, "\r\nProxy-Authenticate", true);
						if (!challenge.StartsWith("Negotiate", StringComparison.OrdinalIgnoreCase))
						{
							throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
						}
						// Substring(9) drops the nine-letter scheme name; the remaining challenge
						// text is combined with the credentials, method and target.
						string authorization = new ernyk(challenge.Substring(9), "MD5", false).veqau(hnmuw, swdnu, requestMethod, requestTarget, "auth", true);
						// Appended to the field itself, not a copy, so a reconnect through
						// SendConnectRequest sends it again.
						requestHeader = requestHeader + "Proxy-Authorization: Negotiate " + authorization + "\r\n";
						authState = AuthState.Sent;
						if (closeConnection)
						{
							spqru(dxiwn.Info, "HttpProxy", "Reconnecting to the proxy {0}:{1}.", new object[] { proxyEndPoint.Address, proxyEndPoint.Port });
							return State.Connect;
						}
						byte[] requestBytes = yclst.GetBytes(requestHeader + "\r\n");
						zqwkv(requestBytes);
						return State.ReadResponse;
					}
					break;
				default:
					if (response[9] != '2')
					{
						throw CreateResponseException(response, lineEnd);
					}
					break;
				}
				memoryStream.Close();
				spqru(dxiwn.Info, "HttpProxy", "Tunnel created.", Array.Empty<object>());
				return State.Done;
			}
		}

		/// <summary>
		/// Callers prefix names with "\r\n", so only a header at line start matches. Example:
		/// "\r\nConnection: close\r\n" yields "close". Returns null when absent and not required.
		/// </summary>
		private static string GetHeaderValue(string response, string headerName, bool required)
		{
			headerName = headerName + ": ";
			int start = response.IndexOf(headerName, StringComparison.OrdinalIgnoreCase);
			if (start < 0)
			{
				if (required)
				{
					throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
				}
				return null;
			}
			start += headerName.Length;
			int end = response.IndexOf("\r\n", start, StringComparison.OrdinalIgnoreCase);
			if (end < start)
			{
				throw new vvlub("HTTP proxy returned invalid response header.", xzhna.garhn);
			}
			return response.Substring(start, end - start);
		}

		/// <summary>
		/// Takes the code from positions 9 to 11 and the reason phrase from 13 to the line end;
		/// "HTTP/1.1 403 Forbidden" gives 403 and "Forbidden", and a non-numeric code becomes 0.
		/// </summary>
		private static Exception CreateResponseException(string response, int idxEndOfFirstLine)
		{
			string text = response.Substring(9, 3);
			if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
			{
				result = 0;
			}
			return new vvlub(vnsra.gadkk("HTTP proxy returned {0}.", response.Substring(13, idxEndOfFirstLine - 13).Trim(), text), xzhna.garhn, result);
		}
	}
}
