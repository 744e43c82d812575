/*
 * An abstract HTTP/1.1 client bound to one scheme, host and port that opens a connection on
 * demand, writes a request head and an optional body, reads the response, and retries or
 * authenticates when needed. A caller sets up a request with gjsew or lokre, may attach a body
 * with fxbxm, and then calls kiwki. kiwki drives SendRequest, SendMessageBody and ReceiveResponse
 * in a loop and clears the request path when it finishes. The connection field is shared state:
 * rnzkf creates it through the subclass's odbup, buizc closes and clears it, and icgxo detaches
 * it. Authentication state (the offered methods, the Authorization header and the authenticated
 * flag) carries over between requests on the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace fqegg
{
    /// <summary>
    /// Subclasses supply the transport through odbup. They can also hook into connecting (gwbxd),
    /// setting up an authentication context (frqqw), supplying credentials through the extension
    /// path (qxljm, mpqwx) and creating exceptions (ibotn).
    /// </summary>
    internal abstract class ritfr : IDisposable
    {
        private const string DefaultUserAgent = "Rebex Web Client";
        /// <summary>
        /// Shared by all instances and incremented atomically in the constructor, so each instance
        /// gets a distinct id, starting at 1, for its log messages.
        /// </summary>
        private static int lastId;
        private readonly int id;
        /// <summary>
        /// Used as the initial capacity of the request-head buffers and as the read size when a
        /// plain Stream body is split into segments.
        /// </summary>
        private const int BufferSize = 16384;
        private readonly string scheme;
        private readonly string host;
        private readonly int port;
        /// <summary>
        /// Non-null only between gjsew and the end of kiwki. gjsew uses it to refuse a second
        /// request while one is pending, and kiwki requires it to be set.
        /// </summary>
        private string requestPath;
        private ohvby headers;
        private Stream body;
        private bool chunked;
        private long? contentLength;
        private Action<int> progress;
        /// <summary>
        /// Null whenever no connection is open; rnzkf fills it lazily before each send.
        /// </summary>
        private qhdit connection;
        /// <summary>
        /// Nothing here clears this flag, so after the first connect every later connect is logged
        /// as a reconnect.
        /// </summary>
        private bool connected;
        private bool authenticated;
        /// <summary>
        /// Set on each new connection and before each authentication round; BuildRequestHeader adds
        /// Expect: 100-continue only while it is true.
        /// </summary>
        private bool newConnection;
        private bool expectContinue;
        /// <summary>
        /// Reset by BuildRequestHeader for each attempt and set by SendMessageBody, so the body
        /// goes out at most once per attempt even though several branches of kiwki call
        /// SendMessageBody.
        /// </summary>
        private bool bodySent;
        private int timeout;
        /// <summary>
        /// Reset to 0 when a connection is opened and incremented after each request head is sent.
        /// </summary>
        private int requestCount;
        private Encoding encoding;
        private readonly eognd logger;
        /// <summary>
        /// When this returns false, requests carrying Basic credentials are sent with logging
        /// masked and logged again with the Authorization value replaced.
        /// </summary>
        private Func<bool> logCredentials;
        private CancellationTokenSource cancellation;
        private bool? flagOverride;
        private bool quiet;
        /// <summary>
        /// Intersected with offeredAuthentication to decide which methods GetAuthenticationHeader
        /// may choose.
        /// </summary>
        private vbjmk allowedAuthentication;
        private vbjmk offeredAuthentication;
        private bool preAuthenticate;
        private bool authenticateAlways;
        private bool extensionEnabled;
        private bool useDefaultDomain;
        private bool useExpectContinue;
        private string userName;
        private string password;
        private DecompressionMethods decompression;
        private string method;
        /// <summary>
        /// Passed to nfyhs as the wait before sending a body without a 100 Continue; the
        /// constructor sets it to 350.
        /// </summary>
        private int continueTimeout;
        private string userAgent;
        private bool protocolUpgrade;

        /// <summary>
        /// Creates the transport for a new connection; rnzkf calls it each time the connection
        /// field is empty.
        /// </summary>
        protected abstract whtst odbup();

        protected eognd nvxad => this.logger;

        public void lkocy(sgieu logWriter) => this.geosl(logWriter, (Func<bool>) null);

        /// <summary>
        /// A null callback is replaced by one that returns false, so credentials are masked in the
        /// log unless the caller opts in.
        /// </summary>
        public void geosl(sgieu logWriter, Func<bool> credentialsLogged)
        {
            this.logger.eslgx = logWriter;
            this.logCredentials = credentialsLogged != null ? credentialsLogged : (Func<bool>) (() => false);
        }

        public bool ecgil
        {
            // False when no token source has been attached, so requests can't be cancelled until
            // njuum is called.
            get => this.cancellation != null && this.cancellation.IsCancellationRequested;
        }

        public CancellationTokenSource qoria => this.cancellation;

        public void njuum(CancellationTokenSource source)
        {
            // Passing null installs a fresh source, so after this call cancellation is never null.
            this.cancellation = source != null ? source : new CancellationTokenSource();
        }

        public bool? ntomp
        {
            get => this.flagOverride;
            set => this.flagOverride = value;
        }

        public bool uivzc
        {
            get => this.quiet;
            set => this.quiet = value;
        }

        public int xvqjw => this.id;

        protected qhdit etdyd => this.connection;

        public vbjmk bjxha
        {
            get => this.allowedAuthentication;
            set => this.allowedAuthentication = value;
        }

        public vbjmk vbhwm
        {
            get => this.offeredAuthentication;
            private set => this.offeredAuthentication = value;
        }

        public bool cpjvx
        {
            get => this.preAuthenticate;
            set => this.preAuthenticate = value;
        }

        public bool cagtt
        {
            get => this.authenticateAlways;
            set => this.authenticateAlways = value;
        }

        public bool ctfip
        {
            get => this.extensionEnabled;
            set => this.extensionEnabled = value;
        }

        public bool nzagg
        {
            get => this.useDefaultDomain;
            set => this.useDefaultDomain = value;
        }

        public bool nivup
        {
            get => this.useExpectContinue;
            set => this.useExpectContinue = value;
        }

        public string xgsmp
        {
            get => this.userName;
            set => this.userName = value;
        }

        public string zeukz
        {
            get => this.password;
            set => this.password = value;
        }

        public string yywzq
        {
            get => this.headers["Accept"];
            set => this.headers["Accept"] = value;
        }

        public string quszb
        {
            get => this.headers["Connection"];
            set => this.headers["Connection"] = value;
        }

        public DecompressionMethods oyonq
        {
            get => this.decompression;
            set => this.decompression = value;
        }

        /// <summary>
        /// True when the Connection header is missing or equals "close" in any case; "keep-alive"
        /// gives false. nzseg uses it to decide whether to drain a response.
        /// </summary>
        internal bool mrmin
        {
            get
            {
                string value = this.headers["Connection"];
                if (value == null)
                    return true;
                return string.Equals(value, "close", StringComparison.OrdinalIgnoreCase);
            }
        }

        public string buweu
        {
            get => this.method;
            set => this.method = value;
        }

        public ohvby mbdnb
        {
            get => this.headers;
            set => this.headers = value;
        }

        public bool uodcx => this.connected;

        public bool fcrps => this.authenticated;

        public int rzqcl
        {
            get => this.timeout;
            set
            {
                // The new value is also pushed to the current connection, if there is one.
                this.timeout = value;
                if (this.connection == null)
                    return;
                this.connection.Timeout = value;
            }
        }

        public int zxzug
        {
            get => this.continueTimeout;
            set => this.continueTimeout = value;
        }

        public string ekmrx
        {
            get => this.userAgent;
            set => this.userAgent = value;
        }

        /// <summary>
        /// Compares without regard to case; BuildRequestHeader uses it to choose 443 or 80 as the
        /// port left out of the Host header.
        /// </summary>
        protected bool uoekw => this.scheme.Equals("https", StringComparison.OrdinalIgnoreCase);

        public bool unzdj
        {
            get => this.protocolUpgrade;
            set => this.protocolUpgrade = value;
        }

        public string snvmz => this.host;

        public int fbqkp => this.port;

        public string wznbk => this.requestPath;

        internal void hxbgf(
          dasjc level,
          string area,
          string message,
          byte[] data,
          int offset,
          int count)
        {
            this.logger.cnvas(level, area, message, data, offset, count);
        }

        internal void cofjb(dasjc level, string area, string format, params object[] args)
        {
            klenw.njfzo((judpn) this.logger, level, area, format, args);
        }

        /// <summary>
        /// Opens no connection. It sets the defaults: GET, timeout 120000, continue wait 350, and a
        /// fresh header collection. The host is taken from the URI through uqvga.rjcju.
        /// </summary>
        public ritfr(Uri baseUri)
        {
            this.id = Interlocked.Increment(ref ritfr.lastId);
            this.logger = new eognd((Type) null, new int?(), (sgieu) null);
            this.logCredentials = (Func<bool>) (() => false);
            this.scheme = baseUri.Scheme;
            this.host = uqvga.rjcju(baseUri);
            this.port = baseUri.Port;
            this.headers = new ohvby();
            this.buweu = "GET";
            this.ekmrx = DefaultUserAgent;
            this.zxzug = 350;
            this.timeout = 120000;
            // UTF8Encoding(false) emits no byte-order mark, so StreamWriter writes none at the
            // start of the request buffer and the request line begins directly with the method
            // name.
            this.encoding = (Encoding) new UTF8Encoding(false);
        }

        /// <summary>
        /// Detaches the connection without closing it and throws when there is none. The next rnzkf
        /// then opens a fresh connection.
        /// </summary>
        protected qhdit icgxo()
        {
            qhdit current = this.connection;
            if (current == null)
                throw new InvalidOperationException("Internal error: it is undefined last socket in Web Client.");
            this.connection = (qhdit) null;
            return current;
        }

        /// <summary>
        /// Throws mxlbc with status ijhvu once cancellation has been requested. WriteData calls it
        /// before every partial write, so a cancel stops a long upload between writes.
        /// </summary>
        internal void fgezy()
        {
            if (this.ecgil)
                throw new mxlbc("Request was cancelled.", notpm.ijhvu);
        }

        /// <summary>
        /// Cancels the token first, so write loops that check fgezy stop, then calls shjho on the
        /// connection. Unlike buizc, it leaves the field set. Errors are logged, not thrown.
        /// </summary>
        public void afaar()
        {
            this.cancellation?.Cancel();
            qhdit current = this.connection;
            if (current == null)
                return;
            try
            {
                this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Disconnecting from {0} ...", (object) this.xvqjw);
                current.shjho();
            }
            catch (Exception ex)
            {
                this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Error disconnecting from {0}: {1}.", (object) this.xvqjw, (object) ex);
            }
        }

        public void Dispose() => this.buizc();

        /// <summary>
        /// Does nothing when no connection is open. The field is cleared even when shjho throws, so
        /// a failed close still leaves the client ready to reconnect.
        /// </summary>
        public void buizc()
        {
            qhdit current = this.connection;
            if (current == null)
                return;
            try
            {
                this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Closing connection {0} ...", (object) this.xvqjw);
                current.shjho();
            }
            catch (Exception ex)
            {
                this.cofjb((dasjc)40, "Rebex.Networking.Http.WebClient", "Error closing connection {0}: {1}.", (object) this.xvqjw, (object) ex);
            }
            this.connection = (qhdit) null;
        }

        /// <summary>
        /// Reports whether the kept connection can be reused: false with no connection or after a
        /// cancel. An exception during the check closes the connection and returns false; it is
        /// logged at level 20 for socket, lcscz or disposed errors and at 40 otherwise.
        /// </summary>
        public bool sjedo()
        {
            try
            {
                if (this.connection == null || this.ecgil)
                    return false;
                return !this.connection.uedub(false) && !this.connection.kpxlg;
            }
            catch (Exception ex)
            {
                dasjc level = ex is SocketException || ex is lcscz || ex is ObjectDisposedException ? (dasjc) 20 : (dasjc) 40;
                this.cofjb(level, "Rebex.Networking.Http.WebClient", "Connection {0} disconnected: {1}.", (object) this.xvqjw, (object) ex);
                this.buizc();
                return false;
            }
        }

        public void lokre(string path) => this.gjsew("GET", path, (ohvby) null);

        /// <summary>
        /// Throws while a previous request is still pending, because requestPath is only cleared at
        /// the end of kiwki. It resets all body state. Null headers clear the existing collection
        /// through mfjpw; otherwise the given collection becomes the one that is sent and edited.
        /// </summary>
        public void gjsew(string requestMethod, string path, ohvby requestHeaders)
        {
            if (this.requestPath != null)
                throw new InvalidOperationException("WebClient does not support streaming requests or 100 Continue response.");
            this.requestPath = path;
            this.buweu = requestMethod;
            this.body = (Stream) null;
            this.chunked = false;
            this.contentLength = new long?();
            this.progress = (Action<int>) null;
            if (requestHeaders == null)
                this.headers.mfjpw();
            else
                this.headers = requestHeaders;
        }

        /// <summary>
        /// Only one body may be attached per request. A negative length counts as unknown, so -1 is
        /// stored as null and Content-Length is then worked out in kiwki.
        /// </summary>
        public void fxbxm(Stream stream, bool useChunks, long? length, Action<int> onProgress)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof (stream));
            if (this.body != null)
                throw new InvalidOperationException("WebClient does not support more data send at once.");
            this.body = stream;
            this.chunked = useChunks;
            this.contentLength = length.HasValue && length.Value >= 0L ? length : new long?();
            this.progress = onProgress;
        }

        /// <summary>
        /// Called by rnzkf with true after each successful connect, whether or not the connection
        /// was reused.
        /// </summary>
        internal virtual void gwbxd(bool connecting)
        {
        }

        /// <summary>
        /// When the kept connection's umqem(0) returns true, it is closed and replaced. If odbup,
        /// the qhdit constructor or gwbxd throws, the finally block closes the connection so no
        /// half-open connection stays in the field.
        /// </summary>
        public void rnzkf()
        {
            bool success = false;
            try
            {
                if (this.connection != null && this.connection.umqem(0))
                    this.buizc();
                if (this.connection == null)
                {
                    this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "{0} connecting to {1}://{2}:{3} ...", this.connected ? (object) "Trying to reconnect" : (object) "Connecting", (object) this.scheme, (object) this.host, (object) this.port);
                    // Skipped when uivzc is set.
                    if (!this.uivzc)
                        yzjvx.djwrn((sgieu) this.nvxad, szjhq.krgcz(), new nskln?(), (Type) null, this.id, true);
                    whtst sock = this.odbup();
                    this.connection = new qhdit(sock, this);
                    this.connected = true;
                    this.newConnection = true;
                    this.requestCount = 0;
                }
                this.gwbxd(true);
                success = true;
            }
            finally
            {
                if (!success)
                    this.buizc();
            }
        }

        /// <summary>
        /// Loops because ycwqo may accept fewer bytes than offered. For example, 16384 bytes
        /// accepted as 10000 and then 6384 takes two passes. Cancellation is checked before every
        /// pass, and the bytes are logged only when logger.emswl is false.
        /// </summary>
        private void WriteData(byte[] data, int offset, int count)
        {
            while (count > 0)
            {
                this.fgezy();
                int sent = this.connection.ycwqo(data, offset, count);
                if (!this.logger.emswl)
                    this.hxbgf((dasjc)10, "Rebex.Networking.Http.WebClient", "Sent {0} bytes.", data, offset, sent);
                offset += sent;
                count -= sent;
            }
        }

        /// <summary>
        /// When masking applies, the bytes are sent inside the logger's tqgck scope. The head is
        /// then rebuilt with the Authorization value replaced by "0" and logged when ubkno is 10 or
        /// lower, so the log shows the traffic without the credential.
        /// </summary>
        private void SendData(mrjop data, bool maskCredentials)
        {
            this.cofjb((dasjc) 20, "Rebex.Networking.Http.WebClient", "Sending {0} bytes ...", (object)data.Length);
            bool masked = maskCredentials && !this.logCredentials();
            using (this.logger.tqgck(masked))
                data.fzptq(new Action<byte[], int>(this.SendBuffer));
            if (masked && (int) this.nvxad.ubkno <= 10)
            {
                mrjop copy = new mrjop(BufferSize);
                this.WriteRequestHeader(copy, true);
                copy.fzptq(new Action<byte[], int>(this.LogSentData));
            }
        }

        /// <summary>
        /// Skipped during a protocol upgrade and when the body already went out in this attempt. An
        /// mrjop body is read directly; any other stream is wrapped by jkykh.xpizr in BufferSize
        /// segments. Progress reports the running count of payload bytes, not counting chunk
        /// framing.
        /// </summary>
        private void SendMessageBody()
        {
            if (this.unzdj || this.bodySent)
                return;
            Action<int> report = this.progress;
            mrjop seekable = this.body as mrjop;
            ngriq<byte> source = seekable ?? jkykh.xpizr(this.body, BufferSize);
            string length = this.contentLength.HasValue ? "" + (object) this.contentLength.Value : "";
            string seek = seekable == null ? ", seekable" : "";
            string mode = this.chunked ? " (chunked)" : "";
            this.cofjb((dasjc) 20, "Rebex.Networking.Http.WebClient", "Sending message body: {0}{1}{2}", (object) length, (object) seek, (object) mode);
            int sent = 0;
            if (!this.chunked)
            {
                source.qmhym((ArraySegment<byte> segment) =>
                {
                    this.WriteData(segment.Array, segment.Offset, segment.Count);
                    sent += segment.Count;
                    if (report != null)
                        report(sent);
                });
            }
            else
            {
                // Each segment is framed as its length in uppercase hex, CRLF, the data and CRLF.
                // A 300-byte segment becomes "12C\r\n", the 300 bytes and "\r\n". The buffer is
                // reused by rewinding Position, and only bytes up to Position are sent from
                // GetBuffer.
                MemoryStream buffer = new MemoryStream();
                try
                {
                    source.qmhym((ArraySegment<byte> segment) =>
                    {
                        foreach (char digit in segment.Count.ToString("X", (IFormatProvider) glilc.bifzk))
                            buffer.WriteByte((byte) digit);
                        buffer.WriteByte((byte) 13);
                        buffer.WriteByte((byte) 10);
                        buffer.Write(segment.Array, segment.Offset, segment.Count);
                        buffer.WriteByte((byte) 13);
                        buffer.WriteByte((byte) 10);
                        this.WriteData(buffer.GetBuffer(), 0, (int) buffer.Position);
                        sent += segment.Count;
                        if (report != null)
                            report(sent);
                        buffer.Position = 0L;
                    });
                    // Writes the terminating zero-length chunk "0\r\n\r\n".
                    buffer.WriteByte((byte) 48);
                    buffer.WriteByte((byte) 13);
                    buffer.WriteByte((byte) 10);
                    buffer.WriteByte((byte) 13);
                    buffer.WriteByte((byte) 10);
                    this.WriteData(buffer.GetBuffer(), 0, (int) buffer.Position);
                }
                finally
                {
                    buffer?.Dispose();
                }
            }
            // A plain stream can't be rewound, so it is replaced with Stream.Null. kiwki then
            // refuses to send it again. An mrjop body is kept so it can be replayed on a retry.
            if (!(this.body is mrjop))
                this.body = Stream.Null;
            this.bodySent = true;
        }

        /// <summary>
        /// Decides whether a failed send of the request head is retried on a new connection; by
        /// default only a SocketException qualifies.
        /// </summary>
        public virtual bool qbpkx(Exception error) => error is SocketException;

        /// <summary>
        /// The head is built once and sent unchanged. On a retryable failure, the connection is
        /// closed and reopened and the head is sent one more time; a second failure propagates to
        /// kiwki.
        /// </summary>
        private void SendRequest(bool maskCredentials)
        {
            this.rnzkf();
            this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "{0} request '{1}' extension must be closed on client side first.", (object) this.buweu, (object) this.requestPath);
            this.cofjb((dasjc) 20, "Rebex.Networking.Http.WebClient", "{0} request redirected to connection {1} because of extension.{2}", (object) this.ctfip, this.ctfip && this.mbdnb["Authorization"] == null ? (object) " Header 'Expect: 100-continue' is not supported by extension." : (object) "");
            mrjop header = this.BuildRequestHeader();
            bool sent = false;
            try
            {
                this.SendData(header, maskCredentials);
                sent = true;
            }
            catch (Exception ex)
            {
                this.cofjb((dasjc) 20, "Rebex.Networking.Http.WebClient", "Error sending request: {0}", (object) ex);
                if (!this.qbpkx(ex))
                    throw;
            }
            if (!sent)
            {
                this.buizc();
                this.rnzkf();
                this.SendData(header, maskCredentials);
            }
            ++this.requestCount;
        }

        /// <summary>
        /// zwhzb.dzqfz returns null for an invalid response. The connection is then closed and null
        /// is returned, and kiwki counts it as a failed attempt.
        /// </summary>
        private zwhzb ReceiveResponse()
        {
            if (this.connection == null)
                throw new InvalidOperationException("Internal error: it is undefined last socket in Web Client.");
            zwhzb response = zwhzb.dzqfz(this.connection, this);
            if (response == null)
            {
                this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "{0} received invalid response, closing connection socket.", new object[0]);
                this.buizc();
            }
            return response;
        }

        /// <summary>
        /// Runs one request to its final response: it chooses any credentials to send up front,
        /// fills in Content-Length, then loops over send, receive and authentication rounds. It
        /// requires a pending gjsew and always clears requestPath on exit, so each call needs a new
        /// gjsew first.
        /// </summary>
        public zwhzb kiwki()
        {
            if (this.requestPath == null)
                throw new InvalidOperationException("WebClient cannot retry request after exception was thrown.");
            bool success = false;
            try
            {
                zwhzb response = (zwhzb) null;
                xhbkq context = (xhbkq) null;
                bool complete = false;
                string authMethod = (string) null;
                string parameter = (string) null;
                // Preemptive authentication happens only when the allowed and offered sets
                // overlap. Until a 401 or the extension path sets vbhwm, it holds the enum's zero
                // value, so no header is sent up front.
                if (this.cpjvx)
                {
                    if ((!this.authenticated || this.cagtt) && (this.bjxha & this.vbhwm) != 0)
                    {
                        authMethod = this.GetAuthenticationHeader((string) null, false, out context, out complete);
                        this.newConnection = true;
                    }
                }
                else if (this.ctfip && this.qxljm(out authMethod, out parameter))
                {
                    // The extension result is used only when it brings a parameter or names Basic;
                    // its method name becomes the only offered method.
                    if (parameter != null || authMethod == "Basic")
                    {
                        this.vbhwm = ohvby.jmjza(authMethod);
                        authMethod = this.GetAuthenticationHeader(parameter, true, out context, out complete);
                        this.newConnection = true;
                    }
                }
                // An mrjop body always sends its own Length. Another stream supplies Length only
                // when it is neither chunked nor given a length; for example, a 5000-byte stream
                // with no length sends Content-Length 5000.
                if (this.body != null && (this.body is mrjop || !this.chunked && !this.contentLength.HasValue))
                    this.contentLength = new long?(this.body.Length);
                // Only invalid (null) responses count, with a limit of 3. Once the body has gone
                // out, a single invalid response fails at the top of the next pass, because
                // bodySent still holds the previous attempt's value.
                int attempts = 0;
                while (true)
                {
                    if (attempts >= 3 || attempts > 0 && response == null && this.bodySent)
                        throw new mxlbc("Too many unsuccessful attempts.", notpm.zhdir);
                    // Stream.Null marks a non-replayable body that was already consumed. For
                    // example, a plain stream sent before a 401 can't be resent for the
                    // authenticated retry.
                    if (this.body == Stream.Null)
                        throw new mxlbc("Cannot send the same non-zero length stream multiple times.", notpm.ijhvu);
                    // Only Basic credentials are masked in the log.
                    this.SendRequest(authMethod == "Basic");
                    // Without Expect the body follows the head at once. With Expect it is still
                    // sent when nfyhs returns false and kpxlg is false after waiting zxzug.
                    // Otherwise it is held until the interim response has been read.
                    if (this.body != null && (!this.expectContinue || !this.connection.nfyhs(this.zxzug) && !this.connection.kpxlg))
                        this.SendMessageBody();
                    response = this.ReceiveResponse();
                    if (response == null)
                    {
                        ++attempts;
                        continue;
                    }
                    // A 101 response is returned at once with success set, so the connection is
                    // not closed by the finally block.
                    if (response.nfknu == HttpStatusCode.SwitchingProtocols)
                    {
                        success = true;
                        return response;
                    }
                    // For a response in the dkeqi class, the held body is sent and the next
                    // response is read. With Expect in use, one more 100 Continue is skipped; a
                    // second one is rejected.
                    if (response.ysqpi == rtzrl.dkeqi)
                    {
                        if (this.expectContinue)
                            this.SendMessageBody();
                        response = this.ReceiveResponse();
                        if (response == null)
                        {
                            ++attempts;
                            continue;
                        }
                        if (this.expectContinue && response.nfknu == HttpStatusCode.Continue)
                        {
                            response = this.ReceiveResponse();
                            if (response == null)
                            {
                                ++attempts;
                                continue;
                            }
                            if (response.nfknu == HttpStatusCode.Continue)
                                throw this.ibotn("Request is pipelined but HTTP Status 100 Continue cannot be handled.", notpm.meehj, (Exception) null);
                        }
                    }
                    bool detached = false;
                    // When the response doesn't keep the connection, the connection is detached so
                    // the next request opens a fresh one. The detached flag then stops a held body
                    // from being sent.
                    if (!response.xiaag)
                    {
                        this.icgxo();
                        detached = true;
                    }
                    if (this.unzdj && response.ysqpi == rtzrl.obkyf)
                        throw this.ibotn("Redirection is not supported in protocol upgrade scenario.", notpm.sngob, (Exception) null);
                    // A response in class obkyf or cnazk ends the loop. If credentials were sent,
                    // authenticated is set, so later requests with cpjvx skip preemptive
                    // authentication unless cagtt is set.
                    if (response.ysqpi == rtzrl.obkyf || response.ysqpi == rtzrl.cnazk)
                    {
                        if (authMethod != null)
                        {
                            if (this.ctfip && (authMethod == "Basic" || authMethod == "Digest"))
                                this.mpqwx(authMethod, parameter);
                            this.authenticated = true;
                            this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Switching to '{0}' request mode.", (object)authMethod);
                        }
                        break;
                    }
                    // Any status other than 401 ends the loop and is returned to the caller.
                    if (response.nfknu == HttpStatusCode.ExpectationFailed || response.nfknu != HttpStatusCode.Unauthorized)
                        break;
                    // A body held back for 100-continue is sent before the retry if the connection
                    // is still attached; SendMessageBody does nothing if it already went out.
                    if (this.expectContinue && !detached)
                        this.SendMessageBody();
                    this.newConnection = true;
                    // Authentication rounds don't count toward the attempt limit. The loop ends
                    // when HandleAuthentication refuses another round: a second Basic or Digest
                    // round, or a finished context.
                    if (!this.HandleAuthentication(response, ref authMethod, ref context, ref complete, out parameter))
                        break;
                    response.dpmvo();
                    // Once a multi-step exchange finishes during an upgrade, unzdj is cleared.
                    // Later attempts then send the body and no longer force Content-Length to 0.
                    if (this.unzdj & complete)
                        this.unzdj = false;
                }
                success = true;
                return response;
            }
            catch (mxlbc ex)
            {
                this.qauwt("communicating with server", (Exception) ex);
                throw;
            }
            catch (SocketException ex)
            {
                this.qauwt("communicating with server", (Exception) ex);
                throw this.ToException(ex);
            }
            catch (Exception ex)
            {
                this.qauwt("communicating with server", ex);
                throw this.ibotn("Unexpected exception was thrown.", notpm.hablj, ex);
            }
            finally
            {
                // Clearing the path lets gjsew start the next request; any failure also closes the
                // connection.
                this.requestPath = (string) null;
                if (!success && this.connection != null)
                    this.buizc();
            }
        }

        /// <summary>
        /// Decides whether another attempt should follow a 401 and prepares its Authorization
        /// header. Returning false hands the 401 to the caller.
        /// </summary>
        private bool HandleAuthentication(
          zwhzb response,
          ref string authMethod,
          ref xhbkq context,
          ref bool complete,
          out string challenge)
        {
            challenge = (string) null;
            IList<string> offers = response.abtpx.jphzg("WWW-Authenticate");
            foreach (string offer in (IEnumerable<string>) offers)
                this.cofjb((dasjc) 20, "Rebex.Networking.Http.WebClient", "Server offers authentication: {0}", (object) offer);
            // First 401: the offered methods are recorded, and the attempt stops if no method is
            // allowed. The Digest challenge is the rest of the first header starting with "Digest
            // "; for example, "Digest realm=\"x\"" gives "realm=\"x\"".
            if (authMethod == null)
            {
                this.vbhwm = response.ggtad;
                if (this.bjxha == 0)
                    return false;
                this.nzseg(response);
                string prefix = "Digest ";
                foreach (string offer in (IEnumerable<string>) offers)
                {
                    if (offer.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        challenge = offer.Substring(prefix.Length);
                        break;
                    }
                }
                authMethod = this.GetAuthenticationHeader(challenge, false, out context, out complete);
                return true;
            }
            // Later 401s continue only for a context-based method whose exchange is not complete;
            // Basic and Digest get no second round.
            if (context == null || authMethod == "Basic" || authMethod == "Digest" || complete)
                return false;
            foreach (string offer in (IEnumerable<string>) offers)
            {
                // Takes the text after the method name and a space, up to the next comma or the
                // end of the header, and base64-decodes it as the server's token. A malformed
                // token makes FromBase64String throw.
                int startIndex = offer.IndexOf(authMethod + " ", StringComparison.OrdinalIgnoreCase);
                if (startIndex >= 0)
                {
                    startIndex += authMethod.Length + 1;
                    int endIndex = offer.IndexOf(',', startIndex);
                    if (endIndex < 0)
                        endIndex = offer.Length;
                    challenge = offer.Substring(startIndex, endIndex - startIndex);
                    this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Exchange is needed. Server sent challenge data: '{0}'", (object)challenge);
                    byte[] token = context.utqpy(Convert.FromBase64String(challenge), out complete);
                    this.nzseg(response);
                    this.SetAuthorization(authMethod, token);
                    return true;
                }
            }
            return false;
        }

        protected virtual void mpqwx(string authMethod, string parameter)
        {
        }

        /// <summary>
        /// The default returns false, so the extension branch in kiwki does nothing unless a
        /// subclass overrides this.
        /// </summary>
        protected virtual bool qxljm(out string authMethod, out string parameter)
        {
            authMethod = (string) null;
            parameter = (string) null;
            return false;
        }

        /// <summary>
        /// Without a cancel, the full exception is logged at level 40. After a cancel, level 30 is
        /// used, and a cancellation exception is logged by message only.
        /// </summary>
        internal void qauwt(string activity, Exception error)
        {
            if (!this.ecgil)
            {
                this.cofjb((dasjc)40, "Rebex.Networking.Http.WebClient", "{0}: {1}", (object) activity, (object) error);
                return;
            }
            if (ritfr.IsCancellation(error))
                this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Exception while {0}: {1}", (object) activity, (object) error.Message);
            else
                this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Exception while {0}: {1}", (object) activity, (object) error);
        }

        /// <summary>
        /// True when the error, or its direct inner exception, is an mxlbc with status ijhvu.
        /// Deeper inner exceptions are not checked, and ObjectDisposedException always gives false.
        /// </summary>
        private static bool IsCancellation(Exception error)
        {
            if (error == null || error is ObjectDisposedException)
                return false;
            mxlbc outer = error as mxlbc;
            mxlbc inner = error.InnerException as mxlbc;
            if (outer != null && outer.qrahy == notpm.ijhvu)
                return true;
            if (inner != null)
                return inner.qrahy == notpm.ijhvu;
            return false;
        }

        /// <summary>
        /// kiwki and ToException create their wrapping exceptions through this method, so
        /// subclasses can substitute their own type.
        /// </summary>
        protected virtual mxlbc ibotn(string message, notpm status, Exception innerException)
        {
            return new mxlbc(message, status, innerException);
        }

        /// <summary>
        /// The numeric code from uqvga.mtumv is grouped into a status, and uqvga.rleqp supplies the
        /// message. For example, 10054 gives zhdir. Unlisted codes get hablj and a message prefixed
        /// with "Unexpected exception was thrown.".
        /// </summary>
        private mxlbc ToException(SocketException error)
        {
            int code = uqvga.mtumv((Exception) error);
            string message = uqvga.rleqp(code);
            notpm status;
            switch (code)
            {
                case 10053:
                case 10054:
                    status = notpm.zhdir;
                    break;
                case 10050:
                case 10051:
                case 10052:
                case 10057:
                case 10060:
                case 10061:
                case 10064:
                case 10065:
                    status = notpm.ssvqj;
                    break;
                case 10109:
                case 11001:
                case 11004:
                    status = notpm.udqzl;
                    break;
                default:
                    status = notpm.hablj;
                    message = "Unexpected exception was thrown. " + message;
                    break;
            }
            return this.ibotn(message, status, (Exception) error);
        }

        /// <summary>
        /// Reads the rest of the response through tsmgu only when mrmin is true; otherwise the
        /// response is left as it is.
        /// </summary>
        public void nzseg(zwhzb response)
        {
            if (!this.mrmin)
                return;
            this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Reading all remaining response data.", new object[0]);
            response.tsmgu();
        }

        /// <summary>
        /// The value is the method name, a space and the base64 token. For example, Basic with the
        /// bytes of "u:p" gives "Basic dTpw". Basic values are left out of the log.
        /// </summary>
        private void SetAuthorization(string authMethod, byte[] token)
        {
            string value = authMethod + " " + Convert.ToBase64String(token);
            if (authMethod != "Basic")
                this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Authenticate: {0}", (object) value);
            this.headers["Authorization"] = value;
        }

        /// <summary>
        /// Called once with each new context, before its first token is produced.
        /// </summary>
        protected virtual void frqqw(xhbkq context)
        {
        }

        /// <summary>
        /// Picks from the offered methods that are also allowed. It checks Negotiate (the bit with
        /// value 16), then Kerberos, then NTLM, each only when xhbkq.nfkfb accepts it. Digest
        /// follows when a challenge exists, then Basic. It throws when neither Basic nor a user
        /// name is available.
        /// </summary>
        private string GetAuthenticationHeader(string challenge, bool explicitIdentity, out xhbkq context, out bool complete)
        {
            vbjmk methods = this.vbhwm & this.bjxha;
            string authMethod;
            if (((int) methods & 16) != 0 && xhbkq.nfkfb("Negotiate"))
                authMethod = "Negotiate";
            else if ((methods & vbjmk.ddizu) != (vbjmk) 0 && xhbkq.nfkfb("Kerberos"))
                authMethod = "Kerberos";
            else if ((methods & vbjmk.ulvfj) != (vbjmk) 0 && xhbkq.nfkfb("NTLM"))
                authMethod = "NTLM";
            else
                authMethod = (string) null;
            string user = this.xgsmp;
            string domain;
            if (string.IsNullOrEmpty(user))
            {
                user = (string) null;
                domain = (string) null;
            }
            else
            {
                // A backslash is looked for first, then a slash: "a/b\c" gives domain "a/b" and
                // user "c". With no separator, the domain is null when nzagg is set and ""
                // otherwise.
                int length = user.IndexOf('\\');
                if (length < 0)
                    length = user.IndexOf('/');
                if (length >= 0)
                {
                    domain = user.Substring(0, length);
                    user = user.Substring(length + 1);
                }
                else
                    domain = this.nzagg ? (string) null : "";
            }
            string secret = this.zeukz;
            // A null password is sent as an empty string.
            if (secret == null)
                secret = "";
            if (authMethod != null)
            {
                this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Authenticating using {0} method. Local identity is '{1}'.", (object) authMethod, user != null ? (object) "" : (object) "[current]");
                context = new xhbkq(authMethod, talbo.DirAccEvents, guryl.VariablesReceived, this.host, xgxgp.AnonYmous, user, secret, domain);
                this.frqqw(context);
                byte[] token = context.utqpy((byte[]) null, out complete);
                this.SetAuthorization(authMethod, token);
                return authMethod;
            }
            if (challenge != null && (methods & vbjmk.epllb) != (vbjmk) 0)
            {
                if (user == null)
                    throw new mxlbc("No user name provided.", notpm.ijhvu);
                context = (xhbkq) null;
                complete = true;
                // The Digest response is built from the challenge, the request method and the
                // request path, with "SHA-256" passed as the algorithm.
                string digest = new sgeyh(challenge, this.scheme, false).soudc(this.xgsmp, this.zeukz, this.buweu, this.requestPath, "SHA-256", true);
                authMethod = "Digest";
                this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Authenticating using 'Digest' method. Local identity is '{0}'.", explicitIdentity ? (object) "" : (object) "[current]");
                this.headers["Authorization"] = "Digest " + digest;
                return authMethod;
            }
            // Basic is used only when the server offered it and it is allowed; it sends
            // "user:password" in UTF-8 through SetAuthorization.
            if ((methods & vbjmk.tookp) == (vbjmk) 0)
                throw new mxlbc("No supported authentication method sent by server.", notpm.ijhvu);
            if (user == null)
                throw new mxlbc("No user name provided.", notpm.ijhvu);
            context = (xhbkq) null;
            complete = true;
            byte[] bytes = Encoding.UTF8.GetBytes(user + ":" + secret);
            authMethod = "Basic";
            this.cofjb((dasjc)30, "Rebex.Networking.Http.WebClient", "Authenticating using 'Basic' method. Local identity is '{0}'.", explicitIdentity ? (object) "" : (object) "[current]");
            this.SetAuthorization(authMethod, bytes);
            return authMethod;
        }

        /// <summary>
        /// Resets the per-attempt flags and sets the body headers. Expect is added only on a new
        /// connection with nivup set and a body that is chunked or has a non-zero length. A
        /// non-chunked body with length 0 or unknown gets no Expect.
        /// </summary>
        private mrjop BuildRequestHeader()
        {
            this.expectContinue = false;
            this.bodySent = false;
            if (this.body != null)
            {
                if (this.chunked)
                    this.headers["Transfer-Encoding"] = "chunked";
                else
                    this.headers["Transfer-Encoding"] = (string) null;
                if (this.unzdj)
                    this.headers["Content-Length"] = "0";
                else if (!this.chunked && this.contentLength.HasValue)
                    this.headers["Content-Length"] = this.contentLength.ToString();
                if (this.newConnection && this.nivup && (this.chunked || this.contentLength.GetValueOrDefault() != 0L))
                    this.expectContinue = true;
            }
            // The default port is left out: https on 443 gives "host", https on 8443 gives
            // "host:8443", and http on 80 gives "host".
            string hostHeader = this.uoekw ? (this.port == 443 ? this.host : this.host + ":" + (object) this.port) : (this.port == 80 ? this.host : this.host + ":" + (object) this.port);
            this.headers.hlbgi(hostHeader);
            if (this.headers["Accept-Encoding"] == null && this.oyonq != DecompressionMethods.None)
                this.headers["Accept-Encoding"] = jkirh.ahgca(this.oyonq);
            if (this.headers["User-Agent"] == null && this.ekmrx != null)
                this.headers["User-Agent"] = this.ekmrx;
            // A request with no Connection header is sent with "close", which also makes mrmin
            // true.
            if (this.headers["Connection"] == null)
                this.headers["Connection"] = "close";
            string connectionHeader = this.headers["Connection"];
            if (connectionHeader == null)
                this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Connection header is not present.");
            else
                this.cofjb((dasjc)20, "Rebex.Networking.Http.WebClient", "Connection header value is '{0}'.", (object) connectionHeader);
            mrjop header = new mrjop(BufferSize);
            this.WriteRequestHeader(header, false);
            return header;
        }

        /// <summary>
        /// Writes the request line "METHOD path HTTP/1.1", every header and a blank line, each
        /// ending in CRLF. The writer is flushed but not disposed, because disposing a StreamWriter
        /// closes the stream it writes to.
        /// </summary>
        private void WriteRequestHeader(mrjop output, bool forLog)
        {
            StreamWriter writer = new StreamWriter((Stream) output, this.encoding);
            writer.NewLine = "\r\n";
            writer.AutoFlush = false;
            writer.WriteLine("{0} {1} {2}", (object) this.buweu, (object) this.requestPath, (object) "HTTP/1.1");
            bool addExpect = this.expectContinue;
            this.headers.nmula((string name, string value) =>
            {
                if (addExpect && string.Equals(name, "Expect", StringComparison.OrdinalIgnoreCase))
                {
                    writer.WriteLine("{0}: {1}", (object) name, (object) value);
                    // When an existing Expect header already lists 100-continue, the extra Expect
                    // line at the end is not added.
                    if (ohvby.rnkyu(value, "100-continue", StringComparison.OrdinalIgnoreCase, new char[1] { ',' }))
                        addExpect = false;
                }
                else if (forLog && string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase))
                    writer.WriteLine("{0}: {1}", (object) name, (object) "0");
                else
                    writer.WriteLine("{0}: {1}", (object) name, (object) value);
            });
            if (addExpect)
                writer.WriteLine("Expect: 100-continue");
            writer.WriteLine();
            writer.Flush();
        }

        /// <summary>
        /// Adapts WriteData to the array-and-count callback that mrjop.fzptq uses, always starting
        /// at offset 0.
        /// </summary>
        private void SendBuffer(byte[] data, int count) => this.WriteData(data, 0, count);

        /// <summary>
        /// Logs a re-rendered buffer after the real send was masked, so nothing is written to the
        /// connection here.
        /// </summary>
        private void LogSentData(byte[] data, int count)
        {
            this.hxbgf((dasjc)10, "Rebex.Networking.Http.WebClient", "Sent {0} bytes.", data, 0, count);
        }
    }
}
