/*
 * Serializes an enum value to XML by finding the one writer routine that matches its concrete enum
 * type and handing it the caller's XmlWriter. WriteEnum is a single linear chain of exact-type
 * tests: each test compares the runtime type of the boxed value against one enum type, unboxes it
 * to that type and calls a static method of a matching helper class with the same writer and the
 * typed value. The first matching test returns at once, so at most one helper runs per call. The
 * class keeps no state of its own; everything written goes through the writer the caller supplies.
 */
namespace gzhob {
    using System;
    using System.Xml;
    /// <summary>
    /// Holds only the static dispatcher and has no fields, so calls on different writers share
    /// nothing here; any interaction between concurrent calls could only come from the writer
    /// object itself or from the helpers.
    /// </summary>
    internal class EnumValueWriter {
        /// <summary>
        /// The caller must pass a non-null value, because the first test calls value.GetType() and
        /// a null reference throws NullReferenceException before any branch is chosen. The writer
        /// is never checked or used directly here; it is only passed on, so a null writer reaches
        /// whichever helper matches, and the caller keeps ownership of opening, flushing and
        /// closing it. When the type matches none of the 128 tests, control falls off the end and
        /// the method returns normally with nothing written and no signal to the caller.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value) {
            // The test uses type equality rather than "is", so only the exact enum type matches.
            // Enum types cannot be derived from, so this gives the same answer an "is" test would,
            // but it still compares the Type object of the boxed value. A numeric value that names
            // no declared member, or a combination of flag bits, still has this enum type and
            // still takes this branch.
            if ((value.GetType() == typeof(oonvc))) {
                // The cast is an unboxing conversion from the Enum reference to the concrete value
                // type; it would throw InvalidCastException on a mismatch, but the type test just
                // above makes it always succeed here. The helper receives the typed enum and the
                // unchanged writer.
                sevvj.vsmax(writer, ((oonvc)(value)));
                // Returning here ends the search, so a later branch can never run for the same
                // call. If one enum type were listed twice, only its first branch would ever be
                // reached.
                return;
            }
            // To support another enum type, a new test of this exact shape is added: compare the
            // type, unbox to the same type, call its helper and return. Leaving out the return
            // would make the method go on testing the remaining types, and if the same type were
            // listed again, a second helper would also run.
            if ((value.GetType() == typeof(xlpjv))) {
                vbofw.nkbat(writer, ((xlpjv)(value)));
                return;
            }
            if ((value.GetType() == typeof(lcdfo))) {
                qkpla.fyago(writer, ((lcdfo)(value)));
                return;
            }
            if ((value.GetType() == typeof(usbog))) {
                xlxlf.qnluc(writer, ((usbog)(value)));
                return;
            }
            if ((value.GetType() == typeof(khvyl))) {
                jvwoj.iyjzr(writer, ((khvyl)(value)));
                return;
            }
            if ((value.GetType() == typeof(qgjou))) {
                asxse.xgyum(writer, ((qgjou)(value)));
                return;
            }
            if ((value.GetType() == typeof(nzdsi))) {
                daykr.pjjld(writer, ((nzdsi)(value)));
                return;
            }
            if ((value.GetType() == typeof(gfrvv))) {
                hmdnz.ntnsy(writer, ((gfrvv)(value)));
                return;
            }
            if ((value.GetType() == typeof(nkquh))) {
                vffqz.hzwee(writer, ((nkquh)(value)));
                return;
            }
            // Tests run strictly in source order, so the cost of a call grows with the position of
            // the matching type. This is the 10th test, so a value of this type first makes 9
            // failed comparisons, each calling GetType() again because the result is not stored
            // between tests.
            if ((value.GetType() == typeof(fhowl))) {
                hpfzz.qznlh(writer, ((fhowl)(value)));
                return;
            }
            if ((value.GetType() == typeof(xyfqu))) {
                afmmu.xhzxj(writer, ((xyfqu)(value)));
                return;
            }
            if ((value.GetType() == typeof(kepeh))) {
                smprx.ltoin(writer, ((kepeh)(value)));
                return;
            }
            if ((value.GetType() == typeof(fflkd))) {
                fjyls.gvctx(writer, ((fflkd)(value)));
                return;
            }
            if ((value.GetType() == typeof(pskgc))) {
                heqsb.fizes(writer, ((pskgc)(value)));
                return;
            }
            if ((value.GetType() == typeof(vviev))) {
                glecd.iewcu(writer, ((vviev)(value)));
                return;
            }
            if ((value.GetType() == typeof(nzbhu))) {
                nfybb.fufbz(writer, ((nzbhu)(value)));
                return;
            }
            if ((value.GetType() == typeof(gwrxw))) {
                erows.lnrty(writer, ((gwrxw)(value)));
                return;
            }
            if ((value.GetType() == typeof(fibac))) {
                tiqdi.dniot(writer, ((fibac)(value)));
                return;
            }
            if ((value.GetType() == typeof(ydcas))) {
                xrzds.myclc(writer, ((ydcas)(value)));
                return;
            }
            // This 20th test names a type from the Rebex.Exchange namespace with its full name,
            // because the file imports only System and System.Xml. Its routing is the same as for
            // the other entries: exact type match, unbox, call the helper, return.
            if ((value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))) {
                // The helper gets the value already unboxed to
                // Rebex.Exchange.SensitivityChoicesType, so the caller's boxed Enum never crosses
                // into the helper.
                quutz.nvrbt(writer, ((Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            if ((value.GetType() == typeof(sdqso))) {
                ivirj.xlqcm(writer, ((sdqso)(value)));
                return;
            }
            if ((value.GetType() == typeof(mzhwj))) {
                tulfw.jynfz(writer, ((mzhwj)(value)));
                return;
            }
            if ((value.GetType() == typeof(ntxcu))) {
                ohanv.ktvku(writer, ((ntxcu)(value)));
                return;
            }
            if ((value.GetType() == typeof(fvyhd))) {
                zkgdz.oijvb(writer, ((fvyhd)(value)));
                return;
            }
            if ((value.GetType() == typeof(econl))) {
                bmzvn.ivurl(writer, ((econl)(value)));
                return;
            }
            if ((value.GetType() == typeof(yihds))) {
                aqaqh.rnxfu(writer, ((yihds)(value)));
                return;
            }
            if ((value.GetType() == typeof(opxuz))) {
                kwcyj.uqenl(writer, ((opxuz)(value)));
                return;
            }
            if ((value.GetType() == typeof(kxgbx))) {
                wicoh.zfync(writer, ((kxgbx)(value)));
                return;
            }
            if ((value.GetType() == typeof(iofuk))) {
                dfbzg.gdver(writer, ((iofuk)(value)));
                return;
            }
            if ((value.GetType() == typeof(ebory))) {
                kwixi.pbbze(writer, ((ebory)(value)));
                return;
            }
            if ((value.GetType() == typeof(vpoet))) {
                ejevj.ytlgg(writer, ((vpoet)(value)));
                return;
            }
            if ((value.GetType() == typeof(besua))) {
                oavrn.xdwbr(writer, ((besua)(value)));
                return;
            }
            if ((value.GetType() == typeof(xhtee))) {
                fhxcz.hojwx(writer, ((xhtee)(value)));
                return;
            }
            if ((value.GetType() == typeof(qxkyy))) {
                oewnc.yseta(writer, ((qxkyy)(value)));
                return;
            }
            if ((value.GetType() == typeof(plfcy))) {
                oljhi.bnmyn(writer, ((plfcy)(value)));
                return;
            }
            if ((value.GetType() == typeof(kplzd))) {
                tltea.wboll(writer, ((kplzd)(value)));
                return;
            }
            if ((value.GetType() == typeof(lntvq))) {
                jdimb.svvoh(writer, ((lntvq)(value)));
                return;
            }
            if ((value.GetType() == typeof(orztt))) {
                xojpi.xudkf(writer, ((orztt)(value)));
                return;
            }
            if ((value.GetType() == typeof(xbxju))) {
                qugrp.gairl(writer, ((xbxju)(value)));
                return;
            }
            if ((value.GetType() == typeof(vuqfc))) {
                knkjb.nylrf(writer, ((vuqfc)(value)));
                return;
            }
            if ((value.GetType() == typeof(pbluk))) {
                uqzvv.ddqrw(writer, ((pbluk)(value)));
                return;
            }
            if ((value.GetType() == typeof(fftwf))) {
                qugtn.uhtvs(writer, ((fftwf)(value)));
                return;
            }
            if ((value.GetType() == typeof(euvsx))) {
                agtxs.tgdyg(writer, ((euvsx)(value)));
                return;
            }
            if ((value.GetType() == typeof(ituzs))) {
                knieu.ztync(writer, ((ituzs)(value)));
                return;
            }
            if ((value.GetType() == typeof(cekqt))) {
                fzeme.wznio(writer, ((cekqt)(value)));
                return;
            }
            if ((value.GetType() == typeof(myzzp))) {
                rrxqs.yjgck(writer, ((myzzp)(value)));
                return;
            }
            if ((value.GetType() == typeof(adkat))) {
                wshfp.gzwtl(writer, ((adkat)(value)));
                return;
            }
            if ((value.GetType() == typeof(cpjgv))) {
                zmpqz.ytmiv(writer, ((cpjgv)(value)));
                return;
            }
            // A value of this type reaches this point only after every earlier exact-type test has
            // failed. Because each test is independent of the others, reordering whole blocks
            // changes only how many comparisons are made before a match, never which helper runs,
            // as long as each type appears once.
            if ((value.GetType() == typeof(uolks))) {
                amkez.kbhql(writer, ((uolks)(value)));
                return;
            }
            if ((value.GetType() == typeof(uuvps))) {
                cydqk.uuccn(writer, ((uuvps)(value)));
                return;
            }
            if ((value.GetType() == typeof(atjle))) {
                caqcm.xcbyd(writer, ((atjle)(value)));
                return;
            }
            if ((value.GetType() == typeof(hfwwr))) {
                mujzh.umbjs(writer, ((hfwwr)(value)));
                return;
            }
            if ((value.GetType() == typeof(ofydp))) {
                awass.osnhy(writer, ((ofydp)(value)));
                return;
            }
            if ((value.GetType() == typeof(gvjwy))) {
                jqvug.snpdb(writer, ((gvjwy)(value)));
                return;
            }
            if ((value.GetType() == typeof(hhwdy))) {
                gapyk.ycpss(writer, ((hhwdy)(value)));
                return;
            }
            if ((value.GetType() == typeof(qorhp))) {
                izkyp.hyqhu(writer, ((qorhp)(value)));
                return;
            }
            if ((value.GetType() == typeof(ofmlw))) {
                qayti.imckh(writer, ((ofmlw)(value)));
                return;
            }
            if ((value.GetType() == typeof(ntgaw))) {
                qbbmb.lmeay(writer, ((ntgaw)(value)));
                return;
            }
            if ((value.GetType() == typeof(pmctk))) {
                eudnc.mjtzt(writer, ((pmctk)(value)));
                return;
            }
            if ((value.GetType() == typeof(weifu))) {
                coiru.gcfxn(writer, ((weifu)(value)));
                return;
            }
            if ((value.GetType() == typeof(rjiji))) {
                apugw.bdhaw(writer, ((rjiji)(value)));
                return;
            }
            if ((value.GetType() == typeof(difqv))) {
                yfhfc.aramd(writer, ((difqv)(value)));
                return;
            }
            if ((value.GetType() == typeof(pfmcr))) {
                jwgiy.jbhau(writer, ((pfmcr)(value)));
                return;
            }
            // This is the 64th of 128 tests, halfway down the chain: a value of this type causes
            // 63 failed comparisons before its helper is called.
            if ((value.GetType() == typeof(iiapu))) {
                vsfug.duxww(writer, ((iiapu)(value)));
                return;
            }
            if ((value.GetType() == typeof(dxubt))) {
                ievph.xvlpg(writer, ((dxubt)(value)));
                return;
            }
            if ((value.GetType() == typeof(bcdnd))) {
                xdwgx.xrzes(writer, ((bcdnd)(value)));
                return;
            }
            if ((value.GetType() == typeof(wmrhx))) {
                numsx.mocjp(writer, ((wmrhx)(value)));
                return;
            }
            if ((value.GetType() == typeof(nqivj))) {
                gvzpc.kzwmn(writer, ((nqivj)(value)));
                return;
            }
            if ((value.GetType() == typeof(jnong))) {
                rqdgx.efifc(writer, ((jnong)(value)));
                return;
            }
            if ((value.GetType() == typeof(ebrch))) {
                vkaos.gdjzn(writer, ((ebrch)(value)));
                return;
            }
            if ((value.GetType() == typeof(gghyy))) {
                ytgxc.equxx(writer, ((gghyy)(value)));
                return;
            }
            if ((value.GetType() == typeof(iktoc))) {
                gqnzi.humxa(writer, ((iktoc)(value)));
                return;
            }
            if ((value.GetType() == typeof(ycigh))) {
                kjjpf.oaubk(writer, ((ycigh)(value)));
                return;
            }
            if ((value.GetType() == typeof(mgikl))) {
                ojdxi.wkzxx(writer, ((mgikl)(value)));
                return;
            }
            if ((value.GetType() == typeof(umhzk))) {
                fciiv.lqjjk(writer, ((umhzk)(value)));
                return;
            }
            if ((value.GetType() == typeof(uwgpd))) {
                lejqp.ntmrg(writer, ((uwgpd)(value)));
                return;
            }
            if ((value.GetType() == typeof(zedre))) {
                ujmto.adald(writer, ((zedre)(value)));
                return;
            }
            if ((value.GetType() == typeof(qbrrg))) {
                nfreb.crvgs(writer, ((qbrrg)(value)));
                return;
            }
            if ((value.GetType() == typeof(ofeen))) {
                gexqc.lhqmp(writer, ((ofeen)(value)));
                return;
            }
            if ((value.GetType() == typeof(hvsjc))) {
                blplp.xxvos(writer, ((hvsjc)(value)));
                return;
            }
            if ((value.GetType() == typeof(myngx))) {
                enwzm.hqxwy(writer, ((myngx)(value)));
                return;
            }
            if ((value.GetType() == typeof(tyvsn))) {
                osmsj.lxptz(writer, ((tyvsn)(value)));
                return;
            }
            if ((value.GetType() == typeof(kvfjp))) {
                owuqp.nygdp(writer, ((kvfjp)(value)));
                return;
            }
            if ((value.GetType() == typeof(ghisd))) {
                mhdxj.vuidv(writer, ((ghisd)(value)));
                return;
            }
            if ((value.GetType() == typeof(udrnm))) {
                bsrch.ncemo(writer, ((udrnm)(value)));
                return;
            }
            if ((value.GetType() == typeof(qkekn))) {
                ffmuw.pjrgw(writer, ((qkekn)(value)));
                return;
            }
            if ((value.GetType() == typeof(pclho))) {
                bjrqg.fxfzv(writer, ((pclho)(value)));
                return;
            }
            if ((value.GetType() == typeof(ntkag))) {
                ogwob.shmgf(writer, ((ntkag)(value)));
                return;
            }
            if ((value.GetType() == typeof(ujiep))) {
                qyizz.zyhuw(writer, ((ujiep)(value)));
                return;
            }
            if ((value.GetType() == typeof(juyag))) {
                udugn.cggbq(writer, ((juyag)(value)));
                return;
            }
            if ((value.GetType() == typeof(pplsy))) {
                gesuy.juemo(writer, ((pplsy)(value)));
                return;
            }
            if ((value.GetType() == typeof(qwuhg))) {
                hqnbc.kifpd(writer, ((qwuhg)(value)));
                return;
            }
            if ((value.GetType() == typeof(gpefb))) {
                ydbmz.pmujc(writer, ((gpefb)(value)));
                return;
            }
            if ((value.GetType() == typeof(tgzix))) {
                bqkku.ywmde(writer, ((tgzix)(value)));
                return;
            }
            if ((value.GetType() == typeof(btaet))) {
                fbtoz.zarba(writer, ((btaet)(value)));
                return;
            }
            // Every branch passes the writer it was given without changes or wrapping, so any
            // settings the caller placed on the writer, such as indentation or encoding, are in
            // effect when the helper runs.
            if ((value.GetType() == typeof(pxmzy))) {
                vtjry.vjbuv(writer, ((pxmzy)(value)));
                return;
            }
            if ((value.GetType() == typeof(pgjty))) {
                ubzha.zhmlm(writer, ((pgjty)(value)));
                return;
            }
            if ((value.GetType() == typeof(wxvgp))) {
                ggdtr.ptddf(writer, ((wxvgp)(value)));
                return;
            }
            if ((value.GetType() == typeof(jmfcs))) {
                jxegl.ysaae(writer, ((jmfcs)(value)));
                return;
            }
            if ((value.GetType() == typeof(jyqdm))) {
                vlprm.simfw(writer, ((jyqdm)(value)));
                return;
            }
            if ((value.GetType() == typeof(zzxjo))) {
                vrijr.wsmwa(writer, ((zzxjo)(value)));
                return;
            }
            if ((value.GetType() == typeof(mzooq))) {
                xrgck.hrrdb(writer, ((mzooq)(value)));
                return;
            }
            if ((value.GetType() == typeof(opcah))) {
                nmvmw.vdjsp(writer, ((opcah)(value)));
                return;
            }
            if ((value.GetType() == typeof(idpfk))) {
                umije.oacdw(writer, ((idpfk)(value)));
                return;
            }
            if ((value.GetType() == typeof(txiqq))) {
                ygkbj.mtskz(writer, ((txiqq)(value)));
                return;
            }
            if ((value.GetType() == typeof(kwskt))) {
                vjdab.dhdjp(writer, ((kwskt)(value)));
                return;
            }
            if ((value.GetType() == typeof(wnzqo))) {
                mzaag.gumir(writer, ((wnzqo)(value)));
                return;
            }
            if ((value.GetType() == typeof(cgest))) {
                ktzuv.sfuob(writer, ((cgest)(value)));
                return;
            }
            if ((value.GetType() == typeof(lrlsj))) {
                rdjxm.ktkmx(writer, ((lrlsj)(value)));
                return;
            }
            if ((value.GetType() == typeof(dpzuv))) {
                zgqra.dxwmp(writer, ((dpzuv)(value)));
                return;
            }
            if ((value.GetType() == typeof(gyzcj))) {
                ijvhe.dhigu(writer, ((gyzcj)(value)));
                return;
            }
            if ((value.GetType() == typeof(rijil))) {
                hzxte.wwunc(writer, ((rijil)(value)));
                return;
            }
            if ((value.GetType() == typeof(habsv))) {
                ondef.ojkax(writer, ((habsv)(value)));
                return;
            }
            if ((value.GetType() == typeof(kbcdu))) {
                fglug.wfvup(writer, ((kbcdu)(value)));
                return;
            }
            if ((value.GetType() == typeof(bfjcz))) {
                vvlul.eoeex(writer, ((bfjcz)(value)));
                return;
            }
            if ((value.GetType() == typeof(cftlb))) {
                hpzvy.nssfr(writer, ((cftlb)(value)));
                return;
            }
            if ((value.GetType() == typeof(vizms))) {
                voiyp.pwbxn(writer, ((vizms)(value)));
                return;
            }
            if ((value.GetType() == typeof(jgkjm))) {
                ajxva.toscq(writer, ((jgkjm)(value)));
                return;
            }
            if ((value.GetType() == typeof(mbuot))) {
                dchdd.hflkn(writer, ((mbuot)(value)));
                return;
            }
            if ((value.GetType() == typeof(cfibs))) {
                hinhq.ieprq(writer, ((cfibs)(value)));
                return;
            }
            if ((value.GetType() == typeof(pvoql))) {
                usdus.bkgcq(writer, ((pvoql)(value)));
                return;
            }
            if ((value.GetType() == typeof(dqduc))) {
                emshm.rtfgb(writer, ((dqduc)(value)));
                return;
            }
            if ((value.GetType() == typeof(qochv))) {
                tpemk.qbiow(writer, ((qochv)(value)));
                return;
            }
            if ((value.GetType() == typeof(aehiv))) {
                bhjpk.moxnq(writer, ((aehiv)(value)));
                return;
            }
            if ((value.GetType() == typeof(fdlbk))) {
                mgelt.kxurd(writer, ((fdlbk)(value)));
                return;
            }
            if ((value.GetType() == typeof(vpcxo))) {
                kdlnq.lkgtb(writer, ((vpcxo)(value)));
                return;
            }
            if ((value.GetType() == typeof(wyxaw))) {
                brgdz.chmwq(writer, ((wyxaw)(value)));
                return;
            }
            // This is the last and 128th test, so a value of this type, or of any type not listed,
            // is compared against every preceding entry first. Past this block there is no
            // fallback branch and no exception for an unlisted enum type.
            if ((value.GetType() == typeof(thumk))) {
                tjhns.defwj(writer, ((thumk)(value)));
                // After this return, and likewise when no test matched, control leaves the method
                // with the writer in whatever state the chosen helper left it, or untouched if no
                // helper ran.
                return;
            }
        }
    }
}
