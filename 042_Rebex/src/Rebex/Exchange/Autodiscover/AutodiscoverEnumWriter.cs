/*
 * Serializes a boxed enum value to XML by finding the helper that handles its exact enum type and
 * passing it the caller's writer. The single static method tests the value's runtime type against
 * a fixed chain of enum types, top to bottom. On the first match it unboxes the value to that
 * type, calls the paired static writer method, and returns at once. No state is kept between
 * calls, and what gets emitted is decided entirely by the chosen helper. A value whose type
 * matches none of the branches leaves the writer untouched and raises no error.
 */
using Rebex.Exchange;
using System;
using System.Xml;
using bbxbl;

namespace Rebex.Exchange.Autodiscover
{
	/// <summary>
	/// The class declares no fields, so the dispatch holds no state between calls and concurrent
	/// calls share nothing through this class.
	/// </summary>
	internal class AutodiscoverEnumWriter
	{
		/// <summary>
		/// Serializes specified <see cref="System.Enum"/>.
		/// </summary>
		/// <param name="writer">The <see cref="System.Xml.XmlWriter"/> instance to which serialized data are written.</param>
		/// <param name="value">The <see cref="System.Enum"/> instance to serialize.</param>
		public static void Write(XmlWriter writer, System.Enum value)
		{
			// The test compares the exact runtime type rather than using an is test. C# enums are
			// sealed, so the two give the same answer here. Branches run top to bottom, so a type
			// near the end is compared against every earlier type first. Reordering branches
			// changes only how many comparisons run, not the result, as long as no type is listed
			// twice.
			if (value.GetType() == typeof(zmvnw))
			{
				// The cast cannot fail, because the test just above proved the boxed value is
				// exactly this enum type. It unboxes the value into the typed form the helper's
				// signature requires. For example, a boxed value whose GetType() equals this first
				// type never reaches any later comparison.
				sogtx.hokbr(writer, (zmvnw)value);
				// Every branch ends with a return right after its helper call, so at most one
				// helper writes for any single call.
				return;
			}

			if (value.GetType() == typeof(gwaaa))
			{
				// Types are matched with the Type equality operator. An enum with the same name
				// declared in another namespace or assembly is a different Type and would not
				// match this branch.
				xekwu.trlpa(writer, (gwaaa)value);
				return;
			}

			if (value.GetType() == typeof(ztgaf))
			{
				xbgmh.foleu(writer, (ztgaf)value);
				return;
			}

			if (value.GetType() == typeof(ynvkb))
			{
				yvuub.qtobl(writer, (ynvkb)value);
				return;
			}

			if (value.GetType() == typeof(yqqvj))
			{
				jrhkn.cfkea(writer, (yqqvj)value);
				return;
			}

			if (value.GetType() == typeof(wuorg))
			{
				arsaa.lofri(writer, (wuorg)value);
				return;
			}

			if (value.GetType() == typeof(iezyv))
			{
				rnaqb.gvtxa(writer, (iezyv)value);
				return;
			}

			if (value.GetType() == typeof(ocptm))
			{
				cpcji.ujzhb(writer, (ocptm)value);
				return;
			}

			if (value.GetType() == typeof(xgeob))
			{
				tzofn.uisyf(writer, (xgeob)value);
				return;
			}

			if (value.GetType() == typeof(ezngv))
			{
				wxbfj.oqclt(writer, (ezngv)value);
				return;
			}

			if (value.GetType() == typeof(yqava))
			{
				eshii.eselu(writer, (yqava)value);
				return;
			}

			if (value.GetType() == typeof(qddtb))
			{
				jlbpu.kxqne(writer, (qddtb)value);
				return;
			}

			if (value.GetType() == typeof(qqfnk))
			{
				xqdwd.rkxyb(writer, (qqfnk)value);
				return;
			}

			if (value.GetType() == typeof(jqodq))
			{
				wngyp.bacdm(writer, (jqodq)value);
				return;
			}

			if (value.GetType() == typeof(hrgzk))
			{
				eeusl.lktpu(writer, (hrgzk)value);
				return;
			}

			if (value.GetType() == typeof(ytiwc))
			{
				gfmjr.msahu(writer, (ytiwc)value);
				return;
			}

			if (value.GetType() == typeof(xcyri))
			{
				moxgc.pqict(writer, (xcyri)value);
				return;
			}

			if (value.GetType() == typeof(assmo))
			{
				zbnyw.rkkkv(writer, (assmo)value);
				return;
			}

			if (value.GetType() == typeof(mzklv))
			{
				vgovg.vxojl(writer, (mzklv)value);
				return;
			}

			// This branch dispatches a descriptively named enum type the same way as all the
			// others. It gets no special handling, so its position in the chain affects only how
			// many comparisons run before it.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				symim.xtwxv(writer, (SensitivityChoicesType)value);
				return;
			}

