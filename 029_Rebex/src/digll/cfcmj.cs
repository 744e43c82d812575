using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace digll
{
	/// <summary>
	/// Internal class implementing the underlying HTTP and HTTPS protocol.
	/// </summary>
	internal abstract class cfcmj : IDisposable
	{
		/// <summary>
		/// Default user agent.
		/// </summary>
		private const string DefaultUserAgent = "Rebex Web Client";

		private static int lastId;

		/// <summary>
		/// The unique ID of the client for logging purposes.
		/// </summary>
		private readonly int id;

		/// <summary>
		/// Buffer size for headers.
		/// </summary>
		private const int HeaderBufferSize = 16384;

		private readonly string scheme;

		private readonly string host;

		private readonly int port;

		private string requestPath;

		private mepiv headers;

		private Stream contentStream;

		private bool useChunked;

		private long? contentLength;

		private Action<int> progressHandler;

		private xqkrs connection;

		private bool wasConnected;

		private bool authenticated;

		private bool expectContinueArmed;

		private bool expectContinue;

		private bool bodySent;

		private int timeout;

		private int requestCount;

		private Encoding headerEncoding;

		private readonly lzzcp logger;

		private Func<bool> logCondition;

		private CancellationTokenSource cancellation;

		private bool skipConnectionInfo;

		private qtuuv allowedAuthentication;

		private qtuuv serverAuthentication;

		private bool reuseAuthentication;

		private bool preemptiveAuthentication;

		private bool useExpectContinue;

		private string userName;

		private string password;

		private DecompressionMethods decompression;

		private string method;

		private int expectContinueTimeout;

		private string userAgent;

		/// <summary>
		/// Opens the underlying channel to the specified host.
		/// </summary>
		protected abstract hliku prexe(string host, int port, bool https);

		/// <summary>
		/// Gets the log writer.
		/// </summary>
		protected lzzcp tgrrw
		{
			get
			{
				return logger;
			}
		}

		/// <summary>
		/// Sets request and response specific logger.
		/// </summary>
		public void dpjbg(gerle p0)
		{
			kjjbi(p0, null);
		}

		/// <summary>
		/// Sets request and response specific logger and extra condition.
		/// </summary>
		public void kjjbi(gerle p0, Func<bool> p1)
		{
			logger.tgfnl = p0;
			// A null condition means never reveal credentials in logs.
			logCondition = p1 ?? (() => false);
		}

		/// <summary>
		/// Gets a value indicating whether the cancellation of the current request has been requested.
		/// </summary>
		public bool oynuu
		{
			get
			{
				return cancellation != null && cancellation.IsCancellationRequested;
			}
		}

		/// <summary>
		/// Gets the cancellation token source.
		/// </summary>
		public CancellationTokenSource mhfjr
		{
			get
			{
				return cancellation;
			}
		}

		/// <summary>
		/// Links the specified cancellation token source, forcing the client to use it.
		/// </summary>
		public void inuxy(CancellationTokenSource p0)
		{
			// Without a source a private one is created, so cancellation through ephkb still
			// works.
			cancellation = p0 ?? new CancellationTokenSource();
		}

		public bool pganz
		{
			get
			{
				return skipConnectionInfo;
			}
			set
			{
				skipConnectionInfo = value;
			}
		}

		/// <summary>
		/// Gets the unique internal ID of this client.
		/// </summary>
		public int purio
		{
			get
			{
				return id;
			}
		}

		/// <summary>
		/// Gets or sets the allowed authentication mechanisms.
		/// </summary>
		public qtuuv gepnd
		{
			get
			{
				return allowedAuthentication;
			}
			set
			{
				allowedAuthentication = value;
			}
		}

		/// <summary>
		/// Gets the authentication mechanisms the server requested.
		/// </summary>
		public qtuuv fqosd
		{
			get
			{
				return serverAuthentication;
			}
			private set
			{
				serverAuthentication = value;
			}
		}

		public bool vpthb
		{
			get
			{
				return reuseAuthentication;
			}
			set
			{
				reuseAuthentication = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the client should send credentials proactively
		/// in the first request.
		/// </summary>
		public bool lbhzo
		{
			get
			{
				return preemptiveAuthentication;
			}
			set
			{
				preemptiveAuthentication = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether Expect: 100-continue mechanism is to be used when uploading request body.
		/// </summary>
		public bool pulcr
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

		/// <summary>
		/// Gets or sets the user name.
		/// </summary>
		public string eiwct
		{
			get
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		public string thffo
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public string hsrfl
		{
			get
			{
				return headers[global::et.fi(628)];
			}
			set
			{
				headers[global::et.fi(628)] = value;
			}
		}

		public string rycud
		{
			get
			{
				return headers[global::et.fi(583)];
			}
			set
			{
				headers[global::et.fi(583)] = value;
			}
		}

		/// <summary>
		/// Gets or sets the accepted response decompression methods.
		/// </summary>
		public DecompressionMethods amsmn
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

		internal bool nnruz
		{
			get
			{
				string value = headers[global::et.fi(583)];
				if (value == null)
				{
					return true;
				}
				return string.Equals(value, global::et.fi(588), StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Gets or sets the name of the method this client is going to use.
		/// </summary>
		public string ltmwy
		{
			get
			{
				return method;
			}
			set
			{
				method = value;
			}
		}

		/// <summary>
		/// Gets or sets the request headers.
		/// </summary>
		public mepiv wumyj
		{
			get
			{
				return headers;
			}
			set
			{
				headers = value;
			}
		}

		public bool nkott
		{
			get
			{
				return wasConnected;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a valid authentication was done.
		/// </summary>
		public bool tjbow
		{
			get
			{
				return authenticated;
			}
		}

		/// <summary>
		/// A timeout (in milliseconds) for waiting for the server response.
		/// </summary>
		public int qsrzr
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
				if (connection != null)
				{
					connection.upygs = value;
				}
			}
		}

		public int spkof
		{
			get
			{
				return expectContinueTimeout;
			}
			set
			{
				expectContinueTimeout = value;
			}
		}

		/// <summary>
		/// Gets or sets the user agent.
		/// </summary>
		public string gqkgc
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

		private bool IsHttps
		{
			get
			{
				return scheme.Equals(global::et.fi(601), StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Gets the host.
		/// </summary>
		public string xmdkp { get { return host; } }

		/// <summary>
		/// Gets the port.
		/// </summary>
		public int pxzsu { get { return port; } }

		/// <summary>
		/// Gets the path used in the request line.
		/// </summary>
		public string dlcxi { get { return requestPath; } }

		/// <summary>
		/// Writes an event.
		/// </summary>
		internal void sbnef(zkbne p0, string p1, string p2, byte[] p3, int p4, int p5)
		{
			logger.ljdyr(p0, p1, p2, p3, p4, p5);
		}

		/// <summary>
		/// Writes an event.
		/// </summary>
		internal void gjxtd(zkbne p0, string p1, string p2, params object[] p3)
		{
			qkoci.ogynx(logger, p0, p1, p2, p3);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:digll.cfcmj" /> class.
		/// </summary>
		public cfcmj(Uri baseUri)
		{
			// The interlocked counter gives each client a distinct ID even when clients are
			// created from many threads.
			id = Interlocked.Increment(ref lastId);
			logger = new lzzcp();
			logCondition = () => false;
			scheme = baseUri.Scheme;
			host = baseUri.Host;
			port = baseUri.Port;
			headers = new mepiv();
			ltmwy = global::et.fi(675);
			gqkgc = global::et.fi(679);
			spkof = 350;
			timeout = 120000;
			headerEncoding = new UTF8Encoding(false);
		}

		/// <summary>
		/// Retrieves the connection.
		/// </summary>
		protected xqkrs xzhqf()
		{
			xqkrs conn = connection;
			if (conn == null)
			{
				throw new InvalidOperationException(global::et.fi(694));
			}
			// Ownership of the connection passes to the caller. This client will neither reuse nor
			// close it.
			connection = null;
			return conn;
		}

		/// <summary>
		/// Throws an exception if the cancellation of the current request has been requested.
		/// </summary>
		internal void nouyz()
		{
			if (oynuu)
			{
				throw new kxung(global::et.fi(647), rlfnw.oqpit);
			}
		}

		/// <summary>
		/// Requests cancellation of the currently executed request.
		/// </summary>
		public void ephkb()
		{
			CancellationTokenSource cancellationTokenSource = cancellation;
			if (cancellationTokenSource != null)
			{
				cancellationTokenSource.Cancel();
			}
			// Closing the live connection unblocks any read or write in progress, because a token
			// alone cannot interrupt them.
			xqkrs conn = connection;
			if (conn == null)
			{
				return;
			}
			try
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(738), purio);
				conn.gmgzd();
			}
			catch (Exception ex)
			{
				gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(730), purio, ex);
			}
		}

		/// <summary>
		/// Releases the connection.
		/// </summary>
		public void Dispose()
		{
			ReleaseConnection();
		}

		/// <summary>
		/// Closes the existing connection.
		/// </summary>
		private void ReleaseConnection()
		{
			xqkrs conn = connection;
			if (conn == null)
			{
				return;
			}
			try
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3355), purio);
				conn.gmgzd();
			}
			catch (Exception ex)
			{
				gjxtd(zkbne.Error, global::et.fi(671), global::et.fi(3447), purio, ex);
			}
			connection = null;
		}

		/// <summary>
		/// Checks whether the connection is usable.
		/// </summary>
		public bool vnnxk()
		{
			try
			{
				if (connection == null || oynuu)
				{
					return false;
				}
				// The check reads with false; a true result means the connection cannot be reused.
				if (connection.fqwdd(false))
				{
					return false;
				}
				if (connection.xujdl)
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				// Socket, disposal and dqlxn failures only mean the peer went away, so they are
				// logged at debug level. Anything else is logged as an error.
				zkbne level = ex is SocketException || ex is dqlxn || ex is ObjectDisposedException ? zkbne.Debug : zkbne.Error;
				gjxtd(level, global::et.fi(671), global::et.fi(3497), ex);
				ReleaseConnection();
				return false;
			}
		}

		/// <summary>
		/// Sets the request-uri to use with the default method.
		/// </summary>
		public void msqci(string requestUri)
		{
			nokhr(global::et.fi(675), requestUri, null);
		}

		/// <summary>
		/// Sets the HTTP method, request-uri and headers.
		/// </summary>
		public void nokhr(string requestMethod, string requestUri, mepiv requestHeaders)
		{
			if (requestPath != null)
			{
				throw new InvalidOperationException(global::et.fi(3465));
			}
			requestPath = requestUri;
			ltmwy = requestMethod;
			contentStream = null;
			useChunked = false;
			contentLength = null;
			progressHandler = null;
			if (requestHeaders == null)
			{
				headers.gdmxt();
				return;
			}
			headers = requestHeaders;
		}

		/// <summary>
		/// Sets the request body using the specified content stream.
		/// </summary>
		/// <param name="stream">The content stream.</param>
		/// <param name="chunked">If set to <c>true</c>, the body is sent with chunked transfer encoding.</param>
		/// <param name="length">The content length.</param>
		/// <param name="progress">The progress handler.</param>
		public void ppimg(Stream stream, bool chunked, long? length, Action<int> progress)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(global::et.fi(3565));
			}
			if (contentStream != null)
			{
				throw new InvalidOperationException(global::et.fi(3583));
			}
			contentStream = stream;
			useChunked = chunked;
			// A negative length is treated as unknown, the same as null.
			contentLength = !length.HasValue || length.Value < 0L ? null : length;
			progressHandler = progress;
		}

		/// <summary>
		/// Ensures an open connection.
		/// </summary>
		public void cuddk()
		{
			bool done = false;
			try
			{
				// A connection that reports it has ended is dropped before reuse, so a fresh one
				// is opened below.
				if (connection != null && connection.pljdp(0))
				{
					ReleaseConnection();
				}
				if (connection == null)
				{
					gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(3115), wasConnected ? global::et.fi(3086) : global::et.fi(3080), scheme, host, port);
					if (!pganz)
					{
						zaecs.tryrr(tgrrw, global::mfyyv.aafha(), default(drqaz?), null, id, true);
					}
					hliku channel = prexe(host, port, IsHttps);
					connection = new xqkrs(channel, this);
					wasConnected = true;
					// A new connection allows Expect: 100-continue again. After a 401, rpnrs also
					// re-arms it for the retried request.
					expectContinueArmed = true;
					requestCount = 0;
				}
				done = true;
			}
			finally
			{
				// If opening or connecting fails partway, the half-built connection is closed so
				// the next call starts clean.
				if (!done)
				{
					ReleaseConnection();
				}
			}
		}

		/// <summary>
		/// Writes the data to the connection.
		/// </summary>
		private void WriteToConnection(byte[] buffer, int offset, int count)
		{
			// Writes can be partial, so the loop continues until every byte is written, and
			// cancellation is checked before each write.
			while (count > 0)
			{
				nouyz();
				int written = connection.cltkj(buffer, offset, count);
				if (!logger.gtqyf)
				{
					sbnef(zkbne.Verbose, global::et.fi(671), global::et.fi(3090), buffer, offset, written);
				}
				offset += written;
				count -= written;
			}
		}

		/// <summary>
		/// Sends the request headers.
		/// </summary>
		private void SendHeaders(ouoaf requestHeaders, bool hideCredentials)
		{
			gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3096), requestHeaders.Length);
			// Credentials are masked in the log unless the caller's condition allows them. The
			// real headers still go out unmasked.
			bool maskCredentials = hideCredentials ? !logCondition() : false;
			using (logger.apgio(maskCredentials))
			{
				requestHeaders.wpzit(WriteHeaderChunk);
			}
			// The raw write above is logged with masking. At verbose level a second copy with the
			// authorization value replaced is built and logged in its place.
			if (maskCredentials && tgrrw.pljuk <= zkbne.Verbose)
			{
				ouoaf masked = new ouoaf(HeaderBufferSize);
				WriteHeaders(masked, true);
				masked.wpzit(LogHeaderChunk);
			}
		}

		/// <summary>
		/// Uploads the request body.
		/// </summary>
		private void SendBody()
		{
			if (bodySent)
			{
				return;
			}

			Action<int> progress = progressHandler;
			ouoaf seekableBody = contentStream as ouoaf;
			yduws<byte> reader = seekableBody ?? abjjl.eeozm(contentStream, HeaderBufferSize);
			string lengthInfo = contentLength.HasValue ? anxly.jmrqd(global::et.fi(3195), new object[] { contentLength.Value }) : "";
			string streamInfo = seekableBody == null ? global::et.fi(3141) : "";
			string chunkedInfo = useChunked ? global::et.fi(3159) : "";

			gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3238), lengthInfo, streamInfo, chunkedInfo);

			int total = 0;
			if (!useChunked)
			{
				reader.qfxzn(segment =>
				{
					WriteToConnection(segment.Array, segment.Offset, segment.Count);
					total += segment.Count;
					if (progress != null)
					{
						progress(total);
					}
				});
			}
			else
			{
				using (MemoryStream chunk = new MemoryStream())
				{
					reader.qfxzn(segment =>
					{
						string size = segment.Count.ToString(global::et.fi(2886), szhis.cpafo);
						for (int i = 0; i < size.Length; i++)
						{
							chunk.WriteByte((byte)size[i]);
						}
						chunk.WriteByte(13);
						chunk.WriteByte(10);
						chunk.Write(segment.Array, segment.Offset, segment.Count);
						chunk.WriteByte(13);
						chunk.WriteByte(10);
						// Each chunk is the hex size, CRLF, the data and CRLF. For example, a
						// 300-byte segment goes out as "12C\r\n" followed by the 300 bytes and
						// "\r\n". The whole chunk is written in one call.
						WriteToConnection(chunk.GetBuffer(), 0, (int)chunk.Position);
						total += segment.Count;
						if (progress != null)
						{
							progress(total);
						}
						// The buffer is rewound and not recreated, so the capacity is reused and
						// only Position marks the valid length.
						chunk.Position = 0L;
					});
					// "0\r\n\r\n" is the terminating zero-length chunk with an empty trailer.
					// Without it the server keeps waiting for more body.
					chunk.WriteByte(48);
					chunk.WriteByte(13);
					chunk.WriteByte(10);
					chunk.WriteByte(13);
					chunk.WriteByte(10);
					WriteToConnection(chunk.GetBuffer(), 0, (int)chunk.Position);
				}
			}
			// Only an ouoaf body can be read again for a resend. Any other stream is marked as
			// consumed so that rpnrs refuses to send it a second time.
			if (!(contentStream is ouoaf))
			{
				contentStream = Stream.Null;
			}

			bodySent = true;
		}

		/// <summary>
		/// Gets the value indicating whether the exception allows the request to be sent again on a new connection.
		/// </summary>
		public virtual bool pfasl(Exception ex)
		{
			return ex is SocketException;
		}

		/// <summary>
		/// Sends the request headers, reconnecting once if the connection was dead.
		/// </summary>
		private void SendRequest(bool hideCredentials)
		{
			cuddk();
			gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(3263), ltmwy, requestPath);
			gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3222), lbhzo, lbhzo && wumyj[global::et.fi(3310)] == null ? global::et.fi(3320) : "");
			ouoaf requestHeaders = CreateRequestHeaders();
			bool sent = false;
			try
			{
				SendHeaders(requestHeaders, hideCredentials);
				sent = true;
			}
			catch (Exception ex)
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3287), ex);
				if (!pfasl(ex))
				{
					throw;
				}
			}
			// This is a single reconnect when pfasl says the failure was a dropped connection.
			// Only the headers are resent here, and a second failure propagates.
			if (!sent)
			{
				ReleaseConnection();
				cuddk();
				SendHeaders(requestHeaders, hideCredentials);
			}
			// requestCount counts requests on the current connection. cuddk resets it to zero when
			// a new connection opens.
			requestCount++;
		}

		/// <summary>
		/// Reads the response headers.
		/// </summary>
		private cssjv ReadResponse()
		{
			if (connection == null)
			{
				throw new InvalidOperationException(global::et.fi(694));
			}
			cssjv response = cssjv.qffpr(connection, this);
			if (response == null)
			{
				gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(3894));
				ReleaseConnection();
			}
			return response;
		}

		/// <summary>
		/// Sends the request and waits for the response headers. Retries on dropped connections and authentication challenges.
		/// </summary>
		public cssjv rpnrs()
		{
			if (requestPath == null)
			{
				throw new InvalidOperationException(global::et.fi(3845));
			}
			bool done = false;
			try
			{
				cssjv response = null;
				sbkeh authenticator = null;
				bool authDone = false;
				string mechanism = null;
				string challenge = null;
				if (vpthb)
				{
					// Credentials are reused only after an earlier success and only when an
					// allowed mechanism matches one the server offered before.
					if (authenticated && (gepnd & fqosd) != 0)
					{
						mechanism = Authenticate(null, false, out authenticator, out authDone);
						expectContinueArmed = true;
					}
				}
				else if (lbhzo && sznlo(out mechanism, out challenge))
				{
					// Preemptive authentication needs either a challenge provided by the override
					// or the mechanism that requires no challenge.
					if (challenge != null || mechanism == global::et.fi(3936))
					{
						fqosd = mepiv.fvnjg(mechanism);
						mechanism = Authenticate(challenge, true, out authenticator, out authDone);
						expectContinueArmed = true;
					}
				}
				if (contentStream != null)
				{
					// A seekable ouoaf always reports its own length. Any other stream sent
					// without chunking and without an explicit length falls back to Stream.Length,
					// which throws for streams that cannot seek.
					if (contentStream is ouoaf || !useChunked && !contentLength.HasValue)
					{
						contentLength = contentStream.Length;
					}
				}

				int attempt = 0;
				while (true)
				{
					// Three attempts at most. After a dropped connection, a retry is only possible
					// while the body has not been sent yet, because a consumed non-seekable body
					// cannot be replayed.
					if (attempt >= 3 || attempt > 0 && response == null && bodySent)
					{
						throw new kxung(global::et.fi(3946), rlfnw.rlnkk);
					}
					// SendBody replaces a non-seekable stream with Stream.Null once it has been
					// read, so a second send of this request must fail here instead of uploading
					// an empty body.
					if (contentStream == Stream.Null)
					{
						throw new kxung(global::et.fi(3967), rlfnw.oqpit);
					}
					SendRequest(mechanism == global::et.fi(3936));
					if (contentStream != null)
					{
						// With Expect: 100-continue the body is held back until the wait of spkof
						// milliseconds runs out without data arriving and the connection is still
						// open. If the server answers early, the body waits for the interim or
						// final response.
						if (!expectContinue || !connection.jssnt(spkof) && !connection.xujdl)
						{
							SendBody();
						}
					}
					response = ReadResponse();
					if (response == null)
					{
						attempt++;
						continue;
					}
					if (response.nvzem == HttpStatusCode.SwitchingProtocols)
					{
						done = true;
						return response;
					}
					if (response.hfzzj == qhcny.etucs)
					{
						if (expectContinue)
						{
							SendBody();
						}
						response = ReadResponse();
						if (response == null)
						{
							attempt++;
							continue;
						}
						if (expectContinue && response.nvzem == HttpStatusCode.Continue)
						{
							response = ReadResponse();
							if (response == null)
							{
								attempt++;
								continue;
							}
							if (response.nvzem == HttpStatusCode.Continue)
							{
								throw bwqyb(global::et.fi(3975), rlfnw.mshfx, null);
							}
						}
					}
					// A response that does not keep the connection takes it out of the client, so
					// it is neither reused nor released in finally, and the body is not sent over
					// it.
					bool detached = false;
					if (!response.ratkp)
					{
						xzhqf();
						detached = true;
					}
					if (response.hfzzj == qhcny.vvoqc || response.hfzzj == qhcny.swaog)
					{
						if (mechanism != null)
						{
							if (lbhzo)
							{
								if (mechanism == global::et.fi(3936) || mechanism == global::et.fi(4068))
								{
									dfbsl(mechanism, challenge);
								}
							}
							authenticated = true;
							gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(4077), mechanism);
						}
						break;
					}
					// Apart from a 417 response, only 401 leads into another authentication round.
					// Any other final status ends the loop.
					if (response.nvzem == HttpStatusCode.ExpectationFailed || response.nvzem != HttpStatusCode.Unauthorized)
					{
						break;
					}
					// A server can reject the headers with 401 while the body is still unsent. The
					// body is still written so the connection stays in sync for the next request.
					if (expectContinue && !detached)
					{
						SendBody();
					}
					expectContinueArmed = true;
					if (!ProcessAuthenticate(response, ref mechanism, ref authenticator, ref authDone, out challenge))
					{
						break;
					}
					response.rzjnx();
				}
				done = true;
				return response;
			}
			catch (kxung ex)
			{
				xukre(global::et.fi(4053), ex);
				throw;
			}
			catch (Exception ex)
			{
				xukre(global::et.fi(4053), ex);
				throw bwqyb(global::et.fi(3633), rlfnw.oevqs, ex);
			}
			finally
			{
				// requestPath is cleared in every case, so nokhr must be called before the next
				// request. nokhr throws while requestPath is still set.
				requestPath = null;
				// If the request did not finish, the connection may hold half a response, so it is
				// dropped and not reused.
				if (!done && connection != null)
				{
					ReleaseConnection();
				}
			}
		}

		/// <summary>
		/// Processes the authenticate headers and returns <c>true</c> if the request should be sent again.
		/// </summary>
		private bool ProcessAuthenticate(cssjv response, ref string mechanism, ref sbkeh authenticator, ref bool authDone, out string challenge)
		{
			challenge = null;
			IList<string> challenges = response.qrauk.fyaaw(global::et.fi(3601));
			foreach (string item in challenges)
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3680), item);
			}

			// The first 401 records what the server offers and picks a mechanism. A false result
			// here, when nothing is allowed, returns the 401 to the caller.
			if (mechanism == null)
			{
				fqosd = response.stucj;
				if (gepnd == 0)
				{
					return false;
				}
				gjayq(response);
				string prefix = global::et.fi(3652);
				foreach (string item in challenges)
				{
					if (item.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					{
						challenge = item.Substring(prefix.Length);
						break;
					}
				}
				mechanism = Authenticate(challenge, false, out authenticator, out authDone);
				return true;
			}
			// Mechanisms that finish in one step cannot continue. A second 401 means the
			// credentials were rejected.
			if (authenticator is null || mechanism == global::et.fi(3936) || mechanism == global::et.fi(4068))
			{
				return false;
			}
			if (authDone)
			{
				return false;
			}
			foreach (string item in challenges)
			{
				int index = item.IndexOf(mechanism + global::et.fi(3660), StringComparison.OrdinalIgnoreCase);
				if (index >= 0)
				{
					// This skips the mechanism name and its separator. The token runs up to the
					// next comma or to the end of the header value.
					index += mechanism.Length + 1;
					int end = item.IndexOf(',', index);
					if (end < 0)
					{
						end = item.Length;
					}
					challenge = item.Substring(index, end - index);
					gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3666), challenge);
					// A challenge that is not valid base64 throws FormatException. rpnrs wraps
					// this as a request failure.
					byte[] token = Convert.FromBase64String(challenge);
					byte[] answer = authenticator.clhoi(token, out authDone);
					gjayq(response);
					SetAuthorization(mechanism, answer);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Called after a successful preemptive authentication.
		/// </summary>
		protected virtual void dfbsl(string mechanism, string challenge)
		{
		}

		/// <summary>
		/// May be overridden to provide a preemptive authentication mechanism and challenge.
		/// </summary>
		protected virtual bool sznlo(out string mechanism, out string challenge)
		{
			mechanism = null;
			challenge = null;
			return false;
		}

		/// <summary>
		/// Logs the error of a request.
		/// </summary>
		internal void xukre(string function, Exception ex)
		{
			bool cancelled = oynuu;
			if (!cancelled)
			{
				gjxtd(zkbne.Error, global::et.fi(671), global::et.fi(3814), function, ex);
				return;
			}
			if (IsCancellation(ex))
			{
				gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(3763), function);
				return;
			}
			gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(3717), function, ex);
		}

		/// <summary>
		/// Determines whether exception was caused by cancellation.
		/// </summary>
		private static bool IsCancellation(Exception ex)
		{
			if (ex == null)
			{
				return false;
			}
			if (ex is ObjectDisposedException)
			{
				return false;
			}
			kxung outer = ex as kxung;
			kxung inner = ex.InnerException as kxung;
			if (outer != null && outer.sjdvj == rlfnw.oqpit)
			{
				return true;
			}
			if (inner != null)
			{
				return inner.sjdvj == rlfnw.oqpit;
			}
			return false;
		}

		/// <summary>
		/// Builds an exception instance, usually to be thrown.
		/// </summary>
		protected virtual kxung bwqyb(string message, rlfnw status, Exception inner)
		{
			return new kxung(message, status, inner);
		}

		/// <summary>
		/// Discards the rest of the response when the connection is kept alive.
		/// </summary>
		public void gjayq(cssjv response)
		{
			// The leftover response is drained only when the connection is meant to stay open.
			// Otherwise the next request uses a new connection anyway.
			if (!nnruz)
			{
				return;
			}
			gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3821));
			response.lbazk();
		}

		private void SetAuthorization(string mechanism, byte[] token)
		{
			string value = mechanism + global::et.fi(3660) + Convert.ToBase64String(token);
			// Basic tokens are only encoded credentials, so they are never logged.
			if (mechanism != global::et.fi(3936))
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(3793), value);
			}
			headers[global::et.fi(3310)] = value;
		}

		/// <summary>
		/// Chooses the authentication mechanism and sets the authorization header.
		/// </summary>
		private string Authenticate(string challenge, bool preemptive, out sbkeh authenticator, out bool authDone)
		{
			// Only mechanisms that are both offered by the server and allowed by the caller count.
			// They are tried in a fixed order of preference, and sbkeh.iavct must report each one
			// as usable.
			qtuuv methods = fqosd & gepnd;
			string mechanism;
			if (((int)methods & 16) != 0 && sbkeh.iavct(global::et.fi(853)))
			{
				mechanism = global::et.fi(853);
			}
			else if ((methods & qtuuv.ftnoq) != 0 && sbkeh.iavct(global::et.fi(850)))
			{
				mechanism = global::et.fi(850);
			}
			else if ((methods & qtuuv.smmem) != 0 && sbkeh.iavct(global::et.fi(931)))
			{
				mechanism = global::et.fi(931);
			}
			else
			{
				mechanism = null;
			}
			string user = eiwct;
			string pass = thffo;
			// An empty user name is treated as none. Only the mechanisms handled by sbkeh may go
			// on without one, and Digest and Basic throw.
			if (string.IsNullOrEmpty(user))
			{
				user = null;
			}
			// A null password becomes empty, so the credential string never contains the word
			// "null".
			if (pass == null)
			{
				pass = "";
			}
			if (mechanism != null)
			{
				gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(2348), mechanism, user != null ? "" : global::et.fi(2320));
				authenticator = new sbkeh(mechanism, (qxtfb)16, host, default(svkqz), user, pass, null);
				byte[] token = authenticator.clhoi(null, out authDone);
				SetAuthorization(mechanism, token);
			}
			else if (challenge != null && (methods & qtuuv.tenvy) != 0)
			{
				if (user == null)
				{
					throw new kxung(global::et.fi(2400), rlfnw.oqpit);
				}
				authenticator = null;
				authDone = true;
				string digest = new pijas(challenge, scheme, false).piiyl(eiwct, thffo, ltmwy, requestPath, global::et.fi(2488), true);
				mechanism = global::et.fi(4068);
				gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(2492), preemptive ? "" : global::et.fi(2533));
				headers[global::et.fi(3310)] = global::et.fi(3652) + digest;
			}
			else
			{
				if ((methods & qtuuv.ypluz) == 0)
				{
					throw new kxung(global::et.fi(2153), rlfnw.oqpit);
				}
				if (user == null)
				{
					throw new kxung(global::et.fi(2536), rlfnw.oqpit);
				}
				authenticator = null;
				authDone = true;
				byte[] credentials = Encoding.UTF8.GetBytes(user + global::et.fi(2049) + pass);
				mechanism = global::et.fi(3936);
				gjxtd(zkbne.Info, global::et.fi(671), global::et.fi(2055), preemptive ? "" : global::et.fi(2533));
				SetAuthorization(mechanism, credentials);
			}
			return mechanism;
		}

		/// <summary>
		/// Creates the request headers.
		/// </summary>
		private ouoaf CreateRequestHeaders()
		{
			expectContinue = false;
			bodySent = false;
			if (contentStream != null)
			{
				if (useChunked)
				{
					headers[global::et.fi(2185)] = global::et.fi(2207);
					headers[global::et.fi(2279)] = null;
				}
				else
				{
					headers[global::et.fi(2185)] = null;
				}
				if (!useChunked && contentLength.HasValue)
				{
					headers[global::et.fi(2279)] = contentLength.ToString();
				}
				if (expectContinueArmed && pulcr)
				{
					// Expect is only worth sending when there is body data to hold back: chunked,
					// or a non-zero length. Zero or unknown non-chunked lengths skip it.
					if (useChunked || contentLength.GetValueOrDefault(0L) != 0L)
					{
						expectContinue = true;
					}
				}
			}
			// The port is left out of Host only when it is the scheme default, 443 for HTTPS or 80
			// for HTTP. For example, port 8080 gives "host:8080".
			string hostHeader = (IsHttps ? port == 443 : port == 80) ? host : anxly.jmrqd(global::et.fi(2288), new object[] { host, port });
			headers.wfttr(hostHeader);
			if (headers[global::et.fi(2296)] == null && amsmn != 0)
			{
				headers[global::et.fi(2296)] = ewfsd.havgy(amsmn);
			}
			if (headers[global::et.fi(2248)] == null && gqkgc != null)
			{
				headers[global::et.fi(2248)] = gqkgc;
			}
			if (headers[global::et.fi(583)] == null)
			{
				headers[global::et.fi(583)] = global::et.fi(588);
			}
			string connectionHeader = headers[global::et.fi(583)];
			if (connectionHeader == null)
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(2261));
			}
			else
			{
				gjxtd(zkbne.Debug, global::et.fi(671), global::et.fi(2876), connectionHeader);
			}
			ouoaf requestHeaders = new ouoaf(HeaderBufferSize);
			WriteHeaders(requestHeaders, false);
			return requestHeaders;
		}

		/// <summary>
		/// Writes the request line and headers.
		/// </summary>
		private void WriteHeaders(ouoaf output, bool hideCredentials)
		{
			StreamWriter writer = new StreamWriter(output, headerEncoding);
			writer.NewLine = global::et.fi(2843);
			writer.AutoFlush = false;
			writer.WriteLine(global::et.fi(2840), ltmwy, requestPath, global::et.fi(2916));
			// If the caller already put an Expect header carrying the 100-continue token, it is
			// written as given and no second Expect line is appended.
			bool addExpect = expectContinue;
			headers.wppan((name, value) =>
			{
				if (addExpect && string.Equals(name, global::et.fi(2884), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(global::et.fi(3814), name, value);
					if (mepiv.wrzpx(value, global::et.fi(2893), StringComparison.OrdinalIgnoreCase, new char[] { ',' }))
					{
						addExpect = false;
					}
					return;
				}
				if (hideCredentials && string.Equals(name, global::et.fi(3310), StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine(global::et.fi(3814), name, global::et.fi(2904));
					return;
				}
				writer.WriteLine(global::et.fi(3814), name, value);
			});
			if (addExpect)
			{
				writer.WriteLine(global::et.fi(2931));
			}
			writer.WriteLine();
			writer.Flush();
		}

		private void WriteHeaderChunk(byte[] buffer, int count)
		{
			WriteToConnection(buffer, 0, count);
		}

		private void LogHeaderChunk(byte[] buffer, int count)
		{
			sbnef(zkbne.Verbose, global::et.fi(671), global::et.fi(3090), buffer, 0, count);
		}
	}
}
