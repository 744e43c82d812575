/*
 * Writes an enum value to an XmlWriter by finding the helper that matches the value's exact
 * runtime type and passing it the writer and the unboxed value. WriteEnum is one chain of 128 type
 * tests, each paired with one static method on its own class. The first test that matches calls
 * that method and returns, so at most one helper runs per call. The method keeps no state and
 * writes nothing itself: the writer's position and any element or attribute around the value come
 * from the caller, and the written text comes from the helper. A value whose type appears in no
 * branch falls through and leaves the writer untouched.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace wyysf
{
	/// <summary>
	/// Has no fields and only a static method, so callers never create an instance and nothing
	/// carries over from one call to the next within this class.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// For a boxed enum, value.GetType() returns the enum type itself, never System.Enum, so
		/// each comparison below is an exact match against one enum type. A null value throws
		/// NullReferenceException at the first GetType call, before anything is written. The writer
		/// is passed on unchecked, so a null writer only shows up inside whichever helper is
		/// chosen.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Branches are tested top to bottom, and the cost grows with position. A value of this
			// first type needs one comparison, while a value of the last type, eznql, needs 128.
			// Reordering never changes which helper runs, because a runtime type can equal only
			// one of these types, but it does change how many comparisons each type pays.
			if (value.GetType() == typeof(knsjt))
			{
				// The double cast views the boxed value as object and then unboxes it to knsjt.
				// The unboxing succeeds because the test above proved the runtime type is exactly
				// knsjt; pairing a test with the wrong cast would throw InvalidCastException here.
				dlyaq.uczjm(writer, (knsjt)(object)value);
				// Returning right after the helper ends the chain. Without it the remaining
				// comparisons would still run, though none could match.
				return;
			}
			if (value.GetType() == typeof(runkn))
			{
				lucsj.uxtds(writer, (runkn)(object)value);
				return;
			}
			if (value.GetType() == typeof(dxozf))
			{
				mhiwp.pxyqg(writer, (dxozf)(object)value);
				return;
			}
			if (value.GetType() == typeof(dzfec))
			{
				rojjk.bshnz(writer, (dzfec)(object)value);
				return;
			}
			if (value.GetType() == typeof(kgzqq))
			{
				waasg.nesxa(writer, (kgzqq)(object)value);
				return;
			}
			if (value.GetType() == typeof(gosbl))
			{
				gbtgn.hqjrf(writer, (gosbl)(object)value);
				return;
			}
			if (value.GetType() == typeof(madhz))
			{
				vphck.tjdmu(writer, (madhz)(object)value);
				return;
			}
			if (value.GetType() == typeof(naega))
			{
				hejia.zcxva(writer, (naega)(object)value);
				return;
			}
			if (value.GetType() == typeof(nsche))
			{
				fomjh.ozlir(writer, (nsche)(object)value);
				return;
			}
			// A value outside the declared members, such as a number cast to the enum or a
			// combination of flag bits, still has this runtime type. It reaches the same helper,
			// and what gets written for it is decided there.
			if (value.GetType() == typeof(moaca))
			{
				rlcbs.ezpsx(writer, (moaca)(object)value);
				return;
			}
			if (value.GetType() == typeof(lqbqj))
			{
				ytpal.mjelz(writer, (lqbqj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ytgam))
			{
				azowo.vjdnf(writer, (ytgam)(object)value);
				return;
			}
			if (value.GetType() == typeof(uwtlg))
			{
				juygs.tyfpp(writer, (uwtlg)(object)value);
				return;
			}
			if (value.GetType() == typeof(sqsid))
			{
				rsslv.onlcm(writer, (sqsid)(object)value);
				return;
			}
			if (value.GetType() == typeof(npaps))
			{
				pnovi.brkyn(writer, (npaps)(object)value);
				return;
			}
			if (value.GetType() == typeof(hluqn))
			{
				ocpvg.pnyib(writer, (hluqn)(object)value);
				return;
			}
			if (value.GetType() == typeof(ovvqd))
			{
				uhjdg.qtjso(writer, (ovvqd)(object)value);
				return;
			}
			if (value.GetType() == typeof(ewhco))
			{
				tcjpl.enana(writer, (ewhco)(object)value);
				return;
			}
			if (value.GetType() == typeof(fngbi))
			{
				vchad.hambc(writer, (fngbi)(object)value);
				return;
			}
			// SensitivityChoicesType is the one type here reached through the Rebex.Exchange
			// import. It uses the same test, unbox and return pattern as every other branch.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				esyju.wqehj(writer, (SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(kfcnh))
			{
				yoiyp.cdtrn(writer, (kfcnh)(object)value);
				return;
			}
			if (value.GetType() == typeof(ulgpd))
			{
				ortzc.tyebb(writer, (ulgpd)(object)value);
				return;
			}
			if (value.GetType() == typeof(vnruc))
			{
				xdjou.hdize(writer, (vnruc)(object)value);
				return;
			}
			if (value.GetType() == typeof(vbyvv))
			{
				hnwna.vockr(writer, (vbyvv)(object)value);
				return;
			}
			if (value.GetType() == typeof(avduf))
			{
				xlwvg.fyhye(writer, (avduf)(object)value);
				return;
			}
			if (value.GetType() == typeof(tbjog))
			{
				xctjl.bgwad(writer, (tbjog)(object)value);
				return;
			}
			if (value.GetType() == typeof(msfml))
			{
				hodiz.ghusq(writer, (msfml)(object)value);
				return;
			}
			if (value.GetType() == typeof(ohbcf))
			{
				agrqu.sxeqc(writer, (ohbcf)(object)value);
				return;
			}
			if (value.GetType() == typeof(vbynj))
			{
				dequl.euyau(writer, (vbynj)(object)value);
				return;
			}
			if (value.GetType() == typeof(tupnr))
			{
				qzwfs.cxawf(writer, (tupnr)(object)value);
				return;
			}
			if (value.GetType() == typeof(qzpov))
			{
				ihhpt.gjvmp(writer, (qzpov)(object)value);
				return;
			}
			if (value.GetType() == typeof(ooizr))
			{
				mhovj.vqluc(writer, (ooizr)(object)value);
				return;
			}
			if (value.GetType() == typeof(qeipd))
			{
				hcnuv.wlfbo(writer, (qeipd)(object)value);
				return;
			}
			if (value.GetType() == typeof(ccdzm))
			{
				ppryf.wsemp(writer, (ccdzm)(object)value);
				return;
			}
			if (value.GetType() == typeof(jryyq))
			{
				hghun.muaea(writer, (jryyq)(object)value);
				return;
			}
			if (value.GetType() == typeof(olram))
			{
				nnhzt.drxap(writer, (olram)(object)value);
				return;
			}
			if (value.GetType() == typeof(ufaft))
			{
				oueem.rdhfy(writer, (ufaft)(object)value);
				return;
			}
			if (value.GetType() == typeof(kwcvo))
			{
				dshks.qdjos(writer, (kwcvo)(object)value);
				return;
			}
			if (value.GetType() == typeof(ihuof))
			{
				bljdc.tbrxx(writer, (ihuof)(object)value);
				return;
			}
			// Type equality compares Type objects, not names. Two enums with the same simple name
			// in different namespaces or assemblies are different types, and only the one named
			// here matches.
			if (value.GetType() == typeof(bturs))
			{
				yzxjk.rsuce(writer, (bturs)(object)value);
				return;
			}
			if (value.GetType() == typeof(orhfj))
			{
				ledrh.mokit(writer, (orhfj)(object)value);
				return;
			}
			if (value.GetType() == typeof(oxuuh))
			{
				hxusj.izccr(writer, (oxuuh)(object)value);
				return;
			}
			if (value.GetType() == typeof(vwioa))
			{
				irkku.imaga(writer, (vwioa)(object)value);
				return;
			}
			if (value.GetType() == typeof(ddrst))
			{
				skpjv.vbkvb(writer, (ddrst)(object)value);
				return;
			}
			if (value.GetType() == typeof(jbqgi))
			{
				krffb.bjckj(writer, (jbqgi)(object)value);
				return;
			}
			if (value.GetType() == typeof(ahkoc))
			{
				ldwps.bdrtr(writer, (ahkoc)(object)value);
				return;
			}
			if (value.GetType() == typeof(foavf))
			{
				xaqql.yfaoe(writer, (foavf)(object)value);
				return;
			}
			if (value.GetType() == typeof(svoxr))
			{
				xpqit.hszbt(writer, (svoxr)(object)value);
				return;
			}
			if (value.GetType() == typeof(ifyza))
			{
				yxnbn.wubza(writer, (ifyza)(object)value);
				return;
			}
			if (value.GetType() == typeof(fmmiq))
			{
				yfuoa.amukn(writer, (fmmiq)(object)value);
				return;
			}
			if (value.GetType() == typeof(akwvz))
			{
				lvibw.bqumr(writer, (akwvz)(object)value);
				return;
			}
			if (value.GetType() == typeof(kqhhf))
			{
				kmboc.xsfgw(writer, (kqhhf)(object)value);
				return;
			}
			if (value.GetType() == typeof(tvnlc))
			{
				lloen.fvhyk(writer, (tvnlc)(object)value);
				return;
			}
			if (value.GetType() == typeof(romnt))
			{
				lrakw.uajol(writer, (romnt)(object)value);
				return;
			}
			if (value.GetType() == typeof(pugoj))
			{
				fbxws.fohto(writer, (pugoj)(object)value);
				return;
			}
			if (value.GetType() == typeof(kigod))
			{
				ngyee.gogba(writer, (kigod)(object)value);
				return;
			}
			if (value.GetType() == typeof(hnwhp))
			{
				zmtcy.sgzis(writer, (hnwhp)(object)value);
				return;
			}
			if (value.GetType() == typeof(exeph))
			{
				iorhu.tskcr(writer, (exeph)(object)value);
				return;
			}
			if (value.GetType() == typeof(kkiws))
			{
				ycidf.wlinr(writer, (kkiws)(object)value);
				return;
			}
			// A nullable enum with a value is boxed as the underlying enum, so it matches that
			// enum's branch like a plain value. A nullable holding no value boxes to null and
			// fails at the first GetType call.
			if (value.GetType() == typeof(pjyax))
			{
				pljla.tjbwa(writer, (pjyax)(object)value);
				return;
			}
			if (value.GetType() == typeof(jghxt))
			{
				kqlnd.uxbhv(writer, (jghxt)(object)value);
				return;
			}
			if (value.GetType() == typeof(onlou))
			{
				kdvcb.jfsns(writer, (onlou)(object)value);
				return;
			}
			if (value.GetType() == typeof(mqffq))
			{
				ycuwj.fcpno(writer, (mqffq)(object)value);
				return;
			}
			if (value.GetType() == typeof(rqral))
			{
				qhqzj.lbmhf(writer, (rqral)(object)value);
				return;
			}
			if (value.GetType() == typeof(xwvlv))
			{
				njhsx.wubix(writer, (xwvlv)(object)value);
				return;
			}
			if (value.GetType() == typeof(sthfs))
			{
				nocni.mgdnp(writer, (sthfs)(object)value);
				return;
			}
			if (value.GetType() == typeof(slvsm))
			{
				kbqvk.tskwo(writer, (slvsm)(object)value);
				return;
			}
			if (value.GetType() == typeof(dbfji))
			{
				xvnmm.fsule(writer, (dbfji)(object)value);
				return;
			}
			if (value.GetType() == typeof(vhglq))
			{
				yotsd.eygyh(writer, (vhglq)(object)value);
				return;
			}
			if (value.GetType() == typeof(ehial))
			{
				dgvsn.nygbs(writer, (ehial)(object)value);
				return;
			}
			if (value.GetType() == typeof(iybhe))
			{
				stveq.bthni(writer, (iybhe)(object)value);
				return;
			}
			if (value.GetType() == typeof(czbnk))
			{
				kzubv.zezng(writer, (czbnk)(object)value);
				return;
			}
			if (value.GetType() == typeof(iyhao))
			{
				joars.xqfsh(writer, (iyhao)(object)value);
				return;
			}
			if (value.GetType() == typeof(fwhxi))
			{
				kzehj.dnjrz(writer, (fwhxi)(object)value);
				return;
			}
			if (value.GetType() == typeof(ikcjp))
			{
				ywmlc.hareo(writer, (ikcjp)(object)value);
				return;
			}
			if (value.GetType() == typeof(nugdp))
			{
				orunv.amkda(writer, (nugdp)(object)value);
				return;
			}
			if (value.GetType() == typeof(mljck))
			{
				cinfw.dfgxu(writer, (mljck)(object)value);
				return;
			}
			if (value.GetType() == typeof(sgabm))
			{
				jpaai.titwj(writer, (sgabm)(object)value);
				return;
			}
			if (value.GetType() == typeof(kjnty))
			{
				dfvyc.rbthi(writer, (kjnty)(object)value);
				return;
			}
			// Supporting another enum type means adding a branch of the same shape. A type without
			// a branch raises no error; the output simply lacks the value.
			if (value.GetType() == typeof(gmhwt))
			{
				dnymx.jzmlg(writer, (gmhwt)(object)value);
				return;
			}
			if (value.GetType() == typeof(mpach))
			{
				sejgx.xdnbp(writer, (mpach)(object)value);
				return;
			}
			if (value.GetType() == typeof(hdpfv))
			{
				kirxz.ipihe(writer, (hdpfv)(object)value);
				return;
			}
			if (value.GetType() == typeof(xplpz))
			{
				ukaxk.pqkad(writer, (xplpz)(object)value);
				return;
			}
			if (value.GetType() == typeof(gpbxu))
			{
				aqubm.ucnxx(writer, (gpbxu)(object)value);
				return;
			}
			if (value.GetType() == typeof(kwowy))
			{
				hcuic.xqxnr(writer, (kwowy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ukbau))
			{
				bzzkz.vwsyh(writer, (ukbau)(object)value);
				return;
			}
			if (value.GetType() == typeof(zdkql))
			{
				jqscu.oaaxx(writer, (zdkql)(object)value);
				return;
			}
			if (value.GetType() == typeof(ykwsf))
			{
				haiif.klntn(writer, (ykwsf)(object)value);
				return;
			}
			if (value.GetType() == typeof(dwyol))
			{
				qyqfq.sjild(writer, (dwyol)(object)value);
				return;
			}
			if (value.GetType() == typeof(kmbjx))
			{
				lzymp.fyrwo(writer, (kmbjx)(object)value);
				return;
			}
			if (value.GetType() == typeof(mevgd))
			{
				tnmty.tcbic(writer, (mevgd)(object)value);
				return;
			}
			if (value.GetType() == typeof(nwhbi))
			{
				mtgij.aeirq(writer, (nwhbi)(object)value);
				return;
			}
			if (value.GetType() == typeof(gagch))
			{
				nbbqo.hwlma(writer, (gagch)(object)value);
				return;
			}
			if (value.GetType() == typeof(newef))
			{
				yrupj.kjjtr(writer, (newef)(object)value);
				return;
			}
			if (value.GetType() == typeof(mphqg))
			{
				ybsha.wlode(writer, (mphqg)(object)value);
				return;
			}
			if (value.GetType() == typeof(tngml))
			{
				lznxb.losbt(writer, (tngml)(object)value);
				return;
			}
			if (value.GetType() == typeof(emqti))
			{
				wxdnj.nwnpz(writer, (emqti)(object)value);
				return;
			}
			if (value.GetType() == typeof(pnnon))
			{
				uwayy.vpwlh(writer, (pnnon)(object)value);
				return;
			}
			if (value.GetType() == typeof(loron))
			{
				vrsvs.qfdte(writer, (loron)(object)value);
				return;
			}
			// value.GetType() is evaluated again in every test, but for a given value it always
			// returns the same Type object, so the tests agree with one another.
			if (value.GetType() == typeof(gqhyw))
			{
				tsrok.kwcxp(writer, (gqhyw)(object)value);
				return;
			}
			if (value.GetType() == typeof(ybtmk))
			{
				dtcoc.gkreg(writer, (ybtmk)(object)value);
				return;
			}
			if (value.GetType() == typeof(dxwll))
			{
				suoio.gplmz(writer, (dxwll)(object)value);
				return;
			}
			if (value.GetType() == typeof(hfbju))
			{
				tdlvn.jwzte(writer, (hfbju)(object)value);
				return;
			}
			if (value.GetType() == typeof(hlzuw))
			{
				uvckw.acozv(writer, (hlzuw)(object)value);
				return;
			}
			if (value.GetType() == typeof(qxntz))
			{
				otfid.uuydf(writer, (qxntz)(object)value);
				return;
			}
			if (value.GetType() == typeof(orlca))
			{
				fwbmo.iaqhg(writer, (orlca)(object)value);
				return;
			}
			if (value.GetType() == typeof(yyrqt))
			{
				mzycx.exwqs(writer, (yyrqt)(object)value);
				return;
			}
			if (value.GetType() == typeof(sxcwc))
			{
				kmihj.kwukk(writer, (sxcwc)(object)value);
				return;
			}
			if (value.GetType() == typeof(etoyg))
			{
				kewnv.wfdvs(writer, (etoyg)(object)value);
				return;
			}
			if (value.GetType() == typeof(ishab))
			{
				wnwqn.vvcpu(writer, (ishab)(object)value);
				return;
			}
			if (value.GetType() == typeof(hndsp))
			{
				uqepa.ofkiq(writer, (hndsp)(object)value);
				return;
			}
			if (value.GetType() == typeof(qncih))
			{
				pwgcb.xcwkb(writer, (qncih)(object)value);
				return;
			}
			if (value.GetType() == typeof(qtihy))
			{
				shnow.cdflv(writer, (qtihy)(object)value);
				return;
			}
			if (value.GetType() == typeof(rjjrg))
			{
				lbtqr.lpabg(writer, (rjjrg)(object)value);
				return;
			}
			if (value.GetType() == typeof(sowml))
			{
				qprpm.wjnsz(writer, (sowml)(object)value);
				return;
			}
			if (value.GetType() == typeof(izshr))
			{
				xrwps.myixa(writer, (izshr)(object)value);
				return;
			}
			if (value.GetType() == typeof(ezwqn))
			{
				nsiev.zpryg(writer, (ezwqn)(object)value);
				return;
			}
			if (value.GetType() == typeof(qcpdh))
			{
				nfien.nzxxv(writer, (qcpdh)(object)value);
				return;
			}
			if (value.GetType() == typeof(sxgnh))
			{
				nlbnb.ojwuc(writer, (sxgnh)(object)value);
				return;
			}
			// No try/catch surrounds the calls. Any exception a helper throws reaches the caller
			// of WriteEnum unchanged, and whatever the helper had already written stays in the
			// writer.
			if (value.GetType() == typeof(iqnfr))
			{
				mutax.fxkrd(writer, (iqnfr)(object)value);
				return;
			}
			if (value.GetType() == typeof(rjnwv))
			{
				pvcsm.brdbt(writer, (rjnwv)(object)value);
				return;
			}
			if (value.GetType() == typeof(gfpzp))
			{
				ttnvl.sqyfu(writer, (gfpzp)(object)value);
				return;
			}
			if (value.GetType() == typeof(qrzkh))
			{
				tedhf.nqmjf(writer, (qrzkh)(object)value);
				return;
			}
			if (value.GetType() == typeof(ynrpp))
			{
				mjaon.alzhl(writer, (ynrpp)(object)value);
				return;
			}
			if (value.GetType() == typeof(ybwck))
			{
				tgrub.clpdu(writer, (ybwck)(object)value);
				return;
			}
			if (value.GetType() == typeof(qldge))
			{
				tfoao.myktq(writer, (qldge)(object)value);
				return;
			}
			if (value.GetType() == typeof(znwfy))
			{
				xvhkl.ujrpu(writer, (znwfy)(object)value);
				return;
			}
			// The final branch has no return because the method ends right after it. A branch
			// appended below would be reached only after this one failed to match, so the
			// at-most-one-helper rule still holds.
			if (value.GetType() == typeof(eznql))
			{
				// After this helper, or after all 128 tests fail, control reaches the end of the
				// method. A value of an unlisted type gets there having written nothing and thrown
				// nothing.
				mbkgc.sdhgb(writer, (eznql)(object)value);
			}
		}
	}
}
