/*
 * Serializes a boxed enum value to XML by choosing, from its exact runtime type, one type-specific
 * writer and handing it the same XmlWriter. WriteEnum is a linear chain of type tests. Each branch
 * unboxes the value to the enum type it just confirmed, calls the matching static method with the
 * writer and the typed value, and returns at once, so at most one writer runs per call. No state
 * is kept here between calls. The caller owns the writer and its position, and each callee writes
 * wherever the caller left it. A value whose type matches no branch falls through, and nothing is
 * written.
 */
using System;
using System.Xml;
using Rebex.Exchange;
using Rebex;
using System.Security;

namespace vpgeh
{
	/// <summary>
	/// Has no fields and no instance members, so all the work happens in the static dispatcher
	/// below and nothing here carries over from one call to the next.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Expects value to be non-null, because the first test calls value.GetType(), which throws
		/// NullReferenceException for null before any branch is tried. The writer is passed through
		/// unchanged, so whether it may be null depends on each callee. Types are compared with ==,
		/// which needs an exact match; this suits enums because they cannot be subclassed.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Worked trace: for a value of type tugwe, the tests against waxpb, koszy and ldxma
			// fail, the fourth succeeds, and kitzx.sbitg receives the value. The first branch
			// whose type matches is the one that runs, and a type placed late in the chain pays
			// one GetType call and one comparison for each earlier branch.
			if (value.GetType() == typeof(waxpb))
			{
				// Converting through object unboxes the value to the confirmed enum type. Because
				// the exact-type test above passed, this unboxing cannot throw
				// InvalidCastException.
				yiwqw.bspql(writer, (waxpb)(object)value);
				// Returning here ends the chain, so the later comparisons are skipped and no
				// second writer can also emit output for the same value.
				return;
			}
			if (value.GetType() == typeof(koszy))
			{
				dyegf.aheth(writer, (koszy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ldxma))
			{
				gralv.roxlk(writer, (ldxma)(object)value);
				return;
			}
			if (value.GetType() == typeof(tugwe))
			{
				kitzx.sbitg(writer, (tugwe)(object)value);
				return;
			}
			if (value.GetType() == typeof(pmitt))
			{
				ifolm.gowlv(writer, (pmitt)(object)value);
				return;
			}
			if (value.GetType() == typeof(tixrt))
			{
				fxokj.bmzrk(writer, (tixrt)(object)value);
				return;
			}
			if (value.GetType() == typeof(itmtv))
			{
				rqhak.bvavf(writer, (itmtv)(object)value);
				return;
			}
			if (value.GetType() == typeof(feenf))
			{
				etpex.kmmsz(writer, (feenf)(object)value);
				return;
			}
			if (value.GetType() == typeof(ojhfy))
			{
				tkvpn.lizns(writer, (ojhfy)(object)value);
				return;
			}
			if (value.GetType() == typeof(xtvvt))
			{
				niqla.diogx(writer, (xtvvt)(object)value);
				return;
			}
			if (value.GetType() == typeof(clmzt))
			{
				jdkib.vcovy(writer, (clmzt)(object)value);
				return;
			}
			if (value.GetType() == typeof(vynxa))
			{
				dflgv.bojms(writer, (vynxa)(object)value);
				return;
			}
			if (value.GetType() == typeof(btxfk))
			{
				gpvay.eewio(writer, (btxfk)(object)value);
				return;
			}
			if (value.GetType() == typeof(qgnik))
			{
				bvtwj.azsle(writer, (qgnik)(object)value);
				return;
			}
			if (value.GetType() == typeof(onfgv))
			{
				epukc.wwkei(writer, (onfgv)(object)value);
				return;
			}
			if (value.GetType() == typeof(fhqrc))
			{
				cqkmw.fbfbh(writer, (fhqrc)(object)value);
				return;
			}
			if (value.GetType() == typeof(gjzgn))
			{
				qrxui.ozoqn(writer, (gjzgn)(object)value);
				return;
			}
			if (value.GetType() == typeof(xuins))
			{
				sbnvl.sgbvp(writer, (xuins)(object)value);
				return;
			}
			if (value.GetType() == typeof(zmrcg))
			{
				ncpuk.ledri(writer, (zmrcg)(object)value);
				return;
			}
			// SensitivityChoicesType is handled like its neighbours. maqir.zpndp is chosen only
			// when the runtime type is exactly that enum, not another enum that shares the same
			// underlying numbers.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				maqir.zpndp(writer, (SensitivityChoicesType)(object)value);
				return;
			}
			// Each branch pairs one enum type with one static writer. To support another enum, add
			// a branch of the same shape, keeping the typeof type, the cast type and the callee's
			// parameter type the same. If the cast type differed from the typeof type, the
			// unboxing would throw at run time.
			if (value.GetType() == typeof(qoukr))
			{
				aihfh.cvobv(writer, (qoukr)(object)value);
				return;
			}
			if (value.GetType() == typeof(mgqen))
			{
				ituax.knpwp(writer, (mgqen)(object)value);
				return;
			}
			if (value.GetType() == typeof(qiode))
			{
				jqhma.tpxbn(writer, (qiode)(object)value);
				return;
			}
			if (value.GetType() == typeof(kezhq))
			{
				mrfio.kijzv(writer, (kezhq)(object)value);
				return;
			}
			if (value.GetType() == typeof(ypkao))
			{
				fcnzg.egjup(writer, (ypkao)(object)value);
				return;
			}
			if (value.GetType() == typeof(bnddi))
			{
				ysrjs.fmbqm(writer, (bnddi)(object)value);
				return;
			}
			if (value.GetType() == typeof(zhzjz))
			{
				hccvj.lofuf(writer, (zhzjz)(object)value);
				return;
			}
			if (value.GetType() == typeof(phlnv))
			{
				blbus.ymjzn(writer, (phlnv)(object)value);
				return;
			}
			if (value.GetType() == typeof(zavtm))
			{
				yvqdp.fjnfd(writer, (zavtm)(object)value);
				return;
			}
			if (value.GetType() == typeof(pjdkn))
			{
				qaydw.jcbaq(writer, (pjdkn)(object)value);
				return;
			}
			if (value.GetType() == typeof(fcbsp))
			{
				foeqa.rvmcd(writer, (fcbsp)(object)value);
				return;
			}
			if (value.GetType() == typeof(yeexh))
			{
				jxucg.rgerd(writer, (yeexh)(object)value);
				return;
			}
			if (value.GetType() == typeof(bjoxj))
			{
				qzevn.sugga(writer, (bjoxj)(object)value);
				return;
			}
			if (value.GetType() == typeof(bpmdm))
			{
				hxzwk.phimj(writer, (bpmdm)(object)value);
				return;
			}
			if (value.GetType() == typeof(xgnri))
			{
				fwunf.jvxvm(writer, (xgnri)(object)value);
				return;
			}
			if (value.GetType() == typeof(fgoss))
			{
				lxsjs.ukjjz(writer, (fgoss)(object)value);
				return;
			}
			if (value.GetType() == typeof(shrej))
			{
				wkoiu.loqhi(writer, (shrej)(object)value);
				return;
			}
			if (value.GetType() == typeof(pvjrj))
			{
				vuvrl.oorkb(writer, (pvjrj)(object)value);
				return;
			}
			if (value.GetType() == typeof(agdah))
			{
				vbsvl.cdpmi(writer, (agdah)(object)value);
				return;
			}
			if (value.GetType() == typeof(dimfn))
			{
				bqpiw.uyvna(writer, (dimfn)(object)value);
				return;
			}
			if (value.GetType() == typeof(psrld))
			{
				ttwzn.hoopf(writer, (psrld)(object)value);
				return;
			}
			if (value.GetType() == typeof(zwark))
			{
				eexgu.bppbq(writer, (zwark)(object)value);
				return;
			}
			if (value.GetType() == typeof(zjlji))
			{
				bcesq.vcwlv(writer, (zjlji)(object)value);
				return;
			}
			// Values combined with bitwise OR, as with enums used as flags, keep the same runtime
			// type, so they reach the same branch as a single member would. How a combination is
			// rendered is up to the callee.
			if (value.GetType() == typeof(jjcmx))
			{
				frdcl.ohsco(writer, (jjcmx)(object)value);
				return;
			}
			if (value.GetType() == typeof(yvvhj))
			{
				rxozw.guxbn(writer, (yvvhj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ifsfe))
			{
				seyrb.qxebd(writer, (ifsfe)(object)value);
				return;
			}
			if (value.GetType() == typeof(lbegw))
			{
				hbmzc.iylrv(writer, (lbegw)(object)value);
				return;
			}
			if (value.GetType() == typeof(sjhdk))
			{
				nwoco.rvbqf(writer, (sjhdk)(object)value);
				return;
			}
			if (value.GetType() == typeof(hlsyj))
			{
				egwqd.kiqyn(writer, (hlsyj)(object)value);
				return;
			}
			if (value.GetType() == typeof(wwhty))
			{
				lbemc.vkxen(writer, (wwhty)(object)value);
				return;
			}
			if (value.GetType() == typeof(uvrcv))
			{
				hskfb.jvctt(writer, (uvrcv)(object)value);
				return;
			}
			if (value.GetType() == typeof(kaxyr))
			{
				jdpnh.jguuf(writer, (kaxyr)(object)value);
				return;
			}
			if (value.GetType() == typeof(hdklf))
			{
				ucgyy.abgvw(writer, (hdklf)(object)value);
				return;
			}
			if (value.GetType() == typeof(xcpmy))
			{
				olvuf.ynzfk(writer, (xcpmy)(object)value);
				return;
			}
			if (value.GetType() == typeof(wheph))
			{
				tbzgv.ldkop(writer, (wheph)(object)value);
				return;
			}
			if (value.GetType() == typeof(wnhyq))
			{
				lxsse.qltfw(writer, (wnhyq)(object)value);
				return;
			}
			if (value.GetType() == typeof(jrkem))
			{
				pkdwc.ogsfs(writer, (jrkem)(object)value);
				return;
			}
			if (value.GetType() == typeof(njejp))
			{
				umbyy.lymsi(writer, (njejp)(object)value);
				return;
			}
			if (value.GetType() == typeof(eqepe))
			{
				lljvx.tytoy(writer, (eqepe)(object)value);
				return;
			}
			if (value.GetType() == typeof(ieonc))
			{
				caxml.krqni(writer, (ieonc)(object)value);
				return;
			}
			if (value.GetType() == typeof(ubcjl))
			{
				qnyrs.nkirt(writer, (ubcjl)(object)value);
				return;
			}
			if (value.GetType() == typeof(mmieg))
			{
				uiykw.hrrym(writer, (mmieg)(object)value);
				return;
			}
			if (value.GetType() == typeof(kpzkk))
			{
				iojrw.cgxbe(writer, (kpzkk)(object)value);
				return;
			}
			// A value made by casting an undeclared number to zrsnp still has runtime type zrsnp
			// and is routed here. How such a value is written is decided by mbrew.dnnir, not by
			// this dispatcher.
			if (value.GetType() == typeof(zrsnp))
			{
				mbrew.dnnir(writer, (zrsnp)(object)value);
				return;
			}
			if (value.GetType() == typeof(rplyn))
			{
				amrzz.acjfo(writer, (rplyn)(object)value);
				return;
			}
			if (value.GetType() == typeof(hwngv))
			{
				ppjrv.xvrgx(writer, (hwngv)(object)value);
				return;
			}
			if (value.GetType() == typeof(qzypq))
			{
				mtice.qrddi(writer, (qzypq)(object)value);
				return;
			}
			if (value.GetType() == typeof(cypht))
			{
				zeaje.aiepw(writer, (cypht)(object)value);
				return;
			}
			if (value.GetType() == typeof(mspls))
			{
				eydpl.gmzur(writer, (mspls)(object)value);
				return;
			}
			if (value.GetType() == typeof(dizeo))
			{
				lfrvh.ihjiw(writer, (dizeo)(object)value);
				return;
			}
			if (value.GetType() == typeof(pumvf))
			{
				jtlus.bkino(writer, (pumvf)(object)value);
				return;
			}
			if (value.GetType() == typeof(nimhl))
			{
				acqai.mzofz(writer, (nimhl)(object)value);
				return;
			}
			if (value.GetType() == typeof(ygjrq))
			{
				nthea.ftfsn(writer, (ygjrq)(object)value);
				return;
			}
			if (value.GetType() == typeof(lyhiq))
			{
				csoie.tsnse(writer, (lyhiq)(object)value);
				return;
			}
			if (value.GetType() == typeof(efrlp))
			{
				cktxj.alxih(writer, (efrlp)(object)value);
				return;
			}
			if (value.GetType() == typeof(dpaxw))
			{
				lcsqp.ggcxk(writer, (dpaxw)(object)value);
				return;
			}
			if (value.GetType() == typeof(hjqsc))
			{
				zcoun.fczsw(writer, (hjqsc)(object)value);
				return;
			}
			if (value.GetType() == typeof(jayrv))
			{
				ybfpq.acazm(writer, (jayrv)(object)value);
				return;
			}
			if (value.GetType() == typeof(erfop))
			{
				hlkwi.poedo(writer, (erfop)(object)value);
				return;
			}
			if (value.GetType() == typeof(mmjag))
			{
				hhxmb.ttsjv(writer, (mmjag)(object)value);
				return;
			}
			if (value.GetType() == typeof(kotpr))
			{
				clkpu.njamn(writer, (kotpr)(object)value);
				return;
			}
			if (value.GetType() == typeof(zegss))
			{
				licek.pncee(writer, (zegss)(object)value);
				return;
			}
			if (value.GetType() == typeof(axywx))
			{
				pqara.ajvls(writer, (axywx)(object)value);
				return;
			}
			if (value.GetType() == typeof(feebj))
			{
				kwkps.leobh(writer, (feebj)(object)value);
				return;
			}
			if (value.GetType() == typeof(cjiwd))
			{
				iqygy.bchpg(writer, (cjiwd)(object)value);
				return;
			}
			if (value.GetType() == typeof(aiznu))
			{
				cvdzl.qcvti(writer, (aiznu)(object)value);
				return;
			}
			if (value.GetType() == typeof(rgbtx))
			{
				geelu.xggah(writer, (rgbtx)(object)value);
				return;
			}
			if (value.GetType() == typeof(zwxwl))
			{
				uewyd.qnrwm(writer, (zwxwl)(object)value);
				return;
			}
			if (value.GetType() == typeof(jmtzs))
			{
				dewgt.iuzyy(writer, (jmtzs)(object)value);
				return;
			}
			if (value.GetType() == typeof(qdgrh))
			{
				gtpdd.cczlm(writer, (qdgrh)(object)value);
				return;
			}
			if (value.GetType() == typeof(kceur))
			{
				llkge.imjtd(writer, (kceur)(object)value);
				return;
			}
			if (value.GetType() == typeof(rdivy))
			{
				yhdts.xcmye(writer, (rdivy)(object)value);
				return;
			}
			if (value.GetType() == typeof(qozmn))
			{
				ltvzq.suyxg(writer, (qozmn)(object)value);
				return;
			}
			if (value.GetType() == typeof(kbvom))
			{
				ynfyc.atawc(writer, (kbvom)(object)value);
				return;
			}
			if (value.GetType() == typeof(iejsg))
			{
				yfswb.ibilu(writer, (iejsg)(object)value);
				return;
			}
			if (value.GetType() == typeof(cizag))
			{
				jftgo.mjfze(writer, (cizag)(object)value);
				return;
			}
			// The chain is plain sequential code with no lookup table, so the cost of a call grows
			// with how far down its type sits. A value that reaches this branch has already been
			// compared against every type above it.
			if (value.GetType() == typeof(hrtvw))
			{
				hwlkx.ybqpg(writer, (hrtvw)(object)value);
				return;
			}
			if (value.GetType() == typeof(motbq))
			{
				ewovj.akbla(writer, (motbq)(object)value);
				return;
			}
			if (value.GetType() == typeof(iskza))
			{
				pzucx.hgfkl(writer, (iskza)(object)value);
				return;
			}
			if (value.GetType() == typeof(ddupx))
			{
				jkyxj.xrugv(writer, (ddupx)(object)value);
				return;
			}
			if (value.GetType() == typeof(edqdo))
			{
				hllnf.zrdvt(writer, (edqdo)(object)value);
				return;
			}
			if (value.GetType() == typeof(eokhj))
			{
				duxnz.xizng(writer, (eokhj)(object)value);
				return;
			}
			if (value.GetType() == typeof(mnwdp))
			{
				jnylh.vnazs(writer, (mnwdp)(object)value);
				return;
			}
			if (value.GetType() == typeof(gsfip))
			{
				rmkso.wmzva(writer, (gsfip)(object)value);
				return;
			}
			if (value.GetType() == typeof(qgjte))
			{
				vqgdn.dfddz(writer, (qgjte)(object)value);
				return;
			}
			if (value.GetType() == typeof(swkmi))
			{
				vnfkr.srkfw(writer, (swkmi)(object)value);
				return;
			}
			if (value.GetType() == typeof(ldhyi))
			{
				sgkqd.kflpu(writer, (ldhyi)(object)value);
				return;
			}
			if (value.GetType() == typeof(euyyw))
			{
				vqpqi.fxfmv(writer, (euyyw)(object)value);
				return;
			}
			if (value.GetType() == typeof(hzmkr))
			{
				ynxqj.flwcb(writer, (hzmkr)(object)value);
				return;
			}
			if (value.GetType() == typeof(rykxh))
			{
				blpem.lwdwx(writer, (rykxh)(object)value);
				return;
			}
			if (value.GetType() == typeof(eacjl))
			{
				lgqob.gpphn(writer, (eacjl)(object)value);
				return;
			}
			if (value.GetType() == typeof(hnduf))
			{
				kvhtg.kyivu(writer, (hnduf)(object)value);
				return;
			}
			if (value.GetType() == typeof(eyoqu))
			{
				znprz.hsitw(writer, (eyoqu)(object)value);
				return;
			}
			if (value.GetType() == typeof(eoszs))
			{
				ezdpv.zvvgt(writer, (eoszs)(object)value);
				return;
			}
			if (value.GetType() == typeof(cjhyp))
			{
				ddjbr.tkjtx(writer, (cjhyp)(object)value);
				return;
			}
			// The writers are separate static methods on distinct classes rather than overloads,
			// so the compiler cannot choose one from the parameter's static type Enum. This
			// runtime type test is what connects each boxed value to its writer.
			if (value.GetType() == typeof(zqbgq))
			{
				lbeva.fmfwg(writer, (zqbgq)(object)value);
				return;
			}
			if (value.GetType() == typeof(jppfa))
			{
				caeau.qhcrv(writer, (jppfa)(object)value);
				return;
			}
			if (value.GetType() == typeof(mixbx))
			{
				afkrn.ryogj(writer, (mixbx)(object)value);
				return;
			}
			if (value.GetType() == typeof(vhgzk))
			{
				ahalp.dopaw(writer, (vhgzk)(object)value);
				return;
			}
			if (value.GetType() == typeof(nrqko))
			{
				vaxum.fctcl(writer, (nrqko)(object)value);
				return;
			}
			if (value.GetType() == typeof(cfrky))
			{
				xoxwq.vllvo(writer, (cfrky)(object)value);
				return;
			}
			if (value.GetType() == typeof(yngvl))
			{
				rjvbv.mzspf(writer, (yngvl)(object)value);
				return;
			}
			if (value.GetType() == typeof(tgogy))
			{
				phihm.clipp(writer, (tgogy)(object)value);
				return;
			}
			if (value.GetType() == typeof(jmqfl))
			{
				rxilj.dzqdc(writer, (jmqfl)(object)value);
				return;
			}
			if (value.GetType() == typeof(psuro))
			{
				jdllr.rbmma(writer, (psuro)(object)value);
				return;
			}
			if (value.GetType() == typeof(bexgi))
			{
				pmwqg.sxpki(writer, (bexgi)(object)value);
				return;
			}
			if (value.GetType() == typeof(wabvv))
			{
				xlfsc.qykdk(writer, (wabvv)(object)value);
				return;
			}
			// This is the last test. A value whose type is not srvrr and matched no earlier branch
			// leaves the method with no exception and no output, so the caller gets no signal that
			// nothing was written for it.
			if (value.GetType() == typeof(srvrr))
			{
				hmfzo.onxxa(writer, (srvrr)(object)value);
				return;
			}
		}
	}
}
