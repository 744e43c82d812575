/*
 * Writes an enumeration value to an XmlWriter by finding its exact runtime type in a fixed chain
 * of 128 type tests and handing the writer and the value, cast to that type, to that type's own
 * static writing method. Control passes through in one direction: the caller gives a writer and a
 * boxed enum, the first test that matches makes its call, and the method then returns. The class
 * keeps no fields, so calls share no state and need no set-up order. A value whose type matches
 * none of the tests falls through, and nothing is written.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using evzpv;
using Rebex.Exchange;

namespace evzpv
{
	/// <summary>
	/// Writes an enumeration value to XML using the writer for its type.
	/// </summary>
	internal class wmtyi
	{
		/// <summary>
		/// The class has no fields and bdrtu is static, so an instance carries no state and is not
		/// needed to call bdrtu.
		/// </summary>
		public wmtyi()
		{
		}

		/// <summary>
		/// Gets its result only by delegating: it writes nothing to w itself and passes w on
		/// unchanged, so the output's content, its position and any element nesting all come from
		/// the chosen callee. Precondition: value must not be null, because the first test calls
		/// value.GetType() on it, which throws NullReferenceException for a null reference. w is
		/// not checked here. If the type matches no test, the method returns without writing
		/// anything and without throwing.
		/// </summary>
		public static void bdrtu(XmlWriter w, Enum value)
		{
			// The Type objects are compared with ==, so only an exact type match selects a branch.
			// GetType() runs again in each test, so a value that matches late costs one call and
			// one comparison per earlier test. Example: a value of type ukjmy matches here, goes
			// to akcza.wpkhp, and none of the later tests are evaluated.
			if (value.GetType() == typeof(ukjmy))
			{
				// (Enum)value does not change the value, because value is already typed as Enum.
				// The outer cast unboxes the value to the concrete enum type. The unboxing
				// succeeds because the test just above confirmed that exact runtime type, and the
				// callee then gets a typed enum value instead of an object.
				akcza.wpkhp(w, (ukjmy)(Enum)value);
			}
			else if (value.GetType() == typeof(szcbj))
			{
				// Worked trace: a value of type szcbj fails the ukjmy test, matches here on the
				// second comparison, and is written by frduj.recse. The chain stops after the
				// first match, so at most one callee writes to w for each call.
				frduj.recse(w, (szcbj)(Enum)value);
			}
			else if (value.GetType() == typeof(cmicb))
			{
				kadpt.xwsjo(w, (cmicb)(Enum)value);
			}
			else if (value.GetType() == typeof(zhzzy))
			{
				zecvs.wluei(w, (zhzzy)(Enum)value);
			}
			else if (value.GetType() == typeof(rohjy))
			{
				voiqu.ezupd(w, (rohjy)(Enum)value);
			}
			else if (value.GetType() == typeof(eubqu))
			{
				jskjt.btxkb(w, (eubqu)(Enum)value);
			}
			else if (value.GetType() == typeof(vqkeh))
			{
				aklxw.dymvh(w, (vqkeh)(Enum)value);
			}
			else if (value.GetType() == typeof(vubrk))
			{
				fkple.vgwsd(w, (vubrk)(Enum)value);
			}
			else if (value.GetType() == typeof(ufitr))
			{
				ewazs.jicmd(w, (ufitr)(Enum)value);
			}
			else if (value.GetType() == typeof(tfyyj))
			{
				// Each branch follows the same pattern: test the exact type, unbox to that type,
				// and call that type's writer with the same w. Only the pairing between enum type
				// and callee differs from one branch to the next.
				fjdyl.qyesm(w, (tfyyj)(Enum)value);
			}
			else if (value.GetType() == typeof(vsjqu))
			{
				xqrzu.hwsgx(w, (vsjqu)(Enum)value);
			}
			else if (value.GetType() == typeof(pktss))
			{
				kzqxi.kegbb(w, (pktss)(Enum)value);
			}
			else if (value.GetType() == typeof(vpsxi))
			{
				xwstd.yfqqf(w, (vpsxi)(Enum)value);
			}
			else if (value.GetType() == typeof(ksgzx))
			{
				cfkoq.gzved(w, (ksgzx)(Enum)value);
			}
			else if (value.GetType() == typeof(vyudn))
			{
				vjavw.rifrp(w, (vyudn)(Enum)value);
			}
			else if (value.GetType() == typeof(zggqr))
			{
				cyghi.lzyyn(w, (zggqr)(Enum)value);
			}
			else if (value.GetType() == typeof(uueyl))
			{
				kbibx.fxckr(w, (uueyl)(Enum)value);
			}
			else if (value.GetType() == typeof(fjbmk))
			{
				vkkea.sgydm(w, (fjbmk)(Enum)value);
			}
			else if (value.GetType() == typeof(dnwit))
			{
				pttoy.kbaho(w, (dnwit)(Enum)value);
			}
			else if (value.GetType() == typeof(SensitivityChoicesType))
			{
				// SensitivityChoicesType is a type from the imported Rebex.Exchange namespace. It
				// is dispatched the same way as the other types, to xfoki.ustgz.
				xfoki.ustgz(w, (SensitivityChoicesType)(Enum)value);
			}
			else if (value.GetType() == typeof(zqixl))
			{
				ivdtt.dhkxd(w, (zqixl)(Enum)value);
			}
			else if (value.GetType() == typeof(oppyb))
			{
				xmfoh.ipvjt(w, (oppyb)(Enum)value);
			}
			else if (value.GetType() == typeof(rbzoh))
			{
				ybaxc.ocwya(w, (rbzoh)(Enum)value);
			}
			else if (value.GetType() == typeof(qdaba))
			{
				ixaiv.sqxzp(w, (qdaba)(Enum)value);
			}
			else if (value.GetType() == typeof(hrjjk))
			{
				mqnqu.fdupp(w, (hrjjk)(Enum)value);
			}
			else if (value.GetType() == typeof(maudc))
			{
				ibzos.mwqar(w, (maudc)(Enum)value);
			}
			else if (value.GetType() == typeof(nkcph))
			{
				fnker.alvww(w, (nkcph)(Enum)value);
			}
			else if (value.GetType() == typeof(prpao))
			{
				zqioq.aukqq(w, (prpao)(Enum)value);
			}
			else if (value.GetType() == typeof(pqdmq))
			{
				bbzdm.inupm(w, (pqdmq)(Enum)value);
			}
			else if (value.GetType() == typeof(oipqt))
			{
				qwfms.tskfn(w, (oipqt)(Enum)value);
			}
			else if (value.GetType() == typeof(iuugk))
			{
				ievid.enwbq(w, (iuugk)(Enum)value);
			}
			else if (value.GetType() == typeof(gltzz))
			{
				tqnzy.scmzo(w, (gltzz)(Enum)value);
			}
			else if (value.GetType() == typeof(itfpo))
			{
				pfjbu.lbkzn(w, (itfpo)(Enum)value);
			}
			else if (value.GetType() == typeof(fcnuf))
			{
				nupxp.aextl(w, (fcnuf)(Enum)value);
			}
			else if (value.GetType() == typeof(rzekq))
			{
				xdavy.ibqqb(w, (rzekq)(Enum)value);
			}
			else if (value.GetType() == typeof(tegbv))
			{
				elvoj.adlte(w, (tegbv)(Enum)value);
			}
			else if (value.GetType() == typeof(zzgfs))
			{
				zkjhq.yjzan(w, (zzgfs)(Enum)value);
			}
			else if (value.GetType() == typeof(ydlgu))
			{
				lolbo.uaygv(w, (ydlgu)(Enum)value);
			}
			else if (value.GetType() == typeof(ylrjg))
			{
				olezn.vtlvi(w, (ylrjg)(Enum)value);
			}
			else if (value.GetType() == typeof(adeso))
			{
				zcjyq.sxiwi(w, (adeso)(Enum)value);
			}
			else if (value.GetType() == typeof(rrhrh))
			{
				mzrte.qnyrh(w, (rrhrh)(Enum)value);
			}
			else if (value.GetType() == typeof(hbgox))
			{
				fkeaj.pvxay(w, (hbgox)(Enum)value);
			}
			else if (value.GetType() == typeof(lygbo))
			{
				qatrs.yyfav(w, (lygbo)(Enum)value);
			}
			else if (value.GetType() == typeof(xrcva))
			{
				nxeaa.hqgef(w, (xrcva)(Enum)value);
			}
			else if (value.GetType() == typeof(gyccw))
			{
				// Where a type sits in the chain changes only how many comparisons run before it
				// matches, not what gets written. If the same type were tested twice, only the
				// first of those branches could ever be reached.
				bpvxq.rgbpx(w, (gyccw)(Enum)value);
			}
			else if (value.GetType() == typeof(ihowa))
			{
				gllek.ybzpj(w, (ihowa)(Enum)value);
			}
			else if (value.GetType() == typeof(umxmq))
			{
				uhvbz.pomkg(w, (umxmq)(Enum)value);
			}
			else if (value.GetType() == typeof(tmgqk))
			{
				qkyna.vmcbv(w, (tmgqk)(Enum)value);
			}
			else if (value.GetType() == typeof(cwbki))
			{
				ecmhw.hpdvb(w, (cwbki)(Enum)value);
			}
			else if (value.GetType() == typeof(cvybw))
			{
				dsxmm.omqva(w, (cvybw)(Enum)value);
			}
			else if (value.GetType() == typeof(dytzh))
			{
				xdhkd.xjfhj(w, (dytzh)(Enum)value);
			}
			else if (value.GetType() == typeof(acgwf))
			{
				jimut.gtldu(w, (acgwf)(Enum)value);
			}
			else if (value.GetType() == typeof(giosm))
			{
				omyss.yroui(w, (giosm)(Enum)value);
			}
			else if (value.GetType() == typeof(qujbg))
			{
				hhrng.whdua(w, (qujbg)(Enum)value);
			}
			else if (value.GetType() == typeof(gsgst))
			{
				mevrg.hldzi(w, (gsgst)(Enum)value);
			}
			else if (value.GetType() == typeof(lwwel))
			{
				ircal.fsene(w, (lwwel)(Enum)value);
			}
			else if (value.GetType() == typeof(alsnd))
			{
				mzqeh.ysgch(w, (alsnd)(Enum)value);
			}
			else if (value.GetType() == typeof(yjhqd))
			{
				pmwbc.zcgji(w, (yjhqd)(Enum)value);
			}
			else if (value.GetType() == typeof(wxvpx))
			{
				dvfau.fdokl(w, (wxvpx)(Enum)value);
			}
			else if (value.GetType() == typeof(hsjqq))
			{
				wyfan.xlozt(w, (hsjqq)(Enum)value);
			}
			else if (value.GetType() == typeof(ercwv))
			{
				phxxw.vabei(w, (ercwv)(Enum)value);
			}
			else if (value.GetType() == typeof(dhwbw))
			{
				qgsrb.xklwt(w, (dhwbw)(Enum)value);
			}
			else if (value.GetType() == typeof(aikqq))
			{
				aidvy.trlmx(w, (aikqq)(Enum)value);
			}
			else if (value.GetType() == typeof(zigzy))
			{
				xqwzp.aowae(w, (zigzy)(Enum)value);
			}
			else if (value.GetType() == typeof(kjpfl))
			{
				kmlwc.unbdv(w, (kjpfl)(Enum)value);
			}
			else if (value.GetType() == typeof(sookp))
			{
				yhkmc.pgvtd(w, (sookp)(Enum)value);
			}
			else if (value.GetType() == typeof(ntvqs))
			{
				ssosf.ibumh(w, (ntvqs)(Enum)value);
			}
			else if (value.GetType() == typeof(dehsm))
			{
				gsjmd.hdfvr(w, (dehsm)(Enum)value);
			}
			else if (value.GetType() == typeof(ezvlq))
			{
				flrhs.kaese(w, (ezvlq)(Enum)value);
			}
			else if (value.GetType() == typeof(fdqpo))
			{
				// To let a new enum type be written, it needs its own branch. Without one, its
				// values reach the end of the chain and produce no output, and no error is
				// reported to the caller.
				dsmyy.qcaih(w, (fdqpo)(Enum)value);
			}
			else if (value.GetType() == typeof(wmwoc))
			{
				nebjn.uqxqp(w, (wmwoc)(Enum)value);
			}
			else if (value.GetType() == typeof(rtsro))
			{
				uukpy.csoqo(w, (rtsro)(Enum)value);
			}
			else if (value.GetType() == typeof(brwle))
			{
				qhwts.qnvoq(w, (brwle)(Enum)value);
			}
			else if (value.GetType() == typeof(etvdx))
			{
				xwhci.svgpe(w, (etvdx)(Enum)value);
			}
			else if (value.GetType() == typeof(irhlg))
			{
				biemf.rwomr(w, (irhlg)(Enum)value);
			}
			else if (value.GetType() == typeof(gszwg))
			{
				wfbln.flfee(w, (gszwg)(Enum)value);
			}
			else if (value.GetType() == typeof(wkhqo))
			{
				bpodd.exczy(w, (wkhqo)(Enum)value);
			}
			else if (value.GetType() == typeof(cgvsn))
			{
				lkrfp.hcazq(w, (cgvsn)(Enum)value);
			}
			else if (value.GetType() == typeof(zvefi))
			{
				uhobk.vdijx(w, (zvefi)(Enum)value);
			}
			else if (value.GetType() == typeof(hdycc))
			{
				ejyvx.bxeec(w, (hdycc)(Enum)value);
			}
			else if (value.GetType() == typeof(rjekb))
			{
				xryss.smriy(w, (rjekb)(Enum)value);
			}
			else if (value.GetType() == typeof(qubzz))
			{
				kxkrs.yfmzx(w, (qubzz)(Enum)value);
			}
			else if (value.GetType() == typeof(baksm))
			{
				fqudj.slhle(w, (baksm)(Enum)value);
			}
			else if (value.GetType() == typeof(uaglr))
			{
				mkqhu.xxkku(w, (uaglr)(Enum)value);
			}
			else if (value.GetType() == typeof(wtnue))
			{
				glnea.gmemz(w, (wtnue)(Enum)value);
			}
			else if (value.GetType() == typeof(xebpd))
			{
				cuhwa.vhdbw(w, (xebpd)(Enum)value);
			}
			else if (value.GetType() == typeof(jcbxv))
			{
				zwume.vzkfj(w, (jcbxv)(Enum)value);
			}
			else if (value.GetType() == typeof(kyuny))
			{
				kepqf.vzdkp(w, (kyuny)(Enum)value);
			}
			else if (value.GetType() == typeof(boqdc))
			{
				mwsxn.duebm(w, (boqdc)(Enum)value);
			}
			else if (value.GetType() == typeof(tvdib))
			{
				vplrb.lgsmx(w, (tvdib)(Enum)value);
			}
			else if (value.GetType() == typeof(xydyv))
			{
				cbptf.jzjnx(w, (xydyv)(Enum)value);
			}
			else if (value.GetType() == typeof(lbjxc))
			{
				qevwp.cwsrq(w, (lbjxc)(Enum)value);
			}
			else if (value.GetType() == typeof(utpqs))
			{
				afbjl.qjxlr(w, (utpqs)(Enum)value);
			}
			else if (value.GetType() == typeof(qzhlu))
			{
				ydjdd.utyjw(w, (qzhlu)(Enum)value);
			}
			else if (value.GetType() == typeof(imuqz))
			{
				// The writer is handed on with its current state. Whatever element or attribute
				// context w is in when bdrtu is called is the context in which the callee writes,
				// because this method opens and closes nothing.
				eukzx.bqgjr(w, (imuqz)(Enum)value);
			}
			else if (value.GetType() == typeof(gyoot))
			{
				qdjbf.osxew(w, (gyoot)(Enum)value);
			}
			else if (value.GetType() == typeof(ojrzk))
			{
				dikty.cmdma(w, (ojrzk)(Enum)value);
			}
			else if (value.GetType() == typeof(vqknj))
			{
				zsofa.gmznx(w, (vqknj)(Enum)value);
			}
			else if (value.GetType() == typeof(oprks))
			{
				ncjmi.qtavo(w, (oprks)(Enum)value);
			}
			else if (value.GetType() == typeof(zkkvc))
			{
				vbqln.ewxto(w, (zkkvc)(Enum)value);
			}
			else if (value.GetType() == typeof(xxdeb))
			{
				migdn.kjcfm(w, (xxdeb)(Enum)value);
			}
			else if (value.GetType() == typeof(orbdv))
			{
				jgrit.nprcw(w, (orbdv)(Enum)value);
			}
			else if (value.GetType() == typeof(llwwp))
			{
				parlf.yiacf(w, (llwwp)(Enum)value);
			}
			else if (value.GetType() == typeof(eebid))
			{
				jrrbm.oeppy(w, (eebid)(Enum)value);
			}
			else if (value.GetType() == typeof(qakeg))
			{
				vqifm.yvgfm(w, (qakeg)(Enum)value);
			}
			else if (value.GetType() == typeof(xxzhe))
			{
				kwnit.uosmv(w, (xxzhe)(Enum)value);
			}
			else if (value.GetType() == typeof(huhhe))
			{
				tmhit.fwmjp(w, (huhhe)(Enum)value);
			}
			else if (value.GetType() == typeof(iwnjk))
			{
				fzeuk.sgfzh(w, (iwnjk)(Enum)value);
			}
			else if (value.GetType() == typeof(rdvwd))
			{
				cnqfw.vuzsl(w, (rdvwd)(Enum)value);
			}
			else if (value.GetType() == typeof(dbfmj))
			{
				qoeoa.ojpvv(w, (dbfmj)(Enum)value);
			}
			else if (value.GetType() == typeof(qsxmb))
			{
				fgpkv.inueo(w, (qsxmb)(Enum)value);
			}
			else if (value.GetType() == typeof(xhqya))
			{
				hepbf.ukxrh(w, (xhqya)(Enum)value);
			}
			else if (value.GetType() == typeof(fnbkn))
			{
				znqbo.dsaar(w, (fnbkn)(Enum)value);
			}
			else if (value.GetType() == typeof(esyqk))
			{
				rpnqu.xxufz(w, (esyqk)(Enum)value);
			}
			else if (value.GetType() == typeof(tsoco))
			{
				// The deeper in the chain a type sits, the more failed tests its values pass
				// through first. A value matching here has already failed 114 earlier type
				// comparisons.
				ljucl.sntkn(w, (tsoco)(Enum)value);
			}
			else if (value.GetType() == typeof(sklhu))
			{
				ahhqr.zqrtw(w, (sklhu)(Enum)value);
			}
			else if (value.GetType() == typeof(hnocp))
			{
				ykzvm.sweog(w, (hnocp)(Enum)value);
			}
			else if (value.GetType() == typeof(fwjxq))
			{
				cahkk.xtufz(w, (fwjxq)(Enum)value);
			}
			else if (value.GetType() == typeof(xhazi))
			{
				rmpae.shfch(w, (xhazi)(Enum)value);
			}
			else if (value.GetType() == typeof(jlcxk))
			{
				gycyo.sywni(w, (jlcxk)(Enum)value);
			}
			else if (value.GetType() == typeof(cjagy))
			{
				ohwha.uafbc(w, (cjagy)(Enum)value);
			}
			else if (value.GetType() == typeof(gxpge))
			{
				ejnym.bdoxy(w, (gxpge)(Enum)value);
			}
			else if (value.GetType() == typeof(qgwrj))
			{
				bnrdo.ptetc(w, (qgwrj)(Enum)value);
			}
			else if (value.GetType() == typeof(xatkc))
			{
				gazey.ytknm(w, (xatkc)(Enum)value);
			}
			else if (value.GetType() == typeof(vdlup))
			{
				yafxm.hwanj(w, (vdlup)(Enum)value);
			}
			else if (value.GetType() == typeof(ahjwc))
			{
				siwmh.xuchr(w, (ahjwc)(Enum)value);
			}
			else if (value.GetType() == typeof(vbpvu))
			{
				jseja.fxsel(w, (vbpvu)(Enum)value);
			}
			else if (value.GetType() == typeof(igtte))
			{
				// This is the last of the 128 tests, so a value that reaches it has failed 127
				// comparisons. There is no final else: if this test also fails, the method
				// returns, and this method has written nothing to w.
				pirye.ppzpt(w, (igtte)(Enum)value);
			}
		}
	}
}
