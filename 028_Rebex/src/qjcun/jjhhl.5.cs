/*
 * Holds the async state machines behind several jjhhl handlers. Each one checks session state or
 * parses an argument, updates fields on its owning jjhhl, sends a reply through sbeyw's xoyho,
 * usaht or zwozi, and then completes its builder's task. In every MoveNext an int field records
 * the resume point: -1 while running, 0 or higher while an await is pending, and -2 once finished.
 * On resume the saved awaiter is taken back, its field is cleared and GetResult is called, so a
 * failed send surfaces in the outer catch and faults the task. The ap machine runs the longest
 * chain: a gate through xyvsw, building an hzlsm, a reply, opening a connection through ayyuy and
 * handing it to xufmu, with isdev called when that does not succeed.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace qjcun
{
	internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
	{
		private partial struct ak : IAsyncStateMachine
		{
			/// <summary>
			/// Picks exactly one reply. It checks a positive zxkmc first, then cosll, then the
			/// parse and address checks, so a later test is never reached once an earlier one
			/// matches.
			/// </summary>
			void IAsyncStateMachine.MoveNext()
			{
				int num = ljvlw;
				try
				{
					ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
					switch (num)
					{
					default:
					{
						int state;
						if (vonyj.zxkmc > 0)
						{
							// A positive zxkmc is set back to 0 before replying, so this handler
							// consumes it and pssqg is not parsed in that case.
							vonyj.zxkmc = 0L;
							awaiter = vonyj.sbeyw.usaht(bt.cj(22483), qjiib).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
							state = 0;
						}
						else if (vonyj.cosll)
						{
							awaiter = vonyj.sbeyw.xoyho(bt.cj(22387)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
							state = 1;
						}
						else
						{
							IPAddress ipAddress;
							int port;
							// kpdpy selects which of jagjm's two parsers reads pssqg. Either
							// parser fills ipAddress and port, and they are only used when it
							// returns true.
							bool parsed = kpdpy
								? jagjm.phhno(pssqg, out ipAddress, out port)
								: jagjm.rzhpb(pssqg, out ipAddress, out port);
							if (!parsed)
							{
								awaiter = vonyj.sbeyw.xoyho(bt.cj(22332)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								// The state differs by kpdpy only to tag the branch; cases 2 and 3
								// resume identically.
								state = kpdpy ? 2 : 3;
							}
							else if (vonyj.wwyqo.qbywg || ipAddress.Equals(vonyj.zcchi.dnatl.Address))
							{
								vonyj.rwyft = new IPEndPoint(ipAddress, port);
								// rwyft and mdjjs are assigned before the reply is awaited, so
								// they stay changed even if sending the reply later faults.
								vonyj.mdjjs = heept.xplqp;
								awaiter = vonyj.sbeyw.usaht(bt.cj(20870), qjiib).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								state = 5;
							}
							else
							{
								awaiter = vonyj.sbeyw.xoyho(bt.cj(20946)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								state = 4;
							}
						}
						// All branches share this single await; the stored state only records
						// which branch set it up.
						if (!awaiter.IsCompleted)
						{
							num = (ljvlw = state);
							kpnam = awaiter;
							grcso.AwaitUnsafeOnCompleted(ref awaiter, ref this);
							return;
						}
						break;
					}
					case 0:
						awaiter = kpnam;
						kpnam = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (ljvlw = -1);
						break;
					case 1:
						awaiter = kpnam;
						kpnam = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (ljvlw = -1);
						break;
					case 2:
						awaiter = kpnam;
						kpnam = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (ljvlw = -1);
						break;
					case 3:
						awaiter = kpnam;
						kpnam = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (ljvlw = -1);
						break;
					case 4:
						awaiter = kpnam;
						kpnam = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (ljvlw = -1);
						break;
					case 5:
						awaiter = kpnam;
						kpnam = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (ljvlw = -1);
						break;
					}
					// Rethrows any failure of the reply send into the catch below.
					awaiter.GetResult();
				}
				catch (Exception exception)
				{
					ljvlw = -2;
					grcso.SetException(exception);
					return;
				}
				ljvlw = -2;
				grcso.SetResult();
			}

			/// <summary>
			/// Forwards to the builder, which stores the boxed machine when the awaited task first
			/// suspends.
			/// </summary>
			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
			{
				grcso.SetStateMachine(p0);
			}
		}

		/// <summary>
		/// State machine for a handler that takes two strings. wntej is matched against two fixed
		/// values, and cbeew is echoed in one kind of reply.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct al : IAsyncStateMachine
		{
			public int qtnst;

			public AsyncTaskMethodBuilder xujij;

			public jjhhl ajkew;

			public string wntej;

			public string cbeew;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter xslzz;

			void IAsyncStateMachine.MoveNext()
			{
				int num = qtnst;
				try
				{
					ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
					ConfiguredTaskAwaitable configuredTaskAwaitable;
					switch (num)
					{
					default:
					{
						int state;
						// When zcchi.dtfcc is false the handler rejects at once and never looks at
						// wntej, so a null wntej only matters after this check.
						if (!ajkew.zcchi.dtfcc)
						{
							configuredTaskAwaitable = ajkew.sbeyw.xoyho(bt.cj(20509)).ConfigureAwait(continueOnCapturedContext: false);
							state = 0;
						}
						else
						{
							// Upper-casing with the invariant culture makes the comparison ignore
							// case without culture-specific rules. A null wntej throws here, and
							// that exception faults the task.
							string level = wntej.ToUpperInvariant();
							if (level == bt.cj(5389))
							{
								// For the first value, a non-default huhfn leads to lzmrc being
								// set to false and reply 20829. If huhfn is already default, zwozi
								// replies with both arguments and lzmrc is left alone.
								if (ajkew.wwyqo.huhfn != default(jttfa))
								{
									ajkew.lzmrc = false;
									configuredTaskAwaitable = ajkew.sbeyw.xoyho(bt.cj(20829)).ConfigureAwait(continueOnCapturedContext: false);
									state = 4;
								}
								else
								{
									configuredTaskAwaitable = ajkew.sbeyw.zwozi(bt.cj(20886), cbeew, wntej).ConfigureAwait(continueOnCapturedContext: false);
									state = 1;
								}
							}
							else if (level == bt.cj(20884))
							{
								// The second value mirrors the first: lzmrc becomes true unless
								// huhfn already equals dpptz. Both branches set lzmrc before the
								// reply is sent.
								if (ajkew.wwyqo.huhfn != jttfa.dpptz)
								{
									ajkew.lzmrc = true;
									configuredTaskAwaitable = ajkew.sbeyw.xoyho(bt.cj(20829)).ConfigureAwait(continueOnCapturedContext: false);
									state = 4;
								}
								else
								{
									configuredTaskAwaitable = ajkew.sbeyw.zwozi(bt.cj(20886), cbeew, wntej).ConfigureAwait(continueOnCapturedContext: false);
									state = 2;
								}
							}
							else
							{
								// Any other value is sent back through usaht with the caller's
								// original wntej, not the upper-cased copy.
								configuredTaskAwaitable = ajkew.sbeyw.usaht(bt.cj(20843), wntej).ConfigureAwait(continueOnCapturedContext: false);
								state = 3;
							}
						}
						awaiter = configuredTaskAwaitable.GetAwaiter();
						if (!awaiter.IsCompleted)
						{
							num = (qtnst = state);
							xslzz = awaiter;
							xujij.AwaitUnsafeOnCompleted(ref awaiter, ref this);
							return;
						}
						break;
					}
					case 0:
						awaiter = xslzz;
						xslzz = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (qtnst = -1);
						break;
					case 1:
						awaiter = xslzz;
						xslzz = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (qtnst = -1);
						break;
					case 2:
						awaiter = xslzz;
						xslzz = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (qtnst = -1);
						break;
					case 3:
						awaiter = xslzz;
						xslzz = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (qtnst = -1);
						break;
					case 4:
						awaiter = xslzz;
						xslzz = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (qtnst = -1);
						break;
					}
					awaiter.GetResult();
				}
				catch (Exception exception)
				{
					qtnst = -2;
					xujij.SetException(exception);
					return;
				}
				qtnst = -2;
				xujij.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
			{
				xujij.SetStateMachine(p0);
			}
		}

		/// <summary>
		/// Sends a single reply that carries zfefw.afqwa applied to ctgol. It has no branches, so
		/// its state is 0 while the send is pending and -1 otherwise.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct am : IAsyncStateMachine
		{
			public int gwstr;

			public AsyncTaskMethodBuilder zujii;

			public jjhhl nrpxg;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter pfwuk;

			void IAsyncStateMachine.MoveNext()
			{
				int num = gwstr;
				try
				{
					ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
					if (num != 0)
					{
						// Any state other than 0 means a first run, so the reply is built and
						// sent.
						awaiter = nrpxg.sbeyw.usaht(bt.cj(20770), zfefw.afqwa(nrpxg.ctgol)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
						if (!awaiter.IsCompleted)
						{
							num = (gwstr = 0);
							pfwuk = awaiter;
							zujii.AwaitUnsafeOnCompleted(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						awaiter = pfwuk;
						pfwuk = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (gwstr = -1);
					}
					awaiter.GetResult();
				}
				catch (Exception exception)
				{
					gwstr = -2;
					zujii.SetException(exception);
					return;
				}
				gwstr = -2;
				zujii.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
			{
				zujii.SetStateMachine(p0);
			}
		}

		/// <summary>
		/// Sends reply 20738, unless qtvwg is set and vsnux(false) returns false, in which case the
		/// handler completes without replying.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct an : IAsyncStateMachine
		{
			public int koboa;

			public AsyncTaskMethodBuilder tmosh;

			public jjhhl bqqpn;

			private ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter zhioc;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter tcudl;

			void IAsyncStateMachine.MoveNext()
			{
				int num = koboa;
				try
				{
					ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter3;
					// State 1 resumes after the reply, so the vsnux check is not repeated.
					if (num == 1)
					{
						awaiter3 = tcudl;
						tcudl = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (koboa = -1);
						awaiter3.GetResult();
					}
					else
					{
						// Defaults to replying, so with qtvwg null vsnux is never called.
						bool sendReply = true;
						ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter awaiter;
						if (num == 0)
						{
							awaiter = zhioc;
							zhioc = default(ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter);
							num = (koboa = -1);
							sendReply = awaiter.GetResult();
						}
						else if (bqqpn.qtvwg != null)
						{
							ConfiguredTaskAwaitable<bool> configuredTaskAwaitable = bqqpn.vsnux(auoop: false).ConfigureAwait(continueOnCapturedContext: false);
							awaiter = configuredTaskAwaitable.GetAwaiter();
							if (!awaiter.IsCompleted)
							{
								num = (koboa = 0);
								zhioc = awaiter;
								tmosh.AwaitUnsafeOnCompleted(ref awaiter, ref this);
								return;
							}
							sendReply = awaiter.GetResult();
						}
						if (sendReply)
						{
							awaiter3 = bqqpn.sbeyw.xoyho(bt.cj(20738)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
							if (!awaiter3.IsCompleted)
							{
								num = (koboa = 1);
								tcudl = awaiter3;
								tmosh.AwaitUnsafeOnCompleted(ref awaiter3, ref this);
								return;
							}
							awaiter3.GetResult();
						}
					}
				}
				catch (Exception exception)
				{
					koboa = -2;
					tmosh.SetException(exception);
					return;
				}
				koboa = -2;
				tmosh.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
			{
				tmosh.SetStateMachine(p0);
			}
		}

		/// <summary>
		/// Parses asjwt into zxkmc and replies with success or failure. Only on failure is
		/// kgsxw(false) also called.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct ao : IAsyncStateMachine
		{
			public int izpau;

			public AsyncTaskMethodBuilder iazvf;

			public string asjwt;

			public jjhhl gujdm;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter phwzc;

			void IAsyncStateMachine.MoveNext()
			{
				int num = izpau;
				try
				{
					ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter;
					switch (num)
					{
					case 0:
						awaiter = phwzc;
						phwzc = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (izpau = -1);
						awaiter.GetResult();
						// Resumed failure path: kgsxw(false) runs only after the rejection reply
						// has been sent, which matches the synchronous path below.
						gujdm.kgsxw(false);
						break;
					case 1:
						awaiter = phwzc;
						phwzc = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
						num = (izpau = -1);
						awaiter.GetResult();
						break;
					default:
						// The out argument writes straight into gujdm.zxkmc, so that field is
						// overwritten even when parsing fails. Trimming lets " 100 " parse the
						// same as "100".
						if (telretro.TryParse(asjwt.Trim(), out gujdm.zxkmc))
						{
							awaiter = gujdm.sbeyw.xoyho(bt.cj(20761)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
							if (!awaiter.IsCompleted)
							{
								num = (izpau = 1);
								phwzc = awaiter;
								iazvf.AwaitUnsafeOnCompleted(ref awaiter, ref this);
								return;
							}
							awaiter.GetResult();
						}
						else
						{
							awaiter = gujdm.sbeyw.xoyho(bt.cj(22332)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
							if (!awaiter.IsCompleted)
							{
								num = (izpau = 0);
								phwzc = awaiter;
								iazvf.AwaitUnsafeOnCompleted(ref awaiter, ref this);
								return;
							}
							awaiter.GetResult();
							gujdm.kgsxw(false);
						}
						break;
					}
				}
				catch (Exception exception)
				{
					izpau = -2;
					iazvf.SetException(exception);
					return;
				}
				izpau = -2;
				iazvf.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
			{
				iazvf.SetStateMachine(p0);
			}
		}

		/// <summary>
		/// State machine for a handler that takes svvgi. It gates the work on xyvsw, prepares an
		/// hzlsm, announces it, then tries to open a connection and give it to xufmu.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct ap : IAsyncStateMachine
		{
			public int odrca;

			public AsyncTaskMethodBuilder fpmpe;

			public jjhhl bbizu;

			public string svvgi;

			/// <summary>
			/// Built by bjwcl during this run. It is cleared on completion so the finished machine
			/// holds no reference to it.
			/// </summary>
			private hzlsm bhbaq;

			/// <summary>
			/// Becomes true only after xufmu has taken bhbaq together with the connection, which
			/// tells the cleanup step not to run.
			/// </summary>
			private bool atdsb;

			private ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter vogou;

			/// <summary>
			/// Holds an exception caught around the connection steps so it can be rethrown after
			/// isdev has run.
			/// </summary>
			private object mfnyc;

			/// <summary>
			/// Set to 1 when ayyuy returns null, which is a failure without an exception.
			/// </summary>
			private int tcygo;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter acbfp;

			private ConfiguredTaskAwaitable<lzopz>.ConfiguredTaskAwaiter hafou;

			void IAsyncStateMachine.MoveNext()
			{
				int num = odrca;
				jjhhl session = bbizu;
				try
				{
					bool proceed = true;
					// States 1 to 3 resume inside the body, so the xyvsw gate and the resets are
					// skipped for them.
					if (num != 1 && num != 2 && num != 3)
					{
						ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter awaiter;
						if (num != 0)
						{
							ConfiguredTaskAwaitable<bool> configuredTaskAwaitable = session.xyvsw(auoop: false).ConfigureAwait(continueOnCapturedContext: false);
							awaiter = configuredTaskAwaitable.GetAwaiter();
							if (!awaiter.IsCompleted)
							{
								num = (odrca = 0);
								vogou = awaiter;
								fpmpe.AwaitUnsafeOnCompleted(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = vogou;
							vogou = default(ConfiguredTaskAwaitable<bool>.ConfiguredTaskAwaiter);
							num = (odrca = -1);
						}
						// A false result from xyvsw ends the handler with no reply from here and
						// no error.
						if (awaiter.GetResult())
						{
							bhbaq = null;
							atdsb = false;
							mfnyc = null;
							tcygo = 0;
						}
						else
						{
							proceed = false;
						}
					}
					if (proceed)
					{
						ConfiguredTaskAwaitable.ConfiguredTaskAwaiter awaiter2;
						if (num != 3)
						{
							try
							{
								ConfiguredTaskAwaitable<lzopz>.ConfiguredTaskAwaiter awaiter3;
								if (num != 2)
								{
									if (num != 1)
									{
										// The string passed to bjwcl comes from hmayp.ogvwx
										// combining ctgol and svvgi, and it is opened with the
										// fixed onukj.boielo and laltu.lazld values.
										string text = session.hmayp.ogvwx(session.ctgol, svvgi);
										bhbaq = session.duiot.bjwcl(text, onukj.boielo, laltu.lazld);
										// A positive zxkmc is handed on through tgutc but is not
										// reset here, unlike in ak.
										if (session.zxkmc > 0)
										{
											bhbaq.tgutc(astyz.udshf, session.zxkmc);
										}
										// The reply is awaited before ayyuy, so it goes out before
										// any connection is attempted.
										awaiter2 = session.sbeyw.usaht(bt.cj(21610), zfefw.yxrog(session.zcctj)).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
										if (!awaiter2.IsCompleted)
										{
											num = (odrca = 1);
											acbfp = awaiter2;
											fpmpe.AwaitUnsafeOnCompleted(ref awaiter2, ref this);
											return;
										}
									}
									else
									{
										awaiter2 = acbfp;
										acbfp = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
										num = (odrca = -1);
									}
									awaiter2.GetResult();
									awaiter3 = session.ayyuy().ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
									if (!awaiter3.IsCompleted)
									{
										num = (odrca = 2);
										hafou = awaiter3;
										fpmpe.AwaitUnsafeOnCompleted(ref awaiter3, ref this);
										return;
									}
								}
								else
								{
									awaiter3 = hafou;
									hafou = default(ConfiguredTaskAwaitable<lzopz>.ConfiguredTaskAwaiter);
									num = (odrca = -1);
								}
								lzopz dataConnection = awaiter3.GetResult();
								if (dataConnection != null)
								{
									// On success, ragcz.nuerp runs before qtvwg is replaced with
									// the result of xufmu.
									session.ragcz.nuerp();
									session.qtvwg = session.xufmu(dataConnection, bhbaq);
									atdsb = true;
								}
								else
								{
									tcygo = 1;
								}
							}
							catch (Exception ex)
							{
								// Storing the exception instead of letting it propagate ensures
								// isdev still gets a chance to run.
								mfnyc = ex;
							}
							if (!atdsb)
							{
								// Reached after a null connection or a caught exception. bhbaq may
								// still be null if bjwcl itself threw.
								awaiter2 = session.isdev(bhbaq, atdsb).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter();
								if (!awaiter2.IsCompleted)
								{
									num = (odrca = 3);
									acbfp = awaiter2;
									fpmpe.AwaitUnsafeOnCompleted(ref awaiter2, ref this);
									return;
								}
								awaiter2.GetResult();
							}
						}
						else
						{
							awaiter2 = acbfp;
							acbfp = default(ConfiguredTaskAwaitable.ConfiguredTaskAwaiter);
							num = (odrca = -1);
							awaiter2.GetResult();
						}
						object obj2 = mfnyc;
						if (obj2 is Exception source)
						{
							// Rethrows the stored exception with its original stack trace after
							// the cleanup has finished.
							ExceptionDispatchInfo.Capture(source).Throw();
						}
						if (tcygo != 1)
						{
							mfnyc = null;
						}
					}
				}
				catch (Exception exception)
				{
					odrca = -2;
					bhbaq = null;
					fpmpe.SetException(exception);
					return;
				}
				odrca = -2;
				bhbaq = null;
				fpmpe.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine p0)
			{
				fpmpe.SetStateMachine(p0);
			}
		}

		[StructLayout(LayoutKind.Auto)]
		private partial struct aq : IAsyncStateMachine
		{
			public int lsdaw;

			public AsyncTaskMethodBuilder roayu;

			public jjhhl grkaf;

			public string mzegi;

			private ConfiguredTaskAwaitable.ConfiguredTaskAwaiter dvlhy;

			/// <summary>
			/// Same shape as mfnyc and tcygo in ap: an object slot and an int flag kept across
			/// awaits.
			/// </summary>
			private object qljau;

			private int wkzbx;
		}
	}
}
