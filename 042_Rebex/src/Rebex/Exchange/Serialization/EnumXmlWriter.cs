/*
 * Writes an enum value to an XmlWriter by finding its exact runtime type and handing the writer
 * and the cast value to the one helper method paired with that type. The method is a single chain
 * of 128 type tests tried top to bottom. The first test that matches makes one call and returns. A
 * value whose type is not in the chain leaves the writer untouched and raises no error. No state
 * is kept between calls, so there is no required call order, but each helper writes into whatever
 * position the caller has left the writer in.
 */
using ldmjv;
using Rebex.Exchange;
using System;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Rebex.Exchange.Serialization
{
	/// <summary>
	/// Holds no fields and no instance members; all work is done by the static WriteEnum, so the
	/// class is only a home for the dispatch table.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Takes the enum boxed as System.Enum and picks the matching helper by comparing
		/// value.GetType() against each listed type with ==, which tests for the exact type only.
		/// The writer is passed through as is, never opened or closed here. A null value makes the
		/// first GetType() call throw a NullReferenceException before anything is written. An
		/// unlisted enum type falls through every test and the method returns having written
		/// nothing.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Tests run in the written order and stop at the first match, so cost grows with
			// position: this first type needs one comparison, while the type at the bottom needs
			// all 128.
			if (value.GetType() == typeof(lyewt))
			{
				// The cast unboxes the Enum back to its own type; because the preceding test
				// proved the exact type, this unboxing cannot throw. The return keeps the
				// remaining tests from running once the value has been written.
				mifhb.xwimj(writer, (lyewt)value);
				return;
			}
			if (value.GetType() == typeof(pkzqt))
			{
				// Every branch keeps the same shape: one exact-type test, one unboxing cast to
				// that same type, one helper call with the writer first and the value second, then
				// return. A new enum type has to be added as its own branch with that type in both
				// places, or it will be silently skipped.
				etoee.lslar(writer, (pkzqt)value);
				return;
			}
			if (value.GetType() == typeof(gijyz))
			{
				pchiv.gmjoa(writer, (gijyz)value);
				return;
			}
			if (value.GetType() == typeof(gtshi))
			{
				gjdta.wmixp(writer, (gtshi)value);
				return;
			}
			if (value.GetType() == typeof(kamvv))
			{
				qngqp.lmsss(writer, (kamvv)value);
				return;
			}
			if (value.GetType() == typeof(vkyhs))
			{
				kjsnk.ebkaa(writer, (vkyhs)value);
				return;
			}
			if (value.GetType() == typeof(visuu))
			{
				zvezn.cjnzj(writer, (visuu)value);
				return;
			}
			if (value.GetType() == typeof(cmsmh))
			{
				xfhyl.qdayb(writer, (cmsmh)value);
				return;
			}
			if (value.GetType() == typeof(strji))
			{
				utrlh.kxxnl(writer, (strji)value);
				return;
			}
			if (value.GetType() == typeof(thoed))
			{
				ecefg.humxz(writer, (thoed)value);
				return;
			}
			if (value.GetType() == typeof(squcv))
			{
				zlexb.souho(writer, (squcv)value);
				return;
			}
			if (value.GetType() == typeof(zyevp))
			{
				fzdep.zfwwh(writer, (zyevp)value);
				return;
			}
			if (value.GetType() == typeof(vqarc))
			{
				qcpjf.tioqv(writer, (vqarc)value);
				return;
			}
			if (value.GetType() == typeof(wzzme))
			{
				mwpbg.xdceq(writer, (wzzme)value);
				return;
			}
			if (value.GetType() == typeof(zouus))
			{
				lcttm.xjxzb(writer, (zouus)value);
				return;
			}
			if (value.GetType() == typeof(kiwnv))
			{
				duqdq.cvuaz(writer, (kiwnv)value);
				return;
			}
			if (value.GetType() == typeof(vcjme))
			{
				pwifz.egybf(writer, (vcjme)value);
				return;
			}
			if (value.GetType() == typeof(hdsox))
			{
				wpgcq.vhhho(writer, (hdsox)value);
				return;
			}
			if (value.GetType() == typeof(ausmc))
			{
				bymam.vyntm(writer, (ausmc)value);
				return;
			}
			// This type is tested 20th, so a value of it fails 19 comparisons before this one
			// matches: 14 is the first test and (109 − 14) / 5 + 1 gives 20. Its branch works like
			// every other: unbox, then pass to the paired helper.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				// As in the other branches, what the value becomes in the XML is decided inside
				// the helper, not here; this method passes the value on unchanged.
				ptnzp.ggrjf(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(vbijv))
			{
				nzynm.zoegv(writer, (vbijv)value);
				return;
			}
			if (value.GetType() == typeof(dskew))
			{
				xguem.xlhwg(writer, (dskew)value);
				return;
			}
			if (value.GetType() == typeof(pneux))
			{
				qkcrx.lmkvp(writer, (pneux)value);
				return;
			}
			if (value.GetType() == typeof(qasnn))
			{
				wcbcj.mbjmo(writer, (qasnn)value);
				return;
			}
			if (value.GetType() == typeof(gqorx))
			{
				kkntc.tgmhw(writer, (gqorx)value);
				return;
			}
			if (value.GetType() == typeof(juinq))
			{
				rqpem.qmsnt(writer, (juinq)value);
				return;
			}
			if (value.GetType() == typeof(dmutf))
			{
				ouiet.kcekk(writer, (dmutf)value);
				return;
			}
			if (value.GetType() == typeof(wvdgd))
			{
				muidc.hgbyx(writer, (wvdgd)value);
				return;
			}
			if (value.GetType() == typeof(lpfkw))
			{
				qkazj.ifouk(writer, (lpfkw)value);
				return;
			}
			if (value.GetType() == typeof(pjvyj))
			{
				jaejb.parhp(writer, (pjvyj)value);
				return;
			}
			if (value.GetType() == typeof(bgrjl))
			{
				etbmv.izcxi(writer, (bgrjl)value);
				return;
			}
			if (value.GetType() == typeof(tcpgv))
			{
				rdfmx.pvcix(writer, (tcpgv)value);
				return;
			}
			if (value.GetType() == typeof(wjciz))
			{
				dlnen.sqqqx(writer, (wjciz)value);
				return;
			}
			if (value.GetType() == typeof(fujzc))
			{
				figeh.zmezb(writer, (fujzc)value);
				return;
			}
			if (value.GetType() == typeof(zhybu))
			{
				bnpyf.llusw(writer, (zhybu)value);
				return;
			}
			if (value.GetType() == typeof(hsdpg))
			{
				jjmof.sltvv(writer, (hsdpg)value);
				return;
			}
			if (value.GetType() == typeof(ajtjk))
			{
				vzdci.ziblo(writer, (ajtjk)value);
				return;
			}
			if (value.GetType() == typeof(lhbss))
			{
				tpxvo.sudri(writer, (lhbss)value);
				return;
			}
			if (value.GetType() == typeof(sinzi))
			{
				swvmw.bopbp(writer, (sinzi)value);
				return;
			}
			if (value.GetType() == typeof(ohslx))
			{
				vmggt.gaslv(writer, (ohslx)value);
				return;
			}
			if (value.GetType() == typeof(ectnf))
			{
				zovwt.ldbyw(writer, (ectnf)value);
				return;
			}
			if (value.GetType() == typeof(wjzaq))
			{
				gpahd.chzox(writer, (wjzaq)value);
				return;
			}
			if (value.GetType() == typeof(qpvgj))
			{
				pefxw.opleg(writer, (qpvgj)value);
				return;
			}
			if (value.GetType() == typeof(fsbzs))
			{
				ghicf.gotwv(writer, (fsbzs)value);
				return;
			}
			if (value.GetType() == typeof(qqwud))
			{
				boqyq.fvhfg(writer, (qqwud)value);
				return;
			}
			if (value.GetType() == typeof(ohdup))
			{
				xswva.znnsz(writer, (ohdup)value);
				return;
			}
			if (value.GetType() == typeof(gesbq))
			{
				dqsjt.jpsnx(writer, (gesbq)value);
				return;
			}
			// Types further down the chain, such as this one, are matched only after every earlier
			// exact-type test has failed, so a wrong type in a cast here would throw
			// InvalidCastException rather than fall through.
			if (value.GetType() == typeof(ievto))
			{
				ddkna.uisbs(writer, (ievto)value);
				return;
			}
			if (value.GetType() == typeof(sdwgj))
			{
				zotrj.vmtlr(writer, (sdwgj)value);
				return;
			}
			if (value.GetType() == typeof(deorh))
			{
				bsmsu.rcojd(writer, (deorh)value);
				return;
			}
			if (value.GetType() == typeof(ardeo))
			{
				sdlwd.faknb(writer, (ardeo)value);
				return;
			}
			if (value.GetType() == typeof(gjmsv))
			{
				jndro.mtkls(writer, (gjmsv)value);
				return;
			}
			if (value.GetType() == typeof(dweng))
			{
				wdlmp.yffyt(writer, (dweng)value);
				return;
			}
			if (value.GetType() == typeof(cqmvy))
			{
				dgout.dmxwj(writer, (cqmvy)value);
				return;
			}
			if (value.GetType() == typeof(aznpn))
			{
				sdfos.hhguo(writer, (aznpn)value);
				return;
			}
			if (value.GetType() == typeof(iiywa))
			{
				nowko.meitc(writer, (iiywa)value);
				return;
			}
			if (value.GetType() == typeof(xxrff))
			{
				boilv.flypi(writer, (xxrff)value);
				return;
			}
			if (value.GetType() == typeof(hjnif))
			{
				omdwi.ukowi(writer, (hjnif)value);
				return;
			}
			if (value.GetType() == typeof(aixyg))
			{
				mmxuv.zxzmq(writer, (aixyg)value);
				return;
			}
			if (value.GetType() == typeof(tdvrv))
			{
				rxcvy.alfdy(writer, (tdvrv)value);
				return;
			}
			if (value.GetType() == typeof(pwzra))
			{
				pcpkv.ebhew(writer, (pwzra)value);
				return;
			}
			if (value.GetType() == typeof(qftwi))
			{
				mlhip.cvnbh(writer, (qftwi)value);
				return;
			}
			if (value.GetType() == typeof(kotyf))
			{
				spysn.iqtcf(writer, (kotyf)value);
				return;
			}
			if (value.GetType() == typeof(thsdm))
			{
				mtjxg.yjiyg(writer, (thsdm)value);
				return;
			}
			if (value.GetType() == typeof(xemvh))
			{
				yywjg.ptgik(writer, (xemvh)value);
				return;
			}
			if (value.GetType() == typeof(uabgk))
			{
				qjqnc.gqchk(writer, (uabgk)value);
				return;
			}
			if (value.GetType() == typeof(jhlkq))
			{
				xgcgu.efwsn(writer, (jhlkq)value);
				return;
			}
			if (value.GetType() == typeof(fmofr))
			{
				azgjx.iaofe(writer, (fmofr)value);
				return;
			}
			if (value.GetType() == typeof(ipckn))
			{
				pnhuh.tblxt(writer, (ipckn)value);
				return;
			}
			if (value.GetType() == typeof(ubhcc))
			{
				fcyxr.mcvln(writer, (ubhcc)value);
				return;
			}
			if (value.GetType() == typeof(bpeqt))
			{
				frbqe.tnjgn(writer, (bpeqt)value);
				return;
			}
			if (value.GetType() == typeof(dqezg))
			{
				ajquw.ybqui(writer, (dqezg)value);
				return;
			}
			if (value.GetType() == typeof(szwba))
			{
				oepri.bvmhf(writer, (szwba)value);
				return;
			}
			if (value.GetType() == typeof(vycvi))
			{
				ldqol.sethq(writer, (vycvi)value);
				return;
			}
			if (value.GetType() == typeof(edppc))
			{
				qbqlx.nyias(writer, (edppc)value);
				return;
			}
			if (value.GetType() == typeof(hmxeh))
			{
				rxevl.usbkg(writer, (hmxeh)value);
				return;
			}
			if (value.GetType() == typeof(fykew))
			{
				qwrxv.knecy(writer, (fykew)value);
				return;
			}
			// Past the middle of the chain each value already pays for about 78 failed type
			// comparisons before reaching here, since (399 − 14) / 5 + 1 is 78 for this test.
			if (value.GetType() == typeof(nwxcf))
			{
				fptxa.wijrj(writer, (nwxcf)value);
				return;
			}
			if (value.GetType() == typeof(lylyp))
			{
				juzzv.agvfv(writer, (lylyp)value);
				return;
			}
			if (value.GetType() == typeof(yscvg))
			{
				okeqq.djopd(writer, (yscvg)value);
				return;
			}
			if (value.GetType() == typeof(tygvt))
			{
				vtqga.bjjdk(writer, (tygvt)value);
				return;
			}
			if (value.GetType() == typeof(gyvfe))
			{
				txqww.gnlwy(writer, (gyvfe)value);
				return;
			}
			if (value.GetType() == typeof(xmnta))
			{
				pxamr.llzbe(writer, (xmnta)value);
				return;
			}
			if (value.GetType() == typeof(flonz))
			{
				lmdyp.pzejv(writer, (flonz)value);
				return;
			}
			if (value.GetType() == typeof(lwtrm))
			{
				nveqf.oftzp(writer, (lwtrm)value);
				return;
			}
			if (value.GetType() == typeof(tlbeq))
			{
				gdegv.fyrwf(writer, (tlbeq)value);
				return;
			}
			if (value.GetType() == typeof(fgwzi))
			{
				mmzog.cifnu(writer, (fgwzi)value);
				return;
			}
			if (value.GetType() == typeof(izijh))
			{
				lnvgf.nuvdt(writer, (izijh)value);
				return;
			}
			if (value.GetType() == typeof(titul))
			{
				zhfdw.irmvn(writer, (titul)value);
				return;
			}
			if (value.GetType() == typeof(lyrfx))
			{
				qonvz.ekufb(writer, (lyrfx)value);
				return;
			}
			if (value.GetType() == typeof(rzknv))
			{
				honjd.ommrj(writer, (rzknv)value);
				return;
			}
			if (value.GetType() == typeof(cankm))
			{
				dmyur.znsqw(writer, (cankm)value);
				return;
			}
			if (value.GetType() == typeof(hbmut))
			{
				gqcxc.yjccu(writer, (hbmut)value);
				return;
			}
			if (value.GetType() == typeof(jtsky))
			{
				wbifa.rtyvn(writer, (jtsky)value);
				return;
			}
			if (value.GetType() == typeof(vwppf))
			{
				jmqwf.jrugo(writer, (vwppf)value);
				return;
			}
			if (value.GetType() == typeof(hsmkb))
			{
				ouafo.henuu(writer, (hsmkb)value);
				return;
			}
			if (value.GetType() == typeof(vncxt))
			{
				tfbrz.efsjh(writer, (vncxt)value);
				return;
			}
			if (value.GetType() == typeof(ftfwc))
			{
				jrqjk.tleup(writer, (ftfwc)value);
				return;
			}
			if (value.GetType() == typeof(onhvl))
			{
				dltqe.nwcxe(writer, (onhvl)value);
				return;
			}
			// Each branch returns right after its helper call, so at most one helper ever runs for
			// a given value, whatever that helper writes.
			if (value.GetType() == typeof(lgzzg))
			{
				rzllj.mglyo(writer, (lgzzg)value);
				return;
			}
			if (value.GetType() == typeof(mauwd))
			{
				itvhx.altky(writer, (mauwd)value);
				return;
			}
			if (value.GetType() == typeof(gurrb))
			{
				txonm.hbnji(writer, (gurrb)value);
				return;
			}
			if (value.GetType() == typeof(nxhva))
			{
				hmzyu.dafhy(writer, (nxhva)value);
				return;
			}
			if (value.GetType() == typeof(acalu))
			{
				lzsko.otpdo(writer, (acalu)value);
				return;
			}
			if (value.GetType() == typeof(mwtpl))
			{
				rpvyx.qikcp(writer, (mwtpl)value);
				return;
			}
			if (value.GetType() == typeof(zoubz))
			{
				ceupv.npnek(writer, (zoubz)value);
				return;
			}
			if (value.GetType() == typeof(buqbg))
			{
				kqtuy.jrlyk(writer, (buqbg)value);
				return;
			}
			if (value.GetType() == typeof(rriky))
			{
				dglbp.jmxdd(writer, (rriky)value);
				return;
			}
			if (value.GetType() == typeof(ohvwr))
			{
				yokyf.gfqvc(writer, (ohvwr)value);
				return;
			}
			if (value.GetType() == typeof(zjfee))
			{
				phhnp.bqdze(writer, (zjfee)value);
				return;
			}
			if (value.GetType() == typeof(jngyk))
			{
				vkjjz.kgtyk(writer, (jngyk)value);
				return;
			}
			if (value.GetType() == typeof(vxwvx))
			{
				gbaid.suhvv(writer, (vxwvx)value);
				return;
			}
			if (value.GetType() == typeof(qnqpx))
			{
				zqxog.htqih(writer, (qnqpx)value);
				return;
			}
			if (value.GetType() == typeof(swdjf))
			{
				mfect.bmcwf(writer, (swdjf)value);
				return;
			}
			if (value.GetType() == typeof(ngguk))
			{
				vugoh.dbiru(writer, (ngguk)value);
				return;
			}
			if (value.GetType() == typeof(whpiu))
			{
				lrrit.nbdrt(writer, (whpiu)value);
				return;
			}
			if (value.GetType() == typeof(muwci))
			{
				xiygn.hsvps(writer, (muwci)value);
				return;
			}
			if (value.GetType() == typeof(tnjks))
			{
				lvdmz.eodku(writer, (tnjks)value);
				return;
			}
			if (value.GetType() == typeof(zexkw))
			{
				jxijj.iajmg(writer, (zexkw)value);
				return;
			}
			if (value.GetType() == typeof(qkety))
			{
				hmdhl.kapyd(writer, (qkety)value);
				return;
			}
			if (value.GetType() == typeof(bwzoz))
			{
				mjwci.rkosi(writer, (bwzoz)value);
				return;
			}
			if (value.GetType() == typeof(brnyp))
			{
				wevbq.sjglt(writer, (brnyp)value);
				return;
			}
			if (value.GetType() == typeof(mtnma))
			{
				vjzqg.rtbrb(writer, (mtnma)value);
				return;
			}
			if (value.GetType() == typeof(wgzjd))
			{
				izjhm.ormuu(writer, (wgzjd)value);
				return;
			}
			if (value.GetType() == typeof(yppzm))
			{
				yesvb.faqhz(writer, (yppzm)value);
				return;
			}
			if (value.GetType() == typeof(mtiaa))
			{
				krulz.htode(writer, (mtiaa)value);
				return;
			}
			if (value.GetType() == typeof(yfehw))
			{
				cbytc.kfrrj(writer, (yfehw)value);
				return;
			}
			// Last of the 128 tests; a value reaching it has failed all 127 earlier ones.
			if (value.GetType() == typeof(cisxc))
			{
				// No return follows because the method ends right after this branch; if this test
				// also fails, control leaves the method with nothing written and no exception, so
				// callers cannot tell an unlisted enum type from a successful write.
				blkvj.xcvor(writer, (cisxc)value);
			}
		}
	}
}
