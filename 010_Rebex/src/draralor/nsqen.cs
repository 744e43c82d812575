/*
 * Wraps an inner virtual file system provider so that its nodes appear under another base path. In
 * the path mapping, hehak is the path callers use and pwwit is the matching path inside the inner
 * provider. Each public operation checks for disposal and maps incoming paths with bdzid. It then
 * runs the inner call inside ujpui and maps returned nodes back through zpaid and fgpiw, and the
 * abstract qezef builds the wrapper-side node. Inner events reach relay handlers, which lazily
 * rebuild the arguments in wrapper terms, raise this wrapper's subscribers stored in qvsal, and
 * copy a cancellation or changed value back onto the inner arguments. Relaying happens only while
 * ujpui's counter is above zero, so inner events raised outside a call made through this wrapper
 * never reach its subscribers.
 */
namespace draralor {
    internal abstract class nsqen : mhcfz, vnyuc, frrxi, djtzj, tlcfs, rozqo, eeebd, System.IDisposable {
        private const int vxjgs = 0;
        /// <summary>
        /// Maps each event key used with qvsal to a static factory that builds, for a given
        /// instance, the relay handler that instance attaches to the matching inner event. bjuju
        /// looks keys up here during disposal, so every key an event accessor passes to qvsal.plhbk
        /// needs an entry. Its factory must name the same handler method the accessor attaches, and
        /// a key missing from this table makes the indexer in uezfc throw KeyNotFoundException.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<object, System.Func<nsqen, System.Delegate>> inkid = new System.Collections.Generic.Dictionary<object, System.Func<nsqen, System.Delegate>>
        {
            [uhcyf.lodkk] = dlljw,
            [uhcyf.xysro] = icanm,
            [uhcyf.lyfcp] = ujbtd,
            [uhcyf.ladqh] = ebykd,
            [uhcyf.zxdjm] = phgkx,
            [uhcyf.gappj] = ztrkt,
            [uhcyf.gbwcn] = wioih,
            [uhcyf.kfqgb] = rqrvc,
            [uhcyf.tnmpt] = pjskp,
            [uhcyf.nwtbq] = cqtqz,
            [uhcyf.ilryb] = whkdq,
            [uhcyf.okuxd] = vealw,
            [uhcyf.kipsj] = okqtq,
            [uhcyf.vcqde] = mutlm,
            [uhcyf.fkwpn] = nkdho,
            [uhcyf.lkoqz] = fpwvv,
            [uhcyf.khoza] = jzbkx,
            [uhcyf.ukybz] = pykrl,
            [uhcyf.alsdr] = npfyo,
            [uhcyf.lxufx] = ftytd,
            [uhcyf.kfqwk] = hxhdl,
            [uhcyf.ypckp] = mdcpl,
            [uhcyf.dveys] = gifqn,
            [uhcyf.duqso] = oifvb,
            [uhcyf.lepee] = ojbzz,
            [uhcyf.ursxc] = yeetj,
            [uhcyf.nqiso] = lqcrn,
            [uhcyf.erspb] = lsxyl,
            [uhcyf.finlv] = lvvgf,
            [uhcyf.ehtko] = ekolz,
            [uhcyf.rhcrm] = wocsp,
            [uhcyf.gweic] = ywhen,
            [uhcyf.mbbqj] = hyjgz,
            [uhcyf.drdia] = pfndb,
            [uhcyf.myijl] = wkhkq,
            [uhcyf.forgh] = souuu,
            [uhcyf.nfayu] = nqttm,
            [uhcyf.jdfij] = xnkcp,
            [uhcyf.rvjwc] = pkskd,
            [uhcyf.pglhi] = mmohp,
            [uhcyf.pmcrd] = zwlkc,
            [uhcyf.invww] = mgscw,
            [uhcyf.yvfca] = jbnka,
            [uhcyf.gbcva] = rfpub,
            [uhcyf.zlvzi] = cvlol,
            [uhcyf.rolhv] = mrwhd,
            [uhcyf.zckxs] = gamev,
            [uhcyf.adivl] = qfjqa,
            [uhcyf.viimk] = qvhff,
            [uhcyf.wphvv] = nwikm,
            [uhcyf.odqhi] = hwugn,
            [uhcyf.drcjl] = dlwyq,
            [uhcyf.ucoaw] = ukkyq,
            [uhcyf.vlijz] = jpipj,
            [uhcyf.dsgjf] = mwytk,
            [uhcyf.rdipm] = gnfiy,
            [uhcyf.bgplh] = pjluw,
            [uhcyf.vmcoo] = jggrr,
            [uhcyf.iazjr] = filaf,
            [uhcyf.sthpp] = gkiow,
        };
        /// <summary>
        /// Per-key store of this wrapper's own subscribers. Event accessors add and remove through
        /// it, vzhrd reads the handler for a key from it, and bjuju lists its entries when
        /// disposing.
        /// </summary>
        private readonly yaald qvsal;
        /// <summary>
        /// Counter whose etyox value ujpui raises around each forwarded call. vzhrd relays inner
        /// events only while that value is above zero. It is disposed in cmxus.
        /// </summary>
        private readonly rifik<int> macvy;
        /// <summary>
        /// Mapping given to the constructor. bdzid, fgpiw, omyng and mepew all read its hehak and
        /// pwwit paths through tvwfu.
        /// </summary>
        private readonly xucke yqpjs;
        /// <summary>
        /// Root returned by the inner provider's ltbav at construction. ltbav and rzcpp compare
        /// against this exact reference to swap in the wrapper's own root osjiw.
        /// </summary>
        private readonly arifr qjzli;
        /// <summary>
        /// Inner provider every operation is forwarded to. Each call casts it to the interface it
        /// needs.
        /// </summary>
        private readonly mhcfz oadyv;
        /// <summary>
        /// Wrapper-side root built once in the constructor from qjzli and the mapping's hehak,
        /// returned by zjnyy.
        /// </summary>
        private readonly arifr osjiw;
        /// <summary>
        /// Inner provider seen as rozqo, or null when it does not implement that interface. The
        /// rozqo members check it and then do nothing or return null.
        /// </summary>
        private readonly rozqo icfxj;

        /// <summary>
        /// Set by Dispose. From then on kmsvy throws ObjectDisposedException.
        /// </summary>
        private bool ygnmf;

        /// <summary>
        /// Builds the wrapper-side node for an inner node whose path fgpiw changed; p1 is that
        /// mapped path. zpaid calls it only for non-null, attached nodes whose path actually moved.
        /// </summary>
        protected abstract mjaeq qezef(mjaeq p0, dxtkw p1);

        /// <summary>
        /// Both arguments must be non-null, and the provider must also implement tlcfs, because the
        /// constructor calls its ltbav to capture the inner root that the wrapper root is then
        /// built from.
        /// </summary>
        protected nsqen(mhcfz vfsProvider, xucke pathMapping) {
            if ((vfsProvider == null ? 1 : 0) != 0) {
                throw new System.ArgumentNullException("vfsProvider");
            }
            if ((pathMapping == null ? 1 : 0) != 0) {
                throw new System.ArgumentNullException("pathMapping");
            }
            oadyv = vfsProvider;
            yqpjs = pathMapping;
            // A plain as-cast, so a provider without rozqo gives null here rather than an
            // exception.
            icfxj = (object)oadyv as rozqo;
            // A direct cast, so a provider that does not implement tlcfs throws
            // InvalidCastException. The root is captured once and never refreshed.
            qjzli = ((tlcfs)vfsProvider).ltbav();
            // Created after qjzli because it is built from it. This wrapper is passed as the last
            // argument.
            osjiw = new vptpo(qjzli, pathMapping.hehak.grccx, null, this);
            // Given a factory that returns 0, the starting count that mxyya compares against.
            macvy = new rifik<int>(() => 0);
            qvsal = new yaald();
            ygnmf = false;
        }

        /// <summary>
        /// Every public member that reaches the inner provider goes through kmsvy, directly or via
        /// ujoxv, so use after Dispose throws ObjectDisposedException. This getter and the next
        /// three return state captured by the constructor.
        /// </summary>
        public virtual xucke tvwfu {
            get {
                kmsvy();
                return yqpjs;
            }
        }

        /// <summary>
        /// Read from the mapping's hehak. fgpiw passes it to dxtkw.oanko when it rebuilds
        /// wrapper-side paths, and ToString prints it in the AliasProtocol slot.
        /// </summary>
        public virtual string sdkbq {
            get {
                kmsvy();
                return tvwfu.hehak.nwdrw;
            }
        }

        public virtual arifr qlskf {
            get {
                kmsvy();
                return qjzli;
            }
        }

        public virtual mhcfz ujoxv {
            get {
                kmsvy();
                return oadyv;
            }
        }

        /// <summary>
        /// The node argument is converted with qgkqf.lyfvb before the inner call. A p0 that is not
        /// mjaeq reaches lyfvb as null through the as-cast. The value is read inside ujpui and
        /// returned without mapping.
        /// </summary>
        public virtual T nvsmb<T>(object p0, string p1) {
            kmsvy();
            var iyiod = qgkqf.lyfvb(p0 as mjaeq);
            return ujpui(() => ((frrxi)ujoxv).nvsmb<T>(iyiod, p1));
        }

        /// <summary>
        /// Same conversion as nvsmb. The local function is wrapped by qsgsb.qyejk so that a void
        /// call fits ujpui, which takes a function returning a value.
        /// </summary>
        public virtual void qudog<T>(object p0, string p1, T p2) {
            kmsvy();
            var wtqcx = qgkqf.lyfvb(p0 as mjaeq);
            void zrqaf() => ((frrxi)ujoxv).qudog(wtqcx, p1, p2);
            ujpui(qsgsb.qyejk(zrqaf));
        }

        /// <summary>
        /// Creates a child of parent p1 in the inner provider. The parent is first converted by
        /// oyewt. The new node is then passed to miezs together with the caller's original parent,
        /// so when that parent lies under hehak the result is rebuilt from the caller's parent
        /// path.
        /// </summary>
        public virtual xupth oaadk(string p0, arifr p1, rppwj p2) {
            kmsvy();
            arifr d = oyewt(p1);
            xupth cgezu() {
                xupth c = ((djtzj)ujoxv).oaadk(p0, d, p2);
                // The double cast through object lets the mjaeq returned by miezs become an xupth
                // again. It throws InvalidCastException if miezs, or an override of it, returns
                // another kind of node.
                c = (xupth)(object)miezs(c, p1);
                return c;
            }
            return ujpui(cgezu);
        }

        /// <summary>
        /// Same steps as oaadk, for xnque results.
        /// </summary>
        public virtual xnque gunyl(string p0, arifr p1, rppwj p2) {
            kmsvy();
            arifr d = oyewt(p1);
            xnque iqbqe() {
                xnque c = ((djtzj)ujoxv).gunyl(p0, d, p2);
                c = (xnque)(object)miezs(c, p1);
                return c;
            }
            return ujpui(iqbqe);
        }

