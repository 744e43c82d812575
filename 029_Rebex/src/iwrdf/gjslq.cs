/*
 * Runs one HTTP/1.1 exchange at a time over a reusable connection. A caller prepares the request
 * with zfykq or qfgxq, may attach a body with ohaaj, then calls hzzso, which connects through the
 * subclass's onioz, writes the headers and body, reads the response and repeats the request while
 * it answers authentication challenges. The channel field is the shared state: zhudu opens it,
 * ujuhc closes and clears it, and ygllu hands it to a caller. requestPath also marks a request in
 * progress: zfykq sets it and hzzso clears it, so each hzzso call needs a fresh zfykq first.
 */
using Rebex.Net;
using Rebex.Net.Http;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace iwrdf
{
	/// <summary>Base class for HttpStream and HttpRequestStream.</summary>
	internal abstract class gjslq : IDisposable
	{
		/// <summary>
		/// Shared by every instance; the constructor increments it atomically so each instance gets
		/// a distinct id for its log lines.
		/// </summary>
		private static int instanceCounter;

		private readonly int instanceId;

		/// <summary>
		/// Initial capacity of the header buffers, and the piece size used when reading a request
		/// body that is not an fbegi.
		/// </summary>
		private const int BufferSize = 16384;

		private readonly string scheme;

		private readonly string host;

		private readonly int port;

		/// <summary>
		/// Non-null from zfykq until hzzso finishes; zfykq refuses to run while it is set, and
		/// hzzso refuses to run while it is null.
		/// </summary>
		private string requestPath;

		private qeszn requestHeaders;

		private Stream requestBody;

		private bool chunkedBody;

		/// <summary>
		/// Null means the length is unknown; ohaaj stores null for negative lengths, and hzzso may
		/// fill it from the body's Length.
		/// </summary>
		private long? bodyLength;

		private Action<int> progressCallback;

		private zkrii channel;

		private bool connected;

		private bool authenticated;

		private bool expectContinueAllowed;

		/// <summary>
		/// Decided again by BuildHeaders on each attempt; when true, the body is held back until
		/// the server answers or the wait in hzzso ends.
		/// </summary>
		private bool expectContinue;

		/// <summary>
		/// BuildHeaders resets it on each attempt; it keeps SendBody from writing the body twice in
		/// one attempt and lets hzzso see that a retry would resend the body.
		/// </summary>
		private bool bodySent;

		private int timeout;

		/// <summary>
		/// Counts the requests sent on the current channel; zhudu resets it whenever it creates a
		/// new channel.
		/// </summary>
		private int requestCount;

		private const string DefaultUserAgent = "Rebex Web Client";

		private Encoding headerEncoding;

		private readonly yzntu logWriter;

		private Func<bool> logFilter;

		private CancellationTokenSource cancellation;

		private bool? nonPersistent;

		private bool quietConnect;

		private acryn allowedAuth;

		private acryn offeredAuth;

		private bool preAuthenticate;

		private bool reAuthenticate;

		private bool cacheCredentials;

		private bool nullDomain;

		private bool useExpectContinue;

		private string credentialUser;

		private string credentialPassword;

		private DecompressionMethods decompression;

		private string requestMethod;

		private int continueTimeout;

		private string userAgent;

		private bool bodySuppressed;

		/// <summary>Gets the logging sub-system of current instance.</summary>
		protected yzntu sqqea => logWriter;

		public void zyzhj(esbst logger)
		{
			qwdaf(logger, null);
		}

		public void qwdaf(esbst logger, Func<bool> exceptionFilter)
		{
			logWriter.rauag = logger;
			// A null filter becomes one that always returns false, so SendHeaders can call it
			// without a null check.
			logFilter = exceptionFilter ?? (() => false);
		}

		/// <summary>Gets a value indicating whether a cancellation of the connection was requested.</summary>
		public bool mcuyn
		{
			get
			{
				// With no token source attached, the connection is never treated as cancelled.
				if (cancellation != null)
				{
					return cancellation.IsCancellationRequested;
				}
				return false;
			}
		}

		/// <summary>Gets the token which can be used to cancel the connection.</summary>
		public CancellationTokenSource qpfho => cancellation;

		public void ecggi(CancellationTokenSource value)
		{
			// Passing null installs a fresh source, so qpfho and mcuyn keep working.
			cancellation = value ?? new CancellationTokenSource();
		}

		public bool? qigpe
		{
			get
			{
				return nonPersistent;
			}
			set
			{
				nonPersistent = value;
			}
		}

		public bool bbobk
		{
			get
			{
				return quietConnect;
			}
			set
			{
				quietConnect = value;
			}
		}

		public int qvgnt => instanceId;

		protected zkrii yoybs => channel;

		public acryn hutxz
		{
			get
			{
				return allowedAuth;
			}
			set
			{
				allowedAuth = value;
			}
		}

		public acryn gxfis
		{
			get
			{
				return offeredAuth;
			}
			private set
			{
				offeredAuth = value;
			}
		}

		public bool pqueg
		{
			get
			{
				return preAuthenticate;
			}
			set
			{
				preAuthenticate = value;
			}
		}

		public bool qgbwj
		{
			get
			{
				return reAuthenticate;
			}
			set
			{
				reAuthenticate = value;
			}
		}

		public bool aarjd
		{
			get
			{
				return cacheCredentials;
			}
			set
			{
				cacheCredentials = value;
			}
		}

		public bool pzcyd
		{
			get
			{
				return nullDomain;
			}
			set
			{
				nullDomain = value;
			}
		}

		public bool tmzlu
		{
			get
			{
				return useExpectContinue;
			}
			set
			{
				useExpectContinue = value;
			}
		}

		public string xskrx
		{
			get
			{
				return credentialUser;
			}
			set
			{
				credentialUser = value;
			}
		}

		public string ygjaj
		{
			get
			{
				return credentialPassword;
			}
			set
			{
				credentialPassword = value;
			}
		}

		public string aqgtk
		{
			get
			{
				// Reads and writes go straight to the current header collection, so replacing
				// tteaj or passing new headers to zfykq changes what this returns.
				return requestHeaders["Authorization"];
			}
			set
			{
				requestHeaders["Authorization"] = value;
			}
		}

		public string wqhdo
		{
			get
			{
				return requestHeaders["Proxy-Connection"];
			}
			set
			{
				requestHeaders["Proxy-Connection"] = value;
			}
		}

		public DecompressionMethods fqete
		{
			get
			{
				return decompression;
			}
			set
			{
				decompression = value;
			}
		}

		internal bool aecim
		{
			get
			{
				// A missing header counts as keep-alive; any value other than Keep-Alive (case
				// ignored), for example close, gives false.
				string text = requestHeaders["Proxy-Connection"];
				if (text != null)
				{
					return string.Equals(text, "Keep-Alive", StringComparison.OrdinalIgnoreCase);
				}
				return true;
			}
		}

		public string rwbnn
		{
			get
			{
				return requestMethod;
			}
			set
			{
				requestMethod = value;
			}
		}

		public qeszn tteaj
		{
			get
			{
				return requestHeaders;
			}
			set
			{
				requestHeaders = value;
			}
		}

		public bool fdsgb => connected;

		public bool qkphq => authenticated;

		public int oyqsy
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
				// Also applied to a channel that is already open; with no channel, only the field
				// changes.
				if (channel != null)
				{
					channel.Timeout = value;
				}
			}
		}

		public int liwqm
		{
			get
			{
				return continueTimeout;
			}
			set
			{
				continueTimeout = value;
			}
		}

		public string leqvn
		{
			get
			{
				return userAgent;
			}
			set
			{
				userAgent = value;
			}
		}

		/// <summary>
		/// Compared case-insensitively; BuildHeaders uses it to pick the default port that it
		/// leaves out of the Host header.
		/// </summary>
		protected bool nyjek => scheme.Equals("https", StringComparison.OrdinalIgnoreCase);

		public bool cwugn
		{
			get
			{
				return bodySuppressed;
			}
			set
			{
				bodySuppressed = value;
			}
		}

		public string soexu => host;

		public int zjahy => port;

		public string hhikd => requestPath;

		internal void yeohz(nctzr severity, string context, string message, byte[] buffer, int offset, int count)
		{
			logWriter.ldint(severity, context, message, buffer, offset, count);
		}

		internal void odfed(nctzr lvl, string cntxt, string msg, params object[] args)
		{
			rksjm.saleu(logWriter, lvl, cntxt, msg, args);
		}

		public gjslq(Uri baseUri)
		{
			// Interlocked keeps the ids distinct even when instances are built on several threads
			// at once.
			instanceId = Interlocked.Increment(ref instanceCounter);
			logWriter = new yzntu(null, null, null);
			logFilter = () => false;
			scheme = baseUri.Scheme;
			host = kktfg.akrbr(baseUri);
			port = baseUri.Port;
			requestHeaders = new qeszn();
			rwbnn = "1.1";
			leqvn = "Rebex Web Client";
			liwqm = 350;
			timeout = 120000;
			// No byte-order mark, so the StreamWriter in WriteHeaders puts no preamble in front of
			// the request line.
			headerEncoding = new UTF8Encoding(false);
		}

		protected zkrii ygllu()
		{
			// Detaches the channel from this object and hands it to the caller; after that, ujuhc
			// and wryjt no longer touch it.
			zkrii zkrii = channel;
			if (zkrii == null)
			{
				throw new InvalidOperationException("Connection is not open.");
			}
			channel = null;
			return zkrii;
		}

		internal void dtrnk()
		{
			// Called before each write, so a cancellation stops sending between pieces.
			if (mcuyn)
			{
				throw new wndjr("Operation was cancelled.", nahod.ynkuj);
			}
		}

		public void wryjt()
		{
			// Unlike ujuhc, this cancels the token first and leaves the channel field set, so
			// afterwards mcuyn reports true and zquaq returns false.
			cancellation?.Cancel();
			zkrii zkrii = channel;
			if (zkrii != null)
			{
				try
				{
					odfed((nctzr)20, "HttpStream", "StrmClose", qvgnt);
					zkrii.vkjyb();
				}
				catch (Exception ex)
				{
					// A failure to close is logged rather than thrown, so cancelling does not
					// raise from here.
					odfed((nctzr)30, "HttpStream", "StrmCloseExn", qvgnt, ex);
				}
			}
		}

		/// <summary>Closes all connections immediately and releases all resources.</summary>
		public void Dispose()
		{
			ujuhc();
		}

		public void ujuhc()
		{
			zkrii zkrii = channel;
			if (zkrii != null)
			{
				try
				{
					odfed((nctzr)20, "HttpStream", "StrmClose", qvgnt);
					zkrii.vkjyb();
				}
				catch (Exception ex)
				{
					odfed((nctzr)40, "HttpStream", "StrmCloseExn", qvgnt, ex);
				}
			}
			// Cleared even when closing threw, so the next zhudu opens a new connection.
			channel = null;
		}

		public bool zquaq()
		{
			try
			{
				// Gives false when there is no channel, when cancellation was requested, or when
				// either channel check (wajir(false) or ponym) is true; otherwise the channel can
				// carry another request.
				if (channel == null)
				{
					return false;
				}
				if (mcuyn)
				{
					return false;
				}
				if (channel.wajir(false))
				{
					return false;
				}
				if (channel.ponym)
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				// Socket, vhqmm and ObjectDisposedException are logged at (nctzr)20 and every
				// other exception at (nctzr)40; in every case the channel is closed and reported
				// unusable.
				nctzr level = (ex is global::System.Net.Sockets.SocketException || ex is vhqmm || ex is ObjectDisposedException) ? (nctzr)20 : (nctzr)40;
				odfed(level, "HttpStream", "StrmExBrkn", ex);
				ujuhc();
				return false;
			}
		}

		public void qfgxq(string m)
		{
			// Shortcut that keeps the current header collection by passing null headers to zfykq.
			zfykq("1.1", m, null);
		}

		public void zfykq(string v, string m, qeszn h)
		{
			// Stops a new request from being prepared before hzzso has finished the previous one.
			if (requestPath != null)
			{
				throw new InvalidOperationException("Response was not processed.");
			}
			requestPath = m;
			requestBody = null;
			chunkedBody = false;
			bodyLength = null;
			progressCallback = null;
			rwbnn = v;
			if (h == null)
			{
				// With no headers passed, the existing collection object stays in place and mfqpq
				// is applied to it; otherwise the caller's collection replaces it.
				requestHeaders.mfqpq();
			}
			else
			{
				requestHeaders = h;
			}
		}

		public void ohaaj(Stream input, bool chunked, long? length, Action<int> progress)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}
			// Only one body per prepared request; zfykq sets requestBody back to null.
			if (requestBody != null)
			{
				throw new InvalidOperationException("Another request body is already supplied.");
			}
			requestBody = input;
			chunkedBody = chunked;
			// Negative or missing lengths become null; for example -1 gives null, while 0 stays 0.
			bodyLength = (!(length.HasValue && length.Value >= 0)) ? null : length;
			progressCallback = progress;
		}

		internal virtual void yrjmt(bool tryWithoutProxy)
		{
		}

		public void zhudu()
		{
			bool flag = false;
			try
			{
				// An existing channel is dropped when iahzq(0) returns true, so the check below
				// opens a new one.
				if (channel != null && channel.iahzq(0))
				{
					ujuhc();
				}
				if (channel == null)
				{
					odfed((nctzr)30, "HttpStream", "ConnEst", connected ? "Proxied " : "", scheme, host, port);
					// When bbobk is false, yradr.kclsl runs before the connection is opened.
					if (!bbobk)
					{
						yradr.kclsl(sqqea, ambcu.xohdn(), null, null, instanceId, true);
					}
					uerei connection = onioz();
					channel = new zkrii(connection, this);
					// A fresh channel restarts the per-connection state: expect-continue is
					// allowed again and the request count starts at zero.
					connected = true;
					expectContinueAllowed = true;
					requestCount = 0;
				}
				// The subclass hook runs on both new and reused channels; the base implementation
				// does nothing.
				yrjmt(true);
				flag = true;
			}
			finally
			{
				// Any failure, including one thrown by the hook, leaves no half-open channel
				// behind.
				if (!flag)
				{
					ujuhc();
				}
			}
		}

		protected abstract uerei onioz();

		private void WriteRaw(byte[] buffer, int offset, int count)
		{
			// nceaj may accept fewer bytes than asked for, so the loop advances offset by the
			// amount written until all count bytes are out.
			while (count > 0)
			{
				dtrnk();
				int num = channel.nceaj(buffer, offset, count);
				if (!sqqea.rpdgp)
				{
					yeohz((nctzr)10, "HttpStream", "StmRdString", buffer, offset, num);
				}
				offset += num;
				count -= num;
			}
		}

		private void SendHeaders(fbegi headers, bool hideHeaders)
		{
			odfed((nctzr)20, "HttpStream", "HdrGets", headers.Length);
			// Headers are hidden from the log only when hideHeaders is set and the exception
			// filter returns false.
			bool quiet = hideHeaders && !logFilter();
			using (sqqea.tdwfp(quiet))
			{
				headers.ktedr(WriteHeaderBlock);
			}
			// When hidden, a second copy is built with maskSecrets so the log still shows the
			// headers with the Authorization value replaced; this copy goes only to the log, never
			// to the wire, and only when sgihl is at most 10.
			if (quiet && (int)sqqea.sgihl <= 10)
			{
				fbegi masked = new fbegi(BufferSize);
				WriteHeaders(masked, true);
				masked.ktedr(LogHeaderBlock);
			}
		}

		private void SendBody()
		{
			// Returns early when cwugn is set or the body has already gone out in this attempt, so
			// the expect-continue paths in hzzso can call this more than once.
			if (cwugn || bodySent)
			{
				return;
			}
			Action<int> callback = progressCallback;
			int sent = 0;
			fbegi bufferedBody = requestBody as fbegi;
			// An fbegi body is read directly; any other stream is wrapped and read in BufferSize
			// pieces.
			kxeic<byte> reader = bufferedBody ?? oliwm.qseoo(requestBody, BufferSize);
			string arg = (bodyLength.HasValue ? moexl.bxlet(" {0}", bodyLength.Value) : "");
			string arg2 = ((bufferedBody == null) ? " (ill)" : "");
			string arg3 = (chunkedBody ? " (chunked)" : "");
			odfed((nctzr)20, "HttpStream", "CntBd_", arg, arg2, arg3);
			// Non-chunked bodies are copied as they are; the callback receives the running total
			// of bytes written, not the size of the last piece.
			if (!chunkedBody)
			{
				reader.wusap(delegate(ArraySegment<byte> segment)
				{
					WriteRaw(segment.Array, segment.Offset, segment.Count);
					sent += segment.Count;
					if (callback != null)
					{
						callback(sent);
					}
				});
			}
			else
			{
				using (MemoryStream chunk = new MemoryStream())
				{
					reader.wusap(delegate(ArraySegment<byte> segment)
					{
						// Each piece becomes one chunk: hex size, CRLF, data, CRLF. For example, a
						// 300-byte piece starts with the ASCII text 12C followed by CRLF.
						string size = segment.Count.ToString("X", gikvw.ilguy);
						for (int i = 0; i < size.Length; i++)
						{
							chunk.WriteByte((byte)size[i]);
						}
						chunk.WriteByte(13);
						chunk.WriteByte(10);
						chunk.Write(segment.Array, segment.Offset, segment.Count);
						chunk.WriteByte(13);
						chunk.WriteByte(10);
						WriteRaw(chunk.GetBuffer(), 0, (int)chunk.Position);
						sent += segment.Count;
						if (callback != null)
						{
							callback(sent);
						}
						// Rewinding reuses the same MemoryStream buffer for the next chunk;
						// GetBuffer together with Position limits each write to this chunk's
						// bytes.
						chunk.Position = 0L;
					});
					// A zero-length chunk followed by an empty trailer line ends the chunked body.
					chunk.WriteByte(48);
					chunk.WriteByte(13);
					chunk.WriteByte(10);
					chunk.WriteByte(13);
					chunk.WriteByte(10);
					WriteRaw(chunk.GetBuffer(), 0, (int)chunk.Position);
				}
			}
			// A streamed body cannot be replayed, so it is replaced with Stream.Null and hzzso
			// then refuses another attempt; an fbegi body stays and can be sent again.
			if (!(requestBody is fbegi))
			{
				requestBody = Stream.Null;
			}
			bodySent = true;
		}

		public virtual bool iutfj(Exception ex)
		{
			// Decides which header-send failures SendRequest retries on a new connection; by
			// default only socket errors.
			return ex is global::System.Net.Sockets.SocketException;
		}

		private void SendRequest(bool hideHeaders)
		{
			// Opens or reuses the connection before anything is written.
			zhudu();
			odfed((nctzr)30, "HttpStream", "ConnRe", rwbnn, requestPath);
			odfed((nctzr)20, "HttpStream", "ConnK", aarjd, (aarjd && tteaj["Authorization"] == null) ? " (Auth=未)" : "");
			// Built once, so the retry below sends exactly the same bytes.
			fbegi fbegi = BuildHeaders();
			bool flag = false;
			try
			{
				SendHeaders(fbegi, hideHeaders);
				flag = true;
			}
			catch (Exception ex)
			{
				odfed((nctzr)20, "HttpStream", "HdrTxEx", ex);
				if (!iutfj(ex))
				{
					throw;
				}
			}
			// One retry only: the channel is closed and reopened and the headers are resent; a
			// second failure propagates to hzzso.
			if (!flag)
			{
				ujuhc();
				zhudu();
				SendHeaders(fbegi, hideHeaders);
			}
			requestCount++;
		}

		private ugawb ReadResponse()
		{
			if (channel == null)
			{
				throw new InvalidOperationException("Connection is not open.");
			}
			// Null means the stream ended before a response header arrived; the channel is then
			// closed so the next attempt in hzzso reconnects.
			ugawb ugawb = ugawb.uqlhs(channel, this);
			if (ugawb == null)
			{
				odfed((nctzr)30, "HttpStream", "ResHeadEoS");
				ujuhc();
			}
			return ugawb;
		}

		public ugawb hzzso()
		{
			// Requires zfykq or qfgxq first; the finally block clears requestPath, so every call
			// needs a fresh preparation.
			if (requestPath == null)
			{
				throw new InvalidOperationException("Request method was not supplied.");
			}
			bool flag = false;
			try
			{
				ugawb response = null;
				hihdk authAlg = null;
				bool succeedChallenge = false;
				string text = null;
				string s = null;
				// With pqueg set, credentials go out up front when not yet authenticated (or when
				// qgbwj forces it) and some offered scheme is allowed; otherwise, when aarjd is
				// on, a cached scheme from ophdk is reused if it is Basic or comes with stored
				// credentials.
				if (pqueg)
				{
					if ((!authenticated || qgbwj) && (hutxz & gxfis) != 0)
					{
						text = StartAuthentication(null, false, out authAlg, out succeedChallenge);
						expectContinueAllowed = true;
					}
				}
				else if (aarjd && ophdk(out text, out s) && (s != null || text == "Basic"))
				{
					gxfis = qeszn.myjoo(text);
					text = StartAuthentication(s, true, out authAlg, out succeedChallenge);
					expectContinueAllowed = true;
				}
				// fbegi bodies, and non-chunked bodies of unknown length, take their length from
				// the stream so Content-Length can be written.
				if (requestBody != null && (requestBody is fbegi || (!chunkedBody && !bodyLength.HasValue)))
				{
					bodyLength = requestBody.Length;
				}
				int num = 0;
				while (true)
				{
					// At most three attempts: three null responses in a row throw on the fourth
					// pass. A null response after the previous attempt sent its body throws at
					// once.
					if (num >= 3 || (num > 0 && response == null && bodySent))
					{
						throw new wndjr("No response was received.", nahod.akiij);
					}
					// SendBody sets this after sending a streamed body; reaching here means a
					// retry would need that body again.
					if (requestBody == Stream.Null)
					{
						throw new wndjr("This HttpRequestStream instance can be used just once.", nahod.ynkuj);
					}
					// Basic credentials are hidden from the log.
					SendRequest(text == "Basic");
					// Without expect-continue, the body follows the headers at once. With it, the
					// body is sent now only when channel.qjejf(liwqm) returns false and ponym is
					// false; otherwise it waits for the server's reply below.
					if (requestBody != null && (!expectContinue || (!channel.qjejf(liwqm) && !channel.ponym)))
					{
						SendBody();
					}
					response = ReadResponse();
					if (response == null)
					{
						num++;
						continue;
					}
					// A protocol switch returns at once with the channel still attached.
					if (response.ghcwx == System.Net.HttpStatusCode.SwitchingProtocols)
					{
						flag = true;
						return response;
					}
					// An hmhjq status is interim: any held-back body is sent and the next response
					// read. Under expect-continue one more Continue is skipped, and a further
					// Continue ends the request with a timeout error.
					if (response.ldnrw == wezhz.hmhjq)
					{
						if (expectContinue)
						{
							SendBody();
						}
						response = ReadResponse();
						if (response == null)
						{
							num++;
							continue;
						}
						if (expectContinue && response.ghcwx == System.Net.HttpStatusCode.Continue)
						{
							response = ReadResponse();
							if (response == null)
							{
								num++;
								continue;
							}
							if (response.ghcwx == System.Net.HttpStatusCode.Continue)
							{
								throw abzet("Response header wait timeout.", nahod.ghbyi, null);
							}
						}
					}
					bool flag3 = false;
					// When fqvzm is false the channel is detached, so this object no longer closes
					// it; flag3 records that for the body decision below.
					if (!response.fqvzm)
					{
						ygllu();
						flag3 = true;
					}
					if (cwugn && response.ldnrw == wezhz.winch)
					{
						throw abzet("Resumable downloading not supported.", nahod.xadvf, null);
					}
					// winch or lndzr ends the loop. If authentication was used, it is marked done,
					// and when aarjd is on, Basic or Digest credentials are handed to axgmc.
					if (response.ldnrw == wezhz.winch || response.ldnrw == wezhz.lndzr)
					{
						if (text != null)
						{
							if (aarjd && (text == "Basic" || text == "Digest"))
							{
								axgmc(text, s);
							}
							authenticated = true;
							odfed((nctzr)30, "HttpStream", "ConnClsP", text);
						}
						break;
					}
					// Only a 401 keeps the loop going; every other status is returned as it is.
					if (response.ghcwx == System.Net.HttpStatusCode.ExpectationFailed || response.ghcwx != System.Net.HttpStatusCode.Unauthorized)
					{
						break;
					}
					// A body held back for expect-continue is written now, unless the channel was
					// detached above.
					if (expectContinue && !flag3)
					{
						SendBody();
					}
					expectContinueAllowed = true;
					if (!HandleUnauthorized(response, ref text, ref authAlg, ref succeedChallenge, out s))
					{
						break;
					}
					response.wstcq();
					// Once the challenge is complete, cwugn is cleared so the next attempt sends
					// its body.
					if (cwugn && succeedChallenge)
					{
						cwugn = false;
					}
				}
				flag = true;
				return response;
			}
			catch (wndjr wndjr)
			{
				fyxoc("PerformAction", wndjr);
				throw;
			}
			catch (global::System.Net.Sockets.SocketException ex2)
			{
				fyxoc("PerformAction", ex2);
				throw CreateSocketError(ex2);
			}
			catch (Exception ex3)
			{
				fyxoc("PerformAction", ex3);
				throw abzet("Response error.", nahod.licie, ex3);
			}
			finally
			{
				// Always reset so the next zfykq is accepted; the channel is closed on every exit
				// except a normal return.
				requestPath = null;
				if (!flag && channel != null)
				{
					ujuhc();
				}
			}
		}

		private bool HandleUnauthorized(ugawb response, ref string authScheme, ref hihdk authAlg, ref bool succeedChallenge, out string authCredentials)
		{
			authCredentials = null;
			// Every WWW-Authenticate value is read, one per challenge, and logged.
			IList<string> list = response.lwkwb.vxoio("WWW-Authenticate");
			foreach (string item in list)
			{
				odfed((nctzr)20, "HttpStream", "AuthChL", item);
			}
			// First 401: the offered schemes are taken from the response, and with none allowed
			// the 401 is returned. A Digest challenge's parameters, if present, are passed on; for
			// example 'Digest realm="x"' gives 'realm="x"'.
			if (authScheme == null)
			{
				gxfis = response.izlwv;
				if (hutxz == 0)
				{
					return false;
				}
				wmykr(response);
				string text2 = "Digest ";
				foreach (string item2 in list)
				{
					if (item2.StartsWith(text2, StringComparison.OrdinalIgnoreCase))
					{
						authCredentials = item2.Substring(text2.Length);
						break;
					}
				}
				authScheme = StartAuthentication(authCredentials, false, out authAlg, out succeedChallenge);
				return true;
			}
			// On a later 401, Basic, Digest, a missing algorithm or an already completed handshake
			// all mean the credentials were refused, so the 401 is returned.
			if (authAlg == null || authScheme == "Basic")
			{
				return false;
			}
			if (authScheme == "Digest")
			{
				return false;
			}
			if (succeedChallenge)
			{
				return false;
			}
			foreach (string item3 in list)
			{
				// The text after the scheme name, up to the next comma, is the server's base64
				// blob; for example 'NTLM abc=' gives 'abc='.
				int num = item3.IndexOf(authScheme + " ", StringComparison.OrdinalIgnoreCase);
				if (num < 0)
				{
					continue;
				}
				num += authScheme.Length + 1;
				int num2 = item3.IndexOf(',', num);
				if (num2 < 0)
				{
					num2 = item3.Length;
				}
				authCredentials = item3.Substring(num, num2 - num);
				odfed((nctzr)20, "HttpStream", "AuthRch", authCredentials);
				// A malformed blob makes FromBase64String throw FormatException, which hzzso turns
				// into a 'Response error.' exception.
				byte[] blob = Convert.FromBase64String(authCredentials);
				byte[] data = authAlg.cxast(blob, out succeedChallenge);
				wmykr(response);
				SetAuthorization(authScheme, data);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The base does nothing; hzzso calls it after a successful Basic or Digest exchange when
		/// aarjd is on.
		/// </summary>
		protected virtual void axgmc(string authScheme, string authCredentials)
		{
		}

		/// <summary>
		/// The base reports no cached credentials, so without an override hzzso sends credentials
		/// up front only when pqueg is set.
		/// </summary>
		protected virtual bool ophdk(out string authScheme, out string authCredentials)
		{
			authScheme = null;
			authCredentials = null;
			return false;
		}

		internal void fyxoc(string cntxt, Exception ex)
		{
			// Without a cancellation request, every exception is logged in full at (nctzr)40;
			// after one, cancellation errors get a short note and other errors are logged at
			// (nctzr)30.
			if (!mcuyn)
			{
				odfed((nctzr)40, "HttpStream", "{0}: {1}", cntxt, ex);
			}
			else if (IsCancellationException(ex))
			{
				odfed((nctzr)30, "HttpStream", "CntExcCan", cntxt);
			}
			else
			{
				odfed((nctzr)30, "HttpStream", "CntExc", cntxt, ex);
			}
		}

		private static bool IsCancellationException(Exception ex)
		{
			if (ex == null)
			{
				return false;
			}
			// Only a wndjr of kind ynkuj counts, either as the exception itself or as its direct
			// inner exception; ObjectDisposedException never does.
			if (ex is ObjectDisposedException)
			{
				return false;
			}
			wndjr wndjr = ex as wndjr;
			wndjr inner = ex.InnerException as wndjr;
			if (wndjr != null && wndjr.wumcy == nahod.ynkuj)
			{
				return true;
			}
			if (inner != null)
			{
				return inner.wumcy == nahod.ynkuj;
			}
			return false;
		}

		/// <summary>
		/// Subclasses can override this to produce a different wndjr for the errors raised here.
		/// </summary>
		protected virtual wndjr abzet(string msg, nahod ex, Exception inner)
		{
			return new wndjr(msg, ex, inner);
		}

		private wndjr CreateSocketError(global::System.Net.Sockets.SocketException ex)
		{
			int num = kktfg.nylly(ex);
			string text = kktfg.ukosn(num);
			nahod kind;
			// Socket error codes fall into three groups, mapped to akiij, dazun and aguqk; any
			// other code becomes licie, and its message gets a 'Socket error' prefix.
			switch (num)
			{
			case 10053:
			case 10054:
				kind = nahod.akiij;
				break;
			case 10050:
			case 10051:
			case 10052:
			case 10057:
			case 10060:
			case 10061:
			case 10064:
			case 10065:
				kind = nahod.dazun;
				break;
			case 10109:
			case 11001:
			case 11004:
				kind = nahod.aguqk;
				break;
			default:
				kind = nahod.licie;
				text = "Socket error" + text;
				break;
			}
			return abzet(text, kind, ex);
		}

		public void wmykr(ugawb response)
		{
			// xdpsb is called on the response only when the Proxy-Connection header asks for
			// keep-alive or is absent.
			if (aecim)
			{
				odfed((nctzr)20, "HttpStream", "Pxy407");
				response.xdpsb();
			}
		}

		private void SetAuthorization(string scheme, byte[] hBlob)
		{
			string arg = scheme + " " + Convert.ToBase64String(hBlob);
			// The value is 'scheme base64(blob)'; for example, Basic with the bytes of 'u:p' gives
			// 'Basic dTpw'. Basic values are kept out of the log.
			if (scheme != "Basic")
			{
				odfed((nctzr)20, "HttpStream", "AHdr", arg);
			}
			requestHeaders["Authorization"] = arg;
		}

		protected virtual void vgdqf(hihdk alg)
		{
		}

		private string StartAuthentication(string cred, bool tryingProxyAuth, out hihdk alg, out bool succeed)
		{
			// Preference among schemes that are both allowed and offered: Negotiate (from lvueo or
			// tmgzx, when available), then NTLM, then Digest when a challenge is supplied, then
			// Basic.
			acryn offered = gxfis & hutxz;
			string text;
			if ((offered & acryn.lvueo) != 0 && hihdk.ubruq("Negotiate"))
			{
				text = "Negotiate";
			}
			else if ((offered & acryn.tmgzx) != 0 && hihdk.ubruq("Negotiate"))
			{
				text = "Negotiate";
			}
			else if ((offered & acryn.xxfsw) != 0 && hihdk.ubruq("NTLM"))
			{
				text = "NTLM";
			}
			else
			{
				text = null;
			}
			string username = xskrx;
			string domain;
			if (!string.IsNullOrEmpty(username))
			{
				int num = username.IndexOf('\\');
				if (num < 0)
				{
					num = username.IndexOf('/');
				}
				if (num >= 0)
				{
					domain = username.Substring(0, num);
					username = username.Substring(num + 1);
				}
				else
				{
					domain = (pzcyd ? null : "");
				}
			}
			else
			{
				username = null;
				domain = null;
			}
			// A missing password is sent as empty text.
			string password = ygjaj ?? "";
			byte[] data;
			if (text != null)
			{
				odfed((nctzr)30, "HttpStream", "AUchg", text, (username != null) ? "" : " withSrvPrnCheck");
				alg = new hihdk(text, gfnvm.osdmg, rbdfo.GSS_C_MUTUAL_FLAG, host, fimud.yjsox, username, password, domain);
				vgdqf(alg);
				// The first token comes from cxast with no server input; later rounds go through
				// HandleUnauthorized.
				data = alg.cxast(null, out succeed);
				SetAuthorization(text, data);
			}
			else if (cred != null && (offered & acryn.uhzvd) != 0)
			{
				if (username == null)
				{
					throw new wndjr(Resources.HttpWebStreamExceptionDigestNoCredentials, nahod.ynkuj);
				}
				alg = null;
				succeed = true;
				// Digest uses xskrx and ygjaj as they are, not the split user name and domain, and
				// answers with MD5.
				string text2 = new aailj(cred, scheme, false).gwion(xskrx, ygjaj, rwbnn, requestPath, "MD5", true);
				text = "Digest";
				odfed((nctzr)30, "HttpStream", "AUchgD", tryingProxyAuth ? "" : " (Px)");
				requestHeaders["Authorization"] = "Digest " + text2;
			}
			else
			{
				// Basic is the last resort and must be both offered and allowed.
				if ((offered & acryn.iejje) == 0)
				{
					throw new wndjr(Resources.HttpWebStreamExceptionNoMatchingAuthScheme, nahod.ynkuj);
				}
				if (username == null)
				{
					throw new wndjr(Resources.HttpWebStreamExceptionBasicNoCredentials, nahod.ynkuj);
				}
				alg = null;
				succeed = true;
				byte[] array = Encoding.UTF8.GetBytes(username + ":" + password);
				text = "Basic";
				odfed((nctzr)30, "HttpStream", "AUchgB", tryingProxyAuth ? "" : " (Px)");
				SetAuthorization(text, array);
			}
			return text;
		}

		private fbegi BuildHeaders()
		{
			// Per-attempt state is reset here, so each SendRequest starts with the body unsent.
			expectContinue = false;
			bodySent = false;
			if (requestBody != null)
			{
				// Transfer-Encoding is rewritten on every attempt, as chunked or null depending on
				// the body.
				if (chunkedBody)
				{
					requestHeaders["Transfer-Encoding"] = "chunked";
				}
				else
				{
					requestHeaders["Transfer-Encoding"] = null;
				}
				if (cwugn)
				{
					requestHeaders["Range"] = Resources.HttpWebStreamExceptionInvalidRequestFormatRangeIgnored;
				}
				else if (!chunkedBody && bodyLength.HasValue)
				{
					requestHeaders["Content-Length"] = bodyLength.ToString();
				}
				// Expect-continue applies only to a body that is chunked or has a non-zero known
				// length; an empty or unknown-length non-chunked body never waits.
				if (expectContinueAllowed && tmzlu && (chunkedBody || bodyLength.GetValueOrDefault() != 0L))
				{
					expectContinue = true;
				}
			}
			// The default port is left out: https on 443, or another scheme on 80, gives 'host',
			// while port 8080 gives 'host:8080'.
			string text = ((nyjek ? (port == 443) : (port == 80)) ? host : moexl.pyoom("{0}:{1}", host, port));
			requestHeaders.orixo(text);
			// Values the caller already set for Accept-Encoding, User-Agent and Proxy-Connection
			// are kept.
			if (requestHeaders["Accept-Encoding"] == null && fqete != DecompressionMethods.None)
			{
				requestHeaders["Accept-Encoding"] = aekxj.bsxmt(fqete);
			}
			if (requestHeaders["User-Agent"] == null && leqvn != null)
			{
				requestHeaders["User-Agent"] = leqvn;
			}
			// Defaulting to Keep-Alive makes aecim true unless a caller set another value.
			if (requestHeaders["Proxy-Connection"] == null)
			{
				requestHeaders["Proxy-Connection"] = "Keep-Alive";
			}
			string text2 = requestHeaders["Proxy-Connection"];
			if (text2 == null)
			{
				odfed((nctzr)20, "HttpStream", "HReqCon");
			}
			else
			{
				odfed((nctzr)20, "HttpStream", "HReqConn", text2);
			}
			fbegi fbegi = new fbegi(BufferSize);
			WriteHeaders(fbegi, false);
			return fbegi;
		}

		private void WriteHeaders(fbegi headers, bool maskSecrets)
		{
			StreamWriter writer = new StreamWriter(headers, headerEncoding);
			writer.NewLine = "\r\n";
			writer.AutoFlush = false;
			writer.WriteLine("{0} {1} HTTP/{2}", rwbnn, requestPath, "1.1");
			// With expect-continue, a 'Connection: close' line is added after the headers unless
			// an existing Connection header already lists close.
			bool addClose = expectContinue;
			requestHeaders.jabfu(delegate(string key, string value)
			{
				if (addClose && string.Equals(key, "Connection", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine("{0}: {1}", key, value);
					if (qeszn.sihcf(value, "close", StringComparison.OrdinalIgnoreCase, ','))
					{
						addClose = false;
					}
					return;
				}
				if (maskSecrets && string.Equals(key, "Authorization", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine("{0}: {1}", key, "chunked");
					return;
				}
				writer.WriteLine("{0}: {1}", key, value);
			});
			if (addClose)
			{
				writer.WriteLine("Connection: close");
			}
			// The empty line ends the header block; since AutoFlush is off, Flush is what pushes
			// the text into the fbegi.
			writer.WriteLine();
			writer.Flush();
		}

		private void WriteHeaderBlock(byte[] buf, int count)
		{
			WriteRaw(buf, 0, count);
		}

		private void LogHeaderBlock(byte[] buf, int count)
		{
			yeohz((nctzr)10, "HttpStream", "StmRdString", buf, 0, count);
		}
	}
}
