/*
 * Implements the shared state and operations of a virtual file system node. Most operations are
 * forwarded to the provider held in the node's binding, while attributes and time info are read
 * and written through one of two property behaviors. A node starts with the NJ.U path and a
 * pending behavior. The path is computed by the provider on first use and then cached. The
 * behavior is chosen on first access to UW and switches to the provider behavior once the node is
 * attached. Provider and parent live together in an immutable Binding that is replaced by
 * Interlocked compare-exchange, and the behavior reference is swapped the same way.
 */
namespace Rebex.IO.FileSystem.Internal {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading;

	using Rebex;
	using Rebex.IO;
	using Rebex.Utils;

	internal abstract class BasicNode : NT, IEnumerable<NT>, IEnumerable, RUO, UUO {
		public const string JN = "Invalid node type";

		/// <summary>
		/// Keys reserved for attributes and time info; any other key goes to ExtendedProperties
		/// when local or to the provider's own QN store otherwise.
		/// </summary>
		private const string AttributesKey = "___Rebex.Vfs_Attributes___";
		private const string TimeInfoKey = "___Rebex.Vfs____DateTimeInfo";

		/// <summary>
		/// GetBinding passes this as both value and comparand, so the compare-exchange never
		/// changes the field and only serves as an atomic read.
		/// </summary>
		private static readonly Binding EmptyBinding = new Binding();
		/// <summary>
		/// Both behaviors are stateless instances shared by every node, with the values kept in
		/// each node's own fields. Once a node holds ProviderBehavior, RefreshBehavior never
		/// replaces it.
		/// </summary>
		private static readonly QW LocalBehavior = new LocalPropertyBehavior();
		private static readonly QW ProviderBehavior = new ProviderPropertyBehavior();

		private readonly FC<NodeAttributes> attributes;
		private readonly bool isRootDirectory;
		private readonly string name;
		private readonly FC<NJ> path;
		private readonly FC<NodeTimeInfo> timeInfo;
		private readonly NodeType type;
		private QW behavior;
		private bool behaviorPending;
		private bool attached;
		/// <summary>
		/// Replaced as a whole rather than changed in place, so provider and parent always change
		/// together.
		/// </summary>
		private Binding binding;
		private MN extendedProperties;
		private object context;

		protected abstract NT ZO(TT parent);

		/// <summary>
		/// Picks a provider: the argument first, then the parent's, then a new CGO. A root node is
		/// forced to Directory with no parent, whatever arguments are passed. Attributes default to
		/// Normal and time info to three null values.
		/// </summary>
		protected BasicNode(string nodeName, NodeType nodeType, NT parent, DT provider
				, NodeAttributes attributes = null, bool isRootDirectory = false, NodeTimeInfo timeInfo = null, object context = null) {
			if(nodeType == NodeType.None) {
				throw new ArgumentException(JN, "nodeType");
			}

			// The name is validated against the protocol of the provider argument only, and an
			// empty string is used when there is none.
			string protocol = provider != null ? provider.Protocol : null;
			if(protocol == null) {
				protocol = string.Empty;
			}
			if(!YT.GN(nodeName, protocol)) {
				throw new ArgumentException(nodeName, "nodeName");
			}

			NT parentNode = SZO.V(parent ?? EBO.HW);
			DT fs = provider;
			if(fs == null) {
				fs = parent != null ? parentNode.FileSystemProvider : null;
				if(fs == null) {
					fs = new CGO();
				}
			}

			this.attributes = new FC<NodeAttributes>(attributes ?? new NodeAttributes(FileAttributes.Normal));
			this.type = nodeType;
			this.name = nodeName;
			this.isRootDirectory = isRootDirectory;
			Context = context;
			if(isRootDirectory) {
				this.type = NodeType.Directory;
				parentNode = null;
			}

			// binding is still null here, so the exchange with a null comparand succeeds.
			ExchangeBinding(new Binding(fs, parentNode), null);
			this.timeInfo = new FC<NodeTimeInfo>(timeInfo ?? new NodeTimeInfo(default(DateTime?), default(DateTime?), default(DateTime?)));

			// Make this node a detached one (lazy evaluation).
			this.path = new FC<NJ>(NJ.U);
			behaviorPending = true;
			attached = false;
			ExtendedProperties = new MN();
		}

		/// <summary>
		/// Behaviour provider, which determines the component, that will do the extended properties evaluation.
		/// </summary>
		protected QW UW {
			// The behavior is resolved on first use, so the constructor never calls FX or the
			// provider to choose it.
			get {
				if(behaviorPending) RefreshBehavior();
				return behavior;
			}
		}

		public MN ExtendedProperties {
			get { return this.extendedProperties; }
			set { this.extendedProperties = value; }
		}

