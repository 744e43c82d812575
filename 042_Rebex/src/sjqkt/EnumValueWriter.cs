/*
 * Writes one enum value into an XmlWriter by choosing a per-enum-type writer method from the
 * value's runtime type. The single static method compares the boxed value's exact type against 128
 * enum types, one after another, and stops at the first match. It unboxes the value to that type
 * and hands it, with the same writer, to a static method on another class, which produces the XML.
 * No state is kept between calls, and only the writer passed in is shared. A value whose type is
 * not in the list produces no output and no error.
 */
namespace sjqkt
{
    /// <summary>
    /// Serializes enum values.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// p0 is the target writer and p1 is the boxed enum value. p1 must not be null, because the
        /// first test calls p1.GetType() and would throw NullReferenceException. This method writes
        /// nothing itself and does not move the writer. Whatever element or attribute context the
        /// writer is in when called is the context the chosen callee receives. Exceptions thrown by
        /// a callee are not caught here, so they reach the caller with the writer left as the
        /// callee left it.
        /// </summary>
        public static void WriteValue(global::System.Xml.XmlWriter p0, global::System.Enum p1)
        {
            // The match is by exact runtime type, not by numeric value. Two different enums that
            // share a number, such as 0, go to different writers, and a plain boxed int never
            // reaches this method because it is not a System.Enum. Enum types cannot be derived
            // from, so this exact comparison chooses the same branch an "is" test would.
            if (p1.GetType() == typeof(lcjyb))
            {
                // The unboxing cast cannot throw here, because the type test just above matched
                // the same enum type. The callee receives the strongly typed value rather than
                // System.Enum.
                gmebe.cpphq(p0, (lcjyb)p1);
                // The return ends the scan at the first match. Later tests cannot match a type
                // that has already matched, but without the return they would still run and waste
                // work. If a type were ever listed twice, only its first branch would run.
                return;
            }

            if (p1.GetType() == typeof(nckcy))
            {
                // Example: for a boxed nckcy value, the lcjyb test fails, this test succeeds,
                // hnazl.ugbzn receives the writer and the unboxed value, and the method returns.
                // Nothing else is written.
                hnazl.ugbzn(p0, (nckcy)p1);
                return;
            }

            if (p1.GetType() == typeof(wdvai))
            {
                notfa.bcner(p0, (wdvai)p1);
                return;
            }

            if (p1.GetType() == typeof(toykr))
            {
                ykrjq.rymdi(p0, (toykr)p1);
                return;
            }

            if (p1.GetType() == typeof(yrzru))
            {
                ccyfb.bdmvu(p0, (yrzru)p1);
                return;
            }

            if (p1.GetType() == typeof(rneqm))
            {
                ovcqa.tvcaw(p0, (rneqm)p1);
                return;
            }

            if (p1.GetType() == typeof(cxxwf))
            {
                ojxsi.nobzr(p0, (cxxwf)p1);
                return;
            }

            if (p1.GetType() == typeof(hnbzj))
            {
                apovp.adskr(p0, (hnbzj)p1);
                return;
            }

            if (p1.GetType() == typeof(pcjco))
            {
                lnlov.bnxnr(p0, (pcjco)p1);
                return;
            }

            // The tests run in source order, so a type's position sets its cost. A value of this
            // type pays for nine failed comparisons before its branch is reached. Reordering the
            // branches changes speed but not which writer is chosen, as long as each type appears
            // once.
            if (p1.GetType() == typeof(loebw))
            {
                kuewz.vfdyu(p0, (loebw)p1);
                return;
            }

            if (p1.GetType() == typeof(eafxo))
            {
                djkxu.eowrv(p0, (eafxo)p1);
                return;
            }

            if (p1.GetType() == typeof(clhwi))
            {
                qfqsp.avbza(p0, (clhwi)p1);
                return;
            }

            if (p1.GetType() == typeof(ahfnh))
            {
                sxmfs.vqvxi(p0, (ahfnh)p1);
                return;
            }

            if (p1.GetType() == typeof(gmkac))
            {
                olgjl.orjgk(p0, (gmkac)p1);
                return;
            }

            if (p1.GetType() == typeof(khwxs))
            {
                oiuph.fpesz(p0, (khwxs)p1);
                return;
            }

            if (p1.GetType() == typeof(xhiyq))
            {
                dkxif.klfvw(p0, (xhiyq)p1);
                return;
            }

            if (p1.GetType() == typeof(ccogr))
            {
                ytzuv.racdd(p0, (ccogr)p1);
                return;
            }

            if (p1.GetType() == typeof(fqzhg))
            {
                ruipc.ehmvm(p0, (fqzhg)p1);
                return;
            }

            if (p1.GetType() == typeof(mmxce))
            {
                sdtkp.cuyjd(p0, (mmxce)p1);
                return;
            }

            // This is the only branch whose enum is named with a full namespace, Rebex.Exchange.
            // The test and the dispatch work exactly as in the other branches.
            if (p1.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // The cast names the same fully qualified type as the test above. If only one of
                // the two were changed, the test could match while the cast targeted a different
                // type, and unboxing would then throw InvalidCastException.
                mbkzm.fdlzo(p0, (global::Rebex.Exchange.SensitivityChoicesType)p1);
                return;
            }

            if (p1.GetType() == typeof(yapnu))
            {
                eysbz.hamsu(p0, (yapnu)p1);
                return;
            }

            if (p1.GetType() == typeof(oizzm))
            {
                ewqiu.urwma(p0, (oizzm)p1);
                return;
            }

            if (p1.GetType() == typeof(vaxqz))
            {
                hhijd.bdoyq(p0, (vaxqz)p1);
                return;
            }

            if (p1.GetType() == typeof(lndqh))
            {
                hbxmc.rsqgh(p0, (lndqh)p1);
                return;
            }

            if (p1.GetType() == typeof(tvfcj))
            {
                chyrz.shfea(p0, (tvfcj)p1);
                return;
            }

            if (p1.GetType() == typeof(pornz))
            {
                pvmxc.dhzdw(p0, (pornz)p1);
                return;
            }

            if (p1.GetType() == typeof(hwifb))
            {
                sibrq.odzuz(p0, (hwifb)p1);
                return;
            }

            if (p1.GetType() == typeof(rqlxo))
            {
                uikey.sohxa(p0, (rqlxo)p1);
                return;
            }

            if (p1.GetType() == typeof(dvfzm))
            {
                ubaqv.xwbyo(p0, (dvfzm)p1);
                return;
            }

            if (p1.GetType() == typeof(kisqc))
            {
                hepmh.jwnad(p0, (kisqc)p1);
                return;
            }

            if (p1.GetType() == typeof(lhqnc))
            {
                tjbig.vpqbv(p0, (lhqnc)p1);
                return;
            }

            if (p1.GetType() == typeof(pscyn))
            {
                sntfg.hynev(p0, (pscyn)p1);
                return;
            }

            if (p1.GetType() == typeof(cxens))
            {
                klmbs.akakg(p0, (cxens)p1);
                return;
            }

            // Every branch has the same two-argument form. The writer goes first and is passed on
            // unchanged, and the enum value, cast to the type just tested, goes second. To support
            // a new enum, add a branch of this form with its own test, cast and call. If the
            // branch is left out, values of the new type are dropped without any error.
            if (p1.GetType() == typeof(jtxwz))
            {
                xccet.livhz(p0, (jtxwz)p1);
                return;
            }

            if (p1.GetType() == typeof(rmhgp))
            {
                djjfc.ngeyk(p0, (rmhgp)p1);
                return;
            }

            if (p1.GetType() == typeof(zrefd))
            {
                nuawt.uszno(p0, (zrefd)p1);
                return;
            }

            if (p1.GetType() == typeof(jgevr))
            {
                rsjig.csoil(p0, (jgevr)p1);
                return;
            }

            if (p1.GetType() == typeof(mfoco))
            {
                aihii.delzf(p0, (mfoco)p1);
                return;
            }

            if (p1.GetType() == typeof(xnblc))
            {
                owpjd.llkwn(p0, (xnblc)p1);
                return;
            }

            if (p1.GetType() == typeof(rgvbc))
            {
                nxndx.yorqk(p0, (rgvbc)p1);
                return;
            }

            if (p1.GetType() == typeof(pwpoy))
            {
                dlxdq.ioafu(p0, (pwpoy)p1);
                return;
            }

            if (p1.GetType() == typeof(hkrzb))
            {
                qcazk.xiapc(p0, (hkrzb)p1);
                return;
            }

            if (p1.GetType() == typeof(ejvnk))
            {
                ontzu.zufev(p0, (ejvnk)p1);
                return;
            }

            if (p1.GetType() == typeof(xnxkp))
            {
                oejny.kqzfg(p0, (xnxkp)p1);
                return;
            }

            if (p1.GetType() == typeof(ljgjn))
            {
                wiube.pccxa(p0, (ljgjn)p1);
                return;
            }

            if (p1.GetType() == typeof(zouem))
            {
                zeyzq.dhzfn(p0, (zouem)p1);
                return;
            }

            if (p1.GetType() == typeof(wvhca))
            {
                dxdmp.zestp(p0, (wvhca)p1);
                return;
            }

            if (p1.GetType() == typeof(oatqh))
            {
                czpyf.kblpk(p0, (oatqh)p1);
                return;
            }

            if (p1.GetType() == typeof(qmjpv))
            {
                zyoti.xesvo(p0, (qmjpv)p1);
                return;
            }

            if (p1.GetType() == typeof(tnqxd))
            {
                iubra.kwdjy(p0, (tnqxd)p1);
                return;
            }

            if (p1.GetType() == typeof(sknzh))
            {
                cumhs.penmj(p0, (sknzh)p1);
                return;
            }

            if (p1.GetType() == typeof(bpkmi))
            {
                beixe.spmks(p0, (bpkmi)p1);
                return;
            }

            if (p1.GetType() == typeof(wnhpg))
            {
                dhgxq.fkabw(p0, (wnhpg)p1);
                return;
            }

            if (p1.GetType() == typeof(gvfde))
            {
                toupo.faphx(p0, (gvfde)p1);
                return;
            }

            if (p1.GetType() == typeof(bydfe))
            {
                zoclk.bpvup(p0, (bydfe)p1);
                return;
            }

            if (p1.GetType() == typeof(toaqt))
            {
                txtxi.ghxxi(p0, (toaqt)p1);
                return;
            }

            if (p1.GetType() == typeof(vkcjn))
            {
                wirxy.jnktm(p0, (vkcjn)p1);
                return;
            }

            if (p1.GetType() == typeof(unjjb))
            {
                ptbcv.dseiy(p0, (unjjb)p1);
                return;
            }

            if (p1.GetType() == typeof(dxcdm))
            {
                htpgu.tjqfw(p0, (dxcdm)p1);
                return;
            }

            if (p1.GetType() == typeof(klgmj))
            {
                kijgt.qlszs(p0, (klgmj)p1);
                return;
            }

            if (p1.GetType() == typeof(irnlg))
            {
                rzkdg.dixyh(p0, (irnlg)p1);
                return;
            }

            if (p1.GetType() == typeof(gofyg))
            {
                yyuar.oxkpb(p0, (gofyg)p1);
                return;
            }

            if (p1.GetType() == typeof(qpyot))
            {
                alcoy.pownu(p0, (qpyot)p1);
                return;
            }

            // Each branch pairs one enum type with one static method on one class. The method name
            // alone does not show which enum it handles, so the pairing in this list is the only
            // record of it. When a branch is edited, the typeof in the test and the type in the
            // cast must stay identical.
            if (p1.GetType() == typeof(zpuvq))
            {
                dpedw.iceyn(p0, (zpuvq)p1);
                return;
            }

            if (p1.GetType() == typeof(ulyzu))
            {
                iyxcj.avlpg(p0, (ulyzu)p1);
                return;
            }

            if (p1.GetType() == typeof(zfexm))
            {
                qapgv.ktbdv(p0, (zfexm)p1);
                return;
            }

            if (p1.GetType() == typeof(gbthu))
            {
                dssvy.pkpaq(p0, (gbthu)p1);
                return;
            }

            if (p1.GetType() == typeof(tmdvd))
            {
                kazar.wjtfk(p0, (tmdvd)p1);
                return;
            }

            if (p1.GetType() == typeof(kxfal))
            {
                qyumi.yzuqe(p0, (kxfal)p1);
                return;
            }

            if (p1.GetType() == typeof(tgfjr))
            {
                hpwpe.bftdi(p0, (tgfjr)p1);
                return;
            }

            if (p1.GetType() == typeof(rluqo))
            {
                iyoex.izuvl(p0, (rluqo)p1);
                return;
            }

            if (p1.GetType() == typeof(mnbhl))
            {
                tmfsy.mqelj(p0, (mnbhl)p1);
                return;
            }

            if (p1.GetType() == typeof(pejzx))
            {
                sayvf.zmvjm(p0, (pejzx)p1);
                return;
            }

            if (p1.GetType() == typeof(phxdm))
            {
                drrcg.zjacl(p0, (phxdm)p1);
                return;
            }

            if (p1.GetType() == typeof(fpcbs))
            {
                pyksi.mlaeu(p0, (fpcbs)p1);
                return;
            }

            if (p1.GetType() == typeof(lplww))
            {
                earvy.grccg(p0, (lplww)p1);
                return;
            }

            if (p1.GetType() == typeof(wchfj))
            {
                xnlzj.nodhm(p0, (wchfj)p1);
                return;
            }

            if (p1.GetType() == typeof(mbspd))
            {
                yyici.rfaxc(p0, (mbspd)p1);
                return;
            }

            if (p1.GetType() == typeof(szbfp))
            {
                vxnnm.zcsyd(p0, (szbfp)p1);
                return;
            }

            if (p1.GetType() == typeof(ptmyi))
            {
                sktvm.orqxa(p0, (ptmyi)p1);
                return;
            }

            if (p1.GetType() == typeof(yvmtc))
            {
                swfbx.byvmz(p0, (yvmtc)p1);
                return;
            }

            if (p1.GetType() == typeof(cxonx))
            {
                lapqm.skzkx(p0, (cxonx)p1);
                return;
            }

            if (p1.GetType() == typeof(tvmss))
            {
                kvuhv.ctzny(p0, (tvmss)p1);
                return;
            }

            if (p1.GetType() == typeof(shbci))
            {
                psbhg.psrsa(p0, (shbci)p1);
                return;
            }

            if (p1.GetType() == typeof(pjpgi))
            {
                lywgd.ujhfn(p0, (pjpgi)p1);
                return;
            }

            if (p1.GetType() == typeof(cfxkt))
            {
                asqpn.ipwoy(p0, (cfxkt)p1);
                return;
            }

            if (p1.GetType() == typeof(gzuxr))
            {
                iuadx.cxqjk(p0, (gzuxr)p1);
                return;
            }

            if (p1.GetType() == typeof(xmypb))
            {
                gqduf.cmien(p0, (xmypb)p1);
                return;
            }

            if (p1.GetType() == typeof(meacx))
            {
                ttizq.qgyiz(p0, (meacx)p1);
                return;
            }

            if (p1.GetType() == typeof(kxwpe))
            {
                exdfy.bglxr(p0, (kxwpe)p1);
                return;
            }

            if (p1.GetType() == typeof(zrnrp))
            {
                ayizu.bjxog(p0, (zrnrp)p1);
                return;
            }

            if (p1.GetType() == typeof(mtewn))
            {
                rbwxt.sbjbv(p0, (mtewn)p1);
                return;
            }

            // A value whose type matches late in the list still costs one GetType call and one
            // comparison for every earlier branch. Hot-path callers that write enums near the end
            // of the list pay the most.
            if (p1.GetType() == typeof(asyxh))
            {
                prygf.jcvnp(p0, (asyxh)p1);
                return;
            }

            if (p1.GetType() == typeof(ffrtf))
            {
                vyqpw.frtuo(p0, (ffrtf)p1);
                return;
            }

            if (p1.GetType() == typeof(efpko))
            {
                qqrmh.patbc(p0, (efpko)p1);
                return;
            }

            if (p1.GetType() == typeof(xftxa))
            {
                ltdht.umnww(p0, (xftxa)p1);
                return;
            }

            if (p1.GetType() == typeof(xabjz))
            {
                tccer.tmqyy(p0, (xabjz)p1);
                return;
            }

            if (p1.GetType() == typeof(pbsla))
            {
                makrh.rxqvp(p0, (pbsla)p1);
                return;
            }

            if (p1.GetType() == typeof(tdytu))
            {
                muhsj.axhgf(p0, (tdytu)p1);
                return;
            }

            if (p1.GetType() == typeof(ajdmj))
            {
                wkgoz.dqsnp(p0, (ajdmj)p1);
                return;
            }

            if (p1.GetType() == typeof(tkohk))
            {
                bwwij.aosfe(p0, (tkohk)p1);
                return;
            }

            if (p1.GetType() == typeof(azxss))
            {
                cqrsp.kcauw(p0, (azxss)p1);
                return;
            }

            if (p1.GetType() == typeof(zjtyu))
            {
                yzkvm.cunkb(p0, (zjtyu)p1);
                return;
            }

            if (p1.GetType() == typeof(errjm))
            {
                trimy.arxan(p0, (errjm)p1);
                return;
            }

            if (p1.GetType() == typeof(tfaao))
            {
                dybnb.ufomi(p0, (tfaao)p1);
                return;
            }

            if (p1.GetType() == typeof(inyfb))
            {
                virnp.qulmy(p0, (inyfb)p1);
                return;
            }

            if (p1.GetType() == typeof(exlhp))
            {
                xeawn.hryux(p0, (exlhp)p1);
                return;
            }

            if (p1.GetType() == typeof(frlgv))
            {
                zzygp.arhfd(p0, (frlgv)p1);
                return;
            }

            if (p1.GetType() == typeof(rufap))
            {
                hhuwm.slywu(p0, (rufap)p1);
                return;
            }

            if (p1.GetType() == typeof(gaepc))
            {
                tlvxs.uxqla(p0, (gaepc)p1);
                return;
            }

            if (p1.GetType() == typeof(xybmp))
            {
                sckqg.nrfio(p0, (xybmp)p1);
                return;
            }

            if (p1.GetType() == typeof(eyhcv))
            {
                wznke.iwgcm(p0, (eyhcv)p1);
                return;
            }

            if (p1.GetType() == typeof(ilgfv))
            {
                uuqqz.ftvwd(p0, (ilgfv)p1);
                return;
            }

            if (p1.GetType() == typeof(uhdsj))
            {
                mziqx.rxogy(p0, (uhdsj)p1);
                return;
            }

            if (p1.GetType() == typeof(nyniz))
            {
                ilnjx.lxvab(p0, (nyniz)p1);
                return;
            }

            if (p1.GetType() == typeof(kfuxw))
            {
                umsau.yrrrj(p0, (kfuxw)p1);
                return;
            }

            if (p1.GetType() == typeof(cbeux))
            {
                jjwsu.ankyf(p0, (cbeux)p1);
                return;
            }

            if (p1.GetType() == typeof(veeha))
            {
                vxdms.lervk(p0, (veeha)p1);
                return;
            }

            if (p1.GetType() == typeof(hzkva))
            {
                sypgs.ivtty(p0, (hzkva)p1);
                return;
            }

            if (p1.GetType() == typeof(wzpwe))
            {
                imgrb.rufda(p0, (wzpwe)p1);
                return;
            }

            if (p1.GetType() == typeof(epvri))
            {
                janok.jdsnv(p0, (epvri)p1);
                return;
            }

            if (p1.GetType() == typeof(nlsny))
            {
                aiatn.npqun(p0, (nlsny)p1);
                return;
            }

            if (p1.GetType() == typeof(htsmg))
            {
                xiwjh.npxnp(p0, (htsmg)p1);
                return;
            }

            if (p1.GetType() == typeof(xutse))
            {
                frovk.rapzg(p0, (xutse)p1);
                return;
            }

            if (p1.GetType() == typeof(ksbbr))
            {
                jocwi.nllbo(p0, (ksbbr)p1);
                return;
            }

            if (p1.GetType() == typeof(qtdai))
            {
                bqfam.qrkhe(p0, (qtdai)p1);
                return;
            }

            if (p1.GetType() == typeof(legjl))
            {
                bxgcu.dyzxe(p0, (legjl)p1);
                return;
            }

            // This is the last test, and its branch has no return because the method ends right
            // after it anyway. A matched jtxwc value is written, and then control leaves the
            // method the same way a failed match does.
            if (p1.GetType() == typeof(jtxwc))
            {
                // Example of a value with no match: a boxed System.DayOfWeek fails all 128 tests,
                // so the method returns without calling any writer method. The XML output then has
                // no trace of the value, and the caller gets no signal that it was skipped.
                gftdg.vbcno(p0, (jtxwc)p1);
            }
        }
    }
}
