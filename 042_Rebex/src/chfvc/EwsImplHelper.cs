/*
 * Writes the XML content for an enum value by finding which of a fixed list of enum types the
 * value has at run time, then handing the value and the writer to the one method paired with that
 * type. WriteEnum is a chain of exact type comparisons tested in order. The first match unboxes
 * the value, calls its paired method and returns, so at most one writer method runs per call. The
 * method keeps no state and makes no writer calls itself, so all output comes from the chosen
 * callee. A value whose type is not in the list passes every check and leaves the writer
 * untouched.
 */
using System.Xml;
using Rebex.Exchange;
using Rebex.Net;

namespace chfvc
{
    
    
    /// <summary>
    /// Private EwsImplHelper class.
    /// </summary>
    /// <remarks>
    /// FOR INTERNAL USE ONLY.
    /// </remarks>
    internal class EwsImplHelper
    {
        
        /// <summary>
        /// Writes the XML content of an enum value.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        /// <param name="value">The enum value to write.</param>
        public static void WriteEnum(XmlWriter writer, System.Enum value)
        {
            // Each check compares the boxed value's runtime type with one enum type by exact
            // equality. Enums cannot be derived from, so this behaves like an "is" test. A null
            // value, including a Nullable enum that boxes to null, throws NullReferenceException
            // on this first GetType call, before anything is written. A Nullable enum that has a
            // value boxes as its underlying enum, so it matches the same branch as the plain enum.
            if (value.GetType() == typeof(dltiw))
            {
                // The cast unboxes the System.Enum back to its concrete enum type so the typed
                // call can bind. It cannot fail here because the comparison just above has already
                // proved the type.
                rfsfz.gkluh(writer, ((dltiw)(value)));
                // Returning right after the call stops the remaining comparisons. A value
                // therefore pays only for the checks up to its own type, and no second writer
                // method can run for it.
                return;
            }
            // Worked trace: for a value of type euzgl, the comparison above fails and this one
            // succeeds. The value is unboxed and passed to edtkf.ibzcf, and the return below skips
            // every later check, so the writer receives only what that method writes.
            if (value.GetType() == typeof(euzgl))
            {
                edtkf.ibzcf(writer, ((euzgl)(value)));
                return;
            }
            // Branch order affects only how many comparisons run before a match, not which method
            // is chosen, because an enum value has exactly one runtime type. A new type can be
            // inserted at any position; if a type appeared twice, only its first branch would ever
            // run.
            if (value.GetType() == typeof(mmyhb))
            {
                kjmfo.vjpsh(writer, ((mmyhb)(value)));
                return;
            }
            if (value.GetType() == typeof(sqvum))
            {
                qbpiq.lnjwl(writer, ((sqvum)(value)));
                return;
            }
            // The writer passes through unchanged. This method neither checks it for null nor
            // flushes or closes it, so the writer's state afterwards, and what happens with a null
            // writer, are decided by the callee.
            if (value.GetType() == typeof(uynpm))
            {
                fpofn.zxphb(writer, ((uynpm)(value)));
                return;
            }
            if (value.GetType() == typeof(gapjc))
            {
                iqvpx.qztxw(writer, ((gapjc)(value)));
                return;
            }
            // Flag combinations and undefined numeric values of a listed enum still have that
            // enum's type, so they reach the same paired method. How such values are written is
            // decided there, not by this dispatch.
            if (value.GetType() == typeof(loeks))
            {
                tlsqj.rzmma(writer, ((loeks)(value)));
                return;
            }
            if (value.GetType() == typeof(hjqzz))
            {
                vufcu.lukrq(writer, ((hjqzz)(value)));
                return;
            }
            if (value.GetType() == typeof(kwzov))
            {
                xafld.utjxl(writer, ((kwzov)(value)));
                return;
            }
            if (value.GetType() == typeof(udzyc))
            {
                womqs.mtaui(writer, ((udzyc)(value)));
                return;
            }
            // Each comparison calls GetType again on the same boxed object and gets the same
            // result every time. The chain is repetitive but consistent, and its cost grows
            // linearly with how far down the list a type sits.
            if (value.GetType() == typeof(rlmit))
            {
                hcohj.hsmgp(writer, ((rlmit)(value)));
                return;
            }
            if (value.GetType() == typeof(miuzx))
            {
                cjlda.unguz(writer, ((miuzx)(value)));
                return;
            }
            if (value.GetType() == typeof(tplmt))
            {
                rlqmp.gqage(writer, ((tplmt)(value)));
                return;
            }
            if (value.GetType() == typeof(rzrjh))
            {
                uvtho.izngs(writer, ((rzrjh)(value)));
                return;
            }
            if (value.GetType() == typeof(wniej))
            {
                twhdv.rxxoc(writer, ((wniej)(value)));
                return;
            }
            // Cost example: a value of type nccvp is matched on the 16th comparison, after 15
            // failed ones, and then goes to pdhqt.xegeb.
            if (value.GetType() == typeof(nccvp))
            {
                pdhqt.xegeb(writer, ((nccvp)(value)));
                return;
            }
            if (value.GetType() == typeof(hykul))
            {
                rafku.wyifo(writer, ((hykul)(value)));
                return;
            }
            if (value.GetType() == typeof(stfkf))
            {
                beyzs.bksbh(writer, ((stfkf)(value)));
                return;
            }
            if (value.GetType() == typeof(wmxvf))
            {
                fpvmb.yzgwx(writer, ((wmxvf)(value)));
                return;
            }
            // This is the one check in the chain that names its enum by the namespace-qualified
            // name Rebex.Exchange.SensitivityChoicesType rather than a short name. It is matched
            // and dispatched exactly like the others.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // The same unboxing pattern applies here. The cast to SensitivityChoicesType
                // cannot throw because of the comparison just above, and huobz.wawao receives the
                // typed value.
                huobz.wawao(writer, ((Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            if (value.GetType() == typeof(qwxpc))
            {
                xfxou.pgyrl(writer, ((qwxpc)(value)));
                return;
            }
            if (value.GetType() == typeof(gzgyv))
            {
                lbewf.berry(writer, ((gzgyv)(value)));
                return;
            }
            if (value.GetType() == typeof(sggmj))
            {
                bpump.uvrlp(writer, ((sggmj)(value)));
                return;
            }
            if (value.GetType() == typeof(xpmgm))
            {
                irkms.khtyw(writer, ((xpmgm)(value)));
                return;
            }
            if (value.GetType() == typeof(vnxtd))
            {
                jysie.auzhf(writer, ((vnxtd)(value)));
                return;
            }
            if (value.GetType() == typeof(gofyu))
            {
                zkdzs.aqdzd(writer, ((gofyu)(value)));
                return;
            }
            if (value.GetType() == typeof(cepgl))
            {
                rfbdx.bzksr(writer, ((cepgl)(value)));
                return;
            }
            if (value.GetType() == typeof(mmebq))
            {
                afzhr.axpxd(writer, ((mmebq)(value)));
                return;
            }
            if (value.GetType() == typeof(mzwsk))
            {
                bcjqy.zkdle(writer, ((mzwsk)(value)));
                return;
            }
            // Supporting another enum means adding one more comparison, call and return like this
            // one. Without it, values of that enum pass through the whole chain, nothing is
            // written, and the method still returns normally.
            if (value.GetType() == typeof(eeozc))
            {
                nojzb.imjqv(writer, ((eeozc)(value)));
                return;
            }
            if (value.GetType() == typeof(uzcgm))
            {
                rmdzo.ufphs(writer, ((uzcgm)(value)));
                return;
            }
            if (value.GetType() == typeof(fvddt))
            {
                jcouk.giweo(writer, ((fvddt)(value)));
                return;
            }
            if (value.GetType() == typeof(ujbff))
            {
                pwzut.iebpo(writer, ((ujbff)(value)));
                return;
            }
            if (value.GetType() == typeof(duykh))
            {
                azwif.zgsyr(writer, ((duykh)(value)));
                return;
            }
            if (value.GetType() == typeof(xywab))
            {
                xkvmm.gafdb(writer, ((xywab)(value)));
                return;
            }
            if (value.GetType() == typeof(xkeug))
            {
                nemqw.yuayl(writer, ((xkeug)(value)));
                return;
            }
            if (value.GetType() == typeof(ugzpp))
            {
                fjfog.ntobb(writer, ((ugzpp)(value)));
                return;
            }
            if (value.GetType() == typeof(apmch))
            {
                liqfk.uacrp(writer, ((apmch)(value)));
                return;
            }
            if (value.GetType() == typeof(domeq))
            {
                utmte.cjdwd(writer, ((domeq)(value)));
                return;
            }
            // The parameter is System.Enum, so a caller's concrete enum value is boxed when
            // WriteEnum is called. The cast here unboxes that object rather than converting it, so
            // the numeric value reaches ubwia.gmzrs unchanged.
            if (value.GetType() == typeof(aedkf))
            {
                ubwia.gmzrs(writer, ((aedkf)(value)));
                return;
            }
            if (value.GetType() == typeof(ejqqi))
            {
                eynrn.tgczy(writer, ((ejqqi)(value)));
                return;
            }
            if (value.GetType() == typeof(dtuou))
            {
                smnht.otulx(writer, ((dtuou)(value)));
                return;
            }
            if (value.GetType() == typeof(jrezv))
            {
                adkcl.wjujh(writer, ((jrezv)(value)));
                return;
            }
            if (value.GetType() == typeof(wgcmq))
            {
                icpkx.sbrur(writer, ((wgcmq)(value)));
                return;
            }
            // The cast is what lets the call bind to toowl.cuwtt with an rqlek argument. C# has no
            // implicit conversion from System.Enum to a specific enum, so passing value directly
            // would not compile against that parameter.
            if (value.GetType() == typeof(rqlek))
            {
                toowl.cuwtt(writer, ((rqlek)(value)));
                return;
            }
            if (value.GetType() == typeof(ppswn))
            {
                cbruy.lzwib(writer, ((ppswn)(value)));
                return;
            }
            if (value.GetType() == typeof(ekfbp))
            {
                zejph.pnqil(writer, ((ekfbp)(value)));
                return;
            }
            if (value.GetType() == typeof(zahdf))
            {
                ngvpx.zfnsm(writer, ((zahdf)(value)));
                return;
            }
            if (value.GetType() == typeof(sajzr))
            {
                wngul.grcfj(writer, ((sajzr)(value)));
                return;
            }
            // A value can only reach this comparison if it matched no earlier type, because every
            // earlier match returns. Arriving here means all preceding comparisons were false.
            if (value.GetType() == typeof(zkjoc))
            {
                zgsnv.nwqba(writer, ((zkjoc)(value)));
                return;
            }
            if (value.GetType() == typeof(rslbx))
            {
                igfhr.zapxt(writer, ((rslbx)(value)));
                return;
            }
            if (value.GetType() == typeof(wlfnq))
            {
                bhhhe.hsqsf(writer, ((wlfnq)(value)));
                return;
            }
            if (value.GetType() == typeof(pargv))
            {
                ydxqt.mbpel(writer, ((pargv)(value)));
                return;
            }
            if (value.GetType() == typeof(hagbc))
            {
                eczrp.mzpdk(writer, ((hagbc)(value)));
                return;
            }
            // Cost example: nbngn is the 55th type tested, so its value passes 54 failed
            // comparisons before jswvy.drwyu is called.
            if (value.GetType() == typeof(nbngn))
            {
                jswvy.drwyu(writer, ((nbngn)(value)));
                return;
            }
            if (value.GetType() == typeof(iunod))
            {
                tyfyy.fymen(writer, ((iunod)(value)));
                return;
            }
            if (value.GetType() == typeof(motyn))
            {
                nlfij.pfogr(writer, ((motyn)(value)));
                return;
            }
            if (value.GetType() == typeof(hsxdo))
            {
                alpaz.nbcju(writer, ((hsxdo)(value)));
                return;
            }
            if (value.GetType() == typeof(pmyba))
            {
                zbcrs.qjuea(writer, ((pmyba)(value)));
                return;
            }
            if (value.GetType() == typeof(xubeb))
            {
                kropl.epntl(writer, ((xubeb)(value)));
                return;
            }
            if (value.GetType() == typeof(maevi))
            {
                wnpvq.xzjdn(writer, ((maevi)(value)));
                return;
            }
            if (value.GetType() == typeof(agqyz))
            {
                mdtnk.uoowg(writer, ((agqyz)(value)));
                return;
            }
            if (value.GetType() == typeof(qnncr))
            {
                hafny.suiki(writer, ((qnncr)(value)));
                return;
            }
            if (value.GetType() == typeof(qskej))
            {
                qwfkv.wpgxp(writer, ((qskej)(value)));
                return;
            }
            // Near the middle of the list, a value of type ijyum is found on the 65th comparison
            // and then goes to clkkr.pcafc.
            if (value.GetType() == typeof(ijyum))
            {
                clkkr.pcafc(writer, ((ijyum)(value)));
                return;
            }
            if (value.GetType() == typeof(grfon))
            {
                titak.evlin(writer, ((grfon)(value)));
                return;
            }
            if (value.GetType() == typeof(qsqie))
            {
                xamkk.zdidj(writer, ((qsqie)(value)));
                return;
            }
            if (value.GetType() == typeof(jruie))
            {
                sbmjs.kgioy(writer, ((jruie)(value)));
                return;
            }
            if (value.GetType() == typeof(gwkun))
            {
                ndyuy.yghoc(writer, ((gwkun)(value)));
                return;
            }
            if (value.GetType() == typeof(fasnj))
            {
                jwahb.yjpyx(writer, ((fasnj)(value)));
                return;
            }
            if (value.GetType() == typeof(xzpaj))
            {
                vrsqe.qbfle(writer, ((xzpaj)(value)));
                return;
            }
            if (value.GetType() == typeof(fuogz))
            {
                cddwn.aplza(writer, ((fuogz)(value)));
                return;
            }
            if (value.GetType() == typeof(paixg))
            {
                tnduk.rjekm(writer, ((paixg)(value)));
                return;
            }
            if (value.GetType() == typeof(pvlca))
            {
                jezzh.iqupp(writer, ((pvlca)(value)));
                return;
            }
            // Nothing here takes a lock. The writer is the only object shared with the callee, and
            // XmlWriter instances are not built for concurrent use, so one writer must not be used
            // by several threads during these calls.
            if (value.GetType() == typeof(nbkwt))
            {
                koknr.ppfqu(writer, ((nbkwt)(value)));
                return;
            }
            if (value.GetType() == typeof(pohbu))
            {
                ivmwf.dugvb(writer, ((pohbu)(value)));
                return;
            }
            if (value.GetType() == typeof(cznpt))
            {
                rdgdv.fdksa(writer, ((cznpt)(value)));
                return;
            }
            if (value.GetType() == typeof(tnsmp))
            {
                xhjte.rqtgr(writer, ((tnsmp)(value)));
                return;
            }
            if (value.GetType() == typeof(msilv))
            {
                seixv.kovkb(writer, ((msilv)(value)));
                return;
            }
            if (value.GetType() == typeof(deomq))
            {
                dkfud.xvhpz(writer, ((deomq)(value)));
                return;
            }
            if (value.GetType() == typeof(mlbgu))
            {
                whino.xeqrh(writer, ((mlbgu)(value)));
                return;
            }
            if (value.GetType() == typeof(wqkmw))
            {
                ljttl.pxbiv(writer, ((wqkmw)(value)));
                return;
            }
            if (value.GetType() == typeof(ldlqo))
            {
                ammyd.iugrd(writer, ((ldlqo)(value)));
                return;
            }
            if (value.GetType() == typeof(nyvkz))
            {
                apkdp.jamqj(writer, ((nyvkz)(value)));
                return;
            }
            if (value.GetType() == typeof(cpefm))
            {
                iftkg.bqulf(writer, ((cpefm)(value)));
                return;
            }
            if (value.GetType() == typeof(amwlx))
            {
                whkjt.idhwu(writer, ((amwlx)(value)));
                return;
            }
            if (value.GetType() == typeof(iduqc))
            {
                fskdx.awoat(writer, ((iduqc)(value)));
                return;
            }
            // The method returns void and reports nothing back. A caller cannot tell from the
            // result whether any branch matched, so it must already know that its enum type is in
            // this list.
            if (value.GetType() == typeof(xlqrq))
            {
                rnito.xkgpt(writer, ((xlqrq)(value)));
                return;
            }
            if (value.GetType() == typeof(mnwxk))
            {
                zogas.vtskm(writer, ((mnwxk)(value)));
                return;
            }
            if (value.GetType() == typeof(zikav))
            {
                swueg.xyxbi(writer, ((zikav)(value)));
                return;
            }
            if (value.GetType() == typeof(vpfqz))
            {
                entme.zwuml(writer, ((vpfqz)(value)));
                return;
            }
            if (value.GetType() == typeof(zzwbt))
            {
                wcwpf.tkgkv(writer, ((zzwbt)(value)));
                return;
            }
            if (value.GetType() == typeof(zuxsa))
            {
                kvjgf.pcbem(writer, ((zuxsa)(value)));
                return;
            }
            if (value.GetType() == typeof(xwtfl))
            {
                oiquk.bcako(writer, ((xwtfl)(value)));
                return;
            }
            // Cost example: pbnuo is the 95th type tested, so its dispatch runs 94 failed
            // comparisons first.
            if (value.GetType() == typeof(pbnuo))
            {
                wcjpr.frcjg(writer, ((pbnuo)(value)));
                return;
            }
            if (value.GetType() == typeof(ynxac))
            {
                djvsr.rekjh(writer, ((ynxac)(value)));
                return;
            }
            if (value.GetType() == typeof(zqmah))
            {
                mmlyi.xzfoy(writer, ((zqmah)(value)));
                return;
            }
            if (value.GetType() == typeof(fctne))
            {
                gbvxb.wujan(writer, ((fctne)(value)));
                return;
            }
            if (value.GetType() == typeof(zplyb))
            {
                aeole.tmfgm(writer, ((zplyb)(value)));
                return;
            }
            // Types late in the chain need the most comparisons before dispatch; yqzoa is the
            // 100th check.
            if (value.GetType() == typeof(yqzoa))
            {
                xhplb.vufgz(writer, ((yqzoa)(value)));
                return;
            }
            if (value.GetType() == typeof(ikyrn))
            {
                qmfis.zrcdl(writer, ((ikyrn)(value)));
                return;
            }
            if (value.GetType() == typeof(azphz))
            {
                sodyw.qxiap(writer, ((azphz)(value)));
                return;
            }
            if (value.GetType() == typeof(qnxzf))
            {
                luind.ccmnn(writer, ((qnxzf)(value)));
                return;
            }
            if (value.GetType() == typeof(xoieb))
            {
                vnqdz.xbqlz(writer, ((xoieb)(value)));
                return;
            }
            if (value.GetType() == typeof(btaxd))
            {
                vljzz.wdsiz(writer, ((btaxd)(value)));
                return;
            }
            if (value.GetType() == typeof(bkasj))
            {
                svmfj.yfcfp(writer, ((bkasj)(value)));
                return;
            }
            if (value.GetType() == typeof(tslwn))
            {
                rqyph.jxelh(writer, ((tslwn)(value)));
                return;
            }
            if (value.GetType() == typeof(inech))
            {
                zybvk.vhxig(writer, ((inech)(value)));
                return;
            }
            if (value.GetType() == typeof(keuax))
            {
                mcyfv.dtlmv(writer, ((keuax)(value)));
                return;
            }
            if (value.GetType() == typeof(zhqcb))
            {
                hdksy.gxder(writer, ((zhqcb)(value)));
                return;
            }
            if (value.GetType() == typeof(lsfjc))
            {
                mdona.zdcom(writer, ((lsfjc)(value)));
                return;
            }
            // Exceptions thrown by the paired method propagate straight out of WriteEnum because
            // nothing here catches them. Whatever the callee wrote before throwing stays in the
            // writer.
            if (value.GetType() == typeof(mmhhq))
            {
                tbrwi.loatz(writer, ((mmhhq)(value)));
                return;
            }
            if (value.GetType() == typeof(iwunu))
            {
                isepe.qesno(writer, ((iwunu)(value)));
                return;
            }
            if (value.GetType() == typeof(alvvg))
            {
                mrmou.peowy(writer, ((alvvg)(value)));
                return;
            }
            if (value.GetType() == typeof(zovqv))
            {
                mkyzr.sfvbu(writer, ((zovqv)(value)));
                return;
            }
            if (value.GetType() == typeof(bcjhh))
            {
                ylwhq.orpur(writer, ((bcjhh)(value)));
                return;
            }
            // Only the value's type chooses the branch; its numeric value plays no part. Two
            // values with the same number but different listed enum types go to different methods.
            if (value.GetType() == typeof(hsqrl))
            {
                zwmyv.lxcbi(writer, ((hsqrl)(value)));
                return;
            }
            if (value.GetType() == typeof(feagq))
            {
                tofno.ooglw(writer, ((feagq)(value)));
                return;
            }
            if (value.GetType() == typeof(mjbsi))
            {
                jfxgp.qgnfi(writer, ((mjbsi)(value)));
                return;
            }
            if (value.GetType() == typeof(urvtq))
            {
                karkk.oyexo(writer, ((urvtq)(value)));
                return;
            }
            if (value.GetType() == typeof(xgyjf))
            {
                vpzwl.lhtsp(writer, ((xgyjf)(value)));
                return;
            }
            if (value.GetType() == typeof(xtdcf))
            {
                pzgle.prpkw(writer, ((xtdcf)(value)));
                return;
            }
            if (value.GetType() == typeof(ikkzu))
            {
                hjmgz.hngof(writer, ((ikkzu)(value)));
                return;
            }
            // The comparison is on Type identity, not on names. Only the exact type that typeof
            // resolves to here matches, and another type with the same name elsewhere would not.
            if (value.GetType() == typeof(mnzum))
            {
                phmmn.ijttq(writer, ((mnzum)(value)));
                return;
            }
            if (value.GetType() == typeof(jymei))
            {
                rfmrz.qqmxn(writer, ((jymei)(value)));
                return;
            }
            if (value.GetType() == typeof(enahq))
            {
                zrhzj.jjtcu(writer, ((enahq)(value)));
                return;
            }
            if (value.GetType() == typeof(vzfub))
            {
                ikbgl.ubfmx(writer, ((vzfub)(value)));
                return;
            }
            // This is the last check in the chain, the 128th. A value of type apvqx is tested
            // against every preceding type before reaching tqyci.grpfk.
            if (value.GetType() == typeof(apvqx))
            {
                tqyci.grpfk(writer, ((apvqx)(value)));
                // After this return, or after this final comparison fails, the method ends. A
                // value of any unlisted enum type therefore leaves the writer exactly as it was
                // and raises no exception, so missing output is the only sign that its type was
                // not handled.
                return;
            }
        }
    }
}
