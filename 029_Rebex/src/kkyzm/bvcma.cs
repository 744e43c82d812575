using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.Net;

namespace kkyzm;

/// <summary>
/// Represents HTTP response.
/// </summary>
internal class bvcma
{
    /// <summary>
    /// Gets the status code and reason phrase, for example "200 OK".
    /// </summary>
    public string kjhuu => pmjut;

    /// <summary>
    /// Gets HTTP status code class.
    /// </summary>
    public obspc mgkmc
    {
        get
        {
            // The first digit gives the class, for example "404 Not Found" gives 4. Digits outside
            // 1 to 5 map to ijuup.
            int code = pmjut[0] - '0';
            if (code < 1 || code > 5)
                return obspc.ijuup;
            return (obspc)code;
        }
    }

    /// <summary>
    /// Gets the status code.
    /// </summary>
    public System.Net.HttpStatusCode dmmli =>
        pmjut.Length < 3 || !lttnu.wleep(pmjut.Substring(0, 3), out int code)
        ? default(System.Net.HttpStatusCode)
        : (System.Net.HttpStatusCode)code;

    /// <summary>
    /// Gets the reason phrase.
    /// </summary>
    public string laqpn => pmjut.Length < 5 ? "" : pmjut.Substring(4);

    /// <summary>
    /// Gets the protocol flags.
    /// </summary>
    public ymfqq oxqjq
    {
        get => twouo;
        private set => twouo = value;
    }

    /// <summary>
    /// Gets a collection of HTTP headers.
    /// </summary>
    public vrvyh hmave => itiee;

    /// <summary>
    /// Gets the response content size.
    /// </summary>
    public long tonzj => qocix ?? -1;

    /// <summary>
    /// Gets the response content type.
    /// </summary>
    public string megii => hmave["Content-Type"] ?? "application/octet-stream";

    /// <summary>
    /// Defines peer HTTP protocol level (the real one, ignoring configuration).
    /// </summary>
    internal bool pczke
    {
        get => xrsik;
        private set => xrsik = value;
    }

    /// <summary>
    /// Gets the protocol version.
    /// An HTTP client cannot select HTTP version.
    /// It sends the highest what it can handle.
    /// </summary>
    public Version afngq
    {
        get => aikqm;
        private set => aikqm = value;
    }

    /// <summary>
    /// Occurs when session keepalive header should be returned to the connection pool.
    /// This action is fragile. Call precisely once, after fully reading the response (even if EOF is detected elsewhere) and keepalive status is properly determined.
    /// </summary>
    public Action<ffhsf>? lgjgu
    {
        get => onydd;
        set => onydd = value;
    }

    /// <summary>
    /// Custom exception resolution before exposing read errors.
    /// </summary>
    public Func<HttpException, Exception>? yohoj
    {
        get => wwbbg;
        set => wwbbg = value;
    }

    private bvcma(ffhsf reader, daglf request, string statusLine, bool skip_outer_chunking = false)
    {
        tlohv = reader;
        ycwvo = request;
        gxcaj = statusLine;

        if (skip_outer_chunking)
            return;

        // The synchronous path parses right away with isAsync false, so xoxns never awaits a
        // pending read. The async path skips this step and awaits xoxns(true) itself.
        nincn.xsowf(xoxns(false));
    }

    internal static bvcma? mmwxq(ffhsf reader, daglf request)
    {
        // read the starting line and if null, return null

        string? statusLine = reader.ReadLine();
        if (statusLine == null)
            return null;

        // parse the starting line
        return new bvcma(reader, request, statusLine);
    }

    internal static async Task<bvcma?> mynpb(ffhsf reader, daglf request)
    {
        // read the starting line and if null, return null

        string? statusLine = await reader.ReadLineAsync().ConfigureAwait(false);
        if (statusLine == null)
            return null;

        // parse the starting line
        var response = new bvcma(reader, request, statusLine, true);
        // Parsing must finish before the response is returned, because the body stream and the
        // keep-alive state are only set up by xoxns.
        await response.xoxns(true).ConfigureAwait(false);
        return response;
    }

    /// <summary>
    /// The version must be one digit, a dot and one digit. For example, "HTTP/1.1 200 OK" gives
    /// "1.1" and "200 OK".
    /// </summary>
    private static readonly Regex emlsy = new Regex(@"^HTTP/(\d\.\d)\s+(.*)$", RegexOptions.Compiled);