        /// <summary>
        /// Same steps as oaadk, for arifr results.
        /// </summary>
        public virtual arifr trqzn(string p0, arifr p1, rppwj p2) {
            kmsvy();
            arifr d = oyewt(p1);
            arifr wctgy() {
                arifr c = ((djtzj)ujoxv).trqzn(p0, d, p2);
                c = (arifr)(object)miezs(c, p1);
                return c;
            }
            return ujpui(wctgy);
        }

        /// <summary>
        /// A second call skips cmxus. The flag is set only after cmxus returns, so if cleanup
        /// throws, the flag stays false and a later Dispose runs cleanup again.
        /// </summary>
        public void Dispose() {
            if (!ygnmf) {
                System.GC.SuppressFinalize(this);
                cmxus(true);
            }
            ygnmf = true;
        }

        /// <summary>
        /// Maps each path with bdzid, runs the inner batch lookup inside ujpui, and maps each
        /// returned node through zpaid. The Select that zoiyq returns is deferred, so the per-node
        /// zpaid mapping runs here in ToArray, after ujpui has already returned.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<mjaeq> oedyl(System.Collections.Generic.IEnumerable<dxtkw> p0) {
            kmsvy();
            return System.Linq.Enumerable.ToArray<mjaeq>(
                ujpui(() =>
                    zoiyq<mjaeq>(p0, ((tlcfs)ujoxv).oedyl)
                )
            );
        }

        /// <summary>
        /// Typed form of oedyl. Cast&lt;TNode&gt; throws InvalidCastException during ToArray if
        /// zpaid or qezef yields a node that is not TNode.
        /// </summary>
        public System.Collections.Generic.IEnumerable<TNode> sntuj<TNode>(System.Collections.Generic.IEnumerable<dxtkw> p0) where TNode : class, mjaeq {
            kmsvy();
            return System.Linq.Enumerable.ToArray<TNode>(
                System.Linq.Enumerable.Cast<TNode>(ujpui(() =>
                    zoiyq<TNode>(p0, ((tlcfs)ujoxv).sntuj<TNode>))
                )
            );
        }

        /// <summary>
        /// Single lookup through fgfia: the path is mapped in and the node mapped out. A null from
        /// the inner provider comes back as null.
        /// </summary>
        public virtual mjaeq rqbum(dxtkw p0) {
            kmsvy();
            return ujpui(() => fgfia<mjaeq>(p0, ((tlcfs)ujoxv).rqbum));
        }

        /// <summary>
        /// Like rqbum, but a result that is not TNode comes back as null because fgfia ends with an
        /// as-cast.
        /// </summary>
        public TNode lovxb<TNode>(dxtkw p0) where TNode : class, mjaeq {
            kmsvy();
            return ujpui(() => fgfia<TNode>(p0, ((tlcfs)ujoxv).lovxb<TNode>));
        }

        /// <summary>
        /// The existence check needs only the path mapped in. The bool result needs no mapping
        /// back.
        /// </summary>
        public virtual bool nvocv(dxtkw p0) {
            kmsvy();
            return ujpui(() => {
                var kjvut = bdzid(p0);
                return ((tlcfs)ujoxv).nvocv(kjvut);
            });
        }

        public virtual bool whecn(mjaeq p0) {
            kmsvy();
            return ujpui(() => ((tlcfs)ujoxv).whecn(qgkqf.lyfvb(p0)));
        }

        /// <summary>
        /// Swaps the inner root for the wrapper root using a reference comparison against qlskf.
        /// Any other node, including one that is equal but a distinct object, is returned without
        /// mapping.
        /// </summary>
        public virtual arifr ltbav() {
            kmsvy();
            return ujpui(() => {
                var c = ((tlcfs)ujoxv).ltbav();
                if (object.ReferenceEquals(c, qlskf)) {
                    return zjnyy();
                }
                return c;
            });
        }

        /// <summary>
        /// Returns sdkbq, so this wrapper reports the value taken from its mapping rather than the
        /// inner provider's own. Derived classes can override either property separately.
        /// </summary>
        public virtual string lcjlf {
            get {
                kmsvy();
                return sdkbq;
            }
        }

        /// <summary>
        /// Read straight from the inner provider without any mapping.
        /// </summary>
        public virtual dhzpv agfus {
            get {
                kmsvy();
                return ((vnyuc)ujoxv).agfus;
            }
        }

        /// <summary>
        /// Both accessors forward to the inner provider, so the value is shared with it rather than
        /// kept per wrapper.
        /// </summary>
        public virtual object pstmz {
            get {
                kmsvy();
                return ((vnyuc)ujoxv).pstmz;
            }
            set {
                kmsvy();
                ((vnyuc)ujoxv).pstmz = value;
            }
        }

        /// <summary>
        /// The root check runs on p1's path before anything is forwarded. Both nodes are converted
        /// with qgkqf.lyfvb, and the result goes through zpaid so it carries the wrapper-side path.
        /// </summary>
        public virtual mjaeq fvsyz(mjaeq p0, mjaeq p1) {
            // hflwe checks the caller's unmapped path. A node whose path has nrota set is rejected
            // with FileSystemException before the inner provider is involved.
            hflwe(p1.uspbh);
            return ujpui(() => zpaid(() => ((vnyuc)ujoxv).fvsyz(qgkqf.lyfvb(p0), qgkqf.lyfvb(p1))));
        }

