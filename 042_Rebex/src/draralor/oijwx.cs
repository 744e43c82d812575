/*
 * Writes a boxed enum value to an XmlWriter by finding the handler for its exact runtime type. The
 * single static method badks compares obj.GetType() against a fixed sequence of 128 enum types,
 * one per if statement. On the first match it unboxes the value to that type and passes the writer
 * and the value to a static method on another class. Control then returns at once, so one call
 * runs at most one handler, and no state is kept between calls. A value whose type is not in the
 * list falls through every test, and the method returns having written nothing.
 */
namespace draralor {

    /// <summary>
    /// Has no fields and no instance members, so badks can be called anywhere in the assembly
    /// without creating or sharing an oijwx object; being internal, it cannot be reached from
    /// outside the assembly.
    /// </summary>
    internal class oijwx {

        /// <summary>
        /// The output is whatever the chosen handler writes; this method writes nothing itself. obj
        /// must not be null, because the first test calls obj.GetType(), and a null reference
        /// throws NullReferenceException there before any handler runs. writer is not checked and
        /// is passed on unchanged, so the handler starts from whatever state the caller left it in,
        /// such as an open element or an attribute in progress. A type missing from the chain is
        /// not an error: the method ends after the last test with the writer untouched.
        /// </summary>
        public static void badks(System.Xml.XmlWriter writer, System.Enum obj) {
            // Each test compares Type objects for equality, so only the exact enum type matches;
            // since enums cannot be derived from, this selects the same values an is check would.
            // Example: a trqrp value arrives boxed as System.Enum, GetType() returns
            // typeof(trqrp), this test succeeds, hppee receives the writer and the value, and the
            // remaining 127 tests are skipped. A value of another enum type with the same
            // underlying number does not match here.
            if (obj.GetType() == typeof(draralor.trqrp)) {
                // The explicit cast unboxes obj back to trqrp and cannot throw, because the test
                // above has already proved the runtime type. A number with no named member, such
                // as an integer cast to trqrp, still takes this branch, and hppee decides what is
                // written for it.
                draralor.jteue.hppee(writer, ((draralor.trqrp)(obj)));
                // Returning right after the handler keeps later tests from running for this value,
                // so a matched value reaches exactly one handler, and that handler alone produces
                // its output.
                return;
            }
            // obj.GetType() is evaluated again in every test rather than stored once; it returns
            // the same Type for a given object each time, so the repetition affects cost only, not
            // which branch is chosen.
            if (obj.GetType() == typeof(draralor.sqbnl)) {
                // Like every branch, this one hands the value to a method of another class, so
                // that method decides the written form of sqbnl; changing that form needs no edit
                // here.
                draralor.wzejc.xyejn(writer, ((draralor.sqbnl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.doang)) {
                draralor.fiqxm.egukk(writer, ((draralor.doang)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.njrec)) {
                draralor.ocqwk.qmzod(writer, ((draralor.njrec)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.dppco)) {
                draralor.dkcbb.xhzlr(writer, ((draralor.dppco)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ljcej)) {
                draralor.ftfir.bvfua(writer, ((draralor.ljcej)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.cidsp)) {
                draralor.dtomd.kzqgk(writer, ((draralor.cidsp)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.fvogd)) {
                draralor.jcoyw.iqnxm(writer, ((draralor.fvogd)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.bnefj)) {
                draralor.ioshw.zxnsb(writer, ((draralor.bnefj)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.agnfx)) {
                draralor.gcltw.qxopb(writer, ((draralor.agnfx)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.zaflc)) {
                draralor.nlpqq.lvtwm(writer, ((draralor.zaflc)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.yijij)) {
                draralor.yqcsz.rkojr(writer, ((draralor.yijij)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ekmjr)) {
                draralor.ctwsz.zshry(writer, ((draralor.ekmjr)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.josxt)) {
                draralor.lteud.efuyg(writer, ((draralor.josxt)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.wsdbm)) {
                draralor.losac.zziim(writer, ((draralor.wsdbm)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.nyxyq)) {
                draralor.psufv.ltoxm(writer, ((draralor.nyxyq)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.vepoy)) {
                draralor.cimmd.jklsa(writer, ((draralor.vepoy)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.gixhp)) {
                draralor.rdyve.itsnd(writer, ((draralor.gixhp)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rybqp)) {
                draralor.tawyt.bwyhd(writer, ((draralor.rybqp)(obj)));
                return;
            }
            // This is the one entry whose type comes from the Rebex.Exchange namespace instead of
            // draralor. It is dispatched the same way, by exact type, to oraik.rcudg, so a value
            // of that enum passed to badks takes this branch and no draralor handler.
            if (obj.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                draralor.oraik.rcudg(writer, ((Rebex.Exchange.SensitivityChoicesType)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.sjlvq)) {
                draralor.nyqpk.rtclf(writer, ((draralor.sjlvq)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ekgzu)) {
                draralor.ztpob.joxfa(writer, ((draralor.ekgzu)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.aeyba)) {
                draralor.gvxxw.vsepv(writer, ((draralor.aeyba)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ofhwk)) {
                draralor.ugkoh.mtqeb(writer, ((draralor.ofhwk)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.wagnb)) {
                draralor.ivjpk.kpdzd(writer, ((draralor.wagnb)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.hquru)) {
                draralor.lrthn.ejbte(writer, ((draralor.hquru)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ggxns)) {
                draralor.ysmuh.slufz(writer, ((draralor.ggxns)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.edfwi)) {
                draralor.erwbe.tycde(writer, ((draralor.edfwi)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.eiire)) {
                draralor.yokty.blmnj(writer, ((draralor.eiire)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.fybdw)) {
                draralor.xcyby.rhwcs(writer, ((draralor.fybdw)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.wnxhc)) {
                draralor.hgmac.fmjjz(writer, ((draralor.wnxhc)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ihbdl)) {
                draralor.sobfz.jkzyx(writer, ((draralor.ihbdl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rckqy)) {
                draralor.hzhad.yascb(writer, ((draralor.rckqy)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rgytf)) {
                draralor.oicps.ksfym(writer, ((draralor.rgytf)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.lxxeq)) {
                draralor.cjjjj.vtjbs(writer, ((draralor.lxxeq)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.wsxrf)) {
                draralor.tkprm.yoacp(writer, ((draralor.wsxrf)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.qscwl)) {
                draralor.itsig.ehnho(writer, ((draralor.qscwl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.xgpcb)) {
                draralor.rglsp.fwssb(writer, ((draralor.xgpcb)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.exdem)) {
                draralor.qqrcx.eduyh(writer, ((draralor.exdem)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.hbyzn)) {
                draralor.ygkqj.wuvaz(writer, ((draralor.hbyzn)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.utqli)) {
                draralor.oaijv.bgmxg(writer, ((draralor.utqli)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.bhsef)) {
                draralor.yxcqi.obxmj(writer, ((draralor.bhsef)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.okwuo)) {
                draralor.hyjtr.actel(writer, ((draralor.okwuo)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.fqdaz)) {
                draralor.ngztl.ypfit(writer, ((draralor.fqdaz)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.cjiup)) {
                draralor.ixkac.zicxs(writer, ((draralor.cjiup)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.oryvo)) {
                draralor.mshlk.arbua(writer, ((draralor.oryvo)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.kwfby)) {
                draralor.nazhx.bfpmn(writer, ((draralor.kwfby)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.mgytk)) {
                draralor.ikjmi.lpwut(writer, ((draralor.mgytk)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.dymrv)) {
                draralor.tdvjh.pravo(writer, ((draralor.dymrv)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rctzm)) {
                draralor.rgxkj.kimxe(writer, ((draralor.rctzm)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.lrgej)) {
                draralor.rhqeb.yhpfm(writer, ((draralor.lrgej)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.frpri)) {
                draralor.rphgj.arvvf(writer, ((draralor.frpri)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.thzfl)) {
                draralor.fqrgv.klgza(writer, ((draralor.thzfl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.mqcrc)) {
                draralor.hzbwj.zimsr(writer, ((draralor.mqcrc)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.mjdjv)) {
                draralor.dxmls.likzt(writer, ((draralor.mjdjv)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.xrijz)) {
                draralor.fbbtl.ozsdj(writer, ((draralor.xrijz)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.okycr)) {
                draralor.fuwbs.hwqaj(writer, ((draralor.okycr)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.clbrw)) {
                draralor.gkugf.hkktu(writer, ((draralor.clbrw)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.mcufe)) {
                draralor.sccdc.pmhvk(writer, ((draralor.mcufe)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.hftws)) {
                draralor.clpoa.hlozw(writer, ((draralor.hftws)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.yzxyl)) {
                draralor.rebbg.ojntn(writer, ((draralor.yzxyl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.bbgce)) {
                draralor.uvemv.mskyt(writer, ((draralor.bbgce)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.pxnil)) {
                draralor.poovd.bwuzq(writer, ((draralor.pxnil)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.lpncb)) {
                draralor.kupnp.jrrds(writer, ((draralor.lpncb)(obj)));
                return;
            }
            // Tests run strictly top to bottom, so the work per call grows with the position of
            // the value's type: a type matched here costs 65 comparisons, and one matched at the
            // bottom costs 128. While every test names a different type, moving a branch changes
            // only this cost, never which handler is picked.
            if (obj.GetType() == typeof(draralor.szbgf)) {
                draralor.wfvqq.kqzbr(writer, ((draralor.szbgf)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ckmwr)) {
                draralor.avjjp.axtgb(writer, ((draralor.ckmwr)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.knvpa)) {
                draralor.tmmtt.hecex(writer, ((draralor.knvpa)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.hnapb)) {
                draralor.atuvy.vbniy(writer, ((draralor.hnapb)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.fwpzp)) {
                draralor.kfhkp.vfevd(writer, ((draralor.fwpzp)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.bwtvm)) {
                draralor.eogzs.rljqz(writer, ((draralor.bwtvm)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.vpulz)) {
                draralor.iwbzd.otksg(writer, ((draralor.vpulz)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.hlziz)) {
                draralor.ljklf.vvgcv(writer, ((draralor.hlziz)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.aopan)) {
                draralor.ymvxc.xpfgw(writer, ((draralor.aopan)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.xlqqn)) {
                draralor.dbvbc.vcplm(writer, ((draralor.xlqqn)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.kzvmo)) {
                draralor.rauoe.cmele(writer, ((draralor.kzvmo)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.eckiz)) {
                draralor.rxkbm.ehtsz(writer, ((draralor.eckiz)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.wugnr)) {
                draralor.mojrg.hnbou(writer, ((draralor.wugnr)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.gdwvk)) {
                draralor.xknpi.goswi(writer, ((draralor.gdwvk)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.jkatp)) {
                draralor.rijpz.elblo(writer, ((draralor.jkatp)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.nxrue)) {
                draralor.ykkim.orqrx(writer, ((draralor.nxrue)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.flsky)) {
                draralor.ctewa.okqbq(writer, ((draralor.flsky)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rfgst)) {
                draralor.icnvm.mtctt(writer, ((draralor.rfgst)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ufuvt)) {
                draralor.ozjyt.jkibf(writer, ((draralor.ufuvt)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.iwxpg)) {
                draralor.kceqf.zvepn(writer, ((draralor.iwxpg)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ixozu)) {
                draralor.snftl.zmmxb(writer, ((draralor.ixozu)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.dahik)) {
                draralor.ireof.cupjd(writer, ((draralor.dahik)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.uuvak)) {
                draralor.gncpk.rnxpo(writer, ((draralor.uuvak)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.lvljw)) {
                draralor.tkmqy.blvbh(writer, ((draralor.lvljw)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.yildb)) {
                draralor.vxsdu.zbdyr(writer, ((draralor.yildb)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.donyv)) {
                draralor.rzkvp.rgesg(writer, ((draralor.donyv)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ofbsy)) {
                draralor.wgtcu.gdqyz(writer, ((draralor.ofbsy)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.niklf)) {
                draralor.onkls.gqolc(writer, ((draralor.niklf)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.lbicq)) {
                draralor.rxyqf.ltawi(writer, ((draralor.lbicq)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.derdn)) {
                draralor.axtoa.ibcqd(writer, ((draralor.derdn)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.olgay)) {
                // Each handler takes the writer first and the narrowed enum second, and the
                // compiler binds the call through the cast type; changing a handler's parameter
                // types therefore also means changing its call here.
                draralor.zpnrk.frtgd(writer, ((draralor.olgay)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.kyzcp)) {
                draralor.uvbzt.coyzy(writer, ((draralor.kyzcp)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ocjbl)) {
                draralor.igjzi.kwsfx(writer, ((draralor.ocjbl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ysxoh)) {
                draralor.atzuv.feayd(writer, ((draralor.ysxoh)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.vbmac)) {
                draralor.fzbyh.dnmet(writer, ((draralor.vbmac)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rkpgg)) {
                draralor.xycyt.tqovp(writer, ((draralor.rkpgg)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.phgsr)) {
                draralor.ufwvp.nukjk(writer, ((draralor.phgsr)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.rqurn)) {
                draralor.gsbsz.miaja(writer, ((draralor.rqurn)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.xzapu)) {
                draralor.tmlrj.ckesn(writer, ((draralor.xzapu)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.snuaq)) {
                draralor.kozhe.iddtw(writer, ((draralor.snuaq)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.znzka)) {
                draralor.hxysv.kqfvs(writer, ((draralor.znzka)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.tgcnq)) {
                draralor.aopkm.cpsww(writer, ((draralor.tgcnq)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.zgnkp)) {
                draralor.vscfz.axepr(writer, ((draralor.zgnkp)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.cpdso)) {
                draralor.dknjb.ydqoc(writer, ((draralor.cpdso)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.xosqb)) {
                draralor.irhvc.llhzr(writer, ((draralor.xosqb)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.uxzop)) {
                draralor.snjow.wmhhd(writer, ((draralor.uxzop)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ipepj)) {
                draralor.jzvum.rqkgx(writer, ((draralor.ipepj)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.cdbkm)) {
                draralor.wgdap.xyzdw(writer, ((draralor.cdbkm)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ghzry)) {
                draralor.scrfd.iawcb(writer, ((draralor.ghzry)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.fvjqm)) {
                draralor.ajfrf.lugse(writer, ((draralor.fvjqm)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.juweb)) {
                draralor.aaqfv.thnyq(writer, ((draralor.juweb)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.jkssv)) {
                draralor.pqdqc.xhrfq(writer, ((draralor.jkssv)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.ngsdc)) {
                draralor.mebnc.cqsdn(writer, ((draralor.ngsdc)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.sckko)) {
                draralor.wxitd.opcfe(writer, ((draralor.sckko)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.luxro)) {
                draralor.wgntj.arxxs(writer, ((draralor.luxro)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.fjqkm)) {
                draralor.gabrc.brvrp(writer, ((draralor.fjqkm)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.xuvdl)) {
                draralor.jhsiw.gefja(writer, ((draralor.xuvdl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.uwlbl)) {
                draralor.jipyx.dwwck(writer, ((draralor.uwlbl)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.cezyk)) {
                draralor.fdnxc.bqfkz(writer, ((draralor.cezyk)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.vdtqj)) {
                draralor.nbdch.kdmzw(writer, ((draralor.vdtqj)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.kagev)) {
                draralor.cbmoj.zpamj(writer, ((draralor.kagev)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.zsmmk)) {
                draralor.umxvp.juybk(writer, ((draralor.zsmmk)(obj)));
                return;
            }
            if (obj.GetType() == typeof(draralor.tcott)) {
                draralor.opmot.otxye(writer, ((draralor.tcott)(obj)));
                return;
            }
            // Last test in the chain. A new enum type meant to be written through badks needs its
            // own branch like this one. Without one, its values pass every test, reach the end of
            // the method and are dropped silently, with no exception and no output.
            if (obj.GetType() == typeof(draralor.xodhr)) {
                draralor.emsrt.yeyaj(writer, ((draralor.xodhr)(obj)));
                // Nothing follows in the method, so a match on this last type and a total miss
                // look the same to the caller; only what was added to the writer tells them apart.
                return;
            }
        }
    }
}