    internal async Task xoxns(bool isAsync)
    {
        // parse the starting line

        Match match = emlsy.Match(gxcaj);
        if (!match.Success)
        {
            ycwvo.ihnil(hiaxb.hfwir, "protocol", "invalid response protocol version {{{0}}}", gxcaj);
            throw new HttpException("Invalid response.", xjynh.jflpd);
        }

        afngq = new Version(match.Groups[1].Value);
        pmjut = match.Groups[2].Value;

        ycwvo.ihnil(hiaxb.hmryj, "protocol", "completion code: {{{0}}}", pmjut);

        // Status code accessors below rely on at least three characters here.
        if (pmjut.Length < 3)
            throw new HttpException("Invalid response.", xjynh.jflpd);

        // read headers
        int headers = 0;
        itiee = new vrvyh();
        while (true)
        {
            string? line =
                isAsync
                ? await tlohv.ReadLineAsync().ConfigureAwait(false)
                : tlohv.ReadLine();

            // A null or empty line ends the header block. Lines with no colon, or with the colon
            // first, are counted but not stored.
            if (!String.IsNullOrEmpty(line))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    string name = line.Substring(0, colon).Trim();
                    string value = line.Substring(colon + 1).Trim();

                    if (name.Length > 0)
                        itiee.dqywo(name, value);
                }
                headers++;
                continue;
            }