        /// <summary>
        /// The target path p0 is mapped by bdzid inside ujpui, and node p1 is converted by
        /// qgkqf.lyfvb. The root check uses p1's path before either conversion.
        /// </summary>
        public virtual mjaeq tpbco(dxtkw p0, mjaeq p1) {
            kmsvy();
            hflwe(p1.uspbh);
            return ujpui(() => {
                var dalws = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).tpbco(dalws, qgkqf.lyfvb(p1)));
            });
        }

        /// <summary>
        /// The string p1 is passed through unchanged. Only the node is converted, and the result is
        /// mapped back by zpaid.
        /// </summary>
        public virtual mjaeq ljqhx(mjaeq p0, string p1) {
            kmsvy();
            hflwe(p0.uspbh);
            return ujpui(() => {
                mjaeq j = zpaid(() =>
                    ((vnyuc)ujoxv).ljqhx(qgkqf.lyfvb(p0), p1)
                );
                return j;
            });
        }

        /// <summary>
        /// Path-based counterpart of ljqhx. The root check runs on the unmapped p0.
        /// </summary>
        public virtual mjaeq xpayb(dxtkw p0, string p1) {
            kmsvy();
            hflwe(p0);
            return ujpui(() => {
                var wmdvc = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).xpayb(wmdvc, p1));
            });
        }

        /// <summary>
        /// Only p0 is root-checked, so p1 may be a root node. Both nodes are converted and the
        /// result is mapped back.
        /// </summary>
        public virtual mjaeq jfksa(mjaeq p0, mjaeq p1) {
            kmsvy();
            hflwe(p0.uspbh);
            return ujpui(() =>
                zpaid(() => ((vnyuc)ujoxv).jfksa(qgkqf.lyfvb(p0), qgkqf.lyfvb(p1)))
            );
        }

        /// <summary>
        /// Node p0 is root-checked and converted; path p1 is mapped with bdzid inside ujpui.
        /// </summary>
        public virtual mjaeq gpujf(mjaeq p0, dxtkw p1) {
            hflwe(p0.uspbh);
            return ujpui(() => {
                var jygju = bdzid(p1);
                return zpaid(() => ((vnyuc)ujoxv).gpujf(qgkqf.lyfvb(p0), jygju));
            });
        }

        /// <summary>
        /// The path is root-checked before mapping. The node p1 is converted with lyfvb.
        /// </summary>
        public virtual mjaeq dosdi(dxtkw p0, mjaeq p1) {
            kmsvy();
            hflwe(p0);
            return ujpui(() => {
                var bbear = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).dosdi(bbear, qgkqf.lyfvb(p1)));
            });
        }

        /// <summary>
        /// Same shape as jfksa: only the first node is root-checked.
        /// </summary>
        public virtual mjaeq qbcbc(mjaeq p0, mjaeq p1) {
            kmsvy();
            hflwe(p0.uspbh);
            return ujpui(() => zpaid(() => ((vnyuc)ujoxv).qbcbc(qgkqf.lyfvb(p0), qgkqf.lyfvb(p1))));
        }

        /// <summary>
        /// Both paths are mapped through bdzid, but only the first is root-checked before that.
        /// </summary>
        public virtual mjaeq vagwu(dxtkw p0, dxtkw p1) {
            kmsvy();
            hflwe(p0);
            return ujpui(() => {
                var omxmx = bdzid(p0);
                var hvrtg = bdzid(p1);
                return zpaid(() => ((vnyuc)ujoxv).vagwu(omxmx, hvrtg));
            });
        }

        /// <summary>
        /// Path p0 is checked and mapped; node p1 is converted.
        /// </summary>
        public virtual mjaeq rqyxv(dxtkw p0, mjaeq p1) {
            kmsvy();
            hflwe(p0);
            return ujpui(() => {
                var yuuyf = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).rqyxv(yuuyf, qgkqf.lyfvb(p1)));
            });
        }

        /// <summary>
        /// Node p0 is checked and converted; path p1 is mapped.
        /// </summary>
        public virtual mjaeq asukq(mjaeq p0, dxtkw p1) {
            kmsvy();
            hflwe(p0.uspbh);
            return ujpui(() => {
                var lkmvd = bdzid(p1);
                return zpaid(() => ((vnyuc)ujoxv).asukq(qgkqf.lyfvb(p0), lkmvd));
            });
        }

        /// <summary>
        /// One node, root-checked, converted, and the result mapped back.
        /// </summary>
        public virtual mjaeq zlays(mjaeq p0) {
            kmsvy();
            hflwe(p0.uspbh);
            return ujpui(() => zpaid(() => ((vnyuc)ujoxv).zlays(qgkqf.lyfvb(p0))));
        }

        /// <summary>
        /// Path form of zlays: root check, bdzid, then zpaid on the result.
        /// </summary>
        public virtual mjaeq dvsxl(dxtkw p0) {
            kmsvy();
            hflwe(p0);
            return ujpui(() => {
                var fhhrp = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).dvsxl(fhhrp));
            });
        }

        /// <summary>
        /// The NodeContent from the inner provider is returned as is; only the path is mapped.
        /// There is no root check here.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeContent wqnyg(dxtkw p0, Rebex.IO.FileSystem.NodeContentParameters p1) {
            kmsvy();
            return ujpui(() => {
                var l = bdzid(p0);
                return ((vnyuc)ujoxv).wqnyg(l, p1);
            });
        }

        /// <summary>
        /// Node form of wqnyg. The content returned is not wrapped.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeContent wmzwf(mjaeq p0, Rebex.IO.FileSystem.NodeContentParameters p1) {
            kmsvy();
            return ujpui(() => ((vnyuc)ujoxv).wmzwf(qgkqf.lyfvb(p0), p1));
        }

        /// <summary>
        /// Writes content at a mapped path and maps the resulting node back. There is no root
        /// check.
        /// </summary>
        public virtual mjaeq iynxi(dxtkw p0, Rebex.IO.FileSystem.NodeContent p1) {
            kmsvy();
            return ujpui(() => {
                var ezbig = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).iynxi(ezbig, p1));
            });
        }

        /// <summary>
        /// Node form of iynxi. The content object is passed through unchanged.
        /// </summary>
        public virtual mjaeq qrwne(mjaeq p0, Rebex.IO.FileSystem.NodeContent p1) {
            return ujpui(() => zpaid(() => ((vnyuc)ujoxv).qrwne(qgkqf.lyfvb(p0), p1)));
        }

        /// <summary>
        /// NodeAttributes pass through unchanged in both directions; only the node is converted and
        /// mapped back.
        /// </summary>
        public virtual mjaeq luhmi(mjaeq p0, Rebex.IO.FileSystem.NodeAttributes p1) {
            kmsvy();
            return ujpui(() => zpaid(() => ((vnyuc)ujoxv).luhmi(qgkqf.lyfvb(p0), p1)));
        }

        public virtual mjaeq faejy(dxtkw p0, Rebex.IO.FileSystem.NodeAttributes p1) {
            kmsvy();
            return ujpui(() => {
                var aqacr = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).faejy(aqacr, p1));
            });
        }

        /// <summary>
        /// The long result needs no mapping; only the node argument is converted.
        /// </summary>
        public virtual long aiilx(mjaeq p0) {
            kmsvy();
            return ujpui(() => ((vnyuc)ujoxv).aiilx(qgkqf.lyfvb(p0)));
        }

        public virtual long adzqy(dxtkw p0) {
            kmsvy();
            return ujpui(() => {
                var l = bdzid(p0);
                return ((vnyuc)ujoxv).adzqy(l);
            });
        }

        /// <summary>
        /// Attributes are read from the inner provider and returned without conversion.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeAttributes otxfh(mjaeq p0) {
            kmsvy();
            return ujpui(() => ((vnyuc)ujoxv).otxfh(qgkqf.lyfvb(p0)));
        }

        public virtual Rebex.IO.FileSystem.NodeAttributes axdpc(dxtkw p0) {
            kmsvy();
            return ujpui(() => {
                var l = bdzid(p0);
                return ((vnyuc)ujoxv).axdpc(l);
            });
        }

        /// <summary>
        /// Time information is returned exactly as the inner provider gives it.
        /// </summary>
        public virtual Rebex.IO.FileSystem.NodeTimeInfo myesz(mjaeq p0) {
            kmsvy();
            return ujpui(() => ((vnyuc)ujoxv).myesz(qgkqf.lyfvb(p0)));
        }

        public virtual Rebex.IO.FileSystem.NodeTimeInfo cjaqb(dxtkw p0) {
            kmsvy();
            return ujpui(() => {
                var l = bdzid(p0);
                return ((vnyuc)ujoxv).cjaqb(l);
            });
        }

        /// <summary>
        /// Sets times on the inner node and maps the returned node back through zpaid.
        /// </summary>
        public virtual mjaeq wiqxe(mjaeq p0, Rebex.IO.FileSystem.NodeTimeInfo p1) {
            kmsvy();
            return ujpui(() => zpaid(() => ((vnyuc)ujoxv).wiqxe(qgkqf.lyfvb(p0), p1)));
        }

        public virtual mjaeq aqbzi(dxtkw p0, Rebex.IO.FileSystem.NodeTimeInfo p1) {
            kmsvy();
            return ujpui(() => {
                var l = bdzid(p0);
                return zpaid(() => ((vnyuc)ujoxv).aqbzi(l, p1));
            });
        }

        /// <summary>
        /// The default NodeType is the value -1 cast to the enum and is passed through unchanged.
        /// The result is a deferred Select, so each child goes through zpaid only when the caller
        /// enumerates it, after ujpui has returned. Enumerating the result twice maps every child
        /// twice.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<TNode> mrfpq<TNode>(mjaeq p0, Rebex.IO.FileSystem.NodeType p1 = (Rebex.IO.FileSystem.NodeType)(-1)) where TNode : class, mjaeq {
            kmsvy();
            return ujpui(() =>
                System.Linq.Enumerable.Select<TNode, TNode>(((vnyuc)ujoxv).mrfpq<TNode>(qgkqf.lyfvb(p0), p1), bhegk => (TNode)(object)zpaid(() => bhegk))
            );
        }

        /// <summary>
        /// Path form of mrfpq: the path is mapped with bdzid inside ujpui, but the children are
        /// still mapped lazily during the caller's enumeration.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<TNode> swbfh<TNode>(dxtkw p0, Rebex.IO.FileSystem.NodeType p1 = (Rebex.IO.FileSystem.NodeType)(-1)) where TNode : class, mjaeq {
            kmsvy();
            return ujpui(() => {
                var dalws = bdzid(p0);
                return System.Linq.Enumerable.Select<TNode, TNode>(((vnyuc)ujoxv).swbfh<TNode>(dalws, p1), ylpvf => (TNode)(object)zpaid(() => ylpvf));
            });
        }

        /// <summary>
        /// The path the inner provider reports for the node is mapped back with fgpiw, so a path
        /// under pwwit comes back under hehak.
        /// </summary>
        public virtual dxtkw hwogm(mjaeq p0) {
            kmsvy();
            return ujpui(() => fgpiw(((vnyuc)ujoxv).hwogm(qgkqf.lyfvb(p0))));
        }

        /// <summary>
        /// The key uhcyf.lodkk ties three places together: this accessor, the relay handler xguhg
        /// that raises this event under the same key, and the inkid entry that rebuilds xguhg's
        /// delegate on Dispose. plhbk and unnlj receive the subscriber along with a lambda that
        /// attaches or detaches xguhg on the inner event. Each event after this one follows the
        /// same pattern with its own key and handler.
        /// </summary>
        public event System.EventHandler<oljsd<object>> dmoum {
            add { kmsvy(); qvsal.plhbk(uhcyf.lodkk, value, () => ujoxv.rlizd += xguhg); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.lodkk, value, () => ujoxv.rlizd -= xguhg); }
        }

        /// <summary>
        /// Relayed by pvqoj, which hands subscribers the inner arguments object itself.
        /// </summary>
        public event System.EventHandler<knoka<arifr>> mvese {
            add { kmsvy(); qvsal.plhbk(uhcyf.xysro, value, () => ujoxv.autdr += pvqoj); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.xysro, value, () => ujoxv.autdr -= pvqoj); }
        }

        /// <summary>
        /// Relayed by rzcpp, which replaces the inner root with the wrapper root before subscribers
        /// see it.
        /// </summary>
        public event System.EventHandler<knoka<arifr>> lxmkv {
            add { kmsvy(); qvsal.plhbk(uhcyf.lyfcp, value, () => ujoxv.lvjgb += rzcpp); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.lyfcp, value, () => ujoxv.lvjgb -= rzcpp); }
        }

        /// <summary>
        /// Relayed by phcuh, which maps every path back with fgpiw, and writes a cancellation back.
        /// </summary>
        public event System.EventHandler<oljsd<System.Collections.Generic.IEnumerable<dxtkw>>> sdxhv {
            add { kmsvy(); qvsal.plhbk(uhcyf.ladqh, value, () => ujoxv.hrbpb += phcuh); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ladqh, value, () => ujoxv.hrbpb -= phcuh); }
        }

        public event System.EventHandler<knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>> tkcdw {
            add { kmsvy(); qvsal.plhbk(uhcyf.zxdjm, value, () => ujoxv.wdcsg += nuasy); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.zxdjm, value, () => ujoxv.wdcsg -= nuasy); }
        }

        public event System.EventHandler<knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>> kvhys {
            add { kmsvy(); qvsal.plhbk(uhcyf.gappj, value, () => ujoxv.urlbn += wgafu); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.gappj, value, () => ujoxv.urlbn -= wgafu); }
        }

        public event System.EventHandler<oljsd<dxtkw>> usgpr {
            add { kmsvy(); qvsal.plhbk(uhcyf.gbwcn, value, () => ujoxv.ohcep += jnird); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.gbwcn, value, () => ujoxv.ohcep -= jnird); }
        }

        public event System.EventHandler<knoka<System.Tuple<dxtkw, mjaeq>>> fpbbi {
            add { kmsvy(); qvsal.plhbk(uhcyf.kfqgb, value, () => ujoxv.skdtr += dxupz); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.kfqgb, value, () => ujoxv.skdtr -= dxupz); }
        }

        public event System.EventHandler<knoka<System.Tuple<dxtkw, mjaeq>>> jhepi {
            add { kmsvy(); qvsal.plhbk(uhcyf.tnmpt, value, () => ujoxv.iegox += fudrm); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.tnmpt, value, () => ujoxv.iegox -= fudrm); }
        }

        public event System.EventHandler<oljsd<mjaeq>> ethsp {
            add { kmsvy(); qvsal.plhbk(uhcyf.nwtbq, value, () => ujoxv.vccdj += metyk); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.nwtbq, value, () => ujoxv.vccdj -= metyk); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, bool>>> lvcmw {
            add { kmsvy(); qvsal.plhbk(uhcyf.ilryb, value, () => ujoxv.vnhay += mjigm); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ilryb, value, () => ujoxv.vnhay -= mjigm); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, bool>>> tjlxc {
            add { kmsvy(); qvsal.plhbk(uhcyf.okuxd, value, () => ujoxv.oipti += bzlqd); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.okuxd, value, () => ujoxv.oipti -= bzlqd); }
        }

        public event System.EventHandler<oljsd<mjaeq>> rnfak {
            add { kmsvy(); qvsal.plhbk(uhcyf.kipsj, value, () => ujoxv.iirqc += qakts); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.kipsj, value, () => ujoxv.iirqc -= qakts); }
        }

        public event System.EventHandler<knoka<mjaeq>> srwtp {
            add { kmsvy(); qvsal.plhbk(uhcyf.vcqde, value, () => ujoxv.dsfrj += qnsxc); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.vcqde, value, () => ujoxv.dsfrj -= qnsxc); }
        }

        public event System.EventHandler<knoka<mjaeq>> cbvzm {
            add { kmsvy(); qvsal.plhbk(uhcyf.fkwpn, value, () => ujoxv.wniys += eukgr); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.fkwpn, value, () => ujoxv.wniys -= eukgr); }
        }

        public event System.EventHandler<oljsd<System.Tuple<string, mjaeq>>> mgmvs {
            add { kmsvy(); qvsal.plhbk(uhcyf.lkoqz, value, () => ujoxv.rwnul += upndo); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.lkoqz, value, () => ujoxv.rwnul -= upndo); }
        }

        public event System.EventHandler<knoka<System.Tuple<string, mjaeq>>> qnpih {
            add { kmsvy(); qvsal.plhbk(uhcyf.khoza, value, () => ujoxv.soisr += ggunj); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.khoza, value, () => ujoxv.soisr -= ggunj); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>> zqtty {
            add { kmsvy(); qvsal.plhbk(uhcyf.ukybz, value, () => ujoxv.bacfa += fjmow); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ukybz, value, () => ujoxv.bacfa -= fjmow); }
        }

        public event System.EventHandler<oljsd<mjaeq>> vbdfp {
            add { kmsvy(); qvsal.plhbk(uhcyf.alsdr, value, () => ujoxv.jvjli += mtafu); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.alsdr, value, () => ujoxv.jvjli -= mtafu); }
        }

        /// <summary>
        /// Relayed by yqlek, which passes the inner arguments through without converting the node
        /// or the path.
        /// </summary>
        public event System.EventHandler<knoka<System.Tuple<mjaeq, dxtkw>>> mwocm {
            add { kmsvy(); qvsal.plhbk(uhcyf.lxufx, value, () => ujoxv.znqmu += yqlek); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.lxufx, value, () => ujoxv.znqmu -= yqlek); }
        }

        /// <summary>
        /// Relayed by hpfnb, which maps only the path item back.
        /// </summary>
        public event System.EventHandler<knoka<System.Tuple<mjaeq, dxtkw>>> jadak {
            add { kmsvy(); qvsal.plhbk(uhcyf.kfqwk, value, () => ujoxv.cxlum += hpfnb); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.kfqwk, value, () => ujoxv.cxlum -= hpfnb); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, mjaeq>>> mxqfm {
            add { kmsvy(); qvsal.plhbk(uhcyf.ypckp, value, () => ujoxv.iejhh += hpezi); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ypckp, value, () => ujoxv.iejhh -= hpezi); }
        }

        public event System.EventHandler<knoka<System.Tuple<dxtkw, mjaeq, mjaeq>>> dyxtl {
            add { kmsvy(); qvsal.plhbk(uhcyf.dveys, value, () => ujoxv.svuiq += jsfnw); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.dveys, value, () => ujoxv.svuiq -= jsfnw); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>> cxdut {
            add { kmsvy(); qvsal.plhbk(uhcyf.duqso, value, () => ujoxv.uazya += sqvvv); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.duqso, value, () => ujoxv.uazya -= sqvvv); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, mjaeq>>> yxwhq {
            add { kmsvy(); qvsal.plhbk(uhcyf.lepee, value, () => ujoxv.cpzqz += luems); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.lepee, value, () => ujoxv.cpzqz -= luems); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>> lchff {
            add { kmsvy(); qvsal.plhbk(uhcyf.ursxc, value, () => ujoxv.bdxpt += ddith); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ursxc, value, () => ujoxv.bdxpt -= ddith); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>> tznvx {
            add { kmsvy(); qvsal.plhbk(uhcyf.nqiso, value, () => ujoxv.dfaai += rbhmc); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.nqiso, value, () => ujoxv.dfaai -= rbhmc); }
        }

        public event System.EventHandler<oljsd<mjaeq>> ymsjl {
            add { kmsvy(); qvsal.plhbk(uhcyf.erspb, value, () => ujoxv.vdnfj += qfnfv); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.erspb, value, () => ujoxv.vdnfj -= qfnfv); }
        }

        public event System.EventHandler<knoka<mjaeq>> ynymn {
            add { kmsvy(); qvsal.plhbk(uhcyf.finlv, value, () => ujoxv.xrvyi += zlvtk); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.finlv, value, () => ujoxv.xrvyi -= zlvtk); }
        }

        public event System.EventHandler<knoka<mjaeq>> xekun {
            add { kmsvy(); qvsal.plhbk(uhcyf.ehtko, value, () => ujoxv.oabvo += glxir); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ehtko, value, () => ujoxv.oabvo -= glxir); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>>> otuin {
            add { kmsvy(); qvsal.plhbk(uhcyf.rhcrm, value, () => ujoxv.zormr += rujrp); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.rhcrm, value, () => ujoxv.zormr -= rujrp); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>>> mdwjy {
            add { kmsvy(); qvsal.plhbk(uhcyf.gweic, value, () => ujoxv.nxvvl += nkrhf); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.gweic, value, () => ujoxv.nxvvl -= nkrhf); }
        }

        public event System.EventHandler<knoka<mjaeq>> kpkas {
            add { kmsvy(); qvsal.plhbk(uhcyf.mbbqj, value, () => ujoxv.ehtod += xeowu); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.mbbqj, value, () => ujoxv.ehtod -= xeowu); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>> ekbvm {
            add { kmsvy(); qvsal.plhbk(uhcyf.drdia, value, () => ujoxv.muuau += ilslf); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.drdia, value, () => ujoxv.muuau -= ilslf); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>> qetju {
            add { kmsvy(); qvsal.plhbk(uhcyf.myijl, value, () => ujoxv.qmtpc += mdpaw); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.myijl, value, () => ujoxv.qmtpc -= mdpaw); }
        }

        public event System.EventHandler<knoka<mjaeq>> lzjut {
            add { kmsvy(); qvsal.plhbk(uhcyf.forgh, value, () => ujoxv.luahk += zykcl); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.forgh, value, () => ujoxv.luahk -= zykcl); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, string>>> hrnsq {
            add { kmsvy(); qvsal.plhbk(uhcyf.dsgjf, value, () => ujoxv.accat += rgabq); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.dsgjf, value, () => ujoxv.accat -= rgabq); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, string, object>>> zfeil {
            add { kmsvy(); qvsal.plhbk(uhcyf.rdipm, value, () => ujoxv.pnoiv += wrpwp); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.rdipm, value, () => ujoxv.pnoiv -= wrpwp); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, string, object>>> vqjka {
            add { kmsvy(); qvsal.plhbk(uhcyf.bgplh, value, () => ujoxv.xisue += fofzy); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.bgplh, value, () => ujoxv.xisue -= fofzy); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, string, object>>> idxui {
            add { kmsvy(); qvsal.plhbk(uhcyf.vmcoo, value, () => ujoxv.qxgvw += vxzyc); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.vmcoo, value, () => ujoxv.qxgvw -= vxzyc); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, string, object>>> mcoix {
            add { kmsvy(); qvsal.plhbk(uhcyf.iazjr, value, () => ujoxv.tfbax += vsmcf); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.iazjr, value, () => ujoxv.tfbax -= vsmcf); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, string>>> jzlnc {
            add { kmsvy(); qvsal.plhbk(uhcyf.sthpp, value, () => ujoxv.nucjg += oeivq); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.sthpp, value, () => ujoxv.nucjg -= oeivq); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>> mubqr {
            add { kmsvy(); qvsal.plhbk(uhcyf.nfayu, value, () => ujoxv.swnkk += oapvn); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.nfayu, value, () => ujoxv.swnkk -= oapvn); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>> scsjs {
            add { kmsvy(); qvsal.plhbk(uhcyf.jdfij, value, () => ujoxv.bfsuo += qdngy); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.jdfij, value, () => ujoxv.bfsuo -= qdngy); }
        }

        public event System.EventHandler<knoka<mjaeq>> zgtkr {
            add { kmsvy(); qvsal.plhbk(uhcyf.rvjwc, value, () => ujoxv.yglfx += qvwwa); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.rvjwc, value, () => ujoxv.yglfx -= qvwwa); }
        }

        public event System.EventHandler<oljsd<mjaeq>> zvjim {
            add { kmsvy(); qvsal.plhbk(uhcyf.pglhi, value, () => ujoxv.itzkm += yxpcb); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.pglhi, value, () => ujoxv.itzkm -= yxpcb); }
        }

        /// <summary>
        /// Relayed through pqehn: the node is converted and the long value is carried over
        /// unchanged.
        /// </summary>
        public event System.EventHandler<knoka<System.Tuple<mjaeq, long>>> hbplg {
            add { kmsvy(); qvsal.plhbk(uhcyf.pmcrd, value, () => ujoxv.nnflr += czmaq); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.pmcrd, value, () => ujoxv.nnflr -= czmaq); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, long>>> edfvg {
            add { kmsvy(); qvsal.plhbk(uhcyf.invww, value, () => ujoxv.uabcg += ytyvb); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.invww, value, () => ujoxv.uabcg -= ytyvb); }
        }

        public event System.EventHandler<oljsd<mjaeq>> auqfy {
            add { kmsvy(); qvsal.plhbk(uhcyf.yvfca, value, () => ujoxv.ulfcc += rjufa); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.yvfca, value, () => ujoxv.ulfcc -= rjufa); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>> aotth {
            add { kmsvy(); qvsal.plhbk(uhcyf.gbcva, value, () => ujoxv.avijc += fykmh); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.gbcva, value, () => ujoxv.avijc -= fykmh); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>> globj {
            add { kmsvy(); qvsal.plhbk(uhcyf.zlvzi, value, () => ujoxv.kfmhy += rjsal); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.zlvzi, value, () => ujoxv.kfmhy -= rjsal); }
        }

        public event System.EventHandler<oljsd<mjaeq>> gjeqx {
            add { kmsvy(); qvsal.plhbk(uhcyf.rolhv, value, () => ujoxv.nuwcp += zwqcg); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.rolhv, value, () => ujoxv.nuwcp -= zwqcg); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>> oqcbv {
            add { kmsvy(); qvsal.plhbk(uhcyf.zckxs, value, () => ujoxv.tvrwt += qogto); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.zckxs, value, () => ujoxv.tvrwt -= qogto); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>> lfqjn {
            add { kmsvy(); qvsal.plhbk(uhcyf.adivl, value, () => ujoxv.erbtp += pnoep); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.adivl, value, () => ujoxv.erbtp -= pnoep); }
        }

        public event System.EventHandler<oljsd<mjaeq>> pxxds {
            add { kmsvy(); qvsal.plhbk(uhcyf.viimk, value, () => ujoxv.bdpot += xfreg); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.viimk, value, () => ujoxv.bdpot -= xfreg); }
        }

        /// <summary>
        /// Relayed through hbqvu and znduk. Subscribers see the child list as an array of converted
        /// nodes, or null.
        /// </summary>
        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>> fpnlq {
            add { kmsvy(); qvsal.plhbk(uhcyf.wphvv, value, () => ujoxv.mbjcw += hbqvu); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.wphvv, value, () => ujoxv.mbjcw -= hbqvu); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>> lcpaf {
            add { kmsvy(); qvsal.plhbk(uhcyf.odqhi, value, () => ujoxv.nlqhc += shlor); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.odqhi, value, () => ujoxv.nlqhc -= shlor); }
        }

        public event System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters>>> wnoba {
            add { kmsvy(); qvsal.plhbk(uhcyf.drcjl, value, () => ujoxv.hbynd += cdvpl); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.drcjl, value, () => ujoxv.hbynd -= cdvpl); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> uyoxs {
            add { kmsvy(); qvsal.plhbk(uhcyf.ucoaw, value, () => ujoxv.aeynn += ccarl); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.ucoaw, value, () => ujoxv.aeynn -= ccarl); }
        }

        public event System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> jrpkm {
            add { kmsvy(); qvsal.plhbk(uhcyf.vlijz, value, () => ujoxv.ztijy += rkfxj); }
            remove { kmsvy(); qvsal.unnlj(uhcyf.vlijz, value, () => ujoxv.ztijy -= rkfxj); }
        }

        /// <summary>
        /// Returns null when the inner provider does not implement eeebd. It goes through ujoxv, so
        /// it also throws after Dispose.
        /// </summary>
        public eeebd tsaem {
            get {
                return ujoxv as eeebd;
            }
        }

        /// <summary>
        /// Does nothing here. Derived classes may override it.
        /// </summary>
        public virtual void jtptb() {
        }

        /// <summary>
        /// This method and the four after it forward only when the inner provider implements rozqo.
        /// Otherwise the setters are ignored and the getters return null.
        /// </summary>
        public virtual void hpynl(bejcd p0) {
            if (icfxj != null) {
                icfxj.hpynl(p0);
            }
        }

        public virtual void mktgc(bejcd p0) {
            if (icfxj != null) {
                icfxj.mktgc(p0);
            }
        }

        public virtual bejcd hekul() {
            if (icfxj == null) {
                return null;
            }
            return icfxj.hekul();
        }

        public virtual void ctopo(System.Func<bejcd, bejcd> p0) {
            if (icfxj != null) {
                icfxj.ctopo(p0);
            }
        }

        public virtual pqplq wecat() {
            if (icfxj == null) {
                return null;
            }
            return icfxj.wecat();
        }

        /// <summary>
        /// The text is built from getters that each call kmsvy, so ToString throws
        /// ObjectDisposedException after Dispose. lcjlf and sdkbq print the same value unless a
        /// derived class overrides one of them.
        /// </summary>
        public override string ToString() {
            return licmh.cubxy("Vfs(AliasPath)Provider: {0} Protocol: {1}, AliasProtocol: {2}, PathMapping: {3}",
                GetType().Name, lcjlf, sdkbq, tvwfu
            );
        }

        /// <summary>
        /// With p0 true, it disposes the counter, hands still-subscribed relay handlers to
        /// igtwx.tittl via bjuju, then disposes qvsal. bjuju must come before qvsal.Dispose because
        /// it reads qvsal's entries. With p0 false, nothing happens.
        /// </summary>
        protected virtual void cmxus(bool p0) {
            if (p0) {
                macvy.Dispose();
                bjuju();
                qvsal.Dispose();
            }
        }

        /// <summary>
        /// Wraps each forwarded call so that the counter is above zero while the inner provider
        /// runs, and vzhrd relays inner events raised in that window. Nested calls raise it
        /// further: a call made from inside a relayed handler takes it from 1 to 2 and back.
        /// </summary>
        protected TR ujpui<TR>(System.Func<TR> p0) {
            try {
                macvy.etyox++;
                return p0();
            }
            finally {
                // Lowered in finally, so an exception from p0 still restores the previous count
                // and relaying does not stay switched on.
                macvy.etyox--;
            }
        }

        /// <summary>
        /// When the parent p1 lies under hehak, rebuilds the new node p0 with qgkqf.bjiiy from p1's
        /// path, after applying keqdo to p0's fdaag, and from p1 itself. Otherwise p0 is returned
        /// as the inner provider made it.
        /// </summary>
        protected virtual mjaeq miezs(mjaeq p0, arifr p1) {
            if (omyng(((mjaeq)p1).uspbh)) {
                return qgkqf.bjiiy(p0, ((mjaeq)p1).uspbh.keqdo(p0.fdaag), p1);
            }
            return p0;
        }

        /// <summary>
        /// Wrapper-side root used in place of the inner root by ltbav and rzcpp. It is virtual, so
        /// derived classes can supply another.
        /// </summary>
        protected virtual arifr zjnyy() {
            return osjiw;
        }

        protected void kmsvy() {
            if (ygnmf) {
                throw new System.ObjectDisposedException(GetType().FullName);
            }
        }

        /// <summary>
        /// Wraps existing arguments without converting them. Relays that use it give subscribers
        /// the inner arguments object itself, so whatever subscribers change lands on it directly.
        /// </summary>
        protected virtual System.Lazy<TEventArgs> jdciw<TEventArgs>(TEventArgs p0) {
            return new System.Lazy<TEventArgs>(() => p0);
        }

        /// <summary>
        /// Builds the write-back action for oljsd arguments. If the converted arguments were built
        /// and handlers set Canceled on them, Cancel is called on the inner arguments, so the inner
        /// system sees what the wrapper's subscribers decided. If the Lazy was never built, nothing
        /// is copied.
        /// </summary>
        protected static System.Action pwrzs<TEventArgs>(oljsd<TEventArgs> p0, System.Lazy<oljsd<TEventArgs>> p1) {
            return () => {
                // Checking IsValueCreated first keeps this write-back from building converted
                // arguments just to inspect them when no subscriber ever read them.
                if (p1.IsValueCreated) {
                    if (p1.Value.Canceled) {
                        p0.Cancel();
                    }
                }
            };
        }

        /// <summary>
        /// Maps an inner path back to the wrapper side. Paths outside pwwit are returned unchanged,
        /// pwwit itself becomes hehak, and a deeper path is rebuilt from sdkbq, hehak.cevaf() and
        /// the rest of its string form.
        /// </summary>
        protected virtual dxtkw fgpiw(dxtkw p0) {
            if (mepew(p0)) {
                // Equality is tested before the prefix arithmetic, so pwwit itself maps straight
                // to hehak instead of producing an empty remainder.
                if (gwybt(p0)) {
                    return tvwfu.hehak;
                }
                string bqsmny = tvwfu.pwwit.xicbo;
                string kjxkl = p0.xicbo;
                // Removes the prefix by length alone, which relies on mepew having confirmed that
                // p0 lies under pwwit. For example, if pwwit's xicbo has 6 characters and p0's has
                // 10, the first 6 are dropped and the last 4 are normalized by upmen.fubzf.
                string stfzjn = kjxkl.Remove(0, bqsmny.Length);
                string maomx = upmen.fubzf(stfzjn);
                return dxtkw.oanko(sdkbq, tvwfu.hehak.cevaf(), maomx);
            }
            return p0;
        }

        /// <summary>
        /// Plain equality with pwwit; fgpiw uses it to send that exact path to hehak.
        /// </summary>
        protected virtual bool gwybt(dxtkw p0) {
            return p0.Equals(tvwfu.pwwit);
        }

        /// <summary>
        /// True when p0 lies under pwwit as judged by dpvoo. fgpiw rewrites only such paths.
        /// </summary>
        protected bool mepew(dxtkw p0) {
            return p0.dpvoo(tvwfu.pwwit);
        }

        /// <summary>
        /// Builds the write-back action for knoka arguments. If the converted arguments were built
        /// and IsChanged is set, their Value is copied into the inner arguments. The copied value is in
        /// this wrapper's alias view and is not converted back.
        /// </summary>
        protected static System.Action hqafu<TArgs>(knoka<TArgs> p0, System.Lazy<knoka<TArgs>> p1) {
            // Runs after every subscriber has returned. IsChanged gates the copy so that an
            // untouched value is not written back.
            return () => {
                if (p1.IsValueCreated) {
                    if (p1.Value.IsChanged) {
                        p0.Value = p1.Value.Value;
                    }
                }
            };
        }

        /// <summary>
        /// Relay for oljsd&lt;mjaeq&gt; arguments. The node is converted with qhgxt only when the
        /// Lazy is read, and a Canceled set by a subscriber reaches the inner arguments through
        /// pwrzs.
        /// </summary>
        protected virtual void qubvi(object p0, oljsd<mjaeq> p1) {
            System.Lazy<oljsd<mjaeq>> jalwv;
            jalwv = new System.Lazy<oljsd<mjaeq>>(() => {
                mjaeq zepvq = p1.Value;
                mjaeq vibjc = qhgxt(zepvq);
                return new oljsd<mjaeq>(vibjc);
            });
            vzhrd(p0, jalwv, pwrzs(p1, jalwv));
        }

        /// <summary>
        /// Converts an inner node to its wrapper-side form through zpaid. Null and detached nodes
        /// come back as they are.
        /// </summary>
        protected virtual mjaeq qhgxt(mjaeq p0) {
            return zpaid(() => p0);
        }

        /// <summary>
        /// Relay for knoka tuples whose first item is a node. The node is converted and Item2 is
        /// carried over untouched. If p2 is given, it can replace the rebuilt arguments before
        /// subscribers see them; without it, vzlda returns them unchanged.
        /// </summary>
        protected virtual void pqehn<TValue>(object p0, knoka<System.Tuple<mjaeq, TValue>> p1, System.Func<knoka<System.Tuple<mjaeq, TValue>>, knoka<System.Tuple<mjaeq, TValue>>> p2 = null) {
            System.Lazy<knoka<System.Tuple<mjaeq, TValue>>> jalwv;
            jalwv = new System.Lazy<knoka<System.Tuple<mjaeq, TValue>>>(() => {
                mjaeq zepvq = p1.Value.Item1;
                mjaeq vibjc = qhgxt(zepvq);
                knoka<System.Tuple<mjaeq, TValue>> ifewg = new knoka<System.Tuple<mjaeq, TValue>>(System.Tuple.Create(vibjc, p1.Value.Item2));
                return (p2 ?? vzlda<TValue>)(ifewg);
            });
            vzhrd(p0, jalwv, hqafu(p1, jalwv));
        }

        /// <summary>
        /// Relay for knoka node pairs. Both nodes are converted inside the Lazy, so conversion is
        /// skipped when nothing is raised.
        /// </summary>
        protected virtual void stecs(object p0, knoka<System.Tuple<mjaeq, mjaeq>> p1) {
            System.Lazy<knoka<System.Tuple<mjaeq, mjaeq>>> jalwv;
            // Both items are read when the relay starts, before the Lazy is built, so conversion
            // uses the pair the inner event delivered.
            mjaeq uibtf = p1.Value.Item1;
            mjaeq lspnh = p1.Value.Item2;
            jalwv = new System.Lazy<knoka<System.Tuple<mjaeq, mjaeq>>>(() => {
                mjaeq zepvq = qhgxt(uibtf);
                mjaeq wsvdp = qhgxt(lspnh);
                return new knoka<System.Tuple<mjaeq, mjaeq>>(System.Tuple.Create(zepvq, wsvdp));
            });
            vzhrd(p0, jalwv, hqafu(p1, jalwv));
        }

        /// <summary>
        /// Same conversion as ccjsh for a single node in knoka arguments, with a changed value
        /// copied back by hqafu.
        /// </summary>
        protected virtual void ooqcm(object p0, knoka<mjaeq> p1) {
            System.Lazy<knoka<mjaeq>> jalwv;
            jalwv = new System.Lazy<knoka<mjaeq>>(() => {
                mjaeq zepvq = p1.Value;
                mjaeq c = qhgxt(zepvq);
                return new knoka<mjaeq>(c);
            });
            vzhrd(p0, jalwv, hqafu(p1, jalwv));
        }

        /// <summary>
        /// oljsd counterpart of pqehn without the transform hook. The node is converted, Item2 is
        /// kept, and cancellation flows back.
        /// </summary>
        protected virtual void foxmo<TValue>(object p0, oljsd<System.Tuple<mjaeq, TValue>> p1) {
            System.Lazy<oljsd<System.Tuple<mjaeq, TValue>>> jalwv;
            jalwv = new System.Lazy<oljsd<System.Tuple<mjaeq, TValue>>>(() => {
                mjaeq uibtf = p1.Value.Item1;
                mjaeq c = qhgxt(uibtf);
                return new oljsd<System.Tuple<mjaeq, TValue>>(System.Tuple.Create(c, p1.Value.Item2));
            });
            vzhrd(p0, jalwv, pwrzs(p1, jalwv));
        }

        /// <summary>
        /// Relay for knoka triples that start with a node. The other two items pass through
        /// unchanged.
        /// </summary>
        protected virtual void yvlfb<TT1, TT2>(object p0, knoka<System.Tuple<mjaeq, TT1, TT2>> p1) {
            System.Lazy<knoka<System.Tuple<mjaeq, TT1, TT2>>> jalwv;
            jalwv = new System.Lazy<knoka<System.Tuple<mjaeq, TT1, TT2>>>(() => {
                mjaeq uibtf = p1.Value.Item1;
                mjaeq c = qhgxt(uibtf);
                return new knoka<System.Tuple<mjaeq, TT1, TT2>>(System.Tuple.Create(c, p1.Value.Item2, p1.Value.Item3));
            });
            vzhrd(p0, jalwv, hqafu(p1, jalwv));
        }

        /// <summary>
        /// oljsd form of yvlfb, writing a cancellation back instead of a changed value.
        /// </summary>
        protected virtual void leuag<TT1, TT2>(object p0, oljsd<System.Tuple<mjaeq, TT1, TT2>> p1) {
            System.Lazy<oljsd<System.Tuple<mjaeq, TT1, TT2>>> jalwv;
            jalwv = new System.Lazy<oljsd<System.Tuple<mjaeq, TT1, TT2>>>(() => {
                mjaeq uibtf = p1.Value.Item1;
                mjaeq c = qhgxt(uibtf);
                return new oljsd<System.Tuple<mjaeq, TT1, TT2>>(System.Tuple.Create(c, p1.Value.Item2, p1.Value.Item3));
            });
            vzhrd(p0, jalwv, pwrzs(p1, jalwv));
        }

        /// <summary>
        /// Central result mapping. It runs p0, leaves null and detached nodes alone, maps the
        /// node's path with fgpiw, and returns the node itself when the path did not change.
        /// Otherwise qezef builds a node for the mapped path.
        /// </summary>
        protected virtual mjaeq zpaid(System.Func<mjaeq> p0) {
            mjaeq vpekj;
            vpekj = p0();
            // The null test comes first because msnte reads members of the node. Detached nodes
            // skip path mapping entirely.
            if (vpekj == null || msnte(vpekj)) {
                return vpekj;
            }
            dxtkw lkbae = fgpiw(vpekj.uspbh);
            // Compared with ==. fgpiw returns its own argument for paths outside pwwit, so those
            // nodes take this branch and are returned without calling qezef.
            if (lkbae == vpekj.uspbh) {
                return vpekj;
            }
            return qezef(vpekj, lkbae);
        }

        /// <summary>
        /// Raises this wrapper's event for key p0 with the arguments in p1, then runs write-back
        /// p2. When no forwarded call is in progress or nobody subscribed, the Lazy is never read,
        /// so no conversion work is done.
        /// </summary>
        protected virtual void vzhrd<TEventArgs>(object p0, System.Lazy<TEventArgs> p1, System.Action p2 = null) where TEventArgs : System.EventArgs {
            System.Action jalwv;
            // Without a write-back action, the empty fhwwx is used.
            jalwv = p2 ?? fhwwx<TEventArgs>;
            if (!mxyya()) {
                return;
            }
            // The handler is looked up by the same key the event accessor passed to plhbk, typed
            // as an EventHandler of this argument type.
            System.EventHandler<TEventArgs> icriw = qvsal.zctgc<System.EventHandler<TEventArgs>>(p0);
            if (icriw != null) {
                // Value is read only after a handler is known to exist. The sender is this
                // wrapper, not the inner provider.
                icriw(this, p1.Value);
                // The write-back runs after all subscribers in the multicast delegate have
                // returned. If a subscriber throws, the write-back is skipped and the exception
                // propagates to whoever raised the inner event.
                jalwv();
            }
        }

        /// <summary>
        /// True when p0 lies under hehak. bdzid, miezs and oyewt rewrite only such paths.
        /// </summary>
        protected virtual bool omyng(dxtkw p0) {
            return p0.dpvoo(tvwfu.hehak);
        }

        /// <summary>
        /// Maps a caller's path to the inner provider. Null and njbtq both give njbtq, paths under
        /// hehak are rebuilt under pwwit, and any other path passes through unchanged. For example,
        /// if hehak.qjbtf() returns 2 and p0.dqbzm has 5 segments, the first 2 are skipped and the
        /// remaining 3 are joined to pwwit with dxtkw.tsynx.
        /// </summary>
        protected virtual dxtkw bdzid(dxtkw p0) {
            // object.Equals catches a null path before any instance member is called on it.
            if (object.Equals(p0, null)) {
                return dxtkw.njbtq;
            }
            if (p0.Equals(dxtkw.njbtq)) {
                return dxtkw.njbtq;
            }
            if (omyng(p0)) {
                return dxtkw.tsynx(tvwfu.pwwit, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(p0.dqbzm, tvwfu.hehak.qjbtf())));
            }
            return p0;
        }

        private static void fhwwx<TEventArgs>() where TEventArgs : System.EventArgs {
        }

        private static knoka<System.Tuple<mjaeq, TValue>> vzlda<TValue>(knoka<System.Tuple<mjaeq, TValue>> p0) {
            return p0;
        }

        /// <summary>
        /// Pairs every key in qvsal whose stored value is not null with a newly built relay
        /// delegate from inkid, then passes the pairs and the inner provider to igtwx.tittl. The
        /// query is deferred, so the inkid lookups happen when tittl enumerates it, which has to be
        /// before cmxus disposes qvsal.
        /// </summary>
        private void bjuju() {
            var qeuoq = System.Linq.Enumerable.Select(
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Where(qvsal.iwqej(), p0 => !(p0.Value == null)),
                    p0 => p0.Key),
                p0 => new System.Collections.Generic.KeyValuePair<object, System.Delegate>(p0, uezfc(p0)));
            igtwx.tittl(oadyv, qeuoq);
        }

        /// <summary>
        /// The new delegate targets the same method on the same instance as the one the event
        /// accessor attached. Delegates with the same target and method compare equal in .NET.
        /// </summary>
        private System.Delegate uezfc(object p0) {
            return inkid[p0](this);
        }

        /// <summary>
        /// A node counts as detached when its ceqlv reports exactly the marker text compared here.
        /// zpaid passes such nodes through untouched.
        /// </summary>
        private static bool msnte(mjaeq p0) {
            return p0.ceqlv.lcjlf == "!!DETACHED!!";
        }

        /// <summary>
        /// Converts a parent node with qgkqf.nuxzl only when its path lies under hehak. The as-cast
        /// yields null if nuxzl returns something that is not arifr.
        /// </summary>
        private arifr oyewt(arifr p0) {
            if (omyng(((mjaeq)p0).uspbh)) {
                return (object)qgkqf.nuxzl(p0) as arifr;
            }
            return p0;
        }

        /// <summary>
        /// Builds an array of pairs holding each original path and its bdzid result, so every path
        /// is mapped exactly once before the inner call. bgsnh selects each pair's emsnl for p1,
        /// and the nodes p1 returns are mapped back lazily through oskiq.
        /// </summary>
        private System.Collections.Generic.IEnumerable<mjaeq> zoiyq<TNode>(System.Collections.Generic.IEnumerable<dxtkw> p0, System.Func<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<TNode>> p1) where TNode : mjaeq {
            wnfwc<dxtkw, dxtkw>[] ejolu = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(p0, elwut<TNode>));
            return System.Linq.Enumerable.Select(
                p1(System.Linq.Enumerable.Select(ejolu, bgsnh<TNode>)),
                oskiq<TNode>
            );
        }

        private wnfwc<dxtkw, dxtkw> elwut<TNode>(dxtkw p0) where TNode : mjaeq {
            return new wnfwc<dxtkw, dxtkw>(p0, bdzid(p0));
        }

        private static dxtkw bgsnh<TNode>(wnfwc<dxtkw, dxtkw> p0) where TNode : mjaeq {
            return p0.emsnl;
        }

        /// <summary>
        /// Maps the path and binds it into the closure built by zdkxm, then runs the inner lookup
        /// through zpaid.
        /// </summary>
        private TNode fgfia<TNode>(dxtkw p0, System.Func<dxtkw, mjaeq> p1) where TNode : class, mjaeq {
            dxtkw pfdhf = bdzid(p0);
            System.Func<mjaeq> zdkxm(dxtkw t0) {
                return () => p1(t0);
            }
            mjaeq rmsap;
            rmsap = zpaid(zdkxm(pfdhf));
            // The as-cast returns null when the mapped node is not TNode, including when qezef
            // built a different type.
            return (object)rmsap as TNode;
        }

        /// <summary>
        /// Per-item mapping used by zoiyq's deferred Select.
        /// </summary>
        private mjaeq oskiq<TNode>(TNode p0) where TNode : mjaeq {
            return zpaid(() => (mjaeq)p0);
        }

        /// <summary>
        /// True only while at least one ujpui call is running; vzhrd checks it before doing
        /// anything.
        /// </summary>
        private bool mxyya() {
            return macvy.etyox > 0;
        }

        /// <summary>
        /// Rejects a path with nrota set by throwing FileSystemException, before any mapping or
        /// inner call.
        /// </summary>
        private void hflwe(dxtkw p0) {
            if (p0.nrota) {
                throw new Rebex.IO.FileSystem.FileSystemException("Operation is not supported on the root node.");
            }
        }

        /// <summary>
        /// Subscribers receive the inner knoka object itself. The hqafu write-back then copies its
        /// Value onto the same object, so any change a subscriber made is already in place.
        /// </summary>
        private void pvqoj(object p0, knoka<arifr> p1) {
            var wrutu = jdciw(p1);
            vzhrd(uhcyf.xysro, wrutu, hqafu(p1, wrutu));
        }

        /// <summary>
        /// If the inner value is the exact root captured at construction, subscribers get a new
        /// knoka holding zjnyy(), and hqafu copies back whatever they set on that object. Any other
        /// value is passed on as the inner object itself.
        /// </summary>
        private void rzcpp(object p0, knoka<arifr> p1) {
            System.Lazy<knoka<arifr>> pjunn;
            pjunn = new System.Lazy<knoka<arifr>>(() => {
                arifr ljhle = p1.Value;
                if (ljhle != null && object.ReferenceEquals(p1.Value, qlskf)) {
                    return new knoka<arifr>(zjnyy());
                }
                return p1;
            });
            vzhrd(uhcyf.lyfcp, pjunn, hqafu(p1, pjunn));
        }

        /// <summary>
        /// Paths are mapped with fgpiw and copied to an array before the Lazy exists, so this work
        /// runs on every inner event, even when vzhrd then finds no subscriber or no running call.
        /// </summary>
        private void phcuh(object p0, oljsd<System.Collections.Generic.IEnumerable<dxtkw>> p1) {
            dxtkw[] aszxf = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(p1.Value, fgpiw));
            System.Lazy<oljsd<System.Collections.Generic.IEnumerable<dxtkw>>> jalwv;
            jalwv = new System.Lazy<oljsd<System.Collections.Generic.IEnumerable<dxtkw>>>(() => new oljsd<System.Collections.Generic.IEnumerable<dxtkw>>(aszxf));
            vzhrd(uhcyf.ladqh, jalwv, pwrzs(p1, jalwv));
        }

        /// <summary>
        /// Forwarders like this one only pick the event key. The shared body in udlih does the
        /// conversion for both keys that carry this tuple type.
        /// </summary>
        private void nuasy(object p0, knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>> p1) {
            udlih(uhcyf.zxdjm, p1);
        }

        /// <summary>
        /// Both sequences are wrapped in deferred Select calls rather than arrays, so fgpiw and
        /// qhgxt run every time a subscriber enumerates them. A null node list stays null, while a
        /// null path list makes Select throw ArgumentNullException as soon as this relay runs.
        /// </summary>
        private void udlih(object p0, knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>> p1) {
            System.Collections.Generic.IEnumerable<dxtkw> zuzjb = System.Linq.Enumerable.Select(p1.Value.Item1, fgpiw);
            System.Collections.Generic.IEnumerable<mjaeq> vewks = (p1.Value.Item2 == null) ? null : System.Linq.Enumerable.Select(p1.Value.Item2, qhgxt);
            System.Lazy<knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>> jalwv;
            jalwv = new System.Lazy<knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>>(() => new knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>(System.Tuple.Create(zuzjb, vewks)));
            vzhrd(p0, jalwv, hqafu(p1, jalwv));
        }

        private void wgafu(object p0, knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>> p1) {
            udlih(uhcyf.gappj, p1);
        }

        /// <summary>
        /// A single path is mapped back with fgpiw, and Canceled flows back through pwrzs.
        /// </summary>
        private void jnird(object p0, oljsd<dxtkw> p1) {
            System.Lazy<oljsd<dxtkw>> jalwv;
            jalwv = new System.Lazy<oljsd<dxtkw>>(() => {
                dxtkw lkbae = fgpiw(p1.Value);
                return new oljsd<dxtkw>(lkbae);
            });
            vzhrd(uhcyf.gbwcn, jalwv, pwrzs(p1, jalwv));
        }

        private void dxupz(object p0, knoka<System.Tuple<dxtkw, mjaeq>> p1) {
            feqtl(uhcyf.kfqgb, p1);
        }

        /// <summary>
        /// Converts the path item with fgpiw and the node item with qhgxt. The two events with this
        /// tuple type share it.
        /// </summary>
        private void feqtl(object p0, knoka<System.Tuple<dxtkw, mjaeq>> p1) {
            System.Lazy<knoka<System.Tuple<dxtkw, mjaeq>>> pjunn;
            pjunn = new System.Lazy<knoka<System.Tuple<dxtkw, mjaeq>>>(() => {
                dxtkw ghfnx = fgpiw(p1.Value.Item1);
                mjaeq zepvq = qhgxt(p1.Value.Item2);
                return new knoka<System.Tuple<dxtkw, mjaeq>>(System.Tuple.Create(ghfnx, zepvq));
            });
            vzhrd(p0, pjunn, hqafu(p1, pjunn));
        }

        private void fudrm(object p0, knoka<System.Tuple<dxtkw, mjaeq>> p1) {
            feqtl(uhcyf.tnmpt, p1);
        }

        private void metyk(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.nwtbq, p1);
        }

        private void mjigm(object p0, knoka<System.Tuple<mjaeq, bool>> p1) {
            kyxvf(uhcyf.ilryb, p1);
        }

        /// <summary>
        /// The node is converted and the bool item is passed through unchanged. Shared by two keys.
        /// </summary>
        private void kyxvf(object p0, knoka<System.Tuple<mjaeq, bool>> p1) {
            System.Lazy<knoka<System.Tuple<mjaeq, bool>>> pjunn;
            pjunn = new System.Lazy<knoka<System.Tuple<mjaeq, bool>>>(() => {
                mjaeq zepvq = qhgxt(p1.Value.Item1);
                return new knoka<System.Tuple<mjaeq, bool>>(System.Tuple.Create(zepvq, p1.Value.Item2));
            });
            vzhrd(p0, pjunn, hqafu(p1, pjunn));
        }

        private void bzlqd(object p0, knoka<System.Tuple<mjaeq, bool>> p1) {
            kyxvf(uhcyf.okuxd, p1);
        }

        private void qakts(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.kipsj, p1);
        }

        private void qnsxc(object p0, knoka<mjaeq> p1) {
            ccjsh(uhcyf.vcqde, p1);
        }

        /// <summary>
        /// Same result as ooqcm, used by two keys through its forwarders.
        /// </summary>
        private void ccjsh(object p0, knoka<mjaeq> p1) {
            System.Lazy<knoka<mjaeq>> pjunn;
            pjunn = new System.Lazy<knoka<mjaeq>>(() => {
                mjaeq zepvq = qhgxt(p1.Value);
                mjaeq c = zepvq;
                return new knoka<mjaeq>(c);
            });
            vzhrd(p0, pjunn, hqafu(p1, pjunn));
        }

        private void eukgr(object p0, knoka<mjaeq> p1) {
            ccjsh(uhcyf.fkwpn, p1);
        }

        /// <summary>
        /// The string item is kept, the node is converted, and Canceled is written back.
        /// </summary>
        private void upndo(object p0, oljsd<System.Tuple<string, mjaeq>> p1) {
            System.Lazy<oljsd<System.Tuple<string, mjaeq>>> jalwv;
            jalwv = new System.Lazy<oljsd<System.Tuple<string, mjaeq>>>(() => {
                mjaeq zepvq = qhgxt(p1.Value.Item2);
                return new oljsd<System.Tuple<string, mjaeq>>(System.Tuple.Create(p1.Value.Item1, zepvq));
            });
            vzhrd(uhcyf.lkoqz, jalwv, pwrzs(p1, jalwv));
        }

        /// <summary>
        /// knoka form of upndo. A changed value is copied back instead of a cancellation.
        /// </summary>
        private void ggunj(object p0, knoka<System.Tuple<string, mjaeq>> p1) {
            System.Lazy<knoka<System.Tuple<string, mjaeq>>> jalwv;
            jalwv = new System.Lazy<knoka<System.Tuple<string, mjaeq>>>(() => {
                mjaeq zepvq = qhgxt(p1.Value.Item2);
                return new knoka<System.Tuple<string, mjaeq>>(System.Tuple.Create(p1.Value.Item1, zepvq));
            });
            vzhrd(uhcyf.khoza, jalwv, hqafu(p1, jalwv));
        }

        private void fjmow(object p0, knoka<System.Tuple<mjaeq, mjaeq>> p1) {
            stecs(uhcyf.ukybz, p1);
        }

        private void mtafu(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.alsdr, p1);
        }

        /// <summary>
        /// Subscribers get the inner arguments unchanged. The node in Item1 is not converted, the
        /// path in Item2 is not mapped back, and no write-back is passed, so changes reach the
        /// inner object only because it is the same object.
        /// </summary>
        private void yqlek(object p0, knoka<System.Tuple<mjaeq, dxtkw>> p1) {
            var c = jdciw(p1);
            vzhrd(uhcyf.lxufx, c);
        }

        /// <summary>
        /// Only the path in Item2 is mapped back with fgpiw. The node in Item1 is handed on exactly
        /// as the inner provider gave it.
        /// </summary>
        private void hpfnb(object p0, knoka<System.Tuple<mjaeq, dxtkw>> p1) {
            System.Lazy<knoka<System.Tuple<mjaeq, dxtkw>>> pjunn;
            pjunn = new System.Lazy<knoka<System.Tuple<mjaeq, dxtkw>>>(() => {
                mjaeq zepvq = p1.Value.Item1;
                dxtkw vjikw = fgpiw(p1.Value.Item2);
                return new knoka<System.Tuple<mjaeq, dxtkw>>(System.Tuple.Create(zepvq, vjikw));
            });
            vzhrd(uhcyf.kfqwk, pjunn, hqafu(p1, pjunn));
        }

        private void hpezi(object p0, oljsd<System.Tuple<mjaeq, mjaeq>> p1) {
            bmhel(uhcyf.ypckp, p1);
        }

        /// <summary>
        /// Same as stecs, but for oljsd arguments with the Canceled write-back.
        /// </summary>
        private void bmhel(object p0, oljsd<System.Tuple<mjaeq, mjaeq>> p1) {
            System.Lazy<oljsd<System.Tuple<mjaeq, mjaeq>>> pjunn;
            mjaeq uibtf = p1.Value.Item1;
            mjaeq lspnh = p1.Value.Item2;
            pjunn = new System.Lazy<oljsd<System.Tuple<mjaeq, mjaeq>>>(() => {
                mjaeq zepvq = qhgxt(uibtf);
                mjaeq nlbwn = qhgxt(lspnh);
                return new oljsd<System.Tuple<mjaeq, mjaeq>>(System.Tuple.Create(zepvq, nlbwn));
            });
            vzhrd(p0, pjunn, pwrzs(p1, pjunn));
        }

        /// <summary>
        /// The path and both nodes are captured first and converted inside the Lazy: the path
        /// through fgpiw and the nodes through qhgxt.
        /// </summary>
        private void jsfnw(object p0, knoka<System.Tuple<dxtkw, mjaeq, mjaeq>> p1) {
            System.Lazy<knoka<System.Tuple<dxtkw, mjaeq, mjaeq>>> pjunn;
            mjaeq aktxr = p1.Value.Item2;
            mjaeq lspnh = p1.Value.Item3;
            dxtkw qouem = p1.Value.Item1;
            pjunn = new System.Lazy<knoka<System.Tuple<dxtkw, mjaeq, mjaeq>>>(() => {
                mjaeq xkhgb = qhgxt(aktxr);
                mjaeq wsvdp = qhgxt(lspnh);
                dxtkw uwmqv = fgpiw(qouem);
                return new knoka<System.Tuple<dxtkw, mjaeq, mjaeq>>(System.Tuple.Create(uwmqv, xkhgb, wsvdp));
            });
            vzhrd(uhcyf.dveys, pjunn, hqafu(p1, pjunn));
        }

        private void sqvvv(object p0, knoka<System.Tuple<mjaeq, mjaeq>> p1) {
            stecs(uhcyf.duqso, p1);
        }

        private void luems(object p0, oljsd<System.Tuple<mjaeq, mjaeq>> p1) {
            bmhel(uhcyf.lepee, p1);
        }

        private void ddith(object p0, knoka<System.Tuple<mjaeq, mjaeq>> p1) {
            stecs(uhcyf.ursxc, p1);
        }

        private void rbhmc(object p0, knoka<System.Tuple<mjaeq, mjaeq>> p1) {
            stecs(uhcyf.nqiso, p1);
        }

        private void qfnfv(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.erspb, p1);
        }

        private void zlvtk(object p0, knoka<mjaeq> p1) {
            ooqcm(uhcyf.finlv, p1);
        }

        private void glxir(object p0, knoka<mjaeq> p1) {
            ooqcm(uhcyf.ehtko, p1);
        }

        private void rujrp(object p0, oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>> p1) {
            foxmo(uhcyf.rhcrm, p1);
        }

        private void nkrhf(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>> p1) {
            pqehn(uhcyf.gweic, p1);
        }

        private void xeowu(object p0, knoka<mjaeq> p1) {
            ooqcm(uhcyf.mbbqj, p1);
        }

        private void ilslf(object p0, oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> p1) {
            foxmo(uhcyf.drdia, p1);
        }

        private void mdpaw(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> p1) {
            pqehn(uhcyf.myijl, p1);
        }

        private void zykcl(object p0, knoka<mjaeq> p1) {
            ooqcm(uhcyf.forgh, p1);
        }

        private void rgabq(object p0, oljsd<System.Tuple<mjaeq, string>> p1) {
            foxmo(uhcyf.dsgjf, p1);
        }

        private void wrpwp(object p0, knoka<System.Tuple<mjaeq, string, object>> p1) {
            yvlfb(uhcyf.rdipm, p1);
        }

        private void fofzy(object p0, knoka<System.Tuple<mjaeq, string, object>> p1) {
            yvlfb(uhcyf.bgplh, p1);
        }

        private void vxzyc(object p0, oljsd<System.Tuple<mjaeq, string, object>> p1) {
            leuag(uhcyf.vmcoo, p1);
        }

        private void vsmcf(object p0, knoka<System.Tuple<mjaeq, string, object>> p1) {
            yvlfb(uhcyf.iazjr, p1);
        }

        private void oeivq(object p0, knoka<System.Tuple<mjaeq, string>> p1) {
            pqehn(uhcyf.sthpp, p1);
        }

        private void oapvn(object p0, oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> p1) {
            foxmo(uhcyf.nfayu, p1);
        }

        private void qdngy(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> p1) {
            pqehn(uhcyf.jdfij, p1);
        }

        private void qvwwa(object p0, knoka<mjaeq> p1) {
            ooqcm(uhcyf.rvjwc, p1);
        }

        private void yxpcb(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.pglhi, p1);
        }

        private void czmaq(object p0, knoka<System.Tuple<mjaeq, long>> p1) {
            pqehn(uhcyf.pmcrd, p1);
        }

        private void ytyvb(object p0, knoka<System.Tuple<mjaeq, long>> p1) {
            pqehn(uhcyf.invww, p1);
        }

        private void rjufa(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.yvfca, p1);
        }

        private void fykmh(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> p1) {
            pqehn(uhcyf.gbcva, p1);
        }

        private void rjsal(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>> p1) {
            pqehn(uhcyf.zlvzi, p1);
        }

        private void zwqcg(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.rolhv, p1);
        }

        private void qogto(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> p1) {
            pqehn(uhcyf.zckxs, p1);
        }

        private void pnoep(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>> p1) {
            pqehn(uhcyf.adivl, p1);
        }

        private void xfreg(object p0, oljsd<mjaeq> p1) {
            qubvi(uhcyf.viimk, p1);
        }

        private void hbqvu(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>> p1) {
            znduk(uhcyf.wphvv, p1);
        }

        /// <summary>
        /// Converts the parent node and, when present, the child list into an array inside the
        /// Lazy. The list is therefore converted once and can be enumerated repeatedly, and the
        /// NodeType item is passed through.
        /// </summary>
        private void znduk(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>> p1) {
            System.Lazy<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>> jalwv;
            jalwv = new System.Lazy<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>>(() => {
                mjaeq c = qhgxt(p1.Value.Item1);
                Rebex.IO.FileSystem.NodeType d = p1.Value.Item2;
                // A null child list stays null; otherwise every child goes through qhgxt exactly
                // once.
                System.Collections.Generic.IEnumerable<mjaeq> vewks = (p1.Value.Item3 == null) ? null : System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(p1.Value.Item3, qhgxt));
                return new knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>(System.Tuple.Create(c, d, vewks));
            });
            vzhrd(p0, jalwv, hqafu(p1, jalwv));
        }

        private void shlor(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>> p1) {
            znduk(uhcyf.odqhi, p1);
        }

        private void cdvpl(object p0, oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters>> p1) {
            foxmo(uhcyf.drcjl, p1);
        }

        private void ccarl(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> p1) {
            yvlfb(uhcyf.ucoaw, p1);
        }

        private void rkfxj(object p0, knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> p1) {
            yvlfb(uhcyf.vlijz, p1);
        }

        /// <summary>
        /// The inner oljsd&lt;object&gt; is handed to subscribers as is, and vzhrd gets no
        /// write-back, so a Cancel by a subscriber acts on the inner arguments directly.
        /// </summary>
        private void xguhg(object p0, oljsd<object> p1) {
            var lmpuu = new System.Lazy<oljsd<object>>(() => p1);
            vzhrd(uhcyf.lodkk, lmpuu);
        }

        /// <summary>
        /// Factories like this one fill the inkid table. Each returns a new delegate for one relay
        /// handler of the given instance, with the handler type the matching event accessor
        /// attaches.
        /// </summary>
        private static System.Delegate dlljw(nsqen p0) {
            return new System.EventHandler<oljsd<object>>(p0.xguhg);
        }

        private static System.Delegate icanm(nsqen p0) {
            return new System.EventHandler<knoka<arifr>>(p0.pvqoj);
        }

        private static System.Delegate ujbtd(nsqen p0) {
            return new System.EventHandler<knoka<arifr>>(p0.rzcpp);
        }

        private static System.Delegate ebykd(nsqen p0) {
            return new System.EventHandler<oljsd<System.Collections.Generic.IEnumerable<dxtkw>>>(p0.phcuh);
        }

        private static System.Delegate phgkx(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>>(p0.nuasy);
        }

        private static System.Delegate ztrkt(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<System.Collections.Generic.IEnumerable<dxtkw>, System.Collections.Generic.IEnumerable<mjaeq>>>>(p0.wgafu);
        }

        private static System.Delegate wioih(nsqen p0) {
            return new System.EventHandler<oljsd<dxtkw>>(p0.jnird);
        }

        private static System.Delegate rqrvc(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<dxtkw, mjaeq>>>(p0.dxupz);
        }

        private static System.Delegate pjskp(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<dxtkw, mjaeq>>>(p0.fudrm);
        }

        private static System.Delegate cqtqz(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.metyk);
        }

        private static System.Delegate whkdq(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, bool>>>(p0.mjigm);
        }

        private static System.Delegate vealw(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, bool>>>(p0.bzlqd);
        }

        private static System.Delegate okqtq(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.qakts);
        }

        private static System.Delegate mutlm(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.qnsxc);
        }

        private static System.Delegate nkdho(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.eukgr);
        }

        private static System.Delegate fpwvv(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<string, mjaeq>>>(p0.upndo);
        }

        private static System.Delegate jzbkx(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<string, mjaeq>>>(p0.ggunj);
        }

        private static System.Delegate pykrl(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>>(p0.fjmow);
        }

        private static System.Delegate npfyo(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.mtafu);
        }

        private static System.Delegate ftytd(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, dxtkw>>>(p0.yqlek);
        }

        private static System.Delegate hxhdl(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, dxtkw>>>(p0.hpfnb);
        }

        private static System.Delegate mdcpl(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, mjaeq>>>(p0.hpezi);
        }

        private static System.Delegate gifqn(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<dxtkw, mjaeq, mjaeq>>>(p0.jsfnw);
        }

        private static System.Delegate oifvb(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>>(p0.sqvvv);
        }

        private static System.Delegate ojbzz(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, mjaeq>>>(p0.luems);
        }

        private static System.Delegate yeetj(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>>(p0.ddith);
        }

        private static System.Delegate lqcrn(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, mjaeq>>>(p0.rbhmc);
        }

        private static System.Delegate lsxyl(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.qfnfv);
        }

        private static System.Delegate lvvgf(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.zlvtk);
        }

        private static System.Delegate ekolz(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.glxir);
        }

        private static System.Delegate wocsp(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>>>(p0.rujrp);
        }

        private static System.Delegate ywhen(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContent>>>(p0.nkrhf);
        }

        private static System.Delegate hyjgz(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.xeowu);
        }

        private static System.Delegate pfndb(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>>(p0.ilslf);
        }

        private static System.Delegate wkhkq(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>>(p0.mdpaw);
        }

        private static System.Delegate souuu(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.zykcl);
        }

        private static System.Delegate nqttm(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>>(p0.oapvn);
        }

        private static System.Delegate xnkcp(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>>(p0.qdngy);
        }

        private static System.Delegate pkskd(nsqen p0) {
            return new System.EventHandler<knoka<mjaeq>>(p0.qvwwa);
        }

        private static System.Delegate mmohp(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.yxpcb);
        }

        private static System.Delegate zwlkc(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, long>>>(p0.czmaq);
        }

        private static System.Delegate mgscw(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, long>>>(p0.ytyvb);
        }

        private static System.Delegate jbnka(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.rjufa);
        }

        private static System.Delegate rfpub(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>>(p0.fykmh);
        }

        private static System.Delegate cvlol(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeAttributes>>>(p0.rjsal);
        }

        private static System.Delegate mrwhd(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.zwqcg);
        }

        private static System.Delegate gamev(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>>(p0.qogto);
        }

        private static System.Delegate qfjqa(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeTimeInfo>>>(p0.pnoep);
        }

        private static System.Delegate qvhff(nsqen p0) {
            return new System.EventHandler<oljsd<mjaeq>>(p0.xfreg);
        }

        private static System.Delegate nwikm(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>>(p0.hbqvu);
        }

        private static System.Delegate hwugn(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<mjaeq>>>>(p0.shlor);
        }

        private static System.Delegate dlwyq(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters>>>(p0.cdvpl);
        }

        private static System.Delegate ukkyq(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>(p0.ccarl);
        }

        private static System.Delegate jpipj(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>(p0.rkfxj);
        }

        private static System.Delegate mwytk(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, string>>>(p0.rgabq);
        }

        private static System.Delegate gnfiy(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, string, object>>>(p0.wrpwp);
        }

        private static System.Delegate pjluw(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, string, object>>>(p0.fofzy);
        }

        private static System.Delegate jggrr(nsqen p0) {
            return new System.EventHandler<oljsd<System.Tuple<mjaeq, string, object>>>(p0.vxzyc);
        }

        private static System.Delegate filaf(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, string, object>>>(p0.vsmcf);
        }

        /// <summary>
        /// Its key, sthpp, is the same one jzlnc's accessors register and that oeivq raises through
        /// pqehn.
        /// </summary>
        private static System.Delegate gkiow(nsqen p0) {
            return new System.EventHandler<knoka<System.Tuple<mjaeq, string>>>(p0.oeivq);
        }
    }
}
