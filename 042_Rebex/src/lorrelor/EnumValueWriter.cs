/*
 * Routes a boxed enumeration value to a helper that handles that one enum type, passing along an
 * XmlWriter. A single static method compares the value's exact runtime type against a fixed chain
 * of enum types. On the first match it unboxes the value and hands it, with the writer, to one
 * static method on a companion class. No state is kept between calls, so calls are independent.
 * The writer's current position and open elements are whatever the caller left them as, and the
 * chosen helper receives the writer in that state.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace lorrelor
{
	/// <summary>
	/// The class has no fields and no instance members, and its only method is static, so callers
	/// use it without creating an instance. To support another enum type, add a branch to the chain
	/// in the method below that pairs the type with its helper; a type with no branch is not an
	/// error here and is simply skipped.
	/// </summary>
	class EnumValueWriter
	{
		/// <summary>
		/// The value argument must not be null: the first condition calls value.GetType(), which
		/// throws NullReferenceException on a null reference before any helper is reached. The
		/// writer is never inspected or used here; it is only forwarded to whichever helper
		/// matches. If the runtime type matches none of the listed types, every branch is skipped
		/// and the method returns normally without calling anything. An unsupported enum therefore
		/// produces no output and no exception, which callers cannot tell apart from a successful
		/// call.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// Each test compares Type objects with ==, which is true only when GetType() returns
			// exactly the listed enum type. The explicit cast that follows is an unboxing
			// conversion from System.Enum to that type, and because the type was just confirmed it
			// cannot fail. For example, a boxed value of the second listed type fails the first
			// comparison, matches the second, and goes to that branch's helper; no later condition
			// is evaluated. The else-if chain means at most one helper runs per call. Branch order
			// only decides how many comparisons come before the match, and GetType() is simply
			// evaluated again in each condition.
			if (value.GetType() == typeof(stmhe))
				qybgh.apaas(writer, (stmhe)value);
			else if (value.GetType() == typeof(wndtu))
				ldxmo.cmnmc(writer, (wndtu)value);
			else if (value.GetType() == typeof(mjdow))
				edbaf.xathd(writer, (mjdow)value);
			else if (value.GetType() == typeof(xjruj))
				xdoec.lobej(writer, (xjruj)value);
			else if (value.GetType() == typeof(pbkew))
				tfpkp.hjhnl(writer, (pbkew)value);
			else if (value.GetType() == typeof(jwowj))
				rphln.ywzmz(writer, (jwowj)value);
			else if (value.GetType() == typeof(verpo))
				pzozl.ajahv(writer, (verpo)value);
			else if (value.GetType() == typeof(jfiit))
				lkhmm.dlvck(writer, (jfiit)value);
			else if (value.GetType() == typeof(oovuu))
				dthyh.rbarc(writer, (oovuu)value);
			else if (value.GetType() == typeof(qbawt))
				vznqm.rjkpl(writer, (qbawt)value);
			else if (value.GetType() == typeof(jysoq))
				iuuom.oupcj(writer, (jysoq)value);
			else if (value.GetType() == typeof(avkxt))
				vzhxn.wtgfz(writer, (avkxt)value);
			else if (value.GetType() == typeof(lflav))
				miajl.irhco(writer, (lflav)value);
			else if (value.GetType() == typeof(rfymg))
				ogulj.nrcbg(writer, (rfymg)value);
			else if (value.GetType() == typeof(mwjcf))
				ocwex.zxemq(writer, (mwjcf)value);
			else if (value.GetType() == typeof(tznus))
				hevmv.gnyfn(writer, (tznus)value);
			else if (value.GetType() == typeof(dzyiz))
				kngmv.maifb(writer, (dzyiz)value);
			else if (value.GetType() == typeof(mgpdh))
				holeo.frcch(writer, (mgpdh)value);
			else if (value.GetType() == typeof(azgdg))
				uewdq.tuqod(writer, (azgdg)value);
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				hyqoz.zmxja(writer, (Rebex.Exchange.SensitivityChoicesType)value);
			else if (value.GetType() == typeof(gxmme))
				sfrcu.qftjf(writer, (gxmme)value);
			else if (value.GetType() == typeof(pfpbd))
				tzcnt.aazxm(writer, (pfpbd)value);
			else if (value.GetType() == typeof(toibn))
				zhvyi.oywbf(writer, (toibn)value);
			else if (value.GetType() == typeof(lxwej))
				plesp.dqpcn(writer, (lxwej)value);
			else if (value.GetType() == typeof(hchrh))
				zpdrs.smfmd(writer, (hchrh)value);
			else if (value.GetType() == typeof(cyagm))
				udfpf.fynih(writer, (cyagm)value);
			else if (value.GetType() == typeof(husex))
				jivkm.hgago(writer, (husex)value);
			else if (value.GetType() == typeof(pfqps))
				fitef.qriwa(writer, (pfqps)value);
			else if (value.GetType() == typeof(nxedn))
				urzjb.snssr(writer, (nxedn)value);
			else if (value.GetType() == typeof(gqwpu))
				ucxux.kstsb(writer, (gqwpu)value);
			else if (value.GetType() == typeof(yalsr))
				gkrdr.vybjy(writer, (yalsr)value);
			else if (value.GetType() == typeof(jjybw))
				iiqtc.wlxbi(writer, (jjybw)value);
			else if (value.GetType() == typeof(bmrsz))
				rnwpa.bwdwy(writer, (bmrsz)value);
			else if (value.GetType() == typeof(pvhdf))
				kenzs.gsawj(writer, (pvhdf)value);
			else if (value.GetType() == typeof(ukinf))
				oxtri.udhkq(writer, (ukinf)value);
			else if (value.GetType() == typeof(nzcsm))
				gikil.rqryx(writer, (nzcsm)value);
			else if (value.GetType() == typeof(puztg))
				htpla.ighch(writer, (puztg)value);
			else if (value.GetType() == typeof(vziqn))
				dzdsk.mbmmo(writer, (vziqn)value);
			else if (value.GetType() == typeof(fahau))
				ziube.aqyva(writer, (fahau)value);
			else if (value.GetType() == typeof(yroqa))
				johiq.dbghi(writer, (yroqa)value);
			else if (value.GetType() == typeof(qexkt))
				umawf.bjbls(writer, (qexkt)value);
			else if (value.GetType() == typeof(bijmd))
				pbnfs.vpesu(writer, (bijmd)value);
			else if (value.GetType() == typeof(gbwga))
				bohqe.yvqnz(writer, (gbwga)value);
			else if (value.GetType() == typeof(xzrmi))
				rllid.pfizb(writer, (xzrmi)value);
			else if (value.GetType() == typeof(irgyq))
				llqzf.tsdtu(writer, (irgyq)value);
			else if (value.GetType() == typeof(rcfjh))
				dwxof.tjtxf(writer, (rcfjh)value);
			else if (value.GetType() == typeof(bufyy))
				mvgzs.snzqn(writer, (bufyy)value);
			else if (value.GetType() == typeof(dasoe))
				scdqh.njwts(writer, (dasoe)value);
			else if (value.GetType() == typeof(pjbdz))
				ccrmy.zjwjx(writer, (pjbdz)value);
			else if (value.GetType() == typeof(gdfcw))
				phwlw.whlav(writer, (gdfcw)value);
			else if (value.GetType() == typeof(bsfgk))
				pwuee.bwhvt(writer, (bsfgk)value);
			else if (value.GetType() == typeof(gsbiq))
				bjecf.inftm(writer, (gsbiq)value);
			else if (value.GetType() == typeof(zbtbh))
				ttmza.uhswa(writer, (zbtbh)value);
			else if (value.GetType() == typeof(nbbjf))
				nayzm.giwll(writer, (nbbjf)value);
			else if (value.GetType() == typeof(rvekv))
				tbtsk.gmibn(writer, (rvekv)value);
			else if (value.GetType() == typeof(wnkdy))
				riqtg.cwcog(writer, (wnkdy)value);
			else if (value.GetType() == typeof(kyrkh))
				vbcfp.upvxq(writer, (kyrkh)value);
			else if (value.GetType() == typeof(qmqrx))
				pskgs.xyawi(writer, (qmqrx)value);
			else if (value.GetType() == typeof(tcact))
				aosye.hiabc(writer, (tcact)value);
			else if (value.GetType() == typeof(oyiiz))
				bjgfx.ephhf(writer, (oyiiz)value);
			else if (value.GetType() == typeof(fyhin))
				aiskh.wmlab(writer, (fyhin)value);
			else if (value.GetType() == typeof(naufs))
				yjpxo.imvqw(writer, (naufs)value);
			else if (value.GetType() == typeof(yifex))
				odhnt.cyxwz(writer, (yifex)value);
			else if (value.GetType() == typeof(safrm))
				qesnt.tekfx(writer, (safrm)value);
			else if (value.GetType() == typeof(iwqfn))
				ugfzd.gmwch(writer, (iwqfn)value);
			else if (value.GetType() == typeof(oyreq))
				zjwcu.nenhc(writer, (oyreq)value);
			else if (value.GetType() == typeof(egjvx))
				qhihl.cgrrz(writer, (egjvx)value);
			else if (value.GetType() == typeof(ldvey))
				mqcps.hpkzy(writer, (ldvey)value);
			else if (value.GetType() == typeof(euzqy))
				rxfdo.yhrlh(writer, (euzqy)value);
			else if (value.GetType() == typeof(xnqnz))
				xrdfz.icdda(writer, (xnqnz)value);
			else if (value.GetType() == typeof(lzrpc))
				rypbk.luozg(writer, (lzrpc)value);
			else if (value.GetType() == typeof(oiyew))
				kezyo.xwznd(writer, (oiyew)value);
			else if (value.GetType() == typeof(hfrdu))
				jduys.ksjin(writer, (hfrdu)value);
			else if (value.GetType() == typeof(hceva))
				zdwur.nqhtn(writer, (hceva)value);
			else if (value.GetType() == typeof(mroau))
				rjobz.laelp(writer, (mroau)value);
			else if (value.GetType() == typeof(agppr))
				ovqtu.lyjzi(writer, (agppr)value);
			else if (value.GetType() == typeof(hbnxg))
				eapal.jewgq(writer, (hbnxg)value);
			else if (value.GetType() == typeof(iilod))
				iubpe.mnnml(writer, (iilod)value);
			else if (value.GetType() == typeof(hwhis))
				supot.cnsud(writer, (hwhis)value);
			else if (value.GetType() == typeof(kzkdx))
				wqinc.xnezz(writer, (kzkdx)value);
			else if (value.GetType() == typeof(ygznl))
				gdsyd.ltgoc(writer, (ygznl)value);
			else if (value.GetType() == typeof(lycpm))
				nimyn.avorw(writer, (lycpm)value);
			else if (value.GetType() == typeof(vjpih))
				vrsbz.vpitv(writer, (vjpih)value);
			else if (value.GetType() == typeof(qzlbf))
				uevov.augnh(writer, (qzlbf)value);
			else if (value.GetType() == typeof(hrtca))
				ruegr.btndp(writer, (hrtca)value);
			else if (value.GetType() == typeof(ihrdd))
				gcquj.heouh(writer, (ihrdd)value);
			else if (value.GetType() == typeof(lpodi))
				rjlyr.jcrkq(writer, (lpodi)value);
			else if (value.GetType() == typeof(keknd))
				womzl.aiiaf(writer, (keknd)value);
			else if (value.GetType() == typeof(vrqps))
				pabgr.okiwt(writer, (vrqps)value);
			else if (value.GetType() == typeof(yszvh))
				frrjt.frkfr(writer, (yszvh)value);
			else if (value.GetType() == typeof(ifchl))
				ftxox.kjafj(writer, (ifchl)value);
			else if (value.GetType() == typeof(hudou))
				lynfp.kjlvx(writer, (hudou)value);
			else if (value.GetType() == typeof(djmjp))
				laqhm.zwxfa(writer, (djmjp)value);
			else if (value.GetType() == typeof(tzpxw))
				pyxpq.rones(writer, (tzpxw)value);
			else if (value.GetType() == typeof(waxem))
				pffpo.xjvum(writer, (waxem)value);
			else if (value.GetType() == typeof(zksdr))
				xehoj.skuhf(writer, (zksdr)value);
			else if (value.GetType() == typeof(ovssi))
				tqdrt.vtzab(writer, (ovssi)value);
			else if (value.GetType() == typeof(vlreg))
				uktho.ufpxe(writer, (vlreg)value);
			else if (value.GetType() == typeof(itiyg))
				qrqyr.bhkra(writer, (itiyg)value);
			else if (value.GetType() == typeof(lnwwy))
				ysluv.lrice(writer, (lnwwy)value);
			else if (value.GetType() == typeof(etrkz))
				bzhnb.eqlyt(writer, (etrkz)value);
			else if (value.GetType() == typeof(mbjtk))
				vetqd.krkss(writer, (mbjtk)value);
			else if (value.GetType() == typeof(jxcex))
				gtmfq.muuij(writer, (jxcex)value);
			else if (value.GetType() == typeof(lhxpw))
				zjcqg.akhnu(writer, (lhxpw)value);
			else if (value.GetType() == typeof(yaeqs))
				ytdkm.mgvqa(writer, (yaeqs)value);
			else if (value.GetType() == typeof(ytdze))
				xrpso.xcbej(writer, (ytdze)value);
			else if (value.GetType() == typeof(tqugh))
				gxcoo.ddwhs(writer, (tqugh)value);
			else if (value.GetType() == typeof(ajqjh))
				xqoud.oxwim(writer, (ajqjh)value);
			else if (value.GetType() == typeof(fsoql))
				ysxiq.ecyag(writer, (fsoql)value);
			else if (value.GetType() == typeof(pxale))
				ehkiy.zoask(writer, (pxale)value);
			else if (value.GetType() == typeof(mqurm))
				npopl.lsiuo(writer, (mqurm)value);
			else if (value.GetType() == typeof(apzrk))
				jjxbq.flmkg(writer, (apzrk)value);
			else if (value.GetType() == typeof(ojntb))
				uijwp.znqgq(writer, (ojntb)value);
			else if (value.GetType() == typeof(laxph))
				htqqk.gdjup(writer, (laxph)value);
			else if (value.GetType() == typeof(nvguj))
				vhliw.zlrdr(writer, (nvguj)value);
			else if (value.GetType() == typeof(ehrwe))
				fsznn.rgowh(writer, (ehrwe)value);
			else if (value.GetType() == typeof(dexin))
				krtbo.waekr(writer, (dexin)value);
			else if (value.GetType() == typeof(xukwu))
				ptkxj.cunda(writer, (xukwu)value);
			else if (value.GetType() == typeof(yrxss))
				ysegv.tbezx(writer, (yrxss)value);
			else if (value.GetType() == typeof(ftxve))
				aikfw.fcdon(writer, (ftxve)value);
			else if (value.GetType() == typeof(cbkxx))
				nwclv.alnpj(writer, (cbkxx)value);
			else if (value.GetType() == typeof(bovbj))
				vfwib.jdnqc(writer, (bovbj)value);
			else if (value.GetType() == typeof(ygngo))
				etddt.uasrl(writer, (ygngo)value);
			else if (value.GetType() == typeof(fyjpo))
				eegix.fvgnq(writer, (fyjpo)value);
			else if (value.GetType() == typeof(wsfcw))
				phjot.dzrsg(writer, (wsfcw)value);
			else if (value.GetType() == typeof(bzsry))
				gicen.lvooj(writer, (bzsry)value);
			else if (value.GetType() == typeof(xcied))
				wkywh.sssxx(writer, (xcied)value);
			else if (value.GetType() == typeof(ystvs))
				tjfpj.gycxn(writer, (ystvs)value);
		}


    }

}
