/*
 * Sends a boxed enum value to the XML-writing routine for its type. WriteEnum compares the value's
 * exact runtime type against a fixed chain of enum types. On the first match it unboxes the value
 * and passes the XmlWriter and the typed value to the static method paired with that type. The
 * class keeps no state, so calls are independent and need no set-up or ordering beyond the writer
 * being where the caller wants output. Control leaves through the return of the matching branch,
 * or falls off the end when nothing matches, and this method itself never writes to the writer.
 */
using System;
using System.Xml;

namespace vhsdr
{
	/// <summary>
	/// The class has one static entry point and no fields or instance members, so it only holds the
	/// dispatch chain.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Precondition: value must be non-null, because the first test calls value.GetType(), and
		/// a null would throw NullReferenceException before any branch runs. The writer argument is
		/// not examined here but forwarded as-is, so a null writer only reaches whichever paired
		/// method is chosen.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Each test uses exact Type equality rather than is or IsAssignableFrom. This works
			// for enums because no type can derive from an enum, so GetType() on a boxed enum
			// yields the declared enum type. Example: for a boxed gociq value, this test compares
			// gociq with naqrp, fails, and control moves to the next branch.
			if (value.GetType() == typeof(naqrp))
			{
				// The double cast first views the Enum reference as object and then unboxes it to
				// naqrp. Because the type test above has already succeeded, the unboxing cannot
				// throw InvalidCastException.
				tgzok.cepqh(writer, (naqrp)(object)value);
				// Returning here ends the search at the first match. At most one paired method is
				// called per invocation, and the remaining comparisons are skipped.
				return;
			}
			// Continuing the gociq example: this comparison succeeds, the value is unboxed to
			// gociq, zhsnh.stiik receives the writer and the value, and the return below ends the
			// call before any later test.
			if (value.GetType() == typeof(gociq))
			{
				zhsnh.stiik(writer, (gociq)(object)value);
				return;
			}
			if (value.GetType() == typeof(rhszz))
			{
				pmvwh.yxoar(writer, (rhszz)(object)value);
				return;
			}
			if (value.GetType() == typeof(phyyn))
			{
				tnjni.gaopq(writer, (phyyn)(object)value);
				return;
			}
			if (value.GetType() == typeof(gvkmv))
			{
				wdcpq.edcym(writer, (gvkmv)(object)value);
				return;
			}
			if (value.GetType() == typeof(jrgsl))
			{
				richg.lexgw(writer, (jrgsl)(object)value);
				return;
			}
			if (value.GetType() == typeof(tsvyp))
			{
				onixs.oujmw(writer, (tsvyp)(object)value);
				return;
			}
			if (value.GetType() == typeof(ptfiy))
			{
				rpxmq.dwngz(writer, (ptfiy)(object)value);
				return;
			}
			if (value.GetType() == typeof(zatbw))
			{
				ptlbn.zqxpq(writer, (zatbw)(object)value);
				return;
			}
			if (value.GetType() == typeof(eanrr))
			{
				gmixv.lgcdn(writer, (eanrr)(object)value);
				return;
			}
			if (value.GetType() == typeof(vpdwg))
			{
				fxvzv.frisy(writer, (vpdwg)(object)value);
				return;
			}
			if (value.GetType() == typeof(balwt))
			{
				triqm.xspsb(writer, (balwt)(object)value);
				return;
			}
			if (value.GetType() == typeof(dnbpj))
			{
				rbfpq.ymepp(writer, (dnbpj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ksjaw))
			{
				ngoua.kwuny(writer, (ksjaw)(object)value);
				return;
			}
			if (value.GetType() == typeof(qreoh))
			{
				jwynp.ysiui(writer, (qreoh)(object)value);
				return;
			}
			if (value.GetType() == typeof(lellp))
			{
				tgkre.gqmoa(writer, (lellp)(object)value);
				return;
			}
			if (value.GetType() == typeof(imayn))
			{
				rsxqq.wohnh(writer, (imayn)(object)value);
				return;
			}
			if (value.GetType() == typeof(aeksl))
			{
				oviph.rfegd(writer, (aeksl)(object)value);
				return;
			}
			if (value.GetType() == typeof(qqgvs))
			{
				kxogo.cdaeh(writer, (qqgvs)(object)value);
				return;
			}
			// This branch names its enum by full namespace, so it matches only
			// Rebex.Exchange.SensitivityChoicesType. An enum with the same simple name in another
			// namespace is a different Type and would fall through this test.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The same check-then-unbox pattern applies here. The paired method receives a
				// strongly typed value, so no further conversion is needed at the call.
				assvt.ufwmq(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(kbxqb))
			{
				vfhqt.uqaex(writer, (kbxqb)(object)value);
				return;
			}
			if (value.GetType() == typeof(dqczc))
			{
				cnkjb.oiwrb(writer, (dqczc)(object)value);
				return;
			}
			if (value.GetType() == typeof(hjuwb))
			{
				ebjjl.fcgiu(writer, (hjuwb)(object)value);
				return;
			}
			if (value.GetType() == typeof(jvokb))
			{
				vwkue.mkkrm(writer, (jvokb)(object)value);
				return;
			}
			if (value.GetType() == typeof(ekkok))
			{
				cwach.xayax(writer, (ekkok)(object)value);
				return;
			}
			if (value.GetType() == typeof(hmnik))
			{
				ggnem.tfhmw(writer, (hmnik)(object)value);
				return;
			}
			if (value.GetType() == typeof(palkc))
			{
				hgukm.iiaww(writer, (palkc)(object)value);
				return;
			}
			if (value.GetType() == typeof(gdfuf))
			{
				xarwn.syiro(writer, (gdfuf)(object)value);
				return;
			}
			if (value.GetType() == typeof(ajhyz))
			{
				uqyfe.eymaf(writer, (ajhyz)(object)value);
				return;
			}
			if (value.GetType() == typeof(qsnew))
			{
				vuwkb.oqakq(writer, (qsnew)(object)value);
				return;
			}
			if (value.GetType() == typeof(mvwzp))
			{
				iorep.nuwgd(writer, (mvwzp)(object)value);
				return;
			}
			if (value.GetType() == typeof(njndw))
			{
				koepk.zzhdh(writer, (njndw)(object)value);
				return;
			}
			if (value.GetType() == typeof(ljmwo))
			{
				llytn.tgtgz(writer, (ljmwo)(object)value);
				return;
			}
			if (value.GetType() == typeof(zsuya))
			{
				jhvyb.jdasf(writer, (zsuya)(object)value);
				return;
			}
			if (value.GetType() == typeof(izens))
			{
				qhacv.ankhx(writer, (izens)(object)value);
				return;
			}
			if (value.GetType() == typeof(blcvy))
			{
				zujwq.dyqop(writer, (blcvy)(object)value);
				return;
			}
			if (value.GetType() == typeof(pqzjg))
			{
				hvorh.qcivl(writer, (pqzjg)(object)value);
				return;
			}
			if (value.GetType() == typeof(beddv))
			{
				ryxcl.gybvx(writer, (beddv)(object)value);
				return;
			}
			// The method returns void and reports no outcome, so a caller cannot tell from here
			// whether any paired method ran. Code that must confirm output has to inspect the
			// written XML or check the value's type itself.
			if (value.GetType() == typeof(cbxwh))
			{
				iykwf.suysj(writer, (cbxwh)(object)value);
				return;
			}
			if (value.GetType() == typeof(eiggp))
			{
				shtag.gplii(writer, (eiggp)(object)value);
				return;
			}
			if (value.GetType() == typeof(bpwog))
			{
				rdksx.tedzd(writer, (bpwog)(object)value);
				return;
			}
			if (value.GetType() == typeof(kogrr))
			{
				htwcd.ummpp(writer, (kogrr)(object)value);
				return;
			}
			if (value.GetType() == typeof(knsxe))
			{
				ykcle.lwkmy(writer, (knsxe)(object)value);
				return;
			}
			if (value.GetType() == typeof(ebllm))
			{
				imuxs.bfqko(writer, (ebllm)(object)value);
				return;
			}
			if (value.GetType() == typeof(wgyak))
			{
				qodcb.obdti(writer, (wgyak)(object)value);
				return;
			}
			if (value.GetType() == typeof(ngsvw))
			{
				cnavv.dmymm(writer, (ngsvw)(object)value);
				return;
			}
			if (value.GetType() == typeof(orsjg))
			{
				iapfv.fgawb(writer, (orsjg)(object)value);
				return;
			}
			if (value.GetType() == typeof(aneyu))
			{
				lxlev.xwqbg(writer, (aneyu)(object)value);
				return;
			}
			if (value.GetType() == typeof(uglwi))
			{
				qtnfp.lzesz(writer, (uglwi)(object)value);
				return;
			}
			if (value.GetType() == typeof(jtsxv))
			{
				ioqef.sgpkq(writer, (jtsxv)(object)value);
				return;
			}
			if (value.GetType() == typeof(jgven))
			{
				kkjag.nmfxv(writer, (jgven)(object)value);
				return;
			}
			if (value.GetType() == typeof(pxbrn))
			{
				auocb.wspqv(writer, (pxbrn)(object)value);
				return;
			}
			if (value.GetType() == typeof(vmlty))
			{
				xojhd.dwflg(writer, (vmlty)(object)value);
				return;
			}
			if (value.GetType() == typeof(cupte))
			{
				egdgo.ikyqr(writer, (cupte)(object)value);
				return;
			}
			if (value.GetType() == typeof(hiipa))
			{
				luwyd.kivsq(writer, (hiipa)(object)value);
				return;
			}
			if (value.GetType() == typeof(htwqi))
			{
				ujxli.nvxvf(writer, (htwqi)(object)value);
				return;
			}
			if (value.GetType() == typeof(lfmwk))
			{
				vtemp.bofet(writer, (lfmwk)(object)value);
				return;
			}
			if (value.GetType() == typeof(fkwwp))
			{
				auiow.vnprp(writer, (fkwwp)(object)value);
				return;
			}
			if (value.GetType() == typeof(qgaxh))
			{
				yduhm.ejald(writer, (qgaxh)(object)value);
				return;
			}
			if (value.GetType() == typeof(fgwey))
			{
				mrffq.jdfrp(writer, (fgwey)(object)value);
				return;
			}
			if (value.GetType() == typeof(igejr))
			{
				ykvot.mwvgi(writer, (igejr)(object)value);
				return;
			}
			if (value.GetType() == typeof(ewxvb))
			{
				beiyr.iecsj(writer, (ewxvb)(object)value);
				return;
			}
			if (value.GetType() == typeof(golrz))
			{
				absts.hmnjo(writer, (golrz)(object)value);
				return;
			}
			if (value.GetType() == typeof(jsghb))
			{
				qatdn.uavce(writer, (jsghb)(object)value);
				return;
			}
			// Branch order affects only cost, because the chain is a linear scan. A value whose
			// type is tested near the end, such as chlhc, passes through every earlier comparison
			// before it matches.
			if (value.GetType() == typeof(zynrx))
			{
				tdvij.ofyuv(writer, (zynrx)(object)value);
				return;
			}
			if (value.GetType() == typeof(gzhou))
			{
				bcago.mvhri(writer, (gzhou)(object)value);
				return;
			}
			if (value.GetType() == typeof(fctuh))
			{
				rlfgh.zlbhs(writer, (fctuh)(object)value);
				return;
			}
			if (value.GetType() == typeof(pmdmb))
			{
				ymzkq.wrkbx(writer, (pmdmb)(object)value);
				return;
			}
			if (value.GetType() == typeof(srnlc))
			{
				olwwj.wnhfb(writer, (srnlc)(object)value);
				return;
			}
			if (value.GetType() == typeof(rfcxn))
			{
				rkmbg.iazlo(writer, (rfcxn)(object)value);
				return;
			}
			if (value.GetType() == typeof(aafgy))
			{
				eyrah.vrvyv(writer, (aafgy)(object)value);
				return;
			}
			if (value.GetType() == typeof(tszqt))
			{
				hmmdb.zsenr(writer, (tszqt)(object)value);
				return;
			}
			if (value.GetType() == typeof(uvniu))
			{
				dmrmv.nhsvs(writer, (uvniu)(object)value);
				return;
			}
			if (value.GetType() == typeof(ynevb))
			{
				ywaou.mvmyh(writer, (ynevb)(object)value);
				return;
			}
			if (value.GetType() == typeof(gneoa))
			{
				tebbe.hqtsq(writer, (gneoa)(object)value);
				return;
			}
			if (value.GetType() == typeof(zkrpj))
			{
				rdzyt.macgy(writer, (zkrpj)(object)value);
				return;
			}
			if (value.GetType() == typeof(grdpg))
			{
				lzeeq.ypezc(writer, (grdpg)(object)value);
				return;
			}
			if (value.GetType() == typeof(imzpx))
			{
				pwnha.dcggo(writer, (imzpx)(object)value);
				return;
			}
			// Unboxing copies the enum value out of its box, so the paired method works on its own
			// copy and the boxed Enum argument is left unchanged.
			if (value.GetType() == typeof(brjfl))
			{
				kwpcr.letbz(writer, (brjfl)(object)value);
				return;
			}
			if (value.GetType() == typeof(cwhow))
			{
				mqytc.kggxi(writer, (cwhow)(object)value);
				return;
			}
			if (value.GetType() == typeof(enpoi))
			{
				hmwcw.ndomx(writer, (enpoi)(object)value);
				return;
			}
			if (value.GetType() == typeof(myika))
			{
				ejmbu.lustl(writer, (myika)(object)value);
				return;
			}
			if (value.GetType() == typeof(luxfz))
			{
				izjka.rjmwc(writer, (luxfz)(object)value);
				return;
			}
			if (value.GetType() == typeof(ceifw))
			{
				wovrm.mxoxp(writer, (ceifw)(object)value);
				return;
			}
			if (value.GetType() == typeof(mxjzn))
			{
				udozl.fmhns(writer, (mxjzn)(object)value);
				return;
			}
			if (value.GetType() == typeof(ohblq))
			{
				whodk.gbhrm(writer, (ohblq)(object)value);
				return;
			}
			if (value.GetType() == typeof(lmhov))
			{
				ewauv.yefas(writer, (lmhov)(object)value);
				return;
			}
			if (value.GetType() == typeof(axpum))
			{
				unzfd.qeahx(writer, (axpum)(object)value);
				return;
			}
			if (value.GetType() == typeof(xxgzu))
			{
				nbxjj.hwzqk(writer, (xxgzu)(object)value);
				return;
			}
			if (value.GetType() == typeof(clpyv))
			{
				asyrd.vexmj(writer, (clpyv)(object)value);
				return;
			}
			if (value.GetType() == typeof(xnhcv))
			{
				bzzwt.msjpb(writer, (xnhcv)(object)value);
				return;
			}
			if (value.GetType() == typeof(lszws))
			{
				bxujk.nitxt(writer, (lszws)(object)value);
				return;
			}
			if (value.GetType() == typeof(tybta))
			{
				tnpws.udoqb(writer, (tybta)(object)value);
				return;
			}
			if (value.GetType() == typeof(bdwnj))
			{
				qyewd.etghz(writer, (bdwnj)(object)value);
				return;
			}
			if (value.GetType() == typeof(fctuu))
			{
				phmeg.xfhrx(writer, (fctuu)(object)value);
				return;
			}
			if (value.GetType() == typeof(phavj))
			{
				rdgkv.prugt(writer, (phavj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ktovf))
			{
				pppuq.qxnar(writer, (ktovf)(object)value);
				return;
			}
			if (value.GetType() == typeof(urflz))
			{
				rslvn.kvzwo(writer, (urflz)(object)value);
				return;
			}
			// Unboxing does not validate the value against the enum's named members. Flag
			// combinations or numeric values with no named member still unbox without error, and
			// how they are written depends entirely on the paired method.
			if (value.GetType() == typeof(qwrrd))
			{
				ioojc.njezn(writer, (qwrrd)(object)value);
				return;
			}
			if (value.GetType() == typeof(woiqh))
			{
				yjzod.jpiea(writer, (woiqh)(object)value);
				return;
			}
			if (value.GetType() == typeof(fbhsd))
			{
				qnzns.yxaed(writer, (fbhsd)(object)value);
				return;
			}
			if (value.GetType() == typeof(fpzxo))
			{
				ykocf.tgpry(writer, (fpzxo)(object)value);
				return;
			}
			if (value.GetType() == typeof(rmpjg))
			{
				hgiad.elcxv(writer, (rmpjg)(object)value);
				return;
			}
			if (value.GetType() == typeof(gxzfr))
			{
				xzoay.sifhm(writer, (gxzfr)(object)value);
				return;
			}
			if (value.GetType() == typeof(krbot))
			{
				ekmbt.zggth(writer, (krbot)(object)value);
				return;
			}
			if (value.GetType() == typeof(utbwd))
			{
				fvsxe.vtxmo(writer, (utbwd)(object)value);
				return;
			}
			if (value.GetType() == typeof(wibfs))
			{
				iarux.eoxks(writer, (wibfs)(object)value);
				return;
			}
			if (value.GetType() == typeof(xzion))
			{
				ylafb.ozyne(writer, (xzion)(object)value);
				return;
			}
			if (value.GetType() == typeof(wbwgm))
			{
				weuvk.yqvgf(writer, (wbwgm)(object)value);
				return;
			}
			if (value.GetType() == typeof(wzfpq))
			{
				flnuf.btoya(writer, (wzfpq)(object)value);
				return;
			}
			if (value.GetType() == typeof(vmksf))
			{
				yahbh.khnov(writer, (vmksf)(object)value);
				return;
			}
			if (value.GetType() == typeof(ptgpm))
			{
				hxocg.wuryx(writer, (ptgpm)(object)value);
				return;
			}
			if (value.GetType() == typeof(ssctl))
			{
				wqmly.ycean(writer, (ssctl)(object)value);
				return;
			}
			if (value.GetType() == typeof(hwspu))
			{
				mgktn.sskjz(writer, (hwspu)(object)value);
				return;
			}
			if (value.GetType() == typeof(rzwob))
			{
				bxpcr.gwcdd(writer, (rzwob)(object)value);
				return;
			}
			if (value.GetType() == typeof(nqdkt))
			{
				sznjh.xkkxc(writer, (nqdkt)(object)value);
				return;
			}
			if (value.GetType() == typeof(iqvjy))
			{
				fejno.hstyd(writer, (iqvjy)(object)value);
				return;
			}
			if (value.GetType() == typeof(qaabv))
			{
				vtbfm.jxsgj(writer, (qaabv)(object)value);
				return;
			}
			if (value.GetType() == typeof(hevtv))
			{
				alnsd.kqkel(writer, (hevtv)(object)value);
				return;
			}
			if (value.GetType() == typeof(qemnl))
			{
				zhtpk.oawsh(writer, (qemnl)(object)value);
				return;
			}
			if (value.GetType() == typeof(fuqlu))
			{
				nryxf.odrzi(writer, (fuqlu)(object)value);
				return;
			}
			if (value.GetType() == typeof(gmhcs))
			{
				axhao.xgeym(writer, (gmhcs)(object)value);
				return;
			}
			if (value.GetType() == typeof(whbdn))
			{
				zlbwg.jshfb(writer, (whbdn)(object)value);
				return;
			}
			if (value.GetType() == typeof(pwocg))
			{
				gjzjz.bmydu(writer, (pwocg)(object)value);
				return;
			}
			if (value.GetType() == typeof(pshwl))
			{
				rvkns.ajfzj(writer, (pshwl)(object)value);
				return;
			}
			if (value.GetType() == typeof(wwkmu))
			{
				oirro.nvdef(writer, (wwkmu)(object)value);
				return;
			}
			if (value.GetType() == typeof(vwqty))
			{
				amahz.ofmli(writer, (vwqty)(object)value);
				return;
			}
			// This is the last branch in the chain. A value of any enum type not listed above, for
			// example System.DayOfWeek, fails every comparison and returns silently at the end of
			// the method without any call being made with the writer. A new enum that needs XML
			// output must therefore get its own branch here.
			if (value.GetType() == typeof(chlhc))
			{
				mbexm.phekl(writer, (chlhc)(object)value);
				return;
			}
		}
	}
}
