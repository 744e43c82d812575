/*
 * Wraps a file system implementation (IVO) that is created lazily, and forwards every interface
 * member and event straight to it. On top of that it offers a public node API that converts
 * NodePath and NodeBase values to and from the internal NJ path and NT node forms. Static
 * factories build memory-backed, local-directory and provider-backed instances. The
 * provider-backed path publishes a pending-initialization record in a static slot (TYN) while the
 * provider builds its root directory, and clears it afterwards. The notifier and the XJ wrapper
 * are created on first use and kept in holders, and disposal is routed through OXW using a
 * per-instance Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Internal;
using Rebex.IO.FileSystem.Internal.Notifications;
using Rebex.IO.FileSystem.Memory;
using Rebex.IO.FileSystem.Notifications;
using Rebex.IO.FileSystem.Utils;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal {
	internal sealed class WNW : ET, IVO, DT, QN, IN, SN, IDisposable, WT {
		/// <summary>
		/// Message of the FileSystemException thrown by GetRootDirectory when the provider's FS()
		/// returns null.
		/// </summary>
		internal const string ER = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";
		internal const string FR = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";
		/// <summary>
		/// Marker key passed to nameSource.J to obtain the default root path used by AYN() and
		/// VYN().
		/// </summary>
		private static readonly YDW localRootKey;
		/// <summary>
		/// Marker key passed to nameSource.J to obtain the default name used by the parameterless
		/// LYN().
		/// </summary>
		private static readonly QDW memoryNameKey;
		private static readonly HUO nameSource;
		/// <summary>
		/// Shared slot behind TYN; CreateFromProvider fills it before asking the provider for its
		/// root directory and empties it in a finally block.
		/// </summary>
		private static readonly PG<IDW> pendingInitialization;
		/// <summary>
		/// Identifies this instance to OXW.O when Dispose runs the dispose delegate.
		/// </summary>
		private readonly Guid disposeId;
		/// <summary>
		/// Filled on first read of NYN; DisposeCore checks it so that a notifier that was never
		/// created is not created just to be disposed.
		/// </summary>
		private readonly FC<FileSystemNotifier> notifierHolder;
		/// <summary>
		/// Filled on first read of WT.JU with the TDW-wrapped SSO around the implementation.
		/// </summary>
		private readonly FC<XJ> wrapperHolder;
		/// <summary>
		/// Defers running the implementation factory until PEN is first read.
		/// </summary>
		private readonly Lazy<IVO> lazyImplementation;
		private FileSystemProviderSettings currentSettings;
		private FileSystemProvider currentProvider;
		/// <summary>
		/// Creates the two marker keys, the name source and the pending-initialization slot once
		/// for all instances.
		/// </summary>
		static WNW() {
			localRootKey = new YDW();
			memoryNameKey = new QDW();
			nameSource = new MUO();
			pendingInitialization = new PG<IDW>();
		}
		/// <summary>
		/// The factory is not run here. A null factory throws at once, while a null provider is
		/// replaced by a YUO that reaches this instance through a lazy GetSelf call. Settings start
		/// as a J() copy of the defaults.
		/// </summary>
		internal WNW(Func<IVO> implementationFactory, FileSystemProvider provider) {
			if (implementationFactory == null) {
				throw new ArgumentNullException("vfsProviderFunc");
			}

			// On first access the new implementation gets this wrapper as its DT.Context so it can
			// reach back to it. If the implementation does not implement DT, the cast throws at
			// that first access rather than at construction.
			lazyImplementation = new Lazy<IVO>(() => {
				IVO implementation = implementationFactory();
				((DT)implementation).Context = this;
				return implementation;
			});
			wrapperHolder = new FC<XJ>();
			notifierHolder = new FC<FileSystemNotifier>();
			disposeId = System.Guid.NewGuid();
			Provider = provider ?? new YUO(new Lazy<WNW>(GetSelf));
			Settings = FileSystemProviderSettings.Default.J();
		}

		/// <summary>
		/// Runs the base constructor first, so a null settings argument throws only after the
		/// default settings copy has been assigned. Stores a J() copy of the settings, not the
		/// caller's instance.
		/// </summary>
		internal WNW(Func<IVO> implementationFactory, FileSystemProvider provider, FileSystemProviderSettings settings) : this(implementationFactory, provider) {
			if (settings == null) {
				throw new ArgumentNullException("settings");
			}
			Settings = settings.J();
		}

		/// <summary>
		/// Reading the protocol forces the implementation to be created.
		/// </summary>
		public string DYN {
			get {
				return ((DT)PEN).Protocol;
			}
		}

		/// <summary>
		/// Every forwarding member below reads this, so the first forwarded call, event
		/// subscription or dispose is what runs the factory.
		/// </summary>
		internal IVO PEN {
			get {
				return lazyImplementation.Value;
			}
		}

		/// <summary>
		/// A new notifier is offered to the holder under the condition that the holder's current
		/// value is null. The getter then returns the holder's value rather than the local
		/// notifier, so callers always see the stored instance.
		/// </summary>
		internal FileSystemNotifier NYN {
			get {
				if (notifierHolder.N == null) {
					var notifier = new FileSystemNotifier(this);
					var holder = notifierHolder;
					var candidate = notifier;
					var stored = holder.O(candidate, (current, proposed) => current == null);
				}
				return notifierHolder.N;
			}
		}

		public FileSystemProviderSettings Settings {
			get {
				return currentSettings;
			}
			private set {
				currentSettings = value;
			}
		}

		/// <summary>
		/// Read-once: the getter returns the pending record and clears the slot, so a second read
		/// gets null until the slot is set again.
		/// </summary>
		internal static IDW TYN {
			get {
				var pending = pendingInitialization.A;
				pendingInitialization.A = null;
				return pending;
			}
			set {
				pendingInitialization.A = value;
			}
		}

		internal FileSystemProvider Provider {
			get {
				return currentProvider;
			}
			set {
				currentProvider = value;
			}
		}

		/// <summary>
		/// Built on first read in the same way as NYN, with the implementation wrapped in SSO and
		/// then passed through TDW.ON.
		/// </summary>
		XJ WT.JU {
			get {
				if (wrapperHolder.N == null) {
					var wrapper = TDW.ON(new SSO(PEN));
					var holder = wrapperHolder;
					var candidate = wrapper;
					var stored = holder.O(candidate, (current, proposed) => current == null);
				}
				return wrapperHolder.N;
			}
		}

		/// <summary>
		/// This and the following explicit interface members forward unchanged to the
		/// implementation, casting PEN to the needed interface. That cast throws at call time if
		/// the implementation lacks that interface.
		/// </summary>
		TValue QN.LH<TValue>(object target, string name) {
			return ((QN)PEN).LH<TValue>(target, name);
		}

		void QN.AH<TValue>(object target, string name, TValue value) {
			((QN)PEN).AH<TValue>(target, name, value);
		}

		OT IN.VH(string name, TT parent, MN options) {
			return ((IN)PEN).VH(name, parent, options);
		}

		XT IN.RH(string name, TT parent, MN options) {
			return ((IN)PEN).RH(name, parent, options);
		}

		TT IN.HH(string name, TT parent, MN options) {
			return ((IN)PEN).HH(name, parent, options);
		}

		System.Collections.Generic.IEnumerable<NT> SN.UH(System.Collections.Generic.IEnumerable<NJ> paths) {
			return ((SN)PEN).UH(paths);
		}

		System.Collections.Generic.IEnumerable<TNode> SN.UH<TNode>(System.Collections.Generic.IEnumerable<NJ> paths) {
			return ((SN)PEN).UH<TNode>(paths);
		}

		NT SN.BH(NJ path) {
			return ((SN)PEN).BH(path);
		}

		TNode SN.BH<TNode>(NJ path) {
			return ((SN)PEN).BH<TNode>(path);
		}

		bool SN.CH(NJ path) {
			return ((SN)PEN).CH(path);
		}

		bool SN.CH(NT node) {
			return ((SN)PEN).CH(node);
		}

		string DT.Protocol {
			get {
				return ((DT)PEN).Protocol;
			}
		}

		TJ DT.PH {
			get {
				return ((DT)PEN).PH;
			}
		}

		/// <summary>
		/// Setting this replaces the reference to this wrapper that the lazy factory assigned to
		/// the implementation's Context.
		/// </summary>
		object DT.Context {
			get {
				return ((DT)PEN).Context;
			}
			set {
				((DT)PEN).Context = value;
			}
		}

		TT SN.GH() {
			return ((SN)PEN).GH();
		}

		NT DT.EH(NT source, NT target) {
			return ((DT)PEN).EH(source, target);
		}

		NT DT.EH(NJ source, NT target) {
			return ((DT)PEN).EH(source, target);
		}

		NT DT.FH(NT node, string name) {
			return ((DT)PEN).FH(node, name);
		}

		NT DT.FH(NJ path, string name) {
			return ((DT)PEN).FH(path, name);
		}

		NT DT.MH(NT source, NT target) {
			return ((DT)PEN).MH(source, target);
		}

		NT DT.MH(NT source, NJ target) {
			return ((DT)PEN).MH(source, target);
		}

		NT DT.MH(NJ source, NT target) {
			return ((DT)PEN).MH(source, target);
		}

		NT DT.ZH(NT source, NT target) {
			return ((DT)PEN).ZH(source, target);
		}

		NT DT.ZH(NJ source, NJ target) {
			return ((DT)PEN).ZH(source, target);
		}

		NT DT.ZH(NJ source, NT target) {
			return ((DT)PEN).ZH(source, target);
		}

		NT DT.ZH(NT source, NJ target) {
			return ((DT)PEN).ZH(source, target);
		}

		NT DT.YH(NT node) {
			return ((DT)PEN).YH(node);
		}

		NT DT.YH(NJ path) {
			return ((DT)PEN).YH(path);
		}

		NodeContent DT.QH(NJ path, NodeContentParameters parameters) {
			return ((DT)PEN).QH(path, parameters);
		}

		NodeContent DT.QH(NT node, NodeContentParameters parameters) {
			return ((DT)PEN).QH(node, parameters);
		}

		NT DT.IH(NJ path, NodeContent content) {
			return ((DT)PEN).IH(path, content);
		}

		NT DT.IH(NT node, NodeContent content) {
			return ((DT)PEN).IH(node, content);
		}

		NT DT.SH(NT node, NodeAttributes attributes) {
			return ((DT)PEN).SH(node, attributes);
		}

		NT DT.SH(NJ path, NodeAttributes attributes) {
			return ((DT)PEN).SH(path, attributes);
		}

		long DT.DU(NT node) {
			return ((DT)PEN).DU(node);
		}

		long DT.DU(NJ path) {
			return ((DT)PEN).DU(path);
		}

		NodeAttributes DT.NU(NT node) {
			return ((DT)PEN).NU(node);
		}

		NodeAttributes DT.NU(NJ path) {
			return ((DT)PEN).NU(path);
		}

		NodeTimeInfo DT.TU(NT node) {
			return ((DT)PEN).TU(node);
		}

		NodeTimeInfo DT.TU(NJ path) {
			return ((DT)PEN).TU(path);
		}

		NT DT.XU(NT node, NodeTimeInfo timeInfo) {
			return ((DT)PEN).XU(node, timeInfo);
		}

		NT DT.XU(NJ path, NodeTimeInfo timeInfo) {
			return ((DT)PEN).XU(path, timeInfo);
		}

		System.Collections.Generic.IEnumerable<TNode> DT.OU<TNode>(NT node, NodeType nodeType) {
			return ((DT)PEN).OU<TNode>(node, nodeType);
		}

		System.Collections.Generic.IEnumerable<TNode> DT.OU<TNode>(NJ path, NodeType nodeType) {
			return ((DT)PEN).OU<TNode>(path, nodeType);
		}

		NJ DT.WU(NT node) {
			return ((DT)PEN).WU(node);
		}

		/// <summary>
		/// Each explicit event below attaches and detaches handlers on the implementation's
		/// matching event rather than storing them here. Adding a handler therefore creates the
		/// implementation if it does not exist yet.
		/// </summary>
		event System.EventHandler<KGO<object>> IVO.LW {
			add {
				PEN.LW += value;
			}
			remove {
				PEN.LW -= value;
			}
		}

		event System.EventHandler<VUO<TT>> IVO.AW {
			add {
				PEN.AW += value;
			}
			remove {
				PEN.AW -= value;
			}
		}

		event System.EventHandler<VUO<TT>> IVO.VW {
			add {
				PEN.VW += value;
			}
			remove {
				PEN.VW -= value;
			}
		}

		event System.EventHandler<KGO<System.Collections.Generic.IEnumerable<NJ>>> IVO.KW {
			add {
				PEN.KW += value;
			}
			remove {
				PEN.KW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<System.Collections.Generic.IEnumerable<NJ>, System.Collections.Generic.IEnumerable<NT>>>> IVO.RW {
			add {
				PEN.RW += value;
			}
			remove {
				PEN.RW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<System.Collections.Generic.IEnumerable<NJ>, System.Collections.Generic.IEnumerable<NT>>>> IVO.HW {
			add {
				PEN.HW += value;
			}
			remove {
				PEN.HW -= value;
			}
		}

		event System.EventHandler<KGO<NJ>> IVO.UW {
			add {
				PEN.UW += value;
			}
			remove {
				PEN.UW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NJ, NT>>> IVO.BW {
			add {
				PEN.BW += value;
			}
			remove {
				PEN.BW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NJ, NT>>> IVO.CW {
			add {
				PEN.CW += value;
			}
			remove {
				PEN.CW -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.GW {
			add {
				PEN.GW += value;
			}
			remove {
				PEN.GW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, bool>>> IVO.PW {
			add {
				PEN.PW += value;
			}
			remove {
				PEN.PW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, bool>>> IVO.EW {
			add {
				PEN.EW += value;
			}
			remove {
				PEN.EW -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.FW {
			add {
				PEN.FW += value;
			}
			remove {
				PEN.FW -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.MW {
			add {
				PEN.MW += value;
			}
			remove {
				PEN.MW -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.ZW {
			add {
				PEN.ZW += value;
			}
			remove {
				PEN.ZW -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<string, NT>>> IVO.YW {
			add {
				PEN.YW += value;
			}
			remove {
				PEN.YW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<string, NT>>> IVO.QW {
			add {
				PEN.QW += value;
			}
			remove {
				PEN.QW -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.IW {
			add {
				PEN.IW += value;
			}
			remove {
				PEN.IW -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.SW {
			add {
				PEN.SW += value;
			}
			remove {
				PEN.SW -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NJ>>> IVO.DJ {
			add {
				PEN.DJ += value;
			}
			remove {
				PEN.DJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NJ>>> IVO.NJ {
			add {
				PEN.NJ += value;
			}
			remove {
				PEN.NJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, NT>>> IVO.TJ {
			add {
				PEN.TJ += value;
			}
			remove {
				PEN.TJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NJ, NT, NT>>> IVO.XJ {
			add {
				PEN.XJ += value;
			}
			remove {
				PEN.XJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NT>>> IVO.OJ {
			add {
				PEN.OJ += value;
			}
			remove {
				PEN.OJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, NT>>> IVO.WJ {
			add {
				PEN.WJ += value;
			}
			remove {
				PEN.WJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NT>>> IVO.JJ {
			add {
				PEN.JJ += value;
			}
			remove {
				PEN.JJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NT>>> IVO.LJ {
			add {
				PEN.LJ += value;
			}
			remove {
				PEN.LJ -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.AJ {
			add {
				PEN.AJ += value;
			}
			remove {
				PEN.AJ -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.VJ {
			add {
				PEN.VJ += value;
			}
			remove {
				PEN.VJ -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.KJ {
			add {
				PEN.KJ += value;
			}
			remove {
				PEN.KJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, NodeContent>>> IVO.RJ {
			add {
				PEN.RJ += value;
			}
			remove {
				PEN.RJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeContent>>> IVO.HJ {
			add {
				PEN.HJ += value;
			}
			remove {
				PEN.HJ -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.UJ {
			add {
				PEN.UJ += value;
			}
			remove {
				PEN.UJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, NodeAttributes>>> IVO.BJ {
			add {
				PEN.BJ += value;
			}
			remove {
				PEN.BJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeAttributes>>> IVO.CJ {
			add {
				PEN.CJ += value;
			}
			remove {
				PEN.CJ -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.GJ {
			add {
				PEN.GJ += value;
			}
			remove {
				PEN.GJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, string>>> IVO.PJ {
			add {
				PEN.PJ += value;
			}
			remove {
				PEN.PJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, string, object>>> IVO.EJ {
			add {
				PEN.EJ += value;
			}
			remove {
				PEN.EJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, string, object>>> IVO.FJ {
			add {
				PEN.FJ += value;
			}
			remove {
				PEN.FJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, string, object>>> IVO.MJ {
			add {
				PEN.MJ += value;
			}
			remove {
				PEN.MJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, string, object>>> IVO.ZJ {
			add {
				PEN.ZJ += value;
			}
			remove {
				PEN.ZJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, string>>> IVO.YJ {
			add {
				PEN.YJ += value;
			}
			remove {
				PEN.YJ -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, NodeTimeInfo>>> IVO.QJ {
			add {
				PEN.QJ += value;
			}
			remove {
				PEN.QJ -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeTimeInfo>>> IVO.IJ {
			add {
				PEN.IJ += value;
			}
			remove {
				PEN.IJ -= value;
			}
		}

		event System.EventHandler<VUO<NT>> IVO.SJ {
			add {
				PEN.SJ += value;
			}
			remove {
				PEN.SJ -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.DL {
			add {
				PEN.DL += value;
			}
			remove {
				PEN.DL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, long>>> IVO.NL {
			add {
				PEN.NL += value;
			}
			remove {
				PEN.NL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, long>>> IVO.TL {
			add {
				PEN.TL += value;
			}
			remove {
				PEN.TL -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.XL {
			add {
				PEN.XL += value;
			}
			remove {
				PEN.XL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeAttributes>>> IVO.OL {
			add {
				PEN.OL += value;
			}
			remove {
				PEN.OL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeAttributes>>> IVO.WL {
			add {
				PEN.WL += value;
			}
			remove {
				PEN.WL -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.JL {
			add {
				PEN.JL += value;
			}
			remove {
				PEN.JL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeTimeInfo>>> IVO.LL {
			add {
				PEN.LL += value;
			}
			remove {
				PEN.LL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeTimeInfo>>> IVO.AL {
			add {
				PEN.AL += value;
			}
			remove {
				PEN.AL -= value;
			}
		}

		event System.EventHandler<KGO<NT>> IVO.VL {
			add {
				PEN.VL += value;
			}
			remove {
				PEN.VL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeType, System.Collections.Generic.IEnumerable<NT>>>> IVO.KL {
			add {
				PEN.KL += value;
			}
			remove {
				PEN.KL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeType, System.Collections.Generic.IEnumerable<NT>>>> IVO.RL {
			add {
				PEN.RL += value;
			}
			remove {
				PEN.RL -= value;
			}
		}

		event System.EventHandler<KGO<System.Tuple<NT, NodeContentParameters>>> IVO.HL {
			add {
				PEN.HL += value;
			}
			remove {
				PEN.HL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeContentParameters, NodeContent>>> IVO.UL {
			add {
				PEN.UL += value;
			}
			remove {
				PEN.UL -= value;
			}
		}

		event System.EventHandler<VUO<System.Tuple<NT, NodeContentParameters, NodeContent>>> IVO.BL {
			add {
				PEN.BL += value;
			}
			remove {
				PEN.BL -= value;
			}
		}

		/// <summary>
		/// DisposeCore is turned into a Func&lt;object&gt; by OG.O and handed to OXW.O together
		/// with disposeId; the delegate returned is invoked at once and its result is discarded.
		/// </summary>
		public void Dispose() {
			var disposeAction = new Action(DisposeCore);
			var result = OXW.O<object>((Func<object>)OG.O(disposeAction), disposeId).Invoke();
		}

		/// <summary>
		/// A null or empty path throws ArgumentException. A path that resolves to nothing, or to a
		/// node that is not a DirectoryNode, throws MissingNodeException. Otherwise the directory's
		/// own file system is returned through its LU&lt;WNW&gt; service lookup.
		/// </summary>
		public WNW XYN(NodePath directory) {
			if (NodePath.IsNullOrEmpty(directory)) {
				throw new ArgumentException("directory");
			}
			var directoryNode = BH(directory) as DirectoryNode;
			if (directoryNode == null) {
				throw new MissingNodeException(directory.StringPath);
			}

			return directoryNode.CreateFileSystem().LU<WNW>();
		}

		/// <summary>
		/// Copies the paths into an array once so that each result can be paired with its path by
		/// position. An empty input returns at once without calling the implementation. Results are
		/// mapped by index, so the implementation is expected to return one node per path in input
		/// order; an extra result would index past the array. The output is fully materialized.
		/// </summary>
		public IEnumerable<NodeBase> UH(IEnumerable<NJ> paths) {
			if (paths == null) {
				throw new ArgumentNullException("paths");
			}

			var pathArray = paths.ToArray();
			if (!pathArray.Any()) {
				return Enumerable.Empty<NodeBase>();
			}

			return ((SN)PEN).UH(pathArray).Select((node, index) => ToNode(pathArray[index], node)).ToArray<NodeBase>();
		}

		/// <summary>
		/// Each string is parsed relative to the current root path. The Select is lazy, but the NJ
		/// overload's ToArray parses every path before the implementation is called.
		/// </summary>
		public IEnumerable<NodeBase> UH(IEnumerable<string> paths) {
			if (paths == null) {
				throw new ArgumentNullException("paths");
			}

			return UH(paths.Select<string, NJ>(ParsePath));
		}

		/// <summary>
		/// Qualifies the path with this file system's protocol, looks it up in the implementation
		/// and converts the internal node with ToNode.
		/// </summary>
		public NodeBase BH(NodePath path) {
			var internalPath = ToInternalPath(path);
			var internalNode = ((SN)PEN).BH(internalPath);
			return ToNode(internalPath, internalNode);
		}

		public bool CH(NodePath path) {
			var internalPath = ToInternalPath(path);
			return ((SN)PEN).CH(internalPath);
		}

		/// <summary>
		/// Converts the public node to its internal form with TJ() before asking the
		/// implementation.
		/// </summary>
		public bool CH(NodeBase node) {
			return ((SN)PEN).CH(node.TJ());
		}

		/// <summary>
		/// Converts the implementation's root node to the public DirectoryNode type.
		/// </summary>
		public DirectoryNode GH() {
			return SZO.J<DirectoryNode>((NT)((SN)PEN).GH());
		}

		/// <summary>
		/// Returns the instance the provider holds lazily in YS, creating it on first access.
		/// </summary>
		public static WNW OYN(ReadOnlyFileSystemProvider provider) {
			return provider.YS.Value;
		}

		public static WNW WYN(ReadWriteFileSystemProvider provider) {
			return provider.YS.Value;
		}

		/// <summary>
		/// Wraps an existing implementation as is: no settings decorator and no JYO wrapping, with
		/// the default YUO provider.
		/// </summary>
		public static WNW JYN(IVO implementation) {
			return new WNW(() => implementation, null);
		}

		/// <summary>
		/// Takes a default name from the name source and creates an in-memory file system with it.
		/// </summary>
		public static WNW LYN() {
			var name = nameSource.J<QDW>(memoryNameKey);
			return CreateMemoryFileSystem(name);
		}

		public static WNW LYN(string name) {
			return CreateMemoryFileSystem(name);
		}

		/// <summary>
		/// Uses the default local root from the name source and is not read-only-mount capable.
		/// </summary>
		public static WNW AYN() {
			var rootPath = nameSource.J<YDW>(localRootKey);
			return AYN(rootPath);
		}

		public static WNW AYN(string rootPath) {
			return CreateLocalFileSystem(rootPath, false);
		}

		/// <summary>
		/// Same default root as AYN(), but with the read-only-mount capability flag set.
		/// </summary>
		public static WNW VYN() {
			var rootPath = nameSource.J<YDW>(localRootKey);
			return CreateLocalFileSystem(rootPath, true);
		}

		/// <summary>
		/// One settings copy is shared by the factory closure and the wrapper, so the QUO.D
		/// decorator and the Settings property refer to the same object. The EZO implementation is
		/// built only when PEN is first read.
		/// </summary>
		private static WNW CreateLocalFileSystem(string rootPath, bool readOnlyMountCapable = false) {
			var settings = FileSystemProviderSettings.Default.J();
			Func<IVO> factory = () => {
				var options = new FZO() {
					IsReadOnlyMountCapableFileSystem = readOnlyMountCapable
				};
				IVO implementation = new EZO(rootPath, new QVO(Enumerable.Empty<DT>()), options);
				implementation = QUO.D(settings, implementation);
				return implementation;
			};

			var fileSystem = new WNW(factory, null, settings);
			return fileSystem;
		}

		/// <summary>
		/// A request for FileSystemNotifier returns NYN and creates the notifier if needed; every
		/// other service type goes to the base lookup.
		/// </summary>
		public override TService LU<TService>() {
			if (typeof(TService) == typeof(FileSystemNotifier)) {
				return NYN as TService;
			}
			return base.LU<TService>();
		}

		/// <summary>
		/// Builds a provider-backed instance whose implementation is wrapped by JYO.KW.
		/// </summary>
		internal static WNW RYN(ReadOnlyFileSystemProvider provider, FileSystemProviderSettings settings) {
			var fileSystem = CreateFromProvider(provider, true, settings);
			return fileSystem;
		}

		/// <summary>
		/// Builds a provider-backed instance that passes the provider's implementation through
		/// unchanged.
		/// </summary>
		internal static WNW HYN(ReadWriteFileSystemProvider provider, FileSystemProviderSettings settings) {
			var fileSystem = CreateFromProvider(provider, false, settings);
			return fileSystem;
		}

		/// <summary>
		/// Builds an NJ from this file system's protocol and the single segment produced by
		/// path.R().YN(); reading DYN here creates the implementation if needed.
		/// </summary>
		private NJ ToInternalPath(NodePath path) {
			var protocol = DYN;
			var internalPath = NJ.XT(protocol, new[] { path.R().YN() });
			return internalPath;
		}

		/// <summary>
		/// The implementation is disposed first, and reading PEN here runs the factory if it was
		/// never used. The notifier is disposed only if NYN has already created it.
		/// </summary>
		private void DisposeCore() {
			((IDisposable)PEN).Dispose();
			if (notifierHolder.N != null) {
				notifierHolder.N.Dispose();
			}
		}

		/// <summary>
		/// Supplies the root node's XX path, which ParsePath uses as the base for relative strings.
		/// </summary>
		private NJ GetRootPath() {
			return ((NT)((SN)PEN).GH()).XX;
		}

		/// <summary>
		/// Nodes flagged LX are rebuilt with SZO.B for the requested path before conversion. Then,
		/// if the node carries a Context and the converted path differs from the requested one
		/// while the file names still match, the node is rebuilt again with its Context cleared and
		/// converted anew. For example, a request for /x/a.txt that yields /y/A.TXT is rebuilt, but
		/// one that yields /y/b.txt is kept.
		/// </summary>
		private NodeBase ToNode(NJ path, NT internalNode) {
			var node = internalNode;
			if (node.LX) {
				node = SZO.B(node, path, this);
			}
			var hasContext = node.Context != null;

			NodeBase result = SZO.J<NodeBase>(node, this);
			var resultPath = result.Path;
			var requestedPath = path.OT();
			if (HasContextPathMismatch(hasContext, resultPath, requestedPath)) {
				if (!FileNamesDiffer(resultPath, requestedPath)) {
					node = SZO.B(node, path, this);
					node.Context = null;

					result = SZO.J<NodeBase>(node, this);
				}
			}

			return result;
		}

		/// <summary>
		/// Nodes without a Context never count as mismatched, whatever their path.
		/// </summary>
		private static bool HasContextPathMismatch(bool hasContext, NodePath actualPath, NodePath requestedPath) {
			if (hasContext) {
				return !actualPath.Equals(requestedPath);
			}
			return false;
		}

		/// <summary>
		/// Compares only the last path segment, ordinally and ignoring case, so "Report.TXT" and
		/// "report.txt" do not differ.
		/// </summary>
		private static bool FileNamesDiffer(NodePath first, NodePath second) {
			return !first.FileName.Equals(second.FileName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Copies only the strict-checks flag from the general settings and fixes the mount
		/// capability to ZSO.T.
		/// </summary>
		private static MSO CreateMemorySettings(FileSystemProviderSettings settings) {
			var memorySettings = new MSO() {
				MountFileSystemCapabilityValue = ZSO.T,
				EnableStrictChecks = settings.EnableStrictChecks
			};
			return memorySettings;
		}

		/// <summary>
		/// Unlike the local variant, the PTW implementation is built and initialized with BB()
		/// right away. It is then wrapped by QUO.D, and FromImplementation adds JYO.BW, so the lazy
		/// factory just returns this prebuilt instance.
		/// </summary>
		private static WNW CreateMemoryFileSystem(string name) {
			var settings = FileSystemProviderSettings.Default.J();
			var memorySettings = CreateMemorySettings(settings);
			IVO implementation = new PTW(name, memorySettings);
			((SVO)implementation).BB();
			implementation = QUO.D(settings, implementation);
			return FromImplementation(implementation);
		}

		private static WNW FromImplementation(IVO implementation) {
			var wrapped = JYO.BW(implementation);
			return new WNW(() => wrapped, null);
		}

		/// <summary>
		/// The factory defers provider.IS until first use, passing either the identity function or
		/// JYO.KW depending on readOnly. The IDW record in TYN carries the new wrapper and the
		/// provider's ZS continuation while FS() builds the root. The finally block clears the slot
		/// even if FS() throws.
		/// </summary>
		private static WNW CreateFromProvider(ReadOnlyFileSystemProvider provider, bool readOnly, FileSystemProviderSettings settings) {
			Func<IVO> factory = () => {
				Func<IVO, IVO> selected;
				if (!readOnly) {
					selected = implementation => implementation;
				} else {
					selected = implementation => JYO.KW(implementation);
				}

				Func<IVO, IVO> wrapper = selected;

				var result = provider.IS(new[] {
					wrapper
				});
				return result;
			};

			var fileSystem = new WNW(factory, provider, settings.J());
			var initialization = new IDW();

			initialization.FileSystem = fileSystem;
			initialization.VfsNodeContinuation = provider.ZS;

			TYN = initialization;
			try {
				var root = GetRootDirectory(provider);
				// If the root directory was not bound during initialization (for example, because
				// it never read the pending entry), it is bound to this file system afterwards.
				// The local file system is used here, so this does not depend on whether FS()
				// consumed the entry.
				if (root.SW == null) {
					root.SW = fileSystem;
				}
			} finally {
				TYN = null;
			}

			return fileSystem;
		}

		/// <summary>
		/// A null provider throws ArgumentNullException, and a null root from FS() throws
		/// FileSystemException with the ER message.
		/// </summary>
		private static DirectoryNode GetRootDirectory(ReadOnlyFileSystemProvider provider) {
			if (provider == null) {
				throw new ArgumentNullException("readOnlyFileSystemProvider");
			}

			var root = provider.FS();
			if (root == null) {
				throw new FileSystemException(ER);
			}
			return root;
		}

		/// <summary>
		/// Used as the Lazy&lt;WNW&gt; factory that the constructor gives to the default YUO
		/// provider.
		/// </summary>
		private WNW GetSelf() {
			return this;
		}

		/// <summary>
		/// Resolves a string path against the root path using YT.MN; each call reads the root from
		/// the implementation again.
		/// </summary>
		private NJ ParsePath(string path) {
			return YT.MN(path, GetRootPath());
		}

		/// <summary>
		/// Empty marker type used only as the lookup key localRootKey.
		/// </summary>
		private class YDW {
		}

		private class QDW {
		}

		/// <summary>
		/// Record that CreateFromProvider places in TYN so that code running inside the provider's
		/// FS() can find the new file system and the node continuation.
		/// </summary>
		internal class IDW {
			public WNW FileSystem {
				get; set;
			}

			public Action<NT> VfsNodeContinuation {
				get; set;
			}
		}
	}
}
