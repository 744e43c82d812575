/*
 * Routes a boxed enumeration value to the XML routine that handles its concrete enum type. The
 * single static entry point tests the runtime type of the value against a fixed list of enum
 * types. On the first match, it passes the caller's XmlWriter and the unboxed value to a static
 * method on a separate class paired with that type. No state is kept between calls. Output goes
 * only through the writer the caller supplies, so the caller must position that writer where the
 * value belongs before calling.
 */
namespace hfpbg {
    using System;
    using System.Xml;
    
    /// <summary>
    /// Writes enumeration values to XML using the serializer that belongs to each enumeration type.
    /// </summary>
    internal class EnumXmlWriter {
        
        /// <summary>
        /// Writes the given enumeration value; values of unknown enumeration types are ignored.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value) {
            // The switch uses type patterns with no default branch, so a value whose runtime type
            // is not listed matches nothing and the method returns without writing anything. A
            // null value also matches no type pattern, so it is skipped in the same way rather
            // than raising an error here. The writer is not checked before it is handed on.
            switch (value) {
                // Each case tests the boxed Enum against one enum type and, on success, binds v as
                // that type, unboxing it. The typed value and the unchanged writer are then
                // forwarded to the paired method, and break ends the switch so only one routine
                // ever runs per call.
                case dvqgm v: zoqah.dxcww(writer, v); break;
                case dlyst v: wnutp.spbwp(writer, v); break;
                case mgzji v: lylls.evqyz(writer, v); break;
                case xysva v: jarjf.zdtkq(writer, v); break;
                case zwvso v: royjx.wixuj(writer, v); break;
                case vbtne v: ggtsv.seiig(writer, v); break;
                case ftpfv v: obdiy.rhbsq(writer, v); break;
                case kgsjr v: ravjw.kvnbg(writer, v); break;
                case qqupk v: yjqrn.undpx(writer, v); break;
                // Enum types cannot derive from one another, so a value can match at most one
                // case. The order of the cases therefore does not change which routine runs; it
                // only sets how many type tests happen before a match.
                case dpexj v: bjnkn.yirrx(writer, v); break;
                case cgwgu v: pjtjc.uxcql(writer, v); break;
                case kukdp v: peama.hfutx(writer, v); break;
                case xpofh v: gmlpf.fhrvn(writer, v); break;
                case vzspy v: dfrpc.avtsg(writer, v); break;
                case qnyhd v: nhqfc.asuvs(writer, v); break;
                case lqjgf v: lecwq.rllvj(writer, v); break;
                case szarm v: yheus.jiwfd(writer, v); break;
                case bzwjp v: iqizs.svkcf(writer, v); break;
                case pvoqj v: klobf.unvjn(writer, v); break;
                // This is the one case whose type is written with its full namespace,
                // Rebex.Exchange. The pattern therefore resolves to that type instead of to any
                // same-named type visible from hfpbg. Its paired method receives the value exactly
                // like every other case.
                case Rebex.Exchange.SensitivityChoicesType v: pykqh.utnfo(writer, v); break;
                case acahw v: bvixs.ngguk(writer, v); break;
                case fyxql v: ogcsw.dyzcj(writer, v); break;
                case zjnmm v: fgdvc.adlgi(writer, v); break;
                case lgnqr v: eysys.fknem(writer, v); break;
                case eouvn v: ytxba.dafgj(writer, v); break;
                case mvkkv v: wjsbp.qspmh(writer, v); break;
                case uymbj v: twnok.jjzkg(writer, v); break;
                case calmf v: fogrw.bbzhf(writer, v); break;
                case lzxtx v: zdeel.ymxiw(writer, v); break;
                case dzwhm v: ddcyy.hvvzk(writer, v); break;
                case pdaxz v: mrzqr.bowfq(writer, v); break;
                case mhpox v: xcxhp.lrprr(writer, v); break;
                case plfcb v: tqjeq.hrdes(writer, v); break;
                case fcvhb v: lizgz.zpxym(writer, v); break;
                case hkmxk v: owutq.jyods(writer, v); break;
                case prpjw v: iirtp.nucul(writer, v); break;
                case sjosr v: rfcek.jxlou(writer, v); break;
                case wkxaw v: fuxye.ptuxx(writer, v); break;
                case qtvxi v: qeawo.jzgtx(writer, v); break;
                case nkhhb v: mvbnh.oshux(writer, v); break;
                case ulezp v: pscbw.jzcfz(writer, v); break;
                case balxn v: pnemv.oepie(writer, v); break;
                case qtnup v: mjbyy.niomr(writer, v); break;
                case glyrb v: hzrbr.tjrcz(writer, v); break;
                // Each case pairs an enum type with its own method, so changing how one enum is
                // written means changing only that paired method and leaves the other cases
                // untouched.
                case gdglf v: jqrjj.atlrl(writer, v); break;
                case pgxmh v: wyxdg.jlisn(writer, v); break;
                case wmyld v: onkqk.tvzpl(writer, v); break;
                case yyupy v: xwuxk.dewaa(writer, v); break;
                case grjat v: hlavn.pfwjd(writer, v); break;
                case zqdzi v: inxfs.nuvqt(writer, v); break;
                case crvsx v: qwzmq.oqzwl(writer, v); break;
                case rwaxz v: htwaw.anklm(writer, v); break;
                case ukxvy v: vudpi.ocofo(writer, v); break;
                case bhzns v: dlwpx.jwlnd(writer, v); break;
                case zcafk v: udphn.wempt(writer, v); break;
                case dyvqa v: qjqxi.ijvdr(writer, v); break;
                case tjtvy v: wojqp.gtovw(writer, v); break;
                case wqhnu v: bwtby.ailfz(writer, v); break;
                case hcaqx v: hzpwu.higxy(writer, v); break;
                case lrunt v: lnmjc.dusnj(writer, v); break;
                case osfin v: eyepv.lwhzp(writer, v); break;
                case vceah v: rfnnj.rebvi(writer, v); break;
                case mcyyt v: rhjsb.upzay(writer, v); break;
                case ynctn v: mhyqm.jywjl(writer, v); break;
                case vonaz v: yqrld.axgpk(writer, v); break;
                case ymkxn v: yvufq.luono(writer, v); break;
                case jodjd v: yckch.ttrps(writer, v); break;
                case mnqvq v: wxssc.bnlqi(writer, v); break;
                case uvyqb v: pupiv.rerwh(writer, v); break;
                case hnnrf v: brmlh.pdbpv(writer, v); break;
                case dybik v: mzbyf.eetmw(writer, v); break;
                case eyvvx v: jjcal.xvjjv(writer, v); break;
                case tdpvh v: muaxv.lpamj(writer, v); break;
                case itgsp v: batlp.okfff(writer, v); break;
                // Each case repeats the same shape: one enum type in, one paired static method
                // out. To support another enum, add a case with its type and the method that
                // writes it. Without that case, values of the new type fall through silently, and
                // no error signals the gap.
                case pkbpz v: pqpdd.hzxhe(writer, v); break;
                case ojvsn v: qeeyo.mkwbi(writer, v); break;
                case osljc v: vrcqr.yjpxz(writer, v); break;
                case cvhmo v: lguxy.diwyu(writer, v); break;
                case nwpgg v: zzcqi.gojfn(writer, v); break;
                case ngxew v: vonee.yrnja(writer, v); break;
                case noniq v: mfzll.wcogl(writer, v); break;
                case fcmam v: kxrdn.kbuhb(writer, v); break;
                case tnxys v: mefjy.ajiul(writer, v); break;
                case iwtrb v: jwbwh.iwrgj(writer, v); break;
                case aolep v: eeyfv.xbjzc(writer, v); break;
                case hvepq v: qgajw.dtwmm(writer, v); break;
                case drjys v: jmbwf.opgvp(writer, v); break;
                case ugvbp v: gefha.tapfx(writer, v); break;
                case hgoik v: ghoox.jxwej(writer, v); break;
                case baqxw v: cerga.lrkyu(writer, v); break;
                case lljzc v: typkx.lojmv(writer, v); break;
                case fbelv v: qaoxf.ocnzb(writer, v); break;
                case mrucy v: jdqbo.cwfsh(writer, v); break;
                case lzvox v: wlpth.oqjvz(writer, v); break;
                case vibwf v: tkirs.hjuwg(writer, v); break;
                case jyunh v: vhjwe.rswka(writer, v); break;
                case cqrih v: dlnph.qlmbj(writer, v); break;
                case blokn v: ganoi.qlihv(writer, v); break;
                case uyecx v: dgafn.scqeb(writer, v); break;
                case bodzn v: btrqf.injsa(writer, v); break;
                case hkoap v: jgdwl.thobc(writer, v); break;
                case gtukx v: bmtus.ulbhv(writer, v); break;
                case ugegv v: evazo.hplmo(writer, v); break;
                case bauch v: ygbhp.bcfdx(writer, v); break;
                // Listing the same enum type twice would be rejected by the compiler, because the
                // later case would be subsumed by the earlier one. The list therefore cannot hold
                // two conflicting routines for one type.
                case cmxlf v: boznc.niole(writer, v); break;
                case hboxb v: ykied.yabnd(writer, v); break;
                case qmyrt v: cvkjt.jxqmb(writer, v); break;
                case elevv v: whggl.xhaqu(writer, v); break;
                case lbfxr v: qbloq.rvjfq(writer, v); break;
                case jvylw v: hymac.nhwyj(writer, v); break;
                case jidks v: fgicq.ugjbl(writer, v); break;
                case nrtro v: kbxqi.rmjte(writer, v); break;
                case rraxr v: kcrox.uisnd(writer, v); break;
                case nptgh v: rppsw.qtjrj(writer, v); break;
                case nqgvx v: fettm.zmlde(writer, v); break;
                case vdhay v: mmxkh.uoidn(writer, v); break;
                case bzsdl v: tnzgf.hlhuj(writer, v); break;
                case fbhav v: rjqsu.orfmt(writer, v); break;
                case iavrp v: dgvcc.hgoex(writer, v); break;
                case ocoxr v: uupyg.fwiju(writer, v); break;
                case dczns v: ueryf.zplre(writer, v); break;
                case gslxw v: adgyo.rawot(writer, v); break;
                case fduju v: zbwki.jfqps(writer, v); break;
                case xyliv v: ikjqf.wzloi(writer, v); break;
                case xbahs v: fnnkn.kxras(writer, v); break;
                case epquz v: htaud.tytlt(writer, v); break;
                case onduo v: fzyup.hqbao(writer, v); break;
                // This is the last case. A value that reaches the end of the switch unmatched
                // leaves the writer exactly as it was, with no element, attribute or text added.
                case zhiqx v: swwcg.idohr(writer, v); break;
            }
        }
    }
}
