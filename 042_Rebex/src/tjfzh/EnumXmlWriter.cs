/*
 * Writes an enumeration value to an XmlWriter by finding which of a fixed set of enumeration types
 * the value has and handing it to that type's own static writing method. WriteEnum is the single
 * entry point: the caller passes an open writer and a boxed enumeration value. Control goes
 * through one chain of type checks to exactly one serializer call. Nothing is stored between
 * calls, so calls don't depend on one another. What is written, and where in the document it goes,
 * is left to the matched method and to the state of the writer the caller passes in.
 */
using System;
using System.Xml;

namespace tjfzh
{
    /// <summary>
    /// Writes enumeration values to XML by dispatching to the serializer of each enumeration type.
    /// </summary>
    internal class EnumXmlWriter
    {

        /// <summary>
        /// Writes the given enumeration value using the serializer that matches its type.
        /// </summary>      
        /// <param name="xw">The Xml writer</param>            
        /// <param name="e">Enum</param>
        public static void WriteEnum(System.Xml.XmlWriter xw, System.Enum e)
        {
            // The branches compare the exact runtime type with ==, so the first branch whose type
            // equals e.GetType() wins and the rest are skipped. Matching is a linear scan that
            // calls GetType again for each check, so types near the end of the chain are reached
            // last. The cast through object unboxes e to the matched enumeration type before the
            // call. A null e throws NullReferenceException at the first GetType call. A value
            // whose type is not in the chain falls through every branch and writes nothing, with
            // no error. Any enumeration type that must be written needs its own branch here.
            if (e.GetType() == typeof (lbjbl))
                mypqv.fcpny(xw, ((lbjbl) ((object) e)));
            else if (e.GetType() == typeof (aggnn))
                rgibp.nxhor(xw, ((aggnn) ((object) e)));
            else if (e.GetType() == typeof (mflay))
                dorvifen.xmeln(xw, ((mflay) ((object) e)));
            else if (e.GetType() == typeof (nzkzp))
                wkijg.xcevw(xw, ((nzkzp) ((object) e)));
            else if (e.GetType() == typeof (qamef))
                xhdrp.gkktt(xw, ((qamef) ((object) e)));
            else if (e.GetType() == typeof (edagf))
                fgysv.naigo(xw, ((edagf) ((object) e)));
            else if (e.GetType() == typeof (rdvam))
                izqdn.ajkur(xw, ((rdvam) ((object) e)));
            else if (e.GetType() == typeof (fewjv))
                aeibg.nsdpu(xw, ((fewjv) ((object) e)));
            else if (e.GetType() == typeof (edhdy))
                omvex.nbfsm(xw, ((edhdy) ((object) e)));
            else if (e.GetType() == typeof (yfdyw))
                urpze.ofhbv(xw, ((yfdyw) ((object) e)));
            else if (e.GetType() == typeof (xslku))
                igbmm.obzrd(xw, ((xslku) ((object) e)));
            else if (e.GetType() == typeof (rdlsc))
                yxyss.eybfk(xw, ((rdlsc) ((object) e)));
            else if (e.GetType() == typeof (gorua))
                feqjr.vcalo(xw, ((gorua) ((object) e)));
            else if (e.GetType() == typeof (pnish))
                xssjo.kgljf(xw, ((pnish) ((object) e)));
            else if (e.GetType() == typeof (rkprq))
                ofpzr.cnhwz(xw, ((rkprq) ((object) e)));
            else if (e.GetType() == typeof (olggs))
                rcprc.cugdj(xw, ((olggs) ((object) e)));
            else if (e.GetType() == typeof (mcwsu))
                wfrun.ojzdr(xw, ((mcwsu) ((object) e)));
            else if (e.GetType() == typeof (hmxbc))
                vjrwe.jnroz(xw, ((hmxbc) ((object) e)));
            else if (e.GetType() == typeof (yeghq))
                dzzxc.wtoks(xw, ((yeghq) ((object) e)));
            else if (e.GetType() == typeof (Rebex.Exchange.SensitivityChoicesType))
                jlbki.lipou(xw, ((Rebex.Exchange.SensitivityChoicesType) ((object) e)));
            else if (e.GetType() == typeof (ujrwa))
                kukwy.cmdqv(xw, ((ujrwa) ((object) e)));
            else if (e.GetType() == typeof (grvqz))
                kzcmz.lgsmy(xw, ((grvqz) ((object) e)));
            else if (e.GetType() == typeof (xgycr))
                xkjov.gpcai(xw, ((xgycr) ((object) e)));
            else if (e.GetType() == typeof (tfmqi))
                krocf.nsdlp(xw, ((tfmqi) ((object) e)));
            else if (e.GetType() == typeof (mpnha))
                nouqg.uncmu(xw, ((mpnha) ((object) e)));
            else if (e.GetType() == typeof (cssbq))
                ovgvb.tkvrm(xw, ((cssbq) ((object) e)));
            else if (e.GetType() == typeof (goqgx))
                wjayo.fvfbm(xw, ((goqgx) ((object) e)));
            else if (e.GetType() == typeof (ytabk))
                dunhm.nebcm(xw, ((ytabk) ((object) e)));
            else if (e.GetType() == typeof (qtyfg))
                girok.szqyt(xw, ((qtyfg) ((object) e)));
            else if (e.GetType() == typeof (rjkib))
                pwbzx.wdpfa(xw, ((rjkib) ((object) e)));
            else if (e.GetType() == typeof (izlbg))
                gwhrl.xfqhq(xw, ((izlbg) ((object) e)));
            else if (e.GetType() == typeof (uqmjl))
                rvtvp.qrcit(xw, ((uqmjl) ((object) e)));
            else if (e.GetType() == typeof (dgnvc))
                jnemd.tmuxo(xw, ((dgnvc) ((object) e)));
            else if (e.GetType() == typeof (yponu))
                vdjdp.vvkef(xw, ((yponu) ((object) e)));
            else if (e.GetType() == typeof (ywuuf))
                tqhkc.dktih(xw, ((ywuuf) ((object) e)));
            else if (e.GetType() == typeof (kyzsp))
                ofhwa.dgzzd(xw, ((kyzsp) ((object) e)));
            else if (e.GetType() == typeof (ocbds))
                siizc.yipry(xw, ((ocbds) ((object) e)));
            else if (e.GetType() == typeof (mgdyk))
                jtyrd.rxhlp(xw, ((mgdyk) ((object) e)));
            else if (e.GetType() == typeof (bshbb))
                tdbnr.xmnze(xw, ((bshbb) ((object) e)));
            else if (e.GetType() == typeof (hvwcb))
                iflcf.irbdu(xw, ((hvwcb) ((object) e)));
            else if (e.GetType() == typeof (eptyu))
                cciln.fouxo(xw, ((eptyu) ((object) e)));
            else if (e.GetType() == typeof (goimm))
                qrvsq.xahjy(xw, ((goimm) ((object) e)));
            else if (e.GetType() == typeof (wkhtq))
                xridv.wdjnc(xw, ((wkhtq) ((object) e)));
            else if (e.GetType() == typeof (pwwui))
                lvzkv.ixcso(xw, ((pwwui) ((object) e)));
            else if (e.GetType() == typeof (ofcrj))
                hzuee.dacqc(xw, ((ofcrj) ((object) e)));
            else if (e.GetType() == typeof (xgcnv))
                humma.ypqan(xw, ((xgcnv) ((object) e)));
            else if (e.GetType() == typeof (wtfmy))
                harsi.vbafz(xw, ((wtfmy) ((object) e)));
            else if (e.GetType() == typeof (apspo))
                osopd.knqio(xw, ((apspo) ((object) e)));
            else if (e.GetType() == typeof (njhnk))
                jqspm.nnxev(xw, ((njhnk) ((object) e)));
            else if (e.GetType() == typeof (qeacq))
                jotfr.ktdts(xw, ((qeacq) ((object) e)));
            else if (e.GetType() == typeof (xemlt))
                kjpju.ismqn(xw, ((xemlt) ((object) e)));
            else if (e.GetType() == typeof (kbgfh))
                nnxvn.cavgs(xw, ((kbgfh) ((object) e)));
            else if (e.GetType() == typeof (eszqg))
                dirkr.eymvg(xw, ((eszqg) ((object) e)));
            else if (e.GetType() == typeof (xwthc))
                ebnld.tquqh(xw, ((xwthc) ((object) e)));
            else if (e.GetType() == typeof (ddzwy))
                awwyq.ijmgq(xw, ((ddzwy) ((object) e)));
            else if (e.GetType() == typeof (xuqux))
                dcipz.wxvza(xw, ((xuqux) ((object) e)));
            else if (e.GetType() == typeof (xqyjp))
                hypzo.phzso(xw, ((xqyjp) ((object) e)));
            else if (e.GetType() == typeof (cxlds))
                kwcad.aamas(xw, ((cxlds) ((object) e)));
            else if (e.GetType() == typeof (nxlym))
                wivty.lgojo(xw, ((nxlym) ((object) e)));
            else if (e.GetType() == typeof (pqsqj))
                ehpiw.ctynt(xw, ((pqsqj) ((object) e)));
            else if (e.GetType() == typeof (immpf))
                lppnj.letnc(xw, ((immpf) ((object) e)));
            else if (e.GetType() == typeof (yeqfh))
                qniib.vvmtm(xw, ((yeqfh) ((object) e)));
            else if (e.GetType() == typeof (yetnn))
                rapps.khkoj(xw, ((yetnn) ((object) e)));
            else if (e.GetType() == typeof (qbrhy))
                yyksb.qnvjw(xw, ((qbrhy) ((object) e)));
            else if (e.GetType() == typeof (cmlbk))
                suqoe.wthfd(xw, ((cmlbk) ((object) e)));
            else if (e.GetType() == typeof (epcnx))
                oxxfp.buqur(xw, ((epcnx) ((object) e)));
            else if (e.GetType() == typeof (pxiaf))
                szawr.hbuif(xw, ((pxiaf) ((object) e)));
            else if (e.GetType() == typeof (ufnqx))
                cqpen.rqwoc(xw, ((ufnqx) ((object) e)));
            else if (e.GetType() == typeof (luzbj))
                aebta.btonz(xw, ((luzbj) ((object) e)));
            else if (e.GetType() == typeof (lxokm))
                owihc.jvpbn(xw, ((lxokm) ((object) e)));
            else if (e.GetType() == typeof (qnzhb))
                vdhzr.twbvu(xw, ((qnzhb) ((object) e)));
            else if (e.GetType() == typeof (ghsec))
                xahkj.zfwzv(xw, ((ghsec) ((object) e)));
            else if (e.GetType() == typeof (lshuw))
                lanjm.vxrvg(xw, ((lshuw) ((object) e)));
            else if (e.GetType() == typeof (uefjv))
                uwrnt.vohcj(xw, ((uefjv) ((object) e)));
            else if (e.GetType() == typeof (vjhoj))
                dselc.hysra(xw, ((vjhoj) ((object) e)));
            else if (e.GetType() == typeof (bqhwu))
                acftf.hfvjd(xw, ((bqhwu) ((object) e)));
            else if (e.GetType() == typeof (mfmcl))
                cefle.emlre(xw, ((mfmcl) ((object) e)));
            else if (e.GetType() == typeof (bznbg))
                isinm.gifxo(xw, ((bznbg) ((object) e)));
            else if (e.GetType() == typeof (znupe))
                biojm.cqplz(xw, ((znupe) ((object) e)));
            else if (e.GetType() == typeof (pvxml))
                lsvtt.isvke(xw, ((pvxml) ((object) e)));
            else if (e.GetType() == typeof (satwc))
                uicyk.iwxlg(xw, ((satwc) ((object) e)));
            else if (e.GetType() == typeof (mkjug))
                nkphi.zltue(xw, ((mkjug) ((object) e)));
            else if (e.GetType() == typeof (pkbam))
                nrgzv.egxhv(xw, ((pkbam) ((object) e)));
            else if (e.GetType() == typeof (wupmu))
                ndoex.jswwi(xw, ((wupmu) ((object) e)));
            else if (e.GetType() == typeof (ydbtq))
                frkif.ykqpd(xw, ((ydbtq) ((object) e)));
            else if (e.GetType() == typeof (jpipm))
                petvl.ixjiz(xw, ((jpipm) ((object) e)));
            else if (e.GetType() == typeof (xfxef))
                ctcup.hkmrw(xw, ((xfxef) ((object) e)));
            else if (e.GetType() == typeof (edlnf))
                kiddf.xxyyc(xw, ((edlnf) ((object) e)));
            else if (e.GetType() == typeof (vpjna))
                jqsun.qxbow(xw, ((vpjna) ((object) e)));
            else if (e.GetType() == typeof (zsjib))
                etedk.pmmtm(xw, ((zsjib) ((object) e)));
            else if (e.GetType() == typeof (whbpw))
                gfvye.subhe(xw, ((whbpw) ((object) e)));
            else if (e.GetType() == typeof (fxczv))
                puhsu.tszyr(xw, ((fxczv) ((object) e)));
            else if (e.GetType() == typeof (bmqhm))
                ilirw.polnn(xw, ((bmqhm) ((object) e)));
            else if (e.GetType() == typeof (kkbgw))
                rlazl.ldect(xw, ((kkbgw) ((object) e)));
            else if (e.GetType() == typeof (phbnr))
                taevy.yrkey(xw, ((phbnr) ((object) e)));
            else if (e.GetType() == typeof (nnuzz))
                xczof.qrnbd(xw, ((nnuzz) ((object) e)));
            else if (e.GetType() == typeof (ejuwo))
                gclbw.cjiep(xw, ((ejuwo) ((object) e)));
            else if (e.GetType() == typeof (zmyxe))
                bhoki.agyho(xw, ((zmyxe) ((object) e)));
            else if (e.GetType() == typeof (zgupo))
                mttnk.oxujb(xw, ((zgupo) ((object) e)));
            else if (e.GetType() == typeof (nkolk))
                iqyzr.deunq(xw, ((nkolk) ((object) e)));
            else if (e.GetType() == typeof (sfwdf))
                ycatl.lbhcr(xw, ((sfwdf) ((object) e)));
            else if (e.GetType() == typeof (cbghy))
                jhgmt.enxrf(xw, ((cbghy) ((object) e)));
            else if (e.GetType() == typeof (uuctx))
                puhli.bbamb(xw, ((uuctx) ((object) e)));
            else if (e.GetType() == typeof (voysm))
                suzrj.trzek(xw, ((voysm) ((object) e)));
            else if (e.GetType() == typeof (qphwi))
                skjee.yzdkz(xw, ((qphwi) ((object) e)));
            else if (e.GetType() == typeof (kndea))
                daqiq.fyahr(xw, ((kndea) ((object) e)));
            else if (e.GetType() == typeof (yymml))
                qgazo.lqesy(xw, ((yymml) ((object) e)));
            else if (e.GetType() == typeof (tzfmq))
                sssay.cuqle(xw, ((tzfmq) ((object) e)));
            else if (e.GetType() == typeof (skjea))
                xamiu.ggbun(xw, ((skjea) ((object) e)));
            else if (e.GetType() == typeof (xyiws))
                qgfbz.rmkjb(xw, ((xyiws) ((object) e)));
            else if (e.GetType() == typeof (hiiwn))
                jbcum.nbjdk(xw, ((hiiwn) ((object) e)));
            else if (e.GetType() == typeof (ubeef))
                iyguh.lzhct(xw, ((ubeef) ((object) e)));
            else if (e.GetType() == typeof (gzyap))
                qbsym.mqvzs(xw, ((gzyap) ((object) e)));
            else if (e.GetType() == typeof (hbqkn))
                tdzmy.hzcga(xw, ((hbqkn) ((object) e)));
            else if (e.GetType() == typeof (cezpq))
                ceulo.qmgct(xw, ((cezpq) ((object) e)));
            else if (e.GetType() == typeof (tmuxz))
                tsdek.hvlui(xw, ((tmuxz) ((object) e)));
            else if (e.GetType() == typeof (zrnii))
                tgbrw.svuwd(xw, ((zrnii) ((object) e)));
            else if (e.GetType() == typeof (dfkab))
                vvexp.rdzjt(xw, ((dfkab) ((object) e)));
            else if (e.GetType() == typeof (nyhrj))
                xsrlg.kbpkm(xw, ((nyhrj) ((object) e)));
            else if (e.GetType() == typeof (cymjb))
                pllag.qkwhk(xw, ((cymjb) ((object) e)));
            else if (e.GetType() == typeof (qjaca))
                zelrj.tvpyk(xw, ((qjaca) ((object) e)));
            else if (e.GetType() == typeof (bhsoy))
                fvrdu.xviac(xw, ((bhsoy) ((object) e)));
            else if (e.GetType() == typeof (ffqhz))
                iikmb.vbszo(xw, ((ffqhz) ((object) e)));
            else if (e.GetType() == typeof (ottvb))
                twigl.qdlzm(xw, ((ottvb) ((object) e)));
            else if (e.GetType() == typeof (ohdvu))
                hkgnc.dpscy(xw, ((ohdvu) ((object) e)));
            else if (e.GetType() == typeof (hxqio))
                buqnh.ycxxx(xw, ((hxqio) ((object) e)));
            else if (e.GetType() == typeof (svlbm))
                hfdpw.staig(xw, ((svlbm) ((object) e)));
            else if (e.GetType() == typeof (ekygh))
                mertm.qplgc(xw, ((ekygh) ((object) e)));
        }
    }
}
