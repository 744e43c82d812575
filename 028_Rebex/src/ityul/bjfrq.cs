/*
 * Sets up and runs the server side of one FTP session over an accepted socket, and holds its
 * per-connection state. The static constructor fills shared reply objects once. The instance
 * constructor picks control and data protection from the SSL mode and server settings, builds
 * server-side TLS parameters when TLS is used, and then wraps the socket in a connection with a
 * reader and a writer on top. khuto moves the state to Starting and launches the command-channel
 * loop. The byte-transfer members of guldy throw NotSupportedException, and the logging helpers
 * all forward to tslbe with wvomw.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
using Rebex.Security.Certificates;

namespace ityul
{
	internal partial class bjfrq : sujzw, acjei, nmgda, guldy
	{
		readonly xoonf jlerg = new xoonf();

		static bjfrq()
		{
			// Each shared reply gets its lines through ukcso. The abort reply gets two lines in
			// order, 426 and then 226.
			var openFailed = new xoonf();
			openFailed.ukcso(lvqnt);
			ulgrm = openFailed;

			var openTimedOut = new xoonf();
			openTimedOut.ukcso(feske);
			dmibq = openTimedOut;

			var secureTimedOut = new xoonf();
			secureTimedOut.ukcso(lrnxq);
			toeio = secureTimedOut;

			var secureFailed = new xoonf();
			secureFailed.ukcso(gzvqm);
			ukzzv = secureFailed;

			var resumptionRequired = new xoonf();
			resumptionRequired.ukcso(pwtyv);
			ivdge = resumptionRequired;

			var abortResponse = new xoonf();
			abortResponse.ukcso("426 Transfer aborted.");
			abortResponse.ukcso("226 'ABOR' OK.");
			iaskm = abortResponse;
		}

		public bjfrq(exaob p0, int p1, Socket p2, SslMode p3, CertificateChain[] p4, string p5)
		{
			cmxsy = p0;
			wiwgy = p1;
			tdvxk = p3;
			mliwe = p4;
			zefjk = p0.liudw;
			isyip = p5;
			// The Windows-path setting is read once here, so this session keeps the value it had
			// at construction.
			xvpur = zefjk.AcceptWindowsPaths;

			mbfgf = new fzakx<wfxiq>();
			xpoag = new tfywj();

			wvomw = new vedye(cbmna.SessionType, p1, null);

			sqfbm = new egczf();

			jqceb = new uaymf();

			vdgnz = DateTime.UtcNow;

			iuxlk = string.Empty;

			eywfh = "/";

			rjbrv = new fitpf();

			// This builds a chain: wrsed comes from rjbrv's tduts, and glxjd comes from wrsed's.
			// hdlbp relies on wrsed to make a new glxjd.
			wrsed = fitpf.nekyg(rjbrv.tduts);
			glxjd = fitpf.nekyg(wrsed.tduts);

			gxnlp = new fbwym(xqhbm, zefjk.xzhgo, zefjk.stbus, xnqik);

			bool flag = false;

			// With None there is no TLS. With Implicit, TLS is on from the start and control
			// protection is Required. With Explicit, the settings decide, and TLS is prepared
			// unless control protection is Disabled.
			switch (tdvxk)
			{
				case SslMode.None:
					gdiaf = FtpProtection.Disabled;
					flgll = FtpProtection.Disabled;
					break;
				case SslMode.Implicit:
					gdiaf = FtpProtection.Required;
					flgll = zefjk.FtpDataProtection;
					flag = true;
					break;
				case SslMode.Explicit:
					gdiaf = zefjk.FtpControlProtection;
					flgll = zefjk.FtpDataProtection;
					flag = gdiaf != FtpProtection.Disabled;
					break;
			}

			if (flag)
			{
				var tlsParameters = zefjk.TlsParameters;
				// If the settings have no TLS parameters, a default instance is used instead.
				tlsParameters = tlsParameters == null ? new TlsParameters() : tlsParameters.Clone();
				tlsParameters.aobju = true;

				TlsVersion version = tlsParameters.gpwed();

				// When ymfyf is false, the TLS13 bit is removed from the version mask. For
				// example, TLS12|TLS13 becomes TLS12.
				if (!tlsParameters.ymfyf())
				{
					version &= ~TlsVersion.TLS13;
				}
				else
				{
					tlsParameters.ztimo = new mbuzd(100, 50, 3600);
				}

				tlsParameters.Version = version;
				tlsParameters.Entity = TlsConnectionEnd.Server;
				// TLS parameters are only assigned to lvreh when flag is true. Otherwise this code
				// leaves lvreh unassigned.
				tlsParameters.seupe = 0;
				lvreh = tlsParameters;
			}

			// flag is passed to the connection, so an Implicit session starts with TLS enabled.
			mukio = new vvywg(p2, flag, false, zefjk, lvreh, gxnlp, wvomw, wrsed.tduts);
			vwyri = new wkjkj(mukio, zefjk.FtpEncoding, zefjk.aydxr);
			agpet = new ikaju(mukio, zefjk.FtpEncoding);
		}

		/// <summary>
		/// This is the callback given to fbwym. It logs at Error through ksppw and always passes
		/// true.
		/// </summary>
		void xnqik(string p0, Exception p1)
		{
			ksppw(p0, p1, true);
		}

		internal void bceun(ServerSession p0)
		{
			aekgp = p0;
			lojmx = p0;
		}

		/// <summary>
		/// Both paths share the token from hdlbp. The endpoint p2 is only used for hkvue, and any
		/// other connect type throws.
		/// </summary>
		zqpvy<ueqxz> ebuss(wdbjx p0, bool p1, IPEndPoint p2 = null)
		{
			zrbod token = hdlbp();

			if (p0 == wdbjx.pqits)
			{
				return oittx(p1, token);
			}

			if (p0 == wdbjx.hkvue)
			{
				return otqqe(p2, p1, token);
			}

			throw ewdwo("Unexpected connect type.");
		}

		/// <summary>
		/// Returns true for the listed exception types or when tslbe.dpkgn accepts the exception.
		/// Any other exception gives false.
		/// </summary>
		bool phwov(Exception p0)
		{
			return p0 is FtpSessionException || p0 is FilesystemException || 
				p0 is TlsException || p0 is SocketException ||
				p0 is TimeoutException || tslbe.dpkgn(p0);
		}

		zrbod hdlbp()
		{
			// Once glxjd reports vmwhj, it is disposed and replaced from wrsed, so callers never
			// get the token of a spent source.
			if (glxjd.vmwhj)
			{
				glxjd.Dispose();
				glxjd = fitpf.nekyg(wrsed.tduts);
			}

			return glxjd.tduts;
		}

		void gxlmv()
		{
			jqceb.huctr = 0;
			gxnlp.wasaj();
		}

		static FtpSessionException ewdwo(string p0, params object[] p1)
		{
			return new FtpSessionException(kgqsw.hkaab(p0, p1), false);
		}

		/// <summary>
		/// The timeout check only runs when p3 is true, and it is done before the cancel check. For
		/// example, p1 "Upload." with a canceled exception logs "Upload. Canceled.".
		/// </summary>
		void nzznq(Exception p0, string p1, LogLevel p2 = LogLevel.Error, bool p3 = false)
		{
			if (p3 && mqirj(p0))
			{
				qosvq(p1 + " Timed out.");
				return;
			}

			if (tslbe.dpkgn(p0))
			{
				qosvq(p1 + " Canceled.");
				return;
			}

			tgynr(p2, p1 + " Failed: {0}", p0, true);
		}

		#region Session life cycle

		public yrpio gomev()
		{
			throw new NotSupportedException();
		}

		public void khuto()
		{
			// A failed move to Starting means the session has already run. The message depends on
			// whether the state is already opened.
			if (!pskue(FtpState.Starting))
			{
				if (xpoag.IsOpened)
				{
					throw new InvalidOperationException("Session was already closed.");
				}

				throw new InvalidOperationException("Session was already started.");
			}

			// new FTP command channel
			var iscxp = new fzakx<wfxiq>();

			// save command channel loop task
			vatio = iscxp.yaoei;

			// start command channel
			tmirz.gehnn(grbzf(iscxp));
		}

		bool pskue(FtpState p0)
		{
			return xpoag.TryUpdate(p0);
		}

		#endregion

		#region Connection/connection related public properties

		public int pvoup => wiwgy;

		public object lojmx
		{
			get => tcyeq;
			set => tcyeq = value;
		}

		object sujzw.sbhag => sqfbm.pyuiz;

		public TlsCipher bfser => mukio.cbohi;

		public EndPoint hizev => mukio.nxzkd;

		public EndPoint dwmjj => mukio.gneak;

		public string iuxlk
		{
			get => loqox;
			set => loqox = value;
		}

		public ILogWriter kvjqz
		{
			get => wvomw.qtywd;
			set => wvomw.qtywd = value;
		}

		pybfj sujzw.xrukh => tslbe.noaeq(xpoag);

		DateTime sujzw.ucurc => vdgnz;

		DateTime sujzw.ixwxf => gxnlp.atpwo;

		public yrpio jdnza => vatio;

		/// <summary>
		/// No exception is ever reported here.
		/// </summary>
		Exception sujzw.zdrpo => null;

		/// <summary>
		/// The session reports itself as its only connection.
		/// </summary>
		nmgda[] sujzw.bxtkw()
		{
			return new nmgda[]
			{
				this
			};
		}

		yrpio sujzw.cuwdb()
		{
			return bdsex(false);
		}

		public event EventHandler<htlfy<Exception>> ufeqg
		{
			add
			{
				var scvzq = uagek;
				EventHandler<htlfy<Exception>> mgyle;  // compare-exchange

				// Lock-free add: if another thread changes uagek between the read and the swap,
				// CompareExchange returns that newer value and the loop retries.
				do
				{
					mgyle = scvzq;
					EventHandler<htlfy<Exception>> value2 = (EventHandler<htlfy<Exception>>)Delegate.Combine(mgyle, value);
					scvzq = Interlocked.CompareExchange(ref uagek, value2, mgyle);
				} while (scvzq != mgyle);
			}
			remove
			{
				var scvzq = uagek;
				EventHandler<htlfy<Exception>> mgyle;  // compare-exchange

				do
				{
					mgyle = scvzq;
					EventHandler<htlfy<Exception>> value2 = (EventHandler<htlfy<Exception>>)Delegate.Remove(mgyle, value);
					scvzq = Interlocked.CompareExchange(ref uagek, value2, mgyle);
				} while (scvzq != mgyle);
			}
		}


		void htjxe(Exception p0)
		{
			// The handler is copied into a local, so a concurrent remove between the null check
			// and the call cannot cause a null invocation.
			var eventHandler = uagek;
			if (eventHandler != null)
			{
				eventHandler(this, new htlfy<Exception>(p0));
			}
		}


		string nmgda.jlcqp => sybcx;

		DateTime nmgda.fxhyv => vdgnz;

		long nmgda.hypio => mukio.wijeo;

		long nmgda.oicgn => mukio.pgjvl;

		tlygd nmgda.ysljh => null;

		#endregion

		#region Dummy connection implementation

		/// <summary>
		/// True only while the state is Closing.
		/// </summary>
		bool guldy.chcfq => xpoag.Value == FtpState.Closing;

		int guldy.vrmcx => wiwgy;

		/// <summary>
		/// None of the data-transfer members of guldy are supported; each one throws.
		/// </summary>
		zqpvy<int> guldy.fcvnd(byte[] p0, int p1, int p2)
		{
			throw new NotSupportedException();
		}

		zqpvy<int> guldy.olvcl(int p0, byte[] p1, int p2, int p3)
		{
			throw new NotSupportedException();
		}

		public zqpvy<int> ziiya(int p0, pwext<byte> p1)
		{
			throw new NotSupportedException();
		}

		public zqpvy<int> gxfwg(int p0, pwext<byte> p1, zrbod p2)
		{
			throw new NotSupportedException();
		}

		public zqpvy<int> gcqkw(pwext<byte> p0)
		{
			throw new NotSupportedException();
		}

		yrpio guldy.gjiyj()
		{
			throw new NotSupportedException();
		}

		yrpio guldy.ldcpl(int? p0)
		{
			throw new NotSupportedException();
		}

		yrpio guldy.caiqz()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region Logging for the generic session

		/// <summary>
		/// All of these helpers pass the session's log writer wvomw to tslbe.
		/// </summary>
		internal void qosvq(string p0)
		{
			tslbe.mxdgt(wvomw, p0);
		}

		internal void urpju(string p0, object p1)
		{
			tslbe.qmrjc(wvomw, p0, p1);
		}

		internal void zabfb(string p0, object p1, object p2)
		{
			tslbe.iprjp(wvomw, p0, p1, p2);
		}

		internal void jfhuj(string p0)
		{
			tslbe.amdbj(wvomw, p0);
		}

		internal void mgabo(string p0, object p1)
		{
			tslbe.hcvfu(wvomw, p0, p1);
		}

		internal void jcccx(string p0, object p1, object p2)
		{
			tslbe.euwrs(wvomw, p0, p1, p2);
		}

		/// <summary>
		/// Logs at Error, with p2 forwarded unchanged to tgynr.
		/// </summary>
		internal void ksppw(string p0, Exception p1, bool p2 = true)
		{
			tgynr(LogLevel.Error, p0, p1, p2);
		}

		internal void mrajz(string p0)
		{
			tslbe.pudlm(wvomw, p0);
		}

		internal void gbmxk(string p0, object p1)
		{
			tslbe.bzmwe(wvomw, p0, p1);
		}

		internal void tgynr(LogLevel p0, string p1, Exception p2, bool p3 = true)
		{
			tslbe.ukgkh(wvomw, p0, p1, p2, p3);
		}

		#endregion
	}
}