            break;
        }

        ycwvo.ihnil(hiaxb.lvsyi, "protocol", "{{{0}}} headers received", headers);

        if (pmjut.StartsWith("1") && !pmjut.StartsWith("101"))
        {
            // nothing expected - next headers are part of this header block
            return;
        }
        else if (pmjut.StartsWith("204"))
        {
            // nothing expected - including 204 on HTTP/1.0
            return;
        }
        else if (pmjut.StartsWith("304"))
        {
            // parse Connection header, just in case

            ymfqq flags = ymfqq.pmptz;
            // Connection tokens are matched by prefix and ignoring case. Unknown tokens add no
            // flag, and the last two are honored only when atuvz.mtgrt is false.
            foreach (string token in itiee.asjow("Connection"))
            {
                if (token.StartsWith("pipelined", StringComparison.OrdinalIgnoreCase))
                    flags |= ymfqq.nawmh;
                else if (token.StartsWith("close", StringComparison.OrdinalIgnoreCase))
                    flags |= ymfqq.uqktq;
                else if (token.StartsWith("keep-alive", StringComparison.OrdinalIgnoreCase))
                    flags |= ymfqq.mrnsd;
                else if (!atuvz.mtgrt)
                {
                    if (token.StartsWith("multiplexed", StringComparison.OrdinalIgnoreCase))
                        flags |= ymfqq.cbely;
                    else if (token.StartsWith("skipping", StringComparison.OrdinalIgnoreCase))
                        flags |= ymfqq.xcdyt;
                }
            }

            oxqjq = flags;
            return;
        }

        // fetch the content-length header:

        string? contentLengthHeader = itiee["Content-Length"];
        long? contentLength = null;
        if (contentLengthHeader != null)
        {
            // NumberStyles.None rejects a sign, whitespace and separators. A malformed or
            // overflowing value throws here and no response is built.
            contentLength = Int64.Parse(contentLengthHeader, NumberStyles.None, CultureInfo.InvariantCulture);
            ycwvo.ihnil(hiaxb.lvsyi, "protocol", "content size is {{{0}}} (content-length)", contentLengthHeader);
        }
        else
            ycwvo.ihnil(hiaxb.lvsyi, "protocol", "no content-length -> empty content?");

        // determine what mode we are using
        bool keepalive;

        string? keepAliveHeader = itiee["Keep-Alive"];
        if (keepAliveHeader == null)
        {
            // hmm, server does not precise the keepalive-header?!

            keepalive = afngq >= vrvyh.lgynw; // HTTP/1.1 means keep-alive by default
            ycwvo.ihnil(hiaxb.lvsyi, "protocol", "using {{{0}}} mode (keep-alive header missing)", keepalive ? "keep-alive" : "plain");
        }
        else
        {
            // Only the exact text "keep-alive", in any case, turns keep-alive on. Any other value
            // means plain mode.
            keepalive = String.Equals(keepAliveHeader, "keep-alive", StringComparison.OrdinalIgnoreCase);
            ycwvo.ihnil(hiaxb.lvsyi, "protocol", "using {{{0}}} mode (keep-alive header says so)", keepAliveHeader);
        }

        string? encoding = itiee["Transfer-Encoding"];

        if (encoding != null)
            ycwvo.ihnil(hiaxb.lvsyi, "protocol", "content encoding is {{{0}}}", encoding);
        else
            ycwvo.ihnil(hiaxb.lvsyi, "protocol", "Transfer-Encoding is unspecified");

        // do not decode body for upgrade or proxy-connect (may not be even keepalive then)
        if (ycwvo.agaou == "CONNECT" || pmjut.StartsWith("101") || pmjut.StartsWith("407"))
        {
            diedr = new coyry(tlohv, false, "", 0, keepalive, ycwvo, this);
        }
        else
        {
            // apply the encoding changes:

            bool transport_closed_ending = false;

            long? bodyLength = contentLength;

            string? transferAssignedEncoding = itiee["Transfer-Encoding"];
            if (transferAssignedEncoding != null)
            {
                ycwvo.ihnil(hiaxb.lvsyi, "protocol", "encoding type is {{{0}}}", transferAssignedEncoding);

                if (String.Equals(transferAssignedEncoding, "close", StringComparison.OrdinalIgnoreCase))
                    transport_closed_ending = true;

                // Any non-empty Transfer-Encoding makes Content-Length ignored, even when both are
                // sent.
                if (transferAssignedEncoding.Length > 0)
                {
                    // RFC 2616: The Content-Length header MUST NOT be sent if this transfer length is different.
                    // we are just ignoring it entirely
                    if (bodyLength != null)
                    {
                        bodyLength = null;
                        ycwvo.ihnil(hiaxb.lvsyi, "protocol", "Transfer-Encoding present -> ignoring Content-Length");
                    }
                }
            }
            else
                ycwvo.ihnil(hiaxb.lvsyi, "protocol", "encoding type not specified");

            // in keepalive mode, the message boundaries must be known
            if (!transport_closed_ending && keepalive && bodyLength == null)
            {
                throw new HttpException("Invalid response.", xjynh.jflpd);
            }

            diedr = new coyry(tlohv, transport_closed_ending, encoding, bodyLength, keepalive, ycwvo, this);
        }

        // When the inner stream reports a non-default onxon, the Content-Length is not reported as
        // the size, so tonzj returns -1.
        this.qocix = diedr.onxon != default ? null : contentLength;
        pczke = keepalive;

        // Read errors from the exposed stream pass through hompb, so the caller's yohoj resolver
        // also sees broken-connection failures.
        badat = new sulhd(diedr, ycwvo.jutim, this.hompb);

        // release exposed resources
        ycwvo = null!;
        tlohv = null!;
        gxcaj = null!;
    }

    /// <summary>
    /// Wraps a low-level read error as a broken-connection HttpException and lets yohoj replace it.
    /// </summary>
    private Exception hompb(Exception error)
    {
        return bvcxv(new HttpException("Unable to read from a broken connection.", xjynh.npndk, this, error));
    }

    internal void sjelr()
    {
        if (diedr != null)
            diedr.hktpe();
    }

    internal Task djcxh()
    {
        if (diedr != null)
            return diedr.enlla();
        return wncjw.wfvis;
    }

    /// <summary>
    /// Returns content stream.
    /// Can be called multiple times.
    /// </summary>
    public Stream hgaex()
    {
        // in the case of a HEAD request for instance, there is no read able stream:
        var stream = diedr is { CanRead: true } ? badat : Stream.Null;

        // rethrow any previous errors, otherwise we would get the old stream
        if (badat != null && badat.pshyi)
            throw new HttpException("Unable to read from a broken connection.", xjynh.npndk, this);

        return stream!;
    }

    /// <summary>
    /// Closes HTTP response. All resources will be released.
    /// </summary>
    /// <remarks>
    /// This operation is safe and cannot fail.
    /// </remarks>
    public void fybbs()
    {
        if (diedr != null)
            diedr.Close();
    }

    /// <summary>
    /// Closes HTTP response. All resources will be released.
    /// </summary>
    /// <remarks>
    /// This operation is safe and cannot fail.
    /// </remarks>
    public async Task xeesx()
    {
        if (diedr != null)
            await diedr.DisposeAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Hands the reader back through lgjgu. Per that property's contract, this must run exactly
    /// once, after the body is fully read.
    /// </summary>
    internal void surzv(ffhsf reader)
    {
        if (lgjgu != null)
            lgjgu(reader);
    }

    internal Exception bvcxv(HttpException error)
    {
        // The handler is read into a local once, so a change between the null check and the call
        // cannot null it.
        var resolver = yohoj;
        if (resolver != null)
            return resolver(error);
        return error;
    }

    #region private

    // starting line

    // Status-Line = HTTP-Version SP Status-Code SP Reason-Phrase CRLF

    // e.g. "HTTP/1.1 200 OK"

    private string pmjut; // e.g. "200 OK"

    // headers

    private vrvyh itiee; // e.g. "Content-Length", "Content-Encoding"

    // content

    private long? qocix;

    // inner stream that will take care of all encodings
    private coyry? diedr;

    // this is the top-level stream for exposition
    private sulhd? badat; // is not null as soon as ready, must be the only thing exposed from this class to the outside

    // internals

    private ymfqq twouo;

    // peer protocol level:
    private bool xrsik;

    // actual protocol version received from the peer:
    private Version aikqm;

    private Action<ffhsf>? onydd;

    private Func<HttpException, Exception>? wwbbg;

    private ffhsf tlohv;
    private daglf ycwvo;
    private string gxcaj;

    #endregion
}
