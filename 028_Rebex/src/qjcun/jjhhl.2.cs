using qjcun;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Diagnostics;
#if !REBEX_PLATFORM_WINFORMS
using System.Net.NetworkInformation;
#endif
using System.Threading;

namespace qjcun
{
	/// <summary>
	/// FTP session.
	/// </summary>
	internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
	{
		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.ap))]
		internal Task lnwph(string message)
		{
			jjhhl.ap machine = default(jjhhl.ap);
			machine.fpmpe = AsyncTaskMethodBuilder.Create();
			machine.bbizu = this;
			machine.svvgi = message;
			machine.odrca = -1;
			(machine.fpmpe).Start(ref machine);
			return (machine.fpmpe).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bn))]
		private Task<gpnff> xufmu(lzopz connection, hzlsm command)
		{
			jjhhl.bn machine = default(jjhhl.bn);
			machine.bojko = AsyncTaskMethodBuilder<gpnff>.Create();
			machine.evgkv = this;
			machine.ndzxi = connection;
			machine.bxnpi = command;
			machine.dzuqf = -1;
			(machine.bojko).Start(ref machine);
			return (machine.bojko).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.aw))]
		internal Task fhthx(string text, string details, bool option)
		{
			jjhhl.aw machine = default(jjhhl.aw);
			machine.nusub = AsyncTaskMethodBuilder.Create();
			machine.qoegs = this;
			machine.kdgks = text;
			machine.rkddo = details;
			machine.bzsmy = option;
			machine.xowem = -1;
			(machine.nusub).Start(ref machine);
			return (machine.nusub).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bm))]
		private Task<gpnff> fqjzn(lzopz connection, hzlsm command)
		{
			jjhhl.bm machine = default(jjhhl.bm);
			machine.zemps = AsyncTaskMethodBuilder<gpnff>.Create();
			machine.jikbz = this;
			machine.nqero = connection;
			machine.zkwcn = command;
			machine.euluc = -1;
			(machine.zemps).Start(ref machine);
			return (machine.zemps).Task;
		}

		private ArraySegment<byte> uxbzg(int minimumSize)
		{
			if (lxnwm.Count < minimumSize)
				lxnwm = new ArraySegment<byte>(new byte[minimumSize]);
			return lxnwm;
		}

		private yovvr wrezn()
		{
			yovvr result = this.vgbkf;
			if (result == null)
			{
				this.vgbkf = new yovvr();
			}
			else
			{
				this.vgbkf.blkrk();
			}
			return this.vgbkf;
		}
		private bool xompj()
		{
			return this.qtvwg != null;
		}

		private void txavn(ygtdv reason)
		{
			if (this.xfzdf.isxqu)
				return;

			if (reason == ygtdv.fpiok)
			{
				this.okwiu(global::bt.cj(24192));
				this.mefmd.Cancel();
				return;
			}

			this.okwiu(global::bt.cj(24165));
			this.kvnez.Cancel();
		}

		private Task nbfkm(jxlwl source, bool flag)
		{
			return this.itylr(source, null, flag);
		}

		private Task isdev(hzlsm command, bool flag)
		{
			return this.itylr(null, command, flag);
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bf))]
		private Task itylr(jxlwl source, hzlsm command, bool flag)
		{
			jjhhl.bf machine = default(jjhhl.bf);
			machine.jjxfh = AsyncTaskMethodBuilder.Create();
			machine.ixeia = this;
			machine.lbfcr = source;
			machine.ihvoe = command;
			machine.hiaqe = flag;
			machine.xcsqg = -1;
			(machine.jjxfh).Start(ref machine);
			return (machine.jjxfh).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bq))]
		private Task<bool> xyvsw(bool flag)
		{
			jjhhl.bq machine = default(jjhhl.bq);
			machine.hsctf = AsyncTaskMethodBuilder<bool>.Create();
			machine.ehsus = this;
			machine.pgygp = flag;
			machine.wxjyi = -1;
			(machine.hsctf).Start(ref machine);
			return (machine.hsctf).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bc))]
		private Task<bool> vsnux(bool flag = false)
		{
			jjhhl.bc machine = default(jjhhl.bc);
			machine.napdh = AsyncTaskMethodBuilder<bool>.Create();
			machine.zorlu = this;
			machine.oisgl = flag;
			machine.quhcg = -1;
			(machine.napdh).Start(ref machine);
			return (machine.napdh).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.br))]
		private Task zvmag(bool flag = false)
		{
			jjhhl.br machine = default(jjhhl.br);
			machine.lxugz = AsyncTaskMethodBuilder.Create();
			machine.oobme = this;
			machine.iluio = flag;
			machine.xsljn = -1;
			(machine.lxugz).Start(ref machine);
			return (machine.lxugz).Task;
		}

		private void kgsxw(bool keepSocket = false)
		{
			jjhhl.wavug closure = new jjhhl.wavug();
			closure.raonh = this.whzww;
			if (closure.raonh == null)
				return;

			if (!keepSocket)
				this.whzww = null;

			jjhhl.qyfdj(closure.stvxu);
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.r))]
		private Task uirsr(bool flag = false)
		{
			jjhhl.r machine = default(jjhhl.r);
			machine.ewgfm = AsyncTaskMethodBuilder.Create();
			machine.aqfcp = this;
			machine.ofqks = flag;
			machine.hlajy = -1;
			(machine.ewgfm).Start(ref machine);
			return (machine.ewgfm).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.q))]
		private Task uhyel()
		{
			jjhhl.q machine = default(jjhhl.q);
			machine.riqxz = AsyncTaskMethodBuilder.Create();
			machine.hzvuj = this;
			machine.xryqe = -1;
			(machine.riqxz).Start(ref machine);
			return (machine.riqxz).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bp))]
		private Task<bool> obhsn(string text)
		{
			jjhhl.bp machine = default(jjhhl.bp);
			machine.zvubl = AsyncTaskMethodBuilder<bool>.Create();
			machine.eydus = this;
			machine.mzyci = text;
			machine.tzctt = -1;
			(machine.zvubl).Start(ref machine);
			return (machine.zvubl).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.o))]
		private Task<Socket> qfhae()
		{
			jjhhl.o machine = default(jjhhl.o);
			machine.exnll = AsyncTaskMethodBuilder<Socket>.Create();
			machine.grpxt = this;
			machine.fnxkk = -1;
			(machine.exnll).Start(ref machine);
			return (machine.exnll).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bd))]
		private Task<Socket> vajom(IPEndPoint endPoint)
		{
			jjhhl.bd machine = default(jjhhl.bd);
			machine.uwyxu = AsyncTaskMethodBuilder<Socket>.Create();
			machine.smiqz = this;
			machine.bkxim = endPoint;
			machine.oqemc = -1;
			(machine.uwyxu).Start(ref machine);
			return (machine.uwyxu).Task;
		}

		private Task<lzopz> ayyuy()
		{
			CancellationToken cancellationToken = this.pkkie();
			switch (this.mdjjs)
			{
				case heept.rjfmr:
				{
					IPEndPoint iPEndPoint = new IPEndPoint(this.zcchi.dnatl.Address, this.lzmrc ? gynmg : oqcre);
					return this.trkig(iPEndPoint, cancellationToken);
				}
				case heept.xplqp:
					return this.trkig(this.rwyft, cancellationToken);
				case heept.kcieh:
					return this.oqgem(cancellationToken);
			}
			throw jjhhl.ukueb(global::bt.cj(24187));
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bh))]
		private Task<lzopz> trkig(IPEndPoint endPoint, CancellationToken cancellationToken)
		{
			jjhhl.bh machine = default(jjhhl.bh);
			machine.ofwhl = AsyncTaskMethodBuilder<lzopz>.Create();
			machine.nnfcx = this;
			machine.bbngg = endPoint;
			machine.qhhhd = cancellationToken;
			machine.itirz = -1;
			(machine.ofwhl).Start(ref machine);
			return (machine.ofwhl).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bi))]
		private Task<lzopz> oqgem(CancellationToken cancellationToken)
		{
			jjhhl.bi machine = default(jjhhl.bi);
			machine.vxzhu = AsyncTaskMethodBuilder<lzopz>.Create();
			machine.jlzht = this;
			machine.lqqlw = cancellationToken;
			machine.plkbd = -1;
			(machine.vxzhu).Start(ref machine);
			return (machine.vxzhu).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.be))]
		private Task<lzopz> ickjz(Socket socket, CancellationToken cancellationToken)
		{
			jjhhl.be machine = default(jjhhl.be);
			machine.hudla = AsyncTaskMethodBuilder<lzopz>.Create();
			machine.faemy = this;
			machine.pcrdx = socket;
			machine.filbk = cancellationToken;
			machine.qmtyr = -1;
			(machine.hudla).Start(ref machine);
			return (machine.hudla).Task;
		}

		private CancellationToken pkkie()
		{
			bool isCancellationRequested = this.mefmd.IsCancellationRequested;
			if (isCancellationRequested)
			{
				this.mefmd.Dispose();
				this.mefmd = CancellationTokenSource.CreateLinkedTokenSource(this.kvnez.Token);
			}
			return this.mefmd.Token;
		}

		private void aevsn()
		{
			this.mdjjs = heept.rjfmr;
			this.rwyft = null;
			this.zxkmc = 0L;
			this.ragcz.vifmq();
		}

		private static yypnk ukueb(string message)
		{
			return new yypnk(message, false);
		}

		private static yypnk lhwzk(string format, params object[] args)
		{
			return jjhhl.ukueb(mygms.mllcg(format, args));
		}

		private static void qyfdj(Action action)
		{
			jjhhl.rbxwa(action, jjhhl.skrdf);
		}

		private static void rbxwa(Action action, Action<Exception> errorHandler)
		{
			try
			{
				action();
			}
			catch (Exception obj)
			{
				errorHandler(obj);
			}
		}

		/// <summary>
		/// Gets the logger interface.
		/// </summary>
		/// <value>The logger interface.</value>
		public sdskw psfgl { get { return uajck; } }

		#region Public properties
		/// <summary>
		/// Gets session ID.
		/// </summary>
		/// <value>The session ID.</value>
		public int qbdlv { get { return njtsv; } }

		/// <summary>
		/// Gets or sets the user-defined session state.
		/// </summary>
		/// <value>User-defined session state.</value>
		public Object omknp
		{
			get { return hyppn; }
			set { hyppn = value; }
		}
		#endregion

		#region Internal properties

		private ldmxi wwyqo { get { return wkqtc; } }

		Object vmrdb.qwsfs { get { return gllqn; } }

		public System.Net.EndPoint kycpw { get { return zcchi.iesjd; } }

		public System.Net.EndPoint jwmgw { get { return zcchi.dnatl; } }

		public String ubpcq
		{
			get { return xskuz; }
			set { xskuz = value; }
		}

		public opdug yzbeg
		{
			get
			{
				return uajck.ljwny;
			}
			set
			{
				uajck.ljwny = value;
			}
		}

		idrad vmrdb.whiqz
		{
			get
			{
				return zfefw.yfveh(xfzdf);
			}
		}

		System.DateTime vmrdb.pdbuf
		{
			get
			{
				return zhwlh;
			}
		}
		#endregion

		vjesc[] vmrdb.jzwvo()
		{
			jjhhl[] array = new jjhhl[1];
			array[0] = this;
			return array;
		}

		void vmrdb.wimqm()
		{
			this.Dispose();
		}

		/// <summary>
		/// Occurs when an exception is reported for the session.
		/// </summary>
		public event EventHandler<gbgqt<Exception>> ytyly
		{
			add
			{
				EventHandler<gbgqt<Exception>> eventHandler = this.kebtr;
				EventHandler<gbgqt<Exception>> obj;
				do
				{
					obj = eventHandler;
					EventHandler<gbgqt<Exception>> eventHandler2 = (EventHandler<gbgqt<Exception>>)Delegate.Combine(obj, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<gbgqt<System.Exception>>>(ref this.kebtr, eventHandler2, obj);
				}
				while (eventHandler != obj);
			}
			remove
			{
				EventHandler<gbgqt<Exception>> eventHandler = this.kebtr;
				EventHandler<gbgqt<Exception>> obj;
				do
				{
					obj = eventHandler;
					EventHandler<gbgqt<Exception>> eventHandler2 = (EventHandler<gbgqt<Exception>>)Delegate.Remove(obj, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<gbgqt<System.Exception>>>(ref this.kebtr, eventHandler2, obj);
				}
				while (eventHandler != obj);
			}
		}

		private void wdgmh(Exception error)
		{
			EventHandler<gbgqt<System.Exception>> eventHandler = this.kebtr;
			if (eventHandler != null)
			{
				eventHandler(this, new gbgqt<System.Exception>(error));
			}
		}

		readonly yovvr xhysm = new yovvr();

		#region Constructor

		/// <summary>
		/// FTP session constructor.
		/// </summary>
		/// <param name="host">Parent host.</param>
		public jjhhl(vanzs host, int sessionId, System.Net.Sockets.Socket socket, Rebex.Net.SslMode mode, bwfjt[] certificates)
		{
			this.egvwk = host;
			this.njtsv = sessionId;
			this.bkfaq = mode;
			this.thrcg = certificates;
			this.wkqtc = host.kptnk.elckv(false, true);
			this.xfzdf = new xbaiy();
			this.uajck = new rypnr(GetType(), sessionId, null);
			this.zhwlh = System.DateTime.UtcNow;
			this.lvbad = this.wwyqo.uomie;
			this.ctgol = global::bt.cj(7307);
			this.zcctj = mhcdr.jovbk;
			this.wzbwg = xfoee.ppqce;
			this.kvnez = new System.Threading.CancellationTokenSource();
			this.mefmd = CancellationTokenSource.CreateLinkedTokenSource(this.kvnez.Token);
			this.ragcz = new omoyi(new Action<ygtdv>(this.txavn), (long)this.wwyqo.tsbcv.TotalMilliseconds, (long)this.wwyqo.lrasd.TotalMilliseconds, new Action<string, Exception>(this.yngdq));

			this.zcchi = new lzopz(socket, bkfaq == Rebex.Net.SslMode.Implicit || !this.mddgl, this.wkqtc, false, this.ragcz, this.uajck, this.kvnez.Token);
			this.xaxyh = new eccpj(this.zcchi, this.wkqtc.fyerh);
			this.sbeyw = new zlqnz(this.zcchi, this.wkqtc.fyerh);
			this.ubpcq = mygms.norfg(global::bt.cj(24146), this.zcchi.dnatl);
		}

		#endregion

		internal void brwlo(phbes state)
		{
			this.tzyds = state;
			this.omknp = state;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bj))]
		private Task sfqmd(TaskCompletionSource<object> completion)
		{
			jjhhl.bj machine = default(jjhhl.bj);
			machine.frtra = AsyncTaskMethodBuilder.Create();
			machine.mtunq = this;
			machine.akmor = completion;
			machine.nfdhw = -1;
			(machine.frtra).Start(ref machine);
			return (machine.frtra).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bg))]
		private Task<bool> hsmum()
		{
			jjhhl.bg machine = default(jjhhl.bg);
			machine.rsjgp = AsyncTaskMethodBuilder<bool>.Create();
			machine.vsnas = this;
			machine.hxigs = -1;
			(machine.rsjgp).Start(ref machine);
			return (machine.rsjgp).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bk))]
		private Task mphxd()
		{
			jjhhl.bk machine = default(jjhhl.bk);
			machine.zaimz = AsyncTaskMethodBuilder.Create();
			machine.hniwa = this;
			machine.cncuu = -1;
			(machine.zaimz).Start(ref machine);
			return (machine.zaimz).Task;
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.bl))]
		private Task<string> fqfna()
		{
			jjhhl.bl machine = default(jjhhl.bl);
			machine.ikdfl = AsyncTaskMethodBuilder<string>.Create();
			machine.hyasj = this;
			machine.mcqhl = -1;
			(machine.ikdfl).Start(ref machine);
			return (machine.ikdfl).Task;
		}

		public void odyat()
		{
			if (!this.dmrjt(Rebex.Net.Servers.Ftp.FtpState.Starting))
			{
				bool isClosed = this.xfzdf.isxqu;
				if (!isClosed)
				{
					throw new System.InvalidOperationException(global::bt.cj(24121));
				}
				throw new System.InvalidOperationException(global::bt.cj(24101));
			}
			else
			{
				this.soibq(global::bt.cj(24092));
				TaskCompletionSource<object> completion = new TaskCompletionSource<object>();
				this.jbfhb = completion.Task;
				this.wlthd.ylnln(this.sfqmd(completion), new Action<Task>(this.jqzcb));
				this.ragcz.abzyj();
				this.soibq(global::bt.cj(24558));
			}
		}

		#region IDisposable interface

		/// <summary>
		/// Implements IDisposable.
		/// </summary>
		public void Dispose()
		{
			this.wlthd.ylnln(this.mphud(), new Action<Task>(this.cexyn));
		}

		[System.Runtime.CompilerServices.AsyncStateMachine(typeof(jjhhl.p))]
		private Task mphud()
		{
			jjhhl.p machine = default(jjhhl.p);
			machine.rtrou = AsyncTaskMethodBuilder.Create();
			machine.icyus = this;
			machine.xbpwp = -1;
			(machine.rtrou).Start(ref machine);
			return (machine.rtrou).Task;
		}
		#endregion

		private bool dmrjt(Rebex.Net.Servers.Ftp.FtpState state)
		{
			return this.xfzdf.qpxea(state);
		}

		string vjesc.juivn
		{
			get
			{
				return global::bt.cj(23913);
			}
		}

		System.DateTime vjesc.uhmap
		{
			get
			{
				return zhwlh;
			}
		}

		long vjesc.jmecb
		{
			get
			{
				return zcchi.lqniu;
			}
		}

		long vjesc.rvsyy
		{
			get
			{
				return zcchi.zkdvj;
			}
		}

		hkjjn vjesc.bidox
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Gets connection ID.
		/// </summary>
		int ujltf.xtwzr
		{
			get
			{
				return njtsv;
			}
		}

		bool ujltf.xfcjg
		{
			get
			{
				return this.xfzdf.bupkg == Rebex.Net.Servers.Ftp.FtpState.Closing;
			}
		}

		/// <summary>
		/// Not implemented for this networking library.
		/// </summary>
		int ujltf.xjtlz(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not implemented for this networking library.
		/// </summary>
		int ujltf.sgpoj(int value, byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not implemented for this networking library.
		/// </summary>
		void ujltf.irskd()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not implemented for this networking library.
		/// </summary>
		void ujltf.tomhv(int? value)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not implemented for this networking library.
		/// </summary>
		void ujltf.aqqqo()
		{
			throw new NotSupportedException();
		}

		internal void mhvgv(string message)
		{
			zfefw.tjcex(this.uajck, message);
		}

		internal void xzrlm(string format, params object[] args)
		{
			zfefw.qtlou(this.uajck, format, args);
		}

		internal void soibq(string message)
		{
			zfefw.xnhiz(this.uajck, message);
		}

		internal void hdvov(string message, string details)
		{
			zfefw.krkbo(this.uajck, message, details);
		}

		internal void bctmf(string message, System.Exception error, bool shortForm = true)
		{
			bool obj = lprsv.utrva(this.uajck, amfpc.Debug);
			if (obj)
			{
				error = zfefw.fcfzp(error);
				zfefw.krkbo(this.uajck, message, shortForm ? zfefw.pzddq(error) : error.ToString());
			}
		}

		internal void bbags(string format, params object[] args)
		{
			zfefw.udfci(this.uajck, format, args);
		}
	}
}
