/*
 * An abstract SSH session core that keeps per-connection state such as endpoints, session id,
 * start time, authentication state, negotiated objects and counters, with one lock object guarding
 * the fields read across threads. Its event accessors add and remove handlers with lock-free
 * compare-and-swap loops. Logging helpers filter by the logger's threshold and, in some variants,
 * by the session role in nxfjx, then all funnel into nffvq. zkxhu turns a failure reason into a
 * logged SshException. vabxw routes each received packet to one of three continuations, and beuen
 * parses the peer's identification line and sets a legacy flag for some peer versions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace ntcst
{
	/// <summary>
	/// Handles SSH2 connection protocol.
	/// See RFC 4253 (https://tools.ietf.org/html/rfc4253).
	/// </summary>
	internal abstract partial class ahwmh : ztgoa, IAsyncDisposable
	{
		/// <summary>
		/// Guards the mutable fields that the property accessors below read and write, so each
		/// value is read or replaced as a whole across threads.
		/// </summary>
		private readonly object tfkgs = new object();

		private const int qjrgs = 20000;

		/// <summary>
		/// Cast to wktdp and used as the log level for the message zkxhu writes.
		/// </summary>
		private const int iqnzn = 30;

		private const int fymgy = 120;

		private const int ygxah = 8192;

		private const int poyen = 50;

		private readonly kbhjd fqhlj;
		private readonly Type smecz;
		private readonly int wzfio;
		private readonly pijkr nxfjx;  // Client or Server
		private readonly string gfjhs;
		private readonly wktdp wxutm;
		private Task aswbv;

		private readonly int bykyq;
		private qddlh? ormfs;
		/// <summary>
		/// Elapsed-time fields such as jqsoz are tick counts taken from the same clock, so
		/// subtracting this baseline and adding the result to oyarm gives a wall-clock time.
		/// </summary>
		private readonly int ahfed;  // (client+server) TickCount when we started
		private readonly DateTime oyarm;

		private readonly EndPoint jamhz;

		private readonly EndPoint twhlu;

		/// <summary>
		/// Also the TickCount of the last write; trppz converts it to a DateTime.
		/// </summary>
		private int mkgqv;

		private readonly nbuvr tkmof;
		private gejoq xdmdn;

		private readonly lyoyw tyfao;

		private readonly zesdc ooxpr;

		private readonly nbuvr rafqh;
		private byte[] qinvd;

		private gejoq ritpk;
		private oeggi btwan;
		private aiihi aqcgk;
		private string? untty;
		private readonly string yavro;
		private int swlcr;
		private bool zzpkp;


		private byte[]? tdnfz;
		private byte[]? xngfc;
		private byte[]? vzqtk;
		private twmsi? uzqtn;
		private twmsi? mimyr;
		private gzwgb? drcjo;
		private kobfh? bilke;
		private twmsi? gjlgb;
		private rutlk? bcklr;
		private lbqsj? adihk;
		private eydsb? ydkad;
		private int sdsfr;
		private int jqsoz;
		private int gztqq;
		private long ntxnt;
		private bool xlquv;
		private bool luhkn;
		private bool ifutb;
		private bool swvef;
		private zisac bzxuq;               // Logging

		private bool mluai;

		private int qxbkk;

		private int ygbeh;
		private int unqoq;
		private int thdua;
		private long dongv;

		private Task xnwnb;
		private readonly lcpmo sjxyj;
		private object? nfbel;
		private CancellationTokenSource ewovy;

		private bool sogdl;

		private readonly tlbrc qesys;
		private readonly CancellationTokenSource bkjyq;
		private readonly CancellationTokenSource frrui;
		/// <summary>
		/// Field reads such as the one for ydkad are taken under tfkgs into a local before use.
		/// </summary>
		private readonly bcwak<yfikh> brudl;
		private Task przsb;

		private EventHandler? ppcgc;
		private EventHandler? rcojw;
		private EventHandler<ddbhg<Exception>>? rmrer;

		internal abstract bool xnyny { get; }

		internal abstract rutlk ijlpq(string name, bool flag);

		internal abstract kfwcb bfxsp(string first, string second);

		internal abstract lbqsj yzagx();

		/// <summary>
		/// Reads the current delegate, builds a combined one and installs it only if the field
		/// still holds the value read; if another thread changed it meanwhile, the loop retries
		/// with the newer value, so no subscription is lost without taking a lock.
		/// </summary>
		public event EventHandler dgbkl {
			add {
				EventHandler? current = ppcgc;
				EventHandler? previous;
				do {
					previous = current;
					EventHandler? combined = (EventHandler?)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref ppcgc, combined, previous);
				} while (!ReferenceEquals(current, previous));
			}
			// Same compare-and-swap retry as add; removing a handler that is not subscribed leaves
			// the list unchanged.
			remove {
				EventHandler? current = ppcgc;
				EventHandler? previous;
				do {
					previous = current;
					EventHandler? remaining = (EventHandler?)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref ppcgc, remaining, previous);
				} while (!ReferenceEquals(current, previous));
			}
		}

		public event EventHandler mgfwn {
			add {
				EventHandler? current = rcojw;
				EventHandler? previous;
				do {
					previous = current;
					EventHandler? combined = (EventHandler?)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref rcojw, combined, previous);
				} while (!ReferenceEquals(current, previous));
			}
			remove {
				EventHandler? current = rcojw;
				EventHandler? previous;
				do {
					previous = current;
					EventHandler? remaining = (EventHandler?)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref rcojw, remaining, previous);
				} while (!ReferenceEquals(current, previous));
			}
		}

		/// <summary>
		/// Marked obsolete with error set to true, so any code that subscribes fails to compile;
		/// the accessors still store handlers in rmrer.
		/// </summary>
		[Obsolete("The event is deprecated, and it is not raised.", true)]
		public event EventHandler<ddbhg<Exception>> rxnyl {
			add {
				EventHandler<ddbhg<Exception>>? current = rmrer;
				EventHandler<ddbhg<Exception>>? previous;
				do {
					previous = current;
					EventHandler<ddbhg<Exception>>? combined = (EventHandler<ddbhg<Exception>>?)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref rmrer, combined, previous);
				} while (!ReferenceEquals(current, previous));
			}
			remove {
				EventHandler<ddbhg<Exception>>? current = rmrer;
				EventHandler<ddbhg<Exception>>? previous;
				do {
					previous = current;
					EventHandler<ddbhg<Exception>>? remaining = (EventHandler<ddbhg<Exception>>?)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref rmrer, remaining, previous);
				} while (!ReferenceEquals(current, previous));
			}
		}

		public gzwgb? lgyra() {
			return drcjo;
		}

		public int ovmfm {
			get {
				return bykyq;
			}
		}

		/// <summary>
		/// Returns qddlh.aglmh while ormfs has not been set.
		/// </summary>
		public qddlh ptvmm {
			get {
				qddlh? value;
				lock (tfkgs) {
					value = ormfs;
				}

				return value ?? qddlh.aglmh;
			}
		}

		public object? mpdba {
			get {
				lock (tfkgs) {
					return nfbel;
				}
			}
			set {
				lock (tfkgs) {
					nfbel = value;
				}
			}
		}

		public string? uarat {
			get {
				return untty;
			}
		}

		public byte[]? ngqel {
			get {
				lock (tfkgs) {
					return vzqtk;
				}
			}
		}

		internal twmsi? uqoib {
			get {
				lock (tfkgs) {
					return mimyr;
				}
			}
		}

		internal kobfh? gcvgs {
			get {
				lock (tfkgs) {
					return bilke;
				}
			}
		}

		public EndPoint mhplt {
			get {
				return jamhz;
			}
		}

		public EndPoint eejdr {
			get {
				return twhlu;
			}
		}

		protected internal CancellationTokenSource kprna {
			get {
				lock (tfkgs) {
					return ewovy;
				}
			}
			private set {
				lock (tfkgs) {
					ewovy = value;
				}
			}
		}

		/// <summary>
		/// Returns the list built by ystfy when a services object is set, otherwise eydsb.cyvyg.
		/// </summary>
		fubad[] ztgoa.ugjpn() {
			eydsb? services;
			lock (tfkgs) {
				services = ydkad;
			}

			if (services != null) {
				return ydkad!.ystfy();
			}

			return eydsb.cyvyg;
		}

		/// <summary>
		/// Yields null when ydkad is unset or is not a wvkgo.
		/// </summary>
		object ztgoa.nkvpy {
			get {
				wvkgo? services;
				lock (tfkgs) {
					services = ydkad as wvkgo;
				}

				if (services != null) {
					return services.efoba();
				}

				return null!;
			}
		}

		aiihi ztgoa.vvrmj {
			get {
				return aqcgk;
			}
		}

		DateTime ztgoa.lhspz {
			get {
				return oyarm;
			}
		}

		/// <summary>
		/// Converts the last-write tick count to wall-clock time by offsetting the start time; for
		/// example, with ahfed 1000 and jqsoz 6000 the result is oyarm plus 5000 milliseconds.
		/// </summary>
		DateTime ztgoa.trppz {
			get {
				int lastWrite;
				lock (tfkgs) {
					lastWrite = jqsoz;
				}

				return oyarm.AddMilliseconds(lastWrite - ahfed);
			}
		}

		public Task mttea {
			get {
				return sjxyj.hhvov;
			}
		}

		public Exception icitg {
			get {
				return sjxyj.pcgmx.vwnxt(default(Exception));
			}
		}

		public zisac tvafx {
			get {
				return bzxuq;
			}
			set {
				bzxuq = value;
			}
		}

		public int kqlgf {
			get {
				lock (tfkgs) {
					return qxbkk;
				}
			}
			set {
				lock (tfkgs) {
					qxbkk = value;
				}
			}
		}

		public bool eelvy {
			get {
				lock (tfkgs) {
					return mluai;
				}
			}
			set {
				lock (tfkgs) {
					mluai = value;
				}
			}
		}

		public int erycu {
			get {
				lock (tfkgs) {
					return ygbeh;
				}
			}
			set {
				lock (tfkgs) {
					ygbeh = value;
				}
			}
		}

		public int raqxq {
			get {
				lock (tfkgs) {
					return unqoq;
				}
			}
			set {
				lock (tfkgs) {
					unqoq = value;
				}
			}
		}

		public int nhcwr {
			get {
				lock (tfkgs) {
					return thdua;
				}
			}
			set {
				lock (tfkgs) {
					thdua = value;
				}
			}
		}

		public long rzdta {
			get {
				lock (tfkgs) {
					return dongv;
				}
			}
			set {
				lock (tfkgs) {
					dongv = value;
				}
			}
		}

		public int wumzq {
			get {
				lock (tfkgs) {
					return swlcr;
				}
			}
			set {
				lock (tfkgs) {
					swlcr = value;
				}
			}
		}

		public bool oiohj {
			get {
				lock (tfkgs) {
					return sogdl;
				}
			}
			set {
				lock (tfkgs) {
					sogdl = value;
				}
			}
		}

		/// <summary>
		/// Logs variable-argument messages in main session log.
		/// </summary>
		private void nffvq(wktdp level, string message) {
			// Only sessions whose role is hsuui get the session id prefix, so with bykyq 5 the
			// message "x" is logged as "Session 5: x".
			string text = message;
			if (this.nxfjx == pijkr.hsuui) {
				text = iifix.vktme("Session {0}: {1}", bykyq, message);
			}

			// Does no null or level check itself; every caller tests bzxuq and its threshold btuqs
			// first.
			this.bzxuq.jvdtf(level, this.smecz, this.wzfio, "SSH", text);
		}

		/// <summary>
		/// The threshold test runs before formatting, so messages below btuqs cost only the
		/// comparison.
		/// </summary>
		public void gbhiz(wktdp level, string message) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, message);
			}
		}

		public void vzefj(wktdp level, string format, params object[] args) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, iifix.efmfn(format, args));
			}
		}

		public void atrrc(wktdp level, string format, object arg0) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, iifix.pwsfm(format, arg0));
			}
		}

		/// <summary>
		/// Calls to this method, argument evaluation included, are compiled out unless
		/// SSH_CHECKED_BUILD is defined.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		private void xmckt<TA1>(wktdp level, string format, TA1 arg0) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, iifix.pwsfm(format, arg0));
			}
		}

		[Conditional("SSH_CHECKED_BUILD")]
		private void hddvt(wktdp level, string message) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, message);
			}
		}

		public void xqnzn(wktdp level, string format, object arg0, object arg1) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, iifix.vktme(format, arg0, arg1));
			}
		}

		public void zgtra(wktdp level, string format, object arg0, object arg1, object arg2) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.nffvq(level, iifix.lzhyh(format, arg0, arg1, arg2));
			}
		}


		/// <summary>
		/// This group logs only when the role is hsuui; the one starting at knifl logs only when
		/// the role is kvhkf.
		/// </summary>
		public void nkutf(wktdp level, string message) {
			if (this.nxfjx == pijkr.hsuui) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, message);
				}
			}
		}

		public void nnmmi(wktdp level, string format, object arg0) {
			if (this.nxfjx == pijkr.hsuui) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.pwsfm(format, arg0));
				}
			}
		}

		public void zhobx(wktdp level, string format, object arg0, object arg1) {
			if (this.nxfjx == pijkr.hsuui) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.vktme(format, arg0, arg1));
				}
			}
		}

		public void ydtun(wktdp level, string format, object arg0, object arg1, object arg2) {
			if (this.nxfjx == pijkr.hsuui) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.lzhyh(format, arg0, arg1, arg2));
				}
			}
		}

		public void hmfpc(wktdp level, string format, params object[] args) {
			if (this.nxfjx == pijkr.hsuui) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.efmfn(format, args));
				}
			}
		}


		public void knifl(wktdp level, string message) {
			if (this.nxfjx == pijkr.kvhkf) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, message);
				}
			}
		}

		public void rrqkk(wktdp level, string format, object arg0) {
			if (this.nxfjx == pijkr.kvhkf) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.pwsfm(format, arg0));
				}
			}
		}

		public void pngzb(wktdp level, string format, object arg0, object arg1) {
			if (this.nxfjx == pijkr.kvhkf) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.vktme(format, arg0, arg1));
				}
			}
		}

		public void impoy(wktdp level, string format, object arg0, object arg1, object arg2) {
			if (this.nxfjx == pijkr.kvhkf) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.lzhyh(format, arg0, arg1, arg2));
				}
			}
		}

		public void wzdcq(wktdp level, string format, params object[] args) {
			if (this.nxfjx == pijkr.kvhkf) {
				if (this.bzxuq != null && level >= bzxuq.btuqs) {
					this.nffvq(level, iifix.efmfn(format, args));
				}
			}
		}


		/// Logs a variable-argument message in specified log
		internal void rtjzw(wktdp level, Type logType, int logId, string area, string format, params object[] args) {
			if (this.bzxuq != null && level >= bzxuq.btuqs) {
				this.bzxuq.jvdtf(level, logType, logId, area, iifix.efmfn(format, args));
			}
		}


		/// <summary>
		/// Picks a prefix by reason, logs it and returns the exception already marked as logged;
		/// for example, reason evpgf with message "Bad MAC" logs "Protocol error. Bad MAC". Four
		/// reasons pass the message through unprefixed, and any other reason gets "Unexpected
		/// error.".
		/// </summary>
		internal SshException zkxhu(fkgzs reason, string message, bool isCausedByRemote = true) {
			string text;
			switch (reason) {
				case fkgzs.evpgf:
					text = "Protocol error. {0}";
					break;
				case fkgzs.vogtq:
					text = "Key exchange failed. {0}";
					break;
				case fkgzs.ptfxg:
					text = "Disconnecting. {0}";
					break;
				case fkgzs.ptlyw:
				case fkgzs.vstdm:
				case fkgzs.spthu:
				case fkgzs.lgfsm:
					text = "{0}";
					break;
				default:
					text = "Unexpected error. {0}";
					break;
			}

			this.atrrc((wktdp)iqnzn, text, message);
			SshException ex = new SshException(isCausedByRemote, reason, message);
			ex.MarkAsLogged();
			return ex;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="ahwmh"/> class.
		/// </summary>
		internal ahwmh(kbhjd rawChannel, EndPoint remoteEndPoint, EndPoint localEndPoint, Type logType, int logId, int sessionId, pijkr kind, isytl settings)
		{
			if (rawChannel == null) {
				throw new ArgumentNullException("rawChannel");
			}

			// Only kinds 0 to 2 are accepted; 651 and 652 treat 0 as server and both 1 and 2 as
			// client.
			if ((int)kind < 0 || (int)kind > 2) {
				throw new ArgumentOutOfRangeException("kind");
			}
			
			fqhlj = rawChannel;
			smecz = logType;
			wzfio = logId;
			nxfjx = kind;
			gfjhs = (int)kind == 0 ? "server" : "client";
			wxutm = (int)kind == 0 ? wktdp.yvpaz : wktdp.wougw;
			yavro = settings.uhjrs();
			jamhz = remoteEndPoint;
			twhlu = localEndPoint;
			bykyq = sessionId;
			tkmof = new nbuvr();
			xdmdn = new wfmmo { nteyt = true };
			tyfao = new lyoyw();
			rafqh = new nbuvr();
			qinvd = new byte[0];
			ritpk = new wfmmo { nteyt = true };
			ooxpr = new zesdc(new byte[4]);
			aswbv = lsvcx.ocbhu;
			aqcgk = aiihi.phtpr;
			swlcr = 131072;
			ewovy = new CancellationTokenSource();
			frrui = new CancellationTokenSource();
			bkjyq = new CancellationTokenSource();
			xnwnb = ahwmh.dkamq;
			przsb = lsvcx.ocbhu;
			sjxyj = new lcpmo();

			// Only the kvhkf role calls jodik on the lcpmo created just above.
			if (this.nxfjx == pijkr.kvhkf) {
				this.sjxyj.jodik();
			}

			this.qesys = new tlbrc(fdobv<byte>.esmdg);
			this.brudl = new bcwak<yfikh>();
			oyarm = DateTime.UtcNow;
			// All four tick fields start at the same value, so every interval measured from them
			// begins at zero.
			ahfed = (jqsoz = (gztqq = (sdsfr = Environment.TickCount)));
		}


		/// <summary>
		/// Calls chkie on the current object before replacing it; a null current value is skipped.
		/// </summary>
		internal void qwrhd(gejoq value) {
			gejoq gejoq = this.ritpk;
			if (gejoq != null) {
				gejoq.chkie();
			}

			this.ritpk = value;
		}

		internal gejoq jowjw {
			get {
				return this.ritpk;
			}
		}

		/// <summary>
		/// Same replace pattern as qwrhd, for the other gejoq slot held in xdmdn.
		/// </summary>
		internal void goggu(gejoq value) {
			if (this.xdmdn != null) {
				this.xdmdn.chkie();
			}

			this.xdmdn = value;
		}

		internal gejoq fcjtq {
			get {
				return this.xdmdn;
			}
		}

		/// <summary>
		/// Forwards to ixhgq with null as the second argument.
		/// </summary>
		internal ValueTask gezqh(ofedc packet)
		{
			return this.ixhgq(packet, null);
		}

		/// <summary>
		/// Three outcomes: when zqklj is true the packet goes to yteug; a zero htaqr goes to urndl
		/// with no exception; otherwise bytes are counted and aehmd continues.
		/// </summary>
		private ValueTask<int> vabxw(amgug received) {
			try {
				if (received.zqklj()) {
					return yteug(received.qiohb);
				}

				if (received.jvaoc.htaqr == 0) {
					return urndl(null);
				}

				// The byte counter ntxnt grows only while btwan is epeqb; it is updated under
				// tfkgs because other threads read it.
				lock (tfkgs) {
					if (btwan == oeggi.epeqb) {
						ntxnt += received.jvaoc.htaqr;
					}
				}

				tkmof.dybsg = received.jeyrz.htaqr;
			} catch (Exception ct) {
				atrrc(wktdp.mccti, "Error while receiving packet: {0}", ct);
				return urndl(ct);
			}

			return aehmd();
		}

		private oeggi nogxt() {
			lock (tfkgs) {
				return btwan;
			}
		}

		/// <summary>
		/// Parses the peer's identification string and detects legacy peer implementations.
		/// </summary>
		private void beuen(string welcome) {
			// The search starts at index 4, past the leading "SSH-", to find the dash after the
			// protocol version; for "SSH-2.0-OpenSSH_5.3" that dash is at 7, num is 8 and untty
			// becomes "OpenSSH_5.3".
			int num = welcome.IndexOf('-', 4) + 1;
			// num below 4 means no dash was found (IndexOf gave -1, so num is 0); num equal to the
			// length means the dash is the last character and nothing follows it.
			if (num < 4 || num >= welcome.Length) {
				throw new SshException(true, fkgzs.evpgf, "Invalid welcome message.");
			}

			untty = welcome.Substring(num);
			if (untty.Length == 0) {
				throw new SshException(true, fkgzs.evpgf, "Invalid welcome message.");
			}

			// This prefix returns early, leaving zzpkp unchanged.
			if (untty.StartsWith("Renci.SshNet.SshClient.0.0.1", StringComparison.Ordinal)) {
				return;
			}

			// Ordinal prefix tests on the software version set zzpkp for these peer families; the
			// flag is written under tfkgs.
			if (untty.StartsWith("OpenSSH_4.", StringComparison.Ordinal) || untty.StartsWith("OpenSSH_5.", StringComparison.Ordinal) || untty.StartsWith("Sun_SSH_1.", StringComparison.Ordinal) || untty.StartsWith("JSCH-0.1.", StringComparison.Ordinal)) {
				lock (tfkgs) {
					zzpkp = true;
				}
			}
		}

		/// <summary>
		/// The default implementation returns a task wrapping khwjt(true) from lsvcx.kmwpi.
		/// </summary>
		protected virtual Task<khwjt> cahid(bool flag) {
			return lsvcx.kmwpi(new khwjt(true));
		}

		/// <summary>
		/// Updates the authentication status.
		/// </summary>
		private void xgjtm(aiihi state) {
			lock (tfkgs) {
				aqcgk = state;
			}
		}

		/// <summary>
		/// Raises the <see cref="mgfwn"/> event.
		/// </summary>
		protected virtual void hgkoa() {
			try {
				// Copies the delegate to a local first, so a concurrent unsubscribe cannot leave
				// it null between the check and the call.
				EventHandler? eventHandler = rcojw;
				eventHandler?.Invoke(this, EventArgs.Empty);
			} catch (Exception ct) {
				atrrc(wktdp.mccti, "Error while raising 'Authenticated' event: {0}", ct);
			}
		}

		/// <summary>
		/// Adds the specified task to the list.
		/// </summary>
		private static void pxgtu(ref List<Task>? tasks, Task task) {
			// The list is created on first use with capacity 4, so callers can pass null when they
			// have no tasks yet.
			if (tasks == null) {
				tasks = new List<Task>(4);
			}

			tasks.Add(task);
		}


		/// <summary>
		/// Compiled only in DEBUG builds; calls are removed otherwise.
		/// </summary>
		[Conditional("DEBUG")]
		protected void cvmxs() {
			this.sjxyj.wlvko<ahwmh>();
		}

		private static bool kekse(zisac? logger) {
			// True only for a vxeqi logger whose ktxop is set; null or any other logger type gives
			// false.
			return logger is vxeqi vxeqi && vxeqi.ktxop;
		}
	}
}
