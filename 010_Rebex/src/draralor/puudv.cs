/*
 * Wraps a node provider (mhcfz) that is created lazily and bound to the wrapping object. Nearly
 * every interface method, property and event is forwarded to that provider through bdrlu, so the
 * first use of any of them creates it. Static factory methods build the provider in different
 * ways: from a fixed provider, a disk provider, a virtual provider, or a custom
 * ReadOnlyFileSystemProvider whose root directory is created while a pending context holds the new
 * instance. The public lookup methods turn NodePath or string paths into absolute dxtkw paths,
 * fetch mjaeq nodes from the provider and turn them into NodeBase objects with RepelteDorde. A
 * notifier and a service object are each created on first request, and Dispose releases the
 * provider and any notifier that was created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace draralor
{
    /// <summary>
    /// The class keeps no node state of its own: the Lazy provider, the per-instance notifier and
    /// service holders, and the settings object are everything a forwarded call can reach.
    /// </summary>
    internal sealed class puudv : ajmgu, mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, eurge
    {
        /// <summary>
        /// Adapts the caller's factory delegate for the Lazy so that every provider it produces is
        /// tied back to its owning instance.
        /// </summary>
        private sealed class ProviderBinder
        {
            /// <summary>
            /// Set by the constructor to the instance under construction. Create later stores it
            /// into the new provider's pstmz.
            /// </summary>
            public puudv Owner;

            /// <summary>
            /// Null is rejected by the constructor before the Lazy is built, so Create can call it
            /// without a check.
            /// </summary>
            public Func<mhcfz> CreateProvider;

            /// <summary>
            /// Runs inside the Lazy, so it runs when bdrlu is first read and not during
            /// construction.
            /// </summary>
            public mhcfz Create()
            {
                mhcfz provider = this.CreateProvider();
                ((vnyuc)provider).pstmz = this.Owner;
                return provider;
            }
        }

        /// <summary>
        /// Holds the path array that thpbo passes to the provider, so Resolve can find the path
        /// that matches each returned node.
        /// </summary>
        private sealed class NodeResolver
        {
            public dxtkw[] Paths;

            public puudv Owner;

            /// <summary>
            /// Used as a Select selector with an index. It relies on the index of each node
            /// matching the position of its path in Paths.
            /// </summary>
            public NodeBase Resolve(mjaeq node, int index)
            {
                // For example, with Paths [a, b] the second node returned by the provider is
                // resolved as RepelteDorde(b, node).
                return this.Owner.RepelteDorde(this.Paths[index], node);
            }
        }

        /// <summary>
        /// Returns one provider that already exists. Used by enawv, where the caller supplies the
        /// provider directly.
        /// </summary>
        private sealed class FixedProvider
        {
            public mhcfz Provider;

            public mhcfz Get()
            {
                return this.Provider;
            }
        }

        /// <summary>
        /// Holds the inputs for a virtual provider until the Lazy asks for one, so the provider is
        /// only built when first used.
        /// </summary>
        private sealed class VirtualProviderFactory
        {
            public FileSystemProviderSettings Settings;

            public bool ReadOnly;

            public string RootPath;

            public mhcfz Create()
            {
                // ReadOnly is carried into the options flag fknwy, so rhjqf and the writable
                // factories differ only in this value.
                cytrv options = new cytrv
                {
                    fknwy = this.ReadOnly
                };
                // The wfktx argument is built from an empty vnyuc sequence.
                mhcfz provider = new czqwq(this.RootPath, (bejcd)new wfktx(Enumerable.Empty<vnyuc>()), options);
                // The raw virtual provider is passed through hutxg.zuhcu together with the same
                // settings object that CreateVirtualFileSystem created.
                return hutxg.zuhcu(this.Settings, provider);
            }
        }

        /// <summary>
        /// Same shape as FixedProvider. It holds the provider that CreateFromProvider has already
        /// wrapped with igtwx.iitvq.
        /// </summary>
        private sealed class WrappedProvider
        {
            public mhcfz Provider;

            public mhcfz Get()
            {
                return this.Provider;
            }
        }

        /// <summary>
        /// Builds the provider for a ReadOnlyFileSystemProvider source on first use. It adds a
        /// read-only wrapping step when ReadOnly is set.
        /// </summary>
        private sealed class CustomProviderFactory
        {
            public ReadOnlyFileSystemProvider Source;

            public bool ReadOnly;

            public mhcfz Create()
            {
                Func<mhcfz, mhcfz> transform;
                // Read-only sources get igtwx.lhxws applied. Read-write sources get an identity
                // selector, so the provider passes through unchanged.
                if (this.ReadOnly)
                {
                    transform = (mhcfz provider) => igtwx.lhxws(provider);
                }
                else
                {
                    transform = (mhcfz provider) => provider;
                }
                Func<mhcfz, mhcfz> selector = transform;
                // pzhoo receives a one-element array holding the chosen selector.
                return this.Source.pzhoo(new Func<mhcfz, mhcfz>[] {selector});
            }
        }

        /// <summary>
        /// Carries the pending context that CreateFromCustomProvider publishes through tboxf while
        /// the source builds its root directory.
        /// </summary>
        internal class uorlk
        {
            /// <summary>
            /// The file system instance being created for the custom source.
            /// </summary>
            public puudv yeewp { get; set; }

            /// <summary>
            /// Set to the source's hjkgo method group, so code that reads the context can call back
            /// into the source for a node.
            /// </summary>
            public Action<mjaeq> dwejx { get; set; }
        }

        /// <summary>
        /// Empty marker type. It is passed as the type argument to rootPathSource.vjwaf when a root
        /// path is needed for a virtual file system.
        /// </summary>
        private class poemq
        {
        }

        /// <summary>
        /// Empty marker type. It is passed as the type argument to rootPathSource.vjwaf when a root
        /// path is needed for a disk file system.
        /// </summary>
        private class yilti
        {
        }

        /// <summary>
        /// Same text as the FileSystemException message thrown by CreateRootDirectory when the
        /// source returns no root.
        /// </summary>
        internal const string arrdl = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";

        internal const string dviuj = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";

        /// <summary>
        /// Created fresh in every constructor call and passed to the dispose wrapper as the key for
        /// this instance.
        /// </summary>
        private readonly Guid instanceId;

        /// <summary>
        /// Stays empty until akrnh is first read or xojfv asks for a FileSystemNotifier.
        /// </summary>
        private readonly kpurs<FileSystemNotifier> notifierHolder;

        private readonly kpurs<qgevu> serviceHolder;

        /// <summary>
        /// Lazy&lt;T&gt; built from a Func uses thread-safe execution-and-publication mode. The
        /// factory runs at most once, and if it throws, that exception is cached and thrown again
        /// on every later read.
        /// </summary>
        private readonly Lazy<mhcfz> lazyProvider;

        /// <summary>
        /// The one shared marker instance passed to rootPathSource for virtual roots.
        /// </summary>
        private static readonly poemq virtualRootMarker = new poemq();

        /// <summary>
        /// The one shared marker instance passed to rootPathSource for disk roots.
        /// </summary>
        private static readonly yilti diskRootMarker = new yilti();

        private static readonly ufwhl rootPathSource = new goedh();

        /// <summary>
        /// Backing store for tboxf. The getter of tboxf takes the value and clears it in one step.
        /// </summary>
        private static readonly rifik<uorlk> pendingContext = new rifik<uorlk>();

        private FileSystemProviderSettings settings;

        private FileSystemProvider fileSystemProvider;

        /// <summary>
        /// Delegate cache for IsNotifierMissing. It is filled without locking, so two first calls
        /// at the same moment would just store equivalent delegates.
        /// </summary>
        private static Func<FileSystemNotifier, FileSystemNotifier, bool> notifierMissingCheck;

        private static Func<qgevu, qgevu, bool> serviceMissingCheck;

        /// <summary>
        /// The binder is set up before the null check, but the check still runs before the Lazy or
        /// any other field is created.
        /// </summary>
        internal puudv(Func<mhcfz> vfsProviderFunc, FileSystemProvider provider)
        {
            ProviderBinder binder = new ProviderBinder();
            binder.CreateProvider = vfsProviderFunc;
            binder.Owner = this;
            if (binder.CreateProvider == null)
            {
                throw new ArgumentNullException("vfsProviderFunc");
            }
            // Nothing calls the factory yet. The provider is created the first time bdrlu is read.
            this.lazyProvider = new Lazy<mhcfz>(new Func<mhcfz>(binder.Create));
            this.serviceHolder = new kpurs<qgevu>();
            this.notifierHolder = new kpurs<FileSystemNotifier>();
            this.instanceId = Guid.NewGuid();
            FileSystemProvider actualProvider = provider;
            // The cast to object makes this a reference comparison, so any equality operator
            // defined on FileSystemProvider is ignored.
            if ((object)actualProvider == null)
            {
                // With no provider given, ofhns receives a Lazy over GetSelf. This lets it reach
                // this instance later without using it while construction is still running.
                actualProvider = new ofhns(new Lazy<puudv>(new Func<puudv>(this.GetSelf)));
            }
            this.qgpum = actualProvider;
            // Default settings are applied first. The three-argument constructor then overwrites
            // them with its own copy.
            this.jpysh = FileSystemProviderSettings.Default.gtxkr();
        }

        /// <summary>
        /// The chained constructor runs completely, including its null checks and default settings,
        /// before settings is checked here.
        /// </summary>
        internal puudv(Func<mhcfz> vfsProviderFunc, FileSystemProvider provider, FileSystemProviderSettings settings) : this(vfsProviderFunc, provider)
        {
            if ((object)settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            // Keeps the result of gtxkr on the given settings instead of the caller's object
            // itself.
            this.jpysh = settings.gtxkr();
        }

        /// <summary>
        /// Reading this creates the provider if it does not exist yet. ToAbsolutePath uses it as
        /// the base for every absolute path.
        /// </summary>
        public string pikfd
        {
            get
            {
                return this.bdrlu.lcjlf;
            }
        }

        /// <summary>
        /// Every forwarded member goes through this getter, so whichever one is used first triggers
        /// provider creation.
        /// </summary>
        internal mhcfz bdrlu
        {
            get
            {
                return this.lazyProvider.Value;
            }
        }

        /// <summary>
        /// Creates the notifier on first read and keeps it in notifierHolder from then on.
        /// </summary>
        internal FileSystemNotifier akrnh
        {
            get
            {
                // Fast path: once a notifier is stored, no new candidate is built.
                if (this.notifierHolder.gxujb == null)
                {
                    // The candidate is bound to this instance. It may not end up stored if the
                    // holder already contains a notifier.
                    FileSystemNotifier fileSystemNotifier = new FileSystemNotifier(this);
                    if (puudv.notifierMissingCheck == null)
                    {
                        puudv.notifierMissingCheck = new Func<FileSystemNotifier, FileSystemNotifier, bool>(puudv.IsNotifierMissing);
                    }
                    // IsNotifierMissing ignores the candidate and reports true only while the
                    // holder has no notifier.
                    this.notifierHolder.njyox(fileSystemNotifier, puudv.notifierMissingCheck);
                }
                // Returns the value read back from the holder rather than the local candidate, so
                // every caller gets the stored notifier.
                return this.notifierHolder.gxujb;
            }
        }

        public FileSystemProviderSettings jpysh
        {
            get
            {
                return this.settings;
            }
            private set
            {
                this.settings = value;
            }
        }

        /// <summary>
        /// Read-once static slot. The getter returns the current context and clears it, so a second
        /// read returns null until a new context is set.
        /// </summary>
        internal static uorlk tboxf
        {
            get
            {
                uorlk context = puudv.pendingContext.etyox;
                // Clearing on read keeps the context from reaching later callers after it has been
                // taken once.
                puudv.pendingContext.etyox = null;
                return context;
            }
            // CreateFromCustomProvider sets this just before the root directory is created and
            // sets it to null in a finally block afterwards.
            set
            {
                puudv.pendingContext.etyox = value;
            }
        }

        internal FileSystemProvider qgpum
        {
            get
            {
                return this.fileSystemProvider;
            }
            set
            {
                this.fileSystemProvider = value;
            }
        }

        /// <summary>
        /// Creates the service object on first read, using the same check-then-store pattern as
        /// akrnh.
        /// </summary>
        qgevu eurge.pfhxy
        {
            get
            {
                // The cast to object forces a reference null check and ignores any equality
                // operator defined on qgevu.
                if ((object)this.serviceHolder.gxujb == null)
                {
                    // The service is built over a tooxo that wraps the provider, so this read also
                    // creates the provider if it does not exist yet.
                    qgevu service = djfxu.rbnff(new tooxo(this.bdrlu));
                    if (puudv.serviceMissingCheck == null)
                    {
                        puudv.serviceMissingCheck = new Func<qgevu, qgevu, bool>(puudv.IsServiceMissing);
                    }
                    this.serviceHolder.njyox(service, puudv.serviceMissingCheck);
                }
                return this.serviceHolder.gxujb;
            }
        }

        /// <summary>
        /// This method and the interface members that follow are pure pass-throughs to bdrlu. They
        /// add no checks, so argument handling and results come entirely from the provider.
        /// </summary>
        T frrxi.nvsmb<T>(object owner, string key)
        {
            return this.bdrlu.nvsmb<T>(owner, key);
        }

        void frrxi.qudog<T>(object owner, string key, T value)
        {
            this.bdrlu.qudog<T>(owner, key, value);
        }

        xupth djtzj.oaadk(string name, arifr parent, rppwj options)
        {
            return this.bdrlu.oaadk(name, parent, options);
        }

        xnque djtzj.gunyl(string name, arifr parent, rppwj options)
        {
            return this.bdrlu.gunyl(name, parent, options);
        }

        arifr djtzj.trqzn(string name, arifr parent, rppwj options)
        {
            return this.bdrlu.trqzn(name, parent, options);
        }

        IEnumerable<mjaeq> tlcfs.oedyl(IEnumerable<dxtkw> paths)
        {
            return this.bdrlu.oedyl(paths);
        }

        IEnumerable<TNode> tlcfs.sntuj<TNode>(IEnumerable<dxtkw> paths)
        {
            return this.bdrlu.sntuj<TNode>(paths);
        }

        mjaeq tlcfs.rqbum(dxtkw path)
        {
            return this.bdrlu.rqbum(path);
        }

        TNode tlcfs.lovxb<TNode>(dxtkw path)
        {
            return this.bdrlu.lovxb<TNode>(path);
        }

        bool tlcfs.nvocv(dxtkw path)
        {
            return this.bdrlu.nvocv(path);
        }

        bool tlcfs.whecn(mjaeq node)
        {
            return this.bdrlu.whecn(node);
        }

        string vnyuc.lcjlf
        {
            get
            {
                return this.bdrlu.lcjlf;
            }
        }

        dhzpv vnyuc.agfus
        {
            get
            {
                return this.bdrlu.agfus;
            }
        }

        /// <summary>
        /// Forwarded to the provider's pstmz, which ProviderBinder.Create sets to this instance
        /// when the provider is first created.
        /// </summary>
        object vnyuc.pstmz
        {
            get
            {
                return this.bdrlu.pstmz;
            }
            set
            {
                // Writing through here replaces the owner value that ProviderBinder stored on the
                // provider.
                this.bdrlu.pstmz = value;
            }
        }

        arifr tlcfs.ltbav()
        {
            return this.bdrlu.ltbav();
        }

        mjaeq vnyuc.fvsyz(mjaeq source, mjaeq target)
        {
            return this.bdrlu.fvsyz(source, target);
        }

        mjaeq vnyuc.tpbco(dxtkw source, mjaeq target)
        {
            return this.bdrlu.tpbco(source, target);
        }

        mjaeq vnyuc.ljqhx(mjaeq node, string name)
        {
            return this.bdrlu.ljqhx(node, name);
        }

        mjaeq vnyuc.xpayb(dxtkw path, string name)
        {
            return this.bdrlu.xpayb(path, name);
        }

        mjaeq vnyuc.jfksa(mjaeq source, mjaeq target)
        {
            return this.bdrlu.jfksa(source, target);
        }

        mjaeq vnyuc.gpujf(mjaeq source, dxtkw target)
        {
            return this.bdrlu.gpujf(source, target);
        }

        mjaeq vnyuc.dosdi(dxtkw source, mjaeq target)
        {
            return this.bdrlu.dosdi(source, target);
        }

        mjaeq vnyuc.qbcbc(mjaeq source, mjaeq target)
        {
            return this.bdrlu.qbcbc(source, target);
        }

        mjaeq vnyuc.vagwu(dxtkw source, dxtkw target)
        {
            return this.bdrlu.vagwu(source, target);
        }

        mjaeq vnyuc.rqyxv(dxtkw source, mjaeq target)
        {
            return this.bdrlu.rqyxv(source, target);
        }

        mjaeq vnyuc.asukq(mjaeq source, dxtkw target)
        {
            return this.bdrlu.asukq(source, target);
        }

        mjaeq vnyuc.zlays(mjaeq node)
        {
            return this.bdrlu.zlays(node);
        }

        mjaeq vnyuc.dvsxl(dxtkw path)
        {
            return this.bdrlu.dvsxl(path);
        }

        NodeContent vnyuc.wqnyg(dxtkw path, NodeContentParameters parameters)
        {
            return this.bdrlu.wqnyg(path, parameters);
        }

        NodeContent vnyuc.wmzwf(mjaeq node, NodeContentParameters parameters)
        {
            return this.bdrlu.wmzwf(node, parameters);
        }

        mjaeq vnyuc.iynxi(dxtkw path, NodeContent content)
        {
            return this.bdrlu.iynxi(path, content);
        }

        mjaeq vnyuc.qrwne(mjaeq node, NodeContent content)
        {
            return this.bdrlu.qrwne(node, content);
        }

        mjaeq vnyuc.luhmi(mjaeq node, NodeAttributes attributes)
        {
            return this.bdrlu.luhmi(node, attributes);
        }

        mjaeq vnyuc.faejy(dxtkw path, NodeAttributes attributes)
        {
            return this.bdrlu.faejy(path, attributes);
        }

        long vnyuc.aiilx(mjaeq node)
        {
            return this.bdrlu.aiilx(node);
        }

        long vnyuc.adzqy(dxtkw path)
        {
            return this.bdrlu.adzqy(path);
        }

        NodeAttributes vnyuc.otxfh(mjaeq node)
        {
            return this.bdrlu.otxfh(node);
        }

        NodeAttributes vnyuc.axdpc(dxtkw path)
        {
            return this.bdrlu.axdpc(path);
        }

        NodeTimeInfo vnyuc.myesz(mjaeq node)
        {
            return this.bdrlu.myesz(node);
        }

        NodeTimeInfo vnyuc.cjaqb(dxtkw path)
        {
            return this.bdrlu.cjaqb(path);
        }

        mjaeq vnyuc.wiqxe(mjaeq node, NodeTimeInfo timeInfo)
        {
            return this.bdrlu.wiqxe(node, timeInfo);
        }

        mjaeq vnyuc.aqbzi(dxtkw path, NodeTimeInfo timeInfo)
        {
            return this.bdrlu.aqbzi(path, timeInfo);
        }

        IEnumerable<TNode> vnyuc.mrfpq<TNode>(mjaeq node, NodeType nodeType)
        {
            return this.bdrlu.mrfpq<TNode>(node, nodeType);
        }

        IEnumerable<TNode> vnyuc.swbfh<TNode>(dxtkw path, NodeType nodeType)
        {
            return this.bdrlu.swbfh<TNode>(path, nodeType);
        }

        dxtkw vnyuc.hwogm(mjaeq node)
        {
            return this.bdrlu.hwogm(node);
        }

        /// <summary>
        /// Every event accessor adds or removes the handler directly on the provider's event of the
        /// same name. Subscribing therefore creates the provider, and the handlers are stored by
        /// the provider, not by this class.
        /// </summary>
        event EventHandler<oljsd<object>> mhcfz.rlizd
        {
            add
            {
                this.bdrlu.rlizd += value;
            }
            remove
            {
                this.bdrlu.rlizd -= value;
            }
        }

        event EventHandler<knoka<arifr>> mhcfz.autdr
        {
            add
            {
                this.bdrlu.autdr += value;
            }
            remove
            {
                this.bdrlu.autdr -= value;
            }
        }

        event EventHandler<knoka<arifr>> mhcfz.lvjgb
        {
            add
            {
                this.bdrlu.lvjgb += value;
            }
            remove
            {
                this.bdrlu.lvjgb -= value;
            }
        }

        event EventHandler<oljsd<IEnumerable<dxtkw>>> mhcfz.hrbpb
        {
            add
            {
                this.bdrlu.hrbpb += value;
            }
            remove
            {
                this.bdrlu.hrbpb -= value;
            }
        }

        event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> mhcfz.wdcsg
        {
            add
            {
                this.bdrlu.wdcsg += value;
            }
            remove
            {
                this.bdrlu.wdcsg -= value;
            }
        }

        event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> mhcfz.urlbn
        {
            add
            {
                this.bdrlu.urlbn += value;
            }
            remove
            {
                this.bdrlu.urlbn -= value;
            }
        }

        event EventHandler<oljsd<dxtkw>> mhcfz.ohcep
        {
            add
            {
                this.bdrlu.ohcep += value;
            }
            remove
            {
                this.bdrlu.ohcep -= value;
            }
        }

        event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> mhcfz.skdtr
        {
            add
            {
                this.bdrlu.skdtr += value;
            }
            remove
            {
                this.bdrlu.skdtr -= value;
            }
        }

        event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> mhcfz.iegox
        {
            add
            {
                this.bdrlu.iegox += value;
            }
            remove
            {
                this.bdrlu.iegox -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.vccdj
        {
            add
            {
                this.bdrlu.vccdj += value;
            }
            remove
            {
                this.bdrlu.vccdj -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, bool>>> mhcfz.vnhay
        {
            add
            {
                this.bdrlu.vnhay += value;
            }
            remove
            {
                this.bdrlu.vnhay -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, bool>>> mhcfz.oipti
        {
            add
            {
                this.bdrlu.oipti += value;
            }
            remove
            {
                this.bdrlu.oipti -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.iirqc
        {
            add
            {
                this.bdrlu.iirqc += value;
            }
            remove
            {
                this.bdrlu.iirqc -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.dsfrj
        {
            add
            {
                this.bdrlu.dsfrj += value;
            }
            remove
            {
                this.bdrlu.dsfrj -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.wniys
        {
            add
            {
                this.bdrlu.wniys += value;
            }
            remove
            {
                this.bdrlu.wniys -= value;
            }
        }

        event EventHandler<oljsd<Tuple<string, mjaeq>>> mhcfz.rwnul
        {
            add
            {
                this.bdrlu.rwnul += value;
            }
            remove
            {
                this.bdrlu.rwnul -= value;
            }
        }

        event EventHandler<knoka<Tuple<string, mjaeq>>> mhcfz.soisr
        {
            add
            {
                this.bdrlu.soisr += value;
            }
            remove
            {
                this.bdrlu.soisr -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> mhcfz.bacfa
        {
            add
            {
                this.bdrlu.bacfa += value;
            }
            remove
            {
                this.bdrlu.bacfa -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.jvjli
        {
            add
            {
                this.bdrlu.jvjli += value;
            }
            remove
            {
                this.bdrlu.jvjli -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> mhcfz.znqmu
        {
            add
            {
                this.bdrlu.znqmu += value;
            }
            remove
            {
                this.bdrlu.znqmu -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> mhcfz.cxlum
        {
            add
            {
                this.bdrlu.cxlum += value;
            }
            remove
            {
                this.bdrlu.cxlum -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> mhcfz.iejhh
        {
            add
            {
                this.bdrlu.iejhh += value;
            }
            remove
            {
                this.bdrlu.iejhh -= value;
            }
        }

        event EventHandler<knoka<Tuple<dxtkw, mjaeq, mjaeq>>> mhcfz.svuiq
        {
            add
            {
                this.bdrlu.svuiq += value;
            }
            remove
            {
                this.bdrlu.svuiq -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> mhcfz.uazya
        {
            add
            {
                this.bdrlu.uazya += value;
            }
            remove
            {
                this.bdrlu.uazya -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> mhcfz.cpzqz
        {
            add
            {
                this.bdrlu.cpzqz += value;
            }
            remove
            {
                this.bdrlu.cpzqz -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> mhcfz.bdxpt
        {
            add
            {
                this.bdrlu.bdxpt += value;
            }
            remove
            {
                this.bdrlu.bdxpt -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> mhcfz.dfaai
        {
            add
            {
                this.bdrlu.dfaai += value;
            }
            remove
            {
                this.bdrlu.dfaai -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.vdnfj
        {
            add
            {
                this.bdrlu.vdnfj += value;
            }
            remove
            {
                this.bdrlu.vdnfj -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.xrvyi
        {
            add
            {
                this.bdrlu.xrvyi += value;
            }
            remove
            {
                this.bdrlu.xrvyi -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.oabvo
        {
            add
            {
                this.bdrlu.oabvo += value;
            }
            remove
            {
                this.bdrlu.oabvo -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, NodeContent>>> mhcfz.zormr
        {
            add
            {
                this.bdrlu.zormr += value;
            }
            remove
            {
                this.bdrlu.zormr -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeContent>>> mhcfz.nxvvl
        {
            add
            {
                this.bdrlu.nxvvl += value;
            }
            remove
            {
                this.bdrlu.nxvvl -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.ehtod
        {
            add
            {
                this.bdrlu.ehtod += value;
            }
            remove
            {
                this.bdrlu.ehtod -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, NodeAttributes>>> mhcfz.muuau
        {
            add
            {
                this.bdrlu.muuau += value;
            }
            remove
            {
                this.bdrlu.muuau -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> mhcfz.qmtpc
        {
            add
            {
                this.bdrlu.qmtpc += value;
            }
            remove
            {
                this.bdrlu.qmtpc -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.luahk
        {
            add
            {
                this.bdrlu.luahk += value;
            }
            remove
            {
                this.bdrlu.luahk -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, string>>> mhcfz.accat
        {
            add
            {
                this.bdrlu.accat += value;
            }
            remove
            {
                this.bdrlu.accat -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, string, object>>> mhcfz.pnoiv
        {
            add
            {
                this.bdrlu.pnoiv += value;
            }
            remove
            {
                this.bdrlu.pnoiv -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, string, object>>> mhcfz.xisue
        {
            add
            {
                this.bdrlu.xisue += value;
            }
            remove
            {
                this.bdrlu.xisue -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, string, object>>> mhcfz.qxgvw
        {
            add
            {
                this.bdrlu.qxgvw += value;
            }
            remove
            {
                this.bdrlu.qxgvw -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, string, object>>> mhcfz.tfbax
        {
            add
            {
                this.bdrlu.tfbax += value;
            }
            remove
            {
                this.bdrlu.tfbax -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, string>>> mhcfz.nucjg
        {
            add
            {
                this.bdrlu.nucjg += value;
            }
            remove
            {
                this.bdrlu.nucjg -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> mhcfz.swnkk
        {
            add
            {
                this.bdrlu.swnkk += value;
            }
            remove
            {
                this.bdrlu.swnkk -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> mhcfz.bfsuo
        {
            add
            {
                this.bdrlu.bfsuo += value;
            }
            remove
            {
                this.bdrlu.bfsuo -= value;
            }
        }

        event EventHandler<knoka<mjaeq>> mhcfz.yglfx
        {
            add
            {
                this.bdrlu.yglfx += value;
            }
            remove
            {
                this.bdrlu.yglfx -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.itzkm
        {
            add
            {
                this.bdrlu.itzkm += value;
            }
            remove
            {
                this.bdrlu.itzkm -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, long>>> mhcfz.nnflr
        {
            add
            {
                this.bdrlu.nnflr += value;
            }
            remove
            {
                this.bdrlu.nnflr -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, long>>> mhcfz.uabcg
        {
            add
            {
                this.bdrlu.uabcg += value;
            }
            remove
            {
                this.bdrlu.uabcg -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.ulfcc
        {
            add
            {
                this.bdrlu.ulfcc += value;
            }
            remove
            {
                this.bdrlu.ulfcc -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> mhcfz.avijc
        {
            add
            {
                this.bdrlu.avijc += value;
            }
            remove
            {
                this.bdrlu.avijc -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> mhcfz.kfmhy
        {
            add
            {
                this.bdrlu.kfmhy += value;
            }
            remove
            {
                this.bdrlu.kfmhy -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.nuwcp
        {
            add
            {
                this.bdrlu.nuwcp += value;
            }
            remove
            {
                this.bdrlu.nuwcp -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> mhcfz.tvrwt
        {
            add
            {
                this.bdrlu.tvrwt += value;
            }
            remove
            {
                this.bdrlu.tvrwt -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> mhcfz.erbtp
        {
            add
            {
                this.bdrlu.erbtp += value;
            }
            remove
            {
                this.bdrlu.erbtp -= value;
            }
        }

        event EventHandler<oljsd<mjaeq>> mhcfz.bdpot
        {
            add
            {
                this.bdrlu.bdpot += value;
            }
            remove
            {
                this.bdrlu.bdpot -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> mhcfz.mbjcw
        {
            add
            {
                this.bdrlu.mbjcw += value;
            }
            remove
            {
                this.bdrlu.mbjcw -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> mhcfz.nlqhc
        {
            add
            {
                this.bdrlu.nlqhc += value;
            }
            remove
            {
                this.bdrlu.nlqhc -= value;
            }
        }

        event EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> mhcfz.hbynd
        {
            add
            {
                this.bdrlu.hbynd += value;
            }
            remove
            {
                this.bdrlu.hbynd -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> mhcfz.aeynn
        {
            add
            {
                this.bdrlu.aeynn += value;
            }
            remove
            {
                this.bdrlu.aeynn -= value;
            }
        }

        event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> mhcfz.ztijy
        {
            add
            {
                this.bdrlu.ztijy += value;
            }
            remove
            {
                this.bdrlu.ztijy -= value;
            }
        }

        /// <summary>
        /// Delegates the real teardown to DisposeCore through a wrapper keyed by instanceId.
        /// </summary>
        public void Dispose()
        {
            Action disposeAction = new Action(this.DisposeCore);
            // DisposeCore is passed through qsgsb.qyejk and then xijqr.lxhkt together with this
            // instance's id, and the delegate that comes back is invoked at once.
            xijqr.lxhkt<zhqce>(qsgsb.qyejk(disposeAction), (object)this.instanceId).Invoke();
        }

        /// <summary>
        /// Returns the instance held in the provider's own lazy value instead of creating a new
        /// one.
        /// </summary>
        public static puudv ctqol(ReadOnlyFileSystemProvider provider)
        {
            return provider.wrjks.Value;
        }

        public static puudv taakm(ReadWriteFileSystemProvider provider)
        {
            return provider.wrjks.Value;
        }

        /// <summary>
        /// Wraps a provider that already exists. The first use of the result stores the new
        /// instance into that provider's pstmz.
        /// </summary>
        public static puudv enawv(mhcfz provider)
        {
            puudv.FixedProvider fixedProvider = new puudv.FixedProvider();
            fixedProvider.Provider = provider;
            // Passing null as the FileSystemProvider makes the constructor create an ofhns that
            // points back to this instance.
            return new puudv(new Func<mhcfz>(fixedProvider.Get), null);
        }

        /// <summary>
        /// Disk file system whose root path comes from rootPathSource, selected with the disk
        /// marker type.
        /// </summary>
        public static puudv eldrl()
        {
            return puudv.CreateDiskFileSystem(puudv.rootPathSource.vjwaf<puudv.yilti>(puudv.diskRootMarker));
        }

        /// <summary>
        /// Disk file system rooted at the path the caller gives.
        /// </summary>
        public static puudv yhjjy(string rootPath)
        {
            return puudv.CreateDiskFileSystem(rootPath);
        }

        /// <summary>
        /// Writable virtual file system whose root path comes from rootPathSource, selected with
        /// the virtual marker type.
        /// </summary>
        public static puudv vnjoz()
        {
            return puudv.ofgul(puudv.rootPathSource.vjwaf<puudv.poemq>(puudv.virtualRootMarker));
        }

        public static puudv ofgul(string rootPath)
        {
            return puudv.CreateVirtualFileSystem(rootPath, false);
        }

        /// <summary>
        /// Same root lookup as vnjoz, but the provider is created with the read-only flag set.
        /// </summary>
        public static puudv rhjqf()
        {
            return puudv.CreateVirtualFileSystem(puudv.rootPathSource.vjwaf<puudv.poemq>(puudv.virtualRootMarker), true);
        }

        /// <summary>
        /// Sets up a factory so that the virtual provider is built only on first use.
        /// </summary>
        private static puudv CreateVirtualFileSystem(string rootPath, bool readOnly = false)
        {
            puudv.VirtualProviderFactory factory = new puudv.VirtualProviderFactory();
            factory.ReadOnly = readOnly;
            factory.RootPath = rootPath;
            // The factory keeps this settings object for building the provider. The constructor
            // then stores its own gtxkr copy of it as jpysh.
            factory.Settings = FileSystemProviderSettings.Default.gtxkr();
            Func<mhcfz> vfsProviderFunc = new Func<mhcfz>(factory.Create);
            // Uses the three-argument constructor with a null provider, so an ofhns over this
            // instance becomes qgpum.
            return new puudv(vfsProviderFunc, null, factory.Settings);
        }

        /// <summary>
        /// Asking for FileSystemNotifier returns the lazily created notifier. Any other interface
        /// type is left to the base class.
        /// </summary>
        public override TInterface xojfv<TInterface>()
        {
            if (typeof(TInterface) == typeof(FileSystemNotifier))
            {
                return this.akrnh as TInterface;
            }
            return base.xojfv<TInterface>();
        }

        /// <summary>
        /// Custom read-only source, passed on with readOnly set to true so the provider gets the
        /// lhxws wrapping.
        /// </summary>
        internal static puudv vxxkj(ReadOnlyFileSystemProvider provider, FileSystemProviderSettings settings)
        {
            return puudv.CreateFromCustomProvider(provider, true, settings);
        }

        /// <summary>
        /// A ReadWriteFileSystemProvider is accepted where CreateFromCustomProvider expects a
        /// ReadOnlyFileSystemProvider. Here readOnly is false, so the identity selector is used.
        /// </summary>
        internal static puudv ckwke(ReadWriteFileSystemProvider provider, FileSystemProviderSettings settings)
        {
            return puudv.CreateFromCustomProvider(provider, false, settings);
        }

        /// <summary>
        /// Opens a nested file system rooted at the given directory of this one.
        /// </summary>
        public puudv lkyig(NodePath directory)
        {
            // Null and empty paths are both rejected before any lookup.
            if (NodePath.IsNullOrEmpty(directory))
            {
                throw new ArgumentException("directory");
            }
            // Only a DirectoryNode can be opened. The file system it creates is converted back to
            // this class through xojfv.
            if (this.kyxcz(directory) is DirectoryNode directoryNode)
            {
                return ((yygay)directoryNode.CreateFileSystem()).xojfv<puudv>();
            }
            // A path that resolves to a node that is not a directory ends up here, and the
            // exception reports the path as a string.
            throw new MissingNodeException(directory.StringPath);
        }

        /// <summary>
        /// Resolves many paths with one provider call and returns the nodes in the order of the
        /// paths.
        /// </summary>
        public IEnumerable<NodeBase> thpbo(IEnumerable<dxtkw> paths)
        {
            puudv.NodeResolver resolver = new puudv.NodeResolver();
            resolver.Owner = this;
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }
            // The input is copied to an array, so it is enumerated only once and the indexes used
            // by NodeResolver stay fixed.
            resolver.Paths = paths.ToArray<dxtkw>();
            // An empty input returns at once without calling the provider.
            if (!resolver.Paths.Any<dxtkw>())
            {
                return Enumerable.Empty<NodeBase>();
            }
            // ToArray resolves every node before returning. Any exception from RepelteDorde is
            // thrown here, not later during enumeration.
            return this.bdrlu.oedyl(resolver.Paths).Select(new Func<mjaeq, int, NodeBase>(resolver.Resolve)).ToArray<NodeBase>();
        }

        /// <summary>
        /// String version of thpbo. Each string is turned into a dxtkw relative to the provider's
        /// root node.
        /// </summary>
        public IEnumerable<NodeBase> dtcyo(IEnumerable<string> paths)
        {
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }
            // The query is lazy, but thpbo copies it to an array, so ToPath runs once per string
            // inside that call.
            return this.thpbo(from path in paths
            select this.ToPath(path));
        }

        /// <summary>
        /// Looks up a single node. The path is made absolute, fetched from the provider, and then
        /// converted by RepelteDorde.
        /// </summary>
        public NodeBase kyxcz(NodePath nodePath)
        {
            // ToAbsolutePath also reads pikfd, so this lookup creates the provider if it does not
            // exist yet.
            dxtkw path = this.ToAbsolutePath(nodePath);
            mjaeq node = this.bdrlu.rqbum(path);
            return this.RepelteDorde(path, node);
        }

        /// <summary>
        /// Same absolute-path conversion as kyxcz, but it asks the provider whether the node exists
        /// and builds no node.
        /// </summary>
        public bool tncoy(NodePath nodePath)
        {
            dxtkw path = this.ToAbsolutePath(nodePath);
            return this.bdrlu.nvocv(path);
        }

        /// <summary>
        /// Passes the node's dapew value to the provider's whecn check.
        /// </summary>
        public bool ixufn(NodeBase node)
        {
            return this.bdrlu.whecn(node.dapew());
        }

        /// <summary>
        /// Converts the provider's root node to a DirectoryNode with qourj.
        /// </summary>
        public DirectoryNode ooowd()
        {
            return this.bdrlu.ltbav().qourj<DirectoryNode>();
        }

        /// <summary>
        /// Combines the provider's lcjlf value with the given path after gyhye and cevaf have been
        /// applied to it.
        /// </summary>
        private dxtkw ToAbsolutePath(NodePath nodePath)
        {
            return dxtkw.oanko(this.pikfd, new string[]
            {
                nodePath.gyhye().cevaf()
            });
        }

        /// <summary>
        /// The provider is disposed first. Reading bdrlu here creates the provider if it was never
        /// used.
        /// </summary>
        private void DisposeCore()
        {
            ((IDisposable)this.bdrlu).Dispose();
            // The notifier is disposed only if one was created. Disposing the instance does not
            // create a new notifier.
            if (this.notifierHolder.gxujb != null)
            {
                this.notifierHolder.gxujb.Dispose();
            }
        }

        /// <summary>
        /// ToPath uses this as the base for string paths. It asks the provider for its root node
        /// again on every call.
        /// </summary>
        private dxtkw GetRootPath()
        {
            return this.bdrlu.ltbav().uspbh;
        }

        /// <summary>
        /// Turns a provider node into a NodeBase. The cached value is rebuilt when it was built for
        /// a different path that has the same file name.
        /// </summary>
        private NodeBase RepelteDorde(dxtkw path, mjaeq node)
        {
            mjaeq current = node;
            // When lshrr is set, the node is first replaced with the node mokxg returns for this
            // path and instance.
            if (current.lshrr)
            {
                current = current.mokxg(path, this);
            }
            // Records whether mccqt held a value before dnbcf runs. Only nodes that already had a
            // value can be treated as stale.
            bool flag = null != current.mccqt;
            NodeBase nodeBase = current.dnbcf<NodeBase>(this);
            NodePath nodePath = nodeBase.Path;
            NodePath requestedPath = path.vvxkg();
            // Rebuilds when the cached path is not object.Equals to the requested one but the file
            // names match ignoring case. For example, cached /A/report.txt and requested
            // /B/Report.TXT cause a rebuild, while requested /A/other.txt keeps the cached node.
            if (puudv.HasCachedPathMismatch(flag, nodePath, requestedPath) && !puudv.FileNamesDiffer(nodePath, requestedPath))
            {
                // mokxg is applied again with the requested path before the node is rebuilt.
                current = current.mokxg(path, this);
                // Clearing mccqt makes the next dnbcf call build a new NodeBase instead of
                // returning the stale one.
                current.mccqt = null;
                nodeBase = current.dnbcf<NodeBase>(this);
            }
            return nodeBase;
        }

        /// <summary>
        /// True only when a cached value existed and its path is not equal to the requested path.
        /// </summary>
        private static bool HasCachedPathMismatch(bool hasCachedValue, NodePath nodePath, NodePath requestedPath)
        {
            return hasCachedValue && !object.Equals(nodePath, requestedPath);
        }

        /// <summary>
        /// Compares only the last path segments, using an ordinal comparison that ignores case.
        /// </summary>
        private static bool FileNamesDiffer(NodePath nodePath, NodePath requestedPath)
        {
            return !string.Equals(nodePath.FileName, requestedPath.FileName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Strict checks follow the settings. eixln is always set to jfdts.Auto.
        /// </summary>
        private static syogi CreateDiskOptions(FileSystemProviderSettings settings)
        {
            return new syogi
            {
                asanq = settings.EnableStrictChecks,
                eixln = jfdts.Auto
            };
        }

        /// <summary>
        /// Unlike the virtual factories, this builds and prepares the disk provider eagerly, when
        /// the factory method is called.
        /// </summary>
        private static puudv CreateDiskFileSystem(string rootPath)
        {
            FileSystemProviderSettings fileSystemProviderSettings = FileSystemProviderSettings.Default.gtxkr();
            // The disk options come from a fresh default settings copy, which is also used for the
            // zuhcu wrapping below.
            mhcfz provider = new sicya(rootPath, puudv.CreateDiskOptions(fileSystemProviderSettings));
            ((rozqo)(object)provider).jtptb();
            // The instance created by CreateFromProvider does not receive this settings object.
            // Its jpysh is the default copy made by its constructor.
            provider = hutxg.zuhcu(fileSystemProviderSettings, provider);
            // The wrapped disk provider is handed on to CreateFromProvider.
            return puudv.CreateFromProvider(provider);
        }

        /// <summary>
        /// Wraps a provider that is already built, using igtwx.iitvq. The Lazy then only returns
        /// that result.
        /// </summary>
        private static puudv CreateFromProvider(mhcfz provider)
        {
            puudv.WrappedProvider wrappedProvider = new puudv.WrappedProvider();
            // iitvq is applied here, once, before the new instance exists.
            wrappedProvider.Provider = igtwx.iitvq(provider);
            return new puudv(new Func<mhcfz>(wrappedProvider.Get), null);
        }

        /// <summary>
        /// Builds a file system over a custom source. While the source creates its root directory,
        /// the new instance is published through tboxf.
        /// </summary>
        private static puudv CreateFromCustomProvider(ReadOnlyFileSystemProvider provider, bool readOnly, FileSystemProviderSettings settings)
        {
            puudv.CustomProviderFactory factory = new puudv.CustomProviderFactory();
            factory.Source = provider;
            factory.ReadOnly = readOnly;
            Func<mhcfz> func = new Func<mhcfz>(factory.Create);
            // The source itself becomes qgpum, and the settings pass through gtxkr here and once
            // more in the constructor.
            puudv fileSystem = new puudv(func, factory.Source, settings.gtxkr());
            // Published before CreateRootDirectory runs, so code reached from aczud can read tboxf
            // to get the new instance and the source's hjkgo callback.
            puudv.tboxf = new puudv.uorlk
            {
                yeewp = fileSystem,
                dwejx = factory.Source.hjkgo
            };
            DirectoryNode root;
            // The try block makes sure the context is cleared even if root creation throws.
            try
            {
                root = puudv.CreateRootDirectory(factory.Source);
                // The root is given the new instance as its owner only if aczud left hdbrm empty.
                if (root.hdbrm == null)
                {
                    // Reading tboxf also clears the context. This branch can only use the context
                    // if nothing read it during aczud.
                    root.hdbrm = puudv.tboxf.yeewp;
                }
            }
            finally
            {
                // Clears the static slot on both success and failure, so the context never
                // outlives this call.
                puudv.tboxf = null;
            }
            return fileSystem;
        }

        /// <summary>
        /// Asks the source for its root directory and turns a null source or a null result into
        /// exceptions.
        /// </summary>
        private static DirectoryNode CreateRootDirectory(ReadOnlyFileSystemProvider readOnlyFileSystemProvider)
        {
            if (readOnlyFileSystemProvider == null)
            {
                throw new ArgumentNullException("readOnlyFileSystemProvider");
            }
            // aczud runs while the pending context set by CreateFromCustomProvider is still in
            // place.
            var directoryNode = readOnlyFileSystemProvider.aczud();
            // A source that returns no root causes a FileSystemException instead of a null root
            // being returned.
            if (directoryNode == null)
            {
                throw new FileSystemException("Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.");
            }
            return directoryNode;
        }

        /// <summary>
        /// Target of the Lazy given to ofhns, so it can obtain this instance later without holding
        /// it during construction.
        /// </summary>
        private puudv GetSelf()
        {
            return this;
        }

        /// <summary>
        /// The candidate is ignored. The holder should store a value only while none is present.
        /// </summary>
        private static bool IsNotifierMissing(FileSystemNotifier current, FileSystemNotifier candidate)
        {
            return current == null;
        }

        /// <summary>
        /// Same rule as IsNotifierMissing, applied to the service holder.
        /// </summary>
        private static bool IsServiceMissing(qgevu current, qgevu candidate)
        {
            // The cast to object makes this a reference test that ignores any equality operator
            // defined on qgevu.
            return (object)current == null;
        }

        /// <summary>
        /// Turns a caller's string into a dxtkw, using the provider's current root node path as the
        /// base.
        /// </summary>
        private dxtkw ToPath(string path)
        {
            return upmen.qvplp(path, this.GetRootPath());
        }
    }
}
