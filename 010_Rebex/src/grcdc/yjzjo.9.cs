/*
 * Runs node operations for the yjzjo owner and a staged pipeline of delegates under its pjwgi
 * queue. Most node helpers first check wuxul: when it is false, the call goes to the owner
 * returned by hylcw, and otherwise the work is done here. fgsyv walks down a directory path,
 * reusing existing entries until one is missing and creating from then on. iawhz holds the
 * pipeline delegates, and roubx runs them in order inside a scope taken from the queue, which is
 * shared or exclusive depending on wptlx.prmdh.lfeem. dxkci holds the disposal check and the queue
 * helpers that the pipeline uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace grcdc
{
	internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, IDisposable, rsesy, qmodx, hchbx, IEquatable<yjzjo>
	{
		/// <summary>
		/// Shared marker object that mqcnd returns when another owner stored the value, so callers
		/// can compare by reference to tell that no local result exists.
		/// </summary>
		public static readonly object aciib;
		public static readonly xtecu[] btzdx;
		/// <summary>
		/// Children go through exwmd before their parent, so nested nodes are handled bottom-up
		/// before fhfii and hhrtp may replace the node itself.
		/// </summary>
		private xtecu lcnyr(xtecu node)
		{
			if (!wuxul(node))
			{
				return hylcw(node).exwmd(node);
			}
			// A node with kccut set gets no child walk, only the final tztck.rvctk call on the
			// result.
			IEnumerable<xtecu> enumerable;
			if (node.kccut)
			{
				enumerable = Enumerable.Empty<xtecu>();
			}
			else
			{
				enumerable = ypgba<xtecu>(node, unchecked((zxeln)(-1)));
			}
			foreach (xtecu item in enumerable)
			{
				exwmd(item);
			}
			// The value passed to tztck.rvctk is the replacement from hhrtp when one was made, not
			// the input node.
			xtecu result = node;
			if (fhfii(result))
			{
				result = hhrtp(node);
			}
			if (node.kccut)
			{
				tztck.rvctk(result);
			}
			return result;
		}
		private xtecu rknpo(xtecu node)
		{
			xtecu result = node;
			if (!ztxuw(node))
			{
				result = xyofy(node.ejvae, node);
			}
			return result;
		}
		private xtecu vmnft(xtecu node, xtecu target)
		{
			// The owner is read before tzwuu runs, so exwmd is called on the owner the node had
			// beforehand.
			ecrjh owner = node.mltkx;
			xtecu result = tzwuu(node, target);
			owner.exwmd(node);
			return result;
		}
		/// <summary>
		/// The local value is cast to T directly, so a stored value of another type throws
		/// InvalidCastException.
		/// </summary>
		private T ivrxi<T>(xtecu node, string name)
		{
			if (!wuxul(node))
			{
				return ((vwbjm)hylcw(node)).uvutq<T>(node, name);
			}
			return (T)qwayq(node, name);
		}
		/// <summary>
		/// A null or empty name both give ArgumentNullException.
		/// </summary>
		private void owgiz(xtecu node, string name)
		{
			if (node == null)
			{
				throw new ArgumentNullException(global::k.z(3083));
			}
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException(global::k.z(2295));
			}
		}
		private object mqcnd(xtecu node, string name, object value)
		{
			if (wuxul(node))
			{
				return wynpe(node, name, value);
			}
			((vwbjm)hylcw(node)).gzszh<object>(node, name, value);
			// The delegated setter returns nothing, so the aciib marker stands in for a result.
			return aciib;
		}
		private void ygxbk(xtecu node, string name, object value)
		{
			if (node == null)
			{
				throw new ArgumentNullException(global::k.z(3083));
			}
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException(global::k.z(2295));
			}
		}
		/// <summary>
		/// target is normalised by rknpo before the handler in zcguy is picked by node.jeanm.
		/// </summary>
		private xtecu mksvs(xtecu node, xtecu target)
		{
			target = rknpo(target);
			return zcguy[node.jeanm](node, target);
		}
		~yjzjo()
		{
			// The finalizer only calls bqnlk with false.
			bqnlk(false);
		}
		static yjzjo()
		{
			aciib = new object();
			btzdx = new xtecu[0];
		}
		/// <summary>
		/// Once a level is marked new (ggrxi), deeper levels skip the mfamz lookup and create
		/// directly. For example, an existing parent with a missing child creates that child with
		/// flag true, so its own children are created without lookups.
		/// </summary>
		private uvcng fgsyv(uvcng parent, string name)
		{
			jwudm directory = null;
			bool flag = parent.ggrxi;
			if (parent.ggrxi)
			{
				directory = jdqhb(name, parent.ccnwm, new egrue());
			}
			else
			{
				// The `as` cast turns a found entry that is not a jwudm into null, which leads to
				// creation below.
				directory = mfamz(name, parent.ccnwm) as jwudm;
			}
			if (directory != null)
			{
				return new uvcng
				{
					ccnwm = directory,
					ggrxi = flag
				};
			}
			// Reached when the lookup failed or when jdqhb returned null. The level is then marked
			// new.
			directory = jdqhb(name, parent.ccnwm, new egrue());
			flag = true;
			return new uvcng
			{
				ccnwm = directory,
				ggrxi = flag
			};
		}
		private bool kyplf(xtecu node)
		{
			return !tztck.qefpf(node.tsopm);
		}
		private bool wlbvn(xtecu node)
		{
			if (node.kccut)
			{
				tztck.skfyb(node);
			}
			return true;
		}
		private xtecu hbldi(xtecu source, xtecu target)
		{
			return lfoxb(source as jwudm, target as jwudm);
		}
		private xtecu ptfoa(xtecu source, xtecu target)
		{
			// Without rhmlo.yfdyf the target is used as is, and a non-jzawt target becomes null
			// before skfyb is called.
			jzawt item = target as jzawt;
			if (rhmlo.yfdyf)
			{
				item = (ribrx(source as jwudm, target as jzawt) as jzawt);
			}
			tztck.skfyb(item);
			return item;
		}
		private xtecu nddzd(xtecu source, xtecu target)
		{
			return sfoku(source as jwudm, target as rojik);
		}
		/// <summary>
		/// Carries one directory level and whether it was newly created. The parameterless form
		/// starts with a null node marked new.
		/// </summary>
		private class uvcng
		{
			private jwudm node;
			private bool isNew;
			public jwudm ccnwm
			{
				get
				{
					return node;
				}
				set
				{
					node = value;
				}
			}
			public bool ggrxi
			{
				get
				{
					return isNew;
				}
				set
				{
					isNew = value;
				}
			}
			public uvcng(jwudm node, bool isNew)
			{
				ccnwm = node;
				ggrxi = isNew;
			}
			public uvcng()
			{
				ccnwm = null;
				ggrxi = true;
			}
		}
		private static class dxkci
		{
			private const string unknownError = "Unknown error";
			public static iawhz<TPreview, TSurrogate, TComplete, TResult> mpnpf<TPreview, TSurrogate, TComplete, TResult>(TResult initialResult, Action prepare, mcgws<TPreview> preview, Func<TPreview, wrhvi<TSurrogate>> previewToSurrogate, Func<wrhvi<TSurrogate>, TResult> surrogateToResult, Func<TResult, wrhvi<TComplete>> resultToComplete, Func<wrhvi<TComplete>, TResult> completeToResult, Action<mcgws<TPreview>> previewHandler, Action<wrhvi<TSurrogate>> surrogateHandler, Action<wrhvi<TComplete>> completeHandler, Func<TResult, TResult> fallback, Func<bool> queueCondition = null)
			{
				return new iawhz<TPreview, TSurrogate, TComplete, TResult>(initialResult, prepare, preview, previewToSurrogate, surrogateToResult, resultToComplete, completeToResult, previewHandler, surrogateHandler, completeHandler, fallback, queueCondition);
			}
			/// <summary>
			/// result and error are read after bcgfv returns. An exception thrown by func is
			/// rethrown as fzvds with the original as inner exception.
			/// </summary>
			public static TResult xvafp<TResult>(yjzjo owner, Func<TResult> func)
			{
				vogtx(owner);
				eyqxq queue = owner.pjwgi;
				TResult result = default(TResult);
				Exception error = null;
				queue.bcgfv(delegate
				{
					try
					{
						result = func();
					}
					catch (Exception ex)
					{
						error = ex;
					}
				}, false);
				if (error != null)
				{
					throw new fzvds(global::k.z(2291), error);
				}
				return result;
			}
			/// <summary>
			/// The scope from phjwh is disposed in finally, even when func throws, and a null scope
			/// is skipped.
			/// </summary>
			public static TResult iobqt<TResult>(yjzjo owner, Func<TResult> func)
			{
				vogtx(owner);
				IDisposable scope = owner.pjwgi.phjwh();
				try
				{
					return func();
				}
				finally
				{
					if (scope != null)
					{
						scope.Dispose();
					}
				}
			}
			/// <summary>
			/// Throws when ksiyc is set on the owner.
			/// </summary>
			public static void vogtx(yjzjo p0)
			{
				if (p0.ksiyc)
				{
					throw new ObjectDisposedException(p0.GetType().FullName);
				}
			}
		}
		/// <summary>
		/// Holds the delegates of one staged operation: preview, surrogate, result and completion
		/// conversions, with handlers and a fallback. Only roubx runs them.
		/// </summary>
		public class iawhz<T0, T1, T2, T3>
		{
			private Func<bool> queueCondition;
			private T3 initialResult;
			private Action prepare;
			private mcgws<T0> preview;
			private Func<T0, wrhvi<T1>> previewToSurrogate;
			private Func<wrhvi<T1>, T3> surrogateToResult;
			private Func<T3, wrhvi<T2>> resultToComplete;
			private Func<wrhvi<T2>, T3> completeToResult;
			private Action<mcgws<T0>> previewHandler;
			private Action<wrhvi<T1>> surrogateHandler;
			private Action<wrhvi<T2>> completeHandler;
			private Func<T3, T3> fallback;
			public Func<bool> xgxxr
			{
				get
				{
					return queueCondition;
				}
				private set
				{
					queueCondition = value;
				}
			}
			public T3 oiwfq
			{
				get
				{
					return initialResult;
				}
				private set
				{
					initialResult = value;
				}
			}
			public Action augrh
			{
				get
				{
					return prepare;
				}
				set
				{
					prepare = value;
				}
			}
			public mcgws<T0> vqkcm
			{
				get
				{
					return preview;
				}
				private set
				{
					preview = value;
				}
			}
			public Func<T0, wrhvi<T1>> cmcyh
			{
				get
				{
					return previewToSurrogate;
				}
				private set
				{
					previewToSurrogate = value;
				}
			}
			public Func<wrhvi<T1>, T3> cehym
			{
				get
				{
					return surrogateToResult;
				}
				private set
				{
					surrogateToResult = value;
				}
			}
			public Func<T3, wrhvi<T2>> ikqgj
			{
				get
				{
					return resultToComplete;
				}
				private set
				{
					resultToComplete = value;
				}
			}
			public Func<wrhvi<T2>, T3> ytewh
			{
				get
				{
					return completeToResult;
				}
				private set
				{
					completeToResult = value;
				}
			}
			public Action<mcgws<T0>> xsvee
			{
				get
				{
					return previewHandler;
				}
				private set
				{
					previewHandler = value;
				}
			}
			public Action<wrhvi<T1>> xgnww
			{
				get
				{
					return surrogateHandler;
				}
				private set
				{
					surrogateHandler = value;
				}
			}
			public Action<wrhvi<T2>> mpaqd
			{
				get
				{
					return completeHandler;
				}
				private set
				{
					completeHandler = value;
				}
			}
			public Func<T3, T3> fliqc
			{
				get
				{
					return fallback;
				}
				private set
				{
					fallback = value;
				}
			}
			public iawhz(T3 initialResult, Action prepare, mcgws<T0> preview, Func<T0, wrhvi<T1>> previewToSurrogate, Func<wrhvi<T1>, T3> surrogateToResult, Func<T3, wrhvi<T2>> resultToComplete, Func<wrhvi<T2>, T3> completeToResult, Action<mcgws<T0>> previewHandler, Action<wrhvi<T1>> surrogateHandler, Action<wrhvi<T2>> completeHandler, Func<T3, T3> fallback, Func<bool> queueCondition = null)
			{
				oiwfq = initialResult;
				augrh = prepare;
				vqkcm = preview;
				cmcyh = previewToSurrogate;
				cehym = surrogateToResult;
				ikqgj = resultToComplete;
				ytewh = completeToResult;
				xsvee = previewHandler;
				xgnww = surrogateHandler;
				mpaqd = completeHandler;
				fliqc = fallback;
				// With no condition given, execution is never routed through the queue delegate.
				xgxxr = queueCondition ?? (() => false);
			}
			public T3 roubx(yjzjo owner)
			{
				dxkci.vogtx(owner);
				eyqxq queue = owner.pjwgi;
				using (wptlx.mekvu())
				{
					// lfeem picks both the queue scope (klxkt for exclusive, phjwh otherwise) and
					// whether Execute runs the preview and completion handlers.
					bool exclusive = wptlx.prmdh.lfeem;
					using (exclusive ? (IDisposable)queue.klxkt(true) : queue.phjwh())
					{
						return Run(exclusive, owner);
					}
				}
			}
			private T3 Run(bool exclusive, yjzjo owner)
			{
				// prepare always runs before the queue condition is checked.
				augrh();
				if (!xgxxr())
				{
					return Execute(exclusive);
				}
				// Routed through xvafp, so failures arrive wrapped in fzvds.
				return dxkci.xvafp(owner, () => Execute(exclusive));
			}
			private T3 Execute(bool exclusive)
			{
				T3 result = oiwfq;
				mcgws<T0> previewValue = vqkcm;
				// Only exclusive runs call previewHandler and check errst, so a preview error
				// stops them before any conversion.
				if (exclusive)
				{
					xsvee(previewValue);
					if (previewValue.errst)
					{
						throw new dfrqm(global::k.z(2245));
					}
				}
				wrhvi<T1> surrogate = cmcyh(previewValue.mxldx);
				xgnww(surrogate);
				// When xtfep is false, the fallback receives the initial result. For example, in a
				// non-exclusive run with xtfep false, the value is fliqc(oiwfq), then ikqgj, then
				// ytewh.
				result = (surrogate.xtfep ? cehym(surrogate) : fliqc(result));
				wrhvi<T2> complete = ikqgj(result);
				// The completion handler is skipped outside exclusive runs, but completeToResult
				// always produces the returned value.
				if (exclusive)
				{
					mpaqd(complete);
				}
				return ytewh(complete);
			}
		}
	}
}
