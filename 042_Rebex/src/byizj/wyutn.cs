/*
 * Routes a boxed enumeration value to a writer routine chosen by the value's exact runtime type,
 * so a caller holding only a System.Enum still reaches the matching per-type output code. The
 * single static method tests the runtime type against a fixed chain of enum types. On a match, it
 * unboxes the value and passes it, together with the same XmlWriter, to a static method on another
 * class, then returns at once. The class has no fields, so the only thing shared between calls is
 * the writer the caller supplies, which is forwarded unchanged. A value whose type is not in the
 * chain falls through to the end, and nothing is passed on.
 */
using System;
using System.Xml;
using Rebex.IO;
using Rebex.Net;

namespace byizj
{
	/// <summary>
	/// Its only member is static, so the class is used without ever creating an instance, and it
	/// carries no state from one call to the next.
	/// </summary>
	internal class wyutn
	{
		/// <summary>
		/// Precondition: value must not be null, because the first test calls value.GetType() and
		/// would throw NullReferenceException before any branch runs. writer is not checked here;
		/// it is forwarded as given, so a null writer matters only to whichever handler receives
		/// it. The method returns void, so a successful dispatch and the no-match case look the
		/// same to the caller.
		/// </summary>
		public static void vfhdy(XmlWriter writer, System.Enum value)
		{
			// The comparison is exact type identity, not an assignability check. Each listed enum
			// type is distinct, so at most one test in the chain can be true, and branch order
			// changes only how many comparisons run before a match, never which handler is chosen.
			// GetType is called again in every test rather than being stored once.
			if (value.GetType() == typeof(ztkop))
			{
				// The double cast unboxes the boxed enum. The test just above guarantees that its
				// runtime type is exactly ztkop, so the unbox cannot fail with
				// InvalidCastException here. The same reasoning holds for every later branch,
				// because each cast names the same type as its own test.
				xozsf.sngcg(writer, (ztkop)(object)value);
				// Returning right after the handler call skips the rest of the chain. Without the
				// return, control would run on through every later comparison: all of them would
				// be false, but each would still cost a GetType call, and a later branch could
				// never fire anyway because the tests are exclusive.
				return ;
			}
			if (value.GetType() == typeof(cmreo))
			{
				iblbg.ydnql(writer, (cmreo)(object)value);
				return ;
			}
			if (value.GetType() == typeof(bccjk))
			{
				mfuea.egtsq(writer, (bccjk)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ntmrx))
			{
				// A value of a matching type is forwarded even when it is not a named member of
				// that enum, for example an integer cast to the type. No Enum.IsDefined check
				// happens here, so such values reach the handler unchanged and the handler alone
				// decides what to do with them.
				zdxbw.xnolk(writer, (ntmrx)(object)value);
				return ;
			}
			if (value.GetType() == typeof(yfdzo))
			{
				xrsdo.urgwn(writer, (yfdzo)(object)value);
				return ;
			}
			if (value.GetType() == typeof(mynng))
			{
				cmass.ohwzb(writer, (mynng)(object)value);
				return ;
			}
			if (value.GetType() == typeof(rxupa))
			{
				dwzjm.eboog(writer, (rxupa)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zjsaq))
			{
				uzvda.maqpf(writer, (zjsaq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(qkefs))
			{
				mzagu.xhnzd(writer, (qkefs)(object)value);
				return ;
			}
			if (value.GetType() == typeof(eeblk))
			{
				mnszy.atdfv(writer, (eeblk)(object)value);
				return ;
			}
			if (value.GetType() == typeof(cxurz))
			{
				diuxq.wvrib(writer, (cxurz)(object)value);
				return ;
			}
			if (value.GetType() == typeof(elaqq))
			{
				tfver.rtwuz(writer, (elaqq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(isnfb))
			{
				jwaxk.ocmkk(writer, (isnfb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nzpnq))
			{
				zsutp.vldzh(writer, (nzpnq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zqqaw))
			{
				szulm.nzsgv(writer, (zqqaw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(wmzir))
			{
				efpxq.gyawn(writer, (wmzir)(object)value);
				return ;
			}
			if (value.GetType() == typeof(mlymj))
			{
				gkllm.pkkvm(writer, (mlymj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ucenz))
			{
				tgdhp.prhsz(writer, (ucenz)(object)value);
				return ;
			}
			if (value.GetType() == typeof(xfxbt))
			{
				wzoky.ilwhi(writer, (xfxbt)(object)value);
				return ;
			}
			// This is the only branch that names its type by its full namespace. The using
			// directives at the top import System, System.Xml, Rebex.IO and Rebex.Net but not
			// Rebex.Exchange, so the short name SensitivityChoicesType would not resolve through
			// them.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The cast repeats the fully qualified name used in the test. Keeping the test and
				// the cast on the same type is what makes the unbox safe, just as in the
				// short-named branches.
				txaqo.kmjau(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return ;
			}
			if (value.GetType() == typeof(hxiig))
			{
				jysqd.cvuul(writer, (hxiig)(object)value);
				return ;
			}
			if (value.GetType() == typeof(xrzzx))
			{
				bmodv.mllwl(writer, (xrzzx)(object)value);
				return ;
			}
			if (value.GetType() == typeof(edhcw))
			{
				msbmh.wucwl(writer, (edhcw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(hbkst))
			{
				esjvk.ssxyu(writer, (hbkst)(object)value);
				return ;
			}
			if (value.GetType() == typeof(yuwnq))
			{
				zjqtw.cntcu(writer, (yuwnq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zhzcd))
			{
				kysrh.ljtuo(writer, (zhzcd)(object)value);
				return ;
			}
			if (value.GetType() == typeof(mkkmb))
			{
				zdvsz.kxyaq(writer, (mkkmb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ynsae))
			{
				ldqfm.daduj(writer, (ynsae)(object)value);
				return ;
			}
			if (value.GetType() == typeof(eozin))
			{
				eiwwg.zqgyf(writer, (eozin)(object)value);
				return ;
			}
			if (value.GetType() == typeof(aobam))
			{
				warpv.dtubc(writer, (aobam)(object)value);
				return ;
			}
			if (value.GetType() == typeof(pxctt))
			{
				ohbzn.mvnhg(writer, (pxctt)(object)value);
				return ;
			}
			if (value.GetType() == typeof(hhoju))
			{
				pqmuw.qzsfp(writer, (hhoju)(object)value);
				return ;
			}
			if (value.GetType() == typeof(tnyxl))
			{
				bjvii.fctkx(writer, (tnyxl)(object)value);
				return ;
			}
			if (value.GetType() == typeof(gydrg))
			{
				uomza.gnltv(writer, (gydrg)(object)value);
				return ;
			}
			if (value.GetType() == typeof(tdxml))
			{
				zkthu.fcbnk(writer, (tdxml)(object)value);
				return ;
			}
			if (value.GetType() == typeof(fotfc))
			{
				qwezh.eaytq(writer, (fotfc)(object)value);
				return ;
			}
			if (value.GetType() == typeof(vppha))
			{
				iebpy.mxgku(writer, (vppha)(object)value);
				return ;
			}
			if (value.GetType() == typeof(kejhb))
			{
				xeqay.ultpm(writer, (kejhb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(xllme))
			{
				ldpdy.wyziy(writer, (xllme)(object)value);
				return ;
			}
			if (value.GetType() == typeof(pjtts))
			{
				gbyna.encxj(writer, (pjtts)(object)value);
				return ;
			}
			if (value.GetType() == typeof(gcrex))
			{
				czsjo.vlyuu(writer, (gcrex)(object)value);
				return ;
			}
			// To support another enum type, add one more test-and-call pair in this same shape.
			// Because the tests are mutually exclusive, any position in the chain is correct.
			// Placing it earlier makes that type's lookup cheaper, but every type after it then
			// pays one more comparison.
			if (value.GetType() == typeof(zlzyj))
			{
				adxum.wmdgu(writer, (zlzyj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(kpkwz))
			{
				hbtaf.duyjo(writer, (kpkwz)(object)value);
				return ;
			}
			if (value.GetType() == typeof(oqfek))
			{
				hzhny.udtkw(writer, (oqfek)(object)value);
				return ;
			}
			if (value.GetType() == typeof(sknal))
			{
				yqhqa.mbguk(writer, (sknal)(object)value);
				return ;
			}
			if (value.GetType() == typeof(gvyke))
			{
				ryyfs.dqgtu(writer, (gvyke)(object)value);
				return ;
			}
			if (value.GetType() == typeof(xenpq))
			{
				gkmcn.whvne(writer, (xenpq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nvvln))
			{
				jadsj.lgxxk(writer, (nvvln)(object)value);
				return ;
			}
			if (value.GetType() == typeof(plblv))
			{
				iezpv.vihqd(writer, (plblv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(alwmy))
			{
				qgbpg.aehqe(writer, (alwmy)(object)value);
				return ;
			}
			if (value.GetType() == typeof(udcca))
			{
				xdrof.ahvpl(writer, (udcca)(object)value);
				return ;
			}
			if (value.GetType() == typeof(uufzm))
			{
				pmzbm.msptg(writer, (uufzm)(object)value);
				return ;
			}
			if (value.GetType() == typeof(kdhmn))
			{
				hdexl.inmsh(writer, (kdhmn)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ftvwo))
			{
				zadkh.sbmia(writer, (ftvwo)(object)value);
				return ;
			}
			if (value.GetType() == typeof(lpqpb))
			{
				rorim.tvqes(writer, (lpqpb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(qpvrr))
			{
				zmtze.fghsy(writer, (qpvrr)(object)value);
				return ;
			}
			if (value.GetType() == typeof(rvsgw))
			{
				ugknp.comcc(writer, (rvsgw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(vxrdb))
			{
				vvdrj.hprhh(writer, (vxrdb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ceahd))
			{
				iavcu.pqfbp(writer, (ceahd)(object)value);
				return ;
			}
			if (value.GetType() == typeof(qxchy))
			{
				eiiww.cprtt(writer, (qxchy)(object)value);
				return ;
			}
			if (value.GetType() == typeof(udsze))
			{
				iqlhs.ysdse(writer, (udsze)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zuivz))
			{
				pjbqa.evsto(writer, (zuivz)(object)value);
				return ;
			}
			if (value.GetType() == typeof(iiauj))
			{
				vixqq.oxopg(writer, (iiauj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(fegqa))
			{
				yqbcl.pmhbu(writer, (fegqa)(object)value);
				return ;
			}
			if (value.GetType() == typeof(rbbjh))
			{
				slxga.lzgpg(writer, (rbbjh)(object)value);
				return ;
			}
			if (value.GetType() == typeof(vmnkk))
			{
				jkdau.hhemz(writer, (vmnkk)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nmxxn))
			{
				imkxj.jnsts(writer, (nmxxn)(object)value);
				return ;
			}
			if (value.GetType() == typeof(scbep))
			{
				lhvvh.dzxce(writer, (scbep)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ukecy))
			{
				qqzsa.rywdj(writer, (ukecy)(object)value);
				return ;
			}
			if (value.GetType() == typeof(cykqj))
			{
				mqcdt.riiml(writer, (cykqj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nltod))
			{
				rpoij.sphly(writer, (nltod)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ltlcq))
			{
				bhbzf.iezrt(writer, (ltlcq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nrhgc))
			{
				tlknn.tfhdn(writer, (nrhgc)(object)value);
				return ;
			}
			if (value.GetType() == typeof(geypr))
			{
				cmflt.gpyvu(writer, (geypr)(object)value);
				return ;
			}
			if (value.GetType() == typeof(udnlo))
			{
				pyjab.swuep(writer, (udnlo)(object)value);
				return ;
			}
			if (value.GetType() == typeof(pynyb))
			{
				jhfaj.gxhbm(writer, (pynyb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(pkmgj))
			{
				brsum.fnbqz(writer, (pkmgj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ltoxb))
			{
				lrrxy.oixlp(writer, (ltoxb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(wxeer))
			{
				ikjze.zmhne(writer, (wxeer)(object)value);
				return ;
			}
			if (value.GetType() == typeof(iazgd))
			{
				zcyur.opvlw(writer, (iazgd)(object)value);
				return ;
			}
			if (value.GetType() == typeof(tdyuw))
			{
				arnhk.ktfpl(writer, (tdyuw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zyley))
			{
				fsmrl.stncp(writer, (zyley)(object)value);
				return ;
			}
			// Cost grows with position. A value matching this branch has already failed every test
			// above it, each with its own GetType call, so types listed late in the chain take the
			// longest to dispatch.
			if (value.GetType() == typeof(kneae))
			{
				zgzia.qsunv(writer, (kneae)(object)value);
				return ;
			}
			if (value.GetType() == typeof(uowwm))
			{
				hiana.elwvg(writer, (uowwm)(object)value);
				return ;
			}
			if (value.GetType() == typeof(iwmlv))
			{
				tygnm.nhthd(writer, (iwmlv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(rnklp))
			{
				sagov.zafjj(writer, (rnklp)(object)value);
				return ;
			}
			if (value.GetType() == typeof(wpxgv))
			{
				yqszy.xnywd(writer, (wpxgv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(bakdq))
			{
				qmbfx.ffxwq(writer, (bakdq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(kkulw))
			{
				xcnsp.fqsmb(writer, (kkulw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(erxmu))
			{
				qgfvw.yojkm(writer, (erxmu)(object)value);
				return ;
			}
			if (value.GetType() == typeof(wcrqg))
			{
				xnbik.ecoil(writer, (wcrqg)(object)value);
				return ;
			}
			if (value.GetType() == typeof(weawu))
			{
				faskz.tonjl(writer, (weawu)(object)value);
				return ;
			}
			if (value.GetType() == typeof(dcxeh))
			{
				pjqjw.nnphg(writer, (dcxeh)(object)value);
				return ;
			}
			if (value.GetType() == typeof(huhjs))
			{
				fqoqr.lehbk(writer, (huhjs)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ouocj))
			{
				vtfvc.deirr(writer, (ouocj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(eaeqe))
			{
				kuagt.isaji(writer, (eaeqe)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ejyhi))
			{
				gfrqt.hpesv(writer, (ejyhi)(object)value);
				return ;
			}
			if (value.GetType() == typeof(oqpeb))
			{
				cfxrv.piebi(writer, (oqpeb)(object)value);
				return ;
			}
			if (value.GetType() == typeof(qwnuq))
			{
				tiihn.vacva(writer, (qwnuq)(object)value);
				return ;
			}
			if (value.GetType() == typeof(vuxrm))
			{
				xslmz.dvxxc(writer, (vuxrm)(object)value);
				return ;
			}
			if (value.GetType() == typeof(qahts))
			{
				rrusr.ukkgk(writer, (qahts)(object)value);
				return ;
			}
			if (value.GetType() == typeof(sslsi))
			{
				vaqlj.ikqnp(writer, (sslsi)(object)value);
				return ;
			}
			if (value.GetType() == typeof(lxesm))
			{
				mycpd.tmemp(writer, (lxesm)(object)value);
				return ;
			}
			if (value.GetType() == typeof(cqxqv))
			{
				oqkwp.jwfun(writer, (cqxqv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(qsjjf))
			{
				hnftg.rorsb(writer, (qsjjf)(object)value);
				return ;
			}
			if (value.GetType() == typeof(dhytv))
			{
				djyug.lgixc(writer, (dhytv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(znewv))
			{
				pdybq.hfdvf(writer, (znewv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(gccio))
			{
				npiym.aqvup(writer, (gccio)(object)value);
				return ;
			}
			if (value.GetType() == typeof(rdjdh))
			{
				khhop.ltkdd(writer, (rdjdh)(object)value);
				return ;
			}
			if (value.GetType() == typeof(snlra))
			{
				pfcdt.sivfo(writer, (snlra)(object)value);
				return ;
			}
			if (value.GetType() == typeof(hjmjf))
			{
				lomzj.itixr(writer, (hjmjf)(object)value);
				return ;
			}
			if (value.GetType() == typeof(wmmxm))
			{
				moxkw.tgwjz(writer, (wmmxm)(object)value);
				return ;
			}
			if (value.GetType() == typeof(lxrjo))
			{
				eshar.ebegj(writer, (lxrjo)(object)value);
				return ;
			}
			if (value.GetType() == typeof(iinge))
			{
				iljfn.qqvce(writer, (iinge)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zhbcu))
			{
				nwhwz.opvuv(writer, (zhbcu)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ruxrz))
			{
				fgnli.oduze(writer, (ruxrz)(object)value);
				return ;
			}
			if (value.GetType() == typeof(jkzel))
			{
				vfkoe.dpwby(writer, (jkzel)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nodqx))
			{
				bfiua.nntaj(writer, (nodqx)(object)value);
				return ;
			}
			if (value.GetType() == typeof(nijyw))
			{
				ywqmt.auxkj(writer, (nijyw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(mxshj))
			{
				smlat.roieq(writer, (mxshj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(ylfvr))
			{
				xhuok.sqcjt(writer, (ylfvr)(object)value);
				return ;
			}
			if (value.GetType() == typeof(eohop))
			{
				hmegm.yvvqf(writer, (eohop)(object)value);
				return ;
			}
			if (value.GetType() == typeof(zavtt))
			{
				iyxuc.anmhe(writer, (zavtt)(object)value);
				return ;
			}
			if (value.GetType() == typeof(efbpj))
			{
				xgvee.lpzgj(writer, (efbpj)(object)value);
				return ;
			}
			if (value.GetType() == typeof(hojxw))
			{
				bukpz.tjreu(writer, (hojxw)(object)value);
				return ;
			}
			if (value.GetType() == typeof(oacvv))
			{
				nxtbp.cipqq(writer, (oacvv)(object)value);
				return ;
			}
			if (value.GetType() == typeof(myrww))
			{
				kursz.lagmo(writer, (myrww)(object)value);
				return ;
			}
			// Worked trace for the last listed type: a boxed hjbln value fails every preceding
			// test, reaches this final comparison, and is then unboxed and passed with the writer
			// to hwyqv.lsszm before returning.
			if (value.GetType() == typeof(hjbln))
			{
				hwyqv.lsszm(writer, (hjbln)(object)value);
				return ;
			}
			// This is the fallthrough for any enum type not listed, such as a boxed
			// System.DayOfWeek. No handler is called, this method passes nothing to the writer,
			// and no exception reports the miss, so a missing branch shows up only as absent
			// output further on.
			return ;
		}
	}
}
