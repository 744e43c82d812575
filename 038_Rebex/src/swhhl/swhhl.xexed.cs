/*
 * Extension helpers that wrap delegates taking zero to five arguments into new delegates. They
 * cache results, fall back through a list of producers until one gives a non-null value, bind a
 * leading argument, chain two functions, join boolean conditions and turn exceptions into fallback
 * values. The asynchronous helpers do the same for awaitables: the public methods check arguments
 * first, then hand off to private async cores that await through fchnm.xbnse or fchnm.jpucs with
 * false. The finally-style cores first await the task and drop its failure, then run the cleanup,
 * then await the same task again so its result or exception reaches the caller. IgnoreException is
 * where every dropped exception goes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace swhhl {
	/// <summary>
	/// The debugger steps through these methods instead of stopping inside them.
	/// </summary>
	[DebuggerStepThrough]
	internal static class xexed {
		public static mrdfz<T> jhwwn<T>(this mrdfz<T> originalFunction) {
			if (originalFunction == null) {
				throw new ArgumentNullException("originalFunction");
			}
			// Every call of the returned delegate shares these two captured variables, so
			// originalFunction runs until one call succeeds, and later calls return the stored
			// value.
			bool hasValue = false;
			T cachedValue = default(T);
			return new mrdfz<T>(delegate {
					if (hasValue)
						return cachedValue;
					// If originalFunction throws, hasValue stays false and nothing is stored, so
					// the next call runs it again.
					T result = originalFunction();
					cachedValue = result;
					hasValue = true;
					return result;
				});
		}
		public static kgbsq<TA1, TR> devzm<TR, TA1>(this kgbsq<TA1, TR> originalFunction) {
			// Each wrapper gets its own cache. A hit on the argument returns the stored result
			// without calling originalFunction; a miss calls it and stores the result through
			// djesx.
			var cache = new bynag<TA1, TR>();
			return new kgbsq<TA1, TR>(delegate (TA1 argument) {
					TR result;
					if (cache.TryGetValue(argument, out result))
						return result;
					TR value = originalFunction(argument);
					// The delegate returns what djesx gives back, not value directly.
					result = cache.djesx(argument, value);
					return result;
				});
		}
		/// <summary>
		/// otherFuncs is not read until the returned delegate runs and firstFunc yields null. On
		/// each such call it is turned into an array by yzjwh.rldjs and tried in order. With
		/// producers giving null, "b" and "c", the result is "b" and the third producer is never
		/// called. If every producer gives null, the result is null.
		/// </summary>
		public static mrdfz<TR> oduhw<TR>(this mrdfz<TR> firstFunc, IEnumerable<mrdfz<TR>> otherFuncs) where TR : class {
			if (firstFunc == null) {
				throw new ArgumentNullException("firstFunc");
			}
			if (otherFuncs == null) {
				throw new ArgumentNullException("otherFuncs");
			}
			return new mrdfz<TR>(delegate {
					TR result = firstFunc();
					if (result == null) {
						result = FirstNonNull<TR>(yzjwh.rldjs<mrdfz<TR>>(otherFuncs));
					}
					return result;
				});
		}
		/// <summary>
		/// hasOtherFuncs is fixed from the array length when the wrapper is made. When firstFunc
		/// gives null, an empty array yields null. Otherwise otherFuncs[0] heads an oduhw chain
		/// over the elements from index 1, taken through yzjwh.hzxsl, and that chain is rebuilt and
		/// run on each call.
		/// </summary>
		public static mrdfz<TR> lnnco<TR>(this mrdfz<TR> firstFunc, params mrdfz<TR>[] otherFuncs) where TR : class {
			if (firstFunc == null) {
				throw new ArgumentNullException("firstFunc");
			}
			if (otherFuncs == null) {
				throw new ArgumentNullException("otherFuncs");
			}
			bool hasOtherFuncs = otherFuncs.Length != 0;
			return new mrdfz<TR>(delegate {
					TR result = firstFunc();
					if (result == null) {
						if (!hasOtherFuncs)
							return default(TR);
						result = oduhw<TR>(otherFuncs[0], yzjwh.hzxsl<mrdfz<TR>>(otherFuncs, 1))();
					}
					return result;
				});
		}
		/// <summary>
		/// On each call the argument is bound into firstFunc and into each of otherFuncs through
		/// joiqo, mapped with yzjwh.hrwps. The result is run at once as an oduhw fallback chain, so
		/// functions after the first non-null result are not called.
		/// </summary>
		public static kgbsq<TA1, TR> okepd<TA1, TR>(this kgbsq<TA1, TR> firstFunc, params kgbsq<TA1, TR>[] otherFuncs) where TR : class {
			if (firstFunc == null) {
				throw new ArgumentNullException("firstFunc");
			}
			if (otherFuncs == null) {
				throw new ArgumentNullException("otherFuncs");
			}
			return new kgbsq<TA1, TR>(delegate (TA1 argument) {
					return oduhw<TR>(joiqo<TA1, TR>(firstFunc, argument), yzjwh.hrwps<kgbsq<TA1, TR>, mrdfz<TR>>(otherFuncs, new kgbsq<kgbsq<TA1, TR>, mrdfz<TR>>(delegate (kgbsq<TA1, TR> func) {
								return joiqo<TA1, TR>(func, argument);
							}))) ();
				});
		}
		/// <summary>
		/// originalFunc is not called when the wrapper is made. It is called again on every
		/// invocation of the returned delegate.
		/// </summary>
		public static mrdfz<TR> joiqo<TA1, TR>(this kgbsq<TA1, TR> originalFunc, TA1 argument) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			return new mrdfz<TR>(delegate {
					return originalFunc(argument);
				});
		}
		/// <summary>
		/// Wraps the action as a producer that returns xdnbv.hnihb, so an action can be passed to
		/// value-returning helpers such as ifkff.
		/// </summary>
		public static mrdfz<xdnbv> dkbho(this gjscr action) {
			if (action == null) {
				throw new ArgumentNullException("action");
			}
			return new mrdfz<xdnbv>(delegate {
					action();
					return xdnbv.hnihb;
				});
		}
		/// <summary>
		/// The same adaptation for a one-argument action, used by ejdgu for its exception handler.
		/// </summary>
		public static kgbsq<TA, xdnbv> tdyfl<TA>(this Action<TA> action) {
			if (action == null) {
				throw new ArgumentNullException("action");
			}
			return new kgbsq<TA, xdnbv>(delegate (TA argument) {
					action(argument);
					return xdnbv.hnihb;
				});
		}
		/// <summary>
		/// The output of firstFunc becomes the input of secondFunc. An exception from either one
		/// propagates.
		/// </summary>
		public static kgbsq<TA, TC> denih<TA, TB, TC>(this kgbsq<TA, TB> firstFunc, kgbsq<TB, TC> secondFunc) {
			if (firstFunc == null) {
				throw new ArgumentNullException("firstFunc");
			}
			if (secondFunc == null) {
				throw new ArgumentNullException("secondFunc");
			}
			return new kgbsq<TA, TC>(delegate (TA argument) {
					return secondFunc(firstFunc(argument));
				});
		}
		public static TR gland<TA1, TR>(this kgbsq<TA1, TR> func, TA1 argument) {
			if (func == null) {
				throw new ArgumentNullException("func");
			}
			return func(argument);
		}
		/// <summary>
		/// Binds the first argument. Together with vybwf, mdlqz and navcx this forms a ladder: a
		/// five-argument function bound once by navcx becomes four-argument, then mdlqz, vybwf and
		/// qrjdk each remove one more.
		/// </summary>
		public static kgbsq<TA2, TR> qrjdk<TA1, TA2, TR>(this jfpio<TA1, TA2, TR> func, TA1 firstArgument) {
			if (func == null) {
				throw new ArgumentNullException("func");
			}
			return new kgbsq<TA2, TR>(delegate (TA2 second) {
					return func(firstArgument, second);
				});
		}
		public static jfpio<TA2, TA3, TR> vybwf<TA1, TA2, TA3, TR>(this vsckm<TA1, TA2, TA3, TR> func, TA1 firstArgument) {
			if (func == null) {
				throw new ArgumentNullException("func");
			}
			return new jfpio<TA2, TA3, TR>(delegate (TA2 second, TA3 third) {
					return func(firstArgument, second, third);
				});
		}
		public static vsckm<TA2, TA3, TA4, TR> mdlqz<TA1, TA2, TA3, TA4, TR>(this bnull<TA1, TA2, TA3, TA4, TR> func, TA1 firstArgument) {
			if (func == null) {
				throw new ArgumentNullException("func");
			}
			return new vsckm<TA2, TA3, TA4, TR>(delegate (TA2 second, TA3 third, TA4 fourth) {
					return func(firstArgument, second, third, fourth);
				});
		}
		public static bnull<TA2, TA3, TA4, TA5, TR> navcx<TA1, TA2, TA3, TA4, TA5, TR>(this tlvft<TA1, TA2, TA3, TA4, TA5, TR> func, TA1 firstArgument) {
			if (func == null) {
				throw new ArgumentNullException("func");
			}
			return new bnull<TA2, TA3, TA4, TA5, TR>(delegate (TA2 second, TA3 third, TA4 fourth, TA5 fifth) {
					return func(firstArgument, second, third, fourth, fifth);
				});
		}
		/// <summary>
		/// The &amp;&amp; short-circuits, so nextCondition runs only when originalCondition is
		/// true.
		/// </summary>
		public static mrdfz<bool> wpppo(this mrdfz<bool> originalCondition, mrdfz<bool> nextCondition) {
			if (originalCondition == null) {
				throw new ArgumentNullException("originalCondition");
			}
			if (nextCondition == null) {
				throw new ArgumentNullException("nextCondition");
			}
			return new mrdfz<bool>(delegate {
					return originalCondition() && nextCondition();
				});
		}
		public static kgbsq<TA1, bool> zezrw<TA1>(this kgbsq<TA1, bool> originalCondition, kgbsq<TA1, bool> nextCondition) {
			if (originalCondition == null) {
				throw new ArgumentNullException("originalCondition");
			}
			if (nextCondition == null) {
				throw new ArgumentNullException("nextCondition");
			}
			return new kgbsq<TA1, bool>(delegate (TA1 argument) {
					return originalCondition(argument) && nextCondition(argument);
				});
		}
		/// <summary>
		/// The || short-circuits, so nextCondition runs only when originalCondition is false.
		/// </summary>
		public static mrdfz<bool> vomvq(this mrdfz<bool> originalCondition, mrdfz<bool> nextCondition) {
			if (originalCondition == null) {
				throw new ArgumentNullException("originalCondition");
			}
			if (nextCondition == null) {
				throw new ArgumentNullException("nextCondition");
			}
			return new mrdfz<bool>(delegate {
					return originalCondition() || nextCondition();
				});
		}
		/// <summary>
		/// Each call creates a fresh completion source and runs originalFunction synchronously. The
		/// result or exception is stored in that source, so a failure shows up when the returned
		/// awaitable is awaited, not as a throw from the call.
		/// </summary>
		public static mrdfz<zeodo<T>> pxhbt<T>(this mrdfz<T> originalFunction) {
			if (originalFunction == null) {
				throw new ArgumentNullException("originalFunction");
			}
			return new mrdfz<zeodo<T>>(delegate {
					var completionSource = new gjtog<T>();
					try {
						T result = originalFunction();
						completionSource.eeltq(result);
					} catch (Exception ex) {
						completionSource.cdnyu(ex);
					}
					return completionSource.hrymq;
				});
		}
		/// <summary>
		/// Runs immediately rather than building a delegate. An exception thrown by exceptionalFunc
		/// itself is not caught.
		/// </summary>
		public static TR ifkff<TR>(this mrdfz<TR> originalFunc, kgbsq<Exception, TR> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			try {
				return originalFunc();
			} catch (Exception ex) {
				return exceptionalFunc(ex);
			}
		}
		/// <summary>
		/// Any exception is dropped and default(TR) is returned, for example null for a reference
		/// type or 0 for int.
		/// </summary>
		public static TR reojf<TR>(this mrdfz<TR> originalFunc) {
			return ifkff<TR>(originalFunc, new kgbsq<Exception, TR>(delegate (Exception ex) {
					IgnoreException(ex);
					return default(TR);
				}));
		}
		/// <summary>
		/// Runs the action now through dkbho and reojf, dropping any exception it throws.
		/// </summary>
		public static void cvgwj(this gjscr action) {
			if (action == null) {
				throw new ArgumentNullException("action");
			}
			reojf<xdnbv>(dkbho(action));
		}
		/// <summary>
		/// The deferred form of ifkff: both delegates are captured, and the try/catch runs anew on
		/// each call.
		/// </summary>
		public static mrdfz<TR> dibdt<TR>(this mrdfz<TR> originalFunc, kgbsq<Exception, TR> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			return new mrdfz<TR>(delegate {
					return ifkff<TR>(originalFunc, exceptionalFunc);
				});
		}
		public static mrdfz<xdnbv> mecie<TR>(this mrdfz<xdnbv> originalFunc, kgbsq<Exception, xdnbv> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			return new mrdfz<xdnbv>(delegate {
					return ifkff<xdnbv>(originalFunc, exceptionalFunc);
				});
		}
		public static mrdfz<xdnbv> ejdgu<TR>(this gjscr originalAction, Action<Exception> exceptionalAction) {
			if (originalAction == null) {
				throw new ArgumentNullException("originalAction");
			}
			if (exceptionalAction == null) {
				throw new ArgumentNullException("exceptionalAction");
			}
			return new mrdfz<xdnbv>(delegate {
					return ifkff<xdnbv>(dkbho(originalAction), tdyfl<Exception>(exceptionalAction));
				});
		}
		/// <summary>
		/// The null checks run before TryCatchCoreAsync, so an ArgumentNullException reaches the
		/// caller at once. In the async methods hpaze and vfers, the same checks place the
		/// exception in the returned awaitable instead.
		/// </summary>
		public static smsua dmmfw(this mrdfz<smsua> originalFunc, kgbsq<Exception, smsua> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			return TryCatchCoreAsync(originalFunc, exceptionalFunc);
		}
		public static zeodo<TR> bemzx<TR>(this mrdfz<zeodo<TR>> originalFunc, kgbsq<Exception, zeodo<TR>> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			return TryCatchCoreAsync<TR>(originalFunc, exceptionalFunc);
		}
		/// <summary>
		/// On failure the result is the awaitable from umksq.nthze that holds default(TR).
		/// </summary>
		public static zeodo<TR> pqmmv<TR>(this mrdfz<zeodo<TR>> originalFunc) {
			return bemzx<TR>(originalFunc, new kgbsq<Exception, zeodo<TR>>(delegate (Exception ex) {
					IgnoreException(ex);
					return umksq.nthze<TR>(default(TR));
				}));
		}
		/// <summary>
		/// The calls to originalFunc and exceptionalFunc sit inside the try and catch, so an
		/// exception thrown while creating the awaitable is handled the same way as one raised by
		/// awaiting it.
		/// </summary>
		public static async smsua hpaze<TA>(this kgbsq<TA, smsua> originalFunc, TA argument, kgbsq<Exception, smsua> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			try {
				await fchnm.xbnse(originalFunc(argument), false);
			} catch (Exception ex) {
				await fchnm.xbnse(exceptionalFunc(ex), false);
			}
		}
		public static async smsua vfers<TA1, TA2>(this jfpio<TA1, TA2, smsua> originalFunc, TA1 firstArgument, TA2 secondArgument, kgbsq<Exception, smsua> exceptionalFunc) {
			if (originalFunc == null) {
				throw new ArgumentNullException("originalFunc");
			}
			if (exceptionalFunc == null) {
				throw new ArgumentNullException("exceptionalFunc");
			}
			try {
				await fchnm.xbnse(originalFunc(firstArgument, secondArgument), false);
			} catch (Exception ex) {
				await fchnm.xbnse(exceptionalFunc(ex), false);
			}
		}
		public static smsua xoaua<TA>(this kgbsq<TA, smsua> originalFunc, TA argument) {
			return hpaze<TA>(originalFunc, argument, new kgbsq<Exception, smsua>(delegate (Exception ex) {
					IgnoreException(ex);
					return umksq.awwhf;
				}));
		}
		public static smsua toeqy<TA1, TA2>(this jfpio<TA1, TA2, smsua> originalFunc, TA1 firstArgument, TA2 secondArgument) {
			return vfers<TA1, TA2>(originalFunc, firstArgument, secondArgument, new kgbsq<Exception, smsua>(delegate (Exception ex) {
					IgnoreException(ex);
					return umksq.awwhf;
				}));
		}
		public static smsua wejym(this mrdfz<smsua> originalFunc) {
			return dmmfw(originalFunc, new kgbsq<Exception, smsua>(delegate (Exception ex) {
					IgnoreException(ex);
					return umksq.awwhf;
				}));
		}
		/// <summary>
		/// lucaw and anfrc run finallyAction after task finishes, whether it succeeded or failed.
		/// See FinallyCoreAsync.
		/// </summary>
		public static smsua lucaw(this smsua task, mrdfz<smsua> finallyAction) {
			if (task == null) {
				throw new ArgumentNullException("task");
			}
			if (finallyAction == null) {
				throw new ArgumentNullException("finallyAction");
			}
			return FinallyCoreAsync(task, finallyAction);
		}
		public static zeodo<TR> anfrc<TR>(this zeodo<TR> task, mrdfz<smsua> finallyAction) {
			if (task == null) {
				throw new ArgumentNullException("task");
			}
			if (finallyAction == null) {
				throw new ArgumentNullException("finallyAction");
			}
			return FinallyCoreAsync<TR>(task, finallyAction);
		}
		/// <summary>
		/// serht and nmetj pass the finished task into the cleanup, so it can inspect the outcome.
		/// </summary>
		public static smsua serht(this smsua task, kgbsq<smsua, smsua> finallyAction) {
			if (task == null) {
				throw new ArgumentNullException("task");
			}
			if (finallyAction == null) {
				throw new ArgumentNullException("finallyAction");
			}
			return FinallyWithTaskCoreAsync(task, finallyAction);
		}
		public static zeodo<TR> nmetj<TR>(this zeodo<TR> task, kgbsq<zeodo<TR>, smsua> finallyAction) {
			if (task == null) {
				throw new ArgumentNullException("task");
			}
			if (finallyAction == null) {
				throw new ArgumentNullException("finallyAction");
			}
			return FinallyWithTaskCoreAsync<TR>(task, finallyAction);
		}
		/// <summary>
		/// Because originalFunc() is called inside the try, an exception thrown before any
		/// awaitable is returned also goes to exceptionalFunc.
		/// </summary>
		static async smsua TryCatchCoreAsync(mrdfz<smsua> originalFunc, kgbsq<Exception, smsua> exceptionalFunc) {
			try {
				await fchnm.xbnse(originalFunc(), false);
			} catch (Exception ex) {
				await fchnm.xbnse(exceptionalFunc(ex), false);
			}
		}
		static async zeodo<TR> TryCatchCoreAsync<TR>(mrdfz<zeodo<TR>> originalFunc, kgbsq<Exception, zeodo<TR>> exceptionalFunc) {
			try {
				return await fchnm.jpucs<TR>(originalFunc(), false);
			} catch (Exception ex) {
				return await fchnm.jpucs<TR>(exceptionalFunc(ex), false);
			}
		}
		/// <summary>
		/// The first await only waits for completion and drops a failure so the cleanup still runs.
		/// The second await of the same finished task rethrows its exception or completes normally.
		/// If finallyAction throws, that exception propagates and the second await is never
		/// reached.
		/// </summary>
		static async smsua FinallyCoreAsync(smsua task, mrdfz<smsua> finallyAction) {
			try {
				await fchnm.xbnse(task, false);
			} catch (Exception ex) {
				IgnoreException(ex);
			}
			await fchnm.xbnse(finallyAction(), false);
			await fchnm.xbnse(task, false);
		}
		static async zeodo<TR> FinallyCoreAsync<TR>(zeodo<TR> task, mrdfz<smsua> finallyAction) {
			try {
				await fchnm.jpucs<TR>(task, false);
			} catch (Exception ex) {
				IgnoreException(ex);
			}
			await fchnm.xbnse(finallyAction(), false);
			return await fchnm.jpucs<TR>(task, false);
		}
		/// <summary>
		/// By the time finallyAction is called, task has already completed.
		/// </summary>
		static async smsua FinallyWithTaskCoreAsync(smsua task, kgbsq<smsua, smsua> finallyAction) {
			try {
				await fchnm.xbnse(task, false);
			} catch (Exception ex) {
				IgnoreException(ex);
			}
			await fchnm.xbnse(finallyAction(task), false);
			await fchnm.xbnse(task, false);
		}
		/// <summary>
		/// The generic form returns the task's own result from the second await, not any value from
		/// the cleanup.
		/// </summary>
		static async zeodo<TR> FinallyWithTaskCoreAsync<TR>(zeodo<TR> task, kgbsq<zeodo<TR>, smsua> finallyAction) {
			try {
				await fchnm.jpucs<TR>(task, false);
			} catch (Exception ex) {
				IgnoreException(ex);
			}
			await fchnm.xbnse(finallyAction(task), false);
			return await fchnm.jpucs<TR>(task, false);
		}
		/// <summary>
		/// Runs funcs in array order and stops at the first non-null result. An empty array returns
		/// null.
		/// </summary>
		static TR FirstNonNull<TR>(mrdfz<TR>[] funcs) where TR : class {
			foreach (var func in funcs) {
				var result = func();
				if (result != null)
					return result;
			}
			return default(TR);
		}
		/// <summary>
		/// Deliberately empty: this is the single sink for exceptions the helpers above choose to
		/// drop.
		/// </summary>
		static void IgnoreException(Exception exception) {
		}
		/// <summary>
		/// Shared no-op instances: iraqt returns umksq.awwhf on each call, vgybo does nothing, and
		/// uuldu always returns false.
		/// </summary>
		public static readonly mrdfz<smsua> iraqt = new mrdfz<smsua>(delegate {
				return umksq.awwhf;
			});
		public static readonly gjscr vgybo = new gjscr(delegate {
			});
		public static readonly mrdfz<bool> uuldu = new mrdfz<bool>(delegate {
				return false;
			});
	}
}