		void RUO.OO() {
			// Because attached is set before the refresh, RefreshBehavior picks ProviderBehavior
			// whatever FX returns.
			OO();

			// Invalidate the cache, since this is somebody's child now.
			attached = true;
			RefreshBehavior();
		}

		void RUO.WO() {
			WO();
			RefreshBehavior();
		}

		void RUO.JO(DT provider) {
			JO(provider);
		}

		void RUO.LO() {
			LO();

			// Make this node a detached one (lazy evaluation).
			path.T(NJ.U);
		}

		public DT FileSystemProvider {
			get { return GetProvider(); }
		}

		public NodeAttributes Attributes {
			// Reads through the current behavior: from the node's own field while local, and from
			// the provider once it has switched.
			get { return ((QN)UW).LH<NodeAttributes>(this, AttributesKey); }
		}

		public string TX {
			get { return XX.AN; }
		}

		public NJ XX {
			get {
				// If the path is already available, return it.
				if(!path.N.IsEmpty) return FC<NJ>.J(path);

				// The first access asks the provider for the path and caches it; later calls
				// return the cached value until ResetPath or RUO.LO replace it.
				NJ computed = this.FileSystemProvider.WU(this);
				StorePath(computed);

				return path.N;
			}
		}

		public bool IsDeleted {
			get { return !FX(); }
		}

		public bool WX {
			get { return OX.HasFlag(NodeType.Directory); }
		}

		public bool JX {
			get { return OX.HasFlag(NodeType.File); }
		}

		public bool LX {
			get { return OX.HasFlag(NodeType.SymbolicLink); }
		}

		public bool IsRootDirectory {
			get { return isRootDirectory; }
		}

		public long Length {
			get { return this.FileSystemProvider.DU(this); }
		}

		public string NX {
			get { return name; }
		}

		public NodeTimeInfo AX {
			get { return ((QN)UW).LH<NodeTimeInfo>(this, TimeInfoKey); }
		}

		public NT ParentNode {
			get { return GetBinding().Parent; }
		}

		public string DX {
			get { return this.FileSystemProvider.Protocol; }
		}

		public NodeType OX {
			get { return type; }
		}

		public object Context {
			get { return context; }
			set { context = value; }
		}

		public NT RX() {
			if(IsLazy()) {
				throw new FileSystemException("Operation on detached (lazy) node is not valid.");
			}

			// The provider acts on this node with its current parent, and the behavior is then
			// chosen again because FX may now give a different answer.
			NT detached = this.FileSystemProvider.EH(ParentNode, this);
			RefreshBehavior();
			return detached;
		}

		public NT HX() {
			return this.FileSystemProvider.YH(this);
		}

		public bool FX() {
			// If this node lazy, it is by definition... not deleted.
			if(IsLazy()) return false;

			// A root node always counts as existing; any other non-lazy node asks the provider.
			return IsRootDirectory || ((SN)this.FileSystemProvider).CH(this);
		}

		public NT MX(TT parent) {
			// When YO accepts the parent, this same instance is kept and its cached path is reset.
			// Otherwise a copy built by ZO is returned, or null if that copy is not a BasicNode.
			if(YO(parent)) {
				ResetPath();
				return this;
			}

			return ZO(parent) as BasicNode;
		}

		public NodeContent KX(NodeContentParameters parameters) {
			return this.FileSystemProvider.QH(this, parameters);
		}

		public NT BX(NT target) {
			return this.FileSystemProvider.ZH(this, target);
		}

		public NT CX(NT target) {
			return this.FileSystemProvider.MH(this, target);
		}

		public NT UX(string newName) {
			return this.FileSystemProvider.FH(this, newName);
		}

		public NT PX(NodeAttributes attributes) {
			// Reading UW here may first resolve a pending behavior. When it is current, the value
			// is also stored locally before being written through the active behavior, whose
			// returned node is passed back.
			if(IsBehaviorCurrent())
				LocalBehavior.AH(this, AttributesKey, attributes);

			return UW.AH(this, AttributesKey, attributes);
		}

		public NT GX(NodeContent content) {
			return this.FileSystemProvider.IH(this, content);
		}

		public NT EX(NodeTimeInfo timeInfo) {
			if(IsBehaviorCurrent()) LocalBehavior.AH(this, TimeInfoKey, timeInfo);
			return UW.AH(this, TimeInfoKey, timeInfo);
		}

		/// <summary>
		/// Walks in pre-order: the visitor sees this node before its children. A false at any depth
		/// stops the walk, since All stops at the first child that returns false.
		/// </summary>
		public bool ZX(Func<NT, bool> visitor) {
			if (visitor == null) {
				throw new ArgumentNullException("visitor");
			}

			if(!visitor(this)) return false;

			IEnumerable<NT> children = VX();
			return children.All(node => node.ZX(visitor));
		}

