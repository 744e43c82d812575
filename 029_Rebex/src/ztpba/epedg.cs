/*
 * Sends HTTP requests one at a time over a connection that can be reused, and retries when
 * authentication needs more rounds. A caller starts a request with mukxm or aulji, may attach a
 * body with lmlba, then calls wlhih. wlhih opens or reuses the connection through uicvg, writes
 * the request head that BuildRequestHead and WriteHeaders produce, sends the body as-is or in
 * chunks, and reads responses until one ends the exchange. The chosen scheme, the security context
 * and the offered and allowed schemes pass between wlhih, ProcessChallenge and
 * StartAuthentication, which rewrite the authorization header between rounds. Every method shares
 * the connection field: kyqla closes and clears it, and toowx hands it off.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
namespace ztpba
{
	internal abstract class epedg : IDisposable
	{
		public void pcbyh(ymelr writer)
		{
			this.ymywe(writer, null);
		}

		/// <summary>
		/// Attaches writer to the logger. A null suppressLogging becomes a delegate that always
		/// returns false, so SendHeaders can call suppressDataLogging without a null check.
		/// </summary>
		public void ymywe(ymelr writer, Func<bool> suppressLogging)
		{
			qfmhx log = this.logger;
			log.soscd = writer;
			if (suppressLogging == null)
			{
				this.suppressDataLogging = () => false;
				return;
			}
			this.suppressDataLogging = suppressLogging;
		}

		/// <summary>
		/// A null source is replaced by a fresh, uncancelled CancellationTokenSource, so later
		/// cancellation checks always have an object to ask.
		/// </summary>
		public void fsjdb(CancellationTokenSource source)
		{
			this.cancellation = (source ?? new CancellationTokenSource());
		}

		protected abstract asecg txauv();

		protected qfmhx zwohm
		{
			get
			{
				return this.logger;
			}
		}

		/// <summary>
		/// Reports false when no cancellation source has been set or created yet.
		/// </summary>
		public bool fdjow
		{
			get
			{
				return this.cancellation != null && this.cancellation.IsCancellationRequested;
			}
		}

		public CancellationTokenSource xrwbl
		{
			get
			{
				return this.cancellation;
			}
		}

		public bool? jpckj
		{
			get
			{
				return this.tristateSetting;
			}
			set
			{
				this.tristateSetting = value;
			}
		}

		public bool xuchw
		{
			get
			{
				return this.suppressEnvironmentInfo;
			}
			set
			{
				this.suppressEnvironmentInfo = value;
			}
		}

		public int nxcfs
		{
			get
			{
				return this.connectionId;
			}
		}

		protected pisbe ikoqj
		{
			get
			{
				return this.connection;
			}
		}

		public zqest ivjpj
		{
			get
			{
				return this.allowedSchemes;
			}
			set
			{
				this.allowedSchemes = value;
			}
		}

		public zqest fiiip
		{
			get
			{
				return this.offeredSchemes;
			}
			private set
			{
				this.offeredSchemes = value;
			}
		}

		public bool bvexa
		{
			get
			{
				return this.preAuthenticate;
			}
			set
			{
				this.preAuthenticate = value;
			}
		}

		public bool muyqx
		{
			get
			{
				return this.reauthenticate;
			}
			set
			{
				this.reauthenticate = value;
			}
		}

		public bool lyhao
		{
			get
			{
				return this.useStoredCredentials;
			}
			set
			{
				this.useStoredCredentials = value;
			}
		}

		public bool whsss
		{
			get
			{
				return this.useDefaultDomain;
			}
			set
			{
				this.useDefaultDomain = value;
			}
		}

		public bool tpluq
		{
			get
			{
				return this.allowExpectContinue;
			}
			set
			{
				this.allowExpectContinue = value;
			}
		}

		public string gwkau
		{
			get
			{
				return this.userName;
			}
			set
			{
				this.userName = value;
			}
		}

		public string cwdoo
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		public string wzpkz
		{
			get
			{
				return this.headers[global::ex.fm(3090)];
			}
			set
			{
				this.headers[global::ex.fm(3090)] = value;
			}
		}

		public string afyyw
		{
			get
			{
				return this.headers[global::ex.fm(3079)];
			}
			set
			{
				this.headers[global::ex.fm(3079)] = value;
			}
		}

		public DecompressionMethods frxdf
		{
			get
			{
				return this.decompression;
			}
			set
			{
				this.decompression = value;
			}
		}

		/// <summary>
		/// True when the header read by afyyw is absent, or equals the default that
		/// BuildRequestHead writes, compared ignoring case. vepwj drains a response body only in
		/// these cases.
		/// </summary>
		internal bool vyyig
		{
			get
			{
				string contentType = this.headers[global::ex.fm(3079)];
				if (contentType == null)
				{
					return true;
				}
				return string.Equals(contentType, global::ex.fm(3082), StringComparison.OrdinalIgnoreCase);
			}
		}

		public string bqsfi
		{
			get
			{
				return this.method;
			}
			set
			{
				this.method = value;
			}
		}

		public hctoo humsg
		{
			get
			{
				return this.headers;
			}
			set
			{
				this.headers = value;
			}
		}

		public bool egoxo
		{
			get
			{
				return this.hasConnected;
			}
		}

		public bool yiddk
		{
			get
			{
				return this.authenticated;
			}
		}

		/// <summary>
		/// The setter also pushes the new value to a live connection, so a change made between
		/// requests applies at once without reconnecting.
		/// </summary>
		public int dxhoa
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
				if (this.connection != null)
				{
					this.connection.Timeout = value;
				}
			}
		}

		public int qweef
		{
			get
			{
				return this.continueTimeout;
			}
			set
			{
				this.continueTimeout = value;
			}
		}

		public string jqlxy
		{
			get
			{
				return this.userAgent;
			}
			set
			{
				this.userAgent = value;
			}
		}

		/// <summary>
		/// Chooses which port BuildRequestHead treats as the default (443 when this holds,
		/// otherwise 80) when it decides whether the host value needs a port.
		/// </summary>
		protected bool olqpt
		{
			get
			{
				return this.scheme.Equals(global::ex.fm(3133), StringComparison.OrdinalIgnoreCase);
			}
		}

		public bool nukzh
		{
			get
			{
				return this.emptyBodyProbe;
			}
			set
			{
				this.emptyBodyProbe = value;
			}
		}

		public string rgkvv
		{
			get
			{
				return this.host;
			}
		}

		public int qnnhh
		{
			get
			{
				return this.port;
			}
		}

		public string wpqdj
		{
			get
			{
				return this.resource;
			}
		}

		internal void ijbno(vdjcu level, string source, string message, byte[] data, int offset, int count)
		{
			this.logger.xrtmo(level, source, message, data, offset, count);
		}

		internal void geqxj(vdjcu level, string source, string message, params object[] args)
		{
			iigqm.jllwc(this.logger, level, source, message, args);
		}

		/// <summary>
		/// Takes the scheme, host and port from uri once; they are readonly, so each instance talks
		/// to a single endpoint. Each instance takes the next value of the static counter through
		/// Interlocked.Increment, which keeps ids distinct across threads; the first instance gets
		/// 1.
		/// </summary>
		public epedg(Uri uri)
		{
			this.connectionId = Interlocked.Increment(ref epedg.connectionCounter);
			this.logger = new qfmhx(null, null, null);
			this.suppressDataLogging = () => false;
			this.scheme = uri.Scheme;
			this.host = qonhx.kizkp(uri);
			this.port = uri.Port;
			this.headers = new hctoo();
			this.bqsfi = global::ex.fm(3131);
			this.jqlxy = global::ex.fm(3111);
			this.qweef = 350;
			this.timeout = 120000;
			this.encoding = new UTF8Encoding(false);
		}

		/// <summary>
		/// Hands the current connection to the caller and clears the field, so kyqla and the
		/// finally block in wlhih no longer close it. The next uicvg opens a new one. Throws when
		/// no connection is held.
		/// </summary>
		protected pisbe toowx()
		{
			pisbe result = this.connection;
			if (result == null)
			{
				throw new InvalidOperationException(global::ex.fm(3152));
			}
			this.connection = null;
			return result;
		}

		/// <summary>
		/// Called before every write in WriteBytes, so a cancellation stops sending between partial
		/// writes. The exception carries the same status that IsCancellation looks for.
		/// </summary>
		internal void edhra()
		{
			if (!this.fdjow)
			{
				return;
			}
			throw new Rebex.Net.HttpException(global::ex.fm(3143), wrunk.chlwu);
		}

		/// <summary>
		/// Creates a cancellation source when none exists and cancels it, then closes any live
		/// connection. Unlike kyqla, it leaves the field holding the closed connection. A failure
		/// to close is logged at Info, not rethrown.
		/// </summary>
		public void ojivi()
		{
			(this.cancellation ??= new CancellationTokenSource()).Cancel();
			pisbe current = this.connection;
			if (current == null)
			{
				return;
			}
			try
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(3172), new object[] { this.nxcfs });
				current.zskux();
			}
			catch (Exception error)
			{
				this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(3260), new object[] { this.nxcfs, error });
			}
		}

		public void Dispose()
		{
			this.kyqla();
		}

		/// <summary>
		/// Idempotent: does nothing when no connection is held. A failure while closing is logged
		/// at Error and swallowed, and the field is cleared in either case, so callers may
		/// reconnect afterwards.
		/// </summary>
		public void kyqla()
		{
			pisbe current = this.connection;
			if (current == null)
			{
				return;
			}
			try
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(3315), new object[] { this.nxcfs });
				current.zskux();
			}
			catch (Exception error)
			{
				this.geqxj(vdjcu.Error, global::ex.fm(3199), global::ex.fm(3351), new object[] { this.nxcfs, error });
			}
			this.connection = null;
		}

		/// <summary>
		/// Returns true only when a connection exists, no cancellation is requested, ppano(false)
		/// is false and ssaiy is false. Any exception closes the connection and returns false.
		/// Socket, wzqoe and disposed-object errors are logged at Debug, all others at Error.
		/// </summary>
		public bool uzfsn()
		{
			try
			{
				pisbe current = this.connection;
				if (current == null)
				{
					return false;
				}
				if (this.fdjow)
				{
					return false;
				}
				if (this.connection.ppano(false))
				{
					return false;
				}
				if (this.connection.ssaiy)
				{
					return false;
				}
				return true;
			}
			catch (Exception error)
			{
				vdjcu level;
				if (error is SocketException || error is wzqoe || error is ObjectDisposedException)
				{
					level = vdjcu.Debug;
				}
				else
				{
					level = vdjcu.Error;
				}
				this.geqxj(level, global::ex.fm(3199), global::ex.fm(3373), new object[] { error });
				this.kyqla();
				return false;
			}
		}

		public void aulji(string path)
		{
			this.mukxm(global::ex.fm(3131), path, null);
		}

		/// <summary>
		/// Only one request may be open at a time: resource stays non-null until the finally block
		/// in wlhih clears it, so a second call before wlhih finishes throws. Body settings from
		/// the previous request are reset here. Headers are either replaced by requestHeaders or
		/// cleared in place with glxgw.
		/// </summary>
		public void mukxm(string requestMethod, string path, hctoo requestHeaders)
		{
			if (this.resource != null)
			{
				throw new InvalidOperationException(global::ex.fm(3405));
			}
			this.resource = path;
			this.bqsfi = requestMethod;
			this.requestBody = null;
			this.chunked = false;
			this.contentLength = null;
			this.progressCallback = null;
			if (requestHeaders != null)
			{
				this.headers = requestHeaders;
				return;
			}
			this.headers.glxgw();
		}

		/// <summary>
		/// A negative length is treated as unknown, so -1 is stored as null and wlhih later fills
		/// it from the stream's Length when the body is not chunked. A second body for the same
		/// request is rejected, because mukxm is the only place that clears requestBody.
		/// </summary>
		public void lmlba(Stream data, bool useChunking, long? length, Action<int> progress)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::ex.fm(3433));
			}
			if (this.requestBody != null)
			{
				throw new InvalidOperationException(global::ex.fm(3487));
			}
			this.requestBody = data;
			this.chunked = useChunking;
			this.contentLength = ((length != null && length.Value >= 0L) ? length : null);
			this.progressCallback = progress;
		}

		/// <summary>
		/// Hook called with true after every successful uicvg, whether the connection is new or
		/// reused. The base does nothing.
		/// </summary>
		internal virtual void gfzna(bool connected)
		{
		}

		/// <summary>
		/// Reuses the current connection unless ajtzy(0) reports true, in which case it is closed
		/// first. A new connection resets requestCount and sets awaitingAuthentication, so
		/// BuildRequestHead may add the expectation header on the first body sent over it. If any
		/// step throws, flag stays false and the finally block closes whatever was opened.
		/// </summary>
		public void uicvg()
		{
			bool flag = false;
			try
			{
				if (this.connection != null && this.connection.ajtzy(0))
				{
					this.kyqla();
				}
				if (this.connection == null)
				{
					this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(3491), new object[]
					{
						(this.hasConnected ? global::ex.fm(3528) : global::ex.fm(3534)),
						this.scheme,
						this.host,
						this.port
					});
					if (!this.xuchw)
					{
						zjecx.kwmea(this.zwohm, msaon.unjfp(), null, null, this.connectionId, true);
					}
					asecg channel = this.txauv();
					this.connection = new pisbe(channel, this);
					this.hasConnected = true;
					this.awaitingAuthentication = true;
					this.requestCount = 0;
				}
				this.gfzna(true);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					this.kyqla();
				}
			}
		}

		/// <summary>
		/// iajce may accept fewer bytes than offered, so the loop advances offset and count by the
		/// amount actually written. For example, count 100 with writes of 60 and 40 ends after two
		/// passes. Each written slice is logged unless the logger's nrkju flag is set.
		/// </summary>
		private void WriteBytes(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				this.edhra();
				int written = this.connection.iajce(buffer, offset, count);
				if (!this.logger.nrkju)
				{
					this.ijbno(vdjcu.Verbose, global::ex.fm(3199), global::ex.fm(3572), buffer, offset, written);
				}
				offset += written;
				count -= written;
			}
		}

		/// <summary>
		/// The real bytes go out inside the logger scope from iqlph. When data logging is on and
		/// the level is Verbose or finer, the head is rebuilt with WriteHeaders(maskAuthorization:
		/// true) into a separate buffer. Only that copy is logged, so the authorization value never
		/// reaches the log.
		/// </summary>
		private void SendHeaders(zhqpf request, bool logData)
		{
			this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(3582), new object[] { request.Length });
			bool logBody = logData && !this.suppressDataLogging();
			using (this.logger.iqlph(logBody))
			{
				request.ufipe(new Action<byte[], int>(this.WriteBlock));
			}
			if (logBody && this.zwohm.xgcmw <= vdjcu.Verbose)
			{
				zhqpf logCopy = new zhqpf(BufferSize);
				this.WriteHeaders(logCopy, true);
				logCopy.ufipe(new Action<byte[], int>(this.LogBlock));
			}
		}

		/// <summary>
		/// Skipped for an empty-body probe (nukzh) and when the body has already gone out for this
		/// request. BuildRequestHead resets bodySent before every attempt.
		/// </summary>
		private void SendBody()
		{
			if (this.nukzh)
			{
				return;
			}
			if (this.bodySent)
			{
				return;
			}
			Action<int> action = this.progressCallback;
			zhqpf buffered = this.requestBody as zhqpf;
			// A zhqpf body is read directly. Any other stream is wrapped by vfosv.fkkmx and read
			// in BufferSize blocks.
			bvsvk<byte> source = buffered ?? vfosv.fkkmx(this.requestBody, BufferSize);
			string text = (this.contentLength != null) ? lyagd.xrbys(global::ex.fm(531), this.contentLength.Value) : "";
			string text2;
			if (buffered == null)
			{
				text2 = global::ex.fm(513);
			}
			else
			{
				text2 = "";
			}
			string text3 = text2;
			string text4 = this.chunked ? global::ex.fm(567) : "";
			this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(544), new object[] { text, text3, text4 });
			int total = 0;
			if (!this.chunked)
			{
				// progressCallback receives cumulative totals, not per-block sizes. Blocks of
				// 16384 and 100 bytes report 16384, then 16484.
				source.nylfp(delegate(ArraySegment<byte> seg)
				{
					this.WriteBytes(seg.Array, seg.Offset, seg.Count);
					total += seg.Count;
					if (action != null)
					{
						action(total);
					}
				});
			}
			else
			{
				// Each chunk is its size text, CRLF, the data and CRLF, built in one reused
				// MemoryStream. GetBuffer is sent up to Position, and Position is then reset to 0,
				// so the stream never grows beyond one chunk plus its framing.
				using (MemoryStream buf = new MemoryStream())
				{
					source.nylfp(delegate(ArraySegment<byte> seg)
					{
						int count = seg.Count;
						string text5 = count.ToString(global::ex.fm(1856), jyiay.schgg);
						foreach (char value in text5)
						{
							buf.WriteByte((byte)value);
						}
						buf.WriteByte(13);
						buf.WriteByte(10);
						buf.Write(seg.Array, seg.Offset, seg.Count);
						buf.WriteByte(13);
						buf.WriteByte(10);
						this.WriteBytes(buf.GetBuffer(), 0, (int)buf.Position);
						total += seg.Count;
						if (action != null)
						{
							action(total);
						}
						buf.Position = 0L;
					});
					// The terminating zero-size chunk: '0' followed by two CRLF pairs.
					buf.WriteByte(48);
					buf.WriteByte(13);
					buf.WriteByte(10);
					buf.WriteByte(13);
					buf.WriteByte(10);
					this.WriteBytes(buf.GetBuffer(), 0, (int)buf.Position);
				}
			}
			// A non-buffered stream cannot be replayed, so it is replaced by Stream.Null. wlhih
			// then throws on any later attempt, such as another authentication round, instead of
			// sending an empty body.
			if (!(this.requestBody is zhqpf))
			{
				this.requestBody = Stream.Null;
			}
			this.bodySent = true;
		}

		/// <summary>
		/// Decides whether SendRequest may reconnect once and resend the head after a failed write.
		/// The base allows it only for SocketException.
		/// </summary>
		public virtual bool pjdfg(Exception error)
		{
			return error is SocketException;
		}

		/// <summary>
		/// logData is true only when the current scheme is the one StartAuthentication picks in its
		/// last branch. If the first send fails with an error that pjdfg accepts, the connection is
		/// closed, reopened and the same head buffer is sent once more. A second failure
		/// propagates. requestCount grows only after a head has been sent.
		/// </summary>
		private void SendRequest(bool logData)
		{
			this.uicvg();
			this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(607), new object[] { this.bqsfi, this.resource });
			this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(624), new object[]
			{
				this.lyhao,
				(this.lyhao && this.humsg[global::ex.fm(616)] == null) ? global::ex.fm(670) : ""
			});
			zhqpf request = this.BuildRequestHead();
			bool flag = false;
			try
			{
				this.SendHeaders(request, logData);
				flag = true;
			}
			catch (Exception error)
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(695), new object[] { error });
				if (!this.pjdfg(error))
				{
					throw;
				}
			}
			if (!flag)
			{
				this.kyqla();
				this.uicvg();
				this.SendHeaders(request, logData);
			}
			this.requestCount++;
		}

		/// <summary>
		/// A null result from egbie.qrujp means no response could be read. The connection is closed
		/// so that the retry in wlhih starts on a new one.
		/// </summary>
		private egbie ReadResponse()
		{
			if (this.connection == null)
			{
				throw new InvalidOperationException(global::ex.fm(3152));
			}
			egbie response = egbie.qrujp(this.connection, this);
			if (response == null)
			{
				this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(720), Array.Empty<object>());
				this.kyqla();
			}
			return response;
		}

		/// <summary>
		/// Returns the final response, or a 101 response, which returns at once with the connection
		/// still attached. Pre-authentication runs before the first send when bvexa is set, the
		/// client is not yet authenticated (or muyqx asks to repeat it) and the allowed and offered
		/// schemes overlap. Otherwise, with lyhao, the kvssy hook may supply a stored scheme and
		/// token. The finally block always clears resource, and it closes the connection on any
		/// failure.
		/// </summary>
		public egbie wlhih()
		{
			if (this.resource == null)
			{
				throw new InvalidOperationException(global::ex.fm(705));
			}
			bool flag = false;
			try
			{
				egbie response = null;
				xkctt context = null;
				bool complete = false;
				string authScheme = null;
				string token = null;
				if (this.bvexa)
				{
					if ((!this.authenticated || this.muyqx) && (this.ivjpj & this.fiiip) != 0)
					{
						authScheme = this.StartAuthentication(null, false, out context, out complete);
						this.awaitingAuthentication = true;
					}
				}
				else if (this.lyhao && this.kvssy(out authScheme, out token))
				{
					if (token != null || authScheme == global::ex.fm(742))
					{
						this.fiiip = hctoo.mxxxt(authScheme);
						authScheme = this.StartAuthentication(token, true, out context, out complete);
						this.awaitingAuthentication = true;
					}
				}
				// A buffered body always gets its exact length. Other streams get one only when
				// they are not chunked and no length was given.
				if (this.requestBody != null)
				{
					if (this.requestBody is zhqpf || (!this.chunked && this.contentLength == null))
					{
						this.contentLength = new long?(this.requestBody.Length);
					}
				}
				int attempt = 0;
				for (;;)
				{
					// Stops after three attempts, or after a single lost response once the body
					// has gone out, because the body may not be replayable. For example, the first
					// read returns null with bodySent true, attempt becomes 1, and the next pass
					// throws.
					if (attempt >= 3 || (attempt > 0 && response == null && this.bodySent))
					{
						throw new Rebex.Net.HttpException(global::ex.fm(748), wrunk.nznhd);
					}
					if (this.requestBody == Stream.Null)
					{
						throw new Rebex.Net.HttpException(global::ex.fm(799), wrunk.chlwu);
					}
					this.SendRequest(authScheme == global::ex.fm(742));
					if (this.requestBody != null)
					{
						// With an expectation pending, the body goes out now only if xknhn(qweef)
						// returns false and ssaiy is false. Otherwise it waits for the server's
						// interim reply.
						if (!this.expectContinue || (!this.connection.xknhn(this.qweef) && !this.connection.ssaiy))
						{
							this.SendBody();
						}
					}
					response = this.ReadResponse();
					if (response == null)
					{
						attempt++;
						continue;
					}
					if (response.gugsz == HttpStatusCode.SwitchingProtocols)
					{
						flag = true;
						return response;
					}
					// An interim reply in the krsih category: the waiting body is sent, then the
					// real response is read. A second Continue after the body is treated as a
					// protocol error.
					if (response.shhzz == zpihk.krsih)
					{
						if (this.expectContinue)
						{
							this.SendBody();
						}
						response = this.ReadResponse();
						if (response == null)
						{
							attempt++;
							continue;
						}
						if (this.expectContinue && response.gugsz == HttpStatusCode.Continue)
						{
							response = this.ReadResponse();
							if (response == null)
							{
								attempt++;
								continue;
							}
							if (response.gugsz == HttpStatusCode.Continue)
							{
								throw this.scugg(global::ex.fm(839), wrunk.dzukj, null);
							}
						}
					}
					bool detached = false;
					// A response that does not keep the connection (yppkx false) detaches it. The
					// next attempt reconnects, and the body is not drained over a connection that
					// is no longer owned.
					if (!response.yppkx)
					{
						this.toowx();
						detached = true;
					}
					if (this.nukzh && response.shhzz == zpihk.jksad)
					{
						throw this.scugg(global::ex.fm(866), wrunk.ntdci, null);
					}
					// Categories jksad and jitvb end the loop. When a scheme was in use, the
					// client is marked authenticated, and for the two schemes without a context
					// the hkckt hook gets the scheme and last token when lyhao is set.
					if (response.shhzz == zpihk.jksad || response.shhzz == zpihk.jitvb)
					{
						if (authScheme != null)
						{
							if (this.lyhao)
							{
								if (authScheme == global::ex.fm(742) || authScheme == global::ex.fm(903))
								{
									this.hkckt(authScheme, token);
								}
							}
							this.authenticated = true;
							this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(910), new object[] { authScheme });
						}
						break;
					}
					// Any status other than Unauthorized ends the loop and is returned as-is.
					if (response.gugsz == HttpStatusCode.ExpectationFailed || response.gugsz != HttpStatusCode.Unauthorized)
					{
						break;
					}
					// Sends the pending body so the request is complete before the next round.
					// This is skipped when the connection was already detached.
					if (this.expectContinue && !detached)
					{
						this.SendBody();
					}
					this.awaitingAuthentication = true;
					if (!this.ProcessChallenge(response, ref authScheme, ref context, ref complete, out token))
					{
						break;
					}
					// The 401 response is handed to iyzjv before the retry. A finished handshake
					// also turns off the empty-body probe, so the next attempt carries the real
					// body.
					response.iyzjv();
					if (this.nukzh && complete)
					{
						this.nukzh = false;
					}
				}
				flag = true;
				return response;
			}
			catch (Rebex.Net.HttpException error)
			{
				this.cpxrn(global::ex.fm(982), error);
				throw;
			}
			catch (SocketException error2)
			{
				this.cpxrn(global::ex.fm(982), error2);
				throw this.CreateSocketException(error2);
			}
			catch (Exception error3)
			{
				this.cpxrn(global::ex.fm(982), error3);
				throw this.scugg(global::ex.fm(970), wrunk.zqvgi, error3);
			}
			finally
			{
				this.resource = null;
				if (!flag && this.connection != null)
				{
					this.kyqla();
				}
			}
		}

		/// <summary>
		/// On the first 401 (no scheme yet), it records the schemes the server offers, gives up
		/// when none are allowed, drains the body and starts authentication. A header value
		/// starting with the prefix ex.fm(39) is passed on as the challenge. On later rounds it
		/// continues only for a context-based scheme whose handshake is not complete. It finds the
		/// scheme name plus separator, takes text up to the next comma or the end, base64-decodes
		/// it and feeds it to the context. For example, a match at index 0 with a 9-letter scheme
		/// starts the token at index 10.
		/// </summary>
		private bool ProcessChallenge(egbie response, ref string authScheme, ref xkctt context, ref bool complete, out string token)
		{
			token = null;
			IList<string> list = response.xfrph.zlicb(global::ex.fm(1002));
			foreach (string item in list)
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(27), new object[] { item });
			}
			if (authScheme == null)
			{
				this.fiiip = response.pbbou;
				if (this.ivjpj == 0)
				{
					return false;
				}
				this.vepwj(response);
				string text = global::ex.fm(39);
				foreach (string text2 in list)
				{
					if (text2.StartsWith(text, StringComparison.OrdinalIgnoreCase))
					{
						token = text2.Substring(text.Length);
						break;
					}
				}
				authScheme = this.StartAuthentication(token, false, out context, out complete);
				return true;
			}
			if (context == null || authScheme == global::ex.fm(742) || authScheme == global::ex.fm(903))
			{
				return false;
			}
			if (complete)
			{
				return false;
			}
			foreach (string text3 in list)
			{
				int num = text3.IndexOf(authScheme + global::ex.fm(47), StringComparison.OrdinalIgnoreCase);
				if (num >= 0)
				{
					num += authScheme.Length + 1;
					int num2 = text3.IndexOf(',', num);
					if (num2 < 0)
					{
						num2 = text3.Length;
					}
					token = text3.Substring(num, num2 - num);
					this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(41), new object[] { token });
					byte[] array = Convert.FromBase64String(token);
					byte[] array2 = context.xquom(array, out complete);
					this.vepwj(response);
					this.SetAuthorizationHeader(authScheme, array2);
					return true;
				}
			}
			return false;
		}

		protected virtual void hkckt(string authScheme, string token)
		{
		}

		protected virtual bool kvssy(out string authScheme, out string token)
		{
			authScheme = null;
			token = null;
			return false;
		}

		/// <summary>
		/// Without cancellation, errors are logged at Error. After cancellation, an error that
		/// IsCancellation recognizes is logged at Info without details, and any other error at Info
		/// with details.
		/// </summary>
		internal void cpxrn(string operation, Exception error)
		{
			if (!this.fdjow)
			{
				this.geqxj(vdjcu.Error, global::ex.fm(3199), global::ex.fm(133), new object[] { operation, error });
				return;
			}
			if (epedg.IsCancellation(error))
			{
				this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(72), new object[] { operation });
				return;
			}
			this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(102), new object[] { operation, error });
		}

		/// <summary>
		/// True for an HttpException with status chlwu, either the error itself or its direct inner
		/// exception. An ObjectDisposedException is never treated as cancellation, even after
		/// cancel.
		/// </summary>
		private static bool IsCancellation(Exception error)
		{
			if (error == null)
			{
				return false;
			}
			if (error is ObjectDisposedException)
			{
				return false;
			}
			Rebex.Net.HttpException ex = error as Rebex.Net.HttpException;
			Rebex.Net.HttpException inner = error.InnerException as Rebex.Net.HttpException;
			if (ex != null && ex.Status == wrunk.chlwu)
			{
				return true;
			}
			if (inner != null)
			{
				return inner.Status == wrunk.chlwu;
			}
			return false;
		}

		protected virtual Rebex.Net.HttpException scugg(string message, wrunk status, Exception innerException)
		{
			return new Rebex.Net.HttpException(message, status, innerException);
		}

		/// <summary>
		/// Maps the socket error code to an exception status: the first group to nznhd, the second
		/// to vmifj, the third to wcjal. Any other code gets status zqvgi and a prefixed message,
		/// so 10053 and 10054 share a status while 10055 falls to the default.
		/// </summary>
		private Rebex.Net.HttpException CreateSocketException(SocketException error)
		{
			int code = qonhx.bgjqt(error);
			string text = qonhx.rhldx(code);
			wrunk status;
			switch (code)
			{
			case 10053:
			case 10054:
				status = wrunk.nznhd;
				break;
			case 10050:
			case 10051:
			case 10052:
			case 10057:
			case 10060:
			case 10061:
			case 10064:
			case 10065:
				status = wrunk.vmifj;
				break;
			case 10109:
			case 11001:
			case 11004:
				status = wrunk.wcjal;
				break;
			default:
				status = wrunk.zqvgi;
				text = global::ex.fm(142) + text;
				break;
			}
			return this.scugg(text, status, error);
		}

		/// <summary>
		/// Drains the response body before the connection is reused for the next authentication
		/// round. Only bodies accepted by vyyig are drained.
		/// </summary>
		public void vepwj(egbie response)
		{
			if (!this.vyyig)
			{
				return;
			}
			this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(175), Array.Empty<object>());
			response.djesy();
		}

		/// <summary>
		/// Builds the value as scheme, separator and base64 token, and stores it under the same
		/// header name that WriteHeaders masks in logs. The value is logged only for schemes other
		/// than the one built in the last branch of StartAuthentication.
		/// </summary>
		private void SetAuthorizationHeader(string authScheme, byte[] token)
		{
			string text = authScheme + global::ex.fm(47) + Convert.ToBase64String(token);
			if (authScheme != global::ex.fm(742))
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(203), new object[] { text });
			}
			this.headers[global::ex.fm(616)] = text;
		}

		protected virtual void frmbq(xkctt context)
		{
		}

		/// <summary>
		/// Tries the context-based schemes in a fixed order, Negotiate first, keeping only those
		/// both offered and allowed and supported by xkctt.gatey. The user name is split at the
		/// first backslash, otherwise at the first slash: "DOM\bob" gives domain "DOM" and user
		/// "bob". With no separator, the domain is null when whsss is set and empty otherwise. An
		/// empty user becomes null and a null password becomes empty. The context path sends the
		/// first token now and leaves complete to the context.
		/// </summary>
		private string StartAuthentication(string challenge, bool precomputed, out xkctt context, out bool complete)
		{
			zqest schemes = this.fiiip & this.ivjpj;
			string text;
			if ((schemes & zqest.Negotiate) != 0 && xkctt.gatey(global::ex.fm(3869)))
			{
				text = global::ex.fm(3869);
			}
			else if ((schemes & zqest.zzjcn) != 0 && xkctt.gatey(global::ex.fm(3856)))
			{
				text = global::ex.fm(3856);
			}
			else if ((schemes & zqest.uobok) != 0 && xkctt.gatey(global::ex.fm(3847)))
			{
				text = global::ex.fm(3847);
			}
			else
			{
				text = null;
			}
			string user = this.gwkau;
			string domain;
			if (string.IsNullOrEmpty(user))
			{
				user = null;
				domain = null;
			}
			else
			{
				int num = user.IndexOf('\\');
				if (num < 0)
				{
					num = user.IndexOf('/');
				}
				if (num >= 0)
				{
					domain = user.Substring(0, num);
					user = user.Substring(num + 1);
				}
				else
				{
					domain = this.whsss ? null : "";
				}
			}
			string secret = this.cwdoo;
			if (secret == null)
			{
				secret = "";
			}
			if (text != null)
			{
				this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(232), new object[]
				{
					text,
					(user != null) ? "" : global::ex.fm(308)
				});
				context = new xkctt(text, obmsy.Outbound, ecmrv.Confidentiality, this.host, uwctd.Network, user, secret, domain);
				this.frmbq(context);
				byte[] bnvps = context.xquom(null, out complete);
				this.SetAuthorizationHeader(text, bnvps);
				return text;
			}
			// Used only when a challenge string was found and hzjvn is allowed. It needs a user
			// name, has no context and finishes in one round.
			if (challenge != null && (schemes & zqest.hzjvn) != 0)
			{
				if (user == null)
				{
					throw new Rebex.Net.HttpException(global::ex.fm(292), wrunk.chlwu);
				}
				context = null;
				complete = true;
				string text9 = new svcmh(challenge, this.scheme, false).ipkrm(this.gwkau, this.cwdoo, this.bqsfi, this.resource, global::ex.fm(412), true);
				text = global::ex.fm(903);
				this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(408), new object[] { precomputed ? "" : global::ex.fm(423) });
				this.headers[global::ex.fm(616)] = global::ex.fm(39) + text9;
				return text;
			}
			// Last choice: requires qgppn to be allowed and a user name. It encodes user,
			// separator and password as UTF-8 in a single round.
			if ((schemes & zqest.qgppn) == 0)
			{
				throw new Rebex.Net.HttpException(global::ex.fm(1571), wrunk.chlwu);
			}
			if (user == null)
			{
				throw new Rebex.Net.HttpException(global::ex.fm(428), wrunk.chlwu);
			}
			context = null;
			complete = true;
			byte[] array = Encoding.UTF8.GetBytes(user + global::ex.fm(1563) + secret);
			text = global::ex.fm(742);
			this.geqxj(vdjcu.Info, global::ex.fm(3199), global::ex.fm(1541), new object[] { precomputed ? "" : global::ex.fm(423) });
			this.SetAuthorizationHeader(text, array);
			return text;
		}

		/// <summary>
		/// Recomputes expectContinue and bodySent on every attempt, so a retry starts from a clean
		/// state. The expectation is requested only on a connection still awaiting authentication,
		/// with tpluq set and a body that is chunked or has a non-zero length. A contentLength of 0
		/// never asks.
		/// </summary>
		private zhqpf BuildRequestHead()
		{
			this.expectContinue = false;
			this.bodySent = false;
			if (this.requestBody != null)
			{
				if (this.chunked)
				{
					this.headers[global::ex.fm(1667)] = global::ex.fm(1725);
				}
				else
				{
					this.headers[global::ex.fm(1667)] = null;
				}
				if (this.nukzh)
				{
					this.headers[global::ex.fm(1701)] = global::ex.fm(1748);
				}
				else if (!this.chunked && this.contentLength != null)
				{
					this.headers[global::ex.fm(1701)] = this.contentLength.ToString();
				}
				if (this.awaitingAuthentication && this.tpluq)
				{
					if (this.chunked || this.contentLength.GetValueOrDefault(0L) != 0L)
					{
						this.expectContinue = true;
					}
				}
			}
			// The host value omits the port when it equals the default chosen through olqpt. Port
			// 8080 without olqpt produces the combined host-and-port form.
			string text = (this.olqpt ? (this.port == 443) : (this.port == 80)) ? this.host : lyagd.fglvq(global::ex.fm(1750), this.host, this.port);
			this.headers.jcels(text);
			// Defaults for decompression, user agent and the header read by afyyw are added only
			// when the caller has not set those headers already.
			if (this.headers[global::ex.fm(1758)] == null && this.frxdf != DecompressionMethods.None)
			{
				this.headers[global::ex.fm(1758)] = zvcus.ktqny(this.frxdf);
			}
			if (this.headers[global::ex.fm(1742)] == null && this.jqlxy != null)
			{
				this.headers[global::ex.fm(1742)] = this.jqlxy;
			}
			if (this.headers[global::ex.fm(3079)] == null)
			{
				this.headers[global::ex.fm(3079)] = global::ex.fm(3082);
			}
			string text2 = this.headers[global::ex.fm(3079)];
			if (text2 != null)
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(1818), new object[] { text2 });
			}
			else
			{
				this.geqxj(vdjcu.Debug, global::ex.fm(3199), global::ex.fm(1777), Array.Empty<object>());
			}
			zhqpf request = new zhqpf(BufferSize);
			this.WriteHeaders(request, false);
			return request;
		}

		/// <summary>
		/// Writes the request line and every header through one StreamWriter. AutoFlush is off and
		/// a single Flush at the end puts the whole head into target. When the caller already
		/// supplied the expectation header and it lists the expected value, the extra line is not
		/// appended, so it never appears twice. maskAuthorization replaces only the authorization
		/// value, for log copies.
		/// </summary>
		private void WriteHeaders(zhqpf target, bool maskAuthorization)
		{
			StreamWriter writer = new StreamWriter(target, this.encoding);
			writer.NewLine = global::ex.fm(1843);
			writer.AutoFlush = false;
			writer.WriteLine(global::ex.fm(1854), this.bqsfi, this.resource, global::ex.fm(1826));
			bool addExpectation = this.expectContinue;
			this.headers.ydqax(delegate(string name, string value)
			{
				if (addExpectation && string.Equals(name, global::ex.fm(1858), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(global::ex.fm(133), name, value);
					if (hctoo.bxemg(value, global::ex.fm(1865), StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
					{
						addExpectation = false;
					}
					return;
				}
				if (maskAuthorization && string.Equals(name, global::ex.fm(616), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(global::ex.fm(133), name, global::ex.fm(1918));
					return;
				}
				writer.WriteLine(global::ex.fm(133), name, value);
			});
			if (addExpectation)
			{
				writer.WriteLine(global::ex.fm(1835));
			}
			writer.WriteLine();
			writer.Flush();
		}

		private void WriteBlock(byte[] buffer, int count)
		{
			this.WriteBytes(buffer, 0, count);
		}

		private void LogBlock(byte[] buffer, int count)
		{
			this.ijbno(vdjcu.Verbose, global::ex.fm(3199), global::ex.fm(3572), buffer, 0, count);
		}

		private const string ClientName = "Rebex Web Client";

		/// <summary>
		/// Shared by all instances. The constructor increments it to give each instance its
		/// connectionId.
		/// </summary>
		private static int connectionCounter;

		private readonly int connectionId;

		private const int BufferSize = 16384;

		private readonly string scheme;

		private readonly string host;

		private readonly int port;

		private string resource;

		private hctoo headers;

		/// <summary>
		/// Null means no body. Stream.Null means a non-buffered body that SendBody has already
		/// consumed.
		/// </summary>
		private Stream requestBody;

		private bool chunked;

		private long? contentLength;

		private Action<int> progressCallback;

		private pisbe connection;

		private bool hasConnected;

		private bool authenticated;

		/// <summary>
		/// Set on each new connection and after each challenge. BuildRequestHead allows the
		/// expectation header only while it is set.
		/// </summary>
		private bool awaitingAuthentication;

		private bool expectContinue;

		/// <summary>
		/// Reset by BuildRequestHead on every attempt and set by SendBody. wlhih reads it to decide
		/// whether a lost response may be retried.
		/// </summary>
		private bool bodySent;

		private int timeout;

		/// <summary>
		/// Counts heads sent on the current connection. uicvg resets it to 0 when it opens a new
		/// one.
		/// </summary>
		private int requestCount;

		private Encoding encoding;

		private readonly qfmhx logger;

		private Func<bool> suppressDataLogging;

		private CancellationTokenSource cancellation;

		private bool? tristateSetting;

		private bool suppressEnvironmentInfo;

		private zqest allowedSchemes;

		private zqest offeredSchemes;

		private bool preAuthenticate;

		private bool reauthenticate;

		private bool useStoredCredentials;

		private bool useDefaultDomain;

		private bool allowExpectContinue;

		private string userName;

		private string password;

		private DecompressionMethods decompression;

		private string method;

		private int continueTimeout;

		private string userAgent;

		private bool emptyBodyProbe;
	}
}
