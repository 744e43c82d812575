/*
 * Runs HTTP request exchanges over one reusable connection, with subclasses supplying the
 * transport channel through gysze. A caller activates a request with oamwi or ortpt, may attach a
 * body with zklyg, then calls jttts. jttts connects lazily through ivrhs, builds and sends the
 * request head, sends the body (plain or chunked, now or deferred behind a 100 Continue wait), and
 * reads responses until one can be returned. It resends after a 401 when authentication can
 * continue, and retries when no response arrives. The connection field is the main shared state:
 * misln closes and clears it, and lxmbc hands it to a response that keeps it. jttts always clears
 * requestPath, so every activation allows one jttts call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;

namespace hutfu
{
	/// <summary>
	/// Subclasses must implement gysze. The virtual hooks oadbz, rewhu, xqnfi, eeixc, hccdm and
	/// pcxuj let them adjust connecting, stored credentials, error wrapping and which header-send
	/// failures get a retry.
	/// </summary>
	internal abstract class bwebe : IDisposable
	{
		private const string ClientName = "Rebex Web Client";
		/// <summary>
		/// Incremented atomically in the constructor, so each instance gets a distinct instanceId
		/// for its log lines.
		/// </summary>
		private static int instanceCounter;
		private readonly int instanceId;
		private const int BufferSize = 16384;
		private readonly string scheme;
		private readonly string host;
		private readonly int port;
		private string requestPath;
		private bxvhm headers;
		private Stream requestBody;
		private bool chunked;
		private long? contentLength;
		private Action<int> progress;
		/// <summary>
		/// Null while not connected. It is cleared by misln on close and by lxmbc when a response
		/// takes the connection.
		/// </summary>
		private edequ connection;
		private bool wasConnected;
		private bool authenticated;
		/// <summary>
		/// Set to true on each new connection and after each authentication step.
		/// BuildRequestHeaders sets expectContinue only while this and xvofp are both true.
		/// </summary>
		private bool expectAllowed;
		private bool expectContinue;
		/// <summary>
		/// Reset by BuildRequestHeaders for every request head sent. SendBody checks it so the body
		/// goes out at most once per head.
		/// </summary>
		private bool bodySent;
		private int timeout;
		/// <summary>
		/// Reset to zero for each new connection and incremented after each head is sent
		/// successfully.
		/// </summary>
		private int requestCount;
		private Encoding headerEncoding;
		private readonly cfbsc log;
		private Func<bool> hideHeaders;
		private CancellationTokenSource cancellation;
		private bool? extraOption;
		private bool skipEnvironmentLog;
		private fkrna allowedAuthentication;
		private fkrna offeredAuthentication;
		private bool preAuthenticate;
		private bool reauthenticate;
		private bool useStoredCredentials;
		private bool noDefaultDomain;
		private bool useExpectContinue;
		private string userName;
		private string password;
		private DecompressionMethods decompression;
		private string method;
		private int continueTimeout;
		private string userAgent;
		private bool headersOnly;

		protected abstract sntmm gysze();

		protected cfbsc tdwim
		{
			get { return log; }
		}

		public void ifxso(nfqut p0)
		{
			ecdqd(p0, null);
		}

		/// <summary>
		/// A null p1 is replaced with a function returning false, so SendHeaders can always call
		/// hideHeaders.
		/// </summary>
		public void ecdqd(nfqut p0, Func<bool> p1)
		{
			log.ypylu = p0;
			hideHeaders = p1 ?? (() => false);
		}

		public bool sbltn
		{
			get { return (cancellation != null) && cancellation.IsCancellationRequested; }
		}

		public CancellationTokenSource bwnno
		{
			get { return cancellation; }
		}

		/// <summary>
		/// A null argument gets a fresh source, so ougxt and sbltn always have one to work with.
		/// </summary>
		public void bovxc(CancellationTokenSource p0)
		{
			cancellation = p0 ?? new CancellationTokenSource();
		}

		public bool? xxeky
		{
			get { return extraOption; }
			set { extraOption = value; }
		}

		public bool xmrwu
		{
			get { return skipEnvironmentLog; }
			set { skipEnvironmentLog = value; }
		}

		public int yaylr
		{
			get { return instanceId; }
		}

		protected edequ lsfvz
		{
			get { return connection; }
		}

		public fkrna szcqt
		{
			get { return allowedAuthentication; }
			set { allowedAuthentication = value; }
		}

		public fkrna kxzsx
		{
			get { return offeredAuthentication; }
			private set { offeredAuthentication = value; }
		}

		public bool mnova
		{
			get { return preAuthenticate; }
			set { preAuthenticate = value; }
		}

		public bool nnfmd
		{
			get { return reauthenticate; }
			set { reauthenticate = value; }
		}

		public bool gbvea
		{
			get { return useStoredCredentials; }
			set { useStoredCredentials = value; }
		}

		public bool unkad
		{
			get { return noDefaultDomain; }
			set { noDefaultDomain = value; }
		}

		public bool xvofp
		{
			get { return useExpectContinue; }
			set { useExpectContinue = value; }
		}

		public string kzdjv
		{
			get { return userName; }
			set { userName = value; }
		}

		public string toeuc
		{
			get { return password; }
			set { password = value; }
		}

		public string hbmzw
		{
			get { return headers["WWW-Authenticate"]; }
			set { headers["WWW-Authenticate"] = value; }
		}

		public string mpipk
		{
			get { return headers["Connection"]; }
			set { headers["Connection"] = value; }
		}

		public DecompressionMethods jucmp
		{
			get { return decompression; }
			set { decompression = value; }
		}

		/// <summary>
		/// True when no Connection header is set or it equals hayuh.noaww, ignoring case.
		/// BuildRequestHeaders fills in hayuh.noaww by default, so this is true unless the caller
		/// chose another value. pzfaf reads it.
		/// </summary>
		internal bool puzqx
		{
			get
			{
				string value = headers["Connection"];
				if (value == null)
					return true;
				return (string.Equals(value, hayuh.noaww, StringComparison.OrdinalIgnoreCase));
			}
		}

		public string kbnnc
		{
			get { return method; }
			set { method = value; }
		}

		public bxvhm xhfoq
		{
			get { return headers; }
			set { headers = value; }
		}

		public bool bnvxs
		{
			get { return wasConnected; }
		}

		public bool oaegd
		{
			get { return authenticated; }
		}

		public int coswc
		{
			get { return timeout; }
			// Also applied to a live connection at once. Without this, a change would only take
			// effect once the connection field held a new connection.
			set
			{
				timeout = value;

				if (connection != null)
					connection.Timeout = value;
			}
		}

		public int puxgd
		{
			get { return continueTimeout; }
			set { continueTimeout = value; }
		}

		public string kummh
		{
			get { return userAgent; }
			set { userAgent = value; }
		}

		protected bool cwoif
		{
			// Decides the default port for the Host value in BuildRequestHeaders: 443 when true,
			// 80 otherwise.
			get { return scheme.Equals(hayuh.bkdsm, StringComparison.OrdinalIgnoreCase); }
		}

		public bool slxzt
		{
			get { return headersOnly; }
			set { headersOnly = value; }
		}

		public string glhnl
		{
			get { return host; }
		}

		public int rzict
		{
			get { return port; }
		}

		public string evtel
		{
			get { return requestPath; }
		}

		internal void rppfl(lwula p0, string p1, string p2, byte[] p3, int p4, int p5)
		{
			log.nnzqh(p0, p1, p2, p3, p4, p5);
		}

		internal void axkoe(lwula p0, string p1, string p2, params object[] p3)
		{
			qludp.qwdyd(log, p0, p1, p2, p3);
		}

		/// <summary>
		/// Sets the defaults: GET, a continue timeout of 350, a timeout of 120*1000 = 120000, and
		/// UTF-8 without a byte-order mark for header text.
		/// </summary>
		public bwebe(Uri p0)
		{
			instanceId = Interlocked.Increment(ref instanceCounter);
			log = new cfbsc(null, null, null);

			hideHeaders = () => false;

			scheme = p0.Scheme;
			host = hzfnw.nuftc(p0);
			port = p0.Port;

			headers = new bxvhm();
			kbnnc = "GET";
			kummh = ex.fm(663);
			puxgd = 350;
			timeout = 120*1000;
			headerEncoding = new UTF8Encoding(false);
		}

		/// <summary>
		/// Gives the caller the connection and nulls the field, so the finally block in jttts and
		/// later misln calls no longer close it. Throws when there is no connection.
		/// </summary>
		protected edequ lxmbc()
		{
			edequ current = connection;
			if (current == null)
				throw new InvalidOperationException("Assertion failed.");
			connection = null;
			return current;
		}

		internal void aosrn()
		{
			if (sbltn)
				throw new Rebex.Net.HttpException(hayuh.mngvj, vwoax.zngwe);
		}

		/// <summary>
		/// Creates a source first if none exists, so sbltn reports the cancellation. Closing the
		/// current connection is best effort: failures are only logged, and unlike misln the field
		/// is not cleared.
		/// </summary>
		public void ougxt()
		{
			(cancellation ??= new CancellationTokenSource()).Cancel();

			var current = connection;
			if (current != null)
			{
				try
				{
					axkoe(lwula.egouc, hayuh.pjqww, hayuh.tdgvr, yaylr);
					current.vmqpr();
				}
				catch (Exception x)
				{
					axkoe(lwula.tewkz, hayuh.pjqww, hayuh.hyqzy, yaylr, x);
				}
			}
		}

		public void Dispose()
		{
			misln();
		}

		/// <summary>
		/// The field is cleared even when vmqpr throws, so the next ivrhs opens a fresh connection.
		/// </summary>
		public void misln()
		{
			var current = connection;
			if (current != null)
			{
				try
				{
					axkoe(lwula.egouc, hayuh.pjqww, hayuh.vvbnw, yaylr);
					current.vmqpr();
				}
				catch (Exception x)
				{
					axkoe(lwula.zmfei, hayuh.pjqww, hayuh.pmyzh, yaylr, x);
				}

				connection = null;
			}
		}

		/// <summary>
		/// Returns false when there is no connection, the work was cancelled, ozvav(false) is true,
		/// or iidry is true. Socket, agmzz and disposed exceptions are logged at the lower level
		/// and others at the higher one. Any exception also closes the connection.
		/// </summary>
		public bool pxque()
		{
			try
			{
				edequ current = connection;
				if (current == null)
					return false;

				if (sbltn)
					return false;

				if (connection.ozvav(false))
					return false;
				if (connection.iidry)
					return false;

				return true;
			}
			catch (Exception x)
			{
				if (x is SocketException
					|| x is agmzz
					|| x is ObjectDisposedException
				)
				{
					axkoe(lwula.egouc, hayuh.pjqww, ex.fm(921), x);
				}
				else
				{
					axkoe(lwula.zmfei, hayuh.pjqww, ex.fm(921), x);
				}
				misln();
				return false;
			}
		}

		public void ortpt(string p0)
		{
			oamwi("GET", p0, null);
		}

		/// <summary>
		/// A non-null requestPath marks a request as active until jttts clears it. Body settings
		/// from the previous request are reset. When p2 is null, the existing header collection is
		/// reused after iltoj.
		/// </summary>
		public void oamwi(string p0, string p1, bxvhm p2)
		{
			if (requestPath != null)
				throw new InvalidOperationException("Request already activated.");

			requestPath = p1;

			kbnnc = p0;
			requestBody = null;
			chunked = false;
			contentLength = null;
			progress = null;

			if (p2 != null)
				headers = p2;
			else
				headers.iltoj();
		}

		/// <summary>
		/// A negative or missing length becomes null, meaning unknown. For example, -1 with p1
		/// false leaves jttts to take requestBody.Length.
		/// </summary>
		public void zklyg(Stream p0, bool p1, long? p2, Action<int> p3)
		{
			if (p0 == null)
				throw new ArgumentNullException(nameof(p0));
			if (requestBody != null)
				throw new InvalidOperationException("Already called.");

			requestBody = p0;
			chunked = p1;
			contentLength = (!p2.HasValue || p2.Value < 0 ? (long?) null : p2);
			progress = p3;
		}

		internal virtual void oadbz(bool p0)
		{
		}

		/// <summary>
		/// When qbrdv(0) is true, the existing connection is closed and a new one is opened. A new
		/// connection resets expectAllowed and requestCount. Any exception, including one thrown by
		/// oadbz, closes the connection through the finally block.
		/// </summary>
		public void ivrhs()
		{
			bool success = false;
			try
			{
				if (connection != null && connection.qbrdv(0))
				{
					misln();
				}

				if (connection == null)
				{
					axkoe(lwula.tewkz, hayuh.pjqww, hayuh.lxouz,
						(wasConnected ? hayuh.eukzd : hayuh.atqua), scheme, host, port);

					if (!xmrwu)
						wsrux.kviux(tdwim, pnvkq.laqny(), null, null, instanceId, true);

					var channel = gysze();
					connection = new edequ(channel, this);

					wasConnected = true;
					expectAllowed = true;
					requestCount = 0;
				}
				oadbz(true);

				success = true;
			}
			finally
			{
				if (!success)
					misln();
			}
		}

		/// <summary>
		/// Loops because nfvuy may accept fewer bytes than offered, and checks for cancellation
		/// before each write. For example, offering 16384 bytes of which 10000 are taken moves the
		/// offset up by 10000 and leaves 6384 to send.
		/// </summary>
		private void SendBytes(byte[] p0, int p1, int p2)
		{
			while (p2 > 0)
			{
				aosrn();
				int sent = connection.nfvuy(p0, p1, p2);
				if (!log.foqbq)
					rppfl(lwula.gerux, hayuh.pjqww, hayuh.bpzza, p0, p1, sent);

				p1 += sent;
				p2 -= sent;
			}
		}

		private void SendHeaders(fmglw p0, bool p1)
		{
			axkoe(lwula.egouc, hayuh.pjqww, hayuh.eufmu, p0.Length);

			// p1 comes from SendRequest, which passes true for one specific scheme. Headers are
			// sent inside the ywgzh scope. When masking applies and the log level allows it, a
			// second copy with the Authorization value replaced is written to the log.
			bool masked = p1 && !hideHeaders();

			using (log.ywgzh(masked))
			{
				p0.qcicy(SendChunk);
			}

			if (masked && tdwim.wgkpp <= lwula.gerux)
			{
				var logged = new fmglw(BufferSize);
				WriteHeaders(logged, true);
				logged.qcicy(LogChunk);
			}
		}

		private void SendBody()
		{
			// Headers-only requests never send a body, and a body already sent for this head is
			// not sent again.
			if (slxzt)
				return;
			if (bodySent)
				return;

			var callback = progress;
			var buffered = requestBody as fmglw;
			// An fmglw body is read directly. Any other stream is wrapped by prdrn.adpgs with
			// BufferSize.
			xvbmt<byte> source = (buffered ?? prdrn.adpgs(requestBody, BufferSize));

			axkoe(lwula.egouc, hayuh.pjqww, hayuh.ukdkk
			, (contentLength.HasValue ? mzxfs.zdgsj(ex.fm(3243), contentLength.Value) : "")
			, (buffered == null ? ex.fm(3253) : "")
			, (chunked ? ex.fm(3207) : ""));

			int total = 0;
			// Each segment is framed as its size text (using the ex.fm(2548) format), CRLF, the
			// data, then CRLF. One MemoryStream is reused by resetting Position. For example, a
			// 300-byte segment becomes one write of size text + 2 + 300 + 2 bytes. The callback
			// receives the running total of payload bytes.
			if (chunked)
			{
				using (var chunk = new MemoryStream())
				{
					source.cosgq((seg) =>
					{
						string size = seg.Count.ToString(ex.fm(2548), xvbjn.zfcyw);
						for (int i = 0; i < size.Length; i++)
							chunk.WriteByte((byte)size[i]);

						chunk.WriteByte(0x0D);
						chunk.WriteByte(0x0A);
						chunk.Write(seg.Array, seg.Offset, seg.Count);
						chunk.WriteByte(0x0D);
						chunk.WriteByte(0x0A);

						SendBytes(chunk.GetBuffer(), 0, (int)chunk.Position);
						total = (total + seg.Count);

						if (callback != null)
							callback(total);

						chunk.Position = 0;
					});

					// The closing frame is the byte '0' followed by CRLF CRLF, which ends the
					// chunk sequence.
					chunk.WriteByte(0x30);
					chunk.WriteByte(0x0D);
					chunk.WriteByte(0x0A);
					chunk.WriteByte(0x0D);
					chunk.WriteByte(0x0A);
					SendBytes(chunk.GetBuffer(), 0, (int)chunk.Position);
				}
			}
			else
			{
				source.cosgq((seg) =>
				{
					SendBytes(seg.Array, seg.Offset, seg.Count);

					total = (total + seg.Count);
					if (callback != null)
						callback(total);
				});
			}

			// Streams other than fmglw are replaced with Stream.Null after sending. If jttts later
			// tries to resend, it stops with an error rather than sending a consumed stream.
			if (!(requestBody is fmglw))
				requestBody = Stream.Null;

			bodySent = true;
		}

		/// <summary>
		/// Decides whether a failed header send gets one more try on a fresh connection. By default
		/// only SocketException does.
		/// </summary>
		public virtual bool pcxuj(Exception p0)
		{
			return (p0 is SocketException);
		}

		/// <summary>
		/// A retryable failure while sending headers closes the connection, reconnects and sends
		/// the same prepared head once more. A second failure propagates.
		/// </summary>
		private void SendRequest(bool p0)
		{
			ivrhs();
			axkoe(lwula.tewkz, hayuh.pjqww, hayuh.chtgu, kbnnc, requestPath);
			axkoe(lwula.egouc, hayuh.pjqww, hayuh.uewaj
				, gbvea, (gbvea && xhfoq["Authorization"] == null ? hayuh.mslku : ""));

			var request = BuildRequestHeaders();

			bool sent = false;
			try
			{
				SendHeaders(request, p0);
				sent = true;
			}
			catch (Exception x)
			{
				axkoe(lwula.egouc, hayuh.pjqww, hayuh.fsxyq, x);

				if (!pcxuj(x))
					throw;
			}

			if (!sent)
			{
				misln();
				ivrhs();
				SendHeaders(request, p0);
			}
			requestCount++;
		}

		/// <summary>
		/// A null result means no response was parsed. The connection is then closed, so the next
		/// attempt in jttts reconnects.
		/// </summary>
		private rlrnv ReadResponse()
		{
			if (connection == null)
				throw new InvalidOperationException("Assertion failed.");

			var response = rlrnv.fispv(connection, this);
			if (response == null)
			{
				axkoe(lwula.tewkz, hayuh.pjqww, hayuh.loxsj);
				misln();
			}
			return response;
		}

		public rlrnv jttts()
		{
			if (requestPath == null)
				throw new InvalidOperationException("Request not activated.");

			bool keepConnection = false;
			try
			{
				rlrnv response = null;
				utszv context = null;

				bool done = false;
				string authScheme = null, challenge = null;
				// With mnova set, authentication starts before the first send when not yet
				// authenticated (or when nnfmd is set) and the allowed and offered schemes
				// overlap. kxzsx keeps the schemes offered in an earlier challenge.
				if (mnova)
				{
					if ((!authenticated || nnfmd) && ((szcqt & kxzsx) != 0))
					{
						authScheme = StartAuthentication(null, false, out context, out done);
						expectAllowed = true;
					}
				}
				else if (gbvea)
				{
					// Otherwise, credentials that rewhu reports as stored may start authentication
					// early when a challenge is known or the scheme is ex.fm(3158).
					if (rewhu(out authScheme, out challenge))
					{
						if (challenge != null || authScheme == ex.fm(3158))
						{
							kxzsx = bxvhm.qybwc(authScheme);
							authScheme = StartAuthentication(challenge, true, out context, out done);
							expectAllowed = true;
						}
					}
				}

				if (requestBody != null)
				{
					// An fmglw body always uses its own Length. Other streams use it only when
					// neither chunking nor an explicit length was given.
					if (requestBody is fmglw || (!chunked && !contentLength.HasValue))
						contentLength = requestBody.Length;
				}

				int attempt = 0;
				while (true)
				{
					// Gives up after three attempts without a response. It also gives up after the
					// first missing response once a body was sent, because that body may not be
					// replayable.
					if (attempt >= 3 || (attempt > 0 && response == null && bodySent))
						throw new Rebex.Net.HttpException(ex.fm(3160), vwoax.vspwc);

					if (requestBody == Stream.Null)
						throw new Rebex.Net.HttpException(hayuh.szvws, vwoax.zngwe);

					SendRequest(authScheme == ex.fm(3158));

					if (requestBody != null)
					{
						// With expectContinue, the body goes out now only if zfcib(puxgd) returns
						// false and iidry is false. Otherwise it waits until the response category
						// is known.
						if (!expectContinue || (!connection.zfcib(puxgd) && !connection.iidry))
							SendBody();
					}

					response = ReadResponse();
					if (response == null)
					{
						attempt++;
						continue;
					}

					if (response.qtiim == HttpStatusCode.SwitchingProtocols)
					{
						keepConnection = true;
						return response;
					}

					// For a vzyfb.egouc response, a deferred body is sent and the next response is
					// read. One further 100 Continue is skipped, and a third one is an error.
					if (response.ygtbw == vzyfb.egouc)
					{
						if (expectContinue)
							SendBody();

						response = ReadResponse();
						if (response == null)
						{
							attempt++;
							continue;
						}

						if (expectContinue && response.qtiim == HttpStatusCode.Continue)
						{
							response = ReadResponse();
							if (response == null)
							{
								attempt++;
								continue;
							}

							if (response.qtiim == HttpStatusCode.Continue)
								throw hccdm(hayuh.gfoeu, vwoax.xnylv, null);
						}
					}

					bool detached = false;
					// When rmjwl is false, the connection is detached from this client. The
					// finally block then leaves it open, and the next request reconnects.
					if (!response.rmjwl)
					{
						lxmbc();
						detached = true;
					}

					if (slxzt && response.ygtbw == vzyfb.lqnmj)
					{
						throw hccdm(hayuh.kwlle, vwoax.ycepk, null);
					}

					// Success categories mark the client authenticated. For the two simple
					// schemes, xqnfi is also given the scheme and challenge when stored
					// credentials are in use.
					if (response.ygtbw == vzyfb.lqnmj || response.ygtbw == vzyfb.lauey)
					{
						if (authScheme != null)
						{
							if (gbvea)
							{
								if (authScheme == ex.fm(3158) || authScheme == ex.fm(3383))
									xqnfi(authScheme, challenge);
							}

							authenticated = true;
							axkoe(lwula.tewkz, hayuh.pjqww, hayuh.lwapm, authScheme);
						}
						keepConnection = true;
						return response;
					}

					if (response.qtiim != HttpStatusCode.Unauthorized)
					{
						keepConnection = true;
						return response;
					}

					// When the body was deferred and the connection is still attached, the body is
					// sent before the challenge is answered.
					if (expectContinue && !detached)
					{
						SendBody();
					}
					expectAllowed = true;

					if (!ContinueAuthentication(response, ref authScheme, ref context, ref done, out challenge))
					{
						keepConnection = true;
						return response;
					}

					// The challenge response is disposed of through fzxrl before the loop resends
					// with the new Authorization value.
					response.fzxrl();

					// Once authentication completes, headers-only mode is switched off, so the
					// next send includes the Content-Length and the body.
					if (slxzt && done)
						slxzt = false;
				}
			}
			catch (Rebex.Net.HttpException x)
			{
				qagax(hayuh.eiprx, x);
				throw;
			}
			catch (SocketException x)
			{
				qagax(hayuh.eiprx, x);
				throw ToHttpException(x);
			}
			catch (Exception x)
			{
				qagax(hayuh.eiprx, x);
				throw hccdm(hayuh.hvvxl, vwoax.cddmc, x);
			}
			finally
			{
				// Clearing requestPath lets oamwi activate the next request. The connection is
				// closed unless a response was returned that keeps it.
				requestPath = null;

				if (!keepConnection)
					if (connection != null)
						misln();
			}
		}

		/// <summary>
		/// On a first challenge (p1 null), it records the offered schemes, gives up when nothing is
		/// allowed, takes the challenge text after the ex.fm(3735) prefix, and starts
		/// authentication. For a context-based scheme it continues the exchange. It returns true
		/// only when a new Authorization value was set.
		/// </summary>
		private bool ContinueAuthentication(rlrnv p0, ref string p1, ref utszv p2, ref bool p3, out string p4)
		{
			p4 = null;

			IList<string> challenges = p0.xoymb.ptquz(ex.fm(3746));
			foreach (string entry in challenges)
				axkoe(lwula.egouc, hayuh.pjqww, hayuh.jmnyu, entry);

			if (p1 == null)
			{
				kxzsx = p0.hyqft;
				if (szcqt == 0)
					return false;

				pzfaf(p0);

				string prefix = ex.fm(3735);
				foreach (string candidate in challenges)
				{
					if (candidate.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					{
						p4 = candidate.Substring(prefix.Length);
						break;
					}
				}

				p1 = StartAuthentication(p4, false, out p2, out p3);
				return true;
			}
			else if (p2 != null && p1 != ex.fm(3158) && p1 != ex.fm(3383))
			{
				// When the context reports done, no further round is attempted and the method
				// returns false. For a scheme name of length 9 found at index 0, the token starts
				// at 10 and runs to the next comma or the end of the line, and is base64-decoded.
				if (!p3)
				foreach (string line in challenges)
				{
					int start = line.IndexOf(p1 + ex.fm(3743), StringComparison.OrdinalIgnoreCase);
					if (start < 0)
						continue;

					start += (p1.Length + 1);

					int end = line.IndexOf(',', start);
					if (end < 0)
						end = line.Length;

					p4 = line.Substring(start, end - start);
					axkoe(lwula.egouc, hayuh.pjqww, hayuh.eyddr, p4);

					byte[] token = Convert.FromBase64String(p4);
					byte[] answer = p2.dhsli(token, out p3);

					pzfaf(p0);
					SetAuthorization(p1, answer);

					return true;
				}
			}

			return false;
		}

		protected virtual void xqnfi(string p0, string p1)
		{
		}

		protected virtual bool rewhu(out string p0, out string p1)
		{
			p0 = null;
			p1 = null;
			return false;
		}

		/// <summary>
		/// After cancellation, a cancellation error is logged without its exception and any other
		/// error is logged with it, both at the lower level. Errors without cancellation are logged
		/// at the higher level.
		/// </summary>
		internal void qagax(string p0, Exception p1)
		{
			if (sbltn)
			{
				if (IsCancellation(p1))
				{
					axkoe(lwula.tewkz, hayuh.pjqww, hayuh.zsoiv, p0);
					return;
				}
				axkoe(lwula.tewkz, hayuh.pjqww, hayuh.jtibz, p0, p1);
				return;
			}

			axkoe(lwula.zmfei, hayuh.pjqww, ex.fm(3633), p0, p1);
		}

		/// <summary>
		/// True when the exception, or its direct inner exception, is an HttpException with status
		/// zngwe. ObjectDisposedException is never counted.
		/// </summary>
		private static bool IsCancellation(Exception p0)
		{
			if (p0 == null)
				return false;

			if (p0 is ObjectDisposedException)
				return false;

			Rebex.Net.HttpException outer = (p0 as Rebex.Net.HttpException);
			Rebex.Net.HttpException inner = (p0.InnerException as Rebex.Net.HttpException);
			if (outer != null && outer.Status == vwoax.zngwe)
				return true;

			if (inner != null)
				return inner.Status == vwoax.zngwe;

			return false;
		}

		protected virtual Rebex.Net.HttpException hccdm(string p0, vwoax p1, Exception p2)
		{
			return new Rebex.Net.HttpException(p0, p1, p2);
		}

		/// <summary>
		/// Groups of socket error codes map to statuses. For example, 10054 maps to vspwc, the same
		/// status used when jttts runs out of attempts. Unlisted codes map to cddmc, and their
		/// message gets the ex.fm(3646) prefix.
		/// </summary>
		private Rebex.Net.HttpException ToHttpException(SocketException p0)
		{
			int code = hzfnw.xlhau(p0);
			string description = hzfnw.khrab(code);

			string message;
			vwoax status = code switch
			{
				10053 or 10054 => vwoax.vspwc,
				10050 or 10051 or 10052 or 10057 or 10060 or 10061 or 10064 or 10065 => vwoax.aouie,
				10109 or 11001 or 11004 => vwoax.srgxq,
				_ => vwoax.cddmc,
			};

			if (status == vwoax.cddmc)
				message = ex.fm(3646) + description;
			else
				message = description;
			return hccdm(message, status, p0);
		}

		public void pzfaf(rlrnv p0)
		{
			if (puzqx)
			{
				axkoe(lwula.egouc, hayuh.pjqww, hayuh.pejlw);
				p0.ocmya();
			}
		}

		/// <summary>
		/// The value is the scheme, the ex.fm(3743) separator, then base64 of p1. For example,
		/// bytes {1,2,3} become "AQID". The value is logged for every scheme except ex.fm(3158).
		/// </summary>
		private void SetAuthorization(string p0, byte[] p1)
		{
			var value = p0 + ex.fm(3743) + Convert.ToBase64String(p1);

			if (p0 != ex.fm(3158)) axkoe(lwula.egouc, hayuh.pjqww, hayuh.wisxe, value);

			headers["Authorization"] = value;
		}

		protected virtual void eeixc(utszv p0)
		{
		}

		/// <summary>
		/// The context schemes hayuh.jenwl, hayuh.ywalm and hayuh.qqyno are tried in that order
		/// when offered, allowed and supported by utszv.mxffm. Next comes the vtbtx challenge
		/// scheme, which needs a challenge. The last option is the credential scheme built from
		/// UTF-8 user, separator and password. If none applies, an exception is thrown.
		/// </summary>
		private string StartAuthentication(string p0, bool p1, out utszv p2, out bool p3)
		{
			fkrna offered = kxzsx & szcqt;
			var authScheme = ((offered & fkrna.hvzkd) != 0 && utszv.mxffm(hayuh.jenwl)) ? hayuh.jenwl :
				((offered & fkrna.bspvq) != 0 && utszv.mxffm(hayuh.ywalm)) ? hayuh.ywalm :
				((offered & fkrna.uvxja) != 0 && utszv.mxffm(hayuh.qqyno)) ? hayuh.qqyno :
				null;

			string user = kzdjv;
			string domain = null, secret = null;
			if (string.IsNullOrEmpty(user))
			{
				user = null;
				domain = null;
			}
			else
			{
				// A backslash is preferred over a slash. For example, "CORP\ann" gives domain
				// "CORP" and user "ann". With no separator, the domain is "" or null when unkad is
				// set. An empty user becomes null, which makes both non-context schemes throw.
				int separator = user.IndexOf('\\');
				if (separator < 0)
					separator = user.IndexOf('/');

				if (separator >= 0)
				{
					domain = user.Substring(0, separator);
					user = user.Substring(separator + 1);
				}
				else
					domain = (unkad ? null : "");
			}

			secret = toeuc;
			if (secret == null)
				secret = "";

			if (authScheme != null)
			{
				axkoe(lwula.tewkz, hayuh.pjqww, hayuh.ypwlp, authScheme, user != null ? "" : hayuh.yazqg);
				p2 = new utszv(authScheme, lhcnx.yajhz, kywwl.mdgvu, host, qyxhm.tiygq, user, secret, domain);
				eeixc(p2);
				byte[] token = p2.dhsli(null, out p3);
				SetAuthorization(authScheme, token);
			}
			else if (p0 != null && ((offered & fkrna.qjeqm) != 0))
			{
				if (user == null)
					throw new Rebex.Net.HttpException(hayuh.flwyj, vwoax.zngwe);

				p2 = null;
				p3 = true;

				string digest = (new vtbtx(p0, scheme, false)).wqtfm(
					kzdjv, toeuc, kbnnc, requestPath, hayuh.luiss, true);

				authScheme = ex.fm(3383);

				axkoe(lwula.tewkz, hayuh.pjqww, hayuh.bklnr, p1 ? "" : hayuh.arvyg);

				headers["Authorization"] = ex.fm(3735) + digest;
			}
			else if ((offered & fkrna.eripl) != 0)
			{
				if (user == null)
					throw new Rebex.Net.HttpException(hayuh.oairz, vwoax.zngwe);

				p2 = null;
				p3 = true;

				byte[] credentials = System.Text.Encoding.UTF8.GetBytes(user + ex.fm(2227) + secret);
				authScheme = ex.fm(3158);

				axkoe(lwula.tewkz, hayuh.pjqww, hayuh.pnnxyv, p1 ? "" : hayuh.arvyg);

				SetAuthorization(authScheme, credentials);
			}
			else
				throw new Rebex.Net.HttpException(hayuh.lvpwgr, vwoax.zngwe);

			return authScheme;
		}

		private fmglw BuildRequestHeaders()
		{
			// Both flags are reset for every head built, including resends after a challenge.
			expectContinue = false;
			bodySent = false;

			if (requestBody != null)
			{
				if (chunked)
					headers["Transfer-Encoding"] = hayuh.gpzvw;
				else
					headers["Transfer-Encoding"] = null;

				// Headers-only requests send hayuh.jibro as Content-Length. Chunked bodies get no
				// length, and a fixed-length body gets its count.
				if (slxzt)
					headers["Content-Length"] = hayuh.jibro;
				else
				if (!chunked && contentLength.HasValue)
					headers["Content-Length"] = contentLength.ToString();

				if (expectAllowed && xvofp)
				{
					// A zero-length non-chunked body never waits for 100 Continue.
					if (chunked || contentLength.GetValueOrDefault() != 0)
						expectContinue = true;
				}
			}

			// The port is omitted when it is the default for the scheme. For example, port 443
			// with cwoif gives just the host, while 8080 is formatted through ex.fm(2150).
			string hostHeader = (cwoif ? (port == 443) : (port == 80)) ? host : mzxfs.jinwi(ex.fm(2150), host, port);
			headers.rxzhb(hostHeader);

			// Defaults are filled in only when the caller left a header unset, so caller values
			// win.
			if (headers["Accept-Encoding"] == null)
			{
				if (jucmp != 0)
					headers["Accept-Encoding"] = gmbjb.zuqax(jucmp);
			}

			if (headers["User-Agent"] == null)
			{
				if (kummh != null)
					headers["User-Agent"] = kummh;
			}

			if (headers["Connection"] == null)
			{
				headers["Connection"] = hayuh.noaww;
			}

			var connectionHeader = headers["Connection"];
			if (connectionHeader == null)
			{
				axkoe(lwula.egouc, hayuh.pjqww, hayuh.tyoax);
			}
			else
			{
				axkoe(lwula.egouc, hayuh.pjqww, hayuh.ljshpk, connectionHeader);
			}

			var request = new fmglw(BufferSize);
			WriteHeaders(request, false);
			return request;
		}

		private void WriteHeaders(fmglw p0, bool p1)
		{
			// The StreamWriter is not disposed, so p0 stays open. With AutoFlush off, the Flush at
			// the end is what moves the text into p0.
			var writer = new StreamWriter(p0, headerEncoding);

			writer.NewLine = ex.fm(2443);
			writer.AutoFlush = false;
			writer.WriteLine(ex.fm(2446), kbnnc, requestPath, ex.fm(2458));

			// Holds whether an expect line still has to be written after the headers.
			bool addExpect = expectContinue;

			void WriteHeader(string name, string value)
			{
				// When the caller already set a hayuh.ochfh header containing the hayuh.bpycm
				// token, it is written as given and the extra line is skipped.
				if (addExpect && string.Equals(name, hayuh.ochfh, StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(ex.fm(3633), name, value);
					if (bxvhm.okqbm(value, hayuh.bpycm, StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
						addExpect = false;
					return;
				}

				// When masking for the log, only the Authorization value is replaced.
				if (p1 && string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(ex.fm(3633), name, ex.fm(2510));
					return;
				}

				writer.WriteLine(ex.fm(3633), name, value);
			}
			headers.zvsiw(WriteHeader);

			if (addExpect)
			{
				writer.WriteLine(ex.fm(2531));
			}
			// The blank line ends the request head.
			writer.WriteLine();
			writer.Flush();
		}

		/// <summary>
		/// Callback for fmglw.qcicy, which supplies a buffer and a count that starts at offset 0.
		/// </summary>
		private void SendChunk(byte[] p0, int p1)
		{
			SendBytes(p0, 0, p1);
		}

		private void LogChunk(byte[] p0, int p1)
		{
			rppfl(lwula.gerux, hayuh.pjqww, hayuh.bpzza, p0, 0, p1);
		}
	}
}
