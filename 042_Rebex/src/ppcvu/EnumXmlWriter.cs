/*
 * Turns a boxed enumeration value into XML output by testing its runtime type against a fixed
 * chain of enum types and handing the writer and the unboxed value to the static method paired
 * with that type. Control enters only through WriteEnum, checks the types one after another, and
 * leaves at the first match, so at most one helper runs per call. No state is kept between calls.
 * The caller owns the XmlWriter, and whatever the helper writes continues from the writer's
 * current position. A value whose type is not in the chain produces no output and raises no error.
 */
using System;
using System.Xml;

namespace ppcvu
{
	/// <summary>Writes enumeration values into an XmlWriter by dispatching to the writer of their type.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Callers pass a boxed value whose type should appear in one of the checks below. A null
		/// value fails at the GetType call with a NullReferenceException before anything is
		/// written. The writer is passed through unchanged and is not checked here, so its validity
		/// is a precondition for whichever helper receives it.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// GetType on a boxed enum yields the exact enum type, not Enum or the underlying
			// integer type, so the comparisons below match on the declared enum only. For example,
			// a value of one enum type holding the number 3 is never routed to the helper of
			// another enum type that also has a member equal to 3.
			Type type = value.GetType();

			// Each check compares Type objects with ==, which is an exact match. Enums cannot be
			// derived from, so there is no inheritance case to consider. For distinct types, the
			// order of the checks does not change which branch is taken.
			if (type == typeof(nwrpr))
			{
				// The unboxing cast cannot fail here, because this branch is entered only when the
				// runtime type equals the target enum type.
				sjwoy.pmndz(writer, (nwrpr)value);
				// Returning right after the helper stops the remaining checks from running. Every
				// matched branch follows this pattern, so each call writes for one type at most.
				return;
			}
			if (type == typeof(qdfud))
			{
				crzqs.ezgrj(writer, (qdfud)value);
				return;
			}
			if (type == typeof(znyqg))
			{
				ehxhs.vnitb(writer, (znyqg)value);
				return;
			}
			if (type == typeof(zsegd))
			{
				vbkit.jtzbc(writer, (zsegd)value);
				return;
			}
			if (type == typeof(obaaj))
			{
				wcoon.ohemt(writer, (obaaj)value);
				return;
			}
			if (type == typeof(kihnw))
			{
				nhenk.zawid(writer, (kihnw)value);
				return;
			}
			if (type == typeof(gzffz))
			{
				bxduz.hizhk(writer, (gzffz)value);
				return;
			}
			if (type == typeof(thboa))
			{
				wecxl.qpxkq(writer, (thboa)value);
				return;
			}
			if (type == typeof(jxvfq))
			{
				rpyft.czsto(writer, (jxvfq)value);
				return;
			}
			if (type == typeof(ghfls))
			{
				tqjxu.pcnhj(writer, (ghfls)value);
				return;
			}
			if (type == typeof(agopm))
			{
				ztmpt.aqxfi(writer, (agopm)value);
				return;
			}
			if (type == typeof(lbqvt))
			{
				qvhak.titaa(writer, (lbqvt)value);
				return;
			}
			if (type == typeof(jbvao))
			{
				vnmfr.nigoa(writer, (jbvao)value);
				return;
			}
			if (type == typeof(prbdl))
			{
				gedhv.gluqa(writer, (prbdl)value);
				return;
			}
			if (type == typeof(sdkqq))
			{
				qynxc.gkyjh(writer, (sdkqq)value);
				return;
			}
			if (type == typeof(flpei))
			{
				heivu.radav(writer, (flpei)value);
				return;
			}
			if (type == typeof(reqjt))
			{
				wxhsl.imlii(writer, (reqjt)value);
				return;
			}
			// The pattern is the same for every type: test, unbox, delegate, return. To support a
			// new enum, add another block of this shape to the chain. Without one, values of that
			// type are dropped silently rather than raising an error.
			if (type == typeof(gotkh))
			{
				hlnbj.gbvpv(writer, (gotkh)value);
				return;
			}
			if (type == typeof(aosrs))
			{
				bxcmp.fojyt(writer, (aosrs)value);
				return;
			}
			if (type == typeof(jmzwr))
			{
				ecsom.csjqw(writer, (jmzwr)value);
				return;
			}
			if (type == typeof(nsecw))
			{
				oncce.tfnsv(writer, (nsecw)value);
				return;
			}
			if (type == typeof(aomla))
			{
				bfomm.inblo(writer, (aomla)value);
				return;
			}
			if (type == typeof(fcvpz))
			{
				lmlfn.ythqm(writer, (fcvpz)value);
				return;
			}
			if (type == typeof(esfqp))
			{
				ygtuj.dtvhz(writer, (esfqp)value);
				return;
			}
			if (type == typeof(irpsh))
			{
				vqbyt.auoca(writer, (irpsh)value);
				return;
			}
			if (type == typeof(oidmf))
			{
				svbiy.rlaya(writer, (oidmf)value);
				return;
			}
			if (type == typeof(sbmbk))
			{
				emtif.xavep(writer, (sbmbk)value);
				return;
			}
			if (type == typeof(fmaws))
			{
				jueoj.rkkmc(writer, (fmaws)value);
				return;
			}
			if (type == typeof(iptbw))
			{
				cxbpx.xtcpj(writer, (iptbw)value);
				return;
			}
			if (type == typeof(zcuuc))
			{
				olxyr.cflvf(writer, (zcuuc)value);
				return;
			}
			if (type == typeof(onvip))
			{
				xjxfr.wwmnl(writer, (onvip)value);
				return;
			}
			if (type == typeof(grfby))
			{
				xleil.usfij(writer, (grfby)value);
				return;
			}
			if (type == typeof(vddtz))
			{
				fdgni.wvnlm(writer, (vddtz)value);
				return;
			}
			if (type == typeof(sqrgx))
			{
				zsdze.gusfa(writer, (sqrgx)value);
				return;
			}
			if (type == typeof(fyoxr))
			{
				dbelh.pezkf(writer, (fyoxr)value);
				return;
			}
			if (type == typeof(gtdoj))
			{
				ypmae.btpoo(writer, (gtdoj)value);
				return;
			}
			if (type == typeof(okzxu))
			{
				gydqa.iniuq(writer, (okzxu)value);
				return;
			}
			// Converting a plain enum to the Enum parameter boxes it at the call site. The type
			// checks and unboxing casts here allocate nothing further.
			if (type == typeof(mjlxt))
			{
				uooqi.wjbth(writer, (mjlxt)value);
				return;
			}
			if (type == typeof(khrhf))
			{
				xqvcd.mvbea(writer, (khrhf)value);
				return;
			}
			if (type == typeof(ceuci))
			{
				yqnhy.tgnfs(writer, (ceuci)value);
				return;
			}
			if (type == typeof(hozmj))
			{
				wixtn.lzvef(writer, (hozmj)value);
				return;
			}
			if (type == typeof(oxelr))
			{
				wemyt.efuym(writer, (oxelr)value);
				return;
			}
			if (type == typeof(ppjpo))
			{
				izddf.vvjho(writer, (ppjpo)value);
				return;
			}
			if (type == typeof(lsucv))
			{
				hapmn.wqibr(writer, (lsucv)value);
				return;
			}
			if (type == typeof(hypnx))
			{
				kenrh.uiwuv(writer, (hypnx)value);
				return;
			}
			if (type == typeof(fdzmy))
			{
				nfchj.qsmrj(writer, (fdzmy)value);
				return;
			}
			if (type == typeof(varfm))
			{
				hbeci.xwvba(writer, (varfm)value);
				return;
			}
			if (type == typeof(jzjtq))
			{
				ybjde.noemi(writer, (jzjtq)value);
				return;
			}
			if (type == typeof(vqyof))
			{
				pcqxz.dfcvp(writer, (vqyof)value);
				return;
			}
			if (type == typeof(xlzwa))
			{
				xmsxw.wngjj(writer, (xlzwa)value);
				return;
			}
			if (type == typeof(koxeu))
			{
				xabtn.rtius(writer, (koxeu)value);
				return;
			}
			if (type == typeof(mnsdh))
			{
				sufma.rbaql(writer, (mnsdh)value);
				return;
			}
			if (type == typeof(qrgpk))
			{
				qcepl.kfafb(writer, (qrgpk)value);
				return;
			}
			if (type == typeof(hncha))
			{
				gubug.acvfi(writer, (hncha)value);
				return;
			}
			if (type == typeof(utdne))
			{
				gqmiy.pdiwk(writer, (utdne)value);
				return;
			}
			if (type == typeof(utekr))
			{
				inqsj.cmjww(writer, (utekr)value);
				return;
			}
			if (type == typeof(ixmze))
			{
				anell.utyxv(writer, (ixmze)value);
				return;
			}
			// Each helper receives the same writer instance, so any element, attribute or text it
			// writes continues the caller's current XML state. This method itself opens and closes
			// nothing on the writer.
			if (type == typeof(whdji))
			{
				galoq.tnwyh(writer, (whdji)value);
				return;
			}
			if (type == typeof(gshai))
			{
				dvxdn.nqwji(writer, (gshai)value);
				return;
			}
			if (type == typeof(vrfml))
			{
				mxblt.svolt(writer, (vrfml)value);
				return;
			}
			if (type == typeof(rmnoh))
			{
				clxqp.qriwy(writer, (rmnoh)value);
				return;
			}
			if (type == typeof(reces))
			{
				gosvf.qnhme(writer, (reces)value);
				return;
			}
			if (type == typeof(upbcp))
			{
				eenca.uglmi(writer, (upbcp)value);
				return;
			}
			if (type == typeof(nytnf))
			{
				dytde.bkezp(writer, (nytnf)value);
				return;
			}
			if (type == typeof(iozdm))
			{
				fjmed.yijuf(writer, (iozdm)value);
				return;
			}
			if (type == typeof(buege))
			{
				ksiul.yrwsb(writer, (buege)value);
				return;
			}
			if (type == typeof(fqkfu))
			{
				kleyg.qefdn(writer, (fqkfu)value);
				return;
			}
			if (type == typeof(fxlhh))
			{
				ppove.vxcvj(writer, (fxlhh)value);
				return;
			}
			if (type == typeof(mdgwy))
			{
				sipjl.kwepn(writer, (mdgwy)value);
				return;
			}
			if (type == typeof(cjzvy))
			{
				yhvdj.qlmlc(writer, (cjzvy)value);
				return;
			}
			if (type == typeof(surca))
			{
				oexhn.vffzu(writer, (surca)value);
				return;
			}
			if (type == typeof(vaxhn))
			{
				tytne.mpokp(writer, (vaxhn)value);
				return;
			}
			if (type == typeof(nlojq))
			{
				ngxjv.swkqr(writer, (nlojq)value);
				return;
			}
			if (type == typeof(xtfsw))
			{
				saovk.jsjii(writer, (xtfsw)value);
				return;
			}
			if (type == typeof(mbdgg))
			{
				nkyzm.vmeit(writer, (mbdgg)value);
				return;
			}
			if (type == typeof(zbaze))
			{
				xtcse.smpeg(writer, (zbaze)value);
				return;
			}
			if (type == typeof(oeyqb))
			{
				dxflx.pyhrf(writer, (oeyqb)value);
				return;
			}
			// The checks run in a straight line, so a type near the end of the chain is found only
			// after every earlier comparison fails. Each comparison is a cheap Type equality test,
			// so cost grows with the type's position in the chain but does not depend on the value
			// itself.
			if (type == typeof(akizj))
			{
				gnxln.cvvch(writer, (akizj)value);
				return;
			}
			if (type == typeof(exemu))
			{
				qwaqq.njtlx(writer, (exemu)value);
				return;
			}
			if (type == typeof(jbkcj))
			{
				mkfot.jcwkx(writer, (jbkcj)value);
				return;
			}
			if (type == typeof(jiytr))
			{
				ytzsv.vqamf(writer, (jiytr)value);
				return;
			}
			if (type == typeof(ahexv))
			{
				egyup.gtssx(writer, (ahexv)value);
				return;
			}
			if (type == typeof(knbci))
			{
				avajb.rberb(writer, (knbci)value);
				return;
			}
			if (type == typeof(gfmoi))
			{
				qammp.bgxwu(writer, (gfmoi)value);
				return;
			}
			if (type == typeof(hgtnj))
			{
				edciu.gpicd(writer, (hgtnj)value);
				return;
			}
			if (type == typeof(rajav))
			{
				qjhia.risvi(writer, (rajav)value);
				return;
			}
			if (type == typeof(vqssq))
			{
				nnozf.xfhly(writer, (vqssq)value);
				return;
			}
			if (type == typeof(aflvt))
			{
				jxnps.xxqtb(writer, (aflvt)value);
				return;
			}
			if (type == typeof(qfwyz))
			{
				apcvn.ruzot(writer, (qfwyz)value);
				return;
			}
			if (type == typeof(zieam))
			{
				vwrpa.lawac(writer, (zieam)value);
				return;
			}
			if (type == typeof(fpsgv))
			{
				lxtzo.tnhlt(writer, (fpsgv)value);
				return;
			}
			if (type == typeof(hwqch))
			{
				vqrxe.bjuzn(writer, (hwqch)value);
				return;
			}
			if (type == typeof(ywuin))
			{
				uypuc.luhwp(writer, (ywuin)value);
				return;
			}
			if (type == typeof(ipcae))
			{
				mhbds.uuyks(writer, (ipcae)value);
				return;
			}
			if (type == typeof(yoiay))
			{
				smxtp.bphiy(writer, (yoiay)value);
				return;
			}
			if (type == typeof(witph))
			{
				pahvz.uofyr(writer, (witph)value);
				return;
			}
			if (type == typeof(qgbwq))
			{
				ussio.tbguk(writer, (qgbwq)value);
				return;
			}
			// Only the type is tested, never the numeric value. Undefined numbers or combined flag
			// values of a matched type still take their branch, and how they are rendered is left
			// to the helper.
			if (type == typeof(ppoec))
			{
				quolk.psytd(writer, (ppoec)value);
				return;
			}
			if (type == typeof(xrubp))
			{
				tgpky.recrf(writer, (xrubp)value);
				return;
			}
			if (type == typeof(miuuj))
			{
				bzita.xdrzf(writer, (miuuj)value);
				return;
			}
			if (type == typeof(zksmk))
			{
				nunwh.qvpdk(writer, (zksmk)value);
				return;
			}
			if (type == typeof(qiowy))
			{
				yzzky.mhlhe(writer, (qiowy)value);
				return;
			}
			if (type == typeof(nyuuz))
			{
				vjwyk.slrom(writer, (nyuuz)value);
				return;
			}
			if (type == typeof(ratci))
			{
				cghfl.nzbhx(writer, (ratci)value);
				return;
			}
			if (type == typeof(tcbom))
			{
				rsqty.rcewg(writer, (tcbom)value);
				return;
			}
			if (type == typeof(lcuix))
			{
				lxnvn.btytz(writer, (lcuix)value);
				return;
			}
			if (type == typeof(khjsh))
			{
				qsnul.bpysi(writer, (khjsh)value);
				return;
			}
			if (type == typeof(gubma))
			{
				aevbq.ayhlm(writer, (gubma)value);
				return;
			}
			if (type == typeof(ghtlt))
			{
				qvemp.tqexa(writer, (ghtlt)value);
				return;
			}
			if (type == typeof(jthcv))
			{
				jkrav.rnjib(writer, (jthcv)value);
				return;
			}
			if (type == typeof(kfgxc))
			{
				vsdhj.jnamq(writer, (kfgxc)value);
				return;
			}
			if (type == typeof(hxvtw))
			{
				veuxv.yjttf(writer, (hxvtw)value);
				return;
			}
			if (type == typeof(fqzgt))
			{
				bmdwi.kzwrq(writer, (fqzgt)value);
				return;
			}
			if (type == typeof(awvis))
			{
				dvbnj.lvhom(writer, (awvis)value);
				return;
			}
			if (type == typeof(tovxq))
			{
				ykfpv.hpzyu(writer, (tovxq)value);
				return;
			}
			if (type == typeof(gsbit))
			{
				wndep.qetyi(writer, (gsbit)value);
				return;
			}
			if (type == typeof(oukrx))
			{
				bgmas.nncwx(writer, (oukrx)value);
				return;
			}
			if (type == typeof(hlyat))
			{
				xoflp.vtsuh(writer, (hlyat)value);
				return;
			}
			if (type == typeof(xbbdr))
			{
				wjxfp.szvtu(writer, (xbbdr)value);
				return;
			}
			if (type == typeof(jtihd))
			{
				erhem.pgvej(writer, (jtihd)value);
				return;
			}
			if (type == typeof(tsqfz))
			{
				nieqw.gpjfu(writer, (tsqfz)value);
				return;
			}
			if (type == typeof(ghryu))
			{
				kmnmm.lsmnl(writer, (ghryu)value);
				return;
			}
			if (type == typeof(taxwm))
			{
				haqiu.atzei(writer, (taxwm)value);
				return;
			}
			if (type == typeof(zgjrp))
			{
				uzdek.iwxfb(writer, (zgjrp)value);
				return;
			}
			if (type == typeof(tzlki))
			{
				oqqxn.vdrsr(writer, (tzlki)value);
				return;
			}
			if (type == typeof(krhxb))
			{
				omaar.ceakq(writer, (krhxb)value);
				return;
			}
			if (type == typeof(iemmb))
			{
				egzsb.zxndf(writer, (iemmb)value);
				return;
			}
			// The final block needs no return, since the method ends right after it. When no check
			// matches, control reaches the closing brace and the method returns having written
			// nothing, so a caller cannot tell from this method alone whether any output was
			// produced.
			if (type == typeof(bdnds))
			{
				scwdh.yckeu(writer, (bdnds)value);
			}
		}
	}
}
