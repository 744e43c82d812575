/*
 * Routes a boxed enum value to the XML writing routine for its concrete type. The only method
 * compares the value's exact runtime type against a fixed list of enum types, one after another.
 * On the first match it converts the value back to that type and passes it, with the caller's
 * XmlWriter, to a static method on a partner class. The writer passes through untouched, so
 * whatever gets written depends entirely on the method chosen. A value whose type is not in the
 * list produces no output and no error.
 */
using System;
using System.Xml;

namespace qbmws
{
	/// <summary>
	/// Has no fields and no state, so calls to WriteEnum are independent of each other, and the
	/// class's only member is static. It has no access modifier, so it is internal to its assembly.
	/// Each supported enum type is tied to its writer method only by one branch in WriteEnum.
	/// Supporting a new enum type therefore means adding a branch there. Without one, values of
	/// that type fall through and are skipped without any signal.
	/// </summary>
	class EnumXmlWriter
	{
		/// <summary>
		/// The value arrives as System.Enum, so every call boxes it, and the exact enum type is
		/// known only at run time. The method finds the callee by type equality alone. The numeric
		/// value and any flag bits play no part in the choice. A null value fails at its first
		/// GetType call with a NullReferenceException, before anything is written. Nothing is
		/// returned, so callers cannot tell a handled value from one that matched no branch.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
		    // The branches are tested in order from the top, and evaluation stops at the first
		    // match. For example, a value of type cqtdk fails the nfelt and yzrlu comparisons and
		    // matches the third test. It is then converted to cqtdk and given to tzzvg.ukyyw, and
		    // no later branch runs. The test uses == on Type objects, not "is", so only an exact
		    // type match selects a branch. For enums this makes no difference, because enum types
		    // cannot be derived from. The conversion through Object unboxes the value into the
		    // specific enum type, which lets the compiler bind to the callee that takes that type.
		    // Rebex.Exchange.SensitivityChoicesType is the only type written with its namespace.
		    // The others are unqualified names resolved from this namespace or the imported ones.
		    // Types near the bottom of the list go through more failed comparisons than those near
		    // the top, but the result does not depend on their position.
		    if (value.GetType() == typeof(nfelt)) ygfsx.qweba(writer, (nfelt)(Object) value);
			else if (value.GetType() == typeof(yzrlu)) apmap.xbkut(writer, (yzrlu)(Object) value);
			else if (value.GetType() == typeof(cqtdk)) tzzvg.ukyyw(writer, (cqtdk)(Object) value);
			else if (value.GetType() == typeof(nbipf)) fwwbr.foibo(writer, (nbipf)(Object) value);
			else if (value.GetType() == typeof(qltif)) pozrn.inrse(writer, (qltif)(Object) value);
			else if (value.GetType() == typeof(mdvqu)) vubvb.fwbip(writer, (mdvqu)(Object) value);
			else if (value.GetType() == typeof(zryve)) hftqa.rnfjh(writer, (zryve)(Object) value);
			else if (value.GetType() == typeof(psueh)) aromo.amfgf(writer, (psueh)(Object) value);
			else if (value.GetType() == typeof(fpgeg)) jlbjm.ovzpa(writer, (fpgeg)(Object) value);
			else if (value.GetType() == typeof(agtkv)) ovtyc.tfezu(writer, (agtkv)(Object) value);
			else if (value.GetType() == typeof(vrrgq)) yhswb.dbakv(writer, (vrrgq)(Object) value);
			else if (value.GetType() == typeof(wberx)) gbvmb.birsp(writer, (wberx)(Object) value);
			else if (value.GetType() == typeof(aphcm)) evfdt.tvtbx(writer, (aphcm)(Object) value);
			else if (value.GetType() == typeof(njtud)) rgkhs.idkln(writer, (njtud)(Object) value);
			else if (value.GetType() == typeof(qrzay)) aahkx.bnsvd(writer, (qrzay)(Object) value);
			else if (value.GetType() == typeof(iriih)) gyaln.ytwoe(writer, (iriih)(Object) value);
			else if (value.GetType() == typeof(xuina)) mnxza.fdjyv(writer, (xuina)(Object) value);
			else if (value.GetType() == typeof(tptrs)) zgkgv.vtcxr(writer, (tptrs)(Object) value);
			else if (value.GetType() == typeof(rnohn)) kpgpz.lqewg(writer, (rnohn)(Object) value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) mvysq.meyco(writer, (Rebex.Exchange.SensitivityChoicesType)(Object) value);
			else if (value.GetType() == typeof(wocik)) ehtyu.xxkch(writer, (wocik)(Object) value);
			else if (value.GetType() == typeof(jwact)) knhht.rnerh(writer, (jwact)(Object) value);
			else if (value.GetType() == typeof(ubsbr)) lvqbu.nxgyx(writer, (ubsbr)(Object) value);
			else if (value.GetType() == typeof(swkax)) gemwr.opgbi(writer, (swkax)(Object) value);
			else if (value.GetType() == typeof(pohgq)) hwtcq.fwayd(writer, (pohgq)(Object) value);
			else if (value.GetType() == typeof(jpezm)) warws.taqvu(writer, (jpezm)(Object) value);
			else if (value.GetType() == typeof(dygps)) gggzn.oaadk(writer, (dygps)(Object) value);
			else if (value.GetType() == typeof(ubezx)) gwije.ygwst(writer, (ubezx)(Object) value);
			else if (value.GetType() == typeof(mrxvv)) gbmwy.wghng(writer, (mrxvv)(Object) value);
			else if (value.GetType() == typeof(mlpys)) llwzg.fskko(writer, (mlpys)(Object) value);
			else if (value.GetType() == typeof(qdmjv)) jozav.iczyw(writer, (qdmjv)(Object) value);
			else if (value.GetType() == typeof(firbc)) zyyai.porae(writer, (firbc)(Object) value);
			else if (value.GetType() == typeof(dznlm)) rdoao.ajjbm(writer, (dznlm)(Object) value);
			else if (value.GetType() == typeof(rjsyp)) htvjy.jyqgb(writer, (rjsyp)(Object) value);
			else if (value.GetType() == typeof(dnadc)) fvkle.tdhpz(writer, (dnadc)(Object) value);
			else if (value.GetType() == typeof(kbkez)) ctghl.vnzib(writer, (kbkez)(Object) value);
			else if (value.GetType() == typeof(xvuzj)) syihi.mqccs(writer, (xvuzj)(Object) value);
			else if (value.GetType() == typeof(xyyal)) yxpam.rjfgw(writer, (xyyal)(Object) value);
			else if (value.GetType() == typeof(fnugw)) ooaey.nstef(writer, (fnugw)(Object) value);
			else if (value.GetType() == typeof(riiae)) ledzz.cvtoz(writer, (riiae)(Object) value);
			else if (value.GetType() == typeof(lvoeu)) mecxy.aztlt(writer, (lvoeu)(Object) value);
			else if (value.GetType() == typeof(qengq)) vnscg.smkqc(writer, (qengq)(Object) value);
			else if (value.GetType() == typeof(nzfuh)) remor.syljp(writer, (nzfuh)(Object) value);
			else if (value.GetType() == typeof(naijl)) yekik.rzdvg(writer, (naijl)(Object) value);
			else if (value.GetType() == typeof(pqqwn)) ybvur.aygrb(writer, (pqqwn)(Object) value);
			else if (value.GetType() == typeof(ymgvi)) awbas.vazjz(writer, (ymgvi)(Object) value);
			else if (value.GetType() == typeof(iatew)) siffw.wednd(writer, (iatew)(Object) value);
			else if (value.GetType() == typeof(wpffh)) obefu.nafmq(writer, (wpffh)(Object) value);
			else if (value.GetType() == typeof(ygzwj)) msahb.syxbs(writer, (ygzwj)(Object) value);
			else if (value.GetType() == typeof(ikglu)) fexhe.xqsui(writer, (ikglu)(Object) value);
			else if (value.GetType() == typeof(grcxx)) xsept.boezp(writer, (grcxx)(Object) value);
			else if (value.GetType() == typeof(jdbxq)) rgyfr.ubnnt(writer, (jdbxq)(Object) value);
			else if (value.GetType() == typeof(wvokx)) ahcaz.qqtrg(writer, (wvokx)(Object) value);
			else if (value.GetType() == typeof(ybyuy)) yegjr.cixag(writer, (ybyuy)(Object) value);
			else if (value.GetType() == typeof(ddwcu)) hldot.uxmpn(writer, (ddwcu)(Object) value);
			else if (value.GetType() == typeof(ylirl)) fetoi.ozdxi(writer, (ylirl)(Object) value);
			else if (value.GetType() == typeof(tfncv)) ornhz.qztdp(writer, (tfncv)(Object) value);
			else if (value.GetType() == typeof(yurfe)) boudm.mrmuk(writer, (yurfe)(Object) value);
			else if (value.GetType() == typeof(jtxcv)) swvbf.ckoeo(writer, (jtxcv)(Object) value);
			else if (value.GetType() == typeof(jeeai)) vkofg.wbdwz(writer, (jeeai)(Object) value);
			else if (value.GetType() == typeof(xeilm)) nztud.fekrh(writer, (xeilm)(Object) value);
			else if (value.GetType() == typeof(swyvc)) pvpzm.mxhkm(writer, (swyvc)(Object) value);
			else if (value.GetType() == typeof(cgdub)) qvwwd.duawi(writer, (cgdub)(Object) value);
			else if (value.GetType() == typeof(jrfbq)) vgfsd.yhcun(writer, (jrfbq)(Object) value);
			else if (value.GetType() == typeof(pnjjs)) crokq.kvkin(writer, (pnjjs)(Object) value);
			else if (value.GetType() == typeof(vutar)) qarop.bqddk(writer, (vutar)(Object) value);
			else if (value.GetType() == typeof(psgah)) ljvsn.zzpmi(writer, (psgah)(Object) value);
			else if (value.GetType() == typeof(medlo)) qazuj.vefsg(writer, (medlo)(Object) value);
			else if (value.GetType() == typeof(vwrxm)) mqolt.pwala(writer, (vwrxm)(Object) value);
			else if (value.GetType() == typeof(laqfs)) ocnti.dncio(writer, (laqfs)(Object) value);
			else if (value.GetType() == typeof(uywah)) uxfip.wveeh(writer, (uywah)(Object) value);
			else if (value.GetType() == typeof(jimmu)) oddny.lavyv(writer, (jimmu)(Object) value);
			else if (value.GetType() == typeof(gqvxa)) iyrcu.wncxz(writer, (gqvxa)(Object) value);
			else if (value.GetType() == typeof(wiesm)) vwzsa.pckxm(writer, (wiesm)(Object) value);
			else if (value.GetType() == typeof(rjqls)) vzkwb.tuofn(writer, (rjqls)(Object) value);
			else if (value.GetType() == typeof(nwnjs)) iucsk.zyzpd(writer, (nwnjs)(Object) value);
			else if (value.GetType() == typeof(rdlfk)) piigq.ibhdh(writer, (rdlfk)(Object) value);
			else if (value.GetType() == typeof(cersx)) xesca.kykqn(writer, (cersx)(Object) value);
			else if (value.GetType() == typeof(nrufo)) pfnyo.nhvvf(writer, (nrufo)(Object) value);
			else if (value.GetType() == typeof(zprel)) arfat.urhjf(writer, (zprel)(Object) value);
			else if (value.GetType() == typeof(vlfeq)) ddhdy.wmhvp(writer, (vlfeq)(Object) value);
			else if (value.GetType() == typeof(mjqnp)) ckije.cmwva(writer, (mjqnp)(Object) value);
			else if (value.GetType() == typeof(dwiot)) xbbxa.faffz(writer, (dwiot)(Object) value);
			else if (value.GetType() == typeof(trtzm)) peqif.dqfnj(writer, (trtzm)(Object) value);
			else if (value.GetType() == typeof(dysuv)) qowfd.jhtkj(writer, (dysuv)(Object) value);
			else if (value.GetType() == typeof(bomrc)) eetej.otazn(writer, (bomrc)(Object) value);
			else if (value.GetType() == typeof(sqdeg)) vybhv.scsfz(writer, (sqdeg)(Object) value);
			else if (value.GetType() == typeof(qjser)) jlgxg.drusm(writer, (qjser)(Object) value);
			else if (value.GetType() == typeof(jqaed)) ecafc.eqqaf(writer, (jqaed)(Object) value);
			else if (value.GetType() == typeof(bchqc)) mjjml.bxite(writer, (bchqc)(Object) value);
			else if (value.GetType() == typeof(hetos)) lszrg.muzcd(writer, (hetos)(Object) value);
			else if (value.GetType() == typeof(dxjqh)) gzbck.lvqje(writer, (dxjqh)(Object) value);
			else if (value.GetType() == typeof(dijxs)) kwpbb.jnbgh(writer, (dijxs)(Object) value);
			else if (value.GetType() == typeof(unbuv)) prcfr.ytzgo(writer, (unbuv)(Object) value);
			else if (value.GetType() == typeof(xryns)) flspy.xomaw(writer, (xryns)(Object) value);
			else if (value.GetType() == typeof(xlsaz)) ljyrm.yjfig(writer, (xlsaz)(Object) value);
			else if (value.GetType() == typeof(jyezn)) vilil.njdpf(writer, (jyezn)(Object) value);
			else if (value.GetType() == typeof(lmqys)) nfvtm.qprgs(writer, (lmqys)(Object) value);
			else if (value.GetType() == typeof(kobzs)) sqpvs.khoza(writer, (kobzs)(Object) value);
			else if (value.GetType() == typeof(wajrl)) sjtey.dgpez(writer, (wajrl)(Object) value);
			else if (value.GetType() == typeof(iedbw)) skpih.nebaj(writer, (iedbw)(Object) value);
			else if (value.GetType() == typeof(ybket)) vnqms.fnstd(writer, (ybket)(Object) value);
			else if (value.GetType() == typeof(bdxbl)) qnqhq.midky(writer, (bdxbl)(Object) value);
			else if (value.GetType() == typeof(xkekg)) jtckd.apacx(writer, (xkekg)(Object) value);
			else if (value.GetType() == typeof(kowxm)) gagdg.fzuka(writer, (kowxm)(Object) value);
			else if (value.GetType() == typeof(swgts)) scrrz.qlzvy(writer, (swgts)(Object) value);
			else if (value.GetType() == typeof(vlflu)) qzinb.enluf(writer, (vlflu)(Object) value);
			else if (value.GetType() == typeof(irvec)) rdtya.gdbhd(writer, (irvec)(Object) value);
			else if (value.GetType() == typeof(zdqjz)) cpbsn.hegdi(writer, (zdqjz)(Object) value);
			else if (value.GetType() == typeof(kzack)) bdepi.qoize(writer, (kzack)(Object) value);
			else if (value.GetType() == typeof(kdkcy)) ptypj.ovvgc(writer, (kdkcy)(Object) value);
			else if (value.GetType() == typeof(rcbhl)) cnbrg.xjhyu(writer, (rcbhl)(Object) value);
			else if (value.GetType() == typeof(urbfn)) ryocd.asuuf(writer, (urbfn)(Object) value);
			else if (value.GetType() == typeof(uwsvt)) epsay.wnkwy(writer, (uwsvt)(Object) value);
			else if (value.GetType() == typeof(yafna)) qmvfd.ybzgu(writer, (yafna)(Object) value);
			else if (value.GetType() == typeof(szglg)) sinew.oqqvf(writer, (szglg)(Object) value);
			else if (value.GetType() == typeof(dxsdk)) iimkb.vpstk(writer, (dxsdk)(Object) value);
			else if (value.GetType() == typeof(ungfw)) evqwv.rtbsg(writer, (ungfw)(Object) value);
			else if (value.GetType() == typeof(fmtma)) nlbgc.dlvgw(writer, (fmtma)(Object) value);
			else if (value.GetType() == typeof(ufrso)) viepw.wasjy(writer, (ufrso)(Object) value);
			else if (value.GetType() == typeof(fhxrd)) haiim.qbmhw(writer, (fhxrd)(Object) value);
			else if (value.GetType() == typeof(quain)) iqdoj.wpijf(writer, (quain)(Object) value);
			else if (value.GetType() == typeof(jjrnb)) qsvlk.mjjxa(writer, (jjrnb)(Object) value);
			else if (value.GetType() == typeof(azvut)) eogws.phdad(writer, (azvut)(Object) value);
			else if (value.GetType() == typeof(khgfg)) ivzlw.iuzxk(writer, (khgfg)(Object) value);
			else if (value.GetType() == typeof(lrowu)) uslcz.hwlns(writer, (lrowu)(Object) value);
			else if (value.GetType() == typeof(woqib)) zvlsu.dlvdo(writer, (woqib)(Object) value);
			else if (value.GetType() == typeof(kagga)) nvimr.rslpn(writer, (kagga)(Object) value);
		}
	}
}
