/*
 * Writes a boxed enum value to XML by finding the branch whose enum type matches the value's exact
 * runtime type, then passing the caller's XmlWriter and the unboxed value to that branch's static
 * method. WriteEnum is the only entry point. It keeps no state and does not move the writer, so
 * where the output lands depends on where the caller left the writer. The text that is actually
 * written comes from the called methods, not from this code. A value whose type matches none of
 * the branches passes every test and returns without writing anything or raising an error.
 */
namespace pgdhn {
	/// <summary>
	/// Declares only a static method and no fields, so nothing is shared or remembered between
	/// calls and no instance is needed to use it.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// Any enum reaches this method boxed, because the parameter is typed System.Enum. A null
		/// value throws NullReferenceException at the first GetType call, before anything is
		/// written. The writer is not checked here and is passed on unchanged to whichever method
		/// is chosen.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// Each test compares the value's runtime Type with one enum type for exact equality.
			// Enums cannot be subclassed, so this gives the same answer as an "is" test. The tests
			// run in order, and the first equal type wins. A value matching a late branch first
			// fails every earlier comparison, so the order changes only the cost, not which branch
			// runs.
			if (value.GetType() == typeof(nurqk)) {
				// The cast unboxes the value to the enum type just tested. Because that test
				// proved the exact type, the unbox cannot throw InvalidCastException. If a
				// branch's test type and cast type were ever made to differ, this is where the
				// exception would appear.
				yqdkz.ocuyh(writer, (nurqk)(object)value);
			}
			else if (value.GetType() == typeof(tieen)) {
				rpyro.lixay(writer, (tieen)(object)value);
			}
			else if (value.GetType() == typeof(blisp)) {
				qudgr.qygwk(writer, (blisp)(object)value);
			}
			else if (value.GetType() == typeof(xtfrg)) {
				zvklb.obusf(writer, (xtfrg)(object)value);
			}
			else if (value.GetType() == typeof(jxwcl)) {
				gnoqt.fywdo(writer, (jxwcl)(object)value);
			}
			else if (value.GetType() == typeof(lumma)) {
				txyzd.ljuva(writer, (lumma)(object)value);
			}
			else if (value.GetType() == typeof(socvq)) {
				liokw.hhjuy(writer, (socvq)(object)value);
			}
			else if (value.GetType() == typeof(jcggc)) {
				uuham.dovot(writer, (jcggc)(object)value);
			}
			else if (value.GetType() == typeof(totxp)) {
				sczlt.sqcdh(writer, (totxp)(object)value);
			}
			else if (value.GetType() == typeof(fjfqj)) {
				fgvrd.odrbf(writer, (fjfqj)(object)value);
			}
			else if (value.GetType() == typeof(iswba)) {
				mtpea.ofkcr(writer, (iswba)(object)value);
			}
			else if (value.GetType() == typeof(eeryl)) {
				qzirw.uhdye(writer, (eeryl)(object)value);
			}
			else if (value.GetType() == typeof(ezdxn)) {
				gewfz.ngkyl(writer, (ezdxn)(object)value);
			}
			else if (value.GetType() == typeof(ymlwi)) {
				zicjk.tlxzf(writer, (ymlwi)(object)value);
			}
			else if (value.GetType() == typeof(hfkfj)) {
				uigdr.nwaoa(writer, (hfkfj)(object)value);
			}
			else if (value.GetType() == typeof(ctkdl)) {
				dmrtu.ehclt(writer, (ctkdl)(object)value);
			}
			else if (value.GetType() == typeof(jhbbi)) {
				wvesu.nyvwt(writer, (jhbbi)(object)value);
			}
			else if (value.GetType() == typeof(nkjiz)) {
				tktcw.xmnta(writer, (nkjiz)(object)value);
			}
			else if (value.GetType() == typeof(otfnh)) {
				srfev.zhpcp(writer, (otfnh)(object)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				// This branch is tested and unboxed the same way as the others, even though its
				// enum type is written with a full namespace rather than a short name from this
				// namespace. Branches from different namespaces can sit side by side in the one
				// chain.
				frdha.imuke(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (value.GetType() == typeof(obvko)) {
				rtptk.cwzhf(writer, (obvko)(object)value);
			}
			else if (value.GetType() == typeof(zrtqw)) {
				ayemo.jozby(writer, (zrtqw)(object)value);
			}
			else if (value.GetType() == typeof(zopzz)) {
				hgzty.ymlek(writer, (zopzz)(object)value);
			}
			else if (value.GetType() == typeof(derto)) {
				jijng.niaof(writer, (derto)(object)value);
			}
			else if (value.GetType() == typeof(laedp)) {
				esgxz.uhsdy(writer, (laedp)(object)value);
			}
			else if (value.GetType() == typeof(htopv)) {
				acdpr.nkowk(writer, (htopv)(object)value);
			}
			else if (value.GetType() == typeof(ljhnf)) {
				mcijb.owgkd(writer, (ljhnf)(object)value);
			}
			else if (value.GetType() == typeof(kqrcl)) {
				tcypu.pozli(writer, (kqrcl)(object)value);
			}
			else if (value.GetType() == typeof(zhpyd)) {
				efuea.dkhfd(writer, (zhpyd)(object)value);
			}
			else if (value.GetType() == typeof(rqlts)) {
				zbdie.esjci(writer, (rqlts)(object)value);
			}
			else if (value.GetType() == typeof(whmdm)) {
				aesqx.bmbry(writer, (whmdm)(object)value);
			}
			else if (value.GetType() == typeof(tmfcy)) {
				bdgms.httrk(writer, (tmfcy)(object)value);
			}
			else if (value.GetType() == typeof(toqhr)) {
				uycsi.osiji(writer, (toqhr)(object)value);
			}
			else if (value.GetType() == typeof(mcxea)) {
				iiyix.sjbzt(writer, (mcxea)(object)value);
			}
			else if (value.GetType() == typeof(axvvb)) {
				// The test looks only at the value's type, never at its number. A value made by
				// casting an integer with no named member, such as 99 cast to axvvb, still has
				// runtime type axvvb. It therefore passes this test and reaches pollu.vbkcv
				// unchanged, and what that method writes for it is decided there.
				pollu.vbkcv(writer, (axvvb)(object)value);
			}
			else if (value.GetType() == typeof(dtezu)) {
				gphtu.leesx(writer, (dtezu)(object)value);
			}
			else if (value.GetType() == typeof(vjnzh)) {
				aowsl.etbkh(writer, (vjnzh)(object)value);
			}
			else if (value.GetType() == typeof(azeer)) {
				paeny.gwtfy(writer, (azeer)(object)value);
			}
			else if (value.GetType() == typeof(fdyke)) {
				odsjm.hlpqf(writer, (fdyke)(object)value);
			}
			else if (value.GetType() == typeof(uudro)) {
				puhak.nrvea(writer, (uudro)(object)value);
			}
			else if (value.GetType() == typeof(oyjbw)) {
				iqzui.jkhyi(writer, (oyjbw)(object)value);
			}
			else if (value.GetType() == typeof(ursvn)) {
				dibrp.hvpcj(writer, (ursvn)(object)value);
			}
			else if (value.GetType() == typeof(qaxbg)) {
				wbnps.hjxil(writer, (qaxbg)(object)value);
			}
			else if (value.GetType() == typeof(exkfq)) {
				filun.vwnii(writer, (exkfq)(object)value);
			}
			else if (value.GetType() == typeof(fzyjf)) {
				vxekd.dkrsy(writer, (fzyjf)(object)value);
			}
			else if (value.GetType() == typeof(qsqgg)) {
				uewxy.eowcc(writer, (qsqgg)(object)value);
			}
			else if (value.GetType() == typeof(gknwh)) {
				tktgu.nfjfn(writer, (gknwh)(object)value);
			}
			else if (value.GetType() == typeof(cmwuf)) {
				cdmdi.gfzcn(writer, (cmwuf)(object)value);
			}
			else if (value.GetType() == typeof(cqgxk)) {
				ytjrt.ynbhx(writer, (cqgxk)(object)value);
			}
			else if (value.GetType() == typeof(ocawy)) {
				kczxb.gldna(writer, (ocawy)(object)value);
			}
			else if (value.GetType() == typeof(fkqfn)) {
				nxmla.jpqsb(writer, (fkqfn)(object)value);
			}
			else if (value.GetType() == typeof(cwmsa)) {
				rgqpq.xzplb(writer, (cwmsa)(object)value);
			}
			else if (value.GetType() == typeof(wlwod)) {
				oammf.ynqev(writer, (wlwod)(object)value);
			}
			else if (value.GetType() == typeof(qjvqo)) {
				pjxcl.afphu(writer, (qjvqo)(object)value);
			}
			else if (value.GetType() == typeof(sxyss)) {
				ioivn.voglx(writer, (sxyss)(object)value);
			}
			else if (value.GetType() == typeof(xazua)) {
				wizqi.jgwwp(writer, (xazua)(object)value);
			}
			else if (value.GetType() == typeof(ayuhq)) {
				lrkja.bshyd(writer, (ayuhq)(object)value);
			}
			else if (value.GetType() == typeof(qwkir)) {
				bansr.rpcnw(writer, (qwkir)(object)value);
			}
			else if (value.GetType() == typeof(hnmcw)) {
				htccs.nuqrb(writer, (hnmcw)(object)value);
			}
			else if (value.GetType() == typeof(irght)) {
				cdzck.exskg(writer, (irght)(object)value);
			}
			else if (value.GetType() == typeof(blvha)) {
				uowup.dvlps(writer, (blvha)(object)value);
			}
			else if (value.GetType() == typeof(vnznd)) {
				utduk.flzgj(writer, (vnznd)(object)value);
			}
			else if (value.GetType() == typeof(jjqct)) {
				vwyxa.sutun(writer, (jjqct)(object)value);
			}
			else if (value.GetType() == typeof(xcioe)) {
				jqoqa.wnbtw(writer, (xcioe)(object)value);
			}
			else if (value.GetType() == typeof(cgqfe)) {
				// Every chosen method gets the same writer instance the caller passed. This method
				// writes nothing before or after the call, so whatever the handler emits is the
				// whole output for the value.
				cqmrw.zrdhe(writer, (cgqfe)(object)value);
			}
			else if (value.GetType() == typeof(ogngl)) {
				whhuz.hrszy(writer, (ogngl)(object)value);
			}
			else if (value.GetType() == typeof(bqokq)) {
				akdus.ztdcn(writer, (bqokq)(object)value);
			}
			else if (value.GetType() == typeof(nrwqx)) {
				exipc.zqstj(writer, (nrwqx)(object)value);
			}
			else if (value.GetType() == typeof(gcrxw)) {
				kmcbt.gqtvo(writer, (gcrxw)(object)value);
			}
			else if (value.GetType() == typeof(otqxn)) {
				rkslp.dnobu(writer, (otqxn)(object)value);
			}
			else if (value.GetType() == typeof(pgjis)) {
				obzaa.resgt(writer, (pgjis)(object)value);
			}
			else if (value.GetType() == typeof(pgtaz)) {
				ieidl.fmczr(writer, (pgtaz)(object)value);
			}
			else if (value.GetType() == typeof(fgfmx)) {
				dynmz.djrdd(writer, (fgfmx)(object)value);
			}
			else if (value.GetType() == typeof(kqmsn)) {
				olrwz.dhojt(writer, (kqmsn)(object)value);
			}
			else if (value.GetType() == typeof(fyggk)) {
				iejpe.hssvx(writer, (fyggk)(object)value);
			}
			else if (value.GetType() == typeof(hihpv)) {
				kjsum.dljzy(writer, (hihpv)(object)value);
			}
			else if (value.GetType() == typeof(azgrl)) {
				qgbov.dsumc(writer, (azgrl)(object)value);
			}
			else if (value.GetType() == typeof(elsjg)) {
				extoh.awihw(writer, (elsjg)(object)value);
			}
			else if (value.GetType() == typeof(lintq)) {
				gmovm.isakv(writer, (lintq)(object)value);
			}
			else if (value.GetType() == typeof(xwljs)) {
				ymzcg.tiwpy(writer, (xwljs)(object)value);
			}
			else if (value.GetType() == typeof(xjzyf)) {
				tnlvc.fbdbo(writer, (xjzyf)(object)value);
			}
			else if (value.GetType() == typeof(msfga)) {
				qqosj.joosi(writer, (msfga)(object)value);
			}
			else if (value.GetType() == typeof(ouqjt)) {
				wxmqz.hiotm(writer, (ouqjt)(object)value);
			}
			else if (value.GetType() == typeof(awwnj)) {
				vmwdl.najhf(writer, (awwnj)(object)value);
			}
			else if (value.GetType() == typeof(yqkqy)) {
				mkyhi.opmtp(writer, (yqkqy)(object)value);
			}
			else if (value.GetType() == typeof(ndlhr)) {
				ktyfe.irufo(writer, (ndlhr)(object)value);
			}
			else if (value.GetType() == typeof(huzkl)) {
				aocst.gvnzu(writer, (huzkl)(object)value);
			}
			else if (value.GetType() == typeof(scovn)) {
				gvdui.hmbmv(writer, (scovn)(object)value);
			}
			else if (value.GetType() == typeof(zndwp)) {
				xnkdx.mhgyi(writer, (zndwp)(object)value);
			}
			else if (value.GetType() == typeof(ikuzc)) {
				lulgu.vjzxc(writer, (ikuzc)(object)value);
			}
			else if (value.GetType() == typeof(frpag)) {
				qpfhm.zgbmq(writer, (frpag)(object)value);
			}
			else if (value.GetType() == typeof(gsnyd)) {
				qjnoo.obzba(writer, (gsnyd)(object)value);
			}
			else if (value.GetType() == typeof(kosuc)) {
				aguug.fkflt(writer, (kosuc)(object)value);
			}
			else if (value.GetType() == typeof(obbdc)) {
				msdlj.ekyih(writer, (obbdc)(object)value);
			}
			else if (value.GetType() == typeof(pblup)) {
				// Only one branch runs per call, because this is an else-if chain. After a handler
				// returns, no later test is evaluated, even if it would also match.
				intas.xihfn(writer, (pblup)(object)value);
			}
			else if (value.GetType() == typeof(owzap)) {
				qlump.uygla(writer, (owzap)(object)value);
			}
			else if (value.GetType() == typeof(kynso)) {
				tcuup.wefyp(writer, (kynso)(object)value);
			}
			else if (value.GetType() == typeof(mllau)) {
				eruuz.isofl(writer, (mllau)(object)value);
			}
			else if (value.GetType() == typeof(osiff)) {
				qqiyl.njthm(writer, (osiff)(object)value);
			}
			else if (value.GetType() == typeof(tbgfe)) {
				wnsdq.cgaxp(writer, (tbgfe)(object)value);
			}
			else if (value.GetType() == typeof(bdkig)) {
				hwbjz.dibkh(writer, (bdkig)(object)value);
			}
			else if (value.GetType() == typeof(nhefg)) {
				xaokt.tohmr(writer, (nhefg)(object)value);
			}
			else if (value.GetType() == typeof(jbbdx)) {
				wvyjn.tpcrr(writer, (jbbdx)(object)value);
			}
			else if (value.GetType() == typeof(iprwp)) {
				okfvr.vcckj(writer, (iprwp)(object)value);
			}
			else if (value.GetType() == typeof(psysv)) {
				nkygn.srlbz(writer, (psysv)(object)value);
			}
			else if (value.GetType() == typeof(jlnep)) {
				dhspl.yyenf(writer, (jlnep)(object)value);
			}
			else if (value.GetType() == typeof(xwnsc)) {
				hmdec.otqqf(writer, (xwnsc)(object)value);
			}
			else if (value.GetType() == typeof(ajskg)) {
				osspa.itfcy(writer, (ajskg)(object)value);
			}
			else if (value.GetType() == typeof(acein)) {
				sjprh.nqhxu(writer, (acein)(object)value);
			}
			else if (value.GetType() == typeof(vxrxj)) {
				srpex.khdzp(writer, (vxrxj)(object)value);
			}
			else if (value.GetType() == typeof(kzpdo)) {
				dcsik.thjux(writer, (kzpdo)(object)value);
			}
			else if (value.GetType() == typeof(tzosm)) {
				kkrxw.mzrtb(writer, (tzosm)(object)value);
			}
			else if (value.GetType() == typeof(xcngb)) {
				vqxft.bvatf(writer, (xcngb)(object)value);
			}
			else if (value.GetType() == typeof(jyqdi)) {
				zwfus.sarbu(writer, (jyqdi)(object)value);
			}
			else if (value.GetType() == typeof(lkzob)) {
				uumeq.bgzih(writer, (lkzob)(object)value);
			}
			else if (value.GetType() == typeof(akmsc)) {
				tugfa.wjshx(writer, (akmsc)(object)value);
			}
			else if (value.GetType() == typeof(ttnhp)) {
				yjzio.uyvgs(writer, (ttnhp)(object)value);
			}
			else if (value.GetType() == typeof(sktnf)) {
				ratqu.dizcx(writer, (sktnf)(object)value);
			}
			else if (value.GetType() == typeof(bfuak)) {
				zxesr.pwiqy(writer, (bfuak)(object)value);
			}
			else if (value.GetType() == typeof(utsfo)) {
				wkqqp.euias(writer, (utsfo)(object)value);
			}
			else if (value.GetType() == typeof(urdjo)) {
				fwzjp.zbowc(writer, (urdjo)(object)value);
			}
			else if (value.GetType() == typeof(gjloc)) {
				xhlft.lpvje(writer, (gjloc)(object)value);
			}
			else if (value.GetType() == typeof(wfnje)) {
				dsxaz.jzhnf(writer, (wfnje)(object)value);
			}
			else if (value.GetType() == typeof(vfxyu)) {
				lkdvb.ultuj(writer, (vfxyu)(object)value);
			}
			else if (value.GetType() == typeof(upper)) {
				stdcf.tmwhb(writer, (upper)(object)value);
			}
			else if (value.GetType() == typeof(iwhng)) {
				uvvlr.rcqui(writer, (iwhng)(object)value);
			}
			else if (value.GetType() == typeof(fmawe)) {
				rewjh.ylpwc(writer, (fmawe)(object)value);
			}
			else if (value.GetType() == typeof(xdmvu)) {
				// This is the last branch, and after it the method returns with nothing written if
				// no type matched. Supporting another enum type needs its own branch, with the
				// test type and cast type the same. Without one, values of that type are dropped
				// silently here instead of being rejected.
				sopwx.cylss(writer, (xdmvu)(object)value);
			}
		}
	}
}
