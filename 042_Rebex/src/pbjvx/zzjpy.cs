/*
 * Writes an enumeration value through an XmlWriter by choosing a handler from the value's exact
 * runtime type. The single method checks the value against a chain of enum types, one after
 * another. On the first match it unboxes the value to that type and passes it, with the same
 * writer, to a static method of a companion class. The writer is never used directly here, so
 * whatever ends up in the XML comes from the chosen handler. A value whose type is not in the
 * chain falls through every test, and the call returns without writing anything and without
 * raising an error.
 */
namespace pbjvx
{
    using System;
    using System.Xml;

    /// <summary>
    /// Has no fields and no instance members. Calls share no state through this class and need no
    /// setup or particular order before kbdnt is used.
    /// </summary>
    internal class zzjpy
    {
        /// <summary>
        /// Takes the value boxed as System.Enum so that one entry point serves every enum type in
        /// the chain; a caller passing a concrete enum value boxes it on conversion. A null value
        /// throws NullReferenceException at the first GetType call, before any handler runs. The
        /// writer is passed on without any check, so a null writer only has an effect inside
        /// whichever handler is reached.
        /// </summary>
        public static void kbdnt(XmlWriter writer, Enum value)
        {
            // Compares Type objects for exact equality instead of using is or as. Enum types
            // cannot be derived from, so exact equality selects the same branch a type test would.
            // Each branch calls GetType again, and the chain has 128 tests. A value of the first
            // type costs one comparison, while a value of the last type costs all 128.
            if (value.GetType() == typeof(umnff))
            {
                // The cast unboxes the Enum back to its concrete type. It cannot fail here,
                // because the test just above has shown the runtime type is exactly umnff. The
                // writer is handed over unchanged, so the handler continues from whatever position
                // the caller left the writer at.
                cnipd.edgqe(writer, (umnff)value);
            }
            else if (value.GetType() == typeof(wyddz))
            {
                sfncf.qzqwr(writer, (wyddz)value);
            }
            else if (value.GetType() == typeof(wkyzv))
            {
                dxurc.ojmzq(writer, (wkyzv)value);
            }
            else if (value.GetType() == typeof(mzmsm))
            {
                ujgsj.euopo(writer, (mzmsm)value);
            }
            else if (value.GetType() == typeof(joriv))
            {
                wawvn.osach(writer, (joriv)value);
            }
            else if (value.GetType() == typeof(knplt))
            {
                irijw.lxhwc(writer, (knplt)value);
            }
            else if (value.GetType() == typeof(ucfyc))
            {
                sekct.vzykg(writer, (ucfyc)value);
            }
            else if (value.GetType() == typeof(qyjjy))
            {
                vsmaf.rghqz(writer, (qyjjy)value);
            }
            else if (value.GetType() == typeof(vnwac))
            {
                krqtw.oqmep(writer, (vnwac)value);
            }
            else if (value.GetType() == typeof(nyfji))
            {
                wedbh.krtyz(writer, (nyfji)value);
            }
            else if (value.GetType() == typeof(fpkce))
            {
                ibvqh.owlev(writer, (fpkce)value);
            }
            else if (value.GetType() == typeof(tnium))
            {
                sodgu.yeflz(writer, (tnium)value);
            }
            else if (value.GetType() == typeof(tijyw))
            {
                wfhxl.bryiz(writer, (tijyw)value);
            }
            else if (value.GetType() == typeof(vjiiz))
            {
                suduc.pbcfk(writer, (vjiiz)value);
            }
            else if (value.GetType() == typeof(upbkg))
            {
                alinh.oqryu(writer, (upbkg)value);
            }
            else if (value.GetType() == typeof(wjzpv))
            {
                dfpei.zymwl(writer, (wjzpv)value);
            }
            else if (value.GetType() == typeof(ejlwn))
            {
                qmwxq.vbcow(writer, (ejlwn)value);
            }
            else if (value.GetType() == typeof(qbrvj))
            {
                mctsx.gczng(writer, (qbrvj)value);
            }
            else if (value.GetType() == typeof(fzmgg))
            {
                eoehf.erfgg(writer, (fzmgg)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                lxnjk.upizg(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(afxme))
            {
                ggrrv.xtnlu(writer, (afxme)value);
            }
            else if (value.GetType() == typeof(knwrb))
            {
                ujday.aespq(writer, (knwrb)value);
            }
            else if (value.GetType() == typeof(jaovc))
            {
                qzyyu.vvkhj(writer, (jaovc)value);
            }
            else if (value.GetType() == typeof(wcwft))
            {
                ymoey.ovdlp(writer, (wcwft)value);
            }
            else if (value.GetType() == typeof(ladkr))
            {
                qpxpp.dmdlc(writer, (ladkr)value);
            }
            else if (value.GetType() == typeof(nqcew))
            {
                ljjll.kzjtq(writer, (nqcew)value);
            }
            else if (value.GetType() == typeof(bywcs))
            {
                kgalc.xxgpn(writer, (bywcs)value);
            }
            else if (value.GetType() == typeof(gewqp))
            {
                coghv.pfxqb(writer, (gewqp)value);
            }
            else if (value.GetType() == typeof(cwsng))
            {
                bsnub.eeyun(writer, (cwsng)value);
            }
            else if (value.GetType() == typeof(scior))
            {
                xqwxl.xnazq(writer, (scior)value);
            }
            else if (value.GetType() == typeof(jryot))
            {
                xzark.nvtez(writer, (jryot)value);
            }
            else if (value.GetType() == typeof(jxgtd))
            {
                btume.zrbvq(writer, (jxgtd)value);
            }
            else if (value.GetType() == typeof(pbeke))
            {
                tnxdu.xtjgb(writer, (pbeke)value);
            }
            else if (value.GetType() == typeof(mhkzn))
            {
                yfhxi.vekxw(writer, (mhkzn)value);
            }
            else if (value.GetType() == typeof(pcqxa))
            {
                kqfxo.jrnpq(writer, (pcqxa)value);
            }
            else if (value.GetType() == typeof(gwnyd))
            {
                rmipj.lgify(writer, (gwnyd)value);
            }
            else if (value.GetType() == typeof(hyqru))
            {
                mwkfh.tjwfx(writer, (hyqru)value);
            }
            else if (value.GetType() == typeof(xmwte))
            {
                gzujq.lqfre(writer, (xmwte)value);
            }
            else if (value.GetType() == typeof(qeese))
            {
                vavgo.duqen(writer, (qeese)value);
            }
            else if (value.GetType() == typeof(tsbmi))
            {
                zymjp.vznae(writer, (tsbmi)value);
            }
            else if (value.GetType() == typeof(bxpvq))
            {
                orzhl.tdevn(writer, (bxpvq)value);
            }
            else if (value.GetType() == typeof(ccgup))
            {
                zsncr.vkdbk(writer, (ccgup)value);
            }
            else if (value.GetType() == typeof(mzikc))
            {
                uxifo.darqh(writer, (mzikc)value);
            }
            else if (value.GetType() == typeof(tzsdd))
            {
                vqlmm.arygj(writer, (tzsdd)value);
            }
            else if (value.GetType() == typeof(aaknb))
            {
                bjrvz.vowiu(writer, (aaknb)value);
            }
            else if (value.GetType() == typeof(szznz))
            {
                krfkl.dkpub(writer, (szznz)value);
            }
            else if (value.GetType() == typeof(cjkpk))
            {
                budad.ppvxj(writer, (cjkpk)value);
            }
            else if (value.GetType() == typeof(aqgtf))
            {
                rggwc.zdmjg(writer, (aqgtf)value);
            }
            else if (value.GetType() == typeof(dhgbb))
            {
                aeugx.kebyy(writer, (dhgbb)value);
            }
            else if (value.GetType() == typeof(arsdg))
            {
                aofno.rkwrj(writer, (arsdg)value);
            }
            else if (value.GetType() == typeof(tykbv))
            {
                dmhze.qysci(writer, (tykbv)value);
            }
            else if (value.GetType() == typeof(hwnfz))
            {
                jlpws.bmacz(writer, (hwnfz)value);
            }
            else if (value.GetType() == typeof(ulsbu))
            {
                terjc.tcoqx(writer, (ulsbu)value);
            }
            else if (value.GetType() == typeof(ovixo))
            {
                xgeco.mpmsv(writer, (ovixo)value);
            }
            else if (value.GetType() == typeof(arvmi))
            {
                qpton.maxuw(writer, (arvmi)value);
            }
            else if (value.GetType() == typeof(awtjh))
            {
                fbpri.ocxfl(writer, (awtjh)value);
            }
            else if (value.GetType() == typeof(ecvai))
            {
                ypuru.xjete(writer, (ecvai)value);
            }
            else if (value.GetType() == typeof(ilogs))
            {
                lyxhi.bnsdo(writer, (ilogs)value);
            }
            else if (value.GetType() == typeof(ncbhn))
            {
                rdspp.bsojn(writer, (ncbhn)value);
            }
            else if (value.GetType() == typeof(bktie))
            {
                uyavy.lmgnl(writer, (bktie)value);
            }
            else if (value.GetType() == typeof(eqqxi))
            {
                tacob.ghhal(writer, (eqqxi)value);
            }
            else if (value.GetType() == typeof(vhhdf))
            {
                njokg.vpkht(writer, (vhhdf)value);
            }
            else if (value.GetType() == typeof(cbbqb))
            {
                // Only the value's type is examined, never its numeric content. A value outside
                // the named members of its enum, such as an integer cast to the enum or a
                // combination of flag bits, still matches its branch. The handler alone decides
                // what is written for such a value.
                ettnl.mahkn(writer, (cbbqb)value);
            }
            else if (value.GetType() == typeof(lrlbe))
            {
                qnvsi.dyxvj(writer, (lrlbe)value);
            }
            else if (value.GetType() == typeof(czail))
            {
                angfo.prsuo(writer, (czail)value);
            }
            else if (value.GetType() == typeof(mqmmk))
            {
                jlzni.psjkp(writer, (mqmmk)value);
            }
            else if (value.GetType() == typeof(dmbah))
            {
                ejggk.rsrmc(writer, (dmbah)value);
            }
            else if (value.GetType() == typeof(pwyos))
            {
                lebva.jpcgl(writer, (pwyos)value);
            }
            else if (value.GetType() == typeof(kycnp))
            {
                hlaee.umjrj(writer, (kycnp)value);
            }
            else if (value.GetType() == typeof(bwlqw))
            {
                epeop.durpi(writer, (bwlqw)value);
            }
            else if (value.GetType() == typeof(cywkc))
            {
                xcrpv.sikfg(writer, (cywkc)value);
            }
            else if (value.GetType() == typeof(hwchd))
            {
                amjzp.wsxrm(writer, (hwchd)value);
            }
            else if (value.GetType() == typeof(ewdtl))
            {
                nooxg.rbbfa(writer, (ewdtl)value);
            }
            else if (value.GetType() == typeof(wbuml))
            {
                hgxji.zcehy(writer, (wbuml)value);
            }
            else if (value.GetType() == typeof(aeaxg))
            {
                cirol.zbsqu(writer, (aeaxg)value);
            }
            else if (value.GetType() == typeof(gifsg))
            {
                algac.zsxot(writer, (gifsg)value);
            }
            else if (value.GetType() == typeof(aqnww))
            {
                deaaf.kqxag(writer, (aqnww)value);
            }
            else if (value.GetType() == typeof(wirip))
            {
                owlxa.cfvht(writer, (wirip)value);
            }
            else if (value.GetType() == typeof(byput))
            {
                tasxa.desvb(writer, (byput)value);
            }
            else if (value.GetType() == typeof(fjvjq))
            {
                lulta.xjmnl(writer, (fjvjq)value);
            }
            else if (value.GetType() == typeof(rrdru))
            {
                acwke.uqsim(writer, (rrdru)value);
            }
            else if (value.GetType() == typeof(ysith))
            {
                fodmf.iplmc(writer, (ysith)value);
            }
            else if (value.GetType() == typeof(sbwms))
            {
                exhrb.ebfpz(writer, (sbwms)value);
            }
            else if (value.GetType() == typeof(vsebz))
            {
                pnjks.mdhwr(writer, (vsebz)value);
            }
            else if (value.GetType() == typeof(kvdni))
            {
                // Every call passes the same writer reference it received. If a handler throws,
                // for example from the writer, the exception leaves kbdnt directly, and no later
                // branch is tried.
                yxqfv.nfxad(writer, (kvdni)value);
            }
            else if (value.GetType() == typeof(ybbno))
            {
                uzsju.nhrel(writer, (ybbno)value);
            }
            else if (value.GetType() == typeof(xsixg))
            {
                mitgo.urfoz(writer, (xsixg)value);
            }
            else if (value.GetType() == typeof(eikot))
            {
                uuarr.darjk(writer, (eikot)value);
            }
            else if (value.GetType() == typeof(xmseo))
            {
                fmhya.geopi(writer, (xmseo)value);
            }
            else if (value.GetType() == typeof(caces))
            {
                iismb.kjrmt(writer, (caces)value);
            }
            else if (value.GetType() == typeof(brbih))
            {
                tnooh.ymauq(writer, (brbih)value);
            }
            else if (value.GetType() == typeof(pdszv))
            {
                smujt.nsyhc(writer, (pdszv)value);
            }
            else if (value.GetType() == typeof(csjph))
            {
                pcxks.cvtzk(writer, (csjph)value);
            }
            else if (value.GetType() == typeof(tgzin))
            {
                ufaon.gxjiy(writer, (tgzin)value);
            }
            else if (value.GetType() == typeof(tzpcv))
            {
                uoxaa.trdif(writer, (tzpcv)value);
            }
            else if (value.GetType() == typeof(blfvw))
            {
                jvlpe.czqop(writer, (blfvw)value);
            }
            else if (value.GetType() == typeof(vtelj))
            {
                tmish.wqtwh(writer, (vtelj)value);
            }
            else if (value.GetType() == typeof(czpse))
            {
                kqvxc.abzuj(writer, (czpse)value);
            }
            else if (value.GetType() == typeof(dmfou))
            {
                cgewe.qiikf(writer, (dmfou)value);
            }
            else if (value.GetType() == typeof(ynqzd))
            {
                cqhgc.qzicm(writer, (ynqzd)value);
            }
            else if (value.GetType() == typeof(vgueo))
            {
                mrwcd.mqvpf(writer, (vgueo)value);
            }
            else if (value.GetType() == typeof(abeti))
            {
                pxzsj.cjvet(writer, (abeti)value);
            }
            else if (value.GetType() == typeof(oskcg))
            {
                lphdm.uqqqz(writer, (oskcg)value);
            }
            else if (value.GetType() == typeof(vzrmz))
            {
                hoxfx.yutgl(writer, (vzrmz)value);
            }
            else if (value.GetType() == typeof(yjeer))
            {
                janxy.jxuem(writer, (yjeer)value);
            }
            else if (value.GetType() == typeof(azgyg))
            {
                hbqsg.giehp(writer, (azgyg)value);
            }
            else if (value.GetType() == typeof(gufsc))
            {
                vkgui.wdpwy(writer, (gufsc)value);
            }
            else if (value.GetType() == typeof(vjnsa))
            {
                fvjaf.fxjdq(writer, (vjnsa)value);
            }
            else if (value.GetType() == typeof(utceu))
            {
                nbhux.ojnog(writer, (utceu)value);
            }
            else if (value.GetType() == typeof(wjvfd))
            {
                azzax.amups(writer, (wjvfd)value);
            }
            else if (value.GetType() == typeof(ywrjk))
            {
                zzrgb.gknsl(writer, (ywrjk)value);
            }
            else if (value.GetType() == typeof(zvxsq))
            {
                riehv.nmhht(writer, (zvxsq)value);
            }
            else if (value.GetType() == typeof(muvzc))
            {
                jybhj.jwxmz(writer, (muvzc)value);
            }
            else if (value.GetType() == typeof(rnnbi))
            {
                wecfx.lezns(writer, (rnnbi)value);
            }
            else if (value.GetType() == typeof(ssxta))
            {
                qbjdn.oyjrx(writer, (ssxta)value);
            }
            else if (value.GetType() == typeof(ghbut))
            {
                qoeih.vukpp(writer, (ghbut)value);
            }
            else if (value.GetType() == typeof(iijzi))
            {
                zysvu.kmxwz(writer, (iijzi)value);
            }
            else if (value.GetType() == typeof(xgvry))
            {
                acqtv.khlhl(writer, (xgvry)value);
            }
            else if (value.GetType() == typeof(dgjbp))
            {
                pxhoq.coyzg(writer, (dgjbp)value);
            }
            else if (value.GetType() == typeof(fozml))
            {
                dirlk.lfcof(writer, (fozml)value);
            }
            else if (value.GetType() == typeof(wdjhl))
            {
                jxvvv.dozuz(writer, (wdjhl)value);
            }
            else if (value.GetType() == typeof(ewxky))
            {
                ieuwh.lwgzf(writer, (ewxky)value);
            }
            else if (value.GetType() == typeof(tihef))
            {
                ozeiz.zmhjb(writer, (tihef)value);
            }
            else if (value.GetType() == typeof(gtoba))
            {
                zwhrz.lrpfh(writer, (gtoba)value);
            }
            else if (value.GetType() == typeof(xhhkb))
            {
                wngks.rpgrk(writer, (xhhkb)value);
            }
            else if (value.GetType() == typeof(bojir))
            {
                stdwi.yohej(writer, (bojir)value);
            }
            else if (value.GetType() == typeof(hczxu))
            {
                vbgtd.xcicx(writer, (hczxu)value);
            }
            else if (value.GetType() == typeof(mqgod))
            {
                // Reached only after the 127 earlier comparisons have all failed, so this handler,
                // vygnh.fwhzr, is the most expensive one to reach through the dispatch. After it
                // returns, kbdnt returns with the writer in whatever state the handler left it.
                vygnh.fwhzr(writer, (mqgod)value);
            }
        }

    }
}
