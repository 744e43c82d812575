/*
 * Writes an enum value to an XmlWriter by finding its exact runtime enum type and passing the
 * value to the static helper paired with that type. The single method loxxw checks the type
 * against a fixed chain of enum types, one at a time and in source order. The first match calls
 * its helper with the same writer and ends the method. Nothing is stored between calls, so the
 * class holds no state and calls may come in any order. A value whose type is in none of the
 * checks falls through, and nothing is written.
 */
using System;
using System.Xml;
using Rebex.Exchange;
namespace qcfqf {
/// <summary>
/// Static-only dispatcher with no fields; callers use loxxw directly and never need an instance.
/// </summary>
internal class aqput {
	/// <summary>
	/// The parameter is typed as Enum so that callers holding an enum of unknown type can use one
	/// entry point. A null value throws NullReferenceException at the first GetType call, before
	/// anything reaches the writer. The writer is never checked here, and any validation of it is
	/// left to whichever helper is called.
	/// </summary>
	public static void loxxw(XmlWriter writer, Enum value) {
		// Types are compared with ==, not with is. Enum types cannot be derived from, so this
		// gives the same answer as an is test. GetType is called again in every check, so a type
		// near the end of the chain costs one call and one comparison for each check before it.
		if (value.GetType() == typeof(ibmkr)) {
			// Casting through object unboxes the boxed enum into its concrete type, so the helper
			// gets a typed value rather than the Enum reference.
			wuydg.bajps(writer, (ibmkr)((object)value));
			// Returning at once keeps one value from reaching more than one helper and skips the
			// rest of the chain.
			return;
		}
		// Worked trace: for a value of type uuoix, the ibmkr check above fails and this one
		// matches, so qynkp.jmxwa runs after two type comparisons and the method returns.
		if (value.GetType() == typeof(uuoix)) {
			qynkp.jmxwa(writer, (uuoix)((object)value));
			return;
		}
		if (value.GetType() == typeof(ochqx)) {
			uecxr.ttwau(writer, (ochqx)((object)value));
			return;
		}
		if (value.GetType() == typeof(gonhh)) {
			cgxgu.nrspf(writer, (gonhh)((object)value));
			return;
		}
		if (value.GetType() == typeof(xvrjk)) {
			pdtcu.bpdtm(writer, (xvrjk)((object)value));
			return;
		}
		if (value.GetType() == typeof(gxgsu)) {
			orlmq.zsmga(writer, (gxgsu)((object)value));
			return;
		}
		if (value.GetType() == typeof(rshgw)) {
			nwbwi.qpnhf(writer, (rshgw)((object)value));
			return;
		}
		if (value.GetType() == typeof(lbqhx)) {
			kuctq.uukju(writer, (lbqhx)((object)value));
			return;
		}
		if (value.GetType() == typeof(ebkso)) {
			jjbbg.xkzwu(writer, (ebkso)((object)value));
			return;
		}
		// Each check follows the same pattern of type test, unboxing cast, helper call and return.
		// A new enum type is added by copying that pattern. Its place in the chain only changes
		// how many comparisons run before it, because no two of these checks can match the same
		// runtime type.
		if (value.GetType() == typeof(fbhhy)) {
			ndfpp.zkgpj(writer, (fbhhy)((object)value));
			return;
		}
		if (value.GetType() == typeof(jkyot)) {
			kvvye.hrhgw(writer, (jkyot)((object)value));
			return;
		}
		if (value.GetType() == typeof(cerci)) {
			rekhs.gclja(writer, (cerci)((object)value));
			return;
		}
		if (value.GetType() == typeof(yrcjh)) {
			wiikw.ztksl(writer, (yrcjh)((object)value));
			return;
		}
		if (value.GetType() == typeof(lrmvd)) {
			hiyhb.ycdby(writer, (lrmvd)((object)value));
			return;
		}
		if (value.GetType() == typeof(jwzjd)) {
			xweey.cbrgi(writer, (jwzjd)((object)value));
			return;
		}
		if (value.GetType() == typeof(gmdtu)) {
			hdphu.svxcq(writer, (gmdtu)((object)value));
			return;
		}
		if (value.GetType() == typeof(lbzjy)) {
			algdv.ibdkk(writer, (lbzjy)((object)value));
			return;
		}
		if (value.GetType() == typeof(wdlvc)) {
			vabql.ugmpd(writer, (wdlvc)((object)value));
			return;
		}
		if (value.GetType() == typeof(dpmun)) {
			bbcax.rarar(writer, (dpmun)((object)value));
			return;
		}
		// Unlike its neighbours, this check names SensitivityChoicesType, the one type in the
		// chain with a spelled-out name. It is handled the same way: an exact type match unboxes
		// the value and passes it to its paired helper.
		if (value.GetType() == typeof(SensitivityChoicesType)) {
			// The helper receives the writer in whatever state the caller left it. Because this
			// method opens and closes no element around the call, the helper and the caller decide
			// the XML structure around the value.
			ocujo.zcsmy(writer, (SensitivityChoicesType)((object)value));
			return;
		}
		if (value.GetType() == typeof(fcqwb)) {
			vxyva.jktrf(writer, (fcqwb)((object)value));
			return;
		}
		if (value.GetType() == typeof(vvyye)) {
			wsikx.beowh(writer, (vvyye)((object)value));
			return;
		}
		if (value.GetType() == typeof(runws)) {
			cslwg.enpoe(writer, (runws)((object)value));
			return;
		}
		if (value.GetType() == typeof(psnql)) {
			ruyfv.xjmcx(writer, (psnql)((object)value));
			return;
		}
		if (value.GetType() == typeof(efztv)) {
			bxufc.qiott(writer, (efztv)((object)value));
			return;
		}
		if (value.GetType() == typeof(denrr)) {
			nwqtr.sguyl(writer, (denrr)((object)value));
			return;
		}
		if (value.GetType() == typeof(cuyma)) {
			udlac.gvckb(writer, (cuyma)((object)value));
			return;
		}
		if (value.GetType() == typeof(wsthb)) {
			cjwqe.bsusz(writer, (wsthb)((object)value));
			return;
		}
		if (value.GetType() == typeof(tmbim)) {
			lvwur.cdaxl(writer, (tmbim)((object)value));
			return;
		}
		if (value.GetType() == typeof(syhcy)) {
			lmpkw.nzilg(writer, (syhcy)((object)value));
			return;
		}
		if (value.GetType() == typeof(jpzbm)) {
			feufy.zgjmt(writer, (jpzbm)((object)value));
			return;
		}
		if (value.GetType() == typeof(bzcra)) {
			nvkle.ezkxe(writer, (bzcra)((object)value));
			return;
		}
		if (value.GetType() == typeof(itjgs)) {
			jidkp.ljpxu(writer, (itjgs)((object)value));
			return;
		}
		if (value.GetType() == typeof(atdnv)) {
			sjfny.nbzhj(writer, (atdnv)((object)value));
			return;
		}
		if (value.GetType() == typeof(lzvxv)) {
			domgc.wznat(writer, (lzvxv)((object)value));
			return;
		}
		if (value.GetType() == typeof(quxwx)) {
			nhezb.qvaea(writer, (quxwx)((object)value));
			return;
		}
		if (value.GetType() == typeof(xzxkf)) {
			ywdma.obwba(writer, (xzxkf)((object)value));
			return;
		}
		if (value.GetType() == typeof(gxlqv)) {
			gwnvs.ifxnl(writer, (gxlqv)((object)value));
			return;
		}
		if (value.GetType() == typeof(bruvd)) {
			lqvvf.usrec(writer, (bruvd)((object)value));
			return;
		}
		if (value.GetType() == typeof(pjhig)) {
			uqlcc.kfbhc(writer, (pjhig)((object)value));
			return;
		}
		// Partway down the chain, a value of this type has already failed forty-one comparisons.
		// Placing frequently used types earlier would reduce that work without changing the
		// output.
		if (value.GetType() == typeof(lxxkb)) {
			gfmdj.muayt(writer, (lxxkb)((object)value));
			return;
		}
		if (value.GetType() == typeof(tnnts)) {
			idvue.caxvq(writer, (tnnts)((object)value));
			return;
		}
		if (value.GetType() == typeof(ltdhn)) {
			auhsg.ceyki(writer, (ltdhn)((object)value));
			return;
		}
		if (value.GetType() == typeof(bfzkh)) {
			udiwa.yyfdt(writer, (bfzkh)((object)value));
			return;
		}
		if (value.GetType() == typeof(dpfoa)) {
			npbkl.unhbd(writer, (dpfoa)((object)value));
			return;
		}
		if (value.GetType() == typeof(jzror)) {
			ttsmv.ulsic(writer, (jzror)((object)value));
			return;
		}
		if (value.GetType() == typeof(ufazu)) {
			kxkya.pgkas(writer, (ufazu)((object)value));
			return;
		}
		if (value.GetType() == typeof(qusmv)) {
			zevki.gjvjf(writer, (qusmv)((object)value));
			return;
		}
		if (value.GetType() == typeof(qoztd)) {
			pohpu.xvjfc(writer, (qoztd)((object)value));
			return;
		}
		if (value.GetType() == typeof(owxia)) {
			lpknp.cgjgp(writer, (owxia)((object)value));
			return;
		}
		if (value.GetType() == typeof(bljqk)) {
			suaad.jeojz(writer, (bljqk)((object)value));
			return;
		}
		if (value.GetType() == typeof(jmbtr)) {
			xlyif.vadop(writer, (jmbtr)((object)value));
			return;
		}
		if (value.GetType() == typeof(mvvhb)) {
			velgd.wuutz(writer, (mvvhb)((object)value));
			return;
		}
		if (value.GetType() == typeof(lxhwa)) {
			iohwl.jbizh(writer, (lxhwa)((object)value));
			return;
		}
		if (value.GetType() == typeof(sxest)) {
			fplhr.iaynd(writer, (sxest)((object)value));
			return;
		}
		if (value.GetType() == typeof(ghucu)) {
			zaggp.bvofg(writer, (ghucu)((object)value));
			return;
		}
		if (value.GetType() == typeof(vpgae)) {
			ymsza.sgylp(writer, (vpgae)((object)value));
			return;
		}
		if (value.GetType() == typeof(zukqx)) {
			zvhwo.srgpq(writer, (zukqx)((object)value));
			return;
		}
		if (value.GetType() == typeof(kvssg)) {
			rsvkq.rqvzq(writer, (kvssg)((object)value));
			return;
		}
		if (value.GetType() == typeof(zgpfv)) {
			yfjkh.krdpd(writer, (zgpfv)((object)value));
			return;
		}
		if (value.GetType() == typeof(okpdm)) {
			invfw.rrlyv(writer, (okpdm)((object)value));
			return;
		}
		if (value.GetType() == typeof(narix)) {
			pnjao.yrzfi(writer, (narix)((object)value));
			return;
		}
		// The helpers called here take the concrete enum type, not Enum. Each cast must therefore
		// name exactly the type just tested; a cast to a different enum type would throw
		// InvalidCastException at run time.
		if (value.GetType() == typeof(siscf)) {
			dguej.wchlo(writer, (siscf)((object)value));
			return;
		}
		if (value.GetType() == typeof(gcumd)) {
			qlagl.qeigm(writer, (gcumd)((object)value));
			return;
		}
		if (value.GetType() == typeof(ikhqw)) {
			rtvdn.vzogx(writer, (ikhqw)((object)value));
			return;
		}
		if (value.GetType() == typeof(zmypo)) {
			ehjyz.zhvuw(writer, (zmypo)((object)value));
			return;
		}
		if (value.GetType() == typeof(hslze)) {
			rkubu.tuvbw(writer, (hslze)((object)value));
			return;
		}
		if (value.GetType() == typeof(wmhej)) {
			hloro.qykqr(writer, (wmhej)((object)value));
			return;
		}
		if (value.GetType() == typeof(plawq)) {
			dkmpf.epkwn(writer, (plawq)((object)value));
			return;
		}
		if (value.GetType() == typeof(ejjri)) {
			sdmmh.jsbtz(writer, (ejjri)((object)value));
			return;
		}
		if (value.GetType() == typeof(ulvuo)) {
			nusne.tumlg(writer, (ulvuo)((object)value));
			return;
		}
		if (value.GetType() == typeof(mopdt)) {
			yftzo.klfkm(writer, (mopdt)((object)value));
			return;
		}
		if (value.GetType() == typeof(ouybo)) {
			htoyq.freom(writer, (ouybo)((object)value));
			return;
		}
		if (value.GetType() == typeof(fixel)) {
			jdtym.swomx(writer, (fixel)((object)value));
			return;
		}
		if (value.GetType() == typeof(wsahk)) {
			japjb.yvshd(writer, (wsahk)((object)value));
			return;
		}
		if (value.GetType() == typeof(soqzj)) {
			cttnn.qceru(writer, (soqzj)((object)value));
			return;
		}
		if (value.GetType() == typeof(kwesz)) {
			brimebex.okhkc(writer, (kwesz)((object)value));
			return;
		}
		if (value.GetType() == typeof(agfwi)) {
			gnenu.pveej(writer, (agfwi)((object)value));
			return;
		}
		if (value.GetType() == typeof(rxkfk)) {
			jfzvz.snfdm(writer, (rxkfk)((object)value));
			return;
		}
		if (value.GetType() == typeof(xenmf)) {
			zrkmg.xhjhj(writer, (xenmf)((object)value));
			return;
		}
		if (value.GetType() == typeof(iollt)) {
			nsvhz.pxsuw(writer, (iollt)((object)value));
			return;
		}
		if (value.GetType() == typeof(iysys)) {
			dtbxp.kyubd(writer, (iysys)((object)value));
			return;
		}
		if (value.GetType() == typeof(qhdts)) {
			comfk.ytvmc(writer, (qhdts)((object)value));
			return;
		}
		// Any value passed in that fits none of these types, such as an enum from the base
		// library, gets no exception and no output. The caller cannot tell that case apart from
		// one where a helper chose to write nothing.
		if (value.GetType() == typeof(zjfpz)) {
			pknlt.hcgnp(writer, (zjfpz)((object)value));
			return;
		}
		if (value.GetType() == typeof(dxpfo)) {
			gqxdh.obwdp(writer, (dxpfo)((object)value));
			return;
		}
		if (value.GetType() == typeof(kdnqm)) {
			hmpse.xgtgs(writer, (kdnqm)((object)value));
			return;
		}
		if (value.GetType() == typeof(hpidn)) {
			laszy.ykfbj(writer, (hpidn)((object)value));
			return;
		}
		if (value.GetType() == typeof(mvlto)) {
			ucybo.rwodj(writer, (mvlto)((object)value));
			return;
		}
		if (value.GetType() == typeof(hlgvq)) {
			fyezt.fbgod(writer, (hlgvq)((object)value));
			return;
		}
		if (value.GetType() == typeof(hxdpm)) {
			wtmha.oslmp(writer, (hxdpm)((object)value));
			return;
		}
		if (value.GetType() == typeof(yoklw)) {
			fvdms.foixr(writer, (yoklw)((object)value));
			return;
		}
		if (value.GetType() == typeof(uqinl)) {
			kvfku.yfknt(writer, (uqinl)((object)value));
			return;
		}
		if (value.GetType() == typeof(tufjv)) {
			cxeyw.krick(writer, (tufjv)((object)value));
			return;
		}
		if (value.GetType() == typeof(kzsvo)) {
			tyebt.araoe(writer, (kzsvo)((object)value));
			return;
		}
		if (value.GetType() == typeof(frmmt)) {
			eikuq.zwmec(writer, (frmmt)((object)value));
			return;
		}
		if (value.GetType() == typeof(kpyfk)) {
			ezohu.xldky(writer, (kpyfk)((object)value));
			return;
		}
		if (value.GetType() == typeof(mawfi)) {
			ignbz.ysdcd(writer, (mawfi)((object)value));
			return;
		}
		if (value.GetType() == typeof(bbxfe)) {
			xbpvi.pfuco(writer, (bbxfe)((object)value));
			return;
		}
		if (value.GetType() == typeof(owdlb)) {
			hdhaj.lmixo(writer, (owdlb)((object)value));
			return;
		}
		if (value.GetType() == typeof(vuogx)) {
			pgcgq.usuys(writer, (vuogx)((object)value));
			return;
		}
		if (value.GetType() == typeof(cnomn)) {
			uwmrh.jqmzc(writer, (cnomn)((object)value));
			return;
		}
		if (value.GetType() == typeof(wfrfp)) {
			iklmc.fmuig(writer, (wfrfp)((object)value));
			return;
		}
		if (value.GetType() == typeof(fwaby)) {
			flpir.lvyej(writer, (fwaby)((object)value));
			return;
		}
		if (value.GetType() == typeof(pfioo)) {
			vnzqt.koxte(writer, (pfioo)((object)value));
			return;
		}
		if (value.GetType() == typeof(euire)) {
			ntexv.qvvbq(writer, (euire)((object)value));
			return;
		}
		// The writer passes straight through to the helper, and any XmlException or
		// InvalidOperationException the helper raises for a bad writer state reaches the caller
		// unchanged.
		if (value.GetType() == typeof(qojsf)) {
			odunv.bkdeo(writer, (qojsf)((object)value));
			return;
		}
		if (value.GetType() == typeof(zvljj)) {
			viefv.yswjx(writer, (zvljj)((object)value));
			return;
		}
		if (value.GetType() == typeof(zhmdf)) {
			phfkd.zvvdi(writer, (zhmdf)((object)value));
			return;
		}
		if (value.GetType() == typeof(zwaov)) {
			tmjii.jiflc(writer, (zwaov)((object)value));
			return;
		}
		if (value.GetType() == typeof(uqmiq)) {
			pndho.ofzat(writer, (uqmiq)((object)value));
			return;
		}
		if (value.GetType() == typeof(lllfa)) {
			wyyqi.xnljo(writer, (lllfa)((object)value));
			return;
		}
		if (value.GetType() == typeof(momes)) {
			zubfz.vgbjd(writer, (momes)((object)value));
			return;
		}
		if (value.GetType() == typeof(xjkin)) {
			dklng.yzqca(writer, (xjkin)((object)value));
			return;
		}
		if (value.GetType() == typeof(svecq)) {
			yatqv.yhblz(writer, (svecq)((object)value));
			return;
		}
		if (value.GetType() == typeof(ipnzr)) {
			ldbnq.ojvqy(writer, (ipnzr)((object)value));
			return;
		}
		if (value.GetType() == typeof(ucaxn)) {
			myixh.owobm(writer, (ucaxn)((object)value));
			return;
		}
		if (value.GetType() == typeof(fjstd)) {
			qzobt.sdcvc(writer, (fjstd)((object)value));
			return;
		}
		if (value.GetType() == typeof(vkdng)) {
			hrkdb.svgdd(writer, (vkdng)((object)value));
			return;
		}
		if (value.GetType() == typeof(igjwb)) {
			umfah.trwbw(writer, (igjwb)((object)value));
			return;
		}
		if (value.GetType() == typeof(csstn)) {
			cqzbn.muppy(writer, (csstn)((object)value));
			return;
		}
		if (value.GetType() == typeof(ewyze)) {
			mmxga.nuivd(writer, (ewyze)((object)value));
			return;
		}
		if (value.GetType() == typeof(excdf)) {
			dslgq.yjpno(writer, (excdf)((object)value));
			return;
		}
		if (value.GetType() == typeof(xoogz)) {
			pufvi.xorzy(writer, (xoogz)((object)value));
			return;
		}
		if (value.GetType() == typeof(wlbbv)) {
			tkmkp.lgkpr(writer, (wlbbv)((object)value));
			return;
		}
		if (value.GetType() == typeof(fylud)) {
			fagnv.dlqqm(writer, (fylud)((object)value));
			return;
		}
		if (value.GetType() == typeof(tvgnm)) {
			lbtmu.eqyqp(writer, (tvgnm)((object)value));
			return;
		}
		// One check before the end of the chain; a value reaching this point has failed all
		// earlier type tests.
		if (value.GetType() == typeof(puizs)) {
			znmto.xoxoy(writer, (puizs)((object)value));
			return;
		}
		// This is the last of 128 checks. For a value of type obfmr, all 127 earlier comparisons
		// fail before this one matches and utqcf.ffobf is called.
		if (value.GetType() == typeof(obfmr)) {
			utqcf.ffobf(writer, (obfmr)((object)value));
			// This return sits at the end of the method and behaves the same as falling off the
			// end. The fall-through path for unmatched types likewise ends the method with the
			// writer untouched.
			return;
		}
	}
}}
