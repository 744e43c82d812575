/*
 * Writes an enum value to an XmlWriter by finding its exact runtime enum type and handing it to
 * the static writer method paired with that type. The one public method is a flat chain of type
 * comparisons, each followed by a single call that receives the same writer and the value cast
 * back to its own enum type. Nothing is shared between branches and no state is kept, so the
 * method can be called in any order and as often as needed. A value whose type matches no branch
 * leaves the writer untouched.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Xml.Schema;
namespace eazeg
{
	/// <summary>
	/// Has no fields or instance members; its only member is static, so it is used without creating
	/// an instance, and each call depends only on its two arguments.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// Takes the value as System.Enum, so the caller's enum is boxed on the way in. Only the
		/// runtime type decides which writer runs. The writer is passed through unchecked; whether
		/// a null writer fails depends on the called method. Each call writes at most one value,
		/// since exactly one branch or none runs.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Compares Type objects with ==, an exact match rather than an "is" test. Enum types
			// cannot be derived from, so this gives the same answer as a type test here. A null
			// value throws NullReferenceException at this first GetType call, before any writer is
			// touched.
			if (value.GetType() == typeof(gkwzl))
			{
				// The cast unboxes the Enum back to its concrete type. That requires an exact type
				// match, which the comparison above has just confirmed, so this cast cannot raise
				// InvalidCastException.
				ylpzg.bwkaj(writer, (gkwzl)value);
			}
			else if (value.GetType() == typeof(ijqoe))
			{
				// Each else-if calls GetType again rather than reusing one result. A value
				// matching the third test therefore runs GetType three times, and one matching a
				// late branch pays one call for every earlier test.
				tveyb.fabcg(writer, (ijqoe)value);
			}
			else if (value.GetType() == typeof(dtioy))
			{
				iiqfu.bftkh(writer, (dtioy)value);
			}
			else if (value.GetType() == typeof(szjtc))
			{
				qjolj.uowdk(writer, (szjtc)value);
			}
			else if (value.GetType() == typeof(mkpib))
			{
				yyuvs.akjix(writer, (mkpib)value);
			}
			else if (value.GetType() == typeof(vdyhw))
			{
				opley.kdltm(writer, (vdyhw)value);
			}
			else if (value.GetType() == typeof(keiur))
			{
				yzqec.vojdc(writer, (keiur)value);
			}
			else if (value.GetType() == typeof(suygo))
			{
				wnflc.aaxoe(writer, (suygo)value);
			}
			else if (value.GetType() == typeof(gizmr))
			{
				uyjxm.cjnyp(writer, (gizmr)value);
			}
			else if (value.GetType() == typeof(dgsey))
			{
				// The tests run top to bottom and stop at the first match. If a type were listed
				// twice, only its earlier handler would ever run, so a new branch for an existing
				// type would never be reached.
				tvzsg.cueot(writer, (dgsey)value);
			}
			else if (value.GetType() == typeof(zgpmb))
			{
				nqvgz.hbuqw(writer, (zgpmb)value);
			}
			else if (value.GetType() == typeof(xcisy))
			{
				qizhv.grdvl(writer, (xcisy)value);
			}
			else if (value.GetType() == typeof(lvrqe))
			{
				zogzq.xnypk(writer, (lvrqe)value);
			}
			else if (value.GetType() == typeof(axnvt))
			{
				zerzg.xfhrs(writer, (axnvt)value);
			}
			else if (value.GetType() == typeof(aetpk))
			{
				dwieu.qvufd(writer, (aetpk)value);
			}
			else if (value.GetType() == typeof(zlefq))
			{
				tutpi.grjzg(writer, (zlefq)value);
			}
			else if (value.GetType() == typeof(ziqhm))
			{
				zymrn.atgvb(writer, (ziqhm)value);
			}
			else if (value.GetType() == typeof(rtzny))
			{
				spbzh.lbfcv(writer, (rtzny)value);
			}
			else if (value.GetType() == typeof(xpbhi))
			{
				jvdta.rtrdk(writer, (xpbhi)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// Like every branch, this hands off the writer and the typed value and adds
				// nothing of its own. Any XML produced, such as element or attribute text, comes
				// from the called method alone.
				yaszs.ubtoe(writer, (Rebex.Exchange.SensitivityChoicesType)value);
			}
			else if (value.GetType() == typeof(hbeic))
			{
				ifbbw.vqlwk(writer, (hbeic)value);
			}
			else if (value.GetType() == typeof(ritdw))
			{
				hbypp.wdmka(writer, (ritdw)value);
			}
			else if (value.GetType() == typeof(nmlib))
			{
				effsc.pfzkp(writer, (nmlib)value);
			}
			else if (value.GetType() == typeof(bhblv))
			{
				oohqd.qzfcx(writer, (bhblv)value);
			}
			else if (value.GetType() == typeof(mwlfm))
			{
				palst.biatn(writer, (mwlfm)value);
			}
			else if (value.GetType() == typeof(bawva))
			{
				swfyl.gqpjc(writer, (bawva)value);
			}
			else if (value.GetType() == typeof(faagv))
			{
				euqnr.xvwwy(writer, (faagv)value);
			}
			else if (value.GetType() == typeof(mavze))
			{
				bzipg.unrqk(writer, (mavze)value);
			}
			else if (value.GetType() == typeof(ytygc))
			{
				aeqiz.iqiqw(writer, (ytygc)value);
			}
			else if (value.GetType() == typeof(sqhgv))
			{
				pzazi.iqoxj(writer, (sqhgv)value);
			}
			else if (value.GetType() == typeof(xprpq))
			{
				yldgd.kkvjf(writer, (xprpq)value);
			}
			else if (value.GetType() == typeof(gzzgs))
			{
				owewb.eaqqp(writer, (gzzgs)value);
			}
			else if (value.GetType() == typeof(sotol))
			{
				tfmzo.nvjki(writer, (sotol)value);
			}
			else if (value.GetType() == typeof(cjbau))
			{
				iaqmx.uqnwe(writer, (cjbau)value);
			}
			else if (value.GetType() == typeof(tvlvf))
			{
				elhrb.qvjrs(writer, (tvlvf)value);
			}
			else if (value.GetType() == typeof(rutob))
			{
				oeokk.doczt(writer, (rutob)value);
			}
			else if (value.GetType() == typeof(jlwus))
			{
				vqyed.bvnta(writer, (jlwus)value);
			}
			else if (value.GetType() == typeof(oempi))
			{
				fcpxv.oihgl(writer, (oempi)value);
			}
			else if (value.GetType() == typeof(eemzz))
			{
				luuon.qmpel(writer, (eemzz)value);
			}
			else if (value.GetType() == typeof(dfsag))
			{
				nvepf.bmyhl(writer, (dfsag)value);
			}
			else if (value.GetType() == typeof(wqsbl))
			{
				mogma.cnqdm(writer, (wqsbl)value);
			}
			else if (value.GetType() == typeof(tywjj))
			{
				nkijb.pflox(writer, (tywjj)value);
			}
			else if (value.GetType() == typeof(dhuov))
			{
				dpjia.vnazm(writer, (dhuov)value);
			}
			else if (value.GetType() == typeof(zpcxf))
			{
				docrl.kbxqz(writer, (zpcxf)value);
			}
			else if (value.GetType() == typeof(fvffq))
			{
				iixmh.mzuaa(writer, (fvffq)value);
			}
			else if (value.GetType() == typeof(wtslq))
			{
				wohjd.lvffi(writer, (wtslq)value);
			}
			else if (value.GetType() == typeof(umqfq))
			{
				qgyyf.xtqsa(writer, (umqfq)value);
			}
			else if (value.GetType() == typeof(ndpte))
			{
				// Adding support for another enum type means adding one more else-if pair in this
				// same form. The comparison and the cast must name the same type; if they differ,
				// the cast throws InvalidCastException for that value.
				saapt.idlig(writer, (ndpte)value);
			}
			else if (value.GetType() == typeof(fkmoe))
			{
				exlnx.tnycj(writer, (fkmoe)value);
			}
			else if (value.GetType() == typeof(pfmql))
			{
				xylch.prqsn(writer, (pfmql)value);
			}
			else if (value.GetType() == typeof(ozudy))
			{
				zlfzw.jrgyp(writer, (ozudy)value);
			}
			else if (value.GetType() == typeof(ebiso))
			{
				ikhdf.uesex(writer, (ebiso)value);
			}
			else if (value.GetType() == typeof(wlgxr))
			{
				exllh.pnyjq(writer, (wlgxr)value);
			}
			else if (value.GetType() == typeof(xshtj))
			{
				nhwvj.vjkju(writer, (xshtj)value);
			}
			else if (value.GetType() == typeof(ocsdc))
			{
				ymbpw.egnje(writer, (ocsdc)value);
			}
			else if (value.GetType() == typeof(vctnt))
			{
				phyga.murgh(writer, (vctnt)value);
			}
			else if (value.GetType() == typeof(jyopj))
			{
				eehfq.xzqnx(writer, (jyopj)value);
			}
			else if (value.GetType() == typeof(mnjwo))
			{
				zmtwb.wfvsi(writer, (mnjwo)value);
			}
			else if (value.GetType() == typeof(qlxgo))
			{
				qwroq.xwtus(writer, (qlxgo)value);
			}
			else if (value.GetType() == typeof(juthc))
			{
				ekyvg.wlhzo(writer, (juthc)value);
			}
			else if (value.GetType() == typeof(pukmh))
			{
				nysbb.ddcbj(writer, (pukmh)value);
			}
			else if (value.GetType() == typeof(ixoka))
			{
				nozdn.lhpjb(writer, (ixoka)value);
			}
			else if (value.GetType() == typeof(qaawd))
			{
				jkbhu.ygwtq(writer, (qaawd)value);
			}
			else if (value.GetType() == typeof(obiws))
			{
				soqiq.qjyil(writer, (obiws)value);
			}
			else if (value.GetType() == typeof(tjohd))
			{
				kjoei.tsdic(writer, (tjohd)value);
			}
			else if (value.GetType() == typeof(imncr))
			{
				vbayn.wgupm(writer, (imncr)value);
			}
			else if (value.GetType() == typeof(zxuxx))
			{
				ngatj.jgczb(writer, (zxuxx)value);
			}
			else if (value.GetType() == typeof(lzfoa))
			{
				asbpv.fdnfm(writer, (lzfoa)value);
			}
			else if (value.GetType() == typeof(kfngc))
			{
				jjzlj.uqgpg(writer, (kfngc)value);
			}
			else if (value.GetType() == typeof(wpqli))
			{
				vhzur.ajljl(writer, (wpqli)value);
			}
			else if (value.GetType() == typeof(uiykj))
			{
				ftobt.fgwhf(writer, (uiykj)value);
			}
			else if (value.GetType() == typeof(zjifv))
			{
				dfmja.ddljt(writer, (zjifv)value);
			}
			else if (value.GetType() == typeof(cdwas))
			{
				dbjok.judrd(writer, (cdwas)value);
			}
			else if (value.GetType() == typeof(fsbky))
			{
				ycbvw.tsxcz(writer, (fsbky)value);
			}
			else if (value.GetType() == typeof(oqsed))
			{
				umyzd.ajiry(writer, (oqsed)value);
			}
			else if (value.GetType() == typeof(qznoo))
			{
				mrzlp.lnoxx(writer, (qznoo)value);
			}
			else if (value.GetType() == typeof(pwtgq))
			{
				// The branch position has no effect on output, only on how many comparisons run
				// first. Moving a frequently written type nearer the top shortens its path without
				// changing the XML written.
				nwatk.ccvbl(writer, (pwtgq)value);
			}
			else if (value.GetType() == typeof(eliuf))
			{
				lfckc.lwnpv(writer, (eliuf)value);
			}
			else if (value.GetType() == typeof(ztmbp))
			{
				nwaoa.szghz(writer, (ztmbp)value);
			}
			else if (value.GetType() == typeof(vmokh))
			{
				vwcqo.sosop(writer, (vmokh)value);
			}
			else if (value.GetType() == typeof(reigv))
			{
				aviyy.nptyr(writer, (reigv)value);
			}
			else if (value.GetType() == typeof(wrvml))
			{
				hdalv.twxln(writer, (wrvml)value);
			}
			else if (value.GetType() == typeof(nvgpp))
			{
				dfdrv.zewwy(writer, (nvgpp)value);
			}
			else if (value.GetType() == typeof(dstqw))
			{
				nsqet.dgcjo(writer, (dstqw)value);
			}
			else if (value.GetType() == typeof(rxcgm))
			{
				ckkiy.gkyvi(writer, (rxcgm)value);
			}
			else if (value.GetType() == typeof(eawae))
			{
				uogzu.esukm(writer, (eawae)value);
			}
			else if (value.GetType() == typeof(ygejl))
			{
				jbjka.occkh(writer, (ygejl)value);
			}
			else if (value.GetType() == typeof(hswle))
			{
				gwbzd.xluqf(writer, (hswle)value);
			}
			else if (value.GetType() == typeof(ckezl))
			{
				wipot.tasdz(writer, (ckezl)value);
			}
			else if (value.GetType() == typeof(aazyw))
			{
				fytjv.xhyfl(writer, (aazyw)value);
			}
			else if (value.GetType() == typeof(fvijq))
			{
				sssfk.nsccn(writer, (fvijq)value);
			}
			else if (value.GetType() == typeof(eyjkw))
			{
				pdwnk.yyvih(writer, (eyjkw)value);
			}
			else if (value.GetType() == typeof(ljbpx))
			{
				fkkoi.ihxou(writer, (ljbpx)value);
			}
			else if (value.GetType() == typeof(wvowv))
			{
				gywnd.tjuta(writer, (wvowv)value);
			}
			else if (value.GetType() == typeof(vgfxj))
			{
				qvwpg.mzdsr(writer, (vgfxj)value);
			}
			else if (value.GetType() == typeof(fgctk))
			{
				kszty.axkqr(writer, (fgctk)value);
			}
			else if (value.GetType() == typeof(jtvhy))
			{
				hgktc.ztruk(writer, (jtvhy)value);
			}
			else if (value.GetType() == typeof(lvomd))
			{
				eqaet.jvhoq(writer, (lvomd)value);
			}
			else if (value.GetType() == typeof(oidgd))
			{
				cpukl.fmqui(writer, (oidgd)value);
			}
			else if (value.GetType() == typeof(rljpr))
			{
				gtaxd.tchuq(writer, (rljpr)value);
			}
			else if (value.GetType() == typeof(tcqvy))
			{
				xsnlf.wjlmr(writer, (tcqvy)value);
			}
			else if (value.GetType() == typeof(jmkrs))
			{
				klqob.vtoyf(writer, (jmkrs)value);
			}
			else if (value.GetType() == typeof(hirre))
			{
				vlksy.xydgb(writer, (hirre)value);
			}
			else if (value.GetType() == typeof(wrfvu))
			{
				ozpuo.ccvgt(writer, (wrfvu)value);
			}
			else if (value.GetType() == typeof(jnpmh))
			{
				zluex.uilvv(writer, (jnpmh)value);
			}
			else if (value.GetType() == typeof(ndoco))
			{
				xgaiz.fqdwz(writer, (ndoco)value);
			}
			else if (value.GetType() == typeof(zdfah))
			{
				hcyvp.ejphl(writer, (zdfah)value);
			}
			else if (value.GetType() == typeof(jlkft))
			{
				xhouw.vjoqc(writer, (jlkft)value);
			}
			else if (value.GetType() == typeof(mmvzm))
			{
				// Every handler is a static method that takes the writer first and the typed value
				// second, matching the argument order used throughout this chain.
				acvtj.iampk(writer, (mmvzm)value);
			}
			else if (value.GetType() == typeof(rjyii))
			{
				xhdmr.daaum(writer, (rjyii)value);
			}
			else if (value.GetType() == typeof(wifra))
			{
				lrpvq.cpvqu(writer, (wifra)value);
			}
			else if (value.GetType() == typeof(hjotx))
			{
				angrg.kwrpk(writer, (hjotx)value);
			}
			else if (value.GetType() == typeof(tqerf))
			{
				htgoe.kdqis(writer, (tqerf)value);
			}
			else if (value.GetType() == typeof(hjdyj))
			{
				ykpyk.ejjhj(writer, (hjdyj)value);
			}
			else if (value.GetType() == typeof(vmdky))
			{
				ssqcn.zofyv(writer, (vmdky)value);
			}
			else if (value.GetType() == typeof(fytnl))
			{
				vsnzx.aoqcj(writer, (fytnl)value);
			}
			else if (value.GetType() == typeof(pdhva))
			{
				rfhuu.omuko(writer, (pdhva)value);
			}
			else if (value.GetType() == typeof(zvgau))
			{
				ssjsa.mhxdi(writer, (zvgau)value);
			}
			else if (value.GetType() == typeof(sujch))
			{
				flipx.yzkhn(writer, (sujch)value);
			}
			else if (value.GetType() == typeof(ksubw))
			{
				yxgbv.bkpbc(writer, (ksubw)value);
			}
			else if (value.GetType() == typeof(hraug))
			{
				lgmhc.tfhsk(writer, (hraug)value);
			}
			else if (value.GetType() == typeof(opbhl))
			{
				nxgtn.ajzij(writer, (opbhl)value);
			}
			else if (value.GetType() == typeof(qfehn))
			{
				qglrr.gaisd(writer, (qfehn)value);
			}
			else if (value.GetType() == typeof(qzwmw))
			{
				pbrib.jnxgi(writer, (qzwmw)value);
			}
			else if (value.GetType() == typeof(mpvar))
			{
				jmtbr.ofzot(writer, (mpvar)value);
			}
			else if (value.GetType() == typeof(waqkj))
			{
				dkbut.rkgkp(writer, (waqkj)value);
			}
			else if (value.GetType() == typeof(vtajk))
			{
				jivmy.ppxsz(writer, (vtajk)value);
			}
			else if (value.GetType() == typeof(ezgew))
			{
				// After this call control leaves the if-chain, and the method returns with no
				// value. Callers can see the effect only in what was written to the writer.
				kqblb.oitrb(writer, (ezgew)value);
			}
		}
	}
}
