/*
 * Sends one HTTP request at a time over a connection it opens, reuses and closes, and reads back
 * the response, handling authentication challenges, expect-continue and retries. The caller sets
 * the target with nzpny or wysap, may attach a body with bbhsz, then calls geapc. geapc connects
 * through wqhjj and the subclass's swtcs, builds the head with BuildRequestHead and
 * WriteRequestHead, sends it and the body, and loops over responses, adding Authorization headers
 * as challenges arrive. The fields requestTarget, body, expectContinue and bodySent carry state
 * between these steps. mdmet may be called from elsewhere to cancel and close the connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.Security;
namespace kkyzm
{
	/// <summary>
	/// Subclasses supply the transport through swtcs and can customise exceptions, authentication
	/// and connection setup through the virtual hooks.
	/// </summary>
	internal abstract class yhprr : IDisposable, daglf
	{
		private const string ProductName = "Rebex Web Client";

		/// <summary>
		/// Shared by all instances; the constructor increments it atomically so each instance gets
		/// a distinct id within the process.
		/// </summary>
		private static int lastId;

		private readonly int id;

		private const int BufferSize = 16384;

		private readonly string uriScheme;

		private readonly string host;

		private readonly int port;

		/// <summary>
		/// Non-null only between nzpny and the end of geapc; nzpny refuses to start a new request
		/// while it is set.
		/// </summary>
		private string requestTarget;

		private vrvyh headers;

		/// <summary>
		/// A body stream that is not an awkms is replaced by Stream.Null once sent, because it
		/// cannot be read a second time.
		/// </summary>
		private Stream body;

		private bool chunked;

		/// <summary>
		/// Null means the length is unknown; bbhsz turns negative lengths into null.
		/// </summary>
		private long? bodyLength;

		private Action<int> bodyProgress;

		private ffhsf connection;

		private bool connected;

		private bool authenticated;

		private bool expectContinueAllowed;

		private bool expectContinue;

		/// <summary>
		/// Reset by BuildRequestHead for each send attempt, so SendBody writes the body at most
		/// once per attempt.
		/// </summary>
		private bool bodySent;

		private int timeout;

		/// <summary>
		/// Reset to zero whenever a new connection is opened and incremented after each request
		/// head is sent.
		/// </summary>
		private int requestCount;

		private Encoding encoding;

		private readonly tprha logger;

		private Func<bool> logCredentials;

		private CancellationTokenSource cancellation;

		private bool? optionalFlag;

		private bool skipEnvironmentLog;

		private ymfqq allowedAuthentication;

		private ymfqq serverAuthentication;

		private bool preAuthenticate;

		private bool reauthenticate;

		private bool authenticationHookEnabled;

		private bool nullDomain;

		private bool useExpectContinue;

		private string userName;

		private string password;

		private DecompressionMethods decompression;

		private string method;

		private int continueTimeout;

		private string userAgent;

		private bool sendWithoutBody;

		protected abstract thmet swtcs();

		protected tprha daxom
		{
			get
			{
				return this.logger;
			}
		}

		public void rfuql(rpssn logWriter)
		{
			this.lwxfr(logWriter, null);
		}

		/// <summary>
		/// A null callback is replaced with one that returns false, so SendHeaders can always call
		/// logCredentials without a null check.
		/// </summary>
		public void lwxfr(rpssn logWriter, Func<bool> credentialLogging)
		{
			this.logger.ffiai = logWriter;
			if (credentialLogging == null)
			{
				this.logCredentials = (() => false);
				return;
			}
			this.logCredentials = credentialLogging;
		}

		public bool jjtrj
		{
			get
			{
				// The field is read once into a local, so a concurrent rwkmg call cannot swap the
				// source between the null check and the read.
				CancellationTokenSource cancellationTokenSource = this.cancellation;
				return cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested;
			}
		}

		public CancellationTokenSource jutim
		{
			get
			{
				return this.cancellation;
			}
		}

		/// <summary>
		/// A null argument creates a fresh source, so jutim is never null after this call.
		/// </summary>
		public void rwkmg(CancellationTokenSource source)
		{
			this.cancellation = (source ?? new CancellationTokenSource());
		}

		public bool? bnatc
		{
			get
			{
				return this.optionalFlag;
			}
			set
			{
				this.optionalFlag = value;
			}
		}

		public bool myqcj
		{
			get
			{
				return this.skipEnvironmentLog;
			}
			set
			{
				this.skipEnvironmentLog = value;
			}
		}

		public int uisgv
		{
			get
			{
				return this.id;
			}
		}

		protected ffhsf wgzne
		{
			get
			{
				return this.connection;
			}
		}

		public ymfqq wudrh
		{
			get
			{
				return this.allowedAuthentication;
			}
			set
			{
				this.allowedAuthentication = value;
			}
		}

		public ymfqq kqvno
		{
			get
			{
				return this.serverAuthentication;
			}
			private set
			{
				this.serverAuthentication = value;
			}
		}

		public bool eehij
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

		public bool xsfej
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

		public bool frtzy
		{
			get
			{
				return this.authenticationHookEnabled;
			}
			set
			{
				this.authenticationHookEnabled = value;
			}
		}

		public bool oyhaf
		{
			get
			{
				return this.nullDomain;
			}
			set
			{
				this.nullDomain = value;
			}
		}

		public bool zejhy
		{
			get
			{
				return this.useExpectContinue;
			}
			set
			{
				this.useExpectContinue = value;
			}
		}

		public string nllzo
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

		public string bmnso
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

		public string sghix
		{
			get
			{
				return this.headers["User-Agent"];
			}
			set
			{
				this.headers["User-Agent"] = value;
			}
		}

		public string poihq
		{
			get
			{
				return this.headers["Content-Type"];
			}
			set
			{
				this.headers["Content-Type"] = value;
			}
		}

		public DecompressionMethods mzypu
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
		/// True when Content-Type is missing or equals "text/xml" ignoring case; vzygx uses it to
		/// decide whether to call sjelr on a response.
		/// </summary>
		internal bool ayqji
		{
			get
			{
				string contentType = this.headers["Content-Type"];
				return contentType == null || string.Equals(contentType, "text/xml", StringComparison.OrdinalIgnoreCase);
			}
		}

		public string agaou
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

		public vrvyh snsbz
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

		public bool cnqhi
		{
			get
			{
				return this.connected;
			}
		}

		public bool gbopa
		{
			get
			{
				return this.authenticated;
			}
		}

		public int fxobe
		{
			get
			{
				return this.timeout;
			}
			// The new value is passed to an open connection through ilqcb as well; without a
			// connection it is only stored and used later.
			set
			{
				this.timeout = value;
				if (this.connection != null)
				{
					this.connection.ilqcb(value);
				}
			}
		}

		public int ryram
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

		public string jgxwe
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
		/// BuildRequestHead uses this to choose which default port, 443 or 80, is left out of the
		/// host value.
		/// </summary>
		protected bool lwjox
		{
			get
			{
				return this.uriScheme.Equals("", StringComparison.OrdinalIgnoreCase);
			}
		}

		public bool qmmou
		{
			get
			{
				return this.sendWithoutBody;
			}
			set
			{
				this.sendWithoutBody = value;
			}
		}

		public string yqxae
		{
			get
			{
				return this.host;
			}
		}

		public int dichn
		{
			get
			{
				return this.port;
			}
		}

		public string czare
		{
			get
			{
				return this.requestTarget;
			}
		}

		public void panft(hiaxb level, string area, string message, byte[] data, int offset, int count)
		{
			this.logger.qqfbu(level, area, message, data, offset, count);
		}

		public void ihnil(hiaxb level, string area, string message, params object[] args)
		{
			fqyrz.abhgi(this.logger, level, area, message, args);
		}

		public yhprr(Uri uri)
		{
			// Interlocked makes the increment safe when instances are created on several threads
			// at once.
			this.id = Interlocked.Increment(ref yhprr.lastId);
			this.logger = new tprha(null, null, null);
			this.logCredentials = (() => false);
			this.uriScheme = uri.Scheme;
			this.host = apmab.mfojs(uri);
			this.port = uri.Port;
			this.headers = new vrvyh();
			this.agaou = "";
			this.jgxwe = "";
			this.ryram = 350;
			// The timeout field is set directly rather than through fxobe, because no connection
			// exists yet to pass it to.
			this.timeout = 120000;
			this.encoding = new UTF8Encoding(false);
		}

		/// <summary>
		/// Detaches the connection from this object and hands it to the caller; afterwards fjehl
		/// will not close it and the next wqhjj opens a new one.
		/// </summary>
		protected ffhsf pstge()
		{
			ffhsf ffhsf = this.connection;
			if (ffhsf == null)
			{
				throw new InvalidOperationException("");
			}
			this.connection = null;
			return ffhsf;
		}

		/// <summary>
		/// Called before every write in SendData, so a cancellation stops a body upload between
		/// writes.
		/// </summary>
		public void jdrli()
		{
			if (this.jjtrj)
			{
				throw new HttpException("", xjynh.npndk);
			}
		}

		/// <summary>
		/// Cancels first so that jdrli fails on any later write, then closes the connection but
		/// leaves the field set; errors while closing are logged at Info, not thrown.
		/// </summary>
		public void mdmet()
		{
			CancellationTokenSource cancellationTokenSource = this.cancellation;
			if (cancellationTokenSource != null)
			{
				cancellationTokenSource.Cancel();
			}
			ffhsf ffhsf = this.connection;
			if (ffhsf == null)
			{
				return;
			}
			try
			{
				this.ihnil(hiaxb.Debug, "", "", new object[]
				{
					this.uisgv
				});
				ffhsf.qczwl();
			}
			catch (Exception ex)
			{
				this.ihnil(hiaxb.Info, "", "", new object[]
				{
					this.uisgv,
					ex
				});
			}
		}

		public void Dispose()
		{
			this.fjehl();
		}

		/// <summary>
		/// The field is cleared before closing, so a second call returns at once; close errors are
		/// logged, not thrown.
		/// </summary>
		public void fjehl()
		{
			ffhsf current = this.connection;
			if (current == null)
			{
				return;
			}
			this.connection = null;
			this.ihnil(hiaxb.Debug, "", "", new object[]
			{
				this.uisgv
			});
			try
			{
				current.qczwl();
			}
			catch (Exception ex)
			{
				this.ihnil(hiaxb.Error, "", "", new object[]
				{
					this.uisgv,
					ex
				});
			}
		}

		/// <summary>
		/// Reports whether the current connection can take another request: it must exist, not be
		/// cancelled, and both eowyc(false) and ahrri must be false.
		/// </summary>
		public bool hmubw()
		{
			try
			{
				ffhsf current = this.connection;
				if (current == null)
				{
					return false;
				}
				if (this.jjtrj)
				{
					return false;
				}
				if (this.connection.eowyc(false))
				{
					return false;
				}
				if (this.connection.ahrri)
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				// Socket, naodg and disposal errors are logged at Debug and other errors at Error;
				// either way the connection is closed and false is returned.
				hiaxb level = (ex is SocketException || ex is naodg || ex is ObjectDisposedException) ? hiaxb.Debug : hiaxb.Error;
				this.ihnil(level, "", "", new object[]
				{
					ex
				});
				this.fjehl();
			}
			return false;
		}

		public void wysap(string target)
		{
			this.nzpny("", target, null);
		}

		/// <summary>
		/// A null header collection keeps the existing one and calls febgl on it; a given
		/// collection replaces it. The body settings from any earlier request are cleared.
		/// </summary>
		public void nzpny(string requestMethod, string target, vrvyh requestHeaders)
		{
			if (this.requestTarget != null)
			{
				throw new InvalidOperationException("");
			}
			this.requestTarget = target;
			this.agaou = requestMethod;
			this.body = null;
			this.chunked = false;
			this.bodyLength = default(long?);
			this.bodyProgress = null;
			if (requestHeaders == null)
			{
				this.headers.febgl();
				return;
			}
			this.headers = requestHeaders;
		}

		public void bbhsz(Stream content, bool useChunked, long? length, Action<int> progress)
		{
			if (content == null)
			{
				throw new ArgumentNullException("");
			}
			if (this.body != null)
			{
				throw new InvalidOperationException("");
			}
			this.body = content;
			this.chunked = useChunked;
			// Example: length -1 becomes null, so geapc later reads the length from the stream
			// unless chunked transfer is used.
			this.bodyLength = ((length != null && length.Value >= 0L) ? length : default(long?));
			this.bodyProgress = progress;
		}

		public virtual void afkbd(bool value)
		{
		}

		/// <summary>
		/// Reuses the open connection unless kymco(0) reports true, in which case it is closed and
		/// a new one is opened through swtcs.
		/// </summary>
		public void wqhjj()
		{
			bool flag = false;
			try
			{
				if (this.connection != null && this.connection.kymco(0))
				{
					this.fjehl();
				}
				if (this.connection == null)
				{
					this.ihnil(hiaxb.Info, "", "", new object[]
					{
						this.connected ? "secure" : "",
						this.uriScheme,
						this.host,
						this.port
					});
					// The environment is logged for each new connection unless myqcj is set.
					if (!this.myqcj)
					{
						eklly.bnmnq(this.daxom, ofzlu.ktnsc(), null, null, this.id, true);
					}
					thmet thmet = this.swtcs();
					this.connection = new ffhsf(null, thmet, this);
					this.connected = true;
					this.expectContinueAllowed = true;
					this.requestCount = 0;
				}
				this.afkbd(true);
				flag = true;
			}
			finally
			{
				// Any exception, including one from the afkbd hook, leaves no connection behind.
				if (!flag)
				{
					this.fjehl();
				}
			}
		}

		private void SendData(byte[] buffer, int offset, int count)
		{
			// vtyim can write fewer bytes than asked, so the loop advances offset and count by the
			// amount written until nothing is left.
			while (count > 0)
			{
				this.jdrli();
				int written = this.connection.vtyim(buffer, offset, count);
				if (!this.logger.qadlb)
				{
					this.panft(hiaxb.Verbose, "", "", buffer, offset, written);
				}
				offset += written;
				count -= written;
			}
		}

		private void SendHeaders(awkms head, bool maskCredentials)
		{
			this.ihnil(hiaxb.Debug, "", "", new object[]
			{
				head.Length
			});
			// Masking applies only when the caller asks for it and the credential-logging callback
			// returns false.
			bool masked = maskCredentials && !this.logCredentials();
			using (this.logger.qmhwu(masked))
			{
				head.ammdl(this.WriteToConnection);
			}
			// When masked and the logger is at Verbose or finer, the head is rendered again into a
			// separate buffer with the Authorization value masked, and that copy is logged.
			if (masked && this.daxom.splzb <= hiaxb.Verbose)
			{
				awkms copy = new awkms(BufferSize);
				this.WriteRequestHead(copy, true);
				copy.ammdl(this.LogRequestHead);
			}
		}

		private void SendBody()
		{
			// With qmmou set, no body bytes are written at all, although the head still describes
			// a body.
			if (this.qmmou)
			{
				return;
			}
			if (this.bodySent)
			{
				return;
			}
			Action<int> progress = this.bodyProgress;
			// An awkms is used directly as the segment source; any other stream is read in
			// BufferSize pieces through vaswg.zzjwz.
			awkms buffered = this.body as awkms;
			ocdhi<byte> source;
			if (buffered == null)
			{
				source = vaswg.zzjwz(this.body, BufferSize);
			}
			else
			{
				source = buffered;
			}
			string lengthInfo = (this.bodyLength != null) ? lttnu.huqko("", this.bodyLength.Value) : "";
			string sourceInfo = (buffered == null) ? "" : "";
			string chunkInfo = this.chunked ? "" : "";
			this.ihnil(hiaxb.Debug, "", "", new object[]
			{
				lengthInfo,
				sourceInfo,
				chunkInfo
			});
			int sent = 0;
			if (!this.chunked)
			{
				// Progress gets the running total: segments of 16384 and 1000 bytes report 16384,
				// then 17384.
				source.ephvm(delegate(ArraySegment<byte> segment)
				{
					this.SendData(segment.Array, segment.Offset, segment.Count);
					sent += segment.Count;
					if (progress != null)
					{
						progress(sent);
					}
				});
			}
			else
			{
				// Each segment is framed as its size line, CR LF, the data, CR LF; the one
				// MemoryStream is reused by resetting Position, and only Position bytes of
				// GetBuffer are sent.
				MemoryStream chunk = new MemoryStream();
				try
				{
					source.ephvm(delegate(ArraySegment<byte> segment)
					{
						string size = segment.Count.ToString("", atuvz.nnrdm);
						for (int i = 0; i < size.Length; i++)
						{
							chunk.WriteByte((byte)size[i]);
						}
						chunk.WriteByte(13);
						chunk.WriteByte(10);
						chunk.Write(segment.Array, segment.Offset, segment.Count);
						chunk.WriteByte(13);
						chunk.WriteByte(10);
						this.SendData(chunk.GetBuffer(), 0, (int)chunk.Position);
						sent += segment.Count;
						if (progress != null)
						{
							progress(sent);
						}
						chunk.Position = 0L;
					});
					// A zero-size chunk followed by an empty line ends the chunked body.
					chunk.WriteByte(48);
					chunk.WriteByte(13);
					chunk.WriteByte(10);
					chunk.WriteByte(13);
					chunk.WriteByte(10);
					this.SendData(chunk.GetBuffer(), 0, (int)chunk.Position);
				}
				finally
				{
					chunk.Dispose();
				}
			}
			// An awkms can be replayed on a retry or after a challenge; any other stream has been
			// consumed, and geapc treats Stream.Null as a body it can no longer send.
			if (!(this.body is awkms))
			{
				this.body = Stream.Null;
			}
			this.bodySent = true;
		}

		/// <summary>
		/// Decides whether a failure while sending the head earns one retry on a new connection; by
		/// default only SocketException does.
		/// </summary>
		public virtual bool oktlq(Exception error)
		{
			return error is SocketException;
		}

		private void SendRequestHead(bool maskCredentials)
		{
			this.wqhjj();
			this.ihnil(hiaxb.Info, "", "", new object[]
			{
				this.agaou,
				this.requestTarget
			});
			this.ihnil(hiaxb.Debug, "", "", new object[]
			{
				this.frtzy,
				(this.frtzy && this.snsbz["Authorization"] == null) ? "" : ""
			});
			awkms head = this.BuildRequestHead();
			bool sent = false;
			try
			{
				this.SendHeaders(head, maskCredentials);
				sent = true;
			}
			catch (Exception ex)
			{
				this.ihnil(hiaxb.Debug, "", "", new object[]
				{
					ex
				});
				if (!this.oktlq(ex))
				{
					throw;
				}
			}
			// A failure on a reused connection gets one retry: the connection is closed, reopened
			// and the same head bytes are sent again; a second failure propagates.
			if (!sent)
			{
				this.fjehl();
				this.wqhjj();
				this.SendHeaders(head, maskCredentials);
			}
			this.requestCount++;
		}

		/// <summary>
		/// A null response means nothing usable was read; the connection is closed so the next
		/// attempt in geapc reconnects.
		/// </summary>
		private bvcma ReadResponse()
		{
			if (this.connection == null)
			{
				throw new InvalidOperationException("");
			}
			bvcma bvcma = bvcma.mmwxq(this.connection, this);
			if (bvcma == null)
			{
				this.ihnil(hiaxb.Info, "", "", Array.Empty<object>());
				this.fjehl();
			}
			return bvcma;
		}

		/// <summary>
		/// Requires nzpny first. Sends the request and reads responses in a loop until one is final
		/// or no further authentication step applies, and returns that response.
		/// </summary>
		public bvcma geapc()
		{
			if (this.requestTarget == null)
			{
				throw new InvalidOperationException("");
			}
			bool succeeded = false;
			try
			{
				bvcma response = null;
				nfbhf context = null;
				bool handshakeDone = false;
				string scheme = null;
				string challenge = null;
				// With pre-authentication, credentials go in the first request when the allowed
				// methods overlap those kqvno holds from an earlier response, unless already
				// authenticated and xsfej is off.
				if (this.eehij)
				{
					if ((!this.authenticated || this.xsfej) && (this.wudrh & this.kqvno) != 0)
					{
						scheme = this.Authenticate(null, false, out context, out handshakeDone);
						this.expectContinueAllowed = true;
					}
				}
				else if (this.frtzy && this.humek(out scheme, out challenge))
				{
					if (challenge != null || scheme == "")
					{
						this.kqvno = vrvyh.cumbh(scheme);
						scheme = this.Authenticate(challenge, true, out context, out handshakeDone);
						this.expectContinueAllowed = true;
					}
				}
				if (this.body != null)
				{
					// An awkms always reports its length; a non-chunked stream without a known
					// length is asked for its Length so Content-Length can be sent.
					if (this.body is awkms || (!this.chunked && this.bodyLength == null))
					{
						this.bodyLength = new long?(this.body.Length);
					}
				}
				int attempts = 0;
				while (true)
				{
					// At most three attempts; a repeat is also refused when the previous attempt
					// got no response after its body was already sent.
					if (attempts >= 3 || (attempts > 0 && response == null && this.bodySent))
					{
						throw new HttpException("", xjynh.sqqhh);
					}
					// A one-shot body that was already consumed cannot be sent again, so the
					// request fails instead of sending an empty body.
					if (this.body == Stream.Null)
					{
						throw new HttpException("", xjynh.npndk);
					}
					this.SendRequestHead(scheme == "");
					if (this.body != null)
					{
						// Without expect-continue the body follows the head at once; with it, the
						// body is sent only when blwqs(ryram) and ahrri both return false,
						// otherwise the response is read first.
						if (!this.expectContinue || (!this.connection.blwqs(this.ryram) && !this.connection.ahrri))
						{
							this.SendBody();
						}
					}
					response = this.ReadResponse();
					if (response == null)
					{
						attempts++;
						continue;
					}
					if (response.dmmli == HttpStatusCode.SwitchingProtocols)
					{
						succeeded = true;
						return response;
					}
					// SendBody does nothing if the body has already gone out, so calling it here
					// is harmless; two Continue responses in a row are treated as a protocol
					// error.
					if (response.mgkmc == obspc.oyhih)
					{
						if (this.expectContinue)
						{
							this.SendBody();
						}
						response = this.ReadResponse();
						if (response == null)
						{
							attempts++;
							continue;
						}
						if (this.expectContinue && response.dmmli == HttpStatusCode.Continue)
						{
							response = this.ReadResponse();
							if (response == null)
							{
								attempts++;
								continue;
							}
							if (response.dmmli == HttpStatusCode.Continue)
							{
								throw this.mkgdo("", xjynh.jflpd, null);
							}
						}
					}
					bool released = false;
					// When pczke is false the connection is detached, so it is neither closed in
					// finally nor reused for the next request.
					if (!response.pczke)
					{
						this.pstge();
						released = true;
					}
					if (this.qmmou && response.mgkmc == obspc.vawcg)
					{
						throw this.mkgdo("", xjynh.oahnt, null);
					}
					// A response with mgkmc vawcg or ptxsu ends the loop; if a scheme was used,
					// the iqekk hook may store it and the object is marked authenticated.
					if (response.mgkmc == obspc.vawcg || response.mgkmc == obspc.ptxsu)
					{
						if (scheme != null)
						{
							if (this.frtzy && (scheme == "" || scheme == ""))
							{
								this.iqekk(scheme, challenge);
							}
							this.authenticated = true;
							this.ihnil(hiaxb.Info, "", "", new object[]
							{
								scheme
							});
						}
						break;
					}
					// Every status other than Unauthorized, ExpectationFailed included, ends the
					// loop and returns that response to the caller.
					if (response.dmmli == HttpStatusCode.ExpectationFailed || response.dmmli != HttpStatusCode.Unauthorized)
					{
						break;
					}
					// If the 401 arrived while the body was still held back, the body is written
					// first so the bytes the head promised reach the connection before it is
					// reused.
					if (this.expectContinue && !released)
					{
						this.SendBody();
					}
					this.expectContinueAllowed = true;
					if (!this.ProcessChallenge(response, ref scheme, ref context, ref handshakeDone, out challenge))
					{
						break;
					}
					response.fybbs();
					// Once a handshake finishes, qmmou is cleared so the following attempt sends
					// the real body.
					if (this.qmmou & handshakeDone)
					{
						this.qmmou = false;
					}
				}
				succeeded = true;
				return response;
			}
			catch (HttpException ex)
			{
				// Each failure is logged through znmmc; socket errors become HttpException with a
				// mapped status, and other exceptions are wrapped with status bahpi.
				this.znmmc("", ex);
				throw;
			}
			catch (SocketException ex)
			{
				this.znmmc("", ex);
				throw this.TranslateSocketError(ex);
			}
			catch (Exception ex)
			{
				this.znmmc("", ex);
				throw this.mkgdo("", xjynh.bahpi, ex);
			}
			finally
			{
				// Clearing the target lets nzpny start the next request; on failure the connection
				// is also closed so no half-finished exchange is reused.
				this.requestTarget = null;
				if (!succeeded && this.connection != null)
				{
					this.fjehl();
				}
			}
		}

		/// <summary>
		/// Returns true when a new Authorization header has been set and the request should be sent
		/// again, false to give the 401 response back to the caller.
		/// </summary>
		private bool ProcessChallenge(bvcma response, ref string scheme, ref nfbhf context, ref bool handshakeDone, out string challenge)
		{
			challenge = null;
			IList<string> list = response.hmave.asjow("");
			foreach (string current in list)
			{
				this.ihnil(hiaxb.Debug, "", "", new object[]
				{
					current
				});
			}
			// On the first 401, the methods the server offers are recorded in kqvno; with no
			// allowed methods the response is returned as is.
			if (scheme == null)
			{
				this.kqvno = response.oxqjq;
				if (this.wudrh == 0)
				{
					return false;
				}
				this.vzygx(response);
				string prefix = "";
				foreach (string value in list)
				{
					if (value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					{
						challenge = value.Substring(prefix.Length);
						break;
					}
				}
				scheme = this.Authenticate(challenge, false, out context, out handshakeDone);
				return true;
			}
			if (context == null || scheme == "")
			{
				return false;
			}
			if (scheme == "")
			{
				return false;
			}
			if (handshakeDone)
			{
				return false;
			}
			// In later rounds the token after the scheme name, up to the next comma or the end of
			// the header value, is Base64-decoded and passed to the context for the next handshake
			// step.
			foreach (string current in list)
			{
				int num = current.IndexOf(scheme + "", StringComparison.OrdinalIgnoreCase);
				if (num >= 0)
				{
					num += scheme.Length + 1;
					int num2 = current.IndexOf(',', num);
					if (num2 < 0)
					{
						num2 = current.Length;
					}
					challenge = current.Substring(num, num2 - num);
					this.ihnil(hiaxb.Debug, "", "", new object[]
					{
						challenge
					});
					byte[] input = Convert.FromBase64String(challenge);
					byte[] array = context.qcysi(input, out handshakeDone);
					this.vzygx(response);
					this.SetAuthorization(scheme, array);
					return true;
				}
			}
			return false;
		}

		protected virtual void iqekk(string scheme, string challenge)
		{
		}

		protected virtual bool humek(out string scheme, out string challenge)
		{
			scheme = null;
			challenge = null;
			return false;
		}

		/// <summary>
		/// After cancellation, failures are logged at Info, and abort errors without the exception
		/// detail; otherwise they are logged at Error with the exception.
		/// </summary>
		public void znmmc(string operation, Exception error)
		{
			bool flag = this.jjtrj;
			if (flag)
			{
				if (yhprr.IsAbortError(error))
				{
					this.ihnil(hiaxb.Info, "", "", new object[]
					{
						operation
					});
					return;
				}
				this.ihnil(hiaxb.Info, "", "", new object[]
				{
					operation,
					error
				});
				return;
			}
			else
			{
				this.ihnil(hiaxb.Error, "", "", new object[]
				{
					operation,
					error
				});
				return;
			}
		}

		/// <summary>
		/// True when the exception, or its direct inner exception, is an HttpException with status
		/// npndk; ObjectDisposedException always gives false.
		/// </summary>
		private static bool IsAbortError(Exception error)
		{
			if (error == null)
			{
				return false;
			}
			if (error is ObjectDisposedException)
			{
				return false;
			}
			HttpException httpError = error as HttpException;
			HttpException innerHttpError = error.InnerException as HttpException;
			if (httpError != null && httpError.Status == xjynh.npndk)
			{
				return true;
			}
			if (innerHttpError != null)
			{
				return innerHttpError.Status == xjynh.npndk;
			}
			return false;
		}

		protected virtual HttpException mkgdo(string message, xjynh status, Exception innerException)
		{
			return new HttpException(message, status, innerException);
		}

		/// <summary>
		/// The code from apmab.uaims picks one of three statuses; codes outside the listed groups
		/// get status bahpi and a prefixed message.
		/// </summary>
		private HttpException TranslateSocketError(SocketException error)
		{
			int errorCode = apmab.uaims(error);
			string text = apmab.efgci(errorCode);
			xjynh xjynh;
			switch (errorCode)
			{
			case 10053:
			case 10054:
				xjynh = xjynh.sqqhh;
				break;
			case 10050:
			case 10051:
			case 10052:
			case 10057:
			case 10060:
			case 10061:
			case 10064:
			case 10065:
				xjynh = xjynh.wlejx;
				break;
			case 10109:
			case 11001:
			case 11004:
				xjynh = xjynh.yymea;
				break;
			default:
				xjynh = xjynh.bahpi;
				text = "" + text;
				break;
			}
			return this.mkgdo(text, xjynh, error);
		}

		public void vzygx(bvcma response)
		{
			if (this.ayqji)
			{
				this.ihnil(hiaxb.Debug, "", "", Array.Empty<object>());
				response.sjelr();
			}
		}

		private void SetAuthorization(string scheme, byte[] token)
		{
			string text = scheme + "" + Convert.ToBase64String(token);
			if (scheme != "")
			{
				this.ihnil(hiaxb.Debug, "", "", new object[]
				{
					text
				});
			}
			this.headers["Authorization"] = text;
		}

		protected virtual void vxiuq(nfbhf context)
		{
		}

		private string Authenticate(string challenge, bool stale, out nfbhf context, out bool handshakeDone)
		{
			// Only methods both offered by the server and allowed locally are tried; the three
			// context-based methods are tried first, in fixed order, each only if nfbhf.jzhuw
			// accepts it.
			ymfqq methods = this.kqvno & this.wudrh;
			string text;
			if (((int)methods & 16) != 0 && nfbhf.jzhuw(""))
			{
				text = "";
			}
			else if ((methods & ymfqq.mrnsd) != 0 && nfbhf.jzhuw(""))
			{
				text = "";
			}
			else if ((methods & ymfqq.xcdyt) != 0 && nfbhf.jzhuw(""))
			{
				text = "";
			}
			else
			{
				text = null;
			}
			string text2 = this.nllzo;
			string text3;
			string text4;
			if (string.IsNullOrEmpty(text2))
			{
				text2 = null;
				text3 = null;
			}
			else
			{
				int num = text2.IndexOf('\\');
				if (num < 0)
				{
					num = text2.IndexOf('/');
				}
				if (num >= 0)
				{
					text3 = text2.Substring(0, num);
					text2 = text2.Substring(num + 1);
				}
				else
				{
					// Without a separator the domain is null when oyhaf is set, otherwise a fixed
					// default.
					text3 = (this.oyhaf ? null : "");
				}
			}
			text4 = this.bmnso;
			if (text4 == null)
			{
				text4 = "";
			}
			if (text != null)
			{
				this.ihnil(hiaxb.Info, "", "", new object[]
				{
					text,
					(text2 != null) ? "" : ""
				});
				// The context produces the first token from a null input; handshakeDone reports
				// whether more rounds are needed, and vxiuq lets subclasses adjust the context
				// first.
				context = new nfbhf(text, wtetu.nguoq, ezmxq.bkgbm, this.host, hosad.eostk, text2, text4, text3);
				this.vxiuq(context);
				byte[] token = context.qcysi(null, out handshakeDone);
				this.SetAuthorization(text, token);
				return text;
			}
			// Challenge-based authentication needs both a challenge and a user name; jeclm builds
			// the whole header value from the full nllzo and the method and target.
			if (challenge != null && (methods & ymfqq.uqktq) != 0)
			{
				if (text2 == null)
				{
					throw new HttpException("", xjynh.npndk);
				}
				context = null;
				handshakeDone = true;
				string text5 = new jeclm(challenge, this.uriScheme, false).xystz(this.nllzo, this.bmnso, this.agaou, this.requestTarget, "", true);
				text = "";
				this.ihnil(hiaxb.Info, "", "", new object[]
				{
					stale ? "stale " : ""
				});
				this.headers["Authorization"] = "" + text5;
				return text;
			}
			if ((methods & ymfqq.nawmh) == 0)
			{
				throw new HttpException("", xjynh.npndk);
			}
			if (text2 == null)
			{
				throw new HttpException("", xjynh.npndk);
			}
			// The last option Base64-encodes the UTF-8 bytes of user name and password joined by a
			// separator; the domain part is not included.
			context = null;
			handshakeDone = true;
			byte[] array = Encoding.UTF8.GetBytes(text2 + "" + text4);
			text = "";
			this.ihnil(hiaxb.Info, "", "", new object[]
			{
				stale ? "stale " : ""
			});
			this.SetAuthorization(text, array);
			return text;
		}

		private awkms BuildRequestHead()
		{
			// Both flags are reset for every send attempt, so a retry or a reply to a challenge
			// writes the body again.
			this.expectContinue = false;
			this.bodySent = false;
			if (this.body != null)
			{
				// Chunked and length-based framing exclude each other: one header is set and the
				// other removed.
				if (this.chunked)
				{
					this.headers["Transfer-Encoding"] = "";
					this.headers["Content-Length"] = null;
				}
				else
				{
					this.headers["Transfer-Encoding"] = null;
				}
				if (this.qmmou)
				{
					this.headers["Content-Length"] = "";
				}
				else if (!this.chunked && this.bodyLength != null)
				{
					this.headers["Content-Length"] = this.bodyLength.ToString();
				}
				// Expect-continue needs the option, permission and a non-empty body; an unknown
				// length counts as zero, so a non-chunked body of unknown length never uses it.
				if (this.expectContinueAllowed && this.zejhy && (this.chunked || this.bodyLength.GetValueOrDefault() != 0L))
				{
					this.expectContinue = true;
				}
			}
			// Example: host "example.org" on port 8080 is combined with the port by lttnu.bkowl,
			// while on the scheme's default port the bare host is used.
			bool defaultPort = this.lwjox ? (this.port == 443) : (this.port == 80);
			string text = defaultPort ? this.host : lttnu.bkowl("", this.host, this.port);
			this.headers.uofyr(text);
			// Accept-Encoding and User-Agent are only filled in when the caller did not set them;
			// Content-Type defaults to "text/xml".
			if (this.headers["Accept-Encoding"] == null && this.mzypu != DecompressionMethods.None)
			{
				this.headers["Accept-Encoding"] = izmgr.ysadr(this.mzypu);
			}
			if (this.headers["User-Agent"] == null && this.jgxwe != null)
			{
				this.headers["User-Agent"] = this.jgxwe;
			}
			if (this.headers["Content-Type"] == null)
			{
				this.headers["Content-Type"] = "text/xml";
			}
			string contentType = this.headers["Content-Type"];
			if (contentType == null)
			{
				this.ihnil(hiaxb.Debug, "", "", Array.Empty<object>());
			}
			else
			{
				this.ihnil(hiaxb.Debug, "", "", new object[]
				{
					contentType
				});
			}
			awkms awkms = new awkms(BufferSize);
			this.WriteRequestHead(awkms, false);
			return awkms;
		}

		private void WriteRequestHead(awkms output, bool maskCredentials)
		{
			// AutoFlush is off, so the text reaches output only at the final Flush, after the
			// blank line that ends the head.
			StreamWriter writer = new StreamWriter(output, this.encoding);
			writer.NewLine = "";
			writer.AutoFlush = false;
			writer.WriteLine("", this.agaou, this.requestTarget, "");
			// The extra header line is appended after all headers unless an existing header of
			// that name already lists the token among its comma-separated values.
			bool addExpectHeader = this.expectContinue;
			this.headers.knpoy(delegate(string name, string value, object state)
			{
				if (addExpectHeader && string.Equals(name, "", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine("", name, value);
					if (vrvyh.retsa(value, "", StringComparison.OrdinalIgnoreCase, new char[]
					{
						','
					}))
					{
						addExpectHeader = false;
					}
					return;
				}
				// Only the logged copy masks the credentials; the head actually sent is written
				// with maskCredentials false.
				if (maskCredentials && string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase))
				{
					writer.WriteLine("", name, "");
					return;
				}
				writer.WriteLine("", name, value);
			}, null);
			if (addExpectHeader)
			{
				writer.WriteLine("");
			}
			writer.WriteLine();
			writer.Flush();
		}

		private void WriteToConnection(byte[] buffer, int count)
		{
			this.SendData(buffer, 0, count);
		}

		private void LogRequestHead(byte[] buffer, int count)
		{
			this.panft(hiaxb.Verbose, "", "", buffer, 0, count);
		}
	}
}
