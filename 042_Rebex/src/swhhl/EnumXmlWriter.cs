/*
 * Writes an enum value to an XmlWriter. It finds the value's exact runtime enum type in a fixed
 * chain of type tests, then passes the writer and the unboxed value to the static method paired
 * with that type. Control runs top to bottom, and each matching block makes one call and returns,
 * so at most one paired method runs per call. The writer is passed through as is and is neither
 * flushed nor closed here, so the caller owns its state and position. An enum whose type is not
 * listed falls through the whole chain, and nothing is written.
 */
using System;
using System.Xml;

namespace swhhl {
  /// <summary>
  /// Has no fields, and all behavior lives in the static dispatch method, so no instance is needed
  /// to use it.
  /// </summary>
  internal class EnumXmlWriter {
    /// <summary>
    /// The parameter is typed as System.Enum, so a concrete enum argument arrives boxed, and its
    /// concrete type is recovered with GetType. A null value makes the first GetType call throw
    /// NullReferenceException before anything is written, because no null check comes before it.
    /// </summary>
    public static void WriteEnum(XmlWriter writer, Enum value) {
      // The comparison uses exact Type identity, not an is test or IsAssignableFrom. Enum types
      // cannot be derived from, so this asks exactly which enum the value is. The following cast
      // unboxes, and it cannot fail because the type has just been matched.
      if (((object)value).GetType() == typeof(pojfd)) {
        mfqpa.axktp(writer, (pojfd)value);
        // The return ends the method so the remaining tests are skipped; without it, control would
        // keep comparing the value's type against every later block.
        return;
      }
      // Cost grows with position in the chain. A value of this second type pays two GetType calls
      // and two comparisons. A value of the type tested last pays one call and one comparison for
      // every block above it.
      if (((object)value).GetType() == typeof(bdjuz)) {
        zqrwn.yiugr(writer, (bdjuz)value);
        return;
      }
      if (((object)value).GetType() == typeof(mzeha)) {
        eghjo.hiwvw(writer, (mzeha)value);
        return;
      }
      if (((object)value).GetType() == typeof(zprpa)) {
        resgx.xkjjg(writer, (zprpa)value);
        return;
      }
      if (((object)value).GetType() == typeof(kimki)) {
        xrsbg.obkoh(writer, (kimki)value);
        return;
      }
      if (((object)value).GetType() == typeof(rtrkb)) {
        ueqlf.gnmcj(writer, (rtrkb)value);
        return;
      }
      if (((object)value).GetType() == typeof(pqvca)) {
        qsjon.qgvti(writer, (pqvca)value);
        return;
      }
      if (((object)value).GetType() == typeof(ejtjo)) {
        qdnct.eodlv(writer, (ejtjo)value);
        return;
      }
      if (((object)value).GetType() == typeof(uefol)) {
        xsqha.ixrok(writer, (uefol)value);
        return;
      }
      if (((object)value).GetType() == typeof(treap)) {
        ukfsm.jskuo(writer, (treap)value);
        return;
      }
      // Order among the blocks only changes how many tests a value pays, not which paired method
      // handles it, because an exact type match holds for one type at a time. A new enum can be
      // supported by adding one more test, call and return block.
      if (((object)value).GetType() == typeof(usxxr)) {
        opeie.ycdzr(writer, (usxxr)value);
        return;
      }
      if (((object)value).GetType() == typeof(wngme)) {
        ysesd.uobtw(writer, (wngme)value);
        return;
      }
      if (((object)value).GetType() == typeof(winma)) {
        hoscn.nnigm(writer, (winma)value);
        return;
      }
      if (((object)value).GetType() == typeof(wvyvi)) {
        ebeky.zvxll(writer, (wvyvi)value);
        return;
      }
      if (((object)value).GetType() == typeof(yybjm)) {
        lwvtd.uidyo(writer, (yybjm)value);
        return;
      }
      if (((object)value).GetType() == typeof(tpjfq)) {
        qkwms.eovsr(writer, (tpjfq)value);
        return;
      }
      if (((object)value).GetType() == typeof(rrzgb)) {
        euaqv.xlquc(writer, (rrzgb)value);
        return;
      }
      if (((object)value).GetType() == typeof(gfibg)) {
        nmujd.sjkfe(writer, (gfibg)value);
        return;
      }
      if (((object)value).GetType() == typeof(dxwsc)) {
        cmurw.iixqg(writer, (dxwsc)value);
        return;
      }
      // The only enum here written with its full namespace, Rebex.Exchange, rather than a type
      // from swhhl. It is dispatched the same way as the others, to its paired method on kazwu.
      if (((object)value).GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
        kazwu.axipq(writer, (Rebex.Exchange.SensitivityChoicesType)value);
        return;
      }
      if (((object)value).GetType() == typeof(hnmfi)) {
        uppfl.tgiqp(writer, (hnmfi)value);
        return;
      }
      if (((object)value).GetType() == typeof(njzhg)) {
        phqli.wkxkn(writer, (njzhg)value);
        return;
      }
      if (((object)value).GetType() == typeof(yjtlg)) {
        edyuw.xmwok(writer, (yjtlg)value);
        return;
      }
      // Each paired method receives the same writer instance that came in, so whatever it writes
      // lands at the writer's current position, right after what the caller had already written.
      if (((object)value).GetType() == typeof(enqnl)) {
        giopy.tdjbw(writer, (enqnl)value);
        return;
      }
      if (((object)value).GetType() == typeof(tptvi)) {
        tkwcx.fsury(writer, (tptvi)value);
        return;
      }
      if (((object)value).GetType() == typeof(tkxrq)) {
        khcsa.sqbzc(writer, (tkxrq)value);
        return;
      }
      if (((object)value).GetType() == typeof(osogl)) {
        xeaht.ughfj(writer, (osogl)value);
        return;
      }
      if (((object)value).GetType() == typeof(ejapo)) {
        ewvmy.xrosv(writer, (ejapo)value);
        return;
      }
      if (((object)value).GetType() == typeof(pmghl)) {
        weyxb.coqyt(writer, (pmghl)value);
        return;
      }
      if (((object)value).GetType() == typeof(legbi)) {
        gbrtl.kktes(writer, (legbi)value);
        return;
      }
      if (((object)value).GetType() == typeof(qgbfq)) {
        cemtf.jvpwa(writer, (qgbfq)value);
        return;
      }
      if (((object)value).GetType() == typeof(sqtpi)) {
        qbcyn.qdens(writer, (sqtpi)value);
        return;
      }
      if (((object)value).GetType() == typeof(qweyc)) {
        eiyma.henyk(writer, (qweyc)value);
        return;
      }
      if (((object)value).GetType() == typeof(oypys)) {
        gzpiy.jxwoo(writer, (oypys)value);
        return;
      }
      if (((object)value).GetType() == typeof(lgabf)) {
        dwkqy.zsuau(writer, (lgabf)value);
        return;
      }
      if (((object)value).GetType() == typeof(pqdsj)) {
        zenwm.atbfi(writer, (pqdsj)value);
        return;
      }
      if (((object)value).GetType() == typeof(purie)) {
        zbhng.uauqj(writer, (purie)value);
        return;
      }
      if (((object)value).GetType() == typeof(rbhhe)) {
        vzoyb.axrle(writer, (rbhhe)value);
        return;
      }
      // Each call handles exactly one value; to write several enum values the caller calls this
      // method repeatedly, in the order they must appear in the XML.
      if (((object)value).GetType() == typeof(cwaio)) {
        oacby.jupst(writer, (cwaio)value);
        return;
      }
      if (((object)value).GetType() == typeof(blnlg)) {
        ffweh.lszxp(writer, (blnlg)value);
        return;
      }
      if (((object)value).GetType() == typeof(ywhad)) {
        xwcuz.bszmi(writer, (ywhad)value);
        return;
      }
      if (((object)value).GetType() == typeof(dbgfc)) {
        utpqd.tigks(writer, (dbgfc)value);
        return;
      }
      if (((object)value).GetType() == typeof(yylbm)) {
        qtrwn.cwbax(writer, (yylbm)value);
        return;
      }
      if (((object)value).GetType() == typeof(htzsq)) {
        yjkct.pkgtr(writer, (htzsq)value);
        return;
      }
      if (((object)value).GetType() == typeof(lwiyl)) {
        diqpx.blact(writer, (lwiyl)value);
        return;
      }
      if (((object)value).GetType() == typeof(rewvj)) {
        murlk.wbsda(writer, (rewvj)value);
        return;
      }
      if (((object)value).GetType() == typeof(uqtgl)) {
        frlfy.zzisu(writer, (uqtgl)value);
        return;
      }
      if (((object)value).GetType() == typeof(tqtug)) {
        qwayx.huole(writer, (tqtug)value);
        return;
      }
      // This cast, like the others, is an unboxing conversion to the enum's own type, so the
      // paired method gets a typed enum rather than the boxed Enum reference.
      if (((object)value).GetType() == typeof(uolmi)) {
        ybsyv.uuxft(writer, (uolmi)value);
        return;
      }
      if (((object)value).GetType() == typeof(uixhc)) {
        ikjvd.xqybi(writer, (uixhc)value);
        return;
      }
      if (((object)value).GetType() == typeof(jydft)) {
        eblhx.kgvnq(writer, (jydft)value);
        return;
      }
      if (((object)value).GetType() == typeof(rveci)) {
        tchrv.iqafu(writer, (rveci)value);
        return;
      }
      if (((object)value).GetType() == typeof(ywhma)) {
        kbgoo.vuhsa(writer, (ywhma)value);
        return;
      }
      if (((object)value).GetType() == typeof(oggec)) {
        ibamh.ulmps(writer, (oggec)value);
        return;
      }
      if (((object)value).GetType() == typeof(gbesv)) {
        ztecg.andmq(writer, (gbesv)value);
        return;
      }
      if (((object)value).GetType() == typeof(jqzhl)) {
        vmsbl.tafrq(writer, (jqzhl)value);
        return;
      }
      if (((object)value).GetType() == typeof(oonab)) {
        mfirs.aecof(writer, (oonab)value);
        return;
      }
      if (((object)value).GetType() == typeof(vyrbw)) {
        hapwt.kfvfh(writer, (vyrbw)value);
        return;
      }
      if (((object)value).GetType() == typeof(zrprn)) {
        qpfkr.iralk(writer, (zrprn)value);
        return;
      }
      if (((object)value).GetType() == typeof(utapj)) {
        ppqap.indog(writer, (utapj)value);
        return;
      }
      if (((object)value).GetType() == typeof(zqgsg)) {
        ytgsf.pqxoa(writer, (zqgsg)value);
        return;
      }
      if (((object)value).GetType() == typeof(ziivs)) {
        tqvoe.sxqbm(writer, (ziivs)value);
        return;
      }
      if (((object)value).GetType() == typeof(wvfjk)) {
        cvjgq.ntvvu(writer, (wvfjk)value);
        return;
      }
      if (((object)value).GetType() == typeof(zbaer)) {
        deate.nxpyp(writer, (zbaer)value);
        return;
      }
      if (((object)value).GetType() == typeof(szilb)) {
        beckc.epeox(writer, (szilb)value);
        return;
      }
      if (((object)value).GetType() == typeof(ixmbi)) {
        yuzsx.syswd(writer, (ixmbi)value);
        return;
      }
      if (((object)value).GetType() == typeof(nrhjg)) {
        sbvkd.cegrt(writer, (nrhjg)value);
        return;
      }
      if (((object)value).GetType() == typeof(acwbr)) {
        fggab.xqnsq(writer, (acwbr)value);
        return;
      }
      if (((object)value).GetType() == typeof(akhva)) {
        kimlm.eolbi(writer, (akhva)value);
        return;
      }
      if (((object)value).GetType() == typeof(iymdp)) {
        mjleu.njkwg(writer, (iymdp)value);
        return;
      }
      if (((object)value).GetType() == typeof(nzxca)) {
        llonp.tbuya(writer, (nzxca)value);
        return;
      }
      if (((object)value).GetType() == typeof(swzds)) {
        ypfxd.dzjid(writer, (swzds)value);
        return;
      }
      if (((object)value).GetType() == typeof(upfij)) {
        pdfti.rlicn(writer, (upfij)value);
        return;
      }
      // Exceptions thrown by a paired method, including XmlWriter errors such as writing while the
      // writer is in an invalid state, are not caught here. They propagate to the caller with the
      // writer left wherever that method stopped.
      if (((object)value).GetType() == typeof(vqaxu)) {
        fkkgj.sfhee(writer, (vqaxu)value);
        return;
      }
      if (((object)value).GetType() == typeof(adjvw)) {
        ntsfx.lbcoq(writer, (adjvw)value);
        return;
      }
      if (((object)value).GetType() == typeof(kryjb)) {
        jydlv.mmync(writer, (kryjb)value);
        return;
      }
      if (((object)value).GetType() == typeof(yjdyg)) {
        tvhii.wnvlj(writer, (yjdyg)value);
        return;
      }
      if (((object)value).GetType() == typeof(rzjdy)) {
        vnokr.dmbaa(writer, (rzjdy)value);
        return;
      }
      if (((object)value).GetType() == typeof(oznkx)) {
        alhpj.drskr(writer, (oznkx)value);
        return;
      }
      if (((object)value).GetType() == typeof(poysi)) {
        ogqnm.nwnwx(writer, (poysi)value);
        return;
      }
      if (((object)value).GetType() == typeof(wcqey)) {
        udtvc.scbkw(writer, (wcqey)value);
        return;
      }
      if (((object)value).GetType() == typeof(grmku)) {
        flgzn.jrqwo(writer, (grmku)value);
        return;
      }
      if (((object)value).GetType() == typeof(fldpo)) {
        ujzua.delvm(writer, (fldpo)value);
        return;
      }
      if (((object)value).GetType() == typeof(xrgxy)) {
        stlcm.daqws(writer, (xrgxy)value);
        return;
      }
      if (((object)value).GetType() == typeof(etrig)) {
        wwavg.lyjog(writer, (etrig)value);
        return;
      }
      if (((object)value).GetType() == typeof(dirhb)) {
        sekko.jdork(writer, (dirhb)value);
        return;
      }
      // The writer argument is not checked for null here; it is passed straight to the paired
      // method, which decides what happens.
      if (((object)value).GetType() == typeof(laidw)) {
        nafig.fnrtk(writer, (laidw)value);
        return;
      }
      if (((object)value).GetType() == typeof(kclyd)) {
        vflni.abvtc(writer, (kclyd)value);
        return;
      }
      if (((object)value).GetType() == typeof(tzipk)) {
        dlddk.bupiz(writer, (tzipk)value);
        return;
      }
      if (((object)value).GetType() == typeof(bnnyh)) {
        emiky.wwtae(writer, (bnnyh)value);
        return;
      }
      if (((object)value).GetType() == typeof(poudd)) {
        dpppt.rfubg(writer, (poudd)value);
        return;
      }
      if (((object)value).GetType() == typeof(ugred)) {
        chdqe.svqbj(writer, (ugred)value);
        return;
      }
      if (((object)value).GetType() == typeof(tuqyr)) {
        rawrv.pfnvb(writer, (tuqyr)value);
        return;
      }
      if (((object)value).GetType() == typeof(zxqjl)) {
        mktqm.jxcdm(writer, (zxqjl)value);
        return;
      }
      if (((object)value).GetType() == typeof(fxumx)) {
        ponht.loyqq(writer, (fxumx)value);
        return;
      }
      if (((object)value).GetType() == typeof(wfpcb)) {
        humnj.zqcbs(writer, (wfpcb)value);
        return;
      }
      if (((object)value).GetType() == typeof(lcvvg)) {
        kpsrf.tzeqk(writer, (lcvvg)value);
        return;
      }
      if (((object)value).GetType() == typeof(fmily)) {
        dzqbh.qecke(writer, (fmily)value);
        return;
      }
      // The numeric value plays no part in choosing a block. A value outside the enum's declared
      // members, such as one made by casting an arbitrary integer, still matches its type and is
      // passed on unchanged.
      if (((object)value).GetType() == typeof(ezpje)) {
        znjfq.pzgxi(writer, (ezpje)value);
        return;
      }
      if (((object)value).GetType() == typeof(jzvwr)) {
        rlrop.jocex(writer, (jzvwr)value);
        return;
      }
      if (((object)value).GetType() == typeof(zvaaf)) {
        hpxny.unqqz(writer, (zvaaf)value);
        return;
      }
      if (((object)value).GetType() == typeof(zghdk)) {
        okqsk.zqian(writer, (zghdk)value);
        return;
      }
      if (((object)value).GetType() == typeof(whisg)) {
        mzypo.myzil(writer, (whisg)value);
        return;
      }
      if (((object)value).GetType() == typeof(rekbs)) {
        sywph.binoz(writer, (rekbs)value);
        return;
      }
      if (((object)value).GetType() == typeof(lcrgm)) {
        loorr.bnush(writer, (lcrgm)value);
        return;
      }
      if (((object)value).GetType() == typeof(zrfgf)) {
        bnijn.bmiyj(writer, (zrfgf)value);
        return;
      }
      if (((object)value).GetType() == typeof(qxhvy)) {
        dipbz.uokyw(writer, (qxhvy)value);
        return;
      }
      if (((object)value).GetType() == typeof(lmtaq)) {
        bwhwx.kemzu(writer, (lmtaq)value);
        return;
      }
      if (((object)value).GetType() == typeof(bkldy)) {
        ougzv.itvhr(writer, (bkldy)value);
        return;
      }
      if (((object)value).GetType() == typeof(tvloz)) {
        bhkbe.dowcd(writer, (tvloz)value);
        return;
      }
      if (((object)value).GetType() == typeof(asyws)) {
        cfsvb.mvmoc(writer, (asyws)value);
        return;
      }
      if (((object)value).GetType() == typeof(kkzem)) {
        uevkl.eflca(writer, (kkzem)value);
        return;
      }
      if (((object)value).GetType() == typeof(mslnh)) {
        xudgr.msiyp(writer, (mslnh)value);
        return;
      }
      // A Type object from typeof is unique for each loaded type, so the == test compares
      // references. An enum with the same name loaded from a different assembly would therefore
      // not match this block.
      if (((object)value).GetType() == typeof(rqmno)) {
        elzkb.ogcgm(writer, (rqmno)value);
        return;
      }
      if (((object)value).GetType() == typeof(qnnxk)) {
        ejfoo.vzfig(writer, (qnnxk)value);
        return;
      }
      if (((object)value).GetType() == typeof(obunk)) {
        wfujj.yixsg(writer, (obunk)value);
        return;
      }
      if (((object)value).GetType() == typeof(viwrr)) {
        gzkts.rhvym(writer, (viwrr)value);
        return;
      }
      if (((object)value).GetType() == typeof(doixi)) {
        xoatx.jyfop(writer, (doixi)value);
        return;
      }
      if (((object)value).GetType() == typeof(zyxts)) {
        horji.jszbn(writer, (zyxts)value);
        return;
      }
      if (((object)value).GetType() == typeof(aogui)) {
        hfyjr.vital(writer, (aogui)value);
        return;
      }
      if (((object)value).GetType() == typeof(qxfwq)) {
        xoqud.jenqb(writer, (qxfwq)value);
        return;
      }
      if (((object)value).GetType() == typeof(jotdv)) {
        ntmbb.cwxfo(writer, (jotdv)value);
        return;
      }
      if (((object)value).GetType() == typeof(chqau)) {
        gpipp.hhwgv(writer, (chqau)value);
        return;
      }
      if (((object)value).GetType() == typeof(dhmbf)) {
        khinl.mouex(writer, (dhmbf)value);
        return;
      }
      if (((object)value).GetType() == typeof(uenmp)) {
        qdfyl.bkala(writer, (uenmp)value);
        return;
      }
      if (((object)value).GetType() == typeof(ukahs)) {
        hlrjf.fumwp(writer, (ukahs)value);
        return;
      }
      if (((object)value).GetType() == typeof(lfxzk)) {
        dsrbj.wkyiw(writer, (lfxzk)value);
        return;
      }
      // This is the last test in the chain. If it fails too, control reaches the end of the method
      // and returns normally without writing or raising an error, so a caller cannot tell from
      // this method alone whether anything was emitted for an unlisted enum type.
      if (((object)value).GetType() == typeof(hnxis)) {
        hxsei.wodkr(writer, (hnxis)value);
        return;
      }
    }
  }
}