			if (value.GetType() == typeof(yluhz))
			{
				jlame.vmdaj(writer, (yluhz)value);
				return;
			}

			if (value.GetType() == typeof(nfahz))
			{
				pbrbl.shqpj(writer, (nfahz)value);
				return;
			}

			if (value.GetType() == typeof(hqezw))
			{
				gskia.ybsnw(writer, (hqezw)value);
				return;
			}

			if (value.GetType() == typeof(hxiub))
			{
				rnias.irqdg(writer, (hxiub)value);
				return;
			}

			if (value.GetType() == typeof(tuilr))
			{
				scvlx.jwajo(writer, (tuilr)value);
				return;
			}

			if (value.GetType() == typeof(jrzwj))
			{
				wiwox.sjrkn(writer, (jrzwj)value);
				return;
			}

			if (value.GetType() == typeof(ezxhg))
			{
				zgeum.xpowk(writer, (ezxhg)value);
				return;
			}

			if (value.GetType() == typeof(vxgvh))
			{
				ddfwt.ssklk(writer, (vxgvh)value);
				return;
			}

			if (value.GetType() == typeof(jxehe))
			{
				yfjwv.xxwnf(writer, (jxehe)value);
				return;
			}

			if (value.GetType() == typeof(sjush))
			{
				ygqcx.sdiok(writer, (sjush)value);
				return;
			}

			if (value.GetType() == typeof(kbend))
			{
				ttphm.alxub(writer, (kbend)value);
				return;
			}

			if (value.GetType() == typeof(wkeii))
			{
				zaipb.ywygv(writer, (wkeii)value);
				return;
			}

			if (value.GetType() == typeof(sanlu))
			{
				qcdfq.gehds(writer, (sanlu)value);
				return;
			}

			if (value.GetType() == typeof(ljlep))
			{
				goclv.kaibl(writer, (ljlep)value);
				return;
			}

			if (value.GetType() == typeof(tbxer))
			{
				grvfp.rcmjf(writer, (tbxer)value);
				return;
			}

			if (value.GetType() == typeof(xchne))
			{
				sddrh.swcws(writer, (xchne)value);
				return;
			}

			if (value.GetType() == typeof(swxbk))
			{
				cwgxd.qdmbm(writer, (swxbk)value);
				return;
			}

			if (value.GetType() == typeof(vsnhz))
			{
				xexcr.eqynm(writer, (vsnhz)value);
				return;
			}

			if (value.GetType() == typeof(gmmlk))
			{
				ulwvu.fshfl(writer, (gmmlk)value);
				return;
			}

			if (value.GetType() == typeof(bbifl))
			{
				yohjx.djayn(writer, (bbifl)value);
				return;
			}

			// Each helper receives the very writer instance the caller passed in. Its output
			// therefore goes to that writer's current position, following whatever the caller has
			// already written.
			if (value.GetType() == typeof(lnhly))
			{
				brmyu.qqlam(writer, (lnhly)value);
				return;
			}

			if (value.GetType() == typeof(qwhic))
			{
				yncyw.imymc(writer, (qwhic)value);
				return;
			}

			if (value.GetType() == typeof(uclsd))
			{
				nnbtt.etbua(writer, (uclsd)value);
				return;
			}

