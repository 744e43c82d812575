/*
 * Opens a tunnel through an HTTP proxy with a CONNECT request. MapEndPoint builds the request text
 * once and resolves the proxy address. It then alternates SendRequest and ReadResponse until the
 * handshake finishes; failures leave as HttpException. proxyState carries the authentication phase
 * between the two. Basic credentials go with the first request. NTLM sends its first message, then
 * answers a 407 challenge on the same connection. Digest sends nothing at first, then resends with
 * a header built from the challenge. Listening operations are not supported.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex;
using SspiDataRepresentation = global::Rebex.Security.Authentication.SspiDataRepresentation;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="HttpProxySocket"]/*' />
	internal class HttpProxySocket : ProxySocket
	{
		string requestMethod;
		string destination;
		string destinationHost;
		int destinationPort;
		/// <summary>
		/// Holds the request line, Host and optional User-Agent without the closing blank line.
		/// Senders append authorization and the final CRLF; the Digest branch appends its header
		/// here permanently.
		/// </summary>
		string standardConnectBody;
		ProxyState proxyState;
		IPEndPoint proxyEndPoint;
		NTDomainAuth ntlm;

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="HttpProxySocket2"]/Method[@name="MapEndPoint(EndPoint)"]/*' />
		public override EndPoint MapEndPoint(EndPoint external)
		{
			var ipv4 = external as IPEndPoint;

			string host;
			int port;
			// IPv6 addresses are bracketed, so ::1 with port 8080 becomes "[::1]:8080".
			if (ipv4 != null && ipv4.AddressFamily == AddressFamily.InterNetworkV6)
			{
				host = "[" + ipv4.Address.ToString() + "]";
				port = ipv4.Port;
			}
			else
			{
				GetHostPort(external, out host, out port);
			}

			this.requestMethod = "CONNECT";
			this.destination = host + ":" + port.ToString();
			this.destinationHost = host;
			this.destinationPort = port;

			// E.g. destination "example.com:443" gives "CONNECT example.com:443 " followed by
			// HTTPVersion.
			this.standardConnectBody = this.requestMethod + " " + this.destination + " " + HTTPVersion + Http.CrLf; // request-line
			this.standardConnectBody = this.standardConnectBody + "Host: " + this.destination + Http.CrLf; // request-header-field

			// add user agent header field
			if (!String.IsNullOrEmpty(this.userAgent))
			{
				this.standardConnectBody = this.standardConnectBody + "User-Agent: " + this.userAgent + Http.CrLf;
			}

			// compute target address (both IPv4/IPv6, no need to distinguish here)
			proxyEndPoint = PerformNameResolution(proxyHost, proxyPort, HttpStatus.ProxyNameResolutionFailed);

			// SendRequest always yields ReadResponse. ReadResponse yields ReadResponse after
			// resending on the same connection, SendRequest for a Digest reconnect, or Done. Done
			// returns the caller's endpoint, not the proxy's.
			Step step = Step.SendRequest;
			while (true)
			{
				if (step == Step.SendRequest)
					step = SendRequest();
				else if (step == Step.ReadResponse)
					step = ReadResponse();
				else
					return external;
			}
		}

		// compose HTTP request
		Step SendRequest()
		{
			// ConnectSocket is called on every pass, which is how the chunked Digest case gets a
			// fresh connection.
			ConnectSocket(proxyEndPoint);
			Log(LogLevel.Debug, "HttpProxySocket", "Establishing tunnel to {0}:{1}.", destinationHost, destinationPort);

			string http = standardConnectBody;

			// add authorization information
			switch (proxyAuth)
			{
				case HttpProxyAuthType.NTLM:
					// NTLM authorization (see http://curl.haxx.se/rfc/ntlm.html#ntHttpAuth)
					if (!NTDomainAuth.IsAvailable("NTLM")) throw new PlatformNotSupportedException("NTLM is only available under Windows operating systems.");
					// Passing a null challenge produces the first NTLM message. The NtlmChallenge
					// state makes ReadResponse expect a 407 reply.
					ntlm = new NTDomainAuth("NTLM", SspiDataRepresentation.Native, proxyHost, SspiContextFlags.None, proxyUsername, proxyPassword, proxyDomain);

					bool complete;
					byte[] buffer1 = ntlm.GetNextMessage(null, out complete);
					string ptempB64 = Convert.ToBase64String(buffer1, 0, buffer1.Length);
					http = http + "Proxy-Authorization: NTLM " + ptempB64 + Http.CrLf;
					proxyState = ProxyState.NtlmChallenge;
					break;

				// The state changes only from None. On the resend the state is already Final, so
				// the header stored in standardConnectBody is used unchanged.
				case HttpProxyAuthType.Digest:
					// digest authorization is sent after the challenge has been received
					if (proxyState == ProxyState.None)
						proxyState = ProxyState.DigestChallenge;
					break;

				// The Basic header is added only when both username and password are non-empty.
				// The Final state means any non-2xx reply becomes an error.
				default:
					// basic authorization
					if (proxyUsername.Length > 0 && proxyPassword.Length > 0)
					{
						// unencrypted (Base-64) password
						byte[] buffer = encoding.GetBytes(proxyUsername + ":" + proxyPassword);
						http = http + "Proxy-Authorization: Basic " + Convert.ToBase64String(buffer, 0, buffer.Length) + Http.CrLf;
					}
					proxyState = ProxyState.Final;
					break;
			}

			// The empty line ends the header block.
			http += Http.CrLf;
			byte[] request = encoding.GetBytes(http);
			WriteSocketBlock(request);
			return Step.ReadResponse;
		}

		/// <summary>
		/// Reads exactly 12 bytes, the length of a status start such as "HTTP/1.1 407", looping
		/// because Receive may return fewer bytes. A zero-byte read means the proxy closed. Indexes
		/// 9 to 11 then hold the status code.
		/// </summary>
		MemoryStream ReadStatusStart()
		{
			int offset = 0;
			int remaining = 12;
			while (remaining != 0)
			{
				int count = tcpSocket.Receive(receiveBuffer, offset, remaining, SocketFlags.None);
				if (count == 0)
					throw new HttpException("Connection was closed by the proxy server.", HttpStatus.ConnectionLost);
				WriteLog(LogLevel.Verbose, "HttpProxySocket", "Received", receiveBuffer, offset, count);
				offset = offset + count;
				remaining = remaining - count;
			}
			if (!encoding.GetString(receiveBuffer, 0, 12).Substring(0, 5).Equals("HTTP/"))
				throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ServerProtocolViolation);

			MemoryStream stream = new MemoryStream();
			stream.Write(receiveBuffer, 0, 12);
			return stream;
		}

		Step ReadResponse()
		{
			// Reads one byte at a time so nothing past the header end is consumed; after a
			// successful CONNECT those bytes belong to the tunnel.
			MemoryStream str = ReadStatusStart();
			for (; ; )
			{
				int count = tcpSocket.Receive(receiveBuffer, 0, 1, SocketFlags.None);

				str.Write(receiveBuffer, 0, count);
				// GetBuffer may be longer than the stream, so only the first length bytes are
				// valid. Length is at least 13 here, so length - 4 is in range.
				byte[] data = str.GetBuffer();
				int length = (int)str.Length;
				if (count == 0)
				{
					WriteLog(LogLevel.Verbose, "HttpProxySocket", "ReceivedHeader", data, 12, length - 12);
					Log(LogLevel.Debug, "HttpProxySocket", "Connection was closed by HTTP server.");
					throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ConnectionLost);
				}
				if (data[length - 4] == '\r' && data[length - 3] == '\n' && data[length - 2] == '\r' && data[length - 1] == '\n')
				{
					WriteLog(LogLevel.Verbose, "HttpProxySocket", "Received", data, 12, length - 12);
					string header = encoding.GetString(data, 0, length);

					int lineEnd = header.IndexOf(Http.CrLf, StringComparison.OrdinalIgnoreCase);
					// The status line must extend past index 13, because CreateReplyException
					// takes the reason phrase from there.
					if (lineEnd < 13)
						throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ServerProtocolViolation);

					// For 4xx or 5xx replies, a Content-Length body of 0 to 65536 bytes is drained
					// and only logged, so each Receive overwrites from offset 0. Larger or
					// negative lengths are rejected.
					if (header[9] == '4' || header[9] == '5')
					{
						string cl;
						cl = GetSubString(header, Http.ContentLength, false);
						if (cl != null)
						{
							int contentLength = -1;
							StringUtil.TryParse(cl, out contentLength);

							if (contentLength < 0 || contentLength > 65536)
								throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);

							byte[] body = new byte[contentLength];
							while (contentLength > 0)
							{
								int received = tcpSocket.Receive(body, 0, contentLength, SocketFlags.None);
								if (received == 0)
									throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ConnectionLost);
								WriteLog(LogLevel.Verbose, "HttpProxySocket", "ReceivedHeader", body, 0, received);
								contentLength = contentLength - received;
							}
						}
					}

					bool chunked;
					// Only the Digest branch uses this flag: a chunked body is not drained, so the
					// retry goes over a new connection.
					chunked = String.Equals(GetSubString(header, Http.TransferEncoding, false), Http.Chunked,
						StringComparison.OrdinalIgnoreCase);

					switch (proxyState)
					{
						// A 2xx reply means the proxy accepted without a challenge. "NTLM" must
						// appear within 10 characters after the header name. The token runs from
						// after "NTLM" to the line end; FromBase64String ignores the leading
						// space.
						case ProxyState.NtlmChallenge:
							if (header[9] == '2')
								break;

							if (!header.Substring(9, 3).Equals("407"))
							{
								// invalid status code
								throw CreateReplyException(header, lineEnd);
							}

							string authHeader = "Proxy-Authenticate:";
							int authPos;
							authPos = header.IndexOf(authHeader, StringComparison.OrdinalIgnoreCase);
							if (authPos < 0)
								throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);

							int schemePos;
							schemePos = header.IndexOf("NTLM", authPos, StringComparison.OrdinalIgnoreCase);
							if (schemePos < 0 || schemePos > authPos + authHeader.Length + 10)
								throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);

							int endPos;
							endPos = header.IndexOf(Http.CrLf, schemePos + 5, StringComparison.OrdinalIgnoreCase);
							if (endPos < 0)
								throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);

							byte[] challenge = Convert.FromBase64String(header.Substring(schemePos + 4,
								endPos - (schemePos + 4)));

							bool complete;
							// The reply to the challenge is sent on the same connection. The Final
							// state means the next reply must be 2xx.
							byte[] buffer3 = ntlm.GetNextMessage(challenge, out complete);
							string ptempB64_3 = Convert.ToBase64String(buffer3, 0, buffer3.Length);

							string request;
							request = standardConnectBody;
							request = request + "Proxy-Authorization: NTLM " + ptempB64_3 + Http.CrLf; // request-header-field

							request += Http.CrLf;
							proxyState = ProxyState.Final;
							byte[] requestBytes = encoding.GetBytes(request);

							// resend HTTP request including authorization header
							WriteSocketBlock(requestBytes);

							return Step.ReadResponse;

						case ProxyState.DigestChallenge:
							if (header[9] == '2')
								break;

							// Passing throwEx as true turns a missing header into ProtocolError.
							// Substring(7) skips "Digest" and the following space.
							string digestChallenge = GetSubString(header, Http.ProxyAuthenticate, true);
							if (!digestChallenge.StartsWith("Digest", StringComparison.OrdinalIgnoreCase))
								throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);
							string authData = new Parser(digestChallenge.Substring(7), ";", false)
								.Parse(proxyUsername, proxyPassword, requestMethod, destination, "", true);

							// Appending to the stored body keeps the header for a reconnect
							// through SendRequest.
							standardConnectBody = standardConnectBody + "Proxy-Authorization: Digest " + authData + Http.CrLf; // request-header-field
							proxyState = ProxyState.Final;

							if (chunked)
							{
								Log(LogLevel.Debug, "HttpProxySocket", "Reconnecting to proxy at {0}:{1}.", proxyEndPoint.Address, proxyEndPoint.Port);
								return Step.SendRequest;
							}

							byte[] digestRequest = encoding.GetBytes(standardConnectBody + Http.CrLf);
							// resend HTTP request including authorization header
							WriteSocketBlock(digestRequest);
							return Step.ReadResponse;

						// Covers Final and None: any status not starting with 2 becomes a reply
						// exception.
						default:
							if (header[9] != '2')
							{
								throw CreateReplyException(header, lineEnd);
							}
							break;
					}
					// This break leaves the read loop after a 2xx header.
					str.Close();
					break;
				}
			}
			Log(LogLevel.Debug, "HttpProxySocket", "Connected");
			return Step.Done;
		}

		/// <summary>
		/// Finds the first "Name: " anywhere in the header, ignoring case, and returns the
		/// untrimmed text up to the next CRLF. For example, "Content-Length: 42\r\n" gives "42".
		/// </summary>
		static string GetSubString(string source, string parameter, bool throwEx)
		{
			parameter = parameter + ": ";
			int fst = source.IndexOf(parameter, StringComparison.OrdinalIgnoreCase);
			if (fst < 0)
			{
				if (throwEx)
					throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);
				else
					return null;
			}

			int i = fst + parameter.Length;

			int i2 = source.IndexOf(Http.CrLf, i, StringComparison.OrdinalIgnoreCase);
			if (i2 < i)
				throw new HttpException("Invalid response received from the proxy server.", HttpStatus.ProtocolError);
			string result = source.Substring(i, i2 - i);
			return result;
		}

		/// <summary>
		/// For "HTTP/1.1 403 Forbidden\r\n" this gives "...: Forbidden (403)." with ErrorCode 403.
		/// A code that cannot be parsed gives ErrorCode 0.
		/// </summary>
		static Exception CreateReplyException(string source, int offset)
		{
			string s = source.Substring(9, 3);
			int t;
			try
			{
				t = Int32.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{ t = 0; }
			return new HttpException(StringUtil.Format("The proxy server reported an error: {0} ({1}).", (source.Substring(13, offset - 13)).Trim(), s),
				HttpStatus.ProtocolError, t);
		}

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="HttpProxySocket2"]/Method[@name="LocalBind(ISocket)"]/*' />
		public override EndPoint LocalBind(ISocket controlSocket)
		{
			throw new NotSupportedException("This operation is not supported by the HTTP proxy.");
		}

		/// <include file='Doc/Common/Proxy.xml' path='//Type[@name="HttpProxySocket2"]/Method[@name="Accept()"]/*' />
		public override EndPoint Accept()
		{
			throw new NotSupportedException("This operation is not supported by the HTTP proxy.");
		}

		/// <summary>
		/// Sixteen bytes cover the 12-byte status start and the later single-byte reads.
		/// </summary>
		byte[] receiveBuffer = new byte[16];

		enum Step
		{
			SendRequest = 0,
			ReadResponse = 1,
			Done = 2,
		}

		/// <summary>
		/// Records which reply ReadResponse expects next. Final means only a 2xx reply is accepted.
		/// </summary>
		enum ProxyState
		{
			None = 0,
			Final = 1,
			NtlmChallenge = 2,
			DigestChallenge = 3,
		}
	}
}
