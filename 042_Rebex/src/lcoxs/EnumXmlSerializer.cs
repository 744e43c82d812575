/*
 * Writes an enum value to an XmlWriter by finding the helper that handles its exact runtime enum
 * type and passing that helper both the writer and the value. The single static method is a fixed
 * chain of type tests, and each test is paired with one static call on a separate class. The first
 * test that matches makes its call and returns, so at most one helper runs per call. Nothing is
 * stored between calls. The writer is left wherever the chosen helper leaves it, so the caller
 * must position the writer where the value belongs before calling.
 */
using System;
using System.Xml;

namespace lcoxs
{
	/// <summary>
	/// The class has no fields and no instance members. There is no state to set up, and each call
	/// to the static entry point stands on its own.
	/// </summary>
	internal class EnumXmlSerializer
	{
		
		/// <summary>
		/// Compares value.GetType() with each enum type in turn using exact equality, so a branch
		/// matches only when the boxed value's runtime type is that enum itself. A null value
		/// throws NullReferenceException at the first GetType call, before anything is written. The
		/// writer is not checked here and is passed unchanged to whichever helper is chosen. If no
		/// test matches, the method returns without writing anything and without any signal. An
		/// enum type with no branch here therefore produces no output at all.
		/// </summary>
		public static void WriteEnumValue(XmlWriter writer, Enum value)
		{
			
			// Every branch has the same three steps: test the runtime type, unbox the value to
			// that enum through the (T)(object) cast, and hand it to the paired static method
			// along with the same writer. The cast cannot fail inside a branch because the type
			// was checked just before it.
			if (value.GetType() == typeof(jqznj))
			{
				
				// Unboxing copies the enum, so the helper receives it by value and nothing it does
				// can change the caller's boxed value.
				gzlrf.nhxpg(writer, (jqznj)(object)value);
				// Returning here stops the later tests from running. They would all fail for this
				// type anyway, so leaving the return out would only add comparisons, not change
				// which helper writes.
				return;
			}
			
			// The enum types are distinct and every test is exact equality, so no value can match
			// two branches. The order of the branches therefore never changes which helper is
			// chosen. It only changes how many comparisons run first: a type near the end pays for
			// every test above it.
			if (value.GetType() == typeof(tsymr))
			{
				
				yjrzl.csvyq(writer, (tsymr)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(vdnlf))
			{
				
				qlmpk.mhzsr(writer, (vdnlf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(lvbsa))
			{
				
				bskkx.vhybb(writer, (lvbsa)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(xomwf))
			{
				
				pvmlo.crxtw(writer, (xomwf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ekzbs))
			{
				
				tlneh.otpwn(writer, (ekzbs)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(nwjxd))
			{
				
				cawun.ugenq(writer, (nwjxd)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(rpxtb))
			{
				
				togtk.sfgym(writer, (rpxtb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(zidyy))
			{
				
				zyurg.mcqje(writer, (zidyy)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dvglj))
			{
				
				pmegz.rbrmf(writer, (dvglj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(jgdzz))
			{
				
				mmtum.rcgvy(writer, (jgdzz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dmxcm))
			{
				
				kelxb.yhyaz(writer, (dmxcm)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(rxexb))
			{
				
				xoyvp.wbfks(writer, (rxexb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(hjfhp))
			{
				
				rkpnz.ounoj(writer, (hjfhp)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(idsak))
			{
				
				hzxni.plwub(writer, (idsak)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(kignz))
			{
				
				pcjbe.igjgb(writer, (kignz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(vbjdg))
			{
				
				lflym.fzsln(writer, (vbjdg)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(uvgqm))
			{
				
				qvizf.qojhh(writer, (uvgqm)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(whtht))
			{
				
				sjoak.lbdkg(writer, (whtht)(object)value);
				return;
			}
			
			// SensitivityChoicesType is written with its full namespace because it is outside the
			// lcoxs namespace and neither using directive brings it in. Its branch otherwise works
			// exactly like the others.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				
				lqady.qchru(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(skhka))
			{
				
				zsmaj.zcyir(writer, (skhka)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(tpcyx))
			{
				
				lkvrx.bzfxu(writer, (tpcyx)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ljnfn))
			{
				
				fbdbx.zsdlo(writer, (ljnfn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(kdwyy))
			{
				
				adqny.ddref(writer, (kdwyy)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(lesqz))
			{
				
				qmgnc.weeyb(writer, (lesqz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(marrc))
			{
				
				czeto.jprzb(writer, (marrc)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(pnbmp))
			{
				
				dtbmn.qaskn(writer, (pnbmp)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(rurdq))
			{
				
				bngvz.zlwjk(writer, (rurdq)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(zdfcn))
			{
				
				hktvx.umaot(writer, (zdfcn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(bskix))
			{
				
				uiazh.bwcot(writer, (bskix)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(rdczz))
			{
				
				xdpio.oamcz(writer, (rdczz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(urudr))
			{
				
				secsu.ollfj(writer, (urudr)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ajjor))
			{
				
				bkpud.emleq(writer, (ajjor)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(aygoy))
			{
				
				fxcyh.ylsbw(writer, (aygoy)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(beryz))
			{
				
				knbfs.ugmqc(writer, (beryz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dyddm))
			{
				
				jcixc.bgkzp(writer, (dyddm)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(oflbn))
			{
				
				pmgbo.zogqw(writer, (oflbn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(palfm))
			{
				
				lumea.ffkdk(writer, (palfm)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(yhjzk))
			{
				
				qwhed.lbfzj(writer, (yhjzk)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(sbazb))
			{
				
				bjdmu.vbeox(writer, (sbazb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(munua))
			{
				
				sflmv.mswqr(writer, (munua)(object)value);
				return;
			}
			
			// A value that is not a named member of its enum, such as a combination of flags or an
			// integer cast into the enum, still has that enum as its runtime type. It therefore
			// still reaches the branch for its type, and how such a value appears in the XML
			// depends entirely on the helper.
			if (value.GetType() == typeof(qpqrj))
			{
				
				lpuwa.ackpt(writer, (qpqrj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(cbmem))
			{
				
				xibpp.lutsi(writer, (cbmem)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(gaank))
			{
				
				jlpic.eprxr(writer, (gaank)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(oqshy))
			{
				
				gwqff.nowzp(writer, (oqshy)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ooluf))
			{
				
				laopj.hyrsx(writer, (ooluf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dhykz))
			{
				
				msfgw.uamzg(writer, (dhykz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(odfqj))
			{
				
				gypdw.hvihn(writer, (odfqj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dgghc))
			{
				
				brzql.yddtx(writer, (dgghc)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(vgpas))
			{
				
				lskhx.hzqhw(writer, (vgpas)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(mytpp))
			{
				
				azmwe.ufaln(writer, (mytpp)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(khffm))
			{
				
				gqebr.zhphr(writer, (khffm)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(fgspb))
			{
				
				mqbwl.fkiil(writer, (fgspb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(hgmrf))
			{
				
				ylixw.qezmw(writer, (hgmrf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ccyfg))
			{
				
				zfbhq.mxcze(writer, (ccyfg)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(cuaas))
			{
				
				zebhl.jflbg(writer, (cuaas)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dadol))
			{
				
				dlpym.spxdw(writer, (dadol)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(oqenu))
			{
				
				scmje.chohm(writer, (oqenu)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(sqltp))
			{
				
				sqfkh.otlqf(writer, (sqltp)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(iooqb))
			{
				
				xgmte.aogsf(writer, (iooqb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(twsfb))
			{
				
				alsbr.tkekf(writer, (twsfb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(sexvb))
			{
				
				xiujw.rtbll(writer, (sexvb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(vdyff))
			{
				
				// The match depends only on the enum type, never on the numeric value. Two enums
				// with the same underlying integer type and the same numbers still go to different
				// helpers.
				vsvla.enbge(writer, (vdyff)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(fpefb))
			{
				
				xfksa.uwtmg(writer, (fpefb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(qbary))
			{
				
				hjunx.cqpye(writer, (qbary)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(qkotw))
			{
				
				vokvw.fjxua(writer, (qkotw)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(jxvyj))
			{
				
				qlzjh.joxmf(writer, (jxvyj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ysnpg))
			{
				
				vqetv.whlbo(writer, (ysnpg)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ojcxn))
			{
				
				jqoub.xtkda(writer, (ojcxn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(tpznf))
			{
				
				pmdgd.zvqun(writer, (tpznf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(mvgzz))
			{
				
				cyygp.yjcmn(writer, (mvgzz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(gjwjj))
			{
				
				jgbrj.cveqn(writer, (gjwjj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dfene))
			{
				
				iobmm.zsthx(writer, (dfene)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(wsijq))
			{
				
				dapiq.crxml(writer, (wsijq)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(kohvc))
			{
				
				tbxqc.wflvf(writer, (kohvc)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(lqdhs))
			{
				
				mldxk.uggwp(writer, (lqdhs)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(tnuco))
			{
				
				jnbwb.idtwp(writer, (tnuco)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(jnnoj))
			{
				
				hrxxl.ucmfz(writer, (jnnoj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ixxbi))
			{
				
				srrap.vnjwi(writer, (ixxbi)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(quoyr))
			{
				
				sapoj.ogyra(writer, (quoyr)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(xskov))
			{
				
				myksr.ubjjh(writer, (xskov)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(yuoqo))
			{
				
				evpfz.mfish(writer, (yuoqo)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(dassb))
			{
				
				vtocn.xwtjl(writer, (dassb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(nadei))
			{
				
				pihoz.xrncf(writer, (nadei)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(vgpdw))
			{
				
				pkjqz.vysxz(writer, (vgpdw)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(mfsks))
			{
				
				wyduf.nqnuo(writer, (mfsks)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(opvlz))
			{
				
				tarpa.leksl(writer, (opvlz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(qnvqf))
			{
				
				prarb.phnal(writer, (qnvqf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(zcghm))
			{
				
				qudkh.ybzfp(writer, (zcghm)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(fquob))
			{
				
				juyho.iivyi(writer, (fquob)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(tqkmi))
			{
				
				vvnja.yukdn(writer, (tqkmi)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(sefbf))
			{
				
				hsfwu.rzanj(writer, (sefbf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(mzspz))
			{
				
				vtjwz.sbxvo(writer, (mzspz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(aapju))
			{
				
				ibcju.lsusy(writer, (aapju)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(uyjut))
			{
				
				ecwgs.vbhfq(writer, (uyjut)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(yvptz))
			{
				
				qubxf.fdudq(writer, (yvptz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(nerdl))
			{
				
				rcejp.rdmnm(writer, (nerdl)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(mgbdu))
			{
				
				yonyl.dxnpl(writer, (mgbdu)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(osbfk))
			{
				
				iystk.hmavz(writer, (osbfk)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ggbqb))
			{
				
				vtjvq.qiwti(writer, (ggbqb)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(wsndy))
			{
				
				qzpzh.ocugp(writer, (wsndy)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(aopvj))
			{
				
				eapyr.oujrp(writer, (aopvj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(wlwdh))
			{
				
				wwvxd.ltqus(writer, (wlwdh)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ryten))
			{
				
				gaigf.fsndq(writer, (ryten)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(jjxag))
			{
				
				agmqe.dcxvi(writer, (jjxag)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ttaqh))
			{
				
				zfwgz.lbxry(writer, (ttaqh)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(vafca))
			{
				
				uikst.yysrn(writer, (vafca)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ehhjn))
			{
				
				vojbz.pzlhj(writer, (ehhjn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(fznkg))
			{
				
				bnptn.eeouw(writer, (fznkg)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(mxjxk))
			{
				
				squxj.cltrg(writer, (mxjxk)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(rzztn))
			{
				
				rgjof.momtc(writer, (rzztn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(voafe))
			{
				
				mqjeq.lyskd(writer, (voafe)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(xlgsk))
			{
				
				znmuk.kfuxx(writer, (xlgsk)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(fkibf))
			{
				
				mgilk.lhyyg(writer, (fkibf)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(hrcpi))
			{
				
				cdosa.meqcb(writer, (hrcpi)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ifgqd))
			{
				
				apqxs.dbgag(writer, (ifgqd)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(jvnpn))
			{
				
				goujg.xsdkd(writer, (jvnpn)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(ycvvh))
			{
				
				bqykt.hxpop(writer, (ycvvh)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(stxji))
			{
				
				drlje.njhbf(writer, (stxji)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(wyyjg))
			{
				
				scheh.pvuqc(writer, (wyyjg)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(djoba))
			{
				
				ttchw.tpeyj(writer, (djoba)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(xyzoz))
			{
				
				ezkrh.gqrxk(writer, (xyzoz)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(oayqc))
			{
				
				rdcjc.rafqr(writer, (oayqc)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(uabsj))
			{
				
				ihdnn.wboir(writer, (uabsj)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(nvbmg))
			{
				
				njnch.pxkon(writer, (nvbmg)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(hrpdw))
			{
				
				rjdtz.pxkkq(writer, (hrpdw)(object)value);
				return;
			}
			
			if (value.GetType() == typeof(fqhoz))
			{
				
				duwhn.lhakw(writer, (fqhoz)(object)value);
				return;
			}
			
			// This is the last test. A new enum type needs a new branch of the same shape, either
			// here or anywhere in the chain. Without one, values of that type fall through to the
			// end of the method and are silently not written.
			if (value.GetType() == typeof(ikeuh))
			{
				
				ucstu.flwny(writer, (ikeuh)(object)value);
				// Reaching the end without any match also returns normally, so callers see the
				// same outcome whether or not a helper ran.
				return;
			}
		}
	}
}
