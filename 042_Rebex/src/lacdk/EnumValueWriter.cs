/*
 * Routes a boxed enum value to the XML writer method paired with its exact enum type. The single
 * entry point compares the value's runtime type against a fixed list of enum types, one after
 * another. On the first match it casts the value back to that enum and hands it, with the caller's
 * XmlWriter, to a static method on a paired class. Those paired methods produce all the output:
 * this code writes nothing itself and keeps no state, so calls are independent and may come in any
 * order. A value whose enum type is not in the list produces neither output nor an error.
 */
namespace lacdk {
    using System;
    using System.Xml;

    /// <summary>
    /// Has no fields or instance members and only holds the static dispatcher. With no access
    /// modifier at namespace level it is internal, so only code in the same assembly can call it.
    /// </summary>
    class EnumValueWriter {
        /// <summary>
        /// The value must not be null, because value.GetType() in the first test throws
        /// NullReferenceException before any branch is chosen. xmlWriter is not checked here and is
        /// passed unchanged to whichever method is selected. The method returns void, so a caller
        /// cannot tell whether any branch matched.
        /// </summary>
        public static void Write(XmlWriter xmlWriter, Enum value) {
			// The test is exact Type equality rather than is or IsAssignableFrom. Enums cannot be
			// derived from, so an exact match is the only way a boxed enum can belong to a listed
			// type. GetType() is evaluated again in every else-if. A value whose type sits near
			// the bottom therefore pays for one GetType call and one Type comparison for each
			// branch above it.
			if (value.GetType() == typeof(urimw))
			{
				// The (object) step turns the Enum-typed reference into a plain object before
				// unboxing it to urimw. The unboxing cannot fail here, because the enclosing test
				// has just proved the runtime type is exactly urimw. The receiving method gets the
				// caller's own writer, so whatever it emits lands at that writer's current
				// position.
				eerbb.zaade(xmlWriter, (urimw) (object) value);
			}
			else if (value.GetType() == typeof(qjlds))
			{
				// Every branch has the same three parts: a type test, a cast to that type, and one
				// call. Because the chain is first-match, at most one writer runs per call, and
				// once a test succeeds no further comparisons are made.
				jzlta.tlgpc(xmlWriter, (qjlds) (object) value);
			}
			else if (value.GetType() == typeof(bqkcg))
			{
				jjaen.paone(xmlWriter, (bqkcg) (object) value);
			}
			else if (value.GetType() == typeof(idtfz))
			{
				vhxll.ngvar(xmlWriter, (idtfz) (object) value);
			}
			else if (value.GetType() == typeof(ndfca))
			{
				lqbqr.minfp(xmlWriter, (ndfca) (object) value);
			}
			else if (value.GetType() == typeof(lplvp))
			{
				fgbdj.amcou(xmlWriter, (lplvp) (object) value);
			}
			else if (value.GetType() == typeof(xnkiv))
			{
				axpov.tacua(xmlWriter, (xnkiv) (object) value);
			}
			else if (value.GetType() == typeof(utjas))
			{
				lcxpq.haqqx(xmlWriter, (utjas) (object) value);
			}
			else if (value.GetType() == typeof(pjbku))
			{
				gomhf.bqxls(xmlWriter, (pjbku) (object) value);
			}
			else if (value.GetType() == typeof(olbls))
			{
				llero.labeh(xmlWriter, (olbls) (object) value);
			}
			else if (value.GetType() == typeof(aqikk))
			{
				fmfmc.qdnut(xmlWriter, (aqikk) (object) value);
			}
			else if (value.GetType() == typeof(ontmn))
			{
				eqzyq.padan(xmlWriter, (ontmn) (object) value);
			}
			else if (value.GetType() == typeof(hrqbh))
			{
				cbudt.zytua(xmlWriter, (hrqbh) (object) value);
			}
			else if (value.GetType() == typeof(ewjga))
			{
				ihkyw.hqfyl(xmlWriter, (ewjga) (object) value);
			}
			else if (value.GetType() == typeof(ayvoo))
			{
				jmhjt.vonuc(xmlWriter, (ayvoo) (object) value);
			}
			else if (value.GetType() == typeof(fgyhb))
			{
				ibquy.smsls(xmlWriter, (fgyhb) (object) value);
			}
			else if (value.GetType() == typeof(ckina))
			{
				ybemx.rzpvg(xmlWriter, (ckina) (object) value);
			}
			else if (value.GetType() == typeof(hikqz))
			{
				tbcmg.ddngn(xmlWriter, (hikqz) (object) value);
			}
			else if (value.GetType() == typeof(jsczv))
			{
				euhbq.ekdwv(xmlWriter, (jsczv) (object) value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This type is written with its full namespace because it lives outside lacdk, and
				// the file imports only System and System.Xml. Apart from that, the branch behaves
				// like its neighbours and passes the unboxed value to tsvdm.zhcbp.
				tsvdm.zhcbp(xmlWriter, (Rebex.Exchange.SensitivityChoicesType) (object) value);
			}
			else if (value.GetType() == typeof(eiuww))
			{
				jmtoc.yxnkq(xmlWriter, (eiuww) (object) value);
			}
			else if (value.GetType() == typeof(rtzmd))
			{
				zgpon.chbpo(xmlWriter, (rtzmd) (object) value);
			}
			else if (value.GetType() == typeof(owpzm))
			{
				xtdqz.ogqrj(xmlWriter, (owpzm) (object) value);
			}
			else if (value.GetType() == typeof(fawzw))
			{
				nhujn.knfif(xmlWriter, (fawzw) (object) value);
			}
			else if (value.GetType() == typeof(kpyed))
			{
				gwtmx.szacn(xmlWriter, (kpyed) (object) value);
			}
			else if (value.GetType() == typeof(ylsqt))
			{
				qdemf.xvjzl(xmlWriter, (ylsqt) (object) value);
			}
			else if (value.GetType() == typeof(fmmsw))
			{
				xznca.uqlcz(xmlWriter, (fmmsw) (object) value);
			}
			else if (value.GetType() == typeof(lfbyc))
			{
				zpyfy.kzjvo(xmlWriter, (lfbyc) (object) value);
			}
			else if (value.GetType() == typeof(mkrtm))
			{
				djaxp.umjap(xmlWriter, (mkrtm) (object) value);
			}
			else if (value.GetType() == typeof(twseq))
			{
				ihyfn.ddzis(xmlWriter, (twseq) (object) value);
			}
			else if (value.GetType() == typeof(fhkwh))
			{
				toqhb.gzxmj(xmlWriter, (fhkwh) (object) value);
			}
			else if (value.GetType() == typeof(leqad))
			{
				njjzf.uqpul(xmlWriter, (leqad) (object) value);
			}
			else if (value.GetType() == typeof(ttyuy))
			{
				aqaqi.gfzpp(xmlWriter, (ttyuy) (object) value);
			}
			else if (value.GetType() == typeof(wozjn))
			{
				mtndc.ycdwy(xmlWriter, (wozjn) (object) value);
			}
			else if (value.GetType() == typeof(awwuu))
			{
				vwckl.vmgxu(xmlWriter, (awwuu) (object) value);
			}
			else if (value.GetType() == typeof(ysrnw))
			{
				cndkq.evdjr(xmlWriter, (ysrnw) (object) value);
			}
			else if (value.GetType() == typeof(cpeye))
			{
				rxgal.cirie(xmlWriter, (cpeye) (object) value);
			}
			else if (value.GetType() == typeof(znlyv))
			{
				ccxsd.ladrt(xmlWriter, (znlyv) (object) value);
			}
			else if (value.GetType() == typeof(xdawl))
			{
				fsmkq.xirhk(xmlWriter, (xdawl) (object) value);
			}
			else if (value.GetType() == typeof(pcshz))
			{
				csdga.bkxse(xmlWriter, (pcshz) (object) value);
			}
			else if (value.GetType() == typeof(bvslz))
			{
				// Enums are value types, so unboxing gives the receiving method its own copy of
				// the value, and nothing it does can change the caller's variable. Only the
				// XmlWriter is shared between the caller and the writer method.
				eebwr.ccxat(xmlWriter, (bvslz) (object) value);
			}
			else if (value.GetType() == typeof(wyhfv))
			{
				xkjmp.kdnpc(xmlWriter, (wyhfv) (object) value);
			}
			else if (value.GetType() == typeof(atstg))
			{
				wqjsg.jbzmb(xmlWriter, (atstg) (object) value);
			}
			else if (value.GetType() == typeof(imiyi))
			{
				vvuqu.xxwge(xmlWriter, (imiyi) (object) value);
			}
			else if (value.GetType() == typeof(cfnid))
			{
				kbqgk.unkom(xmlWriter, (cfnid) (object) value);
			}
			else if (value.GetType() == typeof(tzzrd))
			{
				opstd.bhhdy(xmlWriter, (tzzrd) (object) value);
			}
			else if (value.GetType() == typeof(avkcd))
			{
				nuxdq.aunil(xmlWriter, (avkcd) (object) value);
			}
			else if (value.GetType() == typeof(mptxx))
			{
				ajgii.bxfkw(xmlWriter, (mptxx) (object) value);
			}
			else if (value.GetType() == typeof(mkawq))
			{
				dxvuj.ycguf(xmlWriter, (mkawq) (object) value);
			}
			else if (value.GetType() == typeof(ahugz))
			{
				ymbct.pngzs(xmlWriter, (ahugz) (object) value);
			}
			else if (value.GetType() == typeof(ygdmp))
			{
				lomwy.jpujq(xmlWriter, (ygdmp) (object) value);
			}
			else if (value.GetType() == typeof(smbxy))
			{
				sioqe.sxjjp(xmlWriter, (smbxy) (object) value);
			}
			else if (value.GetType() == typeof(ajurr))
			{
				osbaq.cfeox(xmlWriter, (ajurr) (object) value);
			}
			else if (value.GetType() == typeof(cgijf))
			{
				bdobh.dzjop(xmlWriter, (cgijf) (object) value);
			}
			else if (value.GetType() == typeof(jzdtg))
			{
				qkrwc.yadbd(xmlWriter, (jzdtg) (object) value);
			}
			else if (value.GetType() == typeof(xvtms))
			{
				nflks.fkswc(xmlWriter, (xvtms) (object) value);
			}
			else if (value.GetType() == typeof(qbcsc))
			{
				uiiss.oznkr(xmlWriter, (qbcsc) (object) value);
			}
			else if (value.GetType() == typeof(vedlz))
			{
				dszff.irybn(xmlWriter, (vedlz) (object) value);
			}
			else if (value.GetType() == typeof(mkmdg))
			{
				deisd.hjnzf(xmlWriter, (mkmdg) (object) value);
			}
			else if (value.GetType() == typeof(muqdk))
			{
				kpdqf.ninzl(xmlWriter, (muqdk) (object) value);
			}
			else if (value.GetType() == typeof(qzzom))
			{
				mfnmz.zruam(xmlWriter, (qzzom) (object) value);
			}
			else if (value.GetType() == typeof(mcufk))
			{
				lvbrq.ddpfz(xmlWriter, (mcufk) (object) value);
			}
			else if (value.GetType() == typeof(kflqi))
			{
				jeggu.gmukh(xmlWriter, (kflqi) (object) value);
			}
			else if (value.GetType() == typeof(zgjgd))
			{
				// To support another enum type, add a branch of the same shape anywhere in the
				// chain. An exact type test can succeed for only one runtime type, so position
				// affects only how many comparisons are made, not which writer is chosen. The
				// exception is a type listed twice, where only the earlier branch could ever run.
				ojlyf.ryohv(xmlWriter, (zgjgd) (object) value);
			}
			else if (value.GetType() == typeof(kdbov))
			{
				wofqy.hnlsr(xmlWriter, (kdbov) (object) value);
			}
			else if (value.GetType() == typeof(idfel))
			{
				whfxm.fydiq(xmlWriter, (idfel) (object) value);
			}
			else if (value.GetType() == typeof(fhcou))
			{
				cbpnx.vjatn(xmlWriter, (fhcou) (object) value);
			}
			else if (value.GetType() == typeof(mmqpm))
			{
				hpxnf.jhzxt(xmlWriter, (mmqpm) (object) value);
			}
			else if (value.GetType() == typeof(qomcf))
			{
				wvnck.eqoss(xmlWriter, (qomcf) (object) value);
			}
			else if (value.GetType() == typeof(kcqoc))
			{
				hamsz.kwrtw(xmlWriter, (kcqoc) (object) value);
			}
			else if (value.GetType() == typeof(thaza))
			{
				mrwar.vdwxw(xmlWriter, (thaza) (object) value);
			}
			else if (value.GetType() == typeof(ektid))
			{
				mroyy.cctcf(xmlWriter, (ektid) (object) value);
			}
			else if (value.GetType() == typeof(nxcyx))
			{
				vsrcx.gahyc(xmlWriter, (nxcyx) (object) value);
			}
			else if (value.GetType() == typeof(eqleo))
			{
				aogla.xmcqq(xmlWriter, (eqleo) (object) value);
			}
			else if (value.GetType() == typeof(qdzyp))
			{
				vcddo.vtpyh(xmlWriter, (qdzyp) (object) value);
			}
			else if (value.GetType() == typeof(ohbtn))
			{
				remhj.obxjo(xmlWriter, (ohbtn) (object) value);
			}
			else if (value.GetType() == typeof(wfjmt))
			{
				xebsj.zgaop(xmlWriter, (wfjmt) (object) value);
			}
			else if (value.GetType() == typeof(pbtov))
			{
				gdkxh.pvmdx(xmlWriter, (pbtov) (object) value);
			}
			else if (value.GetType() == typeof(eylsb))
			{
				wwogj.uarhu(xmlWriter, (eylsb) (object) value);
			}
			else if (value.GetType() == typeof(mtyds))
			{
				pmbgq.ivrvl(xmlWriter, (mtyds) (object) value);
			}
			else if (value.GetType() == typeof(frgyw))
			{
				vmzug.kjuvc(xmlWriter, (frgyw) (object) value);
			}
			else if (value.GetType() == typeof(gxtcn))
			{
				ojvgx.fkrjq(xmlWriter, (gxtcn) (object) value);
			}
			else if (value.GetType() == typeof(hjvob))
			{
				wvpft.wrccn(xmlWriter, (hjvob) (object) value);
			}
			else if (value.GetType() == typeof(ztpts))
			{
				qqara.hgazc(xmlWriter, (ztpts) (object) value);
			}
			else if (value.GetType() == typeof(iwxwg))
			{
				ibvsa.hsban(xmlWriter, (iwxwg) (object) value);
			}
			else if (value.GetType() == typeof(goktc))
			{
				shbar.yidqu(xmlWriter, (goktc) (object) value);
			}
			else if (value.GetType() == typeof(oizpw))
			{
				pdzio.aacie(xmlWriter, (oizpw) (object) value);
			}
			else if (value.GetType() == typeof(onbgg))
			{
				spoml.kgsjh(xmlWriter, (onbgg) (object) value);
			}
			else if (value.GetType() == typeof(uxznn))
			{
				fguvj.qtsum(xmlWriter, (uxznn) (object) value);
			}
			else if (value.GetType() == typeof(sryrn))
			{
				jrdsv.nmouy(xmlWriter, (sryrn) (object) value);
			}
			else if (value.GetType() == typeof(btadd))
			{
				eisda.zkhet(xmlWriter, (btadd) (object) value);
			}
			else if (value.GetType() == typeof(ocufl))
			{
				frtxs.zoivn(xmlWriter, (ocufl) (object) value);
			}
			else if (value.GetType() == typeof(wanme))
			{
				zdoyl.wrioh(xmlWriter, (wanme) (object) value);
			}
			else if (value.GetType() == typeof(xpvjq))
			{
				kqzge.dfuwt(xmlWriter, (xpvjq) (object) value);
			}
			else if (value.GetType() == typeof(thyuq))
			{
				yrzzl.gejce(xmlWriter, (thyuq) (object) value);
			}
			else if (value.GetType() == typeof(nqkiw))
			{
				// Calls are made with no try/catch around them, so any exception thrown by a
				// receiving method propagates straight to the caller of Write. Anything that
				// method had already written before throwing stays in the XmlWriter.
				xzpwc.gtztm(xmlWriter, (nqkiw) (object) value);
			}
			else if (value.GetType() == typeof(udipx))
			{
				ldqux.kmzkf(xmlWriter, (udipx) (object) value);
			}
			else if (value.GetType() == typeof(vslvs))
			{
				rproj.dvglk(xmlWriter, (vslvs) (object) value);
			}
			else if (value.GetType() == typeof(tjrhz))
			{
				msrjx.gwlfd(xmlWriter, (tjrhz) (object) value);
			}
			else if (value.GetType() == typeof(ptvxe))
			{
				pkcub.jnigm(xmlWriter, (ptvxe) (object) value);
			}
			else if (value.GetType() == typeof(lpusw))
			{
				smhwp.pnfpu(xmlWriter, (lpusw) (object) value);
			}
			else if (value.GetType() == typeof(lnamy))
			{
				tgrsa.lrybs(xmlWriter, (lnamy) (object) value);
			}
			else if (value.GetType() == typeof(gplug))
			{
				peael.wnxtv(xmlWriter, (gplug) (object) value);
			}
			else if (value.GetType() == typeof(ecsot))
			{
				ctmzb.raomc(xmlWriter, (ecsot) (object) value);
			}
			else if (value.GetType() == typeof(bjetw))
			{
				uunkl.bsepo(xmlWriter, (bjetw) (object) value);
			}
			else if (value.GetType() == typeof(pgqcu))
			{
				rscir.hpoog(xmlWriter, (pgqcu) (object) value);
			}
			else if (value.GetType() == typeof(hhoah))
			{
				iqfwu.xiqrz(xmlWriter, (hhoah) (object) value);
			}
			else if (value.GetType() == typeof(gpywf))
			{
				apfex.ilcnx(xmlWriter, (gpywf) (object) value);
			}
			else if (value.GetType() == typeof(zbndl))
			{
				xwahc.gghkn(xmlWriter, (zbndl) (object) value);
			}
			else if (value.GetType() == typeof(kqzhi))
			{
				jcfkj.snbjz(xmlWriter, (kqzhi) (object) value);
			}
			else if (value.GetType() == typeof(dcdet))
			{
				lsyhx.kxeag(xmlWriter, (dcdet) (object) value);
			}
			else if (value.GetType() == typeof(azdlt))
			{
				yzmle.kgqbb(xmlWriter, (azdlt) (object) value);
			}
			else if (value.GetType() == typeof(dczfu))
			{
				ogfxp.vaiif(xmlWriter, (dczfu) (object) value);
			}
			else if (value.GetType() == typeof(ydivy))
			{
				inial.zjeoy(xmlWriter, (ydivy) (object) value);
			}
			else if (value.GetType() == typeof(iyjtu))
			{
				lcsmd.xmmgy(xmlWriter, (iyjtu) (object) value);
			}
			else if (value.GetType() == typeof(zcwev))
			{
				aesms.fnogi(xmlWriter, (zcwev) (object) value);
			}
			else if (value.GetType() == typeof(ineiw))
			{
				solng.wjllf(xmlWriter, (ineiw) (object) value);
			}
			else if (value.GetType() == typeof(wgoqt))
			{
				ldkbk.dmztg(xmlWriter, (wgoqt) (object) value);
			}
			else if (value.GetType() == typeof(yfaft))
			{
				yswcd.ituqe(xmlWriter, (yfaft) (object) value);
			}
			else if (value.GetType() == typeof(yersk))
			{
				uwekz.wbtkl(xmlWriter, (yersk) (object) value);
			}
			else if (value.GetType() == typeof(bxkkp))
			{
				zsiwi.gjwet(xmlWriter, (bxkkp) (object) value);
			}
			else if (value.GetType() == typeof(brpsn))
			{
				nxgsq.rmnck(xmlWriter, (brpsn) (object) value);
			}
			else if (value.GetType() == typeof(eweml))
			{
				nzzyk.vjuuz(xmlWriter, (eweml) (object) value);
			}
			else if (value.GetType() == typeof(aggxg))
			{
				mggva.pwuxd(xmlWriter, (aggxg) (object) value);
			}
			else if (value.GetType() == typeof(xpeup))
			{
				rtxtd.ktvej(xmlWriter, (xpeup) (object) value);
			}
			else if (value.GetType() == typeof(ndmlb))
			{
				azaiq.nwwyw(xmlWriter, (ndmlb) (object) value);
			}
			else if (value.GetType() == typeof(xltat))
			{
				wcrfj.bsbkb(xmlWriter, (xltat) (object) value);
			}
			else if (value.GetType() == typeof(uejjr))
			{
				// A value of a listed type always reaches its branch whatever its numeric value,
				// even one that matches no declared member or is a combination of flags. Handling
				// such values is left to the receiving writer. There is no final else, so a value
				// of an unlisted enum type falls through to the end without writing or throwing
				// anything.
				qyvrs.uswqf(xmlWriter, (uejjr) (object) value);
			}
        }
    }
}
