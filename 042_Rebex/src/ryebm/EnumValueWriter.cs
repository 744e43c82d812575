/*
 * Routes an enum value to a serializer meant for its exact enum type, passing along the XmlWriter
 * the caller supplies. The single method reads the value's runtime type once and then tests it
 * against a long chain of type checks. On the first match, it casts the value back to that enum
 * type and hands the writer and the typed value to that type's own static helper. Only the type
 * decides the route, never the numeric value. A value whose type matches no branch passes through
 * without anything being written and without an exception.
 */
using Rebex.Mail;
using Rebex.Net;
using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;
using ryebm;

namespace ryebm
{
	/// <summary>
	/// Holds no fields or state, so concurrent calls share nothing here beyond the writer each
	/// caller passes in.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// The value must not be null, because the first step calls GetType on it and would throw
		/// NullReferenceException. The writer is not checked or touched here; it goes as-is to the
		/// chosen helper, which writes at whatever position the caller has left the writer. Callers
		/// holding a typed enum box it when passing it as Enum.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Reading the runtime type once lets every comparison below reuse it instead of
			// calling GetType per branch.
			Type type = value.GetType();
			// Uses exact Type equality rather than an is test. Enum types cannot be derived from,
			// so the check matches only values of precisely this type. Because every branch ends
			// the method on a match, at most one helper runs per call.
			if (type == typeof(oxofr))
			{
				// The cast unboxes to the type just confirmed, so it matches the object's runtime
				// type. The helper gets a strongly typed value rather than the general Enum.
				bxkwc.ceoql(writer, (oxofr)value);
				// Returning here keeps later comparisons from running once a helper has been
				// called.
				return;
			}
			if (type == typeof(losif))
			{
				ukvlt.ddzko(writer, (losif)value);
				return;
			}
			if (type == typeof(ipinm))
			{
				jshhf.udpjx(writer, (ipinm)value);
				return;
			}
			if (type == typeof(ctfut))
			{
				kasiq.sebwb(writer, (ctfut)value);
				return;
			}
			if (type == typeof(jarwn))
			{
				peitq.dndss(writer, (jarwn)value);
				return;
			}
			if (type == typeof(ofpej))
			{
				vbopl.vdhix(writer, (ofpej)value);
				return;
			}
			if (type == typeof(xqhco))
			{
				ukcjg.npqom(writer, (xqhco)value);
				return;
			}
			if (type == typeof(rgjrk))
			{
				jmmua.jxhdp(writer, (rgjrk)value);
				return;
			}
			if (type == typeof(yakux))
			{
				wxlca.wxfkb(writer, (yakux)value);
				return;
			}
			if (type == typeof(qoyhf))
			{
				sllgs.irroa(writer, (qoyhf)value);
				return;
			}
			if (type == typeof(yswdd))
			{
				kbmkg.kjfis(writer, (yswdd)value);
				return;
			}
			if (type == typeof(rsunl))
			{
				rcscb.wcozd(writer, (rsunl)value);
				return;
			}
			if (type == typeof(rncpx))
			{
				padis.rdygl(writer, (rncpx)value);
				return;
			}
			if (type == typeof(xcizk))
			{
				ecavh.obwry(writer, (xcizk)value);
				return;
			}
			if (type == typeof(gxvat))
			{
				oacfc.cbwud(writer, (gxvat)value);
				return;
			}
			if (type == typeof(pffdn))
			{
				wpxfj.vqjam(writer, (pffdn)value);
				return;
			}
			if (type == typeof(shljq))
			{
				pavcn.bjhui(writer, (shljq)value);
				return;
			}
			if (type == typeof(khuoy))
			{
				zworc.wdsdr(writer, (khuoy)value);
				return;
			}
			if (type == typeof(uaibm))
			{
				ylvjz.naejp(writer, (uaibm)value);
				return;
			}
			// This enum is named with its full namespace because Rebex.Exchange is not among the
			// using directives at the top.
			if (type == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				chjmh.ykuhm(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (type == typeof(xxank))
			{
				qnnso.akhku(writer, (xxank)value);
				return;
			}
			if (type == typeof(ronsl))
			{
				oooef.qyumm(writer, (ronsl)value);
				return;
			}
			if (type == typeof(ivijs))
			{
				xtmrt.izjzn(writer, (ivijs)value);
				return;
			}
			if (type == typeof(yuveo))
			{
				inyas.udnvy(writer, (yuveo)value);
				return;
			}
			if (type == typeof(uzjpl))
			{
				aqkjm.eecef(writer, (uzjpl)value);
				return;
			}
			if (type == typeof(chyvh))
			{
				vzmio.gvtlf(writer, (chyvh)value);
				return;
			}
			if (type == typeof(mwzyw))
			{
				odzkw.pxbbk(writer, (mwzyw)value);
				return;
			}
			if (type == typeof(tigam))
			{
				lozfr.iwwrg(writer, (tigam)value);
				return;
			}
			if (type == typeof(ktbut))
			{
				ekddd.zhdqo(writer, (ktbut)value);
				return;
			}
			if (type == typeof(mqops))
			{
				qqftf.yxhrl(writer, (mqops)value);
				return;
			}
			if (type == typeof(kkjou))
			{
				ancso.tdtdi(writer, (kkjou)value);
				return;
			}
			if (type == typeof(voiit))
			{
				pibeq.ueyme(writer, (voiit)value);
				return;
			}
			if (type == typeof(msjcq))
			{
				qyjqj.svdcd(writer, (msjcq)value);
				return;
			}
			if (type == typeof(rfzri))
			{
				xrfys.xkatu(writer, (rfzri)value);
				return;
			}
			if (type == typeof(wllbi))
			{
				rlhcu.rxudg(writer, (wllbi)value);
				return;
			}
			if (type == typeof(gfzbg))
			{
				sjeta.tcpsx(writer, (gfzbg)value);
				return;
			}
			if (type == typeof(tgusw))
			{
				hgaor.yyijc(writer, (tgusw)value);
				return;
			}
			if (type == typeof(mccxv))
			{
				icobz.gqqbq(writer, (mccxv)value);
				return;
			}
			if (type == typeof(splxq))
			{
				yrwyz.ccrqd(writer, (splxq)value);
				return;
			}
			if (type == typeof(vhboq))
			{
				yqsvo.nzmiv(writer, (vhboq)value);
				return;
			}
			if (type == typeof(lkknh))
			{
				aghhy.ywxnk(writer, (lkknh)value);
				return;
			}
			if (type == typeof(zwjuk))
			{
				dyohk.owhiu(writer, (zwjuk)value);
				return;
			}
			if (type == typeof(gmnib))
			{
				bbflv.ikleg(writer, (gmnib)value);
				return;
			}
			if (type == typeof(pgvug))
			{
				tkrsp.duqeu(writer, (pgvug)value);
				return;
			}
			if (type == typeof(tuoia))
			{
				uitkt.pkwzw(writer, (tuoia)value);
				return;
			}
			if (type == typeof(sxhut))
			{
				ceqeu.uaoxj(writer, (sxhut)value);
				return;
			}
			if (type == typeof(amtwe))
			{
				eegoj.fboeu(writer, (amtwe)value);
				return;
			}
			// Two values from different enum types with the same underlying number, for example
			// both 0, still reach different helpers. Routing looks only at the type, never at the
			// number.
			if (type == typeof(yuadu))
			{
				qklqo.bared(writer, (yuadu)value);
				return;
			}
			if (type == typeof(efdgl))
			{
				xmghx.ryldy(writer, (efdgl)value);
				return;
			}
			if (type == typeof(avdiz))
			{
				aawlm.ynpvl(writer, (avdiz)value);
				return;
			}
			if (type == typeof(tjwwn))
			{
				mvaeh.ezimi(writer, (tjwwn)value);
				return;
			}
			if (type == typeof(ydadk))
			{
				iedbw.rlxsf(writer, (ydadk)value);
				return;
			}
			if (type == typeof(fmovw))
			{
				wnasc.wfnez(writer, (fmovw)value);
				return;
			}
			if (type == typeof(sfocl))
			{
				hrves.sdpqv(writer, (sfocl)value);
				return;
			}
			if (type == typeof(ryzih))
			{
				grkno.xgnhg(writer, (ryzih)value);
				return;
			}
			if (type == typeof(dvofg))
			{
				lobto.kywcf(writer, (dvofg)value);
				return;
			}
			if (type == typeof(sakcr))
			{
				pcves.nzfyy(writer, (sakcr)value);
				return;
			}
			if (type == typeof(rgaqx))
			{
				awuuh.ioudt(writer, (rgaqx)value);
				return;
			}
			if (type == typeof(bnqyv))
			{
				gfucl.hblnj(writer, (bnqyv)value);
				return;
			}
			if (type == typeof(myozq))
			{
				amyzo.vmlqe(writer, (myozq)value);
				return;
			}
			if (type == typeof(icpjn))
			{
				hdnzf.olcfg(writer, (icpjn)value);
				return;
			}
			if (type == typeof(wnxwm))
			{
				fgeid.swqfd(writer, (wnxwm)value);
				return;
			}
			if (type == typeof(mgxkd))
			{
				dgfod.vwqaw(writer, (mgxkd)value);
				return;
			}
			if (type == typeof(ltwuh))
			{
				ljvem.izfcy(writer, (ltwuh)value);
				return;
			}
			if (type == typeof(rxyex))
			{
				appsk.ldjot(writer, (rxyex)value);
				return;
			}
			if (type == typeof(bhxod))
			{
				cpxqw.dxvuj(writer, (bhxod)value);
				return;
			}
			if (type == typeof(rzdcr))
			{
				wflmu.grqbb(writer, (rzdcr)value);
				return;
			}
			if (type == typeof(fcquj))
			{
				iukmb.djfel(writer, (fcquj)value);
				return;
			}
			if (type == typeof(robcc))
			{
				enrax.xgkgk(writer, (robcc)value);
				return;
			}
			// Checks run top to bottom, so lookup cost grows with position. A value of the last
			// type, yvcaj, is compared against every earlier type before it matches.
			if (type == typeof(euepa))
			{
				pnfjs.mbggo(writer, (euepa)value);
				return;
			}
			if (type == typeof(aukjo))
			{
				tsftg.dkdhb(writer, (aukjo)value);
				return;
			}
			if (type == typeof(lokal))
			{
				ptyna.xewko(writer, (lokal)value);
				return;
			}
			if (type == typeof(oobvb))
			{
				xxgzq.nsvio(writer, (oobvb)value);
				return;
			}
			if (type == typeof(sfsbr))
			{
				bkacc.wfpdk(writer, (sfsbr)value);
				return;
			}
			if (type == typeof(hufnn))
			{
				khfba.tdvlp(writer, (hufnn)value);
				return;
			}
			if (type == typeof(izraz))
			{
				vilar.gnujb(writer, (izraz)value);
				return;
			}
			if (type == typeof(njqdx))
			{
				jqznz.nmmxg(writer, (njqdx)value);
				return;
			}
			// Since no enum value can match two different types, moving a branch changes only how
			// soon it is reached, not which helper runs.
			if (type == typeof(ssgzm))
			{
				odyta.ytaps(writer, (ssgzm)value);
				return;
			}
			if (type == typeof(zsbkh))
			{
				kwedm.dfryk(writer, (zsbkh)value);
				return;
			}
			if (type == typeof(tlvwo))
			{
				chevw.qysmb(writer, (tlvwo)value);
				return;
			}
			if (type == typeof(dnfnb))
			{
				igtzb.swver(writer, (dnfnb)value);
				return;
			}
			if (type == typeof(wxocf))
			{
				svdyx.mrvqo(writer, (wxocf)value);
				return;
			}
			if (type == typeof(hqusz))
			{
				zwilv.jtbcd(writer, (hqusz)value);
				return;
			}
			if (type == typeof(zefyh))
			{
				kbvbv.ousum(writer, (zefyh)value);
				return;
			}
			if (type == typeof(fyuqb))
			{
				xehxf.izavo(writer, (fyuqb)value);
				return;
			}
			if (type == typeof(wusef))
			{
				smpki.oqvxe(writer, (wusef)value);
				return;
			}
			if (type == typeof(fngwq))
			{
				mnnoe.wouym(writer, (fngwq)value);
				return;
			}
			// Values outside a type's named members still take that type's branch, such as
			// undefined numbers or bit combinations. What gets written for them depends on the
			// helper, not on this method.
			if (type == typeof(irdeh))
			{
				qdkuo.ofdii(writer, (irdeh)value);
				return;
			}
			if (type == typeof(zcibt))
			{
				tgffg.rczhl(writer, (zcibt)value);
				return;
			}
			if (type == typeof(hlnhe))
			{
				ebsip.nclne(writer, (hlnhe)value);
				return;
			}
			if (type == typeof(nftbc))
			{
				bmdhj.bzumy(writer, (nftbc)value);
				return;
			}
			if (type == typeof(phhoa))
			{
				sliit.kvtbs(writer, (phhoa)value);
				return;
			}
			if (type == typeof(hrylq))
			{
				mvwhr.mzcyk(writer, (hrylq)value);
				return;
			}
			if (type == typeof(ryhrl))
			{
				lpzwi.tqjzp(writer, (ryhrl)value);
				return;
			}
			if (type == typeof(acizc))
			{
				erfhm.tollm(writer, (acizc)value);
				return;
			}
			if (type == typeof(rrcbt))
			{
				fpbkw.pxyrg(writer, (rrcbt)value);
				return;
			}
			if (type == typeof(cfhax))
			{
				mcnmw.sbnof(writer, (cfhax)value);
				return;
			}
			if (type == typeof(oxajp))
			{
				wvwnd.wasbk(writer, (oxajp)value);
				return;
			}
			if (type == typeof(wxqkp))
			{
				fbivd.plhlq(writer, (wxqkp)value);
				return;
			}
			if (type == typeof(dmhmd))
			{
				qzxcv.zugrb(writer, (dmhmd)value);
				return;
			}
			if (type == typeof(jwuge))
			{
				xywbi.vvimw(writer, (jwuge)value);
				return;
			}
			if (type == typeof(bslbm))
			{
				obfxd.cksvj(writer, (bslbm)value);
				return;
			}
			if (type == typeof(jfise))
			{
				qshgn.dstvq(writer, (jfise)value);
				return;
			}
			if (type == typeof(iifus))
			{
				yzcdr.ksdno(writer, (iifus)value);
				return;
			}
			if (type == typeof(pcvqp))
			{
				ergqe.mjpkm(writer, (pcvqp)value);
				return;
			}
			if (type == typeof(umebt))
			{
				lykec.svjvb(writer, (umebt)value);
				return;
			}
			if (type == typeof(czriz))
			{
				nszna.xzkyk(writer, (czriz)value);
				return;
			}
			if (type == typeof(ppscs))
			{
				guxth.awnjp(writer, (ppscs)value);
				return;
			}
			if (type == typeof(cxzsj))
			{
				godee.ltkbx(writer, (cxzsj)value);
				return;
			}
			if (type == typeof(smufq))
			{
				xwuex.tuwhu(writer, (smufq)value);
				return;
			}
			if (type == typeof(stjii))
			{
				brjzn.nwqxa(writer, (stjii)value);
				return;
			}
			if (type == typeof(ahdtn))
			{
				bkuug.ijhse(writer, (ahdtn)value);
				return;
			}
			if (type == typeof(obzqf))
			{
				gqkxq.imrne(writer, (obzqf)value);
				return;
			}
			if (type == typeof(jkwux))
			{
				fmusv.jdtre(writer, (jkwux)value);
				return;
			}
			if (type == typeof(iolil))
			{
				eghit.drkfc(writer, (iolil)value);
				return;
			}
			if (type == typeof(erfrk))
			{
				jmnjr.jrfnv(writer, (erfrk)value);
				return;
			}
			if (type == typeof(hszgk))
			{
				ppxlo.bzvpk(writer, (hszgk)value);
				return;
			}
			// Supporting another enum type means adding a check for it with its matching cast and
			// helper. Without one, values of that type fall through to the end, and the writer is
			// left unchanged.
			if (type == typeof(rzryq))
			{
				csink.cgwxi(writer, (rzryq)value);
				return;
			}
			if (type == typeof(kfeaf))
			{
				chsmy.vlrru(writer, (kfeaf)value);
				return;
			}
			if (type == typeof(rntee))
			{
				pqged.fosuv(writer, (rntee)value);
				return;
			}
			if (type == typeof(unkqm))
			{
				ywoaw.ulhir(writer, (unkqm)value);
				return;
			}
			if (type == typeof(ssgqn))
			{
				tyzby.yhkjg(writer, (ssgqn)value);
				return;
			}
			if (type == typeof(lpbvv))
			{
				phjdj.vnsst(writer, (lpbvv)value);
				return;
			}
			if (type == typeof(yiirc))
			{
				zluae.xxcpj(writer, (yiirc)value);
				return;
			}
			if (type == typeof(xwage))
			{
				jasyr.uaohz(writer, (xwage)value);
				return;
			}
			if (type == typeof(xscfz))
			{
				rrfyv.soxbj(writer, (xscfz)value);
				return;
			}
			if (type == typeof(kwdko))
			{
				evssm.rmtok(writer, (kwdko)value);
				return;
			}
			// This branch has no return because nothing follows it. A value that matches none of
			// the checks also leaves the method here, with nothing written to the writer.
			if (type == typeof(yvcaj))
			{
				bvkno.qvqdw(writer, (yvcaj)value);
			}
		}
	}
}
