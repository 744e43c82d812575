/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type and handing the
 * value, cast back to that enum type, to the static writer method paired with that type. The
 * single method is one long if/else-if chain. Each branch compares the value's type with one enum
 * type and calls one paired writer, so this method writes nothing itself; all output comes from
 * the chosen callee. The writer is passed through unchanged and the callee writes at the writer's
 * current position, so the caller must already have the writer where the value belongs.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace rpolm;

/// <summary>
/// Holds no fields or instance state, so the entry point can be called from any number of places
/// without setup or an order of calls.
/// </summary>
internal class pxxsn {
	/// <summary>
	/// The value must not be null: GetType below would throw a NullReferenceException before any
	/// branch is tried. The writer is not checked here and reaches the callee exactly as given. If
	/// the enum type matches no branch, the method returns without writing anything or throwing, so
	/// a missing pairing shows up as absent output rather than as an error.
	/// </summary>
	public static void uoqos(XmlWriter writer, Enum value) {
		// The type is read once and reused by every comparison below. Enum types cannot be derived
		// from, so comparing with == against typeof gives the same result an is-check would. A
		// value of type wlndh fails the first test, matches the second, and is written only by
		// vmgca.mqnnj.
		Type t = value.GetType();
		// Branches are tested top to bottom and the first match ends the chain. A type near the
		// end therefore costs one comparison per earlier branch, about a hundred and thirty for
		// the last one.
		if (t == typeof(mosdp)) {
			// The cast unboxes the value. It cannot fail, because the line above has just
			// confirmed the exact type, and it lets the call bind to the writer overload for that
			// enum type rather than to a general Enum overload.
			wcxyf.sfclc(writer, (mosdp) value);
		} else if (t == typeof(wlndh)) {
			vmgca.mqnnj(writer, (wlndh) value);
		} else if (t == typeof(ldtyy)) {
			uftsx.arjrk(writer, (ldtyy) value);
		} else if (t == typeof(kswbf)) {
			jrhsv.yfque(writer, (kswbf) value);
		} else if (t == typeof(jcmxl)) {
			plcgz.ioswl(writer, (jcmxl) value);
		} else if (t == typeof(dkuhr)) {
			yvpkh.cteuv(writer, (dkuhr) value);
		} else if (t == typeof(istel)) {
			udfyd.giwuw(writer, (istel) value);
		} else if (t == typeof(stxkx)) {
			vsquh.rnohu(writer, (stxkx) value);
		} else if (t == typeof(ypzrc)) {
			btmau.syeqo(writer, (ypzrc) value);
		} else if (t == typeof(adsai)) {
			aqqtk.pxoam(writer, (adsai) value);
		} else if (t == typeof(guckn)) {
			eayje.cwmit(writer, (guckn) value);
		} else if (t == typeof(qpufs)) {
			qutab.ifpdd(writer, (qpufs) value);
		} else if (t == typeof(zrpsy)) {
			rzfyl.hyoen(writer, (zrpsy) value);
		} else if (t == typeof(odimg)) {
			azipd.xwkwu(writer, (odimg) value);
		} else if (t == typeof(xjgvc)) {
			bukfz.rtkgy(writer, (xjgvc) value);
		} else if (t == typeof(qmwul)) {
			lbpsf.kydvo(writer, (qmwul) value);
		} else if (t == typeof(xoojn)) {
			ibdqy.ajycg(writer, (xoojn) value);
		} else if (t == typeof(wthdy)) {
			rqzha.pfzot(writer, (wthdy) value);
		} else if (t == typeof(acobc)) {
			rwnlp.bhrxt(writer, (acobc) value);
		} else if (t == typeof(SensitivityChoicesType)) {
			blfbp.cpqme(writer, (SensitivityChoicesType) value);
		} else if (t == typeof(fkfbg)) {
			breyx.wojox(writer, (fkfbg) value);
		} else if (t == typeof(snfgp)) {
			nqbhm.lnkyx(writer, (snfgp) value);
		} else if (t == typeof(uzgkz)) {
			syszc.ftdep(writer, (uzgkz) value);
		} else if (t == typeof(sdhhr)) {
			yevsq.siixj(writer, (sdhhr) value);
		} else if (t == typeof(fsvpn)) {
			uuvve.wjjfl(writer, (fsvpn) value);
		} else if (t == typeof(gbxvv)) {
			ceenf.eangw(writer, (gbxvv) value);
		} else if (t == typeof(saafr)) {
			fyjpt.lltrx(writer, (saafr) value);
		} else if (t == typeof(oddsm)) {
			rrffw.bfkwg(writer, (oddsm) value);
		} else if (t == typeof(lirlk)) {
			jgcvu.xychs(writer, (lirlk) value);
		} else if (t == typeof(zvsku)) {
			nnfxy.hwsyz(writer, (zvsku) value);
		} else if (t == typeof(cshxe)) {
			mngsp.zjxks(writer, (cshxe) value);
		} else if (t == typeof(xowsi)) {
			osmkt.fgyio(writer, (xowsi) value);
		} else if (t == typeof(fglou)) {
			pfthi.ahvkd(writer, (fglou) value);
		} else if (t == typeof(cgkcc)) {
			bmnmn.jcopr(writer, (cgkcc) value);
		} else if (t == typeof(tatgt)) {
			lvxdb.juviy(writer, (tatgt) value);
		} else if (t == typeof(dbwyw)) {
			axuvt.nmftt(writer, (dbwyw) value);
		} else if (t == typeof(yutyh)) {
			hkehr.ttgel(writer, (yutyh) value);
		} else if (t == typeof(tcmdw)) {
			dfrdg.ybsjn(writer, (tcmdw) value);
		} else if (t == typeof(yvtlo)) {
			faxsw.mlngo(writer, (yvtlo) value);
		} else if (t == typeof(ixxce)) {
			ixptn.wkhmc(writer, (ixxce) value);
		} else if (t == typeof(hifcw)) {
			kdubu.qbumi(writer, (hifcw) value);
		} else if (t == typeof(upuvp)) {
			plaoy.dgmqm(writer, (upuvp) value);
		} else if (t == typeof(qcxxe)) {
			glask.nevud(writer, (qcxxe) value);
		} else if (t == typeof(gtcei)) {
			tmxmy.wdsls(writer, (gtcei) value);
		} else if (t == typeof(loxgc)) {
			clcuo.aawnz(writer, (loxgc) value);
		} else if (t == typeof(gfhan)) {
			ljqxi.bcmyc(writer, (gfhan) value);
		} else if (t == typeof(ynueg)) {
			cicwc.zpzel(writer, (ynueg) value);
		} else if (t == typeof(xvqlz)) {
			xtbch.obgsc(writer, (xvqlz) value);
		} else if (t == typeof(izgnc)) {
			jspal.xgwxp(writer, (izgnc) value);
		} else if (t == typeof(efktx)) {
			lehfo.vwstw(writer, (efktx) value);
		} else if (t == typeof(rzcnk)) {
			gmeuv.yxwtq(writer, (rzcnk) value);
		} else if (t == typeof(iatno)) {
			drijz.mbakg(writer, (iatno) value);
		} else if (t == typeof(hzguj)) {
			akrur.zvcvk(writer, (hzguj) value);
		} else if (t == typeof(bpflz)) {
			sijzs.ejehk(writer, (bpflz) value);
		} else if (t == typeof(naavn)) {
			uqpiy.ekxao(writer, (naavn) value);
		} else if (t == typeof(prrhi)) {
			jarzd.xwoqr(writer, (prrhi) value);
		} else if (t == typeof(tkiyr)) {
			yngfa.bgeny(writer, (tkiyr) value);
		} else if (t == typeof(uruux)) {
			ubuab.ornwj(writer, (uruux) value);
		} else if (t == typeof(wzxys)) {
			ifwcr.fgzyh(writer, (wzxys) value);
		} else if (t == typeof(nvsrh)) {
			xnwsa.naqzy(writer, (nvsrh) value);
		} else if (t == typeof(arewo)) {
			ofhom.nhqow(writer, (arewo) value);
		} else if (t == typeof(yipjb)) {
			zhfnp.paaxv(writer, (yipjb) value);
		} else if (t == typeof(kzpde)) {
			tscuo.icewe(writer, (kzpde) value);
		} else if (t == typeof(iwhml)) {
			txacu.xhikb(writer, (iwhml) value);
		} else if (t == typeof(byxha)) {
			hzuql.iugcq(writer, (byxha) value);
		} else if (t == typeof(mwwxb)) {
			vnwon.esdow(writer, (mwwxb) value);
		} else if (t == typeof(arsdk)) {
			qqpqw.szvse(writer, (arsdk) value);
		} else if (t == typeof(dshfz)) {
			uiegt.kuipr(writer, (dshfz) value);
		} else if (t == typeof(bzdjj)) {
			jtvjq.pmykj(writer, (bzdjj) value);
		} else if (t == typeof(ryaom)) {
			kvajx.tjbfm(writer, (ryaom) value);
		} else if (t == typeof(fydsc)) {
			nisxb.xcpro(writer, (fydsc) value);
		} else if (t == typeof(tcbik)) {
			oduvf.tapvc(writer, (tcbik) value);
		} else if (t == typeof(wdpvn)) {
			vytxy.artwj(writer, (wdpvn) value);
		} else if (t == typeof(gmpcz)) {
			vhpjc.ovqde(writer, (gmpcz) value);
		} else if (t == typeof(scyta)) {
			dzvjj.iutge(writer, (scyta) value);
		} else if (t == typeof(qmzbq)) {
			mcxgt.nikwl(writer, (qmzbq) value);
		} else if (t == typeof(rywwy)) {
			sdqjq.cypjr(writer, (rywwy) value);
		} else if (t == typeof(fonec)) {
			mgwyf.ejeon(writer, (fonec) value);
		} else if (t == typeof(jvvng)) {
			qirpq.fxjht(writer, (jvvng) value);
		} else if (t == typeof(kxxge)) {
			zfafx.yuyhe(writer, (kxxge) value);
		} else if (t == typeof(msadx)) {
			zzfim.xuoua(writer, (msadx) value);
		} else if (t == typeof(dbisa)) {
			gryzg.khehd(writer, (dbisa) value);
		} else if (t == typeof(iyfye)) {
			ghcya.yekch(writer, (iyfye) value);
		} else if (t == typeof(aumku)) {
			qquhv.pieps(writer, (aumku) value);
		} else if (t == typeof(repbi)) {
			zhwbk.mqild(writer, (repbi) value);
		} else if (t == typeof(mcram)) {
			ippek.rqbum(writer, (mcram) value);
		} else if (t == typeof(yinvv)) {
			faelt.dfbpx(writer, (yinvv) value);
		} else if (t == typeof(dqkej)) {
			coljd.csann(writer, (dqkej) value);
		} else if (t == typeof(wjjyr)) {
			exeby.wwpyr(writer, (wjjyr) value);
		} else if (t == typeof(zjzvo)) {
			griwu.dgkym(writer, (zjzvo) value);
		} else if (t == typeof(vexiu)) {
			xvowx.tcfkq(writer, (vexiu) value);
		} else if (t == typeof(npqba)) {
			gmflu.egtbw(writer, (npqba) value);
		} else if (t == typeof(lbchl)) {
			lalty.zkmej(writer, (lbchl) value);
		} else if (t == typeof(qbtbr)) {
			jbqvo.hbiuw(writer, (qbtbr) value);
		} else if (t == typeof(stqvr)) {
			bnabd.rytax(writer, (stqvr) value);
		} else if (t == typeof(qbfvp)) {
			xlkgz.ruxud(writer, (qbfvp) value);
		} else if (t == typeof(vnmvi)) {
			nvjbw.swklc(writer, (vnmvi) value);
		} else if (t == typeof(eumtu)) {
			vueol.vlugj(writer, (eumtu) value);
		} else if (t == typeof(plfxa)) {
			fwino.nypjt(writer, (plfxa) value);
		} else if (t == typeof(dyafe)) {
			zzohz.wpzfn(writer, (dyafe) value);
		} else if (t == typeof(icrtk)) {
			fkwfs.cpiyu(writer, (icrtk) value);
		} else if (t == typeof(xibgs)) {
			apgig.brhsd(writer, (xibgs) value);
		} else if (t == typeof(awzly)) {
			komuw.sbgrg(writer, (awzly) value);
		} else if (t == typeof(dwjqq)) {
			bawjo.hkdqt(writer, (dwjqq) value);
		} else if (t == typeof(aqdyo)) {
			cgzhk.arqan(writer, (aqdyo) value);
		} else if (t == typeof(aqkqf)) {
			mkjmx.xxctt(writer, (aqkqf) value);
		} else if (t == typeof(hiome)) {
			shifn.zczee(writer, (hiome) value);
		} else if (t == typeof(trxka)) {
			lizst.cpsov(writer, (trxka) value);
		} else if (t == typeof(prnnf)) {
			wsztu.hfcuv(writer, (prnnf) value);
		} else if (t == typeof(mdubg)) {
			lpbra.ektsn(writer, (mdubg) value);
		} else if (t == typeof(fzoma)) {
			rbmff.jnzzz(writer, (fzoma) value);
		} else if (t == typeof(veiru)) {
			tsijj.lirmd(writer, (veiru) value);
		} else if (t == typeof(kmpeg)) {
			swjiz.uscem(writer, (kmpeg) value);
		} else if (t == typeof(bmqau)) {
			kndgv.biyqh(writer, (bmqau) value);
		} else if (t == typeof(zuats)) {
			weopy.rgrjz(writer, (zuats) value);
		} else if (t == typeof(jujox)) {
			xqsdb.vapaj(writer, (jujox) value);
		} else if (t == typeof(ukyso)) {
			stjxr.hcoxb(writer, (ukyso) value);
		} else if (t == typeof(fkglf)) {
			twezk.cgsct(writer, (fkglf) value);
		} else if (t == typeof(hjwxn)) {
			esxer.zawbw(writer, (hjwxn) value);
		} else if (t == typeof(ledxt)) {
			belsf.xqqaz(writer, (ledxt) value);
		} else if (t == typeof(mnmta)) {
			iwoii.pxbpx(writer, (mnmta) value);
		} else if (t == typeof(wvgpm)) {
			jataa.oygqs(writer, (wvgpm) value);
		} else if (t == typeof(ispxp)) {
			kobxf.xcxtd(writer, (ispxp) value);
		} else if (t == typeof(yuvpk)) {
			cdyrp.djcvs(writer, (yuvpk) value);
		} else if (t == typeof(hhtmv)) {
			zzmen.dqmyx(writer, (hhtmv) value);
		} else if (t == typeof(yiztp)) {
			ocyib.cgqdb(writer, (yiztp) value);
		} else if (t == typeof(leosa)) {
			vkxzq.xfclc(writer, (leosa) value);
		} else if (t == typeof(gpvww)) {
			// No final else follows, so an unmatched type falls out of the chain silently. Nothing
			// is returned to tell the caller whether a writer ran.
			hrhdu.lkvxt(writer, (gpvww) value);
		}
	}
}
