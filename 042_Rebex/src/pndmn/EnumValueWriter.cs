/*
 * Routes a boxed enum value to a per-enum static helper, which receives the XmlWriter and the
 * value cast back to its own enum type. The single method Write reads the value's runtime type
 * once. It then compares that type against a fixed chain of 128 enum types in order. The first
 * equal type gets its helper call and the method returns at once. No state is kept between calls,
 * so whatever a helper does happens on the writer the caller passed in. A value whose type matches
 * none of the branches reaches the end of the chain, and the method returns without calling
 * anything or throwing.
 */
namespace pndmn {
    /// <summary>
    /// Has no fields and only the static Write, so an instance would carry no state; callers use
    /// the type name directly.
    /// </summary>
    internal class EnumValueWriter {
        /// <summary>
        /// Precondition: value must be non-null. The first statement calls GetType on it, and a
        /// null reference there throws NullReferenceException before any branch is tested. The
        /// writer is not checked here. It is handed on unchanged to whichever helper matches, so
        /// the writer's current position at call time is where that helper works.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, System.Enum value) {
            // Because value is typed System.Enum, GetType returns the concrete enum type of the
            // boxed value, and that type is what each branch compares against. Reading it once and
            // reusing it keeps every test below a plain equality check on Type objects, with no
            // fresh GetType call per branch.
            System.Type type = value.GetType();
            // Comparison is by exact type equality rather than an is-test. Enum types are sealed,
            // so the two would agree, and equality also shows that the cast on the next line
            // cannot fail. Branch order decides precedence: the first equal type wins and later
            // branches are not examined. The chain is linear, so a type near the bottom pays one
            // failed comparison for each branch above it.
            if (type == typeof(cjejf)) {
                // The cast unboxes value to cjejf. It cannot fail, because the branch has just
                // proven the runtime type is exactly cjejf. The helper therefore gets a typed enum
                // rather than a System.Enum it would have to inspect again.
                sbvml.dtznm(writer, (cjejf)value);
                // The return stops the scan after the one helper call. Each branch except the last
                // ends this way, so one value triggers at most one helper. Removing a return would
                // let control continue into the remaining comparisons. That would only cost time,
                // unless the same type were listed again further down, in which case its second
                // helper would also run.
                return;
            }
            if (type == typeof(nrcrc)) {
                nsyrd.cuzio(writer, (nrcrc)value);
                return;
            }
            if (type == typeof(cqwdc)) {
                mvbcd.sanjr(writer, (cqwdc)value);
                return;
            }
            if (type == typeof(xwdjd)) {
                odpdq.uxruq(writer, (xwdjd)value);
                return;
            }
            if (type == typeof(plnym)) {
                zcvia.bxnnw(writer, (plnym)value);
                return;
            }
            if (type == typeof(wtyuk)) {
                etsuq.kioti(writer, (wtyuk)value);
                return;
            }
            if (type == typeof(fakrx)) {
                vyckc.yvrzw(writer, (fakrx)value);
                return;
            }
            if (type == typeof(ycvfc)) {
                livmw.ptgdt(writer, (ycvfc)value);
                return;
            }
            if (type == typeof(bckyy)) {
                awzat.wziea(writer, (bckyy)value);
                return;
            }
            if (type == typeof(vggre)) {
                djiak.orhhs(writer, (vggre)value);
                return;
            }
            if (type == typeof(flnec)) {
                fpqoh.wvdmz(writer, (flnec)value);
                return;
            }
            if (type == typeof(tirqk)) {
                hengm.xwoue(writer, (tirqk)value);
                return;
            }
            if (type == typeof(negyg)) {
                eqrrz.byrgr(writer, (negyg)value);
                return;
            }
            if (type == typeof(dfdrf)) {
                ctbyp.qxijf(writer, (dfdrf)value);
                return;
            }
            if (type == typeof(zhvbs)) {
                ovawa.sudwl(writer, (zhvbs)value);
                return;
            }
            if (type == typeof(hftvo)) {
                fcjja.gjbww(writer, (hftvo)value);
                return;
            }
            if (type == typeof(adclo)) {
                ittic.liday(writer, (adclo)value);
                return;
            }
            if (type == typeof(pxrcq)) {
                csagy.jxtzh(writer, (pxrcq)value);
                return;
            }
            if (type == typeof(rhbiu)) {
                gzqsx.fbdbq(writer, (rhbiu)value);
                return;
            }
            // This enum is named through its full namespace, Rebex.Exchange, rather than by a
            // short name like the other branches. It is still tested, unboxed and dispatched
            // exactly like the rest. Its place in the chain only affects how many comparisons
            // precede it: 19 branches come before it, so a value of this type is matched on the
            // 20th test.
            if (type == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                rcibm.doobi(writer, (Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            if (type == typeof(bdvqo)) {
                wmspi.ssefe(writer, (bdvqo)value);
                return;
            }
            if (type == typeof(nwntg)) {
                buzwx.ydvgz(writer, (nwntg)value);
                return;
            }
            if (type == typeof(vyarp)) {
                lngwc.ntwcu(writer, (vyarp)value);
                return;
            }
            if (type == typeof(muxmn)) {
                zirid.soodf(writer, (muxmn)value);
                return;
            }
            if (type == typeof(olnyu)) {
                wvszf.hfdvz(writer, (olnyu)value);
                return;
            }
            if (type == typeof(baxzr)) {
                flevx.xcune(writer, (baxzr)value);
                return;
            }
            if (type == typeof(nbjjq)) {
                nstow.cofoo(writer, (nbjjq)value);
                return;
            }
            if (type == typeof(yucsr)) {
                fcvhj.txbwc(writer, (yucsr)value);
                return;
            }
            if (type == typeof(onbeo)) {
                xrrld.cwtoq(writer, (onbeo)value);
                return;
            }
            if (type == typeof(xflgq)) {
                mkhwu.xroma(writer, (xflgq)value);
                return;
            }
            if (type == typeof(youlb)) {
                elsario.iqctt(writer, (youlb)value);
                return;
            }
            if (type == typeof(cvxwr)) {
                ncufx.yocfk(writer, (cvxwr)value);
                return;
            }
            if (type == typeof(iagme)) {
                qwzde.ekvhh(writer, (iagme)value);
                return;
            }
            if (type == typeof(goqhn)) {
                uhauq.nehup(writer, (goqhn)value);
                return;
            }
            if (type == typeof(clran)) {
                njccx.lhzna(writer, (clran)value);
                return;
            }
            if (type == typeof(mfcnx)) {
                tnnmn.ooube(writer, (mfcnx)value);
                return;
            }
            if (type == typeof(tjjtk)) {
                thatd.awvle(writer, (tjjtk)value);
                return;
            }
            if (type == typeof(wnsws)) {
                cmboa.yfcou(writer, (wnsws)value);
                return;
            }
            if (type == typeof(zkpvi)) {
                ixlrv.unkip(writer, (zkpvi)value);
                return;
            }
            if (type == typeof(ahbmz)) {
                ocdab.jpqik(writer, (ahbmz)value);
                return;
            }
            if (type == typeof(ndjgs)) {
                naamk.qxlbm(writer, (ndjgs)value);
                return;
            }
            if (type == typeof(fcrdp)) {
                mwypn.zkpos(writer, (fcrdp)value);
                return;
            }
            if (type == typeof(kjoep)) {
                hmqda.ucohf(writer, (kjoep)value);
                return;
            }
            if (type == typeof(dulhg)) {
                wjyqh.mcyzr(writer, (dulhg)value);
                return;
            }
            if (type == typeof(coenx)) {
                rzxav.avjfw(writer, (coenx)value);
                return;
            }
            if (type == typeof(wuyka)) {
                gxcge.fpuga(writer, (wuyka)value);
                return;
            }
            if (type == typeof(djymx)) {
                ocadh.winou(writer, (djymx)value);
                return;
            }
            if (type == typeof(uynka)) {
                ccghk.ifqlg(writer, (uynka)value);
                return;
            }
            if (type == typeof(kovrt)) {
                zbudd.pxziz(writer, (kovrt)value);
                return;
            }
            if (type == typeof(mdzub)) {
                wfoje.qajbs(writer, (mdzub)value);
                return;
            }
            if (type == typeof(waqta)) {
                rqato.xzgdw(writer, (waqta)value);
                return;
            }
            if (type == typeof(sdjox)) {
                evdxk.ltrhf(writer, (sdjox)value);
                return;
            }
            if (type == typeof(xbwli)) {
                bgpha.ndjll(writer, (xbwli)value);
                return;
            }
            if (type == typeof(eeeec)) {
                nmnvv.ufmpb(writer, (eeeec)value);
                return;
            }
            if (type == typeof(clcwd)) {
                kgpnl.gqayt(writer, (clcwd)value);
                return;
            }
            if (type == typeof(gmjob)) {
                dvmhj.gskcw(writer, (gmjob)value);
                return;
            }
            if (type == typeof(ruvdc)) {
                yymmk.eeyxw(writer, (ruvdc)value);
                return;
            }
            if (type == typeof(dqvlr)) {
                mtrzl.kqclq(writer, (dqvlr)value);
                return;
            }
            if (type == typeof(qvumd)) {
                sbnnf.djius(writer, (qvumd)value);
                return;
            }
            if (type == typeof(bkorl)) {
                kipyk.nvrkc(writer, (bkorl)value);
                return;
            }
            if (type == typeof(dozxj)) {
                tpjkb.kratx(writer, (dozxj)value);
                return;
            }
            if (type == typeof(sakbf)) {
                pcicm.qjzty(writer, (sakbf)value);
                return;
            }
            if (type == typeof(vjqzo)) {
                rzkul.qpybh(writer, (vjqzo)value);
                return;
            }
            // Worked example of the scan cost: a value of type hqgvu fails 63 comparisons before
            // matching here, on the 64th branch. Moving a frequently written type higher in the
            // chain shortens its scan. Reordering changes nothing else, except which branch wins
            // if two branches ever test the same type.
            if (type == typeof(hqgvu)) {
                // The call passes the same writer instance the caller supplied. Any element or
                // attribute state left open by earlier calls on that writer is still open when the
                // helper runs.
                wopae.jfjyc(writer, (hqgvu)value);
                return;
            }
            if (type == typeof(rlanz)) {
                txork.dntoy(writer, (rlanz)value);
                return;
            }
            if (type == typeof(kafpr)) {
                xvqqs.oqnes(writer, (kafpr)value);
                return;
            }
            if (type == typeof(msfzd)) {
                vvgai.uxszi(writer, (msfzd)value);
                return;
            }
            if (type == typeof(qoyue)) {
                niias.chard(writer, (qoyue)value);
                return;
            }
            if (type == typeof(loycq)) {
                lkljq.yferx(writer, (loycq)value);
                return;
            }
            if (type == typeof(wvkti)) {
                fwdgu.kecfx(writer, (wvkti)value);
                return;
            }
            if (type == typeof(bwxoz)) {
                ahzgp.klcga(writer, (bwxoz)value);
                return;
            }
            if (type == typeof(ywvjb)) {
                trwwj.tppcs(writer, (ywvjb)value);
                return;
            }
            if (type == typeof(favlh)) {
                hznhe.ytzcr(writer, (favlh)value);
                return;
            }
            if (type == typeof(yuylg)) {
                ebijg.kcfuv(writer, (yuylg)value);
                return;
            }
            if (type == typeof(rlugb)) {
                wyrem.ghtph(writer, (rlugb)value);
                return;
            }
            if (type == typeof(xeqpr)) {
                bxztw.isazk(writer, (xeqpr)value);
                return;
            }
            if (type == typeof(eybqa)) {
                xhmvt.zjatp(writer, (eybqa)value);
                return;
            }
            if (type == typeof(wslne)) {
                gkysz.wfvre(writer, (wslne)value);
                return;
            }
            if (type == typeof(jdffg)) {
                rptnl.lrrfp(writer, (jdffg)value);
                return;
            }
            if (type == typeof(urivl)) {
                prdgb.azjrb(writer, (urivl)value);
                return;
            }
            if (type == typeof(zakfk)) {
                bzkho.uyzul(writer, (zakfk)value);
                return;
            }
            if (type == typeof(oohvm)) {
                fxhgb.msxzj(writer, (oohvm)value);
                return;
            }
            if (type == typeof(ijcyo)) {
                cvcqo.kvxnp(writer, (ijcyo)value);
                return;
            }
            if (type == typeof(puqns)) {
                bmwef.ekadz(writer, (puqns)value);
                return;
            }
            if (type == typeof(qbspy)) {
                qoozi.xrtvm(writer, (qbspy)value);
                return;
            }
            if (type == typeof(wiqaa)) {
                qbyep.cumbg(writer, (wiqaa)value);
                return;
            }
            if (type == typeof(qfmjk)) {
                wkphk.ogcgr(writer, (qfmjk)value);
                return;
            }
            if (type == typeof(jtrlx)) {
                lfjqk.ckoso(writer, (jtrlx)value);
                return;
            }
            if (type == typeof(ociuh)) {
                jbfzq.jdnmh(writer, (ociuh)value);
                return;
            }
            if (type == typeof(jlnyl)) {
                pqgqo.byckt(writer, (jlnyl)value);
                return;
            }
            if (type == typeof(fwfop)) {
                gaklp.lwkln(writer, (fwfop)value);
                return;
            }
            if (type == typeof(zgnwr)) {
                fdpvl.jfcey(writer, (zgnwr)value);
                return;
            }
            if (type == typeof(wgopw)) {
                omzqw.vesrk(writer, (wgopw)value);
                return;
            }
            if (type == typeof(extsl)) {
                mzgdd.wzdch(writer, (extsl)value);
                return;
            }
            if (type == typeof(sjwxf)) {
                bwiht.jrzsk(writer, (sjwxf)value);
                return;
            }
            if (type == typeof(eylji)) {
                xlsye.yhfhw(writer, (eylji)value);
                return;
            }
            if (type == typeof(ayinr)) {
                vmtus.bfdef(writer, (ayinr)value);
                return;
            }
            if (type == typeof(xewto)) {
                ywqkm.cvzml(writer, (xewto)value);
                return;
            }
            if (type == typeof(zwtib)) {
                eqkug.fjesb(writer, (zwtib)value);
                return;
            }
            if (type == typeof(rxrsr)) {
                xdccc.zxawh(writer, (rxrsr)value);
                return;
            }
            if (type == typeof(kwxyp)) {
                hchqe.upfsm(writer, (kwxyp)value);
                return;
            }
            if (type == typeof(rwcve)) {
                wthtt.dcldf(writer, (rwcve)value);
                return;
            }
            // A value of type atiev reaches this branch only after 102 failed comparisons, since
            // this is the 103rd test in the chain. Types listed below it pay more: up to 127
            // failed comparisons before the final entry matches.
            if (type == typeof(atiev)) {
                eypmo.lbwat(writer, (atiev)value);
                return;
            }
            // To add an enum type, the pattern to copy is one if-block with an exact typeof
            // comparison, a cast to that enum on the helper call, and a return. Leaving out the
            // cast would not compile against a helper that takes the specific enum type. Leaving
            // out the return would let the scan keep running past a match.
            if (type == typeof(lmzfk)) {
                ltkxa.eipnr(writer, (lmzfk)value);
                return;
            }
            if (type == typeof(ezksj)) {
                jsyln.cbolc(writer, (ezksj)value);
                return;
            }
            if (type == typeof(qclvw)) {
                fmpte.dkhhs(writer, (qclvw)value);
                return;
            }
            if (type == typeof(dtntm)) {
                ztsnn.efmwa(writer, (dtntm)value);
                return;
            }
            if (type == typeof(vssxh)) {
                jkcbf.gecgb(writer, (vssxh)value);
                return;
            }
            if (type == typeof(ayupp)) {
                embwj.uiqkp(writer, (ayupp)value);
                return;
            }
            if (type == typeof(lrewn)) {
                wxlri.bnkkc(writer, (lrewn)value);
                return;
            }
            if (type == typeof(wodhp)) {
                xonqt.dygxk(writer, (wodhp)value);
                return;
            }
            if (type == typeof(rzrzq)) {
                xaqdl.dnfmt(writer, (rzrzq)value);
                return;
            }
            if (type == typeof(tvjsr)) {
                rouus.pqfkp(writer, (tvjsr)value);
                return;
            }
            if (type == typeof(mklua)) {
                iuzqc.vnwsz(writer, (mklua)value);
                return;
            }
            if (type == typeof(ztkgu)) {
                piuav.obgtq(writer, (ztkgu)value);
                return;
            }
            if (type == typeof(sqhuf)) {
                xtycx.uvkzp(writer, (sqhuf)value);
                return;
            }
            if (type == typeof(qcxul)) {
                yzpqr.eqjjj(writer, (qcxul)value);
                return;
            }
            if (type == typeof(qqzrw)) {
                fnorb.bpoby(writer, (qqzrw)value);
                return;
            }
            if (type == typeof(myvfk)) {
                rqnlx.zdihd(writer, (myvfk)value);
                return;
            }
            if (type == typeof(cpett)) {
                uqdfy.gmhsg(writer, (cpett)value);
                return;
            }
            if (type == typeof(qyhkm)) {
                wahwa.yujdm(writer, (qyhkm)value);
                return;
            }
            if (type == typeof(rqifd)) {
                ampde.xnnic(writer, (rqifd)value);
                return;
            }
            if (type == typeof(lddgd)) {
                ybxne.begqf(writer, (lddgd)value);
                return;
            }
            if (type == typeof(pbnqm)) {
                vghmr.nunqy(writer, (pbnqm)value);
                return;
            }
            if (type == typeof(wdzby)) {
                qcyjn.dslln(writer, (wdzby)value);
                return;
            }
            if (type == typeof(sijya)) {
                mqqny.eiwzs(writer, (sijya)value);
                return;
            }
            if (type == typeof(kkjat)) {
                fsdll.mybnr(writer, (kkjat)value);
                return;
            }
            // Last entry of the chain. If ppcvt matches, its helper runs and control falls to the
            // end of the method, so this branch alone needs no return. A branch appended below it
            // would need a return added here, or a ppcvt value would also be tested against the
            // new entry.
            if (type == typeof(ppcvt)) {
                // After this call, or after every comparison has failed for a type not listed,
                // Write simply returns. Nothing signals to the caller that an unlisted enum type
                // produced no helper call.
                lofnm.rpvga(writer, (ppcvt)value);
            }
        }
    }
}
