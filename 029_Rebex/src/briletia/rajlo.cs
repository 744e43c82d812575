/*
 * Parses an HTTP response from a line reader. The static factory iusja reads the first line and
 * passes it to the private constructor. The constructor matches the status line, collects header
 * lines up to an empty line, derives feature flags, content length and the body-termination mode
 * from headers, and then builds the body stream. That stream is wrapped in a second stream whose
 * errors go through wrapStreamError and then the optional znbzr callback. Callers read the body
 * through ekafz and release it with iufid or sbkkx, while properties expose pieces of the stored
 * status line and the headers.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;

using Rebex;
using Rebex.Net;

namespace briletia
{
	/// <summary>
	/// Represents an HTTP response.
	/// </summary>
	internal class rajlo
	{
		/// <summary>
		/// Match group 1 is parsed as the protocol version and group 2 is kept as the status line
		/// text.
		/// </summary>
		static readonly Regex statusLineRegex = new Regex(global::fb.fq(3986), RegexOptions.Compiled);

		readonly string statusLine;
		readonly dcyiv headers;
		readonly long? bodyLength;
		readonly fovlz contentStream;
		readonly tzgsu responseStream;

		/// <summary>
		/// Errors raised by the response stream become an HttpException that carries this response
		/// and the original error as its inner exception; rwvcv then lets the znbzr callback
		/// replace it.
		/// </summary>
		Exception wrapStreamError(Exception p0)
		{
			return rwvcv(new HttpException(global::fb.fq(1778), xfock.qycpu, this, p0));
		}

		rajlo(sgxxk reader, psnuq client, string protocolHeader)
		{
			var match = statusLineRegex.Match(protocolHeader);
			if(!match.Success)
			{
				client.hddry(jgygo.fclue, global::fb.fq(1770), global::fb.fq(3526), new object[] { protocolHeader });
				throw new HttpException(global::fb.fq(3494), xfock.vegan);
			}

			// The Version constructor throws if the captured text is not in version form.
			zztwe = new Version(match.Groups[1].Value);
			statusLine = match.Groups[2].Value;

			client.hddry(jgygo.wunti, global::fb.fq(1770), global::fb.fq(3472), new object[] { statusLine });
			// At least three characters are required, because jgxia reads the first three as the
			// code and cfvwe reads the first one.
			if(statusLine.Length < 3) // e.g. "404"
				throw new HttpException(global::fb.fq(3464), xfock.vegan);

			// read headers
			int headerCount = 0;
			headers = new dcyiv();
			// The loop ends at an empty line or at end of input (null). Lines with no colon, or
			// with a colon at position 0, are counted but not stored. For example, "X-A: 1" is
			// stored under name "X-A" with value "1".
			while(true)
			{
				string line = reader.ReadLine();
				if(string.IsNullOrEmpty(line))
					break;

				int sepPos = line.IndexOf(':');
				if(sepPos > 0)
				{
					// plain name: value
					string name = line.Substring(0, sepPos).Trim();
					string value = line.Substring(sepPos + 1).Trim();
					if(name.Length > 0)
						headers.losju(name, value);
				}
				headerCount++;
			}

			client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3694), new object[] { headerCount });

			// For these status prefixes the constructor returns early, so contentStream and
			// responseStream stay null and bodyLength stays null; ekafz then returns Stream.Null
			// and hzmjs returns -1.
			if(statusLine.StartsWith(global::fb.fq(3652)))
				return;
			if(statusLine.StartsWith(global::fb.fq(3651)))
				return;

			if(statusLine.StartsWith(global::fb.fq(3662)))
			{
				// Flags are OR-ed together for every value jeqbm yields, matched by
				// case-insensitive prefix. The last two prefixes are tested only when hzcll.djrml
				// is false.
				vpuml features = vpuml.norgm;
				foreach(string feature in headers.jeqbm(global::fb.fq(2631)))
				{
					if(feature.StartsWith(global::fb.fq(2387), StringComparison.OrdinalIgnoreCase))
						features |= vpuml.otvrx;
					else if(feature.StartsWith(global::fb.fq(2482), StringComparison.OrdinalIgnoreCase))
						features |= vpuml.rhiij;
					else if(feature.StartsWith(global::fb.fq(1357), StringComparison.OrdinalIgnoreCase))
						features |= vpuml.sbsog;
					else if(!hzcll.djrml)
					{
						if(feature.StartsWith(global::fb.fq(1352), StringComparison.OrdinalIgnoreCase))
							features |= vpuml.kiadn;
						else if(feature.StartsWith(global::fb.fq(1330), StringComparison.OrdinalIgnoreCase))
							features |= vpuml.isuiu;
					}
				}
				kocsl = features;
			}

			string strContentLength = headers[global::fb.fq(3216)];
			long? contentLength = null;
			if(strContentLength != null)
			{
				// NumberStyles.None accepts digits only, so " 12" or "-1" throws FormatException,
				// and values above long.MaxValue throw OverflowException.
				contentLength = long.Parse(strContentLength, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture);
				client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3637), new object[] { strContentLength });
			}
			else
			{
				client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3601));
			}

			string transferEncoding = headers[global::fb.fq(1586)];
			bool connectionClosed;
			if(transferEncoding == null)
			{
				// With no transfer-encoding header, connectionClosed depends only on the parsed
				// version compared against dcyiv.wkrnp.
				connectionClosed = (zztwe >= dcyiv.wkrnp);
				client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3838), new object[] { connectionClosed ? global::fb.fq(1575) : global::fb.fq(3790) });
			}
			else
			{
				// When the header is present, connectionClosed is true only for an exact
				// case-insensitive match of a single value.
				connectionClosed = string.Equals(transferEncoding, global::fb.fq(1575), StringComparison.OrdinalIgnoreCase);
				client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3764), new object[] { transferEncoding });
			}

			string contentEncoding = headers[global::fb.fq(3758)];
			if(contentEncoding == null)
			{
				client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3737));
			}
			else
			{
				client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3936), new object[] { contentEncoding });
			}

			// Here the body stream is built with partial off, an empty encoding and a length of 0,
			// whatever the headers say.
			if(client.qmlpy == global::fb.fq(3904) || statusLine.StartsWith(global::fb.fq(3919)) || statusLine.StartsWith(global::fb.fq(3913)) || statusLine.StartsWith(global::fb.fq(3893)))
			{
				// response should not have body
				contentStream = new fovlz(reader, false, "", 0L, connectionClosed, client, this);
			}
			else
			{
				bool contentLengthPartial = false;
				long? tentativeContentLength = contentLength;

				string contentLengthTransfer = headers[global::fb.fq(3262)];
				if(contentLengthTransfer != null)
				{
					client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3889), new object[] { contentLengthTransfer });
					if(string.Equals(contentLengthTransfer, global::fb.fq(3240), StringComparison.OrdinalIgnoreCase))
						contentLengthPartial = true;
					// Any non-empty value in this header discards the parsed content length, so
					// the body length is not taken from it.
					if(contentLengthTransfer.Length > 0 && tentativeContentLength != null)
					{
						tentativeContentLength = null;
						client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(3856));
					}
				}
				else
				{
					client.hddry(jgygo.bxuoo, global::fb.fq(1770), global::fb.fq(4051));
				}

				// For example, if connectionClosed is true and the header above is non-empty but
				// not the partial value, the tentative length is null and this throws.
				if(connectionClosed && tentativeContentLength == null && !contentLengthPartial)
				{
					// we've got a problem - body termination cannot be determined
					throw new HttpException(global::fb.fq(4005), xfock.vegan);
				}

				contentStream = new fovlz(reader, contentLengthPartial, contentEncoding, tentativeContentLength, connectionClosed, client, this);
			}

			// The original content length is reported only when contentStream.qyknx equals
			// qsswv.ojftt; otherwise hzmjs returns -1.
			bodyLength = contentStream.qyknx != qsswv.ojftt ? null : contentLength;
			atryg = connectionClosed;
			responseStream = new tzgsu(contentStream, client.xjhnr, wrapStreamError);
		}

		internal void sbkkx()
		{
			if(contentStream != null)
				contentStream.lodph();
		}

		/// <summary>
		/// Gets the status code and description of this response.
		/// </summary>
		public string eohfy
		{
			get { return statusLine; }
		}

		/// <summary>
		/// Gets the basic status code (range) of this response.
		/// </summary>
		public besky cfvwe
		{
			get
			{
				// For "404 Not Found", '4' - '0' gives 4, which is cast to besky. A first digit
				// outside 1 to 5, or a non-digit, yields wflvk.
				int code = statusLine[0] - '0';
				if(code >= 1 && code <= 5)
					return (besky)code;
				return besky.wflvk;
			}
		}

		/// <summary>
		/// Gets the HTTP status code included in this response.
		/// </summary>
		public HttpStatusCode jgxia
		{
			get
			{
				int statusLineLen = statusLine.Length;
				if(statusLineLen < 3)
					return (HttpStatusCode)0;

				// The first three characters are parsed by abihk.pjhws, so "404 Not Found" gives
				// 404; a parse failure gives 0.
				if(!abihk.pjhws(statusLine.Substring(0, 3), out int statusCodeByte))
					return (HttpStatusCode)0;

				return (HttpStatusCode)statusCodeByte;
			}
		}

		/// <summary>
		/// Gets the HTTP status code description included in this response.
		/// </summary>
		public string tarae
		{
			get
			{
				// The description starts after the three-digit code and one separator, so "404 Not
				// Found" gives "Not Found".
				if(statusLine.Length < 5)
					return "";

				return statusLine.Substring(4);
			}
		}

		/// <summary>
		/// Gets the available protocol features.
		/// </summary>
		public vpuml kocsl { get; private set; }

		/// <summary>
		/// Gets the collection of response headers.
		/// </summary>
		public dcyiv eusmf
		{
			get { return headers; }
		}

		/// <summary>
		/// Gets the response body length.
		/// </summary>
		/// <remarks>
		/// If the length is unknown, returns -1.
		/// </remarks>
		public long hzmjs
		{
			get { return bodyLength ?? -1L; }
		}

		/// <summary>
		/// Gets the MIME content type of the response message.
		/// </summary>
		public string nwgqw
		{
			// When the header is absent, a fixed fallback value is returned instead of null.
			get { return headers[global::fb.fq(1615)] ?? global::fb.fq(3548); }
		}

		/// <summary>
		/// Gets a value indicating how the response body is terminated.
		/// </summary>
		internal bool atryg { get; private set; }

		/// <summary>
		/// Gets the version of the HTTP protocol used by the response.
		/// </summary>
		public Version zztwe { get; private set; }

		/// <summary>
		/// Gets or sets callback for response reception
		/// </summary>
		public Action<sgxxk> tebvl { get; set; }

		/// <summary>
		/// Gets or sets callback for http exception creation
		/// </summary>
		public Func<HttpException, Exception> znbzr { get; set; }

		internal static rajlo iusja(sgxxk p0, psnuq p1)
		{
			// Returns null when the reader yields no line, so callers must check for null rather
			// than expect an exception.
			string line = p0.ReadLine();
			if(line == null)
				return null;

			return new rajlo(p0, p1, line);
		}

		public Stream ekafz()
		{
			Stream stream;
			// The wrapped stream is handed out only when a content stream exists and is readable;
			// otherwise Stream.Null is used.
			if(contentStream != null && contentStream.CanRead)
				stream = responseStream;
			else
				stream = Stream.Null;

			// This check runs after the stream is chosen and throws whenever the flag on
			// responseStream is set.
			if(responseStream != null && responseStream.eyiec)
				throw new HttpException(global::fb.fq(1778), xfock.qycpu, this);

			return stream;
		}

		public void iufid()
		{
			if(contentStream != null)
				contentStream.Close();
		}

		internal void lcdzy(sgxxk p0)
		{
			// The delegate is copied to a local first, so a concurrent change to null between the
			// check and the call cannot cause a NullReferenceException.
			var callback = tebvl;
			if(callback != null)
				callback(p0);
		}

		internal Exception rwvcv(HttpException p0)
		{
			// Without a callback, the given exception is returned unchanged.
			var callback = znbzr;
			if(callback != null)
				return callback(p0);

			return p0;
		}
	}
}