			if (value.GetType() == typeof(vdxwg))
			{
				uqqcx.kvogj(writer, (vdxwg)value);
				return;
			}

			if (value.GetType() == typeof(lwwxn))
			{
				prtmm.trgyh(writer, (lwwxn)value);
				return;
			}

			if (value.GetType() == typeof(ngxyc))
			{
				rkrup.bhldd(writer, (ngxyc)value);
				return;
			}

			if (value.GetType() == typeof(pevwz))
			{
				ihyip.txcfn(writer, (pevwz)value);
				return;
			}

			if (value.GetType() == typeof(ibevz))
			{
				vfzvi.sjxez(writer, (ibevz)value);
				return;
			}

			if (value.GetType() == typeof(aoeaf))
			{
				oznvf.ydtzr(writer, (aoeaf)value);
				return;
			}

			if (value.GetType() == typeof(vpkvb))
			{
				csjxt.ndxcw(writer, (vpkvb)value);
				return;
			}

			if (value.GetType() == typeof(gqnyy))
			{
				qlper.jxuvl(writer, (gqnyy)value);
				return;
			}

			if (value.GetType() == typeof(wfytb))
			{
				orskf.hbxhk(writer, (wfytb)value);
				return;
			}

			if (value.GetType() == typeof(djjij))
			{
				ojqij.rqcgc(writer, (djjij)value);
				return;
			}

			if (value.GetType() == typeof(ofpqf))
			{
				oqvlq.gftis(writer, (ofpqf)value);
				return;
			}

			if (value.GetType() == typeof(lodju))
			{
				qqaqt.bqssc(writer, (lodju)value);
				return;
			}

			if (value.GetType() == typeof(dpxbc))
			{
				pdysv.esdyc(writer, (dpxbc)value);
				return;
			}

			if (value.GetType() == typeof(yqvmk))
			{
				wrppv.tjcgj(writer, (yqvmk)value);
				return;
			}

			if (value.GetType() == typeof(gmzss))
			{
				aiwup.qyxjn(writer, (gmzss)value);
				return;
			}

			if (value.GetType() == typeof(kjjzm))
			{
				ofumj.djiep(writer, (kjjzm)value);
				return;
			}

			if (value.GetType() == typeof(beuud))
			{
				jnlvv.jmzxp(writer, (beuud)value);
				return;
			}

			if (value.GetType() == typeof(xnqpm))
			{
				hjpwj.encsu(writer, (xnqpm)value);
				return;
			}

			if (value.GetType() == typeof(aouet))
			{
				ipyoj.wukxj(writer, (aouet)value);
				return;
			}

			if (value.GetType() == typeof(ocjhb))
			{
				rymah.npryx(writer, (ocjhb)value);
				return;
			}

			if (value.GetType() == typeof(sbpas))
			{
				hbkgg.jeioc(writer, (sbpas)value);
				return;
			}

			// To support another enum type, add one more branch of this same shape: exact type
			// test, cast to that type, call its writer, return. Without such a branch, values of
			// that type fall through to the end of the method and produce neither output nor an
			// exception.
			if (value.GetType() == typeof(snkfx))
			{
				rjvvs.bhxxf(writer, (snkfx)value);
				return;
			}

			if (value.GetType() == typeof(rkhfk))
			{
				gluox.ugxvb(writer, (rkhfk)value);
				return;
			}

			if (value.GetType() == typeof(dbosm))
			{
				dpdgz.swxer(writer, (dbosm)value);
				return;
			}

			if (value.GetType() == typeof(itlxz))
			{
				fvrhc.hjneb(writer, (itlxz)value);
				return;
			}

			if (value.GetType() == typeof(rrshh))
			{
				cjbxw.sqqzf(writer, (rrshh)value);
				return;
			}

			if (value.GetType() == typeof(azvuw))
			{
				kluzr.vspwl(writer, (azvuw)value);
				return;
			}

			if (value.GetType() == typeof(rplda))
			{
				kctft.qetep(writer, (rplda)value);
				return;
			}

