/*
 * Parses one HTTP response from a line reader. Read takes the status line and returns null when
 * the reader has no more lines. The constructor validates that line, collects headers up to a
 * blank line, records offered authentication schemes for 401 and 407 responses, and decides the
 * length, chunking and gzip handling of the body. The body is read through ianek, and that stream
 * is wrapped in uhgcf, which passes read failures through ExceptionFilter. Finish drains what is
 * left of the body and Close closes it.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace vcglw
{
    internal class HttpResponse
    {
		/// <summary>
		/// Group 1 holds the digit.digit version and group 2 everything after the single space, so
		/// "HTTP/1.1 404 Not Found" gives "1.1" and "404 Not Found".
		/// </summary>
		private static readonly Regex StatusLineRegex = new Regex(@"^HTTP/(\d\.\d) (.*)$", RegexOptions.Compiled);
	
		private readonly string status;
		private readonly jdxkq					  headers;
		private readonly long?					  contentLength;
		private readonly ianek					  bodyStream;
		private readonly uhgcf					  responseStream;
		private		     wjyob					  authenticationMethods;
		private		     bool					  chunked;
		private		     Version				  version;
		private		     Action<ylgow>			  readerCallback;
		private		     Func<HttpException, Exception>	  exceptionFilter;
	
	    public string		    Status				{ get { return status; } }
	    /// <summary>
	    /// The constructor guarantees at least three characters, so status[0] is always present;
	    /// "404 Not Found" gives group 4, and a leading digit outside 1 to 5 gives cvkor.
	    /// </summary>
	    public cswyo			StatusGroup			{ get { if (status[0] >= '1' && status[0] <= '5') return (cswyo)(status[0] - '0'); return cswyo.cvkor;	} }
	    /// <summary>
	    /// Parses only the first three characters, so "404 Not Found" gives 404; it returns 0 when
	    /// they are not a number.
	    /// </summary>
	    public HttpStatusCode   StatusCode			{ get { if (status.Length >= 3 && cajhx.vgrke(status.Substring(0, 3), out int code)) return (HttpStatusCode)code; return 0; } }
	    /// <summary>
	    /// Skips the three-digit code and its following space, so "404 Not Found" gives "Not
	    /// Found".
	    /// </summary>
	    public string		    StatusDescription	{ get { if (status.Length >= 5) return status.Substring(4); return ""; } }


		// HTTP flags
		public		  wjyob						AuthenticationMethods	{ get { return authenticationMethods; } private  set { authenticationMethods = value; } }
		public		  jdxkq						Headers				{ get { return headers; } }
		public		  long						ContentLength		{ get { return contentLength ?? -1; } }		// byte size of the entity body, or -1 if is disabled (i.e., we can't use it for the validation)
		public		  string					HeaderValue			{ get { return headers[uxthb.kyqtd] ?? ""; } }

		// Response flags
		internal	  bool						IsChunked			{ get { return chunked; } private  set { chunked = value; } }
		public		  Version					ProtocolVersion		{ get { return version; } private  set { version = value; } }
		public		  Action<ylgow>				ReaderCallback		{ get { return readerCallback; } set { readerCallback = value; } }
		public		  Func<HttpException, Exception>	ExceptionFilter		{ get { return exceptionFilter; } set { exceptionFilter = value; } }

		// ------------------------------------------------------------------

		internal static HttpResponse Read(ylgow reader, uajog client)
        {
			// At first, check whether a response is available Then read first header - status line
			string statusLine = reader.ReadLine();
			if (statusLine == null)
            {
				// A null line means the reader reached the end of its input, so no response
				// exists.
				return null;
            }

			return new HttpResponse(reader, client, statusLine);
		}

		private HttpResponse(ylgow reader, uajog client, string protocolHeader)
        {
			// Parse protocol version (on the status line)
			Match match = StatusLineRegex.Match(protocolHeader);
			if (!match.Success)
            {
				client.piciy(hsebv.kqYeh, "Http:Response", "Invalid response status line. It does not match the HTTP protocol (line=\"{0}\")", protocolHeader);
				throw new HttpException("Invalid response status line. The response does not match the HTTP protocol specification.", egcza.xylwo);
			}

			// Parse HTTP version and status text
			ProtocolVersion = new Version(match.Groups[1].Value);
			status = match.Groups[2].Value;

			client.piciy(hsebv.wpenp, "Http:Response", "HTTP response status line: \"{0}\"", status);
			// At least three characters are required because StatusGroup and StatusCode read the
			// leading code.
			if (status.Length < 3)
            {
				throw new HttpException("Invalid response header. It does not match the HTTP protocol.", egcza.xylwo);
			}

			// Read other headers
			int headerCount = 0;
			headers = new jdxkq();
            // Reading stops at the first empty line, which ends the header block, or at the end of
            // input.
            for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
            {
				int colon = line.IndexOf(':');
				// A line with no colon, or with a colon first, is not stored but still counts
				// toward headerCount.
				if (colon > 0)
				{
					string name = line.Substring(0, colon).Trim();
					string value		= line.Substring(colon + 1).Trim();
					if (name.Length > 0) 
						headers.nstak(name, value);
				}
				headerCount++;
			}
            client.piciy(hsebv.wcawg, "Http:Response", "{0} HTTP response headers were parsed", headerCount);

			if (status.StartsWith("2.") || status.StartsWith("1."))
            {
				return;
			}

			if (status.StartsWith("401") || status.StartsWith("407"))
            {
				wjyob methods = wjyob.vrhyt;
				// Each value of this header is matched by a case-insensitive prefix, and the
				// matching flags are OR'd onto vrhyt, so one response can offer several schemes.
				foreach (string text in headers.zqpkg(uxthb.kyyfw))
                {
					if ((text.StartsWith("basic", StringComparison.OrdinalIgnoreCase)))
                    {
						methods |= wjyob.pqmvf;
					}

					else if ((text.StartsWith("digest", StringComparison.OrdinalIgnoreCase)))
                    {
						methods |= wjyob.ushor;
					}

					else if ((text.StartsWith("ntlm", StringComparison.OrdinalIgnoreCase)))
                    {
						methods |= wjyob.vyjat;
					}
					else if (!cajhx.amfpd)
                    {
						if ((text.StartsWith("negotiate", StringComparison.OrdinalIgnoreCase)))
						{
							methods |= wjyob.gspsr;
						}
						else if ((text.StartsWith("digest", StringComparison.OrdinalIgnoreCase)))
						{
							methods |= wjyob.eyqwm;
						}
					}
				}
				AuthenticationMethods = methods;
			}

			// See RFC2616-4.3 for a way how to determine the content length
			string lengthText = headers[uxthb.gwvwp];
			long? length = null;
			if (lengthText != null)
            {
				// NumberStyles.None accepts digits only, so a sign, spaces or a decimal point
				// throw FormatException, and a value beyond the range of long throws
				// OverflowException.
				length = Int64.Parse(lengthText, NumberStyles.None, CultureInfo.InvariantCulture);
				client.piciy(hsebv.wcawg, "Http:Response", "Content length published in the response: {0}", lengthText);
			}
			else
            {
				client.piciy(hsebv.wcawg, "Http:Response", "Content length has not been received");
			}

			bool isChunked = true;
			string  transferEncoding = headers[uxthb.kyeue];
			if (transferEncoding == null)
            {
				isChunked = ProtocolVersion >= jdxkq.zyfys;
				client.piciy(hsebv.wcawg, "Http:Response", "Transfer is set to {0} because the Transfer-Encoding header was not specified in the response.", isChunked ? "chunked" : "close");
			}

			else
            {
				// Only the exact value "chunked", ignoring case, counts as chunked, so a list such
				// as "gzip, chunked" is treated as not chunked.
				isChunked = String.Equals(transferEncoding, "chunked", StringComparison.OrdinalIgnoreCase);
				client.piciy(hsebv.wcawg, "Http:Response", "Transfer-Encoding: {0}", transferEncoding);
			}

			string contentType = headers[uxthb.kyibv];

			if (contentType == null)
            {
				client.piciy(hsebv.wcawg, "Http:Response", "No content type has been received");
			}
            else
            {
				client.piciy(hsebv.wcawg, "Http:Response", "Content-Type: {0}", contentType);
			}

			if (client.onopl == "HEAD" || status.StartsWith("1") || status.StartsWith("204") || status.StartsWith("304"))
            {
				// These responses get a body stream with no gzip, an empty content type and a
				// length of zero.
				bodyStream = new ianek(reader, false, "", 0L, isChunked, client, this);
			}
			else
			{
				bool gzip = false;
				long? bodyLength = length;

				string contentEncoding = headers[uxthb.kyvge];

				if (contentEncoding != null)
                {
					client.piciy(hsebv.wcawg, "Http:Response", "Content-Encoding: {0}", contentEncoding);

					// Only the exact value "gzip" turns on decompression.
					gzip = contentEncoding.Equals("gzip", StringComparison.OrdinalIgnoreCase);

					// Any non-empty encoding discards the published length for body reading only.
					// For example, "gzip" with a Content-Length of 512 leaves bodyLength null
					// while length stays 512.
					if (contentEncoding.Length > 0 && bodyLength.HasValue)
                    {
						bodyLength = default;
						client.piciy(hsebv.wcawg, "Http:Response", "Content-Length: ignored because Content-Encoding was already set.");
					}
				}
				else
				{
					client.piciy(hsebv.wcawg, "Http:Response", "Content-Encoding has not been received");
				}

				if (!bodyLength.HasValue && !gzip && isChunked)
                {
					throw new HttpException("Invalid response header. Data length cannot be determined. It does not match the HTTP protocol.", egcza.xylwo);
				}

				bodyStream = new ianek(reader, gzip, contentType, bodyLength, isChunked, client, this);
			}

			// The published length is exposed only when the body stream's sntdo is
			// AccessMode.wxsog, and ContentLength reports -1 otherwise.
			contentLength = ((bodyStream.sntdo != AccessMode.wxsog) ? null : length);
			IsChunked = isChunked;
			// A read failure is wrapped in an HttpException with status yzywj that refers to this
			// response, and is then passed through TranslateException so the filter can replace
			// it.
			responseStream = new uhgcf(bodyStream, client.cvkmo, (Exception inner) => TranslateException(new HttpException("Failed to read response body.", egcza.yzywj, this, inner)));
		}

		// client interfaces part
		internal void Finish()
        {
			if (bodyStream != null)
            {
				bodyStream.cgive();	// reads remaining data and/or the terminator and sets an appropriate flag.
			}
		}

		public Stream GetResponseStream()
		{
			// A missing or unreadable body yields the empty Stream.Null rather than null.
			return ((bodyStream == null || !bodyStream.CanRead) ? Stream.Null : responseStream) ?? throw new HttpException("The response stream was discarded.", egcza.yzywj, this);
		}

		public void Close()
		{
			bodyStream?.Close();		// closes the entity body
		}

		internal void OnReader(ylgow reader)
        {
			ReaderCallback?.Invoke(reader);
		}

		internal Exception TranslateException(HttpException error)
		{
			// When no filter is set, or the filter returns null, the original exception is
			// returned unchanged.
			return ExceptionFilter?.Invoke(error) ?? error;
		}
    }
}
