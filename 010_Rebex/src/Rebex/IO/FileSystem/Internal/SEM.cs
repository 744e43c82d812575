/*
 * Presents one file-system object that sends most node and path operations to a provider picked by
 * the current resolver, and copies event subscriptions onto the providers that resolver exposes.
 * The resolver sits in a QD cell. Node overloads query it with SE, path overloads with QE, and
 * batch lookups group paths by WE and query KE once per group. Each event accessor records its
 * handler in a MIM before wiring it to the loaded providers. Whenever a new resolver is applied
 * (protocol-name constructor, CQ, VQ), the provider list is diffed and the recorded handlers are
 * attached to new providers and detached from dropped ones. Static members expose one shared
 * instance built on an SWN resolver and a separately built root that lists the machine's drives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.Utils;
using Rebex.IO.FileSystem.Memory;
using Rebex.IO.FileSystem.Utils;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Results from the resolver are cast to GN, YN or UN before use. If the chosen provider lacks
	/// that interface, the cast throws InvalidCastException.
	/// </summary>
	internal sealed class SEM
		: QWN, IN, GN, YN, IDisposable, UN, WWN
	{
		/// <summary>
		/// Name given to the SUM root that RefreshMountRoot builds over the drive mounts.
		/// </summary>
		public const string YX = "ThisPC";

		#region static

		static SEM()
		{
			// The shared instance is built through the private constructor, so it carries an SWN
			// resolver and has no main provider or settings.
			s_localFileSystem = new SEM();
			// The drive-root cell starts out empty; it gets a value the first time SDE is read.
			s_drivesRoot = new QD<IN>();
		}

		private static readonly SEM s_localFileSystem;
		private static readonly QD<IN> s_drivesRoot;

		/// <summary>
		/// Gets the local file system.
		/// </summary>
		public static IN KDE
		{
			get
			{
				return s_localFileSystem;
			}
		}

		/// <summary>
		/// Gets the root listing the local drives.
		/// </summary>
		public static IN SDE
		{
			get
			{
				// The drives are enumerated and a new root is built on every read, before the
				// cell's current value is returned.
				RefreshMountRoot();
				return s_drivesRoot.M;
			}
		}

		private static void RefreshMountRoot()
		{
			// GetDrives returns every logical drive present at call time, including drives that
			// are not ready.
			DriveInfo[] drives = DriveInfo.GetDrives();
			// Each mount receives the first character of the drive name and then the full name;
			// for a drive named "C:\" these are "C" and "C:\".
			KTN[] mounts = (from drive in drives
				select KTN.KLE(drive.Name.First().ToString(), drive.Name)).ToArray();
			// The VK result of each mount becomes a child of a SUM named YX, and that SUM is
			// wrapped by IZM.DM. Cast<HN> throws if any VK result is not an HN.
			QWN root = IZM.DM(new SUM(YX, (from mount
				in mounts
				select mount.VK()).Cast<HN>().ToArray()));
			s_drivesRoot.I((IN)root, (current, candidate) => current == null);
		}

		/// <summary>
		/// Every provider passed here must implement IDisposable, or the cast throws
		/// InvalidCastException.
		/// </summary>
		private static void DisposeProvider(IN provider)
		{
			((IDisposable)provider).Dispose();
		}

		#endregion static

		/// <summary>
		/// Set once at construction. It is either the caller's name or, in the resolver-only
		/// constructor, the value that _protocolNames.Q produces for this instance.
		/// </summary>
		private readonly string _protocol;
		/// <summary>
		/// Set only after Dispose completes, so that later Dispose calls return immediately.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Stores each handler added through the event accessors, keyed by its GZM value, so the
		/// same handlers can be attached to providers that arrive later.
		/// </summary>
		private MIM _subscriptions;
		/// <summary>
		/// Main provider. CreateMainProvider replaces it up to three times; it stays null after the
		/// resolver-only constructor.
		/// </summary>
		private QWN _provider;
		private NDN _protocolNames;
		/// <summary>
		/// Holds the resolver that QDE returns. It is replaced only in a constructor or at the end
		/// of ApplyResolver.
		/// </summary>
		private QD<IWN> _resolver;
		/// <summary>
		/// The providers that currently carry the recorded handlers; UpdateProviders diffs the
		/// incoming list against this one.
		/// </summary>
		private QD<IEnumerable<QWN>> _providers;
		private QEM _settings;

		#region constructors

		/// <summary>
		/// Creates a new instance of the file system.
		/// </summary>
		public SEM(IWN resolver)
		{
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}

			// Initialize must run before _resolver is touched, because it creates the QD cells.
			// This constructor creates no main provider and no settings, so RK, Context, VK, DQ,
			// CQ, VQ and RQ, which cast _provider, rely on the protocol-name constructor.
			Initialize();
			_protocol = _protocolNames.Q<SEM>(this);
			_resolver.U(resolver);
		}

		/// <summary>
		/// Creates a new file system with the given protocol name and resolver.
		/// </summary>
		/// <param name="protocolName">Protocol name of the file system.</param>
		/// <param name="resolver">Resolver for main functions.</param>
		/// <param name="vfsFileSystemSettings">Settings.</param>
		public SEM(string protocolName,
			IWN resolver,
			QEM vfsFileSystemSettings = null)
		{
			// Settings are assigned before anything else because ApplyReadOnlyMountRestrictions,
			// called from CreateMainProvider, reads them. A null argument is replaced by a fresh
			// QEM.
			VfsFileSystemSettings = vfsFileSystemSettings ?? new QEM();
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}
			// Null and empty names are both rejected.
			if (string.IsNullOrEmpty(protocolName))
			{
				throw new ArgumentException("protocolName");
			}

			Initialize();
			_protocol = protocolName;
			// The resolver must be stored before CreateMainProvider runs, because LinkProviders
			// reads QDE.AE() to find the providers to link.
			_resolver.U(resolver);
			CreateMainProvider();
			// LE receives the protocol and the fully wrapped main provider. Its result, not the
			// constructor argument, is applied and ends up as QDE.
			IWN resolverProps = resolver.LE(Protocol, _provider);
			ApplyResolver(resolverProps);
		}

		/// <summary>
		/// Used only by the static constructor; it chains to the resolver-only constructor with a
		/// new SWN.
		/// </summary>
		private SEM()
			: this(new SWN())
		{
		}

		#endregion constructors

		#region properties

		public QEM VfsFileSystemSettings
		{
			get { return _settings; }
			private set { _settings = value; }
		}

		/// <summary>
		/// Every routed call reads this at call time, so a resolver applied by CQ or VQ affects
		/// only calls made afterwards.
		/// </summary>
		public IWN QDE
		{
			get
			{
				return _resolver.M;
			}
		}

		/// <summary>
		/// The event accessors enumerate this sequence; before any resolver has been applied it is
		/// empty, so handlers are only recorded.
		/// </summary>
		private IEnumerable<QWN> LoadedProviders
		{
			get
			{
				return _providers.M;
			}
		}

		#endregion properties

		#region implementations

		/// <summary>
		/// The target must be an HN, otherwise ArgumentException is thrown. The provider picked for
		/// it must also implement GN.
		/// </summary>
		public TValue KK<TValue>(object target, string name)
		{
			HN node = target as HN;
			if (node == null)
			{
				throw new ArgumentException("obj");
			}
			return ((GN)QDE.SE(node)).KK<TValue>(target, name);
		}

		/// <summary>
		/// Makes the same checks as KK, forwards the value unchanged and returns nothing.
		/// </summary>
		public void SK<TValue>(object target, string name, TValue value)
		{
			HN node = target as HN;
			if (node == null)
			{
				throw new ArgumentException("obj");
			}
			((GN)QDE.SE(node)).SK<TValue>(target, name, value);
		}

		/// <summary>
		/// The XN node is cast directly to HN. A node that is not an HN throws
		/// InvalidCastException, not the ArgumentException that KK throws.
		/// </summary>
		public KN WK(string protocol, XN node, EN parameters)
		{
			return ((YN)QDE.SE((HN)node)).WK(protocol, node, parameters);
		}

		public FN AK(string protocol, XN node, EN parameters)
		{
			return ((YN)QDE.SE((HN)node)).AK(protocol, node, parameters);
		}

		public XN LK(string protocol, XN node, EN parameters)
		{
			return ((YN)QDE.SE((HN)node)).LK(protocol, node, parameters);
		}

		/// <summary>
		/// Disposal walks the current resolver's AE list rather than LoadedProviders, so providers
		/// that are not QWN are disposed as well. If a disposal throws, _disposed stays false and a
		/// later call begins again from the first provider.
		/// </summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			IEnumerable<IN> providers = QDE.AE();
			LC.M(providers, DisposeProvider);
			_subscriptions.Dispose();
			_disposed = true;
		}

		/// <summary>
		/// Gets the protocol name.
		/// </summary>
		public string Protocol
		{
			get { return _protocol; }
		}

		/// <summary>
		/// Read from the main provider directly, without going through the resolver.
		/// </summary>
		public JN RK
		{
			get { return ((IN)_provider).RK; }
		}

		/// <summary>
		/// Both get and set go straight to the main provider.
		/// </summary>
		public object Context
		{
			get
			{
				return ((IN)_provider).Context;
			}
			set
			{
				((IN)_provider).Context = value;
			}
		}

		/// <summary>
		/// Returns the main provider's root, not a root chosen by the resolver.
		/// </summary>
		public XN VK()
		{
			return ((UN)_provider).VK();
		}

		public IEnumerable<HN> DK(IEnumerable<RN> paths)
		{
			// ToArray runs every lookup and provider call immediately. Results come out grouped in
			// order of first key appearance. For paths A1, B1, A2, where the letter is WE, A's
			// provider handles [A1, A2] first and B's provider handles [B1] after it. Empty input
			// gives an empty array.
			return
				paths.GroupBy(path => path.WE)
					.SelectMany(group => ((UN)QDE.KE(group.Key)).DK(group))
					.ToArray();
		}

		/// <summary>
		/// Path overloads pick the provider with QDE.QE(path), and node overloads pick it with
		/// QDE.SE(node); the argument is then passed on unchanged.
		/// </summary>
		public HN CK(RN path)
		{
			IN provider = QDE.QE(path);
			return ((UN)provider).CK(path);
		}

		public bool TK(RN path)
		{
			IN provider = QDE.QE(path);
			return ((UN)provider).TK(path);
		}

		/// <summary>
		/// Same routing as the path form, but the provider is picked from the node.
		/// </summary>
		public bool TK(HN node)
		{
			return ((UN)QDE.SE(node)).TK(node);
		}

		/// <summary>
		/// The provider is picked from the first node only; target is forwarded as given, even if
		/// another provider owns it.
		/// </summary>
		public HN JK(HN node, HN target)
		{
			return QDE.SE(node).JK(node, target);
		}

		public HN JK(RN path, HN target)
		{
			IN provider = QDE.QE(path);
			return provider.JK(path, target);
		}

		public HN BK(HN node, string name)
		{
			return QDE.SE(node).BK(node, name);
		}

		public HN BK(RN path, string name)
		{
			IN provider = QDE.QE(path);
			return provider.BK(path, name);
		}

		public HN PS(HN node, HN target)
		{
			IN provider = QDE.SE(node);
			return provider.PS(node, target);
		}

		/// <summary>
		/// Mixed overloads like this one pick the provider from the first argument only, so an RN
		/// target is never resolved here.
		/// </summary>
		public HN PS(HN node, RN target)
		{
			IN provider = QDE.SE(node);
			return provider.PS(node, target);
		}

		public HN PS(RN path, HN target)
		{
			IN provider = QDE.QE(path);
			return provider.PS(path, target);
		}

		public HN ES(HN node, HN target)
		{
			IN provider = QDE.SE(node);
			return provider.ES(node, target);
		}

		/// <summary>
		/// Both arguments are paths, but only path decides the provider.
		/// </summary>
		public HN ES(RN path, RN target)
		{
			IN provider = QDE.QE(path);
			return provider.ES(path, target);
		}

		public HN ES(RN path, HN target)
		{
			IN provider = QDE.QE(path);
			return provider.ES(path, target);
		}

		public HN ES(HN node, RN target)
		{
			IN provider = QDE.SE(node);
			return provider.ES(node, target);
		}

		public HN ZS(HN node)
		{
			IN provider = QDE.SE(node);
			return provider.ZS(node);
		}

		public HN ZS(RN path)
		{
			IN provider = QDE.QE(path);
			return provider.ZS(path);
		}

		/// <summary>
		/// Parameters are forwarded unchanged; opening and closing the returned content is up to
		/// the caller and the provider.
		/// </summary>
		public NodeContent GS(RN path, NodeContentParameters parameters)
		{
			IN provider = QDE.QE(path);
			return provider.GS(path, parameters);
		}

		public NodeContent GS(HN node, NodeContentParameters parameters)
		{
			return QDE.SE(node).GS(node, parameters);
		}

		public HN NS(RN path, NodeContent content)
		{
			IN provider = QDE.QE(path);
			return provider.NS(path, content);
		}

		public HN NS(HN node, NodeContent content)
		{
			return QDE.SE(node).NS(node, content);
		}

		public HN MS(HN node, NodeAttributes attributes)
		{
			return QDE.SE(node).MS(node, attributes);
		}

		public HN MS(RN path, NodeAttributes attributes)
		{
			IN provider = QDE.QE(path);
			return provider.MS(path, attributes);
		}

		public long YS(HN node)
		{
			return QDE.SE(node).YS(node);
		}

		public long YS(RN path)
		{
			IN provider = QDE.QE(path);
			return provider.YS(path);
		}

		public NodeAttributes US(HN node)
		{
			return QDE.SE(node).US(node);
		}

		public NodeAttributes US(RN path)
		{
			IN provider = QDE.QE(path);
			return provider.US(path);
		}

		public NodeTimeInfo IS(HN node)
		{
			return QDE.SE(node).IS(node);
		}

		public NodeTimeInfo IS(RN path)
		{
			IN provider = QDE.QE(path);
			return provider.IS(path);
		}

		public HN HS(HN node, NodeTimeInfo timeInfo)
		{
			return QDE.SE(node).HS(node, timeInfo);
		}

		public HN HS(RN path, NodeTimeInfo timeInfo)
		{
			IN provider = QDE.QE(path);
			return provider.HS(path, timeInfo);
		}

		/// <summary>
		/// TNode and nodeType, which defaults to Any, are forwarded unchanged to the provider
		/// picked for the node.
		/// </summary>
		public IEnumerable<TNode> FS<TNode>(HN node, NodeType nodeType = NodeType.Any) where TNode : class, HN
		{
			IN provider = QDE.SE(node);
			return provider.FS<TNode>(node, nodeType);
		}

		public IEnumerable<TNode> FS<TNode>(RN path, NodeType nodeType = NodeType.Any) where TNode : class, HN
		{
			IN provider = QDE.QE(path);
			return provider.FS<TNode>(path, nodeType);
		}

		/// <summary>
		/// Turns a node back into an RN, using the provider that SE returns for that node.
		/// </summary>
		public RN KS(HN node)
		{
			return QDE.SE(node)
				.KS(node);
		}

		/// <summary>
		/// Each add records the handler under its own GZM key and then hooks it onto every loaded
		/// provider, so the handler is invoked by the providers themselves. The recorded pairs are
		/// what AttachHandlers and DetachHandlers pass to IZM.TM and IZM.VM when the provider set
		/// changes.
		/// </summary>
		public event EventHandler<QTN<object>> FM
		{
			add
			{
				_subscriptions.I(GZM.N, value, null);
				LC.M(LoadedProviders, provider => provider.FM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.N, value, null);
				LC.M(LoadedProviders, provider => provider.FM -= value);
			}
		}

		/// <summary>
		/// Removal also goes through _subscriptions, so a handler removed here is not attached to
		/// providers that a later resolver brings in.
		/// </summary>
		public event EventHandler<PDN<XN>> KM
		{
			add
			{
				_subscriptions.I(GZM.U, value, null);
				LC.M(LoadedProviders, provider => provider.KM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.U, value, null);
				LC.M(LoadedProviders, provider => provider.KM -= value);
			}
		}

		/// <summary>
		/// Recording happens before the provider loop in both add and remove, so _subscriptions
		/// keeps the change even if a provider's accessor throws partway through.
		/// </summary>
		public event EventHandler<PDN<XN>> SM
		{
			add
			{
				_subscriptions.I(GZM.M, value, null);
				LC.M(LoadedProviders, provider => provider.SM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.M, value, null);
				LC.M(LoadedProviders, provider => provider.SM -= value);
			}
		}

		public event EventHandler<QTN<IEnumerable<RN>>> QM
		{
			add
			{
				_subscriptions.I(GZM.I, value, null);
				LC.M(LoadedProviders, provider => provider.QM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.I, value, null);
				LC.M(LoadedProviders, provider => provider.QM -= value);
			}
		}

		public event EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>> WM
		{
			add
			{
				_subscriptions.I(GZM.Q, value, null);
				LC.M(LoadedProviders, provider => provider.WM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.Q, value, null);
				LC.M(LoadedProviders, provider => provider.WM -= value);
			}
		}

		public event EventHandler<PDN<Tuple<IEnumerable<RN>, IEnumerable<HN>>>> AM
		{
			add
			{
				_subscriptions.I(GZM.L, value, null);
				LC.M(LoadedProviders, provider => provider.AM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.L, value, null);
				LC.M(LoadedProviders, provider => provider.AM -= value);
			}
		}

		public event EventHandler<QTN<RN>> LM
		{
			add
			{
				_subscriptions.I(GZM.O, value, null);
				LC.M(LoadedProviders, provider => provider.LM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.O, value, null);
				LC.M(LoadedProviders, provider => provider.LM -= value);
			}
		}

		public event EventHandler<PDN<Tuple<RN, HN>>> OM
		{
			add
			{
				_subscriptions.I(GZM.D, value, null);
				LC.M(LoadedProviders, provider => provider.OM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.D, value, null);
				LC.M(LoadedProviders, provider => provider.OM -= value);
			}
		}

		public event EventHandler<PDN<Tuple<RN, HN>>> DM
		{
			add
			{
				_subscriptions.I(GZM.C, value, null);
				LC.M(LoadedProviders, provider => provider.DM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.C, value, null);
				LC.M(LoadedProviders, provider => provider.DM -= value);
			}
		}

		public event EventHandler<QTN<HN>> CM
		{
			add
			{
				_subscriptions.I(GZM.J, value, null);
				LC.M(LoadedProviders, provider => provider.CM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.J, value, null);
				LC.M(LoadedProviders, provider => provider.CM -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, bool>>> TM
		{
			add
			{
				_subscriptions.I(GZM.B, value, null);
				LC.M(LoadedProviders, provider => provider.TM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.B, value, null);
				LC.M(LoadedProviders, provider => provider.TM -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, bool>>> VM
		{
			add
			{
				_subscriptions.I(GZM.PE, value, null);
				LC.M(LoadedProviders, provider => provider.VM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.PE, value, null);
				LC.M(LoadedProviders, provider => provider.VM -= value);
			}
		}

		public event EventHandler<QTN<HN>> RM
		{
			add
			{
				_subscriptions.I(GZM.EE, value, null);
				LC.M(LoadedProviders, provider => provider.RM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.EE, value, null);
				LC.M(LoadedProviders, provider => provider.RM -= value);
			}
		}

		public event EventHandler<PDN<HN>> JM
		{
			add
			{
				_subscriptions.I(GZM.ZE, value, null);
				LC.M(LoadedProviders, provider => provider.JM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.ZE, value, null);
				LC.M(LoadedProviders, provider => provider.JM -= value);
			}
		}

		public event EventHandler<PDN<HN>> BM
		{
			add
			{
				_subscriptions.I(GZM.GE, value, null);
				LC.M(LoadedProviders, provider => provider.BM += value);
			}
			remove
			{
				_subscriptions.Q(GZM.GE, value, null);
				LC.M(LoadedProviders, provider => provider.BM -= value);
			}
		}

		public event EventHandler<QTN<Tuple<string, HN>>> PY
		{
			add
			{
				_subscriptions.I(GZM.NE, value, null);
				LC.M(LoadedProviders, provider => provider.PY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.NE, value, null);
				LC.M(LoadedProviders, provider => provider.PY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<string, HN>>> EY
		{
			add
			{
				_subscriptions.I(GZM.ME, value, null);
				LC.M(LoadedProviders, provider => provider.EY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.ME, value, null);
				LC.M(LoadedProviders, provider => provider.EY -= value);
			}
		}

		public event EventHandler<PDN<HN>> ZY
		{
			add
			{
				_subscriptions.I(GZM.YE, value, null);
				LC.M(LoadedProviders, provider => provider.ZY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.YE, value, null);
				LC.M(LoadedProviders, provider => provider.ZY -= value);
			}
		}

		public event EventHandler<QTN<HN>> GY
		{
			add
			{
				_subscriptions.I(GZM.UE, value, null);
				LC.M(LoadedProviders, provider => provider.GY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.UE, value, null);
				LC.M(LoadedProviders, provider => provider.GY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, RN>>> NY
		{
			add
			{
				_subscriptions.I(GZM.IE, value, null);
				LC.M(LoadedProviders, provider => provider.NY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.IE, value, null);
				LC.M(LoadedProviders, provider => provider.NY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, RN>>> MY
		{
			add
			{
				_subscriptions.I(GZM.HE, value, null);
				LC.M(LoadedProviders, provider => provider.MY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.HE, value, null);
				LC.M(LoadedProviders, provider => provider.MY -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, HN>>> YY
		{
			add
			{
				_subscriptions.I(GZM.XE, value, null);
				LC.M(LoadedProviders, provider => provider.YY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.XE, value, null);
				LC.M(LoadedProviders, provider => provider.YY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<RN, HN, HN>>> UY
		{
			add
			{
				_subscriptions.I(GZM.FE, value, null);
				LC.M(LoadedProviders, provider => provider.UY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.FE, value, null);
				LC.M(LoadedProviders, provider => provider.UY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> IY
		{
			add
			{
				_subscriptions.I(GZM.KE, value, null);
				LC.M(LoadedProviders, provider => provider.IY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.KE, value, null);
				LC.M(LoadedProviders, provider => provider.IY -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, HN>>> HY
		{
			add
			{
				_subscriptions.I(GZM.SE, value, null);
				LC.M(LoadedProviders, provider => provider.HY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.SE, value, null);
				LC.M(LoadedProviders, provider => provider.HY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> XY
		{
			add
			{
				_subscriptions.I(GZM.QE, value, null);
				LC.M(LoadedProviders, provider => provider.XY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.QE, value, null);
				LC.M(LoadedProviders, provider => provider.XY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, HN>>> FY
		{
			add
			{
				_subscriptions.I(GZM.WE, value, null);
				LC.M(LoadedProviders, provider => provider.FY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.WE, value, null);
				LC.M(LoadedProviders, provider => provider.FY -= value);
			}
		}

		public event EventHandler<QTN<HN>> KY
		{
			add
			{
				_subscriptions.I(GZM.AE, value, null);
				LC.M(LoadedProviders, provider => provider.KY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.AE, value, null);
				LC.M(LoadedProviders, provider => provider.KY -= value);
			}
		}

		public event EventHandler<PDN<HN>> SY
		{
			add
			{
				_subscriptions.I(GZM.LE, value, null);
				LC.M(LoadedProviders, provider => provider.SY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.LE, value, null);
				LC.M(LoadedProviders, provider => provider.SY -= value);
			}
		}

		public event EventHandler<PDN<HN>> QY
		{
			add
			{
				_subscriptions.I(GZM.OE, value, null);
				LC.M(LoadedProviders, provider => provider.QY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.OE, value, null);
				LC.M(LoadedProviders, provider => provider.QY -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeContent>>> WY
		{
			add
			{
				_subscriptions.I(GZM.DE, value, null);
				LC.M(LoadedProviders, provider => provider.WY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.DE, value, null);
				LC.M(LoadedProviders, provider => provider.WY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeContent>>> AY
		{
			add
			{
				_subscriptions.I(GZM.CE, value, null);
				LC.M(LoadedProviders, provider => provider.AY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.CE, value, null);
				LC.M(LoadedProviders, provider => provider.AY -= value);
			}
		}

		public event EventHandler<PDN<HN>> LY
		{
			add
			{
				_subscriptions.I(GZM.TE, value, null);
				LC.M(LoadedProviders, provider => provider.LY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.TE, value, null);
				LC.M(LoadedProviders, provider => provider.LY -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeAttributes>>> OY
		{
			add
			{
				_subscriptions.I(GZM.VE, value, null);
				LC.M(LoadedProviders, provider => provider.OY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.VE, value, null);
				LC.M(LoadedProviders, provider => provider.OY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> DY
		{
			add
			{
				_subscriptions.I(GZM.RE, value, null);
				LC.M(LoadedProviders, provider => provider.DY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.RE, value, null);
				LC.M(LoadedProviders, provider => provider.DY -= value);
			}
		}

		public event EventHandler<PDN<HN>> CY
		{
			add
			{
				_subscriptions.I(GZM.JE, value, null);
				LC.M(LoadedProviders, provider => provider.CY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.JE, value, null);
				LC.M(LoadedProviders, provider => provider.CY -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, string>>> TY
		{
			add
			{
				_subscriptions.I(GZM.LZ, value, null);
				LC.M(LoadedProviders, provider => provider.TY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.LZ, value, null);
				LC.M(LoadedProviders, provider => provider.TY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> VY
		{
			add
			{
				_subscriptions.I(GZM.OZ, value, null);
				LC.M(LoadedProviders, provider => provider.VY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.OZ, value, null);
				LC.M(LoadedProviders, provider => provider.VY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> RY
		{
			add
			{
				_subscriptions.I(GZM.DZ, value, null);
				LC.M(LoadedProviders, provider => provider.RY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.DZ, value, null);
				LC.M(LoadedProviders, provider => provider.RY -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, string, object>>> JY
		{
			add
			{
				_subscriptions.I(GZM.CZ, value, null);
				LC.M(LoadedProviders, provider => provider.JY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.CZ, value, null);
				LC.M(LoadedProviders, provider => provider.JY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, string, object>>> BY
		{
			add
			{
				_subscriptions.I(GZM.TZ, value, null);
				LC.M(LoadedProviders, provider => provider.BY += value);
			}
			remove
			{
				_subscriptions.Q(GZM.TZ, value, null);
				LC.M(LoadedProviders, provider => provider.BY -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, string>>> PU
		{
			add
			{
				_subscriptions.I(GZM.VZ, value, null);
				LC.M(LoadedProviders, provider => provider.PU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.VZ, value, null);
				LC.M(LoadedProviders, provider => provider.PU -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeTimeInfo>>> EU
		{
			add
			{
				_subscriptions.I(GZM.BE, value, null);
				LC.M(LoadedProviders, provider => provider.EU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.BE, value, null);
				LC.M(LoadedProviders, provider => provider.EU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> ZU
		{
			add
			{
				_subscriptions.I(GZM.PZ, value, null);
				LC.M(LoadedProviders, provider => provider.ZU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.PZ, value, null);
				LC.M(LoadedProviders, provider => provider.ZU -= value);
			}
		}

		public event EventHandler<PDN<HN>> GU
		{
			add
			{
				_subscriptions.I(GZM.EZ, value, null);
				LC.M(LoadedProviders, provider => provider.GU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.EZ, value, null);
				LC.M(LoadedProviders, provider => provider.GU -= value);
			}
		}

		public event EventHandler<QTN<HN>> NU
		{
			add
			{
				_subscriptions.I(GZM.ZZ, value, null);
				LC.M(LoadedProviders, provider => provider.NU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.ZZ, value, null);
				LC.M(LoadedProviders, provider => provider.NU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, long>>> MU
		{
			add
			{
				_subscriptions.I(GZM.GZ, value, null);
				LC.M(LoadedProviders, provider => provider.MU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.GZ, value, null);
				LC.M(LoadedProviders, provider => provider.MU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, long>>> YU
		{
			add
			{
				_subscriptions.I(GZM.NZ, value, null);
				LC.M(LoadedProviders, provider => provider.YU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.NZ, value, null);
				LC.M(LoadedProviders, provider => provider.YU -= value);
			}
		}

		public event EventHandler<QTN<HN>> UU
		{
			add
			{
				_subscriptions.I(GZM.MZ, value, null);
				LC.M(LoadedProviders, provider => provider.UU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.MZ, value, null);
				LC.M(LoadedProviders, provider => provider.UU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> IU
		{
			add
			{
				_subscriptions.I(GZM.YZ, value, null);
				LC.M(LoadedProviders, provider => provider.IU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.YZ, value, null);
				LC.M(LoadedProviders, provider => provider.IU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeAttributes>>> HU
		{
			add
			{
				_subscriptions.I(GZM.UZ, value, null);
				LC.M(LoadedProviders, provider => provider.HU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.UZ, value, null);
				LC.M(LoadedProviders, provider => provider.HU -= value);
			}
		}

		public event EventHandler<QTN<HN>> XU
		{
			add
			{
				_subscriptions.I(GZM.IZ, value, null);
				LC.M(LoadedProviders, provider => provider.XU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.IZ, value, null);
				LC.M(LoadedProviders, provider => provider.XU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> FU
		{
			add
			{
				_subscriptions.I(GZM.HZ, value, null);
				LC.M(LoadedProviders, provider => provider.FU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.HZ, value, null);
				LC.M(LoadedProviders, provider => provider.FU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeTimeInfo>>> KU
		{
			add
			{
				_subscriptions.I(GZM.XZ, value, null);
				LC.M(LoadedProviders, provider => provider.KU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.XZ, value, null);
				LC.M(LoadedProviders, provider => provider.KU -= value);
			}
		}

		public event EventHandler<QTN<HN>> SU
		{
			add
			{
				_subscriptions.I(GZM.FZ, value, null);
				LC.M(LoadedProviders, provider => provider.SU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.FZ, value, null);
				LC.M(LoadedProviders, provider => provider.SU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>> QU
		{
			add
			{
				_subscriptions.I(GZM.KZ, value, null);
				LC.M(LoadedProviders, provider => provider.QU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.KZ, value, null);
				LC.M(LoadedProviders, provider => provider.QU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeType, IEnumerable<HN>>>> WU
		{
			add
			{
				_subscriptions.I(GZM.SZ, value, null);
				LC.M(LoadedProviders, provider => provider.WU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.SZ, value, null);
				LC.M(LoadedProviders, provider => provider.WU -= value);
			}
		}

		public event EventHandler<QTN<Tuple<HN, NodeContentParameters>>> AU
		{
			add
			{
				_subscriptions.I(GZM.QZ, value, null);
				LC.M(LoadedProviders, provider => provider.AU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.QZ, value, null);
				LC.M(LoadedProviders, provider => provider.AU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>> LU
		{
			add
			{
				_subscriptions.I(GZM.WZ, value, null);
				LC.M(LoadedProviders, provider => provider.LU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.WZ, value, null);
				LC.M(LoadedProviders, provider => provider.LU -= value);
			}
		}

		public event EventHandler<PDN<Tuple<HN, NodeContentParameters, NodeContent>>> OU
		{
			add
			{
				_subscriptions.I(GZM.AZ, value, null);
				LC.M(LoadedProviders, provider => provider.OU += value);
			}
			remove
			{
				_subscriptions.Q(GZM.AZ, value, null);
				LC.M(LoadedProviders, provider => provider.OU -= value);
			}
		}

		/// <summary>
		/// Typed form of DK: it groups by WE in the same way, evaluates eagerly with ToArray, and
		/// forwards TNode to each group's provider.
		/// </summary>
		public IEnumerable<TNode> DK<TNode>(IEnumerable<RN> paths) where TNode : class, HN
		{
			return
				paths.GroupBy(path => path.WE)
					.SelectMany(group => ((UN)QDE.KE(group.Key)).DK<TNode>(group))
					.ToArray();
		}

		/// <summary>
		/// Path-based lookup that forwards TNode to the provider picked by QE.
		/// </summary>
		public TNode CK<TNode>(RN path) where TNode : class, HN
		{
			IN provider = QDE.QE(path);
			return ((UN)provider).CK<TNode>(path);
		}

		public void OQ()
		{
		}

		/// <summary>
		/// Unlike CQ and VQ, this applies no resolver here, so loaded providers and handler wiring
		/// stay as they are.
		/// </summary>
		public void DQ(IWN resolver)
		{
			((WWN)_provider).DQ(resolver);
		}

		/// <summary>
		/// The main provider gets the resolver first. The current resolver then merges it through
		/// DE, and the merged result is applied and stored.
		/// </summary>
		public void CQ(IWN resolver)
		{
			((WWN)_provider).CQ(resolver);
			IWN merged = QDE.DE(resolver);
			ApplyResolver(merged);
		}

		/// <summary>
		/// Returns the same object as QDE.
		/// </summary>
		public IWN TQ()
		{
			return QDE;
		}

		/// <summary>
		/// The transform is applied to the main provider and then, through CE, to the current
		/// resolver; the result is applied and stored.
		/// </summary>
		public void VQ(Func<IWN, IWN> transform)
		{
			((WWN)_provider).VQ(transform);
			IWN transformed = QDE.CE(transform);
			ApplyResolver(transformed);
		}

		/// <summary>
		/// Also queried by the create rule in ApplyReadOnlyMountRestrictions.
		/// </summary>
		public OEM RQ()
		{
			return ((WWN)_provider).RQ();
		}

		#endregion implementations

		/// <summary>
		/// Both constructors call this first. _resolver starts holding null and _providers an empty
		/// sequence, so the first UpdateProviders treats every provider as new.
		/// </summary>
		private void Initialize()
		{
			_resolver = new QD<IWN>((IWN)null);
			_protocolNames = new NDN();
			_providers = new QD<IEnumerable<QWN>>(Enumerable.Empty<QWN>());
			_subscriptions = new MIM();
			_disposed = false;
		}

		/// <summary>
		/// The order matters. Handlers are rewired and resolver-aware providers are notified while
		/// QDE still returns the previous resolver; only then is the new one stored.
		/// </summary>
		private void ApplyResolver(IWN resolver)
		{
			UpdateProviders(resolver);
			NotifyResolverAware(resolver);
			_resolver.U(resolver);
		}

		private void NotifyResolverAware(IWN resolver)
		{
			// Each provider from the new resolver that implements WWN receives the new resolver
			// through its CQ.
			LC.M(resolver.AE().OfType<WWN>(), aware => aware.CQ(resolver));
		}

		/// <summary>
		/// Example: loaded {P1, P2} and incoming {P2, P3} give added {P3} and removed {P1}, and
		/// {P2, P3} is stored. Equality is decided by the GT&lt;QWN&gt; comparer.
		/// </summary>
		private void UpdateProviders(IWN resolver)
		{
			IEnumerable<QWN> current = LoadedProviders;

			// Only providers that are QWN take part in event wiring; the array is built once so
			// both diffs see the same list.
			QWN[] providers = resolver.AE().OfType<QWN>().ToArray();

			// Except is lazy and also drops duplicates. Both diffs are enumerated inside the
			// helpers, which happens before _providers is replaced.
			IEnumerable<QWN> added = providers.Except(current, new GT<QWN>());
			AttachHandlers(added);

			IEnumerable<QWN> removed = current.Except(providers, new GT<QWN>());
			DetachHandlers(removed);

			// Stored only after rewiring, so LoadedProviders never lists a provider that lacks the
			// recorded handlers.
			_providers.U(providers);
		}

		/// <summary>
		/// An Except result is not an array, so it gets materialized. An empty set returns before
		/// _subscriptions is read.
		/// </summary>
		private void AttachHandlers(IEnumerable<QWN> added)
		{
			QWN[] providers = added as QWN[] ?? added.ToArray();
			if (!providers.Any())
			{
				return;
			}

			IEnumerable<KeyValuePair<object, Delegate>> handlers = _subscriptions.O();
			LC.M(providers, provider => IZM.TM(provider, handlers));
		}

		/// <summary>
		/// Mirrors AttachHandlers, but passes each dropped provider and the recorded pairs to
		/// IZM.VM.
		/// </summary>
		private void DetachHandlers(IEnumerable<QWN> removed)
		{
			QWN[] providers = removed as QWN[] ?? removed.ToArray();
			if (!providers.Any())
			{
				return;
			}

			IEnumerable<KeyValuePair<object, Delegate>> handlers = _subscriptions.O();
			LC.M(providers, provider => IZM.VM(provider, handlers));
		}

		/// <summary>
		/// Protocol must already be set, because the SUM is named after it. The read-only wrap
		/// comes before linking, so links are made under the root of the restricted provider. The
		/// final HZM wrap is the _provider that the constructor passes to LE.
		/// </summary>
		private void CreateMainProvider()
		{
			_provider = new SUM(Protocol);
			((WWN)_provider).OQ();

			ApplyReadOnlyMountRestrictions();

			// Links each provider from the constructor's resolver under the main root.
			LinkProviders(((UN)_provider).VK(), QDE.AE());

			_provider = new HZM(IZM.DM(_provider));
		}

		/// <summary>
		/// Applies only when the settings enable it; otherwise _provider stays the bare SUM.
		/// </summary>
		private void ApplyReadOnlyMountRestrictions()
		{
			if (!VfsFileSystemSettings.IsReadOnlyMountCapableFileSystem)
			{
				return;
			}
			// The rules call VK, RQ and CK on this instance when they run, so they see the
			// _provider and QDE of that moment, not those that existed when the rules were built.
			// Link and directory creation are never prohibited.
			CMM.DMM restrictions = new CMM.DMM
			{
				CreateProhibited = (path, parent) =>
				{
					// Creation is refused only when parent.FG is false, VEM.EE(parent) is false
					// and path.EZ holds against the current root's UG; in that case the answer is
					// the negation of RQ().B(path). Every other case is allowed.
					if (!parent.FG &&
					    !VEM.EE(parent) &&
					    path.EZ(((HN)VK()).UG))
					{
						return !RQ().B(path);
					}
					return false;
				},
				DeleteProhibited = path =>
				{
					// Deletion is refused exactly when VEM.EE is false for the node found at path.
					return !CanDelete(path);
				},
				MakeLinkProhibited = () =>
				{
					return false;
				},
				MakeDirectoryProhibited = () =>
				{
					return false;
				},
				SetContentProhibited = (path, content) =>
				{
					// Content changes are refused when the node at path has FG false; CK resolves
					// that node through QDE at call time.
					return !CK(path).FG;
				}
			};

			// The restricted provider returned by IZM.WM replaces the bare SUM.
			_provider = IZM.WM(_provider, restrictions);
		}

		/// <summary>
		/// Looks the node up through CK, so routing by the current resolver decides which node is
		/// tested.
		/// </summary>
		private bool CanDelete(RN path)
		{
			HN node = CK(path);
			return VEM.EE(node);
		}

		private void LinkProviders(XN root, IEnumerable<IN> providers)
		{
			IN owner = ((HN)root).FileSystemProvider;
			// Aggregate serves as a loop. The accumulator is returned unchanged, so every link is
			// created directly under the root. No providers means no links.
			providers.Aggregate(root, (current, provider) =>
			{
				EN parameters = new EN();
				// The link target is the root returned by the provider's VK; the provider must
				// implement UN.
				parameters.EE("Extended property - link node target", ((UN)provider).VK());

				// The root's own provider must implement YN. Each link is named with the linked
				// provider's Protocol, and WG is called on it once it is created.
				KN link = ((YN)owner).WK(provider.Protocol, current, parameters);
				((HN)link).WG();
				return current;
			});
		}
	}
}
