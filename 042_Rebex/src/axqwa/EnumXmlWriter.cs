/*
 * Writes a single enum value to an XmlWriter by finding the writer routine for that enum's exact
 * runtime type. The one public method tests the boxed value against a fixed chain of enum types in
 * turn, unboxes it on the first match, and passes it with the caller's writer to a static method
 * on another class. That method decides what text goes out. No state is kept between calls, so
 * calls can come in any order. Every call writes through the writer it is given, so the caller
 * must first put that writer where the enum's text belongs.
 */
namespace axqwa {
    
    using System;
    
    
    /// <summary>
    /// Holds no fields and is never instantiated by its own code; its only member is static, so it
    /// serves purely as a lookup table written as code. It is internal, so only code in the same
    /// assembly can reach it.
    /// </summary>
    internal class EnumXmlWriter {
        
        /// <summary>
        /// The parameter typed System.Enum means each argument arrives boxed, whatever enum it
        /// started as. The method returns nothing and reports no outcome, so a caller cannot tell
        /// from the call whether anything was written. A null value fails at the first GetType call
        /// with a NullReferenceException, before any test is made.
        /// </summary>
        public static void WriteValue(System.Xml.XmlWriter writer, System.Enum value) {
            // Each test compares the runtime Type object for exact equality with one enum type.
            // Enum types are sealed, so no subtype could slip past an exact comparison, and each
            // instance of a listed enum matches its own branch. A flags enum holding a combination
            // of bits still has its enum's type, so it takes that enum's branch like a single
            // named value.
            if ((value.GetType() == typeof(wmgzh))) {
                // The cast unboxes the value back to its enum type, which succeeds because the
                // test above has just proved the boxed object is that type. The typed value then
                // goes to the matching routine, which receives the same writer the caller passed
                // in.
                gobdm.bqhrb(writer, ((wmgzh)(value)));
                // Returning right after the routine stops the chain there, so at most one routine
                // runs per call. Since the tested types are all distinct, no later test could
                // match anyway; the return only skips needless comparisons.
                return;
            }
            // Tests run top to bottom, so cost grows with position. For example, a value of type
            // apljl fails the wmgzh test, matches here, is written by lorxm.rugwv, and returns
            // after two comparisons. A type near the bottom pays for every test above it.
            if ((value.GetType() == typeof(apljl))) {
                lorxm.rugwv(writer, ((apljl)(value)));
                return;
            }
            if ((value.GetType() == typeof(znnxe))) {
                wgyvf.eneke(writer, ((znnxe)(value)));
                return;
            }
            if ((value.GetType() == typeof(glunh))) {
                kxmmq.xrouy(writer, ((glunh)(value)));
                return;
            }
            if ((value.GetType() == typeof(jsabt))) {
                lyklj.texxl(writer, ((jsabt)(value)));
                return;
            }
            if ((value.GetType() == typeof(zuxds))) {
                trwvz.widvs(writer, ((zuxds)(value)));
                return;
            }
            if ((value.GetType() == typeof(rloyh))) {
                qkjxz.rszfe(writer, ((rloyh)(value)));
                return;
            }
            if ((value.GetType() == typeof(sngwl))) {
                ecrzd.zywid(writer, ((sngwl)(value)));
                return;
            }
            if ((value.GetType() == typeof(tzvls))) {
                xddcq.ysule(writer, ((tzvls)(value)));
                return;
            }
            if ((value.GetType() == typeof(ynigz))) {
                bzygx.tjtig(writer, ((ynigz)(value)));
                return;
            }
            if ((value.GetType() == typeof(wdcsh))) {
                yxvtb.pcilx(writer, ((wdcsh)(value)));
                return;
            }
            if ((value.GetType() == typeof(yynos))) {
                wnuzd.lvvjv(writer, ((yynos)(value)));
                return;
            }
            if ((value.GetType() == typeof(nbzdi))) {
                twtkc.wbweq(writer, ((nbzdi)(value)));
                return;
            }
            if ((value.GetType() == typeof(ssvhb))) {
                uzhih.gnwbg(writer, ((ssvhb)(value)));
                return;
            }
            if ((value.GetType() == typeof(gowaz))) {
                ogdcv.mbrob(writer, ((gowaz)(value)));
                return;
            }
            if ((value.GetType() == typeof(bkenq))) {
                fnile.adxlx(writer, ((bkenq)(value)));
                return;
            }
            if ((value.GetType() == typeof(tplxy))) {
                brycq.ehnwe(writer, ((tplxy)(value)));
                return;
            }
            if ((value.GetType() == typeof(egaam))) {
                idyaf.hlrnc(writer, ((egaam)(value)));
                return;
            }
            if ((value.GetType() == typeof(hkkbx))) {
                srqtr.kimir(writer, ((hkkbx)(value)));
                return;
            }
            // This is the only type in the chain written with a global-qualified name from a
            // different namespace. The qualification makes the reference resolve to that namespace
            // even if a type with the same short name existed in axqwa. It is dispatched exactly
            // like the local enums around it.
            if ((value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))) {
                kirfj.zfiqh(writer, ((global::Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            if ((value.GetType() == typeof(eimdl))) {
                zhvef.qpdwc(writer, ((eimdl)(value)));
                return;
            }
            if ((value.GetType() == typeof(vbxmp))) {
                dsjuy.dgvnh(writer, ((vbxmp)(value)));
                return;
            }
            if ((value.GetType() == typeof(rckjb))) {
                eqtpa.fjmvt(writer, ((rckjb)(value)));
                return;
            }
            if ((value.GetType() == typeof(sfluf))) {
                lhsnb.kxykq(writer, ((sfluf)(value)));
                return;
            }
            if ((value.GetType() == typeof(sdfke))) {
                beldadex.hcypo(writer, ((sdfke)(value)));
                return;
            }
            if ((value.GetType() == typeof(eycxc))) {
                xbnio.yoohb(writer, ((eycxc)(value)));
                return;
            }
            if ((value.GetType() == typeof(kuuwc))) {
                lxfkb.nqnya(writer, ((kuuwc)(value)));
                return;
            }
            if ((value.GetType() == typeof(swfmy))) {
                zgxtv.nqols(writer, ((swfmy)(value)));
                return;
            }
            if ((value.GetType() == typeof(noswu))) {
                xztav.ytvqv(writer, ((noswu)(value)));
                return;
            }
            if ((value.GetType() == typeof(cahap))) {
                praea.azwqj(writer, ((cahap)(value)));
                return;
            }
            // Every branch follows the same pattern of exact type test, unboxing cast, one call
            // into another class, and return. Each tested type appears once in the chain. To
            // support another enum, a maintainer adds one more such branch. It can go at any
            // position, since the types never overlap, but placing it higher makes its values
            // reach their writer in fewer comparisons.
            if ((value.GetType() == typeof(pdppd))) {
                jjghp.lssnj(writer, ((pdppd)(value)));
                return;
            }
            if ((value.GetType() == typeof(rwipp))) {
                ygslk.yhrgt(writer, ((rwipp)(value)));
                return;
            }
            if ((value.GetType() == typeof(vcpgo))) {
                eyryy.bolvb(writer, ((vcpgo)(value)));
                return;
            }
            if ((value.GetType() == typeof(tcmcs))) {
                ymbcm.arrhb(writer, ((tcmcs)(value)));
                return;
            }
            if ((value.GetType() == typeof(jlxod))) {
                tshiu.pxpbw(writer, ((jlxod)(value)));
                return;
            }
            if ((value.GetType() == typeof(izsio))) {
                wsjwe.iilyp(writer, ((izsio)(value)));
                return;
            }
            if ((value.GetType() == typeof(zamxm))) {
                adkbo.qjfan(writer, ((zamxm)(value)));
                return;
            }
            if ((value.GetType() == typeof(crfmx))) {
                avcvu.hdamx(writer, ((crfmx)(value)));
                return;
            }
            if ((value.GetType() == typeof(ammdh))) {
                khcre.irfjh(writer, ((ammdh)(value)));
                return;
            }
            if ((value.GetType() == typeof(hvnca))) {
                fsirf.sonac(writer, ((hvnca)(value)));
                return;
            }
            if ((value.GetType() == typeof(nlzvt))) {
                ddicu.pspxf(writer, ((nlzvt)(value)));
                return;
            }
            if ((value.GetType() == typeof(aekpy))) {
                ujmqv.rbnwa(writer, ((aekpy)(value)));
                return;
            }
            if ((value.GetType() == typeof(bhwvm))) {
                fymhb.algdx(writer, ((bhwvm)(value)));
                return;
            }
            if ((value.GetType() == typeof(okbda))) {
                ggasd.oryfi(writer, ((okbda)(value)));
                return;
            }
            if ((value.GetType() == typeof(booeu))) {
                pnkzu.qpyhj(writer, ((booeu)(value)));
                return;
            }
            if ((value.GetType() == typeof(glvfz))) {
                zcvvy.ripor(writer, ((glvfz)(value)));
                return;
            }
            if ((value.GetType() == typeof(rnkdj))) {
                gkexg.arlgk(writer, ((rnkdj)(value)));
                return;
            }
            if ((value.GetType() == typeof(uzkvd))) {
                jgkhc.trvnp(writer, ((uzkvd)(value)));
                return;
            }
            if ((value.GetType() == typeof(rxxzy))) {
                tyhgc.fxxvj(writer, ((rxxzy)(value)));
                return;
            }
            if ((value.GetType() == typeof(otuhv))) {
                epums.oajma(writer, ((otuhv)(value)));
                return;
            }
            if ((value.GetType() == typeof(giafo))) {
                qxagb.nlcup(writer, ((giafo)(value)));
                return;
            }
            if ((value.GetType() == typeof(odfha))) {
                kxryy.yjoev(writer, ((odfha)(value)));
                return;
            }
            if ((value.GetType() == typeof(nxbyx))) {
                nlzgs.hgidi(writer, ((nxbyx)(value)));
                return;
            }
            if ((value.GetType() == typeof(mohfn))) {
                lmpzr.lyjtm(writer, ((mohfn)(value)));
                return;
            }
            if ((value.GetType() == typeof(gqgoz))) {
                zrqpq.hggpk(writer, ((gqgoz)(value)));
                return;
            }
            if ((value.GetType() == typeof(suyso))) {
                lrrpp.oaaaq(writer, ((suyso)(value)));
                return;
            }
            if ((value.GetType() == typeof(nhuut))) {
                soiqe.znuxs(writer, ((nhuut)(value)));
                return;
            }
            if ((value.GetType() == typeof(tcgku))) {
                sbxzk.vuyij(writer, ((tcgku)(value)));
                return;
            }
            if ((value.GetType() == typeof(iclbv))) {
                mibnd.zhcfr(writer, ((iclbv)(value)));
                return;
            }
            if ((value.GetType() == typeof(butlq))) {
                diihg.dngni(writer, ((butlq)(value)));
                return;
            }
            if ((value.GetType() == typeof(yscgg))) {
                ikhzn.ibzvi(writer, ((yscgg)(value)));
                return;
            }
            if ((value.GetType() == typeof(fdwyc))) {
                avtcl.kybre(writer, ((fdwyc)(value)));
                return;
            }
            if ((value.GetType() == typeof(uvmgw))) {
                pdieg.ktaqt(writer, ((uvmgw)(value)));
                return;
            }
            // No branch writes anything itself or changes the writer beyond what the called
            // routine does. The format of each enum's output, whether names, numbers, or some
            // other text, is therefore set entirely inside the target routines and not here.
            if ((value.GetType() == typeof(gdlja))) {
                abept.jgixc(writer, ((gdlja)(value)));
                return;
            }
            if ((value.GetType() == typeof(sksau))) {
                hiijr.agesa(writer, ((sksau)(value)));
                return;
            }
            if ((value.GetType() == typeof(dgzau))) {
                xhfpc.cpoun(writer, ((dgzau)(value)));
                return;
            }
            if ((value.GetType() == typeof(smfln))) {
                bwvnv.rmfhv(writer, ((smfln)(value)));
                return;
            }
            if ((value.GetType() == typeof(qjrpo))) {
                chbtr.gxaoq(writer, ((qjrpo)(value)));
                return;
            }
            if ((value.GetType() == typeof(qcjfg))) {
                wgdkc.vefqf(writer, ((qcjfg)(value)));
                return;
            }
            if ((value.GetType() == typeof(uzpuh))) {
                totmn.xhpfp(writer, ((uzpuh)(value)));
                return;
            }
            if ((value.GetType() == typeof(wfufq))) {
                vjasy.lfmyd(writer, ((wfufq)(value)));
                return;
            }
            if ((value.GetType() == typeof(zorxv))) {
                frbsi.nubyw(writer, ((zorxv)(value)));
                return;
            }
            if ((value.GetType() == typeof(xwwer))) {
                bjpuf.emdae(writer, ((xwwer)(value)));
                return;
            }
            if ((value.GetType() == typeof(brpgj))) {
                fprli.fgwco(writer, ((brpgj)(value)));
                return;
            }
            if ((value.GetType() == typeof(sxgek))) {
                vlwmq.lrkhp(writer, ((sxgek)(value)));
                return;
            }
            if ((value.GetType() == typeof(idbxn))) {
                sxava.eulbv(writer, ((idbxn)(value)));
                return;
            }
            if ((value.GetType() == typeof(doxgg))) {
                tshxd.eecud(writer, ((doxgg)(value)));
                return;
            }
            if ((value.GetType() == typeof(qepra))) {
                puimo.yuxjm(writer, ((qepra)(value)));
                return;
            }
            if ((value.GetType() == typeof(nvxng))) {
                andqc.ouqgl(writer, ((nvxng)(value)));
                return;
            }
            if ((value.GetType() == typeof(wkydq))) {
                ljdhk.pfmtk(writer, ((wkydq)(value)));
                return;
            }
            if ((value.GetType() == typeof(rgvrc))) {
                thkzx.mjtna(writer, ((rgvrc)(value)));
                return;
            }
            if ((value.GetType() == typeof(gvwkc))) {
                nrbjs.lwgzr(writer, ((gvwkc)(value)));
                return;
            }
            if ((value.GetType() == typeof(jrvth))) {
                nkzdj.thtxk(writer, ((jrvth)(value)));
                return;
            }
            if ((value.GetType() == typeof(mztnj))) {
                jawbc.izyzl(writer, ((mztnj)(value)));
                return;
            }
            if ((value.GetType() == typeof(oejnq))) {
                rrirg.tqiyp(writer, ((oejnq)(value)));
                return;
            }
            if ((value.GetType() == typeof(wsxwa))) {
                wnjxk.ozowu(writer, ((wsxwa)(value)));
                return;
            }
            if ((value.GetType() == typeof(pdzdm))) {
                khwdy.qzmyu(writer, ((pdzdm)(value)));
                return;
            }
            if ((value.GetType() == typeof(jmrwy))) {
                vkesv.xdjxy(writer, ((jmrwy)(value)));
                return;
            }
            if ((value.GetType() == typeof(vsnzn))) {
                xcqcl.xxvue(writer, ((vsnzn)(value)));
                return;
            }
            if ((value.GetType() == typeof(ncmpv))) {
                scemb.qpvvh(writer, ((ncmpv)(value)));
                return;
            }
            if ((value.GetType() == typeof(gcyix))) {
                xpfsa.rxgkg(writer, ((gcyix)(value)));
                return;
            }
            if ((value.GetType() == typeof(pafbk))) {
                ejhqw.sztzj(writer, ((pafbk)(value)));
                return;
            }
            if ((value.GetType() == typeof(tcdax))) {
                htmhn.wsoui(writer, ((tcdax)(value)));
                return;
            }
            if ((value.GetType() == typeof(escvk))) {
                okieu.tblmn(writer, ((escvk)(value)));
                return;
            }
            if ((value.GetType() == typeof(twnme))) {
                qojij.zcznm(writer, ((twnme)(value)));
                return;
            }
            // A boxed nullable enum that holds a value arrives here as a plain boxed enum, because
            // boxing a Nullable<T> with a value boxes the underlying T. Such values take the same
            // branch as the non-nullable type. A nullable with no value boxes to null and fails at
            // the first GetType call instead.
            if ((value.GetType() == typeof(ibeqc))) {
                cjdao.fhext(writer, ((ibeqc)(value)));
                return;
            }
            if ((value.GetType() == typeof(lngxp))) {
                zwzsi.nivrt(writer, ((lngxp)(value)));
                return;
            }
            if ((value.GetType() == typeof(jpwhp))) {
                gxuqr.pbjsk(writer, ((jpwhp)(value)));
                return;
            }
            if ((value.GetType() == typeof(xxtir))) {
                zgnsf.ckjel(writer, ((xxtir)(value)));
                return;
            }
            if ((value.GetType() == typeof(brltw))) {
                cvgrp.klfzp(writer, ((brltw)(value)));
                return;
            }
            if ((value.GetType() == typeof(stozf))) {
                xbmdo.jhkyu(writer, ((stozf)(value)));
                return;
            }
            if ((value.GetType() == typeof(jguxs))) {
                koher.xwgaf(writer, ((jguxs)(value)));
                return;
            }
            if ((value.GetType() == typeof(gfpzg))) {
                raueg.lsttg(writer, ((gfpzg)(value)));
                return;
            }
            if ((value.GetType() == typeof(yhvqg))) {
                jsvdw.pghdq(writer, ((yhvqg)(value)));
                return;
            }
            if ((value.GetType() == typeof(xutpg))) {
                vmnwv.trliv(writer, ((xutpg)(value)));
                return;
            }
            if ((value.GetType() == typeof(mbrie))) {
                xhswt.uqmhn(writer, ((mbrie)(value)));
                return;
            }
            if ((value.GetType() == typeof(cnamv))) {
                qydut.puovm(writer, ((cnamv)(value)));
                return;
            }
            if ((value.GetType() == typeof(hfxlb))) {
                tdnad.ahoop(writer, ((hfxlb)(value)));
                return;
            }
            if ((value.GetType() == typeof(lqqkb))) {
                cfclq.vmavs(writer, ((lqqkb)(value)));
                return;
            }
            if ((value.GetType() == typeof(qfhzz))) {
                qnlqw.fupue(writer, ((qfhzz)(value)));
                return;
            }
            if ((value.GetType() == typeof(bhaom))) {
                fpzij.zqujl(writer, ((bhaom)(value)));
                return;
            }
            if ((value.GetType() == typeof(fqpzz))) {
                xnumr.nchio(writer, ((fqpzz)(value)));
                return;
            }
            if ((value.GetType() == typeof(vwvwf))) {
                oicmt.qgawj(writer, ((vwvwf)(value)));
                return;
            }
            if ((value.GetType() == typeof(wmdcg))) {
                upuqj.vluqz(writer, ((wmdcg)(value)));
                return;
            }
            if ((value.GetType() == typeof(ueaxg))) {
                iiofc.pbufo(writer, ((ueaxg)(value)));
                return;
            }
            if ((value.GetType() == typeof(unapw))) {
                jykon.rmktc(writer, ((unapw)(value)));
                return;
            }
            if ((value.GetType() == typeof(bgyte))) {
                hioki.yhvfq(writer, ((bgyte)(value)));
                return;
            }
            if ((value.GetType() == typeof(vkvbe))) {
                uslym.rdcsr(writer, ((vkvbe)(value)));
                return;
            }
            if ((value.GetType() == typeof(smdhn))) {
                ikzcu.iqnnv(writer, ((smdhn)(value)));
                return;
            }
            if ((value.GetType() == typeof(meehn))) {
                xaybi.cdotc(writer, ((meehn)(value)));
                return;
            }
            if ((value.GetType() == typeof(jqozv))) {
                gvygd.yjhem(writer, ((jqozv)(value)));
                return;
            }
            if ((value.GetType() == typeof(kvivb))) {
                bpaxm.fjtdg(writer, ((kvivb)(value)));
                return;
            }
            if ((value.GetType() == typeof(zbvav))) {
                xcrky.quqqf(writer, ((zbvav)(value)));
                return;
            }
            if ((value.GetType() == typeof(qcies))) {
                vtuem.ilgrd(writer, ((qcies)(value)));
                return;
            }
            if ((value.GetType() == typeof(kzxae))) {
                zvrei.fyqrj(writer, ((kzxae)(value)));
                return;
            }
            if ((value.GetType() == typeof(oubku))) {
                ytijx.desuj(writer, ((oubku)(value)));
                return;
            }
            if ((value.GetType() == typeof(jphkt))) {
                gdsjg.jmrst(writer, ((jphkt)(value)));
                return;
            }
            // This is the last of the 128 tests. A value whose type matches none of them, such as
            // an enum defined elsewhere or a System.Enum subtype not listed, passes all 128
            // comparisons and leaves the method through its closing brace. It writes nothing and
            // throws nothing, so an unlisted enum goes missing from the output without an error.
            if ((value.GetType() == typeof(vwmha))) {
                kjozu.yenfm(writer, ((vwmha)(value)));
                // Whether the method leaves here or falls off its end after an unmatched value, it
                // ends the same way with no return value. Only the writer's own contents show
                // whether a routine ran.
                return;
            }
        }
    }
}
