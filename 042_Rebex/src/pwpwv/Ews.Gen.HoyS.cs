/*
 * Routes a boxed enum value to the static writer method for its exact enum type, so callers
 * holding only a System.Enum can still serialize it to an XmlWriter. Write tests the value's
 * runtime type against a fixed list of enum types from top to bottom. On the first match it
 * unboxes the value to that enum type, calls the paired static method in namespace pwpwv with the
 * same writer, and returns. The class keeps no state and writes nothing itself, so all output
 * comes from the chosen method. The caller decides where in the XML document that output lands.
 */
namespace pwpwv {
    /// <summary>
    /// Stateless dispatcher with a single static entry point. Nothing here needs an instance, and
    /// no fields are shared between calls, so concurrent calls with different writers do not
    /// interact through this class.
    /// </summary>
    internal class EnumValueWriter {
        /// <summary>
        /// Passes the writer through unchanged: no null check, and no element is opened or closed
        /// here, so the caller must have the writer positioned where the enum's output belongs.
        /// Passing a null value throws NullReferenceException at the first GetType call, before any
        /// method is chosen. At most one branch runs per call, because every branch that makes a
        /// call returns right after it.
        /// </summary>
        public static void Write(global::System.Xml.XmlWriter writer, global::System.Enum value) {
            // The test is Type equality on the runtime type, not an "is" check and not a test on
            // the underlying integer type. A boxed enum reports its own declared enum type, so
            // only a value of exactly mnjqw enters this branch. Another enum with the same
            // underlying type and even the same numeric value does not match.
            if (value.GetType() == typeof(mnjqw)) {
                // The cast through object unboxes the value to the enum type just confirmed. The
                // type test above matched exactly, so this unboxing cannot throw
                // InvalidCastException. The same holds for every later branch, as long as each
                // cast names the same type as the test above it.
                global::pwpwv.ygcbt.yelmt(writer, (mnjqw)(global::System.Object)value);
                // Returning here ends the call once the value has been handed off. Without it,
                // control would go on through every remaining GetType comparison for nothing, and
                // a type listed twice would reach a second method.
                return;
            }
            // Trace for a value of type fhauh: the mnjqw test above fails, this test succeeds, the
            // value is unboxed to fhauh, yptzh.naiij receives the writer and the value, and the
            // return skips all later tests. That costs two comparisons and one call.
            if (value.GetType() == typeof(fhauh)) {
                global::pwpwv.yptzh.naiij(writer, (fhauh)(global::System.Object)value);
                return;
            }
            // Each branch pairs one enum type with one static class and method in pwpwv, and the
            // method's second parameter must be that enum type for the cast to compile. Supporting
            // another enum means adding one more test, cast, call and return in this same shape.
            if (value.GetType() == typeof(vabme)) {
                global::pwpwv.heewj.jmrgq(writer, (vabme)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(laawk)) {
                global::pwpwv.myiyw.ymety(writer, (laawk)(global::System.Object)value);
                return;
            }
            // Branch order decides only how many comparisons a type costs, not which method it
            // reaches. Because each test is an exact match, moving a branch changes nothing about
            // the output for any type, provided no type appears in two branches.
            if (value.GetType() == typeof(zcdzn)) {
                global::pwpwv.iiaie.gscdc(writer, (zcdzn)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vwjnu)) {
                global::pwpwv.pealj.jiuwa(writer, (vwjnu)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(xzpud)) {
                global::pwpwv.yiagl.onpfg(writer, (xzpud)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(gwxmn)) {
                global::pwpwv.gnxdk.ceujj(writer, (gwxmn)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ivhdd)) {
                global::pwpwv.uempd.yllde(writer, (ivhdd)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(gwpxb)) {
                global::pwpwv.fltib.dovne(writer, (gwpxb)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(aqdgi)) {
                global::pwpwv.vqwys.evkth(writer, (aqdgi)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(xdsel)) {
                global::pwpwv.omhyn.rxfjn(writer, (xdsel)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(azarx)) {
                global::pwpwv.bpnlr.fniut(writer, (azarx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(xftmg)) {
                global::pwpwv.jsjom.bevjj(writer, (xftmg)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(kyqbz)) {
                global::pwpwv.axxtg.hjnez(writer, (kyqbz)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pmjyk)) {
                global::pwpwv.nlokn.hljzg(writer, (pmjyk)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(qxoew)) {
                global::pwpwv.uovzm.bxoon(writer, (qxoew)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(qkngi)) {
                global::pwpwv.swklt.qcpyo(writer, (qkngi)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(xknon)) {
                global::pwpwv.gcbjq.dicaj(writer, (xknon)(global::System.Object)value);
                return;
            }
            // This is the one type in the chain written with a fully qualified global:: name, so
            // it resolves to the type in Rebex.Exchange no matter what names exist in pwpwv. Apart
            // from that it follows the same test, unbox, call and return steps, with nezyn.yxgva
            // as its method.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
                global::pwpwv.nezyn.yxgva(writer, (global::Rebex.Exchange.SensitivityChoicesType)(global::System.Object)value);
                return;
            }
            // The remaining types are named without qualification, so each resolves by normal C#
            // lookup from inside namespace pwpwv. If one of them were renamed, the typeof and the
            // cast in its branch would both have to change together.
            if (value.GetType() == typeof(uiotr)) {
                global::pwpwv.zzupq.lhcji(writer, (uiotr)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(dfioq)) {
                global::pwpwv.lmuou.uzmvm(writer, (dfioq)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(xabyr)) {
                global::pwpwv.wupiq.tabrq(writer, (xabyr)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(tdddd)) {
                global::pwpwv.vxlbd.pwrlh(writer, (tdddd)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vgkbu)) {
                global::pwpwv.nmeau.guuet(writer, (vgkbu)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(calsi)) {
                global::pwpwv.zrgsh.farzk(writer, (calsi)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(swqex)) {
                global::pwpwv.hlcsq.unfxs(writer, (swqex)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(gnnaw)) {
                global::pwpwv.itobm.ywriz(writer, (gnnaw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(uaqqv)) {
                global::pwpwv.myjqj.gjnqb(writer, (uaqqv)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(wbrar)) {
                global::pwpwv.twgjl.kagdw(writer, (wbrar)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(fnzmo)) {
                global::pwpwv.avxbw.tnliv(writer, (fnzmo)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(bcokj)) {
                global::pwpwv.gieyg.cmcig(writer, (bcokj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(niccx)) {
                global::pwpwv.iaczy.gptdv(writer, (niccx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(sqvla)) {
                global::pwpwv.pqzhn.dxucg(writer, (sqvla)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(oumkj)) {
                global::pwpwv.qibwi.gmlbk(writer, (oumkj)(global::System.Object)value);
                return;
            }
            // The numeric value inside the enum is never looked at here. An undefined number, or
            // several flag bits combined, is passed to the matched method exactly as stored. Any
            // check on which values are allowed has to happen in that method or earlier.
            if (value.GetType() == typeof(dlhhj)) {
                global::pwpwv.eowso.jsuyp(writer, (dlhhj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(wifsh)) {
                global::pwpwv.mvino.lapei(writer, (wifsh)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(bhghx)) {
                global::pwpwv.tldxb.qbwqz(writer, (bhghx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ygirl)) {
                global::pwpwv.qsasu.ikglw(writer, (ygirl)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(jaulc)) {
                global::pwpwv.jajay.gdyzl(writer, (jaulc)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(qbrfv)) {
                global::pwpwv.ghynh.ynvxs(writer, (qbrfv)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(zuuhl)) {
                global::pwpwv.yuckd.xcglb(writer, (zuuhl)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(inqce)) {
                global::pwpwv.bwxax.pfkft(writer, (inqce)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(xwyrq)) {
                global::pwpwv.lnyxy.enafd(writer, (xwyrq)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(rnpva)) {
                global::pwpwv.thorl.wplwy(writer, (rnpva)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(saant)) {
                global::pwpwv.ricay.imico(writer, (saant)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(klmjl)) {
                global::pwpwv.durww.gmcfl(writer, (klmjl)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(utfuo)) {
                global::pwpwv.nqsuy.proen(writer, (utfuo)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(hrezk)) {
                global::pwpwv.scvhc.tebti(writer, (hrezk)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(gtzfq)) {
                global::pwpwv.cmfpo.gonme(writer, (gtzfq)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pbylw)) {
                global::pwpwv.psqmn.jaddr(writer, (pbylw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(lxiyi)) {
                global::pwpwv.koyvw.mixfr(writer, (lxiyi)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(sfovt)) {
                global::pwpwv.zxnmj.vtdmo(writer, (sfovt)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(isnac)) {
                global::pwpwv.xfeom.zpbfs(writer, (isnac)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(faaqm)) {
                global::pwpwv.uzaue.khuqy(writer, (faaqm)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(jkwnc)) {
                global::pwpwv.rnjpu.mefrd(writer, (jkwnc)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(lmube)) {
                global::pwpwv.vetph.dzoyu(writer, (lmube)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pgyth)) {
                global::pwpwv.otlyx.yijti(writer, (pgyth)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pqpob)) {
                global::pwpwv.dgnkj.thqnz(writer, (pqpob)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(oyuwd)) {
                global::pwpwv.hztxj.spwvx(writer, (oyuwd)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(tbuzx)) {
                global::pwpwv.uzhas.lchme(writer, (tbuzx)(global::System.Object)value);
                return;
            }
            // Every test calls GetType again, and each call returns the same Type object for the
            // same value, so the repeated calls have no side effects. They only add linear cost: a
            // value whose type sits near the bottom of the chain passes through every test above
            // it first.
            if (value.GetType() == typeof(wuxfg)) {
                global::pwpwv.egqto.oddat(writer, (wuxfg)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(lssgy)) {
                global::pwpwv.wwsnm.dhgrn(writer, (lssgy)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(wlflk)) {
                global::pwpwv.pkmrk.nknbw(writer, (wlflk)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pphgq)) {
                global::pwpwv.sfwlj.vhhpb(writer, (pphgq)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(rtxae)) {
                global::pwpwv.qljzu.muzxa(writer, (rtxae)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(peypj)) {
                global::pwpwv.lacue.quxhl(writer, (peypj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(koqca)) {
                global::pwpwv.mzmnr.ocbkj(writer, (koqca)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(hwlzw)) {
                global::pwpwv.gvgxf.ujuib(writer, (hwlzw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pzwwf)) {
                global::pwpwv.pgukg.tjiyo(writer, (pzwwf)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ydhuc)) {
                global::pwpwv.qyxob.cdmtb(writer, (ydhuc)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(nnven)) {
                global::pwpwv.vjnoa.zjzxe(writer, (nnven)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(enmua)) {
                global::pwpwv.lemeq.qxtes(writer, (enmua)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(opckq)) {
                global::pwpwv.yhsht.dtxnh(writer, (opckq)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vbrmo)) {
                global::pwpwv.asmwo.gragr(writer, (vbrmo)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ucfog)) {
                global::pwpwv.ttvhg.bochw(writer, (ucfog)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(kvdno)) {
                global::pwpwv.ugtcq.peaqh(writer, (kvdno)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(eykbp)) {
                global::pwpwv.wikjy.khnkw(writer, (eykbp)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ekcfs)) {
                global::pwpwv.hmtix.zfzef(writer, (ekcfs)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(qfuhu)) {
                global::pwpwv.gkcmy.jkofl(writer, (qfuhu)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ymoxt)) {
                global::pwpwv.zltql.nqfyv(writer, (ymoxt)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(awmhh)) {
                global::pwpwv.lfwff.ogogu(writer, (awmhh)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(omtxb)) {
                global::pwpwv.xienl.dsfxe(writer, (omtxb)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(hwymn)) {
                global::pwpwv.nauzq.siabx(writer, (hwymn)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(clhxt)) {
                global::pwpwv.nmfty.ovctf(writer, (clhxt)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(phzgo)) {
                global::pwpwv.lxefa.ujsui(writer, (phzgo)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(qrtcm)) {
                global::pwpwv.zybqd.ckrrr(writer, (qrtcm)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(sgool)) {
                global::pwpwv.ewvrk.ibmbd(writer, (sgool)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(myljx)) {
                global::pwpwv.bnann.fpnij(writer, (myljx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(dhcqy)) {
                global::pwpwv.yqegk.napwh(writer, (dhcqy)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vdqex)) {
                global::pwpwv.kmwbo.arhvk(writer, (vdqex)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(gtwit)) {
                global::pwpwv.uycyo.zwjxk(writer, (gtwit)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(boamf)) {
                global::pwpwv.jsiep.dsmgj(writer, (boamf)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(eijjw)) {
                global::pwpwv.gdkkb.keiri(writer, (eijjw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(drvni)) {
                global::pwpwv.lbkjh.ayeeo(writer, (drvni)(global::System.Object)value);
                return;
            }
            // Matching relies on type identity alone, so enums from outside this list, such as
            // System.DayOfWeek, never reach any method even if their member names look the same as
            // a listed type's. No registration table or reflection is consulted; this chain is the
            // complete list.
            if (value.GetType() == typeof(upkrw)) {
                global::pwpwv.eykgc.igivw(writer, (upkrw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(efxjx)) {
                global::pwpwv.bgcmm.qfkxp(writer, (efxjx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(auaej)) {
                global::pwpwv.tuwla.opaol(writer, (auaej)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pbqvh)) {
                global::pwpwv.xeefc.jkqmi(writer, (pbqvh)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(dbfpm)) {
                global::pwpwv.umuua.ptdhz(writer, (dbfpm)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vtnaj)) {
                global::pwpwv.jizar.ylmhl(writer, (vtnaj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(yshkx)) {
                global::pwpwv.kbufp.vbrbv(writer, (yshkx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(yddoj)) {
                global::pwpwv.lsgcs.tsjsd(writer, (yddoj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(bppxj)) {
                global::pwpwv.kaspc.uyjiy(writer, (bppxj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(aruft)) {
                global::pwpwv.ivgap.tgqal(writer, (aruft)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(jzikw)) {
                global::pwpwv.vlyjc.fgyqm(writer, (jzikw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vsabn)) {
                global::pwpwv.mlvif.gjqyo(writer, (vsabn)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(raqwe)) {
                global::pwpwv.aultf.dttus(writer, (raqwe)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(wqxap)) {
                global::pwpwv.piudc.imqdn(writer, (wqxap)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(nnbfn)) {
                global::pwpwv.pwkyc.owpps(writer, (nnbfn)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(nocsd)) {
                global::pwpwv.spndx.clemv(writer, (nocsd)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(pzojx)) {
                global::pwpwv.plnsr.sdygo(writer, (pzojx)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(bmmhy)) {
                global::pwpwv.noinf.sypdo(writer, (bmmhy)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(htcri)) {
                global::pwpwv.dqpkc.jywda(writer, (htcri)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(jwhfj)) {
                global::pwpwv.gyowp.usnxo(writer, (jwhfj)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(izcuw)) {
                global::pwpwv.qwmpj.fgvha(writer, (izcuw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(bphhw)) {
                global::pwpwv.icndc.oaiwf(writer, (bphhw)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(hzeem)) {
                global::pwpwv.duggj.xggzy(writer, (hzeem)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(kseug)) {
                global::pwpwv.xpneq.zxtvh(writer, (kseug)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(dlslv)) {
                global::pwpwv.tigsh.aqyir(writer, (dlslv)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(sqxeq)) {
                global::pwpwv.dquqg.uvmte(writer, (sqxeq)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ztzxu)) {
                global::pwpwv.safhm.xlkfr(writer, (ztzxu)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(ivqjf)) {
                global::pwpwv.jyeio.vwmet(writer, (ivqjf)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(vtjsr)) {
                global::pwpwv.twztr.lnvcx(writer, (vtjsr)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(cjrlg)) {
                global::pwpwv.helpc.rfrcm(writer, (cjrlg)(global::System.Object)value);
                return;
            }
            if (value.GetType() == typeof(kcrsp)) {
                global::pwpwv.sguva.mxrvb(writer, (kcrsp)(global::System.Object)value);
                return;
            }
            // Second-to-last branch: a ylvjl value takes every test above this one to reach
            // pgath.jskzr, which shows the cost of sitting low in the chain.
            if (value.GetType() == typeof(ylvjl)) {
                global::pwpwv.pgath.jskzr(writer, (ylvjl)(global::System.Object)value);
                return;
            }
            // Last test in the chain. If this also fails, the method returns without writing
            // anything and without throwing, so an unsupported enum type simply yields no output.
            // Missing XML for an enum value is therefore the visible sign that its type is absent
            // from this list.
            if (value.GetType() == typeof(shgyv)) {
                // No return follows this call because nothing comes after it; the method ends
                // either way. If a new branch is added below, this call needs a return like the
                // others, or a shgyv value would go on through the new test too.
                global::pwpwv.zhkmq.tummy(writer, (shgyv)(global::System.Object)value);
            }
        }
    }
}
