/*
 * Writes a boxed enumeration value to an XmlWriter by finding its exact runtime type and handing
 * it to the static write method paired with that type. WriteValue is the only entry point and
 * keeps no state, so calls can come in any order and each call writes at most one value. The
 * caller owns the writer and must position it where the value belongs, since the paired method
 * writes at the writer's current position. The form that ends up in the XML is decided entirely by
 * the paired method, not here. To support a new enumeration, add one more type test and call to
 * the chain, or its values are skipped without any output or error.
 */
using System;
using System.Xml;

namespace fxjsd {
	/// <summary>
	/// Serializes a single property by calling corresponding type's static write method.
	/// </summary>
	internal class EnumValueSerializer {
		/// <summary>
		/// Calls the static write method of the serializer class of one of ENUM types.
		/// </summary>
		public static void WriteValue(XmlWriter writer, Enum value) {
			// Each test compares the exact runtime type, so a value matches one branch at most,
			// and the order of the tests only affects how many comparisons are made before the
			// match. For example, a value of type chdne fails the first three tests and matches
			// the fourth. It is then passed to tpixm.viknt, and none of the later tests run. The
			// double cast first goes to object and then unboxes to the concrete enumeration,
			// because the parameter is typed as the Enum base class. A value whose type is in none
			// of the branches falls through the chain and the method returns without writing
			// anything. A null value throws on the first GetType call, before any branch runs. One
			// of the types is written with its full namespace-qualified name rather than a short
			// name, and it dispatches in the same way as all the others.
			if (value.GetType() == typeof(ebjcy))
				exeij.bgjhx(writer, (ebjcy)(object)value);
			else if (value.GetType() == typeof(oyeoo))
				bwkdb.zjnus(writer, (oyeoo)(object)value);
			else if (value.GetType() == typeof(znpym))
				uxdct.sbwel(writer, (znpym)(object)value);
			else if (value.GetType() == typeof(chdne))
				tpixm.viknt(writer, (chdne)(object)value);
			else if (value.GetType() == typeof(xqtgq))
				ckvva.ubqyb(writer, (xqtgq)(object)value);
			else if (value.GetType() == typeof(chkke))
				bslft.musxb(writer, (chkke)(object)value);
			else if (value.GetType() == typeof(yariz))
				bucnp.dnalk(writer, (yariz)(object)value);
			else if (value.GetType() == typeof(nlunh))
				dnjqk.gqcjj(writer, (nlunh)(object)value);
			else if (value.GetType() == typeof(odytq))
				yfyra.qawmr(writer, (odytq)(object)value);
			else if (value.GetType() == typeof(yvesj))
				buwcj.wevif(writer, (yvesj)(object)value);
			else if (value.GetType() == typeof(hgrqa))
				ycchb.odqdf(writer, (hgrqa)(object)value);
			else if (value.GetType() == typeof(rbuuq))
				zwtac.uyrbk(writer, (rbuuq)(object)value);
			else if (value.GetType() == typeof(malrt))
				mtlpu.dxunz(writer, (malrt)(object)value);
			else if (value.GetType() == typeof(sacyp))
				fshfu.euehh(writer, (sacyp)(object)value);
			else if (value.GetType() == typeof(nrdnl))
				fbpos.jwupb(writer, (nrdnl)(object)value);
			else if (value.GetType() == typeof(lwdxv))
				qrssa.hfnch(writer, (lwdxv)(object)value);
			else if (value.GetType() == typeof(msmnw))
				rxwfu.gukbc(writer, (msmnw)(object)value);
			else if (value.GetType() == typeof(tapvg))
				vtvsg.dfsuo(writer, (tapvg)(object)value);
			else if (value.GetType() == typeof(vnndb))
				hlwoh.dfcfl(writer, (vnndb)(object)value);
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				qpobq.hgsit(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			else if (value.GetType() == typeof(hwvoa))
				enzfr.iswym(writer, (hwvoa)(object)value);
			else if (value.GetType() == typeof(gxtmt))
				uxdsk.ygliq(writer, (gxtmt)(object)value);
			else if (value.GetType() == typeof(tkngt))
				lbeop.btrwh(writer, (tkngt)(object)value);
			else if (value.GetType() == typeof(rlvwm))
				rzafj.dargc(writer, (rlvwm)(object)value);
			else if (value.GetType() == typeof(xepiu))
				sbwna.abajn(writer, (xepiu)(object)value);
			else if (value.GetType() == typeof(onwfq))
				gqhfu.aaqps(writer, (onwfq)(object)value);
			else if (value.GetType() == typeof(qlwdb))
				vezxt.plqlt(writer, (qlwdb)(object)value);
			else if (value.GetType() == typeof(dpubn))
				jraqx.lruks(writer, (dpubn)(object)value);
			else if (value.GetType() == typeof(qnjum))
				plege.glrhv(writer, (qnjum)(object)value);
			else if (value.GetType() == typeof(twcyl))
				qkugh.lcpww(writer, (twcyl)(object)value);
			else if (value.GetType() == typeof(odlgb))
				sxeix.cojab(writer, (odlgb)(object)value);
			else if (value.GetType() == typeof(vvlpa))
				usnuo.lthhe(writer, (vvlpa)(object)value);
			else if (value.GetType() == typeof(dhxif))
				iiubr.syuci(writer, (dhxif)(object)value);
			else if (value.GetType() == typeof(rmjul))
				bdemq.bpnju(writer, (rmjul)(object)value);
			else if (value.GetType() == typeof(smddo))
				bbcmp.entbv(writer, (smddo)(object)value);
			else if (value.GetType() == typeof(jurjd))
				kjezg.vnhbt(writer, (jurjd)(object)value);
			else if (value.GetType() == typeof(rbpoq))
				qaceo.tgukd(writer, (rbpoq)(object)value);
			else if (value.GetType() == typeof(sqzuj))
				hvvhh.qxxmd(writer, (sqzuj)(object)value);
			else if (value.GetType() == typeof(bdqwl))
				zzurk.lzsny(writer, (bdqwl)(object)value);
			else if (value.GetType() == typeof(odvne))
				dinrw.onjsf(writer, (odvne)(object)value);
			else if (value.GetType() == typeof(nmskt))
				ersmw.bspnj(writer, (nmskt)(object)value);
			else if (value.GetType() == typeof(hytxe))
				anfzd.niptm(writer, (hytxe)(object)value);
			else if (value.GetType() == typeof(vhctt))
				zwbos.ftdid(writer, (vhctt)(object)value);
			else if (value.GetType() == typeof(ersig))
				knvlq.dbnjx(writer, (ersig)(object)value);
			else if (value.GetType() == typeof(xfmbx))
				kurkr.llfpe(writer, (xfmbx)(object)value);
			else if (value.GetType() == typeof(zavko))
				hadkc.hxdqh(writer, (zavko)(object)value);
			else if (value.GetType() == typeof(rzhls))
				fqygv.uiuep(writer, (rzhls)(object)value);
			else if (value.GetType() == typeof(niwwl))
				yvrvq.ppnmm(writer, (niwwl)(object)value);
			else if (value.GetType() == typeof(gcrfo))
				xpkth.xijgl(writer, (gcrfo)(object)value);
			else if (value.GetType() == typeof(qocfb))
				apuup.umfzy(writer, (qocfb)(object)value);
			else if (value.GetType() == typeof(ahqlb))
				pxxdc.tmmwy(writer, (ahqlb)(object)value);
			else if (value.GetType() == typeof(etbmm))
				mwvlc.auajp(writer, (etbmm)(object)value);
			else if (value.GetType() == typeof(tnpzx))
				woulc.igyir(writer, (tnpzx)(object)value);
			else if (value.GetType() == typeof(etxsk))
				kejtg.rmfvl(writer, (etxsk)(object)value);
			else if (value.GetType() == typeof(ftxkv))
				igakl.cmigc(writer, (ftxkv)(object)value);
			else if (value.GetType() == typeof(cqnuk))
				dyhpk.hnroy(writer, (cqnuk)(object)value);
			else if (value.GetType() == typeof(hwhfx))
				vxwtn.oyaix(writer, (hwhfx)(object)value);
			else if (value.GetType() == typeof(dfeic))
				aetfn.ussqk(writer, (dfeic)(object)value);
			else if (value.GetType() == typeof(txjwy))
				nvsms.xlqhp(writer, (txjwy)(object)value);
			else if (value.GetType() == typeof(iqhfy))
				vvxdg.mvmmf(writer, (iqhfy)(object)value);
			else if (value.GetType() == typeof(uyaui))
				bbqhb.dmtlz(writer, (uyaui)(object)value);
			else if (value.GetType() == typeof(txtgs))
				pvhsz.nixyl(writer, (txtgs)(object)value);
			else if (value.GetType() == typeof(yhvfr))
				evciw.lwluw(writer, (yhvfr)(object)value);
			else if (value.GetType() == typeof(ihiyq))
				cugeb.kblwc(writer, (ihiyq)(object)value);
			else if (value.GetType() == typeof(cejyx))
				xbbhn.gqupp(writer, (cejyx)(object)value);
			else if (value.GetType() == typeof(pzyoj))
				fxagk.dqsxo(writer, (pzyoj)(object)value);
			else if (value.GetType() == typeof(qgels))
				itquh.uwwqv(writer, (qgels)(object)value);
			else if (value.GetType() == typeof(hstif))
				vayai.ttwck(writer, (hstif)(object)value);
			else if (value.GetType() == typeof(wypdd))
				wxiiy.yymyd(writer, (wypdd)(object)value);
			else if (value.GetType() == typeof(adtlu))
				denbr.yebmw(writer, (adtlu)(object)value);
			else if (value.GetType() == typeof(juyqb))
				fokiw.oweis(writer, (juyqb)(object)value);
			else if (value.GetType() == typeof(aejrw))
				bnnwv.whkwr(writer, (aejrw)(object)value);
			else if (value.GetType() == typeof(hnzgl))
				ibyhb.samvd(writer, (hnzgl)(object)value);
			else if (value.GetType() == typeof(cyrrj))
				vtooj.jfbax(writer, (cyrrj)(object)value);
			else if (value.GetType() == typeof(zeier))
				otfib.zjekf(writer, (zeier)(object)value);
			else if (value.GetType() == typeof(sqtqy))
				vgxbu.cuckv(writer, (sqtqy)(object)value);
			else if (value.GetType() == typeof(kwqdt))
				thmgw.odfjz(writer, (kwqdt)(object)value);
			else if (value.GetType() == typeof(cchwi))
				zifmy.uxisf(writer, (cchwi)(object)value);
			else if (value.GetType() == typeof(kjqtf))
				oyjtc.todqu(writer, (kjqtf)(object)value);
			else if (value.GetType() == typeof(vfubv))
				eumuu.yneby(writer, (vfubv)(object)value);
			else if (value.GetType() == typeof(yktxv))
				lejgs.yummx(writer, (yktxv)(object)value);
			else if (value.GetType() == typeof(pyytr))
				elmcb.syoym(writer, (pyytr)(object)value);
			else if (value.GetType() == typeof(miocv))
				dmoin.ptrdc(writer, (miocv)(object)value);
			else if (value.GetType() == typeof(mooff))
				mnlhp.umznk(writer, (mooff)(object)value);
			else if (value.GetType() == typeof(vosce))
				fjxpk.ruiev(writer, (vosce)(object)value);
			else if (value.GetType() == typeof(ejkhl))
				qshdo.hdrky(writer, (ejkhl)(object)value);
			else if (value.GetType() == typeof(wehmq))
				tsrlo.ummfe(writer, (wehmq)(object)value);
			else if (value.GetType() == typeof(znxai))
				gzauq.rqmlo(writer, (znxai)(object)value);
			else if (value.GetType() == typeof(azbjm))
				asbnp.bjart(writer, (azbjm)(object)value);
			else if (value.GetType() == typeof(jopzo))
				osmva.dqhvc(writer, (jopzo)(object)value);
			else if (value.GetType() == typeof(spewc))
				ucfpc.edqua(writer, (spewc)(object)value);
			else if (value.GetType() == typeof(aukjy))
				gikzq.papsn(writer, (aukjy)(object)value);
			else if (value.GetType() == typeof(hsgxz))
				kyefh.yllun(writer, (hsgxz)(object)value);
			else if (value.GetType() == typeof(txkjo))
				szkvo.rnbpg(writer, (txkjo)(object)value);
			else if (value.GetType() == typeof(oneuh))
				goyon.pxewi(writer, (oneuh)(object)value);
			else if (value.GetType() == typeof(zabae))
				mvjxy.jurgj(writer, (zabae)(object)value);
			else if (value.GetType() == typeof(qnboy))
				cwfcm.bjfnj(writer, (qnboy)(object)value);
			else if (value.GetType() == typeof(fokrf))
				kajpq.xfqzt(writer, (fokrf)(object)value);
			else if (value.GetType() == typeof(hmscm))
				xnnao.kqaju(writer, (hmscm)(object)value);
			else if (value.GetType() == typeof(rezfw))
				ypzob.sdqqs(writer, (rezfw)(object)value);
			else if (value.GetType() == typeof(cqomy))
				uhcvy.bkduz(writer, (cqomy)(object)value);
			else if (value.GetType() == typeof(xgqtd))
				ihbgp.cpgxl(writer, (xgqtd)(object)value);
			else if (value.GetType() == typeof(ldcia))
				yjfas.gvqse(writer, (ldcia)(object)value);
			else if (value.GetType() == typeof(qbuec))
				tyljj.mzuoe(writer, (qbuec)(object)value);
			else if (value.GetType() == typeof(xzbbq))
				rfqwm.bdvza(writer, (xzbbq)(object)value);
			else if (value.GetType() == typeof(eswbe))
				uwesq.urdqv(writer, (eswbe)(object)value);
			else if (value.GetType() == typeof(wawpn))
				izaus.kvjxp(writer, (wawpn)(object)value);
			else if (value.GetType() == typeof(ukoxu))
				qkizd.jffjn(writer, (ukoxu)(object)value);
			else if (value.GetType() == typeof(ohreg))
				qaqxd.nkxzl(writer, (ohreg)(object)value);
			else if (value.GetType() == typeof(omjpf))
				wpcrv.scnan(writer, (omjpf)(object)value);
			else if (value.GetType() == typeof(hhoib))
				wvcoc.nvlgu(writer, (hhoib)(object)value);
			else if (value.GetType() == typeof(hqvlo))
				avnqz.sxchy(writer, (hqvlo)(object)value);
			else if (value.GetType() == typeof(zbqla))
				tvybu.xtusy(writer, (zbqla)(object)value);
			else if (value.GetType() == typeof(khhhh))
				espve.ltgwp(writer, (khhhh)(object)value);
			else if (value.GetType() == typeof(luncg))
				hkzvi.xidte(writer, (luncg)(object)value);
			else if (value.GetType() == typeof(dxddh))
				iqded.fogto(writer, (dxddh)(object)value);
			else if (value.GetType() == typeof(fdjmi))
				ldrxr.ippgs(writer, (fdjmi)(object)value);
			else if (value.GetType() == typeof(flkjn))
				vvmtd.wjclx(writer, (flkjn)(object)value);
			else if (value.GetType() == typeof(gykpi))
				nhzcr.xyiby(writer, (gykpi)(object)value);
			else if (value.GetType() == typeof(yslyw))
				tprmv.ksmpx(writer, (yslyw)(object)value);
			else if (value.GetType() == typeof(opmbz))
				fauzk.akwfq(writer, (opmbz)(object)value);
			else if (value.GetType() == typeof(whrrd))
				vhibt.jadtp(writer, (whrrd)(object)value);
			else if (value.GetType() == typeof(gekpr))
				zqbxc.xsbre(writer, (gekpr)(object)value);
			else if (value.GetType() == typeof(owvnh))
				kjhdi.gwoge(writer, (owvnh)(object)value);
			else if (value.GetType() == typeof(wghqa))
				xpbnx.drrrd(writer, (wghqa)(object)value);
			else if (value.GetType() == typeof(odoic))
				nmesv.jzaqd(writer, (odoic)(object)value);
			else if (value.GetType() == typeof(jmdbu))
				qjalp.tctpr(writer, (jmdbu)(object)value);
			else if (value.GetType() == typeof(cfemt))
				hsjrh.yhkee(writer, (cfemt)(object)value);
		}
	}
}
