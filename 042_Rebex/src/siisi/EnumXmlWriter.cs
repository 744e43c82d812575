using System;
using System.Xml;
using Rebex;
using Rebex.Mail;

namespace siisi
{
	///<summary>
	///Writes enumeration values to XML
	///</summary>
	internal class EnumXmlWriter
	{
		///<summary>
		///Writes an enumeration value to XML
		///</summary>
		///<param name = "writer">XmlWriter used for serialization</param>
		///<param name = "docRootEnum">Enumeration value to write</param>
		public static void Write(XmlWriter writer, Enum docRootEnum)
		{
			// Each test compares with ==, so it needs the exact runtime type; a type that is
			// merely assignable never matches. GetType on a null argument throws
			// NullReferenceException before any branch runs. After a match, the unbox through
			// object cannot fail, because the type is already proven. For example, a value of type
			// cdkae passes this first test and goes to xmxah.qsuhh. A value of haswl is compared
			// against every earlier type before reaching the last branch. A value of any type not
			// listed falls through every branch and nothing is written.
			if (docRootEnum.GetType() == typeof(cdkae))
				xmxah.qsuhh(writer, (cdkae)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fnzzv))
				xoqee.lmokj(writer, (fnzzv)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(yyvoe))
				zlyzv.kzqjk(writer, (yyvoe)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fvvaz))
				oslcj.iwshl(writer, (fvvaz)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(yosig))
				xmtjk.jccca(writer, (yosig)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jiibf))
				fwkje.gfuxz(writer, (jiibf)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fugun))
				hhevv.dthds(writer, (fugun)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(qopbb))
				vrwcj.nrkex(writer, (qopbb)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jpvih))
				kgmwz.nnauw(writer, (jpvih)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(xqmqu))
				lolvt.tuzdj(writer, (xqmqu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pmyfy))
				ofizr.gcdpp(writer, (pmyfy)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fqtuu))
				gsbey.qcvov(writer, (fqtuu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(rgoic))
				wqnod.oepcp(writer, (rgoic)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(wvogi))
				eebqk.ipexg(writer, (wvogi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(okidl))
				ahtgc.emcsy(writer, (okidl)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(yrlxz))
				sbsyn.pddap(writer, (yrlxz)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fgsle))
				dpqes.xaejh(writer, (fgsle)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(ykjnh))
				dkyif.farjj(writer, (ykjnh)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(cdegq))
				lqapw.nmrcw(writer, (cdegq)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				ueuvo.hzflr(writer, (Rebex.Exchange.SensitivityChoicesType)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(awbwi))
				gxyvt.pnegh(writer, (awbwi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(qlten))
				hgbjs.yyqkc(writer, (qlten)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(taskr))
				vefbc.mdycu(writer, (taskr)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(klpej))
				oyrel.hlehx(writer, (klpej)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(opgii))
				ezzqw.wbucx(writer, (opgii)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(aakuh))
				hidps.dptkh(writer, (aakuh)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fdlrh))
				fyfcp.bqlsd(writer, (fdlrh)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(nopxy))
				valgr.qoqkb(writer, (nopxy)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(kgbpd))
				dwumi.awydz(writer, (kgbpd)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(nkwqo))
				bitte.vzhoa(writer, (nkwqo)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(gaevi))
				uofpq.verem(writer, (gaevi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(eulxg))
				ryzpv.jyzxy(writer, (eulxg)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(eugxu))
				caesq.uvkof(writer, (eugxu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(nesoi))
				uudom.osmac(writer, (nesoi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(wwfoy))
				ohirg.qxlpi(writer, (wwfoy)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(sbuac))
				uvfbo.agwhs(writer, (sbuac)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(hgxoi))
				kqond.xgpub(writer, (hgxoi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(lmdjc))
				qcatg.cgkwj(writer, (lmdjc)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(joupz))
				igsut.zgisr(writer, (joupz)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(vkxvy))
				jkvfh.yanyb(writer, (vkxvy)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pywzv))
				ltdwy.ghsge(writer, (pywzv)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jktcn))
				xvduh.qwxqr(writer, (jktcn)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(clciy))
				hxdwx.fpxic(writer, (clciy)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(ghbax))
				nucvy.zpwuc(writer, (ghbax)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(svptz))
				avoek.rgmxj(writer, (svptz)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(viwlb))
				hbayo.gxpcl(writer, (viwlb)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jflpb))
				wauut.zhxvu(writer, (jflpb)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(lezbi))
				hyehi.aqfar(writer, (lezbi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(cogxu))
				oxdni.yejkt(writer, (cogxu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(czqxa))
				ycloo.kmwnk(writer, (czqxa)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(swdbs))
				gxxef.yyebe(writer, (swdbs)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(xvsou))
				utfwj.erfrv(writer, (xvsou)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(qkfpe))
				ecxwq.ocjxe(writer, (qkfpe)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fgogs))
				xzjso.sdsvw(writer, (fgogs)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(vnoit))
				bwuyu.gtjqw(writer, (vnoit)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(degwi))
				eutrx.atynt(writer, (degwi)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(viotc))
				lfllx.fmzii(writer, (viotc)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(cryks))
				laejr.yyzno(writer, (cryks)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(sifbo))
				pdhas.rbuuh(writer, (sifbo)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(vleiu))
				lsyzq.bzxgk(writer, (vleiu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(innpm))
				kzvgj.fljos(writer, (innpm)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fzfop))
				copld.uffqw(writer, (fzfop)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(paiyg))
				xgzre.acwph(writer, (paiyg)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fhwja))
				mbqrn.tadpj(writer, (fhwja)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(fijvs))
				tyoye.obkrq(writer, (fijvs)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(zhhuy))
				ywvvk.hfaky(writer, (zhhuy)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(wmint))
				dknpa.vdelo(writer, (wmint)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(gxwim))
				wnmcq.sqeeg(writer, (gxwim)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jprke))
				dlnih.zuaav(writer, (jprke)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(rjvld))
				vjbbh.gmtec(writer, (rjvld)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(umvsl))
				acxff.ucark(writer, (umvsl)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pxull))
				vsmjp.mwcuq(writer, (pxull)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jrpex))
				fdevc.szmra(writer, (jrpex)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(mnmwg))
				wfxim.pmdnp(writer, (mnmwg)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(wopbe))
				indxt.xgntj(writer, (wopbe)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(rxgnl))
				tgxzx.nrnjr(writer, (rxgnl)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(euozq))
				fdnnl.jjrac(writer, (euozq)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(ctwov))
				tjyzh.vetes(writer, (ctwov)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(dziun))
				vjmwz.vbevy(writer, (dziun)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(lnugd))
				xuqui.uowbc(writer, (lnugd)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(beyzv))
				bowyf.vbxbj(writer, (beyzv)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(bqhor))
				shclr.rtfwa(writer, (bqhor)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(osmxf))
				uuznq.effty(writer, (osmxf)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(zerjp))
				woaev.tfipv(writer, (zerjp)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(kbtso))
				gupyu.pkuvb(writer, (kbtso)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(kmlol))
				tseru.rxptu(writer, (kmlol)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(mmxdn))
				kbxqc.goaob(writer, (mmxdn)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(sifcf))
				hfpmp.gmalq(writer, (sifcf)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(lhvwj))
				lkmeb.yglpe(writer, (lhvwj)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(tubpj))
				ebccp.kutsc(writer, (tubpj)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(tqfny))
				ndncc.bjyrf(writer, (tqfny)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(ivtjm))
				lxwha.arnly(writer, (ivtjm)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(cgbdl))
				dppjy.smxql(writer, (cgbdl)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(ksjll))
				orzim.eadtz(writer, (ksjll)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pugts))
				luzdt.llmqb(writer, (pugts)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(hurrc))
				zhbqg.hwhaj(writer, (hurrc)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pyvlg))
				frlwb.dsnst(writer, (pyvlg)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(aihqt))
				hrsyx.qoeab(writer, (aihqt)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pofur))
				glush.baidx(writer, (pofur)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(eabsg))
				mdvtp.hvhpk(writer, (eabsg)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(vmopb))
				croge.eesqs(writer, (vmopb)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(xhuln))
				oemwf.eoxjr(writer, (xhuln)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(xovaw))
				vszod.zctmr(writer, (xovaw)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(gjgel))
				erhmt.xzzof(writer, (gjgel)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(zxght))
				wiool.nzbxo(writer, (zxght)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(cyakv))
				vbiiu.hseet(writer, (cyakv)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(gokvk))
				ewqne.yxmcu(writer, (gokvk)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(xzrkf))
				uadnf.mppfv(writer, (xzrkf)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(hjdca))
				mxxol.gnacd(writer, (hjdca)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(wnevg))
				evajq.bvuzw(writer, (wnevg)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(tfrhm))
				ajdwq.mdevj(writer, (tfrhm)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(tqgkr))
				rnhvn.qgqnw(writer, (tqgkr)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(czmro))
				bxkjp.tzgib(writer, (czmro)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(nvlod))
				mafve.ijuhv(writer, (nvlod)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(oasbr))
				mxflr.hqtci(writer, (oasbr)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(lokzc))
				njepo.hxawe(writer, (lokzc)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(buptk))
				xsauy.rwrwz(writer, (buptk)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pwqpd))
				dfodx.zmglf(writer, (pwqpd)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(ycbbv))
				kfhsl.shuhn(writer, (ycbbv)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(zeuyu))
				ndgsc.boyqy(writer, (zeuyu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(jtzle))
				ghfhu.dvuel(writer, (jtzle)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(wriqu))
				gqgcv.meujq(writer, (wriqu)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(pkdsk))
				bvywe.ugsdz(writer, (pkdsk)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(mxbxf))
				jdtpd.visig(writer, (mxbxf)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(vpamf))
				mcvri.qswiw(writer, (vpamf)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(mosua))
				wyqct.wcist(writer, (mosua)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(uhaou))
				aszay.nlnqd(writer, (uhaou)(object)docRootEnum);
			else if (docRootEnum.GetType() == typeof(haswl))
				ykpdy.ruirj(writer, (haswl)(object)docRootEnum);
		}
	}
}
