/*
 * Writes an enum value to an XmlWriter by finding the routine that belongs to the value's exact
 * runtime type. The single static method checks that type against a fixed chain of enum types, one
 * after another. On the first match it unboxes the value to that type, passes the writer and the
 * typed value to a static method of a paired helper class, and returns at once. The class keeps no
 * state, so each call is independent. A value whose type matches none of the listed types leads to
 * no helper call and no error.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace okrfd
{
	/// <summary>
	/// Without an access modifier this top-level class is internal to its assembly. It declares no
	/// fields and serves only as a holder for the static dispatch method, so it never needs to be
	/// instantiated.
	/// </summary>
	class EnumXmlDispatcher
	{
		/// <summary>
		/// The value must not be null, because the very first test calls value.GetType() and would
		/// throw NullReferenceException before any branch is chosen. The writer is passed unchanged
		/// to whichever helper is picked. This method writes nothing itself, so it opens and closes
		/// no elements around the helper's work. GetType() is evaluated again in each tested
		/// branch, so a type near the end of the chain is reached only after every earlier
		/// comparison has failed.
		/// </summary>
		public static void WriteEnum(XmlWriter xmlWriter, Enum value)
		{
			// Types are compared by exact equality rather than with is-checks. For enums the two
			// give the same result, because an enum type cannot be derived from, so a boxed enum
			// value has exactly one type that can match. For example, a boxed egvuk value fails
			// this test, matches the next one, and goes to wmcad.azqso.
			if (value.GetType() == typeof(ialvj))
			{
				// The double cast first treats the Enum reference as object and then unboxes it to
				// ialvj. The runtime type was just confirmed to be exactly ialvj, so this unboxing
				// cannot throw InvalidCastException. The same reasoning covers every later branch.
				wdxfa.amvxf(xmlWriter, (ialvj)((object)value));
				// The early return ends the search as soon as a helper has run, so later
				// comparisons are never evaluated. It also means that only the first branch whose
				// type matches is ever used, even if the same type appeared again further down.
				return;
			}
			if (value.GetType() == typeof(egvuk))
			{
				wmcad.azqso(xmlWriter, (egvuk)((object)value));
				return;
			}
			if (value.GetType() == typeof(gufop))
			{
				pnoni.ffjyh(xmlWriter, (gufop)((object)value));
				return;
			}
			if (value.GetType() == typeof(nkmuc))
			{
				gcsft.zdeqq(xmlWriter, (nkmuc)((object)value));
				return;
			}
			if (value.GetType() == typeof(cguje))
			{
				rahtm.hyvmq(xmlWriter, (cguje)((object)value));
				return;
			}
			if (value.GetType() == typeof(yuafv))
			{
				nibhj.hkovf(xmlWriter, (yuafv)((object)value));
				return;
			}
			if (value.GetType() == typeof(razlx))
			{
				lsuul.ykhin(xmlWriter, (razlx)((object)value));
				return;
			}
			if (value.GetType() == typeof(ltuao))
			{
				lixil.vhbez(xmlWriter, (ltuao)((object)value));
				return;
			}
			if (value.GetType() == typeof(ojlau))
			{
				bpigk.tpyca(xmlWriter, (ojlau)((object)value));
				return;
			}
			if (value.GetType() == typeof(mrfyz))
			{
				pvryk.ipvyk(xmlWriter, (mrfyz)((object)value));
				return;
			}
			if (value.GetType() == typeof(kzcux))
			{
				bkdhl.bnjvm(xmlWriter, (kzcux)((object)value));
				return;
			}
			if (value.GetType() == typeof(thikz))
			{
				pweah.hgjcs(xmlWriter, (thikz)((object)value));
				return;
			}
			if (value.GetType() == typeof(mybjj))
			{
				dlldb.yikjj(xmlWriter, (mybjj)((object)value));
				return;
			}
			if (value.GetType() == typeof(oculv))
			{
				lsfir.dmful(xmlWriter, (oculv)((object)value));
				return;
			}
			if (value.GetType() == typeof(nhlff))
			{
				wofav.drzcw(xmlWriter, (nhlff)((object)value));
				return;
			}
			if (value.GetType() == typeof(ipbaj))
			{
				cvdpm.jsmmk(xmlWriter, (ipbaj)((object)value));
				return;
			}
			if (value.GetType() == typeof(jwein))
			{
				lftim.eaodz(xmlWriter, (jwein)((object)value));
				return;
			}
			if (value.GetType() == typeof(bltox))
			{
				jlxfo.aleiy(xmlWriter, (bltox)((object)value));
				return;
			}
			if (value.GetType() == typeof(ggpcv))
			{
				cpkgj.ovgog(xmlWriter, (ggpcv)((object)value));
				return;
			}
			// Supporting another enum type means adding one more block of this same shape before
			// the end of the chain. The block compares the type, unboxes, calls a helper that
			// accepts an XmlWriter and a value of that enum type, and returns.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				fuwry.mdwks(xmlWriter, (SensitivityChoicesType)((object)value));
				return;
			}
			if (value.GetType() == typeof(fnrca))
			{
				xzdas.vcqdh(xmlWriter, (fnrca)((object)value));
				return;
			}
			if (value.GetType() == typeof(tikff))
			{
				rwrci.fbgrf(xmlWriter, (tikff)((object)value));
				return;
			}
			if (value.GetType() == typeof(jybcu))
			{
				hzrkf.gjrxp(xmlWriter, (jybcu)((object)value));
				return;
			}
			if (value.GetType() == typeof(gloqp))
			{
				dcadr.ixsjg(xmlWriter, (gloqp)((object)value));
				return;
			}
			if (value.GetType() == typeof(pqfsb))
			{
				nusoo.axepe(xmlWriter, (pqfsb)((object)value));
				return;
			}
			if (value.GetType() == typeof(ofanh))
			{
				urghn.ietlj(xmlWriter, (ofanh)((object)value));
				return;
			}
			if (value.GetType() == typeof(kadqc))
			{
				ulptd.irpfn(xmlWriter, (kadqc)((object)value));
				return;
			}
			if (value.GetType() == typeof(zeoop))
			{
				vgbbi.ajdhq(xmlWriter, (zeoop)((object)value));
				return;
			}
			if (value.GetType() == typeof(jkxdk))
			{
				sjjmq.moclt(xmlWriter, (jkxdk)((object)value));
				return;
			}
			if (value.GetType() == typeof(hctmn))
			{
				zorst.epvjt(xmlWriter, (hctmn)((object)value));
				return;
			}
			if (value.GetType() == typeof(cixij))
			{
				rzlet.fgtjz(xmlWriter, (cixij)((object)value));
				return;
			}
			if (value.GetType() == typeof(btuyf))
			{
				eaykq.jrwpz(xmlWriter, (btuyf)((object)value));
				return;
			}
			if (value.GetType() == typeof(sfmfr))
			{
				rzvmj.ekubx(xmlWriter, (sfmfr)((object)value));
				return;
			}
			if (value.GetType() == typeof(mmmtf))
			{
				srrdp.lhexa(xmlWriter, (mmmtf)((object)value));
				return;
			}
			if (value.GetType() == typeof(qinil))
			{
				yhrpc.hgngf(xmlWriter, (qinil)((object)value));
				return;
			}
			if (value.GetType() == typeof(dzlkf))
			{
				cfjyu.qitjj(xmlWriter, (dzlkf)((object)value));
				return;
			}
			if (value.GetType() == typeof(flauu))
			{
				qwqnm.crklx(xmlWriter, (flauu)((object)value));
				return;
			}
			if (value.GetType() == typeof(qoynh))
			{
				ulnfo.tjdvq(xmlWriter, (qoynh)((object)value));
				return;
			}
			if (value.GetType() == typeof(gtzob))
			{
				bnmdm.lduuf(xmlWriter, (gtzob)((object)value));
				return;
			}
			if (value.GetType() == typeof(zlmbl))
			{
				kutcf.njxjz(xmlWriter, (zlmbl)((object)value));
				return;
			}
			if (value.GetType() == typeof(pyuvr))
			{
				iswvs.kvfvk(xmlWriter, (pyuvr)((object)value));
				return;
			}
			if (value.GetType() == typeof(edqgp))
			{
				wtgti.vzitk(xmlWriter, (edqgp)((object)value));
				return;
			}
			if (value.GetType() == typeof(sppji))
			{
				uqnpd.tbcat(xmlWriter, (sppji)((object)value));
				return;
			}
			// The parameter is typed Enum, so plain integers cannot reach this method. A caller
			// that holds only a numeric value must first convert it to the specific enum type, so
			// that its runtime type can match one of these branches.
			if (value.GetType() == typeof(vnejj))
			{
				qzuly.agnqi(xmlWriter, (vnejj)((object)value));
				return;
			}
			if (value.GetType() == typeof(efoij))
			{
				cjixj.rpopo(xmlWriter, (efoij)((object)value));
				return;
			}
			if (value.GetType() == typeof(ddrez))
			{
				kligf.bbbrg(xmlWriter, (ddrez)((object)value));
				return;
			}
			if (value.GetType() == typeof(jayja))
			{
				pvghq.rzyht(xmlWriter, (jayja)((object)value));
				return;
			}
			if (value.GetType() == typeof(elbgc))
			{
				cfglv.alpjl(xmlWriter, (elbgc)((object)value));
				return;
			}
			if (value.GetType() == typeof(zxjmh))
			{
				fteke.psiev(xmlWriter, (zxjmh)((object)value));
				return;
			}
			if (value.GetType() == typeof(jpprw))
			{
				vackm.zukfm(xmlWriter, (jpprw)((object)value));
				return;
			}
			if (value.GetType() == typeof(qcqsd))
			{
				ujesr.xhsjl(xmlWriter, (qcqsd)((object)value));
				return;
			}
			if (value.GetType() == typeof(azorx))
			{
				lxnle.hynow(xmlWriter, (azorx)((object)value));
				return;
			}
			if (value.GetType() == typeof(rqsed))
			{
				jmsna.ekayl(xmlWriter, (rqsed)((object)value));
				return;
			}
			if (value.GetType() == typeof(hyskj))
			{
				xyxih.xqtlp(xmlWriter, (hyskj)((object)value));
				return;
			}
			if (value.GetType() == typeof(kisxc))
			{
				nqadf.srdls(xmlWriter, (kisxc)((object)value));
				return;
			}
			if (value.GetType() == typeof(pzdvm))
			{
				masma.pepyv(xmlWriter, (pzdvm)((object)value));
				return;
			}
			if (value.GetType() == typeof(crqwz))
			{
				jwqpy.tmmbe(xmlWriter, (crqwz)((object)value));
				return;
			}
			if (value.GetType() == typeof(qrskr))
			{
				flyim.skfea(xmlWriter, (qrskr)((object)value));
				return;
			}
			if (value.GetType() == typeof(lquar))
			{
				poxce.dcvbv(xmlWriter, (lquar)((object)value));
				return;
			}
			if (value.GetType() == typeof(hggnd))
			{
				axect.sbqab(xmlWriter, (hggnd)((object)value));
				return;
			}
			if (value.GetType() == typeof(xllla))
			{
				ngjkw.iucin(xmlWriter, (xllla)((object)value));
				return;
			}
			if (value.GetType() == typeof(wynjb))
			{
				huknv.fgwai(xmlWriter, (wynjb)((object)value));
				return;
			}
			if (value.GetType() == typeof(syqrb))
			{
				fbdif.igpfp(xmlWriter, (syqrb)((object)value));
				return;
			}
			// Branch order affects only how many comparisons a value costs, not which helper runs,
			// because distinct enum types never compare equal. A frequently written type could be
			// moved earlier without changing the output.
			if (value.GetType() == typeof(dzqwv))
			{
				qlfys.tacui(xmlWriter, (dzqwv)((object)value));
				return;
			}
			if (value.GetType() == typeof(qgxki))
			{
				ojzon.bfaal(xmlWriter, (qgxki)((object)value));
				return;
			}
			if (value.GetType() == typeof(sunka))
			{
				oxplx.vypmy(xmlWriter, (sunka)((object)value));
				return;
			}
			if (value.GetType() == typeof(nqygn))
			{
				dengo.mftfj(xmlWriter, (nqygn)((object)value));
				return;
			}
			if (value.GetType() == typeof(ylmxc))
			{
				nqkig.ywkup(xmlWriter, (ylmxc)((object)value));
				return;
			}
			if (value.GetType() == typeof(nzerk))
			{
				eynnf.ebtqi(xmlWriter, (nzerk)((object)value));
				return;
			}
			if (value.GetType() == typeof(urpkj))
			{
				iiehg.loexg(xmlWriter, (urpkj)((object)value));
				return;
			}
			if (value.GetType() == typeof(ficia))
			{
				mwzrk.vdvty(xmlWriter, (ficia)((object)value));
				return;
			}
			if (value.GetType() == typeof(hpfyc))
			{
				jpvup.oslgk(xmlWriter, (hpfyc)((object)value));
				return;
			}
			if (value.GetType() == typeof(jcqgt))
			{
				plbex.iukhu(xmlWriter, (jcqgt)((object)value));
				return;
			}
			if (value.GetType() == typeof(lywne))
			{
				nthdh.ulyqf(xmlWriter, (lywne)((object)value));
				return;
			}
			if (value.GetType() == typeof(jrqsl))
			{
				tysdg.ilvvk(xmlWriter, (jrqsl)((object)value));
				return;
			}
			if (value.GetType() == typeof(uvrrf))
			{
				fvbxz.uunyg(xmlWriter, (uvrrf)((object)value));
				return;
			}
			if (value.GetType() == typeof(dpjne))
			{
				cuhye.dietk(xmlWriter, (dpjne)((object)value));
				return;
			}
			if (value.GetType() == typeof(aejpz))
			{
				isjos.qpfdt(xmlWriter, (aejpz)((object)value));
				return;
			}
			if (value.GetType() == typeof(jpwdw))
			{
				ahfbi.hsgdo(xmlWriter, (jpwdw)((object)value));
				return;
			}
			if (value.GetType() == typeof(pladq))
			{
				soxvj.vkeei(xmlWriter, (pladq)((object)value));
				return;
			}
			if (value.GetType() == typeof(mxxxv))
			{
				sbvpn.jzjme(xmlWriter, (mxxxv)((object)value));
				return;
			}
			if (value.GetType() == typeof(txwgn))
			{
				tofkr.qkmzw(xmlWriter, (txwgn)((object)value));
				return;
			}
			if (value.GetType() == typeof(ekfkm))
			{
				gcwph.qyktj(xmlWriter, (ekfkm)((object)value));
				return;
			}
			if (value.GetType() == typeof(zlmlu))
			{
				wosqm.towfd(xmlWriter, (zlmlu)((object)value));
				return;
			}
			if (value.GetType() == typeof(dbkgo))
			{
				havfy.zedfy(xmlWriter, (dbkgo)((object)value));
				return;
			}
			if (value.GetType() == typeof(vjqmw))
			{
				yxhzi.hbovf(xmlWriter, (vjqmw)((object)value));
				return;
			}
			if (value.GetType() == typeof(mfyze))
			{
				bzzpl.ppxax(xmlWriter, (mfyze)((object)value));
				return;
			}
			// Dispatch depends only on the runtime type, never on the numeric value. For example,
			// a value such as (ybefb)999, even if 999 is not a named member, still has runtime
			// type ybefb and is handed to erirl.sxxdz. How such a value is written is left
			// entirely to that helper.
			if (value.GetType() == typeof(ybefb))
			{
				erirl.sxxdz(xmlWriter, (ybefb)((object)value));
				return;
			}
			if (value.GetType() == typeof(gozvh))
			{
				ytbeu.gyzix(xmlWriter, (gozvh)((object)value));
				return;
			}
			if (value.GetType() == typeof(asgqm))
			{
				txjoe.olrgt(xmlWriter, (asgqm)((object)value));
				return;
			}
			if (value.GetType() == typeof(vfqvv))
			{
				bicef.eewkc(xmlWriter, (vfqvv)((object)value));
				return;
			}
			if (value.GetType() == typeof(mhppf))
			{
				lehmv.tsdfl(xmlWriter, (mhppf)((object)value));
				return;
			}
			if (value.GetType() == typeof(oddko))
			{
				jtidw.ieblw(xmlWriter, (oddko)((object)value));
				return;
			}
			if (value.GetType() == typeof(jfslf))
			{
				drkul.ynvgw(xmlWriter, (jfslf)((object)value));
				return;
			}
			if (value.GetType() == typeof(phiag))
			{
				btoca.cccgo(xmlWriter, (phiag)((object)value));
				return;
			}
			if (value.GetType() == typeof(cygkc))
			{
				hrnwi.twgzr(xmlWriter, (cygkc)((object)value));
				return;
			}
			if (value.GetType() == typeof(dhfhh))
			{
				sqabb.flyye(xmlWriter, (dhfhh)((object)value));
				return;
			}
			if (value.GetType() == typeof(oqgae))
			{
				sjvds.tnfpc(xmlWriter, (oqgae)((object)value));
				return;
			}
			if (value.GetType() == typeof(xtqxz))
			{
				usvgv.sglbh(xmlWriter, (xtqxz)((object)value));
				return;
			}
			if (value.GetType() == typeof(yujbs))
			{
				cvhjz.hvshl(xmlWriter, (yujbs)((object)value));
				return;
			}
			if (value.GetType() == typeof(wxoix))
			{
				uripv.pspcr(xmlWriter, (wxoix)((object)value));
				return;
			}
			if (value.GetType() == typeof(orqqb))
			{
				dksbh.guavs(xmlWriter, (orqqb)((object)value));
				return;
			}
			if (value.GetType() == typeof(nmcmi))
			{
				ahlnw.cnlwa(xmlWriter, (nmcmi)((object)value));
				return;
			}
			if (value.GetType() == typeof(aiaqc))
			{
				zpucn.ewrwv(xmlWriter, (aiaqc)((object)value));
				return;
			}
			if (value.GetType() == typeof(edwki))
			{
				mxlmc.hqpil(xmlWriter, (edwki)((object)value));
				return;
			}
			if (value.GetType() == typeof(efecz))
			{
				csxjk.vwtmn(xmlWriter, (efecz)((object)value));
				return;
			}
			if (value.GetType() == typeof(ujcjw))
			{
				tjqou.zmmot(xmlWriter, (ujcjw)((object)value));
				return;
			}
			if (value.GetType() == typeof(mscym))
			{
				yynwo.vmvwb(xmlWriter, (mscym)((object)value));
				return;
			}
			if (value.GetType() == typeof(kctwl))
			{
				wmivh.uohxt(xmlWriter, (kctwl)((object)value));
				return;
			}
			if (value.GetType() == typeof(wzplu))
			{
				zdqck.xidvh(xmlWriter, (wzplu)((object)value));
				return;
			}
			if (value.GetType() == typeof(lzvdo))
			{
				xvwym.hqzis(xmlWriter, (lzvdo)((object)value));
				return;
			}
			if (value.GetType() == typeof(utshp))
			{
				qrksu.hocgx(xmlWriter, (utshp)((object)value));
				return;
			}
			if (value.GetType() == typeof(dywlf))
			{
				bxrcl.ocdlj(xmlWriter, (dywlf)((object)value));
				return;
			}
			if (value.GetType() == typeof(ramyu))
			{
				hrftu.spikd(xmlWriter, (ramyu)((object)value));
				return;
			}
			if (value.GetType() == typeof(nnkuh))
			{
				wscwa.wdnos(xmlWriter, (nnkuh)((object)value));
				return;
			}
			if (value.GetType() == typeof(kvyyx))
			{
				czvva.qbqqv(xmlWriter, (kvyyx)((object)value));
				return;
			}
			if (value.GetType() == typeof(kqgjq))
			{
				uhrtk.gfbad(xmlWriter, (kqgjq)((object)value));
				return;
			}
			// Each helper receives the caller's writer, not a new one. Anything the helper emits
			// therefore lands at the writer's current position, in order with whatever the caller
			// wrote before and writes after this call.
			if (value.GetType() == typeof(eppfl))
			{
				kmsnt.ksynh(xmlWriter, (eppfl)((object)value));
				return;
			}
			if (value.GetType() == typeof(pqrzl))
			{
				lzvrx.xhceb(xmlWriter, (pqrzl)((object)value));
				return;
			}
			if (value.GetType() == typeof(kdhyw))
			{
				funij.yoija(xmlWriter, (kdhyw)((object)value));
				return;
			}
			if (value.GetType() == typeof(zhhbx))
			{
				qutem.kuyof(xmlWriter, (zhhbx)((object)value));
				return;
			}
			if (value.GetType() == typeof(gksfq))
			{
				embch.qjcoq(xmlWriter, (gksfq)((object)value));
				return;
			}
			if (value.GetType() == typeof(tbelx))
			{
				uybws.ktzgh(xmlWriter, (tbelx)((object)value));
				return;
			}
			if (value.GetType() == typeof(qdnps))
			{
				gjbrl.sizlx(xmlWriter, (qdnps)((object)value));
				return;
			}
			if (value.GetType() == typeof(inqdg))
			{
				ntcgk.aqdro(xmlWriter, (inqdg)((object)value));
				return;
			}
			if (value.GetType() == typeof(xakta))
			{
				gtirb.ufkhq(xmlWriter, (xakta)((object)value));
				return;
			}
			if (value.GetType() == typeof(rvmbs))
			{
				uegzd.yilbi(xmlWriter, (rvmbs)((object)value));
				return;
			}
			// This final branch has no return, and that changes nothing because the method ends
			// right after it. If the value's type matches none of the tested types, control
			// reaches the end and returns normally with no helper called. The method returns void
			// and raises nothing in that case, so a caller cannot tell from the call alone whether
			// any output was produced.
			if (value.GetType() == typeof(ftjsq))
			{
				jphpv.kaulm(xmlWriter, (ftjsq)((object)value));
			}
		}
	}
}
