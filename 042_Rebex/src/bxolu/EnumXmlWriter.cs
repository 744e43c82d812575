/*
 * Writes an enum value to an XmlWriter by handing it to a static writer method on a companion
 * class, chosen by the value's exact runtime enum type. WriteEnum is the only entry point. It
 * compares p1.GetType() against a fixed list of enum types in order, unboxes the value to the
 * first type that matches, and passes it along with the unchanged writer p0. The class keeps no
 * state, so calls are independent and need no setup or ordering. A value whose type is not in the
 * list produces no output and no error.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace bxolu {

	#pragma warning disable 1591

	/// <summary>
	/// Holds only a static method and no fields, so there is no reason to create instances; every
	/// call goes straight through the static dispatch chain below.
	/// </summary>
	internal class EnumXmlWriter {
		/// <summary>
		/// This method writes nothing to p0 itself; output comes only from the method called in the
		/// matching branch. p1 is typed as System.Enum, so any boxed enum can be passed. A null p1
		/// throws NullReferenceException at the first GetType call, before anything is written.
		/// Enum types are sealed, so comparing Type objects for equality matches exactly the values
		/// an is-test would.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter p0, System.Enum p1) {
			// The tests run top to bottom and the first match wins, so a type listed twice would
			// only ever reach its earlier branch. Order changes only the cost: a boxed bkeom value
			// passes this first test after one comparison and the chain ends.
			if (p1.GetType() == typeof(bkeom)) {
				// The cast first unboxes the System.Enum reference to bkeom, which cannot fail
				// because the type test just passed. It then boxes the value to object and unboxes
				// it again, which yields the same value. The called method receives the plain enum
				// value, not a boxed one.
				lpgjz.cmspi(p0, (bkeom)((object)(bkeom)p1));
			}
			 else if (p1.GetType() == typeof(unwud)) {
				// Only the branch whose type test passed runs, so exactly one writer method is
				// called per value. The writer p0 is passed on untouched, so the called method
				// writes at the writer's current position.
				iuoos.xifoo(p0, (unwud)((object)(unwud)p1));
			}
			 else if (p1.GetType() == typeof(qpehc)) {
				qioiv.zpgjh(p0, (qpehc)((object)(qpehc)p1));
			}
			 else if (p1.GetType() == typeof(amhcy)) {
				uzeub.unmar(p0, (amhcy)((object)(amhcy)p1));
			}
			 else if (p1.GetType() == typeof(nfafw)) {
				ehkbr.iuxxl(p0, (nfafw)((object)(nfafw)p1));
			}
			 else if (p1.GetType() == typeof(jrmcn)) {
				sbbjm.sknny(p0, (jrmcn)((object)(jrmcn)p1));
			}
			 else if (p1.GetType() == typeof(wxihl)) {
				omnef.lumrn(p0, (wxihl)((object)(wxihl)p1));
			}
			 else if (p1.GetType() == typeof(cfpyj)) {
				estvg.pkjmh(p0, (cfpyj)((object)(cfpyj)p1));
			}
			 else if (p1.GetType() == typeof(oprfq)) {
				datxx.osclv(p0, (oprfq)((object)(oprfq)p1));
			}
			 else if (p1.GetType() == typeof(ldkcu)) {
				usfsj.fygpc(p0, (ldkcu)((object)(ldkcu)p1));
			}
			 else if (p1.GetType() == typeof(fhssb)) {
				hsqgt.srtka(p0, (fhssb)((object)(fhssb)p1));
			}
			 else if (p1.GetType() == typeof(ifjrw)) {
				ettiy.jrtox(p0, (ifjrw)((object)(ifjrw)p1));
			}
			 else if (p1.GetType() == typeof(ruhtd)) {
				ncdqy.suyjl(p0, (ruhtd)((object)(ruhtd)p1));
			}
			 else if (p1.GetType() == typeof(tlzum)) {
				qscje.toujs(p0, (tlzum)((object)(tlzum)p1));
			}
			 else if (p1.GetType() == typeof(spwck)) {
				iivkj.qrlgf(p0, (spwck)((object)(spwck)p1));
			}
			 else if (p1.GetType() == typeof(lqich)) {
				mjjxy.pfyyz(p0, (lqich)((object)(lqich)p1));
			}
			 else if (p1.GetType() == typeof(txbgu)) {
				hekjp.mypbf(p0, (txbgu)((object)(txbgu)p1));
			}
			 else if (p1.GetType() == typeof(kkpuz)) {
				xvmqz.taazb(p0, (kkpuz)((object)(kkpuz)p1));
			}
			 else if (p1.GetType() == typeof(xgvtn)) {
				uoqkm.akufs(p0, (xgvtn)((object)(xgvtn)p1));
			}
			 else if (p1.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				// This is the only type in the chain written with its full Rebex.Exchange
				// namespace. Because of the using directive the short name would refer to the same
				// type, so the fully qualified form changes neither the test nor the unboxing
				// cast.
				oxshl.mhdsa(p0, (Rebex.Exchange.SensitivityChoicesType)((object)(Rebex.Exchange.SensitivityChoicesType)p1));
			}
			 else if (p1.GetType() == typeof(oozwh)) {
				yftop.iewcf(p0, (oozwh)((object)(oozwh)p1));
			}
			 else if (p1.GetType() == typeof(enpvf)) {
				rmmgh.ebpap(p0, (enpvf)((object)(enpvf)p1));
			}
			 else if (p1.GetType() == typeof(exuoh)) {
				eksli.nvxvv(p0, (exuoh)((object)(exuoh)p1));
			}
			 else if (p1.GetType() == typeof(ergre)) {
				iguea.vqble(p0, (ergre)((object)(ergre)p1));
			}
			 else if (p1.GetType() == typeof(japmq)) {
				sjsrl.dazki(p0, (japmq)((object)(japmq)p1));
			}
			 else if (p1.GetType() == typeof(owfef)) {
				wcnio.yedvv(p0, (owfef)((object)(owfef)p1));
			}
			 else if (p1.GetType() == typeof(kzidq)) {
				hnedl.utbub(p0, (kzidq)((object)(kzidq)p1));
			}
			 else if (p1.GetType() == typeof(oiiyy)) {
				farfg.vhvod(p0, (oiiyy)((object)(oiiyy)p1));
			}
			 else if (p1.GetType() == typeof(virev)) {
				iuxhh.xcfqz(p0, (virev)((object)(virev)p1));
			}
			 else if (p1.GetType() == typeof(esaqw)) {
				// The == test compares Type objects, not underlying integer values. Two different
				// enum types that share the same numbers are still told apart, and each goes only
				// to its own writer method.
				fpvzi.iebet(p0, (esaqw)((object)(esaqw)p1));
			}
			 else if (p1.GetType() == typeof(mqmgp)) {
				zsytc.rxide(p0, (mqmgp)((object)(mqmgp)p1));
			}
			 else if (p1.GetType() == typeof(rwimk)) {
				fcoto.hmxal(p0, (rwimk)((object)(rwimk)p1));
			}
			 else if (p1.GetType() == typeof(oznqv)) {
				ozhhu.rgbab(p0, (oznqv)((object)(oznqv)p1));
			}
			 else if (p1.GetType() == typeof(bzhku)) {
				mgqif.gbgns(p0, (bzhku)((object)(bzhku)p1));
			}
			 else if (p1.GetType() == typeof(nidhb)) {
				holsx.jvqja(p0, (nidhb)((object)(nidhb)p1));
			}
			 else if (p1.GetType() == typeof(darqi)) {
				gwrai.sxdxz(p0, (darqi)((object)(darqi)p1));
			}
			 else if (p1.GetType() == typeof(dfqmr)) {
				kkfye.bqyaa(p0, (dfqmr)((object)(dfqmr)p1));
			}
			 else if (p1.GetType() == typeof(dwklf)) {
				sqlex.qlygh(p0, (dwklf)((object)(dwklf)p1));
			}
			 else if (p1.GetType() == typeof(qdbus)) {
				rftry.nrvxt(p0, (qdbus)((object)(qdbus)p1));
			}
			 else if (p1.GetType() == typeof(nbvfm)) {
				xgccc.jbpqx(p0, (nbvfm)((object)(nbvfm)p1));
			}
			 else if (p1.GetType() == typeof(vzkxu)) {
				ddfim.qbstp(p0, (vzkxu)((object)(vzkxu)p1));
			}
			 else if (p1.GetType() == typeof(bwnof)) {
				rmphr.xeskf(p0, (bwnof)((object)(bwnof)p1));
			}
			 else if (p1.GetType() == typeof(esjiw)) {
				nydzr.xeejy(p0, (esjiw)((object)(esjiw)p1));
			}
			 else if (p1.GetType() == typeof(qcoau)) {
				bkbok.hcpqu(p0, (qcoau)((object)(qcoau)p1));
			}
			 else if (p1.GetType() == typeof(bblha)) {
				ktmaj.tbgyf(p0, (bblha)((object)(bblha)p1));
			}
			 else if (p1.GetType() == typeof(uquqr)) {
				ghkwu.ljjxp(p0, (uquqr)((object)(uquqr)p1));
			}
			 else if (p1.GetType() == typeof(qvpvh)) {
				fivbw.qyald(p0, (qvpvh)((object)(qvpvh)p1));
			}
			 else if (p1.GetType() == typeof(djtqn)) {
				klqni.mhbrz(p0, (djtqn)((object)(djtqn)p1));
			}
			 else if (p1.GetType() == typeof(otqad)) {
				zoiif.fdmil(p0, (otqad)((object)(otqad)p1));
			}
			 else if (p1.GetType() == typeof(vkgzy)) {
				gmcey.gtbry(p0, (vkgzy)((object)(vkgzy)p1));
			}
			 else if (p1.GetType() == typeof(difgj)) {
				hnrhd.vmhoq(p0, (difgj)((object)(difgj)p1));
			}
			 else if (p1.GetType() == typeof(xtvvg)) {
				xzgxo.xffyq(p0, (xtvvg)((object)(xtvvg)p1));
			}
			 else if (p1.GetType() == typeof(aqjek)) {
				wzlwa.cqxav(p0, (aqjek)((object)(aqjek)p1));
			}
			 else if (p1.GetType() == typeof(tjzcb)) {
				zvtmf.jpzlc(p0, (tjzcb)((object)(tjzcb)p1));
			}
			 else if (p1.GetType() == typeof(vstwl)) {
				zyjgv.apvph(p0, (vstwl)((object)(vstwl)p1));
			}
			 else if (p1.GetType() == typeof(khvxn)) {
				ppvgi.lptea(p0, (khvxn)((object)(khvxn)p1));
			}
			 else if (p1.GetType() == typeof(lnrez)) {
				ymezl.wgzre(p0, (lnrez)((object)(lnrez)p1));
			}
			 else if (p1.GetType() == typeof(pwegp)) {
				qzzdc.aarsw(p0, (pwegp)((object)(pwegp)p1));
			}
			 else if (p1.GetType() == typeof(nqadu)) {
				mwpxs.pzdvd(p0, (nqadu)((object)(nqadu)p1));
			}
			 else if (p1.GetType() == typeof(uqvsg)) {
				ulxjw.bwbdp(p0, (uqvsg)((object)(uqvsg)p1));
			}
			 else if (p1.GetType() == typeof(bmuli)) {
				bvtrk.hsqwf(p0, (bmuli)((object)(bmuli)p1));
			}
			 else if (p1.GetType() == typeof(aglgn)) {
				// A new enum type is supported only by adding another else-if of this same shape,
				// pairing the type test with its writer method. Without such a branch, values of
				// that type pass every test, fall off the end of the chain, and are silently left
				// unwritten.
				ydyeo.zftdz(p0, (aglgn)((object)(aglgn)p1));
			}
			 else if (p1.GetType() == typeof(jcdyw)) {
				grzom.lxhek(p0, (jcdyw)((object)(jcdyw)p1));
			}
			 else if (p1.GetType() == typeof(vhahf)) {
				zuphq.fieks(p0, (vhahf)((object)(vhahf)p1));
			}
			 else if (p1.GetType() == typeof(ydour)) {
				zeryr.zszwk(p0, (ydour)((object)(ydour)p1));
			}
			 else if (p1.GetType() == typeof(mpglx)) {
				jbgxg.zgbzz(p0, (mpglx)((object)(mpglx)p1));
			}
			 else if (p1.GetType() == typeof(jszvc)) {
				wxaex.qgimr(p0, (jszvc)((object)(jszvc)p1));
			}
			 else if (p1.GetType() == typeof(cjivz)) {
				fgvlj.injqx(p0, (cjivz)((object)(cjivz)p1));
			}
			 else if (p1.GetType() == typeof(rgcis)) {
				yjnvj.cqfwa(p0, (rgcis)((object)(rgcis)p1));
			}
			 else if (p1.GetType() == typeof(jdynn)) {
				osunj.xrdwu(p0, (jdynn)((object)(jdynn)p1));
			}
			 else if (p1.GetType() == typeof(uxbhe)) {
				bflda.uwnwh(p0, (uxbhe)((object)(uxbhe)p1));
			}
			 else if (p1.GetType() == typeof(mtvtv)) {
				daoch.aatqr(p0, (mtvtv)((object)(mtvtv)p1));
			}
			 else if (p1.GetType() == typeof(sofjd)) {
				kqawd.dsjxn(p0, (sofjd)((object)(sofjd)p1));
			}
			 else if (p1.GetType() == typeof(horqz)) {
				typlx.bejco(p0, (horqz)((object)(horqz)p1));
			}
			 else if (p1.GetType() == typeof(moekm)) {
				jpspl.reimn(p0, (moekm)((object)(moekm)p1));
			}
			 else if (p1.GetType() == typeof(wgqxe)) {
				fqshp.lwzpq(p0, (wgqxe)((object)(wgqxe)p1));
			}
			 else if (p1.GetType() == typeof(dxxua)) {
				pufcg.eldwe(p0, (dxxua)((object)(dxxua)p1));
			}
			 else if (p1.GetType() == typeof(tywmm)) {
				gedjq.lvsys(p0, (tywmm)((object)(tywmm)p1));
			}
			 else if (p1.GetType() == typeof(urhlu)) {
				engzc.upxow(p0, (urhlu)((object)(urhlu)p1));
			}
			 else if (p1.GetType() == typeof(puvhh)) {
				// Unboxing keeps the exact numeric value, so flag combinations or numbers with no
				// named member reach the called method unchanged. How such values are written, or
				// rejected, is decided only by that method, since this chain never inspects the
				// value.
				xgvva.snbax(p0, (puvhh)((object)(puvhh)p1));
			}
			 else if (p1.GetType() == typeof(tglqk)) {
				vqdvx.yvlcy(p0, (tglqk)((object)(tglqk)p1));
			}
			 else if (p1.GetType() == typeof(ygrei)) {
				wqyxd.exzni(p0, (ygrei)((object)(ygrei)p1));
			}
			 else if (p1.GetType() == typeof(nxxuu)) {
				urnjd.foiym(p0, (nxxuu)((object)(nxxuu)p1));
			}
			 else if (p1.GetType() == typeof(eveij)) {
				gvfmc.gshai(p0, (eveij)((object)(eveij)p1));
			}
			 else if (p1.GetType() == typeof(uzlwd)) {
				bhwfo.ldrck(p0, (uzlwd)((object)(uzlwd)p1));
			}
			 else if (p1.GetType() == typeof(tvkme)) {
				gvvqq.cbrla(p0, (tvkme)((object)(tvkme)p1));
			}
			 else if (p1.GetType() == typeof(kghpl)) {
				poktn.izurt(p0, (kghpl)((object)(kghpl)p1));
			}
			 else if (p1.GetType() == typeof(zalam)) {
				slnex.xdppz(p0, (zalam)((object)(zalam)p1));
			}
			 else if (p1.GetType() == typeof(gihir)) {
				mjkgv.ieklp(p0, (gihir)((object)(gihir)p1));
			}
			 else if (p1.GetType() == typeof(svbdr)) {
				erxje.klvey(p0, (svbdr)((object)(svbdr)p1));
			}
			 else if (p1.GetType() == typeof(ohglf)) {
				wxzlh.wqkyt(p0, (ohglf)((object)(ohglf)p1));
			}
			 else if (p1.GetType() == typeof(vydju)) {
				eccow.wzqod(p0, (vydju)((object)(vydju)p1));
			}
			 else if (p1.GetType() == typeof(smfyo)) {
				liwcq.wqcnc(p0, (smfyo)((object)(smfyo)p1));
			}
			 else if (p1.GetType() == typeof(kzkym)) {
				eqouo.efxqe(p0, (kzkym)((object)(kzkym)p1));
			}
			 else if (p1.GetType() == typeof(wwywc)) {
				tqcsu.wzscx(p0, (wwywc)((object)(wwywc)p1));
			}
			 else if (p1.GetType() == typeof(fsbbt)) {
				matiz.bxvzf(p0, (fsbbt)((object)(fsbbt)p1));
			}
			 else if (p1.GetType() == typeof(niqpd)) {
				owinc.ntjbh(p0, (niqpd)((object)(niqpd)p1));
			}
			 else if (p1.GetType() == typeof(sehcq)) {
				udddk.nkmce(p0, (sehcq)((object)(sehcq)p1));
			}
			 else if (p1.GetType() == typeof(lwqjs)) {
				oqmnu.jwnjc(p0, (lwqjs)((object)(lwqjs)p1));
			}
			 else if (p1.GetType() == typeof(fvifc)) {
				oyvtv.pvyck(p0, (fvifc)((object)(fvifc)p1));
			}
			 else if (p1.GetType() == typeof(swqnw)) {
				tayuo.oxqky(p0, (swqnw)((object)(swqnw)p1));
			}
			 else if (p1.GetType() == typeof(xxikh)) {
				sroom.egahj(p0, (xxikh)((object)(xxikh)p1));
			}
			 else if (p1.GetType() == typeof(bmztw)) {
				xnaac.upvys(p0, (bmztw)((object)(bmztw)p1));
			}
			 else if (p1.GetType() == typeof(hzych)) {
				// Every test before a branch still runs, so values of types late in the list, such
				// as hzych here, pay for all earlier comparisons first. Each comparison is a cheap
				// reference check on Type objects, so the cost grows linearly with position but
				// stays small.
				ajprk.bkqgj(p0, (hzych)((object)(hzych)p1));
			}
			 else if (p1.GetType() == typeof(fgoul)) {
				lxgzz.phzkc(p0, (fgoul)((object)(fgoul)p1));
			}
			 else if (p1.GetType() == typeof(jipjs)) {
				olkai.mttkj(p0, (jipjs)((object)(jipjs)p1));
			}
			 else if (p1.GetType() == typeof(yicgf)) {
				zpoij.tqbdb(p0, (yicgf)((object)(yicgf)p1));
			}
			 else if (p1.GetType() == typeof(dmzif)) {
				edjps.cveny(p0, (dmzif)((object)(dmzif)p1));
			}
			 else if (p1.GetType() == typeof(flzbl)) {
				nddat.vlcdm(p0, (flzbl)((object)(flzbl)p1));
			}
			 else if (p1.GetType() == typeof(lvtah)) {
				ourol.rcekr(p0, (lvtah)((object)(lvtah)p1));
			}
			 else if (p1.GetType() == typeof(wulaf)) {
				lcjfr.osipd(p0, (wulaf)((object)(wulaf)p1));
			}
			 else if (p1.GetType() == typeof(fapis)) {
				xbecq.xafme(p0, (fapis)((object)(fapis)p1));
			}
			 else if (p1.GetType() == typeof(rpkut)) {
				itqcs.yphql(p0, (rpkut)((object)(rpkut)p1));
			}
			 else if (p1.GetType() == typeof(pfzvu)) {
				bvwns.rcpra(p0, (pfzvu)((object)(pfzvu)p1));
			}
			 else if (p1.GetType() == typeof(fxszp)) {
				rlgpg.juhdv(p0, (fxszp)((object)(fxszp)p1));
			}
			 else if (p1.GetType() == typeof(bscaf)) {
				qqahd.zuqeg(p0, (bscaf)((object)(bscaf)p1));
			}
			 else if (p1.GetType() == typeof(nzuqn)) {
				gaalg.qimlh(p0, (nzuqn)((object)(nzuqn)p1));
			}
			 else if (p1.GetType() == typeof(wmjum)) {
				nyplx.cffls(p0, (wmjum)((object)(wmjum)p1));
			}
			 else if (p1.GetType() == typeof(htweb)) {
				ewqps.ytpgc(p0, (htweb)((object)(htweb)p1));
			}
			 else if (p1.GetType() == typeof(qsblu)) {
				knhqz.iiquy(p0, (qsblu)((object)(qsblu)p1));
			}
			 else if (p1.GetType() == typeof(ljubh)) {
				sxdev.egluc(p0, (ljubh)((object)(ljubh)p1));
			}
			 else if (p1.GetType() == typeof(qcdnm)) {
				tizab.tgtlt(p0, (qcdnm)((object)(qcdnm)p1));
			}
			 else if (p1.GetType() == typeof(xxcsk)) {
				tnltk.nsmmz(p0, (xxcsk)((object)(xxcsk)p1));
			}
			 else if (p1.GetType() == typeof(lrduk)) {
				kbvdd.brigt(p0, (lrduk)((object)(lrduk)p1));
			}
			 else if (p1.GetType() == typeof(tilnb)) {
				wknil.mhjfk(p0, (tilnb)((object)(tilnb)p1));
			}
			 else if (p1.GetType() == typeof(uobbr)) {
				xeegu.yitrn(p0, (uobbr)((object)(uobbr)p1));
			}
			 else if (p1.GetType() == typeof(whboc)) {
				xnmuz.kuycj(p0, (whboc)((object)(whboc)p1));
			}
			 else if (p1.GetType() == typeof(evmcx)) {
				// This is the last branch and there is no final else. A value that reaches this
				// point with a type other than evmcx, for example a framework enum such as
				// DayOfWeek, leaves the method with p0 unchanged and no exception thrown. A caller
				// that expects output for every enum must make sure its types appear in the chain
				// above.
				sjnde.zzahf(p0, (evmcx)((object)(evmcx)p1));
			}
		}
	}

	#pragma warning restore 1591
}
