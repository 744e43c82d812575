/*
 * Routes a boxed enum value to a type-specific static writer so it can be written to an XmlWriter.
 * The single entry point reads the runtime type of the value once per comparison and walks a long
 * if/else-if chain of exact type checks. At the first match it unboxes the value to that concrete
 * enum type and passes it, along with the same writer, to the paired helper. The dispatcher keeps
 * no state of its own and calls nothing on the writer itself, so all output comes from the chosen
 * helper, written at the writer's current position.
 */
using System;
using System.Xml;

namespace bnybt {

/// <summary>
/// Holds only the static dispatch method and has no fields. Any caller with an XmlWriter and an
/// enum value boxed as System.Enum can use it without creating an instance or keeping setup state.
/// All but one of the handled enum types are named by short unqualified names. The one exception is
/// written out in full as Rebex.Exchange.SensitivityChoicesType.
/// </summary>
internal class EnumValueWriter {
/// <summary>
/// Writes value through wb by choosing a helper from the exact runtime type of value. The method
/// does not open, close or flush anything, so the caller must leave wb in a state where the
/// helper's output is valid. If value is null, the first value.GetType() call throws
/// NullReferenceException before any branch runs. If the type matches no branch, the method returns
/// without writing anything and without reporting it. Supporting a new enum type therefore means
/// adding a branch here, or its values are silently dropped. Each branch pairs one enum type with
/// one helper method.
/// </summary>
public static void WriteEnum(XmlWriter wb, Enum value) {
// Each branch compares Type objects for equality rather than using an is-test, so only the exact
// enum type matches. The first equal type wins, and because every type listed appears once, at
// most one helper runs per call. For example, a boxed Rebex.Exchange.SensitivityChoicesType fails
// every earlier comparison, matches its own line, and is unboxed and passed to sjuwk.pdlvk with
// wb. The cast through object unboxes the Enum reference to the concrete value type the helper's
// parameter expects. GetType is called again on every test, so types near the end of the chain go
// through the most comparisons.
if (value.GetType() == typeof(mzcle)) sirsj.epgou(wb, (mzcle)(object)value);
else if (value.GetType() == typeof(rjglh)) tzkhl.yitma(wb, (rjglh)(object)value);
else if (value.GetType() == typeof(bcbzc)) fqgcv.knlxo(wb, (bcbzc)(object)value);
else if (value.GetType() == typeof(ewmxh)) ozxsm.sqlks(wb, (ewmxh)(object)value);
else if (value.GetType() == typeof(klndx)) itgqi.phlfv(wb, (klndx)(object)value);
else if (value.GetType() == typeof(brvtd)) grvtc.hrtmd(wb, (brvtd)(object)value);
else if (value.GetType() == typeof(pyjnn)) uuwly.citgu(wb, (pyjnn)(object)value);
else if (value.GetType() == typeof(dtibh)) ikuvw.kbcml(wb, (dtibh)(object)value);
else if (value.GetType() == typeof(djvri)) ukata.dfywi(wb, (djvri)(object)value);
else if (value.GetType() == typeof(kyhip)) awtkv.qyqyv(wb, (kyhip)(object)value);
else if (value.GetType() == typeof(ehcuh)) gohho.krmtl(wb, (ehcuh)(object)value);
else if (value.GetType() == typeof(zkfdw)) ctefr.ffqhb(wb, (zkfdw)(object)value);
else if (value.GetType() == typeof(mkhkn)) zxekc.nxadb(wb, (mkhkn)(object)value);
else if (value.GetType() == typeof(qjgxw)) ofczz.ozqjp(wb, (qjgxw)(object)value);
else if (value.GetType() == typeof(mxadk)) gzrgt.epywp(wb, (mxadk)(object)value);
else if (value.GetType() == typeof(xxjoo)) opuog.ntzvf(wb, (xxjoo)(object)value);
else if (value.GetType() == typeof(ybihg)) xtyen.orqni(wb, (ybihg)(object)value);
else if (value.GetType() == typeof(tdcip)) zrggp.emedh(wb, (tdcip)(object)value);
else if (value.GetType() == typeof(efneb)) vifrx.szltc(wb, (efneb)(object)value);
else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) sjuwk.pdlvk(wb, (Rebex.Exchange.SensitivityChoicesType)(object)value);
else if (value.GetType() == typeof(gaxxt)) zzfyk.ttyer(wb, (gaxxt)(object)value);
else if (value.GetType() == typeof(lopey)) vuitp.scldt(wb, (lopey)(object)value);
else if (value.GetType() == typeof(bngje)) pnqds.srexw(wb, (bngje)(object)value);
else if (value.GetType() == typeof(smvis)) ffxxe.qtuui(wb, (smvis)(object)value);
else if (value.GetType() == typeof(yhqpu)) ulcgy.tdjol(wb, (yhqpu)(object)value);
else if (value.GetType() == typeof(iajxi)) vsjht.ftybl(wb, (iajxi)(object)value);
else if (value.GetType() == typeof(nuulm)) rxgew.qzwev(wb, (nuulm)(object)value);
else if (value.GetType() == typeof(cootv)) qqoza.biqcq(wb, (cootv)(object)value);
else if (value.GetType() == typeof(vuwvz)) glunj.lbtoy(wb, (vuwvz)(object)value);
else if (value.GetType() == typeof(jzsdz)) whcqb.yuzbr(wb, (jzsdz)(object)value);
else if (value.GetType() == typeof(uihnx)) cixur.npwyv(wb, (uihnx)(object)value);
else if (value.GetType() == typeof(bgbkb)) qvhsd.jciwj(wb, (bgbkb)(object)value);
else if (value.GetType() == typeof(whbtj)) vbbwr.hdpfo(wb, (whbtj)(object)value);
else if (value.GetType() == typeof(zkiwm)) wfcvz.vktdw(wb, (zkiwm)(object)value);
else if (value.GetType() == typeof(bldmm)) ccqrh.tsnag(wb, (bldmm)(object)value);
else if (value.GetType() == typeof(qcnpf)) gncdz.ricjq(wb, (qcnpf)(object)value);
else if (value.GetType() == typeof(bkvnc)) xcsfx.nonql(wb, (bkvnc)(object)value);
else if (value.GetType() == typeof(ipqtj)) blhek.yzqml(wb, (ipqtj)(object)value);
else if (value.GetType() == typeof(qiqxv)) ixxcl.qvyqb(wb, (qiqxv)(object)value);
else if (value.GetType() == typeof(yikkd)) mfwqp.eypmn(wb, (yikkd)(object)value);
else if (value.GetType() == typeof(qlpzh)) rbksm.xefxk(wb, (qlpzh)(object)value);
else if (value.GetType() == typeof(uvqoj)) gqjry.fwwcn(wb, (uvqoj)(object)value);
else if (value.GetType() == typeof(dihii)) ylajh.xvwqe(wb, (dihii)(object)value);
else if (value.GetType() == typeof(zrvsg)) fxhwn.pcufa(wb, (zrvsg)(object)value);
else if (value.GetType() == typeof(yqbln)) zepyr.tzqfc(wb, (yqbln)(object)value);
else if (value.GetType() == typeof(wguhd)) pwcnz.renvd(wb, (wguhd)(object)value);
else if (value.GetType() == typeof(mrakx)) ptopo.ymokx(wb, (mrakx)(object)value);
else if (value.GetType() == typeof(rxqfr)) moipw.rhpcy(wb, (rxqfr)(object)value);
else if (value.GetType() == typeof(ulhin)) fapex.owhrv(wb, (ulhin)(object)value);
else if (value.GetType() == typeof(hxwsg)) knlje.laorr(wb, (hxwsg)(object)value);
else if (value.GetType() == typeof(vvogj)) bnbar.mviov(wb, (vvogj)(object)value);
else if (value.GetType() == typeof(psbus)) nnldq.vreyr(wb, (psbus)(object)value);
else if (value.GetType() == typeof(spawr)) zjmge.qhtid(wb, (spawr)(object)value);
else if (value.GetType() == typeof(tbgqt)) nuvwn.rlwdx(wb, (tbgqt)(object)value);
else if (value.GetType() == typeof(vgwkv)) igiad.ezoqc(wb, (vgwkv)(object)value);
else if (value.GetType() == typeof(bsrzl)) ygjnw.oskvw(wb, (bsrzl)(object)value);
else if (value.GetType() == typeof(buamb)) rjpef.yghsi(wb, (buamb)(object)value);
else if (value.GetType() == typeof(szqns)) nyzjm.kmyqo(wb, (szqns)(object)value);
else if (value.GetType() == typeof(mafag)) vqrgy.vorgg(wb, (mafag)(object)value);
else if (value.GetType() == typeof(oraza)) syhxx.rzakf(wb, (oraza)(object)value);
else if (value.GetType() == typeof(gkjzh)) yaefs.plwzl(wb, (gkjzh)(object)value);
else if (value.GetType() == typeof(rocas)) lfihs.ybjwd(wb, (rocas)(object)value);
else if (value.GetType() == typeof(awazj)) nwbta.djshv(wb, (awazj)(object)value);
else if (value.GetType() == typeof(tcnfn)) evwwt.zmvbx(wb, (tcnfn)(object)value);
else if (value.GetType() == typeof(mfizw)) ludcz.yuteo(wb, (mfizw)(object)value);
else if (value.GetType() == typeof(kegti)) tifyv.gsqlz(wb, (kegti)(object)value);
else if (value.GetType() == typeof(kvozi)) ezclv.yecnl(wb, (kvozi)(object)value);
else if (value.GetType() == typeof(whvop)) htqum.hccht(wb, (whvop)(object)value);
else if (value.GetType() == typeof(yhrtz)) wjoql.bfldb(wb, (yhrtz)(object)value);
else if (value.GetType() == typeof(pqezw)) utlqd.sjnib(wb, (pqezw)(object)value);
else if (value.GetType() == typeof(gykac)) gziuu.jenlt(wb, (gykac)(object)value);
else if (value.GetType() == typeof(jfucm)) lnuym.wwxmy(wb, (jfucm)(object)value);
else if (value.GetType() == typeof(ctqjl)) dhhrs.crqzc(wb, (ctqjl)(object)value);
else if (value.GetType() == typeof(qyfgk)) kklsd.hrphu(wb, (qyfgk)(object)value);
else if (value.GetType() == typeof(odxpk)) qvjqh.bmabp(wb, (odxpk)(object)value);
else if (value.GetType() == typeof(avxaj)) xjluh.xsbyq(wb, (avxaj)(object)value);
else if (value.GetType() == typeof(pgnip)) ohrpb.eepuj(wb, (pgnip)(object)value);
else if (value.GetType() == typeof(pgbiu)) mglpt.anuum(wb, (pgbiu)(object)value);
else if (value.GetType() == typeof(kvotc)) agxje.cxxzy(wb, (kvotc)(object)value);
else if (value.GetType() == typeof(ctsdm)) felgs.shkgv(wb, (ctsdm)(object)value);
else if (value.GetType() == typeof(ryzdl)) txeil.zsxwj(wb, (ryzdl)(object)value);
else if (value.GetType() == typeof(hxsdr)) aqvih.erdvd(wb, (hxsdr)(object)value);
else if (value.GetType() == typeof(cstpg)) hmasx.ikiff(wb, (cstpg)(object)value);
else if (value.GetType() == typeof(nnyhu)) uyske.uuhkm(wb, (nnyhu)(object)value);
else if (value.GetType() == typeof(uxpjt)) zxtnx.cokms(wb, (uxpjt)(object)value);
else if (value.GetType() == typeof(ogjja)) rzcsk.mnwnw(wb, (ogjja)(object)value);
else if (value.GetType() == typeof(onhwp)) zpqzq.tfdkz(wb, (onhwp)(object)value);
else if (value.GetType() == typeof(nqprz)) tynge.thnbs(wb, (nqprz)(object)value);
else if (value.GetType() == typeof(hpnat)) xhkqn.rpfob(wb, (hpnat)(object)value);
else if (value.GetType() == typeof(kyylk)) lfwqx.evbul(wb, (kyylk)(object)value);
else if (value.GetType() == typeof(nxplx)) exbdi.kickr(wb, (nxplx)(object)value);
else if (value.GetType() == typeof(tdvnz)) qglty.egsfq(wb, (tdvnz)(object)value);
else if (value.GetType() == typeof(srbud)) ramgv.lclhk(wb, (srbud)(object)value);
else if (value.GetType() == typeof(meoxu)) ibpbt.jgaqc(wb, (meoxu)(object)value);
else if (value.GetType() == typeof(qvhiw)) bmgho.sohfm(wb, (qvhiw)(object)value);
else if (value.GetType() == typeof(hlcbb)) hupoo.hxaky(wb, (hlcbb)(object)value);
else if (value.GetType() == typeof(nfglb)) hagug.nesnp(wb, (nfglb)(object)value);
else if (value.GetType() == typeof(keytd)) ubjdz.xukfh(wb, (keytd)(object)value);
else if (value.GetType() == typeof(aqxyr)) potfe.fkuua(wb, (aqxyr)(object)value);
else if (value.GetType() == typeof(tuler)) gfnah.gugke(wb, (tuler)(object)value);
else if (value.GetType() == typeof(wkddv)) aepio.flmol(wb, (wkddv)(object)value);
else if (value.GetType() == typeof(ojuwi)) jsilu.zwtni(wb, (ojuwi)(object)value);
else if (value.GetType() == typeof(qlwcx)) acszb.jxvpb(wb, (qlwcx)(object)value);
else if (value.GetType() == typeof(xrtyr)) urzaj.ahcdh(wb, (xrtyr)(object)value);
else if (value.GetType() == typeof(bcefu)) jyzcw.pyuuz(wb, (bcefu)(object)value);
else if (value.GetType() == typeof(dwbvz)) tddrc.kqkjp(wb, (dwbvz)(object)value);
else if (value.GetType() == typeof(xhrzh)) ihbdw.dlwjk(wb, (xhrzh)(object)value);
else if (value.GetType() == typeof(vpzvv)) fxgst.trkyz(wb, (vpzvv)(object)value);
else if (value.GetType() == typeof(ygjsa)) veqpr.orfma(wb, (ygjsa)(object)value);
else if (value.GetType() == typeof(qsvhu)) arvbs.xdivb(wb, (qsvhu)(object)value);
else if (value.GetType() == typeof(eedyg)) ltiyl.rctpq(wb, (eedyg)(object)value);
else if (value.GetType() == typeof(liraf)) cpbmi.narkw(wb, (liraf)(object)value);
else if (value.GetType() == typeof(wudbl)) gyjjr.gvusl(wb, (wudbl)(object)value);
else if (value.GetType() == typeof(wdxlu)) xxahf.dffkg(wb, (wdxlu)(object)value);
else if (value.GetType() == typeof(btdhb)) vsxcc.zboqr(wb, (btdhb)(object)value);
else if (value.GetType() == typeof(ourzu)) qczci.sspol(wb, (ourzu)(object)value);
else if (value.GetType() == typeof(rzqnq)) qdgtc.lboul(wb, (rzqnq)(object)value);
else if (value.GetType() == typeof(jcrfn)) aootq.jcpag(wb, (jcrfn)(object)value);
else if (value.GetType() == typeof(ohvra)) gmbnj.csrov(wb, (ohvra)(object)value);
else if (value.GetType() == typeof(ktlpr)) jmlwj.byrxc(wb, (ktlpr)(object)value);
else if (value.GetType() == typeof(thvmi)) kbkhi.bgqge(wb, (thvmi)(object)value);
else if (value.GetType() == typeof(znrbp)) yabon.sfmmn(wb, (znrbp)(object)value);
else if (value.GetType() == typeof(ihtbx)) iqutd.zyrnq(wb, (ihtbx)(object)value);
else if (value.GetType() == typeof(aycik)) iobtx.ueedt(wb, (aycik)(object)value);
else if (value.GetType() == typeof(phycy)) smxjh.jafvb(wb, (phycy)(object)value);
else if (value.GetType() == typeof(kbyqp)) jeyhk.yaltt(wb, (kbyqp)(object)value);
else if (value.GetType() == typeof(rnxcc)) lmzbq.sifyq(wb, (rnxcc)(object)value);
else if (value.GetType() == typeof(ttyzj)) jfrdx.kutlv(wb, (ttyzj)(object)value);
}
}
}
