/*
 * Reads an HTTP response head from a line reader and exposes its body as a stream. The status line
 * is matched against a regex, and header lines are collected up to the first empty line. The
 * headers then decide keep-alive, body length and whether chunked decoding is used for the mfrfh
 * content stream, which reads from the same reader. That stream is wrapped in a ubmem whose errors
 * pass through WrapStreamException and the optional jeram handler. Instances come only from qffpr,
 * because the constructor is private.
 */
using System;
using System.Net;
using System.IO;

using Rebex;
using Rebex.Net;

namespace digll
{
	/// <summary>
	/// Represents HTTP response.
	/// </summary>
	internal class cssjv
	{
		/// <summary>
		/// Group 2 of the status-line regex (code and phrase); the constructor rejects values
		/// shorter than 3 characters.
		/// </summary>
		private readonly string status;
		private readonly mepiv headers;
		/// <summary>
		/// Null when the content stream reports a non-zero qrhzg; otherwise the parsed length
		/// header, which is itself null when that header is absent.
		/// </summary>
		private readonly long? bodyLength;
		private readonly mfrfh contentStream;
		private readonly ubmem responseStream;
		private qtuuv serverCapabilities;
		private bool isKeepAlive;
		private Version protocolVersion;
		private Action<xqkrs> readerHandler;
		private Func<kxung, Exception> exceptionHandler;

		/// <summary>
		/// HTTP status line (code and phrase)
		/// </summary>
		public string cytjc
		{
			get { return status; }
		}

		/// <summary>
		/// HTTP Status Group; valid only for HTTP transport.
		/// </summary>
		public qhcny hfzzj
		{
			get
			{
				// The first digit selects the group, e.g. "404 Not Found" gives 4; any character
				// outside '1'..'5' maps to yxaen.
				int value = status[0] - '0';
				return (value >= 1 && value <= 5) ? (qhcny)value : qhcny.yxaen;
			}
		}

		/// <summary>
		/// HTTP Status Code; valid only for HTTP transport.
		/// </summary>
		public HttpStatusCode nvzem
		{
			get
			{
				// E.g. "200 OK" gives "200", then 200; a failed szhis.tuvis parse yields 0 instead
				// of throwing.
				if (status.Length < 3)
					return (HttpStatusCode)0;

				int value;
				if (!szhis.tuvis(status.Substring(0, 3), out value))
					return (HttpStatusCode)0;

				return (HttpStatusCode)value;
			}
		}

		/// <summary>
		/// HTTP Phrase; valid only for HTTP transport.
		/// </summary>
		public string hpxtg
		{
			get
			{
				// The phrase starts after the three-digit code and one separator, so "200 OK"
				// gives "OK", while "200 " (length 4) gives "".
				if (status.Length < 5)
					return "";

				return status.Substring(4);
			}
		}

		/// <summary>
		/// Server capabilities reported in Server header; valid only for HTTP transport.
		/// </summary>
		public qtuuv stucj
		{
			get { return serverCapabilities; }
			private set { serverCapabilities = value; }
		}

		/// <summary>
		/// HTTP headers
		/// </summary>
		public mepiv qrauk
		{
			get { return headers; }
		}

		/// <summary>
		/// Returned data size in bytes; -1 if not known
		/// </summary>
		public long scuze
		{
			get { return bodyLength ?? -1; }
		}

		/// <summary>
		/// Server software name and version
		/// </summary>
		public string cjlal
		{
			// The header indexer returns null for an absent header, so a fixed fallback string is
			// returned instead.
			get { return headers[et.fi(628)] ?? et.fi(2981); }
		}

		internal bool ratkp
		{
			get { return isKeepAlive; }
			private set { isKeepAlive = value; }
		}

		public Version mvtpq
		{
			get { return protocolVersion; }
			private set { protocolVersion = value; }
		}

		public Action<xqkrs> ouexh
		{
			get { return readerHandler; }
			set { readerHandler = value; }
		}

		public Func<kxung, Exception> jeram
		{
			get { return exceptionHandler; }
			set { exceptionHandler = value; }
		}

		#region .ctor

