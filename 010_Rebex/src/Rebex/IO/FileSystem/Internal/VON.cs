/*
 * Wraps an underlying file system provider so that it appears under an alias path with its own
 * protocol. Each public operation first runs the XEE disposal check. It then converts incoming
 * alias paths and nodes to the underlying ones (CW, VEM.D, ToInnerRoot), runs the underlying call
 * inside HEE, and maps returned nodes and paths back with LW, MW and IW. Events flow the other
 * way: subscribing stores the consumer's handler in the shared MIM store and hands it a callback
 * that attaches a Relay handler to the underlying provider. Each Relay handler builds lazily
 * mapped copies of the arguments for OW, which delivers them only while callDepth is above zero,
 * so only events raised during a call made through this wrapper reach subscribers. Disposal
 * releases the counter, detaches the Relay handlers rebuilt from InnerHandlerFactories and drops
 * the subscriptions, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem.Utils;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Base class for a virtual file system provider that shows an underlying provider under an alias path.
	/// Directs all calls to <see cref="ZW"/>, passes results back with alias paths and re-raises the
	/// underlying provider's events for the subscribers registered in <see cref="subscriptions"/>.
	/// </summary>
	internal abstract class VON : QWN, IN, GN, YN, UN, WWN, AWN, IDisposable
	{
		/// <summary>
		/// Call depth when no call of this provider is running.
		/// </summary>
		private const int OutsideCallDepth = 0;

		/// <summary>
		/// Creates, for each event key, the handler this provider attaches to the underlying provider.
		/// </summary>
		private static readonly Dictionary<object, Func<VON, Delegate>> InnerHandlerFactories = new Dictionary<object, Func<VON, Delegate>>
		{
			{ GZM.N, provider => new EventHandler<QTN<object>>(provider.RelayFM) },
			{ GZM.U, provider => new EventHandler<PDN<XN>>(provider.RelayKM) },
			{ GZM.M, provider => new EventHandler<PDN<XN>>(provider.RelaySM) },
			{ GZM.I, provider => new EventHandler<QTN<IEnumerable<RN>>>(provider.RelayQM) },
			{ GZM.Q, provider => new EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>(provider.RelayWM) },
			{ GZM.L, provider => new EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>(provider.RelayAM) },
			{ GZM.O, provider => new EventHandler<QTN<RN>>(provider.RelayLM) },
			{ GZM.D, provider => new EventHandler<PDN<Tuple<RN, HN>>>(provider.RelayOM) },
			{ GZM.C, provider => new EventHandler<PDN<Tuple<RN, HN>>>(provider.RelayDM) },
			{ GZM.J, provider => new EventHandler<QTN<HN>>(provider.RelayCM) },
			{ GZM.B, provider => new EventHandler<PDN<Tuple<HN, bool>>>(provider.RelayTM) },
			{ GZM.PE, provider => new EventHandler<PDN<Tuple<HN, bool>>>(provider.RelayVM) },
			{ GZM.EE, provider => new EventHandler<QTN<HN>>(provider.RelayRM) },
			{ GZM.ZE, provider => new EventHandler<PDN<HN>>(provider.RelayJM) },
			{ GZM.GE, provider => new EventHandler<PDN<HN>>(provider.RelayBM) },
			{ GZM.NE, provider => new EventHandler<QTN<Tuple<string, HN>>>(provider.RelayPY) },
			{ GZM.ME, provider => new EventHandler<PDN<Tuple<string, HN>>>(provider.RelayEY) },
			{ GZM.YE, provider => new EventHandler<PDN<HN>>(provider.RelayZY) },
			{ GZM.UE, provider => new EventHandler<QTN<HN>>(provider.RelayGY) },
			{ GZM.IE, provider => new EventHandler<PDN<Tuple<HN, RN>>>(provider.RelayNY) },
			{ GZM.HE, provider => new EventHandler<PDN<Tuple<HN, RN>>>(provider.RelayMY) },
			{ GZM.XE, provider => new EventHandler<QTN<Tuple<HN, HN>>>(provider.RelayYY) },
			{ GZM.FE, provider => new EventHandler<PDN<Tuple<RN, HN, HN>>>(provider.RelayUY) },
			{ GZM.KE, provider => new EventHandler<PDN<Tuple<HN, HN>>>(provider.RelayIY) },
			{ GZM.SE, provider => new EventHandler<QTN<Tuple<HN, HN>>>(provider.RelayHY) },
			{ GZM.QE, provider => new EventHandler<PDN<Tuple<HN, HN>>>(provider.RelayXY) },
			{ GZM.WE, provider => new EventHandler<PDN<Tuple<HN, HN>>>(provider.RelayFY) },
			{ GZM.AE, provider => new EventHandler<QTN<HN>>(provider.RelayKY) },
			{ GZM.LE, provider => new EventHandler<PDN<HN>>(provider.RelaySY) },
			{ GZM.OE, provider => new EventHandler<PDN<HN>>(provider.RelayQY) },
			{ GZM.DE, provider => new EventHandler<QTN<Tuple<HN, NodeContent>>>(provider.RelayWY) },
			{ GZM.CE, provider => new EventHandler<PDN<Tuple<HN, NodeContent>>>(provider.RelayAY) },
			{ GZM.TE, provider => new EventHandler<PDN<HN>>(provider.RelayLY) },
			{ GZM.VE, provider => new EventHandler<QTN<Tuple<HN, NodeAttributes>>>(provider.RelayOY) },
			{ GZM.RE, provider => new EventHandler<PDN<Tuple<HN, NodeAttributes>>>(provider.RelayDY) },
			{ GZM.JE, provider => new EventHandler<PDN<HN>>(provider.RelayCY) },
			{ GZM.BE, provider => new EventHandler<QTN<Tuple<HN, NodeTimeInfo>>>(provider.RelayEU) },
			{ GZM.PZ, provider => new EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>(provider.RelayZU) },
			{ GZM.EZ, provider => new EventHandler<PDN<HN>>(provider.RelayGU) },
			{ GZM.ZZ, provider => new EventHandler<QTN<HN>>(provider.RelayNU) },
			{ GZM.GZ, provider => new EventHandler<PDN<Tuple<HN, long>>>(provider.RelayMU) },
			{ GZM.NZ, provider => new EventHandler<PDN<Tuple<HN, long>>>(provider.RelayYU) },
			{ GZM.MZ, provider => new EventHandler<QTN<HN>>(provider.RelayUU) },
			{ GZM.YZ, provider => new EventHandler<PDN<Tuple<HN, NodeAttributes>>>(provider.RelayIU) },
			{ GZM.UZ, provider => new EventHandler<PDN<Tuple<HN, NodeAttributes>>>(provider.RelayHU) },
			{ GZM.IZ, provider => new EventHandler<QTN<HN>>(provider.RelayXU) },
			{ GZM.HZ, provider => new EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>(provider.RelayFU) },
			{ GZM.XZ, provider => new EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>(provider.RelayKU) },
			{ GZM.FZ, provider => new EventHandler<QTN<HN>>(provider.RelaySU) },
			{ GZM.KZ, provider => new EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>(provider.RelayQU) },
			{ GZM.SZ, provider => new EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>(provider.RelayWU) },
			{ GZM.QZ, provider => new EventHandler<QTN<Tuple<HN, NodeContentParameters>>>(provider.RelayAU) },
			{ GZM.WZ, provider => new EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>>(provider.RelayLU) },
			{ GZM.AZ, provider => new EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>>(provider.RelayOU) },
			{ GZM.LZ, provider => new EventHandler<QTN<Tuple<HN, string>>>(provider.RelayTY) },
			{ GZM.OZ, provider => new EventHandler<PDN<Tuple<HN, string, object>>>(provider.RelayVY) },
			{ GZM.DZ, provider => new EventHandler<PDN<Tuple<HN, string, object>>>(provider.RelayRY) },
			{ GZM.CZ, provider => new EventHandler<QTN<Tuple<HN, string, object>>>(provider.RelayJY) },
			{ GZM.TZ, provider => new EventHandler<PDN<Tuple<HN, string, object>>>(provider.RelayBY) },
			{ GZM.VZ, provider => new EventHandler<PDN<Tuple<HN, string>>>(provider.RelayPU) },
		};

		/// <summary>
		/// Holds all events as registered by the outside consumer.
		/// </summary>
		private readonly MIM subscriptions;
		/// <summary>
		/// Depth of calls into the underlying provider that are running. Events of the underlying provider
		/// are only passed on while it is greater than zero.
		/// </summary>
		private readonly KT<int> callDepth;
		/// <summary>
		/// Backing field for <see cref="BQ"/>.
		/// </summary>
		private readonly BMM pathMapping;
		/// <summary>
		/// Backing field for <see cref="EW"/>.
		/// </summary>
		private readonly XN innerRoot;
		/// <summary>
		/// Backing field for <see cref="ZW"/>.
		/// </summary>
		private readonly QWN innerProvider;
		/// <summary>
		/// Root node under the alias path, returned by <see cref="YW"/>.
		/// </summary>
		private readonly XN aliasRoot;
		/// <summary>
		/// The underlying provider as <see cref="WWN"/>, or <c>null</c>.
		/// </summary>
		private readonly WWN innerExtension;
		/// <summary>
		/// Has this object been already disposed? This is used to make sure <see cref="NW"/> is called at most once.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Both arguments are required. The underlying root is read once here and cached in
		/// innerRoot, and the alias root is built from it. A different root object reported later
		/// by the underlying provider is not reflected in EW or YW; VK then passes it through
		/// unmapped.
		/// </summary>
		protected VON(QWN vfsProvider, BMM pathMapping)
		{
			// The null checks run before anything else, so a missing argument surfaces as
			// ArgumentNullException rather than a NullReferenceException from the VK call or the
			// AliasPath access below.
			if(vfsProvider == null)
				throw new ArgumentNullException("vfsProvider");
			if(pathMapping == null)
				throw new ArgumentNullException("pathMapping");
			innerProvider = vfsProvider;
			this.pathMapping = pathMapping;
			// innerExtension stays null when the underlying provider does not implement WWN; DQ,
			// CQ and VQ then do nothing, and TQ and RQ return null.
			innerExtension = innerProvider as WWN;
			// The cast to UN throws InvalidCastException if the provider does not implement UN, so
			// such a provider cannot be wrapped.
			innerRoot = ((UN)vfsProvider).VK();
			// The alias root is built from the underlying root, the HE value of the alias path and
			// this provider; VK and RelaySM hand it out in place of the underlying root.
			aliasRoot = new AVN(innerRoot, pathMapping.AliasPath.HE, null, this);
			// The counter's factory supplies OutsideCallDepth, so events the underlying provider
			// raises before any call through this wrapper are not passed on.
			callDepth = new KT<int>(() => OutsideCallDepth);
			subscriptions = new MIM();
			disposed = false;
		}

		/// <summary>
		/// Creates the node with the alias path <paramref name="aliasPath"/> for the underlying <paramref name="node"/>.
		/// </summary>
		protected abstract HN GW(HN node, RN aliasPath);

		/// <summary>
		/// Gets the path mapping currently in effect.
		/// </summary>
		public virtual BMM BQ
		{
			get
			{
				// XEE throws ObjectDisposedException once Dispose has set the flag; the other
				// guarded members below begin with the same check.
				XEE();
				return pathMapping;
			}
		}

		/// <summary>
		/// Alias protocol, also returned as <see cref="Protocol" />.
		/// </summary>
		public virtual string PW
		{
			get
			{
				XEE();
				// PW is the WE value of the alias path. DW compares the WE of incoming paths
				// against it, and IW uses it to build translated paths.
				return BQ.AliasPath.WE;
			}
		}

		/// <summary>
		/// The root node of the underlying provider.
		/// </summary>
		public virtual XN EW
		{
			get
			{
				XEE();
				// This returns the cached underlying root, not the alias root. VK and RelaySM
				// compare nodes against it by reference to decide when to substitute YW.
				return innerRoot;
			}
		}

		/// <summary>
		/// The underlying <see cref="QWN" />. All calls are eventually passed here.
		/// </summary>
		public virtual QWN ZW
		{
			get
			{
				XEE();
				// Every forwarded call reads the underlying provider through this guarded getter,
				// while DetachInnerHandlers uses the innerProvider field directly.
				return innerProvider;
			}
		}

		/// <inheritdoc/>
		public virtual T KK<T>(object node, string name)
		{
			XEE();
			// The argument is cast with as, so an object that is not an HN reaches VEM.D as null.
			HN innerNode = VEM.D(node as HN);
			// The value is read inside HEE, so events the underlying provider raises while reading
			// it are relayed to subscribers.
			return HEE(() => ((GN)ZW).KK<T>(innerNode, name));
		}

		/// <inheritdoc/>
		public virtual void SK<T>(object node, string name, T value)
		{
			XEE();
			HN innerNode = VEM.D(node as HN);
			// SK has no result, so the store action is wrapped by KC.L into a function that HEE
			// can run; whatever that function returns is discarded.
			Action store = () => ((GN)ZW).SK<T>(innerNode, name, value);
			HEE((Func<object>)KC.L(store));
		}

		/// <summary>
		/// Gets <see cref="IN.WK(string,Rebex.IO.FileSystem.XN,Rebex.IO.FileSystem.EN)"/>.
		/// </summary>
		public virtual KN WK(string name, XN parent, EN options)
		{
			XEE();
			return HEE(() =>
					   {
						   // An alias parent is unwrapped to the underlying node. A parent whose
						   // path is not an alias path is passed through unchanged.
						   XN innerParent = ToInnerRoot(parent);
						   KN node = ((YN)ZW).WK(name, innerParent, options);
						   // MW is given the caller's parent, not innerParent, so the new node is
						   // placed under the alias path exactly when the caller passed an alias
						   // parent. The cast through object turns the HN result back into KN.
						   node = (KN)(object)MW((HN)node, parent);
						   return node;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.AK(string,Rebex.IO.FileSystem.XN,Rebex.IO.FileSystem.EN)"/>.
		/// </summary>
		public virtual FN AK(string name, XN parent, EN options)
		{
			XEE();
			return HEE(() =>
					   {
						   XN innerParent = ToInnerRoot(parent);
						   FN node = ((YN)ZW).AK(name, innerParent, options);
						   // As in WK, the caller's parent decides whether the created node gets
						   // an alias path.
						   node = (FN)(object)MW((HN)node, parent);
						   return node;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.LK(string,Rebex.IO.FileSystem.XN,Rebex.IO.FileSystem.EN)"/>.
		/// </summary>
		public virtual XN LK(string name, XN parent, EN options)
		{
			XEE();
			return HEE(() =>
					   {
						   XN innerParent = ToInnerRoot(parent);
						   XN node = ((YN)ZW).LK(name, innerParent, options);
						   // As in WK, the caller's parent decides whether the created node gets
						   // an alias path.
						   node = (XN)(object)MW((HN)node, parent);
						   return node;
					   });
		}

		/// <summary>
		/// Returns the node of the underlying provider for a node under the alias path.
		/// </summary>
		private XN ToInnerRoot(XN node)
		{
			// DW decides the direction. A parent whose path has another protocol is already an
			// underlying node and is returned as is; an alias node is unwrapped with VEM.C.
			if(!DW(((HN)node).UG)) return node;
			return VEM.C(node) as XN;
		}

		/// <summary>
		/// Releases resources held by this class.
		/// </summary>
		public void Dispose()
		{
			// Repeated Dispose calls return here, so NW runs at most once after a successful
			// disposal.
			if(disposed)
				return;
			GC.SuppressFinalize(this);
			NW(true);
			// The flag is set only after NW returns. XEE-guarded members therefore still work
			// inside NW and its overrides, and if NW throws, a later Dispose call runs NW again.
			disposed = true;
		}

		/// <summary>
		/// Gets <see cref="IN.DK(System.Collections.Generic.IEnumerable{Rebex.IO.FileSystem.RN})"/>.
		/// </summary>
		public virtual IEnumerable<HN> DK(IEnumerable<RN> paths)
		{
			XEE();
			// ToArray runs the lazy node mapping of RepelteDordes inside HEE rather than when the
			// caller enumerates.
			return HEE(() => RepelteDordes<HN>(paths, realPaths => ((UN)ZW).DK(realPaths))).ToArray();
		}

		/// <summary>
		/// Gets <see cref="IN.DK{N}(System.Collections.Generic.IEnumerable{Rebex.IO.FileSystem.RN})"/>.
		/// </summary>
		public IEnumerable<T> DK<T>(IEnumerable<RN> paths) where T : class, HN
		{
			XEE();
			// Unlike the non-generic DK, the result is cast with Cast<T>, so every node produced
			// by LW, including a node built by GW, must be a T.
			return HEE(() => RepelteDordes<T>(paths, realPaths => ((UN)ZW).DK<T>(realPaths))).Cast<T>().ToArray();
		}

		/// <summary>
		/// Returns the <see cref="IN.CK(Rebex.IO.FileSystem.RN)" />, see it for more details.
		/// </summary>
		/// <param name="path">The <see cref="RN" /> to the <see cref="HN" /> to be retrieved.</param>
		/// <returns>The <see cref="HN" /> corresponding to <c>path</c>.</returns>
		public virtual HN CK(RN path)
		{
			XEE();
			// RepelteDorde converts the path with CW, asks the underlying provider for the node
			// and maps it back through LW, all while HEE holds the call depth above zero.
			return HEE(() => RepelteDorde<HN>(path, realPath => ((UN)ZW).CK(realPath)));
		}

		/// <summary>
		/// Returns the node of type <typeparamref name="T"/> at the given path.
		/// </summary>
		/// <typeparam name="T">Type of the node provided.</typeparam>
		/// <param name="path">The <see cref="RN" /> to the <see cref="HN" /> to be retrieved.</param>
		/// <returns>The <see cref="HN" /> corresponding to <c>path</c>.</returns>
		public T CK<T>(RN path) where T : class, HN
		{
			XEE();
			// The mapped node is returned with as T, so a node from GW that is not a T yields null
			// here rather than an exception.
			return HEE(() => RepelteDorde<T>(path, realPath => ((UN)ZW).CK<T>(realPath)));
		}

		/// <summary>
		/// Returns the <see cref="IN.TK(RN)" />, see it for more details.
		/// </summary>
		/// <param name="path">The <see cref="RN" /> to check.</param>
		public virtual bool TK(RN path)
		{
			XEE();
			return HEE(() =>
					   {
						   // The alias path is converted to the real path before the existence
						   // check; a path with another protocol reaches the underlying provider
						   // unchanged.
						   RN realPath = CW(path);
						   return ((UN)ZW).TK(realPath);
					   });
		}

		/// <summary>
		/// Returns the <see cref="IN.TK(HN)" /> for the given node.
		/// </summary>
		public virtual bool TK(HN node)
		{
			XEE();
			// The node form unwraps with VEM.D instead of converting a path with CW.
			return HEE(() => ((UN)ZW).TK(VEM.D(node)));
		}

		/// <summary>
		/// Returns the underlying <see cref="IN.VK()"/>, or the root under the alias path when it is the underlying root.
		/// </summary>
		public virtual XN VK()
		{
			XEE();
			return HEE(() =>
					   {
						   // This compares by reference with the root cached at construction. Only
						   // that exact object is replaced by the alias root from YW; any other
						   // root is returned unmapped.
						   XN root = ((UN)ZW).VK();
						   if(ReferenceEquals(root, EW))
							   return YW();
						   return root;
					   });
		}

		/// <inheritdoc/>
		public virtual string Protocol
		{
			get
			{
				XEE();
				// This reports the alias protocol from PW, not the underlying provider's protocol.
				return PW;
			}
		}

		/// <inheritdoc/>
		public virtual JN RK
		{
			get
			{
				XEE();
				// RK and Context go straight to the underlying provider without HEE, so events
				// raised during these accesses are relayed only if an outer call is already
				// running.
				return ((IN)ZW).RK;
			}
		}

		/// <inheritdoc/>
		public virtual object Context
		{
			get
			{
				XEE();
				return ((IN)ZW).Context;
			}
			set
			{
				XEE();
				((IN)ZW).Context = value;
			}
		}

		/// <summary>
		/// Gets <see cref="IN.JK(Rebex.IO.FileSystem.HN,Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN JK(HN node, HN target)
		{
			// Here the target's path is checked against the root, not node's path, and the check
			// happens before anything reaches the underlying provider.
			ThrowIfRoot(target.UG);
			// Both nodes are unwrapped with VEM.D, and the resulting node is mapped back to the
			// alias path through LW.
			return HEE(() => LW(() => ((IN)ZW).JK(VEM.D(node), VEM.D(target))));
		}

		/// <summary>
		/// Gets <see cref="IN.JK(Rebex.IO.FileSystem.RN,Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN JK(RN path, HN target)
		{
			XEE();
			// The root test uses the target node's own path, before the source path is converted.
			ThrowIfRoot(target.UG);
			return HEE(() =>
					   {
						   // CW runs inside HEE, so the conversion and the underlying call share
						   // one call depth.
						   var realPath = CW(path);
						   var result = LW(() => ((IN)ZW).JK(realPath, VEM.D(target)));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.BK(Rebex.IO.FileSystem.HN,string)"/>.
		/// </summary>
		public virtual HN BK(HN node, string name)
		{
			XEE();
			// The node being changed must not be the root; AE on its path decides this.
			ThrowIfRoot(node.UG);
			return HEE(() =>
					   {
						   // The underlying result is unwrapped-in and mapped-out the same way as
						   // in the node forms of JK.
						   HN result = LW(() => ((IN)ZW).BK(VEM.D(node), name));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.BK(Rebex.IO.FileSystem.RN,string)"/>.
		/// </summary>
		public virtual HN BK(RN path, string name)
		{
			XEE();
			// The root test is made on the alias path as the caller gave it, before CW turns it
			// into the real path.
			ThrowIfRoot(path);
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   var result = LW(() => ((IN)ZW).BK(realPath, name));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.PS(Rebex.IO.FileSystem.HN,Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN PS(HN node, HN target)
		{
			XEE();
			// Only the source node is tested against the root here; the target may be anything.
			ThrowIfRoot(node.UG);
			return HEE(() => LW(() => ((IN)ZW).PS(VEM.D(node), VEM.D(target))));
		}

		/// <summary>
		/// Gets <see cref="IN.PS(Rebex.IO.FileSystem.HN,Rebex.IO.FileSystem.RN)"/>.
		/// </summary>
		public virtual HN PS(HN node, RN targetPath)
		{
			// The source node must not be the root. The target path is converted with CW inside
			// HEE below.
			ThrowIfRoot(node.UG);
			return HEE(() =>
					   {
						   var realTarget = CW(targetPath);
						   var result = LW(() => ((IN)ZW).PS(VEM.D(node), realTarget));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.PS(Rebex.IO.FileSystem.RN,Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN PS(RN path, HN target)
		{
			XEE();
			// The source path is tested as given, before CW.
			ThrowIfRoot(path);
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   HN result = LW(() => ((IN)ZW).PS(realPath, VEM.D(target)));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.ES(Rebex.IO.FileSystem.HN,Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN ES(HN node, HN target)
		{
			XEE();
			// Only the source node is tested against the root here; the target may be anything.
			ThrowIfRoot(node.UG);
			return HEE(() => LW(() => ((IN)ZW).ES(VEM.D(node), VEM.D(target))));
		}

		/// <summary>
		/// Gets <see cref="IN.ES(Rebex.IO.FileSystem.RN,Rebex.IO.FileSystem.RN)"/>.
		/// </summary>
		public virtual HN ES(RN path, RN targetPath)
		{
			XEE();
			ThrowIfRoot(path);
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // Source and target are converted independently, so either one may be
						   // an alias path while the other is already a real path.
						   var realTarget = CW(targetPath);
						   HN result = LW(() => ((IN)ZW).ES(realPath, realTarget));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.ES(Rebex.IO.FileSystem.RN,Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN ES(RN path, HN target)
		{
			XEE();
			ThrowIfRoot(path);
			return HEE(() =>
					   {
						   // The path is converted with CW and the node target is unwrapped with
						   // VEM.D; the result is mapped back through LW.
						   var realPath = CW(path);
						   HN result = LW(() => ((IN)ZW).ES(realPath, VEM.D(target)));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.ES(Rebex.IO.FileSystem.HN,Rebex.IO.FileSystem.RN)"/>.
		/// </summary>
		public virtual HN ES(HN node, RN targetPath)
		{
			XEE();
			// Only the source node is tested against the root; the target path is converted inside
			// HEE.
			ThrowIfRoot(node.UG);
			return HEE(() =>
					   {
						   var realTarget = CW(targetPath);
						   var result = LW(() => ((IN)ZW).ES(VEM.D(node), realTarget));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.ZS(Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual HN ZS(HN node)
		{
			XEE();
			// The root test comes before the call, so the underlying provider never receives the
			// root here.
			ThrowIfRoot(node.UG);
			return HEE(() => LW(() => ((IN)ZW).ZS(VEM.D(node))));
		}

		/// <summary>
		/// Gets <see cref="IN.ZS(Rebex.IO.FileSystem.RN)"/>.
		/// </summary>
		public virtual HN ZS(RN path)
		{
			XEE();
			// The path is tested before conversion, then converted with CW inside HEE.
			ThrowIfRoot(path);
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   var result = LW(() => ((IN)ZW).ZS(realPath));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.GS(RN, NodeContentParameters)"/>.
		/// </summary>
		public virtual NodeContent GS(RN path, NodeContentParameters parameters)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // NodeContent carries no node or path, so the result is returned
						   // without LW mapping.
						   return ((IN)ZW).GS(realPath, parameters);
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.GS"/>.
		/// </summary>
		public virtual NodeContent GS(HN node, NodeContentParameters parameters)
		{
			XEE();
			// The node is unwrapped with VEM.D and the content is returned unmapped.
			return HEE(() => ((IN)ZW).GS(VEM.D(node), parameters));
		}

		/// <summary>
		/// Gets <see cref="IN.NS"/>.
		/// </summary>
		public virtual HN NS(RN path, NodeContent content)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // The node that the underlying provider returns after storing the
						   // content is mapped back through LW.
						   HN result = LW(() => ((IN)ZW).NS(realPath, content));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.NS"/>.
		/// </summary>
		public virtual HN NS(HN node, NodeContent content)
		{
			// The node is unwrapped with VEM.D; the node returned by the underlying provider goes
			// through LW.
			return HEE(() => LW(() => ((IN)ZW).NS(VEM.D(node), content)));
		}

		/// <summary>
		/// Gets <see cref="IN.MS"/>.
		/// </summary>
		public virtual HN MS(HN node, NodeAttributes attributes)
		{
			XEE();
			// The node returned after the attributes are applied is mapped back through LW.
			return HEE(() => LW(() => ((IN)ZW).MS(VEM.D(node), attributes)));
		}

		/// <summary>
		/// Gets <see cref="IN.MS"/>.
		/// </summary>
		public virtual HN MS(RN path, NodeAttributes attributes)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // The path is converted with CW first, and the returned node goes
						   // through LW.
						   var result = LW(() => ((IN)ZW).MS(realPath, attributes));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.YS(HN)"/>.
		/// </summary>
		public virtual long YS(HN node)
		{
			XEE();
			// The long result is returned unchanged.
			return HEE(() => ((IN)ZW).YS(VEM.D(node)));
		}

		/// <summary>
		/// Gets <see cref="IN.YS(Rebex.IO.FileSystem.RN)"/>.
		/// </summary>
		public virtual long YS(RN path)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   return ((IN)ZW).YS(realPath);
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.US(HN)"/>.
		/// </summary>
		public virtual NodeAttributes US(HN node)
		{
			XEE();
			// Attributes are returned unchanged, because they hold no node or path to map.
			return HEE(() => ((IN)ZW).US(VEM.D(node)));
		}

		/// <summary>
		/// Gets <see cref="IN.US(Rebex.IO.FileSystem.RN)"/>.
		/// </summary>
		public virtual NodeAttributes US(RN path)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // The path is converted with CW, and the attributes are returned
						   // unchanged.
						   return ((IN)ZW).US(realPath);
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.IS(HN)"/>.
		/// </summary>
		public virtual NodeTimeInfo IS(HN node)
		{
			XEE();
			// Time info is returned unchanged.
			return HEE(() => ((IN)ZW).IS(VEM.D(node)));
		}

		/// <summary>
		/// Gets <see cref="IN.IS(RN)"/>.
		/// </summary>
		public virtual NodeTimeInfo IS(RN path)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   return ((IN)ZW).IS(realPath);
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.HS(HN,NodeTimeInfo)"/>.
		/// </summary>
		public virtual HN HS(HN node, NodeTimeInfo timeInfo)
		{
			XEE();
			// The node returned after the time info is applied is mapped back through LW.
			return HEE(() => LW(() => ((IN)ZW).HS(VEM.D(node), timeInfo)));
		}

		/// <summary>
		/// Gets <see cref="IN.HS(RN,NodeTimeInfo)"/>.
		/// </summary>
		public virtual HN HS(RN path, NodeTimeInfo timeInfo)
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // The path is converted with CW first, and the returned node goes
						   // through LW.
						   HN result = LW(() => ((IN)ZW).HS(realPath, timeInfo));
						   return result;
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.FS{N}(HN,NodeType)"/>.
		/// </summary>
		public virtual IEnumerable<T> FS<T>(HN node, NodeType type = NodeType.Unknown) where T : class, HN
		{
			XEE();
			// Each child goes through LW. ToArray forces that mapping while HEE still holds the
			// depth above zero, so events raised by lazy enumeration of the underlying sequence
			// are relayed. The cast to T throws if a node built by GW is not a T.
			return HEE(() => ((IN)ZW).FS<T>(VEM.D(node), type).Select(item => (T)(object)LW(() => item)).ToArray());
		}

		/// <summary>
		/// Gets <see cref="IN.FS{N}(RN,NodeType)"/>.
		/// </summary>
		public virtual IEnumerable<T> FS<T>(RN path, NodeType type = NodeType.Unknown) where T : class, HN
		{
			XEE();
			return HEE(() =>
					   {
						   var realPath = CW(path);
						   // This behaves like the node form: the path is converted with CW, each
						   // child is mapped by LW, and the array is built inside HEE.
						   return ((IN)ZW).FS<T>(realPath, type).Select(item => (T)(object)LW(() => item)).ToArray();
					   });
		}

		/// <summary>
		/// Gets <see cref="IN.KS(Rebex.IO.FileSystem.HN)"/>.
		/// </summary>
		public virtual RN KS(HN node)
		{
			XEE();
			// The underlying path is turned into an alias path by IW when it lies under RealPath;
			// otherwise it is returned as the underlying provider gave it.
			return HEE(() => IW(((IN)ZW).KS(VEM.D(node))));
		}

		public event EventHandler<QTN<object>> FM
		{
			// The handler is stored under GZM.N, together with a callback that attaches RelayFM to
			// the underlying provider; subscriptions.I decides when that callback runs.
			add
			{
				XEE();
				// The key must match the entry for RelayFM in InnerHandlerFactories, because
				// DetachInnerHandlers rebuilds the handler to remove from that table.
				subscriptions.I(GZM.N, value, () => { ZW.FM += RelayFM; });
			}
			// Removal goes through subscriptions.Q with a callback that detaches RelayFM, keyed
			// the same as the add.
			remove
			{
				XEE();
				subscriptions.Q(GZM.N, value, () => { ZW.FM -= RelayFM; });
			}
		}

		public event EventHandler<PDN<XN>> KM
		{
			add
			{
				XEE();
				// KM pairs GZM.U with RelayKM, the same pairing as in InnerHandlerFactories.
				subscriptions.I(GZM.U, value, () => { ZW.KM += RelayKM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.U, value, () => { ZW.KM -= RelayKM; });
			}
		}

		public event EventHandler<PDN<XN>> SM
		{
			add
			{
				XEE();
				// SM pairs GZM.M with RelaySM, which swaps the underlying root for the alias root.
				subscriptions.I(GZM.M, value, () => { ZW.SM += RelaySM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.M, value, () => { ZW.SM -= RelaySM; });
			}
		}

		public event EventHandler<QTN<IEnumerable<RN>>> QM
		{
			add
			{
				XEE();
				// QM pairs GZM.I with RelayQM, which translates every path with IW.
				subscriptions.I(GZM.I, value, () => { ZW.QM += RelayQM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.I, value, () => { ZW.QM -= RelayQM; });
			}
		}

		public event EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>> WM
		{
			add
			{
				XEE();
				// WM and AM share RaisePathsNodesEvent through their Relay handlers but use
				// different keys, GZM.Q and GZM.L.
				subscriptions.I(GZM.Q, value, () => { ZW.WM += RelayWM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.Q, value, () => { ZW.WM -= RelayWM; });
			}
		}

		public event EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>> AM
		{
			add
			{
				XEE();
				subscriptions.I(GZM.L, value, () => { ZW.AM += RelayAM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.L, value, () => { ZW.AM -= RelayAM; });
			}
		}

		public event EventHandler<QTN<RN>> LM
		{
			add
			{
				XEE();
				// LM pairs GZM.O with RelayLM, which translates one path with IW.
				subscriptions.I(GZM.O, value, () => { ZW.LM += RelayLM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.O, value, () => { ZW.LM -= RelayLM; });
			}
		}

		public event EventHandler<PDN<Tuple<RN, HN>>> OM
		{
			add
			{
				XEE();
				// OM and DM both map a path and a node through RaisePathNodeEvent.
				subscriptions.I(GZM.D, value, () => { ZW.OM += RelayOM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.D, value, () => { ZW.OM -= RelayOM; });
			}
		}

		public event EventHandler<PDN<Tuple<RN, HN>>> DM
		{
			add
			{
				XEE();
				subscriptions.I(GZM.C, value, () => { ZW.DM += RelayDM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.C, value, () => { ZW.DM -= RelayDM; });
			}
		}

		public event EventHandler<QTN<HN>> CM
		{
			add
			{
				XEE();
				// CM pairs GZM.J with RelayCM, which hands the event to XW for cancelable mapping.
				subscriptions.I(GZM.J, value, () => { ZW.CM += RelayCM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.J, value, () => { ZW.CM -= RelayCM; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, bool>>> TM
		{
			add
			{
				XEE();
				// TM and VM carry a node and a bool and both use RaiseNodeFlagEvent.
				subscriptions.I(GZM.B, value, () => { ZW.TM += RelayTM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.B, value, () => { ZW.TM -= RelayTM; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, bool>>> VM
		{
			add
			{
				XEE();
				// VM is keyed GZM.PE; a key change here must be mirrored in InnerHandlerFactories.
				subscriptions.I(GZM.PE, value, () => { ZW.VM += RelayVM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.PE, value, () => { ZW.VM -= RelayVM; });
			}
		}

		public event EventHandler<QTN<HN>> RM
		{
			add
			{
				XEE();
				subscriptions.I(GZM.EE, value, () => { ZW.RM += RelayRM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.EE, value, () => { ZW.RM -= RelayRM; });
			}
		}

		public event EventHandler<PDN<HN>> JM
		{
			add
			{
				XEE();
				// JM and BM use RaiseNodeEvent, which maps the single node with MW.
				subscriptions.I(GZM.ZE, value, () => { ZW.JM += RelayJM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.ZE, value, () => { ZW.JM -= RelayJM; });
			}
		}

		public event EventHandler<PDN<HN>> BM
		{
			add
			{
				XEE();
				subscriptions.I(GZM.GE, value, () => { ZW.BM += RelayBM; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.GE, value, () => { ZW.BM -= RelayBM; });
			}
		}

		public event EventHandler<QTN<Tuple<string, HN>>> PY
		{
			add
			{
				XEE();
				// PY pairs GZM.NE with RelayPY, which maps only the node and keeps the string.
				subscriptions.I(GZM.NE, value, () => { ZW.PY += RelayPY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.NE, value, () => { ZW.PY -= RelayPY; });
			}
		}

		public event EventHandler<PDN<Tuple<string, HN>>> EY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.ME, value, () => { ZW.EY += RelayEY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.ME, value, () => { ZW.EY -= RelayEY; });
			}
		}

		public event EventHandler<PDN<HN>> ZY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.YE, value, () => { ZW.ZY += RelayZY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.YE, value, () => { ZW.ZY -= RelayZY; });
			}
		}

		public event EventHandler<QTN<HN>> GY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.UE, value, () => { ZW.GY += RelayGY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.UE, value, () => { ZW.GY -= RelayGY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, RN>>> NY
		{
			add
			{
				XEE();
				// NY pairs GZM.IE with RelayNY, which forwards the original arguments without
				// mapping.
				subscriptions.I(GZM.IE, value, () => { ZW.NY += RelayNY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.IE, value, () => { ZW.NY -= RelayNY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, RN>>> MY
		{
			add
			{
				XEE();
				// MY pairs GZM.HE with RelayMY, which translates only the path part.
				subscriptions.I(GZM.HE, value, () => { ZW.MY += RelayMY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.HE, value, () => { ZW.MY -= RelayMY; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, HN>>> YY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.XE, value, () => { ZW.YY += RelayYY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.XE, value, () => { ZW.YY -= RelayYY; });
			}
		}

		public event EventHandler<PDN<Tuple<RN, HN, HN>>> UY
		{
			add
			{
				XEE();
				// UY pairs GZM.FE with RelayUY, which maps one path and two nodes.
				subscriptions.I(GZM.FE, value, () => { ZW.UY += RelayUY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.FE, value, () => { ZW.UY -= RelayUY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> IY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.KE, value, () => { ZW.IY += RelayIY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.KE, value, () => { ZW.IY -= RelayIY; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, HN>>> HY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.SE, value, () => { ZW.HY += RelayHY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.SE, value, () => { ZW.HY -= RelayHY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> XY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.QE, value, () => { ZW.XY += RelayXY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.QE, value, () => { ZW.XY -= RelayXY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> FY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.WE, value, () => { ZW.FY += RelayFY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.WE, value, () => { ZW.FY -= RelayFY; });
			}
		}

		public event EventHandler<QTN<HN>> KY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.AE, value, () => { ZW.KY += RelayKY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.AE, value, () => { ZW.KY -= RelayKY; });
			}
		}

		public event EventHandler<PDN<HN>> SY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.LE, value, () => { ZW.SY += RelaySY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.LE, value, () => { ZW.SY -= RelaySY; });
			}
		}

		public event EventHandler<PDN<HN>> QY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.OE, value, () => { ZW.QY += RelayQY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.OE, value, () => { ZW.QY -= RelayQY; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeContent>>> WY
		{
			add
			{
				XEE();
				// WY pairs GZM.DE with RelayWY, which goes through the cancelable QW.
				subscriptions.I(GZM.DE, value, () => { ZW.WY += RelayWY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.DE, value, () => { ZW.WY -= RelayWY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeContent>>> AY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.CE, value, () => { ZW.AY += RelayAY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.CE, value, () => { ZW.AY -= RelayAY; });
			}
		}

		public event EventHandler<PDN<HN>> LY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.TE, value, () => { ZW.LY += RelayLY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.TE, value, () => { ZW.LY -= RelayLY; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeAttributes>>> OY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.VE, value, () => { ZW.OY += RelayOY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.VE, value, () => { ZW.OY -= RelayOY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> DY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.RE, value, () => { ZW.DY += RelayDY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.RE, value, () => { ZW.DY -= RelayDY; });
			}
		}

		public event EventHandler<PDN<HN>> CY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.JE, value, () => { ZW.CY += RelayCY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.JE, value, () => { ZW.CY -= RelayCY; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, string>>> TY
		{
			add
			{
				XEE();
				// TY is keyed GZM.LZ; the key letters do not follow the event order, so the table
				// entry must be looked up by key.
				subscriptions.I(GZM.LZ, value, () => { ZW.TY += RelayTY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.LZ, value, () => { ZW.TY -= RelayTY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> VY
		{
			add
			{
				XEE();
				// VY, RY and BY all relay through WW with string and object values but each uses
				// its own key.
				subscriptions.I(GZM.OZ, value, () => { ZW.VY += RelayVY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.OZ, value, () => { ZW.VY -= RelayVY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> RY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.DZ, value, () => { ZW.RY += RelayRY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.DZ, value, () => { ZW.RY -= RelayRY; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, string, object>>> JY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.CZ, value, () => { ZW.JY += RelayJY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.CZ, value, () => { ZW.JY -= RelayJY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> BY
		{
			add
			{
				XEE();
				subscriptions.I(GZM.TZ, value, () => { ZW.BY += RelayBY; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.TZ, value, () => { ZW.BY -= RelayBY; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, string>>> PU
		{
			add
			{
				XEE();
				// PU pairs GZM.VZ with RelayPU, which uses FW with a string value.
				subscriptions.I(GZM.VZ, value, () => { ZW.PU += RelayPU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.VZ, value, () => { ZW.PU -= RelayPU; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeTimeInfo>>> EU
		{
			add
			{
				XEE();
				// EU pairs GZM.BE with RelayEU, the cancelable time-info relay through QW.
				subscriptions.I(GZM.BE, value, () => { ZW.EU += RelayEU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.BE, value, () => { ZW.EU -= RelayEU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> ZU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.PZ, value, () => { ZW.ZU += RelayZU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.PZ, value, () => { ZW.ZU -= RelayZU; });
			}
		}

		public event EventHandler<PDN<HN>> GU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.EZ, value, () => { ZW.GU += RelayGU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.EZ, value, () => { ZW.GU -= RelayGU; });
			}
		}

		public event EventHandler<QTN<HN>> NU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.ZZ, value, () => { ZW.NU += RelayNU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.ZZ, value, () => { ZW.NU -= RelayNU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, long>>> MU
		{
			add
			{
				XEE();
				// MU and YU carry a long value and both relay through FW<long>.
				subscriptions.I(GZM.GZ, value, () => { ZW.MU += RelayMU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.GZ, value, () => { ZW.MU -= RelayMU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, long>>> YU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.NZ, value, () => { ZW.YU += RelayYU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.NZ, value, () => { ZW.YU -= RelayYU; });
			}
		}

		public event EventHandler<QTN<HN>> UU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.MZ, value, () => { ZW.UU += RelayUU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.MZ, value, () => { ZW.UU -= RelayUU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> IU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.YZ, value, () => { ZW.IU += RelayIU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.YZ, value, () => { ZW.IU -= RelayIU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> HU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.UZ, value, () => { ZW.HU += RelayHU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.UZ, value, () => { ZW.HU -= RelayHU; });
			}
		}

		public event EventHandler<QTN<HN>> XU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.IZ, value, () => { ZW.XU += RelayXU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.IZ, value, () => { ZW.XU -= RelayXU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> FU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.HZ, value, () => { ZW.FU += RelayFU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.HZ, value, () => { ZW.FU -= RelayFU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> KU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.XZ, value, () => { ZW.KU += RelayKU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.XZ, value, () => { ZW.KU -= RelayKU; });
			}
		}

		public event EventHandler<QTN<HN>> SU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.FZ, value, () => { ZW.SU += RelaySU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.FZ, value, () => { ZW.SU -= RelaySU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>> QU
		{
			add
			{
				XEE();
				// QU and WU carry a listing and both relay through RaiseListingEvent.
				subscriptions.I(GZM.KZ, value, () => { ZW.QU += RelayQU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.KZ, value, () => { ZW.QU -= RelayQU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>> WU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.SZ, value, () => { ZW.WU += RelayWU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.SZ, value, () => { ZW.WU -= RelayWU; });
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeContentParameters>>> AU
		{
			add
			{
				XEE();
				// AU pairs GZM.QZ with RelayAU, the cancelable content-parameters relay.
				subscriptions.I(GZM.QZ, value, () => { ZW.AU += RelayAU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.QZ, value, () => { ZW.AU -= RelayAU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>> LU
		{
			add
			{
				XEE();
				subscriptions.I(GZM.WZ, value, () => { ZW.LU += RelayLU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.WZ, value, () => { ZW.LU -= RelayLU; });
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>> OU
		{
			add
			{
				XEE();
				// OU pairs GZM.AZ with RelayOU, which maps only the node and copies both values.
				subscriptions.I(GZM.AZ, value, () => { ZW.OU += RelayOU; });
			}
			remove
			{
				XEE();
				subscriptions.Q(GZM.AZ, value, () => { ZW.OU -= RelayOU; });
			}
		}

		public AWN JQ
		{
			get
			{
				// This returns null when the underlying provider does not implement AWN. It skips
				// the disposal check, but ZW itself still runs XEE.
				return ZW as AWN;
			}
		}

		/// <summary>
		/// This method does nothing in this class; it is virtual, so a derived provider can supply
		/// behaviour.
		/// </summary>
		public virtual void OQ()
		{
		}

		public virtual void DQ(IWN item)
		{
			// The item is forwarded only when the underlying provider implements WWN; otherwise it
			// is ignored.
			if(innerExtension != null)
				innerExtension.DQ(item);
		}

		public virtual void CQ(IWN item)
		{
			// The item is forwarded only when the underlying provider implements WWN; otherwise it
			// is ignored.
			if(innerExtension != null)
				innerExtension.CQ(item);
		}

		public virtual IWN TQ()
		{
			// Without a WWN underlying provider there is nothing to read, so null is returned.
			if(innerExtension == null)
				return null;
			return innerExtension.TQ();
		}

		public virtual void VQ(Func<IWN, IWN> update)
		{
			// Without a WWN underlying provider the update function is never invoked.
			if(innerExtension != null)
				innerExtension.VQ(update);
		}

		public virtual OEM RQ()
		{
			// Without a WWN underlying provider there is nothing to read, so null is returned.
			if(innerExtension == null)
				return null;
			return innerExtension.RQ();
		}

		public override string ToString()
		{
			// Protocol, PW and BQ all call XEE, so ToString throws ObjectDisposedException after
			// disposal.
			return string.Format("Vfs(AliasPath)Provider: {0} Protocol: {1}, AliasProtocol: {2}, PathMapping: {3}", GetType().Name, Protocol, PW, BQ);
		}

		/// <summary>
		/// Releases the call counter, detaches the handlers from the underlying provider and drops all subscriptions.
		/// </summary>
		protected virtual void NW(bool disposing)
		{
			// DetachInnerHandlers reads the subscription store to find which Relay handlers to
			// remove, so it runs before subscriptions.Dispose; the counter is released first.
			if(disposing)
			{
				callDepth.Dispose();
				DetachInnerHandlers();
				subscriptions.Dispose();
			}
		}

		/// <summary>
		/// Throws an exception if this object has been already disposed.
		/// </summary>
		protected void XEE()
		{
			if(disposed) throw new ObjectDisposedException(GetType().FullName);
		}

		/// <summary>
		/// Increments <see cref="callDepth" /> while running the specified method, then returns its result.
		/// </summary>
		/// <typeparam name="N">The return type (of <paramref name="call" />).</typeparam>
		/// <param name="call">The implementation to be executed.</param>
		/// <returns>Whatever <paramref name="call" /> returned.</returns>
		protected N HEE<N>(Func<N> call)
		{
			// The increment sits inside try, so finally decrements even when call throws, keeping
			// the depth balanced. Nested calls stack: an outer WK raises it to 1, a callback into
			// CK during that call raises it to 2, and it is back at 0 once both return.
			try
			{
				callDepth.O++;
				return call();
			}
			finally
			{
				callDepth.O--;
			}
		}

		/// <summary>
		/// Returns <paramref name="node"/> placed under the alias path when <paramref name="parent"/> is under it.
		/// </summary>
		protected virtual HN MW(HN node, XN parent)
		{
			// Only a parent on an alias path causes wrapping. VEM.L receives the node, the
			// parent's path extended by the node's MG value through VE, and the parent. A node
			// under an underlying parent is returned unchanged.
			if(DW(((HN)parent).UG)) return VEM.L(node, ((HN)parent).UG.VE(node.MG), parent);
			return node;
		}

		protected virtual XN YW()
		{
			// This returns the alias root created in the constructor; VK and RelaySM use it in
			// place of the underlying root.
			return aliasRoot;
		}

		/// <summary>
		/// Returns a <see cref="T:System.Lazy`1" /> that yields the given object.
		/// </summary>
		/// <typeparam name="N">The type of the object.</typeparam>
		/// <param name="value">The object to be returned by the <see cref="T:System.Lazy`1" />.</param>
		protected virtual Lazy<N> UW<N>(N value)
		{
			// The Lazy only wraps a value that already exists. Its IsValueCreated becomes true
			// when OW reads Value, which happens only if a subscriber exists; SEE and FEE depend
			// on that.
			return new Lazy<N>(() => value);
		}

		/// <summary>
		/// Returns an action that cancels <paramref name="original" /> when its copy passed to subscribers was created and canceled.
		/// </summary>
		/// <typeparam name="N">The parameter type of the event.</typeparam>
		/// <param name="original">The event arguments of the underlying provider.</param>
		/// <param name="copy">Lazily created copy of <paramref name="original" /> passed to subscribers.</param>
		protected static Action FEE<N>(QTN<N> original, Lazy<QTN<N>> copy)
		{
			// Cancellation flows back only if the copy was actually built, meaning a subscriber
			// was invoked, and a subscriber set OperationCanceled on it. Then original.L() is
			// called; otherwise the original arguments are left untouched.
			return delegate
				   {
					   if(!copy.IsValueCreated)
					   {
						   return;
					   }
					   if(!copy.Value.OperationCanceled)
					   {
						   return;
					   }
					   original.L();
				   };
		}

		/// <summary>
		/// Returns an action that copies the result back to <paramref name="original" /> when its copy passed to subscribers was created and handled.
		/// </summary>
		/// <typeparam name="N">The parameter type of the event.</typeparam>
		/// <param name="original">The event arguments of the underlying provider.</param>
		/// <param name="copy">Lazily created copy of <paramref name="original" /> passed to subscribers.</param>
		protected static Action SEE<N>(PDN<N> original, Lazy<PDN<N>> copy)
		{
			// Only a copy marked Handled writes back. original.Q then receives the copy's Q, which
			// holds the alias-mapped nodes or paths built by the factory, or whatever a subscriber
			// put there instead.
			return delegate
				   {
					   if(!copy.IsValueCreated)
					   {
						   return;
					   }
					   if(copy.Value.Handled)
					   {
						   original.Q = copy.Value.Q;
					   }
				   };
		}

		/// <summary>
		/// Turns a path of the underlying provider into the matching alias path.
		/// </summary>
		protected virtual RN IW(RN path)
		{
			// Paths for which KEE is false are returned unchanged, and RealPath itself maps
			// straight to AliasPath.
			if(!KEE(path))
				return path;
			if(HW(path))
				return BQ.AliasPath;
			// The prefix is cut by character count. If RealPath.OE has 5 characters and path.OE
			// has 9, the last 4 go to LN.PZ, and the result is joined to AliasPath.PZ() by RN.UZ
			// under the alias protocol.
			string relativePath = LN.PZ(path.OE.Remove(0, BQ.RealPath.OE.Length));
			string protocol = PW;
			return RN.UZ(protocol, new string[] { BQ.AliasPath.PZ(), relativePath });
		}

		protected virtual bool HW(RN path)
		{
			// This is exact equality with RealPath through Equals; it is virtual, so a derived
			// provider can widen what counts as the real root.
			return path.Equals(BQ.RealPath);
		}

		protected bool KEE(RN path)
		{
			// EZ against RealPath is the test IW uses to decide whether a path is translated at
			// all.
			return path.EZ(BQ.RealPath);
		}

		/// <summary>
		/// Raises a cancelable node event with the node placed under the alias path.
		/// </summary>
		protected virtual void XW(object eventKey, QTN<HN> e)
		{
			// The copy and its MW mapping are built only if OW finds a subscriber; FEE then
			// carries a cancellation back to e.
			var args = new Lazy<QTN<HN>>(() =>
										 {
											 var node = MW(e.Q);
											 return new QTN<HN>(node);
										 });
			OW(eventKey, args, FEE(e, args));
		}

		/// <summary>
		/// Returns <paramref name="node"/> with its alias path.
		/// </summary>
		protected virtual HN MW(HN node)
		{
			// This behaves like LW applied to a node already in hand, so null and detached nodes
			// come back unchanged.
			return LW(() => node);
		}

		/// <summary>
		/// Raises an event with a node and a value.
		/// </summary>
		/// <param name="eventKey">Key of the event.</param>
		/// <param name="e">The event arguments of the underlying provider.</param>
		/// <param name="transform">An optional function applied before the arguments are passed to subscribers.</param>
		protected virtual void FW<PE>(object eventKey, PDN<Tuple<HN, PE>> e, Func<PDN<Tuple<HN, PE>>, PDN<Tuple<HN, PE>>> transform = null)
		{
			// Without a transform the identity function is used. Every call in this class passes
			// null, and the transform would run inside the Lazy, only when a subscriber reads the
			// copy.
			Func<PDN<Tuple<HN, PE>>, PDN<Tuple<HN, PE>>> finish = transform ?? (q => q);
			var args = new Lazy<PDN<Tuple<HN, PE>>>(() =>
													{
														var node = MW(e.Q.Item1);
														var result = new PDN<Tuple<HN, PE>>(Tuple.Create(node, e.Q.Item2));
														return finish(result);
													});
			OW(eventKey, args, SEE(e, args));
		}

		/// <summary>
		/// Raises an event with two nodes.
		/// </summary>
		protected virtual void KW(object eventKey, PDN<Tuple<HN, HN>> e)
		{
			// The nodes are captured now, while their mapping waits until a subscriber needs the
			// copy.
			var first = e.Q.Item1;
			var second = e.Q.Item2;
			var args = new Lazy<PDN<Tuple<HN, HN>>>(() =>
													{
														var firstAlias = MW(first);
														var secondAlias = MW(second);
														return new PDN<Tuple<HN, HN>>(Tuple.Create(firstAlias, secondAlias));
													});
			OW(eventKey, args, SEE(e, args));
		}

		/// <summary>
		/// Raises an event with a node.
		/// </summary>
		protected virtual void SW(object eventKey, PDN<HN> e)
		{
			// This builds the same single-node copy as RaiseNodeEvent and RelayZY, with SEE
			// writing a handled value back.
			var args = new Lazy<PDN<HN>>(() =>
										 {
											 var node = MW(e.Q);
											 return new PDN<HN>(node);
										 });
			OW(eventKey, args, SEE(e, args));
		}

		/// <summary>
		/// Raises a cancelable event with a node and a value.
		/// </summary>
		protected virtual void QW<EE>(object eventKey, QTN<Tuple<HN, EE>> e)
		{
			// Only Item1 is mapped with MW; the value in Item2 is passed through unchanged, and
			// cancellation flows back through FEE.
			var args = new Lazy<QTN<Tuple<HN, EE>>>(() =>
													{
														var node = MW(e.Q.Item1);
														return new QTN<Tuple<HN, EE>>(Tuple.Create(node, e.Q.Item2));
													});
			OW(eventKey, args, FEE(e, args));
		}

		/// <summary>
		/// Raises an event with a node and two values.
		/// </summary>
		protected virtual void WW<ZE, GE>(object eventKey, PDN<Tuple<HN, ZE, GE>> e)
		{
			// Only Item1 is mapped; Item2 and Item3 are copied unchanged, and a handled result
			// flows back through SEE.
			var args = new Lazy<PDN<Tuple<HN, ZE, GE>>>(() =>
														{
															var node = MW(e.Q.Item1);
															return new PDN<Tuple<HN, ZE, GE>>(Tuple.Create(node, e.Q.Item2, e.Q.Item3));
														});
			OW(eventKey, args, SEE(e, args));
		}

		/// <summary>
		/// Raises a cancelable event with a node and two values.
		/// </summary>
		protected virtual void AW<NE, ME>(object eventKey, QTN<Tuple<HN, NE, ME>> e)
		{
			// This is the cancelable counterpart of WW: the node is mapped, both values are
			// copied, and FEE propagates cancellation.
			var args = new Lazy<QTN<Tuple<HN, NE, ME>>>(() =>
														{
															var node = MW(e.Q.Item1);
															return new QTN<Tuple<HN, NE, ME>>(Tuple.Create(node, e.Q.Item2, e.Q.Item3));
														});
			OW(eventKey, args, FEE(e, args));
		}

		/// <summary>
		/// Gets a node of the underlying provider and returns it with its alias path.
		/// </summary>
		protected virtual HN LW(Func<HN> getNode)
		{
			// Null results and nodes whose provider reports the protocol "!!DETACHED!!" are
			// returned as is. Otherwise IW translates the node's path. If RN.ZZ finds it equal to
			// the node's own path, for example a node outside RealPath, the node is returned
			// unchanged; only a translated path leads to the abstract GW.
			HN node = getNode();
			if((object)node == null || IsDetached(node))
				return node;
			RN aliasPath = IW(node.UG);
			if(RN.ZZ(aliasPath, node.UG))
				return node;
			return GW(node, aliasPath);
		}

		/// <summary>
		/// Passes an event of the underlying provider to the subscribers of <paramref name="eventKey"/>, then runs <paramref name="afterInvoke"/>.
		/// Only done while a call of this provider is running.
		/// </summary>
		protected virtual void OW<T>(object eventKey, Lazy<T> args, Action afterInvoke = null) where T : EventArgs
		{
			// afterInvoke defaults to a no-op. Nothing happens outside a call. args.Value is read
			// only when a handler is registered, so the Lazy mapping runs only then, and after
			// runs only once the handlers have returned without throwing.
			Action after = afterInvoke ?? (() => { });
			if(!IsCalledFromInside())
				return;
			EventHandler<T> handler = subscriptions.L<EventHandler<T>>(eventKey);
			if(handler != null)
			{
				handler(this, args.Value);
				after();
			}
		}

		/// <summary>
		/// Is <paramref name="path"/> an alias path of this provider?
		/// </summary>
		protected virtual bool DW(RN path)
		{
			// The comparison is ordinal and ignores case, so a WE of "ABC" matches a PW of "abc".
			return path.WE.Equals(PW, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Turns an alias path into the matching path of the underlying provider.
		/// </summary>
		protected virtual RN CW(RN path)
		{
			// A null path and RN.J both become RN.J, and a path whose protocol is not the alias
			// protocol passes through unchanged.
			if(object.Equals(path, null) || path.Equals(RN.J))
				return RN.J;
			if(!DW(path))
				return path;
			// The first AliasPath.CE() segments are dropped and the rest are appended to RealPath.
			// If CE() is 2 and path.FE holds [a, b, c, d], then c and d are joined under RealPath
			// by RN.YZ.
			return RN.YZ(BQ.RealPath, path.FE.Skip(BQ.AliasPath.CE()).ToArray());
		}

		private void DetachInnerHandlers()
		{
			// Keys whose stored value is null are skipped. For each remaining key a fresh Relay
			// delegate is built, which compares equal to the attached one because it uses the same
			// method and target, so IZM.VM can remove it. The sequence is lazy until IZM.VM
			// enumerates it.
			IEnumerable<KeyValuePair<object, Delegate>> handlers = subscriptions.O()
				.Where(pair => pair.Value != null)
				.Select(pair => pair.Key)
				.Select(key => new KeyValuePair<object, Delegate>(key, CreateInnerHandler(key)));
			IZM.VM(innerProvider, handlers);
		}

		private Delegate CreateInnerHandler(object eventKey)
		{
			// A key missing from InnerHandlerFactories throws KeyNotFoundException here, so every
			// event key used by an accessor needs an entry.
			return InnerHandlerFactories[eventKey](this);
		}

		private IEnumerable<HN> RepelteDordes<T>(IEnumerable<RN> paths, Func<IEnumerable<RN>, IEnumerable<T>> getNodes) where T : HN
		{
			// Every path is converted with CW eagerly by ToArray before the underlying call. The
			// returned Select is lazy, and both DK overloads materialise it inside HEE.
			global::CIM<RN, RN>[] mappings = paths.Select(path => new global::CIM<RN, RN>(path, CW(path))).ToArray();
			return getNodes(mappings.Select(mapping => mapping.RealPath)).Select(node => LW(() => (HN)node));
		}

		private T RepelteDorde<T>(RN path, Func<RN, HN> getNode) where T : class, HN
		{
			// The path is converted with CW, the node is fetched with that real path, and LW maps
			// it back; a result that is not a T becomes null.
			RN realPath = CW(path);
			HN node = getNode(realPath);
			HN result = LW(() => node);
			return result as T;
		}

		private bool IsCalledFromInside()
		{
			// Any positive depth counts, whether the call is nested or not.
			return callDepth.O > 0;
		}

		private void ThrowIfRoot(RN path)
		{
			// AE on the given path decides the test, and FileSystemException is thrown before any
			// underlying call.
			if(path.AE)
				throw new FileSystemException("Operation is not supported on the root node.");
		}

		private static bool IsDetached(HN node)
		{
			// The comparison is ordinal string equality on the node's provider protocol.
			return node.FileSystemProvider.Protocol == "!!DETACHED!!";
		}

		private void RelayFM(object sender, QTN<object> e)
		{
			// The original arguments object is passed to subscribers, not a copy, so their changes
			// apply to it directly and no after action is needed.
			OW(GZM.N, new Lazy<QTN<object>>(() => e), null);
		}

		private void RelayKM(object sender, PDN<XN> e)
		{
			// UW wraps e itself, so a handled event makes SEE copy e.Q onto itself and the values
			// stay as the subscribers left them.
			Lazy<PDN<XN>> args = UW(e);
			OW(GZM.U, args, SEE(e, args));
		}

		private void RelaySM(object sender, PDN<XN> e)
		{
			var args = new Lazy<PDN<XN>>(() =>
										 {
											 // Only the cached underlying root object is replaced
											 // by a new argument holding the alias root; any other
											 // value reaches subscribers as the original e.
											 if(e.Q != null && ReferenceEquals(e.Q, EW))
												 return new PDN<XN>(YW());
											 return e;
										 });
			OW(GZM.M, args, SEE(e, args));
		}

		private void RelayQM(object sender, QTN<IEnumerable<RN>> e)
		{
			// The paths are translated eagerly, before OW checks the call depth, so IW runs even
			// when nobody is subscribed.
			RN[] paths = e.Q.Select<RN, RN>(IW).ToArray();
			var args = new Lazy<QTN<IEnumerable<RN>>>(() => new QTN<IEnumerable<RN>>(paths));
			OW(GZM.I, args, FEE(e, args));
		}

		private void RelayWM(object sender, PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>> e)
		{
			RaisePathsNodesEvent(GZM.Q, e);
		}

		private void RaisePathsNodesEvent(object eventKey, PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>> e)
		{
			// Both Selects are lazy, so IW and MW run each time a subscriber enumerates them. A
			// null node sequence stays null.
			IEnumerable<RN> paths = e.Q.Item1.Select<RN, RN>(IW);
			IEnumerable<HN> nodes = e.Q.Item2 != null ? e.Q.Item2.Select<HN, HN>(MW) : null;
			var args = new Lazy<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>>(() => new PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>(Tuple.Create(paths, nodes)));
			OW(eventKey, args, SEE(e, args));
		}

		private void RelayAM(object sender, PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>> e)
		{
			RaisePathsNodesEvent(GZM.L, e);
		}

		private void RelayLM(object sender, QTN<RN> e)
		{
			// The single path is translated with IW inside the Lazy, and cancellation flows back
			// through FEE.
			var args = new Lazy<QTN<RN>>(() => new QTN<RN>(IW(e.Q)));
			OW(GZM.O, args, FEE(e, args));
		}

		private void RelayOM(object sender, PDN<Tuple<RN, HN>> e)
		{
			RaisePathNodeEvent(GZM.D, e);
		}

		private void RaisePathNodeEvent(object eventKey, PDN<Tuple<RN, HN>> e)
		{
			// The path goes through IW and the node through MW, both only when a subscriber reads
			// the copy.
			var args = new Lazy<PDN<Tuple<RN, HN>>>(() => new PDN<Tuple<RN, HN>>(Tuple.Create(IW(e.Q.Item1), MW(e.Q.Item2))));
			OW(eventKey, args, SEE(e, args));
		}

		private void RelayDM(object sender, PDN<Tuple<RN, HN>> e)
		{
			RaisePathNodeEvent(GZM.C, e);
		}

		private void RelayCM(object sender, QTN<HN> e)
		{
			// Cancelable single-node events go through XW.
			XW(GZM.J, e);
		}

		private void RelayTM(object sender, PDN<Tuple<HN, bool>> e)
		{
			RaiseNodeFlagEvent(GZM.B, e);
		}

		private void RaiseNodeFlagEvent(object eventKey, PDN<Tuple<HN, bool>> e)
		{
			// The node is mapped and the bool is copied unchanged; a handled copy writes its Q
			// back through SEE.
			var args = new Lazy<PDN<Tuple<HN, bool>>>(() =>
													  {
														  var node = MW(e.Q.Item1);
														  return new PDN<Tuple<HN, bool>>(Tuple.Create(node, e.Q.Item2));
													  });
			OW(eventKey, args, SEE(e, args));
		}

		private void RelayVM(object sender, PDN<Tuple<HN, bool>> e)
		{
			RaiseNodeFlagEvent(GZM.PE, e);
		}

		private void RelayRM(object sender, QTN<HN> e)
		{
			XW(GZM.EE, e);
		}

		private void RelayJM(object sender, PDN<HN> e)
		{
			RaiseNodeEvent(GZM.ZE, e);
		}

		private void RaiseNodeEvent(object eventKey, PDN<HN> e)
		{
			// This builds the same copy as SW, with its node mapped through MW.
			var args = new Lazy<PDN<HN>>(() => new PDN<HN>(MW(e.Q)));
			OW(eventKey, args, SEE(e, args));
		}

		private void RelayBM(object sender, PDN<HN> e)
		{
			RaiseNodeEvent(GZM.GE, e);
		}

		private void RelayPY(object sender, QTN<Tuple<string, HN>> e)
		{
			var args = new Lazy<QTN<Tuple<string, HN>>>(() =>
														 {
															 // The string in Item1 is kept and only the node in
															 // Item2 is mapped.
															 var node = MW(e.Q.Item2);
															 return new QTN<Tuple<string, HN>>(Tuple.Create(e.Q.Item1, node));
														 });
			OW(GZM.NE, args, FEE(e, args));
		}

		private void RelayEY(object sender, PDN<Tuple<string, HN>> e)
		{
			var args = new Lazy<PDN<Tuple<string, HN>>>(() =>
														 {
															 // This is the non-cancelable form of RelayPY; a
															 // handled result is written back through SEE.
															 var node = MW(e.Q.Item2);
															 return new PDN<Tuple<string, HN>>(Tuple.Create(e.Q.Item1, node));
														 });
			OW(GZM.ME, args, SEE(e, args));
		}

		private void RelayZY(object sender, PDN<HN> e)
		{
			var args = new Lazy<PDN<HN>>(() =>
										 {
											 // This builds the same single-node copy as SW and
											 // RaiseNodeEvent.
											 var node = MW(e.Q);
											 return new PDN<HN>(node);
										 });
			OW(GZM.YE, args, SEE(e, args));
		}

		private void RelayGY(object sender, QTN<HN> e)
		{
			XW(GZM.UE, e);
		}

		private void RelayNY(object sender, PDN<Tuple<HN, RN>> e)
		{
			// The original arguments are wrapped without mapping and without an after action, so
			// subscribers see the node and path in underlying terms.
			Lazy<PDN<Tuple<HN, RN>>> args = UW(e);
			OW(GZM.IE, args, null);
		}

		private void RelayMY(object sender, PDN<Tuple<HN, RN>> e)
		{
			// Only the path in Item2 is translated with IW; the node in Item1 is passed as the
			// underlying provider gave it.
			var args = new Lazy<PDN<Tuple<HN, RN>>>(() => new PDN<Tuple<HN, RN>>(Tuple.Create(e.Q.Item1, IW(e.Q.Item2))));
			OW(GZM.HE, args, SEE(e, args));
		}

		private void RelayYY(object sender, QTN<Tuple<HN, HN>> e)
		{
			RaiseNodePairCancelableEvent(GZM.XE, e);
		}

		private void RaiseNodePairCancelableEvent(object eventKey, QTN<Tuple<HN, HN>> e)
		{
			// The nodes are captured now and mapped with MW only when a subscriber reads the copy;
			// cancellation flows back through FEE.
			var first = e.Q.Item1;
			var second = e.Q.Item2;
			var args = new Lazy<QTN<Tuple<HN, HN>>>(() =>
													{
														var firstAlias = MW(first);
														var secondAlias = MW(second);
														return new QTN<Tuple<HN, HN>>(Tuple.Create(firstAlias, secondAlias));
													});
			OW(eventKey, args, FEE(e, args));
		}

		private void RelayUY(object sender, PDN<Tuple<RN, HN, HN>> e)
		{
			// Item1 is a path and goes through IW, while Item2 and Item3 are nodes and go through
			// MW.
			var first = e.Q.Item2;
			var second = e.Q.Item3;
			var path = e.Q.Item1;
			var args = new Lazy<PDN<Tuple<RN, HN, HN>>>(() =>
														{
															var firstAlias = MW(first);
															var secondAlias = MW(second);
															var aliasPath = IW(path);
															return new PDN<Tuple<RN, HN, HN>>(Tuple.Create(aliasPath, firstAlias, secondAlias));
														});
			OW(GZM.FE, args, SEE(e, args));
		}

		private void RelayIY(object sender, PDN<Tuple<HN, HN>> e)
		{
			// Two-node events that are not cancelable go through KW.
			KW(GZM.KE, e);
		}

		private void RelayHY(object sender, QTN<Tuple<HN, HN>> e)
		{
			RaiseNodePairCancelableEvent(GZM.SE, e);
		}

		private void RelayXY(object sender, PDN<Tuple<HN, HN>> e)
		{
			KW(GZM.QE, e);
		}

		private void RelayFY(object sender, PDN<Tuple<HN, HN>> e)
		{
			KW(GZM.WE, e);
		}

		private void RelayKY(object sender, QTN<HN> e)
		{
			XW(GZM.AE, e);
		}

		private void RelaySY(object sender, PDN<HN> e)
		{
			SW(GZM.LE, e);
		}

		private void RelayQY(object sender, PDN<HN> e)
		{
			SW(GZM.OE, e);
		}

		private void RelayWY(object sender, QTN<Tuple<HN, NodeContent>> e)
		{
			// Content events map the node and keep the NodeContent unchanged.
			QW<NodeContent>(GZM.DE, e);
		}

		private void RelayAY(object sender, PDN<Tuple<HN, NodeContent>> e)
		{
			FW<NodeContent>(GZM.CE, e, null);
		}

		private void RelayLY(object sender, PDN<HN> e)
		{
			SW(GZM.TE, e);
		}

		private void RelayOY(object sender, QTN<Tuple<HN, NodeAttributes>> e)
		{
			QW<NodeAttributes>(GZM.VE, e);
		}

		private void RelayDY(object sender, PDN<Tuple<HN, NodeAttributes>> e)
		{
			FW<NodeAttributes>(GZM.RE, e, null);
		}

		private void RelayCY(object sender, PDN<HN> e)
		{
			SW(GZM.JE, e);
		}

		private void RelayTY(object sender, QTN<Tuple<HN, string>> e)
		{
			QW<string>(GZM.LZ, e);
		}

		private void RelayVY(object sender, PDN<Tuple<HN, string, object>> e)
		{
			// The string and object values are copied unchanged by WW.
			WW<string, object>(GZM.OZ, e);
		}

		private void RelayRY(object sender, PDN<Tuple<HN, string, object>> e)
		{
			WW<string, object>(GZM.DZ, e);
		}

		private void RelayJY(object sender, QTN<Tuple<HN, string, object>> e)
		{
			AW<string, object>(GZM.CZ, e);
		}

		private void RelayBY(object sender, PDN<Tuple<HN, string, object>> e)
		{
			WW<string, object>(GZM.TZ, e);
		}

		private void RelayPU(object sender, PDN<Tuple<HN, string>> e)
		{
			// FW with a null transform maps the node and keeps the string.
			FW<string>(GZM.VZ, e, null);
		}

		private void RelayEU(object sender, QTN<Tuple<HN, NodeTimeInfo>> e)
		{
			QW<NodeTimeInfo>(GZM.BE, e);
		}

		private void RelayZU(object sender, PDN<Tuple<HN, NodeTimeInfo>> e)
		{
			FW<NodeTimeInfo>(GZM.PZ, e, null);
		}

		private void RelayGU(object sender, PDN<HN> e)
		{
			SW(GZM.EZ, e);
		}

		private void RelayNU(object sender, QTN<HN> e)
		{
			XW(GZM.ZZ, e);
		}

		private void RelayMU(object sender, PDN<Tuple<HN, long>> e)
		{
			// The long value is passed unchanged through FW.
			FW<long>(GZM.GZ, e, null);
		}

		private void RelayYU(object sender, PDN<Tuple<HN, long>> e)
		{
			FW<long>(GZM.NZ, e, null);
		}

		private void RelayUU(object sender, QTN<HN> e)
		{
			XW(GZM.MZ, e);
		}

		private void RelayIU(object sender, PDN<Tuple<HN, NodeAttributes>> e)
		{
			FW<NodeAttributes>(GZM.YZ, e, null);
		}

		private void RelayHU(object sender, PDN<Tuple<HN, NodeAttributes>> e)
		{
			FW<NodeAttributes>(GZM.UZ, e, null);
		}

		private void RelayXU(object sender, QTN<HN> e)
		{
			XW(GZM.IZ, e);
		}

		private void RelayFU(object sender, PDN<Tuple<HN, NodeTimeInfo>> e)
		{
			FW<NodeTimeInfo>(GZM.HZ, e, null);
		}

		private void RelayKU(object sender, PDN<Tuple<HN, NodeTimeInfo>> e)
		{
			FW<NodeTimeInfo>(GZM.XZ, e, null);
		}

		private void RelaySU(object sender, QTN<HN> e)
		{
			XW(GZM.FZ, e);
		}

		private void RelayQU(object sender, PDN<Tuple<HN, NodeType, IEnumerable<HN>>> e)
		{
			RaiseListingEvent(GZM.KZ, e);
		}

		private void RaiseListingEvent(object eventKey, PDN<Tuple<HN, NodeType, IEnumerable<HN>>> e)
		{
			var args = new Lazy<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>>(() =>
																		   {
																			   var node = MW(e.Q.Item1);
																			   // The children are mapped eagerly with ToArray
																			   // inside the Lazy, so the list that subscribers see
																			   // is fixed once built; a null list stays null.
																			   IEnumerable<HN> children = e.Q.Item3 == null ? null : e.Q.Item3.Select<HN, HN>(MW).ToArray();
																			   return new PDN<Tuple<HN, NodeType, IEnumerable<HN>>>(Tuple.Create(node, e.Q.Item2, children));
																		   });
			OW(eventKey, args, SEE(e, args));
		}

		private void RelayWU(object sender, PDN<Tuple<HN, NodeType, IEnumerable<HN>>> e)
		{
			RaiseListingEvent(GZM.SZ, e);
		}

		private void RelayAU(object sender, QTN<Tuple<HN, NodeContentParameters>> e)
		{
			// Content-parameter events map only the node through QW.
			QW<NodeContentParameters>(GZM.QZ, e);
		}

		private void RelayLU(object sender, PDN<Tuple<HN, NodeContentParameters, NodeContent>> e)
		{
			// Both the parameters and the content are copied unchanged; only the node is mapped.
			WW<NodeContentParameters, NodeContent>(GZM.WZ, e);
		}

		private void RelayOU(object sender, PDN<Tuple<HN, NodeContentParameters, NodeContent>> e)
		{
			WW<NodeContentParameters, NodeContent>(GZM.AZ, e);
		}
	}
}
