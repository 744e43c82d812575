/*
 * Routes a boxed enumeration value to the XML writing method that belongs to its exact runtime
 * type, through a chain of 128 type comparisons tested in order. The XmlWriter is passed through
 * unchanged, so the target method writes wherever the caller left the writer, and this method
 * emits nothing of its own. The first matching type wins and returns at once. A value whose type
 * has no branch falls off the end, and nothing is written and no error is raised.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace ivcvg
{
	/// <summary>
	/// Writes an enumeration value to XML by dispatching to the writer for its type.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// Writes the given enumeration value.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="value">The enumeration value.</param>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// GetType is called on the argument before any check, so a null value throws
			// NullReferenceException here. A nullable enum that holds no value boxes to null and
			// fails the same way. A nullable enum that holds a value boxes to the plain enum type
			// and matches normally.
			if (value.GetType() == typeof(hnlku))
			{
				// The cast is an unboxing conversion and cannot fail, because the line above has
				// just confirmed the exact runtime type. The writer is handed on as given; this
				// method neither checks it nor writes to it.
				bcxpl.cbhvi(writer, (hnlku)value);
				// Returning stops the scan, so each value is written by exactly one target method
				// and never also by a later branch.
				return;
			}
			// Only the type is compared, never the numeric value. An out-of-range value such as
			// (drxhb)999 still reaches yjoix.gzrfu, and that method decides how to render it.
			if (value.GetType() == typeof(drxhb))
			{
				yjoix.gzrfu(writer, (drxhb)value);
				return;
			}
			// Values built by combining members with bitwise operators keep their enum type, so
			// they are routed the same way as a single member. Their XML form depends entirely on
			// the target method.
			if (value.GetType() == typeof(ychcf))
			{
				uunly.oddfm(writer, (ychcf)value);
				return;
			}
			// The comparison uses == on Type objects, so it is an exact match. The underlying
			// integral type of the enum plays no part in the choice.
			if (value.GetType() == typeof(udmpb))
			{
				jtonp.miywd(writer, (udmpb)value);
				return;
			}
			if (value.GetType() == typeof(uigrt))
			{
				jrpnw.dtifm(writer, (uigrt)value);
				return;
			}
			if (value.GetType() == typeof(ktplb))
			{
				ajnue.wkdmc(writer, (ktplb)value);
				return;
			}
			if (value.GetType() == typeof(yzlge))
			{
				qllyv.ynwdu(writer, (yzlge)value);
				return;
			}
			// Each branch has the same shape: an exact type test, a call to one static method with
			// the writer and the typed value, and a return. A new branch for another enum type
			// must keep that shape, including the return.
			if (value.GetType() == typeof(rxazv))
			{
				fukmv.narhk(writer, (rxazv)value);
				return;
			}
			if (value.GetType() == typeof(rybiu))
			{
				oswdf.nnlti(writer, (rybiu)value);
				return;
			}
			if (value.GetType() == typeof(yoooq))
			{
				xefst.fslzu(writer, (yoooq)value);
				return;
			}
			if (value.GetType() == typeof(vxmbk))
			{
				vtcin.ekigg(writer, (vxmbk)value);
				return;
			}
			if (value.GetType() == typeof(kpoop))
			{
				hokev.wrcwy(writer, (kpoop)value);
				return;
			}
			if (value.GetType() == typeof(yguoh))
			{
				smngy.mgrdj(writer, (yguoh)value);
				return;
			}
			if (value.GetType() == typeof(whext))
			{
				hdkts.qtuin(writer, (whext)value);
				return;
			}
			if (value.GetType() == typeof(rmulz))
			{
				lgimb.jukkf(writer, (rmulz)value);
				return;
			}
			// Branches are independent of one another. Reordering them changes only how many
			// comparisons a given value needs before it matches, not which method runs.
			if (value.GetType() == typeof(tcnet))
			{
				ucoce.ntntm(writer, (tcnet)value);
				return;
			}
			if (value.GetType() == typeof(jdwls))
			{
				hmpxv.zsjmp(writer, (jdwls)value);
				return;
			}
			if (value.GetType() == typeof(mganm))
			{
				mnhfm.wbbbj(writer, (mganm)value);
				return;
			}
			if (value.GetType() == typeof(ubjrr))
			{
				lecca.skibg(writer, (ubjrr)value);
				return;
			}
			// This is the one type referenced by its full namespace-qualified name. Lookup still
			// uses exact Type equality, so it behaves like every other branch.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The value is unboxed to the qualified type and passed to jpgqc.rcaxp, which does
				// the writing in the same way as the other targets.
				jpgqc.rcaxp(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			// From this point the chain resumes with types from the same namespace or the using
			// directives.
			if (value.GetType() == typeof(xdsik))
			{
				ilypw.laesc(writer, (xdsik)value);
				return;
			}
			if (value.GetType() == typeof(pujfp))
			{
				rxxwz.kkzst(writer, (pujfp)value);
				return;
			}
			if (value.GetType() == typeof(znabg))
			{
				tqlpr.lzuwf(writer, (znabg)value);
				return;
			}
			if (value.GetType() == typeof(urcwj))
			{
				rlodk.fztak(writer, (urcwj)value);
				return;
			}
			if (value.GetType() == typeof(pngai))
			{
				bvroh.ewyga(writer, (pngai)value);
				return;
			}
			if (value.GetType() == typeof(pjcyq))
			{
				tytgr.jnffx(writer, (pjcyq)value);
				return;
			}
			if (value.GetType() == typeof(uocyt))
			{
				sivwi.anupi(writer, (uocyt)value);
				return;
			}
			if (value.GetType() == typeof(oihxc))
			{
				khfqg.svnxq(writer, (oihxc)value);
				return;
			}
			if (value.GetType() == typeof(udcmi))
			{
				vzoln.tgmda(writer, (udcmi)value);
				return;
			}
			if (value.GetType() == typeof(omkqm))
			{
				ibzuj.eltox(writer, (omkqm)value);
				return;
			}
			if (value.GetType() == typeof(vvzao))
			{
				zeoat.lvvmv(writer, (vvzao)value);
				return;
			}
			// Cost grows with position in the chain. A value of the first type needs one
			// comparison, while a value of knuxd, the thirty-second branch, needs thirty-two
			// before its writer runs.
			if (value.GetType() == typeof(knuxd))
			{
				rgjat.ofnva(writer, (knuxd)value);
				return;
			}
			if (value.GetType() == typeof(kwczq))
			{
				omedf.rxibh(writer, (kwczq)value);
				return;
			}
			if (value.GetType() == typeof(vangj))
			{
				esbgj.tdukb(writer, (vangj)value);
				return;
			}
			if (value.GetType() == typeof(vwqsl))
			{
				erseg.hedgj(writer, (vwqsl)value);
				return;
			}
			if (value.GetType() == typeof(njozb))
			{
				fmoou.uuccl(writer, (njozb)value);
				return;
			}
			if (value.GetType() == typeof(limzf))
			{
				aobwz.ufffp(writer, (limzf)value);
				return;
			}
			if (value.GetType() == typeof(fnmwl))
			{
				qxnwj.lbdno(writer, (fnmwl)value);
				return;
			}
			if (value.GetType() == typeof(ugdfw))
			{
				gleoj.orrdy(writer, (ugdfw)value);
				return;
			}
			if (value.GetType() == typeof(ddemc))
			{
				nyuim.wolpg(writer, (ddemc)value);
				return;
			}
			if (value.GetType() == typeof(nruyk))
			{
				jzelk.mefym(writer, (nruyk)value);
				return;
			}
			if (value.GetType() == typeof(txewf))
			{
				gncrs.sggpc(writer, (txewf)value);
				return;
			}
			if (value.GetType() == typeof(jjkhc))
			{
				hxtwj.rvbbs(writer, (jjkhc)value);
				return;
			}
			if (value.GetType() == typeof(obwfp))
			{
				iomyg.vsoll(writer, (obwfp)value);
				return;
			}
			if (value.GetType() == typeof(fadqr))
			{
				whbly.xyqls(writer, (fadqr)value);
				return;
			}
			if (value.GetType() == typeof(xstuf))
			{
				ytfcm.wthcu(writer, (xstuf)value);
				return;
			}
			if (value.GetType() == typeof(jhodn))
			{
				koxqb.jffsu(writer, (jhodn)value);
				return;
			}
			// Any exception thrown by a target method, such as one from the XmlWriter, propagates
			// straight to the caller. Nothing here catches it or resumes the scan.
			if (value.GetType() == typeof(hqega))
			{
				bhjya.ywbhv(writer, (hqega)value);
				return;
			}
			if (value.GetType() == typeof(nrauk))
			{
				scdhp.lfemy(writer, (nrauk)value);
				return;
			}
			if (value.GetType() == typeof(emiua))
			{
				gbkue.ywvrs(writer, (emiua)value);
				return;
			}
			if (value.GetType() == typeof(tgrfd))
			{
				kzhyv.umwwa(writer, (tgrfd)value);
				return;
			}
			if (value.GetType() == typeof(ztvzb))
			{
				sqatd.rxjip(writer, (ztvzb)value);
				return;
			}
			if (value.GetType() == typeof(krwtz))
			{
				tipbk.dksrp(writer, (krwtz)value);
				return;
			}
			if (value.GetType() == typeof(rvega))
			{
				ougqo.bmznu(writer, (rvega)value);
				return;
			}
			if (value.GetType() == typeof(leawd))
			{
				eybvt.oqqmq(writer, (leawd)value);
				return;
			}
			if (value.GetType() == typeof(bxdbo))
			{
				kefoo.fdkly(writer, (bxdbo)value);
				return;
			}
			if (value.GetType() == typeof(xbyme))
			{
				xlvhs.ltdnr(writer, (xbyme)value);
				return;
			}
			if (value.GetType() == typeof(rcokk))
			{
				kxstj.dxvij(writer, (rcokk)value);
				return;
			}
			if (value.GetType() == typeof(beoph))
			{
				ncldy.cezup(writer, (beoph)value);
				return;
			}
			if (value.GetType() == typeof(mqacr))
			{
				isyqg.tzjpp(writer, (mqacr)value);
				return;
			}
			if (value.GetType() == typeof(rgrpq))
			{
				qognq.mwmsf(writer, (rgrpq)value);
				return;
			}
			if (value.GetType() == typeof(yrpgo))
			{
				pyeds.kfhyi(writer, (yrpgo)value);
				return;
			}
			// The scan performs no caching. Each call re-tests the types from the top of the
			// chain, even when the same enum type was written a moment earlier.
			if (value.GetType() == typeof(odszk))
			{
				mfxgy.ogeej(writer, (odszk)value);
				return;
			}
			if (value.GetType() == typeof(icjqj))
			{
				zlkpp.tbmun(writer, (icjqj)value);
				return;
			}
			if (value.GetType() == typeof(thwmi))
			{
				qazfh.vglkc(writer, (thwmi)value);
				return;
			}
			if (value.GetType() == typeof(wzpxz))
			{
				abciq.ktser(writer, (wzpxz)value);
				return;
			}
			if (value.GetType() == typeof(hdaia))
			{
				icylf.aowwx(writer, (hdaia)value);
				return;
			}
			if (value.GetType() == typeof(jprqy))
			{
				cbzxr.pptjf(writer, (jprqy)value);
				return;
			}
			if (value.GetType() == typeof(bedrb))
			{
				xigfl.icorr(writer, (bedrb)value);
				return;
			}
			if (value.GetType() == typeof(mhlwx))
			{
				ndjww.rssco(writer, (mhlwx)value);
				return;
			}
			if (value.GetType() == typeof(gurql))
			{
				vgfln.omkre(writer, (gurql)value);
				return;
			}
			if (value.GetType() == typeof(lzomw))
			{
				aapbv.lmmqo(writer, (lzomw)value);
				return;
			}
			if (value.GetType() == typeof(skays))
			{
				fbtxq.aeymr(writer, (skays)value);
				return;
			}
			if (value.GetType() == typeof(iwcmr))
			{
				pmaqi.dfany(writer, (iwcmr)value);
				return;
			}
			if (value.GetType() == typeof(uwgnh))
			{
				jgldw.xwzsp(writer, (uwgnh)value);
				return;
			}
			if (value.GetType() == typeof(wjjux))
			{
				aihnn.jozdd(writer, (wjjux)value);
				return;
			}
			if (value.GetType() == typeof(lzxuw))
			{
				snhwm.hrusl(writer, (lzxuw)value);
				return;
			}
			if (value.GetType() == typeof(rhrta))
			{
				dmdwr.lnrka(writer, (rhrta)value);
				return;
			}
			if (value.GetType() == typeof(hszzg))
			{
				zmvry.puwhq(writer, (hszzg)value);
				return;
			}
			if (value.GetType() == typeof(luwzo))
			{
				hqxgy.sroxi(writer, (luwzo)value);
				return;
			}
			if (value.GetType() == typeof(hvhvp))
			{
				aiywq.htxhk(writer, (hvhvp)value);
				return;
			}
			if (value.GetType() == typeof(pmhyj))
			{
				cgagj.khmcn(writer, (pmhyj)value);
				return;
			}
			if (value.GetType() == typeof(okihk))
			{
				npyoz.ntaqa(writer, (okihk)value);
				return;
			}
			if (value.GetType() == typeof(uvpnv))
			{
				ekset.xvztj(writer, (uvpnv)value);
				return;
			}
			if (value.GetType() == typeof(vwfva))
			{
				bxlyh.ukyoo(writer, (vwfva)value);
				return;
			}
			if (value.GetType() == typeof(peadz))
			{
				upqli.kcjyh(writer, (peadz)value);
				return;
			}
			if (value.GetType() == typeof(uzaja))
			{
				zldes.neeae(writer, (uzaja)value);
				return;
			}
			if (value.GetType() == typeof(bhhfw))
			{
				mdpya.ldjnj(writer, (bhhfw)value);
				return;
			}
			if (value.GetType() == typeof(wiuhm))
			{
				ytdjc.upoxi(writer, (wiuhm)value);
				return;
			}
			if (value.GetType() == typeof(zfmos))
			{
				pjjmt.kopvh(writer, (zfmos)value);
				return;
			}
			if (value.GetType() == typeof(pokbb))
			{
				arlgb.artdv(writer, (pokbb)value);
				return;
			}
			if (value.GetType() == typeof(tqfib))
			{
				zsetz.vaups(writer, (tqfib)value);
				return;
			}
			// Like the others, this branch hands the typed value to a single static method,
			// brimebex.dyctb, and returns straight after.
			if (value.GetType() == typeof(vqqwc))
			{
				brimebex.dyctb(writer, (vqqwc)value);
				return;
			}
			if (value.GetType() == typeof(evddv))
			{
				uwilf.iruoj(writer, (evddv)value);
				return;
			}
			if (value.GetType() == typeof(pqdks))
			{
				jdinr.tlmis(writer, (pqdks)value);
				return;
			}
			if (value.GetType() == typeof(nbsyv))
			{
				ffosp.klbjy(writer, (nbsyv)value);
				return;
			}
			if (value.GetType() == typeof(ivmbv))
			{
				phktu.ktmxa(writer, (ivmbv)value);
				return;
			}
			if (value.GetType() == typeof(efmet))
			{
				rpqkk.zszmk(writer, (efmet)value);
				return;
			}
			if (value.GetType() == typeof(zozaj))
			{
				umnbr.teyxk(writer, (zozaj)value);
				return;
			}
			if (value.GetType() == typeof(vbfmn))
			{
				ummfu.fhpbj(writer, (vbfmn)value);
				return;
			}
			if (value.GetType() == typeof(vcska))
			{
				fvlxj.qhmxk(writer, (vcska)value);
				return;
			}
			if (value.GetType() == typeof(tcwmr))
			{
				mizgc.hijqh(writer, (tcwmr)value);
				return;
			}
			if (value.GetType() == typeof(ncwle))
			{
				lptex.zltvz(writer, (ncwle)value);
				return;
			}
			if (value.GetType() == typeof(kngaa))
			{
				fhile.ehjxl(writer, (kngaa)value);
				return;
			}
			if (value.GetType() == typeof(dwjum))
			{
				wkofw.bgnpf(writer, (dwjum)value);
				return;
			}
			if (value.GetType() == typeof(ssyrw))
			{
				shdnh.sanuq(writer, (ssyrw)value);
				return;
			}
			if (value.GetType() == typeof(hxnua))
			{
				ltboi.eoiya(writer, (hxnua)value);
				return;
			}
			if (value.GetType() == typeof(oplhl))
			{
				caexv.dwncr(writer, (oplhl)value);
				return;
			}
			if (value.GetType() == typeof(bbmur))
			{
				uqqgr.dbdrg(writer, (bbmur)value);
				return;
			}
			// Nothing outside this method keeps state between calls. Calls with different values
			// can be made in any order; only the shared XmlWriter carries output from one call to
			// the next.
			if (value.GetType() == typeof(imyqe))
			{
				pbjoq.xpfdn(writer, (imyqe)value);
				return;
			}
			if (value.GetType() == typeof(myqay))
			{
				aeyrz.rtuhn(writer, (myqay)value);
				return;
			}
			if (value.GetType() == typeof(sxpdz))
			{
				rfoic.prcuu(writer, (sxpdz)value);
				return;
			}
			if (value.GetType() == typeof(stxzu))
			{
				dcbsj.apvtl(writer, (stxzu)value);
				return;
			}
			if (value.GetType() == typeof(iejmz))
			{
				yluxg.kcppy(writer, (iejmz)value);
				return;
			}
			if (value.GetType() == typeof(fziac))
			{
				bamlb.umtlz(writer, (fziac)value);
				return;
			}
			if (value.GetType() == typeof(mlcdw))
			{
				fwgil.snhve(writer, (mlcdw)value);
				return;
			}
			if (value.GetType() == typeof(ufoyf))
			{
				qbojj.tdiie(writer, (ufoyf)value);
				return;
			}
			if (value.GetType() == typeof(mufwr))
			{
				yihaf.cjkeg(writer, (mufwr)value);
				return;
			}
			if (value.GetType() == typeof(qcghn))
			{
				rmizz.ujgoc(writer, (qcghn)value);
				return;
			}
			if (value.GetType() == typeof(qhgra))
			{
				rqtss.zqyhi(writer, (qhgra)value);
				return;
			}
			if (value.GetType() == typeof(tgvxz))
			{
				syjdp.zkyjn(writer, (tgvxz)value);
				return;
			}
			if (value.GetType() == typeof(xtmjq))
			{
				zxvvd.dfjlw(writer, (xtmjq)value);
				return;
			}
			if (value.GetType() == typeof(fcalr))
			{
				ckajc.wyudj(writer, (fcalr)value);
				return;
			}
			if (value.GetType() == typeof(zyarc))
			{
				iziir.ducnv(writer, (zyarc)value);
				return;
			}
			if (value.GetType() == typeof(bmxgd))
			{
				lhzru.nqeqr(writer, (bmxgd)value);
				return;
			}
			if (value.GetType() == typeof(kuryo))
			{
				mfeha.fshrm(writer, (kuryo)value);
				return;
			}
			if (value.GetType() == typeof(igxcg))
			{
				etqdu.fbsbs(writer, (igxcg)value);
				return;
			}
			// This is the last of the 128 tests; a value of exxen needs all 128 comparisons. There
			// is no final else, so an enum type without a branch leaves the method silently with
			// no XML written. Any new enum type that must be serialized needs its own branch here.
			if (value.GetType() == typeof(exxen))
			{
				lfpuo.oupza(writer, (exxen)value);
				return;
			}
		}
	}
}
