/*
 * Routes a boxed enum value to the one static helper matched to its exact runtime enum type, and
 * passes the same XmlWriter through unchanged. The whole dispatch sits in a single static method
 * as an if/else-if chain, so no state is kept between calls and calls may come in any order. The
 * caller supplies a writer already placed where output should go, and this code neither opens,
 * closes nor flushes it. If a value's type has no branch, it falls through every test and the
 * method returns without touching the writer or raising an exception.
 */
using System;
using System.Xml;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex;
using Rebex.Exchange;
using Rebex.Net.Ews.Autodiscover;
using Rebex.Net.Ews.Properties;
using Rebex.Net.Ews;

namespace airog
{
	/// <summary>
	/// Has no fields and no instance members, only the static dispatch method, so it carries no
	/// state. With no access modifier it defaults to internal, so only code in the same assembly
	/// can reach it. Supporting another enum type means adding one more branch to the chain below.
	/// A type left out is ignored silently rather than reported, so a missing branch shows up only
	/// as absent output, never as an error from this method.
	/// </summary>
	class EnumXmlWriter
	{
		/// <summary>
		/// Takes the value as System.Enum, so any enum passed in arrives boxed. GetType on that box
		/// returns the concrete enum type: a krfpf value reports typeof(krfpf), not System.Enum. A
		/// null activeValue makes the first GetType call throw NullReferenceException before any
		/// branch runs. The writer argument is not checked here. It goes as given to whichever
		/// helper matches, so a null writer can only cause a failure inside that helper.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum activeValue)
		{
			// Each test compares Type objects with ==, so it matches the exact enum type only.
			// Enum types cannot be derived from, so this works the same as an is-check. The chain
			// runs top to bottom and stops at the first match, calling GetType afresh at each
			// test. A value of the last listed type, gtkzc, therefore passes through every earlier
			// comparison before it reaches its helper. Each cast unboxes to the type just tested,
			// so it cannot throw InvalidCastException. Values go on as they are, including numbers
			// the enum does not name and combined flag bits.
			if (activeValue.GetType() == typeof(krfpf))
				cwjxn.iqgkr(writer,(krfpf)activeValue);
			else if (activeValue.GetType() == typeof(tlmuc))
				katsp.gymgh(writer,(tlmuc)activeValue);
			else if (activeValue.GetType() == typeof(fchnw))
				hrnor.qjudd(writer,(fchnw)activeValue);
			else if (activeValue.GetType() == typeof(fzmkb))
				owyky.ntrrq(writer,(fzmkb)activeValue);
			else if (activeValue.GetType() == typeof(hdstl))
				bzkod.slmvs(writer,(hdstl)activeValue);
			else if (activeValue.GetType() == typeof(sgwti))
				dwwqi.ukkih(writer,(sgwti)activeValue);
			else if (activeValue.GetType() == typeof(xqwsr))
				gtqln.kjfch(writer,(xqwsr)activeValue);
			else if (activeValue.GetType() == typeof(bogzq))
				eiimz.turkh(writer,(bogzq)activeValue);
			else if (activeValue.GetType() == typeof(ajqiq))
				kalze.mbpuu(writer,(ajqiq)activeValue);
			else if (activeValue.GetType() == typeof(vupee))
				ludpa.ncifd(writer,(vupee)activeValue);
			else if (activeValue.GetType() == typeof(axbye))
				ngwat.qpimy(writer,(axbye)activeValue);
			else if (activeValue.GetType() == typeof(riaer))
				gywpz.cpunn(writer,(riaer)activeValue);
			else if (activeValue.GetType() == typeof(hrdgr))
				aaoqr.onvvi(writer,(hrdgr)activeValue);
			else if (activeValue.GetType() == typeof(zgupb))
				tnybk.jfalk(writer,(zgupb)activeValue);
			else if (activeValue.GetType() == typeof(gpzsg))
				jrlxr.syavk(writer,(gpzsg)activeValue);
			else if (activeValue.GetType() == typeof(ggowi))
				buuua.zcgfy(writer,(ggowi)activeValue);
			else if (activeValue.GetType() == typeof(cytva))
				bwwhv.gbfdt(writer,(cytva)activeValue);
			else if (activeValue.GetType() == typeof(vybgu))
				nxulr.ubzxk(writer,(vybgu)activeValue);
			else if (activeValue.GetType() == typeof(gakbi))
				cuvbh.ogimt(writer,(gakbi)activeValue);
			else if (activeValue.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				hoegz.aadza(writer,(Rebex.Exchange.SensitivityChoicesType)activeValue);
			else if (activeValue.GetType() == typeof(aliuq))
				xnjab.xvgjz(writer,(aliuq)activeValue);
			else if (activeValue.GetType() == typeof(yxere))
				qqefk.oundg(writer,(yxere)activeValue);
			else if (activeValue.GetType() == typeof(txftb))
				tvnny.milob(writer,(txftb)activeValue);
			else if (activeValue.GetType() == typeof(ksjjl))
				kdnxj.bebjn(writer,(ksjjl)activeValue);
			else if (activeValue.GetType() == typeof(htntr))
				rtxny.knnea(writer,(htntr)activeValue);
			else if (activeValue.GetType() == typeof(rvqnd))
				qlrvj.duoar(writer,(rvqnd)activeValue);
			else if (activeValue.GetType() == typeof(syyer))
				zrtnj.igdri(writer,(syyer)activeValue);
			else if (activeValue.GetType() == typeof(ygajt))
				sxxau.cdxsd(writer,(ygajt)activeValue);
			else if (activeValue.GetType() == typeof(sksnb))
				tajyb.xaqlr(writer,(sksnb)activeValue);
			else if (activeValue.GetType() == typeof(nygls))
				aekys.qjnod(writer,(nygls)activeValue);
			else if (activeValue.GetType() == typeof(rgjvx))
				petge.egapj(writer,(rgjvx)activeValue);
			else if (activeValue.GetType() == typeof(xndql))
				ybdkw.udftq(writer,(xndql)activeValue);
			else if (activeValue.GetType() == typeof(tynfo))
				svili.vckyu(writer,(tynfo)activeValue);
			else if (activeValue.GetType() == typeof(lddhk))
				tvpus.nvxjj(writer,(lddhk)activeValue);
			else if (activeValue.GetType() == typeof(sitja))
				mxfua.wcrew(writer,(sitja)activeValue);
			else if (activeValue.GetType() == typeof(ofexk))
				gbmeg.femyq(writer,(ofexk)activeValue);
			else if (activeValue.GetType() == typeof(llghx))
				bxwfo.sdsgj(writer,(llghx)activeValue);
			else if (activeValue.GetType() == typeof(zlage))
				ndcdw.zguth(writer,(zlage)activeValue);
			else if (activeValue.GetType() == typeof(uqwwy))
				saxns.usxtq(writer,(uqwwy)activeValue);
			else if (activeValue.GetType() == typeof(lnsrd))
				ondos.eohmu(writer,(lnsrd)activeValue);
			else if (activeValue.GetType() == typeof(kmuzq))
				xqplu.jblpz(writer,(kmuzq)activeValue);
			else if (activeValue.GetType() == typeof(afmwo))
				unniq.redqc(writer,(afmwo)activeValue);
			else if (activeValue.GetType() == typeof(emyir))
				obmmz.lgdrm(writer,(emyir)activeValue);
			else if (activeValue.GetType() == typeof(mwpkw))
				ddxvs.gnqnx(writer,(mwpkw)activeValue);
			else if (activeValue.GetType() == typeof(pcnqc))
				czzim.pejru(writer,(pcnqc)activeValue);
			else if (activeValue.GetType() == typeof(bgrur))
				yylzr.wbaca(writer,(bgrur)activeValue);
			else if (activeValue.GetType() == typeof(rzwpv))
				mdljn.ggyxt(writer,(rzwpv)activeValue);
			else if (activeValue.GetType() == typeof(xssye))
				qgkgy.epzeu(writer,(xssye)activeValue);
			else if (activeValue.GetType() == typeof(xyeqx))
				ovylp.rjgao(writer,(xyeqx)activeValue);
			else if (activeValue.GetType() == typeof(byqfn))
				cidpc.cdwug(writer,(byqfn)activeValue);
			else if (activeValue.GetType() == typeof(biand))
				kyewp.mylgq(writer,(biand)activeValue);
			else if (activeValue.GetType() == typeof(plqve))
				hsgzt.mwykk(writer,(plqve)activeValue);
			else if (activeValue.GetType() == typeof(tolqu))
				vyjmt.muucm(writer,(tolqu)activeValue);
			else if (activeValue.GetType() == typeof(ylkzb))
				rsjbq.iupap(writer,(ylkzb)activeValue);
			else if (activeValue.GetType() == typeof(eaarp))
				iyeiw.ctthk(writer,(eaarp)activeValue);
			else if (activeValue.GetType() == typeof(ddkgm))
				ayilf.idtbv(writer,(ddkgm)activeValue);
			else if (activeValue.GetType() == typeof(rausl))
				viczg.uydcz(writer,(rausl)activeValue);
			else if (activeValue.GetType() == typeof(rkpyp))
				zqxmf.rkzpv(writer,(rkpyp)activeValue);
			else if (activeValue.GetType() == typeof(ejtyk))
				skorc.wsauy(writer,(ejtyk)activeValue);
			else if (activeValue.GetType() == typeof(gpott))
				izqwn.ddagx(writer,(gpott)activeValue);
			else if (activeValue.GetType() == typeof(kygdg))
				oowmk.imghw(writer,(kygdg)activeValue);
			else if (activeValue.GetType() == typeof(xsfhi))
				wsrcp.esymo(writer,(xsfhi)activeValue);
			else if (activeValue.GetType() == typeof(ihwpy))
				mzddb.qsdun(writer,(ihwpy)activeValue);
			else if (activeValue.GetType() == typeof(gmqyd))
				zydlr.umgei(writer,(gmqyd)activeValue);
			else if (activeValue.GetType() == typeof(nfcaz))
				gkfeo.ncsrd(writer,(nfcaz)activeValue);
			else if (activeValue.GetType() == typeof(ybhbv))
				fkwgc.nnfpb(writer,(ybhbv)activeValue);
			else if (activeValue.GetType() == typeof(hyzwm))
				kkqgq.nwqzc(writer,(hyzwm)activeValue);
			else if (activeValue.GetType() == typeof(faznk))
				lcrxl.ewksd(writer,(faznk)activeValue);
			else if (activeValue.GetType() == typeof(aiogk))
				xvzgl.tezef(writer,(aiogk)activeValue);
			else if (activeValue.GetType() == typeof(ezkdl))
				rgaje.rjcyh(writer,(ezkdl)activeValue);
			else if (activeValue.GetType() == typeof(vtvba))
				ondhz.nzmjk(writer,(vtvba)activeValue);
			else if (activeValue.GetType() == typeof(dpefv))
				mqpyd.ottxs(writer,(dpefv)activeValue);
			else if (activeValue.GetType() == typeof(dbamm))
				cvmek.ezpdb(writer,(dbamm)activeValue);
			else if (activeValue.GetType() == typeof(xhppz))
				iaeab.azskr(writer,(xhppz)activeValue);
			else if (activeValue.GetType() == typeof(vaukx))
				pvxpm.fvaml(writer,(vaukx)activeValue);
			else if (activeValue.GetType() == typeof(rlglr))
				gkjkf.ykqod(writer,(rlglr)activeValue);
			else if (activeValue.GetType() == typeof(xssew))
				eeqlb.nwitk(writer,(xssew)activeValue);
			else if (activeValue.GetType() == typeof(auifz))
				wzpyo.xvzxa(writer,(auifz)activeValue);
			else if (activeValue.GetType() == typeof(ktpkw))
				acpiz.dmomy(writer,(ktpkw)activeValue);
			else if (activeValue.GetType() == typeof(igmbw))
				pttez.mefde(writer,(igmbw)activeValue);
			else if (activeValue.GetType() == typeof(otffv))
				ectds.tuwit(writer,(otffv)activeValue);
			else if (activeValue.GetType() == typeof(fjhnf))
				xapim.uwftn(writer,(fjhnf)activeValue);
			else if (activeValue.GetType() == typeof(hhtqc))
				kxsla.ionvi(writer,(hhtqc)activeValue);
			else if (activeValue.GetType() == typeof(ghocl))
				ffcbp.xcwdl(writer,(ghocl)activeValue);
			else if (activeValue.GetType() == typeof(tlzxc))
				yauky.xkpux(writer,(tlzxc)activeValue);
			else if (activeValue.GetType() == typeof(tmvnu))
				uofwr.ksetq(writer,(tmvnu)activeValue);
			else if (activeValue.GetType() == typeof(yzdkh))
				kjsgf.qnzwk(writer,(yzdkh)activeValue);
			else if (activeValue.GetType() == typeof(jcodj))
				ikzsk.lkrij(writer,(jcodj)activeValue);
			else if (activeValue.GetType() == typeof(ochts))
				ufkxn.erzzj(writer,(ochts)activeValue);
			else if (activeValue.GetType() == typeof(nfyfn))
				kitkb.cwtpm(writer,(nfyfn)activeValue);
			else if (activeValue.GetType() == typeof(yxlid))
				nfqaz.smqfe(writer,(yxlid)activeValue);
			else if (activeValue.GetType() == typeof(ljlfi))
				iivxl.gwguk(writer,(ljlfi)activeValue);
			else if (activeValue.GetType() == typeof(daqsq))
				eehed.ptevj(writer,(daqsq)activeValue);
			else if (activeValue.GetType() == typeof(gjrba))
				ufber.boucu(writer,(gjrba)activeValue);
			else if (activeValue.GetType() == typeof(oupwh))
				qiqvp.glnem(writer,(oupwh)activeValue);
			else if (activeValue.GetType() == typeof(olbyv))
				bbblp.yjccq(writer,(olbyv)activeValue);
			else if (activeValue.GetType() == typeof(wthoy))
				zsfva.bxfyn(writer,(wthoy)activeValue);
			else if (activeValue.GetType() == typeof(mfmxq))
				vpxni.pbzoz(writer,(mfmxq)activeValue);
			else if (activeValue.GetType() == typeof(ixvqr))
				kxsjf.ktrzm(writer,(ixvqr)activeValue);
			else if (activeValue.GetType() == typeof(xfeul))
				emrdy.hecvk(writer,(xfeul)activeValue);
			else if (activeValue.GetType() == typeof(ytfiy))
				gmydo.ykfkn(writer,(ytfiy)activeValue);
			else if (activeValue.GetType() == typeof(ncozk))
				muvyj.chcel(writer,(ncozk)activeValue);
			else if (activeValue.GetType() == typeof(mrgpb))
				cqdoq.mtkba(writer,(mrgpb)activeValue);
			else if (activeValue.GetType() == typeof(wasub))
				psilc.qotvt(writer,(wasub)activeValue);
			else if (activeValue.GetType() == typeof(akhaw))
				aplwl.ddtow(writer,(akhaw)activeValue);
			else if (activeValue.GetType() == typeof(msnuu))
				jayyk.gljll(writer,(msnuu)activeValue);
			else if (activeValue.GetType() == typeof(egwup))
				kmbty.yapmk(writer,(egwup)activeValue);
			else if (activeValue.GetType() == typeof(kopli))
				rebsa.upgcn(writer,(kopli)activeValue);
			else if (activeValue.GetType() == typeof(qkryn))
				otxsf.nqsom(writer,(qkryn)activeValue);
			else if (activeValue.GetType() == typeof(shrfq))
				xulxt.rfffb(writer,(shrfq)activeValue);
			else if (activeValue.GetType() == typeof(auzmd))
				mnsyk.ydqcc(writer,(auzmd)activeValue);
			else if (activeValue.GetType() == typeof(ravfz))
				pgsgo.vkhac(writer,(ravfz)activeValue);
			else if (activeValue.GetType() == typeof(gxrwy))
				jgvhf.hmvhc(writer,(gxrwy)activeValue);
			else if (activeValue.GetType() == typeof(ndooi))
				tydvv.mbhhx(writer,(ndooi)activeValue);
			else if (activeValue.GetType() == typeof(novze))
				nixjq.baeey(writer,(novze)activeValue);
			else if (activeValue.GetType() == typeof(oeaou))
				doutw.hjpim(writer,(oeaou)activeValue);
			else if (activeValue.GetType() == typeof(lskjm))
				vrdxn.jdwxl(writer,(lskjm)activeValue);
			else if (activeValue.GetType() == typeof(uoffu))
				pbcfa.oukrr(writer,(uoffu)activeValue);
			else if (activeValue.GetType() == typeof(xhmov))
				lwvls.tkojs(writer,(xhmov)activeValue);
			else if (activeValue.GetType() == typeof(vppjn))
				atedy.amjnf(writer,(vppjn)activeValue);
			else if (activeValue.GetType() == typeof(kferi))
				jmcbm.rozrp(writer,(kferi)activeValue);
			else if (activeValue.GetType() == typeof(sojdv))
				qjtxr.hvkuc(writer,(sojdv)activeValue);
			else if (activeValue.GetType() == typeof(kdnxl))
				iquna.bncqw(writer,(kdnxl)activeValue);
			else if (activeValue.GetType() == typeof(yeltq))
				dkfwi.updwc(writer,(yeltq)activeValue);
			else if (activeValue.GetType() == typeof(hzepb))
				gtyki.efauq(writer,(hzepb)activeValue);
			else if (activeValue.GetType() == typeof(pxxdo))
				yrfat.ausoa(writer,(pxxdo)activeValue);
			else if (activeValue.GetType() == typeof(akvfh))
				krhkl.qrkzw(writer,(akvfh)activeValue);
			else if (activeValue.GetType() == typeof(gtkzc))
				jqqyj.ampgl(writer,(gtkzc)activeValue);
		}
	}
}
