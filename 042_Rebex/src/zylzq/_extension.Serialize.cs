/*
 * Routes a boxed enum value to a type-specific static writer by comparing its runtime type against
 * a fixed chain of enum types, one branch per type. Each branch unboxes the value to its exact
 * enum type and passes it, with the same XmlWriter, to that type's own static method. The type is
 * read once and tested in order, and the first match is the only call made. No branch is chosen
 * for an enum type missing from the chain, and then the method returns without writing anything or
 * raising an error. The class keeps no state, so calls do not depend on one another.
 */
namespace zylzq {
	/// <summary>
	/// Holds only the static dispatcher below. It has no fields, and the chain of type tests is the
	/// whole mapping from enum types to writer methods.
	/// </summary>
	internal class EnumSerializer {
		/// <summary>
		/// Requires a non-null value, because value.GetType() on a null reference throws
		/// NullReferenceException before any branch is tested. The xml writer is not checked or
		/// touched here; it is handed unchanged to whichever method is chosen, so any state it must
		/// be in is set by that callee's needs. The method returns nothing, and the caller cannot
		/// tell from the result whether a branch matched.
		/// </summary>
		public static void Serialize(System.Xml.XmlWriter xml, System.Enum value) {
			// GetType on a boxed enum gives the concrete enum type, never System.Enum, and a boxed
			// nullable enum that has a value gives its underlying enum type too. Storing it once
			// avoids calling GetType again for each of the 128 comparisons.
			var __typeOfValue = value.GetType();
			if (__typeOfValue == typeof(zylzq.bfesx)) {
				// The cast is an unboxing conversion. It only succeeds because the branch test
				// proved the exact type, and unboxing to a different enum type would throw
				// InvalidCastException. Undefined numeric values and combined flag values keep the
				// same type, so they come here as well; how they are written is left to the
				// callee.
				zylzq.gsshn.vzxqs(xml, (zylzq.bfesx)value);
			}
			else if (__typeOfValue == typeof(zylzq.qertz)) {
				// Matching uses exact Type equality, not assignability. For example, a zylzq.qertz
				// value fails the first test and passes this one, so only xvrbi.afhgd runs and the
				// remaining 126 tests are skipped.
				zylzq.xvrbi.afhgd(xml, (zylzq.qertz)value);
			}
			else if (__typeOfValue == typeof(zylzq.lukgw)) {
				zylzq.vfqtu.qmmdm(xml, (zylzq.lukgw)value);
			}
			else if (__typeOfValue == typeof(zylzq.lvueh)) {
				zylzq.hpjjw.audod(xml, (zylzq.lvueh)value);
			}
			else if (__typeOfValue == typeof(zylzq.qoqmw)) {
				zylzq.anljn.zlgsf(xml, (zylzq.qoqmw)value);
			}
			else if (__typeOfValue == typeof(zylzq.cpluq)) {
				zylzq.jxedu.gbhqc(xml, (zylzq.cpluq)value);
			}
			else if (__typeOfValue == typeof(zylzq.hwbsn)) {
				zylzq.ayuln.irqkc(xml, (zylzq.hwbsn)value);
			}
			else if (__typeOfValue == typeof(zylzq.ifyou)) {
				zylzq.bxgid.ixqgf(xml, (zylzq.ifyou)value);
			}
			else if (__typeOfValue == typeof(zylzq.uhjds)) {
				zylzq.vbhzy.uetey(xml, (zylzq.uhjds)value);
			}
			else if (__typeOfValue == typeof(zylzq.jkbwk)) {
				// Branch order does not change which method is picked, because each tested type
				// differs from the others. It only sets how many comparisons a value waits through
				// before it matches.
				zylzq.ibhje.gzavp(xml, (zylzq.jkbwk)value);
			}
			else if (__typeOfValue == typeof(zylzq.vwlaq)) {
				zylzq.ylllq.yasfj(xml, (zylzq.vwlaq)value);
			}
			else if (__typeOfValue == typeof(zylzq.dcqts)) {
				zylzq.onhob.ofygs(xml, (zylzq.dcqts)value);
			}
			else if (__typeOfValue == typeof(zylzq.bnfww)) {
				zylzq.sosqs.qeosu(xml, (zylzq.bnfww)value);
			}
			else if (__typeOfValue == typeof(zylzq.rujah)) {
				zylzq.oprkh.zpyht(xml, (zylzq.rujah)value);
			}
			else if (__typeOfValue == typeof(zylzq.zyfyq)) {
				zylzq.iepjf.oxmjm(xml, (zylzq.zyfyq)value);
			}
			else if (__typeOfValue == typeof(zylzq.niygy)) {
				zylzq.jneqi.ppjdt(xml, (zylzq.niygy)value);
			}
			else if (__typeOfValue == typeof(zylzq.tctbs)) {
				zylzq.tznpf.ewuaw(xml, (zylzq.tctbs)value);
			}
			else if (__typeOfValue == typeof(zylzq.gloet)) {
				zylzq.dynjr.ognyd(xml, (zylzq.gloet)value);
			}
			else if (__typeOfValue == typeof(zylzq.xhbqj)) {
				zylzq.qfckf.hyuxr(xml, (zylzq.xhbqj)value);
			}
			else if (__typeOfValue == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
				// This is the only tested type outside the zylzq namespace. The global:: prefix
				// makes Rebex resolve from the root namespace, so a nested type or namespace named
				// Rebex could not capture the name.
				zylzq.hyids.armri(xml, (global::Rebex.Exchange.SensitivityChoicesType)value);
			}
			else if (__typeOfValue == typeof(zylzq.tzkil)) {
				zylzq.lgkag.gxvlh(xml, (zylzq.tzkil)value);
			}
			else if (__typeOfValue == typeof(zylzq.qvxbm)) {
				zylzq.ynnil.jirrq(xml, (zylzq.qvxbm)value);
			}
			else if (__typeOfValue == typeof(zylzq.kemlc)) {
				zylzq.mtyzl.ypacf(xml, (zylzq.kemlc)value);
			}
			else if (__typeOfValue == typeof(zylzq.taoum)) {
				zylzq.umumu.ujutl(xml, (zylzq.taoum)value);
			}
			else if (__typeOfValue == typeof(zylzq.xslhn)) {
				zylzq.axpoe.wxqzp(xml, (zylzq.xslhn)value);
			}
			else if (__typeOfValue == typeof(zylzq.ekxed)) {
				zylzq.glekq.ndcmf(xml, (zylzq.ekxed)value);
			}
			else if (__typeOfValue == typeof(zylzq.rcwhi)) {
				zylzq.sevlu.kagcs(xml, (zylzq.rcwhi)value);
			}
			else if (__typeOfValue == typeof(zylzq.oiawm)) {
				zylzq.uwesm.uyqxa(xml, (zylzq.oiawm)value);
			}
			else if (__typeOfValue == typeof(zylzq.yvfzy)) {
				zylzq.ebqmy.pvbnq(xml, (zylzq.yvfzy)value);
			}
			else if (__typeOfValue == typeof(zylzq.zyesn)) {
				zylzq.pejko.pfsiw(xml, (zylzq.zyesn)value);
			}
			else if (__typeOfValue == typeof(zylzq.tvyyf)) {
				zylzq.ixrxx.gymyp(xml, (zylzq.tvyyf)value);
			}
			else if (__typeOfValue == typeof(zylzq.kxxak)) {
				zylzq.ogpuy.jrhwd(xml, (zylzq.kxxak)value);
			}
			else if (__typeOfValue == typeof(zylzq.vhsma)) {
				zylzq.eztnt.pphof(xml, (zylzq.vhsma)value);
			}
			else if (__typeOfValue == typeof(zylzq.buawd)) {
				zylzq.gpyvf.vzjqm(xml, (zylzq.buawd)value);
			}
			else if (__typeOfValue == typeof(zylzq.lhkwt)) {
				zylzq.nkias.efpqq(xml, (zylzq.lhkwt)value);
			}
			else if (__typeOfValue == typeof(zylzq.xwsdk)) {
				zylzq.wlrnv.dgfff(xml, (zylzq.xwsdk)value);
			}
			else if (__typeOfValue == typeof(zylzq.fasnc)) {
				zylzq.fdgce.swjdr(xml, (zylzq.fasnc)value);
			}
			else if (__typeOfValue == typeof(zylzq.xogwy)) {
				zylzq.fxhfu.twgmx(xml, (zylzq.xogwy)value);
			}
			else if (__typeOfValue == typeof(zylzq.basaa)) {
				zylzq.cqncu.mvgap(xml, (zylzq.basaa)value);
			}
			else if (__typeOfValue == typeof(zylzq.hqhnf)) {
				zylzq.jmyiq.dqjpk(xml, (zylzq.hqhnf)value);
			}
			else if (__typeOfValue == typeof(zylzq.hacud)) {
				zylzq.mwish.frdgh(xml, (zylzq.hacud)value);
			}
			else if (__typeOfValue == typeof(zylzq.gtdjk)) {
				// To support another enum type, add a branch with the same pattern of test,
				// unboxing cast and call. If the branch is left out, values of that type pass
				// through silently with no output. If a type is listed twice, only its first
				// branch can ever run.
				zylzq.cufmx.ftlip(xml, (zylzq.gtdjk)value);
			}
			else if (__typeOfValue == typeof(zylzq.bylky)) {
				zylzq.ahqbb.fmlzo(xml, (zylzq.bylky)value);
			}
			else if (__typeOfValue == typeof(zylzq.pacfx)) {
				zylzq.tygym.blsfp(xml, (zylzq.pacfx)value);
			}
			else if (__typeOfValue == typeof(zylzq.jlmkg)) {
				zylzq.mfseb.zsmqa(xml, (zylzq.jlmkg)value);
			}
			else if (__typeOfValue == typeof(zylzq.ckqwl)) {
				zylzq.eifdq.ygidu(xml, (zylzq.ckqwl)value);
			}
			else if (__typeOfValue == typeof(zylzq.fxgcq)) {
				zylzq.giowz.efqgf(xml, (zylzq.fxgcq)value);
			}
			else if (__typeOfValue == typeof(zylzq.jkurh)) {
				zylzq.qgsac.dhmms(xml, (zylzq.jkurh)value);
			}
			else if (__typeOfValue == typeof(zylzq.bznpo)) {
				zylzq.biqxo.adtsv(xml, (zylzq.bznpo)value);
			}
			else if (__typeOfValue == typeof(zylzq.ichhq)) {
				zylzq.pyvks.vvsmk(xml, (zylzq.ichhq)value);
			}
			else if (__typeOfValue == typeof(zylzq.olwzi)) {
				zylzq.gwvjq.kzyux(xml, (zylzq.olwzi)value);
			}
			else if (__typeOfValue == typeof(zylzq.aiuqg)) {
				zylzq.ldddb.ovilt(xml, (zylzq.aiuqg)value);
			}
			else if (__typeOfValue == typeof(zylzq.pbvct)) {
				zylzq.cfroz.zkqpc(xml, (zylzq.pbvct)value);
			}
			else if (__typeOfValue == typeof(zylzq.lfudn)) {
				zylzq.qwntv.xepiw(xml, (zylzq.lfudn)value);
			}
			else if (__typeOfValue == typeof(zylzq.jxnup)) {
				zylzq.gvxmb.sxquy(xml, (zylzq.jxnup)value);
			}
			else if (__typeOfValue == typeof(zylzq.pkvmt)) {
				zylzq.bkrct.raicg(xml, (zylzq.pkvmt)value);
			}
			else if (__typeOfValue == typeof(zylzq.gvpvf)) {
				zylzq.grtri.zywwq(xml, (zylzq.gvpvf)value);
			}
			else if (__typeOfValue == typeof(zylzq.cufif)) {
				zylzq.wzhtf.efbgc(xml, (zylzq.cufif)value);
			}
			else if (__typeOfValue == typeof(zylzq.gyevl)) {
				zylzq.bdech.xowgd(xml, (zylzq.gyevl)value);
			}
			else if (__typeOfValue == typeof(zylzq.dchvd)) {
				zylzq.nvthe.wevkz(xml, (zylzq.dchvd)value);
			}
			else if (__typeOfValue == typeof(zylzq.rthun)) {
				zylzq.wwntj.ucvic(xml, (zylzq.rthun)value);
			}
			else if (__typeOfValue == typeof(zylzq.zeukz)) {
				zylzq.yloiz.gcyoh(xml, (zylzq.zeukz)value);
			}
			else if (__typeOfValue == typeof(zylzq.rnthz)) {
				zylzq.gayhj.xmvfn(xml, (zylzq.rnthz)value);
			}
			else if (__typeOfValue == typeof(zylzq.jjqwk)) {
				zylzq.yjlni.orkrr(xml, (zylzq.jjqwk)value);
			}
			else if (__typeOfValue == typeof(zylzq.fiyjj)) {
				zylzq.odwlb.soakl(xml, (zylzq.fiyjj)value);
			}
			else if (__typeOfValue == typeof(zylzq.evgvg)) {
				zylzq.qnhhc.ozxte(xml, (zylzq.evgvg)value);
			}
			else if (__typeOfValue == typeof(zylzq.feodo)) {
				zylzq.hbamw.gwrgi(xml, (zylzq.feodo)value);
			}
			else if (__typeOfValue == typeof(zylzq.fyurn)) {
				zylzq.liqpa.umfrr(xml, (zylzq.fyurn)value);
			}
			else if (__typeOfValue == typeof(zylzq.smvaz)) {
				zylzq.mesln.ibyqa(xml, (zylzq.smvaz)value);
			}
			else if (__typeOfValue == typeof(zylzq.fldzz)) {
				zylzq.dohhh.maunb(xml, (zylzq.fldzz)value);
			}
			else if (__typeOfValue == typeof(zylzq.mkgik)) {
				zylzq.edern.wxhep(xml, (zylzq.mkgik)value);
			}
			else if (__typeOfValue == typeof(zylzq.pqyxm)) {
				// The search is linear, so the cost grows with position. A value of one of the
				// later types pays for every earlier comparison, and each one is a cheap reference
				// comparison of Type objects.
				zylzq.npwag.ovtwd(xml, (zylzq.pqyxm)value);
			}
			else if (__typeOfValue == typeof(zylzq.tfyhi)) {
				zylzq.mpytx.pwasa(xml, (zylzq.tfyhi)value);
			}
			else if (__typeOfValue == typeof(zylzq.huczk)) {
				zylzq.bhrcv.wsjss(xml, (zylzq.huczk)value);
			}
			else if (__typeOfValue == typeof(zylzq.umtcp)) {
				zylzq.eskxa.ytcoo(xml, (zylzq.umtcp)value);
			}
			else if (__typeOfValue == typeof(zylzq.epbzj)) {
				zylzq.ybnlb.ltmeg(xml, (zylzq.epbzj)value);
			}
			else if (__typeOfValue == typeof(zylzq.xbgxz)) {
				zylzq.fuwpo.kaidq(xml, (zylzq.xbgxz)value);
			}
			else if (__typeOfValue == typeof(zylzq.udept)) {
				zylzq.itpou.cuwxh(xml, (zylzq.udept)value);
			}
			else if (__typeOfValue == typeof(zylzq.piadm)) {
				zylzq.ninht.neznw(xml, (zylzq.piadm)value);
			}
			else if (__typeOfValue == typeof(zylzq.grhvk)) {
				zylzq.ectui.ocyvg(xml, (zylzq.grhvk)value);
			}
			else if (__typeOfValue == typeof(zylzq.dsulk)) {
				zylzq.dyhtc.kjdwt(xml, (zylzq.dsulk)value);
			}
			else if (__typeOfValue == typeof(zylzq.gjgzy)) {
				zylzq.cjoxw.ekykj(xml, (zylzq.gjgzy)value);
			}
			else if (__typeOfValue == typeof(zylzq.lpqbz)) {
				zylzq.cdupa.plxpl(xml, (zylzq.lpqbz)value);
			}
			else if (__typeOfValue == typeof(zylzq.ytlwz)) {
				zylzq.njiit.kyjnn(xml, (zylzq.ytlwz)value);
			}
			else if (__typeOfValue == typeof(zylzq.blcfx)) {
				zylzq.dunok.dmunr(xml, (zylzq.blcfx)value);
			}
			else if (__typeOfValue == typeof(zylzq.ccsfx)) {
				zylzq.qnjyi.bzesu(xml, (zylzq.ccsfx)value);
			}
			else if (__typeOfValue == typeof(zylzq.wjiio)) {
				zylzq.kyzpv.fpigp(xml, (zylzq.wjiio)value);
			}
			else if (__typeOfValue == typeof(zylzq.uwpdx)) {
				zylzq.vsisr.hnkru(xml, (zylzq.uwpdx)value);
			}
			else if (__typeOfValue == typeof(zylzq.ptipo)) {
				zylzq.kqzpw.nnmet(xml, (zylzq.ptipo)value);
			}
			else if (__typeOfValue == typeof(zylzq.fwvdl)) {
				zylzq.lcefe.amjry(xml, (zylzq.fwvdl)value);
			}
			else if (__typeOfValue == typeof(zylzq.ezaum)) {
				zylzq.fdwvv.bwwsc(xml, (zylzq.ezaum)value);
			}
			else if (__typeOfValue == typeof(zylzq.cjhft)) {
				zylzq.lqddj.iflma(xml, (zylzq.cjhft)value);
			}
			else if (__typeOfValue == typeof(zylzq.nyccm)) {
				zylzq.lqkqk.snzbb(xml, (zylzq.nyccm)value);
			}
			else if (__typeOfValue == typeof(zylzq.wevab)) {
				zylzq.frufb.yjvyt(xml, (zylzq.wevab)value);
			}
			else if (__typeOfValue == typeof(zylzq.lozph)) {
				zylzq.yssmf.buipg(xml, (zylzq.lozph)value);
			}
			else if (__typeOfValue == typeof(zylzq.wxpro)) {
				zylzq.zikto.pxled(xml, (zylzq.wxpro)value);
			}
			else if (__typeOfValue == typeof(zylzq.detsl)) {
				zylzq.pnejy.rkwji(xml, (zylzq.detsl)value);
			}
			else if (__typeOfValue == typeof(zylzq.rivgw)) {
				zylzq.laxat.blqul(xml, (zylzq.rivgw)value);
			}
			else if (__typeOfValue == typeof(zylzq.bwaza)) {
				zylzq.brlwz.vbbde(xml, (zylzq.bwaza)value);
			}
			else if (__typeOfValue == typeof(zylzq.jrpul)) {
				zylzq.kiyso.sjkhv(xml, (zylzq.jrpul)value);
			}
			else if (__typeOfValue == typeof(zylzq.zjfkq)) {
				zylzq.ojyfe.vikir(xml, (zylzq.zjfkq)value);
			}
			else if (__typeOfValue == typeof(zylzq.agynp)) {
				zylzq.qdazt.pqdlq(xml, (zylzq.agynp)value);
			}
			else if (__typeOfValue == typeof(zylzq.newpd)) {
				zylzq.vvbeu.mwzsg(xml, (zylzq.newpd)value);
			}
			else if (__typeOfValue == typeof(zylzq.wnhii)) {
				zylzq.yqtcc.cdmit(xml, (zylzq.wnhii)value);
			}
			else if (__typeOfValue == typeof(zylzq.ojywt)) {
				zylzq.cscpj.nsleo(xml, (zylzq.ojywt)value);
			}
			else if (__typeOfValue == typeof(zylzq.cvjti)) {
				zylzq.ipqkw.ngeai(xml, (zylzq.cvjti)value);
			}
			else if (__typeOfValue == typeof(zylzq.lqxmr)) {
				zylzq.lpfxl.rulms(xml, (zylzq.lqxmr)value);
			}
			else if (__typeOfValue == typeof(zylzq.cckcw)) {
				zylzq.wopis.sabyh(xml, (zylzq.cckcw)value);
			}
			else if (__typeOfValue == typeof(zylzq.welnt)) {
				zylzq.uhihy.iguhf(xml, (zylzq.welnt)value);
			}
			else if (__typeOfValue == typeof(zylzq.pfluh)) {
				zylzq.ivbur.fspta(xml, (zylzq.pfluh)value);
			}
			else if (__typeOfValue == typeof(zylzq.rchhf)) {
				zylzq.rgstq.vutto(xml, (zylzq.rchhf)value);
			}
			else if (__typeOfValue == typeof(zylzq.vynhu)) {
				zylzq.eruuu.bumxf(xml, (zylzq.vynhu)value);
			}
			else if (__typeOfValue == typeof(zylzq.rbrmm)) {
				zylzq.gyqqh.hrdtz(xml, (zylzq.rbrmm)value);
			}
			else if (__typeOfValue == typeof(zylzq.zolzr)) {
				zylzq.ujmae.kysyz(xml, (zylzq.zolzr)value);
			}
			else if (__typeOfValue == typeof(zylzq.eihzp)) {
				zylzq.pqotw.jzxnd(xml, (zylzq.eihzp)value);
			}
			else if (__typeOfValue == typeof(zylzq.owfmd)) {
				zylzq.fdtfn.ppdmw(xml, (zylzq.owfmd)value);
			}
			else if (__typeOfValue == typeof(zylzq.zkyru)) {
				zylzq.jvdai.bbgli(xml, (zylzq.zkyru)value);
			}
			else if (__typeOfValue == typeof(zylzq.gntfp)) {
				zylzq.qzkmy.zjotz(xml, (zylzq.gntfp)value);
			}
			else if (__typeOfValue == typeof(zylzq.nqvls)) {
				zylzq.wlszp.oriay(xml, (zylzq.nqvls)value);
			}
			else if (__typeOfValue == typeof(zylzq.xawxv)) {
				zylzq.sloha.mlghj(xml, (zylzq.xawxv)value);
			}
			else if (__typeOfValue == typeof(zylzq.swqma)) {
				zylzq.neaeo.rpnkk(xml, (zylzq.swqma)value);
			}
			else if (__typeOfValue == typeof(zylzq.mzrce)) {
				zylzq.ezziz.vltrr(xml, (zylzq.mzrce)value);
			}
			else if (__typeOfValue == typeof(zylzq.zicov)) {
				zylzq.giywx.pmgji(xml, (zylzq.zicov)value);
			}
			else if (__typeOfValue == typeof(zylzq.ixtil)) {
				zylzq.wrwxt.zzajs(xml, (zylzq.ixtil)value);
			}
			else if (__typeOfValue == typeof(zylzq.mcebt)) {
				zylzq.mbfpe.stvoj(xml, (zylzq.mcebt)value);
			}
			else if (__typeOfValue == typeof(zylzq.erbpl)) {
				zylzq.aopjr.diozd(xml, (zylzq.erbpl)value);
			}
			else if (__typeOfValue == typeof(zylzq.bhcgz)) {
				zylzq.asgtp.eawej(xml, (zylzq.bhcgz)value);
			}
			else if (__typeOfValue == typeof(zylzq.pbbij)) {
				// This is the last of the 128 branches, so a value of this type is compared 128
				// times before it matches. A value that matches none of the tests falls out of the
				// chain and the method returns, leaving the writer exactly as it was given.
				zylzq.lrnkx.nqchh(xml, (zylzq.pbbij)value);
			}
		}
	}
}
