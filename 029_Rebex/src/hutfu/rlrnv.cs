/*
 * Parses an HTTP response from an edequ reader and exposes its status line, headers, content
 * length, keep-alive choice and a body stream. The static fispv reads the status line and hands it
 * to the private constructor. The constructor then reads the header lines, collects fkrna feature
 * flags, decides keep-alive and builds an hnjpk content stream wrapped in an rndpa response
 * stream. Errors from reading the body go through WrapStreamException and fdvej, so a handler set
 * in enkcr can replace them. Close notices reach the tgumu callback through cykph.
 */
using Rebex.Net;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;

namespace hutfu
{
    /// <summary>
    /// Represents an HTTP response.
    /// </summary>
    internal class rlrnv
    {
        /// <summary>
        /// Group 1 of a match is parsed as the protocol version and group 2 becomes statusLine, so
        /// that text must start with the three-digit status code.
        /// </summary>
        private static readonly Regex StatusLineRegex = new Regex(ex.fm(2839), RegexOptions.Compiled);

        /// <summary>
        /// The constructor throws unless this holds at least three characters, so the getters below
        /// can index its first character safely.
        /// </summary>
        private readonly string statusLine;

        private readonly bxvhm headers;

        /// <summary>
        /// Null when there was no length header, or when it was cleared after the content stream
        /// was built; gtzwe reports null as -1.
        /// </summary>
        private readonly long? contentLength;

        /// <summary>
        /// Stays null when the constructor returns early for certain status prefixes; pnspf then
        /// returns Stream.Null and the close methods do nothing.
        /// </summary>
        private readonly hnjpk contentStream;

        private readonly rndpa responseStream;

        private fkrna features;

        private bool keepAlive;

        private Version protocolVersion;

        private Action<edequ> closedCallback;

        private Func<HttpException, Exception> exceptionHandler;

        /// <summary>
        /// Gets the HTTP status line.
        /// </summary>
        public string bofdu => statusLine;

        /// <summary>
        /// Gets the response status code class.
        /// </summary>
        public vzyfb ygtbw
        {
            get
            {
                char first = statusLine[0];
                // Maps the leading digit straight to the enum value, so "404 ..." gives (vzyfb)4;
                // any digit outside 1 to 5, or a non-digit, gives zfgke.
                return (first < '1' || first > '5') ? vzyfb.zfgke : (vzyfb)(first - '0');
            }
        }

        /// <summary>
        /// Gets the HTTP status code.
        /// </summary>
        public HttpStatusCode qtiim
        {
            get
            {
                // A status line shorter than three characters, or a prefix that mzxfs.qwmxy
                // rejects, both give status code 0.
                if (statusLine.Length < 3)
                {
                    return (HttpStatusCode)0;
                }
                if (!mzxfs.qwmxy(statusLine.Substring(0, 3), out var code))
                {
                    return (HttpStatusCode)0;
                }
                return (HttpStatusCode)code;
            }
        }

        /// <summary>
        /// Gets the optional reason phrase of HTTP response.
        /// </summary>
        public string pzzke
        {
            get
            {
                if (statusLine.Length < 5)
                {
                    return "";
                }
                // Skips the three-digit code and the character after it, so "404 Not Found" gives
                // "Not Found"; a line of four or fewer characters gives "".
                return statusLine.Substring(4);
            }
        }

        /// <summary>
        /// Gets the flags collected from the response headers.
        /// </summary>
        public fkrna hyqft
        {
            get
            {
                return features;
            }
            private set
            {
                features = value;
            }
        }

        /// <summary>
        /// Gets the collection of HTTP headers.
        /// </summary>
        public bxvhm xoymb => headers;

        /// <summary>
        /// Gets the length of the response content.
        /// </summary>
        public long gtzwe => contentLength ?? (-1);

