/*
 * Routes a boxed enumeration value to a type-specific static method by comparing its runtime type
 * against a fixed list of enum types, handing the caller's XmlWriter to that method as given.
 * WriteEnum is the single entry point and keeps no state between calls, so calls need no
 * particular order. The checks run top to bottom, and the first exact type match calls one helper
 * and returns, so at most one helper runs per call. A value whose type matches none of the listed
 * enums reaches the end, and the method returns without passing the writer anywhere.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace basaq
{
    /// <summary>
    ///             Writes protocol enumeration values to XML.
    ///             </summary>
    ///        
    internal class EnumXmlWriter
    {
        /// <summary>
        ///             Writes specified enum to XML.
        ///             </summary>
        ///        
        /// <param name="writer">XmlWriter to write into.</param>
        ///   
        /// <param name="value">Value to write.</param>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // value.GetType() is evaluated here before any helper runs, so a null value throws
            // NullReferenceException on this first check rather than being passed on. The writer
            // argument is not checked in this method and goes to whichever helper is chosen. Enum
            // types are sealed, so comparing Type objects with == is an exact match: a boxed value
            // matches only the check for its own enum type, never one for its underlying integer
            // type or for another enum.
            if (value.GetType() == typeof(rjgim)) { zgigw.yacaf(writer, (rjgim)(object)value); return; }
            // The cast (T)(object)value unboxes the Enum reference into the concrete enum type.
            // Unboxing needs the boxed value's type to fit the target, and the comparison just
            // before it has already proved that, so the cast in any branch that is entered cannot
            // throw InvalidCastException.
            if (value.GetType() == typeof(ehjif)) { xvxlx.vegaq(writer, (ehjif)(object)value); return; }
            // The return after each call stops the scan. Without it, the remaining comparisons
            // would still run after the helper, and any later check listing the same type again
            // would call a second helper for one value.
            if (value.GetType() == typeof(hstep)) { hhslr.cwvzu(writer, (hstep)(object)value); return; }
            if (value.GetType() == typeof(vpqdt)) { fgdwr.ftftx(writer, (vpqdt)(object)value); return; }
            if (value.GetType() == typeof(bvyie)) { xqgki.ocjrc(writer, (bvyie)(object)value); return; }
            if (value.GetType() == typeof(fwqpt)) { pkgbf.jlati(writer, (fwqpt)(object)value); return; }
            if (value.GetType() == typeof(dbxmf)) { abgam.awkbe(writer, (dbxmf)(object)value); return; }
            // Each check calls GetType() again, and the list is searched linearly. A value whose
            // type is on the last line passes through all 128 comparisons before its helper is
            // reached, while one on the first line costs a single comparison.
            if (value.GetType() == typeof(uhten)) { xmqkp.vuwyq(writer, (uhten)(object)value); return; }
            if (value.GetType() == typeof(habqf)) { cyytz.lxlwm(writer, (habqf)(object)value); return; }
            if (value.GetType() == typeof(jobxe)) { wejhj.nvdij(writer, (jobxe)(object)value); return; }
            if (value.GetType() == typeof(hzkbw)) { wcwcx.cfgmm(writer, (hzkbw)(object)value); return; }
            if (value.GetType() == typeof(duhzx)) { dkmdy.iaodt(writer, (duhzx)(object)value); return; }
            if (value.GetType() == typeof(asweq)) { trgfc.ycqto(writer, (asweq)(object)value); return; }
            if (value.GetType() == typeof(xbmtb)) { uifvl.wfsqc(writer, (xbmtb)(object)value); return; }
            if (value.GetType() == typeof(jxycm)) { nvbzf.gpgrb(writer, (jxycm)(object)value); return; }
            if (value.GetType() == typeof(tousr)) { fwbml.agbro(writer, (tousr)(object)value); return; }
            if (value.GetType() == typeof(oyyhq)) { upovg.mxblm(writer, (oyyhq)(object)value); return; }
            if (value.GetType() == typeof(xzfej)) { ogdtr.dijqd(writer, (xzfej)(object)value); return; }
            if (value.GetType() == typeof(rlsvy)) { akvjm.xidfr(writer, (rlsvy)(object)value); return; }
            // The cast and the call both use the concrete enum type, so the helper receives a
            // typed value rather than System.Enum. For an enum with combined flag bits, the whole
            // combined value goes to the one helper chosen by its type, since the check looks only
            // at the type and never at the numeric value.
            if (value.GetType() == typeof(SensitivityChoicesType)) { krxoo.mtflm(writer, (SensitivityChoicesType)(object)value); return; }
            if (value.GetType() == typeof(tyehy)) { oeagk.hpfyk(writer, (tyehy)(object)value); return; }
            if (value.GetType() == typeof(bbfcs)) { idusn.qeqai(writer, (bbfcs)(object)value); return; }
            if (value.GetType() == typeof(mvlmh)) { oxbwj.wvucz(writer, (mvlmh)(object)value); return; }
            if (value.GetType() == typeof(mqrvn)) { telretro.qhjlj(writer, (mqrvn)(object)value); return; }
            if (value.GetType() == typeof(xauny)) { uwuqf.jsxig(writer, (xauny)(object)value); return; }
            if (value.GetType() == typeof(dgcqx)) { xpoaq.ezmig(writer, (dgcqx)(object)value); return; }
            if (value.GetType() == typeof(dvbib)) { olkzs.jcyba(writer, (dvbib)(object)value); return; }
            if (value.GetType() == typeof(aetnl)) { gfizx.kddeo(writer, (aetnl)(object)value); return; }
            if (value.GetType() == typeof(vzonp)) { scrao.gbdbu(writer, (vzonp)(object)value); return; }
            if (value.GetType() == typeof(yidfu)) { ulolk.qqxsa(writer, (yidfu)(object)value); return; }
            if (value.GetType() == typeof(zudus)) { qhiag.tfaob(writer, (zudus)(object)value); return; }
            if (value.GetType() == typeof(dyoda)) { nxkty.datfx(writer, (dyoda)(object)value); return; }
            if (value.GetType() == typeof(pmkjd)) { vifzi.stmtx(writer, (pmkjd)(object)value); return; }
            if (value.GetType() == typeof(xgdhh)) { xpqyf.whasr(writer, (xgdhh)(object)value); return; }
            if (value.GetType() == typeof(hntfu)) { zlmgz.yzyij(writer, (hntfu)(object)value); return; }
            if (value.GetType() == typeof(gtvtc)) { jobcr.jtfmv(writer, (gtvtc)(object)value); return; }
            if (value.GetType() == typeof(jvlme)) { dlxbt.yujfl(writer, (jvlme)(object)value); return; }
            // A value that is not a defined member of its enum, such as one made by casting an
            // arbitrary integer, still has that enum's runtime type. It therefore passes its check
            // like any other value and reaches the same helper, with no range test in this method.
            if (value.GetType() == typeof(wglfj)) { qejwk.xajlh(writer, (wglfj)(object)value); return; }
            if (value.GetType() == typeof(tetiw)) { oodaq.qykyv(writer, (tetiw)(object)value); return; }
            if (value.GetType() == typeof(abnuo)) { ewipx.mttes(writer, (abnuo)(object)value); return; }
            if (value.GetType() == typeof(lenuf)) { zexvb.fitrh(writer, (lenuf)(object)value); return; }
            if (value.GetType() == typeof(ieihl)) { cfcds.lsdwg(writer, (ieihl)(object)value); return; }
            if (value.GetType() == typeof(wopyo)) { ojchx.ihjbv(writer, (wopyo)(object)value); return; }
            if (value.GetType() == typeof(zmgdp)) { qcgsj.hmhoc(writer, (zmgdp)(object)value); return; }
            if (value.GetType() == typeof(qrbgd)) { nnhra.flgkj(writer, (qrbgd)(object)value); return; }
            if (value.GetType() == typeof(clwcn)) { yovqp.ckhck(writer, (clwcn)(object)value); return; }
            if (value.GetType() == typeof(jynxa)) { sexzw.qiyen(writer, (jynxa)(object)value); return; }
            if (value.GetType() == typeof(hzeik)) { nnbpg.oghht(writer, (hzeik)(object)value); return; }
            if (value.GetType() == typeof(ckwyj)) { pvpni.jfcil(writer, (ckwyj)(object)value); return; }
            if (value.GetType() == typeof(ypxbu)) { eiyyo.kxbpb(writer, (ypxbu)(object)value); return; }
            if (value.GetType() == typeof(ppqbb)) { yqxsj.acahi(writer, (ppqbb)(object)value); return; }
            if (value.GetType() == typeof(gfgnx)) { gpxbz.gjmnv(writer, (gfgnx)(object)value); return; }
            if (value.GetType() == typeof(ewbdw)) { vtogp.cnzcu(writer, (ewbdw)(object)value); return; }
            if (value.GetType() == typeof(pxhks)) { lufxu.dpdph(writer, (pxhks)(object)value); return; }
            if (value.GetType() == typeof(xdipq)) { mouhc.wvwfj(writer, (xdipq)(object)value); return; }
            if (value.GetType() == typeof(xgbdk)) { rvnjn.ocqdv(writer, (xgbdk)(object)value); return; }
            if (value.GetType() == typeof(lhdss)) { ropcg.htjrt(writer, (lhdss)(object)value); return; }
            // Each line pairs one enum type with one helper method. The argument's static type is
            // the listed enum, so if the helper's parameter cannot accept that enum, the line does
            // not compile; a pairing like that fails at build time rather than at run time.
            if (value.GetType() == typeof(zbvpb)) { yncrx.dwcvh(writer, (zbvpb)(object)value); return; }
            if (value.GetType() == typeof(yevgh)) { umixv.egxwk(writer, (yevgh)(object)value); return; }
            if (value.GetType() == typeof(lgcin)) { chnje.zukkt(writer, (lgcin)(object)value); return; }
            if (value.GetType() == typeof(bmtgg)) { vlyrm.fpehe(writer, (bmtgg)(object)value); return; }
            if (value.GetType() == typeof(edkty)) { fkknx.utjvo(writer, (edkty)(object)value); return; }
            if (value.GetType() == typeof(ohldt)) { ousov.hhfvc(writer, (ohldt)(object)value); return; }
            if (value.GetType() == typeof(mvrlq)) { mknmm.dwncg(writer, (mvrlq)(object)value); return; }
            if (value.GetType() == typeof(fegod)) { emmxt.uwjys(writer, (fegod)(object)value); return; }
            if (value.GetType() == typeof(dblnd)) { mgbij.xxcet(writer, (dblnd)(object)value); return; }
            if (value.GetType() == typeof(xdqla)) { urwse.xqygu(writer, (xdqla)(object)value); return; }
            if (value.GetType() == typeof(ujsdq)) { ckvak.crbsm(writer, (ujsdq)(object)value); return; }
            if (value.GetType() == typeof(sdrzl)) { extck.fhdgj(writer, (sdrzl)(object)value); return; }
            if (value.GetType() == typeof(hkqyf)) { uxaur.xuwls(writer, (hkqyf)(object)value); return; }
            if (value.GetType() == typeof(wgwua)) { enmim.carsq(writer, (wgwua)(object)value); return; }
            if (value.GetType() == typeof(khfqo)) { ponkl.hgcaq(writer, (khfqo)(object)value); return; }
            if (value.GetType() == typeof(bpmpj)) { yuyup.ikeao(writer, (bpmpj)(object)value); return; }
            if (value.GetType() == typeof(euufk)) { jrzmu.tmvbd(writer, (euufk)(object)value); return; }
            if (value.GetType() == typeof(btuor)) { givui.qaocz(writer, (btuor)(object)value); return; }
            if (value.GetType() == typeof(ejscs)) { cbjhk.pzriy(writer, (ejscs)(object)value); return; }
            if (value.GetType() == typeof(mwjmf)) { sejts.sonei(writer, (mwjmf)(object)value); return; }
            // To support another enum type, add a line of the same form before the closing brace:
            // compare against its typeof, unbox to it, call its helper with the writer, then
            // return.
            if (value.GetType() == typeof(ernxx)) { uubne.vslxd(writer, (ernxx)(object)value); return; }
            if (value.GetType() == typeof(gptxi)) { oblys.rnybq(writer, (gptxi)(object)value); return; }
            if (value.GetType() == typeof(vvusp)) { iweij.omjie(writer, (vvusp)(object)value); return; }
            if (value.GetType() == typeof(evooc)) { yapdn.wxijf(writer, (evooc)(object)value); return; }
            if (value.GetType() == typeof(srfkr)) { whpzy.fdppf(writer, (srfkr)(object)value); return; }
            if (value.GetType() == typeof(ubtzs)) { zisch.obwbp(writer, (ubtzs)(object)value); return; }
            if (value.GetType() == typeof(mviyi)) { irnxe.ovpcx(writer, (mviyi)(object)value); return; }
            if (value.GetType() == typeof(jedvv)) { vkekz.mndxu(writer, (jedvv)(object)value); return; }
            if (value.GetType() == typeof(gfdsx)) { kcsei.gowwq(writer, (gfdsx)(object)value); return; }
            if (value.GetType() == typeof(cblyu)) { uyncs.zumzd(writer, (cblyu)(object)value); return; }
            if (value.GetType() == typeof(jzbuj)) { tidic.fmbxz(writer, (jzbuj)(object)value); return; }
            if (value.GetType() == typeof(rzrtp)) { szeab.bcjjz(writer, (rzrtp)(object)value); return; }
            if (value.GetType() == typeof(coahg)) { djavc.hvczb(writer, (coahg)(object)value); return; }
            if (value.GetType() == typeof(ikomg)) { bzrlq.tohwk(writer, (ikomg)(object)value); return; }
            if (value.GetType() == typeof(xnopn)) { cbjec.haavk(writer, (xnopn)(object)value); return; }
            if (value.GetType() == typeof(mrgjp)) { bvezx.zfqru(writer, (mrgjp)(object)value); return; }
            if (value.GetType() == typeof(vczkp)) { qjeek.jsusn(writer, (vczkp)(object)value); return; }
            if (value.GetType() == typeof(rhqfl)) { tzikm.fjrrw(writer, (rhqfl)(object)value); return; }
            if (value.GetType() == typeof(sixrk)) { mnnts.ixtbl(writer, (sixrk)(object)value); return; }
            if (value.GetType() == typeof(wdacm)) { escod.vexzp(writer, (wdacm)(object)value); return; }
            // Type equality here compares runtime Type objects, and the runtime keeps one such
            // object per type, so no name lookup is involved. Two enums with the same name in
            // different namespaces or assemblies are distinct types and do not match each other's
            // checks.
            if (value.GetType() == typeof(xvswp)) { lbnrf.imuwz(writer, (xvswp)(object)value); return; }
            if (value.GetType() == typeof(nkhyo)) { nucbt.gzymn(writer, (nkhyo)(object)value); return; }
            if (value.GetType() == typeof(rgrgr)) { kaayv.jxkzr(writer, (rgrgr)(object)value); return; }
            if (value.GetType() == typeof(owalp)) { cmtcf.ljxal(writer, (owalp)(object)value); return; }
            if (value.GetType() == typeof(nzksz)) { bmtxf.qmxmr(writer, (nzksz)(object)value); return; }
            if (value.GetType() == typeof(rdwci)) { rlnlz.ogdiy(writer, (rdwci)(object)value); return; }
            if (value.GetType() == typeof(xuayh)) { tbetn.ovtns(writer, (xuayh)(object)value); return; }
            if (value.GetType() == typeof(gjvno)) { rfszs.qnnxg(writer, (gjvno)(object)value); return; }
            if (value.GetType() == typeof(oybqp)) { aizou.jcfez(writer, (oybqp)(object)value); return; }
            if (value.GetType() == typeof(xyrxd)) { kttbg.nurmr(writer, (xyrxd)(object)value); return; }
            if (value.GetType() == typeof(cbhgk)) { pcgwf.qmqef(writer, (cbhgk)(object)value); return; }
            if (value.GetType() == typeof(vlwtd)) { cwvzi.ckdzs(writer, (vlwtd)(object)value); return; }
            if (value.GetType() == typeof(pyrkn)) { jknuz.ovkhl(writer, (pyrkn)(object)value); return; }
            if (value.GetType() == typeof(nxzwa)) { rmsss.xeiyl(writer, (nxzwa)(object)value); return; }
            if (value.GetType() == typeof(jevti)) { sjpdk.rwfxy(writer, (jevti)(object)value); return; }
            if (value.GetType() == typeof(dzqrd)) { qcopg.djhvn(writer, (dzqrd)(object)value); return; }
            if (value.GetType() == typeof(jxvlz)) { jejqd.bmfpk(writer, (jxvlz)(object)value); return; }
            if (value.GetType() == typeof(vzuag)) { naqlc.mangi(writer, (vzuag)(object)value); return; }
            if (value.GetType() == typeof(golba)) { crhps.nhqev(writer, (golba)(object)value); return; }
            if (value.GetType() == typeof(rumtm)) { exzay.qurxd(writer, (rumtm)(object)value); return; }
            // Because every branch ends in return and the checks are independent, the order of
            // lines decides only which comparisons run first. It changes no result unless the same
            // type is listed more than once; in that case only the earlier line's helper is ever
            // reached.
            if (value.GetType() == typeof(cbhjf)) { jbtht.cwwjt(writer, (cbhjf)(object)value); return; }
            if (value.GetType() == typeof(gujrf)) { dqpbf.ygger(writer, (gujrf)(object)value); return; }
            if (value.GetType() == typeof(yfdpq)) { pwpdj.azyng(writer, (yfdpq)(object)value); return; }
            if (value.GetType() == typeof(tlqxj)) { tsims.dqlay(writer, (tlqxj)(object)value); return; }
            if (value.GetType() == typeof(qpjif)) { uikay.kaser(writer, (qpjif)(object)value); return; }
            if (value.GetType() == typeof(mvvhb)) { rclxk.goayv(writer, (mvvhb)(object)value); return; }
            if (value.GetType() == typeof(xqzme)) { tcoxp.lmuah(writer, (xqzme)(object)value); return; }
            if (value.GetType() == typeof(vzcpj)) { aanae.bbyqy(writer, (vzcpj)(object)value); return; }
            if (value.GetType() == typeof(ktpkw)) { iocja.chdno(writer, (ktpkw)(object)value); return; }
            if (value.GetType() == typeof(wkpnw)) { uufse.fdkmt(writer, (wkpnw)(object)value); return; }
            // This is the last check. If it also fails, control reaches the end of the method and
            // returns normally, so a caller cannot tell from this method whether the value was
            // handled: an unlisted type is neither rejected nor reported.
            if (value.GetType() == typeof(uzdid)) { fkddu.smxjh(writer, (uzdid)(object)value); return; }
        }
    }
}
