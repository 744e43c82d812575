/*
 * Routes a boxed enum value to the XML-writing routine for its exact enum type. WriteEnum compares
 * value.GetType() against a fixed list of enum types one at a time. On the first equal type, it
 * unboxes the value to that type and passes it, with the unchanged XmlWriter, to a static method
 * on a matching helper class. The method keeps no state and never writes to the writer itself, so
 * the caller decides which element or attribute context the helper writes into. An enum whose type
 * is not in the list falls through every test, and nothing is written and no error is raised.
 */
using System;
using System.Xml;
using Rebex.Exchange;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime.Headers;

namespace lowlf
{
	/// <summary>
	/// The class declares no fields or instance members, and its only method is static, so it needs
	/// no instance.
	/// </summary>
	internal class EnumValueWriter
	{

		/// <summary>
		/// value must not be null, because GetType is called on it before any test, and a null
		/// reference throws NullReferenceException before the writer is touched. A nullable enum
		/// that holds a value boxes to its underlying enum type and is matched like a plain value;
		/// an empty nullable boxes to null and fails in the same way. writer is not checked here:
		/// whatever is passed, null included, goes unchanged to the chosen helper. The return type
		/// is void, so a caller cannot tell whether any branch ran.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, Enum value)
		{
			// Types are compared for exact equality, not assignability. Enum types cannot be
			// derived from, so each runtime type matches at most one test as long as no type is
			// listed twice; a second test for the same type could never run. Example: a boxed
			// zplab value makes this first test true, and the rest of the else-if chain is
			// skipped.
			if (value.GetType() == typeof(zplab))
			{
				// The cast unboxes the Enum reference to zplab, and the equality test just above
				// guarantees the boxed type is exactly zplab. Every later branch repeats the same
				// three steps: test the type, unbox, and call one static method with the writer
				// first and the typed value second.
				evabh.ubopx(writer, (zplab)value);
			}
			else if (value.GetType() == typeof(mesho))
			{
				zrood.zqhdp(writer, (mesho)value);
			}
			else if (value.GetType() == typeof(dhxsn))
			{
				yecwm.rsipi(writer, (dhxsn)value);
			}
			else if (value.GetType() == typeof(amipf))
			{
				axmpz.tzzsx(writer, (amipf)value);
			}
			else if (value.GetType() == typeof(qptlz))
			{
				desbm.oitew(writer, (qptlz)value);
			}
			else if (value.GetType() == typeof(bkffo))
			{
				fqbzn.udwcc(writer, (bkffo)value);
			}
			else if (value.GetType() == typeof(yswxl))
			{
				ijdsd.qccbg(writer, (yswxl)value);
			}
			else if (value.GetType() == typeof(aijqy))
			{
				czysq.hlpwt(writer, (aijqy)value);
			}
			else if (value.GetType() == typeof(ibxwv))
			{
				orwbv.rokyg(writer, (ibxwv)value);
			}
			else if (value.GetType() == typeof(xfihu))
			{
				hhwck.tyleu(writer, (xfihu)value);
			}
			else if (value.GetType() == typeof(hnykl))
			{
				icdfb.stbfi(writer, (hnykl)value);
			}
			else if (value.GetType() == typeof(gpuas))
			{
				ujhyh.cbovt(writer, (gpuas)value);
			}
			else if (value.GetType() == typeof(wioct))
			{
				clfax.rtjts(writer, (wioct)value);
			}
			else if (value.GetType() == typeof(cppxt))
			{
				swqaf.osttr(writer, (cppxt)value);
			}
			else if (value.GetType() == typeof(pqzgy))
			{
				cuecd.iyico(writer, (pqzgy)value);
			}
			else if (value.GetType() == typeof(ooefv))
			{
				bbeie.kyukh(writer, (ooefv)value);
			}
			else if (value.GetType() == typeof(fmceh))
			{
				xrbhv.zcnkz(writer, (fmceh)value);
			}
			else if (value.GetType() == typeof(nhstl))
			{
				jqgjp.iuuhx(writer, (nhstl)value);
			}
			else if (value.GetType() == typeof(nvnhj))
			{
				auske.mzlvq(writer, (nvnhj)value);
			}
			else if (value.GetType() == typeof(SensitivityChoicesType))
			{
				// SensitivityChoicesType is dispatched exactly like the other enum types in the
				// chain: an exact type test, an unboxing cast and one static call, here to
				// jraok.yrhgz.
				jraok.yrhgz(writer, (SensitivityChoicesType)value);
			}
			else if (value.GetType() == typeof(ldrqj))
			{
				okvzq.jaycy(writer, (ldrqj)value);
			}
			else if (value.GetType() == typeof(tvebn))
			{
				gqyhl.fmhdy(writer, (tvebn)value);
			}
			else if (value.GetType() == typeof(ikpuf))
			{
				ioeie.enhzt(writer, (ikpuf)value);
			}
			else if (value.GetType() == typeof(swmft))
			{
				otvzm.nwqmf(writer, (swmft)value);
			}
			else if (value.GetType() == typeof(egner))
			{
				pvlgt.umlhv(writer, (egner)value);
			}
			else if (value.GetType() == typeof(ljtpp))
			{
				fhagv.asgtc(writer, (ljtpp)value);
			}
			else if (value.GetType() == typeof(knwrd))
			{
				wwpme.tuaeq(writer, (knwrd)value);
			}
			else if (value.GetType() == typeof(whyws))
			{
				nsswv.vwkhs(writer, (whyws)value);
			}
			else if (value.GetType() == typeof(ulmir))
			{
				edwzs.yrure(writer, (ulmir)value);
			}
			else if (value.GetType() == typeof(jbtim))
			{
				zsaea.cpemp(writer, (jbtim)value);
			}
			else if (value.GetType() == typeof(kelvv))
			{
				edpar.iihnm(writer, (kelvv)value);
			}
			else if (value.GetType() == typeof(iuxtu))
			{
				ywcgl.buabv(writer, (iuxtu)value);
			}
			else if (value.GetType() == typeof(ykitm))
			{
				wadcd.emnbg(writer, (ykitm)value);
			}
			else if (value.GetType() == typeof(ryzvp))
			{
				sslyi.nttbg(writer, (ryzvp)value);
			}
			else if (value.GetType() == typeof(tvkdf))
			{
				qadfq.xovrj(writer, (tvkdf)value);
			}
			else if (value.GetType() == typeof(zuczp))
			{
				ajtid.xerje(writer, (zuczp)value);
			}
			else if (value.GetType() == typeof(igsxv))
			{
				hhqvd.yqjdc(writer, (igsxv)value);
			}
			else if (value.GetType() == typeof(uqrqu))
			{
				sauth.zzrug(writer, (uqrqu)value);
			}
			else if (value.GetType() == typeof(ddiao))
			{
				loawp.vxuwr(writer, (ddiao)value);
			}
			else if (value.GetType() == typeof(apjqx))
			{
				vrynw.pwcxp(writer, (apjqx)value);
			}
			else if (value.GetType() == typeof(zhplk))
			{
				kestd.ujmuy(writer, (zhplk)value);
			}
			else if (value.GetType() == typeof(qemwa))
			{
				smiqg.kbrec(writer, (qemwa)value);
			}
			else if (value.GetType() == typeof(ygrzy))
			{
				dmqys.uncvi(writer, (ygrzy)value);
			}
			else if (value.GetType() == typeof(qokad))
			{
				fojpr.hnaci(writer, (qokad)value);
			}
			else if (value.GetType() == typeof(nhkbr))
			{
				evhyf.ckwfu(writer, (nhkbr)value);
			}
			else if (value.GetType() == typeof(kasyt))
			{
				lymwj.gwfck(writer, (kasyt)value);
			}
			else if (value.GetType() == typeof(gujvy))
			{
				mpxsu.comds(writer, (gujvy)value);
			}
			else if (value.GetType() == typeof(usybw))
			{
				weoun.bgllg(writer, (usybw)value);
			}
			else if (value.GetType() == typeof(twdfx))
			{
				ryjnb.bpcot(writer, (twdfx)value);
			}
			else if (value.GetType() == typeof(ldqlv))
			{
				jmqey.wzzqe(writer, (ldqlv)value);
			}
			else if (value.GetType() == typeof(frdji))
			{
				hqueh.gxbnw(writer, (frdji)value);
			}
			else if (value.GetType() == typeof(zfwie))
			{
				cpplq.grnzx(writer, (zfwie)value);
			}
			else if (value.GetType() == typeof(zzpyq))
			{
				// The chain is a linear search, and every test calls GetType again before
				// comparing. A type near the end is therefore reached only after every earlier
				// comparison has failed; for the last type, xywed, that means 127 failed tests
				// before the 128th matches.
				ipnbb.ygask(writer, (zzpyq)value);
			}
			else if (value.GetType() == typeof(xaglp))
			{
				gvald.izbsq(writer, (xaglp)value);
			}
			else if (value.GetType() == typeof(jclfg))
			{
				eksck.grbpm(writer, (jclfg)value);
			}
			else if (value.GetType() == typeof(zgdts))
			{
				kqadl.kvqiw(writer, (zgdts)value);
			}
			else if (value.GetType() == typeof(mmsyg))
			{
				nvqpq.fnwsr(writer, (mmsyg)value);
			}
			else if (value.GetType() == typeof(jjhps))
			{
				csire.vqsee(writer, (jjhps)value);
			}
			else if (value.GetType() == typeof(yhqfp))
			{
				jxhob.ukhks(writer, (yhqfp)value);
			}
			else if (value.GetType() == typeof(bvbex))
			{
				ydbcx.irebl(writer, (bvbex)value);
			}
			else if (value.GetType() == typeof(ptrjj))
			{
				mbzak.cqeli(writer, (ptrjj)value);
			}
			else if (value.GetType() == typeof(nsafz))
			{
				// Routing depends only on the type, never on the numeric value. For example,
				// (nsafz)0, which is valid for every enum type even when no member is named zero,
				// still reaches dfasm.lihew. What that call writes for it depends on the helper,
				// not on this method.
				dfasm.lihew(writer, (nsafz)value);
			}
			else if (value.GetType() == typeof(zwwzd))
			{
				rbfwt.jcjjy(writer, (zwwzd)value);
			}
			else if (value.GetType() == typeof(axwmg))
			{
				tynrq.temac(writer, (axwmg)value);
			}
			else if (value.GetType() == typeof(mkxrt))
			{
				jlart.unocc(writer, (mkxrt)value);
			}
			else if (value.GetType() == typeof(xduiw))
			{
				xfcyd.cdrcn(writer, (xduiw)value);
			}
			else if (value.GetType() == typeof(sqdxp))
			{
				ngquu.vwxzr(writer, (sqdxp)value);
			}
			else if (value.GetType() == typeof(cufnd))
			{
				rwkmq.tlazh(writer, (cufnd)value);
			}
			else if (value.GetType() == typeof(ydtez))
			{
				cmssa.qgjtp(writer, (ydtez)value);
			}
			else if (value.GetType() == typeof(wdiwt))
			{
				gmdsh.fvpio(writer, (wdiwt)value);
			}
			else if (value.GetType() == typeof(rrsxz))
			{
				vcpim.xtlnr(writer, (rrsxz)value);
			}
			else if (value.GetType() == typeof(fuqzk))
			{
				cfkor.uranv(writer, (fuqzk)value);
			}
			else if (value.GetType() == typeof(sdglv))
			{
				lwldt.aqyeg(writer, (sdglv)value);
			}
			else if (value.GetType() == typeof(zqcjm))
			{
				qdwpx.nafde(writer, (zqcjm)value);
			}
			else if (value.GetType() == typeof(zuefo))
			{
				shcql.unpjh(writer, (zuefo)value);
			}
			else if (value.GetType() == typeof(lmnni))
			{
				rlhpo.fcocx(writer, (lmnni)value);
			}
			else if (value.GetType() == typeof(tgile))
			{
				hivju.hukeg(writer, (tgile)value);
			}
			else if (value.GetType() == typeof(aigkh))
			{
				uqofd.oertg(writer, (aigkh)value);
			}
			else if (value.GetType() == typeof(ejxqf))
			{
				mgbar.zmbiy(writer, (ejxqf)value);
			}
			else if (value.GetType() == typeof(sranr))
			{
				ngktb.cedhr(writer, (sranr)value);
			}
			else if (value.GetType() == typeof(cvdzl))
			{
				rdown.nfzrw(writer, (cvdzl)value);
			}
			else if (value.GetType() == typeof(qdkwi))
			{
				ygnsc.haocb(writer, (qdkwi)value);
			}
			else if (value.GetType() == typeof(digiv))
			{
				mzejb.kjhhs(writer, (digiv)value);
			}
			else if (value.GetType() == typeof(dkqeh))
			{
				wajxn.cfepj(writer, (dkqeh)value);
			}
			else if (value.GetType() == typeof(lsgyt))
			{
				rnzwt.aygpu(writer, (lsgyt)value);
			}
			else if (value.GetType() == typeof(qhafr))
			{
				xouqk.rnstm(writer, (qhafr)value);
			}
			else if (value.GetType() == typeof(qvzba))
			{
				wnvtu.lmcid(writer, (qvzba)value);
			}
			else if (value.GetType() == typeof(veyur))
			{
				tilvn.pelxy(writer, (veyur)value);
			}
			else if (value.GetType() == typeof(jxlpp))
			{
				hubhe.igtsh(writer, (jxlpp)value);
			}
			else if (value.GetType() == typeof(wyytg))
			{
				lqimf.jsjog(writer, (wyytg)value);
			}
			else if (value.GetType() == typeof(singn))
			{
				lppaq.jtxmt(writer, (singn)value);
			}
			else if (value.GetType() == typeof(ltdum))
			{
				qmydq.oasyl(writer, (ltdum)value);
			}
			else if (value.GetType() == typeof(rkone))
			{
				fcfdw.dmlxi(writer, (rkone)value);
			}
			else if (value.GetType() == typeof(kdrko))
			{
				rhqsl.nhlbo(writer, (kdrko)value);
			}
			else if (value.GetType() == typeof(hasjm))
			{
				ywgrb.ydaia(writer, (hasjm)value);
			}
			else if (value.GetType() == typeof(dijwu))
			{
				// A combination of flags or a value outside the named members keeps its enum type,
				// so it takes the same branch as a named member of that type. No check of
				// Enum.IsDefined happens before the helper is called.
				ivxro.kkoif(writer, (dijwu)value);
			}
			else if (value.GetType() == typeof(ahhiw))
			{
				rcjoy.bohcg(writer, (ahhiw)value);
			}
			else if (value.GetType() == typeof(ukpjf))
			{
				ebqwz.jcekr(writer, (ukpjf)value);
			}
			else if (value.GetType() == typeof(zprgk))
			{
				tywgp.iiyml(writer, (zprgk)value);
			}
			else if (value.GetType() == typeof(cgepm))
			{
				xcita.fmgbw(writer, (cgepm)value);
			}
			else if (value.GetType() == typeof(sdwui))
			{
				njxtf.qopyn(writer, (sdwui)value);
			}
			else if (value.GetType() == typeof(qqons))
			{
				insad.pyjpf(writer, (qqons)value);
			}
			else if (value.GetType() == typeof(foqfj))
			{
				qkmpw.ighho(writer, (foqfj)value);
			}
			else if (value.GetType() == typeof(phkdt))
			{
				adwju.zpmjf(writer, (phkdt)value);
			}
			else if (value.GetType() == typeof(xqtjf))
			{
				eegvm.grmpg(writer, (xqtjf)value);
			}
			else if (value.GetType() == typeof(mddka))
			{
				fgluf.pvtvh(writer, (mddka)value);
			}
			else if (value.GetType() == typeof(xqhtm))
			{
				epmhn.gygij(writer, (xqhtm)value);
			}
			else if (value.GetType() == typeof(powga))
			{
				// The helper's class name differs in form from the others, but the call follows
				// the same shape: the writer is passed first, and the value unboxed to powga is
				// passed second.
				velvirex.eugab(writer, (powga)value);
			}
			else if (value.GetType() == typeof(turvr))
			{
				clgww.nbitc(writer, (turvr)value);
			}
			else if (value.GetType() == typeof(yyusj))
			{
				bkews.hhntt(writer, (yyusj)value);
			}
			else if (value.GetType() == typeof(apbiw))
			{
				jenue.ygzjs(writer, (apbiw)value);
			}
			else if (value.GetType() == typeof(tjecm))
			{
				orfuu.bihxl(writer, (tjecm)value);
			}
			else if (value.GetType() == typeof(mqrvg))
			{
				jwcew.npplu(writer, (mqrvg)value);
			}
			else if (value.GetType() == typeof(dcpup))
			{
				keawv.nwjbk(writer, (dcpup)value);
			}
			else if (value.GetType() == typeof(vejlz))
			{
				cdkbv.vywxt(writer, (vejlz)value);
			}
			else if (value.GetType() == typeof(fvjur))
			{
				dslsh.xefqb(writer, (fvjur)value);
			}
			else if (value.GetType() == typeof(mfzsj))
			{
				dntac.bewjv(writer, (mfzsj)value);
			}
			else if (value.GetType() == typeof(vhkgy))
			{
				ckdjw.xpaqo(writer, (vhkgy)value);
			}
			else if (value.GetType() == typeof(rawny))
			{
				sfpqu.ncvwl(writer, (rawny)value);
			}
			else if (value.GetType() == typeof(khohl))
			{
				aqjvk.pmqye(writer, (khohl)value);
			}
			else if (value.GetType() == typeof(mnzfl))
			{
				nyctv.caewf(writer, (mnzfl)value);
			}
			else if (value.GetType() == typeof(qrygp))
			{
				seokn.ipftq(writer, (qrygp)value);
			}
			else if (value.GetType() == typeof(xmdko))
			{
				viliv.zhjzo(writer, (xmdko)value);
			}
			else if (value.GetType() == typeof(kehcj))
			{
				apoyv.kodjy(writer, (kehcj)value);
			}
			else if (value.GetType() == typeof(mzgjl))
			{
				kvnac.zgwvp(writer, (mzgjl)value);
			}
			else if (value.GetType() == typeof(jsdoc))
			{
				tirla.ruaop(writer, (jsdoc)value);
			}
			else if (value.GetType() == typeof(cbfzk))
			{
				gabdu.ligaw(writer, (cbfzk)value);
			}
			else if (value.GetType() == typeof(xywed))
			{
				// This is the last branch. If the xywed test also fails, control leaves the method
				// having written nothing and thrown nothing. A new enum type therefore produces no
				// XML until a branch for it is added. Because the tests are exact and mutually
				// exclusive, the position of a new branch in the chain changes only how many
				// comparisons run before it, not which branch runs.
				swjoa.jqyoc(writer, (xywed)value);
			}
		}

	}
}
