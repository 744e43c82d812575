/*
 * Presents a file system whose real work is done by an inner file system, built on first use from
 * a factory given to the constructor. The static factory methods choose how that inner file system
 * is made: from a root path, from an implementor object, or from an existing instance. Every
 * explicit interface member and event forwards to the inner instance through frqbr, so reading one
 * builds it if it does not exist yet. The public lookup methods turn paths into full paths, ask
 * the inner file system for nodes, and build items through ResolveItem, which can rebuild an item
 * reached through a link. CreateFromImplementor passes the new instance to root-directory setup
 * through the static qmxpc slot; reading that slot clears it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
namespace grcdc {
    /// <summary>
    /// Sealed wrapper: the only state it owns is the lazy inner file system, three holders for
    /// collaborators made on demand, an instance id used by Dispose, and the settings object
    /// exposed as srtmi.
    /// </summary>
    internal sealed class pzunc : kkdpj , ntajn , ecrjh , vwbjm , xiirb , IDisposable , rsesy , kkcys {
        #region Static Fields

        /// <summary>
        /// Message for the fzvds that GetRootDirectory throws when the implementor returns no root.
        /// The throw site repeats this text as a literal rather than using the constant, so the two
        /// must be edited together.
        /// </summary>
        internal const string njlql = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";
        internal const string nlvds = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";
        /// <summary>
        /// Same text that ToString returns as a literal.
        /// </summary>
        private const string DisplayName = "RFileSystem";
        /// <summary>
        /// The marker instances are used only as keys for rootPathProvider.fzvbw. defaultRootKey
        /// picks the root path for qsvjs and for lugez when no dlagg is set, and diskRootKey picks
        /// the one for fishs.
        /// </summary>
        private static readonly DefaultRootMarker defaultRootKey;
        private static readonly DiskRootMarker diskRootKey;
        private static readonly lcmku rootPathProvider;
        /// <summary>
        /// Slot read and written through qmxpc. CreateFromImplementor fills it just before the root
        /// lookup and empties it in a finally block.
        /// </summary>
        private static readonly ohpew<kyrkl> creationContext;
        #endregion
        #region Static Constructors

        static pzunc() {
            defaultRootKey = new();
            diskRootKey = new();
            rootPathProvider = new jdvns();
            creationContext = new();
        }
        #endregion Static Constructors

        #region Private Fields

        /// <summary>
        /// Made new for every instance and passed along with DisposeStep to gjnyd.jzprb in Dispose.
        /// </summary>
        private readonly Guid instanceId;
        /// <summary>
        /// The service, provider and resolver holders start empty. xefoi, kkcys.hidsh and nnzhq
        /// fill them on first read, keeping the value already held if one exists.
        /// </summary>
        private readonly nddki<twscx> serviceHolder;
        private readonly nddki<phvhi> providerHolder;
        /// <summary>
        /// Builds the inner file system from the constructor's factory on the first read of frqbr.
        /// Every forwarding member depends on it.
        /// </summary>
        private readonly Lazy<ntajn> innerFileSystem;
        private readonly nddki<ygvpl> resolverHolder;
        /// <summary>
        /// Backing field for srtmi. The constructors set it; nothing else in this class writes it.
        /// </summary>
        private qpuig settings;
        #endregion Private Fields

        #region Internal Constructors

        /// <summary>
        /// The factory is not called here, only wrapped in a Lazy, so creating the object does no
        /// file-system work. A null factory fails at once. A null resolver is replaced by a default
        /// rkomo bound to this instance.
        /// </summary>
        internal pzunc(Func<ntajn> filesystemFactory, ygvpl resolver) {
            if (filesystemFactory == null) {
                throw new ArgumentNullException("filesystemFactory");
            }
            // Lazy<T> built from a delegate alone uses the thread-safe ExecutionAndPublication
            // mode. The factory runs at most once even under concurrent first access, and any
            // exception it throws is cached and rethrown on every later read of frqbr.
            innerFileSystem = new Lazy<ntajn>(() => {
                // Before the new file system is handed out, its mikfn is set to this wrapper.
                // Every first access, including forwarded calls and event subscriptions, therefore
                // leaves the inner instance pointing back here.
                ntajn fileSystem = filesystemFactory();
                ((ecrjh)fileSystem).mikfn = this;
                return fileSystem;
            });
            providerHolder = new nddki<phvhi>();
            serviceHolder = new nddki<twscx>();
            instanceId = Guid.NewGuid();
            resolverHolder = new nddki<ygvpl>();
            // The Lazy around this defers reading the instance until rkomo needs it.
            resolverHolder.hcuwu(resolver ?? new rkomo(new Lazy<pzunc>(() => this)));
            // Default settings come from qpuig.xnzuw through cyvtn; the overload below replaces
            // them.
            srtmi = qpuig.xnzuw.cyvtn();
        }
        /// <summary>
        /// The chained constructor runs first, so srtmi briefly holds the defaults. The null check
        /// on channelFactory comes only after the inner factory and holders have been set up, and
        /// then srtmi is replaced with channelFactory.cyvtn().
        /// </summary>
        internal pzunc(Func<ntajn> filesystemFactory, ygvpl resolver, qpuig channelFactory): this(filesystemFactory, resolver) {
            if (channelFactory == null) {
                throw new ArgumentNullException("channelFactory");
            }
            srtmi = channelFactory.cyvtn();
        }
        #endregion Internal Constructors

        #region Public Properties

        /// <summary>
        /// Reads bilqk from the inner file system, creating it if needed. ToFullPath uses it as the
        /// base for every relative path.
        /// </summary>
        public string mjljg => ((ecrjh)frqbr).bilqk;
        #endregion Public Properties

        #region Internal Properties

        internal ntajn frqbr => innerFileSystem.Value;
        /// <summary>
        /// Built on demand. The predicate given to zqnkg accepts the new twscx only while the
        /// holder is empty, and the getter returns whatever the holder has after that, not the
        /// candidate. A candidate built during a race may therefore be thrown away.
        /// </summary>
        internal twscx xefoi {
            get {
                if (serviceHolder.dwnec == null) {
                    serviceHolder.zqnkg(new twscx(this), (current, candidate) => (current == null));
                }
                return serviceHolder.dwnec;
            }
        }
        /// <summary>
        /// Set only by the constructors; the private setter keeps callers from replacing it.
        /// </summary>
        public qpuig srtmi {
            get {
                return settings;
            }
            private set {
                settings = value;
            }
        }
        /// <summary>
        /// The getter consumes the slot: it returns the stored context and clears it, so a second
        /// read gives null until the setter stores a new value.
        /// </summary>
        internal static kyrkl qmxpc {
            get {
                var context = creationContext.szdbc;
                creationContext.szdbc = null;
                return context;
            }
            set {
                creationContext.szdbc = value;
            }
        }
        /// <summary>
        /// The getter refills an empty holder with a default rkomo, using GetSelf for the lazy self
        /// reference. This covers the case where the setter stored null.
        /// </summary>
        internal ygvpl nnzhq {
            get {
                if (resolverHolder.dwnec == null) {
                    resolverHolder.zqnkg(new rkomo(new Lazy<pzunc>(GetSelf)), (current, candidate) => (current == null));
                }
                return resolverHolder.dwnec;
            }
            // Replaces the resolver without any check, so a null stored here is later swapped for
            // a new default rkomo on the next read.
            set {
                resolverHolder.hcuwu(value);
            }
        }
        /// <summary>
        /// Built from an ombkk around frqbr, so the first read also creates the inner file system.
        /// As with xefoi, the value already in the holder wins over a new candidate.
        /// </summary>
        phvhi kkcys.hidsh {
            get {
                if (providerHolder.dwnec == null) {
                    providerHolder.zqnkg(vmyct.jcrpt(new ombkk(frqbr)), (current, candidate) => (current == null));
                }
                return providerHolder.dwnec;
            }
        }
        #endregion Internal Properties

        #region Public Methods

        /// <summary>
        /// DisposeStep is passed through gjnyd.jzprb together with this instance's id, and the
        /// delegate that comes back is invoked with hduvy.zjpzy. The actual cleanup happens in
        /// DisposeCore.
        /// </summary>
        public void Dispose() {
            gjnyd.jzprb<hduvy, hduvy>(DisposeStep, instanceId).Invoke(hduvy.zjpzy);
        }
        /// <summary>
        /// Returns a new pzunc rooted at a directory of this one: the path must resolve to a wqafs,
        /// and the result is obtained from that directory's lzdgf result through
        /// opnpb&lt;pzunc&gt;.
        /// </summary>
        public pzunc dlort(macns initialPath) {
            if (macns.xeenk(initialPath)) {
                throw new ArgumentException("Initial path cannot be null or empty.");
            }
            // A path that resolves to something other than a wqafs also gives null here, so a file
            // and a missing directory both lead to the gukgo thrown below.
            var directory = gjhip(initialPath) as wqafs;
            if (directory == null) {
                throw new gukgo(initialPath.wwjsp);
            }
            return ((qwewm)directory.lzdgf()).opnpb<pzunc>();
        }
        /// <summary>
        /// Resolves many paths in one call to the inner file system and returns items in the same
        /// order as the input paths.
        /// </summary>
        public IEnumerable<gtlxb> wxsad(IEnumerable<figwy> paths) {
            if (paths == null) {
                throw new ArgumentNullException("paths");
            }
            // The sequence is enumerated only once, into an array. This keeps pathArray[index] in
            // step with the order of the nodes returned by eskhy.
            var pathArray = paths.ToArray();
            // An empty input returns at once without creating or calling the inner file system.
            if (!pathArray.Any()) {
                return Enumerable.Empty<gtlxb>();
            }
            // Pairs each returned node with the path at the same index. For input [a, b], the node
            // at index 1 is resolved against b. ToArray makes all the resolution happen before the
            // method returns.
            return ((rsesy)frqbr).eskhy(pathArray).Select((node, index) => ResolveItem(pathArray[index], node)).ToArray();
        }
        /// <summary>
        /// Each string is parsed by ParsePath relative to the inner root path. Select is lazy, so
        /// parsing happens inside wxsad's ToArray, and a parse failure surfaces from there.
        /// </summary>
        public IEnumerable<gtlxb> uhwmx(IEnumerable<string> paths) {
            if (paths == null) {
                throw new ArgumentNullException("paths");
            }
            return wxsad(paths.Select(ParsePath));
        }
        /// <summary>
        /// The path is first made absolute against mjljg, then the single node from xtlog goes
        /// through the same link handling as the batch lookup.
        /// </summary>
        public gtlxb gjhip(macns path) {
            var fullPath = ToFullPath(path);
            return ResolveItem(fullPath, ((rsesy)frqbr).xtlog(fullPath));
        }
        /// <summary>
        /// Returns the inner file system's fqrhg answer for the absolute form of the path; no item
        /// is built.
        /// </summary>
        public bool wvmxr(macns path) {
            var fullPath = ToFullPath(path);
            return ((rsesy)frqbr).fqrhg(fullPath);
        }
        /// <summary>
        /// Passes the node behind the item (from bqxii) to ztxuw; the item is not resolved again.
        /// </summary>
        public bool wdbde(gtlxb item) {
            return ((rsesy)frqbr).ztxuw(item.bqxii());
        }
        /// <summary>
        /// Converts the root node from tbkfn with jrrff.rnxzs into a wqafs.
        /// </summary>
        public wqafs nfrbl() {
            return jrrff.rnxzs<wqafs>(((rsesy)frqbr).tbkfn());
        }
        public override string ToString() {
            return "RFileSystem";
        }
        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Both overloads return the instance held by the implementor's xtfek, creating it through
        /// that Lazy's own factory on first use.
        /// </summary>
        public static pzunc vocef(kkazu implementor) {
            return implementor.xtfek.Value;
        }
        public static pzunc egnko(ahdhg implementor) {
            return implementor.xtfek.Value;
        }
        /// <summary>
        /// Wraps an existing file system without copying it. A null resolver means the constructor
        /// installs the default rkomo.
        /// </summary>
        public static pzunc umstz(ntajn fileSystem) {
            return new pzunc(() => fileSystem, null);
        }
        /// <summary>
        /// Disk-backed variant: the root path comes from rootPathProvider for diskRootKey, and null
        /// options fall back to qpuig.xnzuw.
        /// </summary>
        public static pzunc fishs(qpuig options) {
            return CreateFromPath(rootPathProvider.fzvbw(diskRootKey), options ?? qpuig.xnzuw);
        }
        public static pzunc kuwwy(string rootPath, qpuig options) {
            return CreateFromPath(rootPath, options ?? qpuig.xnzuw);
        }
        /// <summary>
        /// Default-root variant with default options; it reaches CreateInstance with optionEnabled
        /// left false.
        /// </summary>
        public static pzunc qsvjs() {
            return vtcdc(rootPathProvider.fzvbw(defaultRootKey));
        }
        public static pzunc vtcdc(string rootPath) {
            return CreateInstance(rootPath, qpuig.xnzuw);
        }
        /// <summary>
        /// Example: when options.dlagg is "" or null, the default root from rootPathProvider is
        /// used. When it is set, that path wins. In both cases jakpt is switched on.
        /// </summary>
        public static pzunc lugez(qpuig options) {
            var effectiveOptions = (options ?? qpuig.xnzuw);
            return CreateInstance(!string.IsNullOrEmpty(effectiveOptions.dlagg) ? effectiveOptions.dlagg : rootPathProvider.fzvbw(defaultRootKey), effectiveOptions, true);
        }
        /// <summary>
        /// Unlike CreateFromPath, no file system is built here. The oxsqv is made inside the
        /// factory, on the first read of frqbr.
        /// </summary>
        private static pzunc CreateInstance(string rootPath, qpuig options, bool optionEnabled = false) {
            // effectiveOptions is taken now, but the xtjmw below reads swvqu and ycqlz from the
            // options passed in at the moment the factory runs. A change to that object before
            // first use is therefore seen by the inner file system, and not by the options given
            // to inusc.yeaik.
            var effectiveOptions = options.cyvtn();
            return new pzunc(() => {
                var fileSystemOptions = new xtjmw() {
                    jakpt = optionEnabled,
                    rydqg = options.swvqu,
                    hzckh = options.ycqlz
                };
                // The oxsqv starts with a kvppj over an empty ecrjh sequence, and inusc.yeaik may
                // then return a different file system built around it. That result, not the oxsqv
                // itself, becomes the inner file system.
                ntajn fileSystem = new oxsqv(rootPath, (bxsoz)new kvppj(Enumerable.Empty<ecrjh>()), fileSystemOptions);
                fileSystem = inusc.yeaik(effectiveOptions, fileSystem);
                return fileSystem;
            }, null, effectiveOptions);
        }
        /// <summary>
        /// Requests for twscx are answered from xefoi, which creates and stores the service on
        /// first request. Every other type is left to the base class.
        /// </summary>
        public override TInterface opnpb<TInterface>() {
            if (typeof(TInterface) == typeof(twscx)) {
                return xefoi as TInterface;
            }
            return base.opnpb<TInterface>();
        }
        /// <summary>
        /// Both entry points share CreateFromImplementor; only salow asks for the gcpax.gmvtv
        /// decoration of the inner file system.
        /// </summary>
        internal static pzunc salow(kkazu implementor, qpuig options) {
            return CreateFromImplementor(implementor, true, options);
        }
        internal static pzunc vxcgv(ahdhg implementor, qpuig options) {
            return CreateFromImplementor(implementor, false, options);
        }
        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Combines the file system's bilqk with the caller's path after leuvu and ejkqq, so every
        /// public lookup works on a path built against the same base.
        /// </summary>
        private figwy ToFullPath(macns path) {
            return figwy.nynzd(mjljg, path.leuvu().ejkqq());
        }
        /// <summary>
        /// Reading frqbr here builds the inner file system if it was never used, and then disposes
        /// it. The service is disposed only if xefoi ever created it.
        /// </summary>
        private void DisposeCore() {
            ((IDisposable)frqbr).Dispose();
            if (serviceHolder.dwnec != null) {
                serviceHolder.dwnec.Dispose();
            }
        }
        /// <summary>
        /// The root's figwy, taken from the tsopm of the root node; ParsePath uses it as the base
        /// for string paths.
        /// </summary>
        private figwy GetRootPath() {
            return ((xtecu)((rsesy)frqbr).tbkfn()).tsopm;
        }
        /// <summary>
        /// Builds the public item for a node. If the node reached its target through a link and
        /// only the directory part of the path changed, the item is rebuilt so it reflects the path
        /// the caller asked for.
        /// </summary>
        private gtlxb ResolveItem(figwy path, xtecu node) {
            var current = node;
            // A node with kccut set is first replaced through jrrff.jxndy, using the requested
            // path and this instance.
            if (current.kccut) {
                current = jrrff.jxndy(current, path, this);
            }
            // Captured before the item is built; the redirection test below uses this flag, not
            // the node's state afterwards.
            var hasLink = (current.etcel != null);
            var item = jrrff.twxlu<gtlxb>(current, this);
            var itemPath = item.lmvmi;
            var requestedPath = path.mfihd();
            // Example: a request for /a/doc.txt that comes back as /b/doc.txt through a link has
            // different paths and the same name, so the item is rebuilt. If it comes back as
            // /b/other.txt the names differ and the first item is returned. FILE.TXT against
            // file.txt counts as the same name.
            if (IsRedirected(hasLink, itemPath, requestedPath) && !NamesDiffer(itemPath, requestedPath)) {
                current = jrrff.jxndy(current, path, this);
                // Clearing etcel on the node returned by the second jxndy makes the rebuilt item
                // carry no link.
                current.etcel = null;
                item = jrrff.twxlu<gtlxb>(current, this);
            }
            return item;
        }
        /// <summary>
        /// True only when a link was present and the item path does not equal the requested path
        /// according to macns.Equals.
        /// </summary>
        private static bool IsRedirected(bool hasLink, macns itemPath, macns requestedPath) {
            return hasLink && !itemPath.Equals(requestedPath);
        }
        /// <summary>
        /// Compares the niwfv parts using OrdinalIgnoreCase, so names that differ only in letter
        /// case count as equal.
        /// </summary>
        private static bool NamesDiffer(macns first, macns second) {
            return !first.niwfv.Equals(second.niwfv, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// xlcio is always hzzfl.onczm; only zdcnh and oizzv come from the caller's options.
        /// </summary>
        private static enddm CreateOptions(qpuig options) {
            return new enddm() {
                xlcio = hzzfl.onczm,
                zdcnh = options.ziuto,
                oizzv = options.swvqu
            };
        }
        /// <summary>
        /// The cvvfz is built and rryza is called on it right away, before the wrapper exists.
        /// Errors from the root path therefore surface from this call, not on first use.
        /// </summary>
        private static pzunc CreateFromPath(string rootPath, qpuig options) {
            var effectiveOptions = options.cyvtn();
            enddm fileSystemOptions = CreateOptions(effectiveOptions);
            ntajn fileSystem = new cvvfz(rootPath, fileSystemOptions);
            ((hchbx)(object)fileSystem).rryza();
            // As in CreateInstance, inusc.yeaik may return another file system built around the
            // cvvfz, and that result is what gets wrapped. effectiveOptions is not stored on the
            // new pzunc, whose srtmi stays at the defaults.
            fileSystem = inusc.yeaik(effectiveOptions, fileSystem);
            return Wrap(fileSystem);
        }
        /// <summary>
        /// The factory only returns the object already made by gcpax.wslpx. The Lazy here just
        /// delays the back-reference assignment done in the constructor's factory.
        /// </summary>
        private static pzunc Wrap(ntajn fileSystem) {
            var wrapped = gcpax.wslpx(fileSystem);
            return new pzunc(() => wrapped, null);
        }
        /// <summary>
        /// The implementor also serves as the instance's resolver. Its lgkvm builds the inner file
        /// system later, on first use, with a single decorator that either applies gcpax.gmvtv or
        /// passes the file system through unchanged.
        /// </summary>
        private static pzunc CreateFromImplementor(kkazu implementor, bool wrapInner, qpuig options) {
            pzunc fileSystem = new pzunc(() => {
                Func<ntajn, ntajn> decorator;
                if (wrapInner) {
                    decorator = inner => gcpax.gmvtv(inner);
                } else {
                    decorator = inner => inner;
                }
                return implementor.lgkvm(new Func<ntajn, ntajn>[] { decorator });
            }, implementor, options.cyvtn());
            // Publishes the new instance and the implementor's mavef callback in the shared slot,
            // so code running during the root lookup can reach them.
            qmxpc = new kyrkl() {
                migmw = fileSystem,
                qwbku = implementor.mavef
            };
            try {
                var root = GetRootDirectory(implementor);
                // A root that has no cqool yet is given the new instance. Reading qmxpc here also
                // clears the slot, so the context can be consumed only once.
                if ((root.cqool == null)) {
                    root.cqool = qmxpc.migmw;
                }
            } finally {
                // Runs even when GetRootDirectory throws, so a failed creation does not leave its
                // context in the slot for the next reader.
                qmxpc = null;
            }
            return fileSystem;
        }
        /// <summary>
        /// Asks the implementor for its root through nzefm. A null implementor and a null root each
        /// end in their own exception, so callers never get null.
        /// </summary>
        private static wqafs GetRootDirectory(kkazu implementor) {
            if ((implementor == null)) {
                throw new ArgumentNullException("implementor");
            }
            var root = implementor.nzefm();
            if ((root == null)) {
                throw new fzvds("Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.");
            }
            return root;
        }
        /// <summary>
        /// Used as the Lazy factory in nnzhq so the default rkomo can refer to this instance.
        /// </summary>
        private pzunc GetSelf() => this;
        /// <summary>
        /// Ignores the incoming state and always returns hduvy.zjpzy after running DisposeCore.
        /// </summary>
        private hduvy DisposeStep(hduvy state) {
            DisposeCore();
            return hduvy.zjpzy;
        }
        /// <summary>
        /// Parses against the root path, which reads the root node from the inner file system for
        /// every string parsed.
        /// </summary>
        private figwy ParsePath(string path) => tpxuw.mxlor(path, GetRootPath());
        #endregion Private Methods

        #region Nested Types

        /// <summary>
        /// Empty types; only their instances matter, as keys for rootPathProvider.
        /// </summary>
        private class DefaultRootMarker {
        }
        private class DiskRootMarker {
        }
        /// <summary>
        /// Context handed from CreateFromImplementor to root-directory setup: the pzunc being
        /// created, and the node callback taken from the implementor's mavef.
        /// </summary>
        internal class kyrkl {
            public pzunc migmw {
                get {
                    return fileSystem;
                }
                set {
                    fileSystem = value;
                }
            }
            private pzunc fileSystem;
            /// <summary>
            /// Holds the implementor's mavef delegate as it was when the context was made.
            /// </summary>
            public Action<xtecu> qwbku {
                get {
                    return nodeCallback;
                }
                set {
                    nodeCallback = value;
                }
            }
            private Action<xtecu> nodeCallback;
        }
        #endregion Nested Types
        #region Explicit Interface Implements

        /// <summary>
        /// Property access by owner and name goes straight to the inner file system; this wrapper
        /// stores nothing itself.
        /// </summary>
        TProperty vwbjm.uvutq<TProperty>(object owner, string propertyName) {
            return ((vwbjm)(frqbr)).uvutq<TProperty>(owner, propertyName);
        }
        void vwbjm.gzszh<TProperty>(object owner, string propertyName, TProperty value) {
            ((vwbjm)(frqbr)).gzszh(owner, propertyName, value);
        }
        /// <summary>
        /// Creation requests are passed on unchanged with the same name, parent and options. The
        /// result comes from the inner file system.
        /// </summary>
        jzawt xiirb.uited(string name, jwudm parent, egrue options) {
            return ((xiirb)(frqbr)).uited(name, parent, options);
        }
        rojik xiirb.zapnc(string name, jwudm parent, egrue options) {
            return ((xiirb)(frqbr)).zapnc(name, parent, options);
        }
        jwudm xiirb.jdqhb(string name, jwudm parent, egrue options) {
            return ((xiirb)(frqbr)).jdqhb(name, parent, options);
        }
        /// <summary>
        /// The batch lookup used by wxsad. Through this interface the caller gets the inner file
        /// system's raw nodes, without ResolveItem's link handling.
        /// </summary>
        IEnumerable<xtecu> rsesy.eskhy(IEnumerable<figwy> paths) {
            return ((rsesy)(frqbr)).eskhy(paths);
        }
        IEnumerable<TNode> rsesy.vkcfw<TNode>(IEnumerable<figwy> paths) {
            return ((rsesy)(frqbr)).vkcfw<TNode>(paths);
        }
        xtecu rsesy.xtlog(figwy path) {
            return ((rsesy)(frqbr)).xtlog(path);
        }
        TNode rsesy.nkwnd<TNode>(figwy path) {
            return ((rsesy)(frqbr)).nkwnd<TNode>(path);
        }
        bool rsesy.fqrhg(figwy path) {
            return ((rsesy)(frqbr)).fqrhg(path);
        }
        bool rsesy.ztxuw(xtecu node) {
            return ((rsesy)(frqbr)).ztxuw(node);
        }
        /// <summary>
        /// bilqk and qbeya are read from the inner file system each time and are not cached.
        /// </summary>
        string ecrjh.bilqk => ((ecrjh)(frqbr)).bilqk;
        qjqcg ecrjh.qbeya => ((ecrjh)(frqbr)).qbeya;
        /// <summary>
        /// The setter replaces the back reference that the Lazy factory set to this wrapper on the
        /// inner file system.
        /// </summary>
        object ecrjh.mikfn {
            get {
                return ((ecrjh)(frqbr)).mikfn;
            }
            set {
                ((ecrjh)(frqbr)).mikfn = value;
            }
        }
        /// <summary>
        /// Returns the inner root node; GetRootPath and nfrbl both start from it.
        /// </summary>
        jwudm rsesy.tbkfn() {
            return ((rsesy)(frqbr)).tbkfn();
        }
        /// <summary>
        /// The node and path operations that follow all forward directly to the same members of the
        /// inner file system, with no path conversion or item building.
        /// </summary>
        xtecu ecrjh.xyofy(xtecu node, xtecu other) {
            return ((ecrjh)(frqbr)).xyofy(node, other);
        }
        xtecu ecrjh.mretg(figwy path, xtecu node) {
            return ((ecrjh)(frqbr)).mretg(path, node);
        }
        xtecu ecrjh.dcddu(xtecu node, string name) {
            return ((ecrjh)(frqbr)).dcddu(node, name);
        }
        xtecu ecrjh.wiaol(figwy path, string name) {
            return ((ecrjh)(frqbr)).wiaol(path, name);
        }
        xtecu ecrjh.tzwuu(xtecu node, xtecu other) {
            return ((ecrjh)(frqbr)).tzwuu(node, other);
        }
        xtecu ecrjh.xgryr(xtecu node, figwy path) {
            return ((ecrjh)(frqbr)).xgryr(node, path);
        }
        xtecu ecrjh.dxnzj(figwy path, xtecu node) {
            return ((ecrjh)(frqbr)).dxnzj(path, node);
        }
        xtecu ecrjh.tiwcg(xtecu node, xtecu other) {
            return ((ecrjh)(frqbr)).tiwcg(node, other);
        }
        xtecu ecrjh.cwqzg(figwy sourcePath, figwy targetPath) {
            return ((ecrjh)(frqbr)).cwqzg(sourcePath, targetPath);
        }
        xtecu ecrjh.fgzis(figwy path, xtecu node) {
            return ((ecrjh)(frqbr)).fgzis(path, node);
        }
        xtecu ecrjh.igmnr(xtecu node, figwy path) {
            return ((ecrjh)(frqbr)).igmnr(node, path);
        }
        xtecu ecrjh.exwmd(xtecu node) {
            return ((ecrjh)(frqbr)).exwmd(node);
        }
        xtecu ecrjh.wzovf(figwy path) {
            return ((ecrjh)(frqbr)).wzovf(path);
        }
        /// <summary>
        /// Content is opened on the inner file system; this wrapper neither tracks nor disposes the
        /// crhyx that is returned.
        /// </summary>
        crhyx ecrjh.rgmbr(figwy path, itrlf contentParameters) {
            return ((ecrjh)(frqbr)).rgmbr(path, contentParameters);
        }
        crhyx ecrjh.rgdwe(xtecu node, itrlf contentParameters) {
            return ((ecrjh)(frqbr)).rgdwe(node, contentParameters);
        }
        xtecu ecrjh.hkdlv(figwy path, crhyx content) {
            return ((ecrjh)(frqbr)).hkdlv(path, content);
        }
        xtecu ecrjh.ghmme(xtecu node, crhyx content) {
            return ((ecrjh)(frqbr)).ghmme(node, content);
        }
        xtecu ecrjh.bcrdh(xtecu node, jpzxs attributes) {
            return ((ecrjh)(frqbr)).bcrdh(node, attributes);
        }
        xtecu ecrjh.rnkim(figwy path, jpzxs attributes) {
            return ((ecrjh)(frqbr)).rnkim(path, attributes);
        }
        long ecrjh.hzstr(xtecu node) {
            return ((ecrjh)(frqbr)).hzstr(node);
        }
        long ecrjh.csmgu(figwy path) {
            return ((ecrjh)(frqbr)).csmgu(path);
        }
        jpzxs ecrjh.eiquc(xtecu node) {
            return ((ecrjh)(frqbr)).eiquc(node);
        }
        jpzxs ecrjh.faqsu(figwy path) {
            return ((ecrjh)(frqbr)).faqsu(path);
        }
        mcied ecrjh.vyxpf(xtecu node) {
            return ((ecrjh)(frqbr)).vyxpf(node);
        }
        mcied ecrjh.sfwrz(figwy path) {
            return ((ecrjh)(frqbr)).sfwrz(path);
        }
        xtecu ecrjh.vgxjq(xtecu node, mcied times) {
            return ((ecrjh)(frqbr)).vgxjq(node, times);
        }
        xtecu ecrjh.tcmkf(figwy path, mcied times) {
            return ((ecrjh)(frqbr)).tcmkf(path, times);
        }
        IEnumerable<TNode> ecrjh.ypgba<TNode>(xtecu node, zxeln criteria) {
            return ((ecrjh)(frqbr)).ypgba<TNode>(node, criteria);
        }
        IEnumerable<TNode> ecrjh.dmwlp<TNode>(figwy path, zxeln criteria) {
            return ((ecrjh)(frqbr)).dmwlp<TNode>(path, criteria);
        }
        figwy ecrjh.ewynh(xtecu node) {
            return ((ecrjh)(frqbr)).ewynh(node);
        }
        /// <summary>
        /// Each event's add and remove accessors attach the handler to the inner file system, so
        /// subscribing builds it if needed, and unsubscribing must reach the same inner instance to
        /// take effect.
        /// </summary>
        event EventHandler<mcgws<object>> ntajn.pmfes {
            add {
                frqbr.pmfes += value;
            }
            remove {
                frqbr.pmfes -= value;
            }
        }
        event EventHandler<wrhvi<jwudm>> ntajn.hatbl {
            add {
                frqbr.hatbl += value;
            }
            remove {
                frqbr.hatbl -= value;
            }
        }
        event EventHandler<wrhvi<jwudm>> ntajn.cxnba {
            add {
                frqbr.cxnba += value;
            }
            remove {
                frqbr.cxnba -= value;
            }
        }
        event EventHandler<mcgws<IEnumerable<figwy>>> ntajn.jnbxt {
            add {
                frqbr.jnbxt += value;
            }
            remove {
                frqbr.jnbxt -= value;
            }
        }
        /// <summary>
        /// Batch events carry the paths together with their nodes as a tuple, in the form the inner
        /// file system raises them.
        /// </summary>
        event EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>> ntajn.pzvre {
            add {
                frqbr.pzvre += value;
            }
            remove {
                frqbr.pzvre -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>> ntajn.uxbdv {
            add {
                frqbr.uxbdv += value;
            }
            remove {
                frqbr.uxbdv -= value;
            }
        }
        event EventHandler<mcgws<figwy>> ntajn.rkyyj {
            add {
                frqbr.rkyyj += value;
            }
            remove {
                frqbr.rkyyj -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<figwy, xtecu>>> ntajn.brtxl {
            add {
                frqbr.brtxl += value;
            }
            remove {
                frqbr.brtxl -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<figwy, xtecu>>> ntajn.roisz {
            add {
                frqbr.roisz += value;
            }
            remove {
                frqbr.roisz -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.irxam {
            add {
                frqbr.irxam += value;
            }
            remove {
                frqbr.irxam -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, bool>>> ntajn.pohns {
            add {
                frqbr.pohns += value;
            }
            remove {
                frqbr.pohns -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, bool>>> ntajn.yfjcg {
            add {
                frqbr.yfjcg += value;
            }
            remove {
                frqbr.yfjcg -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.kebxo {
            add {
                frqbr.kebxo += value;
            }
            remove {
                frqbr.kebxo -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.blycx {
            add {
                frqbr.blycx += value;
            }
            remove {
                frqbr.blycx -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.xelwp {
            add {
                frqbr.xelwp += value;
            }
            remove {
                frqbr.xelwp -= value;
            }
        }
        event EventHandler<mcgws<Tuple<string, xtecu>>> ntajn.rmrly {
            add {
                frqbr.rmrly += value;
            }
            remove {
                frqbr.rmrly -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<string, xtecu>>> ntajn.ixhub {
            add {
                frqbr.ixhub += value;
            }
            remove {
                frqbr.ixhub -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> ntajn.mmace {
            add {
                frqbr.mmace += value;
            }
            remove {
                frqbr.mmace -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.utgfk {
            add {
                frqbr.utgfk += value;
            }
            remove {
                frqbr.utgfk -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, figwy>>> ntajn.txcfc {
            add {
                frqbr.txcfc += value;
            }
            remove {
                frqbr.txcfc -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, figwy>>> ntajn.kjoff {
            add {
                frqbr.kjoff += value;
            }
            remove {
                frqbr.kjoff -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, xtecu>>> ntajn.lbjjs {
            add {
                frqbr.lbjjs += value;
            }
            remove {
                frqbr.lbjjs -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<figwy, xtecu, xtecu>>> ntajn.trdew {
            add {
                frqbr.trdew += value;
            }
            remove {
                frqbr.trdew -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> ntajn.cxkfu {
            add {
                frqbr.cxkfu += value;
            }
            remove {
                frqbr.cxkfu -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, xtecu>>> ntajn.vyljx {
            add {
                frqbr.vyljx += value;
            }
            remove {
                frqbr.vyljx -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> ntajn.yooaj {
            add {
                frqbr.yooaj += value;
            }
            remove {
                frqbr.yooaj -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> ntajn.bnmrw {
            add {
                frqbr.bnmrw += value;
            }
            remove {
                frqbr.bnmrw -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.kswre {
            add {
                frqbr.kswre += value;
            }
            remove {
                frqbr.kswre -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.bstlq {
            add {
                frqbr.bstlq += value;
            }
            remove {
                frqbr.bstlq -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.ckvcw {
            add {
                frqbr.ckvcw += value;
            }
            remove {
                frqbr.ckvcw -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, crhyx>>> ntajn.ybdcx {
            add {
                frqbr.ybdcx += value;
            }
            remove {
                frqbr.ybdcx -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, crhyx>>> ntajn.yyzmn {
            add {
                frqbr.yyzmn += value;
            }
            remove {
                frqbr.yyzmn -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.ogyns {
            add {
                frqbr.ogyns += value;
            }
            remove {
                frqbr.ogyns -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, jpzxs>>> ntajn.xugdd {
            add {
                frqbr.xugdd += value;
            }
            remove {
                frqbr.xugdd -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> ntajn.afutu {
            add {
                frqbr.afutu += value;
            }
            remove {
                frqbr.afutu -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.qftsj {
            add {
                frqbr.qftsj += value;
            }
            remove {
                frqbr.qftsj -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, string>>> ntajn.yvbtv {
            add {
                frqbr.yvbtv += value;
            }
            remove {
                frqbr.yvbtv -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, string, object>>> ntajn.dumfp {
            add {
                frqbr.dumfp += value;
            }
            remove {
                frqbr.dumfp -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, string, object>>> ntajn.shsjo {
            add {
                frqbr.shsjo += value;
            }
            remove {
                frqbr.shsjo -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, string, object>>> ntajn.jaggs {
            add {
                frqbr.jaggs += value;
            }
            remove {
                frqbr.jaggs -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, string, object>>> ntajn.ogbvo {
            add {
                frqbr.ogbvo += value;
            }
            remove {
                frqbr.ogbvo -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, string>>> ntajn.rrhbq {
            add {
                frqbr.rrhbq += value;
            }
            remove {
                frqbr.rrhbq -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, mcied>>> ntajn.hutsg {
            add {
                frqbr.hutsg += value;
            }
            remove {
                frqbr.hutsg -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, mcied>>> ntajn.oerjm {
            add {
                frqbr.oerjm += value;
            }
            remove {
                frqbr.oerjm -= value;
            }
        }
        event EventHandler<wrhvi<xtecu>> ntajn.cnmdb {
            add {
                frqbr.cnmdb += value;
            }
            remove {
                frqbr.cnmdb -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.utevr {
            add {
                frqbr.utevr += value;
            }
            remove {
                frqbr.utevr -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, long>>> ntajn.ohsch {
            add {
                frqbr.ohsch += value;
            }
            remove {
                frqbr.ohsch -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, long>>> ntajn.clvhm {
            add {
                frqbr.clvhm += value;
            }
            remove {
                frqbr.clvhm -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.fyrwv {
            add {
                frqbr.fyrwv += value;
            }
            remove {
                frqbr.fyrwv -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> ntajn.hkvup {
            add {
                frqbr.hkvup += value;
            }
            remove {
                frqbr.hkvup -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, jpzxs>>> ntajn.vqunv {
            add {
                frqbr.vqunv += value;
            }
            remove {
                frqbr.vqunv -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.bonbw {
            add {
                frqbr.bonbw += value;
            }
            remove {
                frqbr.bonbw -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, mcied>>> ntajn.hoith {
            add {
                frqbr.hoith += value;
            }
            remove {
                frqbr.hoith -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, mcied>>> ntajn.cdafk {
            add {
                frqbr.cdafk += value;
            }
            remove {
                frqbr.cdafk -= value;
            }
        }
        event EventHandler<mcgws<xtecu>> ntajn.afnng {
            add {
                frqbr.afnng += value;
            }
            remove {
                frqbr.afnng -= value;
            }
        }
        /// <summary>
        /// Listing events pass on the node, the zxeln criteria and the resulting nodes exactly as
        /// the inner file system provides them.
        /// </summary>
        event EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>> ntajn.jfcoz {
            add {
                frqbr.jfcoz += value;
            }
            remove {
                frqbr.jfcoz -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>> ntajn.roskv {
            add {
                frqbr.roskv += value;
            }
            remove {
                frqbr.roskv -= value;
            }
        }
        event EventHandler<mcgws<Tuple<xtecu, itrlf>>> ntajn.nfkgw {
            add {
                frqbr.nfkgw += value;
            }
            remove {
                frqbr.nfkgw -= value;
            }
        }
        event EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>> ntajn.swjfk {
            add {
                frqbr.swjfk += value;
            }
            remove {
                frqbr.swjfk -= value;
            }
        }
        /// <summary>
        /// The last forwarded event. Adding another event to ntajn needs a matching forwarding pair
        /// here, or the class no longer compiles.
        /// </summary>
        event EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>> ntajn.xtgbl {
            add {
                frqbr.xtgbl += value;
            }
            remove {
                frqbr.xtgbl -= value;
            }
        }
        #endregion Explicit Interface Implements
    } // class
} // namespace
