/*
 * Routes a boxed enum value to a serializer chosen by its exact runtime type, for output to an
 * XmlWriter. The single static method reads the value's runtime type and tests it against a fixed
 * chain of enum types, one at a time. On the first match it unboxes the value to that concrete
 * enum and passes it, with the same writer, to a static method on a paired class. This class adds
 * no XML of its own and keeps no state, so the writer's current position is whatever the caller
 * left it at. A type outside the chain falls through every test, and the call then does nothing.
 */
using System;
using System.Xml;

namespace dkywv
{
	/// <summary>
	/// Holds no fields and has no instance members, so concurrent or repeated calls share nothing
	/// except the XmlWriter that each caller supplies. To support a new enum type, add a branch to
	/// the chain in Write that pairs its typeof check with the matching cast and target method.
	/// </summary>
	internal class EnumValueWriter
	{
        /// <summary>
        /// The caller must pass a non-null writer already positioned where the value belongs, such
        /// as inside an open element or attribute, because the chosen target receives the writer
        /// unchanged. The caller must also pass a non-null value. The parameter is typed as Enum,
        /// so any enum can be passed in. Only the types tested below lead to a call, and the rest
        /// return without touching the writer. The method returns nothing and reports no match or
        /// failure of its own. Exceptions thrown by a target method, or by the writer inside it,
        /// propagate to the caller unchanged.
        /// </summary>
        public static void Write(XmlWriter writer, Enum value)
      {
         // GetType on the boxed Enum yields the concrete enum type, such as sbpwl, not System.Enum
         // itself, and that concrete type is what every test below compares against. A null value
         // fails at this call with a NullReferenceException before any branch runs. The type is
         // read once and reused, so the chain costs one reflection call plus a series of reference
         // comparisons.
         Type type = value.GetType();
         // Each test is an exact Type equality check. Enum types are sealed, so this matches
         // exactly the values that an is check would accept. Because the type was just confirmed,
         // each cast is a plain unbox to that enum and cannot throw InvalidCastException. Tests
         // run top to bottom and stop at the first match, so only one target is ever called. For
         // example, a ylmwt value fails against sbpwl, mgbub and ccicv, then matches on the fourth
         // test and goes to rlylb.vednh. A rxfqd value is compared against every earlier entry
         // before reaching gfjht.thwpu. One branch names Rebex.Exchange.SensitivityChoicesType by
         // its full namespace rather than a short name. If no branch matches, the chain ends with
         // no else clause, so control leaves the method without writing anything.
         if (type == typeof (sbpwl))
            myyev.goscv(writer, (sbpwl) value);
         else if (type == typeof (mgbub))
            dspuw.jlsea(writer, (mgbub) value);
         else if (type == typeof (ccicv))
            ongid.xhzfj(writer, (ccicv) value);
         else if (type == typeof (ylmwt))
            rlylb.vednh(writer, (ylmwt) value);
         else if (type == typeof (cezcw))
            gvezb.bgjhk(writer, (cezcw) value);
         else if (type == typeof (krcza))
            ylcln.bugen(writer, (krcza) value);
         else if (type == typeof (lxjra))
            stvyd.crcds(writer, (lxjra) value);
         else if (type == typeof (ywerg))
            hprvj.cwguo(writer, (ywerg) value);
         else if (type == typeof (srusk))
            qoxrd.kwevz(writer, (srusk) value);
         else if (type == typeof (jvpdg))
            fxpgn.jympb(writer, (jvpdg) value);
         else if (type == typeof (mklhs))
            gaika.mzdhd(writer, (mklhs) value);
         else if (type == typeof (wtjcb))
            wqoei.ptdzx(writer, (wtjcb) value);
         else if (type == typeof (ffgff))
            sgyod.frpbl(writer, (ffgff) value);
         else if (type == typeof (cidqw))
            jbfje.iteek(writer, (cidqw) value);
         else if (type == typeof (ugypy))
            ygdaw.wouqx(writer, (ugypy) value);
         else if (type == typeof (ggvnv))
            puqxh.jipdp(writer, (ggvnv) value);
         else if (type == typeof (lclaz))
            qglbe.epgqx(writer, (lclaz) value);
         else if (type == typeof (gwfgj))
            agoev.khruy(writer, (gwfgj) value);
         else if (type == typeof (ehrwz))
            mpskn.logdu(writer, (ehrwz) value);
         else if (type == typeof (Rebex.Exchange.SensitivityChoicesType))
            spyuz.hiemz(writer, (Rebex.Exchange.SensitivityChoicesType) value);
         else if (type == typeof (jzlyc))
            kjihi.hrsuu(writer, (jzlyc) value);
         else if (type == typeof (snogq))
            nlofo.yvetg(writer, (snogq) value);
         else if (type == typeof (qrtol))
            zqnua.dmuvs(writer, (qrtol) value);
         else if (type == typeof (fwqaq))
            ibrjk.wmmsd(writer, (fwqaq) value);
         else if (type == typeof (ceshw))
            koisz.mfefd(writer, (ceshw) value);
         else if (type == typeof (mkxnc))
            xizxp.qxaax(writer, (mkxnc) value);
         else if (type == typeof (jjrcz))
            cuvcb.rowzy(writer, (jjrcz) value);
         else if (type == typeof (rxgwd))
            wuyyv.uthpn(writer, (rxgwd) value);
         else if (type == typeof (wkyny))
            eyoxq.bmvck(writer, (wkyny) value);
         else if (type == typeof (qcqhp))
            raoyq.lqvpz(writer, (qcqhp) value);
         else if (type == typeof (ruubo))
            dyuvo.essys(writer, (ruubo) value);
         else if (type == typeof (tgdfy))
            brsrr.tygzv(writer, (tgdfy) value);
         else if (type == typeof (mxqta))
            zpgap.yryda(writer, (mxqta) value);
         else if (type == typeof (whgiv))
            ctwhc.lyxxl(writer, (whgiv) value);
         else if (type == typeof (ogcli))
            tsihr.twpym(writer, (ogcli) value);
         else if (type == typeof (inwlo))
            ckybt.ynevg(writer, (inwlo) value);
         else if (type == typeof (ztevt))
            qkqrf.pdfyt(writer, (ztevt) value);
         else if (type == typeof (rxkuu))
            wemrz.lqkdy(writer, (rxkuu) value);
         else if (type == typeof (zsgxo))
            mmqak.ermhq(writer, (zsgxo) value);
         else if (type == typeof (oqtuw))
            bfuib.oraiu(writer, (oqtuw) value);
         else if (type == typeof (qglzd))
            fucdk.cdoon(writer, (qglzd) value);
         else if (type == typeof (zhfwk))
            pwwsy.clpzk(writer, (zhfwk) value);
         else if (type == typeof (xacsk))
            smqez.pjqyr(writer, (xacsk) value);
         else if (type == typeof (kdeea))
            jteqe.ltghs(writer, (kdeea) value);
         else if (type == typeof (pkpyo))
            dhjqy.hbqsy(writer, (pkpyo) value);
         else if (type == typeof (hnxln))
            affnw.okqov(writer, (hnxln) value);
         else if (type == typeof (cwkto))
            sarjo.ovenm(writer, (cwkto) value);
         else if (type == typeof (lmhkd))
            pnccg.axwfh(writer, (lmhkd) value);
         else if (type == typeof (mwziq))
            fpgpn.nrleu(writer, (mwziq) value);
         else if (type == typeof (vuykz))
            czmcq.vijrp(writer, (vuykz) value);
         else if (type == typeof (oehid))
            lspnb.vsqwo(writer, (oehid) value);
         else if (type == typeof (wevsy))
            pkkkv.ddbam(writer, (wevsy) value);
         else if (type == typeof (rmfaw))
            ammtv.xqxkc(writer, (rmfaw) value);
         else if (type == typeof (oqgxb))
            jbpxe.avlng(writer, (oqgxb) value);
         else if (type == typeof (qkkbi))
            zgnus.bbvjb(writer, (qkkbi) value);
         else if (type == typeof (vskkk))
            brtxe.tisvg(writer, (vskkk) value);
         else if (type == typeof (dfqry))
            rastn.veikb(writer, (dfqry) value);
         else if (type == typeof (ihngn))
            rpvwz.wykhw(writer, (ihngn) value);
         else if (type == typeof (ooutn))
            injyl.mwcdm(writer, (ooutn) value);
         else if (type == typeof (kixsb))
            nfmxn.qwgzl(writer, (kixsb) value);
         else if (type == typeof (lpyaa))
            rgqih.nwtci(writer, (lpyaa) value);
         else if (type == typeof (rrpxp))
            xgwie.svmpl(writer, (rrpxp) value);
         else if (type == typeof (qtozu))
            isoxq.ixrqu(writer, (qtozu) value);
         else if (type == typeof (haqwi))
            uklua.pmmcs(writer, (haqwi) value);
         else if (type == typeof (qndnt))
            ldlhg.ceerj(writer, (qndnt) value);
         else if (type == typeof (qtxov))
            mlhbv.dwpiu(writer, (qtxov) value);
         else if (type == typeof (fxbwv))
            piwvj.btbvn(writer, (fxbwv) value);
         else if (type == typeof (fywxm))
            jlcpk.buptx(writer, (fywxm) value);
         else if (type == typeof (oqtno))
            ootlu.evsao(writer, (oqtno) value);
         else if (type == typeof (ejvre))
            gfjta.vfhnc(writer, (ejvre) value);
         else if (type == typeof (svvjf))
            dsoqk.nteer(writer, (svvjf) value);
         else if (type == typeof (pooou))
            liyny.yyxwf(writer, (pooou) value);
         else if (type == typeof (bygyd))
            jucbm.zwibn(writer, (bygyd) value);
         else if (type == typeof (tcbxs))
            kmeeu.femee(writer, (tcbxs) value);
         else if (type == typeof (ahkgw))
            qwrwi.drtid(writer, (ahkgw) value);
         else if (type == typeof (xjixt))
            cgknn.mnfzt(writer, (xjixt) value);
         else if (type == typeof (jhhxu))
            ujjwt.zfihw(writer, (jhhxu) value);
         else if (type == typeof (kwdta))
            wvuyr.ftsyu(writer, (kwdta) value);
         else if (type == typeof (dscsi))
            bocpj.slyng(writer, (dscsi) value);
         else if (type == typeof (zzlvw))
            uwgpn.shzse(writer, (zzlvw) value);
         else if (type == typeof (rqpil))
            heuhy.popql(writer, (rqpil) value);
         else if (type == typeof (yosxh))
            ejrqi.whhps(writer, (yosxh) value);
         else if (type == typeof (bkmmg))
            cjnnj.rxqfu(writer, (bkmmg) value);
         else if (type == typeof (egyrk))
            walvd.tzltf(writer, (egyrk) value);
         else if (type == typeof (liqpl))
            fwhuc.scrrb(writer, (liqpl) value);
         else if (type == typeof (koygz))
            ljfhy.mmprz(writer, (koygz) value);
         else if (type == typeof (vriyf))
            hethk.unher(writer, (vriyf) value);
         else if (type == typeof (tbkxs))
            peupc.rfgbi(writer, (tbkxs) value);
         else if (type == typeof (cmfqv))
            xlpck.ehdxp(writer, (cmfqv) value);
         else if (type == typeof (ghusd))
            rvhfj.baeyl(writer, (ghusd) value);
         else if (type == typeof (nyhrk))
            qodrv.kwbxk(writer, (nyhrk) value);
         else if (type == typeof (dotoz))
            pinxh.kfmav(writer, (dotoz) value);
         else if (type == typeof (vdamr))
            ywahj.wopke(writer, (vdamr) value);
         else if (type == typeof (ugoxj))
            aayjt.psupk(writer, (ugoxj) value);
         else if (type == typeof (onksc))
            zjeqs.zlslp(writer, (onksc) value);
         else if (type == typeof (syymp))
            wgobj.zkhqt(writer, (syymp) value);
         else if (type == typeof (jybdm))
            srcgk.yddmm(writer, (jybdm) value);
         else if (type == typeof (fklzg))
            ndxsg.wxrge(writer, (fklzg) value);
         else if (type == typeof (jvkmi))
            ikfzu.zxcyg(writer, (jvkmi) value);
         else if (type == typeof (wfawg))
            fheen.jhkyc(writer, (wfawg) value);
         else if (type == typeof (gjefl))
            wvasx.bsvpw(writer, (gjefl) value);
         else if (type == typeof (tpqwg))
            uoqbi.gvgqf(writer, (tpqwg) value);
         else if (type == typeof (qjlps))
            qjwkp.tyohc(writer, (qjlps) value);
         else if (type == typeof (jntay))
            dkwzs.pioss(writer, (jntay) value);
         else if (type == typeof (zspaw))
            rzrtn.hcvej(writer, (zspaw) value);
         else if (type == typeof (nbcib))
            xpcsj.jgqje(writer, (nbcib) value);
         else if (type == typeof (iodmm))
            mroiu.plznw(writer, (iodmm) value);
         else if (type == typeof (aovbx))
            xlmtr.rqhrq(writer, (aovbx) value);
         else if (type == typeof (txtqo))
            dvmpc.vbkck(writer, (txtqo) value);
         else if (type == typeof (rdjgn))
            apshz.sblmh(writer, (rdjgn) value);
         else if (type == typeof (cxgee))
            utdsf.agfrc(writer, (cxgee) value);
         else if (type == typeof (mujuu))
            npcdu.rotak(writer, (mujuu) value);
         else if (type == typeof (fexek))
            gzaym.kxpig(writer, (fexek) value);
         else if (type == typeof (mcggo))
            xsfmf.mpdof(writer, (mcggo) value);
         else if (type == typeof (nhflq))
            rhmmf.nsmaw(writer, (nhflq) value);
         else if (type == typeof (jczzm))
            rnvkd.ttuqc(writer, (jczzm) value);
         else if (type == typeof (yrjfe))
            trnfn.cflll(writer, (yrjfe) value);
         else if (type == typeof (xvjpy))
            buwhq.bgyiv(writer, (xvjpy) value);
         else if (type == typeof (vxdgv))
            sfzfh.cknvy(writer, (vxdgv) value);
         else if (type == typeof (pcemf))
            aaejz.ltsyi(writer, (pcemf) value);
         else if (type == typeof (yxeqp))
            hxhyd.ibybr(writer, (yxeqp) value);
         else if (type == typeof (akfau))
            tpkya.wdjsy(writer, (akfau) value);
         else if (type == typeof (duvui))
            gfaqx.kjrzb(writer, (duvui) value);
         else if (type == typeof (ufaox))
            ykcvy.rdgxn(writer, (ufaox) value);
         else if (type == typeof (ngosy))
            qqssa.jqpuk(writer, (ngosy) value);
         else if (type == typeof (nxahx))
            pusil.cqosf(writer, (nxahx) value);
         else if (type == typeof (stxfg))
            lmvez.efqsf(writer, (stxfg) value);
         else if (type == typeof (rxfqd)) gfjht.thwpu(writer, (rxfqd) value);
      }
    }
}