		public IEnumerable<NT> VX() {
			// Casts -1, a value with every flag bit set, as the type argument, unlike the overload
			// that passes one caller-chosen type.
			return this.FileSystemProvider.OU<NT>(this, unchecked((NodeType)(-1)));
		}

		public IEnumerable<NT> VX(NodeType type) {
			return this.FileSystemProvider.OU<NT>(this, type);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public IEnumerator<NT> GetEnumerator() {
			return VX().GetEnumerator();
		}

		NJ UUO.AO() {
			// Unlike XX, this never stores a path: a cached non-empty path is returned, and
			// otherwise BUO.D builds one.
			NJ current = path.N;

			// Return the computed path
			if(!current.IsEmpty) return current;

			return BUO.D(this);
		}

		QN UUO.VO {
			get { return LocalBehavior; }
		}

		NT UUO.KO() {
			return this;
		}

		NT UUO.RO() {
			return this;
		}

		/// <summary>
		/// Compares path, attributes and time info, and each of these may call the provider; two
		/// instances with the same path but different attributes are unequal.
		/// </summary>
		public override bool Equals(object obj) {
			if(ReferenceEquals(null, obj)) return false;
			if(ReferenceEquals(this, obj)) return true;

			BasicNode @as = obj as BasicNode;
			if(@as != null)
				return EqualTo(@as);

			return false;
		}

		public override int GetHashCode() {
			// Hashes only the path, which fits Equals because equal nodes have equal paths; the
			// first call may make the provider compute it.
			return XX.GetHashCode();
		}

		public override string ToString() {
			return string.Format("Path: {0}, Type: {1}",
				XX,
				OX);
		}

		protected virtual void LO() {
		}

		protected virtual void OO() {
		}

		/// <summary>
		/// Swaps only the provider, keeping the parent, and resets the cached path because the old
		/// provider computed it.
		/// </summary>
		protected virtual void JO(DT provider) {
			Binding current = GetBinding();
			Binding updated = new Binding(provider, current.Parent);
			ExchangeBinding(updated, current);
			ResetPath();
		}

		/// <summary>
		/// A node whose parent is anything other than EBO.HW is only compared with the requested
		/// parent and is never rebound. Otherwise the binding is swapped to the new parent and that
		/// parent's provider. If another thread changed the binding first, false is returned and MX
		/// builds a copy. On success the previous provider is disposed, so it must implement
		/// IDisposable.
		/// </summary>
		protected virtual bool YO(NT parent) {
			Binding current = GetBinding();
			if(!ReferenceEquals(current.Parent, EBO.HW)) {
				return current.Parent.Equals(parent);
			}

			Binding updated = new Binding(parent.FileSystemProvider, parent);
			bool exchanged = ExchangeBinding(updated, current);
			if(exchanged) {
				((IDisposable)current.VfsProvider).Dispose();
			}
			return exchanged;
		}

		protected bool EqualTo(BasicNode other) {
			return XX.Equals(other.XX) && Attributes.Equals(other.Attributes) && AX.Equals(other.AX);
		}

		protected virtual void WO() {
		}

		private void StorePath(NJ value) {
			path.O(value);
		}

		private bool IsBehaviorCurrent() {
			// Reading UW resolves any pending behavior first, so the field is compared with the
			// refreshed reference.
			return ReferenceEquals(UW, behavior);
		}

		/// <summary>
		/// Returns true only when the field still held comparand, so a caller working from an older
		/// binding never overwrites a newer one.
		/// </summary>
		private bool ExchangeBinding(Binding value, Binding comparand) {
			Binding previous = Interlocked.CompareExchange(ref binding, value, comparand);
			return ReferenceEquals(previous, comparand);
		}

		private Binding GetBinding() {
			return Interlocked.CompareExchange(ref binding, EmptyBinding, EmptyBinding);
		}

		/// <summary>
		/// A root node always gets LocalBehavior and keeps behaviorPending set. Otherwise a node
		/// that is neither attached nor reported existing by FX stays local. For example, a lazy
		/// node gets LocalBehavior, and after RUO.OO sets attached it gets ProviderBehavior. The
		/// compare-exchange drops the update if another thread changed behavior meanwhile.
		/// </summary>
		private void RefreshBehavior() {
			QW current = behavior;
			if(IsRootDirectory) {
				ExchangeBehavior(LocalBehavior, current);
				return;
			}

			if(ReferenceEquals(current, ProviderBehavior)) return;

			QW next = (!attached && !FX()) ? LocalBehavior : ProviderBehavior;
			ExchangeBehavior(next, current);
			behaviorPending = false;
		}

		private void ExchangeBehavior(QW value, QW comparand) {
			Interlocked.CompareExchange(ref behavior, value, comparand);
		}

		private DT GetProvider() {
			return GetBinding().VfsProvider;
		}

		private bool IsLazy() {
			// A root node is never lazy; any other node is lazy while its parent equals EBO.HW.
			if(!IsRootDirectory) {
				return ParentNode.Equals(EBO.HW);
			}
			return false;
		}

		private void ResetPath() {
			path.T(NJ.NT(string.Empty));
		}

		/// <summary>
		/// Reads and writes node properties through the file system provider.
		/// </summary>
		private class ProviderPropertyBehavior : QW, QN {
			public ProviderPropertyBehavior() {
			}

			/// <summary>
			/// Attributes and time info come from dedicated provider calls; any other key is looked
			/// up in the provider's own QN store.
			/// </summary>
			public TValue LH<TValue>(object node, string key) {
				BasicNode basicNode = node as BasicNode;
				return (TValue)GetProperty<TValue>(basicNode, key);
			}

			public void AH<TValue>(object node, string key, TValue value) {
				SetProperty(node as NT, key, value);
			}

			public NT AH<TValue>(NT node, string key, TValue value) {
				return SetProperty(node, key, value);
			}

			private static object GetProperty<TValue>(NT node, string key) {
				DT fs = node.FileSystemProvider;

				switch(key) {
					case AttributesKey:
						return fs.NU(node);
					case TimeInfoKey:
						return fs.TU(node);
					default:
						break;
				}

				return ((QN)fs).LH<TValue>(node, key);
			}

			/// <summary>
			/// Attribute and time-info writes return the node the provider hands back; writes to
			/// other keys go to the provider's store and return null.
			/// </summary>
			private NT SetProperty(NT node, string key, object value) {
				BasicNode basicNode = node as BasicNode;
				DT fs = basicNode.FileSystemProvider;

				switch(key) {
					case AttributesKey:
						return fs.SH(node, (NodeAttributes)value);
					case TimeInfoKey:
						return fs.XU(node, (NodeTimeInfo)value);
					default:
						break;
				}

				((QN)fs).AH<object>((object)node, key, value);
				return null;
			}
		}

		/// <summary>
		/// Keeps node properties on the node instance itself.
		/// </summary>
		private class LocalPropertyBehavior : QW, QN {
			public LocalPropertyBehavior() {
			}

			/// <summary>
			/// Reads the fields of the BasicNode that SZO.V resolves from the node, and other keys
			/// from ExtendedProperties; a key not found there yields default(TValue).
			/// </summary>
			public TValue LH<TValue>(object node, string key) {
				NT target = node as NT;
				BasicNode owner = SZO.V(target) as BasicNode;

				object value = default(TValue);
				switch(key) {
					case AttributesKey:
						value = owner.attributes.N;
						break;
					case TimeInfoKey:
						value = owner.timeInfo.N;
						break;
					default:
						Tuple<bool, object> extended = target.ExtendedProperties.Q(key);

						// Either we're using the default value, or the extended property is available.
						value = extended.Item1 ? extended.Item2 : value;
						break;
				}

				return (TValue)value;
			}

			public void AH<TValue>(object node, string key, TValue value) {
				SetProperty(node, key, value);
			}

			/// <summary>
			/// Returns the same node, since a local write changes it in place.
			/// </summary>
			public NT AH<TValue>(NT node, string key, TValue value) {
				SetProperty(node, key, value);
				return node;
			}

			private void SetProperty(object node, string key, object value) {
				NT target = node as NT;
				BasicNode owner = SZO.V(target) as BasicNode;

				switch(key) {
					case AttributesKey:
						owner.attributes.O((NodeAttributes)value);
						break;
					case TimeInfoKey:
						owner.timeInfo.O((NodeTimeInfo)value);
						break;
					default:
						target.ExtendedProperties.M(key, value);
						break;
				}
			}
		}

		/// <summary>
		/// Pairs the file system provider with the parent node, so that both can be exchanged at once.
		/// </summary>
		private class Binding {
			/// <summary>
			/// The setters are private and only the constructor calls them, so a Binding never
			/// changes after creation, which lets a reference compare-exchange replace provider and
			/// parent together.
			/// </summary>
			private DT provider;
			private NT parent;

			public Binding(DT provider, NT parent) {
				VfsProvider = provider;
				Parent = parent;
			}

			public Binding() : this(null, null) {
			}

			public DT VfsProvider {
				get { return provider; }
				private set { provider = value; }
			}

			public NT Parent {
				get { return parent; }
				private set { parent = value; }
			}
		}
	}
}
