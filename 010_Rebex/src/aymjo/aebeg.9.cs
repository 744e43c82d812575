/*
 * Partial class members for a node-based file system provider: walking or creating directories
 * segment by segment, NodeType-keyed dispatch tables, argument checks, and routing of each node
 * either to this provider or to the provider that owns it. Ownership is decided by arzal, which
 * compares the node's xyttl with neuad; foreign nodes are usually forwarded through ctpan or
 * mpmlb. Operations run inside scopes from ujaac after a disposal check in hslty. ydwuy bundles
 * the stages of one operation: prepare, optional preview with cancellation, surrogate handling,
 * completion, and mapping each stage back to a result.
 */
namespace aymjo
{
	using Rebex.IO.FileSystem;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, IDisposable, cukxo, royzz, waxvl, IEquatable<aebeg>
	{
		/// <summary>
		/// Marker returned by bcbhk when the property write went to another provider, so no local
		/// result exists.
		/// </summary>
		public static readonly object opzfn = new object();
		/// <summary>
		/// Shared zero-length node array.
		/// </summary>
		public static readonly ghsrh[] hcmhs = new ghsrh[0];
		/// <summary>
		/// Walk state for one path segment: the directory reached so far and whether this walk
		/// created it.
		/// </summary>
		private class dxskj
		{
			private onxet directory;
			private bool created;
			public onxet fldav
			{
				get
				{
					return directory;
				}
				set
				{
					directory = value;
				}
			}
			public bool tjqqw
			{
				get
				{
					return created;
				}
				set
				{
					created = value;
				}
			}
			public dxskj(onxet node, bool isCreated)
			{
				fldav = node;
				tjqqw = isCreated;
			}
			/// <summary>
			/// Starts in creation mode with no directory, so the first qjjth call creates instead
			/// of looking up.
			/// </summary>
			public dxskj()
			{
				fldav = null;
				tjqqw = true;
			}
		}
		/// <summary>
		/// Advances one segment. Once a parent was created, its children cannot exist yet, so
		/// lookup is skipped. Example: existing "/a", missing "b": vbwpi gives null, jhxbe creates
		/// it, and the returned state carries true, so later segments also create directly.
		/// </summary>
		private dxskj qjjth(dxskj parent, string name)
		{
			bool isCreated = parent.tjqqw;
			onxet directory;
			if (parent.tjqqw)
			{
				directory = jhxbe(name, parent.fldav, new qgalv());
			}
			else
			{
				// The cast yields null both when nothing exists and when the existing node is not
				// a directory; both fall through to creation.
				directory = vbwpi(name, parent.fldav) as onxet;
			}
			if (directory != null)
			{
				return new dxskj
				{
					fldav = directory,
					tjqqw = isCreated
				};
			}
			directory = jhxbe(name, parent.fldav, new qgalv());
			return new dxskj
			{
				fldav = directory,
				tjqqw = true
			};
		}
		/// <summary>
		/// Only nodes with qidfh set are passed to sodij; the result is true in every case.
		/// </summary>
		private bool qhzjp(ghsrh node)
		{
			if (node.qidfh)
			{
				aocgy.sodij(node);
			}
			return true;
		}
		/// <summary>
		/// Directory entry of the dgkjf table.
		/// </summary>
		private ghsrh mjhsx(ghsrh parent, ghsrh child)
		{
			return crotm(parent as onxet, child as onxet);
		}
		/// <summary>
		/// Link entry of dgkjf; when zbhwr.yczol is set the link is replaced by xqrmk's result
		/// before being handed to sodij.
		/// </summary>
		private ghsrh mddge(ghsrh parent, ghsrh child)
		{
			dmqrs link = child as dmqrs;
			if (zbhwr.yczol)
			{
				link = xqrmk(parent as onxet, child as dmqrs) as dmqrs;
			}
			aocgy.sodij(link);
			return link;
		}
		private ghsrh osnlu(ghsrh parent, ghsrh child)
		{
			return oozjh(parent as onxet, child as rsthc);
		}
		/// <summary>
		/// Nodes for which famks is false come back unchanged; the time info is ignored for them.
		/// </summary>
		private ghsrh xeykt(ghsrh node, NodeTimeInfo timeInfo)
		{
			if (!famks(node))
			{
				return node;
			}
			return hwfqy(node, timeInfo);
		}
		/// <summary>
		/// Argument check only; null for either value throws.
		/// </summary>
		private void mhgha(ghsrh node, NodeTimeInfo newTimeInfo)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
			if (newTimeInfo == null)
			{
				throw new ArgumentNullException("newTimeInfo");
			}
		}
		/// <summary>
		/// Foreign nodes go to their own mpmlb; local ones change content only when famks allows,
		/// otherwise the node is returned as is.
		/// </summary>
		private ghsrh egovw(ghsrh node, NodeContent newContent)
		{
			if (!arzal(node))
			{
				return node.mpmlb.zfyyp(node, newContent);
			}
			return ijrhu(node, newContent);
		}
		private ghsrh ijrhu(ghsrh node, NodeContent newContent)
		{
			if (!famks(node))
			{
				return node;
			}
			return lmght(node, newContent);
		}
		private void uuady(ghsrh node, NodeContent newContent)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
			if (newContent == null)
			{
				throw new ArgumentNullException("newContent");
			}
		}
		/// <summary>
		/// A null node throws MissingNodeException unless a current cjutz.ysbio exists with aunil
		/// false.
		/// </summary>
		private static void wlgqb(string path, ghsrh node)
		{
			if (node == null && (cjutz.ysbio == null || cjutz.ysbio.aunil))
			{
				throw new MissingNodeException(path);
			}
		}
		private static bool jjjsq(ghsrh first, ghsrh second)
		{
			return first != second;
		}
		/// <summary>
		/// Each table covers Directory, File and Link; any other NodeType makes the Dictionary
		/// indexer throw KeyNotFoundException. A table must be built before it is indexed, as eskhg
		/// does with xadti.
		/// </summary>
		private void pjeyw()
		{
			xadti = new Dictionary<NodeType, Func<ghsrh, ghsrh, ghsrh>>();
			xadti[NodeType.Directory] = qgciu;
			xadti[NodeType.File] = upvfj;
			xadti[NodeType.Link] = rnyfc;
		}
		private void prqor()
		{
			sfxrs = new Dictionary<NodeType, Func<ghsrh, ghsrh, ghsrh>>();
			sfxrs[NodeType.Directory] = zvgjl;
			sfxrs[NodeType.File] = fnmxk;
			sfxrs[NodeType.Link] = ceqlm;
		}
		private void pjzcu()
		{
			fvpfn = new Dictionary<NodeType, Func<string, onxet, qgalv, ghsrh>>();
			fvpfn[NodeType.Directory] = jhxbe;
			fvpfn[NodeType.File] = ceyij;
			fvpfn[NodeType.Link] = iqyud;
		}
		private void dziah()
		{
			dgkjf = new Dictionary<NodeType, Func<ghsrh, ghsrh, ghsrh>>();
			dgkjf[NodeType.Directory] = mjhsx;
			dgkjf[NodeType.Link] = mddge;
			dgkjf[NodeType.File] = osnlu;
		}
		/// <summary>
		/// Links are resolved first, so a link to a directory qualifies. A foreign target is
		/// returned without the directory and detach checks.
		/// </summary>
		private ghsrh cqiar(ghsrh parentNode, ghsrh childNode)
		{
			if (parentNode == null)
			{
				throw new ArgumentNullException("parentNode");
			}
			if (childNode == null)
			{
				throw new ArgumentNullException("childNode");
			}
			ghsrh target = syjpk(parentNode);
			if (!arzal(target))
			{
				return target;
			}
			if (!target.gvuww)
			{
				throw new ArgumentException("Could not provide children nodes  - node is not directory.", parentNode.cwevv.pxgkx);
			}
			// A foreign child whose vcuui is false counts as detached and is refused.
			if (lguje(childNode))
			{
				throw new ArgumentException("Could not adopt detached node.", "childNode");
			}
			// Reattaches the parent itself when needed and returns it.
			return emxpv(parentNode);
		}
		/// <summary>
		/// qidfh marks a dmqrs, which rnlak resolves; all other nodes come back unchanged.
		/// </summary>
		private ghsrh syjpk(ghsrh node)
		{
			if (node.qidfh)
			{
				return (node as dmqrs).rnlak();
			}
			return node;
		}
		/// <summary>
		/// A foreign node is represented locally by a new link under parent, whose pcsey property
		/// holds the original node; local nodes are returned unchanged.
		/// </summary>
		private ghsrh bnhhr(ghsrh node, onxet parent)
		{
			if (arzal(node))
			{
				return node;
			}
			qgalv properties = new qgalv();
			properties.tpuyf(pcsey, node);
			return iqyud(hkvtd.dwtyi(node.gxlco), parent, properties);
		}
		/// <summary>
		/// Local nodes never count as detached here.
		/// </summary>
		private bool lguje(ghsrh node)
		{
			if (!arzal(node))
			{
				return !node.vcuui();
			}
			return false;
		}
		/// <summary>
		/// Returns the node passed in, not ieclj's result.
		/// </summary>
		private ghsrh emxpv(ghsrh node)
		{
			if (!node.vcuui())
			{
				ieclj(node.pgiqu, node);
			}
			return node;
		}
		private void owxzf(ghsrh node)
		{
			if (!arzal(node))
			{
				throw new ArgumentException("IVfsProvider does not support this node.", "node");
			}
		}
		/// <summary>
		/// Ownership test: xyttl must equal neuad, ignoring case with ordinal comparison.
		/// </summary>
		private bool arzal(ghsrh node)
		{
			return node.xyttl.Equals(neuad, StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// Duplicate check before adding; foreign nodes are not checked.
		/// </summary>
		private void ucupu(ghsrh node)
		{
			if (!arzal(node))
			{
				return;
			}
			if (node.qidfh)
			{
				if (aocgy.ezwnh(node.cwevv) != null)
				{
					throw new ArgumentException("Node already exists.", node.cwevv.pxgkx);
				}
				// Item1 tells whether the node carries the per-node override; without it
				// qswym.tdjqn decides. Example: override present and false with an existing node
				// at the path, so the link is refused even if the default allows hiding.
				Tuple<bool, object> tuple = node.svezz.qsfcs("___Rebex.CanLinkHideExistingNode");
				bool canHideExisting = tuple.Item1 ? (bool)tuple.Item2 : qswym.tdjqn;
				if (!canHideExisting && kkjze(node.cwevv))
				{
					throw new ArgumentException("Node already exists.", node.cwevv.pxgkx);
				}
				return;
			}
			if (kkjze(node.cwevv))
			{
				throw new ArgumentException("Node already exists.", node.cwevv.pxgkx);
			}
		}
		/// <summary>
		/// Deletion: children are removed before the node itself. Links are not traversed, so a
		/// linked directory keeps its contents.
		/// </summary>
		private ghsrh jviqe(ghsrh node)
		{
			if (!arzal(node))
			{
				return ctpan(node).phbex(node);
			}
			foreach (ghsrh item in node.qidfh ? Enumerable.Empty<ghsrh>() : tqxpu<ghsrh>(node))
			{
				phbex(item);
			}
			ghsrh result = node;
			if (famks(result))
			{
				result = byjcs(node);
			}
			if (node.qidfh)
			{
				aocgy.unqos(result);
			}
			return result;
		}
		/// <summary>
		/// Nodes for which hfrbv is false are replaced by ieclj's result.
		/// </summary>
		private ghsrh ykila(ghsrh node)
		{
			ghsrh result = node;
			if (!hfrbv(node))
			{
				result = ieclj(node.pgiqu, node);
			}
			return result;
		}
		/// <summary>
		/// The owner is read before jdtbk runs, and the source is removed only after jdtbk returns;
		/// if jdtbk throws, the source stays.
		/// </summary>
		private ghsrh volks(ghsrh node, ghsrh target)
		{
			ejbpv mpmlb = node.mpmlb;
			ghsrh result = jdtbk(node, target);
			mpmlb.phbex(node);
			return result;
		}
		/// <summary>
		/// Local values come from onfzd and are cast, which throws if the stored value is not a T.
		/// </summary>
		private T fgput<T>(ghsrh obj, string key)
		{
			if (!arzal(obj))
			{
				return ((cjebi)ctpan(obj)).tqpjr<T>(obj, key);
			}
			return (T)onfzd(obj, key);
		}
		private void kqzjj(ghsrh obj, string key)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			// An empty key is also reported as ArgumentNullException.
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException("key");
			}
		}
		/// <summary>
		/// Local writes return arumk's result; foreign writes return opzfn.
		/// </summary>
		private object bcbhk(ghsrh obj, string key, object value)
		{
			if (arzal(obj))
			{
				return arumk(obj, key, value);
			}
			((cjebi)ctpan(obj)).smoei(obj, key, value);
			return opzfn;
		}
		private void rionx(ghsrh obj, string key, object value)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException("key");
			}
		}
		/// <summary>
		/// The target is made attached first, then the source's node type picks the xadti handler.
		/// </summary>
		private ghsrh eskhg(ghsrh source, ghsrh target)
		{
			target = ykila(target);
			return xadti[source.eozae](source, target);
		}
		/// <summary>
		/// Finalizer path; passes false to jedsu.
		/// </summary>
		~aebeg()
		{
			jedsu(false);
		}
		private static class hslty
		{
			private const string UnknownErrorMessage = "Unknown error";
			/// <summary>
			/// Forwards to the ydwuy constructor so type arguments can be inferred from the
			/// delegates.
			/// </summary>
			public static ydwuy<TPreview, TSurrogate, TComplete, TResult> blbtc<TPreview, TSurrogate, TComplete, TResult>(TResult initialResult, Action prepare, hndlh<TPreview> indication, Func<TPreview, fwdma<TSurrogate>> createSurrogate, Func<fwdma<TSurrogate>, TResult> surrogateToResult, Func<TResult, fwdma<TComplete>> createCompletion, Func<fwdma<TComplete>, TResult> completionToResult, Action<hndlh<TPreview>> previewHandler, Action<fwdma<TSurrogate>> surrogateHandler, Action<fwdma<TComplete>> completionHandler, Func<TResult, TResult> fallback, Func<bool> dispatchCondition = null)
			{
				return new ydwuy<TPreview, TSurrogate, TComplete, TResult>(initialResult, prepare, indication, createSurrogate, surrogateToResult, createCompletion, completionToResult, previewHandler, surrogateHandler, completionHandler, fallback, dispatchCondition);
			}
			/// <summary>
			/// Result and exception are captured inside the delegate and read after fnvow returns;
			/// any exception becomes a FileSystemException with the original as inner exception.
			/// </summary>
			public static TResult hfqyn<TResult>(aebeg owner, Func<TResult> operation)
			{
				igmag(owner);
				TResult result = default(TResult);
				Exception error = null;
				owner.ujaac.fnvow(() =>
				{
					try
					{
						result = operation();
					}
					catch (Exception ex)
					{
						error = ex;
					}
				}, false);
				if (error != null)
				{
					throw new FileSystemException(UnknownErrorMessage, error);
				}
				return result;
			}
			/// <summary>
			/// The fwmer scope is disposed even when the operation throws.
			/// </summary>
			public static TResult kkwsh<TResult>(aebeg owner, Func<TResult> operation)
			{
				igmag(owner);
				using (owner.ujaac.fwmer())
				{
					return operation();
				}
			}
			/// <summary>
			/// rtkap marks the owner as disposed.
			/// </summary>
			public static void igmag(aebeg owner)
			{
				if (owner.rtkap)
				{
					throw new ObjectDisposedException(owner.GetType().FullName);
				}
			}
		}
		/// <summary>
		/// One operation split into stages. prepare, createSurrogate, surrogateHandler,
		/// createCompletion and completionToResult are invoked on every run without null checks;
		/// previewHandler and completionHandler only when notifying.
		/// </summary>
		public class ydwuy<TPreview, TSurrogate, TComplete, TResult>
		{
			private Func<bool> dispatchCondition;
			private TResult initialResult;
			private Action prepare;
			private hndlh<TPreview> indication;
			private Func<TPreview, fwdma<TSurrogate>> createSurrogate;
			private Func<fwdma<TSurrogate>, TResult> surrogateToResult;
			private Func<TResult, fwdma<TComplete>> createCompletion;
			private Func<fwdma<TComplete>, TResult> completionToResult;
			private Action<hndlh<TPreview>> previewHandler;
			private Action<fwdma<TSurrogate>> surrogateHandler;
			private Action<fwdma<TComplete>> completionHandler;
			private Func<TResult, TResult> fallback;
			public Func<bool> wnlco
			{
				get
				{
					return dispatchCondition;
				}
				private set
				{
					dispatchCondition = value;
				}
			}
			public TResult zkbty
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
			public Action kxbug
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
			public hndlh<TPreview> aeldi
			{
				get
				{
					return indication;
				}
				private set
				{
					indication = value;
				}
			}
			public Func<TPreview, fwdma<TSurrogate>> gcyww
			{
				get
				{
					return createSurrogate;
				}
				private set
				{
					createSurrogate = value;
				}
			}
			public Func<fwdma<TSurrogate>, TResult> uzcoh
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
			public Func<TResult, fwdma<TComplete>> iuwic
			{
				get
				{
					return createCompletion;
				}
				private set
				{
					createCompletion = value;
				}
			}
			public Func<fwdma<TComplete>, TResult> nzrqq
			{
				get
				{
					return completionToResult;
				}
				private set
				{
					completionToResult = value;
				}
			}
			public Action<hndlh<TPreview>> kvoce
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
			public Action<fwdma<TSurrogate>> ccekk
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
			public Action<fwdma<TComplete>> sbotw
			{
				get
				{
					return completionHandler;
				}
				private set
				{
					completionHandler = value;
				}
			}
			public Func<TResult, TResult> gaxdn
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
			/// <summary>
			/// Whether to notify comes from the current cjutz.ysbio inside the mlpts scope;
			/// notifying runs under nlcft(true), otherwise under fwmer.
			/// </summary>
			public TResult vvxjl(aebeg owner)
			{
				hslty.igmag(owner);
				hlchc ujaac = owner.ujaac;
				using (cjutz.mlpts())
				{
					bool notify = cjutz.ysbio.vgmgx;
					using (notify ? ujaac.nlcft(true) : ujaac.fwmer())
					{
						return Run(notify, owner);
					}
				}
			}
			public ydwuy(TResult initialResult, Action prepare, hndlh<TPreview> indication, Func<TPreview, fwdma<TSurrogate>> createSurrogate, Func<fwdma<TSurrogate>, TResult> surrogateToResult, Func<TResult, fwdma<TComplete>> createCompletion, Func<fwdma<TComplete>, TResult> completionToResult, Action<hndlh<TPreview>> previewHandler, Action<fwdma<TSurrogate>> surrogateHandler, Action<fwdma<TComplete>> completionHandler, Func<TResult, TResult> fallback, Func<bool> dispatchCondition = null)
			{
				zkbty = initialResult;
				kxbug = prepare;
				aeldi = indication;
				gcyww = createSurrogate;
				uzcoh = surrogateToResult;
				iuwic = createCompletion;
				nzrqq = completionToResult;
				kvoce = previewHandler;
				ccekk = surrogateHandler;
				sbotw = completionHandler;
				gaxdn = fallback;
				// Without a condition, Run never routes through hfqyn.
				wnlco = dispatchCondition ?? (() => false);
			}
			/// <summary>
			/// prepare runs before the condition is checked. When routed through hfqyn, every
			/// failure, cancellation included, surfaces wrapped in FileSystemException.
			/// </summary>
			private TResult Run(bool notify, aebeg owner)
			{
				kxbug();
				if (wnlco())
				{
					return hslty.hfqyn(owner, () => RunCore(notify));
				}
				return RunCore(notify);
			}
			/// <summary>
			/// Example with notify false: no preview and no cancellation check, the surrogate is
			/// still built and handled, and a surrogate with hzcdc false yields
			/// fallback(initialResult).
			/// </summary>
			private TResult RunCore(bool notify)
			{
				TResult val = zkbty;
				hndlh<TPreview> currentIndication = aeldi;
				if (notify)
				{
					kvoce(currentIndication);
					// kbyil is read after the preview handler, so the handler can cancel.
					if (currentIndication.kbyil)
					{
						throw new FileSystemOperationCanceledException(gigdb);
					}
				}
				fwdma<TSurrogate> param = gcyww(currentIndication.fomsb);
				ccekk(param);
				val = (param.hzcdc ? uzcoh(param) : gaxdn(val));
				fwdma<TComplete> param2 = iuwic(val);
				if (notify)
				{
					sbotw(param2);
				}
				return nzrqq(param2);
			}
		}
	}
}
