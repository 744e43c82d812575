/*
 * Writes an enum value to an XmlWriter by finding the handler for the value's exact runtime enum
 * type. The single static method compares value.GetType() against a fixed chain of 128 enum types,
 * in order. On the first match it unboxes the value to that type and passes it, with the same
 * writer, to one static method of a separate class. No state is kept between calls, and the writer
 * reaches the chosen method in whatever position and state the caller left it. A value whose type
 * appears in none of the branches matches nothing, so the method returns without touching the
 * writer and without throwing.
 */
using Rebex.Exchange;
using System;
using System.Xml;

namespace htzcw
{
	/// <summary>
	/// Dispatches serialization of enum values to the serializer of their concrete enum type.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// Identifies the concrete type of an enum and calls the correct serialization method accordingly.
		/// </summary>
		/// <param name="writer">A XmlWriter object.</param>
		/// <param name="value">An Enum object. Values of unknown enum types are not written.</param>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{	
			// Matching uses type equality rather than is or IsAssignableFrom, so only the exact
			// enum type counts; enum types cannot be derived from, so this amounts to asking which
			// enum the value belongs to. A null value fails here with a NullReferenceException
			// from GetType before any branch is tested.
			if (value.GetType() == typeof(seusl))
			{
				// The cast through object is an unboxing conversion: value is already a boxed
				// enum, and unboxing to seusl succeeds only because the check above proved the
				// boxed type is exactly seusl; with any other enum this line would throw
				// InvalidCastException. The cast does not check that the number is a defined
				// member, so (seusl)999 is still dispatched here.
				bhvtd.pjjoi(writer, (seusl)((object)value));
			}
			else if (value.GetType() == typeof(oreea))
			{
				// Branches are tried top to bottom and the first match wins, so a value of type
				// oreea costs two GetType calls and two comparisons before its handler runs; once
				// one branch matches, later conditions are never evaluated.
				gbquz.vzbzp(writer, (oreea)((object)value));
			}
			else if (value.GetType() == typeof(dezbz))
			{
				izkzk.fvhrg(writer, (dezbz)((object)value));
			}
			else if (value.GetType() == typeof(wrnov))
			{
				yjmgg.cfify(writer, (wrnov)((object)value));
			}
			else if (value.GetType() == typeof(fgvmg))
			{
				qymlv.qxxzj(writer, (fgvmg)((object)value));
			}
			else if (value.GetType() == typeof(bqmoy))
			{
				khjez.xcdta(writer, (bqmoy)((object)value));
			}
			else if (value.GetType() == typeof(vkpvc))
			{
				wkysn.rvtea(writer, (vkpvc)((object)value));
			}
			else if (value.GetType() == typeof(pmiee))
			{
				// Each handler receives the typed enum value, not the Enum base, so whatever it
				// does works on that one type; the writer argument is the caller's own instance,
				// passed straight through.
				mergh.mckpn(writer, (pmiee)((object)value));
			}
			else if (value.GetType() == typeof(ljzub))
			{
				fzqcj.fpsvl(writer, (ljzub)((object)value));
			}
			else if (value.GetType() == typeof(bihhh))
			{
				fevti.muokc(writer, (bihhh)((object)value));
			}
			else if (value.GetType() == typeof(sxrur))
			{
				auiqp.frice(writer, (sxrur)((object)value));
			}
			else if (value.GetType() == typeof(tsctc))
			{
				rpmjb.gopmp(writer, (tsctc)((object)value));
			}
			else if (value.GetType() == typeof(tmllu))
			{
				yujuo.vrfks(writer, (tmllu)((object)value));
			}
			else if (value.GetType() == typeof(utnie))
			{
				ysbyv.lhbup(writer, (utnie)((object)value));
			}
			else if (value.GetType() == typeof(emphz))
			{
				jrove.vzayg(writer, (emphz)((object)value));
			}
			else if (value.GetType() == typeof(kkmcz))
			{
				zkkxt.atxbc(writer, (kkmcz)((object)value));
			}
			else if (value.GetType() == typeof(ajitq))
			{
				mbfpt.ysufd(writer, (ajitq)((object)value));
			}
			else if (value.GetType() == typeof(usxyf))
			{
				qlhjq.fmkny(writer, (usxyf)((object)value));
			}
			else if (value.GetType() == typeof(juodd))
			{
				vphpu.kdrmw(writer, (juodd)((object)value));
			}
			else if (value.GetType() == typeof(SensitivityChoicesType))
			{
				// Position in the chain affects only cost, not output: this is the 20th branch, so
				// a SensitivityChoicesType value is handled after 19 failed comparisons.
				pqdmx.akxbf(writer, (SensitivityChoicesType)((object)value));
			}
			else if (value.GetType() == typeof(afvmm))
			{
				dtdbw.koaub(writer, (afvmm)((object)value));
			}
			else if (value.GetType() == typeof(wbjqf))
			{
				whata.spmte(writer, (wbjqf)((object)value));
			}
			else if (value.GetType() == typeof(tqgpf))
			{
				iqwwi.ievui(writer, (tqgpf)((object)value));
			}
			else if (value.GetType() == typeof(nkqhx))
			{
				msblt.mzccp(writer, (nkqhx)((object)value));
			}
			else if (value.GetType() == typeof(ljkvs))
			{
				gcesm.dxhry(writer, (ljkvs)((object)value));
			}
			else if (value.GetType() == typeof(vimwt))
			{
				iymti.akvwh(writer, (vimwt)((object)value));
			}
			else if (value.GetType() == typeof(uykiu))
			{
				misgv.ypors(writer, (uykiu)((object)value));
			}
			else if (value.GetType() == typeof(egphf))
			{
				gfbcm.mpeee(writer, (egphf)((object)value));
			}
			else if (value.GetType() == typeof(eborf))
			{
				gcesw.ovmmm(writer, (eborf)((object)value));
			}
			else if (value.GetType() == typeof(aruyt))
			{
				piyww.qugpj(writer, (aruyt)((object)value));
			}
			else if (value.GetType() == typeof(btvvs))
			{
				lrpou.klzco(writer, (btvvs)((object)value));
			}
			else if (value.GetType() == typeof(evzvl))
			{
				// A value built by OR-ing members of evzvl still has runtime type evzvl, so it
				// lands here as a single value; how its bits are treated is decided inside the
				// handler, not by this dispatch.
				ipnzy.idzry(writer, (evzvl)((object)value));
			}
			else if (value.GetType() == typeof(tzady))
			{
				uctiy.pfnrn(writer, (tzady)((object)value));
			}
			else if (value.GetType() == typeof(qajcu))
			{
				riqlb.eowva(writer, (qajcu)((object)value));
			}
			else if (value.GetType() == typeof(ihqls))
			{
				sywjt.yxego(writer, (ihqls)((object)value));
			}
			else if (value.GetType() == typeof(kheyh))
			{
				qtidi.whiwc(writer, (kheyh)((object)value));
			}
			else if (value.GetType() == typeof(xsfse))
			{
				hlcbs.olzsc(writer, (xsfse)((object)value));
			}
			else if (value.GetType() == typeof(zfiuy))
			{
				// No try/catch surrounds any call, so an exception thrown by a handler such as
				// sshlm.ddewj propagates directly to the caller of WriteEnum.
				sshlm.ddewj(writer, (zfiuy)((object)value));
			}
			else if (value.GetType() == typeof(agvmz))
			{
				phnxg.ttwix(writer, (agvmz)((object)value));
			}
			else if (value.GetType() == typeof(fwhaw))
			{
				dxbqt.xjogw(writer, (fwhaw)((object)value));
			}
			else if (value.GetType() == typeof(gicdp))
			{
				ejazd.dimyf(writer, (gicdp)((object)value));
			}
			else if (value.GetType() == typeof(dswmx))
			{
				czroa.lkzox(writer, (dswmx)((object)value));
			}
			else if (value.GetType() == typeof(xzoaa))
			{
				hjtwa.lxkez(writer, (xzoaa)((object)value));
			}
			else if (value.GetType() == typeof(qnhmk))
			{
				cfdha.cxonm(writer, (qnhmk)((object)value));
			}
			else if (value.GetType() == typeof(dnjaj))
			{
				txtiq.yhyuh(writer, (dnjaj)((object)value));
			}
			else if (value.GetType() == typeof(xrmxj))
			{
				jprdu.putkf(writer, (xrmxj)((object)value));
			}
			else if (value.GetType() == typeof(zvoyr))
			{
				obtjo.xcgpv(writer, (zvoyr)((object)value));
			}
			else if (value.GetType() == typeof(oxyso))
			{
				// Worked example of the linear cost: oxyso is the 48th branch, so its values pass
				// 47 unequal type comparisons before reaching this call.
				smdar.qwqnu(writer, (oxyso)((object)value));
			}
			else if (value.GetType() == typeof(jswat))
			{
				baujm.jcqkj(writer, (jswat)((object)value));
			}
			else if (value.GetType() == typeof(fdblb))
			{
				wcqyr.pyssh(writer, (fdblb)((object)value));
			}
			else if (value.GetType() == typeof(ysvwo))
			{
				hfcrz.lcxhi(writer, (ysvwo)((object)value));
			}
			else if (value.GetType() == typeof(lftvz))
			{
				kusao.wrulj(writer, (lftvz)((object)value));
			}
			else if (value.GetType() == typeof(sqtfv))
			{
				ehaqi.xqsvd(writer, (sqtfv)((object)value));
			}
			else if (value.GetType() == typeof(qomqk))
			{
				wuvpe.jwpbq(writer, (qomqk)((object)value));
			}
			else if (value.GetType() == typeof(lnqgh))
			{
				nuejz.kaqsp(writer, (lnqgh)((object)value));
			}
			else if (value.GetType() == typeof(lpigs))
			{
				// The writer is not checked here; for a matching type, a null writer is handed on
				// as-is to the handler. For an unlisted type it is never used at all.
				wwzfp.ndgzi(writer, (lpigs)((object)value));
			}
			else if (value.GetType() == typeof(uitxb))
			{
				hyhsm.jisqz(writer, (uitxb)((object)value));
			}
			else if (value.GetType() == typeof(xdbbl))
			{
				mnczg.bhlsl(writer, (xdbbl)((object)value));
			}
			else if (value.GetType() == typeof(nmtks))
			{
				tjvkq.mrmdj(writer, (nmtks)((object)value));
			}
			else if (value.GetType() == typeof(tuhsa))
			{
				rmjvv.ngijh(writer, (tuhsa)((object)value));
			}
			else if (value.GetType() == typeof(xnqck))
			{
				esboa.lovfd(writer, (xnqck)((object)value));
			}
			else if (value.GetType() == typeof(kofsu))
			{
				gzagk.tefwf(writer, (kofsu)((object)value));
			}
			else if (value.GetType() == typeof(gvorj))
			{
				// gvorj is the 63rd branch, near the middle of the chain; values of types earlier
				// in the chain never evaluate this condition.
				njgmn.bpkby(writer, (gvorj)((object)value));
			}
			else if (value.GetType() == typeof(utfvt))
			{
				jsdxm.vvssq(writer, (utfvt)((object)value));
			}
			else if (value.GetType() == typeof(ngjjb))
			{
				ithtw.bsgra(writer, (ngjjb)((object)value));
			}
			else if (value.GetType() == typeof(uecpr))
			{
				srdvz.nfxbi(writer, (uecpr)((object)value));
			}
			else if (value.GetType() == typeof(rxskd))
			{
				ryypb.hyxwa(writer, (rxskd)((object)value));
			}
			else if (value.GetType() == typeof(ompzc))
			{
				anjya.yrgcc(writer, (ompzc)((object)value));
			}
			else if (value.GetType() == typeof(fgywl))
			{
				kwllm.omzls(writer, (fgywl)((object)value));
			}
			else if (value.GetType() == typeof(lwzme))
			{
				lzcix.fgxve(writer, (lwzme)((object)value));
			}
			else if (value.GetType() == typeof(kjatg))
			{
				flquy.jbouw(writer, (kjatg)((object)value));
			}
			else if (value.GetType() == typeof(qiwov))
			{
				// After a handler returns, control leaves the else-if chain and the method ends,
				// so at most one handler runs per call.
				yngyg.uojsd(writer, (qiwov)((object)value));
			}
			else if (value.GetType() == typeof(smobv))
			{
				ewmcj.xghis(writer, (smobv)((object)value));
			}
			else if (value.GetType() == typeof(tmqhc))
			{
				ttseg.gwupk(writer, (tmqhc)((object)value));
			}
			else if (value.GetType() == typeof(zfpaq))
			{
				htbso.xwtwk(writer, (zfpaq)((object)value));
			}
			else if (value.GetType() == typeof(dcobn))
			{
				qiofb.lbdml(writer, (dcobn)((object)value));
			}
			else if (value.GetType() == typeof(swars))
			{
				lvion.cfbzg(writer, (swars)((object)value));
			}
			else if (value.GetType() == typeof(uyhcq))
			{
				kflhh.mshzi(writer, (uyhcq)((object)value));
			}
			else if (value.GetType() == typeof(xnvtt))
			{
				// To support another enum type, add a branch with the same three parts: the type
				// test, the unboxing cast and the handler call. The cast type must equal the
				// tested type, or the unboxing throws.
				eovnn.nwxce(writer, (xnvtt)((object)value));
			}
			else if (value.GetType() == typeof(vfruu))
			{
				itasa.runmp(writer, (vfruu)((object)value));
			}
			else if (value.GetType() == typeof(xdhbq))
			{
				gvfag.gkjfe(writer, (xdhbq)((object)value));
			}
			else if (value.GetType() == typeof(oojff))
			{
				sjlap.zuzms(writer, (oojff)((object)value));
			}
			else if (value.GetType() == typeof(vkdyl))
			{
				gpalp.qpoal(writer, (vkdyl)((object)value));
			}
			else if (value.GetType() == typeof(yruol))
			{
				qtwcu.sajib(writer, (yruol)((object)value));
			}
			else if (value.GetType() == typeof(vfkre))
			{
				xvevc.tkbpp(writer, (vfkre)((object)value));
			}
			else if (value.GetType() == typeof(pssrs))
			{
				zbesd.dzzui(writer, (pssrs)((object)value));
			}
			else if (value.GetType() == typeof(skstu))
			{
				erdfh.ecyqp(writer, (skstu)((object)value));
			}
			else if (value.GetType() == typeof(niliv))
			{
				lypqe.hmdwp(writer, (niliv)((object)value));
			}
			else if (value.GetType() == typeof(idanm))
			{
				// Comparison is by Type, not by numeric value or underlying type, so two different
				// enums holding the same number still go to different handlers.
				hqxfl.cqipl(writer, (idanm)((object)value));
			}
			else if (value.GetType() == typeof(bvtsl))
			{
				mmbsd.xrpul(writer, (bvtsl)((object)value));
			}
			else if (value.GetType() == typeof(xjycr))
			{
				aslki.qzzdp(writer, (xjycr)((object)value));
			}
			else if (value.GetType() == typeof(jsxbs))
			{
				fwucr.efzmt(writer, (jsxbs)((object)value));
			}
			else if (value.GetType() == typeof(cbhaf))
			{
				tgcds.iyfkw(writer, (cbhaf)((object)value));
			}
			else if (value.GetType() == typeof(wtukw))
			{
				fywpn.uumpx(writer, (wtukw)((object)value));
			}
			else if (value.GetType() == typeof(ggaod))
			{
				jirza.etagx(writer, (ggaod)((object)value));
			}
			else if (value.GetType() == typeof(tecwz))
			{
				// tecwz is the 96th branch, so its values evaluate 96 conditions, each calling
				// GetType again, before its handler runs.
				eksnc.msxgd(writer, (tecwz)((object)value));
			}
			else if (value.GetType() == typeof(trzdu))
			{
				qcpjh.gyyrf(writer, (trzdu)((object)value));
			}
			else if (value.GetType() == typeof(mghqr))
			{
				nooer.htgap(writer, (mghqr)((object)value));
			}
			else if (value.GetType() == typeof(norvy))
			{
				oonry.plkdm(writer, (norvy)((object)value));
			}
			else if (value.GetType() == typeof(lrwev))
			{
				haapj.vdgub(writer, (lrwev)((object)value));
			}
			else if (value.GetType() == typeof(voycu))
			{
				yohrl.srehz(writer, (voycu)((object)value));
			}
			else if (value.GetType() == typeof(jvuuv))
			{
				ecgrq.hgcpi(writer, (jvuuv)((object)value));
			}
			else if (value.GetType() == typeof(bhgxj))
			{
				wijpa.wrqsz(writer, (bhgxj)((object)value));
			}
			else if (value.GetType() == typeof(vodow))
			{
				dhnbs.ptkna(writer, (vodow)((object)value));
			}
			else if (value.GetType() == typeof(egrmk))
			{
				cmhzy.zvutr(writer, (egrmk)((object)value));
			}
			else if (value.GetType() == typeof(rofek))
			{
				vitua.cvogz(writer, (rofek)((object)value));
			}
			else if (value.GetType() == typeof(xkkvh))
			{
				wtabl.vwjjj(writer, (xkkvh)((object)value));
			}
			else if (value.GetType() == typeof(xqrjb))
			{
				qtgpk.hacfn(writer, (xqrjb)((object)value));
			}
			else if (value.GetType() == typeof(xxdkb))
			{
				itbax.uouga(writer, (xxdkb)((object)value));
			}
			else if (value.GetType() == typeof(bjidr))
			{
				emqiu.meapo(writer, (bjidr)((object)value));
			}
			else if (value.GetType() == typeof(xrirg))
			{
				oitca.qftul(writer, (xrirg)((object)value));
			}
			else if (value.GetType() == typeof(fovik))
			{
				// Reordering branches does not change what is written as long as each type is
				// tested in only one branch. If a type were tested twice, only the earlier branch
				// would ever run.
				yeror.nxbhk(writer, (fovik)((object)value));
			}
			else if (value.GetType() == typeof(ubqjx))
			{
				aoldx.cpsqq(writer, (ubqjx)((object)value));
			}
			else if (value.GetType() == typeof(vwnic))
			{
				juhpj.afpro(writer, (vwnic)((object)value));
			}
			else if (value.GetType() == typeof(inxsy))
			{
				ixral.otxsj(writer, (inxsy)((object)value));
			}
			else if (value.GetType() == typeof(gxyrc))
			{
				xscsj.jtxka(writer, (gxyrc)((object)value));
			}
			else if (value.GetType() == typeof(bcqqk))
			{
				spzjj.evomp(writer, (bcqqk)((object)value));
			}
			else if (value.GetType() == typeof(zgbla))
			{
				gewve.wlfbx(writer, (zgbla)((object)value));
			}
			else if (value.GetType() == typeof(cxzwh))
			{
				sopaw.serws(writer, (cxzwh)((object)value));
			}
			else if (value.GetType() == typeof(ahiuy))
			{
				// Because GetType is called again in every else-if condition, the work to reach a
				// branch grows with its position; ahiuy, the 120th branch, needs 120 calls.
				lwcpo.yokdg(writer, (ahiuy)((object)value));
			}
			else if (value.GetType() == typeof(voetx))
			{
				vnfcc.ffthr(writer, (voetx)((object)value));
			}
			else if (value.GetType() == typeof(ubfhk))
			{
				ilxfz.vmyds(writer, (ubfhk)((object)value));
			}
			else if (value.GetType() == typeof(rbguc))
			{
				ymkwb.tbpse(writer, (rbguc)((object)value));
			}
			else if (value.GetType() == typeof(fmyvc))
			{
				awuic.bvtgh(writer, (fmyvc)((object)value));
			}
			else if (value.GetType() == typeof(myfgg))
			{
				izzyf.qpfgm(writer, (myfgg)((object)value));
			}
			else if (value.GetType() == typeof(kmwwh))
			{
				mertl.tamwv(writer, (kmwwh)((object)value));
			}
			else if (value.GetType() == typeof(xjwas))
			{
				xhlsx.yvama(writer, (xjwas)((object)value));
			}
			else if (value.GetType() == typeof(jvmwp))
			{
				// This is the 128th and last branch: a jvmwp value is reached after 127 failed
				// comparisons, and a value of an unlisted type pays all 128 before falling out of
				// the chain. No else follows, so unlisted types are dropped silently instead of
				// raising an error.
				xaqyn.sdakk(writer, (jvmwp)((object)value));
			}
		}
	}
}
