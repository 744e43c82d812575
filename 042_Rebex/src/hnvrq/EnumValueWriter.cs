/*
 * Serializes an enum value to XML by finding its exact runtime enum type and handing the value to
 * the static writer method paired with that type. The only entry point is the static Write method,
 * which receives an open XmlWriter and a boxed enum value. Write passes that same writer to the
 * chosen per-type method, so whatever the callee emits lands at the writer's current position. The
 * class holds no state of its own, and the order in which the writer's elements are opened and
 * closed is left to the caller and the callee. Supporting a new enum type means adding one more
 * branch to the chain; otherwise values of that type produce no output.
 */
using System;
using System.Xml;

namespace hnvrq {
    ///<exclude/> 
    class EnumValueWriter {
        /// <summary>
        /// Runs one if/else-if chain from top to bottom and stops at the first branch whose type
        /// equals the value's runtime type, so at most one per-type method is called for each call.
        /// A null value fails at the first GetType() call with a NullReferenceException before
        /// anything is written. If the value's type is not listed, no branch matches and the method
        /// returns normally with nothing written and no error raised, so callers cannot tell an
        /// unsupported type from a successful write. The time taken grows with the position of the
        /// matching branch, because every earlier comparison runs first.
        /// </summary>
        public static void Write(XmlWriter writer, Enum value) {
            // Each test compares Type objects for exact equality, so only a value whose declared
            // enum type is that exact type matches; an integer of the same underlying value boxed
            // as another enum type does not. The cast through object unboxes the System.Enum back
            // to its concrete enum type so that the strongly typed overload can be called. For
            // example, a value of type tabku matches here and is passed to glpit.boouh with the
            // caller's writer, and none of the later tests run. A value of type pzdlq fails this
            // test and is matched by the next line instead.
            if (value.GetType() == typeof(tabku)) glpit.boouh(writer, (tabku)(object)value);
            else if (value.GetType() == typeof(pzdlq)) qpdoa.tjfrm(writer, (pzdlq)(object)value);
            else if (value.GetType() == typeof(ledui)) eukkh.ddmcu(writer, (ledui)(object)value);
            else if (value.GetType() == typeof(utbtf)) vzihj.rkhiy(writer, (utbtf)(object)value);
            else if (value.GetType() == typeof(iqpcq)) yvdid.ecffy(writer, (iqpcq)(object)value);
            else if (value.GetType() == typeof(ulgve)) sliri.zoquh(writer, (ulgve)(object)value);
            else if (value.GetType() == typeof(cfvys)) lgmlm.tbucq(writer, (cfvys)(object)value);
            else if (value.GetType() == typeof(ajwxc)) kmzkf.ujqag(writer, (ajwxc)(object)value);
            else if (value.GetType() == typeof(zrvaq)) kixhj.kjbyl(writer, (zrvaq)(object)value);
            else if (value.GetType() == typeof(hvoci)) dbhrf.yxkjm(writer, (hvoci)(object)value);
            else if (value.GetType() == typeof(lsqzy)) uitsc.bktvw(writer, (lsqzy)(object)value);
            else if (value.GetType() == typeof(izudw)) djxwm.jdjlv(writer, (izudw)(object)value);
            else if (value.GetType() == typeof(gngfs)) rbpse.rhqhz(writer, (gngfs)(object)value);
            else if (value.GetType() == typeof(lwhbn)) srlzl.xnozd(writer, (lwhbn)(object)value);
            else if (value.GetType() == typeof(ftxpu)) lpkrt.fhqen(writer, (ftxpu)(object)value);
            else if (value.GetType() == typeof(lxjed)) ruicj.jvhns(writer, (lxjed)(object)value);
            else if (value.GetType() == typeof(xxtjw)) yjfiv.vylxk(writer, (xxtjw)(object)value);
            else if (value.GetType() == typeof(rytfv)) zpfur.zupna(writer, (rytfv)(object)value);
            else if (value.GetType() == typeof(sfsrt)) sctxt.anvwp(writer, (sfsrt)(object)value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) fayfp.jmjjv(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            else if (value.GetType() == typeof(vtivm)) jjrme.sdlul(writer, (vtivm)(object)value);
            else if (value.GetType() == typeof(envks)) flyjq.nrbzu(writer, (envks)(object)value);
            else if (value.GetType() == typeof(nbxed)) yzazk.aviro(writer, (nbxed)(object)value);
            else if (value.GetType() == typeof(zeoeq)) deacz.pdfdd(writer, (zeoeq)(object)value);
            else if (value.GetType() == typeof(izgdf)) zhvmq.sgcob(writer, (izgdf)(object)value);
            else if (value.GetType() == typeof(ibfpr)) nkzup.ffoun(writer, (ibfpr)(object)value);
            else if (value.GetType() == typeof(jqaoe)) nwmsg.cvhjs(writer, (jqaoe)(object)value);
            else if (value.GetType() == typeof(oidar)) ilrwt.xibfq(writer, (oidar)(object)value);
            else if (value.GetType() == typeof(mgjme)) hrhtu.vejkz(writer, (mgjme)(object)value);
            else if (value.GetType() == typeof(hyjeo)) plinb.qvpkm(writer, (hyjeo)(object)value);
            else if (value.GetType() == typeof(znhjw)) sbxsk.dqgqh(writer, (znhjw)(object)value);
            else if (value.GetType() == typeof(rfgwf)) pbdtu.wnqoy(writer, (rfgwf)(object)value);
            else if (value.GetType() == typeof(nvdmw)) jmnna.qxydg(writer, (nvdmw)(object)value);
            else if (value.GetType() == typeof(ndprb)) vsfkw.lowjn(writer, (ndprb)(object)value);
            else if (value.GetType() == typeof(cudpr)) xrqcr.lleeg(writer, (cudpr)(object)value);
            else if (value.GetType() == typeof(utvuw)) nbccx.qzukf(writer, (utvuw)(object)value);
            else if (value.GetType() == typeof(jghut)) abtjo.gckrx(writer, (jghut)(object)value);
            else if (value.GetType() == typeof(afrlq)) dizze.yydpy(writer, (afrlq)(object)value);
            else if (value.GetType() == typeof(xtneu)) vfwhy.mtpzi(writer, (xtneu)(object)value);
            else if (value.GetType() == typeof(svzof)) rqaof.szyzo(writer, (svzof)(object)value);
            else if (value.GetType() == typeof(lkgsu)) mkyaf.fevqj(writer, (lkgsu)(object)value);
            else if (value.GetType() == typeof(palbw)) fohgj.tnxxb(writer, (palbw)(object)value);
            else if (value.GetType() == typeof(xwqio)) hzmqo.geazs(writer, (xwqio)(object)value);
            else if (value.GetType() == typeof(ibrwp)) cerlb.szuqq(writer, (ibrwp)(object)value);
            else if (value.GetType() == typeof(stwcg)) baytp.hfsal(writer, (stwcg)(object)value);
            else if (value.GetType() == typeof(hvtcc)) knpsd.psovn(writer, (hvtcc)(object)value);
            else if (value.GetType() == typeof(pzpml)) cjcxx.pjqao(writer, (pzpml)(object)value);
            else if (value.GetType() == typeof(sjvgc)) wjpiq.abwsj(writer, (sjvgc)(object)value);
            else if (value.GetType() == typeof(iymai)) wrpgs.pyhup(writer, (iymai)(object)value);
            else if (value.GetType() == typeof(ruapm)) auhjm.wchtr(writer, (ruapm)(object)value);
            else if (value.GetType() == typeof(fqxbo)) thzar.qpndn(writer, (fqxbo)(object)value);
            else if (value.GetType() == typeof(xagde)) mwjyc.zjwfg(writer, (xagde)(object)value);
            else if (value.GetType() == typeof(asoti)) uavch.atpim(writer, (asoti)(object)value);
            else if (value.GetType() == typeof(afipf)) xtcbl.gnnxl(writer, (afipf)(object)value);
            else if (value.GetType() == typeof(iqfum)) altrv.kozaw(writer, (iqfum)(object)value);
            else if (value.GetType() == typeof(ginzs)) ocbri.ejtuz(writer, (ginzs)(object)value);
            else if (value.GetType() == typeof(izhfm)) iyawq.mwbdm(writer, (izhfm)(object)value);
            else if (value.GetType() == typeof(ztkoi)) dinyk.edsmf(writer, (ztkoi)(object)value);
            else if (value.GetType() == typeof(dqipt)) gtqhw.oxxcr(writer, (dqipt)(object)value);
            else if (value.GetType() == typeof(eghyt)) qpifi.zzmuy(writer, (eghyt)(object)value);
            else if (value.GetType() == typeof(xgdxz)) bupsn.hsgtu(writer, (xgdxz)(object)value);
            else if (value.GetType() == typeof(wfhyy)) dbkwh.saewb(writer, (wfhyy)(object)value);
            else if (value.GetType() == typeof(lopdi)) anino.gaktk(writer, (lopdi)(object)value);
            else if (value.GetType() == typeof(attnz)) fldzt.rlkfo(writer, (attnz)(object)value);
            else if (value.GetType() == typeof(gxhnj)) tzion.dvtvw(writer, (gxhnj)(object)value);
            else if (value.GetType() == typeof(zohgf)) gjxfc.nmvqe(writer, (zohgf)(object)value);
            else if (value.GetType() == typeof(pwnbg)) dqsyw.swvdw(writer, (pwnbg)(object)value);
            else if (value.GetType() == typeof(kbutf)) txeud.uqsqc(writer, (kbutf)(object)value);
            else if (value.GetType() == typeof(biokh)) unfjh.hhwja(writer, (biokh)(object)value);
            else if (value.GetType() == typeof(sldlm)) yjqtl.apylb(writer, (sldlm)(object)value);
            else if (value.GetType() == typeof(wflhf)) dvdhm.shcte(writer, (wflhf)(object)value);
            else if (value.GetType() == typeof(byqqi)) yajdr.evpcl(writer, (byqqi)(object)value);
            else if (value.GetType() == typeof(xshhw)) rbpyb.jqrln(writer, (xshhw)(object)value);
            else if (value.GetType() == typeof(nyohy)) msjtv.oolbv(writer, (nyohy)(object)value);
            else if (value.GetType() == typeof(udjpb)) dgqvf.yrbya(writer, (udjpb)(object)value);
            else if (value.GetType() == typeof(vgypa)) krlrj.txova(writer, (vgypa)(object)value);
            else if (value.GetType() == typeof(dosdh)) jhtsi.ykhoq(writer, (dosdh)(object)value);
            else if (value.GetType() == typeof(wgfyb)) crkbg.bhutp(writer, (wgfyb)(object)value);
            else if (value.GetType() == typeof(lweid)) loumj.hmext(writer, (lweid)(object)value);
            else if (value.GetType() == typeof(kmgwg)) wnkyc.ptnhg(writer, (kmgwg)(object)value);
            else if (value.GetType() == typeof(pwrez)) gwpzb.dzyrz(writer, (pwrez)(object)value);
            else if (value.GetType() == typeof(oymiv)) ssyac.tgrwr(writer, (oymiv)(object)value);
            else if (value.GetType() == typeof(jcbua)) ymodd.kmand(writer, (jcbua)(object)value);
            else if (value.GetType() == typeof(txmni)) hezrh.ievte(writer, (txmni)(object)value);
            else if (value.GetType() == typeof(ciagw)) vdbwg.mbhfj(writer, (ciagw)(object)value);
            else if (value.GetType() == typeof(amglp)) flkdt.sxjgm(writer, (amglp)(object)value);
            else if (value.GetType() == typeof(fnifu)) njsjd.ewsfv(writer, (fnifu)(object)value);
            else if (value.GetType() == typeof(vhqbj)) vfdqw.bpoxt(writer, (vhqbj)(object)value);
            else if (value.GetType() == typeof(xfomg)) uetbq.eleii(writer, (xfomg)(object)value);
            else if (value.GetType() == typeof(xotqw)) jifhi.tzdco(writer, (xotqw)(object)value);
            else if (value.GetType() == typeof(syzve)) sfokg.vwbkq(writer, (syzve)(object)value);
            else if (value.GetType() == typeof(vhnkt)) sybmn.saafj(writer, (vhnkt)(object)value);
            else if (value.GetType() == typeof(ccndv)) lkbyy.bvglm(writer, (ccndv)(object)value);
            else if (value.GetType() == typeof(pelqb)) wfjyn.mlkfy(writer, (pelqb)(object)value);
            else if (value.GetType() == typeof(bgjtn)) wgnes.oceok(writer, (bgjtn)(object)value);
            else if (value.GetType() == typeof(fyegu)) wlnwh.uitzj(writer, (fyegu)(object)value);
            else if (value.GetType() == typeof(jmxth)) foxjb.vrgcg(writer, (jmxth)(object)value);
            else if (value.GetType() == typeof(raaec)) fleuu.ydobl(writer, (raaec)(object)value);
            else if (value.GetType() == typeof(erfiw)) ztnbe.ztitu(writer, (erfiw)(object)value);
            else if (value.GetType() == typeof(arsuz)) yyqtv.yyxhc(writer, (arsuz)(object)value);
            else if (value.GetType() == typeof(fyfhq)) shdup.sqise(writer, (fyfhq)(object)value);
            else if (value.GetType() == typeof(zquei)) bplxw.osbip(writer, (zquei)(object)value);
            else if (value.GetType() == typeof(luziw)) xiqdf.gleao(writer, (luziw)(object)value);
            else if (value.GetType() == typeof(ovmbc)) gvwma.galtl(writer, (ovmbc)(object)value);
            else if (value.GetType() == typeof(skpnq)) mufef.htydw(writer, (skpnq)(object)value);
            else if (value.GetType() == typeof(diwed)) yfzyo.wnybl(writer, (diwed)(object)value);
            else if (value.GetType() == typeof(jmdde)) lrypy.lfqhb(writer, (jmdde)(object)value);
            else if (value.GetType() == typeof(hxerp)) gmlqm.vkjoo(writer, (hxerp)(object)value);
            else if (value.GetType() == typeof(cmpqo)) fvang.ybsjf(writer, (cmpqo)(object)value);
            else if (value.GetType() == typeof(bpsct)) tntcv.qwdgc(writer, (bpsct)(object)value);
            else if (value.GetType() == typeof(pohug)) ozdqd.pfqxx(writer, (pohug)(object)value);
            else if (value.GetType() == typeof(ozbeb)) jhlmd.lveby(writer, (ozbeb)(object)value);
            else if (value.GetType() == typeof(azdqb)) ybcxa.eyosb(writer, (azdqb)(object)value);
            else if (value.GetType() == typeof(wsjid)) gvidh.wdfug(writer, (wsjid)(object)value);
            else if (value.GetType() == typeof(ckegh)) ugqtu.wcqsw(writer, (ckegh)(object)value);
            else if (value.GetType() == typeof(ahvhm)) kyyzd.rmnot(writer, (ahvhm)(object)value);
            else if (value.GetType() == typeof(czkzc)) cmtpi.updgd(writer, (czkzc)(object)value);
            else if (value.GetType() == typeof(swbki)) mvuah.wfjyk(writer, (swbki)(object)value);
            else if (value.GetType() == typeof(miudn)) zarkt.ubntv(writer, (miudn)(object)value);
            else if (value.GetType() == typeof(ckuui)) rrbjc.bizvk(writer, (ckuui)(object)value);
            else if (value.GetType() == typeof(sanof)) uxjun.jxnpr(writer, (sanof)(object)value);
            else if (value.GetType() == typeof(xyqpq)) seokb.gcolo(writer, (xyqpq)(object)value);
            else if (value.GetType() == typeof(qdbat)) cyogy.pzcxk(writer, (qdbat)(object)value);
            else if (value.GetType() == typeof(mplne)) pdnoj.pfxvz(writer, (mplne)(object)value);
            else if (value.GetType() == typeof(qfacr)) xvbcc.nivgg(writer, (qfacr)(object)value);
            else if (value.GetType() == typeof(xfjur)) dmjnw.xmoxq(writer, (xfjur)(object)value);
            else if (value.GetType() == typeof(ghfqf)) cxoyf.ttidf(writer, (ghfqf)(object)value);
            else if (value.GetType() == typeof(dpfhr)) rpjce.togis(writer, (dpfhr)(object)value);
        }
    }
}
