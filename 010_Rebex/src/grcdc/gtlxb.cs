/*
 * Wraps a virtual-file-system node (xtecu) in a public object that exposes its path, type,
 * attributes and children. The same abstract class serves both newly built nodes and wrappers
 * around existing ones. The public constructor checks the provider and root rules, takes a manager
 * from the provider or from pzunc.qmxpc, builds the node through gcpax.ugfzg and links it back to
 * this wrapper through etcel. A root built before any manager exists is deferred into a qlzzv that
 * replays the same settings later. Reads go either to the node itself (fyxul) or to its view
 * (xwbeh), which differs only for linked nodes, and operations that return a changed node pass
 * through RepelteDorde.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace grcdc
{
    public abstract class gtlxb
        : IEnumerable<gtlxb>, yycgl
    {
        #region Constants, Fields, Events

        /// <summary>
        /// Marker that dbnws reports for root nodes, and the only non-empty name IsInvalidRootName
        /// accepts, compared case-insensitively.
        /// </summary>
        internal const string Root = "VFS_ROOT";

        private const string RootMustNotHaveParent = "Root directory should not have a parent.";

        private const string NullNodeError = "Critical error: VFS node is null.";

        private const string NameNotEqualsRoot = "Invalid name for root, expected: / current: {0}.";

        /// <summary>
        /// Set to Root only for roots, or to whatever the internal constructor is given; when null,
        /// dbnws falls back to the node's own ppwcu.
        /// </summary>
        private readonly string rootPoint;
        private nddki<pzunc> managerHolder;
        /// <summary>
        /// Non-null only when a root was built before a manager existed; see Initialize.
        /// </summary>
        private qlzzv lazyNode; // For lazy file evaluation!

        /// <summary>
        /// Holds the provider passed to the public constructor; zxglg returns it only while no file
        /// node is held yet.
        /// </summary>
        private wqafs mounter;
        private nddki<xtecu> viewHolder;
        private nddki<xtecu> fileHolder;

        private object tag;

        #endregion

        #region Constructor

        protected gtlxb(string name, zxeln type, wqafs provider, mcied preLoad = null,
            jpzxs attributes = null, bool isRoot = false)
        {
            // Non-root nodes need a provider to get their parent and manager from, and roots must
            // not have one, so either mismatch fails at once.
            if (provider == null && !isRoot) throw new ArgumentNullException(nameof(provider));
            if (provider != null && isRoot)
                throw new ArgumentException(nameof(provider), nameof(isRoot));
            if (isRoot && IsInvalidRootName(name))
                throw new ArgumentException(string.Format(NameNotEqualsRoot, name), nameof(name));

            if (isRoot) rootPoint = Root;
            // The holder must exist before CreateInitializer runs, because that method assigns
            // cqool and the cqool setter goes through managerHolder.
            InitializeManagerHolder();

            // Stored in mounter; while fileHolder is still unset, zxglg returns this value.
            zxglg = provider;

            attributes = attributes ?? new jpzxs(FileAttributes.Normal);
            var onCreated = CreateInitializer(provider, isRoot);

            // Bundled so that the lazy root path in Initialize can replay exactly these arguments
            // later.
            var settings = new NodeSettings(name, type, attributes, preLoad, provider, isRoot, onCreated);

            Initialize(settings);
        }

        internal gtlxb(xtecu file, pzunc manager, string rootPoint = null)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (manager == null) throw new ArgumentNullException(nameof(manager));
            this.rootPoint = rootPoint;
            InitializeManagerHolder();
            cqool = manager;
            fileHolder = new nddki<xtecu>(file);
            InitializeView(file);
        }

        #endregion

        #region Public-Properties

        // Preposielané property
        internal pzunc cqool
        {
            get { return managerHolder.dwnec; }
            set
            {
                // The predicate given to zqnkg tests whether no manager is held yet, and a false
                // result from zqnkg raises fzvds. A successful assignment then calls gjxnq on the
                // pending lazy root, if there is one.
                if (!managerHolder.zqnkg(value, (current, next) => current == null)) throw new fzvds(RootMustNotHaveParent);
                NotifyLazyNode();
            }
        }

        internal string lqcog { get { return fyxul.ywfwf; } }
        /// <summary>
        /// Roots report the Root marker instead of the node's ppwcu.
        /// </summary>
        public string dbnws { get { return rootPoint ?? fyxul.ppwcu; } }
        /// <summary>
        /// szlmr, goeka and the three flags below read from the view, so for a linked node they
        /// reflect the mapped node; the other properties read the held node itself.
        /// </summary>
        public string szlmr { get { return xwbeh.xxpsq; } }
        public macns lmvmi { get { return fyxul.tsopm.mfihd(); } }
        public zxeln goeka { get { return xwbeh.jeanm; } }

        public wqafs zxglg
        {
            get
            {
                // During construction fileHolder is unset, so the stored provider is returned.
                // Afterwards the provider is resolved from the node's ejvae, or null is returned
                // when ejvae is null.
                if (fileHolder?.dwnec == null) return mounter;
                return fileHolder.dwnec.ejvae != null ? jrrff.rnxzs<wqafs>(fyxul.ejvae) : null;
            }
            private set { mounter = value; }
        }

        public bool mhkwb { get { return xwbeh.cytuh; } }
        public bool nqjoc { get { return xwbeh.tlwpb; } }
        public bool emppi { get { return xwbeh.ztjqq; } }
        public long bnhdx { get { return fyxul.wkugp; } }
        public jpzxs ctbwf { get { return fyxul.hbwjw; } }
        public mcied srjjb { get { return fyxul.xynoo; } }
        public bool sfjcd { get { return fyxul.mxzhb; } }

        public object rragu
        {
            get { return tag; }
            set { tag = value; }
        }

        #endregion

        // Prístup k aktuálnej podpríhľadke objektu.

        #region Low-Level-Implementations Properties

        internal xtecu fyxul { get { return fileHolder.dwnec; } }
        internal xtecu xwbeh { get { return viewHolder.dwnec; } }

        #endregion

        #region IEnumerator-Implementation

        /// <inheritdoc />
        public IEnumerator<gtlxb> GetEnumerator()
        {
            // Children come from the view, and each is converted by jrrff.rnxzs lazily, in the
            // view's order.
            return xwbeh.Select(node => jrrff.rnxzs<gtlxb>(node)).GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Compare

        /// <summary>
        /// Metóda podobne ako <see cref="Equals(object)"/> prevratí hodnotu, či objekt je alebo nie
        /// je rovný inému objektu gtlxb. Avšak pokiaľ sú oba parametre rovné (this == other),
        /// je si istá, že this je rovný sám sebe.
        /// </summary>
        /// <param name="other">Iný gtlxb na porovnanie</param>
        public bool zcmev(gtlxb other)
        {
            // Two distinct wrappers count as equal when the file nodes they hold are equal by
            // Equals.
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(fileHolder.dwnec, other.fileHolder.dwnec);
        }

        /// <summary>
        /// The yycgl members are passed on unchanged to the held file node, cast to yycgl.
        /// </summary>
        void yycgl.fhpgh()
        {
            ((yycgl)fyxul).fhpgh();
        }

        void yycgl.olqew()
        {
            ((yycgl)fyxul).olqew();
        }

        void yycgl.jhdcz(ecrjh p0)
        {
            ((yycgl)fyxul).jhdcz(p0);
        }

        void yycgl.fylad()
        {
            ((yycgl)fyxul).fylad();
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so wrappers of different derived classes are
            // never equal, even over the same node.
            if (obj.GetType() != GetType()) return false;
            return zcmev((gtlxb) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash comes from lmvmi, which is derived from the node's tsopm through mfihd.
            return lmvmi.GetHashCode();
        }

        /// <inheritdoc />
        public static bool operator ==(gtlxb left, gtlxb right)
        {
            // The static object.Equals treats two nulls as equal and one null as unequal before it
            // calls the virtual Equals above.
            return Equals(left, right);
        }

        /// <inheritdoc />
        public static bool operator !=(gtlxb left, gtlxb right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Useful-Methods

        /// <summary>
        /// Vráti zoznam objektov vo vnútri aktuálneho VFS objektu v nezmenenom poradí.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<gtlxb> pcixw()
        {
            return xwbeh.jbdex().Select(node => jrrff.rnxzs<gtlxb>(node));
        }

        /// <summary>
        /// Vráti iterovateľri zoznam objektov daného typu vo vnútri aktuálneho VFS objektu v nezmenenom poradí.
        /// </summary>
        /// <param name="type">Filtrovanie objektu pre dané type.</param>
        /// <returns></returns>
        public IEnumerable<gtlxb> xodop(zxeln type)
        {
            return xwbeh.cojaj(type).Select(node => jrrff.rnxzs<gtlxb>(node));
        }

        /// <summary>
        /// Vráti proxy objekt podľa VFS path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public crhyx nswva(itrlf path)
        {
            return xwbeh.dwlim(path);
        }

        /// <summary>
        /// Vráti prvý záznam vo vašej štruktúre.
        /// </summary>
        /// <returns>prvý najbližší záznam vo vašej štruktúre.</returns>
        public gtlxb fyjwx()
        {
            // The method group fyxul.wemla is bound here, so it runs against the node held at call
            // time; RepelteDorde then checks the result and wraps it.
            return RepelteDorde(fyxul.wemla);
        }


        public gtlxb ootqe()
        {
            return RepelteDorde(fyxul.vbylw);
        }

        public gtlxb uwjal(string name)
        {
            return RepelteDorde(() => fyxul.kbbww(name));
        }

        public gtlxb gvgyz(wqafs target)
        {
            // target must be non-null, and its own file node is passed in.
            return RepelteDorde(() => fyxul.wnabk(target.bqxii()));
        }

        public gtlxb rtuqo(wqafs target)
        {
            return RepelteDorde(() => fyxul.djtij(target.bqxii()));
        }

        public gtlxb zmybh(crhyx proxy)
        {
            return RepelteDorde(() => fyxul.cypdu(proxy));
        }

        public gtlxb skcuk(jpzxs attributes)
        {
            return RepelteDorde(() => fyxul.jlabb(attributes));
        }

        public gtlxb ckmbx(mcied preLoad)
        {
            return RepelteDorde(() => fyxul.aewrv(preLoad));
        }

        public bool suzbi()
        {
            return fyxul.gpewr();
        }

        #endregion

        /// <inheritdoc />
        public override string ToString()
        {
            // HasError prints the negation of sfjcd.
            return
                $"[Path: {dbnws}, MD5: {lmvmi}, Type: {goeka}, Attributes: {ctbwf}, HasError: {!sfjcd}]";
        }

        #region Low-Level-Implementations Methods

        public gtlxb crpao()
        {
            // Resolves the node through jrrff.nhoaz and returns the wrapper attached to it by
            // etcel, or this when none is attached.
            return jrrff.nhoaz(fyxul).etcel as gtlxb ?? this;
        }

        internal xtecu bqxii()
        {
            return fyxul;
        }

        private Action<xtecu> CreateInitializer(wqafs provider, bool isRoot)
        {
            if (isRoot)
            {
                // For roots, a registered pzunc.qmxpc supplies both the manager and the callback
                // that runs after the node is built. Without it the callback does nothing and the
                // manager stays unset, which sends Initialize down the lazy path.
                var rootSetup = pzunc.qmxpc;
                if (rootSetup != null)
                {
                    cqool = rootSetup.migmw;
                    return rootSetup.qwbku;
                }

                return node => { };
            }

            if (provider != null)
            {
                // Non-root nodes share their provider's manager.
                cqool = provider.cqool;
            }

            return node => { };
        }

        private bool IsInvalidRootName(string name)
        {
            // A null or empty name is allowed for a root; otherwise only Root matches, so
            // "vfs_root" passes and "/" fails.
            if (string.IsNullOrEmpty(name)) return false;
            return !name.Equals(Root, StringComparison.OrdinalIgnoreCase);
        }


        private void InitializeView(xtecu file)
        {
            var view = file;
            // A linked node gets a view built over the node returned by klvei. The hcofs mapping
            // relates that node's tsopm to this one's, and jrrff.jxndy builds the view from its
            // mltkx through the mapping. fyxul is cast here, so fileHolder must already hold file,
            // as both callers ensure.
            if (file.kccut)
            {
                var linked = ((jzawt) fyxul).klvei();
                var mapping = new hcofs(linked.tsopm, file.tsopm);
                var source = new asnje((ntajn) linked.mltkx, mapping);
                view = jrrff.jxndy(linked, mapping.rbbjb, source);
            }

            // A non-linked node uses the node itself as its view.
            viewHolder = new nddki<xtecu>(view);
        }

        private void InitializeManagerHolder()
        {
            managerHolder = new nddki<pzunc>();
        }

        private void NotifyLazyNode()
        {
            lazyNode?.gjxnq();
        }

        private gtlxb RepelteDorde(Func<xtecu> resolve)
        {
            var output = resolve();
            // A null result is raised as a critical error instead of being returned.
            if (output == null) throw new fzvds(NullNodeError);
            var currentFile = fileHolder.dwnec;
            if (output == currentFile) return jrrff.rnxzs<gtlxb>(output);

            // A new node with the same tsopm replaces the held one, so this wrapper follows the
            // change; a node with another identity leaves this wrapper as it was.
            if (HasSameIdentity(output))
            {
                fileHolder.nrwce(output);
            }

            var test = output.etcel as gtlxb;
            if (null != test)
            {
                // When the wrapper attached through etcel reports an lmvmi that no longer matches
                // the node's tsopm.mfihd(), the back-reference is cleared before jrrff.rnxzs
                // produces the result.
                if (test.lmvmi != output.tsopm.mfihd()) output.etcel = null;
            }

            return jrrff.rnxzs<gtlxb>(output);
        }

        private bool HasSameIdentity(xtecu node)
        {
            return node.tsopm.Equals(fileHolder.dwnec.tsopm);
        }

        private xtecu Initialize(NodeSettings settings)
        {
            // Roots are created without a name.
            var name = settings.IsRoot ? null : settings.Name;
            // With no manager yet a root cannot be built, so a qlzzv is returned instead. Its
            // factory re-runs Initialize with the same settings and its second delegate reads
            // cqool.frqbr; NotifyLazyNode signals it once a manager is assigned.
            if (cqool == null && settings.IsRoot) // lazy initialize!
            {
                lazyNode = new qlzzv(() => (jwudm) Initialize(new NodeSettings(name, settings.Type, settings.Attributes,
                    settings.PreLoad, settings.Provider, true, settings.OnCreated)), () => cqool.frqbr);
                return lazyNode;
            }

            // The parent argument is null for roots; otherwise the provider's node is resolved
            // through rahkw and jrrff.nhoaz.
            var file = gcpax.ugfzg(cqool, settings.Type, name,
                settings.IsRoot ? null : (jwudm) jrrff.nhoaz(settings.Provider.rahkw()), settings.Attributes,
                settings.PreLoad);
            file = jrrff.hssgt(file, settings.IsRoot ? null : settings.Provider.bqxii());
            // Back-reference that crpao and RepelteDorde use to get from a node to its wrapper.
            file.etcel = this;
            fileHolder = new nddki<xtecu>(file);
            // fileHolder is assigned first because InitializeView reads fyxul.
            InitializeView(fileHolder.dwnec);
            // Runs the root callback from pzunc.qmxpc, or a no-op, only after both the node and
            // its view exist.
            settings.OnCreated(fyxul);
            return fyxul;
        }

        /// <summary>
        /// Fixed bundle of constructor arguments, kept so the lazy root factory can rebuild the
        /// node with identical values.
        /// </summary>
        private class NodeSettings
        {
            public NodeSettings(string name, zxeln type, jpzxs attributes, mcied preLoad, wqafs provider, bool isRoot,
                Action<xtecu> onCreated)
            {
                Name = name;
                Type = type;
                Attributes = attributes;
                PreLoad = preLoad;
                Provider = provider;
                IsRoot = isRoot;
                OnCreated = onCreated;
            }

            public string Name { get; private set; }
            public zxeln Type { get; private set; }
            public jpzxs Attributes { get; private set; }
            public mcied PreLoad { get; private set; }
            public wqafs Provider { get; private set; }
            public bool IsRoot { get; private set; }
            public Action<xtecu> OnCreated { get; private set; }
        }

        #endregion
    }
}
