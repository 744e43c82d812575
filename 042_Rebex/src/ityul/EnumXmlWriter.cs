/*
 * Routes an enum value to the XML writer routine for its concrete enum type. The value's runtime
 * type is read once and compared, in order, against a long chain of enum types. The first equal
 * type selects a static method on a paired class, which receives the same XmlWriter and the value
 * unboxed to that enum type, and the method then returns. Nothing passes between branches except
 * the writer, and at most one routine runs per call. A value whose type is not in the chain
 * produces no output and no error.
 */
using System;
using System.Xml;

namespace ityul {
	/// <summary>
	/// Wrapper encapsulating a conversion from enumerations to string representations.
	/// </summary>
	class EnumXmlWriter {

		/// <summary>
		/// Writes the contents of the specified enumeration instance to provided XmlWriter element.
		/// </summary>
		public static void WriteValue(XmlWriter writer, Enum value) {
			// GetType on the boxed Enum yields the concrete enum type, not System.Enum, so the
			// comparisons below can tell the enums apart. A null value throws
			// NullReferenceException here, before anything reaches the writer. Reading the type
			// once keeps the chain to plain Type equality checks, which match only the exact type:
			// an enum with the same underlying integer type or the same member values does not
			// match another.
			Type t = value.GetType();
			// Checks run top to bottom and stop at the first equal type, so a type near the end
			// pays for more than a hundred failed comparisons first. As long as a type is listed
			// once, the order changes only that cost, not which writer is picked, so moving a
			// frequently used enum higher changes speed alone.
			if (t == typeof(kenyp)) {
				// Casting first to Object and then to the enum unboxes the value to its concrete
				// type; because the type test just passed, this cast cannot throw
				// InvalidCastException. The typed value lets the paired method take a strongly
				// typed parameter instead of Enum. The writer is passed on as is, so whatever the
				// routine writes lands at the writer's current position, inside whatever element
				// or attribute the caller left open.
				gwpug.focxt(writer, (kenyp)(Object)value);
				// Returning here skips everything after the chain, so any code placed below the
				// final branch would run only for types that matched nothing.
				return;
			} else if (t == typeof(zmidq)) {
				vuvey.fgsax(writer, (zmidq)(Object)value);
				return;
			} else if (t == typeof(yomtm)) {
				nlqmb.cnmwh(writer, (yomtm)(Object)value);
				return;
			} else if (t == typeof(fdavt)) {
				godih.ghmrq(writer, (fdavt)(Object)value);
				return;
			} else if (t == typeof(jgvlg)) {
				oqzkf.nnzvf(writer, (jgvlg)(Object)value);
				return;
			} else if (t == typeof(kzjnb)) {
				fpgyg.ttqpx(writer, (kzjnb)(Object)value);
				return;
			} else if (t == typeof(cgkzm)) {
				rsnhb.pzkaf(writer, (cgkzm)(Object)value);
				return;
			} else if (t == typeof(jbsga)) {
				pgisf.jcxlz(writer, (jbsga)(Object)value);
				return;
			} else if (t == typeof(humfk)) {
				txplf.kuank(writer, (humfk)(Object)value);
				return;
			} else if (t == typeof(qwikv)) {
				acuul.aiqls(writer, (qwikv)(Object)value);
				return;
			} else if (t == typeof(xxbfg)) {
				ciujt.twlqh(writer, (xxbfg)(Object)value);
				return;
			} else if (t == typeof(wthun)) {
				ygjpz.poxpl(writer, (wthun)(Object)value);
				return;
			} else if (t == typeof(kezma)) {
				kofvo.larys(writer, (kezma)(Object)value);
				return;
			} else if (t == typeof(tpjrz)) {
				pkecm.pobfj(writer, (tpjrz)(Object)value);
				return;
			} else if (t == typeof(urbtr)) {
				xztgj.tzuvw(writer, (urbtr)(Object)value);
				return;
			} else if (t == typeof(yitdn)) {
				miazw.mxqmv(writer, (yitdn)(Object)value);
				return;
			} else if (t == typeof(yiwpk)) {
				vbvfe.bwlzf(writer, (yiwpk)(Object)value);
				return;
			} else if (t == typeof(prijm)) {
				sqhjq.hbdgi(writer, (prijm)(Object)value);
				return;
			} else if (t == typeof(gbuia)) {
				disqd.rhkhh(writer, (gbuia)(Object)value);
				return;
			} else if (t == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				// This branch names its enum through the Rebex.Exchange namespace rather than by a
				// bare name. The file has no using directive for that namespace and declares only
				// ityul, so the full qualification is required for the code to compile; otherwise
				// the branch follows the same test, cast, call and return pattern.
				opqsd.lnaof(writer, (Rebex.Exchange.SensitivityChoicesType)(Object)value);
				return;
			} else if (t == typeof(pzaef)) {
				ssqec.uitxx(writer, (pzaef)(Object)value);
				return;
			} else if (t == typeof(lrvss)) {
				odfdm.smczn(writer, (lrvss)(Object)value);
				return;
			} else if (t == typeof(nygpm)) {
				agtgp.zbkpd(writer, (nygpm)(Object)value);
				return;
			} else if (t == typeof(bagte)) {
				fxfwz.ycrju(writer, (bagte)(Object)value);
				return;
			} else if (t == typeof(nkzlj)) {
				oiirh.kqhev(writer, (nkzlj)(Object)value);
				return;
			} else if (t == typeof(snekw)) {
				qszug.gwshv(writer, (snekw)(Object)value);
				return;
			} else if (t == typeof(sssft)) {
				zveha.pxzjf(writer, (sssft)(Object)value);
				return;
			} else if (t == typeof(diant)) {
				qhkhu.iujkv(writer, (diant)(Object)value);
				return;
			} else if (t == typeof(njtwt)) {
				dpefe.chjhz(writer, (njtwt)(Object)value);
				return;
			} else if (t == typeof(idaul)) {
				vptnx.ckyfp(writer, (idaul)(Object)value);
				return;
			} else if (t == typeof(mlqri)) {
				itbhl.kpkza(writer, (mlqri)(Object)value);
				return;
			} else if (t == typeof(szvct)) {
				swyvv.fnrqt(writer, (szvct)(Object)value);
				return;
			} else if (t == typeof(ixckh)) {
				hfgjv.tyboe(writer, (ixckh)(Object)value);
				return;
			} else if (t == typeof(aqpen)) {
				tmvma.ietsb(writer, (aqpen)(Object)value);
				return;
			} else if (t == typeof(zgbow)) {
				zhwem.xyvaa(writer, (zgbow)(Object)value);
				return;
			} else if (t == typeof(vszpc)) {
				othoo.kwvxo(writer, (vszpc)(Object)value);
				return;
			} else if (t == typeof(ouoor)) {
				xtrno.ageee(writer, (ouoor)(Object)value);
				return;
			} else if (t == typeof(igufg)) {
				bazsi.zkxho(writer, (igufg)(Object)value);
				return;
			} else if (t == typeof(cumrg)) {
				ryczp.tqqvy(writer, (cumrg)(Object)value);
				return;
			} else if (t == typeof(janko)) {
				arzfs.nsepd(writer, (janko)(Object)value);
				return;
			} else if (t == typeof(mqhon)) {
				ahlre.axylj(writer, (mqhon)(Object)value);
				return;
			} else if (t == typeof(shzbr)) {
				yibid.vizma(writer, (shzbr)(Object)value);
				return;
			} else if (t == typeof(nojxk)) {
				iiiox.lnrvd(writer, (nojxk)(Object)value);
				return;
			} else if (t == typeof(fzhrd)) {
				fvsyu.qhikb(writer, (fzhrd)(Object)value);
				return;
			} else if (t == typeof(qqlkq)) {
				bowmc.srebm(writer, (qqlkq)(Object)value);
				return;
			} else if (t == typeof(uqdrl)) {
				vglav.ghdmx(writer, (uqdrl)(Object)value);
				return;
			} else if (t == typeof(phekm)) {
				zulzs.zzcpc(writer, (phekm)(Object)value);
				return;
			} else if (t == typeof(gzzqe)) {
				lsmkj.zvsfq(writer, (gzzqe)(Object)value);
				return;
			} else if (t == typeof(dtllt)) {
				jlnxs.ugqhj(writer, (dtllt)(Object)value);
				return;
			} else if (t == typeof(bholb)) {
				gagpd.eylky(writer, (bholb)(Object)value);
				return;
			} else if (t == typeof(gunjo)) {
				opcqg.xuyms(writer, (gunjo)(Object)value);
				return;
			} else if (t == typeof(iznxj)) {
				fzgow.ffyaw(writer, (iznxj)(Object)value);
				return;
			} else if (t == typeof(hjnao)) {
				ptoce.yqmrb(writer, (hjnao)(Object)value);
				return;
			} else if (t == typeof(kytol)) {
				sezrn.pouhr(writer, (kytol)(Object)value);
				return;
			} else if (t == typeof(llnsv)) {
				lwign.wbihw(writer, (llnsv)(Object)value);
				return;
			} else if (t == typeof(gwjpd)) {
				wbjsm.abdcg(writer, (gwjpd)(Object)value);
				return;
			} else if (t == typeof(dloqx)) {
				pufab.vcthy(writer, (dloqx)(Object)value);
				return;
			} else if (t == typeof(uszsg)) {
				aqxlj.nsczc(writer, (uszsg)(Object)value);
				return;
			} else if (t == typeof(fpeqv)) {
				bneav.cfswn(writer, (fpeqv)(Object)value);
				return;
			} else if (t == typeof(wlexw)) {
				jtdgc.htgso(writer, (wlexw)(Object)value);
				return;
			} else if (t == typeof(woezw)) {
				svwtj.mcthx(writer, (woezw)(Object)value);
				return;
			} else if (t == typeof(ytbyy)) {
				// To support another enum, copy this branch shape exactly: type test, unboxing
				// cast, call, return. The cast must name the same type as the test above it, or
				// the check and the conversion no longer describe the same value.
				clrkh.spieq(writer, (ytbyy)(Object)value);
				return;
			} else if (t == typeof(sohnh)) {
				ldrgi.mcvfo(writer, (sohnh)(Object)value);
				return;
			} else if (t == typeof(djfdu)) {
				lxyyl.wjyxw(writer, (djfdu)(Object)value);
				return;
			} else if (t == typeof(uyyvt)) {
				ywbwh.uhbxn(writer, (uyyvt)(Object)value);
				return;
			} else if (t == typeof(vwxtk)) {
				oylpq.wmquz(writer, (vwxtk)(Object)value);
				return;
			} else if (t == typeof(nwjnm)) {
				euwgg.phbqk(writer, (nwjnm)(Object)value);
				return;
			} else if (t == typeof(iutnn)) {
				qmwin.bbsdt(writer, (iutnn)(Object)value);
				return;
			} else if (t == typeof(cgywr)) {
				ylgkj.szfms(writer, (cgywr)(Object)value);
				return;
			} else if (t == typeof(fcjqq)) {
				zkhrj.bigrp(writer, (fcjqq)(Object)value);
				return;
			} else if (t == typeof(cljbv)) {
				ktwkn.kusel(writer, (cljbv)(Object)value);
				return;
			} else if (t == typeof(skgfj)) {
				eigny.uvzpm(writer, (skgfj)(Object)value);
				return;
			} else if (t == typeof(nevon)) {
				hamok.uaspi(writer, (nevon)(Object)value);
				return;
			} else if (t == typeof(wrxqb)) {
				tcswp.gpsro(writer, (wrxqb)(Object)value);
				return;
			} else if (t == typeof(toqpg)) {
				jwtym.fvjry(writer, (toqpg)(Object)value);
				return;
			} else if (t == typeof(iieeo)) {
				bouoq.isvfo(writer, (iieeo)(Object)value);
				return;
			} else if (t == typeof(tcgzm)) {
				krmls.uhbec(writer, (tcgzm)(Object)value);
				return;
			} else if (t == typeof(hizha)) {
				fhpkr.lubgc(writer, (hizha)(Object)value);
				return;
			} else if (t == typeof(sshlt)) {
				fuhyv.zpghp(writer, (sshlt)(Object)value);
				return;
			} else if (t == typeof(aylqt)) {
				xytrj.buadt(writer, (aylqt)(Object)value);
				return;
			} else if (t == typeof(jmuvs)) {
				pbhrw.vzwnc(writer, (jmuvs)(Object)value);
				return;
			} else if (t == typeof(jupym)) {
				// The branches do not depend on one another. Removing one only makes values of
				// that enum fall through to the silent end of the chain; it does not change how
				// any other type is written.
				litxq.wbdej(writer, (jupym)(Object)value);
				return;
			} else if (t == typeof(teddf)) {
				bmxon.inoqn(writer, (teddf)(Object)value);
				return;
			} else if (t == typeof(wovxl)) {
				xqlbk.rhcfz(writer, (wovxl)(Object)value);
				return;
			} else if (t == typeof(xpesh)) {
				qfnbi.inywm(writer, (xpesh)(Object)value);
				return;
			} else if (t == typeof(xogqu)) {
				slkfm.wqyxv(writer, (xogqu)(Object)value);
				return;
			} else if (t == typeof(yovaa)) {
				rwytj.eawjt(writer, (yovaa)(Object)value);
				return;
			} else if (t == typeof(tqini)) {
				uowql.gdyno(writer, (tqini)(Object)value);
				return;
			} else if (t == typeof(plkmq)) {
				scntq.rbcdy(writer, (plkmq)(Object)value);
				return;
			} else if (t == typeof(ehbgf)) {
				gidnz.cnduc(writer, (ehbgf)(Object)value);
				return;
			} else if (t == typeof(qpltn)) {
				kbkrh.lhvsg(writer, (qpltn)(Object)value);
				return;
			} else if (t == typeof(snjfq)) {
				jbeis.xwazj(writer, (snjfq)(Object)value);
				return;
			} else if (t == typeof(hkaom)) {
				vrvbx.lrxpo(writer, (hkaom)(Object)value);
				return;
			} else if (t == typeof(inlfo)) {
				qgrtw.xeryn(writer, (inlfo)(Object)value);
				return;
			} else if (t == typeof(jvpyj)) {
				apmow.ykeas(writer, (jvpyj)(Object)value);
				return;
			} else if (t == typeof(rbths)) {
				dnmva.nizsa(writer, (rbths)(Object)value);
				return;
			} else if (t == typeof(tnhjm)) {
				axjbh.zphrz(writer, (tnhjm)(Object)value);
				return;
			} else if (t == typeof(nsgxd)) {
				tdgkz.ubbha(writer, (nsgxd)(Object)value);
				return;
			} else if (t == typeof(uthds)) {
				axons.jrxzt(writer, (uthds)(Object)value);
				return;
			} else if (t == typeof(njnek)) {
				xjzaz.mzuan(writer, (njnek)(Object)value);
				return;
			} else if (t == typeof(kjygh)) {
				ejnec.jxybn(writer, (kjygh)(Object)value);
				return;
			} else if (t == typeof(oownj)) {
				// Matching by Type equality also covers nullable enums passed in. A Nullable enum
				// with a value boxes to the plain enum type and matches its branch, while one
				// without a value arrives as null and fails at GetType.
				rqbtu.qcklo(writer, (oownj)(Object)value);
				return;
			} else if (t == typeof(ttfyr)) {
				bunys.ontie(writer, (ttfyr)(Object)value);
				return;
			} else if (t == typeof(vyocy)) {
				zkkog.urvdd(writer, (vyocy)(Object)value);
				return;
			} else if (t == typeof(ekbdw)) {
				vpisj.iznnl(writer, (ekbdw)(Object)value);
				return;
			} else if (t == typeof(tbxir)) {
				nucgq.zcpvs(writer, (tbxir)(Object)value);
				return;
			} else if (t == typeof(xmpzz)) {
				eedjf.uezbw(writer, (xmpzz)(Object)value);
				return;
			} else if (t == typeof(qdzem)) {
				thclu.tnxoy(writer, (qdzem)(Object)value);
				return;
			} else if (t == typeof(rvjoe)) {
				bhgow.ejrdf(writer, (rvjoe)(Object)value);
				return;
			} else if (t == typeof(ajgag)) {
				mvsfl.guccs(writer, (ajgag)(Object)value);
				return;
			} else if (t == typeof(lfldy)) {
				mfets.mxbkp(writer, (lfldy)(Object)value);
				return;
			} else if (t == typeof(fwkyn)) {
				nheer.ftgoc(writer, (fwkyn)(Object)value);
				return;
			} else if (t == typeof(wcaeg)) {
				lorgh.rmntz(writer, (wcaeg)(Object)value);
				return;
			} else if (t == typeof(zqucn)) {
				awmju.vizpn(writer, (zqucn)(Object)value);
				return;
			} else if (t == typeof(fowpe)) {
				yhoec.jgukd(writer, (fowpe)(Object)value);
				return;
			} else if (t == typeof(gdufc)) {
				qoykh.mqnls(writer, (gdufc)(Object)value);
				return;
			} else if (t == typeof(vwxxt)) {
				affwg.ntvfm(writer, (vwxxt)(Object)value);
				return;
			} else if (t == typeof(haoil)) {
				ahjec.hxtcp(writer, (haoil)(Object)value);
				return;
			} else if (t == typeof(pijpm)) {
				akfdc.zvbld(writer, (pijpm)(Object)value);
				return;
			} else if (t == typeof(ufcga)) {
				jnszy.gcuer(writer, (ufcga)(Object)value);
				return;
			} else if (t == typeof(lhryd)) {
				jvrti.onqek(writer, (lhryd)(Object)value);
				return;
			} else if (t == typeof(kzgdu)) {
				qbchv.nsslw(writer, (kzgdu)(Object)value);
				return;
			} else if (t == typeof(ykhgz)) {
				ldalc.ttcmr(writer, (ykhgz)(Object)value);
				return;
			} else if (t == typeof(erhkn)) {
				tzhhz.bsgfj(writer, (erhkn)(Object)value);
				return;
			} else if (t == typeof(dghhb)) {
				aseut.svkkt(writer, (dghhb)(Object)value);
				return;
			} else if (t == typeof(xmvbk)) {
				somjg.odyvq(writer, (xmvbk)(Object)value);
				return;
			} else if (t == typeof(dotuo)) {
				actaq.ayjbm(writer, (dotuo)(Object)value);
				return;
			} else if (t == typeof(vlgfs)) {
				// This is the final branch. A value of any type missing from the chain, including
				// an enum declared elsewhere, falls out of the if chain. The method then ends
				// without writing anything or raising an error, so the caller's XML quietly lacks
				// the value. An enum that must be serialized needs its own branch in this chain.
				wujno.qbine(writer, (vlgfs)(Object)value);
				return;
			}
		}

	}
}
