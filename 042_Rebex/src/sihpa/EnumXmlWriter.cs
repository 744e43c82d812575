/*
 * Writes a boxed enum value to an XmlWriter by finding the helper for its exact runtime type and
 * passing the writer and the value to that helper. The single static method tests the value's type
 * against a long chain of enum types in a fixed order. At the first equal type, it unboxes the
 * value to that type and calls the matching static helper. Write emits nothing itself and keeps no
 * state, so the helper's output lands wherever the caller left the writer positioned. A value of
 * an enum type not in the chain passes every test, and the method returns without writing or
 * throwing.
 */
namespace sihpa
{
  class EnumXmlWriter
  {
    /// <summary>
    /// Neither argument is checked for null. A null data throws NullReferenceException at the first
    /// GetType call, before anything is written. A null writer is passed on unchanged to whichever
    /// helper matches, so the outcome depends on that helper. The method returns nothing, so a
    /// caller cannot tell from the result whether any helper ran.
    /// </summary>
    public static void Write(System.Xml.XmlWriter writer, System.Enum data)
    {
      // The test compares Type objects for exact equality, and GetType is called afresh in every
      // else-if. A value matching a later branch therefore costs one GetType call and one
      // comparison for each branch above it. A non-null Nullable<lntvz> boxes to a plain lntvz, so
      // it lands in this branch; a null one arrives as null data.
      if (data.GetType() == typeof (lntvz))
      {
        // The double cast unboxes data into lntvz. The test above has just shown that the runtime
        // type is exactly lntvz, so this unbox cannot throw InvalidCastException. The helper
        // receives the typed value together with the same writer.
        gvjle.okuua(writer, (lntvz) (object) data);
      }
      else if (data.GetType() == typeof (zllhj))
      {
        // Every branch repeats one pattern: test a type, unbox to that type, call that type's
        // helper. When adding an enum, the typeof in the test and the cast target must name the
        // same type. If they differ, every value that reaches the branch throws
        // InvalidCastException at the unbox.
        fqbel.xiygh(writer, (zllhj) (object) data);
      }
      else if (data.GetType() == typeof (mnheo))
      {
        ydeqp.wgybu(writer, (mnheo) (object) data);
      }
      else if (data.GetType() == typeof (ppnlt))
      {
        kcxly.spoxn(writer, (ppnlt) (object) data);
      }
      else if (data.GetType() == typeof (djjpz))
      {
        ihjya.yvubp(writer, (djjpz) (object) data);
      }
      else if (data.GetType() == typeof (fkeju))
      {
        vqrrq.ssfcy(writer, (fkeju) (object) data);
      }
      else if (data.GetType() == typeof (lihhg))
      {
        wepmj.exjzf(writer, (lihhg) (object) data);
      }
      else if (data.GetType() == typeof (evomh))
      {
        jfuee.llcii(writer, (evomh) (object) data);
      }
      else if (data.GetType() == typeof (wnhyq))
      {
        siavv.xrhpa(writer, (wnhyq) (object) data);
      }
      else if (data.GetType() == typeof (gdrgf))
      {
        xrnxy.xjmdo(writer, (gdrgf) (object) data);
      }
      else if (data.GetType() == typeof (bupfj))
      {
        yfofi.dwkzo(writer, (bupfj) (object) data);
      }
      else if (data.GetType() == typeof (pppgd))
      {
        kgrba.jzsjn(writer, (pppgd) (object) data);
      }
      else if (data.GetType() == typeof (ghzqp))
      {
        rbzee.goqgv(writer, (ghzqp) (object) data);
      }
      else if (data.GetType() == typeof (zluze))
      {
        ontnt.gibbg(writer, (zluze) (object) data);
      }
      else if (data.GetType() == typeof (glhtx))
      {
        ttnjj.btyno(writer, (glhtx) (object) data);
      }
      else if (data.GetType() == typeof (oxjbv))
      {
        ofcay.lehcu(writer, (oxjbv) (object) data);
      }
      else if (data.GetType() == typeof (owzsc))
      {
        snzxu.szpcx(writer, (owzsc) (object) data);
      }
      else if (data.GetType() == typeof (ocnsh))
      {
        wjvpk.gknmq(writer, (ocnsh) (object) data);
      }
      
      else if (data.GetType() == typeof (sugsv))
      {
        // The blank line above does not split the chain. It is still one if/else-if statement, so
        // once an earlier branch matches, this branch and all later ones are skipped.
        brlek.lnlmj(writer, (sugsv) (object) data);
      }
      else if (data.GetType() == typeof (Rebex.Exchange.SensitivityChoicesType))
      {
        // Rebex.Exchange.SensitivityChoicesType is the only enum here written with a
        // namespace-qualified name. It dispatches exactly like the others, and its helper receives
        // the value typed as that enum.
        ffxyj.quyrh(writer, (Rebex.Exchange.SensitivityChoicesType) (object) data);
      }
      else if (data.GetType() == typeof (mbuht))
      {
        tborj.hgaue(writer, (mbuht) (object) data);
      }
      else if (data.GetType() == typeof (hxlrk))
      {
        iaojf.gmrqq(writer, (hxlrk) (object) data);
      }
      else if (data.GetType() == typeof (wisej))
      {
        gweqs.hghmx(writer, (wisej) (object) data);
      }
      else if (data.GetType() == typeof (vybwt))
      {
        ihrbg.djsbt(writer, (vybwt) (object) data);
      }
      else if (data.GetType() == typeof (uthqj))
      {
        olzpd.ganqi(writer, (uthqj) (object) data);
      }
      else if (data.GetType() == typeof (axnmg))
      {
        kklbj.cmgkk(writer, (axnmg) (object) data);
      }
      else if (data.GetType() == typeof (slwjq))
      {
        agvga.khjxy(writer, (slwjq) (object) data);
      }
      else if (data.GetType() == typeof (xzykt))
      {
        buvij.evyjd(writer, (xzykt) (object) data);
      }
      else if (data.GetType() == typeof (vbhyy))
      {
        yugcp.xobis(writer, (vbhyy) (object) data);
      }
      else if (data.GetType() == typeof (axmop))
      {
        ukqng.ozrki(writer, (axmop) (object) data);
      }
      else if (data.GetType() == typeof (dfkki))
      {
        hmjnq.msjqs(writer, (dfkki) (object) data);
      }
      else if (data.GetType() == typeof (iiqea))
      {
        imyam.ovayr(writer, (iiqea) (object) data);
      }
      else if (data.GetType() == typeof (gxrko))
      {
        bzdsf.fbazz(writer, (gxrko) (object) data);
      }
      else if (data.GetType() == typeof (xekxl))
      {
        pkwnt.zndqk(writer, (xekxl) (object) data);
      }
      else if (data.GetType() == typeof (fdqlf))
      {
        nukcx.kmslp(writer, (fdqlf) (object) data);
      }
      else if (data.GetType() == typeof (wnwyp))
      {
        vidjl.lceit(writer, (wnwyp) (object) data);
      }
      else if (data.GetType() == typeof (djglf))
      {
        lvtkf.krbhw(writer, (djglf) (object) data);
      }
      else if (data.GetType() == typeof (xcjck))
      {
        malzt.pmkoq(writer, (xcjck) (object) data);
      }
      else if (data.GetType() == typeof (lklae))
      {
        niypp.qjunw(writer, (lklae) (object) data);
      }
      else if (data.GetType() == typeof (amwsa))
      {
        // Worked cost: a value of type amwsa is compared against the 39 types tested above before
        // it matches here. That makes 40 GetType calls and comparisons before its helper runs.
        nroce.bxoas(writer, (amwsa) (object) data);
      }

      else if (data.GetType() == typeof (wiikg))
      {
        wgngy.glpht(writer, (wiikg) (object) data);
      }
      else if (data.GetType() == typeof (tahal))
      {
        jdozy.racen(writer, (tahal) (object) data);
      }
      else if (data.GetType() == typeof (ddhyx))
      {
        ugiyq.krrqp(writer, (ddhyx) (object) data);
      }
      else if (data.GetType() == typeof (crhea))
      {
        bcacl.vazky(writer, (crhea) (object) data);
      }
      else if (data.GetType() == typeof (qkook))
      {
        lkawo.pumaj(writer, (qkook) (object) data);
      }
      else if (data.GetType() == typeof (rlgrg))
      {
        fccch.mfedr(writer, (rlgrg) (object) data);
      }
      else if (data.GetType() == typeof (bcwqj))
      {
        gojgh.vcvdv(writer, (bcwqj) (object) data);
      }
      else if (data.GetType() == typeof (geetr))
      {
        // Branches do not fall through into each other, and none reads anything a helper produces.
        // As long as each type is tested only once, moving a test changes only how soon a type is
        // reached, never what is written for it.
        mzcaw.slpoa(writer, (geetr) (object) data);
      }
      else if (data.GetType() == typeof (rlqxd))
      {
        unrrl.zfwnt(writer, (rlqxd) (object) data);
      }
      else if (data.GetType() == typeof (rdvue))
      {
        lxryc.lsocb(writer, (rdvue) (object) data);
      }
      else if (data.GetType() == typeof (suuaw))
      {
        selkt.qxxqf(writer, (suuaw) (object) data);
      }
      else if (data.GetType() == typeof (orhfa))
      {
        ntrgo.rwtna(writer, (orhfa) (object) data);
      }
      else if (data.GetType() == typeof (vqlzc))
      {
        ptpbv.qgdyo(writer, (vqlzc) (object) data);
      }
      else if (data.GetType() == typeof (soprw))
      {
        lnfxa.pcpfc(writer, (soprw) (object) data);
      }
      else if (data.GetType() == typeof (fdsgq))
      {
        fjegc.jtymj(writer, (fdsgq) (object) data);
      }
      else if (data.GetType() == typeof (wbzpe))
      {
        azvnm.euvle(writer, (wbzpe) (object) data);
      }
      else if (data.GetType() == typeof (txznv))
      {
        kfdgg.jhngd(writer, (txznv) (object) data);
      }
      else if (data.GetType() == typeof (ospdi))
      {
        ztjdv.xeuuj(writer, (ospdi) (object) data);
      }
      else if (data.GetType() == typeof (muxfs))
      {
        hmafn.mswyh(writer, (muxfs) (object) data);
      }
      else if (data.GetType() == typeof (vvkuj))
      {
        dxums.ianpd(writer, (vvkuj) (object) data);
      }

      else if (data.GetType() == typeof (xbfdz))
      {
        ojlhc.bphod(writer, (xbfdz) (object) data);
      }
      else if (data.GetType() == typeof (wyako))
      {
        wwhzk.dniyo(writer, (wyako) (object) data);
      }
      else if (data.GetType() == typeof (eeiui))
      {
        dpgcv.qfgbg(writer, (eeiui) (object) data);
      }
      else if (data.GetType() == typeof (zbldi))
      {
        tezrg.mypoz(writer, (zbldi) (object) data);
      }
      else if (data.GetType() == typeof (diiys))
      {
        kjnnd.asadj(writer, (diiys) (object) data);
      }
      else if (data.GetType() == typeof (labxw))
      {
        zcmxg.aepsi(writer, (labxw) (object) data);
      }
      else if (data.GetType() == typeof (nkicq))
      {
        truln.jdpia(writer, (nkicq) (object) data);
      }
      else if (data.GetType() == typeof (zquao))
      {
        gyqpn.yglfb(writer, (zquao) (object) data);
      }
      else if (data.GetType() == typeof (qbjhl))
      {
        ureuo.grwed(writer, (qbjhl) (object) data);
      }
      else if (data.GetType() == typeof (jtbor))
      {
        ktdey.rujlt(writer, (jtbor) (object) data);
      }
      else if (data.GetType() == typeof (wvmfk))
      {
        yjdma.tszqz(writer, (wvmfk) (object) data);
      }
      else if (data.GetType() == typeof (ttdxo))
      {
        bbrks.pgxhs(writer, (ttdxo) (object) data);
      }
      else if (data.GetType() == typeof (meazl))
      {
        // Nothing in Write catches exceptions, so anything a helper throws passes straight out to
        // the caller. Output the helper had already handed to the writer before the throw is not
        // undone here.
        alkuv.vzzpc(writer, (meazl) (object) data);
      }
      else if (data.GetType() == typeof (uvplc))
      {
        pxtjf.yovyf(writer, (uvplc) (object) data);
      }
      else if (data.GetType() == typeof (yvfxd))
      {
        mrdmi.wifzj(writer, (yvfxd) (object) data);
      }
      else if (data.GetType() == typeof (brbnu))
      {
        siqsl.slfgh(writer, (brbnu) (object) data);
      }
      else if (data.GetType() == typeof (qbvzb))
      {
        wkkdi.uqcrx(writer, (qbvzb) (object) data);
      }
      else if (data.GetType() == typeof (yrwze))
      {
        gvbuk.cpjog(writer, (yrwze) (object) data);
      }
      else if (data.GetType() == typeof (mbpxc))
      {
        zuvzq.hfblu(writer, (mbpxc) (object) data);
      }
      else if (data.GetType() == typeof (jnsaq))
      {
        tmyyx.nyqcy(writer, (jnsaq) (object) data);
      }
      else if (data.GetType() == typeof (voych))
      {
        xjsvl.edles(writer, (voych) (object) data);
      }
      else if (data.GetType() == typeof (lttci))
      {
        whigu.mwjhg(writer, (lttci) (object) data);
      }
      else if (data.GetType() == typeof (gvuqe))
      {
        unoow.yvzps(writer, (gvuqe) (object) data);
      }
      else if (data.GetType() == typeof (spofx))
      {
        bkawt.fgnre(writer, (spofx) (object) data);
      }
      else if (data.GetType() == typeof (rvrjk))
      {
        qckwp.dmsng(writer, (rvrjk) (object) data);
      }
      else if (data.GetType() == typeof (chtvv))
      {
        gkrvf.ocyfg(writer, (chtvv) (object) data);
      }
      else if (data.GetType() == typeof (ldhbu))
      {
        dxdld.ifsdx(writer, (ldhbu) (object) data);
      }
      else if (data.GetType() == typeof (ihqdd))
      {
        mhxfs.wgzdt(writer, (ihqdd) (object) data);
      }
      else if (data.GetType() == typeof (rttbq))
      {
        idvap.nuirl(writer, (rttbq) (object) data);
      }
      else if (data.GetType() == typeof (jbusx))
      {
        eumnp.phvxs(writer, (jbusx) (object) data);
      }
      else if (data.GetType() == typeof (xotac))
      {
        ijifm.zoxih(writer, (xotac) (object) data);
      }
      else if (data.GetType() == typeof (ysajd))
      {
        ztwgy.kfnvf(writer, (ysajd) (object) data);
      }
      else if (data.GetType() == typeof (ahzdw))
      {
        rpigf.plrrj(writer, (ahzdw) (object) data);
      }
      else if (data.GetType() == typeof (gmiel))
      {
        yynof.rtcyd(writer, (gmiel) (object) data);
      }
      else if (data.GetType() == typeof (jhzuc))
      {
        lmhyz.mkpdi(writer, (jhzuc) (object) data);
      }
      else if (data.GetType() == typeof (qxtjk))
      {
        vnnuw.gnnau(writer, (qxtjk) (object) data);
      }
      else if (data.GetType() == typeof (fmqzw))
      {
        hnsxs.xjdpd(writer, (fmqzw) (object) data);
      }
      else if (data.GetType() == typeof (lhxkj))
      {
        hmcfm.csoaw(writer, (lhxkj) (object) data);
      }
      else if (data.GetType() == typeof (iserx))
      {
        fsiyj.jojpy(writer, (iserx) (object) data);
      }
      else if (data.GetType() == typeof (camer))
      {
        wwwrn.liipf(writer, (camer) (object) data);
      }
      else if (data.GetType() == typeof (pmzsq))
      {
        gjwoy.nazor(writer, (pmzsq) (object) data);
      }
      else if (data.GetType() == typeof (bdmto))
      {
        yfwnd.nihox(writer, (bdmto) (object) data);
      }
      else if (data.GetType() == typeof (frbgn))
      {
        pxcip.eyree(writer, (frbgn) (object) data);
      }
      else if (data.GetType() == typeof (epueo))
      {
        pdpuk.ugyrk(writer, (epueo) (object) data);
      }
      else if (data.GetType() == typeof (sjfoz))
      {
        kyutb.mawka(writer, (sjfoz) (object) data);
      }
      else if (data.GetType() == typeof (ygecd))
      {
        dqlat.zxwzf(writer, (ygecd) (object) data);
      }
      else if (data.GetType() == typeof (qdkvi))
      {
        nptms.ltlat(writer, (qdkvi) (object) data);
      }
      else if (data.GetType() == typeof (noqgb))
      {
        gqmda.jmauw(writer, (noqgb) (object) data);
      }
      else if (data.GetType() == typeof (mptlu))
      {
        // The type test depends only on the enum type, not on its numeric value. An integer cast
        // to mptlu that matches no named member, or a combination of flag values, still reaches
        // this branch. How such a value is written is decided entirely by the helper.
        gkznq.znfdk(writer, (mptlu) (object) data);
      }
      else if (data.GetType() == typeof (gsyup))
      {
        uqzut.gdgeg(writer, (gsyup) (object) data);
      }
      else if (data.GetType() == typeof (lgcce))
      {
        lwini.mawvx(writer, (lgcce) (object) data);
      }
      else if (data.GetType() == typeof (donyx))
      {
        fbclz.jxvyf(writer, (donyx) (object) data);
      }
      else if (data.GetType() == typeof (axykg))
      {
        hfemj.pzddt(writer, (axykg) (object) data);
      }
      else if (data.GetType() == typeof (wpgif))
      {
        tckhl.svlbv(writer, (wpgif) (object) data);
      }
      else if (data.GetType() == typeof (ptswr))
      {
        ictvb.mhptk(writer, (ptswr) (object) data);
      }
      else if (data.GetType() == typeof (mdxwd))
      {
        weqia.gepkq(writer, (mdxwd) (object) data);
      }
      else if (data.GetType() == typeof (tvxke))
      {
        pwzig.zkkkf(writer, (tvxke) (object) data);
      }
      else if (data.GetType() == typeof (vdlln))
      {
        npsin.tqlyd(writer, (vdlln) (object) data);
      }
      else if (data.GetType() == typeof (mryay))
      {
        wfubr.ojfnr(writer, (mryay) (object) data);
      }
      else if (data.GetType() == typeof (taxjk))
      {
        aykqn.cabsd(writer, (taxjk) (object) data);
      }
      else if (data.GetType() == typeof (nrrql))
      {
        jvyam.zmrni(writer, (nrrql) (object) data);
      }
      else if (data.GetType() == typeof (cejtz))
      {
        nhxsm.faibx(writer, (cejtz) (object) data);
      }
      else if (data.GetType() == typeof (imqxw))
      {
        ddpuv.rzrmg(writer, (imqxw) (object) data);
      }
      else if (data.GetType() == typeof (vonec))
      {
        ftzvj.utwhg(writer, (vonec) (object) data);
      }
      else if (data.GetType() == typeof (knzaz))
      {
        shvgg.rmyib(writer, (knzaz) (object) data);
      }
      else if (data.GetType() == typeof (ssfcw))
      {
        mzrfo.uttba(writer, (ssfcw) (object) data);
      }
      else if (data.GetType() == typeof (xrmar))
      {
        zgtda.bzkyd(writer, (xrmar) (object) data);
      }
      else if (data.GetType() == typeof (xnqsc))
      {
        // This is the last of 128 branches and the longest path: a value of type xnqsc fails 127
        // comparisons before its helper runs. No else follows, so a value of any other enum type
        // leaves Write without this method touching the writer.
        riwjj.qwfyt(writer, (xnqsc) (object) data);
      }
    }
  }
}
