/*
 * Writes an enum value to an XmlWriter by finding the value's runtime enum type and handing the
 * writer and the unboxed value to a static method chosen for that type. EnumValueWriter.Write is
 * the only entry point. It runs a chain of exact type tests from top to bottom, and the first test
 * that matches makes its call and returns at once. No state is kept between calls, and the writer
 * is only passed along, never created, flushed or closed here, so the caller owns its position and
 * lifetime. A value whose type matches no test leaves the method with nothing written and no error
 * raised.
 */
namespace advmj {
    /// <summary>
    /// Has no fields and only the static Write member, so calls never share data through this class
    /// and two calls cannot affect each other here.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// The value arrives boxed as System.Enum, so its concrete type is not known at compile
        /// time and must be found at run time, not by overload resolution. A null value fails on
        /// the GetType call below with a NullReferenceException before any test runs. A nullable
        /// enum that holds no value boxes to null and fails the same way. A nullable enum that
        /// holds a value boxes as its plain enum type and is matched normally. A null writer is not
        /// checked here and is passed on to whichever handler matches.
        /// </summary>
        public static void Write(global::System.Xml.XmlWriter writer, global::System.Enum value) {
            // GetType returns the exact runtime enum type of the boxed value, so each comparison
            // below tests for that single type. Reading it once into a local lets every branch
            // compare against the same Type object instead of calling GetType again. For example,
            // a boxed advmj.jvwgb yields typeof(advmj.jvwgb), fails the next test and matches the
            // one after it.
            global::System.Type type = value.GetType();
            // The test is exact Type equality with ==, not an assignability check. That is enough
            // because one enum type cannot derive from another, so only an exact match can apply.
            // The order of the tests sets the cost: a type matched here needs one comparison,
            // while a type matched near the end first fails every test above it.
            if (type == typeof(global::advmj.pbdpp)) {
                // The cast through object unboxes the value to its concrete enum type. It cannot
                // fail, because the test just above has already proved the runtime type. The
                // handler gets the value exactly as it was boxed, so a combination of flags, or a
                // number with no named member, reaches the handler unchanged rather than being
                // filtered here.
                global::advmj.awkft.qayce(writer, (global::advmj.pbdpp)(object)value);
                // Returning right after the handler limits each call to one handler. Without this
                // return, control would fall into the remaining tests. Each of them would still be
                // evaluated, and any later branch that tested the same type again would write a
                // second time.
                return;
            }
            // Each branch ties one enum type to one static method on a class in this namespace.
            // The pairing exists only in this chain of tests, with no table or attribute behind
            // it, so the handler for a type can be found only by reading these branches.
            if (type == typeof(global::advmj.jvwgb))
            {
                // Worked path for a boxed advmj.jvwgb. The first test compares typeof(advmj.jvwgb)
                // with typeof(advmj.pbdpp) and fails. This branch's test succeeds, the unboxed
                // value goes to xzdro.dwsgw with the same writer, and the return below ends the
                // call after two comparisons.
                global::advmj.xzdro.dwsgw(writer, (global::advmj.jvwgb)(object)value);
                return;
            }
            if (type == typeof(global::advmj.uebhv))
            {
                global::advmj.dnrsn.godvh(writer, (global::advmj.uebhv)(object)value);
                return;
            }
            if (type == typeof(global::advmj.tgisf))
            {
                global::advmj.cnjqo.lwwdw(writer, (global::advmj.tgisf)(object)value);
                return;
            }
            if (type == typeof(global::advmj.thphp))
            {
                global::advmj.idquy.ymoaj(writer, (global::advmj.thphp)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nandk))
            {
                global::advmj.iiiab.tqxab(writer, (global::advmj.nandk)(object)value);
                return;
            }
            if (type == typeof(global::advmj.giqeh))
            {
                global::advmj.saczk.blhnd(writer, (global::advmj.giqeh)(object)value);
                return;
            }
            if (type == typeof(global::advmj.yijvm))
            {
                global::advmj.jgohy.eushw(writer, (global::advmj.yijvm)(object)value);
                return;
            }
            if (type == typeof(global::advmj.knbeh))
            {
                global::advmj.dkpfj.ofuqr(writer, (global::advmj.knbeh)(object)value);
                return;
            }
            // To support another enum type, add a branch with the same three parts as this one: an
            // exact typeof test, a cast through object to that same type, and a return. Keep the
            // tested type, the cast and the handler's parameter type identical, so the handler
            // receives exactly the type the test proved.
            if (type == typeof(global::advmj.oavqp))
            {
                global::advmj.pjgwx.tstzo(writer, (global::advmj.oavqp)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nhwjy))
            {
                global::advmj.fkepc.focdy(writer, (global::advmj.nhwjy)(object)value);
                return;
            }
            if (type == typeof(global::advmj.fdntb))
            {
                global::advmj.euqdu.orduh(writer, (global::advmj.fdntb)(object)value);
                return;
            }
            if (type == typeof(global::advmj.phwsw))
            {
                global::advmj.vmqxu.usjwj(writer, (global::advmj.phwsw)(object)value);
                return;
            }
            if (type == typeof(global::advmj.glqgy))
            {
                global::advmj.xfemt.nthlc(writer, (global::advmj.glqgy)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ryxal))
            {
                global::advmj.gphyt.decdj(writer, (global::advmj.ryxal)(object)value);
                return;
            }
            if (type == typeof(global::advmj.qopld))
            {
                global::advmj.tteyi.ukaku(writer, (global::advmj.qopld)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ggygc))
            {
                global::advmj.crnao.qfulm(writer, (global::advmj.ggygc)(object)value);
                return;
            }
            if (type == typeof(global::advmj.agggd))
            {
                global::advmj.kevyu.ppazi(writer, (global::advmj.agggd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.hxlor))
            {
                global::advmj.fvkrm.aycvk(writer, (global::advmj.hxlor)(object)value);
                return;
            }
            // This is the only test here that names a type outside the advmj namespace. It is
            // matched by exact type like every other branch, so a value reaches vzrne.szqdv only
            // when its runtime type is exactly Rebex.Exchange.SensitivityChoicesType.
            if (type == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                global::advmj.vzrne.szqdv(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (type == typeof(global::advmj.mbcdu))
            {
                global::advmj.hlaao.ufrgm(writer, (global::advmj.mbcdu)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lrqfn))
            {
                global::advmj.hrcpj.kmzeo(writer, (global::advmj.lrqfn)(object)value);
                return;
            }
            if (type == typeof(global::advmj.wisct))
            {
                global::advmj.pbodd.ipgke(writer, (global::advmj.wisct)(object)value);
                return;
            }
            if (type == typeof(global::advmj.xqeod))
            {
                global::advmj.iuriw.xvsrt(writer, (global::advmj.xqeod)(object)value);
                return;
            }
            if (type == typeof(global::advmj.euvzi))
            {
                global::advmj.jmaqs.tsqqe(writer, (global::advmj.euvzi)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nrswd))
            {
                global::advmj.dqhsa.fkqpz(writer, (global::advmj.nrswd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.gusyg))
            {
                global::advmj.bimkc.nfbyr(writer, (global::advmj.gusyg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ycwkg))
            {
                global::advmj.lasjp.xosqa(writer, (global::advmj.ycwkg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.kqjmc))
            {
                global::advmj.yoesz.rslqz(writer, (global::advmj.kqjmc)(object)value);
                return;
            }
            // A value has exactly one runtime type, so a type tested in only one branch can match
            // only that branch. Moving branches changes how many comparisons run, not which
            // handler is chosen. If the same type were tested in two places, the earlier branch
            // would win and the later one would never be reached.
            if (type == typeof(global::advmj.sbhgq))
            {
                global::advmj.ytdpc.xthpo(writer, (global::advmj.sbhgq)(object)value);
                return;
            }
            if (type == typeof(global::advmj.luska))
            {
                global::advmj.owsjd.istie(writer, (global::advmj.luska)(object)value);
                return;
            }
            if (type == typeof(global::advmj.zgbvj))
            {
                global::advmj.zvvba.fhtph(writer, (global::advmj.zgbvj)(object)value);
                return;
            }
            if (type == typeof(global::advmj.kccun))
            {
                global::advmj.rijfg.rcosb(writer, (global::advmj.kccun)(object)value);
                return;
            }
            if (type == typeof(global::advmj.bkdal))
            {
                global::advmj.yvpof.rokjo(writer, (global::advmj.bkdal)(object)value);
                return;
            }
            if (type == typeof(global::advmj.qhssl))
            {
                global::advmj.pomft.lssmz(writer, (global::advmj.qhssl)(object)value);
                return;
            }
            if (type == typeof(global::advmj.vqjdk))
            {
                global::advmj.iulny.ddbso(writer, (global::advmj.vqjdk)(object)value);
                return;
            }
            if (type == typeof(global::advmj.dbkff))
            {
                global::advmj.ywwgd.gmvve(writer, (global::advmj.dbkff)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ffphp))
            {
                global::advmj.pbxox.tluez(writer, (global::advmj.ffphp)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lecut))
            {
                global::advmj.hgodb.sgsjc(writer, (global::advmj.lecut)(object)value);
                return;
            }
            // Selection depends on the type alone, never on the numeric value. For example, the
            // value 1 of advmj.pbdpp and the value 1 of advmj.jvwgb go to different handlers,
            // because the number plays no part in the tests.
            if (type == typeof(global::advmj.shydd))
            {
                global::advmj.uyfqt.syeyb(writer, (global::advmj.shydd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.taknz))
            {
                global::advmj.jspua.yggtj(writer, (global::advmj.taknz)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ghear))
            {
                global::advmj.jrpte.rdpxp(writer, (global::advmj.ghear)(object)value);
                return;
            }
            if (type == typeof(global::advmj.zixva))
            {
                global::advmj.clcay.ciexm(writer, (global::advmj.zixva)(object)value);
                return;
            }
            if (type == typeof(global::advmj.olabm))
            {
                global::advmj.ippxa.pqejt(writer, (global::advmj.olabm)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lrxru))
            {
                global::advmj.blofx.ltoyo(writer, (global::advmj.lrxru)(object)value);
                return;
            }
            if (type == typeof(global::advmj.mzczp))
            {
                global::advmj.jxvei.lkcxo(writer, (global::advmj.mzczp)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ltstt))
            {
                global::advmj.ziqga.pshul(writer, (global::advmj.ltstt)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nzgwa))
            {
                global::advmj.zrvfv.yaqzh(writer, (global::advmj.nzgwa)(object)value);
                return;
            }
            if (type == typeof(global::advmj.xbvfk))
            {
                global::advmj.fawrh.auglt(writer, (global::advmj.xbvfk)(object)value);
                return;
            }
            // The enum's underlying integer type plays no part in the dispatch either. Enums built
            // on byte, int or long are told apart only by their Type, so two enums with the same
            // underlying type and the same members still need separate branches.
            if (type == typeof(global::advmj.wohmd))
            {
                global::advmj.oaagt.fdlsh(writer, (global::advmj.wohmd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nawic))
            {
                global::advmj.cmaht.lzefe(writer, (global::advmj.nawic)(object)value);
                return;
            }
            if (type == typeof(global::advmj.bmnne))
            {
                global::advmj.tfraw.fxnif(writer, (global::advmj.bmnne)(object)value);
                return;
            }
            if (type == typeof(global::advmj.sgcuv))
            {
                global::advmj.mcxmy.egxsr(writer, (global::advmj.sgcuv)(object)value);
                return;
            }
            if (type == typeof(global::advmj.mbuod))
            {
                global::advmj.hebsv.swajp(writer, (global::advmj.mbuod)(object)value);
                return;
            }
            if (type == typeof(global::advmj.krysh))
            {
                global::advmj.opnfg.lrfkp(writer, (global::advmj.krysh)(object)value);
                return;
            }
            if (type == typeof(global::advmj.sntze))
            {
                global::advmj.xydgp.uajzv(writer, (global::advmj.sntze)(object)value);
                return;
            }
            if (type == typeof(global::advmj.vvnfg))
            {
                global::advmj.ximpz.uznir(writer, (global::advmj.vvnfg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.yhuuh))
            {
                global::advmj.ersuk.rqlyl(writer, (global::advmj.yhuuh)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ulvlo))
            {
                global::advmj.ruflk.ehcjx(writer, (global::advmj.ulvlo)(object)value);
                return;
            }
            // Nothing in this method catches exceptions. An exception thrown by a handler reaches
            // the caller directly, and whatever that handler had already passed to the writer
            // stays there, because this method does no rollback of output.
            if (type == typeof(global::advmj.cwbgp))
            {
                global::advmj.uvuql.cftal(writer, (global::advmj.cwbgp)(object)value);
                return;
            }
            if (type == typeof(global::advmj.klmrt))
            {
                global::advmj.djfjd.rylvb(writer, (global::advmj.klmrt)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nvglg))
            {
                global::advmj.pcthl.bmwdh(writer, (global::advmj.nvglg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.rcgwf))
            {
                global::advmj.nxcft.dvgpu(writer, (global::advmj.rcgwf)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ycnfw))
            {
                global::advmj.eqjqi.yhcpo(writer, (global::advmj.ycnfw)(object)value);
                return;
            }
            if (type == typeof(global::advmj.tdpac))
            {
                global::advmj.dikdf.vmkks(writer, (global::advmj.tdpac)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lyvde))
            {
                global::advmj.bwwna.gufsh(writer, (global::advmj.lyvde)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lsdwc))
            {
                global::advmj.bjrya.ujggp(writer, (global::advmj.lsdwc)(object)value);
                return;
            }
            if (type == typeof(global::advmj.xblbg))
            {
                global::advmj.shzlb.hjaeb(writer, (global::advmj.xblbg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.hsndh))
            {
                global::advmj.bgzzr.brlib(writer, (global::advmj.hsndh)(object)value);
                return;
            }
            // Every branch passes the same writer object it received, unchanged. Any element or
            // attribute the caller opened before calling Write is still open when the handler
            // runs, and the handler's output goes to the writer's current position.
            if (type == typeof(global::advmj.hjkqu))
            {
                global::advmj.egubq.gryyn(writer, (global::advmj.hjkqu)(object)value);
                return;
            }
            if (type == typeof(global::advmj.sttte))
            {
                global::advmj.rywis.jlsxu(writer, (global::advmj.sttte)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nsigq))
            {
                global::advmj.lmgvp.nuprp(writer, (global::advmj.nsigq)(object)value);
                return;
            }
            if (type == typeof(global::advmj.pukok))
            {
                global::advmj.mqdxz.xsgkq(writer, (global::advmj.pukok)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ikzmy))
            {
                global::advmj.kxrub.kpdpm(writer, (global::advmj.ikzmy)(object)value);
                return;
            }
            if (type == typeof(global::advmj.rmjcm))
            {
                global::advmj.lkyvp.ipvqx(writer, (global::advmj.rmjcm)(object)value);
                return;
            }
            if (type == typeof(global::advmj.faxge))
            {
                global::advmj.eouxd.ooofy(writer, (global::advmj.faxge)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lzmif))
            {
                global::advmj.dgqlz.ogvel(writer, (global::advmj.lzmif)(object)value);
                return;
            }
            if (type == typeof(global::advmj.pfyqv))
            {
                global::advmj.ggjbo.gzlzz(writer, (global::advmj.pfyqv)(object)value);
                return;
            }
            if (type == typeof(global::advmj.jhudf))
            {
                global::advmj.shkia.skftx(writer, (global::advmj.jhudf)(object)value);
                return;
            }
            // A value matched this far down has already failed every test above, which is roughly
            // eighty comparisons of Type references. Each comparison is cheap, but the total cost
            // grows with the branch's position in the chain.
            if (type == typeof(global::advmj.cbmld))
            {
                global::advmj.osjdq.grrrp(writer, (global::advmj.cbmld)(object)value);
                return;
            }
            if (type == typeof(global::advmj.tztvd))
            {
                global::advmj.vbqfj.tzlbv(writer, (global::advmj.tztvd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.wjgdk))
            {
                global::advmj.zfvkn.girxy(writer, (global::advmj.wjgdk)(object)value);
                return;
            }
            if (type == typeof(global::advmj.oufrb))
            {
                global::advmj.pypfj.seuga(writer, (global::advmj.oufrb)(object)value);
                return;
            }
            if (type == typeof(global::advmj.qlnfp))
            {
                global::advmj.pfrhz.fopfw(writer, (global::advmj.qlnfp)(object)value);
                return;
            }
            if (type == typeof(global::advmj.dlcfg))
            {
                global::advmj.hrect.gybmt(writer, (global::advmj.dlcfg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.tzhkg))
            {
                global::advmj.pfsdj.gnlcu(writer, (global::advmj.tzhkg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.hifhm))
            {
                global::advmj.catfj.lkarj(writer, (global::advmj.hifhm)(object)value);
                return;
            }
            if (type == typeof(global::advmj.rycmu))
            {
                global::advmj.xuekp.dvrfd(writer, (global::advmj.rycmu)(object)value);
                return;
            }
            if (type == typeof(global::advmj.zhbck))
            {
                global::advmj.bjkcn.kdadw(writer, (global::advmj.zhbck)(object)value);
                return;
            }
            // Compiled code cannot pass a non-enum value here, because a boxed enum is the only
            // thing that converts to System.Enum. Still, not every enum is listed. Any enum type
            // without a branch, such as one from the base class library, passes every test and
            // writes nothing.
            if (type == typeof(global::advmj.kvxcj))
            {
                global::advmj.clwug.yasrt(writer, (global::advmj.kvxcj)(object)value);
                return;
            }
            if (type == typeof(global::advmj.tmxnx))
            {
                global::advmj.nzujm.tagtq(writer, (global::advmj.tmxnx)(object)value);
                return;
            }
            if (type == typeof(global::advmj.vstca))
            {
                global::advmj.tdegq.zczqu(writer, (global::advmj.vstca)(object)value);
                return;
            }
            if (type == typeof(global::advmj.hmqfs))
            {
                global::advmj.wrldc.nxjen(writer, (global::advmj.hmqfs)(object)value);
                return;
            }
            if (type == typeof(global::advmj.vpajn))
            {
                global::advmj.hembk.rlwft(writer, (global::advmj.vpajn)(object)value);
                return;
            }
            if (type == typeof(global::advmj.oikev))
            {
                global::advmj.iemmx.syzgs(writer, (global::advmj.oikev)(object)value);
                return;
            }
            if (type == typeof(global::advmj.jsmyj))
            {
                global::advmj.odfpc.ecoyd(writer, (global::advmj.jsmyj)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nzibm))
            {
                global::advmj.wwbvk.ghkkn(writer, (global::advmj.nzibm)(object)value);
                return;
            }
            if (type == typeof(global::advmj.vbnqv))
            {
                global::advmj.judrg.avpkd(writer, (global::advmj.vbnqv)(object)value);
                return;
            }
            if (type == typeof(global::advmj.dqdsw))
            {
                global::advmj.xmhyo.hazna(writer, (global::advmj.dqdsw)(object)value);
                return;
            }
            // The cast is written as a double cast, to object and then to the enum type. Because
            // value is already a boxed object, this is a single unboxing step, and no further
            // conversion of the enum's number takes place.
            if (type == typeof(global::advmj.qpphv))
            {
                global::advmj.lrhzp.wkwrn(writer, (global::advmj.qpphv)(object)value);
                return;
            }
            if (type == typeof(global::advmj.yoogd))
            {
                global::advmj.tpxox.itfhp(writer, (global::advmj.yoogd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ntghb))
            {
                global::advmj.ooebc.pcyxo(writer, (global::advmj.ntghb)(object)value);
                return;
            }
            if (type == typeof(global::advmj.yewrn))
            {
                global::advmj.zhiun.mobdh(writer, (global::advmj.yewrn)(object)value);
                return;
            }
            if (type == typeof(global::advmj.eduhv))
            {
                global::advmj.ppdnt.ixyoa(writer, (global::advmj.eduhv)(object)value);
                return;
            }
            if (type == typeof(global::advmj.jgube))
            {
                global::advmj.njmxn.ulwrt(writer, (global::advmj.jgube)(object)value);
                return;
            }
            if (type == typeof(global::advmj.orwpd))
            {
                global::advmj.tbrau.zxcfr(writer, (global::advmj.orwpd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.wegcd))
            {
                global::advmj.xpyby.azlsu(writer, (global::advmj.wegcd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.fbhgn))
            {
                global::advmj.fjnxt.jsoko(writer, (global::advmj.fbhgn)(object)value);
                return;
            }
            if (type == typeof(global::advmj.lgkub))
            {
                global::advmj.jrulq.ujzva(writer, (global::advmj.lgkub)(object)value);
                return;
            }
            // This method never looks at the writer's state. If the writer has been closed or is
            // in an error state, that shows up only in the handler's calls to it, and the
            // resulting exception travels back through this method untouched.
            if (type == typeof(global::advmj.lbwzq))
            {
                global::advmj.wrlqv.exjdx(writer, (global::advmj.lbwzq)(object)value);
                return;
            }
            if (type == typeof(global::advmj.owpco))
            {
                global::advmj.hwuto.rklnx(writer, (global::advmj.owpco)(object)value);
                return;
            }
            if (type == typeof(global::advmj.imnpr))
            {
                global::advmj.zyowp.ogzfc(writer, (global::advmj.imnpr)(object)value);
                return;
            }
            if (type == typeof(global::advmj.parhr))
            {
                global::advmj.tdpxq.yelpu(writer, (global::advmj.parhr)(object)value);
                return;
            }
            if (type == typeof(global::advmj.nuwzd))
            {
                global::advmj.brdau.lndzr(writer, (global::advmj.nuwzd)(object)value);
                return;
            }
            if (type == typeof(global::advmj.fnkzq))
            {
                global::advmj.qfmma.uuovq(writer, (global::advmj.fnkzq)(object)value);
                return;
            }
            if (type == typeof(global::advmj.ogqut))
            {
                global::advmj.iargd.nsjhm(writer, (global::advmj.ogqut)(object)value);
                return;
            }
            if (type == typeof(global::advmj.fgpir))
            {
                global::advmj.spggd.thmru(writer, (global::advmj.fgpir)(object)value);
                return;
            }
            if (type == typeof(global::advmj.hmepn))
            {
                global::advmj.viqkj.pasbc(writer, (global::advmj.hmepn)(object)value);
                return;
            }
            if (type == typeof(global::advmj.bgvir))
            {
                global::advmj.ajtej.zaqzj(writer, (global::advmj.bgvir)(object)value);
                return;
            }
            // The branches below follow the same pattern as all those above. Reaching this point
            // means the value's type matched none of the earlier tests, so exactly one of the
            // remaining tests, or none, can apply to it.
            if (type == typeof(global::advmj.ywkwo))
            {
                global::advmj.ptvbs.plapt(writer, (global::advmj.ywkwo)(object)value);
                return;
            }
            if (type == typeof(global::advmj.kmizb))
            {
                global::advmj.glhdy.awdos(writer, (global::advmj.kmizb)(object)value);
                return;
            }
            if (type == typeof(global::advmj.sybjf))
            {
                global::advmj.zbbwr.hwjfj(writer, (global::advmj.sybjf)(object)value);
                return;
            }
            if (type == typeof(global::advmj.aukjw))
            {
                global::advmj.vflhy.dybay(writer, (global::advmj.aukjw)(object)value);
                return;
            }
            if (type == typeof(global::advmj.dlikg))
            {
                global::advmj.dwcts.ecxyf(writer, (global::advmj.dlikg)(object)value);
                return;
            }
            if (type == typeof(global::advmj.frjgl))
            {
                global::advmj.xpwyp.ebbpo(writer, (global::advmj.frjgl)(object)value);
                return;
            }
            if (type == typeof(global::advmj.yyrvh))
            {
                global::advmj.hqmck.ptluw(writer, (global::advmj.yyrvh)(object)value);
                return;
            }
            if (type == typeof(global::advmj.myabg))
            {
                global::advmj.qhprt.frxcs(writer, (global::advmj.myabg)(object)value);
                return;
            }
            // This is the final test. If it also fails, control reaches the end of the method and
            // returns normally. An unsupported enum type therefore produces no output and no
            // exception, and the void return gives the caller no sign that nothing was written.
            if (type == typeof(global::advmj.iwuxv))
            {
                // Like every other handler, evajb.xqvqf receives the writer exactly as the caller
                // passed it, together with the value unboxed to advmj.iwuxv. This call is the last
                // place in the method where any output can be produced.
                global::advmj.evajb.xqvqf(writer, (global::advmj.iwuxv)(object)value);
                return;
            }
        }
    }
}
