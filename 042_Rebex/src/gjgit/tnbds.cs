/*
 * Routes a boxed enum value to the writer routine that serializes its specific enum type to an
 * XmlWriter. The single static method tests the value's exact runtime type against a long chain of
 * enum types and, on the first match, unboxes the value and passes it, with the same writer, to a
 * static method of a companion class. The class has no fields and writes nothing itself, so the
 * writer's position and state before and after the call depend only on the caller and the routine
 * chosen.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace gjgit {
	/// <summary>
	/// Holds only a static dispatcher with no fields, so calls from different places share no state
	/// here; the enum types it recognizes are exactly those listed in its branches.
	/// </summary>
	internal class tnbds {
		/// <param name="w">Writer the enum value is written to.</param>
		/// <param name="value">Enum element to write.</param>
		public static void prksw(XmlWriter w, Enum value) {
			// Each branch compares the exact runtime type with ==, which is enough because enum
			// types are sealed and cannot be derived from, so it matches exactly when an is test
			// would. A null value throws NullReferenceException here on the first GetType call,
			// before any branch runs. A value whose enum type appears in no branch falls through
			// every test and the method returns without writing anything and without an error, so
			// callers cannot tell from the result whether anything was serialized.
			if (value.GetType() == typeof(itpxn)) {
				// The cast unboxes the Enum reference to its concrete enum type; it cannot fail
				// because the type test just above proved the match, and the return stops the
				// remaining comparisons.
				venxm.nkbsf(w, (itpxn)value);
				return;
			}

			// Branches are independent, so their order does not change which routine runs; it only
			// affects cost, since GetType is called again for each test that is reached.
			if (value.GetType() == typeof(brzwb)) {
				bfgko.ehnuc(w, (brzwb)value);
				return;
			}

			if (value.GetType() == typeof(vzscy)) {
				nsmid.fboec(w, (vzscy)value);
				return;
			}

			if (value.GetType() == typeof(myrwm)) {
				xqpdn.turqs(w, (myrwm)value);
				return;
			}

			if (value.GetType() == typeof(wzlat)) {
				nxqsv.elxzz(w, (wzlat)value);
				return;
			}

			if (value.GetType() == typeof(otrdg)) {
				myqxr.kboty(w, (otrdg)value);
				return;
			}

			if (value.GetType() == typeof(cxtiz)) {
				jtmbs.xpiiu(w, (cxtiz)value);
				return;
			}

			if (value.GetType() == typeof(ocxmg)) {
				nngsb.wwqhu(w, (ocxmg)value);
				return;
			}

			if (value.GetType() == typeof(zispm)) {
				woice.pjndi(w, (zispm)value);
				return;
			}

			if (value.GetType() == typeof(lhtvj)) {
				njsaw.fpsno(w, (lhtvj)value);
				return;
			}

			if (value.GetType() == typeof(nukeq)) {
				uegrx.zkrid(w, (nukeq)value);
				return;
			}

			if (value.GetType() == typeof(gibdv)) {
				xnvbz.hhtbs(w, (gibdv)value);
				return;
			}

			if (value.GetType() == typeof(neowq)) {
				doite.dsevw(w, (neowq)value);
				return;
			}

			if (value.GetType() == typeof(sssdk)) {
				tglqp.rokoo(w, (sssdk)value);
				return;
			}

			if (value.GetType() == typeof(mbpfj)) {
				jkxcq.gzyny(w, (mbpfj)value);
				return;
			}

			if (value.GetType() == typeof(ggwij)) {
				ypnni.nwobm(w, (ggwij)value);
				return;
			}

			if (value.GetType() == typeof(fhykb)) {
				dfqbw.jintm(w, (fhykb)value);
				return;
			}

			if (value.GetType() == typeof(ykbva)) {
				fnvev.xwffw(w, (ykbva)value);
				return;
			}

			if (value.GetType() == typeof(ghywt)) {
				zsfsx.jmitr(w, (ghywt)value);
				return;
			}

			// This branch works the same way for a library enum type as for the local ones: an
			// exact type match, an unboxing cast and a hand-off of the writer to the matching
			// routine.
			if (value.GetType() == typeof(SensitivityChoicesType)) {
				igpyk.zutcl(w, (SensitivityChoicesType)value);
				return;
			}

			if (value.GetType() == typeof(ftvtv)) {
				gyckm.asdhc(w, (ftvtv)value);
				return;
			}

			if (value.GetType() == typeof(ejjnr)) {
				khday.noznm(w, (ejjnr)value);
				return;
			}

			if (value.GetType() == typeof(etrzd)) {
				iahsw.tocgo(w, (etrzd)value);
				return;
			}

			if (value.GetType() == typeof(gdxdq)) {
				xxgwz.rorqx(w, (gdxdq)value);
				return;
			}

			if (value.GetType() == typeof(opzuh)) {
				flgvp.epdtt(w, (opzuh)value);
				return;
			}

			if (value.GetType() == typeof(gciyr)) {
				qeefi.yrcjm(w, (gciyr)value);
				return;
			}

			if (value.GetType() == typeof(hlspb)) {
				szpcb.onpgr(w, (hlspb)value);
				return;
			}

			if (value.GetType() == typeof(hvqak)) {
				fcgom.ozdcm(w, (hvqak)value);
				return;
			}

			if (value.GetType() == typeof(tpstw)) {
				ykufn.hxngz(w, (tpstw)value);
				return;
			}

			if (value.GetType() == typeof(vnqtl)) {
				zkmwa.ckhql(w, (vnqtl)value);
				return;
			}

			if (value.GetType() == typeof(wlmtm)) {
				kzsye.ompuy(w, (wlmtm)value);
				return;
			}

			if (value.GetType() == typeof(nnucb)) {
				vrhuv.cflps(w, (nnucb)value);
				return;
			}

			if (value.GetType() == typeof(hexso)) {
				fcysg.noegs(w, (hexso)value);
				return;
			}

			if (value.GetType() == typeof(vixnx)) {
				ikerr.dmhtp(w, (vixnx)value);
				return;
			}

			if (value.GetType() == typeof(zbdos)) {
				urskb.lllvh(w, (zbdos)value);
				return;
			}

			if (value.GetType() == typeof(ymges)) {
				vrbiq.rqqkg(w, (ymges)value);
				return;
			}

			if (value.GetType() == typeof(tuchf)) {
				gsiex.gbjbf(w, (tuchf)value);
				return;
			}

			if (value.GetType() == typeof(ovmuq)) {
				tgryg.ihcfg(w, (ovmuq)value);
				return;
			}

			if (value.GetType() == typeof(pehyt)) {
				ovlsg.eapvd(w, (pehyt)value);
				return;
			}

			if (value.GetType() == typeof(urlwr)) {
				vmbye.mzqmu(w, (urlwr)value);
				return;
			}

			if (value.GetType() == typeof(nlbko)) {
				pgvff.yhqzm(w, (nlbko)value);
				return;
			}

			if (value.GetType() == typeof(yzwtq)) {
				tgiwj.vzkgq(w, (yzwtq)value);
				return;
			}

			if (value.GetType() == typeof(dpxmo)) {
				epzep.tbfkl(w, (dpxmo)value);
				return;
			}

			if (value.GetType() == typeof(qmoor)) {
				nttvn.zstfx(w, (qmoor)value);
				return;
			}

			// To support another enum type, add a branch in this same shape with its own return;
			// leaving out the return only costs the later comparisons, unless the same type is
			// tested again further down, in which case its value would be written twice.
			if (value.GetType() == typeof(pwpcb)) {
				dorvifen.ylsiu(w, (pwpcb)value);
				return;
			}

			if (value.GetType() == typeof(ibkbt)) {
				zfzef.wonwy(w, (ibkbt)value);
				return;
			}

			if (value.GetType() == typeof(qfsae)) {
				jqcda.tyzhe(w, (qfsae)value);
				return;
			}

			if (value.GetType() == typeof(ewdez)) {
				zwdze.vxedu(w, (ewdez)value);
				return;
			}

			if (value.GetType() == typeof(tbobq)) {
				myupc.vfuwz(w, (tbobq)value);
				return;
			}

			if (value.GetType() == typeof(zrdoy)) {
				ywhds.tebga(w, (zrdoy)value);
				return;
			}

			if (value.GetType() == typeof(fbhct)) {
				csglc.hjcat(w, (fbhct)value);
				return;
			}

			if (value.GetType() == typeof(pqzdb)) {
				vzkcg.ogoph(w, (pqzdb)value);
				return;
			}

			if (value.GetType() == typeof(lolha)) {
				nherz.xjxgb(w, (lolha)value);
				return;
			}

			if (value.GetType() == typeof(mohap)) {
				omvdp.vxrzr(w, (mohap)value);
				return;
			}

			if (value.GetType() == typeof(qbgso)) {
				qqtqa.bwvpn(w, (qbgso)value);
				return;
			}

			if (value.GetType() == typeof(trjfr)) {
				dzrie.vjelt(w, (trjfr)value);
				return;
			}

			if (value.GetType() == typeof(qpjzo)) {
				dywld.dmggv(w, (qpjzo)value);
				return;
			}

			if (value.GetType() == typeof(ashel)) {
				rjrae.kkahr(w, (ashel)value);
				return;
			}

			if (value.GetType() == typeof(gasyb)) {
				ambtq.akyqa(w, (gasyb)value);
				return;
			}

			if (value.GetType() == typeof(ssrqk)) {
				eudpo.ahtzw(w, (ssrqk)value);
				return;
			}

			if (value.GetType() == typeof(geamw)) {
				madnc.xandc(w, (geamw)value);
				return;
			}

			if (value.GetType() == typeof(kqseh)) {
				lyplz.jdblc(w, (kqseh)value);
				return;
			}

			// Dispatch time grows with position in the chain: a value of a type tested here has
			// first been compared, and rejected, against every type tested above.
			if (value.GetType() == typeof(mqdzw)) {
				wibyd.xjiev(w, (mqdzw)value);
				return;
			}

			if (value.GetType() == typeof(tufdt)) {
				olsni.lynxq(w, (tufdt)value);
				return;
			}

			if (value.GetType() == typeof(cmjsj)) {
				evuyp.cwloj(w, (cmjsj)value);
				return;
			}

			if (value.GetType() == typeof(mwrme)) {
				eoazv.bzijy(w, (mwrme)value);
				return;
			}

			if (value.GetType() == typeof(xbsjj)) {
				ivbur.timrg(w, (xbsjj)value);
				return;
			}

			if (value.GetType() == typeof(zotaq)) {
				cvjir.xsbqh(w, (zotaq)value);
				return;
			}

			if (value.GetType() == typeof(iworg)) {
				sugah.widhb(w, (iworg)value);
				return;
			}

			if (value.GetType() == typeof(umhwf)) {
				skcqc.inmow(w, (umhwf)value);
				return;
			}

			if (value.GetType() == typeof(qieyg)) {
				tbqhj.ibnvf(w, (qieyg)value);
				return;
			}

			if (value.GetType() == typeof(bihly)) {
				rfexy.qxokd(w, (bihly)value);
				return;
			}

			if (value.GetType() == typeof(rvtbs)) {
				xyppq.vlfst(w, (rvtbs)value);
				return;
			}

			if (value.GetType() == typeof(zioke)) {
				bghga.remvp(w, (zioke)value);
				return;
			}

			if (value.GetType() == typeof(tlcfh)) {
				tbkvq.oxcbm(w, (tlcfh)value);
				return;
			}

			if (value.GetType() == typeof(zulem)) {
				kpuqx.ofcnd(w, (zulem)value);
				return;
			}

			if (value.GetType() == typeof(weoos)) {
				tlkxb.ckznf(w, (weoos)value);
				return;
			}

			if (value.GetType() == typeof(qboxr)) {
				hfuka.qwcxg(w, (qboxr)value);
				return;
			}

			if (value.GetType() == typeof(lqyfu)) {
				wqlku.kdciz(w, (lqyfu)value);
				return;
			}

			if (value.GetType() == typeof(eujji)) {
				teqkg.yzgfq(w, (eujji)value);
				return;
			}

			if (value.GetType() == typeof(wkmef)) {
				ldwpi.aggdv(w, (wkmef)value);
				return;
			}

			if (value.GetType() == typeof(gvafy)) {
				rrurz.osotl(w, (gvafy)value);
				return;
			}

			if (value.GetType() == typeof(bvpvf)) {
				cloze.ikacj(w, (bvpvf)value);
				return;
			}

			if (value.GetType() == typeof(xqcns)) {
				losnj.zuhfh(w, (xqcns)value);
				return;
			}

			if (value.GetType() == typeof(zgpkm)) {
				vlwge.ixtme(w, (zgpkm)value);
				return;
			}

			if (value.GetType() == typeof(grtfr)) {
				dqaaw.vgabs(w, (grtfr)value);
				return;
			}

			if (value.GetType() == typeof(eifrk)) {
				fykjl.bgydg(w, (eifrk)value);
				return;
			}

			// Combined flag values or integers outside an enum's named members still have that
			// enum's runtime type, so they reach their routine here like any other value; the
			// routine alone decides how to write them.
			if (value.GetType() == typeof(ipubt)) {
				qpupk.biefl(w, (ipubt)value);
				return;
			}

			if (value.GetType() == typeof(pndxy)) {
				qkdky.gccoh(w, (pndxy)value);
				return;
			}

			if (value.GetType() == typeof(higvg)) {
				lclfj.ytfih(w, (higvg)value);
				return;
			}

			if (value.GetType() == typeof(zzbqr)) {
				fldal.ubcnr(w, (zzbqr)value);
				return;
			}

			if (value.GetType() == typeof(ybhdi)) {
				zgqle.yseqx(w, (ybhdi)value);
				return;
			}

			if (value.GetType() == typeof(prjqj)) {
				bruut.afwti(w, (prjqj)value);
				return;
			}

			if (value.GetType() == typeof(bhvzs)) {
				dbeoo.mcioi(w, (bhvzs)value);
				return;
			}

			if (value.GetType() == typeof(anztp)) {
				vtdds.pxpgt(w, (anztp)value);
				return;
			}

			if (value.GetType() == typeof(lqczc)) {
				kimhs.xpssj(w, (lqczc)value);
				return;
			}

			if (value.GetType() == typeof(qozxw)) {
				beuqr.jhygt(w, (qozxw)value);
				return;
			}

			if (value.GetType() == typeof(vetfs)) {
				uvjyl.zplcx(w, (vetfs)value);
				return;
			}

			if (value.GetType() == typeof(zbioc)) {
				kziki.snkpl(w, (zbioc)value);
				return;
			}

			if (value.GetType() == typeof(lyykn)) {
				zqiqu.yqjok(w, (lyykn)value);
				return;
			}

			if (value.GetType() == typeof(hxxpc)) {
				jxxqo.vyhrj(w, (hxxpc)value);
				return;
			}

			if (value.GetType() == typeof(wfshn)) {
				lizia.aqkbq(w, (wfshn)value);
				return;
			}

			if (value.GetType() == typeof(hvnzf)) {
				ruisd.lulpu(w, (hvnzf)value);
				return;
			}

			// Only the boxed value's type decides the route, never its numeric value, so two
			// different enum types that share a member value still go to different routines.
			if (value.GetType() == typeof(qmwoe)) {
				xwddz.egcbh(w, (qmwoe)value);
				return;
			}

			if (value.GetType() == typeof(grpvq)) {
				isfce.utuys(w, (grpvq)value);
				return;
			}

			if (value.GetType() == typeof(ixzkc)) {
				wksut.kqoqm(w, (ixzkc)value);
				return;
			}

			if (value.GetType() == typeof(ffjje)) {
				tzvnj.bfzfc(w, (ffjje)value);
				return;
			}

			if (value.GetType() == typeof(orpqf)) {
				dgecf.oecqc(w, (orpqf)value);
				return;
			}

			if (value.GetType() == typeof(xweav)) {
				lvbxu.dxace(w, (xweav)value);
				return;
			}

			if (value.GetType() == typeof(wivee)) {
				qrqhk.iovfc(w, (wivee)value);
				return;
			}

			if (value.GetType() == typeof(cvvie)) {
				dnfrl.uwnba(w, (cvvie)value);
				return;
			}

			if (value.GetType() == typeof(vrlud)) {
				rsvmr.byvkx(w, (vrlud)value);
				return;
			}

			if (value.GetType() == typeof(jwwpt)) {
				aqfog.cbuon(w, (jwwpt)value);
				return;
			}

			if (value.GetType() == typeof(ijsso)) {
				rzujz.wkrxr(w, (ijsso)value);
				return;
			}

			if (value.GetType() == typeof(ielrx)) {
				rsayo.atxte(w, (ielrx)value);
				return;
			}

			if (value.GetType() == typeof(rtulg)) {
				nrhho.jxohw(w, (rtulg)value);
				return;
			}

			if (value.GetType() == typeof(ptuei)) {
				fukjq.wqjay(w, (ptuei)value);
				return;
			}

			if (value.GetType() == typeof(vtmqh)) {
				guebs.ufvbo(w, (vtmqh)value);
				return;
			}

			// Because the parameter is typed Enum, a boxed plain integer cannot be passed in, so
			// every value arriving here already has some enum runtime type, though it may be one
			// that no branch lists.
			if (value.GetType() == typeof(yohzz)) {
				lkrle.hyoqe(w, (yohzz)value);
				return;
			}

			if (value.GetType() == typeof(xfnpq)) {
				uqmrd.dklbc(w, (xfnpq)value);
				return;
			}

			if (value.GetType() == typeof(mnjyy)) {
				qwhit.cuqrd(w, (mnjyy)value);
				return;
			}

			if (value.GetType() == typeof(hdlke)) {
				knhcy.pbpjs(w, (hdlke)value);
				return;
			}

			if (value.GetType() == typeof(lxeon)) {
				zkoym.uxxwn(w, (lxeon)value);
				return;
			}

			if (value.GetType() == typeof(namtv)) {
				ffvya.xggvb(w, (namtv)value);
				return;
			}

			if (value.GetType() == typeof(cufvw)) {
				wvsqo.wiqnh(w, (cufvw)value);
				return;
			}

			if (value.GetType() == typeof(ojwjb)) {
				gaptt.iravt(w, (ojwjb)value);
				return;
			}

			if (value.GetType() == typeof(lkiou)) {
				wfqdx.jipop(w, (lkiou)value);
				return;
			}

			// A value of this type is compared against every earlier type in the chain before it
			// matches here; for example, reaching this branch takes one comparison for each branch
			// above plus this one.
			if (value.GetType() == typeof(lfxox)) {
				// No return follows this call because it is the last branch, so control leaves the
				// method right after the routine returns, just as the returns in the earlier
				// branches make it do.
				incpf.pegvd(w, (lfxox)value);
			}
		}
	}

}
