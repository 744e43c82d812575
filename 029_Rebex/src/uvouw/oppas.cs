/*
 * Runs one HTTP/1.1 request and response at a time over a connection that the class keeps open
 * between requests. The caller starts a request with ehwjx, may attach a body with agpiy, and then
 * calls hyyni. hyyni connects through pxybu, whose transport comes from the subclass's jyhhb. It
 * builds and writes the header bytes, sends the body (plainly, chunked or after 100-continue),
 * reads the response and loops for authentication retries. The live connection sits in client, is
 * closed and cleared by xruws, and can be handed off by fahoz. Cancellation goes through a shared
 * CancellationTokenSource that is checked before every raw write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net;

namespace uvouw
{
    /// <summary>
    /// Subclasses supply the transport channel through jyhhb. They can also change proxy
    /// authentication (mqaiu, jfhgr), the authentication object (yoboi), connection setup (pxxrr),
    /// the retry rule (xpoqy) and how exceptions are built (msskv).
    /// </summary>
    internal abstract class oppas : IDisposable
    {
        private const string ClientName = "Rebex Web Client";
        /// <summary>
        /// Shared by all instances and bumped atomically in the constructor, so each instance gets
        /// a distinct id for its log lines.
        /// </summary>
        private static int instanceCounter;
        private readonly int instanceId;
        private const int BufferSize = 16384;
        private readonly string scheme;
        private readonly string host;
        private readonly int port;
        /// <summary>
        /// Non-null only between ehwjx and the finally block of hyyni; ehwjx refuses to start while
        /// it is set.
        /// </summary>
        private string requestUri;
        private alwyn headers;
        private Stream uploadStream;
        private bool chunked;
        /// <summary>
        /// Null means the body length is unknown; agpiy turns negative lengths into null.
        /// </summary>
        private long? uploadLength;
        private Action<int> uploadProgress;
        /// <summary>
        /// The open connection, or null when there is none; xruws and fahoz both clear it.
        /// </summary>
        private facrm client;
        private bool connected;
        private bool proxyAuthenticated;
        /// <summary>
        /// Set on each connect and at each authentication step; BuildRequestHeaders asks for
        /// 100-continue only while it is true.
        /// </summary>
        private bool freshConnection;
        /// <summary>
        /// Decided anew by each BuildRequestHeaders call; hyyni reads it to decide whether to hold
        /// back the body.
        /// </summary>
        private bool expectContinue;
        /// <summary>
        /// Cleared by BuildRequestHeaders and set by SendPayload, so the body goes out at most once
        /// per send attempt.
        /// </summary>
        private bool payloadSent;
        private int timeout;
        private int requestCount;
        private Encoding headerEncoding;
        private readonly aaaga logger;
        /// <summary>
        /// Used only for Basic-authenticated sends; when it returns false, the headers are logged
        /// again with the Authorization value masked.
        /// </summary>
        private Func<bool> uploadLogFilter;
        /// <summary>
        /// May stay null until xlxqv is called; lryib then reports that nothing was canceled.
        /// </summary>
        private CancellationTokenSource cancellation;
        private bool? optionalFlag;
        private bool skipEnvironmentLog;
        /// <summary>
        /// StartAuthentication and hyyni combine this with serverAuthModes by bitwise AND to get
        /// the modes actually usable.
        /// </summary>
        private oqgmh allowedAuthModes;
        private oqgmh serverAuthModes;
        private bool preAuthenticate;
        private bool reauthenticate;
        private bool useProxy;
        private bool nullDomainWhenMissing;
        private bool allowExpectContinue;
        private string userName;
        private string password;
        private DecompressionMethods decompression;
        private string method;
        private int continueTimeout;
        private string userAgent;
        private bool headersOnly;

        protected abstract hhadw jyhhb();

        protected aaaga tntnb { get { return logger; } }

        public void xvgkr(vrwez logWriter) { lvswt(logWriter, null); }

        public void lvswt(vrwez logWriter, Func<bool> filter)
        {
            logger.bepsa = logWriter;
            if (filter == null)
            {
                uploadLogFilter = () => false;
                return;
            }
            uploadLogFilter = filter;
        }

        public bool lryib
        {
            get
            {
                if (cancellation == null)
                    return false;
                return cancellation.IsCancellationRequested;
            }
        }

        public CancellationTokenSource dhura { get { return cancellation; } }

        public void xlxqv(CancellationTokenSource source) { cancellation = source ?? new CancellationTokenSource(); }

        public bool? eboxl { get { return optionalFlag; } set { optionalFlag = value; } }

        public bool afors { get { return skipEnvironmentLog; } set { skipEnvironmentLog = value; } }

        public int eusze { get { return instanceId; } }

        protected facrm tknwn { get { return client; } }

        public oqgmh krkvq { get { return allowedAuthModes; } set { allowedAuthModes = value; } }

        public oqgmh myjlr { get { return serverAuthModes; } private set { serverAuthModes = value; } }

        public bool hdpoh { get { return preAuthenticate; } set { preAuthenticate = value; } }

        public bool wzxpb { get { return reauthenticate; } set { reauthenticate = value; } }

        public bool vvdpj { get { return useProxy; } set { useProxy = value; } }

        public bool wezmz { get { return nullDomainWhenMissing; } set { nullDomainWhenMissing = value; } }

        public bool nmhgd { get { return allowExpectContinue; } set { allowExpectContinue = value; } }

        public string mfnkc { get { return userName; } set { userName = value; } }

        public string fjnfr { get { return password; } set { password = value; } }

        /// <summary>
        /// Stored in the header collection rather than in a field, so replacing the collection
        /// through ehwjx or mwqdl also changes this value.
        /// </summary>
        public string lawzf { get { return headers["User-Agent"]; } set { headers["User-Agent"] = value; } }

        public string jtkjv { get { return headers["Connection"]; } set { headers["Connection"] = value; } }

        public DecompressionMethods wmnag { get { return decompression; } set { decompression = value; } }

        /// <summary>
        /// True when no Connection header is set or it equals "close" in any letter case. For
        /// example, "Close" gives true and "keep-alive" gives false; pzuzi uses the result.
        /// </summary>
        internal bool jyxlz
        {
            get
            {
                var connection = headers["Connection"];
                if (connection == null)
                    return true;
                return string.Equals(connection, "close", StringComparison.OrdinalIgnoreCase);
            }
        }

        public string xjbdz { get { return method; } set { method = value; } }

        public alwyn mwqdl { get { return headers; } set { headers = value; } }

        public bool cmvho { get { return connected; } }

        public bool qgigm { get { return proxyAuthenticated; } }

        /// <summary>
        /// Also pushed to the current connection, so a change applies at once and not only on the
        /// next connect.
        /// </summary>
        public int rzfhx
        {
            get { return timeout; }
            set
            {
                timeout = value;
                if (client != null)
                {
                    client.Timeout = value;
                }
            }
        }

        public int dfyow { get { return continueTimeout; } set { continueTimeout = value; } }

        public string scwsw { get { return userAgent; } set { userAgent = value; } }

        /// <summary>
        /// Decides which default port BuildRequestHeaders leaves out of the Host header.
        /// </summary>
        protected bool kywbz { get { return scheme.Equals("https", StringComparison.OrdinalIgnoreCase); } }

        public bool vyupn { get { return headersOnly; } set { headersOnly = value; } }

        public string uhlce { get { return host; } }

        public int byirp { get { return port; } }

        public string rudxv { get { return requestUri; } }

        internal void jagha(clium level, string area, string message, byte[] buffer, int offset, int count) { logger.vwacj(level, area, message, buffer, offset, count); }

        internal void tmfzv(clium level, string area, string format, params object[] args)
        { eyolp.bjxra(logger, level, area, format, args); }

        /// <summary>
        /// Sets defaults: GET, a continue wait of 350 passed to client.fkere, and a 120000 timeout.
        /// The encoding is UTF-8 without a byte-order mark, so the StreamWriter puts no preamble
        /// bytes before the request line.
        /// </summary>
        public oppas(Uri uri)
        {
            instanceId = Interlocked.Increment(ref instanceCounter);
            logger = new aaaga((Type)null, (int?)null, (vrwez)null);
            uploadLogFilter = () => false;
            scheme = uri.Scheme;
            host = myoet.idpjn(uri);
            port = uri.Port;
            headers = new alwyn();
            xjbdz = "GET";
            scwsw = "HTTP/1.1";
            dfyow = 350;
            timeout = 120000;
            headerEncoding = new UTF8Encoding(false);
        }

        /// <summary>
        /// Detaches the connection and returns it, so later xruws calls on this object leave it
        /// open; ownership passes to the caller. Throws when no connection is held.
        /// </summary>
        protected facrm fahoz()
        {
            var current = client;
            if (current == null)
                throw new InvalidOperationException("no client => was probably released due to an exception => cannot continue safely");
            client = null;
            return current;
        }

        /// <summary>
        /// Called before every raw write chunk, so a cancel stops an upload between writes.
        /// </summary>
        internal void npvbu()
        {
            if (lryib)
                throw new HttpException("Operation was canceled.", hbkzf.ldamz);
        }

        /// <summary>
        /// Sets the token and then closes the current connection through fqlqc, to break any
        /// blocked read or write. Errors are only logged, and unlike xruws the client field is not
        /// cleared.
        /// </summary>
        public void mexyw()
        {
            var source = cancellation;
            source.Cancel();
            var current = client;
            if (current == null)
                return;
            try
            {
                tmfzv((clium)20, "HTTP", "canceled [{0}]", new object[] { eusze });
                current.fqlqc();
            }
            catch (Exception error) { tmfzv((clium)30, "HTTP", "ignored exception in canceled [{0}]: {1}", new object[] { eusze, error }); }
        }

        public void Dispose()
        { xruws(); }

        /// <summary>
        /// Closes and clears the connection; a second call does nothing. A failing close is logged
        /// and swallowed, and client is cleared anyway.
        /// </summary>
        public void xruws()
        {
            var current = client;
            if (current == null)
                return;
            try
            {
                tmfzv((clium)20, "HTTP", "release [{0}]", new object[] { eusze });
                current.fqlqc();
            }
            catch (Exception error) { tmfzv((clium)40, "HTTP", "unexpected exception in release [{0}]: {1}", new object[] { eusze, error }); }
            client = null;
        }

        /// <summary>
        /// Reports whether a held connection looks reusable. It returns false when there is none,
        /// when canceled, when bbxkf(false) is true or when twxmy is true. Any exception releases
        /// the connection, and socket, foazk and disposal errors are logged at the lower level.
        /// </summary>
        public bool ffapp()
        {
            try
            {
                var current = client;
                if (current == null)
                    return false;
                if (lryib)
                    return false;
                if (client.bbxkf(false))
                    return false;
                if (client.twxmy)
                    return false;
                return true;
            }
            catch (Exception error)
            {
                clium level = (error is SocketException || error is foazk || error is ObjectDisposedException) ? (clium)20 : (clium)40;
                tmfzv(level, "HTTP", "connection seems to be closed: {0}", new object[] { error });
                xruws();
                return false;
            }
        }

        public void jwfun(string uri) { ehwjx("GET", uri, null); }

        /// <summary>
        /// Clears the upload state left by an earlier request. A null header set empties the
        /// current collection through qqgeb; otherwise the caller's object becomes the collection,
        /// and BuildRequestHeaders later writes into it.
        /// </summary>
        public void ehwjx(string requestMethod, string uri, alwyn requestHeaders)
        {
            if (requestUri != null)
                throw new InvalidOperationException("Request already started");
            requestUri = uri;
            xjbdz = requestMethod;
            uploadStream = null;
            chunked = false;
            uploadLength = null;
            uploadProgress = null;
            if (requestHeaders == null)
                headers.qqgeb();
            else
                headers = requestHeaders;
        }

        /// <summary>
        /// A body can be attached once per request, and ehwjx resets that. A length of -1 is stored
        /// as null, meaning unknown.
        /// </summary>
        public void agpiy(Stream stream, bool useChunked, long? length, Action<int> progress)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (uploadStream != null)
                throw new InvalidOperationException("uploading data twice");
            uploadStream = stream;
            chunked = useChunked;
            uploadLength = (length == null || length.Value < 0) ? (long?)null : length;
            uploadProgress = progress;
        }

        internal virtual void pxxrr(bool connecting) { }

        /// <summary>
        /// Keeps the current connection unless szwlb(0) reports it unusable, in which case it is
        /// released and a new one is opened through jyhhb with requestCount reset. The pxxrr hook
        /// runs on every call. If anything throws, the connection is released so no half-set-up
        /// client stays behind.
        /// </summary>
        public void pxybu()
        {
            var succeeded = false;
            try
            {
                if (client != null && client.szwlb(0))
                    xruws();
                if (client == null)
                {
                    tmfzv((clium)30, "HTTP", "connecting {0} {1} {2}:{3}", new object[] { connected ? "encrypted" : "plain", scheme, host, port });
                    if (!afors)
                        mlrql.sxulf(tntnb, dkxdi.exgqe(), null, null, instanceId, true);
                    var channel = jyhhb();
                    client = new facrm(channel, this);
                    connected = true;
                    freshConnection = true;
                    requestCount = 0;
                }
                pxxrr(true);
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                    xruws();
            }
        }

        /// <summary>
        /// Loops because uqmie may accept fewer bytes than offered, moving offset and count by what
        /// was written. Cancellation is checked before every chunk.
        /// </summary>
        private void WriteRaw(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                npvbu();
                int written = client.uqmie(buffer, offset, count);
                if (!logger.nrosj)
                    jagha((clium)10, "HTTP", " >>>> {0}", buffer, offset, written);
                offset += written;
                count -= written;
            }
        }

        /// <summary>
        /// When checkFilter is set and the filter returns false, the real bytes go out inside the
        /// logger.tfpkz(true) scope. If the log level is 10 or lower, a second header block with
        /// Authorization shown as "********" is then built and logged.
        /// </summary>
        private void SendHeaders(fqehc headerBuffer, bool checkFilter)
        {
            tmfzv((clium)20, "HTTP", "uploading data (known={0})", headerBuffer.Length);
            bool logSeparately = checkFilter ? !uploadLogFilter() : false;
            using (logger.tfpkz(logSeparately))
                headerBuffer.iqvua(WriteBuffer);
            if (logSeparately && (int)tntnb.zrirs <= 10)
            {
                var logBuffer = new fqehc(BufferSize);
                WriteRequestHeaders(logBuffer, true);
                logBuffer.iqvua(LogBuffer);
            }
        }

        /// <summary>
        /// Does nothing in headers-only mode or when the body was already sent in this attempt. An
        /// fqehc body is used directly; any other stream is read through cscvm.dplre in BufferSize
        /// segments. Progress reports total body bytes, not counting chunk framing.
        /// </summary>
        private void SendPayload()
        {
            if (vyupn)
                return;
            if (payloadSent)
                return;
            int uploaded = 0;
            Action<int> progress = uploadProgress;
            fqehc memoryPayload = uploadStream as fqehc;
            vdlfa<byte> source = memoryPayload;
            vdlfa<byte> payload = source ?? cscvm.dplre(uploadStream, BufferSize);
            string lengthInfo = uploadLength.HasValue ? ficzn.gsuid("(length is {0})", uploadLength.Value) : "";
            string sourceInfo = memoryPayload == null ? "local in-memory stream" : "";
            string chunkedInfo = chunked ? "chunked" : "";
            tmfzv((clium)20, "HTTP", "uploading payload, {0}, {1}, {2}", lengthInfo, sourceInfo, chunkedInfo);
            if (!chunked)
            {
                payload.hovhv(segment =>
                {
                    WriteRaw(segment.Array, segment.Offset, segment.Count);
                    uploaded += segment.Count;
                    if (progress != null)
                        progress(uploaded);
                });
            }
            else
            {
                // Each segment becomes hex size, CRLF, data, CRLF. For example, a 300-byte segment
                // is sent as "12C\r\n", then 300 bytes, then "\r\n". The buffer is reused by
                // resetting Position, and GetBuffer is written up to Position.
                using (var chunkBuffer = new MemoryStream())
                {
                    payload.hovhv(segment =>
                    {
                        var size = segment.Count.ToString("X", tzyqc.qinzh);
                        foreach (var ch in size)
                            chunkBuffer.WriteByte((byte)ch);
                        chunkBuffer.WriteByte(0x0D);
                        chunkBuffer.WriteByte(0x0A);
                        chunkBuffer.Write(segment.Array, segment.Offset, segment.Count);
                        chunkBuffer.WriteByte(0x0D);
                        chunkBuffer.WriteByte(0x0A);
                        WriteRaw(chunkBuffer.GetBuffer(), 0, (int)chunkBuffer.Position);
                        uploaded += segment.Count;
                        if (progress != null)
                            progress(uploaded);
                        chunkBuffer.Position = 0;
                    });
                    // The final zero-size chunk "0\r\n\r\n" ends the chunked body.
                    chunkBuffer.WriteByte(0x30);
                    chunkBuffer.WriteByte(0x0D);
                    chunkBuffer.WriteByte(0x0A);
                    chunkBuffer.WriteByte(0x0D);
                    chunkBuffer.WriteByte(0x0A);
                    WriteRaw(chunkBuffer.GetBuffer(), 0, (int)chunkBuffer.Position);
                }
            }
            // A read-through stream cannot be replayed, so it is swapped for Stream.Null, which
            // hyyni treats as "cannot resend". An fqehc body stays and can be sent again.
            if (!(uploadStream is fqehc))
                uploadStream = Stream.Null;
            payloadSent = true;
        }

        /// <summary>
        /// Decides whether a failed header send is retried once on a new connection; by default
        /// only socket errors are.
        /// </summary>
        public virtual bool xpoqy(Exception error)
        { return error is SocketException; }

        /// <summary>
        /// Connects, builds the header bytes once and sends them. On a retryable failure it
        /// releases the connection, reconnects and sends the same bytes again. A second failure
        /// propagates.
        /// </summary>
        private void SendRequestHeaders(bool checkFilter)
        {
            pxybu();
            tmfzv((clium)30, "HTTP", "[{0}] {1}", xjbdz, requestUri);
            tmfzv((clium)20, "HTTP", "authorization={0}{1}, connecting with nonce", vvdpj, vvdpj && mwqdl["Authorization"] == null ? " (host)" : "");
            var headerBuffer = BuildRequestHeaders();
            var sent = false;
            try
            {
                SendHeaders(headerBuffer, checkFilter);
                sent = true;
            }
            catch (Exception error)
            {
                tmfzv((clium)20, "HTTP", "client disconnected while uploading data with nonce, retrying ({0})", error);
                if (!xpoqy(error))
                    throw;
            }
            if (!sent)
            {
                xruws();
                pxybu();
                SendHeaders(headerBuffer, checkFilter);
            }
            requestCount++;
        }

        /// <summary>
        /// A null result means no response was read; the connection is released so the next attempt
        /// reconnects in pxybu.
        /// </summary>
        private fsoge ReadResponse()
        {
            if (client == null)
                throw new InvalidOperationException("no client => was probably released due to an exception => cannot continue safely");
            var response = fsoge.edgwd(client, this);
            if (response == null)
            {
                tmfzv((clium)30, "HTTP", "no response", new object[] { });
                xruws();
            }
            return response;
        }

        /// <summary>
        /// Needs a prior ehwjx. Each loop pass sends headers and the body and reads a response,
        /// then either returns it or prepares authentication and sends again on 401.
        /// </summary>
        public fsoge hyyni()
        {
            if (requestUri == null)
                throw new InvalidOperationException("Reset already done or not started yet");
            var completed = false;
            try
            {
                fsoge response = null;
                momei authentication = null;
                var authenticationDone = false;
                string authScheme = null, challenge = null;
                // Pre-authentication adds an Authorization header before the first send, when the
                // modes overlap and proxy authentication is not yet done or wzxpb asks to redo it.
                if (hdpoh)
                {
                    if ((!proxyAuthenticated || wzxpb) && (krkvq & myjlr) != 0)
                    {
                        authScheme = StartAuthentication(null, false, out authentication, out authenticationDone);
                        freshConnection = true;
                    }
                }
                else if (vvdpj && mqaiu(out authScheme, out challenge))
                {
                    if (challenge != null || authScheme == "Basic")
                    {
                        myjlr = alwyn.lgzkv(authScheme);
                        authScheme = StartAuthentication(challenge, true, out authentication, out authenticationDone);
                        freshConnection = true;
                    }
                }
                // An in-memory body, or a non-chunked stream of unknown length, gets its length
                // from Stream.Length; a chunked stream keeps a null length.
                if (uploadStream != null)
                {
                    if (uploadStream is fqehc || (!chunked && !uploadLength.HasValue))
                        uploadLength = uploadStream.Length;
                }
                int attempt = 0;
                while (true)
                {
                    // At most three attempts. A missing response after the body already went out
                    // ends retries at once: if attempt 0 sent the body and read nothing, attempt 1
                    // throws here.
                    if (attempt >= 3 || (attempt > 0 && response == null && payloadSent))
                        throw new HttpException("Unable to send request", hbkzf.tbbom);
                    if (uploadStream == Stream.Null)
                        throw new HttpException("post() cannot be resend, please use new stream", hbkzf.ldamz);
                    // Only Basic sends pass checkFilter, so the encoded credentials can be kept
                    // out of the normal byte log.
                    SendRequestHeaders(authScheme == "Basic");
                    // Without expect-continue the body follows the headers at once. With it, the
                    // body is sent here only when client.fkere(dfyow) and twxmy are both false;
                    // otherwise it waits for the branches below.
                    if (uploadStream != null && (!expectContinue || (!client.fkere(dfyow) && !client.twxmy)))
                        SendPayload();
                    response = ReadResponse();
                    if (response == null) { attempt++; continue; }
                    // A 101 response is returned at once with the connection still held.
                    if (response.fqgqj == HttpStatusCode.SwitchingProtocols) { completed = true; return response; }
                    // For this status class, the held-back body is sent and the next response is
                    // read. One more 100 Continue is read past, and a second one in a row is an
                    // error.
                    if (response.iiwxn == qyubq.ghmby)
                    {
                        if (expectContinue)
                            SendPayload();
                        response = ReadResponse();
                        if (response == null) { attempt++; continue; }
                        if (expectContinue && response.fqgqj == HttpStatusCode.Continue)
                        {
                            response = ReadResponse();
                            if (response == null) { attempt++; continue; }
                            if (response.fqgqj == HttpStatusCode.Continue)
                                throw msskv("Infinite number of continue responses", hbkzf.qnkbe, null);
                        }
                    }
                    var released = false;
                    // When wbbpu is false the connection is detached, so the finally block does
                    // not close it. The released flag also stops a later body send on it.
                    if (!response.wbbpu)
                    { fahoz(); released = true; }
                    if (vyupn && (response.iiwxn == qyubq.euolb))
                    {
                        throw msskv("Server did not understand 100-continue", hbkzf.shsfv, null);
                    }
                    // These status classes end the loop. With an authentication scheme in use,
                    // proxyAuthenticated is set; for proxy Basic or NTLM the jfhgr hook also runs.
                    if (response.iiwxn == qyubq.euolb || response.iiwxn == qyubq.gepca)
                    {
                        if (authScheme != null)
                        {
                            if (vvdpj)
                            {
                                if (authScheme == "Basic" || authScheme == "NTLM")
                                    jfhgr(authScheme, challenge);
                            }
                            proxyAuthenticated = true;
                            tmfzv((clium)30, "HTTP", "Proxy authentication now valid (scheme={0})", authScheme);
                        }
                        break;
                    }
                    // Any status other than 401 returns the response to the caller.
                    if (response.fqgqj == HttpStatusCode.ExpectationFailed || response.fqgqj != HttpStatusCode.Unauthorized)
                        break;
                    // On the held connection, the held-back body is sent before authentication
                    // moves on.
                    if (expectContinue && !released)
                        SendPayload();
                    freshConnection = true;
                    // When authentication cannot go further, the 401 response itself is returned.
                    if (!ContinueAuthentication(response, ref authScheme, ref authentication, ref authenticationDone, out challenge))
                        break;
                    response.xgmjq();
                    // Headers-only mode ends once authentication is done, so the next send carries
                    // the real body.
                    if (vyupn && authenticationDone)
                        vyupn = false;
                }
                completed = true;
                return response;
            }
            catch (HttpException error) { oziyx("possibly communication error", error); throw; }
            catch (SocketException error) { oziyx("possibly communication error", error); throw ToHttpException(error); }
            catch (Exception error) { oziyx("possibly communication error", error); throw msskv("Communication Error", hbkzf.euytx, error); }
            finally
            {
                // Every exit clears requestUri, so the next request needs ehwjx again. A failed
                // request also releases its connection.
                requestUri = null;
                if (!completed && client != null) { xruws(); }
            }
        }

        /// <summary>
        /// On the first 401 (no scheme yet) it records the server's modes from response.jamql and
        /// stops if no modes are allowed. It then calls pzuzi, takes the text after a "NTLM "
        /// header as the challenge and starts authentication. On later 401s it stops for Basic,
        /// NTLM, a missing authentication object or a finished exchange, and otherwise feeds the
        /// server's next token back in.
        /// </summary>
        private bool ContinueAuthentication(fsoge response, ref string authScheme, ref momei authentication, ref bool authenticationDone, out string challenge)
        {
            challenge = null;
            IList<string> authenticateHeaders = response.glesd.drlxt("WWW-Authenticate");
            foreach (var header in authenticateHeaders)
                tmfzv((clium)20, "HTTP", "server authentication: {0}", header);
            if (authScheme == null)
            {
                myjlr = response.jamql;
                if (krkvq == 0)
                    return false;
                pzuzi(response);
                var prefix = "NTLM ";
                foreach (var header in authenticateHeaders)
                {
                    if (header.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        challenge = header.Substring(prefix.Length);
                        break;
                    }
                }
                authScheme = StartAuthentication(challenge, false, out authentication, out authenticationDone);
                return true;
            }
            if (authentication == null || authScheme == "Basic")
                return false;
            if (authScheme == "NTLM")
                return false;
            if (authenticationDone)
                return false;
            foreach (var header in authenticateHeaders)
            {
                // Finds "<scheme> " in any WWW-Authenticate value and takes the text up to the
                // next comma or the end. For example, "Negotiate abc=" gives "abc=". Bad base64
                // throws a FormatException, which hyyni wraps as a communication error.
                var start = header.IndexOf(authScheme + " ", StringComparison.OrdinalIgnoreCase);
                if (start >= 0)
                {
                    start += authScheme.Length + 1;
                    var end = header.IndexOf(',', start);
                    if (end < 0)
                        end = header.Length;
                    challenge = header.Substring(start, end - start);
                    tmfzv((clium)20, "HTTP", "continuing authentication with: {0}", challenge);
                    byte[] input = Convert.FromBase64String(challenge);
                    byte[] output = authentication.bhnly(input, out authenticationDone);
                    pzuzi(response);
                    SetAuthorization(authScheme, output);
                    return true;
                }
            }
            return false;
        }

        protected virtual void jfhgr(string authScheme, string challenge) { }

        /// <summary>
        /// By default there is no proxy authentication data, so hyyni skips the proxy branch.
        /// </summary>
        protected virtual bool mqaiu(out string authScheme, out string challenge)
        {
            authScheme = null;
            challenge = null;
            return false;
        }

        /// <summary>
        /// Logs at level 30 when the operation was canceled, leaving out the exception text when
        /// the error is itself the cancellation; other errors log at level 40.
        /// </summary>
        internal void oziyx(string activity, Exception error)
        {
            if (lryib)
            {
                if (IsCancellation(error))
                    tmfzv((clium)30, "HTTP", "Operation was canceled when <{0}>.", activity);
                else
                    tmfzv((clium)30, "HTTP", "Operation was canceled when <{0}>. Inner exception: {1}", activity, error);
            }
            else
                tmfzv((clium)40, "HTTP", "{0}: {1}", activity, error);
        }

        /// <summary>
        /// True when the error, or its direct inner exception, is an HttpException with status
        /// ldamz; an ObjectDisposedException never counts.
        /// </summary>
        private static bool IsCancellation(Exception error)
        {
            if (error == null)
                return false;
            if (error is ObjectDisposedException)
                return false;
            var httpError = error as HttpException;
            var innerHttpError = error.InnerException as HttpException;
            if (httpError != null && httpError.Status == hbkzf.ldamz)
                return true;
            if (innerHttpError != null)
                return innerHttpError.Status == hbkzf.ldamz;
            return false;
        }

        protected virtual HttpException msskv(string message, hbkzf status, Exception innerException)
        { return new HttpException(message, status, innerException); }

        /// <summary>
        /// Groups socket error codes into three statuses, and any unlisted code gets euytx. The
        /// message comes from myoet.rpbnp and gets a "Socket error: " prefix only in the default
        /// case.
        /// </summary>
        private HttpException ToHttpException(SocketException error)
        {
            var errorCode = myoet.fwkko(error);
            string message = myoet.rpbnp(errorCode);
            hbkzf status;
            switch (errorCode)
            {
                case 10053:
                case 10054:
                    status = hbkzf.tbbom;
                    break;
                case 10050:
                case 10051:
                case 10052:
                case 10057:
                case 10060:
                case 10061:
                case 10064:
                case 10065:
                    status = hbkzf.wxlic;
                    break;
                case 10109:
                case 11001:
                case 11004:
                    status = hbkzf.kbikf;
                    break;
                default:
                    status = hbkzf.euytx;
                    message = "Socket error: " + message;
                    break;
            }
            return msskv(message, status, error);
        }

        /// <summary>
        /// Calls response.lnxgf only when jyxlz is true, that is when the Connection header is
        /// absent or "close".
        /// </summary>
        public void pzuzi(fsoge response)
        {
            if (jyxlz)
            {
                tmfzv((clium)20, "HTTP", "need to close connection to skip response payload", new object[] { });
                response.lnxgf();
            }
        }

        /// <summary>
        /// Builds "scheme base64(token)". For example, Basic with the bytes of "u:p" gives "Basic
        /// dTpw". Basic values are not logged.
        /// </summary>
        private void SetAuthorization(string authScheme, byte[] token)
        {
            var value = authScheme + " " + Convert.ToBase64String(token);
            if (authScheme != "Basic")
                tmfzv((clium)20, "HTTP", "adding authentication: {0}", value);
            headers["Authorization"] = value;
        }

        /// <summary>
        /// Runs after the authentication object is built and before its first token is made.
        /// </summary>
        protected virtual void yoboi(momei authentication)
        { }

        /// <summary>
        /// Uses the modes both sides share. It prefers Negotiate (bit 16), then Digest, then Basic,
        /// each only if momei.susnh accepts it. If none of those fit, it uses NTLM through jiuuk
        /// when a challenge exists, or plain Basic encoding, and throws when no mode fits.
        /// </summary>
        private string StartAuthentication(string challenge, bool forProxy, out momei authentication, out bool authenticationDone)
        {
            var modes = (oqgmh)((int)myjlr & (int)krkvq);
            string authScheme;
            if (((int)modes & 16) != 0 && momei.susnh("Negotiate"))
                authScheme = "Negotiate";
            else if ((modes & oqgmh.zlnyn) != 0 && momei.susnh("Digest"))
                authScheme = "Digest";
            else if ((modes & oqgmh.yhfap) != 0 && momei.susnh("Basic"))
                authScheme = "Basic";
            else
                authScheme = null;

            string user = mfnkc;
            string domain, secret;
            if (string.IsNullOrEmpty(user))
            { user = null; domain = null; }
            else
            {
                // The user name splits at the first backslash, or failing that the first slash.
                // For example, "corp\ann" gives domain "corp" and user "ann"; with no separator
                // the domain is null when wezmz is set and "" otherwise.
                var separator = user.IndexOf('\\');
                if (separator < 0)
                    separator = user.IndexOf('/');
                if (separator >= 0)
                { domain = user.Substring(0, separator); user = user.Substring(separator + 1); }
                else
                    domain = wezmz ? null : "";
            }
            secret = fjnfr;
            if (secret == null)
            { secret = ""; }

            if (authScheme != null)
            {
                tmfzv((clium)30, "HTTP", "starting {0} authentication{1}", authScheme, user != null ? "" : " for default user");
                authentication = new momei(authScheme, ncjca.yjgny, haqcr.yfynw, host, zkvlf.crixn, user, secret, domain);
                yoboi(authentication);
                // The first token is made with no server input; later tokens come from
                // ContinueAuthentication.
                byte[] token = authentication.bhnly(null, out authenticationDone);
                SetAuthorization(authScheme, token);
            }
            else if (challenge != null && (modes & oqgmh.caivj) != 0)
            {
                if (user == null) throw new HttpException("user name required", hbkzf.ldamz);
                authentication = null;
                authenticationDone = true;
                // Passes the unsplit mfnkc and fjnfr values rather than the split user and domain.
                var response = new jiuuk(challenge, scheme, false).wnnco(mfnkc, fjnfr, xjbdz, requestUri, "/*I=2048*A=1*M=12*F=1*/", true);
                authScheme = "NTLM";
                tmfzv((clium)30, "HTTP", "starting NTLM authentication{0}", forProxy ? "" : " for default user");
                headers["Authorization"] = "NTLM " + response;
            }
            else if ((modes & oqgmh.cpimt) != 0)
            {
                if (user == null) throw new HttpException("user name required", hbkzf.ldamz);
                authentication = null;
                authenticationDone = true;
                byte[] credentials = Encoding.UTF8.GetBytes(user + ":" + secret);
                authScheme = "Basic";
                tmfzv((clium)30, "HTTP", "starting HTTP basic authentication{0}", forProxy ? "" : " for default user");
                SetAuthorization(authScheme, credentials);
            }
            else throw new HttpException("cannot authenticate with specified authentication mode(s)", hbkzf.ldamz);
            return authScheme;
        }

        /// <summary>
        /// Resets the per-attempt flags on every send. It sets or removes Transfer-Encoding, and
        /// sends Content-Length as "0" in headers-only mode or as the known length when not
        /// chunked. It asks for 100-continue only on a fresh connection with nmhgd set and a
        /// chunked or non-zero body.
        /// </summary>
        private fqehc BuildRequestHeaders()
        {
            expectContinue = false;
            payloadSent = false;
            if (uploadStream != null)
            {
                if (chunked)
                    headers["Transfer-Encoding"] = "chunked";
                else
                    headers["Transfer-Encoding"] = null;
                if (vyupn)
                    headers["Content-Length"] = "0";
                else if (!chunked && uploadLength.HasValue)
                    headers["Content-Length"] = uploadLength.ToString();
                if (freshConnection && nmhgd)
                {
                    if (chunked || uploadLength.GetValueOrDefault(0) != 0)
                        expectContinue = true;
                }
            }
            // The default port is left out of the Host header: 443 for https and 80 otherwise. For
            // example, http on port 8080 gives "host:8080".
            string hostHeader = (kywbz ? port == 443 : port == 80) ? host : ficzn.kqpti("{0}:{1}", host, port);
            headers.rspvb(hostHeader);
            if (headers["Accept-Encoding"] == null && wmnag != DecompressionMethods.None)
            {
                headers["Accept-Encoding"] = mjdft.inrhz(wmnag);
            }
            if (headers["User-Agent"] == null && scwsw != null)
            { headers["User-Agent"] = scwsw; }
            // Without an explicit value the connection is marked for closing, which makes jyxlz
            // true.
            if (headers["Connection"] == null)
                headers["Connection"] = "close";
            var connection = headers["Connection"];
            if (connection == null) { tmfzv((clium)20, "HTTP", "reusing connection", new object[] { }); }
            else { tmfzv((clium)20, "HTTP", "Connection: {0}", connection); }
            var headerBuffer = new fqehc(BufferSize);
            WriteRequestHeaders(headerBuffer, false);
            return headerBuffer;
        }

        /// <summary>
        /// Writes the request line and each header with CRLF endings, and a blank line closes the
        /// block. Expect: 100-continue is added last, unless the Connection value lists Keep-Alive
        /// among its comma-separated tokens. The writer is flushed but not disposed, since
        /// disposing a StreamWriter closes the underlying stream.
        /// </summary>
        private void WriteRequestHeaders(fqehc target, bool maskAuthorization)
        {
            var writer = new StreamWriter(target, headerEncoding);
            writer.NewLine = "\r\n";
            writer.AutoFlush = false;
            writer.WriteLine("{0} {1} {2}", xjbdz, requestUri, "HTTP/1.1");
            var sendExpect = expectContinue;
            headers.szblw((string name, string value) =>
            {
                if (sendExpect && string.Equals(name, "Connection", StringComparison.OrdinalIgnoreCase))
                {
                    writer.WriteLine("{0}: {1}", name, value);
                    if (alwyn.bchmw(value, "Keep-Alive", StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
                        sendExpect = false;
                    return;
                }
                if (maskAuthorization && string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase))
                {
                    writer.WriteLine("{0}: {1}", name, "********");
                    return;
                }
                writer.WriteLine("{0}: {1}", name, value);
            });
            if (sendExpect) { writer.WriteLine("Expect: 100-continue"); }
            writer.WriteLine();
            writer.Flush();
        }

        /// <summary>
        /// Adapter so fqehc.iqvua can push header bytes through WriteRaw.
        /// </summary>
        private void WriteBuffer(byte[] buffer, int count)
        { WriteRaw(buffer, 0, count); }

        /// <summary>
        /// Adapter that logs the masked header copy at level 10.
        /// </summary>
        private void LogBuffer(byte[] buffer, int count)
        { jagha((clium)10, "HTTP", " >>>> {0}", buffer, 0, count); }
    }
}
