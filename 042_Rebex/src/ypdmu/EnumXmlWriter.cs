/*
 * Sends a boxed enumeration value to the XML-writing routine for its exact runtime type. The
 * single static method compares the value's type against 128 enum types in a fixed chain, unboxes
 * the value to the first type that matches, and hands it and the caller's writer to that type's
 * static routine. Only one routine runs per call, and the method returns right after it. A value
 * whose type is not in the chain reaches the end of the method without any routine being called.
 * No state is kept between calls; all output goes through the writer the caller passes in.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex;
using Rebex.Exchange;
using Rebex.Net;

namespace ypdmu
{
	/// <summary>
	/// Writes enumeration values to XML using the writer of their type.
	/// </summary>
	internal class EnumXmlWriter
{
	/// <summary>
	/// Dispatches on the value's type, not on its numeric content. A null value makes the first
	/// GetType call throw NullReferenceException before anything is written. The writer is passed
	/// on unchanged, so the chosen routine starts from whatever element or attribute the caller has
	/// left open on it.
	/// </summary>
	public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
		// Enum types are sealed, so this exact Type equality matches the same values an is-test
		// would. A value of some other enum type with the same underlying integer type does not
		// match here.
		if (value.GetType() == typeof(vvmaf)) {
			// The value arrives as a System.Enum reference to a boxed enum. The cast through
			// object unboxes it to the concrete enum type that the routine's parameter expects,
			// and the guard above ensures the runtime type is exactly that type, so the unbox
			// cannot fail.
			qljmj.gnaib(writer, (vvmaf)(object)value);
			// Returning here stops the chain after the first match, so no value is written twice
			// and no further type comparisons are paid for.
			return;
		}
		// Every branch has the same shape: one enum type, paired with one static routine on its
		// own class. This chain is the whole mapping, so the method can only route a type that
		// appears in it.
		if (value.GetType() == typeof(sjcjc)) {
			lbtjk.hskiu(writer, (sjcjc)(object)value);
			return;
		}
		if (value.GetType() == typeof(rjctr)) {
			hyfoc.pjswh(writer, (rjctr)(object)value);
			return;
		}
		if (value.GetType() == typeof(zarhh)) {
			czoca.reqse(writer, (zarhh)(object)value);
			return;
		}
		if (value.GetType() == typeof(avdqp)) {
			qppaz.kjijv(writer, (avdqp)(object)value);
			return;
		}
		if (value.GetType() == typeof(xuwtn)) {
			splsb.znipg(writer, (xuwtn)(object)value);
			return;
		}
		if (value.GetType() == typeof(ycphm)) {
			rqpph.qytpb(writer, (ycphm)(object)value);
			return;
		}
		if (value.GetType() == typeof(raiux)) {
			iiqph.mivap(writer, (raiux)(object)value);
			return;
		}
		if (value.GetType() == typeof(bprfp)) {
			ewhci.praky(writer, (bprfp)(object)value);
			return;
		}
		if (value.GetType() == typeof(ljksi)) {
			jkjps.envdx(writer, (ljksi)(object)value);
			return;
		}
		if (value.GetType() == typeof(ofxci)) {
			nhfoo.kzkwn(writer, (ofxci)(object)value);
			return;
		}
		if (value.GetType() == typeof(ybvxz)) {
			ubvrr.sefku(writer, (ybvxz)(object)value);
			return;
		}
		if (value.GetType() == typeof(rvbyr)) {
			lebnn.mmydf(writer, (rvbyr)(object)value);
			return;
		}
		if (value.GetType() == typeof(mjniz)) {
			mplhd.pysms(writer, (mjniz)(object)value);
			return;
		}
		if (value.GetType() == typeof(fzlgx)) {
			drozt.mrrni(writer, (fzlgx)(object)value);
			return;
		}
		if (value.GetType() == typeof(wrfnw)) {
			ewaxn.ooeet(writer, (wrfnw)(object)value);
			return;
		}
		if (value.GetType() == typeof(rpkvq)) {
			dxdrh.fwere(writer, (rpkvq)(object)value);
			return;
		}
		if (value.GetType() == typeof(sohmu)) {
			bsnaz.zdxaj(writer, (sohmu)(object)value);
			return;
		}
		if (value.GetType() == typeof(noyvj)) {
			zbzif.ihioy(writer, (noyvj)(object)value);
			return;
		}
		// The global:: prefix makes the compiler resolve this name from the root namespace rather
		// than from anything reachable inside ypdmu. Unlike the other branches, this type is named
		// in full rather than through the using directives.
		if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
			lardb.rwzja(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
			return;
		}
		if (value.GetType() == typeof(wgasv)) {
			idxim.owkyh(writer, (wgasv)(object)value);
			return;
		}
		if (value.GetType() == typeof(cfprs)) {
			xukae.mfode(writer, (cfprs)(object)value);
			return;
		}
		if (value.GetType() == typeof(cxicc)) {
			otqwo.miyze(writer, (cxicc)(object)value);
			return;
		}
		if (value.GetType() == typeof(qkinr)) {
			wbrvu.sbpbr(writer, (qkinr)(object)value);
			return;
		}
		if (value.GetType() == typeof(cgyet)) {
			cxllf.ssacj(writer, (cgyet)(object)value);
			return;
		}
		if (value.GetType() == typeof(qvvml)) {
			rudzm.wshpy(writer, (qvvml)(object)value);
			return;
		}
		if (value.GetType() == typeof(enuvs)) {
			jnhad.zvsgb(writer, (enuvs)(object)value);
			return;
		}
		if (value.GetType() == typeof(tejve)) {
			znxgv.mccaz(writer, (tejve)(object)value);
			return;
		}
		// Worked example: a zmxoy value fails the 28 comparisons above this one, matches here as
		// the 29th, and goes to kymat.azxbc. A value that matches the last branch pays for 127
		// failed comparisons first.
		if (value.GetType() == typeof(zmxoy)) {
			kymat.azxbc(writer, (zmxoy)(object)value);
			return;
		}
		if (value.GetType() == typeof(yqgwd)) {
			mkgfe.gdfja(writer, (yqgwd)(object)value);
			return;
		}
		if (value.GetType() == typeof(hxlkh)) {
			zyhen.qxrnc(writer, (hxlkh)(object)value);
			return;
		}
		if (value.GetType() == typeof(zpauw)) {
			wmrfi.cvbbr(writer, (zpauw)(object)value);
			return;
		}
		if (value.GetType() == typeof(rbnat)) {
			ernpu.qwtel(writer, (rbnat)(object)value);
			return;
		}
		if (value.GetType() == typeof(skzja)) {
			pedep.dpgho(writer, (skzja)(object)value);
			return;
		}
		if (value.GetType() == typeof(zdimb)) {
			flltu.sptpo(writer, (zdimb)(object)value);
			return;
		}
		if (value.GetType() == typeof(jjrnj)) {
			exqaj.tpjfv(writer, (jjrnj)(object)value);
			return;
		}
		if (value.GetType() == typeof(oihjv)) {
			yvaec.mcyix(writer, (oihjv)(object)value);
			return;
		}
		if (value.GetType() == typeof(pgghi)) {
			wlutz.tsbyt(writer, (pgghi)(object)value);
			return;
		}
		if (value.GetType() == typeof(adpgd)) {
			qjgvo.tgakn(writer, (adpgd)(object)value);
			return;
		}
		if (value.GetType() == typeof(hndis)) {
			nojnj.jwpdm(writer, (hndis)(object)value);
			return;
		}
		if (value.GetType() == typeof(fxxlj)) {
			lubkp.zzzlz(writer, (fxxlj)(object)value);
			return;
		}
		if (value.GetType() == typeof(lrbjg)) {
			duamm.mjabb(writer, (lrbjg)(object)value);
			return;
		}
		if (value.GetType() == typeof(israk)) {
			ejdca.jrsfe(writer, (israk)(object)value);
			return;
		}
		if (value.GetType() == typeof(ujinx)) {
			yrkle.fcdcz(writer, (ujinx)(object)value);
			return;
		}
		if (value.GetType() == typeof(pvpje)) {
			epzdu.myqkg(writer, (pvpje)(object)value);
			return;
		}
		// If the same type were tested in two branches, only the earlier one would ever run. As
		// long as the types differ, moving a branch changes only how many comparisons a value
		// waits through, not what gets written.
		if (value.GetType() == typeof(vpxky)) {
			yvbcg.ckibk(writer, (vpxky)(object)value);
			return;
		}
		if (value.GetType() == typeof(hmxuq)) {
			ktabc.fpgus(writer, (hmxuq)(object)value);
			return;
		}
		if (value.GetType() == typeof(pboza)) {
			vkeoo.ivhuu(writer, (pboza)(object)value);
			return;
		}
		if (value.GetType() == typeof(mqihh)) {
			gjhdq.anifq(writer, (mqihh)(object)value);
			return;
		}
		if (value.GetType() == typeof(hrlax)) {
			wvokb.dnyom(writer, (hrlax)(object)value);
			return;
		}
		if (value.GetType() == typeof(qpkdv)) {
			gstxd.nxzld(writer, (qpkdv)(object)value);
			return;
		}
		if (value.GetType() == typeof(bnxzw)) {
			baqdx.zasdr(writer, (bnxzw)(object)value);
			return;
		}
		if (value.GetType() == typeof(ztwcf)) {
			cbxog.ouucd(writer, (ztwcf)(object)value);
			return;
		}
		if (value.GetType() == typeof(gpsjl)) {
			bwspm.vpztv(writer, (gpsjl)(object)value);
			return;
		}
		if (value.GetType() == typeof(qwefc)) {
			wjkox.hqrnp(writer, (qwefc)(object)value);
			return;
		}
		if (value.GetType() == typeof(pxqqh)) {
			htaga.dsjvo(writer, (pxqqh)(object)value);
			return;
		}
		if (value.GetType() == typeof(mifiv)) {
			slolk.dexxc(writer, (mifiv)(object)value);
			return;
		}
		if (value.GetType() == typeof(zkmte)) {
			mzviq.lgxgr(writer, (zkmte)(object)value);
			return;
		}
		if (value.GetType() == typeof(fkssd)) {
			zjlup.dlzyg(writer, (fkssd)(object)value);
			return;
		}
		if (value.GetType() == typeof(vbnpv)) {
			iroii.guwsl(writer, (vbnpv)(object)value);
			return;
		}
		if (value.GetType() == typeof(cthqw)) {
			pvkck.rxjtc(writer, (cthqw)(object)value);
			return;
		}
		// A new enum type needs its own branch, with the same cast and the early return. Without a
		// branch, its values fall through and nothing is written for them.
		if (value.GetType() == typeof(xfexz)) {
			rance.yvsis(writer, (xfexz)(object)value);
			return;
		}
		if (value.GetType() == typeof(dvjqn)) {
			ziwjq.opodl(writer, (dvjqn)(object)value);
			return;
		}
		if (value.GetType() == typeof(wicsv)) {
			yaoka.qpnjd(writer, (wicsv)(object)value);
			return;
		}
		if (value.GetType() == typeof(jnuau)) {
			nlfjl.hzqzs(writer, (jnuau)(object)value);
			return;
		}
		if (value.GetType() == typeof(uohgf)) {
			ugcun.yabms(writer, (uohgf)(object)value);
			return;
		}
		if (value.GetType() == typeof(zucon)) {
			ijopa.sxcpx(writer, (zucon)(object)value);
			return;
		}
		if (value.GetType() == typeof(zrxdc)) {
			hvtus.rruaw(writer, (zrxdc)(object)value);
			return;
		}
		if (value.GetType() == typeof(xhcth)) {
			aeefw.zaeup(writer, (xhcth)(object)value);
			return;
		}
		if (value.GetType() == typeof(mghqi)) {
			lfeug.guwua(writer, (mghqi)(object)value);
			return;
		}
		if (value.GetType() == typeof(vveuo)) {
			spumw.xquiu(writer, (vveuo)(object)value);
			return;
		}
		if (value.GetType() == typeof(bdlng)) {
			xwhdy.pcyva(writer, (bdlng)(object)value);
			return;
		}
		if (value.GetType() == typeof(cyfpn)) {
			gahiv.dhwlw(writer, (cyfpn)(object)value);
			return;
		}
		if (value.GetType() == typeof(houdj)) {
			wdkwd.qvibi(writer, (houdj)(object)value);
			return;
		}
		if (value.GetType() == typeof(kldvo)) {
			bmkaj.yogkg(writer, (kldvo)(object)value);
			return;
		}
		if (value.GetType() == typeof(mbgzy)) {
			vgojt.doids(writer, (mbgzy)(object)value);
			return;
		}
		if (value.GetType() == typeof(gyecc)) {
			jkgow.puzcy(writer, (gyecc)(object)value);
			return;
		}
		if (value.GetType() == typeof(cebap)) {
			zreop.rjpuz(writer, (cebap)(object)value);
			return;
		}
		if (value.GetType() == typeof(mohcu)) {
			ojbbi.wtskw(writer, (mohcu)(object)value);
			return;
		}
		if (value.GetType() == typeof(uwkmw)) {
			wlcgk.qsgjw(writer, (uwkmw)(object)value);
			return;
		}
		// Removing a branch raises no error anywhere in this method. Values of that type would
		// silently produce no output, so a missing element or attribute in the XML would be the
		// only sign.
		if (value.GetType() == typeof(sfrdx)) {
			hbedo.aagsy(writer, (sfrdx)(object)value);
			return;
		}
		if (value.GetType() == typeof(uerli)) {
			wmmbg.jakqa(writer, (uerli)(object)value);
			return;
		}
		if (value.GetType() == typeof(ozycb)) {
			bljms.dltov(writer, (ozycb)(object)value);
			return;
		}
		if (value.GetType() == typeof(eydgt)) {
			hxknu.usnox(writer, (eydgt)(object)value);
			return;
		}
		if (value.GetType() == typeof(ekfgt)) {
			shbpc.xlqtt(writer, (ekfgt)(object)value);
			return;
		}
		if (value.GetType() == typeof(nfidz)) {
			pcgdv.qjniv(writer, (nfidz)(object)value);
			return;
		}
		if (value.GetType() == typeof(nstwi)) {
			nobqt.wjzli(writer, (nstwi)(object)value);
			return;
		}
		if (value.GetType() == typeof(qticw)) {
			drxtv.hqxhg(writer, (qticw)(object)value);
			return;
		}
		if (value.GetType() == typeof(stsik)) {
			rysjf.jicee(writer, (stsik)(object)value);
			return;
		}
		if (value.GetType() == typeof(rcdge)) {
			lqnmw.pvjow(writer, (rcdge)(object)value);
			return;
		}
		if (value.GetType() == typeof(ydlgr)) {
			vrzip.slqlh(writer, (ydlgr)(object)value);
			return;
		}
		if (value.GetType() == typeof(rkqjy)) {
			szndm.ogvgv(writer, (rkqjy)(object)value);
			return;
		}
		if (value.GetType() == typeof(czbwm)) {
			yegvj.zayum(writer, (czbwm)(object)value);
			return;
		}
		if (value.GetType() == typeof(rgsec)) {
			ubrfj.hfoqm(writer, (rgsec)(object)value);
			return;
		}
		if (value.GetType() == typeof(mxfnw)) {
			xlkge.tygun(writer, (mxfnw)(object)value);
			return;
		}
		if (value.GetType() == typeof(gmpap)) {
			lknxm.uobtp(writer, (gmpap)(object)value);
			return;
		}
		// The match depends only on the type, so combined flag values and numbers that no named
		// member defines still reach this type's routine as they are. Whatever such values produce
		// is decided by the called routine, not here.
		if (value.GetType() == typeof(sgdqd)) {
			oojkv.ddxdi(writer, (sgdqd)(object)value);
			return;
		}
		if (value.GetType() == typeof(ljhgn)) {
			modbc.ieyxm(writer, (ljhgn)(object)value);
			return;
		}
		if (value.GetType() == typeof(gbrul)) {
			hvnqm.nrdqq(writer, (gbrul)(object)value);
			return;
		}
		if (value.GetType() == typeof(xslij)) {
			crcpq.acyrm(writer, (xslij)(object)value);
			return;
		}
		if (value.GetType() == typeof(wxfmd)) {
			oudfl.skhal(writer, (wxfmd)(object)value);
			return;
		}
		if (value.GetType() == typeof(khopd)) {
			iihbu.hbtuy(writer, (khopd)(object)value);
			return;
		}
		if (value.GetType() == typeof(pphjo)) {
			rjzdt.dzvnc(writer, (pphjo)(object)value);
			return;
		}
		if (value.GetType() == typeof(ngmqe)) {
			qybeu.xpwtb(writer, (ngmqe)(object)value);
			return;
		}
		if (value.GetType() == typeof(yhuoo)) {
			yxxkv.mwist(writer, (yhuoo)(object)value);
			return;
		}
		if (value.GetType() == typeof(doqzm)) {
			fpozh.yqcao(writer, (doqzm)(object)value);
			return;
		}
		if (value.GetType() == typeof(zjirr)) {
			yzyck.xbgxk(writer, (zjirr)(object)value);
			return;
		}
		if (value.GetType() == typeof(syqtg)) {
			grpxa.tztii(writer, (syqtg)(object)value);
			return;
		}
		if (value.GetType() == typeof(oqwyb)) {
			caqnp.bcntj(writer, (oqwyb)(object)value);
			return;
		}
		if (value.GetType() == typeof(vplxh)) {
			ucfla.rhtln(writer, (vplxh)(object)value);
			return;
		}
		if (value.GetType() == typeof(ovvyk)) {
			zrsel.wdrxp(writer, (ovvyk)(object)value);
			return;
		}
		// The writer is neither checked nor wrapped here. A null writer is passed straight on, and
		// what happens then depends on the called routine.
		if (value.GetType() == typeof(igset)) {
			phcno.qtphl(writer, (igset)(object)value);
			return;
		}
		if (value.GetType() == typeof(avxhl)) {
			msctq.xklyv(writer, (avxhl)(object)value);
			return;
		}
		if (value.GetType() == typeof(cuclo)) {
			uhzpn.iojaw(writer, (cuclo)(object)value);
			return;
		}
		if (value.GetType() == typeof(ttmvq)) {
			tcgij.ppctl(writer, (ttmvq)(object)value);
			return;
		}
		if (value.GetType() == typeof(bchml)) {
			hscci.ihfqd(writer, (bchml)(object)value);
			return;
		}
		if (value.GetType() == typeof(kjjon)) {
			yaacr.vvkyf(writer, (kjjon)(object)value);
			return;
		}
		if (value.GetType() == typeof(qdpbw)) {
			xumyz.fomvu(writer, (qdpbw)(object)value);
			return;
		}
		if (value.GetType() == typeof(abwat)) {
			dujat.ywqic(writer, (abwat)(object)value);
			return;
		}
		if (value.GetType() == typeof(aydgg)) {
			nbwmm.wegrv(writer, (aydgg)(object)value);
			return;
		}
		if (value.GetType() == typeof(rubbq)) {
			iaplk.hvjwv(writer, (rubbq)(object)value);
			return;
		}
		if (value.GetType() == typeof(fbqgi)) {
			dqlhh.ofmif(writer, (fbqgi)(object)value);
			return;
		}
		if (value.GetType() == typeof(stadi)) {
			qgsyw.cquub(writer, (stadi)(object)value);
			return;
		}
		if (value.GetType() == typeof(xuoto)) {
			jvgmt.oglfi(writer, (xuoto)(object)value);
			return;
		}
		if (value.GetType() == typeof(dkipv)) {
			tywoa.mmdfw(writer, (dkipv)(object)value);
			return;
		}
		if (value.GetType() == typeof(zmltk)) {
			hjdgx.vneqp(writer, (zmltk)(object)value);
			return;
		}
		if (value.GetType() == typeof(khvgo)) {
			gjrby.azzzj(writer, (khvgo)(object)value);
			return;
		}
		// This is the final branch. A value that fails it, and every branch before it, leaves the
		// method at the closing brace with no exception and nothing written, and the void return
		// gives the caller no sign of which case occurred.
		if (value.GetType() == typeof(yjfsp)) {
			mnbqf.jplfl(writer, (yjfsp)(object)value);
			return;
		}
	}
}
}
