/*
 * Writes a boxed enumeration value to an XmlWriter by picking a type-specific writer from the
 * value's runtime type. WriteEnum reads the exact enum type once, then tests it against a long
 * chain of typeof comparisons. The first match unboxes the value to that type, hands it and the
 * unchanged writer to one static method of another class, and returns at once. No state is kept
 * between calls, and calls need no particular order. A value whose type matches no branch falls
 * through and nothing is written.
 */
namespace tuwfz
{
	using System;
	using System.Xml;

	/// <summary>
	/// Holds no fields and is never instantiated here; all of its work happens in the one static
	/// method, so concurrent calls share nothing through this class.
	/// </summary>
	class EnumXmlWriter
	{
		/// <summary>
		/// Output happens only as a side effect of the chosen callee writing into w; the method
		/// returns nothing and signals nothing when no branch matches, so a caller cannot tell from
		/// here whether anything was written.
		/// </summary>
		static public void WriteEnum(XmlWriter w, System.Enum val)
		{
			// For a boxed enum, GetType returns the enum type itself, not its underlying integer
			// type, so the comparisons below see the declared enum. A null val throws
			// NullReferenceException on this line, before anything reaches the writer.
			var t = val.GetType();

			// Enum types cannot be derived from, so == against typeof is an exact identity test: a
			// branch can only ever match values of the one type it names. Branch order therefore
			// never changes which writer runs; it only changes how many comparisons run first.
			if (t == typeof(becqw))
			{
				// Casting through object unboxes the value into a copy of the named enum type. It
				// cannot fail here because the type was just matched. If a branch ever compared
				// one type but cast to another, the unboxing would throw InvalidCastException at
				// run time, since the compiler cannot catch that.
				tjpsm.npewh(w, (becqw)(object)val);
				// The return makes the method stop after the first matching writer, so a value is
				// written by exactly one callee; any new branch needs the same return to keep that
				// behaviour.
				return;
			}
			if (t == typeof(lomeb))
			{
				nzbzw.saxrv(w, (lomeb)(object)val);
				return;
			}
			if (t == typeof(hynoy))
			{
				gsipj.hsdpp(w, (hynoy)(object)val);
				return;
			}
			if (t == typeof(xgpsl))
			{
				fgviw.weybt(w, (xgpsl)(object)val);
				return;
			}
			if (t == typeof(slxye))
			{
				nbukl.yajld(w, (slxye)(object)val);
				return;
			}
			if (t == typeof(tidky))
			{
				dgnie.fvndt(w, (tidky)(object)val);
				return;
			}
			if (t == typeof(eqmsr))
			{
				dtafj.bltjl(w, (eqmsr)(object)val);
				return;
			}
			if (t == typeof(joyyo))
			{
				spkxk.vjsco(w, (joyyo)(object)val);
				return;
			}
			if (t == typeof(fqlmw))
			{
				wawem.pjgqg(w, (fqlmw)(object)val);
				return;
			}
			if (t == typeof(qgrql))
			{
				mdrls.oprmv(w, (qgrql)(object)val);
				return;
			}
			if (t == typeof(iukip))
			{
				fcpww.lcpya(w, (iukip)(object)val);
				return;
			}
			if (t == typeof(dbpkp))
			{
				mqjki.cjsjp(w, (dbpkp)(object)val);
				return;
			}
			if (t == typeof(ssiwy))
			{
				lrvnf.wsixr(w, (ssiwy)(object)val);
				return;
			}
			if (t == typeof(tdqtu))
			{
				qkwem.slltx(w, (tdqtu)(object)val);
				return;
			}
			if (t == typeof(nfanr))
			{
				znssp.qpvdf(w, (nfanr)(object)val);
				return;
			}
			if (t == typeof(dczjp))
			{
				egbqt.clbmj(w, (dczjp)(object)val);
				return;
			}
			if (t == typeof(jfkap))
			{
				exxcl.lbcvy(w, (jfkap)(object)val);
				return;
			}
			if (t == typeof(xhqzx))
			{
				dkssh.audia(w, (xhqzx)(object)val);
				return;
			}
			if (t == typeof(bltct))
			{
				clxwr.wfffc(w, (bltct)(object)val);
				return;
			}
			// Works like every other branch; the fully qualified name only names a type from the
			// Rebex.Exchange namespace instead of one visible by its short name.
			if (t == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				zutzj.yvxtx(w, (Rebex.Exchange.SensitivityChoicesType)(object)val);
				return;
			}
			if (t == typeof(cddzx))
			{
				relpo.drseg(w, (cddzx)(object)val);
				return;
			}
			if (t == typeof(lnnyj))
			{
				plnpd.zfiky(w, (lnnyj)(object)val);
				return;
			}
			if (t == typeof(rmrrn))
			{
				ymhkm.xurfp(w, (rmrrn)(object)val);
				return;
			}
			if (t == typeof(gppaw))
			{
				iyepp.oguzs(w, (gppaw)(object)val);
				return;
			}
			if (t == typeof(vztfj))
			{
				vwzpp.tpell(w, (vztfj)(object)val);
				return;
			}
			if (t == typeof(cblfq))
			{
				dtvya.clmrt(w, (cblfq)(object)val);
				return;
			}
			if (t == typeof(yqrzv))
			{
				xfadi.bhjfj(w, (yqrzv)(object)val);
				return;
			}
			if (t == typeof(aopkp))
			{
				agiqz.whpfq(w, (aopkp)(object)val);
				return;
			}
			if (t == typeof(qlzbz))
			{
				bsoxp.wtzud(w, (qlzbz)(object)val);
				return;
			}
			if (t == typeof(obunx))
			{
				pjckf.vbevx(w, (obunx)(object)val);
				return;
			}
			if (t == typeof(btkag))
			{
				utnbm.euggh(w, (btkag)(object)val);
				return;
			}
			if (t == typeof(binzw))
			{
				vticm.ssqnx(w, (binzw)(object)val);
				return;
			}
			if (t == typeof(lhdhz))
			{
				swbln.qzqgn(w, (lhdhz)(object)val);
				return;
			}
			if (t == typeof(bxitv))
			{
				cahdb.yiykx(w, (bxitv)(object)val);
				return;
			}
			if (t == typeof(ldoxa))
			{
				lqvnv.ggozq(w, (ldoxa)(object)val);
				return;
			}
			if (t == typeof(pckmq))
			{
				nsqsw.rmggo(w, (pckmq)(object)val);
				return;
			}
			if (t == typeof(jbqcs))
			{
				hemkh.zquft(w, (jbqcs)(object)val);
				return;
			}
			if (t == typeof(dsvku))
			{
				hangq.wlyef(w, (dsvku)(object)val);
				return;
			}
			if (t == typeof(qszmk))
			{
				owtho.qalci(w, (qszmk)(object)val);
				return;
			}
			if (t == typeof(qralb))
			{
				mgdcj.lurdc(w, (qralb)(object)val);
				return;
			}
			if (t == typeof(vtmqb))
			{
				czijb.mzdfz(w, (vtmqb)(object)val);
				return;
			}
			if (t == typeof(jrvoh))
			{
				bibyd.zbjie(w, (jrvoh)(object)val);
				return;
			}
			if (t == typeof(zmlbl))
			{
				gbwil.lxyfc(w, (zmlbl)(object)val);
				return;
			}
			if (t == typeof(ycvyl))
			{
				ftvmx.qomsn(w, (ycvyl)(object)val);
				return;
			}
			// The chain is a plain linear search. For example, a value of the last tested type
			// passes through every earlier typeof comparison before reaching its own, while one of
			// the first tested type needs a single comparison.
			if (t == typeof(bsama))
			{
				xizxp.gefqw(w, (bsama)(object)val);
				return;
			}
			if (t == typeof(phmuj))
			{
				ggdid.vnhnw(w, (phmuj)(object)val);
				return;
			}
			if (t == typeof(itmil))
			{
				tpvlr.frjrg(w, (itmil)(object)val);
				return;
			}
			if (t == typeof(ddnei))
			{
				frlya.pksqi(w, (ddnei)(object)val);
				return;
			}
			if (t == typeof(qmuxj))
			{
				plbav.wdrbn(w, (qmuxj)(object)val);
				return;
			}
			if (t == typeof(qcqhw))
			{
				kojli.unybv(w, (qcqhw)(object)val);
				return;
			}
			if (t == typeof(zuuqn))
			{
				mwmhj.lvfhk(w, (zuuqn)(object)val);
				return;
			}
			if (t == typeof(jheea))
			{
				svahm.eieok(w, (jheea)(object)val);
				return;
			}
			if (t == typeof(umlkj))
			{
				jccpr.fbass(w, (umlkj)(object)val);
				return;
			}
			if (t == typeof(ziagy))
			{
				qrcgd.qmlqr(w, (ziagy)(object)val);
				return;
			}
			if (t == typeof(ltetl))
			{
				wkqby.yyskf(w, (ltetl)(object)val);
				return;
			}
			if (t == typeof(imjjh))
			{
				chagi.yunop(w, (imjjh)(object)val);
				return;
			}
			if (t == typeof(itxip))
			{
				gxalt.lunvz(w, (itxip)(object)val);
				return;
			}
			if (t == typeof(pnfme))
			{
				lkwol.slzvk(w, (pnfme)(object)val);
				return;
			}
			if (t == typeof(dqgfk))
			{
				puknf.dbfbr(w, (dqgfk)(object)val);
				return;
			}
			if (t == typeof(yipxu))
			{
				pcgfm.jrrje(w, (yipxu)(object)val);
				return;
			}
			if (t == typeof(qgvtp))
			{
				lupyz.oayyr(w, (qgvtp)(object)val);
				return;
			}
			if (t == typeof(givjt))
			{
				vsrgo.yhebq(w, (givjt)(object)val);
				return;
			}
			if (t == typeof(cifwl))
			{
				zewdw.elwci(w, (cifwl)(object)val);
				return;
			}
			if (t == typeof(lgjss))
			{
				wtsqr.gruqp(w, (lgjss)(object)val);
				return;
			}
			// To support another enum type, add one more if block with the same shape anywhere in
			// the chain: compare with typeof, cast to that same type, call its writer, return.
			// Placement has no effect on output.
			if (t == typeof(xmwvq))
			{
				djbcv.xpevn(w, (xmwvq)(object)val);
				return;
			}
			if (t == typeof(snsnt))
			{
				tulmd.kjqwm(w, (snsnt)(object)val);
				return;
			}
			if (t == typeof(koybt))
			{
				yvhov.zzrzb(w, (koybt)(object)val);
				return;
			}
			if (t == typeof(fwyxp))
			{
				mancu.gpems(w, (fwyxp)(object)val);
				return;
			}
			if (t == typeof(zuynj))
			{
				fkmqd.apcvn(w, (zuynj)(object)val);
				return;
			}
			if (t == typeof(lfdca))
			{
				aqtyx.rollg(w, (lfdca)(object)val);
				return;
			}
			if (t == typeof(cblsz))
			{
				bzqnc.mhric(w, (cblsz)(object)val);
				return;
			}
			if (t == typeof(xycrm))
			{
				ybmcz.wwmdv(w, (xycrm)(object)val);
				return;
			}
			if (t == typeof(nqxmx))
			{
				gppkp.swekf(w, (nqxmx)(object)val);
				return;
			}
			if (t == typeof(rcips))
			{
				npwpx.jfevf(w, (rcips)(object)val);
				return;
			}
			if (t == typeof(zfufq))
			{
				viuub.odepx(w, (zfufq)(object)val);
				return;
			}
			if (t == typeof(yfftj))
			{
				ynjqq.fcfjg(w, (yfftj)(object)val);
				return;
			}
			if (t == typeof(azkmi))
			{
				ukhvk.xnfaz(w, (azkmi)(object)val);
				return;
			}
			if (t == typeof(qjnbw))
			{
				gdknf.edone(w, (qjnbw)(object)val);
				return;
			}
			if (t == typeof(gnaes))
			{
				xevuk.ynvgq(w, (gnaes)(object)val);
				return;
			}
			if (t == typeof(bbyck))
			{
				ypkya.rlzuv(w, (bbyck)(object)val);
				return;
			}
			if (t == typeof(ijlyh))
			{
				sjulg.yborl(w, (ijlyh)(object)val);
				return;
			}
			if (t == typeof(dyzko))
			{
				onexi.spehb(w, (dyzko)(object)val);
				return;
			}
			if (t == typeof(stdxc))
			{
				nckjt.hgrrr(w, (stdxc)(object)val);
				return;
			}
			if (t == typeof(sxdhd))
			{
				umqxy.rbcje(w, (sxdhd)(object)val);
				return;
			}
			if (t == typeof(keijs))
			{
				lbkls.ndluh(w, (keijs)(object)val);
				return;
			}
			if (t == typeof(gaqrl))
			{
				xvyfp.ggprg(w, (gaqrl)(object)val);
				return;
			}
			if (t == typeof(vepkk))
			{
				cfnfp.zazbk(w, (vepkk)(object)val);
				return;
			}
			if (t == typeof(lpkyt))
			{
				otpbc.lljgz(w, (lpkyt)(object)val);
				return;
			}
			// Any numeric value of a matched type is passed on, including a combination or number
			// that is not one of the type's named members; how such a value ends up in the XML is
			// decided entirely by the callee.
			if (t == typeof(oojri))
			{
				njzad.rrzvp(w, (oojri)(object)val);
				return;
			}
			if (t == typeof(udcen))
			{
				ztcfh.qtzya(w, (udcen)(object)val);
				return;
			}
			if (t == typeof(lhlvx))
			{
				dadqs.cydws(w, (lhlvx)(object)val);
				return;
			}
			if (t == typeof(pycvu))
			{
				awnxn.bwrdg(w, (pycvu)(object)val);
				return;
			}
			if (t == typeof(fahbr))
			{
				ugkny.askmo(w, (fahbr)(object)val);
				return;
			}
			if (t == typeof(zfliu))
			{
				mpfky.encga(w, (zfliu)(object)val);
				return;
			}
			if (t == typeof(mjity))
			{
				mmonh.obdwi(w, (mjity)(object)val);
				return;
			}
			if (t == typeof(ctdvp))
			{
				bszzr.gzawy(w, (ctdvp)(object)val);
				return;
			}
			if (t == typeof(iavml))
			{
				eiarl.azvyz(w, (iavml)(object)val);
				return;
			}
			if (t == typeof(hapfr))
			{
				afivs.pbjez(w, (hapfr)(object)val);
				return;
			}
			if (t == typeof(tgatn))
			{
				frwii.iomcn(w, (tgatn)(object)val);
				return;
			}
			if (t == typeof(pzyxy))
			{
				cimpo.vadpx(w, (pzyxy)(object)val);
				return;
			}
			if (t == typeof(onieo))
			{
				ehvis.fmsen(w, (onieo)(object)val);
				return;
			}
			if (t == typeof(gqten))
			{
				tqiid.lblrg(w, (gqten)(object)val);
				return;
			}
			if (t == typeof(tspje))
			{
				cmkbd.wxixj(w, (tspje)(object)val);
				return;
			}
			if (t == typeof(aynnf))
			{
				zppqn.jusar(w, (aynnf)(object)val);
				return;
			}
			if (t == typeof(sdsmf))
			{
				yrzgj.sdgaz(w, (sdsmf)(object)val);
				return;
			}
			if (t == typeof(xybub))
			{
				ypmtf.isdaw(w, (xybub)(object)val);
				return;
			}
			if (t == typeof(gissj))
			{
				jxaki.cfykk(w, (gissj)(object)val);
				return;
			}
			if (t == typeof(uvxgt))
			{
				nxkod.rjjar(w, (uvxgt)(object)val);
				return;
			}
			// The writer is not checked for null or for its current state here; whatever w is gets
			// passed straight through, so the callee's behaviour on a null or closed writer is
			// what the caller sees.
			if (t == typeof(kcrao))
			{
				pmhsa.edhzd(w, (kcrao)(object)val);
				return;
			}
			if (t == typeof(wipzj))
			{
				qzmga.cmiko(w, (wipzj)(object)val);
				return;
			}
			if (t == typeof(rclfe))
			{
				cxron.qimvb(w, (rclfe)(object)val);
				return;
			}
			if (t == typeof(ddssm))
			{
				dtvgx.czoko(w, (ddssm)(object)val);
				return;
			}
			if (t == typeof(lpjxx))
			{
				subny.kvefe(w, (lpjxx)(object)val);
				return;
			}
			if (t == typeof(punzd))
			{
				xyqpv.wzyxx(w, (punzd)(object)val);
				return;
			}
			if (t == typeof(fgtsd))
			{
				ilmvi.umzhi(w, (fgtsd)(object)val);
				return;
			}
			if (t == typeof(zgmlb))
			{
				kaoaw.cufrq(w, (zgmlb)(object)val);
				return;
			}
			if (t == typeof(zwzad))
			{
				lpmrw.vnomn(w, (zwzad)(object)val);
				return;
			}
			if (t == typeof(kpgdn))
			{
				mrtuo.fmzjn(w, (kpgdn)(object)val);
				return;
			}
			if (t == typeof(uvtih))
			{
				fowwg.oonit(w, (uvtih)(object)val);
				return;
			}
			if (t == typeof(xknji))
			{
				iouuf.eymcp(w, (xknji)(object)val);
				return;
			}
			if (t == typeof(gtfck))
			{
				ffbry.jhwkj(w, (gtfck)(object)val);
				return;
			}
			if (t == typeof(kwwqv))
			{
				ckdnv.vzdws(w, (kwwqv)(object)val);
				return;
			}
			if (t == typeof(vgdsy))
			{
				vhxnn.exguu(w, (vgdsy)(object)val);
				return;
			}
			if (t == typeof(frrrm))
			{
				gjxqa.cvcui(w, (frrrm)(object)val);
				return;
			}
			if (t == typeof(dsems))
			{
				istoy.hqbjy(w, (dsems)(object)val);
				return;
			}
			if (t == typeof(phtdz))
			{
				ruhaz.gcsqw(w, (phtdz)(object)val);
				return;
			}
			if (t == typeof(zlsxp))
			{
				lexek.ltdsv(w, (zlsxp)(object)val);
				return;
			}
			// This is the final test. A value of any type not listed above leaves the method after
			// it without an exception and without touching w, so a missing branch shows up only as
			// absent output in the written XML.
			if (t == typeof(cafjp))
			{
				fkvpv.uaexr(w, (cafjp)(object)val);
				return;
			}
		}
	}
}
