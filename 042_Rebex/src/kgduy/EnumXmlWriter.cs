/*
 * Routes a boxed enum value to the single routine that handles its concrete enum type, and passes
 * along the caller's XmlWriter. WriteEnum reads the value's runtime type, compares it for exact
 * equality against a fixed sequence of enum types, unboxes the value to the type that matches and
 * hands it, with the writer, to that type's static helper. It then returns at once. No state is
 * kept between calls, and the writer belongs to the caller in whatever position the caller left
 * it. A value whose type is not in the sequence fails every test, and the method returns without
 * calling anything.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace kgduy
{
	/// <summary>
	/// Has no fields, and all the work is in the static WriteEnum. Callers need no instance, and
	/// this one entry point serves every listed enum type.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Empty constructor: creating an instance sets nothing up and is not needed before calling
		/// WriteEnum.
		/// </summary>
		public EnumXmlWriter()
		{
		}

		/// <summary>
		/// Dispatches on the exact runtime type of value. value must not be null, because the first
		/// statement calls value.GetType() and would throw NullReferenceException. This method does
		/// not check writer at all; it only forwards it. At most one branch can match, since each
		/// compares with == against a different type. Moving a branch changes only how many
		/// comparisons run before it, not which helper is called.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// The first test uses this cached local, while the later tests call value.GetType()
			// again. For the same value, GetType returns the same Type object each time, so both
			// forms compare identically.
			Type type = value.GetType();
			// Comparing Type objects with == is exact: a value matches only if its runtime type is
			// that very enum. For example, oibms holding 3 matches this test, while a value of
			// another enum whose number is also 3 fails it and is tested further down.
			Type firstType = typeof(oibms);
			if (type == firstType)
			{
				// The cast unboxes Enum to oibms. It cannot fail here because the test above has
				// already proved the runtime type. Returning right after the helper stops the
				// remaining tests from running; they would all be false, but each would still cost
				// a GetType call and a comparison.
				xqjow.dvmyn(writer, (oibms)value);
				return;
			}
			// From here on, every branch repeats the same steps: compare the exact type, unbox to
			// it, call that type's helper with the writer, then return. Adding a new enum means
			// adding one such block with its helper. If the block is left out, nothing reports it:
			// values of that type are simply skipped.
			if (value.GetType() == typeof(gbmpr))
			{
				bwopb.dicnp(writer, (gbmpr)value);
				return;
			}
			if (value.GetType() == typeof(vqqas))
			{
				zbmxf.anlrl(writer, (vqqas)value);
				return;
			}
			if (value.GetType() == typeof(onirg))
			{
				hmhuk.nvinf(writer, (onirg)value);
				return;
			}
			if (value.GetType() == typeof(rtpnb))
			{
				jsicj.dvlkk(writer, (rtpnb)value);
				return;
			}
			if (value.GetType() == typeof(dcouf))
			{
				lvvir.yvgtx(writer, (dcouf)value);
				return;
			}
			if (value.GetType() == typeof(khuuh))
			{
				mdkgj.bcjyh(writer, (khuuh)value);
				return;
			}
			if (value.GetType() == typeof(icqvj))
			{
				yqdsu.nritn(writer, (icqvj)value);
				return;
			}
			if (value.GetType() == typeof(tdjop))
			{
				sigvq.aqatj(writer, (tdjop)value);
				return;
			}
			if (value.GetType() == typeof(xjpqz))
			{
				ghhxp.ltxcw(writer, (xjpqz)value);
				return;
			}
			if (value.GetType() == typeof(mnqgt))
			{
				ihdww.zwuvt(writer, (mnqgt)value);
				return;
			}
			if (value.GetType() == typeof(ymzwg))
			{
				fihel.oinbb(writer, (ymzwg)value);
				return;
			}
			if (value.GetType() == typeof(digoy))
			{
				gagxo.tlysi(writer, (digoy)value);
				return;
			}
			if (value.GetType() == typeof(gxtsf))
			{
				wrfoh.spydl(writer, (gxtsf)value);
				return;
			}
			if (value.GetType() == typeof(esxbb))
			{
				qioas.dbixb(writer, (esxbb)value);
				return;
			}
			if (value.GetType() == typeof(drkyw))
			{
				almmd.yvxmj(writer, (drkyw)value);
				return;
			}
			if (value.GetType() == typeof(qqheq))
			{
				eoxti.ohpsz(writer, (qqheq)value);
				return;
			}
			if (value.GetType() == typeof(fdfym))
			{
				fznkd.pyqnm(writer, (fdfym)value);
				return;
			}
			if (value.GetType() == typeof(jnxlv))
			{
				pjzho.owfmo(writer, (jnxlv)value);
				return;
			}
			// This type goes through the same pattern as the others. Its place in the chain does
			// not change the outcome, because only one type can equal the value's runtime type.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				rcigt.esrbn(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(qjbqh))
			{
				obsqy.swfcv(writer, (qjbqh)value);
				return;
			}
			if (value.GetType() == typeof(rcogt))
			{
				asddv.lxlhk(writer, (rcogt)value);
				return;
			}
			if (value.GetType() == typeof(spfcp))
			{
				twubg.gyptt(writer, (spfcp)value);
				return;
			}
			if (value.GetType() == typeof(nasoe))
			{
				sdmpi.gmcon(writer, (nasoe)value);
				return;
			}
			if (value.GetType() == typeof(uvxrw))
			{
				wdukr.silcl(writer, (uvxrw)value);
				return;
			}
			if (value.GetType() == typeof(djxbl))
			{
				gjglb.uilwv(writer, (djxbl)value);
				return;
			}
			if (value.GetType() == typeof(hvkyn))
			{
				ydfso.tpkkl(writer, (hvkyn)value);
				return;
			}
			if (value.GetType() == typeof(eakbb))
			{
				cvgui.aznqj(writer, (eakbb)value);
				return;
			}
			if (value.GetType() == typeof(ityri))
			{
				mwjok.qxycu(writer, (ityri)value);
				return;
			}
			if (value.GetType() == typeof(pkmff))
			{
				toxaw.kesru(writer, (pkmff)value);
				return;
			}
			if (value.GetType() == typeof(xsfrl))
			{
				nptyx.miqyw(writer, (xsfrl)value);
				return;
			}
			if (value.GetType() == typeof(sefex))
			{
				lhizr.gufyi(writer, (sefex)value);
				return;
			}
			if (value.GetType() == typeof(erwhc))
			{
				rlrcx.yofzi(writer, (erwhc)value);
				return;
			}
			if (value.GetType() == typeof(mutqx))
			{
				pqcme.alvuy(writer, (mutqx)value);
				return;
			}
			if (value.GetType() == typeof(ovasg))
			{
				wwrgv.cetvn(writer, (ovasg)value);
				return;
			}
			if (value.GetType() == typeof(tbvsd))
			{
				atfzy.lqldp(writer, (tbvsd)value);
				return;
			}
			if (value.GetType() == typeof(fmpah))
			{
				slfpn.ozahw(writer, (fmpah)value);
				return;
			}
			if (value.GetType() == typeof(gegvj))
			{
				ijhvc.orbpk(writer, (gegvj)value);
				return;
			}
			if (value.GetType() == typeof(htwnn))
			{
				vmhdq.vmmwu(writer, (htwnn)value);
				return;
			}
			if (value.GetType() == typeof(nzeha))
			{
				aegru.dqjfk(writer, (nzeha)value);
				return;
			}
			if (value.GetType() == typeof(hqvmk))
			{
				cmlwz.qovhk(writer, (hqvmk)value);
				return;
			}
			if (value.GetType() == typeof(hjdcr))
			{
				rymcw.cteyf(writer, (hjdcr)value);
				return;
			}
			if (value.GetType() == typeof(dqcmm))
			{
				sbiaz.whfyx(writer, (dqcmm)value);
				return;
			}
			if (value.GetType() == typeof(dhekz))
			{
				ggbpo.ojltc(writer, (dhekz)value);
				return;
			}
			if (value.GetType() == typeof(uevfb))
			{
				gihjj.wdyjx(writer, (uevfb)value);
				return;
			}
			if (value.GetType() == typeof(ruokn))
			{
				kpoqu.qbzmv(writer, (ruokn)value);
				return;
			}
			if (value.GetType() == typeof(zyotj))
			{
				vmofv.lsqlh(writer, (zyotj)value);
				return;
			}
			if (value.GetType() == typeof(ryhgh))
			{
				gzjqv.liqmp(writer, (ryhgh)value);
				return;
			}
			if (value.GetType() == typeof(bqilq))
			{
				kxfyk.mxwwr(writer, (bqilq)value);
				return;
			}
			if (value.GetType() == typeof(qujzv))
			{
				tdgdk.xttao(writer, (qujzv)value);
				return;
			}
			if (value.GetType() == typeof(jygve))
			{
				udrco.capbw(writer, (jygve)value);
				return;
			}
			if (value.GetType() == typeof(lfkcb))
			{
				uebno.znvxa(writer, (lfkcb)value);
				return;
			}
			if (value.GetType() == typeof(owmrd))
			{
				cjwha.jinca(writer, (owmrd)value);
				return;
			}
			if (value.GetType() == typeof(jpzop))
			{
				fndft.gvtwk(writer, (jpzop)value);
				return;
			}
			if (value.GetType() == typeof(rdqmn))
			{
				hxktd.cxcut(writer, (rdqmn)value);
				return;
			}
			if (value.GetType() == typeof(tdrrv))
			{
				idiyp.isthu(writer, (tdrrv)value);
				return;
			}
			if (value.GetType() == typeof(oveql))
			{
				// Any exception thrown by a helper propagates straight out to the caller of
				// WriteEnum, since no branch catches anything and no cleanup runs here.
				gilfa.ttokw(writer, (oveql)value);
				return;
			}
			if (value.GetType() == typeof(wzzae))
			{
				svlqb.gbtkr(writer, (wzzae)value);
				return;
			}
			if (value.GetType() == typeof(stelx))
			{
				bxvbt.tsqyd(writer, (stelx)value);
				return;
			}
			if (value.GetType() == typeof(umiix))
			{
				bayyf.yvuvq(writer, (umiix)value);
				return;
			}
			if (value.GetType() == typeof(qvusi))
			{
				gabjd.qyilt(writer, (qvusi)value);
				return;
			}
			if (value.GetType() == typeof(bkxll))
			{
				xsxzf.nudjk(writer, (bkxll)value);
				return;
			}
			if (value.GetType() == typeof(srjfd))
			{
				rvdxi.chxwq(writer, (srjfd)value);
				return;
			}
			if (value.GetType() == typeof(tfebu))
			{
				tyqgi.douta(writer, (tfebu)value);
				return;
			}
			if (value.GetType() == typeof(fsxcs))
			{
				kbmer.qtvtd(writer, (fsxcs)value);
				return;
			}
			if (value.GetType() == typeof(fmmhd))
			{
				jbiac.gslqn(writer, (fmmhd)value);
				return;
			}
			if (value.GetType() == typeof(jbzni))
			{
				iektj.aaoie(writer, (jbzni)value);
				return;
			}
			if (value.GetType() == typeof(vbstn))
			{
				fgbcc.qxljs(writer, (vbstn)value);
				return;
			}
			if (value.GetType() == typeof(oernk))
			{
				zymlj.twmeb(writer, (oernk)value);
				return;
			}
			if (value.GetType() == typeof(bqixk))
			{
				fuytz.uxlxw(writer, (bqixk)value);
				return;
			}
			if (value.GetType() == typeof(llvco))
			{
				djrpu.chbwy(writer, (llvco)value);
				return;
			}
			if (value.GetType() == typeof(xxykg))
			{
				foxrt.vxsgo(writer, (xxykg)value);
				return;
			}
			if (value.GetType() == typeof(wombt))
			{
				wjxwx.vwfqu(writer, (wombt)value);
				return;
			}
			if (value.GetType() == typeof(whxva))
			{
				mljoc.eaopl(writer, (whxva)value);
				return;
			}
			if (value.GetType() == typeof(cwlja))
			{
				nwodi.ecgaw(writer, (cwlja)value);
				return;
			}
			if (value.GetType() == typeof(rndec))
			{
				lobum.cuewi(writer, (rndec)value);
				return;
			}
			if (value.GetType() == typeof(wbjrc))
			{
				odpaz.xtnva(writer, (wbjrc)value);
				return;
			}
			if (value.GetType() == typeof(mgvin))
			{
				ymvye.ixepo(writer, (mgvin)value);
				return;
			}
			if (value.GetType() == typeof(cjloq))
			{
				rijjg.nhfua(writer, (cjloq)value);
				return;
			}
			if (value.GetType() == typeof(nijue))
			{
				pbpox.kjpzu(writer, (nijue)value);
				return;
			}
			if (value.GetType() == typeof(hhqqb))
			{
				uljqm.objfk(writer, (hhqqb)value);
				return;
			}
			if (value.GetType() == typeof(qkian))
			{
				gvngj.owrdr(writer, (qkian)value);
				return;
			}
			if (value.GetType() == typeof(uezhe))
			{
				qndfe.aqxps(writer, (uezhe)value);
				return;
			}
			if (value.GetType() == typeof(udqty))
			{
				suwxy.fgetj(writer, (udqty)value);
				return;
			}
			if (value.GetType() == typeof(lpybc))
			{
				zpkkl.ugkrq(writer, (lpybc)value);
				return;
			}
			if (value.GetType() == typeof(kngtk))
			{
				emext.xupka(writer, (kngtk)value);
				return;
			}
			if (value.GetType() == typeof(kckni))
			{
				kzmxr.xktej(writer, (kckni)value);
				return;
			}
			// A flags value with several bits set, or a number that has no named member, still
			// matches its own branch, since only the type is compared. How such values are written
			// is left entirely to the helper that receives them.
			if (value.GetType() == typeof(qewmp))
			{
				dtyns.rmjzu(writer, (qewmp)value);
				return;
			}
			if (value.GetType() == typeof(fgxxf))
			{
				dzopo.gvwqf(writer, (fgxxf)value);
				return;
			}
			if (value.GetType() == typeof(igsxq))
			{
				efdeo.ienyx(writer, (igsxq)value);
				return;
			}
			if (value.GetType() == typeof(zzpem))
			{
				uespx.vtrdn(writer, (zzpem)value);
				return;
			}
			if (value.GetType() == typeof(vgboi))
			{
				ebzfh.ryuie(writer, (vgboi)value);
				return;
			}
			if (value.GetType() == typeof(bnipk))
			{
				tqqny.rxfjw(writer, (bnipk)value);
				return;
			}
			if (value.GetType() == typeof(kvbxm))
			{
				rafob.hawqj(writer, (kvbxm)value);
				return;
			}
			if (value.GetType() == typeof(jzdpy))
			{
				zvjfu.zbemt(writer, (jzdpy)value);
				return;
			}
			if (value.GetType() == typeof(aamqf))
			{
				abuwh.vjgkq(writer, (aamqf)value);
				return;
			}
			if (value.GetType() == typeof(fusyn))
			{
				zjaiy.lzney(writer, (fusyn)value);
				return;
			}
			if (value.GetType() == typeof(pnlaj))
			{
				fgwam.xvzey(writer, (pnlaj)value);
				return;
			}
			if (value.GetType() == typeof(ycqmm))
			{
				cttgy.curfp(writer, (ycqmm)value);
				return;
			}
			if (value.GetType() == typeof(gygwl))
			{
				miarx.zvmdj(writer, (gygwl)value);
				return;
			}
			if (value.GetType() == typeof(ocehd))
			{
				dzpco.hffbz(writer, (ocehd)value);
				return;
			}
			if (value.GetType() == typeof(fshvd))
			{
				zvnvw.eustx(writer, (fshvd)value);
				return;
			}
			if (value.GetType() == typeof(vzcww))
			{
				dgdxi.xqens(writer, (vzcww)value);
				return;
			}
			if (value.GetType() == typeof(noczg))
			{
				kphps.dufof(writer, (noczg)value);
				return;
			}
			if (value.GetType() == typeof(wsmiq))
			{
				kdfcz.osaah(writer, (wsmiq)value);
				return;
			}
			if (value.GetType() == typeof(gibpi))
			{
				fccgh.tfjme(writer, (gibpi)value);
				return;
			}
			if (value.GetType() == typeof(ynwec))
			{
				sbdyd.snhnw(writer, (ynwec)value);
				return;
			}
			if (value.GetType() == typeof(hevyd))
			{
				zuxuz.brbam(writer, (hevyd)value);
				return;
			}
			if (value.GetType() == typeof(jqiss))
			{
				ktbej.yorbe(writer, (jqiss)value);
				return;
			}
			if (value.GetType() == typeof(ozzbw))
			{
				vqvxn.vxgjw(writer, (ozzbw)value);
				return;
			}
			if (value.GetType() == typeof(wxalk))
			{
				xakym.pzfes(writer, (wxalk)value);
				return;
			}
			if (value.GetType() == typeof(ffebl))
			{
				aumdj.axluz(writer, (ffebl)value);
				return;
			}
			if (value.GetType() == typeof(sdbtn))
			{
				xsgnd.zvuyf(writer, (sdbtn)value);
				return;
			}
			if (value.GetType() == typeof(cpwhk))
			{
				bdeuj.udziz(writer, (cpwhk)value);
				return;
			}
			if (value.GetType() == typeof(gqntl))
			{
				qrnqi.ubtjn(writer, (gqntl)value);
				return;
			}
			if (value.GetType() == typeof(bbhgk))
			{
				rbbtd.fedfx(writer, (bbhgk)value);
				return;
			}
			if (value.GetType() == typeof(lnbkg))
			{
				ogfsk.rleof(writer, (lnbkg)value);
				return;
			}
			if (value.GetType() == typeof(nwild))
			{
				sqfmd.tixge(writer, (nwild)value);
				return;
			}
			if (value.GetType() == typeof(nxfyu))
			{
				ehukb.ryilf(writer, (nxfyu)value);
				return;
			}
			if (value.GetType() == typeof(hgoeu))
			{
				rmoah.udotl(writer, (hgoeu)value);
				return;
			}
			if (value.GetType() == typeof(esfym))
			{
				slbox.zjqkz(writer, (esfym)value);
				return;
			}
			if (value.GetType() == typeof(wuvkh))
			{
				fmupv.qtvrx(writer, (wuvkh)value);
				return;
			}
			if (value.GetType() == typeof(hqaap))
			{
				ystau.werpf(writer, (hqaap)value);
				return;
			}
			if (value.GetType() == typeof(wlkoq))
			{
				qnncl.aygui(writer, (wlkoq)value);
				return;
			}
			if (value.GetType() == typeof(jeoqh))
			{
				lysqe.jdslp(writer, (jeoqh)value);
				return;
			}
			if (value.GetType() == typeof(pcjha))
			{
				ixdoq.gdvot(writer, (pcjha)value);
				return;
			}
			if (value.GetType() == typeof(arjup))
			{
				enbll.ccbfy(writer, (arjup)value);
				return;
			}
			// This is the final test. A value whose type matches neither this nor any earlier test
			// reaches the end of the method with nothing written and no exception. The caller
			// therefore cannot tell from the call alone whether the value was handled.
			if (value.GetType() == typeof(ehzoo))
			{
				// No return follows because this is the last statement on this path. Control
				// leaves the method as soon as the helper returns, just as the earlier branches do
				// explicitly.
				deqvf.kehzg(writer, (ehzoo)value);
			}
		}
	}
}
