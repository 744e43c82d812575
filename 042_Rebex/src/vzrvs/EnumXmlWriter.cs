/*
 * Routes a boxed enum value to a per-type static helper that writes it to an XmlWriter. The single
 * method compares the value's runtime type against a fixed list of enum types, one at a time. On
 * the first match it unboxes the value to that type, passes it with the writer to the paired
 * helper, and returns. No state is kept between calls. The writer is the only thing shared with
 * the helpers, and this code makes no call on it directly, so where output lands depends on the
 * writer's position when the method is called.
 */
using System;
using System.Xml;

namespace vzrvs {
	/// <summary>
	/// Holds no fields and only a static method, so nothing needs to be constructed or initialized
	/// before calling it. Internal access limits callers to the same assembly.
	/// </summary>
	internal class EnumXmlWriter {
		/// <summary>
		/// The result comes only from what one helper does with writer. A null value throws
		/// NullReferenceException at the first GetType call, before any helper runs. Writer is not
		/// checked here and is handed to the helper as is. A value whose type matches none of the
		/// tests falls out the bottom with nothing written and no error raised.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value) {
			// Matching is by exact runtime type: a boxed enum reports its own enum type from
			// GetType, not Enum or its underlying integer type. For example, a value of type zknua
			// fails this test and passes the next one. It then calls txjcw.snkrr and returns
			// without testing any further types.
			if (value.GetType() == typeof(ibtlp)) {
				// Casting through object unboxes to the concrete enum type. The test above has
				// just proved the type, so this unbox cannot throw InvalidCastException, and the
				// helper receives a plain enum value rather than a boxed Enum.
				gywcm.fpgzm(writer, (ibtlp)(object)value);
				// Returning stops the scan at the first match. Without it the remaining
				// comparisons would still run. If a later branch listed the same type, its helper
				// would write the value a second time.
				return;
			}
			if (value.GetType() == typeof(zknua)) {
				txjcw.snkrr(writer, (zknua)(object)value);
				return;
			}
			if (value.GetType() == typeof(izyjc)) {
				pzvum.jsvak(writer, (izyjc)(object)value);
				return;
			}
			if (value.GetType() == typeof(pzrdo)) {
				tulxy.wmmrv(writer, (pzrdo)(object)value);
				return;
			}
			if (value.GetType() == typeof(tnuln)) {
				nfkvq.jfdfe(writer, (tnuln)(object)value);
				return;
			}
			if (value.GetType() == typeof(vpjiw)) {
				qxsja.tvcgu(writer, (vpjiw)(object)value);
				return;
			}
			if (value.GetType() == typeof(irzuk)) {
				kxypo.jcqny(writer, (irzuk)(object)value);
				return;
			}
			if (value.GetType() == typeof(fgeef)) {
				doioy.eobdw(writer, (fgeef)(object)value);
				return;
			}
			if (value.GetType() == typeof(ydjuh)) {
				ndpov.wqfvn(writer, (ydjuh)(object)value);
				return;
			}
			if (value.GetType() == typeof(uxjrx)) {
				urzvr.xpyqw(writer, (uxjrx)(object)value);
				return;
			}
			// Only the first matching branch runs. While each type has one branch, the order of
			// the tests decides how many comparisons a given type costs, not which helper it
			// reaches.
			if (value.GetType() == typeof(fvazd)) {
				llsbr.qzxhe(writer, (fvazd)(object)value);
				return;
			}
			if (value.GetType() == typeof(bwwex)) {
				cyywj.czlwo(writer, (bwwex)(object)value);
				return;
			}
			if (value.GetType() == typeof(xfgeb)) {
				czlft.vvcsg(writer, (xfgeb)(object)value);
				return;
			}
			if (value.GetType() == typeof(zrskw)) {
				hrxah.vqxtd(writer, (zrskw)(object)value);
				return;
			}
			if (value.GetType() == typeof(amtni)) {
				lomki.dpcrf(writer, (amtni)(object)value);
				return;
			}
			if (value.GetType() == typeof(hangp)) {
				zdsmb.suftk(writer, (hangp)(object)value);
				return;
			}
			if (value.GetType() == typeof(gdjnp)) {
				jbncb.uygdi(writer, (gdjnp)(object)value);
				return;
			}
			if (value.GetType() == typeof(scpvu)) {
				cwhsq.hcqnv(writer, (scpvu)(object)value);
				return;
			}
			if (value.GetType() == typeof(irnwd)) {
				lpzun.rhcvi(writer, (irnwd)(object)value);
				return;
			}
			// This enum lives in another namespace and is named in full. It is still dispatched by
			// the same exact-type test and unboxing cast as the types of this namespace.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				diwde.cjzur(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(xarrz)) {
				yhkzn.vfqak(writer, (xarrz)(object)value);
				return;
			}
			if (value.GetType() == typeof(fsszn)) {
				eaqlv.gwklj(writer, (fsszn)(object)value);
				return;
			}
			if (value.GetType() == typeof(lgsyz)) {
				exeom.ylibb(writer, (lgsyz)(object)value);
				return;
			}
			if (value.GetType() == typeof(zenmp)) {
				ihypd.sbtsl(writer, (zenmp)(object)value);
				return;
			}
			if (value.GetType() == typeof(rolwt)) {
				nywqq.aajfh(writer, (rolwt)(object)value);
				return;
			}
			if (value.GetType() == typeof(vgcey)) {
				qfeuo.kclqh(writer, (vgcey)(object)value);
				return;
			}
			if (value.GetType() == typeof(wuwdq)) {
				jrban.uddet(writer, (wuwdq)(object)value);
				return;
			}
			if (value.GetType() == typeof(opxko)) {
				acqzy.whxcl(writer, (opxko)(object)value);
				return;
			}
			if (value.GetType() == typeof(rgfhb)) {
				tyyqk.ydfqf(writer, (rgfhb)(object)value);
				return;
			}
			if (value.GetType() == typeof(qkuen)) {
				qcrnz.hjckf(writer, (qkuen)(object)value);
				return;
			}
			if (value.GetType() == typeof(uhecj)) {
				ujeic.yjtod(writer, (uhecj)(object)value);
				return;
			}
			if (value.GetType() == typeof(cavjg)) {
				mneyk.drmyh(writer, (cavjg)(object)value);
				return;
			}
			if (value.GetType() == typeof(pfwyn)) {
				gaxsx.lrxxx(writer, (pfwyn)(object)value);
				return;
			}
			if (value.GetType() == typeof(tujir)) {
				thmrb.opkik(writer, (tujir)(object)value);
				return;
			}
			if (value.GetType() == typeof(macue)) {
				jyxxe.usvxp(writer, (macue)(object)value);
				return;
			}
			if (value.GetType() == typeof(nngig)) {
				tidnj.jahbg(writer, (nngig)(object)value);
				return;
			}
			if (value.GetType() == typeof(fijig)) {
				gtzsf.tunfl(writer, (fijig)(object)value);
				return;
			}
			if (value.GetType() == typeof(odshp)) {
				htmrj.jhdoa(writer, (odshp)(object)value);
				return;
			}
			if (value.GetType() == typeof(usqek)) {
				dwbfr.bsjgg(writer, (usqek)(object)value);
				return;
			}
			if (value.GetType() == typeof(yfyjz)) {
				vubda.ksenx(writer, (yfyjz)(object)value);
				return;
			}
			if (value.GetType() == typeof(yaydb)) {
				yjyqx.irzxz(writer, (yaydb)(object)value);
				return;
			}
			if (value.GetType() == typeof(nakff)) {
				khybb.jlrhj(writer, (nakff)(object)value);
				return;
			}
			if (value.GetType() == typeof(rnrsx)) {
				ydgaw.vnsgu(writer, (rnrsx)(object)value);
				return;
			}
			if (value.GetType() == typeof(tmvkq)) {
				quxcu.xrzmm(writer, (tmvkq)(object)value);
				return;
			}
			if (value.GetType() == typeof(jyapw)) {
				yoxoa.ccnoy(writer, (jyapw)(object)value);
				return;
			}
			if (value.GetType() == typeof(ooixp)) {
				pwlzw.fsuxt(writer, (ooixp)(object)value);
				return;
			}
			if (value.GetType() == typeof(wcdll)) {
				joytp.pgihi(writer, (wcdll)(object)value);
				return;
			}
			if (value.GetType() == typeof(hriop)) {
				hseap.xjmoi(writer, (hriop)(object)value);
				return;
			}
			if (value.GetType() == typeof(jsxxj)) {
				mmotg.alydv(writer, (jsxxj)(object)value);
				return;
			}
			if (value.GetType() == typeof(bqpap)) {
				xdcru.fjiih(writer, (bqpap)(object)value);
				return;
			}
			if (value.GetType() == typeof(gudce)) {
				dglze.pzubj(writer, (gudce)(object)value);
				return;
			}
			if (value.GetType() == typeof(ayqdh)) {
				fnqim.cdfqf(writer, (ayqdh)(object)value);
				return;
			}
			if (value.GetType() == typeof(fgxta)) {
				uafze.egdif(writer, (fgxta)(object)value);
				return;
			}
			if (value.GetType() == typeof(ryhva)) {
				phons.mlgfj(writer, (ryhva)(object)value);
				return;
			}
			if (value.GetType() == typeof(ejlik)) {
				nvrwm.mgqcl(writer, (ejlik)(object)value);
				return;
			}
			if (value.GetType() == typeof(vwxna)) {
				uauub.zpktr(writer, (vwxna)(object)value);
				return;
			}
			if (value.GetType() == typeof(omkgw)) {
				fhvvw.dddkb(writer, (omkgw)(object)value);
				return;
			}
			if (value.GetType() == typeof(fixfg)) {
				lwkvc.eofxh(writer, (fixfg)(object)value);
				return;
			}
			if (value.GetType() == typeof(jytew)) {
				bquvc.ftgot(writer, (jytew)(object)value);
				return;
			}
			if (value.GetType() == typeof(dcuak)) {
				paetj.jbvqy(writer, (dcuak)(object)value);
				return;
			}
			if (value.GetType() == typeof(lrztk)) {
				lqurp.jtihr(writer, (lrztk)(object)value);
				return;
			}
			if (value.GetType() == typeof(ksjev)) {
				syxiq.vidzn(writer, (ksjev)(object)value);
				return;
			}
			// GetType is called afresh in every test and its result is not kept. A value that
			// reaches this test, the 63rd, has already made 62 GetType calls and 62 failed
			// comparisons.
			if (value.GetType() == typeof(laklf)) {
				hgmvt.vvvad(writer, (laklf)(object)value);
				return;
			}
			if (value.GetType() == typeof(hgmrt)) {
				dqjzj.rjjcc(writer, (hgmrt)(object)value);
				return;
			}
			if (value.GetType() == typeof(tcmls)) {
				aozjh.rbnvb(writer, (tcmls)(object)value);
				return;
			}
			if (value.GetType() == typeof(dmpvf)) {
				qjsyj.peodw(writer, (dmpvf)(object)value);
				return;
			}
			if (value.GetType() == typeof(rrlvw)) {
				pafdv.kblzc(writer, (rrlvw)(object)value);
				return;
			}
			if (value.GetType() == typeof(oisdv)) {
				lqirj.sjcly(writer, (oisdv)(object)value);
				return;
			}
			if (value.GetType() == typeof(xjhsb)) {
				qjxze.hkguy(writer, (xjhsb)(object)value);
				return;
			}
			if (value.GetType() == typeof(gkfnw)) {
				cmino.dskuh(writer, (gkfnw)(object)value);
				return;
			}
			if (value.GetType() == typeof(vhgdj)) {
				xqgui.qaoam(writer, (vhgdj)(object)value);
				return;
			}
			if (value.GetType() == typeof(umbsk)) {
				xgsvb.muzyo(writer, (umbsk)(object)value);
				return;
			}
			if (value.GetType() == typeof(porxz)) {
				ppnfc.acjml(writer, (porxz)(object)value);
				return;
			}
			// Each type needs its own branch pairing it with its helper. A type left off the list
			// is not an error here; it simply produces no output. A missing entry therefore shows
			// up as an absent value in what the writer emits, rather than as an exception.
			if (value.GetType() == typeof(ivdch)) {
				qdrzf.touya(writer, (ivdch)(object)value);
				return;
			}
			if (value.GetType() == typeof(vtwun)) {
				hzyrn.isyjd(writer, (vtwun)(object)value);
				return;
			}
			if (value.GetType() == typeof(smtsv)) {
				yeeux.hdbkf(writer, (smtsv)(object)value);
				return;
			}
			if (value.GetType() == typeof(rvynl)) {
				ibfgo.hpzpv(writer, (rvynl)(object)value);
				return;
			}
			if (value.GetType() == typeof(vpfob)) {
				azthe.rxzty(writer, (vpfob)(object)value);
				return;
			}
			if (value.GetType() == typeof(wvpbb)) {
				awfli.yfmsk(writer, (wvpbb)(object)value);
				return;
			}
			if (value.GetType() == typeof(jizkm)) {
				lruwl.deozh(writer, (jizkm)(object)value);
				return;
			}
			if (value.GetType() == typeof(rfdjj)) {
				xihkq.caepf(writer, (rfdjj)(object)value);
				return;
			}
			if (value.GetType() == typeof(jbzbw)) {
				agpki.qsrkd(writer, (jbzbw)(object)value);
				return;
			}
			if (value.GetType() == typeof(icpth)) {
				envqa.uwpgr(writer, (icpth)(object)value);
				return;
			}
			if (value.GetType() == typeof(qyazx)) {
				cmtlg.sydex(writer, (qyazx)(object)value);
				return;
			}
			if (value.GetType() == typeof(agnmd)) {
				nknfa.ttlqs(writer, (agnmd)(object)value);
				return;
			}
			if (value.GetType() == typeof(uoobw)) {
				gpsye.jghng(writer, (uoobw)(object)value);
				return;
			}
			if (value.GetType() == typeof(euoky)) {
				nnhjm.sfctz(writer, (euoky)(object)value);
				return;
			}
			if (value.GetType() == typeof(akvop)) {
				jeywg.symla(writer, (akvop)(object)value);
				return;
			}
			if (value.GetType() == typeof(zsmiv)) {
				mxain.ujbjt(writer, (zsmiv)(object)value);
				return;
			}
			if (value.GetType() == typeof(ygfli)) {
				loydm.zjpbq(writer, (ygfli)(object)value);
				return;
			}
			if (value.GetType() == typeof(yepne)) {
				ejlcc.hozno(writer, (yepne)(object)value);
				return;
			}
			if (value.GetType() == typeof(fthbb)) {
				orxav.qhazq(writer, (fthbb)(object)value);
				return;
			}
			if (value.GetType() == typeof(sxhwk)) {
				wfymu.rnkqw(writer, (sxhwk)(object)value);
				return;
			}
			if (value.GetType() == typeof(mhixj)) {
				scvqb.khtmz(writer, (mhixj)(object)value);
				return;
			}
			if (value.GetType() == typeof(yxygy)) {
				byetg.ssooa(writer, (yxygy)(object)value);
				return;
			}
			if (value.GetType() == typeof(fvcrn)) {
				gudpe.gscfa(writer, (fvcrn)(object)value);
				return;
			}
			if (value.GetType() == typeof(bnhqp)) {
				zxdox.tgzzr(writer, (bnhqp)(object)value);
				return;
			}
			if (value.GetType() == typeof(hxpdg)) {
				ehmnl.msbxs(writer, (hxpdg)(object)value);
				return;
			}
			// The test looks only at the type, never at the numeric value. A combination of flags
			// or a number with no named member still reaches this type's helper, and what happens
			// to such a value is decided there.
			if (value.GetType() == typeof(gidvi)) {
				ckplt.pnwci(writer, (gidvi)(object)value);
				return;
			}
			if (value.GetType() == typeof(yipzp)) {
				xarkm.ieukn(writer, (yipzp)(object)value);
				return;
			}
			if (value.GetType() == typeof(gxtzu)) {
				thsqh.dstnw(writer, (gxtzu)(object)value);
				return;
			}
			if (value.GetType() == typeof(dilnj)) {
				vqter.nwvpk(writer, (dilnj)(object)value);
				return;
			}
			if (value.GetType() == typeof(agntv)) {
				pkvjb.wnwzv(writer, (agntv)(object)value);
				return;
			}
			if (value.GetType() == typeof(dmbgx)) {
				rtdeu.ymmou(writer, (dmbgx)(object)value);
				return;
			}
			if (value.GetType() == typeof(kllep)) {
				anfwq.wisdh(writer, (kllep)(object)value);
				return;
			}
			if (value.GetType() == typeof(bmehd)) {
				grjst.ctpjv(writer, (bmehd)(object)value);
				return;
			}
			if (value.GetType() == typeof(rqlvz)) {
				zoetj.ahebp(writer, (rqlvz)(object)value);
				return;
			}
			if (value.GetType() == typeof(minsa)) {
				orqxq.qvunt(writer, (minsa)(object)value);
				return;
			}
			if (value.GetType() == typeof(cvuhi)) {
				kaoqn.yroqr(writer, (cvuhi)(object)value);
				return;
			}
			if (value.GetType() == typeof(plmor)) {
				dvaxg.vuadx(writer, (plmor)(object)value);
				return;
			}
			if (value.GetType() == typeof(vftpt)) {
				cntjs.zrnao(writer, (vftpt)(object)value);
				return;
			}
			if (value.GetType() == typeof(gkatg)) {
				cbuoe.zvmgt(writer, (gkatg)(object)value);
				return;
			}
			if (value.GetType() == typeof(pblep)) {
				tywqj.lctew(writer, (pblep)(object)value);
				return;
			}
			if (value.GetType() == typeof(qddhm)) {
				bftiz.grhdk(writer, (qddhm)(object)value);
				return;
			}
			if (value.GetType() == typeof(wqlca)) {
				jdiyd.hsykf(writer, (wqlca)(object)value);
				return;
			}
			if (value.GetType() == typeof(gxqju)) {
				xzxnv.zagsu(writer, (gxqju)(object)value);
				return;
			}
			if (value.GetType() == typeof(wusex)) {
				lyfzr.vaatw(writer, (wusex)(object)value);
				return;
			}
			if (value.GetType() == typeof(eobjo)) {
				osehz.cenpl(writer, (eobjo)(object)value);
				return;
			}
			if (value.GetType() == typeof(lgzax)) {
				dkzet.kvvpz(writer, (lgzax)(object)value);
				return;
			}
			if (value.GetType() == typeof(zweeq)) {
				dmlwk.xjtbh(writer, (zweeq)(object)value);
				return;
			}
			if (value.GetType() == typeof(mxjxd)) {
				jyqux.hhlxb(writer, (mxjxd)(object)value);
				return;
			}
			if (value.GetType() == typeof(phfsy)) {
				dcaoq.ypeag(writer, (phfsy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ptqgb)) {
				xoqxf.dbjot(writer, (ptqgb)(object)value);
				return;
			}
			if (value.GetType() == typeof(ynvvj)) {
				nnwzs.awfxj(writer, (ynvvj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ltuxe)) {
				dkdau.jupet(writer, (ltuxe)(object)value);
				return;
			}
			if (value.GetType() == typeof(zijkw)) {
				linoy.usxpl(writer, (zijkw)(object)value);
				return;
			}
			if (value.GetType() == typeof(wzsch)) {
				vbqnx.gqfco(writer, (wzsch)(object)value);
				return;
			}
			// This is the last of the 128 tests. A value of this type runs through 127 failed
			// comparisons before it reaches its helper.
			if (value.GetType() == typeof(ptkmb)) {
				// No return follows because the method ends right after this call. A branch
				// appended below would need one to keep the stop-on-first-match pattern.
				hsldn.mqcja(writer, (ptkmb)(object)value);
			}
		}
	}
}