        /// <summary>
        /// Gets the location specified in the Location header.
        /// </summary>
        public string alkeh
        {
            get
            {
                // Returns a fixed fallback string when the header is missing, so callers never get
                // null.
                return headers[ex.fm(682)] ?? ex.fm(2517);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the server will accept multiple requests from the same connection.
        /// </summary>
        internal bool rmjwl
        {
            get
            {
                return keepAlive;
            }
            private set
            {
                keepAlive = value;
            }
        }

        /// <summary>
        /// Protocol version of HTTP response.
        /// </summary>
        public Version yptzd
        {
            get
            {
                return protocolVersion;
            }
            private set
            {
                protocolVersion = value;
            }
        }

        /// <summary>
        /// Callback method that is called when the response is closed.
        /// </summary>
        public Action<edequ> tgumu
        {
            get
            {
                return closedCallback;
            }
            set
            {
                closedCallback = value;
            }
        }

        /// <summary>
        /// Callback method that is called when the response raises a HTTP exception.
        /// </summary>
        public Func<HttpException, Exception> enkcr
        {
            get
            {
                return exceptionHandler;
            }
            set
            {
                exceptionHandler = value;
            }
        }

        internal static rlrnv fispv(edequ reader, bwebe request)
        {
            string line = reader.ReadLine();
            // A null from ReadLine means no status line could be read, and the caller gets null
            // instead of an exception.
            if (line == null)
            {
                return null;
            }

            return new rlrnv(reader, request, line);
        }

        private rlrnv(edequ reader, bwebe request, string statusLineText)
        {
            Match match = StatusLineRegex.Match(statusLineText);
            if (!match.Success)
            {
                // The raw text is passed to request.axkoe before the exception, so the rejected
                // line can still be traced.
                request.axkoe((lwula)40, ex.fm(719), ex.fm(2339), statusLineText);
                throw new HttpException(ex.fm(2307), vwoax.xnylv);
            }

            // Version's constructor throws if the captured text is not a valid version string.
            yptzd = new Version(match.Groups[1].Value);
            statusLine = match.Groups[2].Value;
            request.axkoe((lwula)30, ex.fm(719), ex.fm(2321), statusLine);
            if (statusLine.Length < 3)
            {
                throw new HttpException(ex.fm(2409), vwoax.xnylv);
            }

            int headerCount = 0;
            headers = new bxvhm();
            // Reads header lines until ReadLine gives null or an empty line, which ends the header
            // block.
            while (true)
            {
                string line = reader.ReadLine();
                if (string.IsNullOrEmpty(line))
                {
                    break;
                }

                int colonIndex = line.IndexOf(':');
                // colonIndex > 0 skips lines with no colon and lines that start with one; name and
                // value are trimmed, so "A : b" is stored as "A" = "b".
                if (colonIndex > 0)
                {
                    string name = line.Substring(0, colonIndex).Trim();
                    string value = line.Substring(colonIndex + 1).Trim();
                    if (name.Length > 0)
                    {
                        headers.omkcj(name, value);
                    }
                }

                // Counts every line read, including skipped ones, so the traced count can be
                // higher than the number of stored headers.
                headerCount++;
            }

            request.axkoe((lwula)20, ex.fm(719), ex.fm(2379), headerCount);

            // These early returns leave contentStream, responseStream and features unset and
            // keepAlive false, so the response has no body.
            if (statusLine.StartsWith(ex.fm(2397)))
            {
                return;
            }

            if (statusLine.StartsWith(ex.fm(2726)))
            {
                return;
            }

            if (statusLine.StartsWith(ex.fm(2731)))
            {
                fkrna collected = fkrna.gisui;

                // Each header value sets at most one flag, because the first matching prefix
                // continues to the next item.
                foreach (string item in headers.ptquz(ex.fm(3746)))
                {
                    if (item.StartsWith(ex.fm(3158), StringComparison.OrdinalIgnoreCase))
                    {
                        collected |= fkrna.eripl;
                        continue;
                    }

                    if (item.StartsWith(ex.fm(3383), StringComparison.OrdinalIgnoreCase))
                    {
                        collected |= fkrna.qjeqm;
                        continue;
                    }

                    if (item.StartsWith(ex.fm(420), StringComparison.OrdinalIgnoreCase))
                    {
                        collected |= fkrna.bspvq;
                        continue;
                    }

                    // When xvbjn.qfimf is true, the last two prefixes are never checked, so nxukn
                    // and uvxja stay unset.
                    if (xvbjn.qfimf)
                        continue;

                    if (item.StartsWith(ex.fm(425), StringComparison.OrdinalIgnoreCase))
                    {
                        collected |= fkrna.nxukn;
                        continue;
                    }

                    if (item.StartsWith(ex.fm(439), StringComparison.OrdinalIgnoreCase))
                    {
                        collected |= fkrna.uvxja;
                        continue;
                    }
                }

                // Features are set only for this status prefix; for any other response hyqft keeps
                // its default value.
                hyqft = collected;
            }

            string contentLengthHeader = headers[ex.fm(2065)];
            long? declaredLength = null;
            if (contentLengthHeader != null)
            {
                // NumberStyles.None allows digits only, so a sign, spaces or a value above
                // long.MaxValue make Parse throw and stop construction.
                declaredLength = long.Parse(contentLengthHeader, NumberStyles.None, CultureInfo.InvariantCulture);
                request.axkoe((lwula)20, ex.fm(719), ex.fm(2732), contentLengthHeader);
            }
            else
            {
                request.axkoe((lwula)20, ex.fm(719), ex.fm(2704));
            }

            string connectionHeader = headers[ex.fm(695)];
            bool isKeepAlive;
            if (connectionHeader == null)
            {
                // With no Connection header, keep-alive depends only on the protocol version
                // reaching bxvhm.izwkm.
                isKeepAlive = yptzd >= bxvhm.izwkm;
                request.axkoe((lwula)20, ex.fm(719), ex.fm(2811), isKeepAlive ? ex.fm(642) : ex.fm(2603));
            }
            else
            {
                // Any value other than this one string, in any letter case, turns keep-alive off.
                isKeepAlive = string.Equals(connectionHeader, ex.fm(642), StringComparison.OrdinalIgnoreCase);
                request.axkoe((lwula)20, ex.fm(719), ex.fm(2605), connectionHeader);
            }

            string encodingHeader = headers[ex.fm(2571)];
            if (encodingHeader == null)
            {
                request.axkoe((lwula)20, ex.fm(719), ex.fm(2584));
            }
            else
            {
                request.axkoe((lwula)20, ex.fm(719), ex.fm(2625), encodingHeader);
            }

            if (request.kbnnc == ex.fm(2977) || statusLine.StartsWith(ex.fm(2986)) || statusLine.StartsWith(ex.fm(2984)) || statusLine.StartsWith(ex.fm(2988)))
            {
                // For this request method or these status prefixes the body is read as empty: not
                // chunked, no encoding, length 0.
                contentStream = new hnjpk(reader, false, "", 0, isKeepAlive, request, this);
            }
            else
            {
                bool chunked = false;
                long? bodyLength = declaredLength;
                string transferEncoding = headers[ex.fm(2107)];

                if (transferEncoding != null)
                {
                    request.axkoe((lwula)20, ex.fm(719), ex.fm(2992), transferEncoding);
                    if (string.Equals(transferEncoding, ex.fm(2057), StringComparison.OrdinalIgnoreCase))
                    {
                        chunked = true;
                    }

                    // Any non-empty transfer encoding, chunked or not, overrides the declared
                    // Content-Length.
                    if (transferEncoding.Length > 0 && bodyLength.HasValue)
                    {
                        bodyLength = null;
                        request.axkoe((lwula)20, ex.fm(719), ex.fm(2961));
                    }
                }
                else
                {
                    request.axkoe((lwula)20, ex.fm(719), ex.fm(3030));
                }

                // A body with no length and no chunking can only be ended by closing the
                // connection, which does not fit keep-alive, so this case is rejected.
                if (!bodyLength.HasValue && !chunked && isKeepAlive)
                {
                    throw new HttpException(ex.fm(2876), vwoax.xnylv);
                }

                contentStream = new hnjpk(reader, chunked, encodingHeader, bodyLength, isKeepAlive, request, this);
            }

            // If the content stream's qrwlj differs from its default, the declared length is
            // dropped and gtzwe reports -1.
            contentLength = (contentStream.qrwlj != default(loxcz)) ? null : declaredLength;
            rmjwl = isKeepAlive;

            // Exceptions from the wrapped stream are turned into HttpExceptions by
            // WrapStreamException.
            responseStream = new rndpa(contentStream, request.bwnno, WrapStreamException);
        }

        internal void ocmya()
        {
            // Passes the request on to the content stream's fjdgp; does nothing when no body
            // stream was built.
            if (contentStream != null)
            {
                contentStream.fjdgp();
            }
        }

        /// <summary>
        /// Retrieves the stream to read the response content from a remote host.
        /// </summary>
        /// <returns>A Stream for reading the response.</returns>
        public Stream pnspf()
        {
            // A missing or unreadable content stream gives Stream.Null rather than an error.
            if (contentStream == null || !contentStream.CanRead)
            {
                return Stream.Null;
            }

            // When responseStream.jhplt is set, a HttpException is thrown instead of returning the
            // stream.
            if (responseStream != null && responseStream.jhplt)
            {
                throw new HttpException(ex.fm(759), vwoax.zngwe, this);
            }

            return responseStream;
        }

        /// <summary>
        /// Closes the response stream.
        /// </summary>
        public void fzxrl()
        {
            // Closing the content stream is enough; the response stream reads through it.
            if (contentStream != null)
            {
                contentStream.Close();
            }
        }

        internal void cykph(edequ connection)
        {
            // Copying the callback to a local first means a change to tgumu during the call cannot
            // swap the delegate between the null check and the call.
            Action<edequ> action = tgumu;
            if (action != null)
            {
                action(connection);
            }
        }

        internal Exception fdvej(HttpException exception)
        {
            Func<HttpException, Exception> func = enkcr;

            // With no handler the original exception is returned unchanged, so callers can always
            // throw the result.
            if (func != null)
                return func(exception);

            return exception;
        }

        private Exception WrapStreamException(Exception inner)
        {
            // The original error becomes the inner exception, with this response attached, before
            // the handler sees it.
            return fdvej(new HttpException(ex.fm(759), vwoax.zngwe, this, inner));
        }
    }
}
