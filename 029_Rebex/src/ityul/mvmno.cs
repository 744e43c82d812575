/*
 * Tracks a bidirectional channel's lifecycle as plain flags, several dqdia signals and two
 * completion sources. nprtu turns on both directions only when both the lztqd and xlyhw signals
 * fire. kpvrx, gbing and rimvu turn directions off, and kpvrx may record a fault. szgmz and xyado
 * call nnpqj on the sources whose tasks ovfas and rzrpo expose. Guard methods read this state and
 * throw either ObjectDisposedException or a caller-wrapped InvalidOperationException.
 */
using System;

namespace ityul { 
	internal abstract class mvmno { 
		private bool receiveAllowed;
		private bool sendAllowed; 
		private bool sendChannelBroken; 
		private fzakx< int > shutdownSource;
		/// <summary>
		/// Starts as ujybb&lt;Exception&gt;.cjjzn; kpvrx replaces it only while its mjeiu is true.
		/// </summary>
		private ujybb< Exception > channelException;
		public const string dqcxv = "Could not send data. (Send) channel is invalid/disposed."; 
		public const string qfhoi = "Could not receive data. (Receive) channel is invalid/disposed.";
		public const string ynyjx = "The channel is not started. Call method Start first.";
		/// <summary>
		/// Going by the ToString labels, lztqd marks that start was called, xnwof a dispose request
		/// and hcenc a shutdown request; each is fired with rtudo and read through yvydb.
		/// </summary>
		protected readonly dqdia lztqd; 
		protected readonly dqdia xlyhw;
		protected readonly dqdia xnwof; 
		protected readonly dqdia desdm; 
		protected readonly fzakx< object > bqvkz; 
		protected readonly dqdia hcenc; 
		
		/// <summary>
		/// Both directions start disabled until nprtu or a subclass method turns them on.
		/// </summary>
		protected mvmno() {
			this.lztqd = new dqdia(); 
			this.xlyhw = new dqdia(); 
			this.xnwof = new dqdia(); 
			this.desdm = new dqdia(); 
			this.hcenc = new dqdia(); 
			this.bqvkz = new fzakx< object >(); 
			this.nhqej = new fzakx< int >(); 
			this.knqhm = this.wkbbh = false; 
			this.fjlwv = ujybb<Exception>.cjjzn; 
		}

		public bool knqhm { 
			get { 
				return receiveAllowed;
			}
			 set { 
				receiveAllowed = value;
			}
		}

		public bool wkbbh { 
			get { 
				return sendAllowed;
			}
			 set { 
				sendAllowed = value;
			}
		}

		public bool ilyiu { 
			get { 
				return sendChannelBroken;
			}
			 private set { 
				sendChannelBroken = value;
			}
		}

		public yrpio ovfas { 
			get { 
				return this.bqvkz.yaoei; 
			}
		}

		public bool jciam { 
			get { 
				return this.lztqd.yvydb; 
			}
		}

		public yrpio rzrpo { 
			get { 
				return this.nhqej.yaoei; 
			}
		}

		public fzakx< int > nhqej { 
			get { 
				return shutdownSource;
			}
			 private set { 
				shutdownSource = value;
			}
		}

		public ujybb< Exception > fjlwv { 
			get { 
				return channelException;
			}
			 set { 
				channelException = value;
			}
		}

		public bool jliiy { 
			get { 
				return this.hcenc.yvydb; 
			}
		}

		/// <summary>
		/// The &amp;&amp; short-circuits: if lztqd.rtudo() is false, xlyhw.rtudo() is never called
		/// and both flags stay unchanged.
		/// </summary>
		public bool nprtu() {
			if (this.lztqd.rtudo() && this.xlyhw.rtudo()) { 
				this.knqhm = this.wkbbh = true; 
				return true; 
			}
			return false; 
		}

		/// <summary>
		/// A null exception only disables sending. A non-null one also marks the send side broken
		/// and is stored only when fjlwv.mjeiu is true, so an earlier value can be kept. Receiving
		/// is never touched here.
		/// </summary>
		public void kpvrx(Exception exception = null) { 
			if (exception != null) {
				if (this.fjlwv.mjeiu) { 
					this.fjlwv = exception; 
				} 
				this.ilyiu = true; 
			}
			this.wkbbh = false; 
		}

		public void gbing() {
			this.knqhm = false; 
		}

		/// <summary>
		/// Both directions are turned off only when desdm.rtudo() returns true; a false result
		/// changes nothing.
		/// </summary>
		public bool cqilv() {
			if (this.desdm.rtudo()) { 
				this.wkbbh = this.knqhm = false; 
				return true; 
			}
			return false; 
		}

		public bool cdyvi() {
			return this.hcenc.rtudo(); 
		}

		/// <summary>
		/// Closes both directions without marking the send side broken or storing an exception.
		/// </summary>
		public void rimvu() {
			this.kpvrx(null); 
			this.gbing(); 
		}

		public bool egkir() {
			return this.xnwof.rtudo(); 
		}

		/// <summary>
		/// Throws once the bqvkz task, which ovfas also exposes, is completed; szgmz calls
		/// nnpqj(null) on that same source. TObject only names the type in the message.
		/// </summary>
		public void vcibj< TObject >() {
			if (this.bqvkz.yaoei.IsCompleted) {
				throw new ObjectDisposedException(typeof (TObject).FullName); 
			}
		}

		public void cnmsx< TObject >(string message) {
			if (this.bqvkz.yaoei.IsCompleted) {
				throw new ObjectDisposedException(typeof (TObject).FullName, message); 
			}
		}

		/// <summary>
		/// wrapException is invoked only when the check fails, and lets callers convert the
		/// InvalidOperationException into their own type.
		/// </summary>
		public void hyaxr(Func< Exception, Exception > wrapException) {
			if (! this.wkbbh) {
				throw wrapException(new InvalidOperationException(dqcxv)); 
			}
		}

		public void bhtxk(Func< Exception, Exception > wrapException) {
			if (! this.knqhm) {
				throw wrapException(new InvalidOperationException(qfhoi)); 
			}
		}

		/// <summary>
		/// Tests the xlyhw signal, not wkbbh, so it still passes after sending has been shut off.
		/// </summary>
		public void xtqns(Func< Exception, Exception > wrapException) {
			if (! this.xlyhw.yvydb) {
				throw wrapException(new InvalidOperationException(ynyjx)); 
			}
		}

		public void szgmz() {
			this.bqvkz.nnpqj(null); 
		}

		/// <summary>
		/// Disables sending, then calls nnpqj(0) on the source behind rzrpo.
		/// </summary>
		public void xyado() {
			this.kpvrx(null); 
			this.nhqej.nnpqj(0); 
		}

		/// <summary>
		/// Format placeholders follow the array order, so adding a field means changing both the
		/// format string and the array.
		/// </summary>
		public override string ToString() {
			return kgqsw.hkaab("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", new object[] { this.jciam, this.knqhm, this.wkbbh, this.ilyiu, this.fjlwv, this.ovfas.IsCompleted, this.xnwof.yvydb, this.rzrpo.IsCompleted, this.jliiy }); 
		}
	}
}
