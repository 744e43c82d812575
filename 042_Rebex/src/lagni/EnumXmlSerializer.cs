/*
 * Routes an enum value to the XML writer method that belongs to its concrete enum type. WriteEnum
 * compares the value's runtime type against 128 enum types in turn. On the first exact match it
 * unboxes the value to that type, passes it with the caller's XmlWriter to a static method on a
 * separate helper class, and returns. The method writes nothing itself, so the output and the
 * writer's position after the call are set entirely by the chosen helper. A value whose type
 * matches none of the listed enums runs past the whole chain, and the call returns without writing
 * anything or raising an error.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace lagni
{
	/// <summary>
	/// Has no fields and no instance members, and its one method is static. No object of this class
	/// is needed, and calls share no state beyond the XmlWriter the caller passes in.
	/// </summary>
	internal class EnumXmlSerializer
	{
		/// <summary>
		/// Precondition: enm must not be null, because the first test calls enm.GetType(), and a
		/// null argument throws NullReferenceException before anything reaches the writer.
		/// xmlWriter is never checked here; it is only handed on to the chosen helper. Each test
		/// calls enm.GetType() again, and the chain is scanned top to bottom. A value of the type
		/// tested last therefore makes 128 comparisons, while one of the first type makes one.
		/// </summary>
		public static void WriteEnum(XmlWriter xmlWriter, Enum enm)
		{
			// The test is exact type equality rather than an is-check. Enum types are sealed,
			// though, so a value can only match the test for its own enum type, never another's,
			// and at most one branch can fire for any value.
			if (enm.GetType() == typeof(mljsd))
			{
				// The cast unboxes the Enum back to its concrete type. It cannot fail, because the
				// test above has just confirmed the runtime type, and the helper receives a typed
				// value instead of the boxed Enum.
				rfkuj.nyngn(xmlWriter, (mljsd)enm);
				// Returning here skips the remaining comparisons. No later test could match the
				// same value anyway, so the return saves work rather than changing the result.
				return;
			}
			// Every branch has the same three steps: an exact type test, an unboxing cast, and a
			// call to one static helper with the writer and the typed value. A further enum type
			// is supported by adding another block of this shape before the closing brace. Where
			// the block goes does not change which branch a value takes, only how many tests run
			// before it.
			if (enm.GetType() == typeof(xjwxh))
			{
				yrggz.hxsvb(xmlWriter, (xjwxh)enm);
				return;
			}
			if (enm.GetType() == typeof(jnkvs))
			{
				yafun.gcffu(xmlWriter, (jnkvs)enm);
				return;
			}
			if (enm.GetType() == typeof(hlwbn))
			{
				tytmi.lriuc(xmlWriter, (hlwbn)enm);
				return;
			}
			if (enm.GetType() == typeof(qdjxs))
			{
				oditn.jwqim(xmlWriter, (qdjxs)enm);
				return;
			}
			if (enm.GetType() == typeof(qxmsa))
			{
				enwit.osmzz(xmlWriter, (qxmsa)enm);
				return;
			}
			if (enm.GetType() == typeof(dtzal))
			{
				dbzme.rhuys(xmlWriter, (dtzal)enm);
				return;
			}
			if (enm.GetType() == typeof(nziqd))
			{
				rjtym.croqr(xmlWriter, (nziqd)enm);
				return;
			}
			if (enm.GetType() == typeof(bzkvh))
			{
				eetxm.tntws(xmlWriter, (bzkvh)enm);
				return;
			}
			if (enm.GetType() == typeof(vftgf))
			{
				rdrat.ebjsk(xmlWriter, (vftgf)enm);
				return;
			}
			if (enm.GetType() == typeof(zfcct))
			{
				zzgta.retew(xmlWriter, (zfcct)enm);
				return;
			}
			if (enm.GetType() == typeof(mogio))
			{
				vvdpk.oquao(xmlWriter, (mogio)enm);
				return;
			}
			if (enm.GetType() == typeof(doxau))
			{
				zwocw.cbuzh(xmlWriter, (doxau)enm);
				return;
			}
			if (enm.GetType() == typeof(lcqnb))
			{
				bgxzr.izdob(xmlWriter, (lcqnb)enm);
				return;
			}
			if (enm.GetType() == typeof(ertql))
			{
				qdozx.edlkj(xmlWriter, (ertql)enm);
				return;
			}
			if (enm.GetType() == typeof(hwbic))
			{
				vqhsg.aghoz(xmlWriter, (hwbic)enm);
				return;
			}
			if (enm.GetType() == typeof(lkhnm))
			{
				qawnt.ldikz(xmlWriter, (lkhnm)enm);
				return;
			}
			if (enm.GetType() == typeof(hndel))
			{
				bfhvz.qcnpt(xmlWriter, (hndel)enm);
				return;
			}
			if (enm.GetType() == typeof(hsgly))
			{
				lgbhx.bnbuq(xmlWriter, (hsgly)enm);
				return;
			}
			// Only values of exactly SensitivityChoicesType reach this branch. As with the other
			// branches, the helper alone decides the markup written for it.
			if (enm.GetType() == typeof(SensitivityChoicesType))
			{
				jkxdq.cgjep(xmlWriter, (SensitivityChoicesType)enm);
				return;
			}
			if (enm.GetType() == typeof(usndc))
			{
				nruiz.yvdwd(xmlWriter, (usndc)enm);
				return;
			}
			if (enm.GetType() == typeof(vtiif))
			{
				znlbl.lmysw(xmlWriter, (vtiif)enm);
				return;
			}
			if (enm.GetType() == typeof(gshqp))
			{
				ryail.tkiey(xmlWriter, (gshqp)enm);
				return;
			}
			if (enm.GetType() == typeof(bfjfc))
			{
				sxmsv.lrrwx(xmlWriter, (bfjfc)enm);
				return;
			}
			if (enm.GetType() == typeof(vhipl))
			{
				erqqe.isros(xmlWriter, (vhipl)enm);
				return;
			}
			if (enm.GetType() == typeof(hfezc))
			{
				kaxzp.wdjew(xmlWriter, (hfezc)enm);
				return;
			}
			if (enm.GetType() == typeof(jwgpl))
			{
				lqtiu.vzqav(xmlWriter, (jwgpl)enm);
				return;
			}
			if (enm.GetType() == typeof(deyjx))
			{
				aissu.topgh(xmlWriter, (deyjx)enm);
				return;
			}
			if (enm.GetType() == typeof(cmzej))
			{
				zvauy.nhomw(xmlWriter, (cmzej)enm);
				return;
			}
			if (enm.GetType() == typeof(ydzhx))
			{
				gnslk.neruf(xmlWriter, (ydzhx)enm);
				return;
			}
			if (enm.GetType() == typeof(dphie))
			{
				vvmdw.vblrt(xmlWriter, (dphie)enm);
				return;
			}
			if (enm.GetType() == typeof(snywp))
			{
				pxcki.bbdwg(xmlWriter, (snywp)enm);
				return;
			}
			if (enm.GetType() == typeof(obhlo))
			{
				wepad.mqbco(xmlWriter, (obhlo)enm);
				return;
			}
			if (enm.GetType() == typeof(dwmbv))
			{
				vhnlw.okimg(xmlWriter, (dwmbv)enm);
				return;
			}
			if (enm.GetType() == typeof(irbdg))
			{
				obgha.okpms(xmlWriter, (irbdg)enm);
				return;
			}
			if (enm.GetType() == typeof(qgtqs))
			{
				ooqal.tylyq(xmlWriter, (qgtqs)enm);
				return;
			}
			if (enm.GetType() == typeof(bcndm))
			{
				axuxj.dlqev(xmlWriter, (bcndm)enm);
				return;
			}
			if (enm.GetType() == typeof(prfvp))
			{
				itfqv.ejmrg(xmlWriter, (prfvp)enm);
				return;
			}
			if (enm.GetType() == typeof(beisy))
			{
				emtcy.wkezv(xmlWriter, (beisy)enm);
				return;
			}
			if (enm.GetType() == typeof(rigxg))
			{
				hlqhq.filbd(xmlWriter, (rigxg)enm);
				return;
			}
			if (enm.GetType() == typeof(kqdcu))
			{
				qktrl.komux(xmlWriter, (kqdcu)enm);
				return;
			}
			if (enm.GetType() == typeof(ruvuw))
			{
				oirkr.bcndg(xmlWriter, (ruvuw)enm);
				return;
			}
			if (enm.GetType() == typeof(krenv))
			{
				mppzc.jbjiz(xmlWriter, (krenv)enm);
				return;
			}
			if (enm.GetType() == typeof(xmhwt))
			{
				vxgrj.jgwyk(xmlWriter, (xmhwt)enm);
				return;
			}
			if (enm.GetType() == typeof(ewlwj))
			{
				xaqfw.vtoxq(xmlWriter, (ewlwj)enm);
				return;
			}
			if (enm.GetType() == typeof(sicfu))
			{
				arlhg.reptf(xmlWriter, (sicfu)enm);
				return;
			}
			if (enm.GetType() == typeof(ebdcq))
			{
				ltwlj.uecxm(xmlWriter, (ebdcq)enm);
				return;
			}
			if (enm.GetType() == typeof(njpqg))
			{
				nfjja.taaao(xmlWriter, (njpqg)enm);
				return;
			}
			if (enm.GetType() == typeof(iqceq))
			{
				sfmvg.mfdas(xmlWriter, (iqceq)enm);
				return;
			}
			if (enm.GetType() == typeof(rflkp))
			{
				nkocg.yxdsh(xmlWriter, (rflkp)enm);
				return;
			}
			// XmlWriter is a reference type, so the helper works on the caller's own writer
			// object. Anything it writes, and any writer state it leaves behind, such as an
			// element still open, remains in effect for the caller after this method returns.
			if (enm.GetType() == typeof(ovuds))
			{
				dtiuo.hbplx(xmlWriter, (ovuds)enm);
				return;
			}
			if (enm.GetType() == typeof(qmzos))
			{
				mxyvk.pyjbf(xmlWriter, (qmzos)enm);
				return;
			}
			if (enm.GetType() == typeof(bnitg))
			{
				pqdke.hwlyf(xmlWriter, (bnitg)enm);
				return;
			}
			if (enm.GetType() == typeof(uxuxw))
			{
				ixjgu.vsqol(xmlWriter, (uxuxw)enm);
				return;
			}
			if (enm.GetType() == typeof(lvqdq))
			{
				ekmox.wfmwt(xmlWriter, (lvqdq)enm);
				return;
			}
			if (enm.GetType() == typeof(glhhu))
			{
				jnyrb.sjfan(xmlWriter, (glhhu)enm);
				return;
			}
			if (enm.GetType() == typeof(tyiuw))
			{
				mrpmh.ibljp(xmlWriter, (tyiuw)enm);
				return;
			}
			if (enm.GetType() == typeof(phsew))
			{
				hxljw.oywoc(xmlWriter, (phsew)enm);
				return;
			}
			if (enm.GetType() == typeof(rswkv))
			{
				jyygj.qtasw(xmlWriter, (rswkv)enm);
				return;
			}
			if (enm.GetType() == typeof(rvmlz))
			{
				wfazv.trjzr(xmlWriter, (rvmlz)enm);
				return;
			}
			if (enm.GetType() == typeof(dtgbd))
			{
				mhgyp.arndv(xmlWriter, (dtgbd)enm);
				return;
			}
			if (enm.GetType() == typeof(labhr))
			{
				hyovw.sgcke(xmlWriter, (labhr)enm);
				return;
			}
			if (enm.GetType() == typeof(ulgnb))
			{
				nowmj.yqoxk(xmlWriter, (ulgnb)enm);
				return;
			}
			// Branches this far down cost more per call, since every earlier test runs first.
			// Moving a block earlier or later changes only speed, not output, because at most one
			// test can match.
			if (enm.GetType() == typeof(hqhvv))
			{
				fmflw.tbpfy(xmlWriter, (hqhvv)enm);
				return;
			}
			if (enm.GetType() == typeof(hftbo))
			{
				blxwh.xuywg(xmlWriter, (hftbo)enm);
				return;
			}
			if (enm.GetType() == typeof(sbbje))
			{
				guhvc.pvujt(xmlWriter, (sbbje)enm);
				return;
			}
			if (enm.GetType() == typeof(hdoua))
			{
				hgrru.tjkyf(xmlWriter, (hdoua)enm);
				return;
			}
			if (enm.GetType() == typeof(gyvmc))
			{
				cbkzn.glfqc(xmlWriter, (gyvmc)enm);
				return;
			}
			if (enm.GetType() == typeof(tgxwd))
			{
				earwi.ufdzv(xmlWriter, (tgxwd)enm);
				return;
			}
			if (enm.GetType() == typeof(nflwt))
			{
				nqyod.ppwaf(xmlWriter, (nflwt)enm);
				return;
			}
			if (enm.GetType() == typeof(zhyql))
			{
				favko.yzaut(xmlWriter, (zhyql)enm);
				return;
			}
			if (enm.GetType() == typeof(ipaqz))
			{
				vncvu.zicda(xmlWriter, (ipaqz)enm);
				return;
			}
			if (enm.GetType() == typeof(pioob))
			{
				adfqc.wuvnp(xmlWriter, (pioob)enm);
				return;
			}
			if (enm.GetType() == typeof(ogdxj))
			{
				mlcgp.ipbrj(xmlWriter, (ogdxj)enm);
				return;
			}
			if (enm.GetType() == typeof(wtnuz))
			{
				imoky.twkee(xmlWriter, (wtnuz)enm);
				return;
			}
			if (enm.GetType() == typeof(obapp))
			{
				wvfgn.rznad(xmlWriter, (obapp)enm);
				return;
			}
			if (enm.GetType() == typeof(nfadt))
			{
				jwxis.xuxol(xmlWriter, (nfadt)enm);
				return;
			}
			if (enm.GetType() == typeof(tsspq))
			{
				gygcf.xbryj(xmlWriter, (tsspq)enm);
				return;
			}
			if (enm.GetType() == typeof(olrdm))
			{
				orfvi.xxgzf(xmlWriter, (olrdm)enm);
				return;
			}
			if (enm.GetType() == typeof(oqyec))
			{
				fenronix.notnd(xmlWriter, (oqyec)enm);
				return;
			}
			if (enm.GetType() == typeof(gefet))
			{
				igesn.juxcs(xmlWriter, (gefet)enm);
				return;
			}
			if (enm.GetType() == typeof(nsdxo))
			{
				vobsu.uwqvy(xmlWriter, (nsdxo)enm);
				return;
			}
			if (enm.GetType() == typeof(keoqv))
			{
				seetk.hsppx(xmlWriter, (keoqv)enm);
				return;
			}
			if (enm.GetType() == typeof(tyqdc))
			{
				rxwyn.teawp(xmlWriter, (tyqdc)enm);
				return;
			}
			if (enm.GetType() == typeof(edehz))
			{
				zahra.qhwpq(xmlWriter, (edehz)enm);
				return;
			}
			if (enm.GetType() == typeof(bukcv))
			{
				bymop.wydku(xmlWriter, (bukcv)enm);
				return;
			}
			// The numeric value inside enm is passed on exactly as the caller boxed it. This
			// dispatcher does not compare it with the enum's defined members, so an undefined
			// number or a combination of bits reaches the helper unchanged.
			if (enm.GetType() == typeof(ishsm))
			{
				jihhl.umadb(xmlWriter, (ishsm)enm);
				return;
			}
			if (enm.GetType() == typeof(qpble))
			{
				hrzhr.ysjbh(xmlWriter, (qpble)enm);
				return;
			}
			if (enm.GetType() == typeof(ikkqe))
			{
				eqjpw.hsipu(xmlWriter, (ikkqe)enm);
				return;
			}
			if (enm.GetType() == typeof(pqmdf))
			{
				exgbu.wistl(xmlWriter, (pqmdf)enm);
				return;
			}
			if (enm.GetType() == typeof(xldsz))
			{
				hzqww.uxdpm(xmlWriter, (xldsz)enm);
				return;
			}
			if (enm.GetType() == typeof(qoofc))
			{
				nibix.ptbxn(xmlWriter, (qoofc)enm);
				return;
			}
			if (enm.GetType() == typeof(krrtn))
			{
				hcada.ayxbn(xmlWriter, (krrtn)enm);
				return;
			}
			if (enm.GetType() == typeof(xqazj))
			{
				dhjqy.nouvm(xmlWriter, (xqazj)enm);
				return;
			}
			if (enm.GetType() == typeof(eltfg))
			{
				gcwtq.mlaaf(xmlWriter, (eltfg)enm);
				return;
			}
			if (enm.GetType() == typeof(bzzqd))
			{
				vohrh.bhdco(xmlWriter, (bzzqd)enm);
				return;
			}
			if (enm.GetType() == typeof(kqilv))
			{
				besaw.behjb(xmlWriter, (kqilv)enm);
				return;
			}
			if (enm.GetType() == typeof(moajd))
			{
				uwtme.zqqty(xmlWriter, (moajd)enm);
				return;
			}
			if (enm.GetType() == typeof(extrf))
			{
				rxlyd.wuhtc(xmlWriter, (extrf)enm);
				return;
			}
			if (enm.GetType() == typeof(opyhy))
			{
				lsxab.thohl(xmlWriter, (opyhy)enm);
				return;
			}
			if (enm.GetType() == typeof(jlryn))
			{
				qippt.yplsn(xmlWriter, (jlryn)enm);
				return;
			}
			if (enm.GetType() == typeof(ltbiq))
			{
				rzfln.noxmy(xmlWriter, (ltbiq)enm);
				return;
			}
			if (enm.GetType() == typeof(dgvpq))
			{
				vztkl.lzhif(xmlWriter, (dgvpq)enm);
				return;
			}
			if (enm.GetType() == typeof(bivcg))
			{
				ikazv.izzgu(xmlWriter, (bivcg)enm);
				return;
			}
			if (enm.GetType() == typeof(kvsjd))
			{
				dtoiv.gjoql(xmlWriter, (kvsjd)enm);
				return;
			}
			if (enm.GetType() == typeof(xatjs))
			{
				fbzxz.psaxi(xmlWriter, (xatjs)enm);
				return;
			}
			if (enm.GetType() == typeof(kvqot))
			{
				zadjq.brzvk(xmlWriter, (kvqot)enm);
				return;
			}
			if (enm.GetType() == typeof(rwour))
			{
				yejfk.hrfgc(xmlWriter, (rwour)enm);
				return;
			}
			if (enm.GetType() == typeof(lmanm))
			{
				ghhnf.hqknx(xmlWriter, (lmanm)enm);
				return;
			}
			if (enm.GetType() == typeof(kimyx))
			{
				zofrb.loykk(xmlWriter, (kimyx)enm);
				return;
			}
			if (enm.GetType() == typeof(weuxa))
			{
				xtpgt.dpakg(xmlWriter, (weuxa)enm);
				return;
			}
			if (enm.GetType() == typeof(xuxga))
			{
				baeni.jkxyc(xmlWriter, (xuxga)enm);
				return;
			}
			if (enm.GetType() == typeof(vmldm))
			{
				silrk.mcsuq(xmlWriter, (vmldm)enm);
				return;
			}
			if (enm.GetType() == typeof(ybukk))
			{
				kycph.kpszz(xmlWriter, (ybukk)enm);
				return;
			}
			if (enm.GetType() == typeof(dzpuh))
			{
				oyspr.krsgj(xmlWriter, (dzpuh)enm);
				return;
			}
			if (enm.GetType() == typeof(cnipm))
			{
				slxqu.lleaq(xmlWriter, (cnipm)enm);
				return;
			}
			if (enm.GetType() == typeof(sifhy))
			{
				jutuh.ifhrc(xmlWriter, (sifhy)enm);
				return;
			}
			if (enm.GetType() == typeof(znxvd))
			{
				qenec.gpqrp(xmlWriter, (znxvd)enm);
				return;
			}
			if (enm.GetType() == typeof(tzmvb))
			{
				rgxaa.petih(xmlWriter, (tzmvb)enm);
				return;
			}
			if (enm.GetType() == typeof(rrdff))
			{
				sldje.echlr(xmlWriter, (rrdff)enm);
				return;
			}
			if (enm.GetType() == typeof(ilagf))
			{
				evdjk.viicc(xmlWriter, (ilagf)enm);
				return;
			}
			if (enm.GetType() == typeof(bdoff))
			{
				zdlni.jmhcj(xmlWriter, (bdoff)enm);
				return;
			}
			if (enm.GetType() == typeof(wvyyt))
			{
				ywqtt.ffzni(xmlWriter, (wvyyt)enm);
				return;
			}
			if (enm.GetType() == typeof(oatda))
			{
				gtwab.ycnei(xmlWriter, (oatda)enm);
				return;
			}
			if (enm.GetType() == typeof(hatqj))
			{
				rmdio.mpmfo(xmlWriter, (hatqj)enm);
				return;
			}
			if (enm.GetType() == typeof(gjovj))
			{
				gzzme.vhozp(xmlWriter, (gjovj)enm);
				return;
			}
			if (enm.GetType() == typeof(jcght))
			{
				llikq.znaam(xmlWriter, (jcght)enm);
				return;
			}
			// This is the last of the 128 tests, so a value of this type is first compared against
			// every earlier type.
			if (enm.GetType() == typeof(zmjam))
			{
				dhujk.wujkf(xmlWriter, (zmjam)enm);
				// After this return the method ends. A value that matched no test above reaches
				// the closing brace with nothing written, so an unhandled enum type produces no
				// exception and no output.
				return;
			}
		}
	}
}
