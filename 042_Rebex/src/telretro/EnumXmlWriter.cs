/*
 * Routes a boxed enumeration value to the XML-writing routine for its concrete enum type.
 * WriteEnum compares the runtime type of the value against a fixed list of enum types, one at a
 * time. On the first exact match it unboxes the value and hands it, with the same XmlWriter, to a
 * static method on a companion class, and that method does the actual writing. No state is kept
 * between calls, and the writer belongs to the caller and is only passed through. A value whose
 * type is not in the list falls out of the chain with nothing written and no error raised.
 */
namespace telretro {
    using System;
    using System.Xml;
    
    
    /// <summary>
    /// Has no fields, and its one static method is the whole class. It can be called without
    /// creating an instance, and nothing here ties one call to another.
    /// </summary>
    internal class EnumXmlWriter {
        
        /// <summary>
        /// The only result is a side effect on xml: the method returns nothing and does not report
        /// whether a branch ran. A null value throws NullReferenceException at the first GetType
        /// call, before anything is written. A null xml is not checked here and is passed on to
        /// whichever helper matches. A boxed enum of a type not tested below, such as
        /// System.DayOfWeek, fails every comparison, and the method ends having written nothing. A
        /// caller that needs output must make sure the type is in this chain.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter xml, System.Enum value) {
            // GetType on a boxed enum returns the enum type itself. The test is exact equality
            // with typeof, which for enums behaves like an is-test because no type can derive from
            // an enum. Trace: a boxed tcfps value makes this comparison true, and the cast below
            // unboxes it to tcfps. hnnck.xkupu then receives xml and that value, and the return
            // ends the method.
            if ((value.GetType() == typeof(tcfps))) {
                // Here, as in every branch below, the cast names the same type as the comparison
                // just above it, so the unboxing cast cannot fail once the test has passed.
                // Changing one of the pair without the other would make the cast throw
                // InvalidCastException whenever the test passes.
                hnnck.xkupu(xml, ((tcfps)(value)));
                // Ending here keeps the value from reaching any later test. With exact type
                // matching, a later branch could fire only if the same type were tested twice, so
                // this return mostly saves the remaining comparisons.
                return;
            }
            if ((value.GetType() == typeof(mliyp))) {
                sylzy.hlhsh(xml, ((mliyp)(value)));
                return;
            }
            if ((value.GetType() == typeof(wllvq))) {
                aeiyd.csvfu(xml, ((wllvq)(value)));
                return;
            }
            // Branches are tried in listed order, and each one calls value.GetType() again rather
            // than reusing an earlier result. A value whose type sits near the end is therefore
            // compared against every earlier type first, more than a hundred GetType calls and
            // comparisons. A value near the top stops after a few.
            if ((value.GetType() == typeof(haewr))) {
                pnvjt.cmdjd(xml, ((haewr)(value)));
                return;
            }
            if ((value.GetType() == typeof(jzgou))) {
                oqgdi.fztqa(xml, ((jzgou)(value)));
                return;
            }
            if ((value.GetType() == typeof(upgcc))) {
                fdaqk.syxck(xml, ((upgcc)(value)));
                return;
            }
            if ((value.GetType() == typeof(zdayc))) {
                pnfsv.kxtlq(xml, ((zdayc)(value)));
                return;
            }
            if ((value.GetType() == typeof(nsxfy))) {
                nudyq.zekzq(xml, ((nsxfy)(value)));
                return;
            }
            if ((value.GetType() == typeof(blaun))) {
                kpzfv.irtcg(xml, ((blaun)(value)));
                return;
            }
            if ((value.GetType() == typeof(tbyot))) {
                sqgok.zqajh(xml, ((tbyot)(value)));
                return;
            }
            if ((value.GetType() == typeof(nuyhd))) {
                sqrsy.nsqoa(xml, ((nuyhd)(value)));
                return;
            }
            if ((value.GetType() == typeof(nragi))) {
                acshu.mxove(xml, ((nragi)(value)));
                return;
            }
            if ((value.GetType() == typeof(yqtds))) {
                wcjhq.vafbz(xml, ((yqtds)(value)));
                return;
            }
            if ((value.GetType() == typeof(hcxim))) {
                zgnue.llonn(xml, ((hcxim)(value)));
                return;
            }
            if ((value.GetType() == typeof(uyitl))) {
                oeitz.sibev(xml, ((uyitl)(value)));
                return;
            }
            if ((value.GetType() == typeof(kncsx))) {
                hmdjc.kuwra(xml, ((kncsx)(value)));
                return;
            }
            if ((value.GetType() == typeof(prdhw))) {
                jvbde.ukpah(xml, ((prdhw)(value)));
                return;
            }
            if ((value.GetType() == typeof(kozcs))) {
                bfkir.sbyxk(xml, ((kozcs)(value)));
                return;
            }
            if ((value.GetType() == typeof(tidkg))) {
                dmddm.vcojb(xml, ((tidkg)(value)));
                return;
            }
            // The only type in the chain named through a global:: qualified path. global:: makes
            // the lookup start at the root namespace, so Rebex.Exchange resolves to the top-level
            // namespace even if a nested namespace or type with a clashing name were visible from
            // telretro. It is matched, unboxed and forwarded exactly like the other types.
            if ((value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))) {
                uxtqf.lwqje(xml, ((global::Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            if ((value.GetType() == typeof(ifqke))) {
                xfybx.xgxtb(xml, ((ifqke)(value)));
                return;
            }
            if ((value.GetType() == typeof(brvuq))) {
                ihwir.gpnqr(xml, ((brvuq)(value)));
                return;
            }
            if ((value.GetType() == typeof(dmmgr))) {
                fwlxl.frklb(xml, ((dmmgr)(value)));
                return;
            }
            if ((value.GetType() == typeof(epvye))) {
                vlryw.hfzmn(xml, ((epvye)(value)));
                return;
            }
            if ((value.GetType() == typeof(ujomj))) {
                sehlm.pqldq(xml, ((ujomj)(value)));
                return;
            }
            if ((value.GetType() == typeof(hpovc))) {
                gbqdd.nmxmz(xml, ((hpovc)(value)));
                return;
            }
            if ((value.GetType() == typeof(paipl))) {
                vtmje.twyds(xml, ((paipl)(value)));
                return;
            }
            if ((value.GetType() == typeof(zypnj))) {
                zbioh.bytuv(xml, ((zypnj)(value)));
                return;
            }
            if ((value.GetType() == typeof(kiflr))) {
                ubejo.ebrhw(xml, ((kiflr)(value)));
                return;
            }
            if ((value.GetType() == typeof(cpbjc))) {
                uypfo.vpnma(xml, ((cpbjc)(value)));
                return;
            }
            if ((value.GetType() == typeof(mezlt))) {
                raors.dmcki(xml, ((mezlt)(value)));
                return;
            }
            if ((value.GetType() == typeof(bccyo))) {
                viusr.tqdbh(xml, ((bccyo)(value)));
                return;
            }
            if ((value.GetType() == typeof(gmdon))) {
                alkyr.ibqhm(xml, ((gmdon)(value)));
                return;
            }
            if ((value.GetType() == typeof(zlvkk))) {
                qdmmn.hfflv(xml, ((zlvkk)(value)));
                return;
            }
            if ((value.GetType() == typeof(hempc))) {
                pumzp.orbeq(xml, ((hempc)(value)));
                return;
            }
            // Matching looks only at the type, never at the numeric value. A value outside the
            // named members of its enum, for example one produced by casting an arbitrary integer,
            // still matches here and is forwarded unchanged. Any range handling is left to the
            // helper that receives it.
            if ((value.GetType() == typeof(hdpbr))) {
                npwbx.lrzod(xml, ((hdpbr)(value)));
                return;
            }
            if ((value.GetType() == typeof(qqbjl))) {
                epjtc.pvwqr(xml, ((qqbjl)(value)));
                return;
            }
            if ((value.GetType() == typeof(eukee))) {
                kybca.oklwe(xml, ((eukee)(value)));
                return;
            }
            if ((value.GetType() == typeof(bmsyx))) {
                zgwul.rlnyi(xml, ((bmsyx)(value)));
                return;
            }
            if ((value.GetType() == typeof(ohaob))) {
                wjong.njhwd(xml, ((ohaob)(value)));
                return;
            }
            if ((value.GetType() == typeof(owpts))) {
                ztbps.dwpjd(xml, ((owpts)(value)));
                return;
            }
            if ((value.GetType() == typeof(bczyz))) {
                flkyi.nmptl(xml, ((bczyz)(value)));
                return;
            }
            if ((value.GetType() == typeof(pduqv))) {
                klpbk.esshy(xml, ((pduqv)(value)));
                return;
            }
            if ((value.GetType() == typeof(nwwpb))) {
                fcnik.owczm(xml, ((nwwpb)(value)));
                return;
            }
            if ((value.GetType() == typeof(lcncc))) {
                gvxja.wkjnc(xml, ((lcncc)(value)));
                return;
            }
            if ((value.GetType() == typeof(xmoue))) {
                cfkjc.ghrjn(xml, ((xmoue)(value)));
                return;
            }
            if ((value.GetType() == typeof(jomlc))) {
                iplxd.jbkzi(xml, ((jomlc)(value)));
                return;
            }
            if ((value.GetType() == typeof(sdqlk))) {
                janwe.eevxu(xml, ((sdqlk)(value)));
                return;
            }
            if ((value.GetType() == typeof(inflb))) {
                uhybb.xilqq(xml, ((inflb)(value)));
                return;
            }
            if ((value.GetType() == typeof(ijdbz))) {
                gtahd.nmiti(xml, ((ijdbz)(value)));
                return;
            }
            if ((value.GetType() == typeof(nkadr))) {
                odynf.elefj(xml, ((nkadr)(value)));
                return;
            }
            if ((value.GetType() == typeof(gmaoe))) {
                siftl.tfkge(xml, ((gmaoe)(value)));
                return;
            }
            if ((value.GetType() == typeof(cjyka))) {
                kjcjy.ashql(xml, ((cjyka)(value)));
                return;
            }
            if ((value.GetType() == typeof(gvgoc))) {
                igxbf.rkgbb(xml, ((gvgoc)(value)));
                return;
            }
            if ((value.GetType() == typeof(vuigy))) {
                upytq.gicxe(xml, ((vuigy)(value)));
                return;
            }
            if ((value.GetType() == typeof(bycsh))) {
                mqnbi.elwwv(xml, ((bycsh)(value)));
                return;
            }
            if ((value.GetType() == typeof(bnddb))) {
                oarak.mzpnp(xml, ((bnddb)(value)));
                return;
            }
            if ((value.GetType() == typeof(kzwjj))) {
                glpuz.muaib(xml, ((kzwjj)(value)));
                return;
            }
            if ((value.GetType() == typeof(fafyg))) {
                sduzq.ucoel(xml, ((fafyg)(value)));
                return;
            }
            if ((value.GetType() == typeof(oteij))) {
                gyxib.jppwl(xml, ((oteij)(value)));
                return;
            }
            if ((value.GetType() == typeof(lrqfo))) {
                hdsnc.pvaio(xml, ((lrqfo)(value)));
                return;
            }
            if ((value.GetType() == typeof(cjfhi))) {
                mwrrv.trifp(xml, ((cjfhi)(value)));
                return;
            }
            if ((value.GetType() == typeof(jxscg))) {
                kiywt.zmkga(xml, ((jxscg)(value)));
                return;
            }
            if ((value.GetType() == typeof(phyyv))) {
                flevm.lizrg(xml, ((phyyv)(value)));
                return;
            }
            if ((value.GetType() == typeof(muevz))) {
                ldwdt.mhfmg(xml, ((muevz)(value)));
                return;
            }
            // To support another enum type, add a group of the same shape: test, cast, call,
            // return. Its position only changes how many comparisons come before it, because exact
            // matching never sends two distinct types to the same branch.
            if ((value.GetType() == typeof(folft))) {
                tmwiw.tjonv(xml, ((folft)(value)));
                return;
            }
            if ((value.GetType() == typeof(mjrxq))) {
                dfiwh.myqkc(xml, ((mjrxq)(value)));
                return;
            }
            if ((value.GetType() == typeof(lkcvy))) {
                rejop.dhgxc(xml, ((lkcvy)(value)));
                return;
            }
            if ((value.GetType() == typeof(rhdyi))) {
                otsst.hwdge(xml, ((rhdyi)(value)));
                return;
            }
            if ((value.GetType() == typeof(yorzf))) {
                yvvip.ucpfx(xml, ((yorzf)(value)));
                return;
            }
            if ((value.GetType() == typeof(coweo))) {
                djnwq.dwkjc(xml, ((coweo)(value)));
                return;
            }
            if ((value.GetType() == typeof(gxdxp))) {
                ouqcw.xhnyz(xml, ((gxdxp)(value)));
                return;
            }
            if ((value.GetType() == typeof(xootn))) {
                qpsqu.fhtyp(xml, ((xootn)(value)));
                return;
            }
            if ((value.GetType() == typeof(uhysg))) {
                bzmqp.gzeip(xml, ((uhysg)(value)));
                return;
            }
            if ((value.GetType() == typeof(mgjhm))) {
                lsrsy.rssqt(xml, ((mgjhm)(value)));
                return;
            }
            if ((value.GetType() == typeof(xusar))) {
                infxa.nosgg(xml, ((xusar)(value)));
                return;
            }
            if ((value.GetType() == typeof(ityzd))) {
                hoaqh.hbhbi(xml, ((ityzd)(value)));
                return;
            }
            if ((value.GetType() == typeof(uhjqh))) {
                hdcef.dnqxq(xml, ((uhjqh)(value)));
                return;
            }
            if ((value.GetType() == typeof(hwzut))) {
                rexrs.udcad(xml, ((hwzut)(value)));
                return;
            }
            if ((value.GetType() == typeof(npwie))) {
                zpzlz.qozzt(xml, ((npwie)(value)));
                return;
            }
            if ((value.GetType() == typeof(tnsyy))) {
                zvpyb.qzslu(xml, ((tnsyy)(value)));
                return;
            }
            if ((value.GetType() == typeof(lxmtg))) {
                rqyug.qvnrn(xml, ((lxmtg)(value)));
                return;
            }
            if ((value.GetType() == typeof(qlubo))) {
                wkfrb.dlabh(xml, ((qlubo)(value)));
                return;
            }
            if ((value.GetType() == typeof(zdvoh))) {
                tbjwe.gztkx(xml, ((zdvoh)(value)));
                return;
            }
            if ((value.GetType() == typeof(oduib))) {
                wwadi.xjbei(xml, ((oduib)(value)));
                return;
            }
            if ((value.GetType() == typeof(oumni))) {
                qfxqc.kxqrf(xml, ((oumni)(value)));
                return;
            }
            if ((value.GetType() == typeof(wgmkz))) {
                vkhtl.kdyzq(xml, ((wgmkz)(value)));
                return;
            }
            if ((value.GetType() == typeof(dbcpv))) {
                lcuvn.simzf(xml, ((dbcpv)(value)));
                return;
            }
            if ((value.GetType() == typeof(hfrel))) {
                jirjf.vfozp(xml, ((hfrel)(value)));
                return;
            }
            if ((value.GetType() == typeof(ibqod))) {
                hkmth.rgitw(xml, ((ibqod)(value)));
                return;
            }
            if ((value.GetType() == typeof(brdke))) {
                twumx.ryjve(xml, ((brdke)(value)));
                return;
            }
            if ((value.GetType() == typeof(bupcu))) {
                caank.wkpwh(xml, ((bupcu)(value)));
                return;
            }
            if ((value.GetType() == typeof(zppmk))) {
                essti.ytdnl(xml, ((zppmk)(value)));
                return;
            }
            if ((value.GetType() == typeof(tgevg))) {
                rreca.imxty(xml, ((tgevg)(value)));
                return;
            }
            if ((value.GetType() == typeof(mnnsz))) {
                qpwfp.dfhiq(xml, ((mnnsz)(value)));
                return;
            }
            if ((value.GetType() == typeof(qooia))) {
                eqzed.eeqrp(xml, ((qooia)(value)));
                return;
            }
            if ((value.GetType() == typeof(jwcqu))) {
                gxksd.qyfxz(xml, ((jwcqu)(value)));
                return;
            }
            if ((value.GetType() == typeof(bpglc))) {
                uabfs.zgefs(xml, ((bpglc)(value)));
                // Each helper receives the caller's writer as it stands. Whatever element or
                // attribute the writer is positioned in when WriteEnum is called is where that
                // helper's output lands. This method itself opens, closes and flushes nothing on
                // the writer.
                return;
            }
            if ((value.GetType() == typeof(zzadq))) {
                pqxlx.mxnzv(xml, ((zzadq)(value)));
                return;
            }
            if ((value.GetType() == typeof(xkxyd))) {
                dptsv.fztrw(xml, ((xkxyd)(value)));
                return;
            }
            if ((value.GetType() == typeof(crwao))) {
                tzttw.mnlhy(xml, ((crwao)(value)));
                return;
            }
            if ((value.GetType() == typeof(bvtuc))) {
                nhibc.wjeay(xml, ((bvtuc)(value)));
                return;
            }
            if ((value.GetType() == typeof(xznjj))) {
                aqqca.qmtjc(xml, ((xznjj)(value)));
                return;
            }
            if ((value.GetType() == typeof(urayj))) {
                uruje.wtzhx(xml, ((urayj)(value)));
                return;
            }
            if ((value.GetType() == typeof(wdply))) {
                wbfso.gazmk(xml, ((wdply)(value)));
                return;
            }
            if ((value.GetType() == typeof(vymnq))) {
                yovpw.vvnjb(xml, ((vymnq)(value)));
                return;
            }
            if ((value.GetType() == typeof(ubufi))) {
                hleyx.vrhjp(xml, ((ubufi)(value)));
                return;
            }
            if ((value.GetType() == typeof(ghcsp))) {
                qiddv.lqsbl(xml, ((ghcsp)(value)));
                return;
            }
            if ((value.GetType() == typeof(uyffk))) {
                gufkb.aflve(xml, ((uyffk)(value)));
                return;
            }
            if ((value.GetType() == typeof(lzimb))) {
                xorvk.citxc(xml, ((lzimb)(value)));
                return;
            }
            // Values arrive boxed because the parameter is System.Enum, so passing an enum
            // variable to WriteEnum boxes it. Each matching cast copies the value back out of the
            // box. The helper gets its own copy and cannot change the caller's variable.
            if ((value.GetType() == typeof(bkrvy))) {
                snbet.ycrxj(xml, ((bkrvy)(value)));
                return;
            }
            if ((value.GetType() == typeof(jdypc))) {
                ubbwn.cwmgw(xml, ((jdypc)(value)));
                return;
            }
            if ((value.GetType() == typeof(xscmp))) {
                pzxmc.hhvut(xml, ((xscmp)(value)));
                return;
            }
            if ((value.GetType() == typeof(gjnhx))) {
                ywejs.uresr(xml, ((gjnhx)(value)));
                return;
            }
            if ((value.GetType() == typeof(asdzh))) {
                zppyd.pnngu(xml, ((asdzh)(value)));
                return;
            }
            if ((value.GetType() == typeof(xiych))) {
                imjgt.ggzju(xml, ((xiych)(value)));
                return;
            }
            if ((value.GetType() == typeof(mkkqg))) {
                llawa.pdcbb(xml, ((mkkqg)(value)));
                return;
            }
            if ((value.GetType() == typeof(ccxhd))) {
                isgyr.tppum(xml, ((ccxhd)(value)));
                return;
            }
            if ((value.GetType() == typeof(pmzdn))) {
                ejvvg.nkffu(xml, ((pmzdn)(value)));
                return;
            }
            if ((value.GetType() == typeof(jqvxx))) {
                hilkj.ywdbi(xml, ((jqvxx)(value)));
                return;
            }
            if ((value.GetType() == typeof(nfqzl))) {
                inext.isvmk(xml, ((nfqzl)(value)));
                return;
            }
            if ((value.GetType() == typeof(vtnsd))) {
                qwdhe.xfwdy(xml, ((vtnsd)(value)));
                return;
            }
            if ((value.GetType() == typeof(uoemw))) {
                zruvl.uzbpj(xml, ((uoemw)(value)));
                return;
            }
            if ((value.GetType() == typeof(rbtgr))) {
                hdsyw.pivwo(xml, ((rbtgr)(value)));
                return;
            }
            if ((value.GetType() == typeof(sfrwi))) {
                yxeqw.hmere(xml, ((sfrwi)(value)));
                return;
            }
            if ((value.GetType() == typeof(ledun))) {
                emowz.zvcqk(xml, ((ledun)(value)));
                return;
            }
            if ((value.GetType() == typeof(talyz))) {
                jlsak.blayn(xml, ((talyz)(value)));
                return;
            }
            // The final branch has no return of its own. It is the last statement of the method,
            // so leaving the if after the call ends the method just as a return would. A value
            // that matches no type also reaches the method's end here, after this last comparison
            // fails.
            if ((value.GetType() == typeof(ujvsp))) {
                avcrh.ytjvl(xml, ((ujvsp)(value)));
            }
        }
    }
}
