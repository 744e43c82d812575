/*
 * Writes a boxed enum value to an XmlWriter by handing it to a writer method chosen for that
 * enum's exact runtime type. The single static method compares the value's runtime type against a
 * fixed chain of enum types. The first type that matches selects one static method on a companion
 * type, which receives the same writer and the unboxed value. The class holds no state, so calls
 * need no set-up and no fixed order. An enum type that is not in the chain produces no output and
 * no exception.
 */
using System.Xml.Serialization;
using Rebex.Exchange;
using njybm;





namespace Rebex.Exchange.Internal
{
	/// <summary>
	/// Only a static method and no fields, so nothing is shared between calls and creating an
	/// instance serves no purpose. Being internal, it can be reached only from inside its own
	/// assembly.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// Emits nothing itself. It opens no element or attribute around the value, so any output
		/// appears at the writer's current position and comes only from the selected companion
		/// method. The caller must therefore have put the writer in the right state beforehand. A
		/// null value throws NullReferenceException at the first GetType call, before any branch
		/// runs. Because the value is typed as System.Enum, a caller can pass any enum. Only the
		/// types listed below lead to output; any other enum falls through every test and returns
		/// without writing.
		/// </summary>
		public static void WriteEnumValue(System.Xml.XmlWriter writer, System.Enum value)
		{
			// Each test uses exact type equality rather than an `is` check. GetType on a boxed
			// enum returns that enum type itself, so once a test passes, the cast in that branch
			// cannot fail. For example, a boxed SensitivityChoicesType value fails every earlier
			// comparison, then matches its own branch, is unboxed by the cast and goes to
			// pyako.tygan together with the unchanged writer. Because GetType is called again for
			// each test, a type near the end of the chain costs one call and one comparison for
			// every branch above it. Supporting a new enum type means adding its own else-if
			// branch; otherwise that type is silently skipped.
			if (value.GetType() == typeof(mghxg)) { ebrng.uucuv(writer, (mghxg)value); }
			else if (value.GetType() == typeof(zunss)) { wzanl.kwgdf(writer, (zunss)value); }
			else if (value.GetType() == typeof(tyizv)) { iwjxh.urrwv(writer, (tyizv)value); }
			else if (value.GetType() == typeof(pxifl)) { rlfwt.kolyd(writer, (pxifl)value); }
			else if (value.GetType() == typeof(fbosd)) { kuopj.grvmr(writer, (fbosd)value); }
			else if (value.GetType() == typeof(imafd)) { jaeej.oviim(writer, (imafd)value); }
			else if (value.GetType() == typeof(kdtlh)) { slgzs.zszdq(writer, (kdtlh)value); }
			else if (value.GetType() == typeof(hwomo)) { srypw.olsid(writer, (hwomo)value); }
			else if (value.GetType() == typeof(otyuu)) { syqxl.uxsiy(writer, (otyuu)value); }
			else if (value.GetType() == typeof(vavjm)) { divum.dtble(writer, (vavjm)value); }
			else if (value.GetType() == typeof(pdzqm)) { cfwlu.ympvl(writer, (pdzqm)value); }
			else if (value.GetType() == typeof(nglqr)) { jkgrk.xhxvz(writer, (nglqr)value); }
			else if (value.GetType() == typeof(qbtgz)) { xerho.avdhq(writer, (qbtgz)value); }
			else if (value.GetType() == typeof(zodxp)) { sesgw.ecsft(writer, (zodxp)value); }
			else if (value.GetType() == typeof(lmrlw)) { dievb.uqvrp(writer, (lmrlw)value); }
			else if (value.GetType() == typeof(txhdr)) { ofenu.anzms(writer, (txhdr)value); }
			else if (value.GetType() == typeof(xtjwf)) { aiujr.ythlz(writer, (xtjwf)value); }
			else if (value.GetType() == typeof(vwcqh)) { iiifv.rbboi(writer, (vwcqh)value); }
			else if (value.GetType() == typeof(biahh)) { xvzar.cmhlq(writer, (biahh)value); }
			else if (value.GetType() == typeof(SensitivityChoicesType)) { pyako.tygan(writer, (SensitivityChoicesType)value); }
			else if (value.GetType() == typeof(houcf)) { lldcx.ukgwt(writer, (houcf)value); }
			else if (value.GetType() == typeof(bnvfq)) { rslef.pcxix(writer, (bnvfq)value); }
			else if (value.GetType() == typeof(pndqi)) { dgzvz.wdrod(writer, (pndqi)value); }
			else if (value.GetType() == typeof(uqiyp)) { dayfv.zhcgf(writer, (uqiyp)value); }
			else if (value.GetType() == typeof(zpfsl)) { blkwp.rilnj(writer, (zpfsl)value); }
			else if (value.GetType() == typeof(byetn)) { pqwvy.tigum(writer, (byetn)value); }
			else if (value.GetType() == typeof(rlihr)) { kabeo.msvch(writer, (rlihr)value); }
			else if (value.GetType() == typeof(euvwp)) { szmir.zzzub(writer, (euvwp)value); }
			else if (value.GetType() == typeof(tsjsf)) { twnma.figog(writer, (tsjsf)value); }
			else if (value.GetType() == typeof(laflz)) { mrpwm.vaghs(writer, (laflz)value); }
			else if (value.GetType() == typeof(apxzs)) { wxxpm.gbzhj(writer, (apxzs)value); }
			else if (value.GetType() == typeof(zshpk)) { kmuml.jyfpn(writer, (zshpk)value); }
			else if (value.GetType() == typeof(xzkry)) { pnzmx.npayh(writer, (xzkry)value); }
			else if (value.GetType() == typeof(vfcrz)) { comen.azoey(writer, (vfcrz)value); }
			else if (value.GetType() == typeof(fuckz)) { wkkzy.dbqtc(writer, (fuckz)value); }
			else if (value.GetType() == typeof(nloid)) { trvzf.srxkp(writer, (nloid)value); }
			else if (value.GetType() == typeof(bgsil)) { nbksd.wrbpm(writer, (bgsil)value); }
			else if (value.GetType() == typeof(atefn)) { viici.xrsdl(writer, (atefn)value); }
			else if (value.GetType() == typeof(blvop)) { oovvw.abvln(writer, (blvop)value); }
			else if (value.GetType() == typeof(hrtwf)) { bvpnp.hkgsd(writer, (hrtwf)value); }
			else if (value.GetType() == typeof(bgnxh)) { wougu.smzyu(writer, (bgnxh)value); }
			else if (value.GetType() == typeof(zgqsq)) { ccwyz.icyke(writer, (zgqsq)value); }
			else if (value.GetType() == typeof(dsjka)) { taeve.kartd(writer, (dsjka)value); }
			else if (value.GetType() == typeof(qgrcp)) { kcbsw.qlwrr(writer, (qgrcp)value); }
			else if (value.GetType() == typeof(sbsqu)) { wrpyv.lthcm(writer, (sbsqu)value); }
			else if (value.GetType() == typeof(fgrdc)) { kbjje.aepnl(writer, (fgrdc)value); }
			else if (value.GetType() == typeof(dfsbq)) { etsjf.zduqb(writer, (dfsbq)value); }
			else if (value.GetType() == typeof(qbesy)) { arnih.jupgw(writer, (qbesy)value); }
			else if (value.GetType() == typeof(xsbej)) { khttg.vphgs(writer, (xsbej)value); }
			else if (value.GetType() == typeof(dfenr)) { nlwvg.cjwaj(writer, (dfenr)value); }
			else if (value.GetType() == typeof(xclhf)) { saxcl.fdrfc(writer, (xclhf)value); }
			else if (value.GetType() == typeof(incrp)) { yygez.ycxga(writer, (incrp)value); }
			else if (value.GetType() == typeof(hemgu)) { qakhc.aywil(writer, (hemgu)value); }
			else if (value.GetType() == typeof(pjedv)) { vwdet.lgmtd(writer, (pjedv)value); }
			else if (value.GetType() == typeof(tqect)) { hcdfm.tpmwr(writer, (tqect)value); }
			else if (value.GetType() == typeof(vekka)) { vhebg.caghb(writer, (vekka)value); }
			else if (value.GetType() == typeof(rahcl)) { lhbgl.yndzv(writer, (rahcl)value); }
			else if (value.GetType() == typeof(wtmcu)) { mbhwx.ezoqp(writer, (wtmcu)value); }
			else if (value.GetType() == typeof(rsttw)) { lscql.dzjbf(writer, (rsttw)value); }
			else if (value.GetType() == typeof(uxmhd)) { kokhc.wxvhx(writer, (uxmhd)value); }
			else if (value.GetType() == typeof(pglfp)) { dkaas.udnzc(writer, (pglfp)value); }
			else if (value.GetType() == typeof(karkp)) { bipde.vztyo(writer, (karkp)value); }
			else if (value.GetType() == typeof(seokr)) { nxoxs.vlxka(writer, (seokr)value); }
			else if (value.GetType() == typeof(anpra)) { pbzix.ammgv(writer, (anpra)value); }
			else if (value.GetType() == typeof(icaub)) { wydxy.snijl(writer, (icaub)value); }
			else if (value.GetType() == typeof(qqnpe)) { lviad.kzhsb(writer, (qqnpe)value); }
			else if (value.GetType() == typeof(llqnk)) { ulepx.dbebz(writer, (llqnk)value); }
			else if (value.GetType() == typeof(rbmhm)) { koddj.yraoy(writer, (rbmhm)value); }
			else if (value.GetType() == typeof(jiwjo)) { ohmia.zbmmg(writer, (jiwjo)value); }
			else if (value.GetType() == typeof(kwnqt)) { yeyqz.ujfes(writer, (kwnqt)value); }
			else if (value.GetType() == typeof(yupqk)) { ldcmf.gbebi(writer, (yupqk)value); }
			else if (value.GetType() == typeof(zovhu)) { idfce.bztnp(writer, (zovhu)value); }
			else if (value.GetType() == typeof(qvrzx)) { djkhc.eisut(writer, (qvrzx)value); }
			else if (value.GetType() == typeof(wtkrb)) { wieyx.daldx(writer, (wtkrb)value); }
			else if (value.GetType() == typeof(xnotv)) { gkysc.aqldd(writer, (xnotv)value); }
			else if (value.GetType() == typeof(jrvdh)) { ztnpc.beues(writer, (jrvdh)value); }
			else if (value.GetType() == typeof(unhib)) { gdsji.fprac(writer, (unhib)value); }
			else if (value.GetType() == typeof(zejma)) { fnbum.qdnur(writer, (zejma)value); }
			else if (value.GetType() == typeof(hyxhe)) { urfiz.vwrgg(writer, (hyxhe)value); }
			else if (value.GetType() == typeof(tbgky)) { wktte.ilghp(writer, (tbgky)value); }
			else if (value.GetType() == typeof(oszch)) { ifofc.vnuwk(writer, (oszch)value); }
			else if (value.GetType() == typeof(pebbi)) { xqchz.lipkg(writer, (pebbi)value); }
			else if (value.GetType() == typeof(nohwx)) { njufh.wlunp(writer, (nohwx)value); }
			else if (value.GetType() == typeof(fgcux)) { frntf.ulhqb(writer, (fgcux)value); }
			else if (value.GetType() == typeof(ecrav)) { fcswt.pkraw(writer, (ecrav)value); }
			else if (value.GetType() == typeof(oodxy)) { nuxzy.kwspw(writer, (oodxy)value); }
			else if (value.GetType() == typeof(busov)) { weqgh.sjwgk(writer, (busov)value); }
			else if (value.GetType() == typeof(wtaqu)) { admrw.dwhks(writer, (wtaqu)value); }
			else if (value.GetType() == typeof(ctulc)) { xnduu.oeger(writer, (ctulc)value); }
			else if (value.GetType() == typeof(hmvab)) { fbmgf.ypiih(writer, (hmvab)value); }
			else if (value.GetType() == typeof(wrzfu)) { favmd.ncbqv(writer, (wrzfu)value); }
			else if (value.GetType() == typeof(dzwqy)) { sfimk.gdpkx(writer, (dzwqy)value); }
			else if (value.GetType() == typeof(rghmw)) { ynwkd.qksvf(writer, (rghmw)value); }
			else if (value.GetType() == typeof(snicw)) { njupo.pnklv(writer, (snicw)value); }
			else if (value.GetType() == typeof(ftxbc)) { ksosk.qrwqr(writer, (ftxbc)value); }
			else if (value.GetType() == typeof(motsr)) { bhmuw.bbjbn(writer, (motsr)value); }
			else if (value.GetType() == typeof(fvior)) { dguks.qqjny(writer, (fvior)value); }
			else if (value.GetType() == typeof(gagpi)) { jorfc.domzt(writer, (gagpi)value); }
			else if (value.GetType() == typeof(ikefu)) { zkbwg.ijkpp(writer, (ikefu)value); }
			else if (value.GetType() == typeof(wsbad)) { yncef.drdev(writer, (wsbad)value); }
			else if (value.GetType() == typeof(ufuki)) { mttid.zspcj(writer, (ufuki)value); }
			else if (value.GetType() == typeof(efxna)) { aufxa.bpzsn(writer, (efxna)value); }
			else if (value.GetType() == typeof(qdlbf)) { xwgrl.offxm(writer, (qdlbf)value); }
			else if (value.GetType() == typeof(nfryg)) { mjdjb.kiygb(writer, (nfryg)value); }
			else if (value.GetType() == typeof(pbttx)) { ybqzw.eyyph(writer, (pbttx)value); }
			else if (value.GetType() == typeof(qujau)) { whgsf.dsjxu(writer, (qujau)value); }
			else if (value.GetType() == typeof(cdnyx)) { fyilk.xxkku(writer, (cdnyx)value); }
			else if (value.GetType() == typeof(uayug)) { yxibi.pmwpi(writer, (uayug)value); }
			else if (value.GetType() == typeof(xysig)) { yttrj.clxgj(writer, (xysig)value); }
			else if (value.GetType() == typeof(jbhoc)) { pngco.lumxc(writer, (jbhoc)value); }
			else if (value.GetType() == typeof(nxuas)) { usegi.yatgh(writer, (nxuas)value); }
			else if (value.GetType() == typeof(uetaj)) { aywdv.dtqvr(writer, (uetaj)value); }
			else if (value.GetType() == typeof(blfdu)) { mnisa.hlklu(writer, (blfdu)value); }
			else if (value.GetType() == typeof(xjens)) { gqskq.pdcgd(writer, (xjens)value); }
			else if (value.GetType() == typeof(mqsxn)) { zjcbq.vcopf(writer, (mqsxn)value); }
			else if (value.GetType() == typeof(stqfu)) { ilccn.gcvvr(writer, (stqfu)value); }
			else if (value.GetType() == typeof(tfthq)) { beumc.wrkgn(writer, (tfthq)value); }
			else if (value.GetType() == typeof(zsgnp)) { bkgjd.qctdt(writer, (zsgnp)value); }
			else if (value.GetType() == typeof(hecfo)) { emrgb.sqlib(writer, (hecfo)value); }
			else if (value.GetType() == typeof(wwimf)) { nbksm.lqzos(writer, (wwimf)value); }
			else if (value.GetType() == typeof(piwpc)) { ibyuw.rzioq(writer, (piwpc)value); }
			else if (value.GetType() == typeof(wdpdc)) { gcgth.vfuel(writer, (wdpdc)value); }
			else if (value.GetType() == typeof(efyla)) { vkdda.zxcjo(writer, (efyla)value); }
			else if (value.GetType() == typeof(ebgno)) { cgpvw.kyfpu(writer, (ebgno)value); }
			else if (value.GetType() == typeof(iyroh)) { ahtrb.syylb(writer, (iyroh)value); }
			else if (value.GetType() == typeof(isgvh)) { ndrya.ggjbs(writer, (isgvh)value); }
			else if (value.GetType() == typeof(xmhhz)) { kseiv.wbikw(writer, (xmhhz)value); }
			else if (value.GetType() == typeof(sfwwi)) { bsstt.zzsxc(writer, (sfwwi)value); }
		}
	}
}
