/*
 * Base node that keeps its own name, type, root flag, cached path, attribute and time containers
 * and extended properties, plus a provider/parent pair held in one NodeState that is replaced
 * atomically. Attribute and time reads go through an accessor picked lazily. LocalAccessor uses
 * the node's containers, and ProviderAccessor asks FileSystemProvider. LoadAccessor moves a node
 * to the provider once RG reports it or it is being deleted, and never moves it back. Most other
 * operations are forwarded to FileSystemProvider with this node as argument. The explicit UQN
 * methods run the virtual hooks, then reload the accessor, swap the provider or reset the path
 * cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rebex.IO.FileSystem;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Base implementation of <see cref="HN"/> interface.
	/// </summary>
	internal abstract class KVN : HN, IEnumerable<HN>, UQN, IDN
	{
		#region Definitions

		public const string LE = "Invalid node type";

		// property keys
		private const string AttributesKey = "___Rebex.Vfs_Attributes___";
		/// <summary>
		/// Both keys are reserved names. The accessors route them to the attribute and time
		/// containers or to the provider's US/IS and MS/HS, and every other name goes to extended
		/// properties or to the provider as GN.
		/// </summary>
		private const string TimeInfoKey = "___Rebex.Vfs____DateTimeInfo";

		#endregion

		#region Private structures

		// attribute container
		private readonly QD<NodeAttributes> attributeContainer;

		// root node flag
		private readonly bool isRootNode;

		// including start separator
		private readonly string name;

		// container for absolute path to node
		private readonly QD<RN> pathContainer;

		// time related info container
		private readonly QD<NodeTimeInfo> timeInfoContainer;

		// node type
		private readonly NodeType type;
		/// <summary>
		/// Holds LocalAccessor, ProviderAccessor, or null before the first load. It is written only
		/// by SetAccessor through compare-exchange and is read through HY.
		/// </summary>
		private NN propertyAccessor;


		// flag used for lazy node: when true, the property accessor is resolved on next access
		private bool accessorPending;

		// helper flag: when true, means that node is lazy and is beeing deleted 
		private bool isBeingDeleted;

		// composite field consisting of current vfs provider and parent
		// synchro structure 
		private NodeState state;

		// container dunamic dictionary
		private EN extendedProperties;

		// user context
		private object contextValue;

		/// <summary>
		/// Used once the provider reports the node. Reserved keys map to dedicated provider calls,
		/// and any other name goes to the provider cast to GN.
		/// </summary>
		private class ProviderPropertyAccessor : NN, GN
		{
			#region NN implementation

			public T KK<T>(object node, string name)
			{
				var fsObject = node as KVN;
				return (T)GetPropertyValueInternal<T>(fsObject, name);
			}

			public void SK<T>(object node, string name, T value)
			{
				var dummy = SetPropertyValueInternal(node as HN, name, value);
			}

			public HN SK<T>(HN node, string name, T value)
			{
				return SetPropertyValueInternal(node, name, value);
			}

			#endregion

			#region Implementation

			private static object GetPropertyValueInternal<T>(HN node, string name)
			{
				IN provider = node.FileSystemProvider;
				switch (name)
				{
					case AttributesKey:
						return provider.US(node);
					case TimeInfoKey:
						return provider.IS(node);
				}

				return ((GN)provider).KK<T>(node, name);
			}


			/// <summary>
			/// Returns the provider's result for the reserved keys and null for any other name; TG
			/// and VG hand that value on to their callers.
			/// </summary>
			private HN SetPropertyValueInternal(HN node, string name, object value)
			{
				// take care, in particular internal types only: 
				var fsObject = node as KVN;
				var provider = fsObject.FileSystemProvider;
				switch (name)
				{
					case AttributesKey:
						return provider.MS(node, (NodeAttributes)value);
					case TimeInfoKey:
						return provider.HS(node, (NodeTimeInfo)value);
				}

				((GN)provider).SK<object>((object)node, name, value);
				return null;

			}

			#endregion
		}

		/// <summary>
		/// Used for nodes the provider does not report yet. Values live in the containers of the
		/// KVN obtained through VEM.D, and other names live in the node's ExtendedProperties.
		/// </summary>
		private class LocalPropertyAccessor : NN, GN
		{
			#region NN implementation

			public T KK<T>(object node, string name)
			{
				HN storage = node as HN;

				var fsObject = VEM.D(storage) as KVN;

				// Starts as default(T), so an unknown name yields that default. GE returns a found
				// flag in Item1, and Item2 is used only when it is true; for example, a missing
				// name read as int gives 0.
				object val = default(T);
				switch (name)
				{
					case AttributesKey:
						val = fsObject.attributeContainer.M;
						break;
					case TimeInfoKey:
						val = fsObject.timeInfoContainer.M;
						break;
					default:
						{
							// pump last mile - into extended properties dictionary
							var dumb = storage.ExtendedProperties.GE(name);
							val = dumb.Item1 ? dumb.Item2 : val;
						}
						break;
				}
				return (T)val;
			}

			public void SK<T>(object node, string name, T value)
			{
				SetPropertyValueInternal(node, name, value);
			}

			public HN SK<T>(HN node, string name, T value)
			{
				SetPropertyValueInternal(node, name, value);
				return node;
			}

			#endregion

			#region Implementation

			private void SetPropertyValueInternal(object node, string name, object value)
			{

				var storage = node as HN;
				var fsObject = VEM.D(storage) as KVN;

				switch (name)
				{
					case AttributesKey:
						{
							var changed = fsObject.attributeContainer.I((NodeAttributes)value);
							break;
						}
					case TimeInfoKey:
						{
							var changed = fsObject.timeInfoContainer.I((NodeTimeInfo)value);
							break;
						}
					default:
						{
							// delegate final storage responsibility to provider 
							storage.ExtendedProperties.EE(name, value);
							break;
						}
				}


			}

			#endregion

		}


		/// <summary>
		/// GetState uses this as both comparand and new value, so reading state never changes it.
		/// It is never installed as a real state.
		/// </summary>
		private static readonly NodeState EmptyState = new NodeState();
		private static readonly NN LocalAccessor = new LocalPropertyAccessor();
		private static readonly NN ProviderAccessor = new ProviderPropertyAccessor();
		/// <summary>
		/// Resolves the accessor on demand while accessorPending is set. For roots the flag is
		/// never cleared, so every read re-runs LoadAccessor.
		/// </summary>
		protected NN HY
		{
			get
			{
				if (accessorPending)
					LoadAccessor(); // hot load
				return propertyAccessor;
			}
		}


		#endregion


		/// <summary>
		/// Immutable provider/parent pair. Replacing the whole object through compare-exchange
		/// makes both values change together for concurrent readers.
		/// </summary>
		private class NodeState
		{
			private IN provider;
			private HN parent;

			public NodeState(IN provider, HN parent)
			{
				VfsProvider = provider;
				Parent = parent;
			}

			public NodeState()
				: this(default(IN), default(HN))
			{
			}

			public IN VfsProvider
			{
				get { return provider; }
				private set { provider = value; }
			}
			public HN Parent
			{
				get { return parent; }
				private set { parent = value; }
			}
		}

		#region Construction

		/// <summary>
		/// Validates type and name first. The name is passed to LN.CE together with the provider's
		/// Protocol, or string.Empty without a provider, and a rejected name becomes the
		/// ArgumentException message.
		/// </summary>
		protected KVN(string nodeName, NodeType nodeType, HN owner, IN vfsProvider, NodeAttributes nodeAttributes = null, bool isRoot = false, NodeTimeInfo nodeTimeInfo = null, object context = null)
		{

			if (nodeType == default(NodeType))
				throw new ArgumentException(LE, nameof(nodeType));
			if (!LN.CE(nodeName, vfsProvider?.Protocol ?? string.Empty))
				throw new ArgumentException(nodeName, nameof(nodeName));

			// With no owner, VDN.IY is used as parent, which is how IsDetached and EM recognise
			// detached nodes. The provider then falls back from vfsProvider to the owner's
			// provider to a new UVN, so it is never null.
			var parent = VEM.D(owner ?? VDN.IY);

			// final provider for current node instance - provide backup, in case no provider is passed
			var provider = vfsProvider ?? (owner != null ? parent.FileSystemProvider : null) ?? new UVN();
			// attrs: 
			attributeContainer = new QD<NodeAttributes>(nodeAttributes ?? new NodeAttributes(System.IO.FileAttributes.Normal));

			// node type
			type = nodeType;

			// including separator
			name = nodeName;

			// root flag
			isRootNode = isRoot;

			// node owner container
			Context = context;


			// if node is placed in root directory get rid of owner reference ..
			if (isRoot)
			{
				// A root is always a Folder with a null parent, whatever was passed. IsDetached
				// checks IsRootDirectory first, so it never calls Equals on that null.
				type = NodeType.Folder;
				parent = null;
			}

			// set private container, fake old value
			var dumb = CompareExchangeState(new NodeState(provider, parent), null);

			timeInfoContainer = new QD<NodeTimeInfo>(nodeTimeInfo ?? new NodeTimeInfo(default(DateTime?), default(DateTime?), default(DateTime?)));

			// The path cache starts at RN.J, the same value UQN.FN writes back. UG asks the
			// provider whenever the cached value IsEmpty.
			pathContainer = new QD<RN>(RN.J);

			// The accessor is not chosen here. The first HY read calls LoadAccessor, which may
			// query the provider through RG.
			accessorPending = true;
			isBeingDeleted = false;

			ExtendedProperties = new EN();

		}

		#endregion

		#region Properties

		public EN ExtendedProperties
		{
			get
			{
				return extendedProperties;
			}

			set
			{
				extendedProperties = value;
			}
		}

		#endregion

		#region UQN implementation
		/// <summary>
		/// Runs the IN hook, then sets isBeingDeleted so LoadAccessor picks ProviderAccessor even
		/// when RG no longer reports the node.
		/// </summary>
		void UQN.IN()
		{
			IN();
			isBeingDeleted = true;
			LoadAccessor(); // hot heloading
		}

		/// <summary>
		/// Runs the HN hook, then reloads the accessor, which moves to ProviderAccessor if RG now
		/// reports the node.
		/// </summary>
		void UQN.HN()
		{
			HN();
			LoadAccessor();  // hot loading
		}

		void UQN.XN(IN provider)
		{
			XN(provider);
		}

		/// <summary>
		/// Besides the FN hook, resets the cached path to its constructor value.
		/// </summary>
		void UQN.FN()
		{
			// drop cache
			FN();
			var dummy = pathContainer.U(RN.J);
		}

		#endregion

		#region IDebuggerVisibleProperties

		public IN FileSystemProvider
		{
			get
			{
				return GetProvider();
			}
		}

		public NodeAttributes Attributes
		{
			get { return HY.KK<NodeAttributes>(this, AttributesKey); }
		}

		#endregion

		#region Properties

		public string MG
		{
			get
			{
				return name;
			}
		}

		public string YG
		{
			get
			{
				return UG.SE;
			}
		}

		/// <summary>
		/// Serves the cache when it is non-empty. Otherwise it asks the provider's KS, stores the
		/// result through SetPathOnce, and returns what the container holds rather than the value
		/// just computed.
		/// </summary>
		public RN UG
		{
			get
			{
				if (!pathContainer.M.IsEmpty)
					return QD<RN>.Q(pathContainer);
				var path = FileSystemProvider.KS(this);

				// strict setter
				SetPathOnce(path);

				return pathContainer.M;

			}
		}

		public bool IsDeleted
		{
			get
			{
				return !RG();
			}
		}

		/// <summary>
		/// HasFlag is true only when every bit of the flag is set in IG, so a combined NodeType
		/// answers true for each flag it contains.
		/// </summary>
		public bool HG
		{
			get
			{
				return IG.HasFlag(NodeType.Folder);
			}
		}

		public bool XG
		{
			get
			{
				return IG.HasFlag(NodeType.File);
			}
		}

		public bool FG
		{
			get
			{
				return IG.HasFlag(NodeType.Link);
			}
		}

		public bool IsRootDirectory
		{
			get
			{
				return isRootNode;
			}
		}

		public long Length
		{
			get
			{
				return FileSystemProvider.YS(this);
			}
		}

		public NodeTimeInfo KG
		{
			get { return HY.KK<NodeTimeInfo>(this, TimeInfoKey); }
		}

		/// <summary>
		/// Null for roots, and VDN.IY for nodes built without an owner until EM attaches them.
		/// </summary>
		public HN ParentNode
		{
			get
			{
				return GetState().Parent;
			}
		}

		public string NG
		{
			get
			{
				return FileSystemProvider.Protocol;
			}
		}

		public NodeType IG
		{
			get
			{
				return type;
			}
		}

		public object Context
		{
			get
			{
				return contextValue;
			}
			set
			{
				contextValue = value;
			}
		}

		#endregion

		#region IFileSystemAbstractions

		/// <summary>
		/// Detached nodes are refused. Otherwise the provider's JK runs with the current parent,
		/// and the accessor is reloaded afterwards so reads switch to the provider once RG reports
		/// the node. The provider's result is returned, not necessarily this node.
		/// </summary>
		public HN WG()
		{
			if (IsDetached())
				throw new FileSystemException("Operation on detached (lazy) node is not valid.");

			var result = FileSystemProvider.JK(ParentNode, this);
			LoadAccessor();
			return result;
		}

		public HN AG()
		{
			return FileSystemProvider.ZS(this);
		}

		/// <summary>
		/// Detached nodes never exist and roots always do; other nodes are checked by the
		/// provider's TK.
		/// </summary>
		public bool RG()
		{
			// eliminate special cases 
			if (IsDetached())
				return false;

			// this check answers is this lazy or not? 
			return IsRootDirectory || FileSystemProvider.TK(this);
		}

		/// <summary>
		/// When EM accepts the parent (the same parent, or a detached node just attached), the path
		/// cache is invalidated and this node is returned. Otherwise PM builds a copy under the new
		/// parent.
		/// </summary>
		public HN JG(XN parent)
		{
			// parent factory method
			if (EM(parent))
			{
				InvalidatePath(); // invalidate cache flag, later setter
				return this;
			}

			KVN result = PM(parent) as KVN;

			return result;
		}

		public NodeContent QG(NodeContentParameters contentParameters)
		{
			return FileSystemProvider.GS(this, contentParameters);
		}

		public HN OG(HN target)
		{
			return FileSystemProvider.ES(this, target);
		}

		public HN DG(HN target)
		{
			return FileSystemProvider.PS(this, target);
		}

		public HN LG(string newName)
		{
			return FileSystemProvider.BK(this, newName);
		}

		/// <summary>
		/// IsAccessorCurrent makes HY load the accessor first. When it holds, the value is also
		/// written into the local container before HY stores it, so the node keeps a copy even when
		/// HY is ProviderAccessor. The result is this node for local storage, or the provider's MS
		/// result.
		/// </summary>
		public HN TG(NodeAttributes attributes)
		{
			if (IsAccessorCurrent()) // real query 
				LocalAccessor.SK(this, AttributesKey, attributes);

			return HY.SK(this, AttributesKey, attributes);
		}

		public HN CG(NodeContent content)
		{
			return FileSystemProvider.NS(this, content);
		}

		/// <summary>
		/// Same two-step write as TG, applied to time info.
		/// </summary>
		public HN VG(NodeTimeInfo timeInfo)
		{
			if (IsAccessorCurrent()) // real query
				LocalAccessor.SK(this, TimeInfoKey, timeInfo);

			return HY.SK(this, TimeInfoKey, timeInfo);
		}


		/// <summary>
		/// Pre-order depth-first walk: the visitor sees this node before its children, and All
		/// stops at the first false, skipping the remaining siblings and their subtrees. For
		/// example, if the root returns true and its first child returns false, the method returns
		/// false and the second child is never visited.
		/// </summary>
		public bool BG(Func<HN, bool> visitor)
		{
			if (visitor == null)
				throw new ArgumentNullException(nameof(visitor));

			// the node
			if (!visitor(this))
				return false;

			var children = SG();
			return children.All((x) => x.BG(visitor));
		}

		public IEnumerable<HN> SG()
		{
			return FileSystemProvider.FS<HN>(this, unchecked((NodeType)(-1)));
		}

		public IEnumerable<HN> SG(NodeType nodeType)
		{
			return FileSystemProvider.FS<HN>(this, nodeType);
		}

		#endregion

		#region Enumerator

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<HN> GetEnumerator()
		{
			return SG().GetEnumerator();
		}

		#endregion

		#region IDebuggerMetadataItem

		RN IDN.LN()
		{
			RN val = pathContainer.M;
			if (!val.IsEmpty)
				return val;

			return UDN.N(this);
		}

		GN IDN.ON
		{
			get { return LocalAccessor; }
		}

		HN IDN.DN()
		{
			return this;
		}

		HN IDN.TN()
		{
			return this;
		}

		#endregion


		#region Implementation of System.Object

		/// <summary>
		/// Any two KVN instances, of any subclass, are equal when XY finds path, attributes and
		/// time info equal. These reads may query the provider.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			var other = obj as KVN;

			if (other != null)
				return XY(other);

			return false;
		}

		/// <summary>
		/// Uses only UG, which XY also compares, so equal nodes get equal hash codes. Calling it
		/// may trigger path resolution through the provider.
		/// </summary>
		public override int GetHashCode()
		{
			// relative path can be different, but hash code should not
			return UG.GetHashCode();
		}

		public override String ToString()
		{
			return string.Format("Path: {0}, Type: {1}", UG, IG);
		}
		#endregion

		#region Auxilliary
		// in case of need
		protected virtual void FN()
		{
		}
		// in case of KN::SN
		protected virtual void IN()
		{
		}
		// in case of KN::ZN (instance is semi-activated)
		protected virtual void XN(IN provider)
		{

			// safe change of provider
			var tuple = GetState();
			var newPair = new NodeState(provider, tuple.Parent);
			var dumb = CompareExchangeState(newPair, tuple);

			// new path reconstruction of instance is about to happen in follow up strict setter
			InvalidatePath(); // leave previous instance path was submitted
		}

		// in case of KN::AD
		protected virtual bool EM(HN parent)
		{
			// An attached node accepts only its current parent. A node still parented by VDN.IY is
			// moved under the new parent with that parent's provider, and if the swap succeeds the
			// previous provider (for example a UVN made in the constructor) is disposed. Returns
			// whether the swap succeeded.
			var tuple = GetState();
			if (!ReferenceEquals(tuple.Parent, VDN.IY))
				return tuple.Parent.Equals(parent);

			// that means previously this object was detached from file system
			var newPair = new NodeState(parent.FileSystemProvider, parent);

			var dumb = CompareExchangeState(newPair, tuple);

			// is provider clean? 
			if (dumb)
				tuple.VfsProvider.Dispose();

			return dumb;

		}



		protected bool XY(KVN other)
		{
			// compare absolute path
			return UG.Equals(other.UG) && Attributes.Equals(other.Attributes) && KG.Equals(other.KG);
		}


		/// <summary>
		/// Subclasses create a copy of this node under the given parent; JG uses it when EM
		/// refuses.
		/// </summary>
		protected abstract HN PM(XN parent);

		// do before first access
		protected virtual void HN()
		{
		}

		#endregion
		#region Implementation
		// strict setter
		private void SetPathOnce(RN path)
		{
			// if already written => no overwrite, property is accessable
			var dumb = pathContainer.I(path);
		}

		// testing if current accessor instance is the loaded one
		private bool IsAccessorCurrent()
		{
			return ReferenceEquals(HY, propertyAccessor);
		}

		// use compare and swap technology
		// newValue - new composite value
		// expected - expected previuous composite value
		private bool CompareExchangeState(NodeState newValue, NodeState expected)
		{
			var v = Interlocked.CompareExchange(ref state, newValue, expected);
			return ReferenceEquals(v, expected);
		}

		// get composite value
		private NodeState GetState()
		{
			// Atomic read: it writes only when state already is EmptyState, which never happens,
			// so state is left as it is.
			var v = Interlocked.CompareExchange(ref state, EmptyState, EmptyState);
			return v;
		}

		#region OptimizedNN

		// method which strictly sets the property accessor
		// case 1 - explicit: if caller/user explicitly MODIFY some property of node 
		// case 2 - implicit: cache is hot loaded before each quey 
		private void LoadAccessor()
		{
			var currentAccessor = propertyAccessor;
			// special lazy node - root: treat lazy root directory as virtual
			if (IsRootDirectory)
			{
				SetAccessor(LocalAccessor, currentAccessor);
				return;
			}

			// optimization - skip repetitions 
			if (ReferenceEquals(currentAccessor, ProviderAccessor))
				return;

			// decide 
			NN newAccessor;
			// ProviderAccessor is kept once set, because the early return above skips
			// re-evaluation. Otherwise a node being deleted or reported by RG gets
			// ProviderAccessor, and other nodes keep their values locally.
			if (isBeingDeleted || RG())
			{
				newAccessor = ProviderAccessor;
			}
			else
			{
				newAccessor = LocalAccessor;
			}

			SetAccessor(newAccessor, currentAccessor);
			// Once this flag is cleared, HY stops reloading. A locally held node then moves to the
			// provider only through WG or the UQN hooks.
			accessorPending = false;
		}

		private void SetAccessor(NN newValue, NN expected)
		{
			var v = Interlocked.CompareExchange(ref propertyAccessor, newValue, expected);
		}



		#endregion

		#region OptimizedUQN
		private IN GetProvider()
		{
			return GetState().VfsProvider;
		}

		#endregion

		private bool IsDetached()
		{
			// Roots are never detached; any other node is detached while its parent equals VDN.IY.
			return IsRootDirectory ? false : ParentNode.Equals(VDN.IY);

		}

		// called in case,when a property that has been counted is SET
		private void InvalidatePath()
		{
			// Writes RN.MZ(string.Empty) through U, where UQN.FN writes RN.J instead. JG and XN
			// call this after the parent or provider changes.
			var h = pathContainer.U(RN.MZ(string.Empty));
		}
		#endregion

	}
}
