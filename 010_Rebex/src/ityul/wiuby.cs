/*
 * Implements node operations for an abstract file-system class in two layers. Methods that take a
 * jyhqr path resolve it to a dypwa node with utrhu, then call the matching node overload. Each
 * node overload stores itself and its arguments in a fresh per-call scope object and wraps the
 * input in qhfld, sometimes as a pair built by qdvfs.nattp. It passes these, with scope members,
 * jmplb.nlckt slots and three callbacks of this class, to zxufh.xumjf and finishes with
 * uaatb(this). npgwg adds ownership and link handling before that call, and danka, snkea and qckwx
 * go through zxufh.fwkfr instead.
 */
using Rebex.IO;
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;

namespace ityul {
    internal abstract partial class wiuby: jlqja, brtka, niezx, hhalj, IDisposable, cjlka, wzajs, hvskf, IEquatable<wiuby> {
        public virtual dypwa npgwg(jyhqr p0) {
            txhyu scope = new txhyu();
            scope.svacj = p0;
            scope.aouiw = this;
            // The osokt test comes before anything else and ends in ArgumentNullException. The
            // same test in the link loop below stops resolution at such a target, and the
            // recursive call then throws here.
            if  (scope.svacj.osokt) {
                throw new ArgumentNullException("nodePath");
            }
            // Paths that mdwkr rejects go unchanged to the cjlka that moqpy.mchpl returns for
            // them. For those paths, neither link resolution nor the pipeline call runs in this
            // instance.
            if  (!mdwkr(scope.svacj)) {
                return ((cjlka)moqpy.mchpl(scope.svacj)).npgwg(scope.svacj);
            }
            // If kcpxb reports the path as linked (jeewg), the call restarts with the resolved
            // path. Each hop goes through the ownership check again, so a link that points into a
            // mounted sub-system is still handed over. A chain of links that loops back on itself
            // is reported as an IOException.
            ojohz<bool, jyhqr> resolved = kcpxb.yflyz(scope.svacj);
            if  (resolved.jeewg) {
                // Worked example: A links to B, B links to C, and C is not a link. seen starts as
                // {A} and target is B. B resolves as a link, so B is added and target becomes C. C
                // does not, so the loop ends and npgwg(C) runs. For A to B to A, adding A a second
                // time fails and throws. A path that links to itself fails on the first pass.
                HashSet<jyhqr> seen = new HashSet<jyhqr> { scope.svacj };
                jyhqr target = resolved.vedgm;
                // The assignment inside the condition keeps resolved in step with target. The loop
                // also exits at a target that fails the osokt or mdwkr test, and the recursive
                // call then raises the error or hands the path over.
                while (!target.osokt && mdwkr(target) && (resolved = kcpxb.yflyz(target)).jeewg) {
                    if  (!seen.Add(target)) {
                        throw new IOException("Cyclic link.");
                    }
                    target = resolved.vedgm;
                }
                return npgwg(target);
            }
            // Only owned, non-link paths reach this point. zkbpr is always null when it is passed
            // as the first argument.
            scope.zkbpr = null;
            return zxufh.xumjf<jyhqr, ojohz<jyhqr, dypwa>, ojohz<jyhqr, dypwa>, dypwa>(
                scope.zkbpr,
                jmplb.nlckt.usxrq,
                new qhfld<jyhqr>(scope.svacj),
                scope.shngr,
                jmplb.nlckt.czrwv,
                scope.gdlvt,
                jmplb.nlckt.hnswx,
                mwkvr,
                lyede,
                mzjgi,
                scope.bkocj,
                null
            ).uaatb(this);
        }
        /// <summary>
        /// A fresh scope object per call gives each invocation its own captured arguments, so
        /// concurrent calls do not share closure state. The first argument here is long.MinValue,
        /// where most other methods pass null.
        /// </summary>
        public virtual long dbqjj(dypwa p0) {
            saipv scope = new saipv();
            scope.ughnp = this;
            scope.tudza = p0;
            return zxufh.xumjf<dypwa, ojohz<dypwa, long>, ojohz<dypwa, long>, long>(
                long.MinValue,
                scope.fcrni,
                new qhfld<dypwa>(scope.tudza),
                scope.wtzbm,
                jmplb.nlckt.utrur,
                scope.skrav,
                jmplb.nlckt.mzett,
                pwbuu,
                goewe,
                uaoqc,
                scope.apakc,
                null
            ).uaatb(this);
        }
        /// <summary>
        /// Path overload. utrhu resolves the path first, so a failure while resolving is raised
        /// before dbqjj runs. The other path overloads that take one path follow the same order.
        /// </summary>
        public virtual long sqgza(jyhqr p0) {
            dypwa node = utrhu(p0);
            return dbqjj(node);
        }
        public virtual NodeAttributes azlgr(dypwa p0) {
            lisrh scope = new lisrh();
            scope.ozrpc = this;
            scope.qghss = p0;
            // Unlike the other getters, this one passes a real first argument: a NodeAttributes
            // built from FileAttributes.Normal rather than null.
            scope.jlrla = new NodeAttributes(FileAttributes.Normal);
            return zxufh.xumjf<dypwa, ojohz<dypwa, NodeAttributes>, ojohz<dypwa, NodeAttributes>, NodeAttributes>(
                scope.jlrla,
                scope.gjthf,
                new qhfld<dypwa>(scope.qghss),
                scope.fcqfv,
                jmplb.nlckt.zxhrs,
                scope.vfkhl,
                jmplb.nlckt.gzpoe,
                tmykv,
                ruorl,
                nndqc,
                scope.yuhmz,
                null
            ).uaatb(this);
        }
        public virtual NodeAttributes jzyrx(jyhqr p0) {
            dypwa node = utrhu(p0);
            return azlgr(node);
        }
        public virtual NodeTimeInfo oryyl(dypwa p0) {
            xlzgu scope = new xlzgu();
            scope.hjvon = this;
            scope.ayvxn = p0;
            // aaujt is set to null and serves as the first argument.
            scope.aaujt = null;
            return zxufh.xumjf<dypwa, ojohz<dypwa, NodeTimeInfo>, ojohz<dypwa, NodeTimeInfo>, NodeTimeInfo>(
                scope.aaujt,
                scope.pitoq,
                new qhfld<dypwa>(scope.ayvxn),
                scope.moxsf,
                jmplb.nlckt.xrsua,
                scope.zprrb,
                jmplb.nlckt.voeoo,
                humiq,
                izzzc,
                boich,
                scope.savhz,
                null
            ).uaatb(this);
        }
        public virtual NodeTimeInfo pcdqp(jyhqr p0) {
            dypwa node = utrhu(p0);
            return oryyl(node);
        }
        /// <summary>
        /// The whole path sequence travels as one qhfld input, and one sequence of nodes comes
        /// back, rather than one pipeline call per path.
        /// </summary>
        public virtual IEnumerable<dypwa> dnqyg(IEnumerable<jyhqr> p0) {
            vnxwt scope = new vnxwt();
            scope.pmnhi = this;
            scope.fusdf = p0;
            scope.tqljy = null;
            return zxufh.xumjf<IEnumerable<jyhqr>, ojohz<IEnumerable<jyhqr>, IEnumerable<dypwa>>, ojohz<IEnumerable<jyhqr>, IEnumerable<dypwa>>, IEnumerable<dypwa>>(
                scope.tqljy,
                scope.wvgmj,
                new qhfld<IEnumerable<jyhqr>>(scope.fusdf),
                scope.lfebd,
                jmplb.nlckt.iobcb,
                scope.hojwr,
                jmplb.nlckt.kbymn,
                xdbmc,
                yzcrm,
                sfoja,
                scope.ypadp,
                null
            ).uaatb(this);
        }
        public virtual NodeContent nlnvq(dypwa p0, NodeContentParameters p1) {
            ugvec scope = new ugvec();
            scope.ibssj = this;
            scope.zdqky = p0;
            scope.gsrpo = p1;
            scope.uwkij = null;
            // qdvfs.nattp joins node and parameters into one pair so the single-input pipeline can
            // carry both. The middle generic arguments are dadbr rather than ojohz.
            return zxufh.xumjf<ojohz<dypwa, NodeContentParameters>, dadbr<dypwa, NodeContentParameters, NodeContent>, dadbr<dypwa, NodeContentParameters, NodeContent>, NodeContent>(
                scope.uwkij,
                scope.hbsnb,
                new qhfld<ojohz<dypwa, NodeContentParameters>>(qdvfs.nattp<dypwa, NodeContentParameters>(scope.zdqky, scope.gsrpo)),
                scope.fwryz,
                jmplb.nlckt.ysolr,
                scope.kkkid,
                jmplb.nlckt.pfpil,
                cywej,
                hitzf,
                cykbg,
                scope.lhffd,
                null
            ).uaatb(this);
        }
        public virtual NodeContent fshib(jyhqr p0, NodeContentParameters p1) {
            dypwa node = utrhu(p0);
            return nlnvq(node, p1);
        }
        public virtual rniyb epefo() {
            dpatm scope = new dpatm();
            scope.sglsf = this;
            scope.udcbs = null;
            // No argument is taken: the qhfld input is this instance's yfsts member. Slots five to
            // seven come from jmplb.nlckt rather than from the scope, and every generic type
            // argument after the first is rniyb.
            return zxufh.xumjf<object, rniyb, rniyb, rniyb>(
                scope.udcbs,
                jmplb.nlckt.vilvg,
                new qhfld<object>(yfsts),
                scope.ondsz,
                jmplb.nlckt.fmlhm,
                jmplb.nlckt.fukly,
                jmplb.nlckt.euldw,
                xpczn,
                sezog,
                fvkci,
                scope.fptvv,
                null
            ).uaatb(this);
        }
        public virtual dypwa ygtag(dypwa p0, dypwa p1) {
            rhfir scope = new rhfir();
            scope.obabr = p0;
            scope.otnfw = p1;
            scope.lwfft = this;
            scope.gdplx = null;
            // auauz copies the second node. It is used both as the first argument and as the
            // second half of the pair. The Action passed in is the scope's xdtaz, bound before the
            // call.
            scope.auauz = scope.otnfw;
            scope.cwexv = null;
            Action action = scope.xdtaz;
            return zxufh.xumjf<ojohz<dypwa, dypwa>, ojohz<dypwa, dypwa>, ojohz<dypwa, dypwa>, dypwa>(
                scope.auauz,
                action,
                new qhfld<ojohz<dypwa, dypwa>>(qdvfs.nattp<dypwa, dypwa>(scope.obabr, scope.auauz)),
                scope.gmfsa,
                jmplb.nlckt.mwrxk,
                scope.gbpjb,
                jmplb.nlckt.qfwck,
                nesml,
                daawu,
                rpxep,
                scope.xdvym,
                null
            ).uaatb(this);
        }
        /// <summary>
        /// Only the first node is given as a path here. xqorp below takes the second as a path
        /// instead, and both end in ygtag.
        /// </summary>
        public virtual dypwa zpemd(jyhqr p0, dypwa p1) {
            dypwa node = utrhu(p0);
            return ygtag(node, p1);
        }
        public virtual dypwa xqorp(dypwa p0, jyhqr p1) {
            dypwa node = utrhu(p1);
            return ygtag(p0, node);
        }
        public virtual dypwa xedos(dypwa p0, dypwa p1) {
            ygxcz scope = new ygxcz();
            scope.brvww = p1;
            scope.ndxiw = p0;
            scope.fykvi = this;
            // znuhb starts as jyhqr.dvgvh and qwrin as p1. The pair holds p0 then p1, and the
            // first argument is null. The middle generic argument is dadbr over jyhqr and two
            // nodes.
            scope.znuhb = jyhqr.dvgvh;
            scope.qwrin = scope.brvww;
            Action action = scope.aobvy;
            return zxufh.xumjf<ojohz<dypwa, dypwa>, dadbr<jyhqr, dypwa, dypwa>, ojohz<dypwa, dypwa>, dypwa>(
                null,
                action,
                new qhfld<ojohz<dypwa, dypwa>>(qdvfs.nattp<dypwa, dypwa>(scope.ndxiw, scope.brvww)),
                scope.phhqt,
                jmplb.nlckt.tylhq,
                scope.leohg,
                jmplb.nlckt.mlyov,
                aikav,
                hktvd,
                ghivv,
                scope.mxiat,
                null
            ).uaatb(this);
        }
        /// <summary>
        /// Both paths are null-checked before either is resolved, so a null second path fails
        /// before utrhu touches the first. Unlike npgwg, these checks compare with null rather than
        /// testing osokt.
        /// </summary>
        public virtual dypwa rlfnx(jyhqr p0, jyhqr p1) {
            if  (p0 == null) {
                throw new ArgumentNullException("nodeToMove");
            }
            if  (p1 == null) {
                throw new ArgumentNullException("newParentNodePath");
            }

            dypwa node = utrhu(p0);
            dypwa newParent = utrhu(p1);
            return xedos(node, newParent);
        }
        /// <summary>
        /// Only the path argument is checked and resolved. The node argument goes to xedos as
        /// given.
        /// </summary>
        public virtual dypwa kqppw(jyhqr p0, dypwa p1) {
            if  (p0 == null) {
                throw new ArgumentNullException("nodeToMove");
            }

            dypwa node = utrhu(p0);
            return xedos(node, p1);
        }
        /// <summary>
        /// Mirror of kqppw: the node comes first as given, and only the path, p1, is null-checked
        /// and resolved before xedos.
        /// </summary>
        public virtual dypwa xrlqc(dypwa p0, jyhqr p1) {
            if  (p1 == null) {
                throw new ArgumentNullException("newParentNodePath");
            }

            dypwa newParent = utrhu(p1);
            return xedos(p0, newParent);
        }
        public virtual jyhqr hxrhh(dypwa p0) {
            ikdhi scope = new ikdhi();
            scope.sokzb = this;
            scope.tdujc = p0;
            // The first argument is null, and the result is a path rather than a node.
            return zxufh.xumjf<dypwa, ojohz<dypwa, jyhqr>, ojohz<dypwa, jyhqr>, jyhqr>(
                null,
                scope.olcrv,
                new qhfld<dypwa>(scope.tdujc),
                scope.jkhet,
                jmplb.nlckt.vxdlj,
                scope.rjiny,
                jmplb.nlckt.ujkat,
                tzzjg,
                fghnk,
                palky,
                scope.fttle,
                null
            ).uaatb(this);
        }
        public virtual dypwa xivoa(dypwa p0, string p1) {
            uibsq scope = new uibsq();
            scope.wruhp = this;
            scope.ijjhw = p0;
            scope.qxudv = p1;
            // The pair is ordered name first, then node, and the node itself is the first
            // argument. This is the only pipeline call in the class whose last argument,
            // scope.sbqvw, is not null. It is also the only one whose fourth slot comes from
            // jmplb.nlckt rather than from the scope.
            return zxufh.xumjf<ojohz<string, dypwa>, ojohz<string, dypwa>, ojohz<dypwa, dypwa>, dypwa>(
                scope.ijjhw,
                scope.lrrpi,
                new qhfld<ojohz<string, dypwa>>(qdvfs.nattp<string, dypwa>(scope.qxudv, scope.ijjhw)),
                jmplb.nlckt.llkrm,
                jmplb.nlckt.jzwsl,
                scope.rigny,
                jmplb.nlckt.ilifo,
                pfiwk,
                cenqa,
                pepwp,
                scope.eyblo,
                scope.sbqvw
            ).uaatb(this);
        }
        public virtual dypwa ebena(jyhqr p0, string p1) {
            dypwa node = utrhu(p0);
            return xivoa(node, p1);
        }
        public virtual dypwa edyxf(dypwa p0, NodeAttributes p1) {
            zobmt scope = new zobmt();
            scope.jxqwe = this;
            scope.pliux = p0;
            scope.nnwao = p1;
            // edyxf, blueu and zultp share one shape. The node is copied into a scope field that
            // is both the first argument and the first half of the pair. The third generic
            // argument is the node type, and slots five to seven come from jmplb.nlckt.
            scope.wuoug = scope.pliux;
            return zxufh.xumjf<ojohz<dypwa, NodeAttributes>, ojohz<dypwa, NodeAttributes>, dypwa, dypwa>(
                scope.wuoug,
                scope.mjjfh,
                new qhfld<ojohz<dypwa, NodeAttributes>>(qdvfs.nattp<dypwa, NodeAttributes>(scope.wuoug, scope.nnwao)),
                scope.vrqba,
                jmplb.nlckt.lixfd,
                jmplb.nlckt.bkczg,
                jmplb.nlckt.zdchf,
                fsdbs,
                jwszh,
                ezdyo,
                scope.egboi,
                null
            ).uaatb(this);
        }
        public virtual dypwa kxyqs(jyhqr p0, NodeAttributes p1) {
            dypwa node = utrhu(p0);
            return edyxf(node, p1);
        }
        public virtual dypwa blueu(dypwa p0, NodeTimeInfo p1) {
            snrqi scope = new snrqi();
            scope.iidzv = this;
            scope.rbsha = p0;
            scope.vwlng = p1;
            // Same shape as edyxf, with NodeTimeInfo as the second half of the pair.
            scope.eheob = scope.rbsha;
            return zxufh.xumjf<ojohz<dypwa, NodeTimeInfo>, ojohz<dypwa, NodeTimeInfo>, dypwa, dypwa>(
                scope.eheob,
                scope.lupor,
                new qhfld<ojohz<dypwa, NodeTimeInfo>>(qdvfs.nattp<dypwa, NodeTimeInfo>(scope.eheob, scope.vwlng)),
                scope.iiioq,
                jmplb.nlckt.bwgtd,
                jmplb.nlckt.ghubh,
                jmplb.nlckt.iwhqj,
                cmwrf,
                phgmm,
                dqjly,
                scope.whhhv,
                null
            ).uaatb(this);
        }
        public virtual dypwa vfrpa(jyhqr p0, NodeTimeInfo p1) {
            dypwa node = utrhu(p0);
            return blueu(node, p1);
        }
        public virtual dypwa zultp(dypwa p0, NodeContent p1) {
            omfnb scope = new omfnb();
            scope.zbpmo = this;
            scope.jskgf = p0;
            scope.zftcn = p1;
            // Same shape as edyxf, with NodeContent as the second half of the pair.
            scope.xistu = scope.jskgf;
            return zxufh.xumjf<ojohz<dypwa, NodeContent>, ojohz<dypwa, NodeContent>, dypwa, dypwa>(
                scope.xistu,
                scope.cdqsz,
                new qhfld<ojohz<dypwa, NodeContent>>(qdvfs.nattp<dypwa, NodeContent>(scope.xistu, scope.zftcn)),
                scope.uawfb,
                jmplb.nlckt.mffxl,
                jmplb.nlckt.bnvft,
                jmplb.nlckt.ufwxa,
                tzmbh,
                syreg,
                eojmr,
                scope.zzhvz,
                null
            ).uaatb(this);
        }
        public virtual dypwa deofq(jyhqr p0, NodeContent p1) {
            dypwa node = utrhu(p0);
            return zultp(node, p1);
        }
        public virtual ijcyh danka(string p0, rniyb p1, zpwhn p2) {
            rtdoa scope = new rtdoa();
            scope.ugsvo = this;
            scope.lgnln = p0;
            scope.kwhub = p1;
            scope.scqem = p2;
            // Unlike the pipeline methods, danka, snkea and qckwx keep their three arguments in a
            // scope object. They pass one bound scope method, together with this, to zxufh.fwkfr,
            // typed by their return type.
            return zxufh.fwkfr<ijcyh>(this, scope.whesa);
        }
        public virtual atzrr snkea(string p0, rniyb p1, zpwhn p2) {
            ldcou scope = new ldcou();
            scope.gudsv = this;
            scope.kjazd = p0;
            scope.taaeg = p1;
            scope.gcuay = p2;
            // Same route as danka, through zxufh.fwkfr typed as atzrr and bound to rnjvu.
            return zxufh.fwkfr<atzrr>(this, scope.rnjvu);
        }
        public virtual rniyb qckwx(string p0, rniyb p1, zpwhn p2) {
            xgbke scope = new xgbke();
            scope.uaktd = this;
            scope.gdssf = p0;
            scope.gvguu = p1;
            scope.bccgm = p2;
            // Same route as danka, through zxufh.fwkfr typed as rniyb and bound to gqqpe.
            return zxufh.fwkfr<rniyb>(this, scope.gqqpe);
        }
        public virtual T ulfyd<T>(object p0, string p1) {
            dakba<T> scope = new dakba<T>();
            scope.qbmje = this;
            scope.mlsgu = p1;
            // as yields null when p0 is not a dypwa. A non-node object therefore enters the pair
            // as a null node instead of failing with a cast error here.
            scope.oxgga = p0 as dypwa;
            // The pipeline works on object. default(T) is boxed as the first argument, and the
            // result is cast back to T. A result of another type throws InvalidCastException, and
            // a null result for a non-nullable value type T throws NullReferenceException. Slots
            // five and seven come from dydmv<T>.ujwpp, so each T supplies its own.
            return (T)zxufh.xumjf<ojohz<dypwa, string>, dadbr<dypwa, string, object>, dadbr<dypwa, string, object>, object>(
                (object)default(T),
                scope.htuit,
                new qhfld<ojohz<dypwa, string>>(qdvfs.nattp<dypwa, string>(scope.oxgga, scope.mlsgu)),
                scope.lwxjk,
                dydmv<T>.ujwpp.geoqq,
                scope.thlzp,
                dydmv<T>.ujwpp.fpdit,
                zcqet,
                mlces,
                myals,
                scope.wqqcz,
                null
            ).uaatb(this);
        }
    }
}
