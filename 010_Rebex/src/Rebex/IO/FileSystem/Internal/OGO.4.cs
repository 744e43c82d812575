using Rebex.IO.FileSystem.Utils;
using System.Collections.Generic;
using System.Linq;
using System;

using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal {

	/// <summary>
	/// Base class for pseudo filesystem provider
	/// </summary>
	internal abstract partial class OGO : IVO
	{
	    #region Private methods
	    private void BUN(NT node, NodeContent newContent){
	        if(node == null) {throw new ArgumentNullException("node");}
	        if(newContent == null) {throw new ArgumentNullException("newContent");}
	    }

	    private static void CUN(string nodeDescription, NT node) {
	        // With no operation context, a missing node always throws; inside a context the
	        // context flag decides, and a null node may be returned.
	        if(node == null && (FspOperationContext.Current == null || FspOperationContext.Current.ThrowIfMissingNode)) {
	            throw new MissingNodeException(nodeDescription);
	        }
	    }

	    private static bool GUN(NT first, NT second) {
	        return !ReferenceEquals(first, second);
	    }

	    #region Register methods invokers
		private void PUN() {
			OW = new Dictionary<NodeType, Func<NT, NT, NT>>();
			OW[NodeType.Directory] = RP;
			OW[NodeType.File] =  KP;
			OW[NodeType.Link] =  VP;
		}

	    private void EUN() {
            NW = new Dictionary<NodeType, Func<NT, NT, NT>>();
            NW[NodeType.Directory] = JP;
            NW[NodeType.File] =  WP;
            NW[NodeType.Link] =  OP;
	    }

	    private void FUN() {
            XW = new Dictionary<NodeType, Func<string, TT, MN, NT>>();
            XW[NodeType.Directory] = HH;
            XW[NodeType.File] =  RH;
            XW[NodeType.Link] =  VH;
	    }

		private void MUN() {
			TW = new Dictionary<NodeType, Func<NT, NT, NT>>();
			TW[NodeType.Directory] = BGN;
			TW[NodeType.Link] = CGN;
			TW[NodeType.File] = GGN;
		}
		#endregion

		/// <summary>
		/// Basic mounting method, parent node have to be type of directory
		/// </summary>
		/// <param name="parentNode">Node-to-be parent</param>
		/// <param name="childNode">Adopted node</param>
		/// <returns></returns>
		private NT ZUN(NT parentNode, NT childNode)
		{
			if(parentNode == null) throw new ArgumentNullException("parentNode");
			if(childNode == null) throw new ArgumentNullException("childNode");

			// Adoption goes through a link parent to the link's target, so every check below
			// applies to the resolved node, not the link.
			NT target = YUN(parentNode);
			// When the target belongs to another provider, it is returned as is, without the
			// directory or detached checks.
			if(!NBN(target)) return target;

			if(!target.WX) throw new ArgumentException(HO, parentNode.XX.UN);
			// A detached node of another provider cannot be adopted directly; QUN wraps such a
			// node as a link.
			if(IUN(childNode)) throw new ArgumentException(RO, "childNode");

			// The original parent, not the resolved target, goes through post-processing.
			return SUN(parentNode);
		}

		/// <summary>
		/// Method adopt link target if required
		/// </summary>
		/// <param name="node">Node to resolve</param>
		/// <returns></returns>
		private NT YUN(NT node) {
			// Get target object if needed
			if (!node.LX) return node;
			// LX is taken to mean the node is an OT; any other node type with LX set makes link
			// null and the next line throws NullReferenceException.
			var link = node as OT;

			return link.NO();
		}

		/// <summary>
		/// Node created by another provider is wrapped into a link node pointing to it
		/// </summary>
		/// <param name="childNode">Input node, usually the second parameter of adoption method</param>
		/// <param name="parentNode">Node-to-be parent</param>
		/// <returns>Original childNode if it belongs to this provider, else a new link node targeting the childNode</returns>
		private NT QUN(NT childNode, TT parentNode) {
			// Nodes already owned by this provider pass through unchanged, so wrapping can be
			// applied to any child without checking first.
			if (NBN(childNode)) return childNode;

			var name = YT.JN(childNode.NX);
			var properties = new MN();
			// The foreign node is stored under the UO key so that the new link targets it.
			properties.M(UO, childNode);
			return VH(name, parentNode, properties);
		}

		/// <summary>
		/// Check if node is a detached node of another provider
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private bool IUN(NT node) {
			// Nodes of this provider never count as detached here, whatever FX returns.
			return !NBN(node) && !node.FX();
		}

		/// <summary>
		/// Additional processing after node adoption. Adopt child if it is invalid(rebuilded).
		/// </summary>
		/// <param name="node">Newly adopted node</param>
		/// <returns>Adopted node</returns>
		private NT SUN(NT node) {
			// Adopt node if it's invalid
			if (!node.FX()) EH(node.ParentNode, node);
			return node;
		}
		
		/// <summary>
		/// Adoption always check if node is the class owned (check protocol name)
		/// </summary>
		/// <param name="node">Node to check</param>
		private void DBN(NT node) {
			if (!NBN(node)) throw new ArgumentException(KO, "node");
		}

		/// <summary>
		/// Check that node is created by current provider
		/// </summary>
		/// <param name="node">Node to check</param>
		/// <returns>True if node was created by current provider</returns>
		private bool NBN(NT node) {
			// Ownership is decided only by a case-insensitive match of DX against Protocol, so two
			// providers sharing a protocol name would treat each other's nodes as their own.
			return node.DX.Equals(Protocol, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Pre adoption check, check if node with the same path already exists.
		/// </summary>
		/// <param name="node">Node to check</param>
		private void TBN(NT node) {
			// Duplicate-path checks apply only to nodes of this provider; foreign nodes are
			// skipped.
			if (!NBN(node)) return;
			
			if(CH(node.XX)) throw new ArgumentException(VO, node.XX.UN);
		}

	    private NT XBN(NT node) {
	        // A foreign node is removed by its own provider, and this provider does no child or
	        // link bookkeeping for it.
	        if(!NBN(node)) return QRN(node).YH(node);

			// Children are removed before their parent, so VG always gets a node with no children
			// of its own left.
			foreach(NT child in this.OU<NT>(node))	YH(child);
			
			var deleted = VG(node);
			// Only a removed link needs the extra PRN.J step; any other removed node is returned
			// right away.
			if (!deleted.LX) return deleted;

			PRN.J(deleted);
			return deleted;
	    }

	    private NT OBN(NT node) {
	        var result = node;

	        // If node is not valid, get from parent node
	        if (!CH(node)) result = EH(node.ParentNode, node);
	        return result;
	    }

	    private NT WBN(NT sourceNode, NT targetNode) {
	        var sourceProvider = sourceNode.FileSystemProvider;
	        NT result = null;

			// The result is made before the source is removed, so a failed MH leaves the source in
			// place. This is copy then delete, not an atomic move.
			result = MH(sourceNode, targetNode);
			sourceProvider.YH(sourceNode);

	        return result;
	    }

	    private TValue JBN<TValue>(NT node, string key) {
	        // The TValue cast is done only for this provider's own values, so a stored value of a
	        // different type throws InvalidCastException.
	        return NBN(node) ? (TValue)KF(node, key) : QRN(node).LH<TValue>(node, key);
	    }

		/// <summary>
		/// Check input parameters for nodes
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="key"></param>
		private void LBN(NT obj, string key) {
			if (obj == null) throw new ArgumentNullException("obj");
			if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");
		}

	    private object ABN(NT node, string key, object value) {
	        if(NBN(node)) return RF(node, key, value);

	        QRN(node).AH(node, key, value);
	        // For a foreign node the other provider's return value is dropped and EO is returned
	        // in its place.
	        return EO;
	    }

		/// <summary>
		/// Check input parameters for nodes
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		private void VBN(NT obj, string key, object value) {
			if (obj == null) throw new ArgumentNullException("obj");
			if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");
		}
		#endregion

	    #region Calling invokers methods
		private NT BGN(NT parentNode, NT childNode) {
			return OG(parentNode as TT, childNode as TT);
		}

		private NT CGN(NT parentNode, NT childNode) {
			var link = JG(parentNode as TT, childNode as OT) as OT;
			// Every created link is registered with PRN, the same step UGN applies to link nodes.
			PRN.O(link);
			return link;
		}

		private NT GGN(NT parentNode, NT childNode) {
			return WG(parentNode as TT, childNode as XT);
		}
		#endregion

		#region Deletions
		private class FBO
		{
			/// <summary>
			/// Attribute indicate if instance is holding temporary directory to work with
			/// </summary>
			public bool IsTemporaryDirectory { get; set; }

			/// <summary>
			/// Work directory instance
			/// </summary>
			public TT Directory { get; set; }

			public FBO(TT directory, bool isTemporaryDirectory) {
				Directory = directory;
				IsTemporaryDirectory = isTemporaryDirectory;
			}

			public FBO() {
				Directory = null;
				IsTemporaryDirectory = true;
			}
		}
		private static TT RGN(FBO context) {
			return context.Directory;
		}

		/// <summary>
		/// A temporary context always creates a new directory, while a real one first looks up an
		/// existing child by name. If the lookup finds nothing, the context falls back to a
		/// temporary directory, and its descendants are then created rather than looked up.
		/// </summary>
		private FBO HGN(FBO context, string name) {
			TT directory = null;
			var isTemporary = context.IsTemporaryDirectory;
			if(context.IsTemporaryDirectory) {
				directory = HH(name, context.Directory, new MN());
			}
			else {
				directory = MRN(name, context.Directory) as TT;
			}
			// No surprise there, folder exists
			if(directory != null) return new FBO {Directory = directory, IsTemporaryDirectory = isTemporary};

			// Temporary dir
			directory = HH(name, context.Directory, new MN());
			isTemporary = true;
			return new FBO { Directory = directory, IsTemporaryDirectory = isTemporary};
		}
		#endregion

		private bool UGN(NT node) {
			// Returns true for every node so it can serve as a predicate that always passes; only
			// links are registered.
			if (node.LX) PRN.O(node);
			return true;
		}

		#region Public methods
		/// <summary>
		/// Finalizer
		/// </summary>
	    ~OGO() { DC(false); }
	    #endregion

		/// <summary>
		/// Get nodes. All nodes are retrieved in one batch call.
		/// </summary>
		/// <typeparam name="TNode">Requested node type</typeparam>
		/// <param name="nodeIds">Collection</param>
		/// <returns></returns>
	    public virtual IEnumerable<TNode> UH<TNode>(IEnumerable<NJ> nodeIds) where TNode : class, NT {
			// The ids are collected into an array before the batch call, so a lazy sequence is
			// enumerated only once.
			var ids = nodeIds.ToArray();
			// Nodes that are not of type TNode become null entries instead of being dropped, so
			// the output stays aligned with the input ids.
			return UH(ids).Select((item, index) => item as TNode).ToArray();
		}

		/// <summary>
		/// Providing single node is ineffective (more roundtrips to backend)
		/// </summary>
		/// <typeparam name="TNode"></typeparam>
		/// <param name="nodeId"></param>
		/// <returns></returns>
		public virtual TNode BH<TNode>(NJ nodeId) where TNode : class, NT {
			var node = BH(nodeId) as TNode;
			// BH is not guatanteed to find any node
			CUN(nodeId.ToString(), node);
			return node;
		}
		private static VUO<NT> KBN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT RBN(VUO<NT> result) {
			return result.J;
		}

		private static VUO<NT> HBN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT UBN(VUO<NT> result) {
			return result.J;
		}

		private static VUO<NT> BBN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT CBN(VUO<NT> result) {
			return result.J;
		}

		private static VUO<NT> GBN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT PBN(VUO<NT> result) {
			return result.J;
		}

		private static bool EBN(VUO<Tuple<NT, bool>> result) {
			return result.J.Item2;
		}

		private static bool FBN(VUO<Tuple<NT, bool>> result) {
			return result.J.Item2;
		}

		private static IEnumerable<NT> MBN<TNode>(VUO<Tuple<NT, NodeType, IEnumerable<NT>>> result) where TNode : class, NT {
			return result.J.Item3;
		}

		private static IEnumerable<NT> ZBN<TNode>(VUO<Tuple<NT, NodeType, IEnumerable<NT>>> result) where TNode : class, NT {
			return result.J.Item3;
		}

		private static void YBN() {
		}

		private static NT QBN(VUO<Tuple<NJ, NT>> result) {
			return result.J.Item2;
		}

		private static NT IBN(VUO<Tuple<NJ, NT>> result) {
			return result.J.Item2;
		}

		private static long SBN(VUO<Tuple<NT, long>> result) {
			return result.J.Item2;
		}

		private static long DCN(VUO<Tuple<NT, long>> result) {
			return result.J.Item2;
		}

		private static NodeAttributes NCN(VUO<Tuple<NT, NodeAttributes>> result) {
			return result.J.Item2;
		}

		private static NodeAttributes TCN(VUO<Tuple<NT, NodeAttributes>> result) {
			return result.J.Item2;
		}

		private static NodeTimeInfo XCN(VUO<Tuple<NT, NodeTimeInfo>> result) {
			return result.J.Item2;
		}

		private static NodeTimeInfo OCN(VUO<Tuple<NT, NodeTimeInfo>> result) {
			return result.J.Item2;
		}

		private static IEnumerable<NT> WCN(VUO<Tuple<IEnumerable<NJ>, IEnumerable<NT>>> result) {
			return result.J.Item2;
		}

		private static IEnumerable<NT> JCN(VUO<Tuple<IEnumerable<NJ>, IEnumerable<NT>>> result) {
			return result.J.Item2;
		}

		private static NodeContent LCN(VUO<Tuple<NT, NodeContentParameters, NodeContent>> result) {
			return result.J.Item3;
		}

		private static NodeContent ACN(VUO<Tuple<NT, NodeContentParameters, NodeContent>> result) {
			return result.J.Item3;
		}

		private static void VCN() {
		}

		private static TT KCN(VUO<TT> result) {
			return result.J;
		}

		private static VUO<TT> RCN(TT directory) {
			return new VUO<TT>(directory);
		}

		private static TT HCN(VUO<TT> result) {
			return result.J;
		}

		private TT UCN(TT directory) {
			return NUN();
		}

		private static NT BCN(VUO<Tuple<NT, NT>> result) {
			return result.J.Item2;
		}

		private static NT CCN(VUO<Tuple<NT, NT>> result) {
			return result.J.Item1;
		}

		private static NT GCN(VUO<Tuple<NJ, NT, NT>> result) {
			return result.J.Item2;
		}

		private static NT PCN(VUO<Tuple<NT, NT>> result) {
			return result.J.Item1;
		}

		private static NJ ECN(VUO<Tuple<NT, NJ>> result) {
			return result.J.Item2;
		}

		private static NJ FCN(VUO<Tuple<NT, NJ>> result) {
			return result.J.Item2;
		}

		private static VUO<Tuple<string, NT>> MCN(Tuple<string, NT> value) {
			return new VUO<Tuple<string, NT>>(value);
		}

		private static NT ZCN(VUO<Tuple<string, NT>> result) {
			return result.J.Item2;
		}

		private static VUO<NT> YCN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT QCN(VUO<NT> result) {
			return result.J;
		}

		private static NT ICN(VUO<Tuple<NT, NodeAttributes>> result) {
			return result.J.Item1;
		}

		private static VUO<NT> SCN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT DGN(VUO<NT> result) {
			return result.J;
		}

		private static NT NGN(VUO<Tuple<NT, NodeTimeInfo>> result) {
			return result.J.Item1;
		}

		private static VUO<NT> TGN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT XGN(VUO<NT> result) {
			return result.J;
		}

		private static NT OGN(VUO<Tuple<NT, NodeContent>> result) {
			return result.J.Item1;
		}

		private static VUO<NT> WGN(NT node) {
			return new VUO<NT>(node);
		}

		private static NT JGN(VUO<NT> result) {
			return result.J;
		}
		private static object LGN<TValue>(VUO<Tuple<NT, string, object>> result) {
			return result.J.Item3;
		}

		private static object AGN<TValue>(VUO<Tuple<NT, string, object>> result) {
			return result.J.Item3;
		}
		
		private static void VGN(RUO args) {
			args.OO();
		}
		private static void KGN(RUO args) {
			args.WO();
		}

		#region Static helper monadic class implementations
		/// <summary>
		/// Static helper class, contains disposed checks and general lock methods
		/// </summary>
		private static class ZBO
		{
			private const string UnknownError = "Unknown error";

			/// <summary>
			/// Creates operation pipeline
			/// </summary>
			public static QBO<TArgs, TSurrogate, TComplete, TResult> N<TArgs, TSurrogate, TComplete, TResult>(TResult initValue, Action initialMethod, KGO<TArgs> previewArgs, Func<TArgs, VUO<TSurrogate>> surrogateProvider, Func<VUO<TSurrogate>, TResult> resultFromSurrogateProvider, Func<TResult, VUO<TComplete>> completeProvider, Func<VUO<TComplete>, TResult> resultFromCompleteProvider, Action<KGO<TArgs>> previewEventInvoker, Action<VUO<TSurrogate>> surrogateEventInvoker, Action<VUO<TComplete>> completeEventInvoker, Func<TResult, TResult> resultProvider, Func<bool> needCriticalContext = null) {
				return new QBO<TArgs, TSurrogate, TComplete, TResult>(initValue, initialMethod, previewArgs, surrogateProvider, resultFromSurrogateProvider, completeProvider, resultFromCompleteProvider, previewEventInvoker, surrogateEventInvoker, completeEventInvoker, resultProvider, needCriticalContext);
			}

			/// <summary>
			/// General lock method, will throw exception if method invocation fails
			/// </summary>
			/// <param name="provider"></param>
			/// <param name="method"></param>
			/// <returns></returns>
			public static TResult T<TResult>(OGO provider, Func<TResult> method) {
				// Invoke check
				J(provider);

				var lockObject = provider.FO;
				var result = default(TResult);
				Exception error = null;
				lockObject.M(() => {
					try {
						result = method.Invoke();
					}
					catch (Exception ex) {
						error = ex;
					}
				}, false);

				// Serialize processing exceptions
				if (error != null) throw new FileSystemException(UnknownError, error);

				return result;
			}

			/// <summary>
			/// General lock method, will not throw exception if method invocation fails
			/// </summary>
			/// <param name="provider"></param>
			/// <param name="method"></param>
			/// <returns></returns>
			public static TResult O<TResult>(OGO provider, Func<TResult> method) {
				J(provider);

				var lockObject = provider.FO;
				using (lockObject.I())
				{
					return method.Invoke();
				}
			}

			/// <summary>
			/// Object state check
			/// </summary>
			public static void J(OGO provider) {
				// Every locked entry point checks disposal before touching the lock object.
				if (provider.D) throw new ObjectDisposedException(provider.GetType().FullName);
			}

		}
		/// <summary>
		/// Operation pipeline with preview, surrogate and complete stages
		/// </summary>
		/// <typeparam name="T0"></typeparam>
		/// <typeparam name="T1"></typeparam>
		/// <typeparam name="T2"></typeparam>
		/// <typeparam name="T3"></typeparam>
		public class QBO<T0, T1, T2, T3> {
			/// <summary>
			/// Critical context switch (increased timeout and penalty reseting)
			/// </summary>
			private Func<bool> _needCriticalContext;

			/// <summary>
			/// Initial value, result field is modified in the process
			/// </summary>
			private T3 _initialValue;

			/// <summary>
			/// Initiation method that needs to be run before everything else, result is not used but all validity checks are performed
			/// </summary>
			private Action _initAction;

			/// <summary>
			/// Initial arguments for preview event, in principle is mutable, allowing client code to shortcut invocation pipeline 
			/// by setting its result in preview argument
			/// </summary>
			private KGO<T0> _previewArgs;

			/// <summary>
			/// For instance node creation, adoption or removal, do not have to be run, there is a fallback, creating temporary node,
			/// containing report/result of the performed operation by the VFS, but not adopted by the FSP adapter.
			/// </summary>
			private Func<T0, VUO<T1>> _surrogateProvider;

			/// <summary>
			/// Had to be executed after the plugin delegate invocation, after this method, surrogate result pipeline is completed
			/// </summary>
			private Func<VUO<T1>, T3> _resultFromSurrogateProvider;
			/// <summary>
			/// Validation and finish up method.
			/// </summary>
			private Func<T3, VUO<T2>> _completeProvider;
			/// <summary>
			/// Provides final result from the complete stage
			/// </summary>
			private Func<VUO<T2>, T3> _resultFromCompleteProvider;

			/// <summary>
			/// Before anything else, check if client pipeline want to handle this task
			/// </summary>
			private Action<KGO<T0>> _previewEventInvoker;

			/// <summary>
			/// After plugin provider method, checks if client pipeline want to override this task
			/// </summary>
			private Action<VUO<T1>> _surrogateEventInvoker;

			/// <summary>
			/// Before completing the whole operation
			/// </summary>
			private Action<VUO<T2>> _completeEventInvoker;
			
			/// <summary>
			/// Result affecting provider, set result on output indication, in case of exceptional situation
			/// or final state not dependent the event delegate invocation, can be used instead of plugin
			/// provider method
			/// </summary>
			private Func<T3, T3> _resultProvider;

			/// <summary>
			/// This is a single shared delegate, so pipelines that give no criticality check do not
			/// each allocate one.
			/// </summary>
			private static Func<bool> _neverCritical = () => false;

			public System.Func<bool> NeedCriticalContext {
				get {return _needCriticalContext;}
				private set {_needCriticalContext = value;}
			}

			public T3 InitialValue {
				get {return _initialValue;}
				private set {_initialValue = value;}
			}

			public System.Action InitAction {
				get {return _initAction;}
				set {_initAction = value;}
			}

			public KGO<T0> PreviewArgs {
				get {return _previewArgs;}
				private set {_previewArgs = value;}
			}

			public System.Func<T0, VUO<T1>> SurrogateProvider {
				get {return _surrogateProvider;}
				private set {_surrogateProvider = value;}
			}

			public System.Func<VUO<T1>, T3> ResultFromSurrogateProvider {
				get {return _resultFromSurrogateProvider;}
				private set {_resultFromSurrogateProvider = value;}
			}

			public System.Func<T3, VUO<T2>> CompleteProvider {
				get {return _completeProvider;}
				private set {_completeProvider = value;}
			}

			public System.Func<VUO<T2>, T3> ResultFromCompleteProvider {
				get {return _resultFromCompleteProvider;}
				private set {_resultFromCompleteProvider = value;}
			}

			public System.Action<KGO<T0>> PreviewEventInvoker {
				get {return _previewEventInvoker;}
				private set {_previewEventInvoker = value;}
			}

			public System.Action<VUO<T1>> SurrogateEventInvoker {
				get {return _surrogateEventInvoker;}
				private set {_surrogateEventInvoker = value;}
			}

			public System.Action<VUO<T2>> CompleteEventInvoker {
				get {return _completeEventInvoker;}
				private set {_completeEventInvoker = value;}
			}
			
			public System.Func<T3, T3> ResultProvider {
				get {return _resultProvider;}
				private set {_resultProvider = value;}
			}
			
			/// <summary>
			/// Generic constructor
			/// </summary>
			/// <param name="initValue"></param>
			/// <param name="initialMethod"></param>
			/// <param name="previewArgs"></param>
			/// <param name="surrogateProvider"></param>
			/// <param name="resultFromSurrogateProvider"></param>
			/// <param name="completeProvider"></param>
			/// <param name="resultFromCompleteProvider"></param>
			/// <param name="previewEventInvoker"></param>
			/// <param name="surrogateEventInvoker"></param>
			/// <param name="completeEventInvoker"></param>
			/// <param name="resultProvider"></param>
			/// <param name="needCriticalContext"></param>
			public QBO(T3 initValue, Action initialMethod, KGO<T0> previewArgs, Func<T0, VUO<T1>> surrogateProvider, Func<VUO<T1>, T3> resultFromSurrogateProvider, Func<T3, VUO<T2>> completeProvider, Func<VUO<T2>, T3> resultFromCompleteProvider, Action<KGO<T0>> previewEventInvoker, Action<VUO<T1>> surrogateEventInvoker, Action<VUO<T2>> completeEventInvoker, Func<T3, T3> resultProvider, Func<bool> needCriticalContext = null) {
				InitialValue = initValue;
				InitAction = initialMethod;
				PreviewArgs = previewArgs;
				SurrogateProvider = surrogateProvider;
				ResultFromSurrogateProvider = resultFromSurrogateProvider;
				CompleteProvider = completeProvider;
				ResultFromCompleteProvider = resultFromCompleteProvider;
				PreviewEventInvoker = previewEventInvoker;
				SurrogateEventInvoker = surrogateEventInvoker;
				CompleteEventInvoker = completeEventInvoker;
				ResultProvider = resultProvider;
				// A null needCriticalContext is replaced here, so the NeedCriticalContext property
				// is never null.
				NeedCriticalContext = needCriticalContext ?? _neverCritical;
			}

			/// <summary>
			/// Enclosing start method invocation based on the input FSP parameter
			/// </summary>
			/// <param name="provider">Invoking operation provider instance</param>
			/// <returns>Return result</returns>
			public virtual T3 Z(OGO provider) {
				ZBO.J(provider);

				var lockObject = provider.FO;
				var context = FspOperationContext.R();
				try	{
					var isRootOperation = FspOperationContext.Current.IsRootOperation;

					// A root operation takes the lock through Q(), a nested one through I();
					// IsRootOperation is read from the context created just above, so R() must run
					// before this line.
					using (isRootOperation ? (IDisposable)lockObject.Q() : lockObject.I()) {
						return Q(isRootOperation, provider);
					}
				}
				finally {
					// The context from R() is disposed even when the lock or the pipeline throws;
					// a null context means there was nothing to dispose.
					if (context != null) ((IDisposable)context).Dispose();
				}
			}

			/// <summary>
			/// Determine if method invocation expects wide timeout and shuold be processed as forced critical operation in affect of device syncronization collision
			/// </summary>
			/// <param name="isRootOperation">Invoking flag, indicating root operating origin (true) or child operation, derrived from innital root method call</param>
			/// <param name="provider">Asociated provider instance</param>
			/// <returns>Result of performed operation</returns>
			private T3 Q(bool isRootOperation, OGO provider) {
				InitAction.Invoke();

				// Critical context is off by default: when no needCriticalContext delegate was
				// passed, the constructor stores a delegate that always returns false, so the
				// pipeline runs directly under the lock already held.
				if (!NeedCriticalContext.Invoke()) 
					return I(isRootOperation);

				// Under critical context, any exception from the pipeline, including cancellation
				// from the preview stage, reaches the caller wrapped in a FileSystemException with
				// "Unknown error" as the message.
				return ZBO.T(provider, () => I(isRootOperation));
			}

			/// <summary>
			/// Process result
			/// </summary>
			/// <param name="isRootOperation">Invoking flag, indicating root operating origin (true) or child operation, derrived from innital root method call</param>
			/// <returns>Result of performed operation</returns>
			private T3 I(bool isRootOperation) {
				// 0. Default value
				var result = InitialValue;

				var previewArgs = PreviewArgs;
				// Preview - surrogate result
				if (isRootOperation) {
					// 1.1 Invoke preview event
					PreviewEventInvoker.Invoke(previewArgs);
					// 1.2 Check cancellation
					if (previewArgs.OperationCanceled) throw new FileSystemOperationCanceledException(GO);
				}

				// 2. Call plugin, get surrogate object
				var surrogate = SurrogateProvider.Invoke(previewArgs.J);

				// 3. Invoke post-event with surrogate
				SurrogateEventInvoker.Invoke(surrogate);

				// 4. Try provide node/node-related-method
				result = surrogate.Handled ? ResultFromSurrogateProvider.Invoke(surrogate) : ResultProvider.Invoke(result);

				// 5. Complete "post-event"
				var complete = CompleteProvider.Invoke(result);

				// 6. Invoke complete event
				if (isRootOperation) CompleteEventInvoker(complete);

				// 7. Get final result
				return ResultFromCompleteProvider.Invoke(complete);
			}
		}

		#endregion
	}
}