		/// <summary>
		/// Tries to receive and parse HTTP response from the reader.
		/// Returns null if no data is available.
		/// </summary>
		internal static cssjv qffpr(xqkrs reader, cfcmj client)
		{
			// Any non-null line, even an empty one, is treated as a status line; the constructor
			// throws kxung if it does not match.
			string line = reader.ReadLine();
			if (line == null)
				// no more data
				return null;
			return new cssjv(reader, client, line);
		}

		private static readonly System.Text.RegularExpressions.Regex statusLineRegex =
			new System.Text.RegularExpressions.Regex(et.fi(5607), System.Text.RegularExpressions.RegexOptions.Compiled);

		private cssjv(xqkrs reader, cfcmj client, string protocolHeader)
		{
			var mPrologueMatch = statusLineRegex.Match(protocolHeader);
			if (!mPrologueMatch.Success)
			{
				client.gjxtd(zkbne.dtaek, et.fi(671), et.fi(2995), protocolHeader);
				throw new kxung(et.fi(2963), rlfnw.mshfx);
			}

			// new Version throws if the captured text is not in a form Version accepts.
			mvtpq = new Version(mPrologueMatch.Groups[1].Value);
			status = mPrologueMatch.Groups[2].Value;
			client.gjxtd(zkbne.ghgoi, et.fi(671), et.fi(3041), status);

			// Keeps hfzzj's status[0] access and the three-character code substring in range.
			if (status.Length < 3)
				throw new kxung(et.fi(3065), rlfnw.mshfx);

			// read headers
			int headersCount = 0;
			headers = new mepiv();
			while (true)
			{
				var line = reader.ReadLine();
				if (string.IsNullOrEmpty(line))
					break;

				// Lines with no colon, or one at index 0, are skipped but still counted in
				// headersCount; keys that are empty after trimming are dropped.
				int colon = line.IndexOf(':');
				if (colon > 0)
				{
					string key = line.Substring(0, colon).Trim();
					string val = line.Substring(colon + 1).Trim();
					if (key.Length > 0)
						headers.kqbmx(key, val);
				}
				headersCount++;
			}
			client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(3035), headersCount);

			// For these two status prefixes the constructor returns early: contentStream and
			// responseStream stay null and keep-alive stays false, so later members must
			// null-check.
			if (status.StartsWith(et.fi(2605)))
				return;

			if (status.StartsWith(et.fi(2608)))
				return;

			// Capabilities start at cfkha and gain one flag per header value, chosen by the first
			// case-insensitive prefix match; the last two checks are skipped when szhis.wqywb is
			// set.
			if (status.StartsWith(et.fi(2619)))
			{
				qtuuv capabilities = qtuuv.cfkha;
				foreach (string product in headers.fyaaw(et.fi(3601)))
				{
					if (product.StartsWith(et.fi(3936), StringComparison.OrdinalIgnoreCase))
					{
						capabilities |= qtuuv.ypluz;
						continue;
					}

					if (product.StartsWith(et.fi(4068), StringComparison.OrdinalIgnoreCase))
					{
						capabilities |= qtuuv.tenvy;
						continue;
					}

					if (product.StartsWith(et.fi(850), StringComparison.OrdinalIgnoreCase))
					{
						capabilities |= qtuuv.ftnoq;
						continue;
					}

					if (szhis.wqywb)
						continue;

					if (product.StartsWith(et.fi(853), StringComparison.OrdinalIgnoreCase))
					{
						capabilities |= qtuuv.slrrp;
						continue;
					}

					if (product.StartsWith(et.fi(931), StringComparison.OrdinalIgnoreCase))
					{
						capabilities |= qtuuv.smmem;
						continue;
					}
				}
				stucj = capabilities;
			}

