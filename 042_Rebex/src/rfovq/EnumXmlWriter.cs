/*
 * Writes a boxed enum value to an XmlWriter by finding the value's exact runtime type in a fixed
 * chain of type checks, then passing the writer and the unboxed value to the static writer method
 * paired with that type. The dispatcher keeps no state and writes nothing itself. All output comes
 * from the called method, which shares only the writer the caller passed in. Checks run top to
 * bottom and stop at the first match, so a type near the end pays for every comparison above it. A
 * value whose type matches no branch leaves the writer untouched.
 */
namespace rfovq
{
  using System;
  using System.Xml;

  using UCI = System.Globalization.CultureInfo;

  #region Ews
  using Rebex.Exchange;
  #endregion


  #pragma warning disable 1591


  /// <summary>
  /// Has no fields or instance members, and callers use only the static WriteEnum. Nothing carries
  /// over between calls except whatever state the caller's writer holds.
  /// </summary>
  internal class EnumXmlWriter
  {
    /// <summary>
    /// Requires a non-null o, because the first statement calls o.GetType() and a null argument
    /// throws NullReferenceException before anything is written. The writer is passed through as
    /// is, so the caller and the chosen helper decide where in the document the value lands.
    /// </summary>
    public static void WriteEnum(XmlWriter writer, Enum o)
    {
      // Compares Type objects with ==, which is an exact match rather than an assignability test.
      // Enum types are sealed, so exact equality misses nothing. GetType on the boxed argument
      // yields the concrete enum type, never System.Enum itself.
      if (o.GetType() == typeof(zxtix))
      {
        // Casting through object unboxes the value to zxtix. The cast cannot throw here because
        // the check above has just shown that the boxed value is exactly that type.
        tqwqp.vtafl(writer, (zxtix)(object)o);
        // Returning right after the write means at most one helper runs for any call. It also
        // skips the remaining comparisons, which could not match anyway since each condition names
        // a different type.
        return;
      }
      // The per-type helpers take the concrete enum rather than Enum. That is why every branch
      // converts the boxed argument back to the type it has just confirmed.
      if (o.GetType() == typeof(eywqd))
      {
        zrnph.cuygy(writer, (eywqd)(object)o);
        return;
      }
      if (o.GetType() == typeof(uhjcv))
      {
        cgfiw.xirux(writer, (uhjcv)(object)o);
        return;
      }
      if (o.GetType() == typeof(tmqsa))
      {
        afpwq.lkiyq(writer, (tmqsa)(object)o);
        return;
      }
      // Worked example: for a boxed cykav value, the checks for zxtix, eywqd, uhjcv and tmqsa
      // fail, this fifth comparison succeeds, and rjmnh.biitj receives the writer and the unboxed
      // cykav.
      if (o.GetType() == typeof(cykav))
      {
        rjmnh.biitj(writer, (cykav)(object)o);
        return;
      }
      if (o.GetType() == typeof(dojbc))
      {
        gaaid.uypcj(writer, (dojbc)(object)o);
        return;
      }
      if (o.GetType() == typeof(ayyhn))
      {
        mlrah.lamns(writer, (ayyhn)(object)o);
        return;
      }
      if (o.GetType() == typeof(skxfs))
      {
        rrxmn.riozl(writer, (skxfs)(object)o);
        return;
      }
      // Since every condition names a different type, at most one can be true. Branch order
      // therefore never changes which helper runs, only how many comparisons precede it.
      if (o.GetType() == typeof(batlc))
      {
        svmzq.iefrq(writer, (batlc)(object)o);
        return;
      }
      if (o.GetType() == typeof(usxhi))
      {
        zzlxo.gowhj(writer, (usxhi)(object)o);
        return;
      }
      if (o.GetType() == typeof(kabkj))
      {
        nfibq.ajjdm(writer, (kabkj)(object)o);
        return;
      }
      if (o.GetType() == typeof(icixh))
      {
        wdnmm.onnmm(writer, (icixh)(object)o);
        return;
      }
      if (o.GetType() == typeof(feumb))
      {
        jyize.equgo(writer, (feumb)(object)o);
        return;
      }
      if (o.GetType() == typeof(mlfhh))
      {
        hugjp.fwlkd(writer, (mlfhh)(object)o);
        return;
      }
      // The match depends only on the type, not on the numeric content. A kaydr built by casting
      // an integer that no declared member uses still lands here, and plevw.usrtc decides what to
      // emit for it.
      if (o.GetType() == typeof(kaydr))
      {
        plevw.usrtc(writer, (kaydr)(object)o);
        return;
      }
      if (o.GetType() == typeof(wvdgh))
      {
        gwwag.omizr(writer, (wvdgh)(object)o);
        return;
      }
      if (o.GetType() == typeof(scjru))
      {
        nymvq.yzarp(writer, (scjru)(object)o);
        return;
      }
      if (o.GetType() == typeof(kyfdm))
      {
        wuopi.fbzvk(writer, (kyfdm)(object)o);
        return;
      }
      if (o.GetType() == typeof(zxkkd))
      {
        lkeuw.kzqhh(writer, (zxkkd)(object)o);
        return;
      }
      // SensitivityChoicesType follows the same pattern as its neighbours: an exact type check, an
      // unboxing cast and a forward to stokd.pivqx, with no special handling.
      if (o.GetType() == typeof(SensitivityChoicesType))
      {
        stokd.pivqx(writer, (SensitivityChoicesType)(object)o);
        return;
      }
      if (o.GetType() == typeof(vzfmk))
      {
        mvdnc.wnwvz(writer, (vzfmk)(object)o);
        return;
      }
      if (o.GetType() == typeof(rdeqb))
      {
        sxlxx.fbmmt(writer, (rdeqb)(object)o);
        return;
      }
      if (o.GetType() == typeof(rqmrd))
      {
        vmtqu.daymn(writer, (rqmrd)(object)o);
        return;
      }
      if (o.GetType() == typeof(afehw))
      {
        fsczo.gfafu(writer, (afehw)(object)o);
        return;
      }
      if (o.GetType() == typeof(psfta))
      {
        fcifz.wzrzo(writer, (psfta)(object)o);
        return;
      }
      if (o.GetType() == typeof(uwywb))
      {
        uswjp.kaqpp(writer, (uwywb)(object)o);
        return;
      }
      if (o.GetType() == typeof(moahe))
      {
        fxmxd.zlmbw(writer, (moahe)(object)o);
        return;
      }
      if (o.GetType() == typeof(ilwjs))
      {
        rfnjo.jajsq(writer, (ilwjs)(object)o);
        return;
      }
      if (o.GetType() == typeof(phbka))
      {
        obczc.prtai(writer, (phbka)(object)o);
        return;
      }
      if (o.GetType() == typeof(njtwg))
      {
        qenvi.ocnft(writer, (njtwg)(object)o);
        return;
      }
      if (o.GetType() == typeof(nrptt))
      {
        xucsb.rxvap(writer, (nrptt)(object)o);
        return;
      }
      // Every helper receives the same writer instance. Any writer state it leaves behind, such as
      // an element still open, is what the caller sees after WriteEnum returns.
      if (o.GetType() == typeof(emsmm))
      {
        swmlq.zwqpt(writer, (emsmm)(object)o);
        return;
      }
      if (o.GetType() == typeof(fbpor))
      {
        qcqba.huyao(writer, (fbpor)(object)o);
        return;
      }
      if (o.GetType() == typeof(ofvvc))
      {
        yswvd.dzekr(writer, (ofvvc)(object)o);
        return;
      }
      if (o.GetType() == typeof(tqwid))
      {
        qvuzl.vbljj(writer, (tqwid)(object)o);
        return;
      }
      if (o.GetType() == typeof(dzqbi))
      {
        dwcza.vlzlj(writer, (dzqbi)(object)o);
        return;
      }
      if (o.GetType() == typeof(nzbiu))
      {
        zqyoo.sdear(writer, (nzbiu)(object)o);
        return;
      }
      if (o.GetType() == typeof(mkxjr))
      {
        dpkdm.xbvcr(writer, (mkxjr)(object)o);
        return;
      }
      if (o.GetType() == typeof(inegv))
      {
        jshrc.ryixp(writer, (inegv)(object)o);
        return;
      }
      if (o.GetType() == typeof(ntrdq))
      {
        fppkj.qipwv(writer, (ntrdq)(object)o);
        return;
      }
      if (o.GetType() == typeof(sjxql))
      {
        igfkx.ylhos(writer, (sjxql)(object)o);
        return;
      }
      if (o.GetType() == typeof(ofjmr))
      {
        unlhz.ysgnb(writer, (ofjmr)(object)o);
        return;
      }
      if (o.GetType() == typeof(mgbdm))
      {
        vesly.nlpie(writer, (mgbdm)(object)o);
        return;
      }
      if (o.GetType() == typeof(yhppo))
      {
        lfnzd.vewkv(writer, (yhppo)(object)o);
        return;
      }
      // Dispatch cost grows with position. A tullw value has already been compared against every
      // earlier type, and each failed comparison is a GetType call plus a reference equality test.
      if (o.GetType() == typeof(tullw))
      {
        tzplx.waoxm(writer, (tullw)(object)o);
        return;
      }
      if (o.GetType() == typeof(qrzuj))
      {
        rxuxr.paxfb(writer, (qrzuj)(object)o);
        return;
      }
      if (o.GetType() == typeof(dyvhf))
      {
        gtsfw.iznpj(writer, (dyvhf)(object)o);
        return;
      }
      if (o.GetType() == typeof(vszyc))
      {
        zufsw.sqsis(writer, (vszyc)(object)o);
        return;
      }
      if (o.GetType() == typeof(berdy))
      {
        xaeli.jzjzk(writer, (berdy)(object)o);
        return;
      }
      if (o.GetType() == typeof(vquuo))
      {
        lsufk.xnbsh(writer, (vquuo)(object)o);
        return;
      }
      if (o.GetType() == typeof(sfbsf))
      {
        ksprj.njspq(writer, (sfbsf)(object)o);
        return;
      }
      if (o.GetType() == typeof(txjye))
      {
        xalbk.gbfas(writer, (txjye)(object)o);
        return;
      }
      if (o.GetType() == typeof(ehoca))
      {
        uagom.staby(writer, (ehoca)(object)o);
        return;
      }
      if (o.GetType() == typeof(iwxeb))
      {
        peygz.mlwai(writer, (iwxeb)(object)o);
        return;
      }
      if (o.GetType() == typeof(fuqlk))
      {
        ucysg.wrydx(writer, (fuqlk)(object)o);
        return;
      }
      if (o.GetType() == typeof(adcib))
      {
        awkhg.nohva(writer, (adcib)(object)o);
        return;
      }
      if (o.GetType() == typeof(jeapm))
      {
        duzbh.bahmr(writer, (jeapm)(object)o);
        return;
      }
      if (o.GetType() == typeof(nsjsa))
      {
        iossm.mhacv(writer, (nsjsa)(object)o);
        return;
      }
      if (o.GetType() == typeof(jjekk))
      {
        wsnqd.mjllt(writer, (jjekk)(object)o);
        return;
      }
      if (o.GetType() == typeof(rlrtf))
      {
        qphgc.djalt(writer, (rlrtf)(object)o);
        return;
      }
      // Unboxing yields a copy of the enum's underlying value. The helper therefore cannot alter
      // the caller's original variable, only write a representation of it.
      if (o.GetType() == typeof(hyygb))
      {
        vpdae.cextq(writer, (hyygb)(object)o);
        return;
      }
      if (o.GetType() == typeof(lhlch))
      {
        tnfur.zqadn(writer, (lhlch)(object)o);
        return;
      }
      if (o.GetType() == typeof(dcjvn))
      {
        fbkem.icwgq(writer, (dcjvn)(object)o);
        return;
      }
      if (o.GetType() == typeof(ovozx))
      {
        ltzbv.arxgs(writer, (ovozx)(object)o);
        return;
      }
      if (o.GetType() == typeof(lvvha))
      {
        ojwet.evadz(writer, (lvvha)(object)o);
        return;
      }
      if (o.GetType() == typeof(pmpvd))
      {
        ogxuj.igsei(writer, (pmpvd)(object)o);
        return;
      }
      if (o.GetType() == typeof(ysdtg))
      {
        zvdtg.arene(writer, (ysdtg)(object)o);
        return;
      }
      if (o.GetType() == typeof(wqujz))
      {
        xeepw.gudbg(writer, (wqujz)(object)o);
        return;
      }
      if (o.GetType() == typeof(hfusi))
      {
        smjhw.ukuqs(writer, (hfusi)(object)o);
        return;
      }
      if (o.GetType() == typeof(tceew))
      {
        kyzpc.uktin(writer, (tceew)(object)o);
        return;
      }
      if (o.GetType() == typeof(tgrtz))
      {
        mepvm.yxech(writer, (tgrtz)(object)o);
        return;
      }
      if (o.GetType() == typeof(wodcd))
      {
        mczgi.isyka(writer, (wodcd)(object)o);
        return;
      }
      if (o.GetType() == typeof(nxsum))
      {
        zjpzx.itlwp(writer, (nxsum)(object)o);
        return;
      }
      if (o.GetType() == typeof(yjeha))
      {
        eraln.qfjpy(writer, (yjeha)(object)o);
        return;
      }
      if (o.GetType() == typeof(aihpx))
      {
        uqxku.wylxi(writer, (aihpx)(object)o);
        return;
      }
      if (o.GetType() == typeof(nezpq))
      {
        khvhz.wxdro(writer, (nezpq)(object)o);
        return;
      }
      // Adding an enum type means appending another check of the same shape. An enum type with no
      // branch produces no output and raises no error.
      if (o.GetType() == typeof(alqeg))
      {
        llnih.hxzyb(writer, (alqeg)(object)o);
        return;
      }
      if (o.GetType() == typeof(axqir))
      {
        vusuy.cpmqk(writer, (axqir)(object)o);
        return;
      }
      if (o.GetType() == typeof(jyebw))
      {
        zrtqj.vuxrp(writer, (jyebw)(object)o);
        return;
      }
      if (o.GetType() == typeof(jeinf))
      {
        kcope.jfwew(writer, (jeinf)(object)o);
        return;
      }
      if (o.GetType() == typeof(fbxiz))
      {
        dgwkf.viosw(writer, (fbxiz)(object)o);
        return;
      }
      if (o.GetType() == typeof(zakfs))
      {
        xmxar.cdqgq(writer, (zakfs)(object)o);
        return;
      }
      if (o.GetType() == typeof(tvbfb))
      {
        kiayv.nisno(writer, (tvbfb)(object)o);
        return;
      }
      if (o.GetType() == typeof(sqgcl))
      {
        sibam.osbrf(writer, (sqgcl)(object)o);
        return;
      }
      if (o.GetType() == typeof(mawus))
      {
        jauxx.htrvz(writer, (mawus)(object)o);
        return;
      }
      if (o.GetType() == typeof(mkvng))
      {
        ohjvo.iqgph(writer, (mkvng)(object)o);
        return;
      }
      if (o.GetType() == typeof(fniad))
      {
        tkzog.yhopb(writer, (fniad)(object)o);
        return;
      }
      if (o.GetType() == typeof(iizmj))
      {
        udmjo.ingpc(writer, (iizmj)(object)o);
        return;
      }
      if (o.GetType() == typeof(oqkmg))
      {
        tyheo.snisn(writer, (oqkmg)(object)o);
        return;
      }
      if (o.GetType() == typeof(ebwfe))
      {
        gmnpj.ayzid(writer, (ebwfe)(object)o);
        return;
      }
      if (o.GetType() == typeof(yzats))
      {
        popgr.wylny(writer, (yzats)(object)o);
        return;
      }
      if (o.GetType() == typeof(agtkx))
      {
        eswvq.kjdbe(writer, (agtkx)(object)o);
        return;
      }
      // As in every branch, the helper call comes before the return. If fundu.wioyn throws, the
      // exception propagates to the caller and no later branch is tried.
      if (o.GetType() == typeof(llqfa))
      {
        fundu.wioyn(writer, (llqfa)(object)o);
        return;
      }
      if (o.GetType() == typeof(cvxsd))
      {
        usubj.gpqwq(writer, (cvxsd)(object)o);
        return;
      }
      if (o.GetType() == typeof(nyngd))
      {
        rnfow.ovpqe(writer, (nyngd)(object)o);
        return;
      }
      if (o.GetType() == typeof(qjdyw))
      {
        azvyn.hempu(writer, (qjdyw)(object)o);
        return;
      }
      if (o.GetType() == typeof(ujsol))
      {
        bcalc.gfylc(writer, (ujsol)(object)o);
        return;
      }
      if (o.GetType() == typeof(hwnzu))
      {
        yzert.xnpvx(writer, (hwnzu)(object)o);
        return;
      }
      if (o.GetType() == typeof(ewjre))
      {
        jqglv.smucm(writer, (ewjre)(object)o);
        return;
      }
      if (o.GetType() == typeof(rslux))
      {
        anhnv.jxtic(writer, (rslux)(object)o);
        return;
      }
      if (o.GetType() == typeof(lqzvz))
      {
        foafo.osaao(writer, (lqzvz)(object)o);
        return;
      }
      if (o.GetType() == typeof(dwkgu))
      {
        oawob.wuhdq(writer, (dwkgu)(object)o);
        return;
      }
      if (o.GetType() == typeof(mznxt))
      {
        eaesm.myadn(writer, (mznxt)(object)o);
        return;
      }
      if (o.GetType() == typeof(dqcws))
      {
        rhdcj.zuvem(writer, (dqcws)(object)o);
        return;
      }
      if (o.GetType() == typeof(bhgpp))
      {
        moeii.jyqls(writer, (bhgpp)(object)o);
        return;
      }
      if (o.GetType() == typeof(tityd))
      {
        amwfj.esrql(writer, (tityd)(object)o);
        return;
      }
      if (o.GetType() == typeof(hgdds))
      {
        webyy.vtjvf(writer, (hgdds)(object)o);
        return;
      }
      // The cast uses the same type the condition just tested. Pairing a condition with a
      // different cast type would turn this into an InvalidCastException at run time.
      if (o.GetType() == typeof(rhczb))
      {
        kbkuf.pnowb(writer, (rhczb)(object)o);
        return;
      }
      if (o.GetType() == typeof(zcfad))
      {
        qngfo.pmzxk(writer, (zcfad)(object)o);
        return;
      }
      if (o.GetType() == typeof(uaorc))
      {
        yafqk.bnjwd(writer, (uaorc)(object)o);
        return;
      }
      if (o.GetType() == typeof(qthcl))
      {
        ywrmj.sjtpx(writer, (qthcl)(object)o);
        return;
      }
      if (o.GetType() == typeof(tzydi))
      {
        qxopi.swotr(writer, (tzydi)(object)o);
        return;
      }
      if (o.GetType() == typeof(rgvle))
      {
        fihib.nsbvu(writer, (rgvle)(object)o);
        return;
      }
      if (o.GetType() == typeof(txlnh))
      {
        bkdqc.cclpj(writer, (txlnh)(object)o);
        return;
      }
      if (o.GetType() == typeof(ljpbn))
      {
        asdvi.rifcb(writer, (ljpbn)(object)o);
        return;
      }
      if (o.GetType() == typeof(hgoss))
      {
        ccjrg.wxyus(writer, (hgoss)(object)o);
        return;
      }
      if (o.GetType() == typeof(ygdwz))
      {
        vstsx.ircjg(writer, (ygdwz)(object)o);
        return;
      }
      if (o.GetType() == typeof(giyxw))
      {
        ofchv.jqjgu(writer, (giyxw)(object)o);
        return;
      }
      // Worked example of position cost: a rscqu value reaches this check only after every branch
      // above it has failed, so it is compared against over a hundred other types first.
      if (o.GetType() == typeof(rscqu))
      {
        dyqia.uuokm(writer, (rscqu)(object)o);
        return;
      }
      if (o.GetType() == typeof(mnehg))
      {
        yydeb.qaueq(writer, (mnehg)(object)o);
        return;
      }
      if (o.GetType() == typeof(mjyyu))
      {
        ufaxc.suwrz(writer, (mjyyu)(object)o);
        return;
      }
      if (o.GetType() == typeof(bonfz))
      {
        tbiuk.yoafn(writer, (bonfz)(object)o);
        return;
      }
      if (o.GetType() == typeof(mvdlv))
      {
        sfpea.aoqzx(writer, (mvdlv)(object)o);
        return;
      }
      if (o.GetType() == typeof(kbqxr))
      {
        xdsag.oxjop(writer, (kbqxr)(object)o);
        return;
      }
      if (o.GetType() == typeof(gjjyi))
      {
        xsiqs.lsuht(writer, (gjjyi)(object)o);
        return;
      }
      if (o.GetType() == typeof(nxues))
      {
        fpxfg.oixpw(writer, (nxues)(object)o);
        return;
      }
      // Near the end of the chain the pattern is unchanged: exact type test, unboxing cast, one
      // helper call, immediate return.
      if (o.GetType() == typeof(dpcpq))
      {
        zvako.smtsi(writer, (dpcpq)(object)o);
        return;
      }
      // jtmwv is the last type checked. A value of any type not named in the chain has now failed
      // every comparison.
      if (o.GetType() == typeof(jtmwv))
      {
        // If this last condition also fails, control falls out of the method with no exception and
        // nothing written. The caller's XML then simply lacks that value, and nothing reports the
        // omission.
        bnxjv.iwgws(writer, (jtmwv)(object)o);
        return;
      }
    }
  }
}
