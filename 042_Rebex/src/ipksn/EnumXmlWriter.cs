/*
 * Routes a boxed enum value to the writer routine matching its exact runtime type and passes the
 * same XmlWriter along, so the chosen routine does the actual output. Control enters through the
 * single static method and runs down a chain of type tests from top to bottom. It leaves at the
 * first test that matches, after exactly one call. No state is kept between calls, so what the
 * writer holds afterwards depends only on the routine that was picked. A value whose type matches
 * none of the tests leaves without any call, so nothing is written for it.
 */
using System;
using System.Xml;
using Rebex.Exchange;
namespace ipksn
{
	/// <summary>
	/// Declares no fields or instance members, so it is used only through its static method and
	/// needs no construction or setup before that call.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Needs a non-null value: the first test calls GetType on it, which throws
		/// NullReferenceException for null before any routine runs. The writer is not checked here
		/// and is handed on unchanged, so any state it must be in is a requirement of the routine
		/// that gets it. The method returns nothing and does not tell the caller whether a match
		/// was found.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Compares Type objects with ==, so only the exact enum type matches. Enum is abstract
			// and is never the runtime type of a value, and a boxed enum always reports its own
			// declared type. For example, a boxed ruacu makes this test true and the method ends
			// two lines later; any other enum skips to the next test.
			if (value.GetType() == typeof(ruacu))
			{
				// The cast unboxes back to ruacu and cannot throw InvalidCastException, because
				// the test above has already proved the runtime type. The routine gets the typed
				// value, not the boxed Enum.
				pyqzo.cvqxf(writer, (ruacu)value);
				// Returning right after the call stops the later tests from running. Without it,
				// the method would go on comparing the type against every remaining entry, which
				// adds work but changes nothing. The same closing return repeats down the chain.
				return;
			}
			if (value.GetType() == typeof(efvjv))
			{
				pouyv.ugbvk(writer, (efvjv)value);
				return;
			}
			if (value.GetType() == typeof(mkdjv))
			{
				fwwef.avmpn(writer, (mkdjv)value);
				return;
			}
			if (value.GetType() == typeof(zdott))
			{
				kachp.ttwsd(writer, (zdott)value);
				return;
			}
			if (value.GetType() == typeof(wzypy))
			{
				qtnpl.ojxcg(writer, (wzypy)value);
				return;
			}
			if (value.GetType() == typeof(kcezo))
			{
				hrsts.rvdvy(writer, (kcezo)value);
				return;
			}
			if (value.GetType() == typeof(ghpfa))
			{
				pesmg.wlrvx(writer, (ghpfa)value);
				return;
			}
			if (value.GetType() == typeof(bmbbd))
			{
				wxrtx.felhl(writer, (bmbbd)value);
				return;
			}
			if (value.GetType() == typeof(eocrs))
			{
				opfmh.tievd(writer, (eocrs)value);
				return;
			}
			if (value.GetType() == typeof(qhygh))
			{
				omxzi.oseuz(writer, (qhygh)value);
				return;
			}
			if (value.GetType() == typeof(etajy))
			{
				rudde.ywwom(writer, (etajy)value);
				return;
			}
			if (value.GetType() == typeof(zfveu))
			{
				mpnhr.wdaux(writer, (zfveu)value);
				return;
			}
			if (value.GetType() == typeof(tkmkm))
			{
				cziyn.vupdh(writer, (tkmkm)value);
				return;
			}
			if (value.GetType() == typeof(fhjqg))
			{
				jciqj.zjnna(writer, (fhjqg)value);
				return;
			}
			if (value.GetType() == typeof(tubak))
			{
				fogic.jonrx(writer, (tubak)value);
				return;
			}
			if (value.GetType() == typeof(bvimo))
			{
				raohm.opzfe(writer, (bvimo)value);
				return;
			}
			if (value.GetType() == typeof(ixgln))
			{
				ibunq.zypzg(writer, (ixgln)value);
				return;
			}
			if (value.GetType() == typeof(jssuk))
			{
				dfmbs.islma(writer, (jssuk)value);
				return;
			}
			if (value.GetType() == typeof(uzbxr))
			{
				jvdmr.fiuag(writer, (uzbxr)value);
				return;
			}
			// SensitivityChoicesType is matched the same way as the short-named types around it.
			// It is the only type in the chain referenced by a readable name.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				// Every call in the chain passes the writer first and the cast value second,
				// including this one to uwfpn.vvkeb. Any new branch should keep that argument
				// order.
				uwfpn.vvkeb(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(ozehc))
			{
				hksmq.suval(writer, (ozehc)value);
				return;
			}
			if (value.GetType() == typeof(dbtcp))
			{
				hekgd.ugayu(writer, (dbtcp)value);
				return;
			}
			if (value.GetType() == typeof(umosz))
			{
				rzrvm.gilng(writer, (umosz)value);
				return;
			}
			if (value.GetType() == typeof(eisuq))
			{
				pbzcw.flkvn(writer, (eisuq)value);
				return;
			}
			if (value.GetType() == typeof(yrjag))
			{
				eqnmy.dajod(writer, (yrjag)value);
				return;
			}
			if (value.GetType() == typeof(dyjpc))
			{
				puoyd.tmzhj(writer, (dyjpc)value);
				return;
			}
			if (value.GetType() == typeof(cwsda))
			{
				pxatv.dfncc(writer, (cwsda)value);
				return;
			}
			if (value.GetType() == typeof(qiirw))
			{
				rauaz.bzals(writer, (qiirw)value);
				return;
			}
			if (value.GetType() == typeof(uwisy))
			{
				yooua.nbdkx(writer, (uwisy)value);
				return;
			}
			if (value.GetType() == typeof(awddw))
			{
				sezcw.hfebw(writer, (awddw)value);
				return;
			}
			if (value.GetType() == typeof(ubmos))
			{
				cyttc.druzn(writer, (ubmos)value);
				return;
			}
			if (value.GetType() == typeof(crngj))
			{
				vpmzw.bxmvl(writer, (crngj)value);
				return;
			}
			if (value.GetType() == typeof(alrsk))
			{
				yimek.nwqaq(writer, (alrsk)value);
				return;
			}
			if (value.GetType() == typeof(xktqh))
			{
				yibzx.rxibn(writer, (xktqh)value);
				return;
			}
			if (value.GetType() == typeof(yuqom))
			{
				puqbv.xyqxe(writer, (yuqom)value);
				return;
			}
			if (value.GetType() == typeof(dsspe))
			{
				jmrmp.ylqpo(writer, (dsspe)value);
				return;
			}
			if (value.GetType() == typeof(ygmxe))
			{
				ojlsr.pjzdk(writer, (ygmxe)value);
				return;
			}
			// Tests run strictly in the listed order, so a type near the bottom, such as hgdxg
			// here, is reached only after every earlier comparison has failed. A value has exactly
			// one runtime type and the first equal test returns, so placement mostly decides how
			// many comparisons run before the match.
			if (value.GetType() == typeof(hgdxg))
			{
				tdpzi.mxrli(writer, (hgdxg)value);
				return;
			}
			if (value.GetType() == typeof(wsgig))
			{
				bcuxz.dsdyd(writer, (wsgig)value);
				return;
			}
			if (value.GetType() == typeof(aplyo))
			{
				uehei.bzzcp(writer, (aplyo)value);
				return;
			}
			if (value.GetType() == typeof(rfdsq))
			{
				phwds.wdahg(writer, (rfdsq)value);
				return;
			}
			if (value.GetType() == typeof(qfozo))
			{
				ghnwf.hahed(writer, (qfozo)value);
				return;
			}
			if (value.GetType() == typeof(jbrdl))
			{
				gpddd.iyowv(writer, (jbrdl)value);
				return;
			}
			if (value.GetType() == typeof(bcszd))
			{
				gmkqy.yktbo(writer, (bcszd)value);
				return;
			}
			if (value.GetType() == typeof(ylngh))
			{
				ppcoc.evlar(writer, (ylngh)value);
				return;
			}
			if (value.GetType() == typeof(xfvpj))
			{
				axezb.napus(writer, (xfvpj)value);
				return;
			}
			if (value.GetType() == typeof(laccy))
			{
				qodmf.wrpsk(writer, (laccy)value);
				return;
			}
			if (value.GetType() == typeof(vqyia))
			{
				ouvma.tydne(writer, (vqyia)value);
				return;
			}
			if (value.GetType() == typeof(qndbl))
			{
				outxt.cnojw(writer, (qndbl)value);
				return;
			}
			if (value.GetType() == typeof(nvlfi))
			{
				mufky.jdmpk(writer, (nvlfi)value);
				return;
			}
			if (value.GetType() == typeof(funoj))
			{
				rtyfk.wvxyj(writer, (funoj)value);
				return;
			}
			if (value.GetType() == typeof(lfbxw))
			{
				xhocy.nanvk(writer, (lfbxw)value);
				return;
			}
			if (value.GetType() == typeof(kuwae))
			{
				bvunv.lwkom(writer, (kuwae)value);
				return;
			}
			if (value.GetType() == typeof(ibszi))
			{
				zqcgm.jdxqe(writer, (ibszi)value);
				return;
			}
			if (value.GetType() == typeof(sdupc))
			{
				huest.pbbgq(writer, (sdupc)value);
				return;
			}
			if (value.GetType() == typeof(emvum))
			{
				qteow.cttur(writer, (emvum)value);
				return;
			}
			if (value.GetType() == typeof(ilcrq))
			{
				xptbb.zksqy(writer, (ilcrq)value);
				return;
			}
			if (value.GetType() == typeof(vrrub))
			{
				qbehc.yoqsz(writer, (vrrub)value);
				return;
			}
			if (value.GetType() == typeof(bxyir))
			{
				bmygq.qncav(writer, (bxyir)value);
				return;
			}
			if (value.GetType() == typeof(mewtx))
			{
				pkcup.ayzsm(writer, (mewtx)value);
				return;
			}
			if (value.GetType() == typeof(mcxkd))
			{
				ajnjx.vkyre(writer, (mcxkd)value);
				return;
			}
			if (value.GetType() == typeof(snqbt))
			{
				smmmc.bkjlb(writer, (snqbt)value);
				return;
			}
			if (value.GetType() == typeof(rrrhz))
			{
				flkyh.jaqac(writer, (rrrhz)value);
				return;
			}
			if (value.GetType() == typeof(zixqn))
			{
				yzlfj.bybid(writer, (zixqn)value);
				return;
			}
			if (value.GetType() == typeof(yigha))
			{
				lgzie.lsmid(writer, (yigha)value);
				return;
			}
			if (value.GetType() == typeof(vbxbc))
			{
				zeazd.varxd(writer, (vbxbc)value);
				return;
			}
			if (value.GetType() == typeof(vrimb))
			{
				kntrw.cwanr(writer, (vrimb)value);
				return;
			}
			// To support another enum, add a branch of the same shape: compare GetType with typeof
			// of the new type, cast, call its routine, then return. Leaving out the return sends
			// control into the remaining tests and costs extra comparisons.
			if (value.GetType() == typeof(xgioo))
			{
				htchl.vznln(writer, (xgioo)value);
				return;
			}
			if (value.GetType() == typeof(icguc))
			{
				cojhe.ausga(writer, (icguc)value);
				return;
			}
			if (value.GetType() == typeof(dfwgd))
			{
				tshql.wvmfk(writer, (dfwgd)value);
				return;
			}
			if (value.GetType() == typeof(ixsjs))
			{
				ykppg.aqfbn(writer, (ixsjs)value);
				return;
			}
			if (value.GetType() == typeof(qrsoq))
			{
				lrzao.gzvdg(writer, (qrsoq)value);
				return;
			}
			if (value.GetType() == typeof(bcowd))
			{
				kmpuz.odlrr(writer, (bcowd)value);
				return;
			}
			if (value.GetType() == typeof(lawfc))
			{
				chgoj.pvgta(writer, (lawfc)value);
				return;
			}
			if (value.GetType() == typeof(ylusa))
			{
				rqdkd.eisxz(writer, (ylusa)value);
				return;
			}
			if (value.GetType() == typeof(zqhot))
			{
				mcsgo.gmchm(writer, (zqhot)value);
				return;
			}
			if (value.GetType() == typeof(vlbje))
			{
				mzomi.ywpjz(writer, (vlbje)value);
				return;
			}
			if (value.GetType() == typeof(mgbsc))
			{
				jlunf.brypo(writer, (mgbsc)value);
				return;
			}
			if (value.GetType() == typeof(wubkw))
			{
				ltrrh.zpwvn(writer, (wubkw)value);
				return;
			}
			if (value.GetType() == typeof(uswas))
			{
				cqdrp.iyljs(writer, (uswas)value);
				return;
			}
			if (value.GetType() == typeof(ffopm))
			{
				mehwr.ubpyo(writer, (ffopm)value);
				return;
			}
			if (value.GetType() == typeof(okfxr))
			{
				wvugb.vyciz(writer, (okfxr)value);
				return;
			}
			if (value.GetType() == typeof(vojhx))
			{
				hjlfq.wqain(writer, (vojhx)value);
				return;
			}
			if (value.GetType() == typeof(vssyr))
			{
				girsa.jlszv(writer, (vssyr)value);
				return;
			}
			if (value.GetType() == typeof(zmwib))
			{
				xmktp.bnudw(writer, (zmwib)value);
				return;
			}
			if (value.GetType() == typeof(ikaeu))
			{
				fzhkf.srqhs(writer, (ikaeu)value);
				return;
			}
			if (value.GetType() == typeof(oilzn))
			{
				jpbei.avtst(writer, (oilzn)value);
				return;
			}
			if (value.GetType() == typeof(ngtbq))
			{
				ysnxm.hmtcv(writer, (ngtbq)value);
				return;
			}
			if (value.GetType() == typeof(nxlzl))
			{
				bxhdv.vjxlb(writer, (nxlzl)value);
				return;
			}
			if (value.GetType() == typeof(dbnfc))
			{
				wsgjk.xxbou(writer, (dbnfc)value);
				return;
			}
			if (value.GetType() == typeof(iuoxt))
			{
				aipvm.tswnk(writer, (iuoxt)value);
				return;
			}
			if (value.GetType() == typeof(wmaby))
			{
				sycnm.oqvvh(writer, (wmaby)value);
				return;
			}
			if (value.GetType() == typeof(mnsvc))
			{
				rcuda.wuqeu(writer, (mnsvc)value);
				return;
			}
			if (value.GetType() == typeof(iwpkq))
			{
				hzdon.xhlum(writer, (iwpkq)value);
				return;
			}
			if (value.GetType() == typeof(utdcn))
			{
				wnjwk.ljgzf(writer, (utdcn)value);
				return;
			}
			if (value.GetType() == typeof(rccsp))
			{
				labwj.otemy(writer, (rccsp)value);
				return;
			}
			if (value.GetType() == typeof(joklq))
			{
				utdwx.gtvqr(writer, (joklq)value);
				return;
			}
			if (value.GetType() == typeof(dleyo))
			{
				hkfnk.kierx(writer, (dleyo)value);
				return;
			}
			if (value.GetType() == typeof(tpddz))
			{
				rynhn.uwtrv(writer, (tpddz)value);
				return;
			}
			if (value.GetType() == typeof(yxmxe))
			{
				qgrsw.gxdgb(writer, (yxmxe)value);
				return;
			}
			if (value.GetType() == typeof(soyol))
			{
				igtpa.csnpq(writer, (soyol)value);
				return;
			}
			if (value.GetType() == typeof(memfq))
			{
				mqfar.tadmb(writer, (memfq)value);
				return;
			}
			if (value.GetType() == typeof(etopu))
			{
				lnwxg.kkist(writer, (etopu)value);
				return;
			}
			if (value.GetType() == typeof(xaglm))
			{
				tybrj.zzotz(writer, (xaglm)value);
				return;
			}
			if (value.GetType() == typeof(jojnn))
			{
				iubdc.yongb(writer, (jojnn)value);
				return;
			}
			if (value.GetType() == typeof(wefkq))
			{
				nksaw.sjbid(writer, (wefkq)value);
				return;
			}
			if (value.GetType() == typeof(ffowg))
			{
				zkkgp.aypwf(writer, (ffowg)value);
				return;
			}
			if (value.GetType() == typeof(cings))
			{
				cnqxl.fzbsy(writer, (cings)value);
				return;
			}
			if (value.GetType() == typeof(eifkr))
			{
				bkrlj.ttgyp(writer, (eifkr)value);
				return;
			}
			if (value.GetType() == typeof(rgsct))
			{
				kguad.zgxrs(writer, (rgsct)value);
				return;
			}
			if (value.GetType() == typeof(qkulr))
			{
				otddw.ikpsh(writer, (qkulr)value);
				return;
			}
			if (value.GetType() == typeof(ewciu))
			{
				oeabl.qaxyg(writer, (ewciu)value);
				return;
			}
			if (value.GetType() == typeof(ljqyw))
			{
				fuoxu.uealo(writer, (ljqyw)value);
				return;
			}
			if (value.GetType() == typeof(hubgi))
			{
				uhqph.qozeu(writer, (hubgi)value);
				return;
			}
			if (value.GetType() == typeof(zlqsh))
			{
				zgrbe.cqbps(writer, (zlqsh)value);
				return;
			}
			if (value.GetType() == typeof(mevmp))
			{
				hbhoj.zikwy(writer, (mevmp)value);
				return;
			}
			if (value.GetType() == typeof(rwipz))
			{
				cjmzb.kewhn(writer, (rwipz)value);
				return;
			}
			if (value.GetType() == typeof(ztsdl))
			{
				rssqm.khjjw(writer, (ztsdl)value);
				return;
			}
			if (value.GetType() == typeof(ddymf))
			{
				nllwl.ypytr(writer, (ddymf)value);
				return;
			}
			if (value.GetType() == typeof(qzras))
			{
				ictkf.wbngk(writer, (qzras)value);
				return;
			}
			if (value.GetType() == typeof(hgles))
			{
				karze.bhhvz(writer, (hgles)value);
				return;
			}
			if (value.GetType() == typeof(yhrvw))
			{
				ppqkl.fxtca(writer, (yhrvw)value);
				return;
			}
			if (value.GetType() == typeof(qecpc))
			{
				pdyed.gsmow(writer, (qecpc)value);
				return;
			}
			if (value.GetType() == typeof(ffjna))
			{
				mkvez.mnlsl(writer, (ffjna)value);
				return;
			}
			if (value.GetType() == typeof(fkrat))
			{
				fpgvu.edrgg(writer, (fkrat)value);
				return;
			}
			if (value.GetType() == typeof(flayj))
			{
				qwwop.gwpym(writer, (flayj)value);
				return;
			}
			if (value.GetType() == typeof(tpisw))
			{
				jsjwq.jggna(writer, (tpisw)value);
				return;
			}
			// This is the last test in the chain. A geagg value reaches it only after all earlier
			// comparisons fail. Any type not matched anywhere falls past it to the closing brace
			// without a call, so the writer is left untouched.
			if (value.GetType() == typeof(geagg))
			{
				// No return follows because the method ends right after this block, so control
				// leaves the same way it does from the earlier branches.
				cuucg.bnvom(writer, (geagg)value);
			}
		}
	}
}
