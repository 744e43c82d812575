/*
 * Opens a tunnel through an HTTP proxy and authenticates to it. keqru builds the request text once
 * from the target host and port, resolves the proxy, and then alternates SendRequest and
 * ReadResponse until a 2xx response ends the loop. SendRequest opens a new connection through
 * oqpno and adds whatever credentials the chosen scheme needs. ReadResponse reads the header byte
 * by byte and drains error bodies. It then finishes, throws, or answers an authentication
 * challenge, either on the same connection or, after a closing digest response, by returning to
 * Connecting. authState carries the authentication step between the two methods, and authContext
 * holds the token exchange for the xlkro scheme.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Globalization;

namespace fimpx
{
	// HTTP tunnel transport (CONNECT)

	internal class xyqnn : rilaz
	{
		// Internal state of HTTP tunnel automaton
		private enum State
		{
			Connecting,
			AwaitingResponse,
			Done
		}

		// State of the proxy authentication
		private enum AuthState
		{
			Initial,
			Sent,
			AwaitingChallenge,
			AwaitingDigestChallenge
		}

		private string requestMethod;								// Request method sent to the proxy
		private string targetAddress;								// Target host:port for proxy

		// Data for proxy:
		private string requestHeaders;								// Request to send to proxy
		/// <summary>
		/// Reused first for the twelve status bytes and then as a one-byte receive buffer.
		/// </summary>
		private readonly byte[] responseBuffer;								// 16 bytes long temporary buffer for getting response from proxy
		private AuthState authState;						// HTTP tunnel's authentication state
		private IPEndPoint proxyEndPoint;						// Proxy endpoint we are to connect to

		// Security context of the authentication in progress:
		sejnc authContext;

		public xyqnn()
		{
			responseBuffer = new byte[16];
		}

		public override EndPoint keqru(EndPoint remoteEndPoint)
		{
			string host;
			int port;
			lmhhq(remoteEndPoint, out host, out port);
			requestMethod = eu.fj(294);
			// targetAddress is kept because the digest step passes it, together with
			// requestMethod, to xwafd.
			targetAddress = host + eu.fj(4147) + port.ToString();

			// requestHeaders lacks the final empty line; each send appends the terminator, so
			// headers can still be added later.
			requestHeaders = requestMethod + eu.fj(6030) + targetAddress + eu.fj(302) + targetAddress + eu.fj(312);
			if (!string.IsNullOrEmpty(eiwxj))
			{
				requestHeaders = requestHeaders + eu.fj(733) + eiwxj + eu.fj(4812);
			}
			// The proxy is resolved once, with failures reported under usrto; a reconnect reuses
			// this endpoint.
			proxyEndPoint = yfpzr(fayhy, jmcjw, aetxa.usrto);

			// run the state machine
			var state = State.Connecting;
			while (state != State.Done)
			{
				switch (state)
				{
					case State.Connecting:
						state = SendRequest(); // never blocks on response, always gets into State.AwaitingResponse
						continue;
					case State.AwaitingResponse:
						state = ReadResponse(); // blocks
						continue;
				}
			}

			// The tunnel now reaches the target, so the caller's endpoint is returned unchanged.
			return remoteEndPoint;
		}

		// Connects to the proxy, completes the request according to the authentication method and sends it
		private State SendRequest()
		{
			// Each call opens a new connection, which is how a digest retry after a closing
			// response starts over.
			oqpno(proxyEndPoint);
			var request = requestHeaders;
			switch (dikic)
			{
				case tssoi.xlkro:
					if (!sejnc.uzlcs(eu.fj(6837)))
					{
						throw new PlatformNotSupportedException(eu.fj(736));
					}
					// The first token is produced with no input challenge; ReadResponse then
					// expects the proxy's challenge to answer it.
					authContext = new sejnc(eu.fj(6837),
						wrccm.phikf, fayhy, onzgo.niety, cucye, bscql, gmjvl);
					bool finished;
					var token = authContext.ztwfh(null, out finished);
					var encodedToken = Convert.ToBase64String(token, 0, token.Length);
					request = request + eu.fj(665) + encodedToken + eu.fj(4812);
					authState = AuthState.AwaitingChallenge;
					break;
				case tssoi.cqqua:
					// Digest sends no credentials at first. Only the first pass moves to
					// AwaitingDigestChallenge, so after a reconnect the state stays Sent and the
					// authorization stored in requestHeaders is used.
					if (authState == AuthState.Initial)
					{
						authState = AuthState.AwaitingDigestChallenge;
					}
					break;
				default:
					// basic
					if (cucye.Length > 0 && bscql.Length > 0)
					{
						// Basic credentials are added only when both user name and password are
						// non-empty; they are joined by the same separator used between host and
						// port and encoded with the request encoding.
						var credentials = fqrvk.GetBytes(cucye + eu.fj(4147) + bscql);
						request = request + eu.fj(690) + Convert.ToBase64String(credentials, 0, credentials.Length) + eu.fj(4812);
					}
					authState = AuthState.Sent;
					break;
			}
			request += eu.fj(4812);
			var data = fqrvk.GetBytes(request);
			qpdnx(data);
			return State.AwaitingResponse;
		}
		
		// Receives 12 bytes, checks if they look like a valid proxy response
		private MemoryStream ReadStatusStart()
		{
			int offset = 0;
			int remaining = 12;
			// Loops until exactly 12 bytes arrive; a zero read means the proxy closed the
			// connection early.
			while (remaining != 0)
			{
				int read = upizd.bbnkj(responseBuffer, offset, remaining, SocketFlags.None);
				if (read == 0)
				{
					throw new wsuef(eu.fj(598), aetxa.ccyvx);
				}
				nwhuq(pniaj.aadld, eu.fj(510), eu.fj(3887), responseBuffer, offset, read);
				offset += read;
				remaining -= read;
			}
			
			// Only the first five characters are compared; the other seven bytes are not checked
			// here.
			if (fqrvk.GetString(responseBuffer, 0, 12).Substring(0, 5) != eu.fj(622))
			{
				throw new wsuef(eu.fj(628), aetxa.mcual);
			}
			// The stream starts with those 12 bytes, so header offsets below count from the start
			// of the status line.
			var x = new MemoryStream();
			x.Write(responseBuffer, 0, 12);
			return x;
		}
			
		// Ensures response from proxy
		private State ReadResponse()
		{
			// Reads the response header up to the terminating empty line.
			// The body of an error response is consumed as well, if its length is announced.

			var response = ReadStatusStart();
			while (true)
			{
				// Reading one byte at a time consumes nothing past the header's end. With a status
				// line such as HTTP/1.1 200 OK, the code digits sit at text positions 9 to 11 and
				// the reason starts at 13.
				int read = upizd.bbnkj(responseBuffer, 0, 1, SocketFlags.None);
				response.Write(responseBuffer, 0, read);
				var buffer = response.GetBuffer();
				int length = (int)response.Length;
				// The bytes after the first twelve are traced before failing, so the partial
				// header is still visible.
				if (read == 0)
				{
					nwhuq(pniaj.aadld, eu.fj(510), eu.fj(525), buffer, 12, length - 12);
					ilybr(pniaj.ohqgc, eu.fj(510), eu.fj(5767));
					throw new wsuef(eu.fj(628), aetxa.ccyvx);
				}
				// The header ends at the first CR LF CR LF; length is at least 13 here, so index
				// length - 4 stays in range.
				if (buffer[length - 4] != '\r' ||
					buffer[length - 3] != '\n' ||
					buffer[length - 2] != '\r' ||
					buffer[length - 1] != '\n')
				{
					continue;
				}

				nwhuq(pniaj.aadld, eu.fj(510), eu.fj(3887), buffer, 12, length - 12);
				// entire response header received, parse it
				var text = fqrvk.GetString(buffer, 0, length);
				var lineEnd = text.IndexOf(eu.fj(4812), StringComparison.OrdinalIgnoreCase);
				// The first line break must come after position 12, or the status code and reason
				// could not be taken from their fixed positions.
				if (lineEnd < 13)
				{
					throw new wsuef(eu.fj(628), aetxa.mcual);
				}

				// Reading off a 4xx or 5xx body leaves the connection positioned at the next
				// response, so a challenge can be answered on the same connection.
				if (text[9] == '4' || text[9] == '5')
				{
					// consume the body of the error response
					var lengthValue = GetHeaderValue(text, eu.fj(4432), false);
					if (lengthValue != null)
					{
						int bodyLength = -1;
						isfuc.udhrr(lengthValue, ref bodyLength);
						// Negative lengths, including a value still -1 if udhrr leaves it
						// unchanged, and bodies over 65536 bytes are rejected before allocating.
						if (bodyLength < 0 || bodyLength > (1 << 16))
						{
							throw new wsuef(eu.fj(628), aetxa.mjbhu);
						}
						var body = new byte[bodyLength];
						// Every read lands at the start of body, since the content is only traced
						// and then discarded.
						while (bodyLength > 0)
						{
							int received = upizd.bbnkj(body, 0, bodyLength, SocketFlags.None);
							if (received == 0)
							{
								throw new wsuef(eu.fj(628), aetxa.ccyvx);
							}
							nwhuq(pniaj.aadld, eu.fj(510), eu.fj(525), body, 0, received);
							bodyLength -= received;
						}
					}
				}

				// A missing header gives false; only the digest branch acts on closing.
				var closing = string.Equals(GetHeaderValue(text, eu.fj(7078), false), eu.fj(5036), StringComparison.OrdinalIgnoreCase);

				switch (authState)
				{
					case AuthState.AwaitingChallenge:
						if (text[9] != '2')
						{
							// Any non-2xx status other than the expected challenge code fails with
							// the proxy's status and reason.
							if (text.Substring(9, 3) != eu.fj(541))
							{
								throw CreateResponseException(text, lineEnd);
							}
							var headerName = eu.fj(537);
							var headerStart = text.IndexOf(headerName, StringComparison.OrdinalIgnoreCase);
							if (headerStart < 0)
							{
								throw new wsuef(eu.fj(628), aetxa.mjbhu);
							}
							var tokenStart = text.IndexOf(eu.fj(6837), headerStart, StringComparison.OrdinalIgnoreCase);
							// The scheme name must appear within ten characters after the header
							// name; the token runs from four characters past it to the end of that
							// line.
							if (tokenStart < 0 || tokenStart > headerStart + headerName.Length + 10)
							{
								throw new wsuef(eu.fj(628), aetxa.mjbhu);
							}
							var tokenEnd = text.IndexOf(eu.fj(4812), tokenStart + 5, StringComparison.OrdinalIgnoreCase);
							if (tokenEnd < 0)
							{
								throw new wsuef(eu.fj(628), aetxa.mjbhu);
							}
							var challenge = Convert.FromBase64String(text.Substring(tokenStart + 4, tokenEnd - (tokenStart + 4)));
							bool finished;
							// The answer goes out with a copy of the base request, leaving
							// requestHeaders unchanged; authState Sent sends the next response to
							// the default branch.
							var token = authContext.ztwfh(challenge, out finished);
							var encodedToken = Convert.ToBase64String(token, 0, token.Length);
							var request = requestHeaders;
							request = string.Concat(request, eu.fj(665), encodedToken, eu.fj(4812));
							request += eu.fj(4812);
							authState = AuthState.Sent;
							var data = fqrvk.GetBytes(request);
							qpdnx(data);
							return State.AwaitingResponse;
						}
						break;
					case AuthState.AwaitingDigestChallenge:
						if (text[9] != '2')
						{
							var challenge = GetHeaderValue(text, eu.fj(564), true);
							// The challenge must start with the expected prefix; its first seven
							// characters are skipped before xwafd parses the rest.
							if (!challenge.StartsWith(eu.fj(6137), StringComparison.OrdinalIgnoreCase))
							{
								throw new wsuef(eu.fj(628), aetxa.mjbhu);
							}
							var authorization = new xwafd(challenge.Substring(7), eu.fj(1924), false).awbmn(cucye, bscql, requestMethod, targetAddress, eu.fj(4274), true);
							// The authorization is appended to requestHeaders for good, so a
							// reconnect through SendRequest sends it again.
							requestHeaders = string.Concat(requestHeaders, eu.fj(961), authorization, eu.fj(4812));
							authState = AuthState.Sent;
							// When the proxy closes after the challenge, the request is resent on
							// a new connection instead of this one.
							if (closing)
							{
								ilybr(pniaj.ohqgc, eu.fj(510), eu.fj(996),
									new object[] { proxyEndPoint.Address, proxyEndPoint.Port });
								return State.Connecting;
							}
							var data = fqrvk.GetBytes(requestHeaders + eu.fj(4812));
							qpdnx(data);
							return State.AwaitingResponse;
						}
						break;
					default:
						// Any non-2xx status fails here, including a second challenge after
						// credentials were sent.
						if (text[9] != '2')
						{
							throw CreateResponseException(text, lineEnd);
						}
						break;
				}

				response.Close();
				ilybr(pniaj.ohqgc, eu.fj(510), eu.fj(1023));
				return State.Done;
			}
		}
		
		// Extracts the value of the given header from the proxy response string;
		// if the header is missing, throws an exception when it is required and returns null otherwise
		private static string GetHeaderValue(string response, string name, bool required)
		{
			// The header is found by a case-insensitive search anywhere in the response text, and
			// its value runs to the next line break.
			var prefix = name + eu.fj(922);
			var start = response.IndexOf(prefix, StringComparison.OrdinalIgnoreCase);
			if (start < 0)
			{
				if (required)
				{
					throw new wsuef(eu.fj(628), aetxa.mjbhu);
				} else
				{
					return null;
				}
			}
			start += prefix.Length;
			var end = response.IndexOf(eu.fj(4812), start, StringComparison.OrdinalIgnoreCase);
			// A header found with no line break after it is treated as malformed.
			if (end < start)
			{
				throw new wsuef(eu.fj(628), aetxa.mjbhu);
			}
			return response.Substring(start, end - start);
		}

		// Creates an exception for some invalid response from proxy
		private static Exception CreateResponseException(string response, int lineEnd)
		{
			var statusText = response.Substring(9, 3);
			int statusCode;
			// A non-numeric status becomes 0; the message carries the reason phrase, from position
			// 13 to the line end, and the three status digits.
			try
			{
				statusCode = int.Parse(statusText, CultureInfo.InvariantCulture);
			}
			catch
			{
				statusCode = 0;
			}
			return new wsuef(isfuc.ocgrn(eu.fj(935), new object[] { response.Substring(13, lineEnd - 13).Trim(), statusText }), aetxa.mjbhu, statusCode);
		}

		/// <summary>
		/// Only the outgoing connect is supported; both other endpoint operations throw
		/// NotSupportedException.
		/// </summary>
		public override EndPoint jskrf(iyuiz owner)
		{
			throw new NotSupportedException(eu.fj(841));
		}

		public override EndPoint fuasb()
		{
			throw new NotSupportedException(eu.fj(841));
		}
	}
}