			if (value.GetType() == typeof(igaih))
			{
				pdekk.vvrum(writer, (igaih)value);
				return;
			}

			if (value.GetType() == typeof(lsjvd))
			{
				pjqjh.yibmq(writer, (lsjvd)value);
				return;
			}

			if (value.GetType() == typeof(annaq))
			{
				vbhco.ifmmv(writer, (annaq)value);
				return;
			}

			if (value.GetType() == typeof(tpzek))
			{
				vlfqs.ugogm(writer, (tpzek)value);
				return;
			}

			if (value.GetType() == typeof(swetb))
			{
				dwctp.vfdki(writer, (swetb)value);
				return;
			}

			if (value.GetType() == typeof(kioaa))
			{
				frdxr.txsdq(writer, (kioaa)value);
				return;
			}

			if (value.GetType() == typeof(kuqjs))
			{
				rikgs.kufor(writer, (kuqjs)value);
				return;
			}

			if (value.GetType() == typeof(scpoy))
			{
				qxrdd.sjnak(writer, (scpoy)value);
				return;
			}

			if (value.GetType() == typeof(ovknj))
			{
				irgfj.bmjua(writer, (ovknj)value);
				return;
			}

			if (value.GetType() == typeof(epbef))
			{
				qiokj.maswd(writer, (epbef)value);
				return;
			}

			if (value.GetType() == typeof(wdnwx))
			{
				pklyp.rbezv(writer, (wdnwx)value);
				return;
			}

			if (value.GetType() == typeof(sqoto))
			{
				xhehd.dcemx(writer, (sqoto)value);
				return;
			}

			if (value.GetType() == typeof(eawfw))
			{
				cbvqp.soxlc(writer, (eawfw)value);
				return;
			}

			if (value.GetType() == typeof(ubsdf))
			{
				glvjs.nwtsp(writer, (ubsdf)value);
				return;
			}

			if (value.GetType() == typeof(pzqsv))
			{
				dwbfw.gxuqb(writer, (pzqsv)value);
				return;
			}

			if (value.GetType() == typeof(limer))
			{
				qovrh.fegxd(writer, (limer)value);
				return;
			}

			if (value.GetType() == typeof(sgiop))
			{
				dwpsq.uanlw(writer, (sgiop)value);
				return;
			}

			if (value.GetType() == typeof(kotgn))
			{
				pppby.odntf(writer, (kotgn)value);
				return;
			}

			if (value.GetType() == typeof(apqpi))
			{
				ljmuc.xyqrc(writer, (apqpi)value);
				return;
			}

			if (value.GetType() == typeof(etbne))
			{
				lqvbo.vczcu(writer, (etbne)value);
				return;
			}

			if (value.GetType() == typeof(wydle))
			{
				zfsmn.tnzmd(writer, (wydle)value);
				return;
			}

			if (value.GetType() == typeof(istsu))
			{
				mikwr.mqvbi(writer, (istsu)value);
				return;
			}

			if (value.GetType() == typeof(hfcov))
			{
				hlfkn.rihyb(writer, (hfcov)value);
				return;
			}

			if (value.GetType() == typeof(yyutg))
			{
				mxgwz.nhhwu(writer, (yyutg)value);
				return;
			}

			if (value.GetType() == typeof(izgxi))
			{
				hnqit.znkua(writer, (izgxi)value);
				return;
			}

			if (value.GetType() == typeof(mrtqo))
			{
				iseil.dskwr(writer, (mrtqo)value);
				return;
			}

			// GetType() is evaluated again for every comparison. It yields the same Type object
			// each time for a given value, so the repeated calls cannot change which branch
			// matches.
			if (value.GetType() == typeof(glehw))
			{
				rucpr.kqqqz(writer, (glehw)value);
				return;
			}

			if (value.GetType() == typeof(mylis))
			{
				soeeh.buwrj(writer, (mylis)value);
				return;
			}

			if (value.GetType() == typeof(dptfa))
			{
				gytft.ddmkp(writer, (dptfa)value);
				return;
			}

