/*
 * Runs one FTP session object whose lifecycle is guarded by the state holder dsccy, so that
 * starting and closing only proceed when the state transition is accepted. pnmju records the task
 * it creates in qlhyz and hands the task from ryolq to ygfds.mhapk. Dispose hands fjihu to the
 * same helper; fjihu cancels work, waits a bounded time for the tasks in qlhyz, xugjz and jmdqd,
 * then tears down resources and raises wurjd. The class exposes endpoints, counters and times from
 * jtyji and riqdz through the lkhdb, gorxr and qzcbq interfaces. Logging helpers all forward to
 * mdxla with uawsx, and nested state machines cover accepting a socket and shutting down the xugjz
 * and jmdqd tasks.
 */
using Rebex.Net.Servers.Ftp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace hpetd
{
    internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
	{
		/// <summary>
		/// Builds seven shared sztfq values once, before the type is first used; each gets its text
		/// through jdzgz, and the seventh receives two jdzgz calls instead of one.
		/// </summary>
		static gukau()
		{
			sztfq first = new sztfq();
			first.jdzgz(ca.cp(6005));
			sfovt = first;
			sztfq second = new sztfq();
			second.jdzgz(ca.cp(5972));
			nnxwc = second;
			sztfq third = new sztfq();
			third.jdzgz(ca.cp(5797));
			gjdge = third;
			sztfq fourth = new sztfq();
			fourth.jdzgz(ca.cp(5876));
			isucq = fourth;
			sztfq fifth = new sztfq();
			fifth.jdzgz(ca.cp(5849));
			boqxs = fifth;
			sztfq sixth = new sztfq();
			sixth.jdzgz(ca.cp(5660));
			evylm = sixth;
			sztfq seventh = new sztfq();
			seventh.jdzgz(ca.cp(5697));
			seventh.jdzgz(ca.cp(4535));
			nshmk = seventh;
		}

		/// <summary>
		/// Creates the bi state machine in its start state (-1), starts it synchronously up to its
		/// first await, and returns its task; all of the work lives in bi.MoveNext.
		/// </summary>
		[AsyncStateMachine(typeof(bi))]
		private Task<bool> gesfx()
		{
			bi stateMachine = default(bi);
			stateMachine.gnumk = AsyncTaskMethodBuilder<bool>.Create();
			stateMachine.pfzvl = this;
			stateMachine.dbhcs = -1;
			stateMachine.gnumk.Start(ref stateMachine);
			return stateMachine.gnumk.Task;
		}

		[AsyncStateMachine(typeof(bn))]
		private Task pshug()
		{
			bn stateMachine = default(bn);
			stateMachine.krsvf = AsyncTaskMethodBuilder.Create();
			stateMachine.tricc = this;
			stateMachine.vzymx = -1;
			stateMachine.krsvf.Start(ref stateMachine);
			return stateMachine.krsvf.Task;
		}

		[AsyncStateMachine(typeof(bo))]
		private Task<string> rjchi()
		{
			bo stateMachine = default(bo);
			stateMachine.hfdjn = AsyncTaskMethodBuilder<string>.Create();
			stateMachine.ajowp = this;
			stateMachine.xkvhy = -1;
			stateMachine.hfdjn.Start(ref stateMachine);
			return stateMachine.hfdjn.Task;
		}

		/// <summary>
		/// Only the caller whose transition to Closing succeeds runs the shutdown, so a repeated
		/// Dispose returns at once. The finally block sets Closed, logs and raises wurjd with dbdzo
		/// even when a teardown step throws.
		/// </summary>
		private async Task fjihu()
		{
			if (!gqass(FtpState.Closing))
			{
				return;
			}
			try
			{
				try
				{
					uhddl(ca.cp(4338));
					// Cancelling zwpzk before the wait lets the tracked tasks notice shutdown and
					// finish inside the timeout.
					zwpzk.Cancel();
					try
					{
						List<Task> list = new List<Task>();
						if (qlhyz != null)
						{
							list.Add(qlhyz);
						}
						if (xugjz != null)
						{
							list.Add(xugjz ?? eozhh.xomvn);
						}
						if (jmdqd != null)
						{
							list.Add(jmdqd ?? eozhh.xomvn);
						}
						// The wait is skipped when no task is tracked. Otherwise it is capped by
						// nvopp.ktqbr, and a timeout is only logged, so teardown always continues.
						if (list.Count > 0)
						{
							await eozhh.twxfn(list).WaitAsync(nvopp.ktqbr).ConfigureAwait(false);
						}
					}
					catch (Exception waitError)
					{
						if (waitError is TimeoutException)
						{
							uhddl(ca.cp(4325));
						}
						else
						{
							sztxu(ca.cp(4298), waitError, true);
						}
					}
					// The teardown steps run in this order, and any exception skips the remaining
					// steps straight to the jajfs log. The xugjz and jmdqd tasks are only shut
					// down when their fields are still set.
					tdsqe.Dispose();
					await ubbps(true).ConfigureAwait(false);
					await rncji().ConfigureAwait(false);
					if (xugjz != null)
					{
						await pracq(true).ConfigureAwait(false);
					}
					if (jmdqd != null)
					{
						await qfwui(true).ConfigureAwait(false);
					}
					zwpzk.Dispose();
					hqykp.Dispose();
					waraw.Dispose();
				}
				catch (Exception closeError)
				{
					jajfs(ca.cp(4101), closeError);
				}
			}
			finally
			{
				gqass(FtpState.Closed);
				uhddl(ca.cp(32687));
				vakos(dbdzo);
			}
		}

		/// <summary>
		/// Returns whether dsccy accepted the move to the given state; callers treat false as "this
		/// transition is not allowed now" rather than as an error.
		/// </summary>
		private bool gqass(FtpState state)
		{
			return dsccy.TryUpdate(state);
		}

		/// <summary>
		/// Throws InvalidOperationException when the Starting transition is refused, so a session
		/// can only be started from a state that dsccy allows.
		/// </summary>
		public void pnmju()
		{
			if (!gqass(FtpState.Starting))
			{
				if (dsccy.IsOpened)
				{
					// The message differs depending on dsccy.IsOpened, so a caller can tell why the
					// session could not start.
					throw new InvalidOperationException(ca.cp(5942));
				}
				throw new InvalidOperationException(ca.cp(5906));
			}
			// qlhyz is set before ryolq runs, so a close that starts later can wait on this
			// completion source.
			TaskCompletionSource<object> taskCompletionSource = new TaskCompletionSource<object>();
			qlhyz = taskCompletionSource.Task;
			ygfds.mhapk(ryolq(taskCompletionSource));
		}

        /// <summary>
        /// Returns without waiting for the close to finish; fjihu runs through ygfds.mhapk.
        /// </summary>
        public void Dispose()
		{
			ygfds.mhapk(fjihu());
		}

        public int awaea
		{
			get
			{
				return wlmoo;
			}
		}

        public object nptpj
		{
			get
			{
				return ugndk;
			}
			set
			{
				ugndk = value;
			}
		}

        object lkhdb.ofbik
		{
			get
			{
				return kuqws.txmlg;
			}
		}

        public EndPoint wzktp
		{
			get
			{
				return jtyji.gospz;
			}
		}

        public EndPoint hkzoj
		{
			get
			{
				return jtyji.lhxtt;
			}
		}

        public string xdjlg
		{
			get
			{
				return ipcvi;
			}
			set
			{
				ipcvi = value;
			}
		}

        public lwioo cfthi
		{
			get
			{
				return uawsx.ljfki;
			}
			set
			{
				uawsx.ljfki = value;
			}
		}

        pobje lkhdb.joszu
		{
			get
			{
				return mdxla.rsfcz(dsccy);
			}
		}

        DateTime lkhdb.ajrvc
		{
			get
			{
				return riqdz;
			}
		}

        /// <summary>
        /// The array's runtime type is gukau[], so storing any other gorxr implementation into the
        /// returned array throws ArrayTypeMismatchException.
        /// </summary>
        gorxr[] lkhdb.lrzig()
		{
			gorxr[] array = new gukau[]
			{
				this
			};
			return array;
		}

        void lkhdb.ctztr()
		{
			Dispose();
		}

        /// <summary>
        /// Adding and removing are lock-free: the new delegate list is swapped in only if qahmb
        /// still holds the value read, otherwise the loop retries with the value another thread
        /// wrote.
        /// </summary>
        public event EventHandler<zyozm<Exception>> wurjd
		{
			add
			{
				EventHandler<zyozm<Exception>> eventHandler = qahmb;
				for (; ; )
				{
					EventHandler<zyozm<Exception>> eventHandler2 = eventHandler;
					EventHandler<zyozm<Exception>> value2 = (EventHandler<zyozm<Exception>>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<zyozm<Exception>>>(ref qahmb, value2, eventHandler2);
					if (eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
			remove
			{
				EventHandler<zyozm<Exception>> eventHandler = qahmb;
				for (; ; )
				{
					EventHandler<zyozm<Exception>> eventHandler2 = eventHandler;
					EventHandler<zyozm<Exception>> value2 = (EventHandler<zyozm<Exception>>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler<zyozm<Exception>>>(ref qahmb, value2, eventHandler2);
					if (eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Copying qahmb into a local means a concurrent removal cannot null it between the check
		/// and the call. Handlers run synchronously on the caller's thread, and their exceptions
		/// propagate to the caller.
		/// </summary>
		private void vakos(Exception error)
		{
			EventHandler<zyozm<Exception>> eventHandler = qahmb;
			if (eventHandler == null)
			{
				return;
			}
			eventHandler(this, new zyozm<Exception>(error));
		}

		string gorxr.gikzr
		{
			get
			{
				return ca.cp(6001);
			}
		}

        DateTime gorxr.njvcm
		{
			get
			{
				return riqdz;
			}
		}

        long gorxr.nyipd
		{
			get
			{
				return jtyji.ivoit;
			}
		}

        long gorxr.muxos
		{
			get
			{
				return jtyji.dnmoi;
			}
		}

        ojbgu gorxr.cyvdi
		{
			get
			{
				throw new NotSupportedException();
			}
		}

        bool qzcbq.xslzv
		{
			get
			{
				// True only while the state is Closing, not before it or after it reaches Closed.
				return dsccy.Value == FtpState.Closing;
			}
		}

        int qzcbq.vfhnd
		{
			get
			{
				return wlmoo;
			}
		}

        /// <summary>
        /// The read, indexed read and control members of qzcbq below are not supported by this
        /// class and always throw NotSupportedException.
        /// </summary>
        int qzcbq.mutvr(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

        int qzcbq.biyvh(int index, byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

        void qzcbq.svqcn()
		{
			throw new NotSupportedException();
		}

        void qzcbq.citxz(int? value)
		{
			throw new NotSupportedException();
		}

        void qzcbq.sivnk()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Each helper below passes uawsx and its arguments to mdxla unchanged; sztxu and iqeyf fix
		/// the level to qfhoo.forqs.
		/// </summary>
		internal void uhddl(string message)
		{
			mdxla.kjtms(uawsx, message);
		}

		internal void feibi(string format, object arg0)
		{
			mdxla.wowyh(uawsx, format, arg0);
		}

		internal void drlev(string format, object arg0, object arg1)
		{
			mdxla.gkvvn(uawsx, format, arg0, arg1);
		}

		internal void eunku(string message)
		{
			mdxla.aqgal(uawsx, message);
		}

		internal void jajfs(string format, object arg0)
		{
			mdxla.hzugi(uawsx, format, arg0);
		}

		internal void bnepz(string format, object arg0, object arg1)
		{
			mdxla.iakyn(uawsx, format, arg0, arg1);
		}

		internal void sztxu(string message, Exception error, bool report = true)
		{
			hvfix(qfhoo.forqs, message, error, report);
		}

		internal void amlkk(string message)
		{
			mdxla.aqrkn(uawsx, message);
		}

		internal void vglud(string format, object arg0)
		{
			mdxla.maxxf(uawsx, format, arg0);
		}

		internal void hvfix(qfhoo level, string message, Exception error, bool report = true)
		{
			mdxla.jkaaz(uawsx, level, message, error, report);
		}

		private void iqeyf(string message, Exception error)
		{
			sztxu(message, error, true);
		}

		/// <summary>
		/// Carries either a uaeey channel or a sztfq error; the implicit conversions fill one field
		/// and leave the other null, so readers test xzioe for null to tell which they got.
		/// </summary>
		private struct cytgk
		{
			public static implicit operator cytgk(uaeey channel)
			{
				cytgk result = default(cytgk);
				result.xzioe = channel;
				return result;
			}

			public static implicit operator cytgk(sztfq error)
			{
				cytgk result = default(cytgk);
				result.qentf = error;
				return result;
			}

			public uaeey xzioe;

			public sztfq qentf;
		}

		/// <summary>
		/// Adapts Socket.BeginConnect/EndConnect to a callback form; dbbet rethrows a failed
		/// connect from EndConnect and returns fwkab.qwegj only on success.
		/// </summary>
		private sealed class mpplj
		{
			public Socket uadrk;

			public IPEndPoint osolr;

			internal void zczbg(AsyncCallback callback)
			{
				uadrk.BeginConnect(osolr, callback, null);
			}

			internal fwkab dbbet(IAsyncResult result)
			{
				uadrk.EndConnect(result);
				return fwkab.qwegj;
			}
		}

		/// <summary>
		/// Shuts down the jmdqd task. State -1 is the first run, 0 means it is resuming after the
		/// await, and -2 means it is done.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct m : IAsyncStateMachine
		{
			public int bjxaf;

			public AsyncTaskMethodBuilder cwlsa;

			public gukau dlmjv;

			public bool xxqrp;

			void IAsyncStateMachine.MoveNext()
			{
				int state = bjxaf;
				gukau owner = dlmjv;
				try
				{
					Task<jhtis> task = null;
					if (state != 0)
					{
						// When jmdqd is null nothing is cancelled or awaited and the task
						// completes at once. Unless xxqrp is set, the field is cleared before
						// waraw is cancelled.
						task = owner.jmdqd;
					}
					if (state == 0 || task != null)
					{
						if (state != 0)
						{
							if (!xxqrp)
							{
								owner.jmdqd = null;
							}
							owner.waraw.Cancel();
						}
						try
						{
							ConfiguredTaskAwaitable<jhtis>.ConfiguredTaskAwaiter awaiter;
							if (state != 0)
							{
								// The wait is bounded by nvopp.cgjed. Any failure, including the
								// wait itself failing, is logged at a level chosen by mdxla.lcnab
								// or xbigo and is not rethrown.
								awaiter = task.WaitAsync(owner.nvopp.cgjed).ConfigureAwait(false).GetAwaiter();
								if (!awaiter.IsCompleted)
								{
									bjxaf = 0;
									kacuv = awaiter;
									cwlsa.AwaitUnsafeOnCompleted(ref awaiter, ref this);
									return;
								}
							}
							else
							{
								awaiter = kacuv;
								kacuv = default(ConfiguredTaskAwaitable<jhtis>.ConfiguredTaskAwaiter);
								bjxaf = -1;
							}
							awaiter.GetResult();
						}
						catch (Exception ex)
						{
							if (mdxla.lcnab(ex))
							{
								owner.uhddl(ca.cp(4516));
							}
							else if (mdxla.xbigo(ex))
							{
								owner.eunku(ca.cp(4480));
							}
							else
							{
								owner.sztxu(ca.cp(4603), ex, true);
							}
						}
					}
				}
				catch (Exception exception)
				{
					this.bjxaf = -2;
					this.cwlsa.SetException(exception);
					return;
				}
				this.bjxaf = -2;
				this.cwlsa.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				this.cwlsa.SetStateMachine(stateMachine);
			}

			private ConfiguredTaskAwaitable<jhtis>.ConfiguredTaskAwaiter kacuv;
		}

		/// <summary>
		/// Accepts one connection from dmmdh, bounded by the token cxerq, and yields the socket or
		/// null; failures are logged instead of thrown.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct n : IAsyncStateMachine
		{
			public int trryv;

			public AsyncTaskMethodBuilder<Socket> qzhnb;

			public gukau myagr;

			public CancellationToken cxerq;

			void IAsyncStateMachine.MoveNext()
			{
				int state = trryv;
				gukau owner = myagr;
				Socket result;
				try
				{
					try
					{
						if (state != 0)
						{
							ybcdk = owner.dmmdh.AcceptAsync();
							eauaq = null;
						}
						try
						{
							ConfiguredTaskAwaitable<Socket>.ConfiguredTaskAwaiter configuredTaskAwaiter;
							if (state != 0)
							{
								configuredTaskAwaiter = ybcdk.WaitAsync(cxerq).ConfigureAwait(false).GetAwaiter();
								if (!configuredTaskAwaiter.IsCompleted)
								{
									state = trryv = 0;
									bcsyt = configuredTaskAwaiter;
									qzhnb.AwaitUnsafeOnCompleted(ref configuredTaskAwaiter, ref this);
									return;
								}
							}
							else
							{
								configuredTaskAwaiter = bcsyt;
								bcsyt = default(ConfiguredTaskAwaitable<Socket>.ConfiguredTaskAwaiter);
								state = trryv = -1;
							}
							eauaq = configuredTaskAwaiter.GetResult();
						}
						finally
						{
							// The state is 0 only while suspended, so this block runs once when
							// the wait ends. If no socket arrived, the accept still running is
							// given a continuation that calls gukau.zhnee.
							if (state < 0)
							{
								owner.jwutj(false);
								if (eauaq == null)
								{
									ygfds.mhapk(ygfds.bcvzd<Socket, object>(ybcdk, new Func<Task<Socket>, object>(gukau.zhnee)));
								}
							}
						}
						// Setting NoDelay turns off Nagle batching on the accepted socket.
						eauaq.NoDelay = true;
						result = eauaq;
					}
					catch (Exception ex)
					{
						if (mdxla.aviay(ex))
						{
							owner.uhddl(ca.cp(4565));
						}
						else
						{
							owner.sztxu(ca.cp(4390), ex, true);
						}
						result = null;
					}
				}
				catch (Exception exception)
				{
					this.trryv = -2;
					this.qzhnb.SetException(exception);
					return;
				}
				this.trryv = -2;
				this.qzhnb.SetResult(result);
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				this.qzhnb.SetStateMachine(stateMachine);
			}

			private Task<Socket> ybcdk;

			private Socket eauaq;

			private ConfiguredTaskAwaitable<Socket>.ConfiguredTaskAwaiter bcsyt;
		}

		/// <summary>
		/// Shuts down the xugjz task. State 0 resumes after awaiting that task, and state 1 resumes
		/// after awaiting the channel's evxmi.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct o : IAsyncStateMachine
		{
			public int iauma;

			public AsyncTaskMethodBuilder jamiv;

			public gukau vyulq;

			public bool stlde;

			void IAsyncStateMachine.MoveNext()
			{
				Task<cytgk> task = null;
				cytgk outcome = default(cytgk);
				int state = iauma;
				gukau owner = vyulq;
				try
				{
					try
					{
						if (state != 0 && state != 1)
						{
							task = owner.xugjz;
							if (task != null)
							{
								// xugjz is cleared unless stlde is set. waraw is cancelled only
								// when the task has not yet finished, and each case logs its own
								// message.
								if (!stlde)
								{
									owner.xugjz = null;
								}
								try
								{
									if (task.IsCompleted)
									{
										owner.uhddl(ca.cp(4464));
									}
									else
									{
										owner.uhddl(ca.cp(4460));
										owner.waraw.Cancel();
									}
								}
								catch
								{
								}
							}
						}
						if (state == 0 || state == 1 || task != null)
						{
							try
							{
								if (state != 1)
								{
									ConfiguredTaskAwaitable<cytgk>.ConfiguredTaskAwaiter configuredTaskAwaiter;
									if (state != 0)
									{
										configuredTaskAwaiter = task.ConfigureAwait(false).GetAwaiter();
										if (!configuredTaskAwaiter.IsCompleted)
										{
											state = iauma = 0;
											this.egxqp = configuredTaskAwaiter;
											this.jamiv.AwaitUnsafeOnCompleted(ref configuredTaskAwaiter, ref this);
											return;
										}
									}
									else
									{
										configuredTaskAwaiter = this.egxqp;
										this.egxqp = default(ConfiguredTaskAwaitable<cytgk>.ConfiguredTaskAwaiter);
										state = iauma = -1;
									}
									outcome = configuredTaskAwaiter.GetResult();
								}
								// evxmi is awaited only when the result carries a channel; an
								// error result skips it. A failing evxmi is logged, and failures
								// of the task itself are swallowed.
								if (state == 1 || outcome.xzioe != null)
								{
									try
									{
										ConfiguredTaskAwaitable.ConfiguredTaskAwaiter configuredTaskAwaiter2;
										if (state != 1)
										{
											configuredTaskAwaiter2 = outcome.xzioe.evxmi().ConfigureAwait(false).GetAwaiter();
											if (!configuredTaskAwaiter2.IsCompleted)
											{
												state = iauma = 1;
												this.oqhxi = configuredTaskAwaiter2;
												this.jamiv.AwaitUnsafeOnCompleted(ref configuredTaskAwaiter2, ref this);
												return;
											}
										}
										else
										{
											configuredTaskAwaiter2 = this.oqhxi;
											this.oqhxi = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
											state = iauma = -1;
										}
										configuredTaskAwaiter2.GetResult();
									}
									catch (Exception ex)
									{
										owner.sztxu(ca.cp(4287), ex, true);
									}
								}
							}
							catch
							{
							}
						}
					}
					finally
					{
						// Runs only when the machine is not suspended, so jwutj(stlde) is called
						// once after the awaits finish or fail.
						if (state < 0)
						{
							owner.jwutj(stlde);
						}
					}
				}
				catch (Exception exception)
				{
					this.iauma = -2;
					this.jamiv.SetException(exception);
					return;
				}
				this.iauma = -2;
				this.jamiv.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				this.jamiv.SetStateMachine(stateMachine);
			}

			private ConfiguredTaskAwaitable<cytgk>.ConfiguredTaskAwaiter egxqp;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter oqhxi;
		}

		[StructLayout(LayoutKind.Auto)]
		private partial struct q : IAsyncStateMachine
		{
			public int yeipg;

			public AsyncTaskMethodBuilder dwhhf;

			public gukau wlaxc;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter ghsep;
		}
	}
}
