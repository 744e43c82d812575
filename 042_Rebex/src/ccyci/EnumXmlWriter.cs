/*
 * Writes an enum value to an XmlWriter by finding its exact runtime type in a fixed chain of type
 * tests, then passing the writer and the unboxed value to the method paired with that type. The
 * method holds no state. The caller owns the writer and its position, and the called method writes
 * at that position. Tests run top to bottom and the first match writes and returns, so a type
 * costs more the further down the chain it sits. A value whose type is not listed fails every
 * test, and the method returns without writing anything.
 */
using System;
using System.Xml;
using Rebex.Exchange;
namespace ccyci
{
	/// <summary>
	/// Declares no fields or instance members, so calls share no state through this class and need
	/// no setup before use.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// The parameter is the abstract Enum type, so the value arrives boxed. A null value makes
		/// the first GetType call throw NullReferenceException before anything is written. A boxed
		/// Nullable enum that holds a value arrives as its underlying enum and dispatches normally,
		/// while one without a value arrives as null. The method returns void and reports nothing,
		/// so a caller cannot tell whether any branch matched.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Type objects are compared for exact identity rather than with is or assignability.
			// Enum types cannot be derived from, so exact comparison misses no subtype. An enum
			// with the same name in another namespace or assembly is a different Type, though, and
			// will not match. GetType is called afresh in each test, so a value of the last listed
			// type makes 128 calls.
			if (value.GetType() == typeof(ovgia) )
			{
				// The value is already a boxed reference, so the object cast leaves it as it is
				// and the enum cast unboxes it. Because the test above matched this exact type,
				// the unboxing cannot fail with InvalidCastException.
				ewfsp.ufrly(writer, (ovgia)(object)value);
				// Returning here ends the search once the value has been written. Without it,
				// every remaining test in the chain would still run for this value. If a type
				// appeared in the chain twice, its later branch would then write the value a
				// second time.
				return;
			}
			// Each further branch repeats the same three steps for one more enum type: test,
			// unbox, call. A new type is added by copying that shape with its own cast and callee,
			// with the cast type kept equal to the tested type so the unboxing matches what the
			// test proved.
			if (value.GetType() == typeof(wtfqm) )
			{
				vdkga.aaclk(writer, (wtfqm)(object)value);
				return;
			}
			if (value.GetType() == typeof(oanhu) )
			{
				zvdqm.athaq(writer, (oanhu)(object)value);
				return;
			}
			if (value.GetType() == typeof(pvwdg) )
			{
				kgqvb.otjcm(writer, (pvwdg)(object)value);
				return;
			}
			if (value.GetType() == typeof(xdbva) )
			{
				fskmd.tnqip(writer, (xdbva)(object)value);
				return;
			}
			if (value.GetType() == typeof(nknhf) )
			{
				ososm.efxob(writer, (nknhf)(object)value);
				return;
			}
			if (value.GetType() == typeof(dsynu) )
			{
				xwmnu.ugwul(writer, (dsynu)(object)value);
				return;
			}
			if (value.GetType() == typeof(qaydv) )
			{
				ehfjx.vztto(writer, (qaydv)(object)value);
				return;
			}
			if (value.GetType() == typeof(zhpvn) )
			{
				wlycz.ebfig(writer, (zhpvn)(object)value);
				return;
			}
			if (value.GetType() == typeof(vtwnv) )
			{
				tgigb.ersek(writer, (vtwnv)(object)value);
				return;
			}
			if (value.GetType() == typeof(lwpvf) )
			{
				lwjmc.fjxfc(writer, (lwpvf)(object)value);
				return;
			}
			if (value.GetType() == typeof(wbiws) )
			{
				uolgb.lyeod(writer, (wbiws)(object)value);
				return;
			}
			if (value.GetType() == typeof(fzcmu) )
			{
				bimvk.fdykl(writer, (fzcmu)(object)value);
				return;
			}
			if (value.GetType() == typeof(trhoc) )
			{
				efpnu.yvegi(writer, (trhoc)(object)value);
				return;
			}
			if (value.GetType() == typeof(ctoko) )
			{
				zwazi.biabg(writer, (ctoko)(object)value);
				return;
			}
			if (value.GetType() == typeof(aywmr) )
			{
				pxivc.xovph(writer, (aywmr)(object)value);
				return;
			}
			if (value.GetType() == typeof(zqyba) )
			{
				coxik.zogum(writer, (zqyba)(object)value);
				return;
			}
			if (value.GetType() == typeof(tjqki) )
			{
				nuxqb.jwqkf(writer, (tjqki)(object)value);
				return;
			}
			if (value.GetType() == typeof(trrlu) )
			{
				cyajj.igrmj(writer, (trrlu)(object)value);
				return;
			}
			// A SensitivityChoicesType value fails the 19 tests above and matches on this, the
			// 20th. Types near the top of the chain are found with fewer comparisons.
			if (value.GetType() == typeof(SensitivityChoicesType) )
			{
				// Only the callee sees the typed value, and it decides how each member of the enum
				// becomes XML. Changing the written form of one enum therefore touches its callee
				// and not this chain.
				czdwm.swbmf(writer, (SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(jtlfp) )
			{
				bkswg.hfhkn(writer, (jtlfp)(object)value);
				return;
			}
			if (value.GetType() == typeof(gaozj) )
			{
				kamqm.zcmws(writer, (gaozj)(object)value);
				return;
			}
			if (value.GetType() == typeof(bmiyr) )
			{
				yjmxk.zciuj(writer, (bmiyr)(object)value);
				return;
			}
			if (value.GetType() == typeof(uqeqq) )
			{
				itpdn.ljpwg(writer, (uqeqq)(object)value);
				return;
			}
			if (value.GetType() == typeof(puffr) )
			{
				iasou.khqvf(writer, (puffr)(object)value);
				return;
			}
			if (value.GetType() == typeof(qxefp) )
			{
				gqtfi.pclzm(writer, (qxefp)(object)value);
				return;
			}
			if (value.GetType() == typeof(cruxw) )
			{
				waddr.tyylf(writer, (cruxw)(object)value);
				return;
			}
			if (value.GetType() == typeof(gimqd) )
			{
				sqysw.lhjrh(writer, (gimqd)(object)value);
				return;
			}
			if (value.GetType() == typeof(mypkd) )
			{
				mqyoh.opyye(writer, (mypkd)(object)value);
				return;
			}
			if (value.GetType() == typeof(zmlsg) )
			{
				egavj.vclfy(writer, (zmlsg)(object)value);
				return;
			}
			if (value.GetType() == typeof(zwydg) )
			{
				pvfux.vczbs(writer, (zwydg)(object)value);
				return;
			}
			if (value.GetType() == typeof(oozij) )
			{
				nfbuw.wjshw(writer, (oozij)(object)value);
				return;
			}
			if (value.GetType() == typeof(iplsj) )
			{
				nqucz.fvdad(writer, (iplsj)(object)value);
				return;
			}
			if (value.GetType() == typeof(pujpz) )
			{
				zttbh.ixlcn(writer, (pujpz)(object)value);
				return;
			}
			if (value.GetType() == typeof(ogwzl) )
			{
				csdvb.msjik(writer, (ogwzl)(object)value);
				return;
			}
			if (value.GetType() == typeof(bxxsl) )
			{
				ccdrm.fdlhl(writer, (bxxsl)(object)value);
				return;
			}
			if (value.GetType() == typeof(rlktn) )
			{
				tyggd.wstor(writer, (rlktn)(object)value);
				return;
			}
			if (value.GetType() == typeof(odwxs) )
			{
				rjslx.zwckr(writer, (odwxs)(object)value);
				return;
			}
			if (value.GetType() == typeof(zpxfg) )
			{
				kjmqx.kudeo(writer, (zpxfg)(object)value);
				return;
			}
			if (value.GetType() == typeof(qymon) )
			{
				aelqo.otedx(writer, (qymon)(object)value);
				return;
			}
			if (value.GetType() == typeof(fqdav) )
			{
				joawt.jvjwg(writer, (fqdav)(object)value);
				return;
			}
			if (value.GetType() == typeof(vxnnq) )
			{
				yuswv.ztzlu(writer, (vxnnq)(object)value);
				return;
			}
			if (value.GetType() == typeof(wtzxw) )
			{
				jeezo.ytkgc(writer, (wtzxw)(object)value);
				return;
			}
			// A combined flags value, or a number with no named member, still has its enum's
			// runtime type. It takes the same branch as a named member, and only the callee
			// decides how such a value is written.
			if (value.GetType() == typeof(vwxeh) )
			{
				btwsl.dtjdp(writer, (vwxeh)(object)value);
				return;
			}
			if (value.GetType() == typeof(ofpts) )
			{
				sjcwh.aachl(writer, (ofpts)(object)value);
				return;
			}
			if (value.GetType() == typeof(tqhio) )
			{
				ookiy.hzqjl(writer, (tqhio)(object)value);
				return;
			}
			if (value.GetType() == typeof(xrjxt) )
			{
				colos.numjj(writer, (xrjxt)(object)value);
				return;
			}
			if (value.GetType() == typeof(mizkq) )
			{
				eiecu.opbia(writer, (mizkq)(object)value);
				return;
			}
			if (value.GetType() == typeof(lgvax) )
			{
				lxvuy.kjazw(writer, (lgvax)(object)value);
				return;
			}
			if (value.GetType() == typeof(tpvcn) )
			{
				wwuai.axgcm(writer, (tpvcn)(object)value);
				return;
			}
			if (value.GetType() == typeof(dfwaq) )
			{
				kyxal.kzvsv(writer, (dfwaq)(object)value);
				return;
			}
			if (value.GetType() == typeof(choyv) )
			{
				gzwwm.ppqog(writer, (choyv)(object)value);
				return;
			}
			if (value.GetType() == typeof(nmrxa) )
			{
				ndcfe.rzjga(writer, (nmrxa)(object)value);
				return;
			}
			if (value.GetType() == typeof(kecim) )
			{
				wtcqo.fdbyn(writer, (kecim)(object)value);
				return;
			}
			if (value.GetType() == typeof(dnlcn) )
			{
				scica.epawm(writer, (dnlcn)(object)value);
				return;
			}
			if (value.GetType() == typeof(adthr) )
			{
				qfyml.wfdwm(writer, (adthr)(object)value);
				return;
			}
			if (value.GetType() == typeof(xwyep) )
			{
				hfmul.ikknb(writer, (xwyep)(object)value);
				return;
			}
			if (value.GetType() == typeof(odztc) )
			{
				erpdh.zkyxx(writer, (odztc)(object)value);
				return;
			}
			if (value.GetType() == typeof(skxxn) )
			{
				fihef.cteot(writer, (skxxn)(object)value);
				return;
			}
			if (value.GetType() == typeof(ivxzl) )
			{
				iimcu.fpxcx(writer, (ivxzl)(object)value);
				return;
			}
			if (value.GetType() == typeof(zqgti) )
			{
				vashn.jxxgc(writer, (zqgti)(object)value);
				return;
			}
			if (value.GetType() == typeof(nfivo) )
			{
				nlvtg.jbbfh(writer, (nfivo)(object)value);
				return;
			}
			if (value.GetType() == typeof(ymiwn) )
			{
				pcvvk.kubrs(writer, (ymiwn)(object)value);
				return;
			}
			if (value.GetType() == typeof(xbcor) )
			{
				czgui.zrjnd(writer, (xbcor)(object)value);
				return;
			}
			// A value of this type matches on the 65th test. As long as no type is listed twice,
			// the order of the chain decides only how many comparisons a value costs, not which
			// branch it takes.
			if (value.GetType() == typeof(rpwix) )
			{
				ssbun.zqhco(writer, (rpwix)(object)value);
				return;
			}
			if (value.GetType() == typeof(fkymn) )
			{
				rayef.fcdyn(writer, (fkymn)(object)value);
				return;
			}
			if (value.GetType() == typeof(hguyx) )
			{
				pbpzq.yeugm(writer, (hguyx)(object)value);
				return;
			}
			if (value.GetType() == typeof(djvgk) )
			{
				gqoqg.wzljz(writer, (djvgk)(object)value);
				return;
			}
			if (value.GetType() == typeof(vpduy) )
			{
				ymjry.acewz(writer, (vpduy)(object)value);
				return;
			}
			if (value.GetType() == typeof(vtrdq) )
			{
				ngcfb.suyyj(writer, (vtrdq)(object)value);
				return;
			}
			if (value.GetType() == typeof(dijdz) )
			{
				eoaqb.qlcqf(writer, (dijdz)(object)value);
				return;
			}
			if (value.GetType() == typeof(esaak) )
			{
				vzscf.ogprb(writer, (esaak)(object)value);
				return;
			}
			if (value.GetType() == typeof(vqarg) )
			{
				bwyiy.ohzte(writer, (vqarg)(object)value);
				return;
			}
			if (value.GetType() == typeof(iznij) )
			{
				xwflz.nhcva(writer, (iznij)(object)value);
				return;
			}
			if (value.GetType() == typeof(qztjh) )
			{
				vxfex.tamrw(writer, (qztjh)(object)value);
				return;
			}
			if (value.GetType() == typeof(mvbeu) )
			{
				ehwdb.nzfce(writer, (mvbeu)(object)value);
				return;
			}
			if (value.GetType() == typeof(hwyox) )
			{
				beijv.aksnw(writer, (hwyox)(object)value);
				return;
			}
			if (value.GetType() == typeof(hgtnq) )
			{
				rprcf.fipxe(writer, (hgtnq)(object)value);
				return;
			}
			if (value.GetType() == typeof(plfmb) )
			{
				dadja.ofacb(writer, (plfmb)(object)value);
				return;
			}
			if (value.GetType() == typeof(fmghw) )
			{
				vkbwe.lpuky(writer, (fmghw)(object)value);
				return;
			}
			if (value.GetType() == typeof(hyqcu) )
			{
				kqywt.qnvsk(writer, (hyqcu)(object)value);
				return;
			}
			if (value.GetType() == typeof(eihys) )
			{
				qhdsl.dwwee(writer, (eihys)(object)value);
				return;
			}
			if (value.GetType() == typeof(foqwo) )
			{
				tgpli.kzliu(writer, (foqwo)(object)value);
				return;
			}
			if (value.GetType() == typeof(fwlwy) )
			{
				wrczy.qdldr(writer, (fwlwy)(object)value);
				return;
			}
			if (value.GetType() == typeof(uantd) )
			{
				zicwk.hyrxd(writer, (uantd)(object)value);
				return;
			}
			if (value.GetType() == typeof(uffqy) )
			{
				nuxto.tglfo(writer, (uffqy)(object)value);
				return;
			}
			if (value.GetType() == typeof(xpgld) )
			{
				aeoou.drgld(writer, (xpgld)(object)value);
				return;
			}
			if (value.GetType() == typeof(dofqh) )
			{
				xnrmh.knjcw(writer, (dofqh)(object)value);
				return;
			}
			if (value.GetType() == typeof(zxpjy) )
			{
				lgppx.unldo(writer, (zxpjy)(object)value);
				return;
			}
			if (value.GetType() == typeof(fzkdv) )
			{
				pdimp.idhgl(writer, (fzkdv)(object)value);
				return;
			}
			if (value.GetType() == typeof(viwar) )
			{
				saxfg.aqkdl(writer, (viwar)(object)value);
				return;
			}
			if (value.GetType() == typeof(oagmo) )
			{
				ixeuq.khhli(writer, (oagmo)(object)value);
				return;
			}
			if (value.GetType() == typeof(hngnu) )
			{
				nhyxo.ngqms(writer, (hngnu)(object)value);
				return;
			}
			if (value.GetType() == typeof(csltr) )
			{
				vernz.rdofj(writer, (csltr)(object)value);
				return;
			}
			if (value.GetType() == typeof(vmfgu) )
			{
				mafhp.gubgg(writer, (vmfgu)(object)value);
				return;
			}
			if (value.GetType() == typeof(rvfrx) )
			{
				zhmfu.bcrtd(writer, (rvfrx)(object)value);
				return;
			}
			if (value.GetType() == typeof(hklri) )
			{
				scxfs.wqpzz(writer, (hklri)(object)value);
				return;
			}
			if (value.GetType() == typeof(bwmco) )
			{
				wkaae.nqqva(writer, (bwmco)(object)value);
				return;
			}
			if (value.GetType() == typeof(chnut) )
			{
				zfawz.rvzea(writer, (chnut)(object)value);
				return;
			}
			if (value.GetType() == typeof(mgmlf) )
			{
				nvczb.aqchq(writer, (mgmlf)(object)value);
				return;
			}
			if (value.GetType() == typeof(ehrmx) )
			{
				zwwiu.hlgwf(writer, (ehrmx)(object)value);
				return;
			}
			if (value.GetType() == typeof(flrha) )
			{
				vxnpo.bmrlp(writer, (flrha)(object)value);
				return;
			}
			// No branch catches exceptions, so anything a callee throws propagates out of this
			// method unchanged. That includes an error from the writer when it is asked to write
			// in an invalid state.
			if (value.GetType() == typeof(zmewq) )
			{
				mltgv.plsct(writer, (zmewq)(object)value);
				return;
			}
			if (value.GetType() == typeof(ohzym) )
			{
				lddtn.idowx(writer, (ohzym)(object)value);
				return;
			}
			if (value.GetType() == typeof(eddgm) )
			{
				krtmc.qeamc(writer, (eddgm)(object)value);
				return;
			}
			if (value.GetType() == typeof(bozwf) )
			{
				ipzhc.iqinq(writer, (bozwf)(object)value);
				return;
			}
			if (value.GetType() == typeof(msiqj) )
			{
				xyzpu.zahpa(writer, (msiqj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ypttu) )
			{
				jlvhu.dnmsn(writer, (ypttu)(object)value);
				return;
			}
			if (value.GetType() == typeof(kmrgo) )
			{
				znhat.gvnld(writer, (kmrgo)(object)value);
				return;
			}
			if (value.GetType() == typeof(oyhko) )
			{
				sstip.nqyhz(writer, (oyhko)(object)value);
				return;
			}
			if (value.GetType() == typeof(mfmyc) )
			{
				eojnz.duyqc(writer, (mfmyc)(object)value);
				return;
			}
			if (value.GetType() == typeof(euvzr) )
			{
				stwvc.crabl(writer, (euvzr)(object)value);
				return;
			}
			if (value.GetType() == typeof(zzgjj) )
			{
				rdmvx.judko(writer, (zzgjj)(object)value);
				return;
			}
			if (value.GetType() == typeof(vvqyi) )
			{
				vuaoo.ahodn(writer, (vvqyi)(object)value);
				return;
			}
			if (value.GetType() == typeof(fijvx) )
			{
				lgkkr.bzwwl(writer, (fijvx)(object)value);
				return;
			}
			if (value.GetType() == typeof(wubhk) )
			{
				ikkgn.bfrxy(writer, (wubhk)(object)value);
				return;
			}
			if (value.GetType() == typeof(remiy) )
			{
				qciro.nnrlr(writer, (remiy)(object)value);
				return;
			}
			if (value.GetType() == typeof(eejmx) )
			{
				jfeyy.xbffu(writer, (eejmx)(object)value);
				return;
			}
			if (value.GetType() == typeof(zowtu) )
			{
				epnfl.ouojk(writer, (zowtu)(object)value);
				return;
			}
			if (value.GetType() == typeof(qzeag) )
			{
				bptxt.busky(writer, (qzeag)(object)value);
				return;
			}
			if (value.GetType() == typeof(tkbzs) )
			{
				yjilw.xxpub(writer, (tkbzs)(object)value);
				return;
			}
			if (value.GetType() == typeof(owoen) )
			{
				tenow.swmiy(writer, (owoen)(object)value);
				return;
			}
			if (value.GetType() == typeof(qydes) )
			{
				yopcb.zzurv(writer, (qydes)(object)value);
				return;
			}
			if (value.GetType() == typeof(tphpd) )
			{
				twxtl.nmvms(writer, (tphpd)(object)value);
				return;
			}
			if (value.GetType() == typeof(bacrm) )
			{
				dpdyd.kkehk(writer, (bacrm)(object)value);
				return;
			}
			if (value.GetType() == typeof(erkdo) )
			{
				cyguh.ummzt(writer, (erkdo)(object)value);
				return;
			}
			if (value.GetType() == typeof(tjsro) )
			{
				krbri.kpudh(writer, (tjsro)(object)value);
				return;
			}
			// This is the 128th and last test: a value of this type first pays for 127 failed
			// comparisons. A value of an unlisted enum type pays for all 128, then falls out of
			// the method without writing or throwing, leaving the XML output unchanged.
			if (value.GetType() == typeof(vyqvv) )
			{
				qidua.gamjm(writer, (vyqvv)(object)value);
				return;
			}
		}
	}
}
