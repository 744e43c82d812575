/*
 * Runs one HTTP request and response at a time over a connection that it opens and keeps for
 * reuse, and it handles authentication retries. A caller sets up a request with kdoaa or iloes,
 * may attach a body with deymp, and then calls toszv. toszv opens or reuses the connection through
 * qhtyk, builds and sends the header block, sends the body raw or with chunked framing, and reads
 * responses in a loop. The loop covers interim responses, Expect handling, authentication
 * challenges and lost connections. Per-request state (target, headers, body, expectContinue,
 * bodySent) is shared by these methods; toszv's finally clears requestTarget so the next kdoaa is
 * accepted. Subclasses supply the transport through wcfxx and can hook authentication caching
 * through thfri, vmkgd and vhnyg.
 */
#nullable disable
namespace srzqn
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Text;
  using System.Threading;

  internal abstract class wrcxi : IDisposable
  {
    private const string DefaultClientName = "Rebex Web Client";
    /// <summary>
    /// Capacity of each header block and the read size used when a non-memory body stream is
    /// wrapped in SendBody.
    /// </summary>
    private const int BufferSize = 16384;
    /// <summary>
    /// Shared by all instances; the constructor increments it with Interlocked, so instances
    /// created concurrently still get distinct ids, starting at 1.
    /// </summary>
    private static int lastConnectionId;
    private readonly int connectionId;
    private readonly kyaku log;
    private readonly string scheme;
    private readonly string host;
    private readonly int port;
    /// <summary>
    /// Non-null while a request is set up but not finished; kdoaa refuses a second request until
    /// toszv's finally resets it.
    /// </summary>
    private string requestTarget;
    private fcmbj headers;
    private Stream requestBody;
    private bool chunked;
    /// <summary>
    /// Null means the length is unknown; deymp turns negative values into null, and toszv may later
    /// fill it from the body's Length.
    /// </summary>
    private long? contentLength;
    private Action<int> progress;
    private Func<bool> logSensitiveData;
    private zuwlj connection;
    /// <summary>
    /// Set once the first connection opens and not cleared here; qhtyk only uses it to pick which
    /// message to log when it opens another connection.
    /// </summary>
    private bool connected;
    private bool authenticated;
    /// <summary>
    /// Gates the Expect header in BuildHeaders; set when a connection opens and after each
    /// authentication step.
    /// </summary>
    private bool continueAllowed;
    private bool expectContinue;
    /// <summary>
    /// Reset by BuildHeaders and set by SendBody, so the body goes out at most once per send even
    /// though toszv has several places that call SendBody.
    /// </summary>
    private bool bodySent;
    private CancellationTokenSource cancellation;
    private bool skipEnvironmentLog;
    private int timeout;
    private erhao allowedAuthentication;
    private erhao serverAuthentication;
    private bool preAuthenticate;
    private bool cacheAuthentication;
    private bool useExpectContinue;
    private string userName;
    private string password;
    private DecompressionMethods decompression;
    private string method;
    private int requestCount;
    private int continueTimeout;
    private string userAgent;
    private bool sendEmptyBody;
    private Encoding encoding;

    /// <summary>
    /// Supplies the transport channel that qhtyk wraps in a new zuwlj whenever no usable connection
    /// exists.
    /// </summary>
    protected abstract djsmu wcfxx();

    protected kyaku yllec => log;

    /// <summary>
    /// Passes null, so sensitive data is treated as never loggable.
    /// </summary>
    public void qqech(fuxcg writer) => fkwxg(writer, null);

    public void fkwxg(fuxcg writer, Func<bool> logSensitive)
    {
      yllec.vfbvh = writer;
      // Null is replaced with a lambda returning false, so SendHeaders can call logSensitiveData
      // without a null check.
      logSensitiveData = logSensitive != null ? logSensitive : (Func<bool>) (() => false);
    }

    public bool kvpem
    {
      get
      {
        // Reads the field once, so a concurrent vtjiq cannot replace it between the null check and
        // the IsCancellationRequested read.
        CancellationTokenSource cancellationTokenSource = this.cancellation;
        return cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested;
      }
    }

    public CancellationTokenSource tkhld => cancellation;

    public void vtjiq(CancellationTokenSource source)
    {
      // A null argument yields a fresh source, so the field is non-null after this call.
      cancellation = source ?? new CancellationTokenSource();
    }

    public bool adbcf
    {
      get => skipEnvironmentLog;
      set => skipEnvironmentLog = value;
    }

    public int dbdfk => connectionId;

    public erhao lmnmu
    {
      get => allowedAuthentication;
      set => allowedAuthentication = value;
    }

    public erhao fhibk
    {
      get => serverAuthentication;
      private set => serverAuthentication = value;
    }

    public bool kqsja
    {
      get => preAuthenticate;
      set => preAuthenticate = value;
    }

    public bool obhcg
    {
      get => cacheAuthentication;
      set => cacheAuthentication = value;
    }

    public bool rzdbd
    {
      get => useExpectContinue;
      set => useExpectContinue = value;
    }

    public string ojzzl
    {
      get => userName;
      set => userName = value;
    }

    public string qsmlj
    {
      get => password;
      set => password = value;
    }

    public string zpzny
    {
      get => headers[ex.fm(4063)];
      set => headers[ex.fm(4063)] = value;
    }

    public string ovnve
    {
      get => headers[ex.fm(4074)];
      set => headers[ex.fm(4074)] = value;
    }

    public DecompressionMethods vnuzh
    {
      get => decompression;
      set => decompression = value;
    }

    internal bool qlskf
    {
      get
      {
        string connectionHeader = headers[ex.fm(4074)];
        // True when the header is absent or equals the default value that BuildHeaders writes;
        // bwfuj only acts on a response when this holds.
        return connectionHeader == null || string.Equals(connectionHeader, ex.fm(4071), StringComparison.OrdinalIgnoreCase);
      }
    }

    public string fxeeo
    {
      get => method;
      set => method = value;
    }

    public fcmbj yjocc
    {
      get => headers;
      set => headers = value;
    }

    public bool ajkys => connected;

    public bool xktbr => authenticated;

    public int macvx
    {
      get => timeout;
      set
      {
        // Before a connection exists only the field changes; otherwise the live connection gets
        // the new value at once.
        timeout = value;
        if (connection == null)
          return;
        connection.lnueg = value;
      }
    }

    public int hzhcc
    {
      get => continueTimeout;
      set => continueTimeout = value;
    }

    public string nmopr
    {
      get => userAgent;
      set => userAgent = value;
    }

    /// <summary>
    /// Case-insensitive scheme check; BuildHeaders uses it to choose 443 rather than 80 as the
    /// default port left out of the host value.
    /// </summary>
    protected bool ywjbx => ex.fm(4080).Equals(scheme, StringComparison.OrdinalIgnoreCase);

    public bool bgrfl
    {
      get => sendEmptyBody;
      set => sendEmptyBody = value;
    }

    public string shqwd => host;

    public int egozj => port;

    public string qvgvx => requestTarget;

    internal void lazou(
      olrkx level,
      string category,
      string message,
      byte[] data,
      int offset,
      int count)
    {
      log.tetkn(level, category, message, data, offset, count);
    }

    internal void qbrtf(olrkx level, string category, string format, params object[] args)
    {
      stlpl.oenos((ookvg) log, level, category, format, args);
    }

    public wrcxi(Uri baseUri)
    {
      // Each instance gets a new id. Method, user agent, continue wait (350) and timeout (120000)
      // are set through the properties; because connection is still null, the macvx setter only
      // stores the value.
      connectionId = Interlocked.Increment(ref lastConnectionId);
      log = new kyaku((Type) null, new int?(), (fuxcg) null);
      logSensitiveData = () => false;
      scheme = baseUri.Scheme;
      host = baseUri.Host;
      port = baseUri.Port;
      headers = new fcmbj();
      fxeeo = ex.fm(4086);
      nmopr = ex.fm(3850);
      hzhcc = 350;
      macvx = 120000;
      // Without the preamble, StreamWriter starts each header block with the request line rather
      // than byte-order-mark bytes.
      encoding = (Encoding) new UTF8Encoding(false);
    }

    /// <summary>
    /// Detaches the connection from this object and returns it, so later odidd or kgaws calls no
    /// longer touch it; toszv does this when response.txffg is false.
    /// </summary>
    protected zuwlj orkjm()
    {
      zuwlj current = this.connection;
      if (current == null)
        throw new InvalidOperationException(ex.fm(3869));
      this.connection = (zuwlj) null;
      return current;
    }

    internal void xonpm()
    {
      // SendData calls this before every write, so a cancellation stops an upload between writes
      // with a deqov of status bmmmv.
      if (kvpem)
        throw new deqov(ex.fm(3882), lgbvx.bmmmv);
    }

    /// <summary>
    /// Creates a token source if none was set, so kvpem reports true afterwards. It closes a live
    /// connection to interrupt pending I/O but leaves the field set for odidd to clear; close
    /// errors are logged and swallowed.
    /// </summary>
    public void kxzdf()
    {
      (cancellation ??= new CancellationTokenSource()).Cancel();
      zuwlj current = connection;
      if (current == null)
        return;
      try
      {
        qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(3913), (object) dbdfk);
        current.kcfks();
      }
      catch (Exception error)
      {
        qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(3953), (object) dbdfk, (object) error);
      }
    }

    public void Dispose() => odidd();

    /// <summary>
    /// The field is nulled even when kcfks throws, so the next qhtyk opens a fresh connection.
    /// </summary>
    public void odidd()
    {
      zuwlj current = this.connection;
      if (current != null)
      {
        try
        {
          this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(3774), (object) this.dbdfk);
          current.kcfks();
        }
        catch (Exception error)
        {
          this.qbrtf(olrkx.emgag, ex.fm(3890), ex.fm(3802), (object) this.dbdfk, (object) error);
        }
      }
      this.connection = (zuwlj) null;
    }

    public bool kgaws()
    {
      try
      {
        // The connection counts as reusable only if it exists, nothing is cancelled, and both
        // aqxxu(false) and rdpoc are false.
        if (connection == null || kvpem || connection.aqxxu(false) || connection.rdpoc)
          return false;
        return true;
      }
      catch (Exception error)
      {
        // Socket, yjyzf and disposed errors are logged at the lower level qjcke, anything else at
        // emgag; in both cases the connection is dropped.
        olrkx level = !(error is SocketException) ? (!(error is yjyzf) && !(error is ObjectDisposedException) ? olrkx.emgag : olrkx.qjcke) : olrkx.qjcke;
        qbrtf(level, ex.fm(3890), ex.fm(3584), (object) error);
        odidd();
        return false;
      }
    }

    public void iloes(string target) => kdoaa(ex.fm(4086), target, (fcmbj) null);

    public void kdoaa(string requestMethod, string target, fcmbj requestHeaders)
    {
      // Only one request may be pending per instance.
      if (requestTarget != null)
        throw new InvalidOperationException(ex.fm(3616));
      requestTarget = target;
      fxeeo = requestMethod;
      requestBody = (Stream) null;
      chunked = false;
      contentLength = new long?();
      progress = (Action<int>) null;
      // With no header collection given, mgwyu is called on the existing collection; otherwise the
      // caller's collection replaces it outright.
      if (requestHeaders == null)
        headers.mgwyu();
      else
        headers = requestHeaders;
    }

    public void deymp(Stream body, bool useChunked, long? length, Action<int> onProgress)
    {
      if (body == null)
        throw new ArgumentNullException(ex.fm(3652));
      if (requestBody != null)
        throw new InvalidOperationException(ex.fm(3666));
      requestBody = body;
      chunked = useChunked;
      // For example, a length of -1 becomes null, which lets toszv or the chunked flag decide the
      // framing.
      contentLength = length.HasValue && length.Value >= 0L ? length : new long?();
      progress = onProgress;
    }

    public void qhtyk()
    {
      bool complete = false;
      try
      {
        // A connection for which eqcjb(0) returns true is discarded before reuse, and a new one is
        // opened below.
        if (this.connection != null && this.connection.eqcjb(0))
          this.odidd();
        if (this.connection == null)
        {
          this.qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(398), (object) (this.connected ? ex.fm(421) : ex.fm(419)), (object) this.scheme, (object) this.host, (object) this.port);
          // The environment is written to the log for each new connection unless adbcf is set.
          if (!this.adbcf)
            yrakx.gzsra((fuxcg) this.yllec, mytws.bldts(), new djkux?(), (Type) null, this.connectionId, true);
          djsmu channel = this.wcfxx();
          this.connection = new zuwlj(channel, this);
          this.connected = true;
          this.continueAllowed = true;
          this.requestCount = 0;
        }
        // If anything above throws, the finally block closes whatever partial connection exists.
        complete = true;
      }
      finally
      {
        if (!complete)
          this.odidd();
      }
    }

    private void SendData(byte[] buffer, int offset, int count)
    {
      // ptdeh may accept fewer bytes than offered, so the loop advances until all are sent. For
      // example, with count 16384 and a first write of 10000, the second call starts 10000 bytes
      // in with count 6384.
      while (count > 0)
      {
        this.xonpm();
        int sent = this.connection.ptdeh(buffer, offset, count);
        if (!this.log.gnakp)
          this.lazou(olrkx.ajlpu, ex.fm(3890), ex.fm(441), buffer, offset, sent);
        offset += sent;
        count -= sent;
      }
    }

    private void SendHeaders(vsenk headerBlock, bool containsCredentials)
    {
      this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(435), (object) ((Stream) headerBlock).Length);
      // Credentials are hidden only when the block carries them and the logSensitiveData callback
      // returns false.
      bool hideData = containsCredentials && !this.logSensitiveData();
      using (this.log.iqoyn(hideData))
        headerBlock.zftdn(new Action<byte[], int>(this.SendHeaderBlock));
      // The real block is sent under the hiding scope; a copy with the credential value masked is
      // then rebuilt and logged, but only when the log threshold whkkv allows ajlpu entries.
      if (hideData && this.yllec.whkkv <= olrkx.ajlpu)
      {
        vsenk maskedBlock = new vsenk(BufferSize);
        this.WriteHeaders(maskedBlock, true);
        maskedBlock.zftdn(new Action<byte[], int>(this.LogHeaderBlock));
      }
    }

    private void SendBody()
    {
      // Nothing is sent when bgrfl asks for an empty body or when this send already carried the
      // body.
      if (bgrfl || bodySent)
        return;
      int sentBytes = 0;
      Action<int> onProgress = progress;
      vsenk memoryBody = requestBody as vsenk;
      // A vsenk body is read directly; any other stream is wrapped by pgrnl.peaah in 16384-byte
      // reads.
      djcen<byte> source = memoryBody ?? pgrnl.peaah(requestBody, BufferSize);
      string lengthInfo = contentLength.HasValue ? dlhfn.ibcnq(ex.fm(478), (object) contentLength.Value) : "";
      string streamInfo;
      if (!(memoryBody == null))
        streamInfo = "";
      else
        streamInfo = ex.fm(492);
      string chunkedInfo = chunked ? ex.fm(506) : "";
      qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(269), (object) lengthInfo, (object) streamInfo, (object) chunkedInfo);
      // Progress reports cumulative payload bytes, not counting chunk framing.
      if (!chunked)
        source.rtelj((Action<ArraySegment<byte>>) (segment =>
        {
          SendData(segment.Array, segment.Offset, segment.Count);
          sentBytes += segment.Count;
          if (onProgress == null)
            return;
          onProgress(sentBytes);
        }));
      else
      {
        using (MemoryStream buffer = new MemoryStream())
        {
          // Each segment becomes one chunk: a size line, CR LF, the data, CR LF. For example, a
          // 10-byte segment adds the size text plus 14 bytes. The buffer is rewound after each
          // send so it can be reused, and GetBuffer avoids copying it.
          source.rtelj((Action<ArraySegment<byte>>) (segment =>
          {
            string size = segment.Count.ToString(ex.fm(1034), (IFormatProvider) fbehr.qrjms);
            for (int index = 0; index < size.Length; ++index)
              buffer.WriteByte((byte) size[index]);
            buffer.WriteByte((byte) 13);
            buffer.WriteByte((byte) 10);
            buffer.Write(segment.Array, segment.Offset, segment.Count);
            buffer.WriteByte((byte) 13);
            buffer.WriteByte((byte) 10);
            SendData(buffer.GetBuffer(), 0, (int) buffer.Position);
            sentBytes += segment.Count;
            if (onProgress != null)
              onProgress(sentBytes);
            buffer.Position = 0L;
          }));
          // The zero-size chunk followed by an empty line ends the chunked body.
          buffer.WriteByte((byte) 48);
          buffer.WriteByte((byte) 13);
          buffer.WriteByte((byte) 10);
          buffer.WriteByte((byte) 13);
          buffer.WriteByte((byte) 10);
          this.SendData(buffer.GetBuffer(), 0, (int) buffer.Position);
        }
      }
      // A non-memory stream cannot be replayed, so it is replaced with Stream.Null, and toszv
      // refuses any further attempt with that body. vsenk bodies are kept so they can be sent
      // again after an authentication challenge.
      if (!(requestBody is vsenk))
        requestBody = Stream.Null;
      bodySent = true;
    }

    /// <summary>
    /// Decides which failure while sending headers leads SendRequestHead to reconnect and resend;
    /// the base version accepts only SocketException.
    /// </summary>
    public virtual bool agkza(Exception error) => error is SocketException;

    private void SendRequestHead(bool containsCredentials)
    {
      this.qhtyk();
      qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(274), (object) fxeeo, (object) requestTarget);
      qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(317), (object) obhcg, obhcg && yjocc[ex.fm(325)] == null ? (object) ex.fm(339) : (object) "");
      // The header block is built once and reused if the first send fails and a retry follows.
      vsenk headerBlock = this.BuildHeaders();
      bool complete = false;
      try
      {
        this.SendHeaders(headerBlock, containsCredentials);
        complete = true;
      }
      catch (Exception error)
      {
        this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(378), (object) error);
        if (!this.agkza(error))
          throw;
      }
      // After a retriable failure the connection is closed, reopened and the same block is sent
      // once more; a second failure propagates.
      if (!complete)
      {
        this.odidd();
        this.qhtyk();
        this.SendHeaders(headerBlock, containsCredentials);
      }
      this.requestCount++;
    }

    private sdqal ReadResponse()
    {
      if (connection == null)
        throw new InvalidOperationException(ex.fm(3869));
      // A null result from ftsde means no response was read; the connection is dropped so toszv's
      // next attempt opens a new one.
      sdqal response = sdqal.ftsde(connection, this);
      if (response == null)
      {
        qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(157), System.Array.Empty<object>());
        odidd();
      }
      return response;
    }

    public sdqal toszv()
    {
      if (requestTarget == null)
        throw new InvalidOperationException(ex.fm(172));
      bool complete = false;
      try
      {
        sdqal response = (sdqal) null;
        mjdam authenticator = (mjdam) null;
        bool authDone = false;
        string authScheme = (string) null;
        string challenge = (string) null;
        // With kqsja set, authentication starts before the first send if not yet authenticated and
        // the server's known methods overlap the allowed ones.
        if (kqsja)
        {
          if (!authenticated && (lmnmu & fhibk) != 0)
          {
            authScheme = StartAuthentication((string) null, false, out authenticator, out authDone);
            continueAllowed = true;
          }
        }
        else if (obhcg && thfri(out authScheme, out challenge))
        {
          // Cached authentication is used only with a challenge, or for the scheme that
          // StartAuthentication uses for the combined user-and-secret token.
          if (challenge != null || authScheme == ex.fm(203))
          {
            fhibk = fcmbj.wumtm(authScheme);
            authScheme = StartAuthentication(challenge, true, out authenticator, out authDone);
            continueAllowed = true;
          }
        }
        // Memory bodies, and bodies that are neither chunked nor of known length, take their
        // length from the stream.
        if (requestBody != null && (requestBody is vsenk || !chunked && !contentLength.HasValue))
          contentLength = new long?(requestBody.Length);
        int attempts = 0;
        while (true)
        {
          // Fails after three lost responses, or on a retry when the previous attempt had already
          // streamed its body. For example: the first attempt sends the body and reads null, so
          // attempts becomes 1 while bodySent is still true, and this throws with status yucht.
          if (attempts >= 3 || attempts > 0 && response == null && bodySent)
            throw new deqov(ex.fm(193), lgbvx.yucht);
          // A stream body consumed by an earlier attempt cannot be sent again.
          if (requestBody == Stream.Null)
            throw new deqov(ex.fm(210), lgbvx.bmmmv);
          // The credentials flag is true only for that combined-token scheme, so SendHeaders masks
          // it in the log.
          SendRequestHead(authScheme == ex.fm(203));
          // Without Expect the body follows at once. With Expect, the body is still sent if
          // uiwet(hzhcc) returns false and rdpoc is false; otherwise this waits for a response
          // first.
          if (requestBody != null && (!expectContinue || !connection.uiwet(hzhcc) && !connection.rdpoc))
            SendBody();
          response = ReadResponse();
          if (response == null)
          {
            attempts++;
            continue;
          }
          // A 101 response is returned immediately, with the connection still attached.
          if (response.oobhk == HttpStatusCode.SwitchingProtocols)
          {
            complete = true;
            return response;
          }
          // For a ptvrl response, the body owed under Expect is sent and the next response read; a
          // 100 reply gets one more read, and a second consecutive 100 is an error.
          if (response.nahln == dadjt.ptvrl)
          {
            if (expectContinue)
              SendBody();
            response = ReadResponse();
            if (response == null)
            {
              attempts++;
              continue;
            }
            if (expectContinue && response.oobhk == HttpStatusCode.Continue)
            {
              response = ReadResponse();
              if (response == null)
              {
                attempts++;
                continue;
              }
              if (response.oobhk == HttpStatusCode.Continue)
                throw wqerz(ex.fm(42), lgbvx.avyrv, (Exception) null);
            }
          }
          bool detached = false;
          // When txffg is false the connection moves out of this object; detached later stops the
          // owed body from being written to it.
          if (!response.txffg)
          {
            orkjm();
            detached = true;
          }
          if (bgrfl && response.nahln == dadjt.feoqe)
            throw wqerz(ex.fm(79), lgbvx.iyrxr, (Exception) null);
          // A final feoqe or rhzxd response ends the loop. If authentication was used, the state
          // is marked authenticated, and two schemes are offered to vmkgd for caching when obhcg
          // is set.
          if (response.nahln == dadjt.feoqe || response.nahln == dadjt.rhzxd)
          {
            if (authScheme != null)
            {
              if (this.obhcg)
              {
                if (authScheme == ex.fm(203) || authScheme == ex.fm(106))
                  this.vmkgd(authScheme, challenge);
              }
              this.authenticated = true;
              this.qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(99), (object) authScheme);
            }
            break;
          }
          // Any status other than Unauthorized ends the loop with that response.
          if (response.oobhk == HttpStatusCode.ExpectationFailed || response.oobhk != HttpStatusCode.Unauthorized)
            break;
          // A body still owed under Expect is sent before retrying, unless the connection was
          // detached.
          if (expectContinue && !detached)
            SendBody();
          continueAllowed = true;
          if (!HandleAuthChallenge(response, ref authScheme, ref authenticator, ref authDone, out challenge))
            break;
          response.rxwgv();
          // Once authentication reports completion, bgrfl is cleared so the next attempt carries
          // the real body.
          if (bgrfl & authDone)
            this.bgrfl = false;
        }
        complete = true;
        return response;
      }
      catch (deqov error)
      {
        this.nmjxv(ex.fm(923), (Exception) error);
        throw;
      }
      catch (Exception error)
      {
        this.nmjxv(ex.fm(923), error);
        throw this.wqerz(ex.fm(935), lgbvx.xbmwj, error);
      }
      finally
      {
        // The target is cleared even on failure, so kdoaa can start the next request; an
        // unfinished exchange also drops the connection.
        requestTarget = (string) null;
        if (!complete && connection != null)
          odidd();
      }
    }

    private bool HandleAuthChallenge(
      sdqal response,
      ref string authScheme,
      ref mjdam authenticator,
      ref bool authDone,
      out string challenge)
    {
      challenge = (string) null;
      // Reads every value of the challenge header; each one is logged before use.
      IList<string> values = response.jgzwl.xmorh(ex.fm(967));
      foreach (string value in values)
        this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(982), (object) value);
      // On the first challenge the server's methods come from eornj, and the value starting with
      // the ex.fm(778) prefix is taken as the challenge. The prefix is the same one
      // StartAuthentication writes before the hoyij result.
      if (authScheme == null)
      {
        this.fhibk = response.eornj;
        if (this.lmnmu == 0)
          return false;
        this.bwfuj(response);
        string prefix = ex.fm(778);
        foreach (string value in values)
        {
          if (value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
          {
            challenge = value.Substring(prefix.Length);
            break;
          }
        }
        authScheme = this.StartAuthentication(challenge, false, out authenticator, out authDone);
        return true;
      }
      // Later rounds continue only for a multi-step authenticator that has not finished; otherwise
      // the 401 response is returned to the caller.
      if (authenticator == null || authScheme == ex.fm(203) || authScheme == ex.fm(106) || authDone)
        return false;
      foreach (string input in values)
      {
        int index = input.IndexOf(authScheme + ex.fm(770), StringComparison.OrdinalIgnoreCase);
        if (index >= 0)
        {
          // Skips the scheme name plus one character, then reads up to the next comma or the end.
          // For example, a match at 0 with a 9-character scheme starts at 10; a comma at 30 gives
          // a 20-character challenge.
          int startIndex = index + authScheme.Length + 1;
          int num = input.IndexOf(',', startIndex);
          if (num < 0)
            num = input.Length;
          challenge = input.Substring(startIndex, num - startIndex);
          this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(772), (object) challenge);
          // Invalid base64 throws FormatException, which toszv's general catch wraps.
          byte[] bytes = Convert.FromBase64String(challenge);
          byte[] token = authenticator.bpdyd(bytes, out authDone);
          this.bwfuj(response);
          this.SetAuthorization(authScheme, token);
          return true;
        }
      }
      return false;
    }

    protected virtual void vmkgd(string authScheme, string challenge)
    {
    }

    /// <summary>
    /// The base version reports no cached authentication, so toszv skips the cache path unless a
    /// subclass overrides this.
    /// </summary>
    protected virtual bool thfri(out string authScheme, out string challenge)
    {
      authScheme = (string) null;
      challenge = (string) null;
      return false;
    }

    internal void nmjxv(string operation, Exception error)
    {
      // A cancellation-caused error gets a short message. Other errors after cancellation are
      // logged at the same level with the error; without cancellation the emgag level is used.
      if (kvpem && wrcxi.IsCancellation(error))
        qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(805), (object) operation);
      else if (kvpem)
        qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(843), (object) operation, (object) error);
      else
        qbrtf(olrkx.emgag, ex.fm(3890), ex.fm(872), (object) operation, (object) error);
    }

    /// <summary>
    /// True when the error, or its direct inner exception, is a deqov of status bmmmv;
    /// ObjectDisposedException never counts.
    /// </summary>
    private static bool IsCancellation(Exception error)
    {
      if (error == null || error is ObjectDisposedException)
        return false;
      deqov outer = error as deqov;
      deqov inner = error.InnerException as deqov;
      if (outer != null && outer.owzpm == lgbvx.bmmmv)
        return true;
      if (inner != null)
        return inner.owzpm == lgbvx.bmmmv;
      return false;
    }

    /// <summary>
    /// Overridable factory for the errors toszv throws, so subclasses can return their own deqov
    /// type.
    /// </summary>
    protected virtual deqov wqerz(string message, lgbvx status, Exception inner)
    {
      return new deqov(message, status, inner);
    }

    public void bwfuj(sdqal response)
    {
      // Nothing is done unless qlskf holds, meaning the connection header is absent or has the
      // default value.
      if (!qlskf)
        return;
      qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(867), System.Array.Empty<object>());
      response.hcqjq();
    }

    private void SetAuthorization(string authScheme, byte[] token)
    {
      string str = authScheme + ex.fm(770) + Convert.ToBase64String(token);
      // The combined user-and-secret token is not logged, because its base64 form would expose the
      // secret.
      if (authScheme != ex.fm(203))
        qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(647), (object) str);
      headers[ex.fm(325)] = str;
    }

    protected virtual void vhnyg(mjdam authenticator)
    {
    }

    private string StartAuthentication(string challenge, bool fromCache, out mjdam authenticator, out bool authDone)
    {
      // Prefers the method with bit 16, then zprdu, then btvjy, in each case only if mjdam.ntgmo
      // supports it. Then it tries the hoyij branch, and finally the mckgp branch.
      erhao methods = fhibk & lmnmu;
      string authScheme;
      if (((int) methods & 16) != 0 && mjdam.ntgmo(ex.fm(3280)))
        authScheme = ex.fm(3280);
      else if ((methods & erhao.zprdu) != 0 && mjdam.ntgmo(ex.fm(3293)))
        authScheme = ex.fm(3293);
      else if ((methods & erhao.btvjy) != 0 && mjdam.ntgmo(ex.fm(3306)))
        authScheme = ex.fm(3306);
      else
        authScheme = (string) null;
      string user = ojzzl;
      string secret = qsmlj;
      // An empty user name counts as none; a null secret becomes an empty string.
      if (string.IsNullOrEmpty(user))
        user = (string) null;
      if (secret == null)
        secret = "";
      if (authScheme != null)
      {
        this.qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(674), (object) authScheme, user != null ? (object) "" : (object) ex.fm(710));
        authenticator = new mjdam(authScheme, parqi.ojowv, host, sxqud.iyqnq, user, secret, (string) null);
        this.vhnyg(authenticator);
        // Produces the first token from null input; authDone tells toszv whether further rounds
        // are needed.
        byte[] token = authenticator.bpdyd((byte[]) null, out authDone);
        this.SetAuthorization(authScheme, token);
        return authScheme;
      }
      // Needs a server challenge and a user. No authenticator is kept and the exchange counts as
      // finished, so HandleAuthChallenge stops after this.
      if (challenge != null && (methods & erhao.hrtgv) != 0)
      {
        if (user == null)
          throw new deqov(ex.fm(726), lgbvx.bmmmv);
        authenticator = (mjdam) null;
        authDone = true;
        string digest = new hoyij(challenge, scheme, false).hbeob(ojzzl, qsmlj, fxeeo, requestTarget, ex.fm(574), true);
        authScheme = ex.fm(106);
        this.qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(562), (object) (fromCache ? "" : ex.fm(619)));
        headers[ex.fm(325)] = ex.fm(778) + digest;
        return authScheme;
      }
      // Reaching this point with mckgp not allowed, or with no user, fails with status bmmmv.
      if ((methods & erhao.mckgp) == 0)
        throw new deqov(ex.fm(1519), lgbvx.bmmmv);
      if (user == null)
        throw new deqov(ex.fm(622), lgbvx.bmmmv);
      authenticator = (mjdam) null;
      authDone = true;
      // User and secret are joined with a separator and encoded as UTF-8; SetAuthorization then
      // base64-encodes them.
      byte[] bytes = Encoding.UTF8.GetBytes(user + ex.fm(1463) + secret);
      authScheme = ex.fm(203);
      this.qbrtf(olrkx.qxxyl, ex.fm(3890), ex.fm(1481), (object) (fromCache ? "" : ex.fm(619)));
      this.SetAuthorization(authScheme, bytes);
      return authScheme;
    }

    private vsenk BuildHeaders()
    {
      // Reset for every send, including retries after a challenge.
      this.expectContinue = false;
      this.bodySent = false;
      if (this.requestBody != null)
      {
        // The transfer header is set only for chunked bodies; otherwise it is set to null.
        this.headers[ex.fm(1359)] = !this.chunked ? (string) null : ex.fm(1361);
        if (this.bgrfl)
          this.headers[ex.fm(1385)] = ex.fm(1382);
        else if (!this.chunked && this.contentLength.HasValue)
          this.headers[ex.fm(1385)] = this.contentLength.ToString();
        // Expect is requested only for a chunked or non-empty body; for example, a known length of
        // 0 never waits for a continue reply.
        if (this.continueAllowed && this.rzdbd && (this.chunked || this.contentLength.GetValueOrDefault() != 0L))
          this.expectContinue = true;
      }
      // The port is left out when it is the scheme default; for example, port 8080 is formatted in
      // with ex.fm(1400).
      string hostValue = (this.ywjbx ? this.port == 443 : this.port == 80) ? this.host : dlhfn.wibdp(ex.fm(1400), (object) this.host, (object) this.port);
      this.headers.cofyg(hostValue);
      // These defaults fill only headers the caller has not set.
      if (this.headers[ex.fm(1392)] == null && this.vnuzh != 0)
        this.headers[ex.fm(1392)] = ogyfi.qdnzg(this.vnuzh);
      if (this.headers[ex.fm(1152)] == null && this.nmopr != null)
        this.headers[ex.fm(1152)] = this.nmopr;
      if (this.headers[ex.fm(4074)] == null)
        this.headers[ex.fm(4074)] = ex.fm(4071);
      string str = this.headers[ex.fm(4074)];
      if (str == null)
        this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(1181), System.Array.Empty<object>());
      else
        this.qbrtf(olrkx.qjcke, ex.fm(3890), ex.fm(1204), (object) str);
      vsenk headerBlock = new vsenk(BufferSize);
      this.WriteHeaders(headerBlock, false);
      return headerBlock;
    }

    private void WriteHeaders(vsenk target, bool maskCredentials)
    {
      // The writer is flushed but not disposed, since disposing a StreamWriter would close the
      // target block.
      StreamWriter writer = new StreamWriter((Stream) target, this.encoding);
      writer.NewLine = ex.fm(1247);
      writer.AutoFlush = false;
      writer.WriteLine(ex.fm(1232), (object) this.fxeeo, (object) this.requestTarget, (object) ex.fm(1260));
      bool addExpect = this.expectContinue;
      this.headers.yimqq((Action<string, string>) ((name, value) =>
      {
        // When Expect is owed and the caller already set that header, it is written as given. If
        // its comma-separated value already holds the expected token, no second line is added
        // later.
        if (addExpect && string.Equals(name, ex.fm(1036), StringComparison.OrdinalIgnoreCase))
        {
          writer.WriteLine(ex.fm(872), (object) name, (object) value);
          if (fcmbj.slbpz(value, ex.fm(1029), StringComparison.OrdinalIgnoreCase, new char[1]
          {
            ','
          }))
            addExpect = false;
        }
        else if (maskCredentials && string.Equals(name, ex.fm(325), StringComparison.OrdinalIgnoreCase))
        {
          // Used only for the logged copy; the credential value is replaced before writing.
          writer.WriteLine(ex.fm(872), (object) name, (object) ex.fm(1040));
        }
        else
        {
          writer.WriteLine(ex.fm(872), (object) name, (object) value);
        }
      }));
      if (addExpect)
        writer.WriteLine(ex.fm(1255));
      // The blank line ends the head; Flush is needed because AutoFlush is off.
      writer.WriteLine();
      writer.Flush();
    }

    /// <summary>
    /// Adapts zftdn's buffer callback to SendData, starting at offset 0.
    /// </summary>
    private void SendHeaderBlock(byte[] buffer, int count) => SendData(buffer, 0, count);

    private void LogHeaderBlock(byte[] buffer, int count)
    {
      lazou(olrkx.ajlpu, ex.fm(3890), ex.fm(441), buffer, 0, count);
    }
  }
}