			// get Content-Length
			string contentLengthStr = headers[et.fi(2279)];
			long? contentLength = null;
			if (contentLengthStr != null)
			{
				// NumberStyles.None accepts only digits, so a sign, whitespace or overflowing
				// value throws from long.Parse out of the constructor.
				contentLength = long.Parse(contentLengthStr,
					System.Globalization.NumberStyles.None,
					System.Globalization.CultureInfo.InvariantCulture);
				client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(2622), contentLengthStr);
			}
			else
				client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(2658));

			// get Connection
			string connection = headers[et.fi(583)];
			bool keepAlive;
			if (connection == null)
			{
				// Without the header, keep-alive depends only on the protocol version; otherwise
				// it requires an exact case-insensitive token match.
				keepAlive = mvtpq >= mepiv.mnpdy;
				client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(2635), keepAlive ? et.fi(588) : et.fi(2747));
			}
			else
			{
				keepAlive = string.Equals(connection, et.fi(588), StringComparison.OrdinalIgnoreCase);
				client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(2749), connection);
			}

			// get Content-Type
			string contentType = headers[et.fi(2715)];
			if (contentType == null)
				client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(2794));
			else
				client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(2769), contentType);

			// For this client mode or these status prefixes the body is forced to length 0,
			// unchunked, whatever the headers say.
			if (client.ltmwy == et.fi(5425) || status.StartsWith(et.fi(5428)) ||
				status.StartsWith(et.fi(5434)) || status.StartsWith(et.fi(5438)))
			{
				contentStream = new mfrfh(reader, false, et.fi(6316), 0, keepAlive, client, this);
			}
			else
			{
				bool chunked = false;
				long? effectiveLength = contentLength;

				// get Transfer-Encoding
				string transferEncoding = headers[et.fi(2185)];
				if (transferEncoding != null)
				{
					client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(5378), transferEncoding);

					if (string.Equals(transferEncoding, et.fi(2207), StringComparison.OrdinalIgnoreCase))
						chunked = true;

					// Any non-empty transfer encoding discards the length, even when it is not the
					// chunked token.
					if (transferEncoding.Length > 0)
					{
						if (effectiveLength != null)
						{
							effectiveLength = null;
							client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(5473));
						}
					}
				}
				else
					client.gjxtd(zkbne.aegpw, et.fi(671), et.fi(5536));

				// A keep-alive response with neither a length nor chunking is rejected; without
				// keep-alive the stream gets a null length.
				if (effectiveLength == null && !chunked && keepAlive)
				{
					throw new kxung(et.fi(5518), rlfnw.mshfx);
				}

				contentStream = new mfrfh(reader, chunked, contentType, effectiveLength, keepAlive, client, this);
			}

			bodyLength = contentStream.qrhzg != 0 ? null : contentLength;
			ratkp = keepAlive;
			// WrapStreamException turns stream failures into a kxung with status oqpit and this
			// response, passed through xywrv.
			responseStream = new ubmem(contentStream, client.mhfjr, WrapStreamException);
		}

		#endregion .ctor

		internal void lbazk()
		{
			if (contentStream != null)
				contentStream.zvrrk();
		}

		/// <summary>
		/// Gets a stream to read content body.
		/// </summary>
		public Stream xexho()
		{
			// The stream is picked before the zqrun check, so a set zqrun throws even when
			// Stream.Null would have been returned.
			Stream stream = (contentStream != null && contentStream.CanRead) ? (Stream)responseStream : System.IO.Stream.Null;

			if (responseStream != null && responseStream.zqrun)
				throw new kxung(et.fi(647), rlfnw.oqpit, this);

			return stream;
		}

		/// <summary>
		/// Closes the response.
		/// </summary>
		public void rzjnx()
		{
			if (contentStream != null)
				contentStream.Close();
		}

		internal void uxkev(xqkrs reader)
		{
			// Copying to a local keeps a concurrent reset to null from landing between the check
			// and the call.
			var handler = ouexh;
			if (handler != null)
				handler(reader);
		}

		/// <summary>
		/// Callers receive the handler's replacement exception if jeram is set, otherwise the same
		/// instance.
		/// </summary>
		internal Exception xywrv(kxung ex)
		{
			var handler = jeram;
			if (handler != null)
				return handler(ex);
			return ex;
		}

		private Exception WrapStreamException(Exception ex)
		{
			return xywrv(new kxung(et.fi(647), rlfnw.oqpit, this, ex));
		}
	}
}
