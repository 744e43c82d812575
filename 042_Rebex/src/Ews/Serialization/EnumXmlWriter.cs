/*
 * Writes an enum value to an XmlWriter by finding its exact runtime enum type in a fixed chain of
 * 128 type tests and passing the writer and the value, unboxed to that type, to the static method
 * paired with that type. The method keeps no state and writes nothing itself; all output comes
 * from the chosen method. The first matching test wins, and a value whose type matches no test
 * leaves the writer untouched and raises no error.
 */
namespace Ews.Serialization {
	using tkxsy;

	/// <summary>
	/// Has no fields and only a static method, so callers never need an instance and there is no
	/// shared state between calls.
	/// </summary>
	internal class EnumXmlWriter {
		/// <summary>
		/// A null value throws NullReferenceException at the first GetType call before anything is
		/// written. A value of any enum type not listed below returns without writing and without
		/// any signal to the caller, so output for that value is simply absent. The writer is
		/// handed unchanged to the chosen method, so where the text lands depends only on the state
		/// the caller left the writer in.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
			// The test is exact type equality on the boxed value. A numeric value that names no
			// member of the enum, or a combination of flag bits, still has that enum's type, so it
			// reaches the same method, and how it is rendered is left to that method.
			if (value.GetType() == typeof(drzwq)) {
				// Casting through object unboxes the value into its concrete enum type. The type
				// in the cast must be the same as the type in the test above it, or the unboxing
				// throws InvalidCastException at run time.
				ksxrb.cpkzw(writer, (drzwq)(object)value);
			} else if (value.GetType() == typeof(hqgvy)) {
				ssvyi.cdhdf(writer, (hqgvy)(object)value);
			} else if (value.GetType() == typeof(mfwwa)) {
				pmtco.xdmfv(writer, (mfwwa)(object)value);
			} else if (value.GetType() == typeof(hozkj)) {
				xmwfs.vitip(writer, (hozkj)(object)value);
			} else if (value.GetType() == typeof(aachf)) {
				penrg.domyr(writer, (aachf)(object)value);
			} else if (value.GetType() == typeof(rjice)) {
				nzezb.zrtql(writer, (rjice)(object)value);
			} else if (value.GetType() == typeof(idvri)) {
				wjrfq.epudm(writer, (idvri)(object)value);
			} else if (value.GetType() == typeof(auwqu)) {
				sckkn.ganoe(writer, (auwqu)(object)value);
			} else if (value.GetType() == typeof(qphpm)) {
				xhkov.xvmhj(writer, (qphpm)(object)value);
			} else if (value.GetType() == typeof(lfjmf)) {
				csckw.awnya(writer, (lfjmf)(object)value);
			} else if (value.GetType() == typeof(gtsta)) {
				xrvco.eidae(writer, (gtsta)(object)value);
			} else if (value.GetType() == typeof(nmvoe)) {
				isxwj.ymdex(writer, (nmvoe)(object)value);
			} else if (value.GetType() == typeof(rnqdv)) {
				gqihx.rmotr(writer, (rnqdv)(object)value);
			} else if (value.GetType() == typeof(bizkd)) {
				vlppw.ilpok(writer, (bizkd)(object)value);
			} else if (value.GetType() == typeof(eqiyp)) {
				bsycu.puuxi(writer, (eqiyp)(object)value);
			} else if (value.GetType() == typeof(amxna)) {
				bwrep.dulez(writer, (amxna)(object)value);
			} else if (value.GetType() == typeof(erxwc)) {
				voksy.egsjt(writer, (erxwc)(object)value);
			} else if (value.GetType() == typeof(oonmp)) {
				qazic.qnxzc(writer, (oonmp)(object)value);
			} else if (value.GetType() == typeof(nrulv)) {
				pczis.oedyf(writer, (nrulv)(object)value);
			} else if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
				// This branch works like the others: the method receives the writer and the value
				// already typed as this enum.
				cyhcg.eznel(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
			} else if (value.GetType() == typeof(fwpee)) {
				tflut.hymne(writer, (fwpee)(object)value);
			} else if (value.GetType() == typeof(mdchj)) {
				xfkxk.mavxu(writer, (mdchj)(object)value);
			} else if (value.GetType() == typeof(isvvo)) {
				hteft.zgbjv(writer, (isvvo)(object)value);
			} else if (value.GetType() == typeof(zwlje)) {
				xrxgu.quigq(writer, (zwlje)(object)value);
			} else if (value.GetType() == typeof(gfdub)) {
				uvgqz.lygtm(writer, (gfdub)(object)value);
			} else if (value.GetType() == typeof(yaowp)) {
				aokgg.yoyed(writer, (yaowp)(object)value);
			} else if (value.GetType() == typeof(usfyn)) {
				ylbhs.nvfcy(writer, (usfyn)(object)value);
			} else if (value.GetType() == typeof(prein)) {
				kodtg.lsput(writer, (prein)(object)value);
			} else if (value.GetType() == typeof(ceflo)) {
				yassy.opzot(writer, (ceflo)(object)value);
			} else if (value.GetType() == typeof(mnyba)) {
				mhsuq.ifdmz(writer, (mnyba)(object)value);
			} else if (value.GetType() == typeof(ipqjb)) {
				lmmfx.xgeph(writer, (ipqjb)(object)value);
			} else if (value.GetType() == typeof(mmnpv)) {
				popwv.iewih(writer, (mmnpv)(object)value);
			} else if (value.GetType() == typeof(jmpof)) {
				wknvr.rfdfc(writer, (jmpof)(object)value);
			} else if (value.GetType() == typeof(ibkew)) {
				fjzjz.fvmrc(writer, (ibkew)(object)value);
			} else if (value.GetType() == typeof(pujrc)) {
				rfici.talkc(writer, (pujrc)(object)value);
			} else if (value.GetType() == typeof(otpyo)) {
				tbdsz.jyvat(writer, (otpyo)(object)value);
			} else if (value.GetType() == typeof(fader)) {
				pxnwj.okvkm(writer, (fader)(object)value);
			} else if (value.GetType() == typeof(ykymn)) {
				psdgm.wbjxv(writer, (ykymn)(object)value);
			} else if (value.GetType() == typeof(pcemt)) {
				xyxsd.asywh(writer, (pcemt)(object)value);
			} else if (value.GetType() == typeof(ekoxh)) {
				xhmcs.zpndx(writer, (ekoxh)(object)value);
			} else if (value.GetType() == typeof(knqvu)) {
				xeews.vgwxz(writer, (knqvu)(object)value);
			} else if (value.GetType() == typeof(orvjq)) {
				rwcje.cezev(writer, (orvjq)(object)value);
			} else if (value.GetType() == typeof(lkxqv)) {
				hiauv.vhjrz(writer, (lkxqv)(object)value);
			} else if (value.GetType() == typeof(oauwt)) {
				mgxmt.swgug(writer, (oauwt)(object)value);
			} else if (value.GetType() == typeof(hrbie)) {
				qqvdo.gkqzc(writer, (hrbie)(object)value);
			} else if (value.GetType() == typeof(ffffh)) {
				paccs.vuwit(writer, (ffffh)(object)value);
			} else if (value.GetType() == typeof(kqugf)) {
				ftvjb.dyjwv(writer, (kqugf)(object)value);
			} else if (value.GetType() == typeof(tdurw)) {
				gavom.erkof(writer, (tdurw)(object)value);
			} else if (value.GetType() == typeof(nkjxq)) {
				jqxwz.syeen(writer, (nkjxq)(object)value);
			} else if (value.GetType() == typeof(vpksk)) {
				jcyvw.brhpd(writer, (vpksk)(object)value);
			} else if (value.GetType() == typeof(diphh)) {
				isoim.ellvs(writer, (diphh)(object)value);
			} else if (value.GetType() == typeof(zvmmy)) {
				qrliu.xtdkg(writer, (zvmmy)(object)value);
			} else if (value.GetType() == typeof(wfaun)) {
				onfpt.pidaw(writer, (wfaun)(object)value);
			} else if (value.GetType() == typeof(uomwr)) {
				omnsa.pkinh(writer, (uomwr)(object)value);
			} else if (value.GetType() == typeof(gqeip)) {
				iobdb.pucye(writer, (gqeip)(object)value);
			} else if (value.GetType() == typeof(bhrdz)) {
				twvqu.rbqcr(writer, (bhrdz)(object)value);
			} else if (value.GetType() == typeof(aepwo)) {
				joalu.vnare(writer, (aepwo)(object)value);
			} else if (value.GetType() == typeof(alnnv)) {
				pffmk.thvxb(writer, (alnnv)(object)value);
			} else if (value.GetType() == typeof(pjvbr)) {
				yeinl.lxwmc(writer, (pjvbr)(object)value);
			} else if (value.GetType() == typeof(kpfbx)) {
				hexet.elqir(writer, (kpfbx)(object)value);
			} else if (value.GetType() == typeof(kjubn)) {
				qnjbq.yvvzx(writer, (kjubn)(object)value);
			} else if (value.GetType() == typeof(xqgcy)) {
				xtjsp.egxhz(writer, (xqgcy)(object)value);
			} else if (value.GetType() == typeof(nifpc)) {
				ptqcq.thpsw(writer, (nifpc)(object)value);
			} else if (value.GetType() == typeof(tbncj)) {
				ewjtz.djxwq(writer, (tbncj)(object)value);
			} else if (value.GetType() == typeof(myrrn)) {
				nbnnd.tpzit(writer, (myrrn)(object)value);
			} else if (value.GetType() == typeof(rhnzw)) {
				hfduf.ipope(writer, (rhnzw)(object)value);
			} else if (value.GetType() == typeof(xtnfp)) {
				pnsvn.oavrm(writer, (xtnfp)(object)value);
			} else if (value.GetType() == typeof(jnnag)) {
				pvkfz.letsw(writer, (jnnag)(object)value);
			} else if (value.GetType() == typeof(hlmtf)) {
				qqgrd.kgonz(writer, (hlmtf)(object)value);
			} else if (value.GetType() == typeof(okjcw)) {
				ktvwa.evgog(writer, (okjcw)(object)value);
			} else if (value.GetType() == typeof(djaiz)) {
				uavci.bdrnq(writer, (djaiz)(object)value);
			} else if (value.GetType() == typeof(ldsth)) {
				xeadx.epadc(writer, (ldsth)(object)value);
			} else if (value.GetType() == typeof(yyjqf)) {
				dowjy.nozms(writer, (yyjqf)(object)value);
			} else if (value.GetType() == typeof(fkzlh)) {
				swjiz.bsufg(writer, (fkzlh)(object)value);
			} else if (value.GetType() == typeof(ksqoz)) {
				epytc.ejtlo(writer, (ksqoz)(object)value);
			} else if (value.GetType() == typeof(agukv)) {
				mcfgw.ehkcw(writer, (agukv)(object)value);
			} else if (value.GetType() == typeof(hyhtq)) {
				ffrva.wervn(writer, (hyhtq)(object)value);
			} else if (value.GetType() == typeof(ilkux)) {
				lzxeu.lhhnl(writer, (ilkux)(object)value);
			} else if (value.GetType() == typeof(grgdp)) {
				egcnv.xfyug(writer, (grgdp)(object)value);
			} else if (value.GetType() == typeof(mjyti)) {
				kgaxq.emfrg(writer, (mjyti)(object)value);
			} else if (value.GetType() == typeof(abxuu)) {
				iejdf.uzeoy(writer, (abxuu)(object)value);
			} else if (value.GetType() == typeof(ouihe)) {
				jfety.fokgj(writer, (ouihe)(object)value);
			} else if (value.GetType() == typeof(kgquv)) {
				hnfrd.hcmoj(writer, (kgquv)(object)value);
			} else if (value.GetType() == typeof(ufxnp)) {
				qwyfn.mnksw(writer, (ufxnp)(object)value);
			} else if (value.GetType() == typeof(mfuxn)) {
				cdvxr.tpvbs(writer, (mfuxn)(object)value);
			} else if (value.GetType() == typeof(ydmei)) {
				wdqmq.yqkhq(writer, (ydmei)(object)value);
			} else if (value.GetType() == typeof(rablq)) {
				rwrqj.cfhgh(writer, (rablq)(object)value);
			} else if (value.GetType() == typeof(eylkk)) {
				ipezh.fpxeu(writer, (eylkk)(object)value);
			} else if (value.GetType() == typeof(iyyhf)) {
				pvgtn.wkyjh(writer, (iyyhf)(object)value);
			} else if (value.GetType() == typeof(odfae)) {
				soupb.xmtir(writer, (odfae)(object)value);
			} else if (value.GetType() == typeof(rtjof)) {
				halmn.oznka(writer, (rtjof)(object)value);
			} else if (value.GetType() == typeof(rcutc)) {
				kczft.mdfoe(writer, (rcutc)(object)value);
			} else if (value.GetType() == typeof(ybffb)) {
				akxgb.aljov(writer, (ybffb)(object)value);
			} else if (value.GetType() == typeof(zdcys)) {
				fbkwh.uykyl(writer, (zdcys)(object)value);
			} else if (value.GetType() == typeof(obnjs)) {
				vdurz.sbhes(writer, (obnjs)(object)value);
			} else if (value.GetType() == typeof(thome)) {
				qrxhi.fsidd(writer, (thome)(object)value);
			} else if (value.GetType() == typeof(pbiob)) {
				fgchu.iwgca(writer, (pbiob)(object)value);
			} else if (value.GetType() == typeof(nbgmh)) {
				rqnbr.xvcux(writer, (nbgmh)(object)value);
			} else if (value.GetType() == typeof(vmqrh)) {
				qazsw.bsveb(writer, (vmqrh)(object)value);
			} else if (value.GetType() == typeof(vkkps)) {
				ujyxi.hldre(writer, (vkkps)(object)value);
			} else if (value.GetType() == typeof(xskkh)) {
				kyocu.mekli(writer, (xskkh)(object)value);
			} else if (value.GetType() == typeof(cjxud)) {
				xrjir.zejqj(writer, (cjxud)(object)value);
			} else if (value.GetType() == typeof(vkjdp)) {
				pbqsm.thnxf(writer, (vkjdp)(object)value);
			} else if (value.GetType() == typeof(hlbqd)) {
				twvui.zziif(writer, (hlbqd)(object)value);
			} else if (value.GetType() == typeof(wauny)) {
				qzytc.cwpdr(writer, (wauny)(object)value);
			} else if (value.GetType() == typeof(hvcuw)) {
				xpimu.axgag(writer, (hvcuw)(object)value);
			} else if (value.GetType() == typeof(fsraf)) {
				fgboq.mrcpc(writer, (fsraf)(object)value);
			} else if (value.GetType() == typeof(vhflz)) {
				yditl.hlzmj(writer, (vhflz)(object)value);
			} else if (value.GetType() == typeof(ksize)) {
				laibz.zemam(writer, (ksize)(object)value);
			} else if (value.GetType() == typeof(jawif)) {
				tnzay.qhvqw(writer, (jawif)(object)value);
			} else if (value.GetType() == typeof(wyphh)) {
				ptqoj.dwtbg(writer, (wyphh)(object)value);
			} else if (value.GetType() == typeof(ldznz)) {
				rddya.dcejt(writer, (ldznz)(object)value);
			} else if (value.GetType() == typeof(zxdff)) {
				ojwkr.mhvgu(writer, (zxdff)(object)value);
			} else if (value.GetType() == typeof(tlljg)) {
				nicdt.vajys(writer, (tlljg)(object)value);
			} else if (value.GetType() == typeof(kpgsx)) {
				cetiy.qmhch(writer, (kpgsx)(object)value);
			} else if (value.GetType() == typeof(cmfqq)) {
				ejxyn.mfizd(writer, (cmfqq)(object)value);
			} else if (value.GetType() == typeof(dectu)) {
				rixhp.vpdmj(writer, (dectu)(object)value);
			} else if (value.GetType() == typeof(ztjkv)) {
				tsdln.kbrpw(writer, (ztjkv)(object)value);
			} else if (value.GetType() == typeof(ltzuv)) {
				fsfwz.jhpel(writer, (ltzuv)(object)value);
			} else if (value.GetType() == typeof(bpbkh)) {
				badjh.mszub(writer, (bpbkh)(object)value);
			} else if (value.GetType() == typeof(urwpl)) {
				vefdu.cjhsq(writer, (urwpl)(object)value);
			} else if (value.GetType() == typeof(ployz)) {
				ristt.nuwfy(writer, (ployz)(object)value);
			} else if (value.GetType() == typeof(fkjtx)) {
				hgiig.vxnwo(writer, (fkjtx)(object)value);
			} else if (value.GetType() == typeof(sagun)) {
				resvk.gmsuv(writer, (sagun)(object)value);
			} else if (value.GetType() == typeof(wlmin)) {
				uopvb.tktqc(writer, (wlmin)(object)value);
			} else if (value.GetType() == typeof(tdabn)) {
				mlfol.ojbze(writer, (tdabn)(object)value);
			} else if (value.GetType() == typeof(xqotk)) {
				ufinq.fcgjs(writer, (xqotk)(object)value);
			} else if (value.GetType() == typeof(snslr)) {
				// This call runs only for the last listed type. Nothing follows it in the method,
				// so once any branch's call returns, WriteEnum returns.
				gxkap.lktzd(writer, (snslr)(object)value);
			}
		}
	}
}
