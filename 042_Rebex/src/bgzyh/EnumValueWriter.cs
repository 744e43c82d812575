/*
 * Writes an enum value to an XmlWriter by choosing a type-specific writer method from the value's
 * exact runtime type. The single static method tests the value's type against a long, fixed chain
 * of enum types, one after another. On the first match it casts the value back to that enum,
 * passes it with the same writer to a static method on a companion class, and returns. No state is
 * kept between calls, and nothing is written when the value's type is not in the chain.
 */
using System;
using System.Xml;

namespace bgzyh
{
	/// <summary>
	/// Holds no fields and only a static method, so it never needs an instance. Being internal, it
	/// can be reached only from within its own assembly.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// The parameter is typed as Enum, so callers pass a boxed enum value and the concrete type
		/// is recovered at run time. A null val throws NullReferenceException at the first GetType
		/// call. The writer is not checked here and is handed unchanged to whichever method
		/// matches. Nothing is returned, so a caller cannot tell whether a value was written or
		/// skipped.
		/// </summary>
		public static void WriteValue(XmlWriter writer, Enum val)
		{
			// Compares the exact runtime type rather than using is, so only a value whose type is
			// vwshg itself takes this branch. For example, a wdrdn value fails here and is caught
			// by the next test. Only the type is compared, never the numeric value, so an
			// undefined or combined value of a listed enum is still forwarded to its writer.
			if (val.GetType() == typeof(vwshg))
			{
				// This cast unboxes val and cannot throw InvalidCastException, because the test
				// above has already proved the runtime type. Each later branch repeats the same
				// test-then-cast pairing, and changing one half without the other would break that
				// guarantee.
				oegtz.gvztd(writer, (vwshg)val);
				// Returning ends the call after one write. Without it, the remaining comparisons
				// would still run. If a second branch for the same type were ever added, it would
				// then write the value again.
				return;
			}
			if (val.GetType() == typeof(wdrdn))
			{
				ifwwe.bhewq(writer, (wdrdn)val);
				return;
			}
			if (val.GetType() == typeof(ubsog))
			{
				qosww.jphlb(writer, (ubsog)val);
				return;
			}
			if (val.GetType() == typeof(abosp))
			{
				nlsnw.nqhgu(writer, (abosp)val);
				return;
			}
			if (val.GetType() == typeof(fccwg))
			{
				cdsrj.bdxlq(writer, (fccwg)val);
				return;
			}
			if (val.GetType() == typeof(zrgzq))
			{
				sempr.gjhul(writer, (zrgzq)val);
				return;
			}
			if (val.GetType() == typeof(fczdx))
			{
				skojv.clggm(writer, (fczdx)val);
				return;
			}
			if (val.GetType() == typeof(rsiyy))
			{
				nvnxp.oyhtq(writer, (rsiyy)val);
				return;
			}
			if (val.GetType() == typeof(zxytp))
			{
				xgsec.cyxaj(writer, (zxytp)val);
				return;
			}
			if (val.GetType() == typeof(mnnjm))
			{
				ynekc.qlzuh(writer, (mnnjm)val);
				return;
			}
			if (val.GetType() == typeof(nsdtl))
			{
				crtjs.yizug(writer, (nsdtl)val);
				return;
			}
			if (val.GetType() == typeof(bnjsc))
			{
				cetpd.extak(writer, (bnjsc)val);
				return;
			}
			if (val.GetType() == typeof(levmb))
			{
				lzpub.odwvg(writer, (levmb)val);
				return;
			}
			if (val.GetType() == typeof(miwik))
			{
				rfwqu.fcvzd(writer, (miwik)val);
				return;
			}
			if (val.GetType() == typeof(liint))
			{
				dddmq.vefjf(writer, (liint)val);
				return;
			}
			if (val.GetType() == typeof(qqtjf))
			{
				gphoh.krjvx(writer, (qqtjf)val);
				return;
			}
			if (val.GetType() == typeof(njhpt))
			{
				spldb.bwqjf(writer, (njhpt)val);
				return;
			}
			if (val.GetType() == typeof(ckics))
			{
				qodkq.dnsiy(writer, (ckics)val);
				return;
			}
			if (val.GetType() == typeof(laskg))
			{
				lykmx.xzmvl(writer, (laskg)val);
				return;
			}
			// This is the one branch that names its enum by full namespace, because the type lives
			// outside bgzyh. Any enum added from another namespace needs the same qualification or
			// a using directive.
			if (val.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				atomg.aohif(writer, (Rebex.Exchange.SensitivityChoicesType)val);
				return;
			}
			if (val.GetType() == typeof(krnao))
			{
				fjryi.ozlcc(writer, (krnao)val);
				return;
			}
			if (val.GetType() == typeof(lzxkz))
			{
				gquyc.ptxlk(writer, (lzxkz)val);
				return;
			}
			if (val.GetType() == typeof(jsonq))
			{
				aswob.wjlzp(writer, (jsonq)val);
				return;
			}
			if (val.GetType() == typeof(okesy))
			{
				fvqzw.xphva(writer, (okesy)val);
				return;
			}
			if (val.GetType() == typeof(xppas))
			{
				hjgjg.xzvrr(writer, (xppas)val);
				return;
			}
			if (val.GetType() == typeof(qngqf))
			{
				fbvik.iokog(writer, (qngqf)val);
				return;
			}
			if (val.GetType() == typeof(qsswr))
			{
				qpyxy.mpmvo(writer, (qsswr)val);
				return;
			}
			if (val.GetType() == typeof(qxial))
			{
				vrong.blnip(writer, (qxial)val);
				return;
			}
			if (val.GetType() == typeof(jgfoz))
			{
				yhfbc.rsyze(writer, (jgfoz)val);
				return;
			}
			if (val.GetType() == typeof(ubrmr))
			{
				vjmgc.fmnio(writer, (ubrmr)val);
				return;
			}
			if (val.GetType() == typeof(dahqb))
			{
				ljvir.lmowq(writer, (dahqb)val);
				return;
			}
			if (val.GetType() == typeof(swsav))
			{
				ymiml.gluuq(writer, (swsav)val);
				return;
			}
			if (val.GetType() == typeof(kcobv))
			{
				fznhs.taoxx(writer, (kcobv)val);
				return;
			}
			if (val.GetType() == typeof(xzobb))
			{
				zbgxd.admji(writer, (xzobb)val);
				return;
			}
			if (val.GetType() == typeof(bbxid))
			{
				ownfv.ozuko(writer, (bbxid)val);
				return;
			}
			if (val.GetType() == typeof(ilrdh))
			{
				fssdr.suvkq(writer, (ilrdh)val);
				return;
			}
			if (val.GetType() == typeof(kgmnb))
			{
				yiugx.rfrdz(writer, (kgmnb)val);
				return;
			}
			if (val.GetType() == typeof(qmtvg))
			{
				vlepm.eikcv(writer, (qmtvg)val);
				return;
			}
			if (val.GetType() == typeof(xxkpe))
			{
				uefdm.udmwz(writer, (xxkpe)val);
				return;
			}
			if (val.GetType() == typeof(zbzje))
			{
				jzphg.rdjqg(writer, (zbzje)val);
				return;
			}
			if (val.GetType() == typeof(donri))
			{
				gvsvf.dxzxd(writer, (donri)val);
				return;
			}
			if (val.GetType() == typeof(ovjud))
			{
				mblbl.zxwic(writer, (ovjud)val);
				return;
			}
			if (val.GetType() == typeof(ztbwi))
			{
				ihxqa.gqdjw(writer, (ztbwi)val);
				return;
			}
			if (val.GetType() == typeof(hyjrt))
			{
				whmvu.hjbsd(writer, (hyjrt)val);
				return;
			}
			if (val.GetType() == typeof(ktljk))
			{
				ndzuu.ssvbm(writer, (ktljk)val);
				return;
			}
			if (val.GetType() == typeof(jmzax))
			{
				uceva.kgtsn(writer, (jmzax)val);
				return;
			}
			if (val.GetType() == typeof(vztzd))
			{
				zcuzp.erxir(writer, (vztzd)val);
				return;
			}
			if (val.GetType() == typeof(oicuz))
			{
				vurfs.azjty(writer, (oicuz)val);
				return;
			}
			if (val.GetType() == typeof(pnkzr))
			{
				vshsu.ihrqo(writer, (pnkzr)val);
				return;
			}
			if (val.GetType() == typeof(opzlr))
			{
				lonql.myzvf(writer, (opzlr)val);
				return;
			}
			// Tests run strictly in the listed order, so a value whose type sits near the end pays
			// for every earlier comparison before it is dispatched. If the same type were listed
			// twice, only the earlier branch would ever run, so a new branch placed after an
			// existing one for that type would be dead.
			if (val.GetType() == typeof(ibwqd))
			{
				hmqrg.hiwhp(writer, (ibwqd)val);
				return;
			}
			if (val.GetType() == typeof(qiggc))
			{
				zmice.zuevj(writer, (qiggc)val);
				return;
			}
			if (val.GetType() == typeof(zbkgd))
			{
				iipts.twrjl(writer, (zbkgd)val);
				return;
			}
			if (val.GetType() == typeof(tbqjb))
			{
				ehfoc.wrnpb(writer, (tbqjb)val);
				return;
			}
			if (val.GetType() == typeof(kgszo))
			{
				sytwt.toauv(writer, (kgszo)val);
				return;
			}
			if (val.GetType() == typeof(nnkfh))
			{
				adhmv.bsvzg(writer, (nnkfh)val);
				return;
			}
			if (val.GetType() == typeof(vtfbl))
			{
				wiene.cvcqk(writer, (vtfbl)val);
				return;
			}
			if (val.GetType() == typeof(lmvnu))
			{
				ergqy.ffgcz(writer, (lmvnu)val);
				return;
			}
			if (val.GetType() == typeof(cplub))
			{
				wdjhe.odvba(writer, (cplub)val);
				return;
			}
			if (val.GetType() == typeof(dkvdl))
			{
				rblnf.kxxcd(writer, (dkvdl)val);
				return;
			}
			if (val.GetType() == typeof(gbgmx))
			{
				nrvho.tvokq(writer, (gbgmx)val);
				return;
			}
			if (val.GetType() == typeof(xlzzu))
			{
				utlfi.utwwa(writer, (xlzzu)val);
				return;
			}
			if (val.GetType() == typeof(kdoaa))
			{
				wsnvw.kvyoq(writer, (kdoaa)val);
				return;
			}
			if (val.GetType() == typeof(livlk))
			{
				glfhq.xsucv(writer, (livlk)val);
				return;
			}
			if (val.GetType() == typeof(wuwzs))
			{
				izcup.dprym(writer, (wuwzs)val);
				return;
			}
			if (val.GetType() == typeof(wcnuj))
			{
				itnqe.gqmql(writer, (wcnuj)val);
				return;
			}
			if (val.GetType() == typeof(iotft))
			{
				jjzxy.xjkts(writer, (iotft)val);
				return;
			}
			if (val.GetType() == typeof(tooet))
			{
				hejxg.lyzby(writer, (tooet)val);
				return;
			}
			if (val.GetType() == typeof(qqcoi))
			{
				rjvts.exngp(writer, (qqcoi)val);
				return;
			}
			if (val.GetType() == typeof(avevw))
			{
				bztam.zimed(writer, (avevw)val);
				return;
			}
			if (val.GetType() == typeof(yfaeu))
			{
				oxlro.stcij(writer, (yfaeu)val);
				return;
			}
			if (val.GetType() == typeof(cbkvp))
			{
				ujvpe.fsuol(writer, (cbkvp)val);
				return;
			}
			if (val.GetType() == typeof(iqgwk))
			{
				kalql.agwwb(writer, (iqgwk)val);
				return;
			}
			if (val.GetType() == typeof(zjmyb))
			{
				ahndj.qrdwr(writer, (zjmyb)val);
				return;
			}
			if (val.GetType() == typeof(ubiui))
			{
				fwumx.njdrg(writer, (ubiui)val);
				return;
			}
			if (val.GetType() == typeof(zffrm))
			{
				hlkpw.bmkld(writer, (zffrm)val);
				return;
			}
			if (val.GetType() == typeof(hcyla))
			{
				jvest.dhykh(writer, (hcyla)val);
				return;
			}
			if (val.GetType() == typeof(phmdl))
			{
				lkjar.deyaw(writer, (phmdl)val);
				return;
			}
			// This method itself never writes to or moves the writer. Everything that reaches the
			// XML output comes from the matched method, at whatever position the caller left the
			// writer in.
			if (val.GetType() == typeof(zetbe))
			{
				fumxz.folku(writer, (zetbe)val);
				return;
			}
			if (val.GetType() == typeof(ncxpi))
			{
				bmddo.bwcus(writer, (ncxpi)val);
				return;
			}
			if (val.GetType() == typeof(pclti))
			{
				duigi.uyowf(writer, (pclti)val);
				return;
			}
			if (val.GetType() == typeof(xewqx))
			{
				qtwku.xiows(writer, (xewqx)val);
				return;
			}
			if (val.GetType() == typeof(qzhad))
			{
				jdpkz.ozoxy(writer, (qzhad)val);
				return;
			}
			if (val.GetType() == typeof(wjlzi))
			{
				zissj.mjocv(writer, (wjlzi)val);
				return;
			}
			if (val.GetType() == typeof(gqzkj))
			{
				otpkq.zqywd(writer, (gqzkj)val);
				return;
			}
			if (val.GetType() == typeof(mvhyv))
			{
				tawmm.drvzj(writer, (mvhyv)val);
				return;
			}
			if (val.GetType() == typeof(sfard))
			{
				gczqv.xntui(writer, (sfard)val);
				return;
			}
			if (val.GetType() == typeof(xwbty))
			{
				ttght.kqdsl(writer, (xwbty)val);
				return;
			}
			if (val.GetType() == typeof(ygnjn))
			{
				esvwg.cjfap(writer, (ygnjn)val);
				return;
			}
			if (val.GetType() == typeof(qvygw))
			{
				niiac.lbcnb(writer, (qvygw)val);
				return;
			}
			if (val.GetType() == typeof(tezsy))
			{
				rpuyd.wquoz(writer, (tezsy)val);
				return;
			}
			if (val.GetType() == typeof(pboup))
			{
				kduzl.kzyqj(writer, (pboup)val);
				return;
			}
			if (val.GetType() == typeof(azicv))
			{
				khlgn.oqasi(writer, (azicv)val);
				return;
			}
			if (val.GetType() == typeof(zdmak))
			{
				brnwx.kitsk(writer, (zdmak)val);
				return;
			}
			if (val.GetType() == typeof(hfhbx))
			{
				ibwhs.bgdzs(writer, (hfhbx)val);
				return;
			}
			if (val.GetType() == typeof(laftj))
			{
				orozr.fmcyg(writer, (laftj)val);
				return;
			}
			if (val.GetType() == typeof(vronk))
			{
				kyufn.zwvrf(writer, (vronk)val);
				return;
			}
			if (val.GetType() == typeof(hzndz))
			{
				epnha.ckwdk(writer, (hzndz)val);
				return;
			}
			if (val.GetType() == typeof(byeze))
			{
				bieic.gfipd(writer, (byeze)val);
				return;
			}
			if (val.GetType() == typeof(ethdb))
			{
				mfafm.nlqpa(writer, (ethdb)val);
				return;
			}
			if (val.GetType() == typeof(usudx))
			{
				nsysx.ujudv(writer, (usudx)val);
				return;
			}
			if (val.GetType() == typeof(hqlhw))
			{
				pjqft.wdmnx(writer, (hqlhw)val);
				return;
			}
			if (val.GetType() == typeof(ddufk))
			{
				frdmi.bjtqo(writer, (ddufk)val);
				return;
			}
			if (val.GetType() == typeof(dwobi))
			{
				goubl.djxxp(writer, (dwobi)val);
				return;
			}
			if (val.GetType() == typeof(vtubc))
			{
				ovnee.zsrnk(writer, (vtubc)val);
				return;
			}
			if (val.GetType() == typeof(olmfw))
			{
				aqavn.uokws(writer, (olmfw)val);
				return;
			}
			if (val.GetType() == typeof(wkgdx))
			{
				sppiy.roxrk(writer, (wkgdx)val);
				return;
			}
			if (val.GetType() == typeof(ebctu))
			{
				kruly.wwzhv(writer, (ebctu)val);
				return;
			}
			if (val.GetType() == typeof(hbfxo))
			{
				kdiip.gwymh(writer, (hbfxo)val);
				return;
			}
			if (val.GetType() == typeof(echoi))
			{
				mlhws.tcadd(writer, (echoi)val);
				return;
			}
			if (val.GetType() == typeof(gqtwk))
			{
				ougdc.noshl(writer, (gqtwk)val);
				return;
			}
			if (val.GetType() == typeof(enagw))
			{
				qtjfn.stihm(writer, (enagw)val);
				return;
			}
			if (val.GetType() == typeof(skvjm))
			{
				fcvau.kmyyb(writer, (skvjm)val);
				return;
			}
			if (val.GetType() == typeof(fpxtz))
			{
				qgtra.ibsqe(writer, (fpxtz)val);
				return;
			}
			if (val.GetType() == typeof(uzycy))
			{
				kvtrx.wwbtg(writer, (uzycy)val);
				return;
			}
			if (val.GetType() == typeof(vblpa))
			{
				dzkor.wrztr(writer, (vblpa)val);
				return;
			}
			if (val.GetType() == typeof(qeity))
			{
				nhwhm.zjmlu(writer, (qeity)val);
				return;
			}
			if (val.GetType() == typeof(npqtm))
			{
				atnmm.jvrsm(writer, (npqtm)val);
				return;
			}
			if (val.GetType() == typeof(nkrbr))
			{
				tvlwr.tkzyb(writer, (nkrbr)val);
				return;
			}
			if (val.GetType() == typeof(xdxmf))
			{
				ycjhv.nrgjt(writer, (xdxmf)val);
				return;
			}
			if (val.GetType() == typeof(erqsu))
			{
				xdujc.ewqbx(writer, (erqsu)val);
				return;
			}
			if (val.GetType() == typeof(hwlfa))
			{
				jdrbd.ojplg(writer, (hwlfa)val);
				return;
			}
			if (val.GetType() == typeof(ksbkm))
			{
				vbfha.rklry(writer, (ksbkm)val);
				return;
			}
			if (val.GetType() == typeof(fkmhv))
			{
				naswa.rsnmd(writer, (fkmhv)val);
				return;
			}
			if (val.GetType() == typeof(eskis))
			{
				vzwai.mevkq(writer, (eskis)val);
				return;
			}
			if (val.GetType() == typeof(vindw))
			{
				mjizg.xuadm(writer, (vindw)val);
				return;
			}
			if (val.GetType() == typeof(ahmuw))
			{
				eqcbq.ksjbx(writer, (ahmuw)val);
				return;
			}
			// This is the final test. A value whose type matches none of the branches reaches the
			// end of the method and returns without writing anything or raising an error. A new
			// enum type therefore needs both its own writer method and a branch in this chain
			// before its values appear in the output.
			if (val.GetType() == typeof(nxfvv))
			{
				wpemu.bbodt(writer, (nxfvv)val);
				return;
			}
		}
	}
}
