/*
 * Turns a boxed enum value into XML by finding the serializer that matches its exact runtime type,
 * then handing that serializer the writer and the unboxed value. The whole dispatch is a single
 * static method built as a chain of type comparisons. No state is kept between calls, so calls may
 * come in any order and need no setup. Each branch pairs one enum type with one static method on
 * another class. The Rebex.Exchange sensitivity enum sits in the chain beside the library's own
 * enums. The text and structure that reach the XML are decided entirely by the called method, not
 * here.
 */
using System.Xml;
namespace velvirex
{
	/// <summary>
	/// Declares no fields and no constructor, and its own code never creates an instance. It serves
	/// as a home for the static dispatcher below, so callers reach it through the type name rather
	/// than through an object.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Precondition: Enum must not be null, because the first GetType call would throw
		/// NullReferenceException before any branch is chosen. Writer is not checked here and is
		/// passed through untouched to whichever serializer matches. Matching compares Type objects
		/// with ==, which is exact type identity. Neither the System.Enum base type nor the enum's
		/// underlying integer type will match a branch. A value whose type has no branch falls
		/// through the whole chain with no exception and nothing written. Because of that, a new
		/// enum type only serializes once it gets its own branch here.
		/// </summary>
		public static void Write(XmlWriter Writer, System.Enum Enum)
		{
			// The else-if chain stops at the first matching type, and every later test is skipped.
			// GetType is called again for each test, so a value matched near the end pays for one
			// call per earlier branch. The cast inside a branch cannot fail, since the runtime
			// type was confirmed in the condition just before it. Example: a boxed
			// SensitivityChoicesType value fails every earlier comparison, matches its own branch,
			// and is unboxed and passed to pgqnh.xfpgn. This method opens no element or attribute
			// itself, so the callee's output lands at the writer's current position. The caller
			// must leave the writer positioned correctly before calling.
			if (Enum.GetType() == typeof(tksnf)) { wqgxq.shfuk(Writer, (tksnf)(object)Enum); }
			else if (Enum.GetType() == typeof(imhlr)) { rojuj.ntkbt(Writer, (imhlr)(object)Enum); }
			else if (Enum.GetType() == typeof(xrazh)) { yiocp.mlgar(Writer, (xrazh)(object)Enum); }
			else if (Enum.GetType() == typeof(sraby)) { eviva.gwulf(Writer, (sraby)(object)Enum); }
			else if (Enum.GetType() == typeof(zoikd)) { vmdgg.dxime(Writer, (zoikd)(object)Enum); }
			else if (Enum.GetType() == typeof(cgkpm)) { ahcfp.gouoq(Writer, (cgkpm)(object)Enum); }
			else if (Enum.GetType() == typeof(oiban)) { bpzcc.yygph(Writer, (oiban)(object)Enum); }
			else if (Enum.GetType() == typeof(xzkat)) { pzevw.owqzo(Writer, (xzkat)(object)Enum); }
			else if (Enum.GetType() == typeof(vrwdc)) { zqxmp.tvrjr(Writer, (vrwdc)(object)Enum); }
			else if (Enum.GetType() == typeof(kspzi)) { magwi.kgqfx(Writer, (kspzi)(object)Enum); }
			else if (Enum.GetType() == typeof(iryzn)) { nkojn.crnbe(Writer, (iryzn)(object)Enum); }
			else if (Enum.GetType() == typeof(jslhj)) { obaba.gppxx(Writer, (jslhj)(object)Enum); }
			else if (Enum.GetType() == typeof(jphxq)) { qycwo.dxkht(Writer, (jphxq)(object)Enum); }
			else if (Enum.GetType() == typeof(zcjki)) { afyxe.uaqak(Writer, (zcjki)(object)Enum); }
			else if (Enum.GetType() == typeof(phbqb)) { ffvkq.cfnpp(Writer, (phbqb)(object)Enum); }
			else if (Enum.GetType() == typeof(obvtl)) { mmcsn.tkwcs(Writer, (obvtl)(object)Enum); }
			else if (Enum.GetType() == typeof(qsdqa)) { zbrmr.gkqch(Writer, (qsdqa)(object)Enum); }
			else if (Enum.GetType() == typeof(mkmnu)) { fbmst.mcjox(Writer, (mkmnu)(object)Enum); }
			else if (Enum.GetType() == typeof(fbbcd)) { bjvom.lnsgt(Writer, (fbbcd)(object)Enum); }
			else if (Enum.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) { pgqnh.xfpgn(Writer, (Rebex.Exchange.SensitivityChoicesType)(object)Enum); }
			else if (Enum.GetType() == typeof(xexfy)) { nlgej.cuvzw(Writer, (xexfy)(object)Enum); }
			else if (Enum.GetType() == typeof(maeio)) { vlwyg.agreq(Writer, (maeio)(object)Enum); }
			else if (Enum.GetType() == typeof(mkftl)) { rvcuo.bthyb(Writer, (mkftl)(object)Enum); }
			else if (Enum.GetType() == typeof(rvxvq)) { kxhcp.mdfwg(Writer, (rvxvq)(object)Enum); }
			else if (Enum.GetType() == typeof(aawdg)) { fdeos.qzqfk(Writer, (aawdg)(object)Enum); }
			else if (Enum.GetType() == typeof(sjqad)) { agjzp.zgvzo(Writer, (sjqad)(object)Enum); }
			else if (Enum.GetType() == typeof(teddl)) { vkmlp.qinwx(Writer, (teddl)(object)Enum); }
			else if (Enum.GetType() == typeof(ktbxy)) { joyrj.feipn(Writer, (ktbxy)(object)Enum); }
			else if (Enum.GetType() == typeof(ektpu)) { kesso.vhvbg(Writer, (ektpu)(object)Enum); }
			else if (Enum.GetType() == typeof(stfkd)) { jacdn.fsmuy(Writer, (stfkd)(object)Enum); }
			else if (Enum.GetType() == typeof(zwjhr)) { btidh.njnwq(Writer, (zwjhr)(object)Enum); }
			else if (Enum.GetType() == typeof(daqpt)) { epbes.cahvw(Writer, (daqpt)(object)Enum); }
			else if (Enum.GetType() == typeof(bozrz)) { ddvyd.myjtk(Writer, (bozrz)(object)Enum); }
			else if (Enum.GetType() == typeof(ojqvh)) { vxzjm.llcsa(Writer, (ojqvh)(object)Enum); }
			else if (Enum.GetType() == typeof(fokuw)) { rzdxj.taltj(Writer, (fokuw)(object)Enum); }
			else if (Enum.GetType() == typeof(zpbqm)) { xmwjm.lxneo(Writer, (zpbqm)(object)Enum); }
			else if (Enum.GetType() == typeof(znkeu)) { jjgpy.exili(Writer, (znkeu)(object)Enum); }
			else if (Enum.GetType() == typeof(jembn)) { qvkvh.bdpoj(Writer, (jembn)(object)Enum); }
			else if (Enum.GetType() == typeof(yxgwt)) { tyjws.wflxl(Writer, (yxgwt)(object)Enum); }
			else if (Enum.GetType() == typeof(yizkr)) { bboxy.shjcn(Writer, (yizkr)(object)Enum); }
			else if (Enum.GetType() == typeof(lryzo)) { aqasq.osodm(Writer, (lryzo)(object)Enum); }
			else if (Enum.GetType() == typeof(jyvac)) { rnvxb.ramel(Writer, (jyvac)(object)Enum); }
			else if (Enum.GetType() == typeof(odror)) { elqsd.rkwhi(Writer, (odror)(object)Enum); }
			else if (Enum.GetType() == typeof(vyxse)) { hijqg.gtwbz(Writer, (vyxse)(object)Enum); }
			else if (Enum.GetType() == typeof(cjuei)) { xqsxb.hcirb(Writer, (cjuei)(object)Enum); }
			else if (Enum.GetType() == typeof(ejthy)) { qnipc.vbuax(Writer, (ejthy)(object)Enum); }
			else if (Enum.GetType() == typeof(twynz)) { vchkj.vbxor(Writer, (twynz)(object)Enum); }
			else if (Enum.GetType() == typeof(hzhui)) { hxwoq.erirm(Writer, (hzhui)(object)Enum); }
			else if (Enum.GetType() == typeof(ueyup)) { teubt.uvbmq(Writer, (ueyup)(object)Enum); }
			else if (Enum.GetType() == typeof(megtn)) { cqsbg.vpfjf(Writer, (megtn)(object)Enum); }
			else if (Enum.GetType() == typeof(sfpyv)) { ubmvr.lynqo(Writer, (sfpyv)(object)Enum); }
			else if (Enum.GetType() == typeof(boapy)) { vsxvr.czdzp(Writer, (boapy)(object)Enum); }
			else if (Enum.GetType() == typeof(arjgh)) { gumsv.reidi(Writer, (arjgh)(object)Enum); }
			else if (Enum.GetType() == typeof(jdcyp)) { oujbl.porpn(Writer, (jdcyp)(object)Enum); }
			else if (Enum.GetType() == typeof(lyexb)) { pegfe.mttyy(Writer, (lyexb)(object)Enum); }
			else if (Enum.GetType() == typeof(trcpc)) { tfhdo.vupol(Writer, (trcpc)(object)Enum); }
			else if (Enum.GetType() == typeof(rynuv)) { fiprf.kgflo(Writer, (rynuv)(object)Enum); }
			else if (Enum.GetType() == typeof(kculu)) { mrpun.ddqpd(Writer, (kculu)(object)Enum); }
			else if (Enum.GetType() == typeof(kdjwo)) { oaipy.jfftf(Writer, (kdjwo)(object)Enum); }
			else if (Enum.GetType() == typeof(xzgnr)) { hbmyl.szhfp(Writer, (xzgnr)(object)Enum); }
			else if (Enum.GetType() == typeof(xskjb)) { yhdmy.qhlug(Writer, (xskjb)(object)Enum); }
			else if (Enum.GetType() == typeof(zeyyb)) { onxjv.dfyzi(Writer, (zeyyb)(object)Enum); }
			else if (Enum.GetType() == typeof(vyhkn)) { hcgnh.ezzoq(Writer, (vyhkn)(object)Enum); }
			else if (Enum.GetType() == typeof(ngsix)) { lmzfm.tpzms(Writer, (ngsix)(object)Enum); }
			else if (Enum.GetType() == typeof(arapm)) { snkvl.waslm(Writer, (arapm)(object)Enum); }
			else if (Enum.GetType() == typeof(upliu)) { dnypm.avdcx(Writer, (upliu)(object)Enum); }
			else if (Enum.GetType() == typeof(ngmhl)) { kbxtg.uvjdz(Writer, (ngmhl)(object)Enum); }
			else if (Enum.GetType() == typeof(alqau)) { njwgl.jlxim(Writer, (alqau)(object)Enum); }
			else if (Enum.GetType() == typeof(pntrd)) { yoytk.qusuj(Writer, (pntrd)(object)Enum); }
			else if (Enum.GetType() == typeof(gpdst)) { xchya.qcman(Writer, (gpdst)(object)Enum); }
			else if (Enum.GetType() == typeof(kslwr)) { ebmgk.vxppu(Writer, (kslwr)(object)Enum); }
			else if (Enum.GetType() == typeof(tzbat)) { gxqme.ojviz(Writer, (tzbat)(object)Enum); }
			else if (Enum.GetType() == typeof(mcgmq)) { iczki.dhrqn(Writer, (mcgmq)(object)Enum); }
			else if (Enum.GetType() == typeof(wogss)) { jpyvl.azgyt(Writer, (wogss)(object)Enum); }
			else if (Enum.GetType() == typeof(lhhyu)) { lbmny.nsjwi(Writer, (lhhyu)(object)Enum); }
			else if (Enum.GetType() == typeof(imlzx)) { opfdl.ygkkt(Writer, (imlzx)(object)Enum); }
			else if (Enum.GetType() == typeof(iiddp)) { jfcyt.kwjqj(Writer, (iiddp)(object)Enum); }
			else if (Enum.GetType() == typeof(qbkbf)) { xomcr.cmaec(Writer, (qbkbf)(object)Enum); }
			else if (Enum.GetType() == typeof(wktyd)) { iuzqm.vpbrf(Writer, (wktyd)(object)Enum); }
			else if (Enum.GetType() == typeof(gkpbz)) { fkika.sjvga(Writer, (gkpbz)(object)Enum); }
			else if (Enum.GetType() == typeof(ouzga)) { otuyr.ndxtm(Writer, (ouzga)(object)Enum); }
			else if (Enum.GetType() == typeof(jrcdi)) { daqsa.dwpsa(Writer, (jrcdi)(object)Enum); }
			else if (Enum.GetType() == typeof(tsdyo)) { geexi.plwzg(Writer, (tsdyo)(object)Enum); }
			else if (Enum.GetType() == typeof(kjkmz)) { abzsz.vhjmc(Writer, (kjkmz)(object)Enum); }
			else if (Enum.GetType() == typeof(ryloi)) { nnocs.ftkwk(Writer, (ryloi)(object)Enum); }
			else if (Enum.GetType() == typeof(prpon)) { glcqp.dswqw(Writer, (prpon)(object)Enum); }
			else if (Enum.GetType() == typeof(cnccd)) { dwwri.ibijt(Writer, (cnccd)(object)Enum); }
			else if (Enum.GetType() == typeof(zibxl)) { hzirp.hgrcf(Writer, (zibxl)(object)Enum); }
			else if (Enum.GetType() == typeof(hpubw)) { igrcv.crdsl(Writer, (hpubw)(object)Enum); }
			else if (Enum.GetType() == typeof(vfric)) { kvbjc.pwkag(Writer, (vfric)(object)Enum); }
			else if (Enum.GetType() == typeof(sbkrk)) { lxmnu.vmdje(Writer, (sbkrk)(object)Enum); }
			else if (Enum.GetType() == typeof(qcrcj)) { oowjd.psbqs(Writer, (qcrcj)(object)Enum); }
			else if (Enum.GetType() == typeof(bfcmu)) { krzcs.uhmwd(Writer, (bfcmu)(object)Enum); }
			else if (Enum.GetType() == typeof(mqkgw)) { cqxqp.atupb(Writer, (mqkgw)(object)Enum); }
			else if (Enum.GetType() == typeof(sclds)) { dmylh.byxqd(Writer, (sclds)(object)Enum); }
			else if (Enum.GetType() == typeof(tjlbo)) { keyzg.tsywr(Writer, (tjlbo)(object)Enum); }
			else if (Enum.GetType() == typeof(yalzo)) { abwjm.fvjyz(Writer, (yalzo)(object)Enum); }
			else if (Enum.GetType() == typeof(xnlme)) { nayse.kuzcl(Writer, (xnlme)(object)Enum); }
			else if (Enum.GetType() == typeof(skoty)) { ahcbw.jffnw(Writer, (skoty)(object)Enum); }
			else if (Enum.GetType() == typeof(gsfwu)) { kvxsr.umtlb(Writer, (gsfwu)(object)Enum); }
			else if (Enum.GetType() == typeof(yigir)) { ppzjw.ztdfd(Writer, (yigir)(object)Enum); }
			else if (Enum.GetType() == typeof(oinga)) { hqnfu.xwuio(Writer, (oinga)(object)Enum); }
			else if (Enum.GetType() == typeof(rnvhs)) { nbcim.gsolf(Writer, (rnvhs)(object)Enum); }
			else if (Enum.GetType() == typeof(kpwhf)) { flzkc.ukiim(Writer, (kpwhf)(object)Enum); }
			else if (Enum.GetType() == typeof(jyggo)) { qfyga.rpdah(Writer, (jyggo)(object)Enum); }
			else if (Enum.GetType() == typeof(nyjtj)) { ztpaf.srert(Writer, (nyjtj)(object)Enum); }
			else if (Enum.GetType() == typeof(waskn)) { squtb.csupx(Writer, (waskn)(object)Enum); }
			else if (Enum.GetType() == typeof(lyqoz)) { ejxjy.nqlbq(Writer, (lyqoz)(object)Enum); }
			else if (Enum.GetType() == typeof(klegb)) { nkscf.nulqy(Writer, (klegb)(object)Enum); }
			else if (Enum.GetType() == typeof(mjqrv)) { uqwqp.qwqsy(Writer, (mjqrv)(object)Enum); }
			else if (Enum.GetType() == typeof(rgsnv)) { zmebh.xjbxt(Writer, (rgsnv)(object)Enum); }
			else if (Enum.GetType() == typeof(igflv)) { edeen.qhpdv(Writer, (igflv)(object)Enum); }
			else if (Enum.GetType() == typeof(rorlm)) { cynrh.errih(Writer, (rorlm)(object)Enum); }
			else if (Enum.GetType() == typeof(baryt)) { ehrre.avacn(Writer, (baryt)(object)Enum); }
			else if (Enum.GetType() == typeof(hpuyy)) { kahkp.kavoc(Writer, (hpuyy)(object)Enum); }
			else if (Enum.GetType() == typeof(mhasa)) { qbdok.mwmrx(Writer, (mhasa)(object)Enum); }
			else if (Enum.GetType() == typeof(zelga)) { zskgk.ltvad(Writer, (zelga)(object)Enum); }
			else if (Enum.GetType() == typeof(lqcsl)) { mvbev.kadiw(Writer, (lqcsl)(object)Enum); }
			else if (Enum.GetType() == typeof(xuzvs)) { zxbje.ljxaw(Writer, (xuzvs)(object)Enum); }
			else if (Enum.GetType() == typeof(txyab)) { jjfzi.rxoox(Writer, (txyab)(object)Enum); }
			else if (Enum.GetType() == typeof(dnogf)) { uimdy.pxpdz(Writer, (dnogf)(object)Enum); }
			else if (Enum.GetType() == typeof(ykiig)) { uysdn.ergtu(Writer, (ykiig)(object)Enum); }
			else if (Enum.GetType() == typeof(rsnvr)) { umuiz.htlcg(Writer, (rsnvr)(object)Enum); }
			else if (Enum.GetType() == typeof(ghiqc)) { vhxyz.psxtp(Writer, (ghiqc)(object)Enum); }
			else if (Enum.GetType() == typeof(hzeim)) { ojlyd.pattj(Writer, (hzeim)(object)Enum); }
			else if (Enum.GetType() == typeof(ztcsc)) { dsrhl.wkuwu(Writer, (ztcsc)(object)Enum); }
			else if (Enum.GetType() == typeof(mkqkj)) { yuzze.iedjr(Writer, (mkqkj)(object)Enum); }
			else if (Enum.GetType() == typeof(skzxt)) { rvdio.fytog(Writer, (skzxt)(object)Enum); }
		}
	}
}
