/*
 * Opens a tunnel to a target endpoint through an HTTP-style proxy by sending a request with a Host
 * header and reading status replies until a 2xx arrives. fxygo builds the request text once and
 * then alternates between SendRequest, which connects and sends, and ReadReply. ReadReply parses
 * each reply and decides whether to finish, answer an authentication challenge on the same
 * connection, or reconnect. The requestHeaders, authState and ntlmContext fields carry state
 * between these calls. Basic, NTLM or Digest proxy authentication is chosen from base.ermkh, and
 * failures surface as mgitd exceptions.
 */
namespace crric
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.IO.Compression;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Net.Security;
	using System.Net.Sockets;
	using System.Runtime.ExceptionServices;
	using System.Security.Authentication;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Text;
	using System.Timers;

	internal class peafc : ghqfy
	{
		private enum State
		{
			Connect,
			ReadReply,
			Established,
		}

		public override EndPoint fxygo(EndPoint endPoint)
		{
			string host;
			int port;
			IPEndPoint ipEndPoint = endPoint as IPEndPoint;
			// An IPv6 address is put in brackets so its colons are not confused with the port
			// separator, so ::1 with port 21 gives "[::1]:21".
			if (ipEndPoint != null && ipEndPoint.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
			{
				host = "[" + ipEndPoint.Address.ToString() + "]";
				port = ipEndPoint.Port;
			}
			else
			{
				ghqfy.rrzzm(endPoint, out host, out port);
			}

			this.requestTarget = "/connect_ftp_data_passive_tls_p0";
			this.hostAndPort = host + ":" + port.ToString();
			this.targetHost = host;
			this.targetPort = port;
			// This is the request line and Host header reused for every attempt; the Digest path
			// appends its authorization header here so that a reconnect resends it.
			this.requestHeaders = string.Concat(new string[]
			{
				this.requestTarget,
				" proxy=",
				this.hostAndPort,
				"\r\nHost: ",
				this.hostAndPort,
				"\r\n"
			});
			if (!string.IsNullOrEmpty(base.irssg))
				this.requestHeaders = this.requestHeaders + "User-Agent: " + base.irssg + "\r\n";

			// The proxy endpoint is resolved once here, so a reconnect after a Digest challenge
			// goes back to the same proxy address.
			this.proxyEndPoint = base.yyqsv(base.ibvna, base.qehfi, pgehn.zzdyw);

			// The loop ends only when ReadReply returns Established, and every failure leaves it
			// by throwing; the caller gets the original endPoint back.
			peafc.State state = peafc.State.Connect;
			while (state != peafc.State.Established)
			{
				if (state == peafc.State.Connect)
					state = this.SendRequest();
				else
					state = this.ReadReply();
			}
			return endPoint;
		}

		private peafc.State SendRequest()
		{
			// A new proxy connection is opened on each call: on the first attempt, and again after
			// a Digest challenge that came with Connection: close.
			base.oawcq(this.proxyEndPoint);
			this.wuspo(ozphu.qximz, "/connect_ftp_data_passive_tls_p0", "Connecting to {0}:{1} through proxy.", new object[] { this.targetHost, this.targetPort });

			string request = this.requestHeaders;
			// NTLM sends its first token here, and ReadReply sends the second token on the same
			// connection.
			if (base.ermkh == orzki.zpfke)
			{
				if (!lndrm.mxobd("NTLM"))
					throw new PlatformNotSupportedException("NTLM proxy authentication is not supported on this platform in this Rebex Secure Mail version.");

				this.ntlmContext = new lndrm("NTLM", dokwr.aecyaqk, base.ibvna, aibfd.gnxop, base.tjjnl, base.ohcjy, base.sefls);
				bool completed;
				byte[] token = this.ntlmContext.qtkgr(null, out completed);
				string encodedToken = Convert.ToBase64String(token, 0, token.Length);
				request = request + "Proxy-Authorization: NTLM " + encodedToken + "\r\n";
				this.authState = peafc.AuthState.NtlmNegotiating;
			}
			else if (base.ermkh == orzki.abqrh)
			{
				// Digest sends no credentials at first and waits for the challenge. After a
				// reconnect, authState is already Sent, so the header already appended to
				// requestHeaders is sent unchanged.
				if (this.authState == peafc.AuthState.None)
					this.authState = peafc.AuthState.DigestRequested;
			}
			else
			{
				// Basic credentials are added only when both the user name and password are
				// non-empty. authState becomes Sent either way, so any later non-2xx reply is a
				// failure.
				if (base.tjjnl.Length > 0 && base.ohcjy.Length > 0)
				{
					byte[] credentials = base.tawdg.GetBytes(base.tjjnl + ":" + base.ohcjy);
					request = request + "Proxy-Authorization: Basic " + Convert.ToBase64String(credentials, 0, credentials.Length) + "\r\n";
				}
				this.authState = peafc.AuthState.Sent;
			}
			request += "\r\n";
			byte[] requestBytes = base.tawdg.GetBytes(request);
			base.svxck(requestBytes);
			return peafc.State.ReadReply;
		}

		private MemoryStream ReadStatusPrefix()
		{
			int offset = 0;
			// Exactly 12 bytes are read first, which is enough for "HTTP/1.1 200" with the status
			// code at offsets 9 to 11. A zero-byte receive means the proxy closed the stream.
			while (offset < 12)
			{
				int received = base.jrfnd.Receive(this.buffer, offset, 12 - offset, SocketFlags.None);
				if (received == 0)
				{
					throw new mgitd("Proxy stream ended unexpectedly.", pgehn.qigeh);
				}
				this.azayu(ozphu.fczcf, "/connect_ftp_data_passive_tls_p0", "Reading", this.buffer, offset, received);
				offset += received;
			}
			if (base.tawdg.GetString(this.buffer, 0, 12).Substring(0, 5) != "HTTP/")
			{
				throw new mgitd("Proxy server returned an unexpected reply.", pgehn.obezr);
			}
			MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(this.buffer, 0, 12);
			return memoryStream;
		}

		private peafc.State ReadReply()
		{
			MemoryStream stream = this.ReadStatusPrefix();
			byte[] data;
			int length;
			while (true)
			{
				// The rest of the header block is read one byte at a time so that nothing past the
				// blank line is taken from the socket. The stream already holds 12 bytes, so the
				// last-four-byte check stays inside the data.
				int received = base.jrfnd.Receive(this.buffer, 0, 1, SocketFlags.None);
				stream.Write(this.buffer, 0, received);
				data = stream.GetBuffer();
				length = (int)stream.Length;
				if (received == 0)
				{
					this.azayu(ozphu.fczcf, "/connect_ftp_data_passive_tls_p0", "Reply", data, 12, length - 12);
					this.wuspo(ozphu.qximz, "/connect_ftp_data_passive_tls_p0", "Proxy server closed the connection before authentication negotiation was completed.", new object[0]);
					throw new mgitd("Proxy server returned an unexpected reply.", pgehn.qigeh);
				}
				if (data[length - 4] == 13 && data[length - 3] == 10 && data[length - 2] == 13 && data[length - 1] == 10)
				{
					break;
				}
			}

			this.azayu(ozphu.fczcf, "/connect_ftp_data_passive_tls_p0", "Reading", data, 12, length - 12);
			string reply = base.tawdg.GetString(data, 0, length);
			int lineEnd = reply.IndexOf("\r\n", StringComparison.OrdinalIgnoreCase);
			// The status line must extend past offset 12, where the reason phrase starts, because
			// CreateReplyException cuts the phrase from there.
			if (lineEnd < 13)
			{
				throw new mgitd("Proxy server returned an unexpected reply.", pgehn.obezr);
			}
			// For a 4xx or 5xx reply, a body of up to 65536 bytes given by Content-Length is read
			// and only logged. This leaves the connection at the start of the next reply for an
			// authentication retry.
			if (reply[9] == '4' || reply[9] == '5')
			{
				string contentLengthText = peafc.GetHeaderValue(reply, "Content-Length", false);
				if (contentLengthText != null)
				{
					int contentLength = -1;
					sacnx.zqtiz(contentLengthText, out contentLength);
					if (contentLength < 0 || contentLength > 65536)
					{
						throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
					}
					byte[] body = new byte[contentLength];
					while (contentLength > 0)
					{
						int bodyReceived = base.jrfnd.Receive(body, 0, contentLength, SocketFlags.None);
						if (bodyReceived == 0)
						{
							throw new mgitd("Proxy server returned an unexpected reply.", pgehn.qigeh);
						}
						this.azayu(ozphu.fczcf, "/connect_ftp_data_passive_tls_p0", "Reply", body, 0, bodyReceived);
						contentLength -= bodyReceived;
					}
				}
			}
			// The value is trimmed, so a header written as "Connection: close" compares equal
			// to "close".
			bool connectionClosed = string.Equals((peafc.GetHeaderValue(reply, "Connection", false) ?? "").Trim(), "close", StringComparison.OrdinalIgnoreCase);
			switch (this.authState)
			{
				case peafc.AuthState.NtlmNegotiating:
				{
					// Any 2xx reply ends negotiation at once. Only a 407 or 401 carries the NTLM
					// challenge; every other status is reported as a failure.
					if (reply[9] != '2')
					{
						string code = reply.Substring(9, 3);
						if (code != "401" && code != "407")
						{
							throw peafc.CreateReplyException(reply, lineEnd);
						}
						string authenticateHeader = code == "407"
							? "Proxy-Authenticate: NTLM " : "WWW-Authenticate: NTLM ";
						int headerIndex = reply.IndexOf(authenticateHeader, StringComparison.OrdinalIgnoreCase);
						if (headerIndex < 0)
						{
							throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
						}
						int schemeIndex = reply.IndexOf("NTLM", headerIndex, StringComparison.OrdinalIgnoreCase);
						if (schemeIndex < 0 || schemeIndex > headerIndex + authenticateHeader.Length + 10)
						{
							throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
						}
						int tokenEnd = reply.IndexOf("\r\n", schemeIndex + 5, StringComparison.OrdinalIgnoreCase);
						if (tokenEnd < 0)
						{
							throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
						}
						// The token runs from after "NTLM" to the end of the line, and
						// Convert.FromBase64String ignores its leading space. The reply to this
						// second request is handled with authState Sent, so only a 2xx then
						// succeeds.
						byte[] challenge = Convert.FromBase64String(reply.Substring(schemeIndex + 4, tokenEnd - (schemeIndex + 4)));
						bool completed;
						byte[] response = this.ntlmContext.qtkgr(challenge, out completed);
						string encodedResponse = Convert.ToBase64String(response, 0, response.Length);
						string request = this.requestHeaders;
						request = request + "Proxy-Authorization: NTLM " + encodedResponse + "\r\n";
						request += "\r\n";
						this.authState = peafc.AuthState.Sent;
						byte[] requestBytes = base.tawdg.GetBytes(request);
						base.svxck(requestBytes);
						return peafc.State.ReadReply;
					}
					break;
				}
				case peafc.AuthState.DigestRequested:
				{
					if (reply[9] != '2')
					{
						// The challenge value is trimmed, so a "Digest " prefix matches whether
						// or not the header has a space after its colon.
						string challenge = peafc.GetHeaderValue(reply, "Proxy-Authenticate", true)
							.Trim();
						if (!challenge.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase))
						{
							throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
						}
						// orzqd gets the challenge text after "Digest ". The response is computed
						// from the stored user name, password, request target and host:port.
						string digestResponse = new orzqd(challenge.Substring(7), "Proxy", false).ywend(base.tjjnl, base.ohcjy, this.requestTarget, this.hostAndPort, "GET", true);
						this.requestHeaders = this.requestHeaders + "Proxy-Authorization: Digest " + digestResponse + "\r\n";
						this.authState = peafc.AuthState.Sent;
						// If the proxy announced it will close the connection, returning Connect
						// makes SendRequest open a new one and send the extended headers;
						// otherwise they go out on the current socket.
						if (connectionClosed)
						{
							this.wuspo(ozphu.qximz, "/connect_ftp_data_passive_tls_p0", "Proxy server closed the connection, reconnecting to {0}:{1}.", new object[] { this.proxyEndPoint.Address, this.proxyEndPoint.Port });
							return peafc.State.Connect;
						}
						byte[] requestBytes = base.tawdg.GetBytes(this.requestHeaders + "\r\n");
						base.svxck(requestBytes);
						return peafc.State.ReadReply;
					}
					break;
				}
				default:
				{
					// Replies received with authState Sent land here: Basic or no credentials, or
					// the second round of NTLM or Digest.
					if (reply[9] != '2')
					{
						throw peafc.CreateReplyException(reply, lineEnd);
					}
					break;
				}
			}
			stream.Close();
			this.wuspo(ozphu.qximz, "/connect_ftp_data_passive_tls_p0", "Proxy connection established.", new object[0]);
			return peafc.State.Established;
		}

		/// <summary>
		/// Finds the first case-insensitive occurrence of the name plus a colon and returns the
		/// text up to the next CRLF without trimming, so the value usually starts with a space. A
		/// missing header gives null, or throws when required is true; a header with no CRLF after
		/// it always throws.
		/// </summary>
		private static string GetHeaderValue(string reply, string headerName, bool required)
		{
			headerName += ":";

			int start = reply.IndexOf(headerName, StringComparison.OrdinalIgnoreCase);
			if (start >= 0)
			{
				start += headerName.Length;
				int end = reply.IndexOf("\r\n", start, StringComparison.OrdinalIgnoreCase);
				if (end < start)
				{
					throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
				}
				return reply.Substring(start, end - start);
			}
			else
			{
				if (required)
				{
					throw new mgitd("Proxy server returned an unexpected reply.", pgehn.svpvx);
				}
				return null;
			}
		}

		/// <summary>
		/// For "HTTP/1.1 407 Proxy Authentication Required", code is "407" and the message ends
		/// "(Proxy Authentication Required [407]).."; a code that does not parse is stored as 0.
		/// </summary>
		private static Exception CreateReplyException(string reply, int lineEnd)
		{
			string code = reply.Substring(9, 3);
			int status;
			try
			{
				status = int.Parse(code, CultureInfo.InvariantCulture);
			}
			catch
			{
				status = 0;
			}
			return new mgitd(string.Concat(new string[]
			{
				"Proxy server returned an unexpected reply (",
				reply.Substring(13, lineEnd - 13).Trim(),
				" [",
				code,
				"]).."
			}), pgehn.svpvx, status);
		}

		/// <summary>
		/// Only the outgoing tunnel through fxygo is offered, and this operation and uekgu always
		/// throw.
		/// </summary>
		public override EndPoint idzrr(hudfd p0)
		{
			throw new NotSupportedException("This operation is not supported on proxy.");
		}

		public override EndPoint uekgu()
		{
			throw new NotSupportedException("This operation is not supported on proxy.");
		}

		private enum AuthState
		{
			None = 0,
			Sent = 1,
			NtlmNegotiating,
			DigestRequested,
		}

		private string requestTarget;

		private string hostAndPort;

		private string targetHost;

		private int targetPort;

		/// <summary>
		/// Holds the 12-byte status prefix and the later one-byte reads.
		/// </summary>
		private byte[] buffer = new byte[16];

		private string requestHeaders;

		private peafc.AuthState authState;

		private IPEndPoint proxyEndPoint;

		/// <summary>
		/// Created for each NTLM attempt in SendRequest and used again in ReadReply to answer the
		/// challenge.
		/// </summary>
		private lndrm ntlmContext;
	}
}
