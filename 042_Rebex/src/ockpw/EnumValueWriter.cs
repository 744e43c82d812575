/*
 * Routes a boxed enum value to the static method that writes that particular enum type to an
 * XmlWriter. WriteValue compares the value's exact runtime type against a fixed list of enum
 * types, with one if-block per type. On the first match it unboxes the value to that type and
 * passes it, with the same writer, to the paired method. The blocks are tested top to bottom and
 * each one ends the method, so at most one writer method runs per call. No state is kept between
 * calls, and a value whose type is in none of the blocks writes nothing and returns normally.
 */
using System;

namespace ockpw {
    /// <summary>
    /// Has no fields and no instance members, so nothing needs to be created or set up before
    /// calling the static WriteValue.
    /// </summary>
    internal class EnumValueWriter {
        /// <summary>
        /// The value arrives boxed as System.Enum, which hides its concrete type at compile time,
        /// so the method recovers that type with GetType. A null value fails on the first GetType
        /// call with a NullReferenceException before anything is written. The method neither opens
        /// nor closes XML nodes itself, so output goes wherever the caller left the writer.
        /// </summary>
        public static void  WriteValue(System.Xml.XmlWriter writer, System.Enum value) {
        // GetType on a boxed enum returns the declared enum type itself, never System.Enum or the
        // underlying integer type, so this equality test picks exactly one type. A boxed non-null
        // Nullable of an enum also reports the plain enum type, because boxing a Nullable boxes
        // only its inner value.
        if (value.GetType() == typeof(ockpw.iyqcc)) {
          // Casting to object and then to the enum type is an unboxing conversion. It cannot fail
          // here because the type test above has already matched, and the unboxed value keeps the
          // same numeric contents.
          ockpw.cbnvn.mvsby(writer, (ockpw.iyqcc) ((object) value));
          // Returning here skips all the comparisons below. None of them could match a type that
          // has already matched, so their only cost would be extra work.
          return;
        }
        if (value.GetType() == typeof(ockpw.jydvj)) {
          ockpw.qdqsu.hobim(writer, (ockpw.jydvj) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.irktz)) {
          ockpw.sdcpy.cicmp(writer, (ockpw.irktz) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.jpaep)) {
          ockpw.yifcj.rxsug(writer, (ockpw.jpaep) ((object) value));
          return;
        }
        // Branches are tried in source order and the first match wins. If a type were ever listed
        // twice, only its earlier block would run and the later one could never be reached.
        if (value.GetType() == typeof(ockpw.ltwfs)) {
          ockpw.czaxh.kfchs(writer, (ockpw.ltwfs) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.jszkk)) {
          ockpw.ywtey.tcjdg(writer, (ockpw.jszkk) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.xjsfd)) {
          ockpw.wdozc.qimso(writer, (ockpw.xjsfd) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hluuo)) {
          ockpw.wawkp.xbayx(writer, (ockpw.hluuo) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.lilkq)) {
          ockpw.mofln.zthod(writer, (ockpw.lilkq) ((object) value));
          return;
        }
        // Each target method is declared on its own class and takes the concrete enum type, so the
        // compiler checks at every call that the unboxed value fits that parameter.
        if (value.GetType() == typeof(ockpw.ktvbn)) {
          ockpw.dcdwr.oqcmd(writer, (ockpw.ktvbn) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.sdxnb)) {
          ockpw.rqepn.iicor(writer, (ockpw.sdxnb) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.iqphy)) {
          ockpw.jhbjf.lmcgd(writer, (ockpw.iqphy) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.chgds)) {
          ockpw.dguko.guvbu(writer, (ockpw.chgds) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.pzkau)) {
          ockpw.fqbfx.rzfqr(writer, (ockpw.pzkau) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.mthcr)) {
          ockpw.pradi.bawxc(writer, (ockpw.mthcr) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rbiwx)) {
          ockpw.tcgnp.puprh(writer, (ockpw.rbiwx) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ndafb)) {
          ockpw.pfjds.zkgzu(writer, (ockpw.ndafb) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ubgri)) {
          ockpw.gcdfn.dfpnw(writer, (ockpw.ubgri) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.xhlqk)) {
          ockpw.elmcr.dcrxn(writer, (ockpw.xhlqk) ((object) value));
          return;
        }
        // This is the only type in the list that comes from the Rebex.Exchange namespace rather
        // than ockpw. The test treats it exactly like the others, matching on exact type.
        if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
          // The extra parentheses around the cast change nothing; it is the same unboxing
          // conversion as in every other branch.
          ockpw.zcjae.smmes(writer, ((Rebex.Exchange.SensitivityChoicesType) ((object) value)));
          return;
        }
        if (value.GetType() == typeof(ockpw.fmrbc)) {
          ockpw.aeiqz.svbkl(writer, (ockpw.fmrbc) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.mejho)) {
          ockpw.wbobp.kjhfy(writer, (ockpw.mejho) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rvaiq)) {
          ockpw.mdnow.hnaej(writer, (ockpw.rvaiq) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.lohlo)) {
          ockpw.twkhx.mzcfz(writer, (ockpw.lohlo) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.pntsd)) {
          ockpw.ikeln.dtjww(writer, (ockpw.pntsd) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.zetqe)) {
          ockpw.lksqr.aklzm(writer, (ockpw.zetqe) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.aproj)) {
          ockpw.bgnyi.qcsoq(writer, (ockpw.aproj) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.kyhew)) {
          ockpw.sxhbq.vjoid(writer, (ockpw.kyhew) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.damxx)) {
          ockpw.aypsj.oxdsn(writer, (ockpw.damxx) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.watxh)) {
          ockpw.ueptc.lzpds(writer, (ockpw.watxh) ((object) value));
          return;
        }
        // Cost grows with position, because every earlier comparison runs first. A value of type
        // ockpw.wewih is the 31st entry, so it fails 30 type comparisons before this call is
        // reached.
        if (value.GetType() == typeof(ockpw.wewih)) {
          ockpw.qutnx.expum(writer, (ockpw.wewih) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.vwbqz)) {
          ockpw.berel.kgtbf(writer, (ockpw.vwbqz) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.mzyac)) {
          ockpw.cghqn.pahdk(writer, (ockpw.mzyac) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.myfwu)) {
          ockpw.ilqyo.yacsd(writer, (ockpw.myfwu) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hpqaw)) {
          ockpw.ilgqt.lbvrn(writer, (ockpw.hpqaw) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.vhicb)) {
          ockpw.vldjh.iovnt(writer, (ockpw.vhicb) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ltqbf)) {
          ockpw.yngro.xqstw(writer, (ockpw.ltqbf) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rcgdi)) {
          ockpw.xyshy.bkrpq(writer, (ockpw.rcgdi) ((object) value));
          return;
        }
        // Every called method receives the same writer instance, so anything it writes goes
        // straight into the caller's output. Any exception it throws passes straight back to
        // WriteValue's caller, because this method neither catches nor wraps errors.
        if (value.GetType() == typeof(ockpw.swdyc)) {
          ockpw.jkrdq.tbddz(writer, (ockpw.swdyc) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ykdmf)) {
          ockpw.knqrl.rasvh(writer, (ockpw.ykdmf) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.qaqrm)) {
          ockpw.mmtyn.pnyya(writer, (ockpw.qaqrm) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.bfoqc)) {
          ockpw.wpdst.tvzmf(writer, (ockpw.bfoqc) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.oaqcz)) {
          ockpw.kkrds.hbvnp(writer, (ockpw.oaqcz) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.tpfwi)) {
          ockpw.hpxrm.eblek(writer, (ockpw.tpfwi) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.zxbad)) {
          ockpw.vwrux.hghgv(writer, (ockpw.zxbad) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.eoify)) {
          ockpw.qaoym.rggkx(writer, (ockpw.eoify) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.lbxgj)) {
          ockpw.azgvi.olmqq(writer, (ockpw.lbxgj) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ggcvp)) {
          ockpw.uydua.zcccn(writer, (ockpw.ggcvp) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.zevat)) {
          ockpw.qzmtb.dyvzk(writer, (ockpw.zevat) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.fwiun)) {
          ockpw.oixgk.bgdwh(writer, (ockpw.fwiun) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.nfedq)) {
          ockpw.ifrkp.lbzcg(writer, (ockpw.nfedq) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ervfo)) {
          ockpw.yklzv.tatau(writer, (ockpw.ervfo) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.drcsa)) {
          ockpw.wqrio.vyqyt(writer, (ockpw.drcsa) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.djpuq)) {
          ockpw.mxgcz.udosp(writer, (ockpw.djpuq) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.cwhsy)) {
          ockpw.mhgqk.pdtjd(writer, (ockpw.cwhsy) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.zkrea)) {
          ockpw.zlend.znobx(writer, (ockpw.zkrea) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hlcco)) {
          ockpw.mcmsl.phipg(writer, (ockpw.hlcco) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hsetq)) {
          ockpw.ybqbm.bgarn(writer, (ockpw.hsetq) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.yjfbb)) {
          ockpw.dvouf.ujxcy(writer, (ockpw.yjfbb) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.uoorl)) {
          ockpw.csobp.ymvql(writer, (ockpw.uoorl) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.shlzv)) {
          ockpw.syyux.bjstt(writer, (ockpw.shlzv) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ncblu)) {
          ockpw.zkpcg.vzzpw(writer, (ockpw.ncblu) ((object) value));
          return;
        }
        // Midway example: ockpw.lpfbn is entry 63 and is reached after 62 unmatched comparisons.
        // Reordering the blocks only changes how many comparisons run, not what is written, as
        // long as each type appears once, because a value matches at most one exact type.
        if (value.GetType() == typeof(ockpw.lpfbn)) {
          ockpw.uxozh.sfneb(writer, (ockpw.lpfbn) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.iasqd)) {
          ockpw.uznmb.kupix(writer, (ockpw.iasqd) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.xmlib)) {
          ockpw.dhmep.hcvjk(writer, (ockpw.xmlib) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.fnyvp)) {
          ockpw.sdpbh.aolbh(writer, (ockpw.fnyvp) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.owfeo)) {
          ockpw.llmfj.bmqxk(writer, (ockpw.owfeo) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.lhnvz)) {
          ockpw.drres.ncoqv(writer, (ockpw.lhnvz) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.qmrbf)) {
          ockpw.dneud.ofrsr(writer, (ockpw.qmrbf) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rijsa)) {
          ockpw.hpwcv.vxnyn(writer, (ockpw.rijsa) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ylzvl)) {
          ockpw.amsvr.pbeir(writer, (ockpw.ylzvl) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.gsjqy)) {
          ockpw.vgykj.mlgcm(writer, (ockpw.gsjqy) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.umded)) {
          ockpw.ibokf.wbiwz(writer, (ockpw.umded) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.thbyw)) {
          ockpw.crmqi.ouzaz(writer, (ockpw.thbyw) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.wxcgw)) {
          ockpw.qvbgr.dwkum(writer, (ockpw.wxcgw) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hnlzv)) {
          ockpw.odiia.tjabu(writer, (ockpw.hnlzv) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.vknwm)) {
          ockpw.uvvbl.gcnqa(writer, (ockpw.vknwm) ((object) value));
          return;
        }
        // Only the type decides the branch, not the numeric value. A value cast from an integer
        // that names no declared member of ockpw.lrutc still reaches this call, and how it is
        // written is decided by that method.
        if (value.GetType() == typeof(ockpw.lrutc)) {
          ockpw.uppvn.cimci(writer, (ockpw.lrutc) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.dqwzl)) {
          ockpw.ffdme.ulbrw(writer, (ockpw.dqwzl) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.fxljj)) {
          ockpw.mdfma.jahvl(writer, (ockpw.fxljj) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.fzcyu)) {
          ockpw.qqrzx.iegzy(writer, (ockpw.fzcyu) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.avptr)) {
          ockpw.sswhc.fkdwn(writer, (ockpw.avptr) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.natoh)) {
          ockpw.sdosf.msabo(writer, (ockpw.natoh) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ahslm)) {
          ockpw.bsrfj.jxljf(writer, (ockpw.ahslm) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rmaes)) {
          ockpw.tjqma.uqnqx(writer, (ockpw.rmaes) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.btuxe)) {
          ockpw.olrxo.igepk(writer, (ockpw.btuxe) ((object) value));
          return;
        }
        // Because the test is on exact type, not on the underlying integer type, two enum types
        // with the same underlying type and the same numeric values are still routed to different
        // writer methods.
        if (value.GetType() == typeof(ockpw.zqfxn)) {
          ockpw.yduhe.bxjtw(writer, (ockpw.zqfxn) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.wmvhl)) {
          ockpw.mocsl.fglek(writer, (ockpw.wmvhl) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.whaor)) {
          ockpw.vdymi.qphka(writer, (ockpw.whaor) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.wpbsy)) {
          ockpw.psmkx.rcqzk(writer, (ockpw.wpbsy) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.xozgr)) {
          ockpw.ltyes.gkjfu(writer, (ockpw.xozgr) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.puzym)) {
          ockpw.fhlnw.nfsdr(writer, (ockpw.puzym) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.piceh)) {
          ockpw.dljrn.ldmud(writer, (ockpw.piceh) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rytdh)) {
          ockpw.vvmhq.oaoul(writer, (ockpw.rytdh) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ttise)) {
          ockpw.jstcv.ktjqi(writer, (ockpw.ttise) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.vnzev)) {
          ockpw.sksmm.nhkdz(writer, (ockpw.vnzev) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.httjr)) {
          ockpw.ldxbw.uamea(writer, (ockpw.httjr) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.xhnxt)) {
          ockpw.fbwvg.pabej(writer, (ockpw.xhnxt) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.bqsue)) {
          // Supporting another enum type means adding one more block of the same shape. Without
          // it, values of that type drop through every test and the call writes nothing, with no
          // exception to signal it.
          ockpw.hbuvm.gofoa(writer, (ockpw.bqsue) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.wmtfm)) {
          ockpw.uegrn.orlzh(writer, (ockpw.wmtfm) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.cneix)) {
          ockpw.qzvxj.aauhj(writer, (ockpw.cneix) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rylnm)) {
          ockpw.kjqkb.lewzs(writer, (ockpw.rylnm) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.mitjo)) {
          ockpw.kttig.uhqdu(writer, (ockpw.mitjo) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.wzgyp)) {
          ockpw.hmwnc.oxxwx(writer, (ockpw.wzgyp) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.mwudk)) {
          ockpw.nbmfv.ewuaw(writer, (ockpw.mwudk) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ifami)) {
          ockpw.mhhmt.bwtha(writer, (ockpw.ifami) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.sreuh)) {
          ockpw.bxnyn.mxiwf(writer, (ockpw.sreuh) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.wvpwm)) {
          ockpw.sfjig.nnjog(writer, (ockpw.wvpwm) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rropl)) {
          ockpw.khjzd.vtiha(writer, (ockpw.rropl) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.cbjuc)) {
          ockpw.xzprf.qjozn(writer, (ockpw.cbjuc) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.sdcul)) {
          ockpw.azseb.mhrno(writer, (ockpw.sdcul) ((object) value));
          return;
        }
        // The writer method is chosen per type, so two values with the same number but different
        // enum types, such as 0 of ockpw.paezt and 0 of ockpw.hunfx, can produce different text.
        if (value.GetType() == typeof(ockpw.paezt)) {
          ockpw.vkrph.wzoqp(writer, (ockpw.paezt) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hunfx)) {
          ockpw.opynq.mspfh(writer, (ockpw.hunfx) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ciufz)) {
          ockpw.tbpot.bwjtp(writer, (ockpw.ciufz) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.meuyg)) {
          ockpw.fidkr.mvnlb(writer, (ockpw.meuyg) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.zennz)) {
          ockpw.ckkua.dpgrz(writer, (ockpw.zennz) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.rvuvq)) {
          ockpw.vucmp.cpoxq(writer, (ockpw.rvuvq) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.awxdw)) {
          ockpw.cfpuc.wuqnk(writer, (ockpw.awxdw) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.gdwrv)) {
          ockpw.gbpbx.awcaj(writer, (ockpw.gdwrv) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.zkhko)) {
          ockpw.xyxqx.wdwxm(writer, (ockpw.zkhko) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.hfrhn)) {
          ockpw.xplui.unoye(writer, (ockpw.hfrhn) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.ngnui)) {
          ockpw.fiuhd.kspgk(writer, (ockpw.ngnui) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.vnvyt)) {
          ockpw.syszr.ajogn(writer, (ockpw.vnvyt) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.eocpo)) {
          ockpw.necwd.gfiqb(writer, (ockpw.eocpo) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.xbupc)) {
          ockpw.ctyam.wsuxr(writer, (ockpw.xbupc) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.mnqht)) {
          ockpw.mspoo.aapra(writer, (ockpw.mnqht) ((object) value));
          return;
        }
        if (value.GetType() == typeof(ockpw.eyevf)) {
          ockpw.orqig.fhkdt(writer, (ockpw.eyevf) ((object) value));
          return;
        }
        // Last of the 128 entries: a value of type ockpw.ewgja is compared against all 127 types
        // above before reaching this test. Any type that fails here too leaves the method having
        // written nothing.
        if (value.GetType() == typeof(ockpw.ewgja)) {
          // No return follows this call because it is the final statement in the method, so
          // control leaves the method either way.
          ockpw.hbkmz.jomwp(writer, (ockpw.ewgja) ((object) value));
        }
      }
  }
}
