/*
 * Serializes an enum value into an XmlWriter by finding the helper that matches the value's exact
 * runtime type and passing it the writer and the unboxed value. WriteEnum is the only entry point.
 * It compares value.GetType() against a fixed sequence of enum types, one if-block per type. The
 * first match calls that type's static writer and returns. Nothing is kept between calls, and all
 * output goes through the writer the caller passes in. A value whose type matches no block leaves
 * the writer untouched.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace mizgg {
    /// <summary>
    /// Has no fields and no instance members, so WriteEnum keeps no state between calls. The same
    /// writer can be passed to it repeatedly, for example once per enum property, with each call
    /// independent of the last.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Takes the value as System.Enum, which boxes whatever enum the caller passes. The value
        /// must not be null: the first test calls value.GetType() on it, and a null reference
        /// throws NullReferenceException before any block is tried. The writer is passed unchanged
        /// to the chosen helper, so the helper, not this method, decides what XML is emitted. If
        /// the runtime type matches none of the listed enums, control runs off the end and nothing
        /// is written. No exception or return value tells the caller that the value was skipped.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value) {
            // Uses == on Type objects, which is an exact match rather than an assignability test.
            // Enum types are sealed and cannot be derived from, so this gives the same answer an
            // is test would. The cast that follows unboxes to the type just confirmed, so it
            // cannot throw InvalidCastException. Once the helper returns, return ends the scan and
            // no later block is compared.
            if (value.GetType() == typeof(cleqt)) {
                xziqt.spyad(writer, (cleqt)value);
                return;
            }
            // The first block whose type equals the value's type wins. As long as no type appears
            // in two blocks, the order of the blocks never changes which helper runs. It only
            // changes how many comparisons fail before the match.
            if (value.GetType() == typeof(mowsq)) {
                jrfqp.njqyx(writer, (mowsq)value);
                return;
            }
            // value.GetType() is called again in every test instead of being stored once. The
            // result is identical each time for the same boxed value, so the repetition only adds
            // calls and does not change which block matches.
            if (value.GetType() == typeof(yznmv)) {
                sdcmc.cxbep(writer, (yznmv)value);
                return;
            }
            if (value.GetType() == typeof(fzywk)) {
                beodi.sqbic(writer, (fzywk)value);
                return;
            }
            if (value.GetType() == typeof(zxkvq)) {
                dsxuc.uazdp(writer, (zxkvq)value);
                return;
            }
            if (value.GetType() == typeof(gxvpc)) {
                iwafw.uatmq(writer, (gxvpc)value);
                return;
            }
            if (value.GetType() == typeof(swksb)) {
                fbson.nkdkn(writer, (swksb)value);
                return;
            }
            if (value.GetType() == typeof(qxrey)) {
                egwlm.fdvjs(writer, (qxrey)value);
                return;
            }
            if (value.GetType() == typeof(yufmc)) {
                jazfy.fipni(writer, (yufmc)value);
                return;
            }
            // Every helper receives the exact writer instance the caller supplied. Whatever
            // element or attribute the writer has open on entry is where the helper starts
            // writing. WriteEnum opens and closes nothing around the call, so the caller must
            // leave the writer in a state where the helper's output is valid.
            if (value.GetType() == typeof(dlilm)) {
                piijx.pluwl(writer, (dlilm)value);
                return;
            }
            if (value.GetType() == typeof(syanm)) {
                ljxrv.ekzdp(writer, (syanm)value);
                return;
            }
            if (value.GetType() == typeof(kwtsn)) {
                nexms.lwzmm(writer, (kwtsn)value);
                return;
            }
            if (value.GetType() == typeof(rhhfx)) {
                mmulk.uztez(writer, (rhhfx)value);
                return;
            }
            if (value.GetType() == typeof(igmsk)) {
                szexi.tlzos(writer, (igmsk)value);
                return;
            }
            if (value.GetType() == typeof(vxlkl)) {
                blefp.hghpk(writer, (vxlkl)value);
                return;
            }
            if (value.GetType() == typeof(qhdrf)) {
                bmvff.icmej(writer, (qhdrf)value);
                return;
            }
            if (value.GetType() == typeof(qkkhs)) {
                hicmg.ggttg(writer, (qkkhs)value);
                return;
            }
            if (value.GetType() == typeof(ykojm)) {
                ufksg.zmmij(writer, (ykojm)value);
                return;
            }
            if (value.GetType() == typeof(bqzqu)) {
                smwaa.rscez(writer, (bqzqu)value);
                return;
            }
            // This type is matched by the same exact-type rule as its neighbours, with no special
            // handling. Counting blocks from the top, this is the 20th test. A value of this type
            // therefore fails 19 comparisons before this one matches and its helper is called.
            if (value.GetType() == typeof(SensitivityChoicesType)) {
                rumbr.msrwn(writer, (SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(yiyof)) {
                okdrw.xnqxo(writer, (yiyof)value);
                return;
            }
            if (value.GetType() == typeof(qvpcx)) {
                tbwzp.uhlcg(writer, (qvpcx)value);
                return;
            }
            if (value.GetType() == typeof(kspcf)) {
                gqgny.hjdwp(writer, (kspcf)value);
                return;
            }
            if (value.GetType() == typeof(mbacy)) {
                dqzcg.opiyy(writer, (mbacy)value);
                return;
            }
            if (value.GetType() == typeof(zamgc)) {
                wlltn.hfvya(writer, (zamgc)value);
                return;
            }
            if (value.GetType() == typeof(zzlcg)) {
                sqirg.nxzgv(writer, (zzlcg)value);
                return;
            }
            if (value.GetType() == typeof(qhskl)) {
                zbmps.tumae(writer, (qhskl)value);
                return;
            }
            if (value.GetType() == typeof(xcwfr)) {
                qjxxx.mtpen(writer, (xcwfr)value);
                return;
            }
            if (value.GetType() == typeof(hdgui)) {
                mrfdm.pubft(writer, (hdgui)value);
                return;
            }
            if (value.GetType() == typeof(blvuu)) {
                wdiaw.xyuwx(writer, (blvuu)value);
                return;
            }
            if (value.GetType() == typeof(czdgn)) {
                etyfr.pbugb(writer, (czdgn)value);
                return;
            }
            if (value.GetType() == typeof(nabqn)) {
                frmfa.ystmj(writer, (nabqn)value);
                return;
            }
            if (value.GetType() == typeof(rprtm)) {
                hpeoy.wpbao(writer, (rprtm)value);
                return;
            }
            if (value.GetType() == typeof(jcxnj)) {
                bnjzl.ncbte(writer, (jcxnj)value);
                return;
            }
            if (value.GetType() == typeof(lmbuf)) {
                jrrul.odnmp(writer, (lmbuf)value);
                return;
            }
            if (value.GetType() == typeof(clzbp)) {
                ujynz.jqbkf(writer, (clzbp)value);
                return;
            }
            if (value.GetType() == typeof(cjqyv)) {
                gwvmy.wbbln(writer, (cjqyv)value);
                return;
            }
            if (value.GetType() == typeof(shidc)) {
                syeap.fqscn(writer, (shidc)value);
                return;
            }
            if (value.GetType() == typeof(solhu)) {
                ncfvd.lwius(writer, (solhu)value);
                return;
            }
            if (value.GetType() == typeof(ndqsj)) {
                duhmu.zboyr(writer, (ndqsj)value);
                return;
            }
            if (value.GetType() == typeof(ifysg)) {
                qnnxy.ojqgk(writer, (ifysg)value);
                return;
            }
            if (value.GetType() == typeof(cszgo)) {
                ukgcf.wkqso(writer, (cszgo)value);
                return;
            }
            if (value.GetType() == typeof(maxij)) {
                zgpuw.jyjhs(writer, (maxij)value);
                return;
            }
            // The block position only affects cost. Counting four lines per block from the first
            // test, this is the 44th, so a qfibx value is compared against 43 other types before
            // it reaches its helper here.
            if (value.GetType() == typeof(qfibx)) {
                jalviza.hpjze(writer, (qfibx)value);
                return;
            }
            if (value.GetType() == typeof(gvzpd)) {
                tkxco.oswfs(writer, (gvzpd)value);
                return;
            }
            if (value.GetType() == typeof(arlck)) {
                jhkja.piskz(writer, (arlck)value);
                return;
            }
            if (value.GetType() == typeof(wwhuq)) {
                gngqs.nwqoz(writer, (wwhuq)value);
                return;
            }
            if (value.GetType() == typeof(knvkh)) {
                nqftu.npppo(writer, (knvkh)value);
                return;
            }
            if (value.GetType() == typeof(fvhht)) {
                egggq.zggvc(writer, (fvhht)value);
                return;
            }
            if (value.GetType() == typeof(eyfvf)) {
                apnyq.fnhli(writer, (eyfvf)value);
                return;
            }
            if (value.GetType() == typeof(pvhiu)) {
                ymqor.odoir(writer, (pvhiu)value);
                return;
            }
            if (value.GetType() == typeof(dfqgl)) {
                qrixa.iapmg(writer, (dfqgl)value);
                return;
            }
            if (value.GetType() == typeof(pgjgp)) {
                woqmr.yjlke(writer, (pgjgp)value);
                return;
            }
            if (value.GetType() == typeof(cvesz)) {
                mlkxa.oqaur(writer, (cvesz)value);
                return;
            }
            if (value.GetType() == typeof(urvyp)) {
                hiinw.uarco(writer, (urvyp)value);
                return;
            }
            if (value.GetType() == typeof(easmk)) {
                gubyp.rkpvb(writer, (easmk)value);
                return;
            }
            if (value.GetType() == typeof(mahzb)) {
                aghtu.wybvo(writer, (mahzb)value);
                return;
            }
            if (value.GetType() == typeof(msrfv)) {
                gssgl.riuoo(writer, (msrfv)value);
                return;
            }
            if (value.GetType() == typeof(rhwwv)) {
                rkhsm.oessn(writer, (rhwwv)value);
                return;
            }
            if (value.GetType() == typeof(zille)) {
                qhhvp.gmwlq(writer, (zille)value);
                return;
            }
            if (value.GetType() == typeof(adjgp)) {
                xjwrn.lwluq(writer, (adjgp)value);
                return;
            }
            if (value.GetType() == typeof(gmymo)) {
                kntnl.uxkye(writer, (gmymo)value);
                return;
            }
            if (value.GetType() == typeof(hftri)) {
                xsqmy.qyefn(writer, (hftri)value);
                return;
            }
            if (value.GetType() == typeof(pfngh)) {
                vhvyl.lzlfl(writer, (pfngh)value);
                return;
            }
            // Worked count: block k is reached only after k-1 failed tests. This is the 65th
            // block, so an efwhl value passes 64 non-matching comparisons first. Moving a
            // frequently written type nearer the top would reduce that number without changing any
            // output.
            if (value.GetType() == typeof(efwhl)) {
                svdqr.itrcx(writer, (efwhl)value);
                return;
            }
            if (value.GetType() == typeof(vjlql)) {
                zxelv.ztujd(writer, (vjlql)value);
                return;
            }
            if (value.GetType() == typeof(vjrdu)) {
                ravpi.juglf(writer, (vjrdu)value);
                return;
            }
            if (value.GetType() == typeof(icyij)) {
                gesxe.zxdjq(writer, (icyij)value);
                return;
            }
            if (value.GetType() == typeof(jhkrz)) {
                oqxoj.fddjo(writer, (jhkrz)value);
                return;
            }
            if (value.GetType() == typeof(zkpgp)) {
                fofjj.ynxcl(writer, (zkpgp)value);
                return;
            }
            if (value.GetType() == typeof(engoj)) {
                bzcwp.aoenv(writer, (engoj)value);
                return;
            }
            if (value.GetType() == typeof(ppokp)) {
                idffi.tktgj(writer, (ppokp)value);
                return;
            }
            if (value.GetType() == typeof(sdnnm)) {
                isvgr.wnmkv(writer, (sdnnm)value);
                return;
            }
            if (value.GetType() == typeof(enmjt)) {
                lxtiq.ldcrx(writer, (enmjt)value);
                return;
            }
            if (value.GetType() == typeof(vwkqt)) {
                ytcdo.fhkwz(writer, (vwkqt)value);
                return;
            }
            if (value.GetType() == typeof(hnzqa)) {
                axhxv.vebgh(writer, (hnzqa)value);
                return;
            }
            if (value.GetType() == typeof(vkwut)) {
                hephu.hicdt(writer, (vkwut)value);
                return;
            }
            if (value.GetType() == typeof(mulkz)) {
                mpshy.qxwdz(writer, (mulkz)value);
                return;
            }
            if (value.GetType() == typeof(itwpj)) {
                erqmi.hnwtf(writer, (itwpj)value);
                return;
            }
            if (value.GetType() == typeof(oshwp)) {
                yxevs.uaamy(writer, (oshwp)value);
                return;
            }
            if (value.GetType() == typeof(dtrel)) {
                lnzgr.iyaqf(writer, (dtrel)value);
                return;
            }
            // A value of an enum type listed nowhere in this method runs through every comparison
            // and matches none. The method then returns having written nothing, leaving the writer
            // in the same state it was passed in. Any caller that needs to detect this has to
            // check the type itself before calling.
            if (value.GetType() == typeof(hswwr)) {
                ujnze.zfzpi(writer, (hswwr)value);
                return;
            }
            if (value.GetType() == typeof(sooya)) {
                ionrm.prctd(writer, (sooya)value);
                return;
            }
            if (value.GetType() == typeof(jcoea)) {
                lbows.yszqk(writer, (jcoea)value);
                return;
            }
            if (value.GetType() == typeof(ivkjc)) {
                cynuv.hjynu(writer, (ivkjc)value);
                return;
            }
            if (value.GetType() == typeof(oixiw)) {
                biluj.pswof(writer, (oixiw)value);
                return;
            }
            if (value.GetType() == typeof(oyoxh)) {
                adwyj.bnmzu(writer, (oyoxh)value);
                return;
            }
            if (value.GetType() == typeof(czbft)) {
                oensz.dvxtm(writer, (czbft)value);
                return;
            }
            if (value.GetType() == typeof(mjbgq)) {
                wxpsf.rdpbt(writer, (mjbgq)value);
                return;
            }
            if (value.GetType() == typeof(pjdrn)) {
                ffwlo.kutuu(writer, (pjdrn)value);
                return;
            }
            if (value.GetType() == typeof(rglup)) {
                comon.djhsx(writer, (rglup)value);
                return;
            }
            if (value.GetType() == typeof(nntod)) {
                jamyq.lrwfk(writer, (nntod)value);
                return;
            }
            if (value.GetType() == typeof(ynabz)) {
                dqbss.ztcts(writer, (ynabz)value);
                return;
            }
            if (value.GetType() == typeof(yenqx)) {
                vbgrk.uendk(writer, (yenqx)value);
                return;
            }
            if (value.GetType() == typeof(blvlb)) {
                bifmf.isquq(writer, (blvlb)value);
                return;
            }
            if (value.GetType() == typeof(lmcyl)) {
                tyjzw.utigi(writer, (lmcyl)value);
                return;
            }
            if (value.GetType() == typeof(mogjj)) {
                bozui.izsqf(writer, (mogjj)value);
                return;
            }
            if (value.GetType() == typeof(uowzx)) {
                bawxm.syizn(writer, (uowzx)value);
                return;
            }
            // An exception thrown inside a helper is not caught here. It propagates straight out
            // of WriteEnum to the caller, and the return in the same block is never reached. No
            // later block is tried as a fallback, and anything the helper already sent to the
            // writer is not undone.
            if (value.GetType() == typeof(orxqt)) {
                betdb.kpdvq(writer, (orxqt)value);
                return;
            }
            if (value.GetType() == typeof(fkjkf)) {
                aexxl.hvshr(writer, (fkjkf)value);
                return;
            }
            if (value.GetType() == typeof(nxojg)) {
                glisq.webku(writer, (nxojg)value);
                return;
            }
            if (value.GetType() == typeof(puxnt)) {
                agoug.wuwcj(writer, (puxnt)value);
                return;
            }
            if (value.GetType() == typeof(npkhw)) {
                gcjjf.qclhy(writer, (npkhw)value);
                return;
            }
            if (value.GetType() == typeof(koifa)) {
                jidjm.kxvnj(writer, (koifa)value);
                return;
            }
            if (value.GetType() == typeof(aaszt)) {
                sxzoi.dncxm(writer, (aaszt)value);
                return;
            }
            if (value.GetType() == typeof(zgamt)) {
                wstba.ffbdj(writer, (zgamt)value);
                return;
            }
            if (value.GetType() == typeof(uqkrb)) {
                akama.mtsel(writer, (uqkrb)value);
                return;
            }
            if (value.GetType() == typeof(wlicw)) {
                jocbr.jksip(writer, (wlicw)value);
                return;
            }
            if (value.GetType() == typeof(nskbc)) {
                jeslc.ykfzo(writer, (nskbc)value);
                return;
            }
            if (value.GetType() == typeof(wtvhb)) {
                fsvwn.szija(writer, (wtvhb)value);
                return;
            }
            if (value.GetType() == typeof(mkrvb)) {
                xrqgk.kekhm(writer, (mkrvb)value);
                return;
            }
            if (value.GetType() == typeof(gzpzb)) {
                ksybp.coahl(writer, (gzpzb)value);
                return;
            }
            if (value.GetType() == typeof(odmtm)) {
                xghgz.klxjf(writer, (odmtm)value);
                return;
            }
            // Supporting another enum type means adding a block shaped like this one: an
            // exact-type test, a cast to that type, a call to its writer, and a return. Until such
            // a block exists, values of the new type fall through to the end and produce no
            // output.
            if (value.GetType() == typeof(wouop)) {
                eyubh.ripor(writer, (wouop)value);
                return;
            }
            if (value.GetType() == typeof(emhqn)) {
                gdnlk.ylwqo(writer, (emhqn)value);
                return;
            }
            if (value.GetType() == typeof(ldmtu)) {
                pctik.ixznz(writer, (ldmtu)value);
                return;
            }
            if (value.GetType() == typeof(spbgz)) {
                xhemx.zpryh(writer, (spbgz)value);
                return;
            }
            if (value.GetType() == typeof(jpipk)) {
                dwdhb.yzbma(writer, (jpipk)value);
                return;
            }
            if (value.GetType() == typeof(bxomf)) {
                tqqrx.ththp(writer, (bxomf)value);
                return;
            }
            if (value.GetType() == typeof(qwtla)) {
                qhjwp.dxvtn(writer, (qwtla)value);
                return;
            }
            if (value.GetType() == typeof(dasug)) {
                sxxkq.ypfos(writer, (dasug)value);
                return;
            }
            if (value.GetType() == typeof(uownu)) {
                ahpzf.wtqfr(writer, (uownu)value);
                return;
            }
            if (value.GetType() == typeof(lzpff)) {
                wzols.qzqps(writer, (lzpff)value);
                return;
            }
            if (value.GetType() == typeof(hohop)) {
                wrbml.ohaxz(writer, (hohop)value);
                return;
            }
            if (value.GetType() == typeof(tpdyn)) {
                yznem.axxsn(writer, (tpdyn)value);
                return;
            }
            if (value.GetType() == typeof(tudch)) {
                ognbi.qgscp(writer, (tudch)value);
                return;
            }
            if (value.GetType() == typeof(uwrve)) {
                almzm.evznc(writer, (uwrve)value);
                return;
            }
            // This is the last block and the 128th test. A spmbn value is compared against every
            // earlier type first, so it costs the most comparisons of any handled type. It has no
            // return because the method ends right after it. If a block is appended below, giving
            // this one a return spares spmbn values one extra non-matching comparison.
            if (value.GetType() == typeof(spmbn)) {
                vxrea.wuhhi(writer, (spmbn)value);
            }
        }
    }
}
