/*
 * Serializes a boxed enum value to an XmlWriter by finding its exact runtime enum type in a long
 * if/else-if chain and handing the writer and the unboxed value to the one static method paired
 * with that type. The writing itself is done by those paired methods, and this code only routes to
 * them. Nothing is shared between calls: the method keeps no state and touches the writer only by
 * passing it along. A value whose type is not in the chain is ignored, so the method returns
 * without writing and without throwing.
 */
using System;
using System.Xml;

namespace jcfrv
{
	/// <summary>
	/// Holds no fields and no instance members, so there is nothing to construct or initialize
	/// before calling WriteEnum, and concurrent calls share no state of this class.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// The caller owns wr. This method never writes to it, flushes it or closes it directly, so
		/// it still has to be opened before the call and finished by the caller afterwards. value
		/// must not be null, because the first test calls value.GetType() and would throw
		/// NullReferenceException before any branch is chosen.
		/// </summary>
		public static void WriteEnum(XmlWriter wr, Enum value)
		{
			// Each test compares the runtime type for exact equality with typeof, not with is or
			// IsAssignableFrom. Enum types are sealed, so exact equality is the only kind of match
			// that can apply. value.GetType() is evaluated again in every condition rather than
			// stored once.
			if (value.GetType() == typeof(vzptf))
			{
				// The cast through object unboxes the value to the tested type. Because the
				// preceding test has already proved the boxed value is a vzptf, this unboxing
				// cannot fail with InvalidCastException. The callee then receives its own copy of
				// the enum value.
				iltsd.xsuub(wr, (vzptf)(object)value);
			}
			else if (value.GetType() == typeof(tqdvx))
			{
				// Matching depends on the type alone, never on the numeric value. So a value such
				// as (tqdvx)999 still takes this branch even if 999 names no member. How such an
				// unnamed value is handled is left entirely to hhsmq.auquh.
				hhsmq.auquh(wr, (tqdvx)(object)value);
			}
			else if (value.GetType() == typeof(ihycs))
			{
				lynlx.nqxdm(wr, (ihycs)(object)value);
			}
			else if (value.GetType() == typeof(dflsz))
			{
				ggehf.igppx(wr, (dflsz)(object)value);
			}
			else if (value.GetType() == typeof(fooyw))
			{
				kqczw.gxnhn(wr, (fooyw)(object)value);
			}
			else if (value.GetType() == typeof(evjrw))
			{
				eglqj.kbpsd(wr, (evjrw)(object)value);
			}
			else if (value.GetType() == typeof(beqoa))
			{
				ykfai.gwuby(wr, (beqoa)(object)value);
			}
			else if (value.GetType() == typeof(wnoon))
			{
				dfkvn.vqogb(wr, (wnoon)(object)value);
			}
			else if (value.GetType() == typeof(lzvcu))
			{
				jlydu.jlsxq(wr, (lzvcu)(object)value);
			}
			else if (value.GetType() == typeof(yrlvf))
			{
				ybyfw.ipazh(wr, (yrlvf)(object)value);
			}
			else if (value.GetType() == typeof(tfpjy))
			{
				deyvs.artrt(wr, (tfpjy)(object)value);
			}
			else if (value.GetType() == typeof(rzmjr))
			{
				gpnyx.oeczl(wr, (rzmjr)(object)value);
			}
			else if (value.GetType() == typeof(rbcwf))
			{
				zyeyp.uhavm(wr, (rbcwf)(object)value);
			}
			else if (value.GetType() == typeof(gnbda))
			{
				cwtmm.smude(wr, (gnbda)(object)value);
			}
			else if (value.GetType() == typeof(eytob))
			{
				fseuv.kortu(wr, (eytob)(object)value);
			}
			else if (value.GetType() == typeof(uhysk))
			{
				nzamy.tmoul(wr, (uhysk)(object)value);
			}
			else if (value.GetType() == typeof(imsvs))
			{
				viaxs.mpkxd(wr, (imsvs)(object)value);
			}
			else if (value.GetType() == typeof(iptna))
			{
				mjowq.ytfhb(wr, (iptna)(object)value);
			}
			else if (value.GetType() == typeof(hsbct))
			{
				pfkvq.lwcmy(wr, (hsbct)(object)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one type here written with its namespace-qualified name, because it
				// lives outside the jcfrv namespace. It is still matched and unboxed exactly like
				// the local enum types around it.
				ttbkk.kspmm(wr, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (value.GetType() == typeof(uuxuj))
			{
				tfqmn.kejdm(wr, (uuxuj)(object)value);
			}
			else if (value.GetType() == typeof(elqza))
			{
				afryv.idrcf(wr, (elqza)(object)value);
			}
			else if (value.GetType() == typeof(cpikg))
			{
				jojqj.bjopm(wr, (cpikg)(object)value);
			}
			else if (value.GetType() == typeof(utars))
			{
				bzddq.snmlb(wr, (utars)(object)value);
			}
			else if (value.GetType() == typeof(prwvi))
			{
				vdiva.sftpf(wr, (prwvi)(object)value);
			}
			else if (value.GetType() == typeof(zjfji))
			{
				tntbf.czpcb(wr, (zjfji)(object)value);
			}
			else if (value.GetType() == typeof(ltwsk))
			{
				wzzld.acoyi(wr, (ltwsk)(object)value);
			}
			else if (value.GetType() == typeof(jdfbq))
			{
				xgqoq.bifhv(wr, (jdfbq)(object)value);
			}
			else if (value.GetType() == typeof(vaxsb))
			{
				kohvk.dltpr(wr, (vaxsb)(object)value);
			}
			else if (value.GetType() == typeof(zyeah))
			{
				qogcj.gizwh(wr, (zyeah)(object)value);
			}
			else if (value.GetType() == typeof(xrakx))
			{
				iycje.twtwx(wr, (xrakx)(object)value);
			}
			else if (value.GetType() == typeof(fkdaz))
			{
				sahde.mgmzu(wr, (fkdaz)(object)value);
			}
			else if (value.GetType() == typeof(srrqc))
			{
				rryeh.lunrk(wr, (srrqc)(object)value);
			}
			else if (value.GetType() == typeof(ljkoz))
			{
				// The first condition that is true wins, and the remaining conditions are not
				// evaluated. Since a value has a single runtime type, the order of the branches
				// mainly decides how many comparisons run before the match. For example, an ljkoz
				// value is compared with every type tested above this branch first.
				geioa.zjnxo(wr, (ljkoz)(object)value);
			}
			else if (value.GetType() == typeof(hbttc))
			{
				dfwhy.igjnl(wr, (hbttc)(object)value);
			}
			else if (value.GetType() == typeof(zmajp))
			{
				roghv.gqysi(wr, (zmajp)(object)value);
			}
			else if (value.GetType() == typeof(pqsbo))
			{
				dtlaf.qmvlt(wr, (pqsbo)(object)value);
			}
			else if (value.GetType() == typeof(jjkrv))
			{
				xqvae.yczos(wr, (jjkrv)(object)value);
			}
			else if (value.GetType() == typeof(leunn))
			{
				uyrji.toqmn(wr, (leunn)(object)value);
			}
			else if (value.GetType() == typeof(vueju))
			{
				vldsh.yawkh(wr, (vueju)(object)value);
			}
			else if (value.GetType() == typeof(xvhpn))
			{
				qbogi.bkhmo(wr, (xvhpn)(object)value);
			}
			else if (value.GetType() == typeof(uftpd))
			{
				jvakn.ekoqt(wr, (uftpd)(object)value);
			}
			else if (value.GetType() == typeof(iiovu))
			{
				mzvdh.muzkw(wr, (iiovu)(object)value);
			}
			else if (value.GetType() == typeof(pugnk))
			{
				pqgyf.rvepf(wr, (pugnk)(object)value);
			}
			else if (value.GetType() == typeof(eriyz))
			{
				mjwiq.nawku(wr, (eriyz)(object)value);
			}
			else if (value.GetType() == typeof(wicot))
			{
				zaenv.muzzg(wr, (wicot)(object)value);
			}
			else if (value.GetType() == typeof(qutfs))
			{
				jjapf.bdjdo(wr, (qutfs)(object)value);
			}
			else if (value.GetType() == typeof(gcvvq))
			{
				ncgcm.lrkcc(wr, (gcvvq)(object)value);
			}
			else if (value.GetType() == typeof(ikgaq))
			{
				vdckf.bzkvd(wr, (ikgaq)(object)value);
			}
			else if (value.GetType() == typeof(kmbzl))
			{
				hqxxz.qtmve(wr, (kmbzl)(object)value);
			}
			else if (value.GetType() == typeof(kanom))
			{
				ulldu.cnajg(wr, (kanom)(object)value);
			}
			else if (value.GetType() == typeof(xpywd))
			{
				vguvo.wzoew(wr, (xpywd)(object)value);
			}
			else if (value.GetType() == typeof(yuywn))
			{
				hwszk.vwwyd(wr, (yuywn)(object)value);
			}
			else if (value.GetType() == typeof(lmcnn))
			{
				zujab.dsnah(wr, (lmcnn)(object)value);
			}
			else if (value.GetType() == typeof(ilpht))
			{
				lcfsl.pafrm(wr, (ilpht)(object)value);
			}
			else if (value.GetType() == typeof(aqeul))
			{
				zxywa.humxq(wr, (aqeul)(object)value);
			}
			else if (value.GetType() == typeof(smwnh))
			{
				gtsdq.zkbeh(wr, (smwnh)(object)value);
			}
			else if (value.GetType() == typeof(ulzeu))
			{
				vhtem.mspyx(wr, (ulzeu)(object)value);
			}
			else if (value.GetType() == typeof(nsksa))
			{
				pyvoe.mybry(wr, (nsksa)(object)value);
			}
			else if (value.GetType() == typeof(nhnwb))
			{
				jyeuq.xhdab(wr, (nhnwb)(object)value);
			}
			else if (value.GetType() == typeof(vbpty))
			{
				krrhg.dnvsz(wr, (vbpty)(object)value);
			}
			else if (value.GetType() == typeof(flkpd))
			{
				vaoed.ajjan(wr, (flkpd)(object)value);
			}
			else if (value.GetType() == typeof(yasng))
			{
				yudus.hxgxm(wr, (yasng)(object)value);
			}
			else if (value.GetType() == typeof(eqpex))
			{
				// A flags-style combination of an enum's members is still boxed as that same enum
				// type. It therefore follows the same route as a single member, and vepsr.sdfnk
				// receives the combined value unchanged.
				vepsr.sdfnk(wr, (eqpex)(object)value);
			}
			else if (value.GetType() == typeof(xhjny))
			{
				pcewn.kjwvj(wr, (xhjny)(object)value);
			}
			else if (value.GetType() == typeof(mnhdl))
			{
				gwbex.vdtcj(wr, (mnhdl)(object)value);
			}
			else if (value.GetType() == typeof(necsp))
			{
				btwcy.pxmqs(wr, (necsp)(object)value);
			}
			else if (value.GetType() == typeof(oomaf))
			{
				bhunq.kxbry(wr, (oomaf)(object)value);
			}
			else if (value.GetType() == typeof(xuigu))
			{
				manwr.apgiz(wr, (xuigu)(object)value);
			}
			else if (value.GetType() == typeof(wyegi))
			{
				icyqh.yvfli(wr, (wyegi)(object)value);
			}
			else if (value.GetType() == typeof(kdgfx))
			{
				scicl.lrnrg(wr, (kdgfx)(object)value);
			}
			else if (value.GetType() == typeof(kppip))
			{
				dooee.fdtin(wr, (kppip)(object)value);
			}
			else if (value.GetType() == typeof(rmmpk))
			{
				iqnob.iovtn(wr, (rmmpk)(object)value);
			}
			else if (value.GetType() == typeof(zhmon))
			{
				dxyrj.ncedj(wr, (zhmon)(object)value);
			}
			else if (value.GetType() == typeof(pivxw))
			{
				bttnw.cqrom(wr, (pivxw)(object)value);
			}
			else if (value.GetType() == typeof(hjeeo))
			{
				jfytu.taeuh(wr, (hjeeo)(object)value);
			}
			else if (value.GetType() == typeof(vmgcg))
			{
				gavym.fomgl(wr, (vmgcg)(object)value);
			}
			else if (value.GetType() == typeof(jrzuh))
			{
				ryfht.kzpyo(wr, (jrzuh)(object)value);
			}
			else if (value.GetType() == typeof(tdpnq))
			{
				trtmr.tkeko(wr, (tdpnq)(object)value);
			}
			else if (value.GetType() == typeof(unxlt))
			{
				xfutp.cfiom(wr, (unxlt)(object)value);
			}
			else if (value.GetType() == typeof(fwbrc))
			{
				hkosh.esdmu(wr, (fwbrc)(object)value);
			}
			else if (value.GetType() == typeof(vpgor))
			{
				awusx.htace(wr, (vpgor)(object)value);
			}
			else if (value.GetType() == typeof(dqokh))
			{
				jjfcb.uotvx(wr, (dqokh)(object)value);
			}
			else if (value.GetType() == typeof(enhnj))
			{
				fzkzn.igjpp(wr, (enhnj)(object)value);
			}
			else if (value.GetType() == typeof(eofia))
			{
				avjwe.ikwbo(wr, (eofia)(object)value);
			}
			else if (value.GetType() == typeof(rpnts))
			{
				rxqfq.fqirg(wr, (rpnts)(object)value);
			}
			else if (value.GetType() == typeof(uaxjs))
			{
				nnqxs.oeibc(wr, (uaxjs)(object)value);
			}
			else if (value.GetType() == typeof(xmhej))
			{
				jqreg.vmnam(wr, (xmhej)(object)value);
			}
			else if (value.GetType() == typeof(jukvs))
			{
				zhdod.zdxuc(wr, (jukvs)(object)value);
			}
			else if (value.GetType() == typeof(rkqti))
			{
				hmhph.imwxx(wr, (rkqti)(object)value);
			}
			else if (value.GetType() == typeof(emnvx))
			{
				ebywf.vfbmn(wr, (emnvx)(object)value);
			}
			else if (value.GetType() == typeof(nwjgs))
			{
				akpfn.xsepy(wr, (nwjgs)(object)value);
			}
			else if (value.GetType() == typeof(dkzpu))
			{
				hsvwj.isuuu(wr, (dkzpu)(object)value);
			}
			else if (value.GetType() == typeof(fqaxh))
			{
				pjjai.uplgt(wr, (fqaxh)(object)value);
			}
			else if (value.GetType() == typeof(iofrs))
			{
				sdndy.lqgxj(wr, (iofrs)(object)value);
			}
			else if (value.GetType() == typeof(kictu))
			{
				// Supporting another enum type means adding another else-if of the same shape,
				// pairing its typeof test with its own writer. Without such a branch, values of
				// the new type reach the end of the chain and produce no output at all.
				xsbhh.uhqka(wr, (kictu)(object)value);
			}
			else if (value.GetType() == typeof(sznzi))
			{
				jatjr.hofko(wr, (sznzi)(object)value);
			}
			else if (value.GetType() == typeof(aoswp))
			{
				yustt.wmffm(wr, (aoswp)(object)value);
			}
			else if (value.GetType() == typeof(acujr))
			{
				yoxkm.njdnz(wr, (acujr)(object)value);
			}
			else if (value.GetType() == typeof(umogg))
			{
				ekmrr.zfmks(wr, (umogg)(object)value);
			}
			else if (value.GetType() == typeof(mpjlb))
			{
				btbkw.vucut(wr, (mpjlb)(object)value);
			}
			else if (value.GetType() == typeof(krqvq))
			{
				ikdbe.pqmtf(wr, (krqvq)(object)value);
			}
			else if (value.GetType() == typeof(mjklc))
			{
				caijn.limwh(wr, (mjklc)(object)value);
			}
			else if (value.GetType() == typeof(ekgla))
			{
				shyoc.ytgeh(wr, (ekgla)(object)value);
			}
			else if (value.GetType() == typeof(lkozt))
			{
				brkmv.vddlb(wr, (lkozt)(object)value);
			}
			else if (value.GetType() == typeof(gsdcl))
			{
				rjoya.wldvb(wr, (gsdcl)(object)value);
			}
			else if (value.GetType() == typeof(njglj))
			{
				wahov.pnpxs(wr, (njglj)(object)value);
			}
			else if (value.GetType() == typeof(cfxor))
			{
				faret.alsfw(wr, (cfxor)(object)value);
			}
			else if (value.GetType() == typeof(qjiqf))
			{
				oizfa.dsxth(wr, (qjiqf)(object)value);
			}
			else if (value.GetType() == typeof(umoja))
			{
				thvaq.yjdcf(wr, (umoja)(object)value);
			}
			else if (value.GetType() == typeof(stxzf))
			{
				lrpaa.mmpki(wr, (stxzf)(object)value);
			}
			else if (value.GetType() == typeof(ubcjm))
			{
				egjho.afcye(wr, (ubcjm)(object)value);
			}
			else if (value.GetType() == typeof(etioa))
			{
				vqdhn.tixip(wr, (etioa)(object)value);
			}
			else if (value.GetType() == typeof(odnjd))
			{
				pzxsw.gtmdb(wr, (odnjd)(object)value);
			}
			else if (value.GetType() == typeof(wcbov))
			{
				bdigi.bodoa(wr, (wcbov)(object)value);
			}
			else if (value.GetType() == typeof(vrkkp))
			{
				hyfgh.nikuu(wr, (vrkkp)(object)value);
			}
			else if (value.GetType() == typeof(xabtk))
			{
				srtqt.oxxdx(wr, (xabtk)(object)value);
			}
			else if (value.GetType() == typeof(rtyov))
			{
				jnuzx.xybsq(wr, (rtyov)(object)value);
			}
			else if (value.GetType() == typeof(schpp))
			{
				jypwu.islda(wr, (schpp)(object)value);
			}
			else if (value.GetType() == typeof(kdtot))
			{
				aisio.znvwt(wr, (kdtot)(object)value);
			}
			else if (value.GetType() == typeof(lciaz))
			{
				xcmsy.bqqml(wr, (lciaz)(object)value);
			}
			else if (value.GetType() == typeof(rylrk))
			{
				lbyzw.yncft(wr, (rylrk)(object)value);
			}
			else if (value.GetType() == typeof(chncs))
			{
				ogrps.pomkr(wr, (chncs)(object)value);
			}
			else if (value.GetType() == typeof(hyhzp))
			{
				kbbfz.sdbel(wr, (hyhzp)(object)value);
			}
			else if (value.GetType() == typeof(kmjtu))
			{
				blaoz.ekgkc(wr, (kmjtu)(object)value);
			}
			else if (value.GetType() == typeof(dnxlt))
			{
				noysm.kxwaf(wr, (dnxlt)(object)value);
			}
			else if (value.GetType() == typeof(lmklg))
			{
				zbozr.bgbxb(wr, (lmklg)(object)value);
			}
			else if (value.GetType() == typeof(hhmav))
			{
				// This is the final branch, and no else follows it. For example, passing
				// DayOfWeek.Monday fails all 128 type tests, skips every writer call, and returns
				// normally with wr untouched. An hhmav value is the costliest to route, because
				// every earlier test, each with its own GetType call, must fail before this one
				// matches.
				ljudh.lunrn(wr, (hhmav)(object)value);
			}
		}
	}
}
