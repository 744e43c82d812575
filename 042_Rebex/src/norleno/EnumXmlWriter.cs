/*
 * Sends an enum value to the static method that handles its exact enum type, so a caller holding
 * only a boxed System.Enum can have it written to an XmlWriter. WriteEnum reads the runtime type
 * once, walks a fixed chain of type-equality tests, unboxes the value to the first matching type
 * and hands it, together with the same writer, to that type's method. The class keeps no state and
 * the writer stays owned by the caller. A value whose type matches none of the tests returns
 * without writing anything.
 */
using System;
using System.Xml;

namespace norleno
{
	/// <summary>
	/// Has no fields. The single static method is called on the class, so no instance is needed.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// value must not be null, because value.GetType() on a null reference throws
		/// NullReferenceException before any branch runs. The writer is not checked here and is
		/// passed through unchanged, so a null writer reaches the chosen method as is.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// GetType on a boxed enum returns the exact enum type, not System.Enum and not the
			// underlying integer type, so each test below is an exact identity comparison. For
			// example, an int-backed enum holding 2 will not match the branch for a different enum
			// that also holds 2.
			Type type = value.GetType();
			// Tests run from top to bottom and the first match returns. A type near the end of the
			// chain, such as ckaes, is reached only after every earlier comparison has failed, so
			// lookup cost grows with a branch's position.
			if (type == typeof(jejaf))
			{
				// This cast cannot fail, because the runtime type was compared for equality on the
				// previous line. The unboxed value keeps its numeric content, and the callee
				// receives the strongly typed enum instead of System.Enum.
				qctor.loqxx(writer, (jejaf)value);
				// Without this return, control would go on through every remaining test. None of
				// those tests could match a type already matched, so the return saves the
				// remaining comparisons rather than changing the result.
				return;
			}
			if (type == typeof(vzyga))
			{
				taaeq.lenld(writer, (vzyga)value);
				return;
			}
			if (type == typeof(iqxyu))
			{
				ggjrm.kqdev(writer, (iqxyu)value);
				return;
			}
			if (type == typeof(psozi))
			{
				gqanf.efscg(writer, (psozi)value);
				return;
			}
			if (type == typeof(vgkxj))
			{
				ahssb.gudgk(writer, (vgkxj)value);
				return;
			}
			if (type == typeof(sqjip))
			{
				nixho.kldhb(writer, (sqjip)value);
				return;
			}
			if (type == typeof(ajszl))
			{
				wagsm.owjdp(writer, (ajszl)value);
				return;
			}
			if (type == typeof(zmvsd))
			{
				lpkdi.hcmze(writer, (zmvsd)value);
				return;
			}
			if (type == typeof(hypxb))
			{
				tohnc.hsrwa(writer, (hypxb)value);
				return;
			}
			if (type == typeof(ishod))
			{
				uwsbp.jnhvi(writer, (ishod)value);
				return;
			}
			if (type == typeof(tukfv))
			{
				pwzme.fisqq(writer, (tukfv)value);
				return;
			}
			if (type == typeof(qxlpn))
			{
				guydv.colhd(writer, (qxlpn)value);
				return;
			}
			if (type == typeof(ieuos))
			{
				bwsfa.ecavc(writer, (ieuos)value);
				return;
			}
			if (type == typeof(ajyfe))
			{
				gglim.hayzb(writer, (ajyfe)value);
				return;
			}
			if (type == typeof(wawot))
			{
				rxmyd.orslw(writer, (wawot)value);
				return;
			}
			if (type == typeof(frwrc))
			{
				qoayr.pudxi(writer, (frwrc)value);
				return;
			}
			if (type == typeof(mgnvu))
			{
				gtwun.kljof(writer, (mgnvu)value);
				return;
			}
			if (type == typeof(tvvoq))
			{
				kmjpj.vqkhy(writer, (tvvoq)value);
				return;
			}
			if (type == typeof(whsrt))
			{
				utofa.gkrgz(writer, (whsrt)value);
				return;
			}
			// Unlike the other tests, this type is written with its full namespace, but the check
			// is the same exact-type comparison. Its position in the chain affects only how many
			// tests run before it.
			if (type == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				gqroe.ixhlt(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (type == typeof(qwxkg))
			{
				bswjl.exqfq(writer, (qwxkg)value);
				return;
			}
			if (type == typeof(lhpgr))
			{
				scgjr.fmsrt(writer, (lhpgr)value);
				return;
			}
			if (type == typeof(ommch))
			{
				wxqqu.orwbd(writer, (ommch)value);
				return;
			}
			if (type == typeof(wcqut))
			{
				pzmsq.cutwa(writer, (wcqut)value);
				return;
			}
			if (type == typeof(zccfs))
			{
				spztp.zpbqr(writer, (zccfs)value);
				return;
			}
			if (type == typeof(uhsmi))
			{
				cwbei.igwwy(writer, (uhsmi)value);
				return;
			}
			if (type == typeof(ttmzn))
			{
				jvrhc.utmnk(writer, (ttmzn)value);
				return;
			}
			if (type == typeof(zcdaa))
			{
				pabmy.algdx(writer, (zcdaa)value);
				return;
			}
			if (type == typeof(cbnke))
			{
				phndz.zitpw(writer, (cbnke)value);
				return;
			}
			if (type == typeof(rmufv))
			{
				tplyo.fljta(writer, (rmufv)value);
				return;
			}
			if (type == typeof(subzk))
			{
				hugpa.bqcqi(writer, (subzk)value);
				return;
			}
			if (type == typeof(zdmdm))
			{
				deflo.xgsmd(writer, (zdmdm)value);
				return;
			}
			if (type == typeof(pmptd))
			{
				tnlrw.itjxf(writer, (pmptd)value);
				return;
			}
			if (type == typeof(ilnhs))
			{
				ayasx.juzrj(writer, (ilnhs)value);
				return;
			}
			if (type == typeof(yshag))
			{
				tptxc.xtlcx(writer, (yshag)value);
				return;
			}
			if (type == typeof(mdxah))
			{
				pxknz.tiqph(writer, (mdxah)value);
				return;
			}
			if (type == typeof(bxctl))
			{
				lekre.swuzt(writer, (bxctl)value);
				return;
			}
			if (type == typeof(mnysp))
			{
				kjjnh.yiajl(writer, (mnysp)value);
				return;
			}
			if (type == typeof(bnpti))
			{
				uvgxw.rggua(writer, (bnpti)value);
				return;
			}
			if (type == typeof(eiumt))
			{
				ovsoj.fompn(writer, (eiumt)value);
				return;
			}
			if (type == typeof(orksp))
			{
				jatxh.agzxy(writer, (orksp)value);
				return;
			}
			if (type == typeof(gkrji))
			{
				mymhr.bjtqe(writer, (gkrji)value);
				return;
			}
			if (type == typeof(pcxcq))
			{
				alvth.kwzqk(writer, (pcxcq)value);
				return;
			}
			if (type == typeof(phflu))
			{
				rfncl.dnxne(writer, (phflu)value);
				return;
			}
			if (type == typeof(kuvek))
			{
				pwfsw.djxhy(writer, (kuvek)value);
				return;
			}
			if (type == typeof(svkiw))
			{
				dhdad.jciiz(writer, (svkiw)value);
				return;
			}
			if (type == typeof(vyffk))
			{
				tltpz.yrfpw(writer, (vyffk)value);
				return;
			}
			if (type == typeof(kbold))
			{
				ztymg.akvxh(writer, (kbold)value);
				return;
			}
			// A newly added enum type needs its own test-and-call pair like this one. A type
			// without a pair is skipped silently, not reported.
			if (type == typeof(nicdc))
			{
				cirfb.actbv(writer, (nicdc)value);
				return;
			}
			if (type == typeof(xrzjx))
			{
				bqvko.cjwim(writer, (xrzjx)value);
				return;
			}
			if (type == typeof(amcyl))
			{
				cyzqf.itjfn(writer, (amcyl)value);
				return;
			}
			if (type == typeof(ucplr))
			{
				gmpin.qzlvv(writer, (ucplr)value);
				return;
			}
			if (type == typeof(littv))
			{
				pmmyz.ftsjx(writer, (littv)value);
				return;
			}
			if (type == typeof(opwfp))
			{
				dnklh.vqets(writer, (opwfp)value);
				return;
			}
			if (type == typeof(lwgfl))
			{
				rjlfx.rnqus(writer, (lwgfl)value);
				return;
			}
			if (type == typeof(npiyk))
			{
				auvvs.jhvlh(writer, (npiyk)value);
				return;
			}
			if (type == typeof(sunqx))
			{
				hmaoa.oflcu(writer, (sunqx)value);
				return;
			}
			if (type == typeof(ppscr))
			{
				wfyun.sclfw(writer, (ppscr)value);
				return;
			}
			// A nullable enum arrives already unwrapped. Boxing a non-null Nullable<T> gives a
			// boxed T, so GetType reports the enum type itself and the matching branch runs. A
			// null Nullable<T> becomes a null reference and fails at GetType.
			if (type == typeof(qfmdt))
			{
				oaxer.dlszq(writer, (qfmdt)value);
				return;
			}
			if (type == typeof(vrlko))
			{
				zrvjr.xjjpl(writer, (vrlko)value);
				return;
			}
			if (type == typeof(anrpp))
			{
				havmr.yhggz(writer, (anrpp)value);
				return;
			}
			if (type == typeof(sdqvf))
			{
				aenbm.oyvrm(writer, (sdqvf)value);
				return;
			}
			if (type == typeof(pbqts))
			{
				swzpd.tcqqb(writer, (pbqts)value);
				return;
			}
			if (type == typeof(beeeq))
			{
				ggkan.njqxb(writer, (beeeq)value);
				return;
			}
			if (type == typeof(licdv))
			{
				pekui.pakdi(writer, (licdv)value);
				return;
			}
			if (type == typeof(vsbtd))
			{
				pifcu.xmizh(writer, (vsbtd)value);
				return;
			}
			if (type == typeof(dzeob))
			{
				pvayj.plkxr(writer, (dzeob)value);
				return;
			}
			if (type == typeof(emmxh))
			{
				stimx.sijzi(writer, (emmxh)value);
				return;
			}
			if (type == typeof(trbxj))
			{
				xszyl.zexsc(writer, (trbxj)value);
				return;
			}
			if (type == typeof(tyvof))
			{
				cjorw.jxhlg(writer, (tyvof)value);
				return;
			}
			if (type == typeof(amvqg))
			{
				htjnf.mlahp(writer, (amvqg)value);
				return;
			}
			if (type == typeof(kxqic))
			{
				ailjp.jomvg(writer, (kxqic)value);
				return;
			}
			if (type == typeof(bypiq))
			{
				mihrg.fvvpm(writer, (bypiq)value);
				return;
			}
			if (type == typeof(espxk))
			{
				mqrdi.inphf(writer, (espxk)value);
				return;
			}
			if (type == typeof(zpxnk))
			{
				zlnlj.tnqzt(writer, (zpxnk)value);
				return;
			}
			if (type == typeof(zvqmi))
			{
				ylmzg.ifveq(writer, (zvqmi)value);
				return;
			}
			if (type == typeof(ktifm))
			{
				blnqd.kppuo(writer, (ktifm)value);
				return;
			}
			if (type == typeof(cpzjt))
			{
				flnhz.nhpjn(writer, (cpzjt)value);
				return;
			}
			// Every branch passes the same writer object, so whatever the called method writes
			// goes into the caller's output at the writer's current position. This method adds
			// nothing before or after that call.
			if (type == typeof(rnuyf))
			{
				xreeg.axowp(writer, (rnuyf)value);
				return;
			}
			if (type == typeof(ffdjf))
			{
				ojxnn.aoovp(writer, (ffdjf)value);
				return;
			}
			if (type == typeof(hrvfg))
			{
				pbxwa.yxtqn(writer, (hrvfg)value);
				return;
			}
			if (type == typeof(prjam))
			{
				kggkj.ssrre(writer, (prjam)value);
				return;
			}
			if (type == typeof(izgdj))
			{
				zvssj.tmuqe(writer, (izgdj)value);
				return;
			}
			if (type == typeof(nrohs))
			{
				uemsa.kuijl(writer, (nrohs)value);
				return;
			}
			if (type == typeof(tquth))
			{
				uypzu.ifsps(writer, (tquth)value);
				return;
			}
			if (type == typeof(rohnb))
			{
				iioax.mhqdh(writer, (rohnb)value);
				return;
			}
			if (type == typeof(mctrz))
			{
				ektgh.pyonw(writer, (mctrz)value);
				return;
			}
			if (type == typeof(rwoui))
			{
				encpb.kqoml(writer, (rwoui)value);
				return;
			}
			if (type == typeof(mhsua))
			{
				jfhbl.hzxbr(writer, (mhsua)value);
				return;
			}
			if (type == typeof(aivyb))
			{
				knvnn.yzsyr(writer, (aivyb)value);
				return;
			}
			if (type == typeof(nrqdr))
			{
				hveju.nvley(writer, (nrqdr)value);
				return;
			}
			if (type == typeof(ocedb))
			{
				pnyzg.tmfbh(writer, (ocedb)value);
				return;
			}
			if (type == typeof(ofxam))
			{
				dbxvc.qbbma(writer, (ofxam)value);
				return;
			}
			if (type == typeof(jwevs))
			{
				oqqbj.gofqk(writer, (jwevs)value);
				return;
			}
			if (type == typeof(lqlzj))
			{
				vyjzs.wzcav(writer, (lqlzj)value);
				return;
			}
			if (type == typeof(kblsw))
			{
				zvwkp.uwlec(writer, (kblsw)value);
				return;
			}
			if (type == typeof(yfzdi))
			{
				zwvld.dyeka(writer, (yfzdi)value);
				return;
			}
			if (type == typeof(bzrfc))
			{
				ggetu.rflye(writer, (bzrfc)value);
				return;
			}
			if (type == typeof(tbqsp))
			{
				ahkzi.yhgyu(writer, (tbqsp)value);
				return;
			}
			if (type == typeof(hqiip))
			{
				oureg.xmjhm(writer, (hqiip)value);
				return;
			}
			if (type == typeof(qzuoh))
			{
				mwnsh.lpavw(writer, (qzuoh)value);
				return;
			}
			if (type == typeof(numph))
			{
				drood.mqbwa(writer, (numph)value);
				return;
			}
			if (type == typeof(fneih))
			{
				ulodk.snyts(writer, (fneih)value);
				return;
			}
			if (type == typeof(igbxv))
			{
				sdozu.tvido(writer, (igbxv)value);
				return;
			}
			if (type == typeof(melvu))
			{
				funol.zirun(writer, (melvu)value);
				return;
			}
			if (type == typeof(vvjin))
			{
				jmnur.ngiso(writer, (vvjin)value);
				return;
			}
			if (type == typeof(zfnwp))
			{
				odgox.njglz(writer, (zfnwp)value);
				return;
			}
			if (type == typeof(bzlbr))
			{
				cazyr.iwprn(writer, (bzlbr)value);
				return;
			}
			// A combined flags value, or a number that no named member defines, still matches by
			// type, because GetType does not depend on the stored number. How such a value is
			// written is left to the called method.
			if (type == typeof(lltto))
			{
				edwyw.omwlw(writer, (lltto)value);
				return;
			}
			if (type == typeof(spkyr))
			{
				nehqb.uhnbo(writer, (spkyr)value);
				return;
			}
			if (type == typeof(pkbdh))
			{
				mzijr.cxfix(writer, (pkbdh)value);
				return;
			}
			if (type == typeof(lriln))
			{
				wqmii.diroh(writer, (lriln)value);
				return;
			}
			if (type == typeof(zktae))
			{
				tgpmw.txuot(writer, (zktae)value);
				return;
			}
			if (type == typeof(hxlgd))
			{
				gyxld.srgjt(writer, (hxlgd)value);
				return;
			}
			if (type == typeof(mveku))
			{
				ztilt.tkqbc(writer, (mveku)value);
				return;
			}
			if (type == typeof(wszjw))
			{
				uwwgp.agsix(writer, (wszjw)value);
				return;
			}
			if (type == typeof(jjhtb))
			{
				usazg.htvop(writer, (jjhtb)value);
				return;
			}
			if (type == typeof(uwspu))
			{
				xdcgf.vhety(writer, (uwspu)value);
				return;
			}
			if (type == typeof(hjqjl))
			{
				rwrdo.tyslg(writer, (hjqjl)value);
				return;
			}
			if (type == typeof(xxarh))
			{
				ymquy.qqwli(writer, (xxarh)value);
				return;
			}
			if (type == typeof(unsxa))
			{
				doacf.qgabu(writer, (unsxa)value);
				return;
			}
			if (type == typeof(qadxa))
			{
				wvzpv.gfluy(writer, (qadxa)value);
				return;
			}
			if (type == typeof(wpjba))
			{
				kkakr.sunym(writer, (wpjba)value);
				return;
			}
			if (type == typeof(kgdlo))
			{
				rxhwa.ddzmb(writer, (kgdlo)value);
				return;
			}
			if (type == typeof(cdmci))
			{
				hjibb.ajinf(writer, (cdmci)value);
				return;
			}
			if (type == typeof(ubyzt))
			{
				mlhai.fehjk(writer, (ubyzt)value);
				return;
			}
			if (type == typeof(jgfmi))
			{
				pnxbk.lfctv(writer, (jgfmi)value);
				return;
			}
			// This is the last test in the chain and it needs no return, because the method ends
			// right after it. If this test also fails, WriteEnum returns having written nothing
			// and raises no error, so a caller cannot tell from the call alone whether the value
			// was handled.
			if (type == typeof(ckaes))
			{
				zmekj.dygnn(writer, (ckaes)value);
			}
		}
	}
}
