/*
 * Writes a boxed enum value to an XmlWriter by finding the helper for its exact runtime type.
 * WriteEnum compares obj.GetType() against a fixed sequence of enum types from top to bottom. On
 * the first match it unboxes the value to that type and passes it, with the same writer, to a
 * static method on the paired helper class, then returns. No state is kept between calls, and the
 * writer is passed on in whatever position the caller left it. A value whose type is not listed
 * falls off the end, and nothing is written.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace hpeju
{
	/// <summary>
	/// Declares no fields, so calls share no state, and concurrent calls that use separate writers
	/// cannot affect each other.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>Writes the serialized representation of the specified object to an instance of the <see cref="T:System.Xml.XmlWriter" /> class.</summary>
		/// <param name="w">The <see cref="T:System.Xml.XmlWriter" /> to write to.</param>
		/// <param name="obj">
		///     <see cref="T:System.Enum" /> to serialize.</param>
		public static void WriteEnum(global::System.Xml.XmlWriter w, global::System.Enum obj)
		{
			// The test is exact Type equality rather than an is-check, so a value matches only if
			// its runtime type is exactly this enum. A boxed enum always reports its own enum
			// type, so this comparison is enough. If obj is null, GetType throws
			// NullReferenceException here, before anything is written.
			if (obj.GetType() == typeof(xajaj))
			{
				// The unboxing conversion cannot fail because the type was just confirmed equal.
				// The helper receives the caller's writer unchanged, and everything emitted for
				// the value comes from that helper.
				dkrlq.ioskx(w, (xajaj)((object)obj));
				// Returning right after the helper call stops the remaining comparisons from
				// running, so a matched value reaches exactly one helper and costs no further type
				// tests.
				return;
			}
			// Checks run strictly in order, so the cost of a call grows with the type's position
			// in the list. For example, a value of this second type costs two comparisons, while a
			// value of the last type costs one comparison per block. A new enum is supported by
			// adding one more block of the same shape. If the same type were listed twice, only
			// the earlier block would ever run.
			if (obj.GetType() == typeof(ttsbx))
			{
				novnd.rooqn(w, (ttsbx)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zudxt))
			{
				adqbu.baujp(w, (zudxt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(sqesr))
			{
				pktdp.rhklb(w, (sqesr)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(lsxvw))
			{
				juavf.bkwmd(w, (lsxvw)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(slanz))
			{
				gfesr.yneqf(w, (slanz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(xzjwj))
			{
				yzezl.yrqpo(w, (xzjwj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(gjntm))
			{
				rypjr.yaaek(w, (gjntm)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(thldt))
			{
				yagkx.ztlpe(w, (thldt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(esfyq))
			{
				ucjzh.yudwr(w, (esfyq)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(cvxuq))
			{
				scnfy.kimmg(w, (cvxuq)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(yqonc))
			{
				bfetf.mpcft(w, (yqonc)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(bssyl))
			{
				ildlq.ixzti(w, (bssyl)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(iuocy))
			{
				onysd.sfzit(w, (iuocy)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(bbspo))
			{
				kycyg.ovzok(w, (bbspo)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(swnbx))
			{
				iaguh.jfoqq(w, (swnbx)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(hjutt))
			{
				mbbic.fsfnf(w, (hjutt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(afcnj))
			{
				snaey.rfkqa(w, (afcnj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(uqkgm))
			{
				tvtym.oehum(w, (uqkgm)((object)obj));
				return;
			}
			// Unlike its neighbours, this entry names its type with a namespace-qualified name.
			// The comparison, unboxing and early return follow the same rule as every other block.
			if (obj.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The same writer instance is handed on, so this value's output lands in the
				// caller's stream right after whatever the caller wrote before this call.
				myyfn.atksn(w, (Rebex.Exchange.SensitivityChoicesType)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zlpej))
			{
				bmfmp.muhwc(w, (zlpej)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(wtwzt))
			{
				tewnw.jbtrt(w, (wtwzt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(lqorj))
			{
				jnfah.fjllm(w, (lqorj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(oidsm))
			{
				semly.fckew(w, (oidsm)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(kkltn))
			{
				tdfnc.gqjaq(w, (kkltn)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(prpcm))
			{
				soatl.gjktk(w, (prpcm)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(kzkrr))
			{
				tcndc.pgfxj(w, (kzkrr)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(lmjgh))
			{
				tjxnb.bynpf(w, (lmjgh)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(hvvyz))
			{
				znssf.pbllg(w, (hvvyz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(bdslf))
			{
				hcmuu.bvfph(w, (bdslf)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(nbunl))
			{
				mqodn.wgcqi(w, (nbunl)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(pvfum))
			{
				ltiat.frzig(w, (pvfum)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zqloo))
			{
				nfzra.osvsn(w, (zqloo)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(cjbnf))
			{
				vrngs.afbpe(w, (cjbnf)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(lyrrt))
			{
				hhpbv.fcbbx(w, (lyrrt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ternl))
			{
				pjqik.lvuzq(w, (ternl)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(pjybs))
			{
				xbjlk.zgzhu(w, (pjybs)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ebtew))
			{
				pmrja.nqsla(w, (ebtew)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(hmfbc))
			{
				gsbvp.mtjro(w, (hmfbc)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mbuej))
			{
				zsxgr.icmrt(w, (mbuej)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(littt))
			{
				doksh.edbae(w, (littt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(wniue))
			{
				fcgxs.lnvfx(w, (wniue)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mshzm))
			{
				xsfey.biynr(w, (mshzm)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(jlpfs))
			{
				kfxrh.xkygl(w, (jlpfs)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qtulh))
			{
				nqfhw.zhgpa(w, (qtulh)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(gvymw))
			{
				zgejg.atjii(w, (gvymw)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(cbjmh))
			{
				jifrp.ifjfo(w, (cbjmh)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(oxruf))
			{
				yynkr.ytudu(w, (oxruf)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zxnaf))
			{
				hkxoc.ndboe(w, (zxnaf)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ihmhm))
			{
				fngqk.uuhqa(w, (ihmhm)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(oqqry))
			{
				upucz.nktmm(w, (oqqry)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(wmyrj))
			{
				fteur.rmvsw(w, (wmyrj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(tnwge))
			{
				tuufa.fqhfl(w, (tnwge)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zyqet))
			{
				whpeq.mnzrd(w, (zyqet)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ontsn))
			{
				qsfzd.hsyyx(w, (ontsn)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(txekk))
			{
				crbkl.qnfpv(w, (txekk)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(cakte))
			{
				bjzua.kgxwa(w, (cakte)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(hbbrg))
			{
				cjuvn.azfir(w, (hbbrg)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(yilmx))
			{
				twyvk.rycqn(w, (yilmx)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(vtyms))
			{
				jynoi.rlnrk(w, (vtyms)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zhkjv))
			{
				uwseq.jntms(w, (zhkjv)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(lejbt))
			{
				ysovc.zhryn(w, (lejbt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(oqdwg))
			{
				zvedo.vfjvs(w, (oqdwg)((object)obj));
				return;
			}
			// This method does no formatting of its own. It only chooses the helper, so the XML
			// produced for a value depends entirely on which block it reaches.
			if (obj.GetType() == typeof(eoedi))
			{
				rrclu.ygfxe(w, (eoedi)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zohgg))
			{
				keejf.tnqnf(w, (zohgg)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(fmtuf))
			{
				gqykm.txdlg(w, (fmtuf)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(dzghb))
			{
				zixnh.epbzj(w, (dzghb)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(nnjbc))
			{
				umamh.hmnxk(w, (nnjbc)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(fuhph))
			{
				xcijf.fixin(w, (fuhph)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zzvoj))
			{
				fibes.egpqh(w, (zzvoj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(fnusi))
			{
				gvycd.kilev(w, (fnusi)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(nzhee))
			{
				pdouh.berlv(w, (nzhee)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zcxuk))
			{
				apofo.rusay(w, (zcxuk)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mrfmi))
			{
				fuiyx.rplyd(w, (mrfmi)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(vqlbo))
			{
				cbzxe.qeagj(w, (vqlbo)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(dxqff))
			{
				duwjg.twczy(w, (dxqff)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(zriix))
			{
				eiubf.ppglz(w, (zriix)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(noctf))
			{
				qomsk.dkqjm(w, (noctf)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mddhb))
			{
				lkdef.sndxy(w, (mddhb)((object)obj));
				return;
			}
			// A combination of flag members still has the enum's own type, so a combined value
			// reaches the same helper as a single member. How combinations are rendered is up to
			// that helper.
			if (obj.GetType() == typeof(gmbhz))
			{
				tedkr.bdwnf(w, (gmbhz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qzcpy))
			{
				fgfos.bzmto(w, (qzcpy)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(czsqt))
			{
				jxfnl.nwavy(w, (czsqt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(rmlvd))
			{
				bmlyl.ghyyi(w, (rmlvd)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(kullt))
			{
				nsnhl.xezxa(w, (kullt)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qlcxu))
			{
				heppv.xxgbt(w, (qlcxu)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(sofqc))
			{
				tmlvj.wtnen(w, (sofqc)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(xozhm))
			{
				vxihx.gwzuk(w, (xozhm)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ltrrl))
			{
				zmhsm.pbptb(w, (ltrrl)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(phurs))
			{
				xpzzf.nhaje(w, (phurs)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(kggel))
			{
				pdjjd.maxgh(w, (kggel)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(oonfz))
			{
				kftuc.yjvol(w, (oonfz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(dfvcb))
			{
				wcrud.djsyo(w, (dfvcb)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(vocye))
			{
				lojbx.ieotj(w, (vocye)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qbqig))
			{
				kdjse.fgvrn(w, (qbqig)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ogmnj))
			{
				mczyd.vchkx(w, (ogmnj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(vpxfr))
			{
				lwgqz.iqmdr(w, (vpxfr)((object)obj));
				return;
			}
			// A numeric value that matches no declared member still has this enum type and is
			// dispatched here as well. The comparisons look only at the type, never at the value.
			if (obj.GetType() == typeof(xzpdu))
			{
				xjqeo.rmlxc(w, (xzpdu)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(waohc))
			{
				ekagb.ixokp(w, (waohc)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qgeel))
			{
				kgngi.bxloe(w, (qgeel)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mnzvw))
			{
				qozgi.plijw(w, (mnzvw)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ggezu))
			{
				itxqr.ycnjh(w, (ggezu)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(dwtqr))
			{
				mklob.mxaxj(w, (dwtqr)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ebbfz))
			{
				spcfd.wjicv(w, (ebbfz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ftjui))
			{
				dojhz.jiohh(w, (ftjui)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ndpgk))
			{
				qmjph.knztw(w, (ndpgk)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(wvycj))
			{
				qkdgt.zembi(w, (wvycj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ugjoa))
			{
				kpmii.oenvs(w, (ugjoa)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mchtj))
			{
				lzhzk.qlckq(w, (mchtj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(mpawg))
			{
				qczxp.lxytj(w, (mpawg)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ipwys))
			{
				xzewo.bdjkz(w, (ipwys)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qxlaq))
			{
				lxpju.xmfxo(w, (qxlaq)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qdogh))
			{
				symgi.rfhss(w, (qdogh)((object)obj));
				return;
			}
			// A nullable enum that holds a value boxes to the plain enum type and is matched
			// normally. One without a value boxes to null and fails with the
			// NullReferenceException raised at the first check.
			if (obj.GetType() == typeof(mrccz))
			{
				oblmr.anhcq(w, (mrccz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qypge))
			{
				ggxmd.vvtxi(w, (qypge)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(dqlcd))
			{
				gxnhn.izixj(w, (dqlcd)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(oqvci))
			{
				vamzl.ofdhd(w, (oqvci)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(uihlg))
			{
				qnyyk.ikhsg(w, (uihlg)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(lodwl))
			{
				wosmy.fhmal(w, (lodwl)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(ptrnk))
			{
				fgakj.lfsud(w, (ptrnk)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(qfgki))
			{
				hgsrm.pgnuv(w, (qfgki)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(omuxb))
			{
				hujxu.leppr(w, (omuxb)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(tdmuk))
			{
				hhdew.kgmms(w, (tdmuk)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(wlzzi))
			{
				pjgte.yoxip(w, (wlzzi)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(yuado))
			{
				parac.znnyb(w, (yuado)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(jlsfj))
			{
				ogncv.upisq(w, (jlsfj)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(sokaz))
			{
				siwhq.xcfzy(w, (sokaz)((object)obj));
				return;
			}
			if (obj.GetType() == typeof(odkrg))
			{
				pmuul.fqcbp(w, (odkrg)((object)obj));
				return;
			}
			// This is the last entry. A value whose type has not matched by now leaves through the
			// closing brace without any call, so no exception reports an unsupported enum and the
			// writer gets no output for it. If every value must be written, its type has to appear
			// in one of the blocks above.
			if (obj.GetType() == typeof(fthzg))
			{
				glybj.ftjht(w, (fthzg)((object)obj));
				// The writer is not flushed or closed here, so ending the document and releasing
				// the writer remain the caller's job.
				return;
			}
		}
	}
}
