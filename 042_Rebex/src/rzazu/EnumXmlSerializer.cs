/*
 * Writes an enum value to an XmlWriter by finding its exact runtime type and handing it to the
 * helper method paired with that type. The single static method holds no state. It tests the value
 * against a fixed list of 128 enum types, one type at a time and from top to bottom. When a type
 * matches, it unboxes the value to that type and passes the caller's writer and the typed value to
 * that type's helper. A value whose type is not listed falls through every test, and nothing is
 * written.
 */
namespace rzazu;
using System;
using System.Xml;
using Rebex;
/// <summary>
/// The class holds no fields, so the method is the same for every call and needs no setup. Calls
/// from several threads share nothing here; any shared state would sit in the writer or in the
/// helpers. The writer stays owned by the caller, and this method only passes it along.
/// </summary>
internal class EnumXmlSerializer
{
    /// <summary>Serializes enum value to XML text.</summary>
    /// <param name="xmlWriter">XmlWriter to write the enum value to.</param>
    /// <param name="enumValue">The enum value to convert.</param>
    public static void WriteEnum(XmlWriter xmlWriter, Enum enumValue)
    {
        // GetType on the boxed value returns its exact enum type, and the == test compares Type
        // objects for equality. Only that exact type matches, never Enum itself or the underlying
        // integer type. A null enumValue throws NullReferenceException on this first GetType call,
        // before any branch is tried. Each later condition calls GetType again on the same object
        // and gets the same Type each time.
        if (enumValue.GetType() == typeof(ayasu))
        {
            // The value arrives boxed as Enum, and the cast through object unboxes it to ayasu.
            // Unboxing needs the exact type, and the condition above has just confirmed it, so
            // this cast cannot throw. The same check-then-unbox pairing repeats in every branch
            // below. If a branch's typeof and cast named different types, that cast would throw
            // InvalidCastException at runtime.
            ejgpj.hdene(xmlWriter,(ayasu) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(shnob))
        {
            // Because the chain is tested in order, cost grows with position. A shnob value takes
            // two comparisons, and a value of the last listed type, ivyki, takes all 128 before
            // its helper runs. Reordering branches changes only this cost and not the result, as
            // long as each type is listed once. With a type listed twice, only its first branch
            // would ever run.
            cpxjb.zhanv(xmlWriter,(shnob) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(eksti))
        {
            // Each helper here takes the writer and the typed value. To support a new enum type,
            // add a branch whose typeof and cast name the same type and that calls that type's
            // helper. Without such a branch, values of the new type pass through silently and
            // leave the writer untouched.
            xxtne.wjfpm(xmlWriter,(eksti) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(yqxhj))
        {
            // A value outside the declared members, such as an integer cast to yqxhj, still has
            // the runtime type yqxhj. It matches here and reaches the helper unchanged. This
            // method does not check whether the number is a named member, so any range rule
            // belongs to the helper.
            aglye.rvcqk(xmlWriter,(yqxhj) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(kuwjr))
        {
            // Combined flag bits keep the enum's type, so a bitwise OR of two kuwjr members still
            // lands in this branch as one value. Whether those bits are written together or split
            // is decided inside the helper and cannot be seen from here.
            xirva.dmybz(xmlWriter,(kuwjr) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(cimhm))
        {
            piiip.tgjiz(xmlWriter,(cimhm) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ptkys))
        {
            ywmfd.zszzc(xmlWriter,(ptkys) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(dpfyl))
        {
            pjlkc.dsxib(xmlWriter,(dpfyl) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(xjidl))
        {
            osfnp.rcqmr(xmlWriter,(xjidl) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ukwbf))
        {
            xxorp.npujt(xmlWriter,(ukwbf) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(devay))
        {
            ulous.deqti(xmlWriter,(devay) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(rytsv))
        {
            ihhdw.afwfc(xmlWriter,(rytsv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ciipx))
        {
            qxqog.asecb(xmlWriter,(ciipx) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(pyzbr))
        {
            wlrvp.qycid(xmlWriter,(pyzbr) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(plmri))
        {
            xvirf.vsoro(xmlWriter,(plmri) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(motge))
        {
            gmoel.sdncr(xmlWriter,(motge) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ovslo))
        {
            oxxhz.ontbl(xmlWriter,(ovslo) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(urbuk))
        {
            nirhe.gnxko(xmlWriter,(urbuk) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(amiha))
        {
            vtsnc.olwoi(xmlWriter,(amiha) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
        {
            // This is the only type in the chain written with its full namespace path,
            // Rebex.Exchange.SensitivityChoicesType. Matching and unboxing follow the same rules
            // as the other branches. If the path here named a different type than the cast, the
            // unbox would throw InvalidCastException.
            gjykb.qacvy(xmlWriter,(Rebex.Exchange.SensitivityChoicesType) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(yjphw))
        {
            ofzku.mdayg(xmlWriter,(yjphw) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(nuubn))
        {
            bpubl.oitoo(xmlWriter,(nuubn) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(akxgs))
        {
            wsujj.anavm(xmlWriter,(akxgs) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(hasew))
        {
            jgpom.bytcj(xmlWriter,(hasew) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(mfutn))
        {
            npelc.dqvsc(xmlWriter,(mfutn) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(nitbw))
        {
            xsrde.dznyh(xmlWriter,(nitbw) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(jgbfq))
        {
            wmqum.qmqxc(xmlWriter,(jgbfq) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(csnsz))
        {
            fiwwd.aevbx(xmlWriter,(csnsz) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(mzugk))
        {
            // Comparing Type objects also separates enum types that share an underlying type and
            // numeric values. For example, a mzugk and an hnueo both holding 1 reach different
            // helpers, because only the runtime type is checked and never the number.
            wisut.ncimu(xmlWriter,(mzugk) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(hnueo))
        {
            omhzv.eglfr(xmlWriter,(hnueo) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(okyho))
        {
            axkln.vxhpz(xmlWriter,(okyho) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(jozbe))
        {
            xrxci.uyqvq(xmlWriter,(jozbe) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ejnpy))
        {
            kixbx.oldqy(xmlWriter,(ejnpy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(kbmwl))
        {
            hvroi.lnrii(xmlWriter,(kbmwl) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(fzdzi))
        {
            mrjoi.dvzau(xmlWriter,(fzdzi) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(orcao))
        {
            chnyh.ggsnq(xmlWriter,(orcao) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(vimcz))
        {
            dusqx.asuuq(xmlWriter,(vimcz) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(kqoae))
        {
            bvsox.rdgka(xmlWriter,(kqoae) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(dzdoo))
        {
            ebpbx.zrvoc(xmlWriter,(dzdoo) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ijkdv))
        {
            nnrcv.hferk(xmlWriter,(ijkdv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(svync))
        {
            lqdbx.rjdre(xmlWriter,(svync) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(vpcih))
        {
            znjrc.ovapw(xmlWriter,(vpcih) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(sbvwo))
        {
            exezn.ytsop(xmlWriter,(sbvwo) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(jaezc))
        {
            pmhbn.iqkqv(xmlWriter,(jaezc) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(zyvhf))
        {
            obtfm.xytof(xmlWriter,(zyvhf) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(lotth))
        {
            rwznd.xfkah(xmlWriter,(lotth) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ymifd))
        {
            azjgk.lmvap(xmlWriter,(ymifd) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(pgrjy))
        {
            pfons.oigan(xmlWriter,(pgrjy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(qfosx))
        {
            jssex.iuoip(xmlWriter,(qfosx) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ivsva))
        {
            uojyr.efqhm(xmlWriter,(ivsva) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(kvwva))
        {
            acpje.zuqhf(xmlWriter,(kvwva) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ynbju))
        {
            rsyuj.jmupu(xmlWriter,(ynbju) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(qsbrf))
        {
            dlrst.syyot(xmlWriter,(qsbrf) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(zsjpy))
        {
            lssmv.treva(xmlWriter,(zsjpy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(fnsvs))
        {
            pvymd.llhpc(xmlWriter,(fnsvs) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(mhebi))
        {
            ittkl.nocqe(xmlWriter,(mhebi) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(djrgb))
        {
            pxgik.pxzrf(xmlWriter,(djrgb) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(sohvu))
        {
            stahv.vztat(xmlWriter,(sohvu) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ckenk))
        {
            qhsyx.ixunm(xmlWriter,(ckenk) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(kszrj))
        {
            aoamv.imtdu(xmlWriter,(kszrj) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(rajro))
        {
            ssjld.gutqy(xmlWriter,(rajro) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(fmpdu))
        {
            eazcx.klttv(xmlWriter,(fmpdu) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(jfhkm))
        {
            bxllw.tqghh(xmlWriter,(jfhkm) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(bdrat))
        {
            qckxj.kqrpf(xmlWriter,(bdrat) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(zoyiv))
        {
            // Only the runtime type guides each branch, so a value first declared through a
            // variable of type Enum or object is routed the same way as one passed directly. For
            // example, an Enum variable holding a zoyiv member still reaches this branch.
            jrjcv.angza(xmlWriter,(zoyiv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(swjyr))
        {
            gwljj.zanmq(xmlWriter,(swjyr) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(lsevu))
        {
            aeesq.fwpcu(xmlWriter,(lsevu) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(dlifl))
        {
            gbsaj.mijjj(xmlWriter,(dlifl) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(hroha))
        {
            luuww.crybd(xmlWriter,(hroha) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(aoxxf))
        {
            mxycg.jcypm(xmlWriter,(aoxxf) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(xamcn))
        {
            enoku.mfjgm(xmlWriter,(xamcn) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(sfbmf))
        {
            wadqd.jayzu(xmlWriter,(sfbmf) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(pvpsh))
        {
            egifa.ciqee(xmlWriter,(pvpsh) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ynagy))
        {
            sszkj.lpjop(xmlWriter,(ynagy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(aziua))
        {
            jkwbm.abmry(xmlWriter,(aziua) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(xvdnv))
        {
            jmmpi.ixccq(xmlWriter,(xvdnv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(vhkdg))
        {
            loiii.gvkas(xmlWriter,(vhkdg) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(guoox))
        {
            oegqm.znsyz(xmlWriter,(guoox) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(mpcde))
        {
            rmsri.uszkp(xmlWriter,(mpcde) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(empfp))
        {
            phwya.wyzig(xmlWriter,(empfp) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(hvahq))
        {
            luisq.awgto(xmlWriter,(hvahq) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ldrtt))
        {
            ejozn.hskna(xmlWriter,(ldrtt) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(qpzmv))
        {
            etapd.iayiq(xmlWriter,(qpzmv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(iggyc))
        {
            mqkya.wzkki(xmlWriter,(iggyc) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(qxehv))
        {
            yaybk.dkypw(xmlWriter,(qxehv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(nwiny))
        {
            vaonm.svkvv(xmlWriter,(nwiny) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(scntd))
        {
            kyhls.wruun(xmlWriter,(scntd) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ikzmy))
        {
            dxoxo.egzdr(xmlWriter,(ikzmy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(xexqr))
        {
            xwxjy.lmdpk(xmlWriter,(xexqr) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(dhcgw))
        {
            iaazc.iqmiz(xmlWriter,(dhcgw) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(snrjt))
        {
            qmnqs.purmc(xmlWriter,(snrjt) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(rsnmd))
        {
            jbdca.qihuh(xmlWriter,(rsnmd) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(aybht))
        {
            obzju.zrsgg(xmlWriter,(aybht) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(axetn))
        {
            lfsdc.fpavd(xmlWriter,(axetn) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(lixtw))
        {
            sihxj.qwztj(xmlWriter,(lixtw) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(jwnkb))
        {
            qhopf.jrhvm(xmlWriter,(jwnkb) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(xrexb))
        {
            wugpj.wkgfo(xmlWriter,(xrexb) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(heoft))
        {
            // As with every branch, the helper runs at most once per call, since the if/else chain
            // stops at the first match. This method makes no further writer calls after the helper
            // returns, so anything the helper has written stays as it left it.
            pffzt.zmrwt(xmlWriter,(heoft) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(zxjrm))
        {
            lkfjp.qklnd(xmlWriter,(zxjrm) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(edaep))
        {
            rczzh.mfscv(xmlWriter,(edaep) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(tgxix))
        {
            lvkgh.ffrhp(xmlWriter,(tgxix) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(nksqd))
        {
            ohcry.ifkls(xmlWriter,(nksqd) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(wumsa))
        {
            pznns.sppkl(xmlWriter,(wumsa) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(dxnuv))
        {
            zijid.voxme(xmlWriter,(dxnuv) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(agnjo))
        {
            eylog.frwfi(xmlWriter,(agnjo) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(lsjmw))
        {
            jvbgi.nmjdf(xmlWriter,(lsjmw) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(tsidm))
        {
            bpfdc.bjfmc(xmlWriter,(tsidm) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(rszit))
        {
            tawxl.yzgcq(xmlWriter,(rszit) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(hcrmo))
        {
            qtnil.lqdio(xmlWriter,(hcrmo) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(gqdcg))
        {
            tbsne.dmxlw(xmlWriter,(gqdcg) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ficbc))
        {
            lauhy.cqjvu(xmlWriter,(ficbc) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(qtzky))
        {
            nhwpu.eppug(xmlWriter,(qtzky) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(yydey))
        {
            btwlq.skhxs(xmlWriter,(yydey) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ljczg))
        {
            vgwyr.dyetj(xmlWriter,(ljczg) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(vqasd))
        {
            cmtnr.ksgyw(xmlWriter,(vqasd) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(enhwu))
        {
            xzfwy.jkowg(xmlWriter,(enhwu) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(rogjf))
        {
            fummw.ozwwq(xmlWriter,(rogjf) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ejvyc))
        {
            dxaoe.jvxkg(xmlWriter,(ejvyc) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(bmbms))
        {
            qtigi.iqbyk(xmlWriter,(bmbms) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(kacsl))
        {
            ncokc.ctwxp(xmlWriter,(kacsl) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(hdfmz))
        {
            rbdfp.vvsny(xmlWriter,(hdfmz) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(agvsc))
        {
            noeqn.ptuvo(xmlWriter,(agvsc) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(pnyte))
        {
            hpgyq.rgpud(xmlWriter,(pnyte) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ysule))
        {
            jqfpo.kpzec(xmlWriter,(ysule) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(cpjfy))
        {
            xdmsb.eogfc(xmlWriter,(cpjfy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(vbcka))
        {
            eanjk.lrgvq(xmlWriter,(vbcka) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(movyy))
        {
            // The branches differ only in the type they test and the helper they call. So a test
            // for this dispatcher can pass one value of each listed type, and with a recording
            // writer, can check that exactly one helper acted for each value.
            icbrt.jcwkx(xmlWriter,(movyy) (object)enumValue);
        }
        else if (enumValue.GetType() == typeof(ivyki))
        {
            // This is the last branch. A value of any type not listed above skips it, and the
            // method returns without writing anything or throwing. Because the method returns
            // void, the caller cannot tell a handled value from an unmatched one. A caller that
            // needs that difference must check the type itself before calling.
            mwglt.kwbny(xmlWriter,(ivyki) (object)enumValue);
        }
    }
}
