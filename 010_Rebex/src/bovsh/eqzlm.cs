/*
 * Base class for a read-only virtual filesystem whose data comes from abstract members that
 * subclasses implement. The internal constructor runs two startup checks, then sets up a root
 * factory and a lazily created node manager. The public constructors also resolve settings and
 * create the executor shared by the callbacks. lbkrc builds the node layer: zcuex binds each
 * private On* handler to an option slot, mostly wrapped by jdacg with an operation name and the
 * executor. Each handler turns the neqeo it receives into an iakdq or ouefh through htghj.qjvgc
 * before calling the abstract members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace bovsh
{
    /// <summary>
    /// Custom virtual filesystem.
    /// </summary>
    public abstract class eqzlm : ucagr
    {
        private const string AttributesOperation = "GetAttributes";
        private const string DateTimeInfoOperation = "GetDateTimeInfo";
        private const string ChildrenOperation = "GetChildrenForNode";
        private const string ExistsOperation = "Exists";
        private const string LengthOperation = "GetLength";
        private const string ContentOperation = "GetContent";
        protected const long cvudz = 0L;

        private static readonly hxthm nameProvider = new aiban();

        private readonly Func<ouefh> rootFactory;
        private readonly Lazy<sgani> nodeManager;
        private readonly abypx settings;
        /// <summary>
        /// Root node set through cvwmn; while it is null, OnGetRoot builds a root from rootFactory.
        /// </summary>
        private eljof root;
        private faxqs executor;
        private dclha.cbjaz options;

        protected eqzlm()
            : this(abypx.cyvws)
        {
        }

        protected eqzlm(abypx settings)
            : this((Lazy<sgani>)null)
        {
            // Uses the argument, else abypx.cyvws, else the node manager's own settings, and
            // stores the result of cgwea().
            this.settings = (settings ?? abypx.cyvws ?? nodeManager.Value.lpdaq).cgwea();
            if (this.settings.jcayq)
            {
                xribg.lityt(nodeManager);
            }

            // The executor is created only by this constructor; the internal constructor alone
            // leaves it null.
            executor = new faxqs(new vgdow());
        }

        internal eqzlm(Lazy<sgani> lazyInitializer)
        {
            sguoc.tbodc();

            try
            {
                hfjii.triog(cznwg.wveqr());
            }
            catch (qczbf ex)
            {
                throw new ptjsi(ex.Message);
            }

            rootFactory = vgfhb;
            // Both factories pass through amsex.yyewl before use, and the node manager factory is
            // only invoked on first access to nodeManager.Value.
            rootFactory = amsex.yyewl<ouefh>(rootFactory);

            root = null;

            // lazy initialization of NodeManager
            Func<sgani> initNodeManager = zzpco;
            initNodeManager = amsex.yyewl<sgani>(initNodeManager);

            // A caller-supplied lazy initializer replaces the default one, which is how qloeb
            // creates a filesystem over a sub-manager.
            nodeManager = lazyInitializer ?? CreateLazy(initNodeManager);
        }

        public abypx dhjzk => wtqvb().lpdaq;

        public ouefh uezdk => nodeManager.Value.ttupt();

        protected abypx guodc => settings;

        internal dclha.cbjaz zjvyq
        {
            get { return options; }
            set { options = value; }
        }

        internal Func<ouefh> igkst => rootFactory;

        internal bool xfvqg => nsdto.IsValueCreated;

        internal Action<neqeo> cvwmn => SetRoot;

        internal Lazy<sgani> nsdto => nodeManager;

        internal faxqs liagh => executor;

        internal sgani wtqvb()
        {
            return nsdto.Value;
        }

        internal override IEnumerable<puuhb> jetvk()
        {
            yield return wtqvb();
        }

        public sealed override ucagr qloeb(jlwfr path)
        {
            sgani manager = wtqvb().guyis(path);
            // The sub-manager is resolved now, and the new fowyo receives it in a Lazy that
            // returns that instance.
            return new fowyo(new Lazy<sgani>(() => manager));
        }

        protected abstract urcvz xuryv(iakdq node);

        protected abstract iakdq vwyrb(string name, ouefh parent);

        protected abstract IEnumerable<iakdq> kcmtx(ouefh parent, cvgcw type);

        internal virtual string ddqzf()
        {
            // A non-empty settings.snyjs takes precedence; otherwise the name comes from the
            // shared nameProvider.
            if (!string.IsNullOrEmpty(settings.snyjs))
            {
                return settings.snyjs;
            }

            return nameProvider.swkvf<eqzlm>(this);
        }

        protected abstract bool cbbti(jlwfr path, cvgcw type);

        protected virtual vthrf wyszy(iakdq node)
        {
            return node.fbtxo;
        }

        protected abstract long hwjao(iakdq node);

        protected abstract crdvp prxqj(iakdq node, orwbg mode);

        internal virtual ouefh vgfhb()
        {
            return hkspi("/", null);
        }

        protected virtual ouefh hkspi(string name, ouefh parent)
        {
            return new ouefh(name, parent, (urcvz)null, (vthrf)null);
        }

        protected crdvp zvpjr(Stream stream)
        {
            return ybtiz(stream);
        }

        protected virtual rjtaj kjpcq(string name, ouefh parent)
        {
            return new rjtaj(name, parent, (urcvz)null, (vthrf)null);
        }

        internal virtual crdvp ybtiz(Stream stream)
        {
            return crdvp.fkpmy(stream);
        }

        internal virtual sgani zzpco()
        {
            return sgani.cgmvq(this, settings);
        }

        #region Virtual Nodes

        internal lgzze lbkrc(params Func<lgzze, lgzze>[] others)
        {
            // Options must be built first, because both the dclha constructor and the returned
            // chain use them.
            zjvyq = zcuex();

            yhiuc listenerOptions = new yhiuc()
            {
                ywqft = true,
                gnblu = pqsvn.grjpl,
                ybzso = guodc.kbusy,
                hzgax = guodc.jcayq,
                aqgtq = guodc.fzaap
            };

            lgzze prelast = new dclha(ddqzf(), listenerOptions, zjvyq);
            // Each function wraps the result of the previous one; for others [f, g] the result is
            // g(f(prelast)).
            lgzze result = others.Aggregate(prelast, (current, other) => other(current));

            result = ibfzf.llgmw(guodc, result);
            (result as pkzcm ?? (pkzcm)(object)prelast).pvpfp();

            return result;
        }

        internal virtual dclha.cbjaz zcuex()
        {
            // The refresh action is stored on the base before the options are built, so ezeaz
            // receives the same delegate.
            base.vufsu = CreateRefreshAction();

            return new dclha.cbjaz()
            {
                udstj = jdacg.yjivv<vthrf>(
                    OnGetAttributes,
                    AttributesOperation,
                    node => GetOwner(node).vsgth<vthrf>(node, "___Rebex.Vfs_Attributes___"),
                    executor),
                zwfex = jdacg.yjivv<urcvz>(
                    OnGetDateTimeInfo,
                    DateTimeInfoOperation,
                    node => GetOwner(node).vsgth<urcvz>(node, "___Rebex.Vfs____DateTimeInfo"),
                    executor),
                nskkq = OnResolveChild,
                ijokd = jdacg.izetw<eljof, cvgcw, IEnumerable<neqeo>>(
                    OnGetChildren,
                    ChildrenOperation,
                    executor),
                pozto = jdacg.jsqdm<bool>(
                    OnExists,
                    ExistsOperation,
                    executor),
                jjbvw = jdacg.jsqdm<long>(
                    OnGetLength,
                    LengthOperation,
                    executor),
                aokaa = jdacg.uatzs<orwbg, crdvp>(
                    OnGetContent,
                    ContentOperation,
                    executor),
                kskrq = OnGetRoot,
                uhppv = OnCreateDirectoryNode,
                umwwr = OnCreateFileNode,
                msiyv = (name, parent, context) => qlzcg.qscpm(parent.hhchb, cvgcw.Link, name, parent, new vthrf(FileAttributes.Normal), null, context, null) as cheoo,
                ezeaz = base.vufsu
            };
        }

        private static Lazy<sgani> CreateLazy(Func<sgani> factory)
        {
            return new Lazy<sgani>(factory, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        protected override void ewsyb(bool disposing)
        {
            if (disposing)
            {
                executor.Dispose();
            }
            base.ewsyb(disposing);
        }

        private Action CreateRefreshAction()
        {
            Func<svkno, svkno> source = state => glcln();
            // A new Guid makes the key unique to each refresh action created.
            string key = GetType().Name + "-" + Guid.NewGuid().ToString();
            udidp firstRun = new udidp();
            Func<svkno, svkno> handler = null;

            return () =>
            {
                // The handler is built from source and key only when firstRun.xlizd() returns
                // true; later calls reuse it.
                if (firstRun.xlizd())
                {
                    handler = fqxjx.ccrhu<svkno, svkno>(source, key);
                }

                handler(svkno.apozc);
            };
        }

        private static fbcpr GetOwner(neqeo node)
        {
            return ((qpipb)node).iexbt;
        }

        private void SetRoot(neqeo node)
        {
            if (node == null)
            {
                throw new ArgumentException("root");
            }

            // Throws InvalidCastException if the node is not an eljof.
            root = (eljof)node;
        }

        private vthrf OnGetAttributes(neqeo node)
        {
            return wyszy(htghj.qjvgc<iakdq>(node));
        }

        private urcvz OnGetDateTimeInfo(neqeo node)
        {
            return xuryv(htghj.qjvgc<iakdq>(node));
        }

        private neqeo OnResolveChild(string name, eljof parent)
        {
            return fpzwc.idtxq(vwyrb(name, htghj.qjvgc<ouefh>(parent)));
        }

        private IEnumerable<neqeo> OnGetChildren(eljof parent, cvgcw type)
        {
            IEnumerable<neqeo> result = kcmtx(htghj.qjvgc<ouefh>(parent), type).Select(item => item.saqoq());

            // When settings.fzaap is false, the subclass enumeration runs once here and its
            // results are fixed in an array; otherwise it runs lazily each time the result is
            // enumerated.
            if (!guodc.fzaap)
            {
                IEnumerable<neqeo> materialized = result.ToArray();
                return materialized;
            }

            return result;
        }

        private bool OnExists(neqeo node)
        {
            // Nodes with shpsy set count as existing without asking the subclass; nodes with bnxjq
            // set count as missing.
            if (node.shpsy)
            {
                return true;
            }

            return !node.bnxjq && cbbti(node.oiwud.xfhjd(), node.wcxub);
        }

        private long OnGetLength(neqeo node)
        {
            // When psmci is set and dhjzk.wgyzx is off, length is 0 and hwjao is not called;
            // OnGetContent handles kcwkv the same way.
            if (node.psmci && !dhjzk.wgyzx)
            {
                return 0;
            }

            return hwjao(htghj.qjvgc<iakdq>(node));
        }

        private crdvp OnGetContent(neqeo node, orwbg mode)
        {
            iakdq item = htghj.qjvgc<iakdq>(node);
            crdvp content = (node.psmci && !dhjzk.kcwkv)
                            ? crdvp.chplj()
                            : prxqj(item, mode);

            // Content that comes back without yhkqw gets the requested item's node filled in.
            if (content.yhkqw == null)
            {
                content.yhkqw = item.saqoq();
            }

            return content;
        }

        private eljof OnGetRoot()
        {
            // Without a stored root, each call builds a new root node from the factory.
            return root ?? rootFactory().njevb();
        }

        private eljof OnCreateDirectoryNode(string name, eljof parent, uhrlr context)
        {
            return hkspi(name, htghj.qjvgc<ouefh>(parent)).njevb();
        }

        private adnqd OnCreateFileNode(string name, eljof parent, uhrlr context)
        {
            return kjpcq(name, htghj.qjvgc<ouefh>(parent)).eamyl();
        }

        #endregion
    }
}
