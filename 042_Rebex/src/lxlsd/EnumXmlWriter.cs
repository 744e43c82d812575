/*
 * Writes a boxed enum value to an XmlWriter by finding the writer method that belongs to its exact
 * enum type, then handing that method the writer and the unboxed value. WriteEnum is the only
 * entry point. It keeps no state, so the caller manages the writer's position and any open element
 * before and after the call. Dispatch is a straight chain of 128 type tests, checked from top to
 * bottom, and each test ends in a return once its writer has run. A value whose type matches none
 * of them leaves the writer untouched and raises no error.
 */
using System;
using System.Xml;
using Rebex.Exchange;
using Rebex.Mail.MIME;

namespace lxlsd
{
	/// <summary>
	/// Declares no fields or instance members, and WriteEnum is static, so callers reach it through
	/// the type name. Because the class is internal, it can be reached only from within the same
	/// assembly.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// The parameter is typed as System.Enum, so a caller that passes an enum constant boxes
		/// it. Each branch compares value.GetType() with one enum type and then casts back, which
		/// unboxes the value to the typed form its writer expects. GetType() is called directly on
		/// value, so a null argument throws NullReferenceException at the first test, before
		/// anything is written. For example, a boxed coetx matches the first test, goes to
		/// gcmcm.kbtun and returns, while a boxed qfgeg is compared 128 times before it reaches its
		/// writer.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Exact type equality is enough because enum types are sealed, so no derived type
			// could match here when an is-check would not. An enum with the same name in another
			// namespace is a different Type and fails this test.
			if (value.GetType() == typeof(coetx))
			{
				// The cast cannot fail here, because the test above has just confirmed the runtime
				// type. It unboxes straight to coetx.
				gcmcm.kbtun(writer, (coetx)value);
				// Returning here ensures that only one writer runs per call. Without the return,
				// control would fall into the remaining tests, which would all fail for this type.
				// That would add comparisons but no further output, provided the type is not
				// listed again lower down.
				return;
			}
			if (value.GetType() == typeof(rqrbr))
			{
				kqfzl.rwust(writer, (rqrbr)value);
				return;
			}
			if (value.GetType() == typeof(nqjxz))
			{
				qpzmh.kbnpz(writer, (nqjxz)value);
				return;
			}
			if (value.GetType() == typeof(oznui))
			{
				czckc.tkiqk(writer, (oznui)value);
				return;
			}
			if (value.GetType() == typeof(hjdon))
			{
				vhccc.aobkh(writer, (hjdon)value);
				return;
			}
			if (value.GetType() == typeof(hlvlp))
			{
				mhvnx.pgxyt(writer, (hlvlp)value);
				return;
			}
			if (value.GetType() == typeof(rnlti))
			{
				dcmed.arpam(writer, (rnlti)value);
				return;
			}
			if (value.GetType() == typeof(rlssu))
			{
				qwqvb.nleev(writer, (rlssu)value);
				return;
			}
			// Tests run in the order written, so a type placed early is resolved in fewer
			// comparisons than one near the end. Reordering the branches changes only that cost
			// and not the output, as long as each type appears once; a type listed twice would
			// only ever reach its first branch.
			if (value.GetType() == typeof(dytbc))
			{
				ytlfc.exptb(writer, (dytbc)value);
				return;
			}
			if (value.GetType() == typeof(kaiss))
			{
				jglml.begsb(writer, (kaiss)value);
				return;
			}
			if (value.GetType() == typeof(nglua))
			{
				dgjwr.wrvxe(writer, (nglua)value);
				return;
			}
			if (value.GetType() == typeof(aazcc))
			{
				yhuvy.qacsk(writer, (aazcc)value);
				return;
			}
			if (value.GetType() == typeof(imtxo))
			{
				rdone.seind(writer, (imtxo)value);
				return;
			}
			if (value.GetType() == typeof(xrigk))
			{
				jsuxg.ujdnu(writer, (xrigk)value);
				return;
			}
			if (value.GetType() == typeof(wlwbx))
			{
				unccg.qibyy(writer, (wlwbx)value);
				return;
			}
			if (value.GetType() == typeof(ehujk))
			{
				irftb.baaoo(writer, (ehujk)value);
				return;
			}
			if (value.GetType() == typeof(qibym))
			{
				jfxwh.cvdzq(writer, (qibym)value);
				return;
			}
			if (value.GetType() == typeof(powwu))
			{
				lhlwo.vooot(writer, (powwu)value);
				return;
			}
			if (value.GetType() == typeof(hjina))
			{
				ksola.plcrj(writer, (hjina)value);
				return;
			}
			// This branch follows the same pattern as every other one: an exact type test, an
			// unboxing cast, one call and a return.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				taifj.ovytm(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(efgup))
			{
				vwjll.efwsc(writer, (efgup)value);
				return;
			}
			if (value.GetType() == typeof(tskuq))
			{
				yuohu.mllsn(writer, (tskuq)value);
				return;
			}
			if (value.GetType() == typeof(ykxjk))
			{
				hruvn.mejmf(writer, (ykxjk)value);
				return;
			}
			if (value.GetType() == typeof(aarlf))
			{
				mdgjd.bbstt(writer, (aarlf)value);
				return;
			}
			if (value.GetType() == typeof(geooi))
			{
				ozfaz.abygy(writer, (geooi)value);
				return;
			}
			if (value.GetType() == typeof(isyeu))
			{
				ffmeg.eowfn(writer, (isyeu)value);
				return;
			}
			if (value.GetType() == typeof(cpran))
			{
				hsnmz.hdjpd(writer, (cpran)value);
				return;
			}
			if (value.GetType() == typeof(ewsgb))
			{
				kixfk.uzxqc(writer, (ewsgb)value);
				return;
			}
			if (value.GetType() == typeof(wdflj))
			{
				qnjer.bdnqp(writer, (wdflj)value);
				return;
			}
			if (value.GetType() == typeof(czhfs))
			{
				krhpj.steqf(writer, (czhfs)value);
				return;
			}
			if (value.GetType() == typeof(irmwn))
			{
				lfish.cpbbj(writer, (irmwn)value);
				return;
			}
			if (value.GetType() == typeof(wmgwy))
			{
				vbdzv.utnzm(writer, (wmgwy)value);
				return;
			}
			if (value.GetType() == typeof(oyamt))
			{
				hokvf.nhcsa(writer, (oyamt)value);
				return;
			}
			if (value.GetType() == typeof(pynsh))
			{
				cevva.wyaym(writer, (pynsh)value);
				return;
			}
			if (value.GetType() == typeof(obqjy))
			{
				kzcjs.rnktv(writer, (obqjy)value);
				return;
			}
			if (value.GetType() == typeof(osrmz))
			{
				tgdjb.lbrgl(writer, (osrmz)value);
				return;
			}
			if (value.GetType() == typeof(fhzdn))
			{
				qifwc.gfcbb(writer, (fhzdn)value);
				return;
			}
			// Every branch pairs one enum type with one static method on one class. Nothing else
			// routes values to those methods from here, so a new enum type that needs writing
			// requires its own branch in this chain.
			if (value.GetType() == typeof(ppqux))
			{
				fpgpo.dihet(writer, (ppqux)value);
				return;
			}
			if (value.GetType() == typeof(mainp))
			{
				bspmc.xlhvt(writer, (mainp)value);
				return;
			}
			if (value.GetType() == typeof(wahwp))
			{
				jgnsn.pjqup(writer, (wahwp)value);
				return;
			}
			if (value.GetType() == typeof(oxuyi))
			{
				flemu.udgzn(writer, (oxuyi)value);
				return;
			}
			if (value.GetType() == typeof(fhfyd))
			{
				mrxbn.ebgod(writer, (fhfyd)value);
				return;
			}
			if (value.GetType() == typeof(fsjft))
			{
				ucdnj.skthx(writer, (fsjft)value);
				return;
			}
			if (value.GetType() == typeof(azjkf))
			{
				arief.ohhyc(writer, (azjkf)value);
				return;
			}
			if (value.GetType() == typeof(eobwj))
			{
				jxqbk.oydam(writer, (eobwj)value);
				return;
			}
			if (value.GetType() == typeof(kmykm))
			{
				xmppu.eubdd(writer, (kmykm)value);
				return;
			}
			if (value.GetType() == typeof(hbakk))
			{
				ksqxi.wfoaq(writer, (hbakk)value);
				return;
			}
			if (value.GetType() == typeof(uaxdm))
			{
				ezjcm.dtugs(writer, (uaxdm)value);
				return;
			}
			if (value.GetType() == typeof(dkoov))
			{
				pherv.lzzkp(writer, (dkoov)value);
				return;
			}
			if (value.GetType() == typeof(tzpam))
			{
				zlyja.odnfb(writer, (tzpam)value);
				return;
			}
			if (value.GetType() == typeof(cfdeh))
			{
				ytngv.vmrmq(writer, (cfdeh)value);
				return;
			}
			if (value.GetType() == typeof(exzra))
			{
				pxyqb.stcpd(writer, (exzra)value);
				return;
			}
			if (value.GetType() == typeof(qfsrq))
			{
				kfeqj.ptecc(writer, (qfsrq)value);
				return;
			}
			if (value.GetType() == typeof(zeysj))
			{
				ocfcp.dbgja(writer, (zeysj)value);
				return;
			}
			if (value.GetType() == typeof(rqkxr))
			{
				hzcfy.vkogt(writer, (rqkxr)value);
				return;
			}
			if (value.GetType() == typeof(nlrfq))
			{
				tsvdw.agycm(writer, (nlrfq)value);
				return;
			}
			if (value.GetType() == typeof(rkjhx))
			{
				ycvif.vqext(writer, (rkjhx)value);
				return;
			}
			// The chain looks only at the type and never at the numeric value. Combined flag
			// values, or numbers outside the enum's named members, reach the same writer and are
			// passed on unchanged.
			if (value.GetType() == typeof(qxeln))
			{
				ejuxk.qzdgt(writer, (qxeln)value);
				return;
			}
			if (value.GetType() == typeof(zwxtw))
			{
				yjvvf.arzhq(writer, (zwxtw)value);
				return;
			}
			if (value.GetType() == typeof(lphvx))
			{
				idnut.ewvsh(writer, (lphvx)value);
				return;
			}
			if (value.GetType() == typeof(vtlun))
			{
				artyp.ktqrq(writer, (vtlun)value);
				return;
			}
			if (value.GetType() == typeof(sfxzq))
			{
				skehn.naipo(writer, (sfxzq)value);
				return;
			}
			if (value.GetType() == typeof(qpabj))
			{
				xtzcd.zkdag(writer, (qpabj)value);
				return;
			}
			if (value.GetType() == typeof(fcepr))
			{
				npktt.iwfqp(writer, (fcepr)value);
				return;
			}
			if (value.GetType() == typeof(hqfea))
			{
				naqtr.fopnt(writer, (hqfea)value);
				return;
			}
			if (value.GetType() == typeof(votdm))
			{
				kghsd.lbofg(writer, (votdm)value);
				return;
			}
			if (value.GetType() == typeof(kyxnm))
			{
				yuqyx.udeta(writer, (kyxnm)value);
				return;
			}
			if (value.GetType() == typeof(pbsmr))
			{
				gbyrz.otsjm(writer, (pbsmr)value);
				return;
			}
			if (value.GetType() == typeof(loyha))
			{
				almdg.grbfx(writer, (loyha)value);
				return;
			}
			if (value.GetType() == typeof(gptut))
			{
				ohknq.uwzut(writer, (gptut)value);
				return;
			}
			if (value.GetType() == typeof(xviix))
			{
				gcvtu.heteo(writer, (xviix)value);
				return;
			}
			if (value.GetType() == typeof(gatsp))
			{
				rbsyq.wucvy(writer, (gatsp)value);
				return;
			}
			if (value.GetType() == typeof(igchv))
			{
				ughyt.pelxu(writer, (igchv)value);
				return;
			}
			if (value.GetType() == typeof(vqpgc))
			{
				xicrm.kclgb(writer, (vqpgc)value);
				return;
			}
			if (value.GetType() == typeof(rolez))
			{
				mzqdw.whtot(writer, (rolez)value);
				return;
			}
			if (value.GetType() == typeof(butra))
			{
				ypfir.odbev(writer, (butra)value);
				return;
			}
			if (value.GetType() == typeof(dswqn))
			{
				fxjkm.mgzjo(writer, (dswqn)value);
				return;
			}
			// Each call receives the same writer instance that WriteEnum was given. Whatever the
			// per-type method emits therefore lands at the writer's current position in the
			// caller's output.
			if (value.GetType() == typeof(mqfys))
			{
				gtden.pnkgi(writer, (mqfys)value);
				return;
			}
			if (value.GetType() == typeof(grtrj))
			{
				hpymn.fmgik(writer, (grtrj)value);
				return;
			}
			if (value.GetType() == typeof(jhwwf))
			{
				nvuns.aeohy(writer, (jhwwf)value);
				return;
			}
			if (value.GetType() == typeof(qdlyb))
			{
				wfzmg.lcsge(writer, (qdlyb)value);
				return;
			}
			if (value.GetType() == typeof(xguyc))
			{
				nctpw.buntn(writer, (xguyc)value);
				return;
			}
			if (value.GetType() == typeof(dirdu))
			{
				inics.cvoss(writer, (dirdu)value);
				return;
			}
			if (value.GetType() == typeof(sowzb))
			{
				diopf.smlda(writer, (sowzb)value);
				return;
			}
			if (value.GetType() == typeof(vcuwu))
			{
				rlwyx.fxtsx(writer, (vcuwu)value);
				return;
			}
			if (value.GetType() == typeof(judpk))
			{
				xcnpx.frydk(writer, (judpk)value);
				return;
			}
			if (value.GetType() == typeof(uafyb))
			{
				cslcl.psgrs(writer, (uafyb)value);
				return;
			}
			if (value.GetType() == typeof(gtyck))
			{
				ktgsr.imvmg(writer, (gtyck)value);
				return;
			}
			if (value.GetType() == typeof(gdzeh))
			{
				kpmip.mjaiq(writer, (gdzeh)value);
				return;
			}
			if (value.GetType() == typeof(xpkjh))
			{
				glqrh.dytxc(writer, (xpkjh)value);
				return;
			}
			if (value.GetType() == typeof(bcsyx))
			{
				azyqf.sjrxa(writer, (bcsyx)value);
				return;
			}
			if (value.GetType() == typeof(ppojy))
			{
				wuiwl.eheae(writer, (ppojy)value);
				return;
			}
			if (value.GetType() == typeof(jnvtt))
			{
				ctxod.vfraj(writer, (jnvtt)value);
				return;
			}
			if (value.GetType() == typeof(eoeem))
			{
				hynvw.dewxt(writer, (eoeem)value);
				return;
			}
			if (value.GetType() == typeof(rfrvz))
			{
				qdego.jqkqu(writer, (rfrvz)value);
				return;
			}
			if (value.GetType() == typeof(uylma))
			{
				yfzgg.kphna(writer, (uylma)value);
				return;
			}
			if (value.GetType() == typeof(qprrj))
			{
				vmpxh.kcewg(writer, (qprrj)value);
				return;
			}
			// There is no try/catch here, so any exception thrown by a per-type writer, or by the
			// XmlWriter it drives, propagates out of WriteEnum unchanged. Anything that method
			// wrote before the exception stays in the writer.
			if (value.GetType() == typeof(bqtfc))
			{
				vnczy.saurt(writer, (bqtfc)value);
				return;
			}
			if (value.GetType() == typeof(eqaxw))
			{
				dbgrk.tckqg(writer, (eqaxw)value);
				return;
			}
			if (value.GetType() == typeof(dvfvo))
			{
				vltaj.kxzet(writer, (dvfvo)value);
				return;
			}
			if (value.GetType() == typeof(lrnxl))
			{
				boicw.xvgmz(writer, (lrnxl)value);
				return;
			}
			if (value.GetType() == typeof(mmbha))
			{
				fwqxz.jykfd(writer, (mmbha)value);
				return;
			}
			if (value.GetType() == typeof(gwfmy))
			{
				dqyik.rubay(writer, (gwfmy)value);
				return;
			}
			if (value.GetType() == typeof(mzyqi))
			{
				nvgqo.wcamc(writer, (mzyqi)value);
				return;
			}
			if (value.GetType() == typeof(fzgkj))
			{
				dmijs.rdvhr(writer, (fzgkj)value);
				return;
			}
			if (value.GetType() == typeof(lzzrt))
			{
				xxurc.fskem(writer, (lzzrt)value);
				return;
			}
			if (value.GetType() == typeof(iotos))
			{
				txaps.mpktk(writer, (iotos)value);
				return;
			}
			if (value.GetType() == typeof(gzsxn))
			{
				uaqma.tqggf(writer, (gzsxn)value);
				return;
			}
			if (value.GetType() == typeof(whnwl))
			{
				ahdln.kddap(writer, (whnwl)value);
				return;
			}
			if (value.GetType() == typeof(sfsid))
			{
				umlmq.sdpcl(writer, (sfsid)value);
				return;
			}
			if (value.GetType() == typeof(yxxmr))
			{
				ghiog.nzkmb(writer, (yxxmr)value);
				return;
			}
			if (value.GetType() == typeof(luguw))
			{
				tojst.ihqho(writer, (luguw)value);
				return;
			}
			if (value.GetType() == typeof(ieymq))
			{
				nmwww.pinwi(writer, (ieymq)value);
				return;
			}
			if (value.GetType() == typeof(byatm))
			{
				slhsn.myylw(writer, (byatm)value);
				return;
			}
			if (value.GetType() == typeof(zugbz))
			{
				xefbu.xqzon(writer, (zugbz)value);
				return;
			}
			if (value.GetType() == typeof(njcua))
			{
				xmemk.dnled(writer, (njcua)value);
				return;
			}
			if (value.GetType() == typeof(nyyjw))
			{
				vjimz.azxip(writer, (nyyjw)value);
				return;
			}
			// Branches further down cost more comparisons but behave identically. The position of
			// a type in the chain has no effect on what is written.
			if (value.GetType() == typeof(rxaiz))
			{
				vwxkp.txlah(writer, (rxaiz)value);
				return;
			}
			if (value.GetType() == typeof(mnhjc))
			{
				hpaww.mvkyd(writer, (mnhjc)value);
				return;
			}
			if (value.GetType() == typeof(xydus))
			{
				eysgx.vpbvn(writer, (xydus)value);
				return;
			}
			if (value.GetType() == typeof(rskrd))
			{
				jtlns.fhpsi(writer, (rskrd)value);
				return;
			}
			if (value.GetType() == typeof(wjydd))
			{
				htiyy.jvthx(writer, (wjydd)value);
				return;
			}
			if (value.GetType() == typeof(dffoy))
			{
				qrjan.desgh(writer, (dffoy)value);
				return;
			}
			if (value.GetType() == typeof(twacf))
			{
				yguwd.qylrq(writer, (twacf)value);
				return;
			}
			if (value.GetType() == typeof(cibkr))
			{
				ytwwh.vlndy(writer, (cibkr)value);
				return;
			}
			if (value.GetType() == typeof(fqtrr))
			{
				kflyp.fgucn(writer, (fqtrr)value);
				return;
			}
			if (value.GetType() == typeof(zfmyf))
			{
				fmwdj.hmzbf(writer, (zfmyf)value);
				return;
			}
			// This is the last test in the chain. It has no return because the method ends right
			// after it. A branch added below it would need this one to gain a return, to keep the
			// rule of one writer per call.
			if (value.GetType() == typeof(qfgeg))
			{
				// If this final test also fails, control reaches the end of the method having
				// written nothing, and no exception signals that the type was not listed. Callers
				// that need output for every value must make sure its enum type appears in this
				// chain.
				ajfsg.pcbkn(writer, (qfgeg)value);
			}
		}
	}
}
