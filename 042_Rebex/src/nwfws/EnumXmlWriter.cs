#pragma warning disable 1591

namespace nwfws {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    
    
    /// <summary>
    /// Has no fields and only a static member, so it carries no state between calls and is never
    /// constructed.
    /// </summary>
    internal class EnumXmlWriter {
        
        /// <summary>
        /// p0 is the destination writer, left where the caller positioned it; the chosen helper
        /// writes at that position, so the caller opens any enclosing element or attribute first.
        /// p1 must not be null, because the first test calls p1.GetType() on it and would throw a
        /// NullReferenceException. Since p1 is typed System.Enum, an enum argument arrives boxed.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter p0, System.Enum p1) {
			// The tests compare exact Type objects rather than using is or IsAssignableFrom. Enum
			// types cannot be derived from, so at most one branch matches a value. The order of
			// branches changes only how many comparisons run before the match, not the outcome. A
			// value of a type far down the chain costs one GetType call and comparison for every
			// branch above it.
			if (p1.GetType() == typeof(vckxh))
			{
				// The double cast (vckxh)(object)p1 is a plain unboxing to the enum type. It
				// cannot throw InvalidCastException here, because the test just above has already
				// proved the runtime type. Every later branch repeats this pattern with its own
				// type and helper.
				qasum.jyqnf(p0, (vckxh)(object)p1);
			}
			else if (p1.GetType() == typeof(qcznx))
			{
				tghpf.qevzr(p0, (qcznx)(object)p1);
			}
			else if (p1.GetType() == typeof(sdkyc))
			{
				fqpdv.bwism(p0, (sdkyc)(object)p1);
			}
			else if (p1.GetType() == typeof(pnozv))
			{
				xxhbw.jssbf(p0, (pnozv)(object)p1);
			}
			else if (p1.GetType() == typeof(punno))
			{
				avkfv.mnyxm(p0, (punno)(object)p1);
			}
			else if (p1.GetType() == typeof(jbwig))
			{
				tslvr.oirqx(p0, (jbwig)(object)p1);
			}
			else if (p1.GetType() == typeof(snbap))
			{
				odwun.nhijk(p0, (snbap)(object)p1);
			}
			else if (p1.GetType() == typeof(rjrot))
			{
				ghxax.ievix(p0, (rjrot)(object)p1);
			}
			else if (p1.GetType() == typeof(liemo))
			{
				xhpwh.wzykx(p0, (liemo)(object)p1);
			}
			else if (p1.GetType() == typeof(jyplr))
			{
				rpakj.wtywk(p0, (jyplr)(object)p1);
			}
			else if (p1.GetType() == typeof(bqphg))
			{
				pyfso.wlgba(p0, (bqphg)(object)p1);
			}
			else if (p1.GetType() == typeof(zsqma))
			{
				paxyz.jvony(p0, (zsqma)(object)p1);
			}
			else if (p1.GetType() == typeof(ltnvy))
			{
				kamuq.jffyv(p0, (ltnvy)(object)p1);
			}
			else if (p1.GetType() == typeof(mzyiv))
			{
				enpem.bkwec(p0, (mzyiv)(object)p1);
			}
			else if (p1.GetType() == typeof(lbdip))
			{
				rrvwp.httxo(p0, (lbdip)(object)p1);
			}
			else if (p1.GetType() == typeof(uxxwl))
			{
				lsgkx.cvunx(p0, (uxxwl)(object)p1);
			}
			else if (p1.GetType() == typeof(ypvcf))
			{
				tngkx.sijbv(p0, (ypvcf)(object)p1);
			}
			else if (p1.GetType() == typeof(aiscg))
			{
				ghrbh.forwh(p0, (aiscg)(object)p1);
			}
			else if (p1.GetType() == typeof(okpeo))
			{
				wosde.hdeey(p0, (okpeo)(object)p1);
			}
			else if (p1.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This enum is named with its full Rebex.Exchange namespace because it sits
				// outside nwfws; its test and unboxing work the same as in the other branches.
				clexn.mabug(p0, (Rebex.Exchange.SensitivityChoicesType)(object)p1);
			}
			else if (p1.GetType() == typeof(fgtfm))
			{
				hapbr.naqcb(p0, (fgtfm)(object)p1);
			}
			else if (p1.GetType() == typeof(dkmpi))
			{
				ywxkq.fozki(p0, (dkmpi)(object)p1);
			}
			else if (p1.GetType() == typeof(wrbak))
			{
				nxjyp.yvoxn(p0, (wrbak)(object)p1);
			}
			else if (p1.GetType() == typeof(lxsfu))
			{
				cbwxv.gipsx(p0, (lxsfu)(object)p1);
			}
			else if (p1.GetType() == typeof(jspmc))
			{
				xwhet.epxax(p0, (jspmc)(object)p1);
			}
			else if (p1.GetType() == typeof(cdbzu))
			{
				hhkhp.jnlfe(p0, (cdbzu)(object)p1);
			}
			else if (p1.GetType() == typeof(cwjqd))
			{
				kldzq.bwpls(p0, (cwjqd)(object)p1);
			}
			else if (p1.GetType() == typeof(rbbld))
			{
				vdhen.uyygx(p0, (rbbld)(object)p1);
			}
			else if (p1.GetType() == typeof(thzji))
			{
				oxeqk.waipo(p0, (thzji)(object)p1);
			}
			else if (p1.GetType() == typeof(xxkvb))
			{
				samak.rwreb(p0, (xxkvb)(object)p1);
			}
			else if (p1.GetType() == typeof(qcwni))
			{
				kxzfl.ooupm(p0, (qcwni)(object)p1);
			}
			else if (p1.GetType() == typeof(xdzrr))
			{
				uymsi.vcqdk(p0, (xdzrr)(object)p1);
			}
			else if (p1.GetType() == typeof(qrblw))
			{
				cjdax.rxtrj(p0, (qrblw)(object)p1);
			}
			else if (p1.GetType() == typeof(qemhc))
			{
				uvmsc.lgmng(p0, (qemhc)(object)p1);
			}
			else if (p1.GetType() == typeof(jpktk))
			{
				rxfzz.klequ(p0, (jpktk)(object)p1);
			}
			else if (p1.GetType() == typeof(sdzbv))
			{
				gtzil.jfnpq(p0, (sdzbv)(object)p1);
			}
			else if (p1.GetType() == typeof(ypued))
			{
				eulav.fzavy(p0, (ypued)(object)p1);
			}
			else if (p1.GetType() == typeof(egcjb))
			{
				yivys.nqiri(p0, (egcjb)(object)p1);
			}
			else if (p1.GetType() == typeof(uwaeg))
			{
				qbkbd.eflwg(p0, (uwaeg)(object)p1);
			}
			else if (p1.GetType() == typeof(mohqm))
			{
				yvxko.tbnpu(p0, (mohqm)(object)p1);
			}
			else if (p1.GetType() == typeof(tdldh))
			{
				jwcho.ezqfm(p0, (tdldh)(object)p1);
			}
			else if (p1.GetType() == typeof(pkovv))
			{
				qmnff.uydif(p0, (pkovv)(object)p1);
			}
			else if (p1.GetType() == typeof(dfzta))
			{
				qhbrr.zvxqr(p0, (dfzta)(object)p1);
			}
			else if (p1.GetType() == typeof(oayeu))
			{
				mrdsf.zfmcf(p0, (oayeu)(object)p1);
			}
			else if (p1.GetType() == typeof(zzziu))
			{
				frnjt.gbcvz(p0, (zzziu)(object)p1);
			}
			else if (p1.GetType() == typeof(mfifw))
			{
				qssje.gopex(p0, (mfifw)(object)p1);
			}
			else if (p1.GetType() == typeof(lccpc))
			{
				dorux.qtqva(p0, (lccpc)(object)p1);
			}
			else if (p1.GetType() == typeof(tbrkc))
			{
				evkua.dkgiy(p0, (tbrkc)(object)p1);
			}
			else if (p1.GetType() == typeof(ebvdi))
			{
				vuels.ietuj(p0, (ebvdi)(object)p1);
			}
			else if (p1.GetType() == typeof(jyjfh))
			{
				fapwd.eysse(p0, (jyjfh)(object)p1);
			}
			else if (p1.GetType() == typeof(wmjxw))
			{
				jlort.mntyc(p0, (wmjxw)(object)p1);
			}
			else if (p1.GetType() == typeof(icflr))
			{
				fklol.spbpa(p0, (icflr)(object)p1);
			}
			else if (p1.GetType() == typeof(vkezs))
			{
				cjzqq.rqpjx(p0, (vkezs)(object)p1);
			}
			else if (p1.GetType() == typeof(ayjhb))
			{
				myoax.qtfvy(p0, (ayjhb)(object)p1);
			}
			else if (p1.GetType() == typeof(wokrw))
			{
				tposw.dapdl(p0, (wokrw)(object)p1);
			}
			else if (p1.GetType() == typeof(mjcrb))
			{
				xcxyc.pflli(p0, (mjcrb)(object)p1);
			}
			else if (p1.GetType() == typeof(nitfi))
			{
				jspyu.uietg(p0, (nitfi)(object)p1);
			}
			else if (p1.GetType() == typeof(rzryt))
			{
				xvxpj.fwrer(p0, (rzryt)(object)p1);
			}
			else if (p1.GetType() == typeof(ttbum))
			{
				anrkm.mjsck(p0, (ttbum)(object)p1);
			}
			else if (p1.GetType() == typeof(wdojl))
			{
				cxtqa.okcwq(p0, (wdojl)(object)p1);
			}
			else if (p1.GetType() == typeof(ugpdm))
			{
				eyoqj.dbfyx(p0, (ugpdm)(object)p1);
			}
			else if (p1.GetType() == typeof(hdilw))
			{
				mvira.anhxy(p0, (hdilw)(object)p1);
			}
			else if (p1.GetType() == typeof(nitqm))
			{
				prskv.uphkf(p0, (nitqm)(object)p1);
			}
			else if (p1.GetType() == typeof(pisph))
			{
				// To support another enum, a new else-if pair, a type test plus the matching
				// helper call with the same cast pattern, can go anywhere in the chain. Placement
				// does not change results, because the type tests exclude one another.
				jcgql.fjgzr(p0, (pisph)(object)p1);
			}
			else if (p1.GetType() == typeof(kdfco))
			{
				hhsae.iklcd(p0, (kdfco)(object)p1);
			}
			else if (p1.GetType() == typeof(kmzdz))
			{
				wscns.ojcsi(p0, (kmzdz)(object)p1);
			}
			else if (p1.GetType() == typeof(doklz))
			{
				uyapa.sfpvu(p0, (doklz)(object)p1);
			}
			else if (p1.GetType() == typeof(kiwkz))
			{
				pjpet.fjgxz(p0, (kiwkz)(object)p1);
			}
			else if (p1.GetType() == typeof(ymwre))
			{
				lnvll.kacgi(p0, (ymwre)(object)p1);
			}
			else if (p1.GetType() == typeof(pdaep))
			{
				ayofk.bbztl(p0, (pdaep)(object)p1);
			}
			else if (p1.GetType() == typeof(ptyty))
			{
				jhchg.ueomq(p0, (ptyty)(object)p1);
			}
			else if (p1.GetType() == typeof(qthzm))
			{
				iteta.unldr(p0, (qthzm)(object)p1);
			}
			else if (p1.GetType() == typeof(ulhuz))
			{
				uulqq.cwous(p0, (ulhuz)(object)p1);
			}
			else if (p1.GetType() == typeof(nzsyl))
			{
				rpccn.vqpok(p0, (nzsyl)(object)p1);
			}
			else if (p1.GetType() == typeof(zuaht))
			{
				jxeza.merkj(p0, (zuaht)(object)p1);
			}
			else if (p1.GetType() == typeof(jxwxb))
			{
				dcpqh.npspp(p0, (jxwxb)(object)p1);
			}
			else if (p1.GetType() == typeof(nivnb))
			{
				// Each type should be tested only once. With a duplicate test, the first
				// occurrence always wins, so the later branch and its helper call would never run.
				bmeds.nesxc(p0, (nivnb)(object)p1);
			}
			else if (p1.GetType() == typeof(ixduf))
			{
				qnxyl.vdidw(p0, (ixduf)(object)p1);
			}
			else if (p1.GetType() == typeof(tkyfk))
			{
				evtan.vzkoy(p0, (tkyfk)(object)p1);
			}
			else if (p1.GetType() == typeof(rurhp))
			{
				npvji.ynjfy(p0, (rurhp)(object)p1);
			}
			else if (p1.GetType() == typeof(yjafb))
			{
				qdoos.gtyag(p0, (yjafb)(object)p1);
			}
			else if (p1.GetType() == typeof(gnaod))
			{
				gwohu.avxhz(p0, (gnaod)(object)p1);
			}
			else if (p1.GetType() == typeof(mjfzy))
			{
				jfhgf.qhrth(p0, (mjfzy)(object)p1);
			}
			else if (p1.GetType() == typeof(xiuxm))
			{
				ttzqw.ixrbu(p0, (xiuxm)(object)p1);
			}
			else if (p1.GetType() == typeof(kfodw))
			{
				xzdpl.lkdkk(p0, (kfodw)(object)p1);
			}
			else if (p1.GetType() == typeof(nljfn))
			{
				gsabm.paaaf(p0, (nljfn)(object)p1);
			}
			else if (p1.GetType() == typeof(wjdmu))
			{
				zkjvc.snsck(p0, (wjdmu)(object)p1);
			}
			else if (p1.GetType() == typeof(kldkk))
			{
				hbilm.ncxai(p0, (kldkk)(object)p1);
			}
			else if (p1.GetType() == typeof(uqrqk))
			{
				imdoy.xgcet(p0, (uqrqk)(object)p1);
			}
			else if (p1.GetType() == typeof(qdgea))
			{
				llbyp.oamsg(p0, (qdgea)(object)p1);
			}
			else if (p1.GetType() == typeof(hcher))
			{
				qhcrr.qsngx(p0, (hcher)(object)p1);
			}
			else if (p1.GetType() == typeof(pytdp))
			{
				vmfxw.wgbbz(p0, (pytdp)(object)p1);
			}
			else if (p1.GetType() == typeof(cpyhg))
			{
				mbngb.entpo(p0, (cpyhg)(object)p1);
			}
			else if (p1.GetType() == typeof(ugica))
			{
				rmwhl.dqvlb(p0, (ugica)(object)p1);
			}
			else if (p1.GetType() == typeof(eopth))
			{
				fauzj.uqjue(p0, (eopth)(object)p1);
			}
			else if (p1.GetType() == typeof(nmlqo))
			{
				eiuwd.hhjfc(p0, (nmlqo)(object)p1);
			}
			else if (p1.GetType() == typeof(arxxv))
			{
				// Every helper receives the same p0 instance, so whatever it writes goes straight
				// into the caller's output; WriteEnum itself neither flushes nor closes the
				// writer.
				xqnwg.nbeak(p0, (arxxv)(object)p1);
			}
			else if (p1.GetType() == typeof(tagvb))
			{
				frtgz.hxncl(p0, (tagvb)(object)p1);
			}
			else if (p1.GetType() == typeof(bssxx))
			{
				wrlku.awgeq(p0, (bssxx)(object)p1);
			}
			else if (p1.GetType() == typeof(dxtmv))
			{
				mmwik.tfebp(p0, (dxtmv)(object)p1);
			}
			else if (p1.GetType() == typeof(vwitg))
			{
				cckcz.xuoon(p0, (vwitg)(object)p1);
			}
			else if (p1.GetType() == typeof(rpagf))
			{
				dhtkc.kiklu(p0, (rpagf)(object)p1);
			}
			else if (p1.GetType() == typeof(jvgfg))
			{
				dhbph.irohm(p0, (jvgfg)(object)p1);
			}
			else if (p1.GetType() == typeof(iznhx))
			{
				zrpvq.bipga(p0, (iznhx)(object)p1);
			}
			else if (p1.GetType() == typeof(oyeop))
			{
				uzvbp.izaru(p0, (oyeop)(object)p1);
			}
			else if (p1.GetType() == typeof(rrfzh))
			{
				owqyb.tdfck(p0, (rrfzh)(object)p1);
			}
			else if (p1.GetType() == typeof(pyxqi))
			{
				hasnt.uzxfo(p0, (pyxqi)(object)p1);
			}
			else if (p1.GetType() == typeof(zllhp))
			{
				vfbjt.aorsk(p0, (zllhp)(object)p1);
			}
			else if (p1.GetType() == typeof(radls))
			{
				pzuig.pjvne(p0, (radls)(object)p1);
			}
			else if (p1.GetType() == typeof(dtvah))
			{
				cqmav.cxcoc(p0, (dtvah)(object)p1);
			}
			else if (p1.GetType() == typeof(hwfqu))
			{
				mkkxh.jisns(p0, (hwfqu)(object)p1);
			}
			else if (p1.GetType() == typeof(xleos))
			{
				ndbcs.ruofv(p0, (xleos)(object)p1);
			}
			else if (p1.GetType() == typeof(gvdcl))
			{
				cpcua.mguok(p0, (gvdcl)(object)p1);
			}
			else if (p1.GetType() == typeof(yhsir))
			{
				ownkn.nvyen(p0, (yhsir)(object)p1);
			}
			else if (p1.GetType() == typeof(yegpi))
			{
				fjtrj.grckp(p0, (yegpi)(object)p1);
			}
			else if (p1.GetType() == typeof(eznam))
			{
				lrccb.tlmqx(p0, (eznam)(object)p1);
			}
			else if (p1.GetType() == typeof(ghplz))
			{
				zpsnq.ugqza(p0, (ghplz)(object)p1);
			}
			else if (p1.GetType() == typeof(eubnb))
			{
				iylly.fuldf(p0, (eubnb)(object)p1);
			}
			else if (p1.GetType() == typeof(rzmes))
			{
				wfhue.podsc(p0, (rzmes)(object)p1);
			}
			else if (p1.GetType() == typeof(wbaoy))
			{
				zuipq.omwrd(p0, (wbaoy)(object)p1);
			}
			else if (p1.GetType() == typeof(mwtgq))
			{
				legrv.kemvn(p0, (mwtgq)(object)p1);
			}
			else if (p1.GetType() == typeof(ktfqb))
			{
				dsyus.kstls(p0, (ktfqb)(object)p1);
			}
			else if (p1.GetType() == typeof(odnzg))
			{
				rhaob.wacgq(p0, (odnzg)(object)p1);
			}
			else if (p1.GetType() == typeof(zefry))
			{
				rdfvb.mtfyn(p0, (zefry)(object)p1);
			}
			else if (p1.GetType() == typeof(hwwoz))
			{
				sngtc.agxfl(p0, (hwwoz)(object)p1);
			}
			else if (p1.GetType() == typeof(cggvt))
			{
				dkdtk.vgrhu(p0, (cggvt)(object)p1);
			}
			else if (p1.GetType() == typeof(ysoqv))
			{
				qhzis.ucnwp(p0, (ysoqv)(object)p1);
			}
			else if (p1.GetType() == typeof(tmxim))
			{
				// If no test matches, control leaves the chain after this last branch without
				// writing anything or throwing. An unlisted enum type therefore produces no
				// output, and the caller gets no signal that it was skipped.
				ivvtg.tidmb(p0, (tmxim)(object)p1);
			}
		}
    }
}

#pragma warning restore 1591