			if (value.GetType() == typeof(eppwj))
			{
				tnfys.krqjw(writer, (eppwj)value);
				return;
			}

			if (value.GetType() == typeof(mkele))
			{
				tdxxr.rbirx(writer, (mkele)value);
				return;
			}

			if (value.GetType() == typeof(emwlv))
			{
				rzuam.zdqjd(writer, (emwlv)value);
				return;
			}

			if (value.GetType() == typeof(mfkih))
			{
				fauiq.zvosh(writer, (mfkih)value);
				return;
			}

			if (value.GetType() == typeof(ogrbh))
			{
				jqimh.rjgvr(writer, (ogrbh)value);
				return;
			}

			if (value.GetType() == typeof(yfbxo))
			{
				vpvaw.dmueu(writer, (yfbxo)value);
				return;
			}

			if (value.GetType() == typeof(dcpvf))
			{
				dbchl.ofmps(writer, (dcpvf)value);
				return;
			}

			if (value.GetType() == typeof(fypdl))
			{
				zvdth.pjdme(writer, (fypdl)value);
				return;
			}

			if (value.GetType() == typeof(wuiir))
			{
				xhiaq.hfrtt(writer, (wuiir)value);
				return;
			}

			if (value.GetType() == typeof(bhcco))
			{
				pdapj.svbjj(writer, (bhcco)value);
				return;
			}

			if (value.GetType() == typeof(wdaed))
			{
				lrjcp.jphxf(writer, (wdaed)value);
				return;
			}

			if (value.GetType() == typeof(pegqe))
			{
				elyku.kjekl(writer, (pegqe)value);
				return;
			}

			if (value.GetType() == typeof(slanz))
			{
				zscjx.pvzzh(writer, (slanz)value);
				return;
			}

			if (value.GetType() == typeof(hdlfu))
			{
				zdghw.wffae(writer, (hdlfu)value);
				return;
			}

			if (value.GetType() == typeof(quyqp))
			{
				ylkck.jbfrb(writer, (quyqp)value);
				return;
			}

			if (value.GetType() == typeof(ptfek))
			{
				buczi.opher(writer, (ptfek)value);
				return;
			}

			if (value.GetType() == typeof(aocti))
			{
				zjocq.qyqim(writer, (aocti)value);
				return;
			}

			if (value.GetType() == typeof(ntzfj))
			{
				ayhgw.diprb(writer, (ntzfj)value);
				return;
			}

			if (value.GetType() == typeof(gmspm))
			{
				usory.kgjym(writer, (gmspm)value);
				return;
			}

			if (value.GetType() == typeof(dgcmm))
			{
				ogzmg.bhmwx(writer, (dgcmm)value);
				return;
			}

			if (value.GetType() == typeof(yhulb))
			{
				vsgrd.fclbt(writer, (yhulb)value);
				return;
			}

			if (value.GetType() == typeof(yngtu))
			{
				horoh.gzhlj(writer, (yngtu)value);
				return;
			}

			if (value.GetType() == typeof(lixsw))
			{
				hdozr.tdokk(writer, (lixsw)value);
				return;
			}

			if (value.GetType() == typeof(ncgiy))
			{
				daqll.tlwch(writer, (ncgiy)value);
				return;
			}

			if (value.GetType() == typeof(hwhhb))
			{
				fafxq.qrgit(writer, (hwhhb)value);
				return;
			}

			if (value.GetType() == typeof(dznnj))
			{
				kcflp.izogd(writer, (dznnj)value);
				return;
			}

			if (value.GetType() == typeof(pxlae))
			{
				vnoko.jocjv(writer, (pxlae)value);
				return;
			}

			// This is the last branch. A value that also fails this test leaves the method with
			// nothing written and no exception raised. Callers that need output for every enum
			// must make sure its type has a branch in this chain.
			if (value.GetType() == typeof(bkgin))
			{
				pucjs.sfkqo(writer, (bkgin)value);
				return;
			}
		}
	}
}
