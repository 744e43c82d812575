/*
 * Writes an enum value to an XmlWriter by finding its exact runtime type in a fixed list of 128
 * enum types and handing the writer and the value, cast to that type, to a static method chosen
 * for that type. Write itself emits nothing, so whatever reaches the output, and where it lands in
 * the document, comes from the chosen method and from where the caller has left the writer. Checks
 * run in source order and the first match returns at once. A value whose type is not in the list
 * falls through every check, and the method returns without writing anything or throwing.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace pjcti
{
	/// <summary>
	/// Has no fields, so calls to Write share no state held by this class and each call depends
	/// only on its two arguments.
	/// </summary>
	internal class EnumValueXmlWriter
	{
		/// <summary>
		/// Chooses the target by comparing value.GetType() against each listed type in turn. For
		/// example, a value of type xuvfv matches on the first comparison, while a value of type
		/// yylvp fails 127 comparisons before matching the last one. A non-null enum of an unlisted
		/// type, such as DayOfWeek, fails all 128 checks and is silently ignored.
		/// </summary>
		public static void Write(XmlWriter writer, Enum value)
		{
			// A null value throws NullReferenceException here, because GetType is called on it
			// before any type test can pass.
			if (value.GetType() == typeof(xuvfv))
			{
				// The cast unboxes the Enum argument to its concrete enum type. It cannot fail,
				// because the line above has just confirmed that the runtime type is exactly
				// xuvfv.
				vxswx.cuuzo(writer, (xuvfv)value);
				// Each branch returns as soon as it has dispatched, so at most one writer runs per
				// call. Without these returns the remaining comparisons would still run, though
				// none of them could match a type that has already matched.
				return;
			}
			if (value.GetType() == typeof(xxpru))
			{
				pqqxc.kcnov(writer, (xxpru)value);
				return;
			}
			if (value.GetType() == typeof(mdwsm))
			{
				hyqlz.zvpvr(writer, (mdwsm)value);
				return;
			}
			if (value.GetType() == typeof(hhwjq))
			{
				dhjjz.wwxov(writer, (hhwjq)value);
				return;
			}
			if (value.GetType() == typeof(nprdg))
			{
				xpifw.pyqtg(writer, (nprdg)value);
				return;
			}
			if (value.GetType() == typeof(colhm))
			{
				klptm.dazbf(writer, (colhm)value);
				return;
			}
			if (value.GetType() == typeof(dtwox))
			{
				lgqgs.xdvrc(writer, (dtwox)value);
				return;
			}
			// Matching uses Type equality rather than the numeric value, so two listed enums
			// holding the same underlying number still go to different writers. A combination of
			// flag bits keeps its enum type and is routed the same way as a single member.
			if (value.GetType() == typeof(bkhbs))
			{
				okwab.emcua(writer, (bkhbs)value);
				return;
			}
			if (value.GetType() == typeof(doozj))
			{
				spcjb.gspvg(writer, (doozj)value);
				return;
			}
			if (value.GetType() == typeof(mfgqd))
			{
				ddasg.lpmbd(writer, (mfgqd)value);
				return;
			}
			if (value.GetType() == typeof(giict))
			{
				dxbuo.mravt(writer, (giict)value);
				return;
			}
			if (value.GetType() == typeof(zakwu))
			{
				zixxt.qddht(writer, (zakwu)value);
				return;
			}
			if (value.GetType() == typeof(tyfbn))
			{
				bfwbo.ypkgh(writer, (tyfbn)value);
				return;
			}
			if (value.GetType() == typeof(bjiom))
			{
				xuxba.syfqt(writer, (bjiom)value);
				return;
			}
			if (value.GetType() == typeof(dofcl))
			{
				cxbzs.wnzcp(writer, (dofcl)value);
				return;
			}
			if (value.GetType() == typeof(shiuc))
			{
				pzsgn.bqxww(writer, (shiuc)value);
				return;
			}
			if (value.GetType() == typeof(jeaqn))
			{
				wbine.rbvkz(writer, (jeaqn)value);
				return;
			}
			if (value.GetType() == typeof(stsie))
			{
				ozykh.fthak(writer, (stsie)value);
				return;
			}
			if (value.GetType() == typeof(xkxlp))
			{
				wykim.vyhwc(writer, (xkxlp)value);
				return;
			}
			// This type is matched exactly like the others. Its position, twentieth in the list,
			// only sets how many comparisons run before it is reached.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				prgca.ughrc(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(yrgbx))
			{
				cjzwm.wqlfi(writer, (yrgbx)value);
				return;
			}
			if (value.GetType() == typeof(ixzpa))
			{
				gdbcy.hzzrz(writer, (ixzpa)value);
				return;
			}
			if (value.GetType() == typeof(jttqx))
			{
				serfx.fzcxw(writer, (jttqx)value);
				return;
			}
			if (value.GetType() == typeof(bzkmu))
			{
				ppsvo.sahnt(writer, (bzkmu)value);
				return;
			}
			if (value.GetType() == typeof(yniqy))
			{
				iepjb.dishv(writer, (yniqy)value);
				return;
			}
			if (value.GetType() == typeof(vqmgo))
			{
				znfnd.ujqtt(writer, (vqmgo)value);
				return;
			}
			if (value.GetType() == typeof(yhogz))
			{
				hpkfh.lwhgp(writer, (yhogz)value);
				return;
			}
			if (value.GetType() == typeof(sapgs))
			{
				emhqy.yeunf(writer, (sapgs)value);
				return;
			}
			if (value.GetType() == typeof(kreea))
			{
				cwwgy.lyrcr(writer, (kreea)value);
				return;
			}
			if (value.GetType() == typeof(xcthz))
			{
				urssi.qtqnk(writer, (xcthz)value);
				return;
			}
			if (value.GetType() == typeof(lsrud))
			{
				arexu.lfjfd(writer, (lsrud)value);
				return;
			}
			if (value.GetType() == typeof(qarre))
			{
				duerb.pfuai(writer, (qarre)value);
				return;
			}
			if (value.GetType() == typeof(zetpr))
			{
				tyltn.azzrr(writer, (zetpr)value);
				return;
			}
			if (value.GetType() == typeof(fwecq))
			{
				gavxl.tbyxv(writer, (fwecq)value);
				return;
			}
			if (value.GetType() == typeof(frter))
			{
				sydwi.pgrfq(writer, (frter)value);
				return;
			}
			if (value.GetType() == typeof(bcedq))
			{
				ahjlr.spoka(writer, (bcedq)value);
				return;
			}
			if (value.GetType() == typeof(yxvyk))
			{
				aoefj.erpbu(writer, (yxvyk)value);
				return;
			}
			if (value.GetType() == typeof(xhenp))
			{
				lbahv.irazd(writer, (xhenp)value);
				return;
			}
			if (value.GetType() == typeof(zyhxq))
			{
				batxd.fzyki(writer, (zyhxq)value);
				return;
			}
			if (value.GetType() == typeof(mjuzy))
			{
				bldqa.ovvdi(writer, (mjuzy)value);
				return;
			}
			if (value.GetType() == typeof(kkkqz))
			{
				phpvk.qrsur(writer, (kkkqz)value);
				return;
			}
			// GetType is called afresh in every condition instead of being stored once. A value of
			// a type near the end of the list therefore pays one call and one comparison for each
			// earlier entry.
			if (value.GetType() == typeof(fpybh))
			{
				ppvii.tydfm(writer, (fpybh)value);
				return;
			}
			if (value.GetType() == typeof(zqtua))
			{
				pfxal.ylvnb(writer, (zqtua)value);
				return;
			}
			if (value.GetType() == typeof(ccqhm))
			{
				dpkyz.cxcmg(writer, (ccqhm)value);
				return;
			}
			if (value.GetType() == typeof(uehmf))
			{
				umllv.yvkjl(writer, (uehmf)value);
				return;
			}
			if (value.GetType() == typeof(fpyvp))
			{
				jtzyd.owmdc(writer, (fpyvp)value);
				return;
			}
			if (value.GetType() == typeof(dkzni))
			{
				miodx.sdrpf(writer, (dkzni)value);
				return;
			}
			if (value.GetType() == typeof(jbdem))
			{
				mzvsi.qszvq(writer, (jbdem)value);
				return;
			}
			if (value.GetType() == typeof(akjpy))
			{
				fusue.cdhwq(writer, (akjpy)value);
				return;
			}
			if (value.GetType() == typeof(eylvp))
			{
				meemu.dtgjw(writer, (eylvp)value);
				return;
			}
			if (value.GetType() == typeof(eqdhr))
			{
				qysak.kxghs(writer, (eqdhr)value);
				return;
			}
			if (value.GetType() == typeof(nvaez))
			{
				rcfbi.dqtvk(writer, (nvaez)value);
				return;
			}
			if (value.GetType() == typeof(luwzu))
			{
				folrs.pddxe(writer, (luwzu)value);
				return;
			}
			if (value.GetType() == typeof(rwtaj))
			{
				mqszb.yppbs(writer, (rwtaj)value);
				return;
			}
			if (value.GetType() == typeof(ucdxc))
			{
				uktyp.fyquh(writer, (ucdxc)value);
				return;
			}
			if (value.GetType() == typeof(zbolk))
			{
				ytnsd.iialy(writer, (zbolk)value);
				return;
			}
			if (value.GetType() == typeof(mnzkw))
			{
				pyggi.uckfe(writer, (mnzkw)value);
				return;
			}
			if (value.GetType() == typeof(qyhed))
			{
				bbdza.egazt(writer, (qyhed)value);
				return;
			}
			if (value.GetType() == typeof(dbljt))
			{
				kixrh.gtkxq(writer, (dbljt)value);
				return;
			}
			if (value.GetType() == typeof(xwzzy))
			{
				irnka.xtiiv(writer, (xwzzy)value);
				return;
			}
			if (value.GetType() == typeof(tcjrk))
			{
				haftr.czlsp(writer, (tcjrk)value);
				return;
			}
			if (value.GetType() == typeof(xdodq))
			{
				zyozw.knzer(writer, (xdodq)value);
				return;
			}
			if (value.GetType() == typeof(gvgoq))
			{
				mynko.rjdqa(writer, (gvgoq)value);
				return;
			}
			if (value.GetType() == typeof(mbkhy))
			{
				igswa.ocpfs(writer, (mbkhy)value);
				return;
			}
			if (value.GetType() == typeof(hcxon))
			{
				kvdmr.ypkfo(writer, (hcxon)value);
				return;
			}
			if (value.GetType() == typeof(jszpj))
			{
				gdwxb.batiw(writer, (jszpj)value);
				return;
			}
			if (value.GetType() == typeof(ptwwe))
			{
				xcrar.bdvyr(writer, (ptwwe)value);
				return;
			}
			if (value.GetType() == typeof(ysqzv))
			{
				einte.ndhdp(writer, (ysqzv)value);
				return;
			}
			if (value.GetType() == typeof(oblwb))
			{
				tllnz.qcvhk(writer, (oblwb)value);
				return;
			}
			if (value.GetType() == typeof(zgkbv))
			{
				zkzew.irsum(writer, (zgkbv)value);
				return;
			}
			if (value.GetType() == typeof(hgtep))
			{
				yzfwy.nneuk(writer, (hgtep)value);
				return;
			}
			// For any value, at most one condition can hold, because GetType returns a single
			// Type. Reordering the blocks therefore changes only how many comparisons run, not
			// which writer is called.
			if (value.GetType() == typeof(yqfjf))
			{
				fqcow.aaytu(writer, (yqfjf)value);
				return;
			}
			if (value.GetType() == typeof(isrha))
			{
				daanr.xqixt(writer, (isrha)value);
				return;
			}
			if (value.GetType() == typeof(hhlik))
			{
				jtmsd.glbeo(writer, (hhlik)value);
				return;
			}
			if (value.GetType() == typeof(asarq))
			{
				omacv.gedty(writer, (asarq)value);
				return;
			}
			if (value.GetType() == typeof(zygli))
			{
				eseel.dbarm(writer, (zygli)value);
				return;
			}
			if (value.GetType() == typeof(rmwkj))
			{
				jzzdg.ngvxg(writer, (rmwkj)value);
				return;
			}
			if (value.GetType() == typeof(dvzck))
			{
				tywyw.jteye(writer, (dvzck)value);
				return;
			}
			if (value.GetType() == typeof(rncus))
			{
				wubkb.totkq(writer, (rncus)value);
				return;
			}
			if (value.GetType() == typeof(asumo))
			{
				ixtbl.fccmx(writer, (asumo)value);
				return;
			}
			if (value.GetType() == typeof(dmcga))
			{
				rrllw.gxhkp(writer, (dmcga)value);
				return;
			}
			if (value.GetType() == typeof(bkuys))
			{
				oznij.zyonw(writer, (bkuys)value);
				return;
			}
			if (value.GetType() == typeof(wfisu))
			{
				uccnc.aqeom(writer, (wfisu)value);
				return;
			}
			if (value.GetType() == typeof(jncvm))
			{
				bsozb.eopgz(writer, (jncvm)value);
				return;
			}
			if (value.GetType() == typeof(tlyze))
			{
				akytg.lckxr(writer, (tlyze)value);
				return;
			}
			if (value.GetType() == typeof(eskhr))
			{
				xelim.meepk(writer, (eskhr)value);
				return;
			}
			if (value.GetType() == typeof(vtwhn))
			{
				kipxd.rqyea(writer, (vtwhn)value);
				return;
			}
			if (value.GetType() == typeof(jcbkk))
			{
				crxqv.meruu(writer, (jcbkk)value);
				return;
			}
			if (value.GetType() == typeof(axgvc))
			{
				mdbvu.xsqbl(writer, (axgvc)value);
				return;
			}
			if (value.GetType() == typeof(klfek))
			{
				irpgt.dujnd(writer, (klfek)value);
				return;
			}
			if (value.GetType() == typeof(wgadt))
			{
				pjflg.wkryl(writer, (wgadt)value);
				return;
			}
			if (value.GetType() == typeof(hugaw))
			{
				cdhlv.vqkhw(writer, (hugaw)value);
				return;
			}
			if (value.GetType() == typeof(vltpd))
			{
				stybz.ucori(writer, (vltpd)value);
				return;
			}
			if (value.GetType() == typeof(jdond))
			{
				ldqwz.dtuxn(writer, (jdond)value);
				return;
			}
			if (value.GetType() == typeof(uwpqf))
			{
				lmsms.nemyb(writer, (uwpqf)value);
				return;
			}
			if (value.GetType() == typeof(zkapo))
			{
				bogdq.goecr(writer, (zkapo)value);
				return;
			}
			if (value.GetType() == typeof(unhrv))
			{
				kmobt.hhecn(writer, (unhrv)value);
				return;
			}
			if (value.GetType() == typeof(vvvme))
			{
				utlrr.rcwku(writer, (vvvme)value);
				return;
			}
			// A new enum type becomes writable only when a block like these is added for it. If a
			// second block names a type that is already listed, it can never run, because the
			// earlier block returns first.
			if (value.GetType() == typeof(ncidi))
			{
				crzbw.mmbbp(writer, (ncidi)value);
				return;
			}
			if (value.GetType() == typeof(lnikw))
			{
				blxrv.cndwe(writer, (lnikw)value);
				return;
			}
			if (value.GetType() == typeof(jltsw))
			{
				wddcg.tkpcq(writer, (jltsw)value);
				return;
			}
			if (value.GetType() == typeof(pcdoe))
			{
				eyers.xfmjs(writer, (pcdoe)value);
				return;
			}
			if (value.GetType() == typeof(dmyat))
			{
				jutib.rpexk(writer, (dmyat)value);
				return;
			}
			if (value.GetType() == typeof(bylnk))
			{
				byjgi.tjcvy(writer, (bylnk)value);
				return;
			}
			if (value.GetType() == typeof(wsqbx))
			{
				gqgbo.uceav(writer, (wsqbx)value);
				return;
			}
			if (value.GetType() == typeof(yrrba))
			{
				tthxh.cdqvh(writer, (yrrba)value);
				return;
			}
			if (value.GetType() == typeof(rrbea))
			{
				phngf.jtawn(writer, (rrbea)value);
				return;
			}
			if (value.GetType() == typeof(hmeim))
			{
				zkutn.mnfpk(writer, (hmeim)value);
				return;
			}
			if (value.GetType() == typeof(zlmpd))
			{
				bqubd.ndzqp(writer, (zlmpd)value);
				return;
			}
			if (value.GetType() == typeof(njkqw))
			{
				hqsxi.lhgzr(writer, (njkqw)value);
				return;
			}
			if (value.GetType() == typeof(wtbbw))
			{
				zbutz.etehs(writer, (wtbbw)value);
				return;
			}
			if (value.GetType() == typeof(cxino))
			{
				rvcov.opxcj(writer, (cxino)value);
				return;
			}
			if (value.GetType() == typeof(lxqwq))
			{
				jxfdh.leupm(writer, (lxqwq)value);
				return;
			}
			if (value.GetType() == typeof(uupsv))
			{
				erwej.bixtd(writer, (uupsv)value);
				return;
			}
			if (value.GetType() == typeof(yvfjg))
			{
				jreun.crlgk(writer, (yvfjg)value);
				return;
			}
			if (value.GetType() == typeof(gqrbl))
			{
				dxgei.dcxyp(writer, (gqrbl)value);
				return;
			}
			if (value.GetType() == typeof(nvewt))
			{
				ooxus.ahstj(writer, (nvewt)value);
				return;
			}
			if (value.GetType() == typeof(jbxmi))
			{
				euzih.aeklv(writer, (jbxmi)value);
				return;
			}
			if (value.GetType() == typeof(lfekw))
			{
				wnrfr.hgxuu(writer, (lfekw)value);
				return;
			}
			if (value.GetType() == typeof(rbabl))
			{
				xixih.ycjee(writer, (rbabl)value);
				return;
			}
			if (value.GetType() == typeof(psfmc))
			{
				cqsng.wcehx(writer, (psfmc)value);
				return;
			}
			if (value.GetType() == typeof(pexbk))
			{
				dytts.hcehz(writer, (pexbk)value);
				return;
			}
			if (value.GetType() == typeof(uinyc))
			{
				kvxgo.godrk(writer, (uinyc)value);
				return;
			}
			if (value.GetType() == typeof(avzjy))
			{
				fxrcp.semcp(writer, (avzjy)value);
				return;
			}
			if (value.GetType() == typeof(zlvtd))
			{
				qlckj.ofqeh(writer, (zlvtd)value);
				return;
			}
			if (value.GetType() == typeof(xkyje))
			{
				qtoxl.juxho(writer, (xkyje)value);
				return;
			}
			if (value.GetType() == typeof(bulcr))
			{
				qcykr.jpoow(writer, (bulcr)value);
				return;
			}
			// This is the last type tried. If it does not match either, control leaves the method
			// with the writer untouched.
			if (value.GetType() == typeof(yylvp))
			{
				// This branch has no return, since it is the final statement and control leaves
				// Write right after the call either way.
				rqrcm.ejbwi(writer, (yylvp)value);
			}
		}
	}
}
