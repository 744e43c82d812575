/*
 * Writes a boxed enumeration value to an XmlWriter. It looks at the value's exact runtime type,
 * picks the one static method that handles that type, and passes it the writer and the unboxed
 * value. SerializerHelper holds no state. SerializeEnum is a chain of type tests checked from top
 * to bottom, and the first match calls its method and returns. SerializeEnum itself writes nothing
 * and does not open, close or flush anything, so all output comes from the chosen method. A value
 * whose type has no test here falls through, and nothing is written.
 */
using System;
using System.Xml;

namespace sgqit
{
	#region class ews

	/// <summary>
	/// Serializer helper class
	/// </summary>
	internal class SerializerHelper
	{
		// writes the enumeration value with the serializer matching its type
		public static void SerializeEnum(XmlWriter writer, Enum value)
		{
			// On a boxed enum, GetType returns the enum type itself, so the tests below compare
			// exact types. A boxed nullable enum that has a value boxes to its underlying enum and
			// matches that enum's test. A null value throws NullReferenceException here, before
			// any test runs.
			Type type = value.GetType();

			// Each line pairs one enum type with the method that writes it. The cast unboxes the
			// value to that type, and it cannot fail because the test just before proved the
			// runtime type is equal. The return stops the chain, so at most one method runs per
			// call; a zlvmj value, for example, calls lrhcy.sfblk and skips every later test.
			if (type == typeof(zlvmj)) { lrhcy.sfblk(writer, (zlvmj)value); return; }
			if (type == typeof(ztuah)) { gcrzh.agita(writer, (ztuah)value); return; }
			if (type == typeof(yhoyj)) { vpapo.spjrh(writer, (yhoyj)value); return; }
			if (type == typeof(tktrx)) { jdmpc.hytoi(writer, (tktrx)value); return; }
			if (type == typeof(fvrpa)) { gqfwr.ahnuv(writer, (fvrpa)value); return; }
			if (type == typeof(kfycw)) { midpu.nztgb(writer, (kfycw)value); return; }
			if (type == typeof(wgkox)) { lvvap.qklsh(writer, (wgkox)value); return; }
			if (type == typeof(dcjhi)) { pofga.hpyue(writer, (dcjhi)value); return; }
			if (type == typeof(lbeds)) { bqzmr.iuwmf(writer, (lbeds)value); return; }
			if (type == typeof(pqyaf)) { xdkic.ezxrx(writer, (pqyaf)value); return; }
			if (type == typeof(wzpvw)) { hzrgi.mzayv(writer, (wzpvw)value); return; }
			if (type == typeof(xcwcd)) { whyll.xudtg(writer, (xcwcd)value); return; }
			if (type == typeof(tujoi)) { zipka.lentq(writer, (tujoi)value); return; }
			if (type == typeof(ccemm)) { bizyx.lcyup(writer, (ccemm)value); return; }
			if (type == typeof(xgoll)) { ceydj.giank(writer, (xgoll)value); return; }
			if (type == typeof(jjnfn)) { clixo.evsqr(writer, (jjnfn)value); return; }
			if (type == typeof(pbvri)) { zgciw.mnxkx(writer, (pbvri)value); return; }
			if (type == typeof(ayyrx)) { ykhtp.pnpxc(writer, (ayyrx)value); return; }
			if (type == typeof(ebqma)) { etitp.zofkg(writer, (ebqma)value); return; }
			// This type is named with its full namespace because it is not declared in sgqit. The
			// test still compares the exact runtime type, like every other line.
			if (type == typeof(Rebex.Exchange.SensitivityChoicesType)) { rrvry.ggvzv(writer, (Rebex.Exchange.SensitivityChoicesType)value); return; }
			if (type == typeof(bzcqr)) { vjyyr.gnqhk(writer, (bzcqr)value); return; }
			if (type == typeof(pfabk)) { kohlm.rqqrs(writer, (pfabk)value); return; }
			if (type == typeof(chlwc)) { qwucw.dgowd(writer, (chlwc)value); return; }
			if (type == typeof(yjhli)) { nxgbm.vjtyo(writer, (yjhli)value); return; }
			if (type == typeof(qdqfc)) { chubu.rybwx(writer, (qdqfc)value); return; }
			if (type == typeof(ltcwf)) { xaxtx.nydut(writer, (ltcwf)value); return; }
			if (type == typeof(xhjwt)) { tnjqt.dpviu(writer, (xhjwt)value); return; }
			if (type == typeof(crwvg)) { micay.otlrf(writer, (crwvg)value); return; }
			if (type == typeof(zozym)) { jjqur.cykad(writer, (zozym)value); return; }
			if (type == typeof(fuhuf)) { umncz.mcceu(writer, (fuhuf)value); return; }
			if (type == typeof(xjpyo)) { jrxuu.pifky(writer, (xjpyo)value); return; }
			if (type == typeof(fervt)) { jttou.gsoke(writer, (fervt)value); return; }
			if (type == typeof(tpwzw)) { hinmb.cfcbc(writer, (tpwzw)value); return; }
			if (type == typeof(mzqha)) { fuctg.agkcd(writer, (mzqha)value); return; }
			if (type == typeof(cfdnq)) { pusny.eivey(writer, (cfdnq)value); return; }
			if (type == typeof(ddugs)) { dmcjt.wtpmy(writer, (ddugs)value); return; }
			if (type == typeof(hcaki)) { wcrxe.ipbki(writer, (hcaki)value); return; }
			if (type == typeof(aoyuh)) { heetk.hylbx(writer, (aoyuh)value); return; }
			if (type == typeof(vvuqc)) { finnb.utzea(writer, (vvuqc)value); return; }
			if (type == typeof(iirnu)) { cthsa.qdjjp(writer, (iirnu)value); return; }
			if (type == typeof(lwbnc)) { ulerr.xidza(writer, (lwbnc)value); return; }
			// Matching goes by type, never by numeric value. A ztuah holding 3, for example,
			// reaches only the ztuah line, even if another enum type listed here also has a member
			// equal to 3.
			if (type == typeof(hlrly)) { jeovc.bfdhp(writer, (hlrly)value); return; }
			if (type == typeof(moews)) { dkoqh.owhfa(writer, (moews)value); return; }
			if (type == typeof(frhuy)) { qzpoe.prbry(writer, (frhuy)value); return; }
			if (type == typeof(knsgs)) { fiwoi.kudbp(writer, (knsgs)value); return; }
			if (type == typeof(bdcle)) { wogai.zbfkn(writer, (bdcle)value); return; }
			if (type == typeof(tnswx)) { gwkbu.qqamx(writer, (tnswx)value); return; }
			if (type == typeof(bnjst)) { ehhma.kzcwx(writer, (bnjst)value); return; }
			if (type == typeof(erubm)) { kzkdn.vtxyy(writer, (erubm)value); return; }
			if (type == typeof(pnuav)) { jqnqg.vjqnw(writer, (pnuav)value); return; }
			if (type == typeof(irhyc)) { ydnqo.jekxj(writer, (irhyc)value); return; }
			if (type == typeof(hycfr)) { rnlgb.ycktz(writer, (hycfr)value); return; }
			if (type == typeof(llgtx)) { xybut.oydwp(writer, (llgtx)value); return; }
			if (type == typeof(azabk)) { glbco.excdl(writer, (azabk)value); return; }
			if (type == typeof(qshrm)) { dageg.golzj(writer, (qshrm)value); return; }
			if (type == typeof(fgebo)) { wxtgs.hyisu(writer, (fgebo)value); return; }
			if (type == typeof(mvzwm)) { umiml.vzrdh(writer, (mvzwm)value); return; }
			if (type == typeof(ldogc)) { prnyp.hoqlc(writer, (ldogc)value); return; }
			if (type == typeof(dzitp)) { efcfh.ydhrs(writer, (dzitp)value); return; }
			if (type == typeof(ykbzr)) { cmxyh.lnanp(writer, (ykbzr)value); return; }
			if (type == typeof(dbhpm)) { kcqdf.luffb(writer, (dbhpm)value); return; }
			if (type == typeof(qozjy)) { ybjdz.hajbt(writer, (qozjy)value); return; }
			if (type == typeof(pliao)) { jeeuc.avwos(writer, (pliao)value); return; }
			// Tests run in the listed order, so a value whose type sits near the end pays for
			// every comparison above it. Moving a line changes only that cost, not which method
			// runs, as long as no type is listed twice. If a type appeared twice, only its first
			// line could ever be reached.
			if (type == typeof(aqzvb)) { xjvjp.zsohu(writer, (aqzvb)value); return; }
			if (type == typeof(mpqrb)) { mcfxy.biyjs(writer, (mpqrb)value); return; }
			if (type == typeof(fjpdq)) { qbqhj.xavmq(writer, (fjpdq)value); return; }
			if (type == typeof(mgngp)) { gouux.vzkrj(writer, (mgngp)value); return; }
			if (type == typeof(bjgya)) { felne.tnaab(writer, (bjgya)value); return; }
			if (type == typeof(snrvh)) { xfhbc.krqkt(writer, (snrvh)value); return; }
			if (type == typeof(bfrwi)) { lskfn.unyek(writer, (bfrwi)value); return; }
			if (type == typeof(wisvx)) { crjxs.weadm(writer, (wisvx)value); return; }
			if (type == typeof(vdhwb)) { lfvgc.xfdkt(writer, (vdhwb)value); return; }
			if (type == typeof(pwppf)) { opzcb.chpzr(writer, (pwppf)value); return; }
			if (type == typeof(qpyyl)) { wyygl.howvu(writer, (qpyyl)value); return; }
			if (type == typeof(sxpuc)) { ducsv.nfpur(writer, (sxpuc)value); return; }
			if (type == typeof(cgyoh)) { rugzx.xliwl(writer, (cgyoh)value); return; }
			if (type == typeof(uscrn)) { mxekp.pqaap(writer, (uscrn)value); return; }
			if (type == typeof(xlrxg)) { bfsxx.ikbhq(writer, (xlrxg)value); return; }
			if (type == typeof(amgkh)) { bibwd.dahmn(writer, (amgkh)value); return; }
			if (type == typeof(zdyzf)) { kthiw.fwvim(writer, (zdyzf)value); return; }
			if (type == typeof(cuqbe)) { iwblz.dooux(writer, (cuqbe)value); return; }
			// The same writer instance goes to whichever method matches. Whatever that method
			// writes lands at the writer's current position, so the caller must place the writer
			// where that output belongs before calling.
			if (type == typeof(xkoyt)) { nzbjb.tzksm(writer, (xkoyt)value); return; }
			if (type == typeof(kmoem)) { rdzru.helts(writer, (kmoem)value); return; }
			if (type == typeof(drqwn)) { nvcci.rximw(writer, (drqwn)value); return; }
			if (type == typeof(msyle)) { meuqx.qgbiy(writer, (msyle)value); return; }
			if (type == typeof(pqajf)) { vovzg.jaahg(writer, (pqajf)value); return; }
			if (type == typeof(qvanw)) { dieco.nxenk(writer, (qvanw)value); return; }
			if (type == typeof(yptph)) { hkyud.mswup(writer, (yptph)value); return; }
			if (type == typeof(hbiku)) { ogvfm.cdpqv(writer, (hbiku)value); return; }
			if (type == typeof(cfnkd)) { zlodt.jmbyd(writer, (cfnkd)value); return; }
			if (type == typeof(ricfe)) { svoxz.lmqdg(writer, (ricfe)value); return; }
			if (type == typeof(mjchm)) { hrhut.qmcad(writer, (mjchm)value); return; }
			if (type == typeof(gadgt)) { pqqol.nrlqp(writer, (gadgt)value); return; }
			if (type == typeof(fxydg)) { tebrf.eyljr(writer, (fxydg)value); return; }
			if (type == typeof(ynhtm)) { rfrub.idzzl(writer, (ynhtm)value); return; }
			if (type == typeof(ptala)) { iozoa.cydqr(writer, (ptala)value); return; }
			if (type == typeof(lhqvw)) { vyzma.ncduo(writer, (lhqvw)value); return; }
			if (type == typeof(jdrwy)) { akhri.ogleq(writer, (jdrwy)value); return; }
			if (type == typeof(cxikb)) { uupvv.fklbx(writer, (cxikb)value); return; }
			if (type == typeof(hxeyu)) { zewgh.xkrda(writer, (hxeyu)value); return; }
			if (type == typeof(gvdtt)) { dlven.mzpmf(writer, (gvdtt)value); return; }
			// To support a new enum type, add a line in this same form: type test, cast, call,
			// return. Without such a line, values of that type pass every test, throw no error,
			// and produce no output. A missing line is therefore silent and shows up only as
			// absent XML.
			if (type == typeof(gwemn)) { nzseh.mtubm(writer, (gwemn)value); return; }
			if (type == typeof(qxldy)) { omlij.bebia(writer, (qxldy)value); return; }
			if (type == typeof(vnmph)) { yqayn.oyetw(writer, (vnmph)value); return; }
			if (type == typeof(aqfbq)) { iwzgg.ilpoh(writer, (aqfbq)value); return; }
			if (type == typeof(lwnso)) { xwsol.gitrj(writer, (lwnso)value); return; }
			if (type == typeof(oecdf)) { upljd.nioct(writer, (oecdf)value); return; }
			if (type == typeof(efcmz)) { jkhrb.xlpqg(writer, (efcmz)value); return; }
			if (type == typeof(kjkcz)) { sftur.atjfn(writer, (kjkcz)value); return; }
			if (type == typeof(drwse)) { ctlbi.jbcrz(writer, (drwse)value); return; }
			if (type == typeof(vmsfy)) { ygyeg.tutdx(writer, (vmsfy)value); return; }
			if (type == typeof(ydrqe)) { dxzvl.qtyau(writer, (ydrqe)value); return; }
			if (type == typeof(dxcse)) { dsmja.fiezk(writer, (dxcse)value); return; }
			if (type == typeof(fmxny)) { rchgc.saeoz(writer, (fmxny)value); return; }
			if (type == typeof(xgmqf)) { rlwgl.hefqu(writer, (xgmqf)value); return; }
			if (type == typeof(ykbwq)) { opxfp.brzhh(writer, (ykbwq)value); return; }
			if (type == typeof(xbdfq)) { xpigk.ieayz(writer, (xbdfq)value); return; }
			if (type == typeof(dlsfk)) { vdaww.spkyp(writer, (dlsfk)value); return; }
			if (type == typeof(hcxbz)) { oefxk.twpnh(writer, (hcxbz)value); return; }
			if (type == typeof(zdcgb)) { gxhny.ddaet(writer, (zdcgb)value); return; }
			if (type == typeof(pspxx)) { eifnu.kwunt(writer, (pspxx)value); return; }
			if (type == typeof(middj)) { ionru.qnked(writer, (middj)value); return; }
			if (type == typeof(fxgvc)) { razyb.bkgnk(writer, (fxgvc)value); return; }
			if (type == typeof(rhbgd)) { jndpw.qffxt(writer, (rhbgd)value); return; }
			if (type == typeof(rqqeo)) { qwuah.ecqez(writer, (rqqeo)value); return; }
			if (type == typeof(mqkcp)) { hpcsc.djahz(writer, (mqkcp)value); return; }
			if (type == typeof(sbzef)) { wkbrw.xldhb(writer, (sbzef)value); return; }
			// As the last test, this line needs no return. On a match or a miss, control reaches
			// the end of the method either way. An unmatched type leaves the writer exactly as it
			// was passed in.
			if (type == typeof(egmgy)) { wosni.kudrn(writer, (egmgy)value); }
		}
	}
	#endregion
}
