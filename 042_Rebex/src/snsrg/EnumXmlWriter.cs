/*
 * Routes a boxed enum value to a per-type static method, handing on the XmlWriter it was given.
 * WriteEnum compares the value's exact runtime type against a fixed list of 128 enum types, one
 * after another, and casts the value to the first type that matches. Each matching branch makes
 * one call and stops, so at most one method ever receives the writer for a given value. A value
 * whose type is not in the list passes through every test and returns without touching the writer
 * and without raising an error. The class holds no state, so calls from different places do not
 * depend on one another.
 */
using snsrg;
using System;
using System.Xml;

namespace snsrg
{
	/// <summary>
	/// Has no fields and no instance members. The one static method is the whole job, so callers
	/// never create an instance.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Gets its result by testing the types one at a time, in the order written, and stopping
		/// at the first equal Type. value must not be null: value.GetType() is called before any
		/// check and would throw NullReferenceException. writer is not checked here. It is passed
		/// unchanged to whichever method matches. The cost grows with the position of the type in
		/// the list. A value of the first type needs one comparison. A value of the last type, or
		/// of a type not listed, needs all 128.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Type equality (==) is used here, not "is". An enum type cannot be derived from, so
			// the two give the same answer. The test only picks a branch. The numeric contents of
			// the value, such as combined flag bits or numbers that match no named member, are
			// never read here.
			if (value.GetType() == typeof(qiwjp))
			{
				// The double cast first views the object as Enum and then unboxes it to the
				// concrete enum type that was just confirmed. Because of the equality test on the
				// line above, this unboxing cannot fail.
				vwcrq.hpymg(writer, (qiwjp)(Enum)value);
				// Returning at once after the call keeps a value from reaching any later test.
				// Each of the following branches follows the same pattern: test, cast, call,
				// return.
				return;
			}
			// Branch order only affects speed, never which branch is chosen, because a value has
			// exactly one runtime type. If the same type were ever listed twice, only the earlier
			// branch could run.
			if (value.GetType() == typeof(dsama))
			{
				eslim.nriaj(writer, (dsama)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wjmbn))
			{
				lorvinex.ihfcl(writer, (wjmbn)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jnpzr))
			{
				xpoud.deydv(writer, (jnpzr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(lllst))
			{
				vwify.nogum(writer, (lllst)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ewxiz))
			{
				xwqgc.pkmph(writer, (ewxiz)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(gtkhf))
			{
				tbepc.nloyz(writer, (gtkhf)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ykuyj))
			{
				koeus.kwmdn(writer, (ykuyj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wftja))
			{
				gisge.nlusu(writer, (wftja)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(tuqus))
			{
				kcecd.sslde(writer, (tuqus)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jkayf))
			{
				bqitp.cqeru(writer, (jkayf)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(emyhr))
			{
				dkzmr.onozo(writer, (emyhr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jjkcr))
			{
				obidz.ujeuu(writer, (jjkcr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fecrc))
			{
				ohdyi.jmcni(writer, (fecrc)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(sciin))
			{
				qmmxn.mafll(writer, (sciin)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ggcel))
			{
				eixfl.rihia(writer, (ggcel)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zwpqy))
			{
				kisxf.kwckx(writer, (zwpqy)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(xewep))
			{
				huatr.spgio(writer, (xewep)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(tthrz))
			{
				gyeqe.gwmrj(writer, (tthrz)(Enum)value);
				return;
			}
			// This is the only type in the chain written with its full namespace. It is matched
			// and unboxed exactly like the short-named types around it. Its value goes to the
			// method on the next line.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// As in every branch, the called method receives the typed enum rather than the
				// boxed Enum. Overload choice and any switch on its members happen in that method.
				nsfzw.jbosv(writer, (Rebex.Exchange.SensitivityChoicesType)(Enum)value);
				return;
			}
			// To support another enum type, add a new test-cast-call-return block anywhere in the
			// chain. The block needs its own type and its own method. A type left out of the chain
			// produces no output at all when passed here.
			if (value.GetType() == typeof(vbchq))
			{
				rdaiz.lzxrr(writer, (vbchq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vokuq))
			{
				yhnxm.znhdw(writer, (vokuq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jkyvw))
			{
				rvzmx.lxaja(writer, (jkyvw)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(suhyf))
			{
				ydvpr.dhrlv(writer, (suhyf)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zlzzm))
			{
				yfzrl.ztroj(writer, (zlzzm)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wxbpj))
			{
				baoim.wubdk(writer, (wxbpj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(hgpxz))
			{
				krkud.lbbzl(writer, (hgpxz)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jisto))
			{
				fqzkh.nlnfn(writer, (jisto)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wonit))
			{
				lbcsy.lsmpb(writer, (wonit)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fcige))
			{
				wafwf.grmey(writer, (fcige)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(chkdc))
			{
				trtih.rzefg(writer, (chkdc)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ccrkw))
			{
				bwcep.dyrsw(writer, (ccrkw)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(euyya))
			{
				xhyqx.gbsma(writer, (euyya)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(basvi))
			{
				ikepr.slbpp(writer, (basvi)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zwesq))
			{
				noory.blhog(writer, (zwesq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vhbmv))
			{
				zesps.ioyjx(writer, (vhbmv)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vfpoj))
			{
				obnzw.vpgab(writer, (vfpoj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(rhrad))
			{
				dvpzu.yisye(writer, (rhrad)(Enum)value);
				// Returning here, as in the other branches, keeps the method free of side effects
				// apart from the single forwarded call.
				return;
			}
			if (value.GetType() == typeof(hznmz))
			{
				jslvw.htfoq(writer, (hznmz)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(isbez))
			{
				vmxtm.lhwac(writer, (isbez)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ougje))
			{
				toiia.kiaaq(writer, (ougje)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(rhlmu))
			{
				axvbe.mtdpd(writer, (rhlmu)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fegyi))
			{
				rrayu.gmqcj(writer, (fegyi)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(tgtru))
			{
				gtgkt.nujag(writer, (tgtru)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(mexiv))
			{
				rpolh.oblef(writer, (mexiv)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(bjhnr))
			{
				hmtbu.bilmg(writer, (bjhnr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(oopwh))
			{
				aymvs.kbgzj(writer, (oopwh)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(qfybh))
			{
				forbp.zddks(writer, (qfybh)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(dzfhp))
			{
				htycv.rpwdd(writer, (dzfhp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(qhyrh))
			{
				jvazy.izluv(writer, (qhyrh)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vgdbd))
			{
				zpiiy.qlufo(writer, (vgdbd)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(dxhkz))
			{
				oslwh.unoda(writer, (dxhkz)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ohykc))
			{
				gxhpz.magyg(writer, (ohykc)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(nlzlx))
			{
				mnghp.mnjyj(writer, (nlzlx)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(oxbrj))
			{
				bfnhm.qpgvx(writer, (oxbrj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(mvbjj))
			{
				apndr.mwqur(writer, (mvbjj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(mdxco))
			{
				xxgjj.qzljd(writer, (mdxco)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(casgv))
			{
				lolix.xuixo(writer, (casgv)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(slyhf))
			{
				xdqxu.fgwor(writer, (slyhf)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(xbbaj))
			{
				vjqwd.qywdw(writer, (xbbaj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(pkpkg))
			{
				txgxo.bxfzc(writer, (pkpkg)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(awfyl))
			{
				gzfev.jxsua(writer, (awfyl)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(xqhpa))
			{
				mbsua.dommc(writer, (xqhpa)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(cfokp))
			{
				ssbbf.liawi(writer, (cfokp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(aroej))
			{
				nikbl.igvyb(writer, (aroej)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fwfeq))
			{
				vxefj.nbrcl(writer, (fwfeq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(satwd))
			{
				ykpln.ipuke(writer, (satwd)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(xvorf))
			{
				ilosm.posao(writer, (xvorf)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(rqwug))
			{
				oqpbm.urfgr(writer, (rqwug)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jhuyb))
			{
				hohqn.tuirh(writer, (jhuyb)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(omkpx))
			{
				gjysx.wzmyj(writer, (omkpx)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zcgtj))
			{
				xvqoi.xgkrp(writer, (zcgtj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(egloj))
			{
				oqyqu.jbkio(writer, (egloj)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(qypii))
			{
				qtsek.pexod(writer, (qypii)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(afjdv))
			{
				cidxy.omecu(writer, (afjdv)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(cdoou))
			{
				npezc.ypazn(writer, (cdoou)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(oxphq))
			{
				pnqdt.gutqa(writer, (oxphq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jtayo))
			{
				ltulm.ssufz(writer, (jtayo)(Enum)value);
				return;
			}
			// The branches from here to the end follow the same shape. Only the type and the
			// target method change.
			if (value.GetType() == typeof(wmkat))
			{
				shpuz.eitrx(writer, (wmkat)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(rpfpm))
			{
				anezw.xxqmf(writer, (rpfpm)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(snydh))
			{
				xlpms.oszpm(writer, (snydh)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(bdidc))
			{
				flmnk.ffbbq(writer, (bdidc)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(dypcw))
			{
				hirak.arvnw(writer, (dypcw)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(csbip))
			{
				lyfzd.hncrh(writer, (csbip)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fksmp))
			{
				sstyg.ppbmh(writer, (fksmp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(hafgy))
			{
				ekbjb.lkfdj(writer, (hafgy)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(mxdnp))
			{
				qrikz.lbqlb(writer, (mxdnp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ifkto))
			{
				cmiby.zjwjg(writer, (ifkto)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vhwnp))
			{
				epenb.jbvvp(writer, (vhwnp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zeeao))
			{
				dyfuq.jzajg(writer, (zeeao)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ouaaq))
			{
				mygwg.hrzum(writer, (ouaaq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(urktz))
			{
				tvmnr.pxdio(writer, (urktz)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(hklni))
			{
				pfnhh.vphng(writer, (hklni)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(bjrpm))
			{
				jadhc.ynugf(writer, (bjrpm)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ydlln))
			{
				hfxwm.dfmdr(writer, (ydlln)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wytjw))
			{
				kurln.frkwg(writer, (wytjw)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(tsxsd))
			{
				csgtq.ntnxr(writer, (tsxsd)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(uucds))
			{
				fornn.gylhu(writer, (uucds)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(tkzne))
			{
				rdnpa.kgqgb(writer, (tkzne)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(upscr))
			{
				madzk.craww(writer, (upscr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zfqkx))
			{
				uqskw.yedqb(writer, (zfqkx)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(gqloq))
			{
				fyvyk.qlwvl(writer, (gqloq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wusjx))
			{
				dcpim.egxfo(writer, (wusjx)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(kjpjp))
			{
				fsvkq.usclh(writer, (kjpjp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(frdcr))
			{
				huuzf.ubcry(writer, (frdcr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(gnuen))
			{
				avxmq.xaqkd(writer, (gnuen)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(qwinv))
			{
				zldnx.fasqo(writer, (qwinv)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(dpbkn))
			{
				fzwls.jrwem(writer, (dpbkn)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ddlsy))
			{
				sbphj.tezns(writer, (ddlsy)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(rpdey))
			{
				xequr.vyczi(writer, (rpdey)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(oyvmq))
			{
				nksis.izfnl(writer, (oyvmq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(kiucn))
			{
				dpjpq.wkwsl(writer, (kiucn)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(tqehp))
			{
				cxafl.sgucy(writer, (tqehp)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zdqnu))
			{
				xwxrc.ahvvf(writer, (zdqnu)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(lhkbq))
			{
				shaif.aevxp(writer, (lhkbq)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fpaen))
			{
				fekbm.brtcs(writer, (fpaen)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jrvji))
			{
				rpfyb.micna(writer, (jrvji)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(mylky))
			{
				mpzjf.zcwoc(writer, (mylky)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(ssxak))
			{
				zkput.oycxy(writer, (ssxak)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(wcttz))
			{
				cpvkv.beyiz(writer, (wcttz)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zvieg))
			{
				wmcwm.spkrc(writer, (zvieg)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(jhrwu))
			{
				fxuxe.cycwu(writer, (jhrwu)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vpohv))
			{
				rxqgd.mnsxs(writer, (vpohv)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(vpiyd))
			{
				pqcmu.mswrx(writer, (vpiyd)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(rkelr))
			{
				efvkv.xibgo(writer, (rkelr)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(zajsb))
			{
				pdein.samfk(writer, (zajsb)(Enum)value);
				return;
			}
			if (value.GetType() == typeof(fprfq))
			{
				yqyom.cglbd(writer, (fprfq)(Enum)value);
				return;
			}
			// This is the last test in the chain. Any value that reaches this point and fails it
			// has matched none of the 128 types. The method then falls off the end and returns
			// normally, with nothing written and no exception.
			if (value.GetType() == typeof(tdxxg))
			{
				// This branch has no explicit return because it is the final statement. After this
				// call, control leaves the method in any case.
				xyqsm.qtidp(writer, (tdxxg)(Enum)value);
			}
		}
	}
}
