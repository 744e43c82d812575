/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type in a fixed chain of
 * type checks and handing the unboxed value to a static method picked for that type. The class
 * holds no state: the caller's writer goes straight through to the chosen method, which decides
 * what is written. Checks run top to bottom and the first match returns at once, so at most one
 * method runs per call. A value whose type appears in no branch leaves the method with nothing
 * written and no error.
 */
namespace sbjhn {
    using System;
    using System.Xml;
    
    
    /// <summary>
    /// Has one static method and no fields, so any number of callers can share it without creating
    /// an instance or setting anything up first.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// The value must not be null, because the first check calls GetType on it and throws
        /// NullReferenceException before any branch runs; a null Nullable enum boxes to null and
        /// fails the same way. The writer is not checked, flushed or closed here, so its state and
        /// lifetime stay with the caller and the chosen method.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // The == test on Type objects needs an exact runtime-type match. Another enum with the
            // same underlying number does not match, and neither does a value typed only as
            // System.Enum with no concrete enum behind it. Each branch calls GetType again rather
            // than reusing one result.
            if ((value.GetType() == typeof(vdknv))) {
                // The cast from System.Enum to the concrete enum is an unboxing conversion. It
                // succeeds because the test above just proved the exact type; if a branch's typeof
                // and cast named different types, the cast would throw InvalidCastException
                // instead of writing.
                sbjhn.vjacd.cjbdv(writer, ((sbjhn.vdknv)(value)));
                // Returning here keeps later branches from running, so each value is handed to at
                // most one method even if the same type were listed again further down, in which
                // case only the first listing would ever run.
                return;
            }
            if ((value.GetType() == typeof(clmkj))) {
                sbjhn.qyccv.xbqar(writer, ((sbjhn.clmkj)(value)));
                return;
            }
            if ((value.GetType() == typeof(qsqlg))) {
                sbjhn.hoifv.uckxa(writer, ((sbjhn.qsqlg)(value)));
                return;
            }
            if ((value.GetType() == typeof(odvja))) {
                sbjhn.fmipg.bmlpb(writer, ((sbjhn.odvja)(value)));
                return;
            }
            if ((value.GetType() == typeof(djnyt))) {
                sbjhn.rxszg.nfhyi(writer, ((sbjhn.djnyt)(value)));
                return;
            }
            if ((value.GetType() == typeof(hkosi))) {
                sbjhn.ngmup.dxqnk(writer, ((sbjhn.hkosi)(value)));
                return;
            }
            if ((value.GetType() == typeof(sqscr))) {
                sbjhn.qklhg.jfwqo(writer, ((sbjhn.sqscr)(value)));
                return;
            }
            if ((value.GetType() == typeof(roqkv))) {
                sbjhn.wnlhm.pwcae(writer, ((sbjhn.roqkv)(value)));
                return;
            }
            // To support another enum, add one more test, cast and return block whose typeof and
            // cast name the same type. Since exact-type tests on different types cannot both
            // match, the block's position only changes how many comparisons run before it is
            // reached.
            if ((value.GetType() == typeof(gueub))) {
                sbjhn.mljvb.qzyln(writer, ((sbjhn.gueub)(value)));
                return;
            }
            if ((value.GetType() == typeof(yboeo))) {
                sbjhn.axhrj.xrbeq(writer, ((sbjhn.yboeo)(value)));
                return;
            }
            if ((value.GetType() == typeof(mscad))) {
                sbjhn.werpo.umetq(writer, ((sbjhn.mscad)(value)));
                return;
            }
            if ((value.GetType() == typeof(cvtee))) {
                sbjhn.wyauz.poqui(writer, ((sbjhn.cvtee)(value)));
                return;
            }
            if ((value.GetType() == typeof(duucc))) {
                sbjhn.ehkrx.thbbf(writer, ((sbjhn.duucc)(value)));
                return;
            }
            if ((value.GetType() == typeof(rsrmp))) {
                sbjhn.ewpmd.bnbsk(writer, ((sbjhn.rsrmp)(value)));
                return;
            }
            if ((value.GetType() == typeof(ylpih))) {
                sbjhn.gpsch.mbzcg(writer, ((sbjhn.ylpih)(value)));
                return;
            }
            if ((value.GetType() == typeof(urjxv))) {
                sbjhn.aqwia.izhre(writer, ((sbjhn.urjxv)(value)));
                return;
            }
            if ((value.GetType() == typeof(bppgn))) {
                sbjhn.wtvsf.eyill(writer, ((sbjhn.bppgn)(value)));
                return;
            }
            if ((value.GetType() == typeof(qcmqj))) {
                sbjhn.aeidl.seltv(writer, ((sbjhn.qcmqj)(value)));
                return;
            }
            if ((value.GetType() == typeof(crzzd))) {
                sbjhn.zqnoo.efcgs(writer, ((sbjhn.crzzd)(value)));
                return;
            }
            // The only branch here that names a type outside the sbjhn namespace. It spells out
            // Rebex.Exchange in both the typeof and the cast because the file imports only System
            // and System.Xml. Other enums from that namespace have no branch and fall through to
            // the end unwritten.
            if ((value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))) {
                sbjhn.faffa.dzllv(writer, ((Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            // The typeof here is written with the namespace prefix, unlike its neighbours. Because
            // the class sits inside namespace sbjhn and declares no nested types, the prefixed and
            // bare forms resolve to the same type, and the test works like the others.
            if ((value.GetType() == typeof(sbjhn.vzlkm))) {
                sbjhn.uufxs.hrxbu(writer, ((sbjhn.vzlkm)(value)));
                return;
            }
            if ((value.GetType() == typeof(nizlw))) {
                sbjhn.mzxnz.gnybu(writer, ((sbjhn.nizlw)(value)));
                return;
            }
            if ((value.GetType() == typeof(hfcxh))) {
                sbjhn.bvxjr.lczhj(writer, ((sbjhn.hfcxh)(value)));
                return;
            }
            if ((value.GetType() == typeof(vfdfh))) {
                sbjhn.remnq.wlzun(writer, ((sbjhn.vfdfh)(value)));
                return;
            }
            if ((value.GetType() == typeof(bvktc))) {
                sbjhn.mthcg.ydnyy(writer, ((sbjhn.bvktc)(value)));
                return;
            }
            if ((value.GetType() == typeof(bffhc))) {
                sbjhn.ezpln.nxfik(writer, ((sbjhn.bffhc)(value)));
                return;
            }
            if ((value.GetType() == typeof(fljem))) {
                sbjhn.zpuqu.hbymj(writer, ((sbjhn.fljem)(value)));
                return;
            }
            if ((value.GetType() == typeof(eryrs))) {
                sbjhn.qjsls.rcddb(writer, ((sbjhn.eryrs)(value)));
                return;
            }
            if ((value.GetType() == typeof(hnyfe))) {
                sbjhn.ydojn.hxtbf(writer, ((sbjhn.hnyfe)(value)));
                return;
            }
            if ((value.GetType() == typeof(ykgiw))) {
                sbjhn.tafke.dyrzr(writer, ((sbjhn.ykgiw)(value)));
                return;
            }
            if ((value.GetType() == typeof(ywjia))) {
                sbjhn.lqrxz.cjazs(writer, ((sbjhn.ywjia)(value)));
                return;
            }
            if ((value.GetType() == typeof(deywk))) {
                sbjhn.flqbu.vueme(writer, ((sbjhn.deywk)(value)));
                return;
            }
            if ((value.GetType() == typeof(xmalr))) {
                sbjhn.bdfsi.zotkp(writer, ((sbjhn.xmalr)(value)));
                return;
            }
            if ((value.GetType() == typeof(olvyv))) {
                sbjhn.kufei.mygxg(writer, ((sbjhn.olvyv)(value)));
                return;
            }
            // Each called method is a static member of a type in sbjhn, taking the writer first
            // and the typed enum value second. It gets the concrete enum type, so it never has to
            // inspect or convert a System.Enum itself.
            if ((value.GetType() == typeof(gqaai))) {
                sbjhn.qfqmz.vbfqx(writer, ((sbjhn.gqaai)(value)));
                return;
            }
            if ((value.GetType() == typeof(ryili))) {
                sbjhn.laore.ouwfu(writer, ((sbjhn.ryili)(value)));
                return;
            }
            if ((value.GetType() == typeof(lybrj))) {
                sbjhn.vujoz.cwjkg(writer, ((sbjhn.lybrj)(value)));
                return;
            }
            if ((value.GetType() == typeof(bipbk))) {
                sbjhn.pxilv.aiaiq(writer, ((sbjhn.bipbk)(value)));
                return;
            }
            if ((value.GetType() == typeof(arona))) {
                sbjhn.dwjyn.youcy(writer, ((sbjhn.arona)(value)));
                return;
            }
            if ((value.GetType() == typeof(yjtlo))) {
                sbjhn.ienyz.sfowi(writer, ((sbjhn.yjtlo)(value)));
                return;
            }
            if ((value.GetType() == typeof(ovcya))) {
                sbjhn.cgxvl.cjhvg(writer, ((sbjhn.ovcya)(value)));
                return;
            }
            if ((value.GetType() == typeof(ezvca))) {
                sbjhn.duvuo.tfqyr(writer, ((sbjhn.ezvca)(value)));
                return;
            }
            if ((value.GetType() == typeof(xwjti))) {
                sbjhn.rtkgf.wsvub(writer, ((sbjhn.xwjti)(value)));
                return;
            }
            if ((value.GetType() == typeof(gzzxj))) {
                sbjhn.gzllp.yayyv(writer, ((sbjhn.gzzxj)(value)));
                return;
            }
            if ((value.GetType() == typeof(fzfgm))) {
                sbjhn.krhxn.hwicz(writer, ((sbjhn.fzfgm)(value)));
                return;
            }
            if ((value.GetType() == typeof(jlqdg))) {
                sbjhn.fkapf.wqpih(writer, ((sbjhn.jlqdg)(value)));
                return;
            }
            if ((value.GetType() == typeof(sxesn))) {
                sbjhn.tziiu.rfqxh(writer, ((sbjhn.sxesn)(value)));
                return;
            }
            if ((value.GetType() == typeof(zbdda))) {
                sbjhn.perwn.itvly(writer, ((sbjhn.zbdda)(value)));
                return;
            }
            // Lookup is a linear scan. A value of a type near the bottom, such as dxkfc in the
            // last branch, is compared against every earlier type, with a fresh GetType call each
            // time, before its own method runs. A type near the top needs only a few comparisons.
            if ((value.GetType() == typeof(zytxy))) {
                sbjhn.abbwj.ilfog(writer, ((sbjhn.zytxy)(value)));
                return;
            }
            if ((value.GetType() == typeof(krtdp))) {
                sbjhn.etioh.axmch(writer, ((sbjhn.krtdp)(value)));
                return;
            }
            if ((value.GetType() == typeof(mcdty))) {
                sbjhn.nlrqk.vyfla(writer, ((sbjhn.mcdty)(value)));
                return;
            }
            if ((value.GetType() == typeof(pykyn))) {
                sbjhn.nzjea.frgds(writer, ((sbjhn.pykyn)(value)));
                return;
            }
            if ((value.GetType() == typeof(ppefn))) {
                sbjhn.nppds.yxbhi(writer, ((sbjhn.ppefn)(value)));
                return;
            }
            if ((value.GetType() == typeof(mfacp))) {
                sbjhn.yaykd.otzxf(writer, ((sbjhn.mfacp)(value)));
                return;
            }
            if ((value.GetType() == typeof(kfrlt))) {
                sbjhn.gpvqx.jqznl(writer, ((sbjhn.kfrlt)(value)));
                return;
            }
            if ((value.GetType() == typeof(kgvbl))) {
                sbjhn.dtqem.yuicp(writer, ((sbjhn.kgvbl)(value)));
                return;
            }
            if ((value.GetType() == typeof(wsafd))) {
                sbjhn.ngbjo.askmw(writer, ((sbjhn.wsafd)(value)));
                return;
            }
            if ((value.GetType() == typeof(isqgu))) {
                sbjhn.jxujx.tomhz(writer, ((sbjhn.isqgu)(value)));
                return;
            }
            if ((value.GetType() == typeof(dxolr))) {
                sbjhn.ybtbf.tifsu(writer, ((sbjhn.dxolr)(value)));
                return;
            }
            if ((value.GetType() == typeof(syctw))) {
                sbjhn.ofbmf.sdiob(writer, ((sbjhn.syctw)(value)));
                return;
            }
            if ((value.GetType() == typeof(oynpb))) {
                sbjhn.yyohs.fjxbb(writer, ((sbjhn.oynpb)(value)));
                return;
            }
            if ((value.GetType() == typeof(ktxin))) {
                sbjhn.xtfyu.zvord(writer, ((sbjhn.ktxin)(value)));
                return;
            }
            if ((value.GetType() == typeof(bbvxn))) {
                sbjhn.vrmtt.xnzzt(writer, ((sbjhn.bbvxn)(value)));
                return;
            }
            if ((value.GetType() == typeof(molft))) {
                sbjhn.vqjsc.fijyu(writer, ((sbjhn.molft)(value)));
                return;
            }
            if ((value.GetType() == typeof(curzu))) {
                sbjhn.paamx.amwnm(writer, ((sbjhn.curzu)(value)));
                return;
            }
            if ((value.GetType() == typeof(wbwcj))) {
                sbjhn.nuajh.jraxx(writer, ((sbjhn.wbwcj)(value)));
                return;
            }
            if ((value.GetType() == typeof(btein))) {
                sbjhn.xqfsi.uzriq(writer, ((sbjhn.btein)(value)));
                return;
            }
            if ((value.GetType() == typeof(fbole))) {
                sbjhn.oyukf.vronz(writer, ((sbjhn.fbole)(value)));
                return;
            }
            if ((value.GetType() == typeof(xaqqf))) {
                sbjhn.ebjio.kaluk(writer, ((sbjhn.xaqqf)(value)));
                return;
            }
            if ((value.GetType() == typeof(fgboz))) {
                sbjhn.mfxsv.cgjch(writer, ((sbjhn.fgboz)(value)));
                return;
            }
            if ((value.GetType() == typeof(ymuoa))) {
                sbjhn.hmhsc.ewmcv(writer, ((sbjhn.ymuoa)(value)));
                return;
            }
            if ((value.GetType() == typeof(mklnv))) {
                sbjhn.gqgri.taprp(writer, ((sbjhn.mklnv)(value)));
                return;
            }
            if ((value.GetType() == typeof(qonba))) {
                sbjhn.douuq.svfgm(writer, ((sbjhn.qonba)(value)));
                return;
            }
            if ((value.GetType() == typeof(rsvmk))) {
                sbjhn.exjal.kwjag(writer, ((sbjhn.rsvmk)(value)));
                return;
            }
            // Flags combinations pass through unchanged: the test checks only the type, not
            // whether the number is a named member, so a combined or undefined value of a listed
            // enum still reaches that enum's method.
            if ((value.GetType() == typeof(jugyp))) {
                sbjhn.wncuw.pgqvj(writer, ((sbjhn.jugyp)(value)));
                return;
            }
            if ((value.GetType() == typeof(allcw))) {
                sbjhn.cmyvo.bcmlk(writer, ((sbjhn.allcw)(value)));
                return;
            }
            if ((value.GetType() == typeof(ezvoe))) {
                sbjhn.shfyz.awdjz(writer, ((sbjhn.ezvoe)(value)));
                return;
            }
            if ((value.GetType() == typeof(unikz))) {
                sbjhn.ebeht.lqnto(writer, ((sbjhn.unikz)(value)));
                return;
            }
            if ((value.GetType() == typeof(xmyeb))) {
                sbjhn.ykzup.geysa(writer, ((sbjhn.xmyeb)(value)));
                return;
            }
            if ((value.GetType() == typeof(asljp))) {
                sbjhn.cgryl.bawex(writer, ((sbjhn.asljp)(value)));
                return;
            }
            if ((value.GetType() == typeof(lqsbv))) {
                sbjhn.hxupp.pqocv(writer, ((sbjhn.lqsbv)(value)));
                return;
            }
            if ((value.GetType() == typeof(jlhfm))) {
                sbjhn.bnbkf.ckgfc(writer, ((sbjhn.jlhfm)(value)));
                return;
            }
            if ((value.GetType() == typeof(vohjd))) {
                sbjhn.pjvvt.aiwca(writer, ((sbjhn.vohjd)(value)));
                return;
            }
            if ((value.GetType() == typeof(midxl))) {
                sbjhn.giowo.pzclg(writer, ((sbjhn.midxl)(value)));
                return;
            }
            if ((value.GetType() == typeof(vwtvq))) {
                sbjhn.vstgh.dzwpw(writer, ((sbjhn.vwtvq)(value)));
                return;
            }
            if ((value.GetType() == typeof(wazrb))) {
                sbjhn.vlycd.rcttd(writer, ((sbjhn.wazrb)(value)));
                return;
            }
            if ((value.GetType() == typeof(egxip))) {
                sbjhn.owezc.agkyy(writer, ((sbjhn.egxip)(value)));
                return;
            }
            if ((value.GetType() == typeof(ftisx))) {
                sbjhn.rrvxi.cermr(writer, ((sbjhn.ftisx)(value)));
                return;
            }
            if ((value.GetType() == typeof(jifup))) {
                sbjhn.kiuhz.uebjn(writer, ((sbjhn.jifup)(value)));
                return;
            }
            if ((value.GetType() == typeof(wypgm))) {
                sbjhn.ratxp.pcyvi(writer, ((sbjhn.wypgm)(value)));
                return;
            }
            if ((value.GetType() == typeof(oxokg))) {
                sbjhn.qyoxy.vwpfs(writer, ((sbjhn.oxokg)(value)));
                return;
            }
            if ((value.GetType() == typeof(wilmh))) {
                sbjhn.anxjc.bzbpw(writer, ((sbjhn.wilmh)(value)));
                return;
            }
            if ((value.GetType() == typeof(uyhfr))) {
                sbjhn.aifra.volgc(writer, ((sbjhn.uyhfr)(value)));
                return;
            }
            if ((value.GetType() == typeof(xtwqn))) {
                sbjhn.nmbup.rnmkk(writer, ((sbjhn.xtwqn)(value)));
                return;
            }
            if ((value.GetType() == typeof(fjgfv))) {
                sbjhn.hgrar.eivgt(writer, ((sbjhn.fjgfv)(value)));
                return;
            }
            if ((value.GetType() == typeof(grshg))) {
                sbjhn.nnokk.zmbst(writer, ((sbjhn.grshg)(value)));
                return;
            }
            if ((value.GetType() == typeof(qqqyk))) {
                sbjhn.gzqpt.wszpc(writer, ((sbjhn.qqqyk)(value)));
                return;
            }
            if ((value.GetType() == typeof(ikxmv))) {
                sbjhn.znmuw.hgesu(writer, ((sbjhn.ikxmv)(value)));
                return;
            }
            // Nothing in the chain catches exceptions. Anything thrown by a called method or by
            // the writer, such as an InvalidOperationException from writing in a bad state,
            // reaches the caller of WriteEnum directly.
            if ((value.GetType() == typeof(qieaj))) {
                sbjhn.yzsoo.spsum(writer, ((sbjhn.qieaj)(value)));
                return;
            }
            if ((value.GetType() == typeof(arqgp))) {
                sbjhn.blqtb.rzasg(writer, ((sbjhn.arqgp)(value)));
                return;
            }
            if ((value.GetType() == typeof(sewbk))) {
                sbjhn.ccvof.arnbc(writer, ((sbjhn.sewbk)(value)));
                return;
            }
            if ((value.GetType() == typeof(yyavq))) {
                sbjhn.mozuk.fpgmj(writer, ((sbjhn.yyavq)(value)));
                return;
            }
            if ((value.GetType() == typeof(dqxzk))) {
                sbjhn.yirda.xszvb(writer, ((sbjhn.dqxzk)(value)));
                return;
            }
            if ((value.GetType() == typeof(xzzqh))) {
                sbjhn.ffsyc.lnpwg(writer, ((sbjhn.xzzqh)(value)));
                return;
            }
            if ((value.GetType() == typeof(kaivb))) {
                sbjhn.udtbo.cybqw(writer, ((sbjhn.kaivb)(value)));
                return;
            }
            if ((value.GetType() == typeof(zieet))) {
                sbjhn.waunq.sakpc(writer, ((sbjhn.zieet)(value)));
                return;
            }
            if ((value.GetType() == typeof(lnhqx))) {
                sbjhn.lymuw.jfdmk(writer, ((sbjhn.lnhqx)(value)));
                return;
            }
            if ((value.GetType() == typeof(oyotj))) {
                sbjhn.viglb.izboc(writer, ((sbjhn.oyotj)(value)));
                return;
            }
            if ((value.GetType() == typeof(vwdnj))) {
                sbjhn.bshpe.dlwhu(writer, ((sbjhn.vwdnj)(value)));
                return;
            }
            if ((value.GetType() == typeof(iwoxl))) {
                sbjhn.sihoo.btfxy(writer, ((sbjhn.iwoxl)(value)));
                return;
            }
            if ((value.GetType() == typeof(smpcx))) {
                sbjhn.pyhoe.swwpm(writer, ((sbjhn.smpcx)(value)));
                return;
            }
            if ((value.GetType() == typeof(zwyfk))) {
                sbjhn.ucsnz.czfno(writer, ((sbjhn.zwyfk)(value)));
                return;
            }
            if ((value.GetType() == typeof(bmsok))) {
                sbjhn.xvpmc.akcnp(writer, ((sbjhn.bmsok)(value)));
                return;
            }
            if ((value.GetType() == typeof(xpbtq))) {
                sbjhn.nsahq.vuano(writer, ((sbjhn.xpbtq)(value)));
                return;
            }
            if ((value.GetType() == typeof(mslyv))) {
                sbjhn.yzsip.aqtlo(writer, ((sbjhn.mslyv)(value)));
                return;
            }
            if ((value.GetType() == typeof(rkrlr))) {
                sbjhn.olymh.bktia(writer, ((sbjhn.rkrlr)(value)));
                return;
            }
            if ((value.GetType() == typeof(rrffd))) {
                sbjhn.qcqmc.ccuxr(writer, ((sbjhn.rrffd)(value)));
                return;
            }
            if ((value.GetType() == typeof(lzxmb))) {
                sbjhn.qmbfy.idccr(writer, ((sbjhn.lzxmb)(value)));
                return;
            }
            if ((value.GetType() == typeof(ugqft))) {
                sbjhn.wdzqw.bbrnk(writer, ((sbjhn.ugqft)(value)));
                return;
            }
            if ((value.GetType() == typeof(kgtnp))) {
                sbjhn.fiass.ctdup(writer, ((sbjhn.kgtnp)(value)));
                return;
            }
            if ((value.GetType() == typeof(hysxw))) {
                sbjhn.tvwmh.lttvr(writer, ((sbjhn.hysxw)(value)));
                return;
            }
            if ((value.GetType() == typeof(aziie))) {
                sbjhn.rmrov.lamiw(writer, ((sbjhn.aziie)(value)));
                return;
            }
            if ((value.GetType() == typeof(aykgf))) {
                sbjhn.vnois.dpiql(writer, ((sbjhn.aykgf)(value)));
                return;
            }
            if ((value.GetType() == typeof(zaqvy))) {
                sbjhn.kiztl.iegsn(writer, ((sbjhn.zaqvy)(value)));
                return;
            }
            if ((value.GetType() == typeof(utzer))) {
                sbjhn.hhogg.casfw(writer, ((sbjhn.utzer)(value)));
                return;
            }
            if ((value.GetType() == typeof(dcdyy))) {
                sbjhn.tvhec.aumro(writer, ((sbjhn.dcdyy)(value)));
                return;
            }
            if ((value.GetType() == typeof(bylnr))) {
                sbjhn.xbuvz.svcxb(writer, ((sbjhn.bylnr)(value)));
                return;
            }
            // The last branch. If no test has matched by the end, the method returns normally and
            // writes nothing, so an unlisted enum type gives no output and no signal. A caller
            // that needs output for every value must restrict what it passes in or check the type
            // first.
            if ((value.GetType() == typeof(dxkfc))) {
                sbjhn.oebka.ppplm(writer, ((sbjhn.dxkfc)(value)));
                return;
            }
        }
    }
}
