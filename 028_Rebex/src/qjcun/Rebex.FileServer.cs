/*
 * Async command handlers for the session class jjhhl, each written as a state machine struct that
 * does its work, then awaits a reply sent through sbeyw. Single-line replies go through xoyho,
 * path replies through usaht with a path formatted by zfefw.afqwa, and multi-line replies are
 * built in the shared buffer xhysm and sent with mkwen. Several handlers resolve an argument
 * against the current directory ctgol with hmayp.ogvwx and act on the file system object duiot.
 * The state field is -1 while running, a non-negative value while suspended at an await, and -2
 * once finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Rebex.IO;

namespace qjcun;

internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
{
	private partial struct t : IAsyncStateMachine
	{
		/// <summary>
		/// Resumes at the await named by sncij; a fresh start runs the branch logic, which picks
		/// one reply and records in the local state which case was taken.
		/// </summary>
		void IAsyncStateMachine.MoveNext()
		{
			int state = sncij;
			jjhhl owner = eyrkq;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				// States 0–5 mean a reply or negotiation await is pending; the state is kept in
				// the local so the code after GetResult knows whether TLS negotiation or the final
				// state change is still due.
				if (state >= 0 && state <= 5)
				{
					awaiter = gowwh;
					gowwh = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					sncij = -1;
				}
				else
				{
					// When mddgl is set, only one reply goes out and the argument is not examined.
					if (owner.mddgl)
					{
						awaiter = owner.sbeyw.xoyho(global::bt.cj(23252)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
						state = 0;
					}
					else
					{
						// The argument is upper-cased before the comparison, so "tls" and "TLS"
						// match the same constant.
						nqbve = nqbve.ToUpperInvariant();
						if (nqbve == global::bt.cj(23211) || nqbve == global::bt.cj(23223))
						{
							// If ojkiq is already set, a refusal-style reply is sent (state 1) and
							// no negotiation starts.
							if (owner.ojkiq)
							{
								awaiter = owner.sbeyw.xoyho(global::bt.cj(23219)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								state = 1;
							}
							else if (owner.thrcg.Length == 0)
							{
								// An empty thrcg means there is nothing to negotiate with; raqca
								// is called and a reply sent (state 2), so the session stays in
								// its current state.
								owner.raqca(global::bt.cj(23188));
								awaiter = owner.sbeyw.xoyho(global::bt.cj(23118)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								state = 2;
							}
							else
							{
								// Only this branch (state 3) goes on to negotiate after its reply
								// has completed.
								awaiter = owner.sbeyw.xoyho(global::bt.cj(23094)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								state = 3;
							}
						}
						else
						{
							awaiter = owner.sbeyw.xoyho(global::bt.cj(23052)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
							state = 5;
						}
					}
					// Reached only on a fresh start; a finished awaiter skips suspension and falls
					// through to GetResult in the same call.
					if (!awaiter.IsCompleted)
					{
						sncij = state;
						gowwh = awaiter;
						wdfew.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				awaiter.GetResult();
				// The reply has been fully delivered before the state becomes NegotiatingTls, so
				// the client gets its answer over the plain channel before the handshake starts.
				if (state == 3)
				{
					owner.dmrjt(Rebex.Net.Servers.Ftp.FtpState.NegotiatingTls);
					// Negotiation runs through zcchi using thrcg; if it suspends, state 4 makes
					// the resumed call go straight to the Running transition.
					awaiter = owner.zcchi.mrzhu(owner.thrcg).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
					if (!awaiter.IsCompleted)
					{
						sncij = 4;
						gowwh = awaiter;
						wdfew.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
					awaiter.GetResult();
					state = 4;
				}
				// Reached either right after a synchronous negotiation or when resuming from state
				// 4; the other states end without a state change.
				if (state == 4)
				{
					owner.dmrjt(Rebex.Net.Servers.Ftp.FtpState.Running);
				}
			}
			catch (Exception exception)
			{
				// Any exception, including one rethrown by GetResult, completes the task as
				// faulted and marks the machine finished.
				sncij = -2;
				wdfew.SetException(exception);
				return;
			}
			sncij = -2;
			wdfew.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			wdfew.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private struct u : IAsyncStateMachine
	{
		/// <summary>
		/// State: -1 running, 0 waiting on the reply, -2 finished.
		/// </summary>
		public int ulhpy;

		public AsyncTaskMethodBuilder nmnym;

		public jjhhl ardaj;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter yjwyw;

		void IAsyncStateMachine.MoveNext()
		{
			int state = ulhpy;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				if (state != 0)
				{
					// Replaces the current directory with the result of combining it with a fixed
					// path segment, before the reply, so the reply reports the new value.
					ardaj.ctgol = ardaj.hmayp.ogvwx(ardaj.ctgol, global::bt.cj(7587));
					awaiter = ardaj.sbeyw.usaht(global::bt.cj(23536), zfefw.afqwa(ardaj.ctgol)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
					if (!awaiter.IsCompleted)
					{
						ulhpy = 0;
						yjwyw = awaiter;
						nmnym.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				else
				{
					awaiter = yjwyw;
					yjwyw = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					ulhpy = -1;
				}
				awaiter.GetResult();
			}
			catch (Exception exception)
			{
				ulhpy = -2;
				nmnym.SetException(exception);
				return;
			}
			ulhpy = -2;
			nmnym.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			nmnym.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private struct v : IAsyncStateMachine
	{
		public int opabj;

		public AsyncTaskMethodBuilder imipg;

		public string lvdfp;

		public jjhhl ckxda;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter xfjzc;

		void IAsyncStateMachine.MoveNext()
		{
			int state = opabj;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				if (state != 0)
				{
					// Whitespace-only arguments leave ubpcq unchanged; a reply is sent either way.
					string text = lvdfp.Trim();
					if (text.Length > 0)
					{
						ckxda.ubpcq = text;
					}
					awaiter = ckxda.sbeyw.xoyho(global::bt.cj(23504)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
					if (!awaiter.IsCompleted)
					{
						opabj = 0;
						xfjzc = awaiter;
						imipg.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				else
				{
					awaiter = xfjzc;
					xfjzc = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					opabj = -1;
				}
				awaiter.GetResult();
			}
			catch (Exception exception)
			{
				opabj = -2;
				imipg.SetException(exception);
				return;
			}
			opabj = -2;
			imipg.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			imipg.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private struct w : IAsyncStateMachine
	{
		public int qhymo;

		public AsyncTaskMethodBuilder zczhf;

		public jjhhl iqkrt;

		public string ildst;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter enqrl;

		void IAsyncStateMachine.MoveNext()
		{
			int state = qhymo;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				if (state == 0 || state == 1)
				{
					awaiter = enqrl;
					enqrl = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					qhymo = -1;
				}
				else
				{
					// The target is resolved against ctgol, so both relative and absolute
					// arguments depend on hmayp.ogvwx.
					string text = iqkrt.hmayp.ogvwx(iqkrt.ctgol, ildst);
					ojtvf ojtvf = iqkrt.duiot.yncof(text);
					// The current directory changes only when the lookup returns an item that is a
					// directory; a missing item or a file gets the other reply (state 1) and ctgol
					// is left as it was.
					if (ojtvf != null && ojtvf.jxbkk == ItemType.Directory)
					{
						// ctgol is updated before the reply is awaited, so a later command sees
						// the new directory even if sending the reply fails.
						iqkrt.ctgol = text;
						awaiter = iqkrt.sbeyw.usaht(global::bt.cj(23457), zfefw.afqwa(text)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
						state = 0;
					}
					else
					{
						awaiter = iqkrt.sbeyw.xoyho(global::bt.cj(23425)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
						state = 1;
					}
					if (!awaiter.IsCompleted)
					{
						qhymo = state;
						enqrl = awaiter;
						zczhf.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				awaiter.GetResult();
			}
			catch (Exception exception)
			{
				qhymo = -2;
				zczhf.SetException(exception);
				return;
			}
			qhymo = -2;
			zczhf.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			zczhf.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private struct x : IAsyncStateMachine
	{
		public int vbbeh;

		public AsyncTaskMethodBuilder qkwjw;

		public jjhhl qlfef;

		public string yfjzg;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter bahnb;

		void IAsyncStateMachine.MoveNext()
		{
			int state = vbbeh;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				if (state != 0)
				{
					string path = qlfef.hmayp.ogvwx(qlfef.ctgol, yfjzg);
					// The path is passed to duiot.mmkdx before any reply; an exception from it
					// skips the reply and faults the task.
					qlfef.duiot.mmkdx(path);
					awaiter = qlfef.sbeyw.xoyho(global::bt.cj(23454)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
					if (!awaiter.IsCompleted)
					{
						vbbeh = 0;
						bahnb = awaiter;
						qkwjw.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				else
				{
					awaiter = bahnb;
					bahnb = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					vbbeh = -1;
				}
				awaiter.GetResult();
			}
			catch (Exception exception)
			{
				vbbeh = -2;
				qkwjw.SetException(exception);
				return;
			}
			vbbeh = -2;
			qkwjw.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			qkwjw.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private struct y : IAsyncStateMachine
	{
		public int ovpdw;

		public AsyncTaskMethodBuilder nnfqh;

		public jjhhl odsvw;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter icjoh;

		void IAsyncStateMachine.MoveNext()
		{
			int state = ovpdw;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				if (state != 0)
				{
					// xhysm is a shared buffer, so it is cleared first to drop lines left from an
					// earlier reply.
					odsvw.xhysm.blkrk();
					odsvw.xhysm.aoodx(global::bt.cj(23423));
					odsvw.xhysm.aoodx(global::bt.cj(23377));
					odsvw.xhysm.aoodx(global::bt.cj(23334));
					odsvw.xhysm.aoodx(global::bt.cj(23340));
					odsvw.xhysm.aoodx(global::bt.cj(23338));
					odsvw.xhysm.aoodx(global::bt.cj(23344));
					odsvw.xhysm.aoodx(global::bt.cj(23358));
					// The one line with a value formats wzbwg through xfoee.rtsqu; every other
					// line is a fixed string, sent in the order added.
					odsvw.xhysm.zvzzn(global::bt.cj(23300), xfoee.rtsqu(odsvw.wzbwg));
					odsvw.xhysm.aoodx(global::bt.cj(23310));
					odsvw.xhysm.aoodx(global::bt.cj(23316));
					odsvw.xhysm.aoodx(global::bt.cj(23314));
					odsvw.xhysm.aoodx(global::bt.cj(23320));
					odsvw.xhysm.aoodx(global::bt.cj(21741));
					odsvw.xhysm.aoodx(global::bt.cj(21744));
					odsvw.xhysm.aoodx(global::bt.cj(21758));
					odsvw.xhysm.aoodx(global::bt.cj(21700));
					odsvw.xhysm.aoodx(global::bt.cj(21698));
					// The whole buffer goes out as one multi-line reply; the second argument is
					// false here as in the other buffered handler.
					awaiter = odsvw.sbeyw.mkwen(odsvw.xhysm, false).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
					if (!awaiter.IsCompleted)
					{
						ovpdw = 0;
						icjoh = awaiter;
						nnfqh.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				else
				{
					awaiter = icjoh;
					icjoh = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					ovpdw = -1;
				}
				awaiter.GetResult();
			}
			catch (Exception exception)
			{
				ovpdw = -2;
				nnfqh.SetException(exception);
				return;
			}
			ovpdw = -2;
			nnfqh.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			nnfqh.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private struct z : IAsyncStateMachine
	{
		public int tyhih;

		public AsyncTaskMethodBuilder ytbpx;

		public jjhhl ihunx;

		public string xznou;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter rgrrh;

		void IAsyncStateMachine.MoveNext()
		{
			int state = tyhih;
			try
			{
				ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
				if (state != 0)
				{
					ihunx.xhysm.blkrk();
					// When mygms.rqgap accepts the argument, the reply lists every entry of
					// vuwai.zljhl between two fixed lines instead of parsing it.
					if (mygms.rqgap(xznou))
					{
						ihunx.xhysm.aoodx(global::bt.cj(21717));
						using (IEnumerator<KeyValuePair<string, elzwr>> enumerator = vuwai.zljhl.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								KeyValuePair<string, elzwr> current = enumerator.Current;
								// Each key is padded to four characters so the values line up; a
								// key of "AB" becomes "AB  ".
								ihunx.xhysm.aoodx(mygms.sstqd(global::bt.cj(21677), current.Key.PadRight(4), current.Value.bzjxv));
							}
						}
						ihunx.xhysm.aoodx(global::bt.cj(21686));
					}
					else
					{
						// Any other argument is trimmed and parsed by qyhvd; mowgk tells which
						// reply form to use.
						qyhvd qyhvd = new qyhvd(xznou.Trim());
						if (!qyhvd.mowgk)
						{
							// A false mowgk uses the reply built from vaziq and yrmpe; otherwise
							// the parsed object itself is formatted into the reply.
							ihunx.xhysm.efhnu(global::bt.cj(21689), qyhvd.vaziq, qyhvd.yrmpe);
						}
						else
						{
							ihunx.xhysm.zvzzn(global::bt.cj(21641), qyhvd);
						}
					}
					awaiter = ihunx.sbeyw.mkwen(ihunx.xhysm, false).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
					if (!awaiter.IsCompleted)
					{
						tyhih = 0;
						rgrrh = awaiter;
						ytbpx.AwaitUnsafeOnCompleted(ref awaiter, ref this);
						return;
					}
				}
				else
				{
					awaiter = rgrrh;
					rgrrh = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
					tyhih = -1;
				}
				awaiter.GetResult();
			}
			catch (Exception exception)
			{
				tyhih = -2;
				ytbpx.SetException(exception);
				return;
			}
			tyhih = -2;
			ytbpx.SetResult();
		}

		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
		{
			ytbpx.SetStateMachine(p0);
		}
	}

	[CompilerGenerated]
	private partial struct aa : IAsyncStateMachine
	{
		public int oabzb;

		public AsyncTaskMethodBuilder vgptv;

		public jjhhl nzuwj;

		public qmlfo ogdgj;

		public string igjwv;

		public string awodv;

		/// <summary>
		/// The private fields from here on hold values that must survive between resumptions, and
		/// an awaiter slot for each of the three awaited result types: no result, bool and lzopz.
		/// </summary>
		private ojtvf xixqc;

		private jxlwl yjpph;

		private bool yyizd;

		private ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter nahtn;

		private object mpzjy;

		private int iqqwk;

		private Regex rpkbn;

		private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter giqqx;

		private ConfiguredTaskAwaitable<lzopz>.ConfiguredTaskAwaiter bnubm;
	}
}
