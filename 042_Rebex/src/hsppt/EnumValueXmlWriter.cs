/*
 * Sends an enumeration value, passed only as System.Enum, to the writer routine that matches its
 * exact runtime type. WriteValue runs through a chain of 128 type comparisons in order. The first
 * branch whose type equals value.GetType() unboxes the value to that enum and passes it, with the
 * same XmlWriter, to a method called on a companion type; no later branch is tested. The method
 * keeps no state between calls and needs no call order. If the type matches no branch, the method
 * returns normally without touching the writer.
 */
namespace hsppt;

using System;
using System.Xml;

using hsppt;
/// <summary>
/// Provides methods to write enumeration values of this library into the XmlWriter.
/// </summary>
internal class EnumValueXmlWriter
{
    /// <summary>
    /// Writes simple value of this library to the XML. It means that the value has no subnodes.
    /// </summary>
    /// <param name="xmlWriter">XML where the value is to be set. Must not be <see langword="null"/>.</param>
    /// <param name="value">Value to be written into the XML.</param>
    public static void WriteValue(XmlWriter xmlWriter, Enum value)
    {
        // value is not checked for null: a null argument throws NullReferenceException at this
        // GetType call, before any branch runs. The test is exact type equality, but enum types
        // are sealed, so it matches the same values an is-test would. A boxed nullable enum
        // arrives as its underlying enum type and matches too. Only the type is checked, not
        // whether the number is a named member, so (ojjrb)999 would still take this branch.
        if (value.GetType() == typeof(ojjrb))
        {
            // The cast to Object is a plain reference conversion, and the cast to the enum then
            // unboxes. The unboxing cannot fail because the test above proved the exact type.
            // xmlWriter is not null-checked here; it is passed on as is, so whatever the called
            // method writes lands at the writer's current position.
            mbsff.luuxb(xmlWriter, (ojjrb)(Object)value);
        }
        else if (value.GetType() == typeof(hvrly))
        {
            // Each else-if calls GetType again instead of reusing a stored type. A value matching
            // the n-th branch therefore costs n GetType calls and n comparisons, which for hvrly
            // is 2.
            zsmdl.zvess(xmlWriter, (hvrly)(Object)value);
        }
        else if (value.GetType() == typeof(nxhos))
        {
            yrybf.lpflq(xmlWriter, (nxhos)(Object)value);
        }
        else if (value.GetType() == typeof(oaeii))
        {
            pykfn.hpcvf(xmlWriter, (oaeii)(Object)value);
        }
        else if (value.GetType() == typeof(yljoa))
        {
            zmphi.zgecx(xmlWriter, (yljoa)(Object)value);
        }
        else if (value.GetType() == typeof(ajson))
        {
            pccfw.dfeoi(xmlWriter, (ajson)(Object)value);
        }
        else if (value.GetType() == typeof(psthd))
        {
            emwet.vnsae(xmlWriter, (psthd)(Object)value);
        }
        else if (value.GetType() == typeof(tocrh))
        {
            wmvek.oayst(xmlWriter, (tocrh)(Object)value);
        }
        else if (value.GetType() == typeof(mteyf))
        {
            qewkv.cctdv(xmlWriter, (mteyf)(Object)value);
        }
        else if (value.GetType() == typeof(ffnay))
        {
            kzyfj.ukmqn(xmlWriter, (ffnay)(Object)value);
        }
        else if (value.GetType() == typeof(qsxlp))
        {
            omzwv.flsfd(xmlWriter, (qsxlp)(Object)value);
        }
        else if (value.GetType() == typeof(erdcd))
        {
            kapyi.vcxye(xmlWriter, (erdcd)(Object)value);
        }
        else if (value.GetType() == typeof(grnkx))
        {
            ruyts.ehfjp(xmlWriter, (grnkx)(Object)value);
        }
        else if (value.GetType() == typeof(kxefj))
        {
            fefgs.pykjw(xmlWriter, (kxefj)(Object)value);
        }
        else if (value.GetType() == typeof(hgbvv))
        {
            wexey.ajqkz(xmlWriter, (hgbvv)(Object)value);
        }
        else if (value.GetType() == typeof(maaey))
        {
            jlyss.dspxk(xmlWriter, (maaey)(Object)value);
        }
        else if (value.GetType() == typeof(rpdyb))
        {
            zvehe.wirgd(xmlWriter, (rpdyb)(Object)value);
        }
        else if (value.GetType() == typeof(npnsm))
        {
            kpyqs.leaok(xmlWriter, (npnsm)(Object)value);
        }
        else if (value.GetType() == typeof(cuqqi))
        {
            sdvly.petkh(xmlWriter, (cuqqi)(Object)value);
        }
        else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
        {
            // This is the only branch naming an enum from a namespace other than hsppt. It is 20th
            // in the chain, so a SensitivityChoicesType value fails 19 comparisons before it
            // matches. Its position changes only how much work comes before the match, not the
            // result.
            tzdet.utlij(xmlWriter, (Rebex.Exchange.SensitivityChoicesType)(Object)value);
        }
        else if (value.GetType() == typeof(ezpem))
        {
            eginx.pgebs(xmlWriter, (ezpem)(Object)value);
        }
        else if (value.GetType() == typeof(tixcm))
        {
            jzzck.sjywu(xmlWriter, (tixcm)(Object)value);
        }
        else if (value.GetType() == typeof(jvumj))
        {
            ntbgl.bmghz(xmlWriter, (jvumj)(Object)value);
        }
        else if (value.GetType() == typeof(eqmoo))
        {
            qyasu.fxzpd(xmlWriter, (eqmoo)(Object)value);
        }
        else if (value.GetType() == typeof(syjmh))
        {
            gmhsx.cbfhi(xmlWriter, (syjmh)(Object)value);
        }
        else if (value.GetType() == typeof(csnjk))
        {
            nvbyo.yhoyh(xmlWriter, (csnjk)(Object)value);
        }
        else if (value.GetType() == typeof(dmatr))
        {
            lecal.duksy(xmlWriter, (dmatr)(Object)value);
        }
        else if (value.GetType() == typeof(aergg))
        {
            guxrp.wsabx(xmlWriter, (aergg)(Object)value);
        }
        else if (value.GetType() == typeof(rfijp))
        {
            edrig.ivqed(xmlWriter, (rfijp)(Object)value);
        }
        else if (value.GetType() == typeof(fbxrr))
        {
            pvdqd.lgppw(xmlWriter, (fbxrr)(Object)value);
        }
        else if (value.GetType() == typeof(pqicn))
        {
            rzjtw.ahazl(xmlWriter, (pqicn)(Object)value);
        }
        else if (value.GetType() == typeof(nuaus))
        {
            // Branch order affects cost, not outcome. In an else-if chain at most one call runs
            // per WriteValue, so moving the nuaus test earlier would find the match sooner and
            // write the same thing.
            lcwii.envwc(xmlWriter, (nuaus)(Object)value);
        }
        else if (value.GetType() == typeof(veyre))
        {
            eibhi.lyzuc(xmlWriter, (veyre)(Object)value);
        }
        else if (value.GetType() == typeof(iscgs))
        {
            pezzi.yiwri(xmlWriter, (iscgs)(Object)value);
        }
        else if (value.GetType() == typeof(vrzxv))
        {
            hqrtu.urswv(xmlWriter, (vrzxv)(Object)value);
        }
        else if (value.GetType() == typeof(gzmqk))
        {
            fcnnx.kqtnu(xmlWriter, (gzmqk)(Object)value);
        }
        else if (value.GetType() == typeof(nylla))
        {
            yihfl.ggeww(xmlWriter, (nylla)(Object)value);
        }
        else if (value.GetType() == typeof(xizmh))
        {
            hlwxy.yfiqz(xmlWriter, (xizmh)(Object)value);
        }
        else if (value.GetType() == typeof(rihif))
        {
            zwfhm.eulyx(xmlWriter, (rihif)(Object)value);
        }
        else if (value.GetType() == typeof(gfzuc))
        {
            kyayb.kuysx(xmlWriter, (gfzuc)(Object)value);
        }
        else if (value.GetType() == typeof(eyuso))
        {
            wssnx.elqtc(xmlWriter, (eyuso)(Object)value);
        }
        else if (value.GetType() == typeof(fesvg))
        {
            jxeea.qpmna(xmlWriter, (fesvg)(Object)value);
        }
        else if (value.GetType() == typeof(ykruk))
        {
            fyoas.zokuy(xmlWriter, (ykruk)(Object)value);
        }
        else if (value.GetType() == typeof(gzcky))
        {
            ltptw.sjspe(xmlWriter, (gzcky)(Object)value);
        }
        else if (value.GetType() == typeof(rsses))
        {
            bxxzq.zmzpk(xmlWriter, (rsses)(Object)value);
        }
        else if (value.GetType() == typeof(kdsoi))
        {
            htckg.wfooq(xmlWriter, (kdsoi)(Object)value);
        }
        else if (value.GetType() == typeof(qquky))
        {
            aovwl.lzevx(xmlWriter, (qquky)(Object)value);
        }
        else if (value.GetType() == typeof(syguf))
        {
            // An enum type is written only if it has a branch here with its exact type and a
            // writer call. A value of any other enum type falls through the whole chain and is
            // silently skipped.
            jmlkt.yghkw(xmlWriter, (syguf)(Object)value);
        }
        else if (value.GetType() == typeof(cgqkh))
        {
            sdxtx.isasg(xmlWriter, (cgqkh)(Object)value);
        }
        else if (value.GetType() == typeof(yvdhe))
        {
            tagzn.byhrv(xmlWriter, (yvdhe)(Object)value);
        }
        else if (value.GetType() == typeof(kmkdp))
        {
            aoumm.vvysg(xmlWriter, (kmkdp)(Object)value);
        }
        else if (value.GetType() == typeof(hwzan))
        {
            wiiby.qrjwt(xmlWriter, (hwzan)(Object)value);
        }
        else if (value.GetType() == typeof(fcyxj))
        {
            hgdqx.xdlsl(xmlWriter, (fcyxj)(Object)value);
        }
        else if (value.GetType() == typeof(zbeuh))
        {
            kzybi.jhavx(xmlWriter, (zbeuh)(Object)value);
        }
        else if (value.GetType() == typeof(omazz))
        {
            rcgxg.vfyem(xmlWriter, (omazz)(Object)value);
        }
        else if (value.GetType() == typeof(dqefh))
        {
            kaskc.werir(xmlWriter, (dqefh)(Object)value);
        }
        else if (value.GetType() == typeof(nflvt))
        {
            egcbz.oxots(xmlWriter, (nflvt)(Object)value);
        }
        else if (value.GetType() == typeof(uueky))
        {
            // Types are compared as System.Type objects, not by shape. Two enums with identical
            // member names and numbers are still different types, and each needs its own branch.
            vsenw.ihfjm(xmlWriter, (uueky)(Object)value);
        }
        else if (value.GetType() == typeof(pcqlv))
        {
            hbzhx.ebdun(xmlWriter, (pcqlv)(Object)value);
        }
        else if (value.GetType() == typeof(glznz))
        {
            uxzku.wiyfe(xmlWriter, (glznz)(Object)value);
        }
        else if (value.GetType() == typeof(vlhtb))
        {
            ekqnc.yjhld(xmlWriter, (vlhtb)(Object)value);
        }
        else if (value.GetType() == typeof(flttw))
        {
            zkohp.hlhje(xmlWriter, (flttw)(Object)value);
        }
        else if (value.GetType() == typeof(zikad))
        {
            issdx.vmjna(xmlWriter, (zikad)(Object)value);
        }
        else if (value.GetType() == typeof(sjfjr))
        {
            // sjfjr matches after 63 failed tests, halfway through the 128 branches. Types placed
            // later, down to gjnwr at the end, pay for every test before them.
            tszoe.bhajs(xmlWriter, (sjfjr)(Object)value);
        }
        else if (value.GetType() == typeof(sbpqe))
        {
            jzygh.grvho(xmlWriter, (sbpqe)(Object)value);
        }
        else if (value.GetType() == typeof(nsksg))
        {
            gvynq.bzysg(xmlWriter, (nsksg)(Object)value);
        }
        else if (value.GetType() == typeof(iyjdn))
        {
            rysov.tnyhc(xmlWriter, (iyjdn)(Object)value);
        }
        else if (value.GetType() == typeof(nqncu))
        {
            cydgn.vnwwm(xmlWriter, (nqncu)(Object)value);
        }
        else if (value.GetType() == typeof(ddenj))
        {
            oebzj.bbbji(xmlWriter, (ddenj)(Object)value);
        }
        else if (value.GetType() == typeof(oqwgm))
        {
            nixen.xqfeq(xmlWriter, (oqwgm)(Object)value);
        }
        else if (value.GetType() == typeof(nirnf))
        {
            vnemq.supmh(xmlWriter, (nirnf)(Object)value);
        }
        else if (value.GetType() == typeof(farwh))
        {
            fpobz.uezer(xmlWriter, (farwh)(Object)value);
        }
        else if (value.GetType() == typeof(ztuar))
        {
            veyqj.xmrty(xmlWriter, (ztuar)(Object)value);
        }
        else if (value.GetType() == typeof(qxxgx))
        {
            yeqve.zfgjj(xmlWriter, (qxxgx)(Object)value);
        }
        else if (value.GetType() == typeof(evuze))
        {
            zvpqi.dsska(xmlWriter, (evuze)(Object)value);
        }
        else if (value.GetType() == typeof(uljch))
        {
            etoeo.srzri(xmlWriter, (uljch)(Object)value);
        }
        else if (value.GetType() == typeof(jgngj))
        {
            vfcpy.vadvh(xmlWriter, (jgngj)(Object)value);
        }
        else if (value.GetType() == typeof(mrbwi))
        {
            utnjb.gmqff(xmlWriter, (mrbwi)(Object)value);
        }
        else if (value.GetType() == typeof(ewrwg))
        {
            ffitu.odrnv(xmlWriter, (ewrwg)(Object)value);
        }
        else if (value.GetType() == typeof(lgmbz))
        {
            // The cast target must be the same type as the typeof in the test above. If the lgmbz
            // test were paired with another enum's cast, unboxing would throw InvalidCastException
            // at runtime for every lgmbz value.
            uaacd.uekwe(xmlWriter, (lgmbz)(Object)value);
        }
        else if (value.GetType() == typeof(lysgk))
        {
            ifhkz.msiam(xmlWriter, (lysgk)(Object)value);
        }
        else if (value.GetType() == typeof(nalrv))
        {
            edwmq.wzkor(xmlWriter, (nalrv)(Object)value);
        }
        else if (value.GetType() == typeof(fhkpu))
        {
            hddym.wnsgi(xmlWriter, (fhkpu)(Object)value);
        }
        else if (value.GetType() == typeof(mecva))
        {
            sblis.spafu(xmlWriter, (mecva)(Object)value);
        }
        else if (value.GetType() == typeof(yecww))
        {
            xhzya.aixxs(xmlWriter, (yecww)(Object)value);
        }
        else if (value.GetType() == typeof(qpgjq))
        {
            ijvsn.ssopt(xmlWriter, (qpgjq)(Object)value);
        }
        else if (value.GetType() == typeof(whpvi))
        {
            mwcwp.lzxme(xmlWriter, (whpvi)(Object)value);
        }
        else if (value.GetType() == typeof(xfagz))
        {
            jtzhr.tkjeb(xmlWriter, (xfagz)(Object)value);
        }
        else if (value.GetType() == typeof(sdlxk))
        {
            oudls.tllnh(xmlWriter, (sdlxk)(Object)value);
        }
        else if (value.GetType() == typeof(hwmbu))
        {
            dtwly.wkxya(xmlWriter, (hwmbu)(Object)value);
        }
        else if (value.GetType() == typeof(duyii))
        {
            oknhv.xolzx(xmlWriter, (duyii)(Object)value);
        }
        else if (value.GetType() == typeof(xhprf))
        {
            zltph.qokqv(xmlWriter, (xhprf)(Object)value);
        }
        else if (value.GetType() == typeof(krtrz))
        {
            pcytc.rvsox(xmlWriter, (krtrz)(Object)value);
        }
        else if (value.GetType() == typeof(lkmct))
        {
            jjaue.miphx(xmlWriter, (lkmct)(Object)value);
        }
        else if (value.GetType() == typeof(idsjz))
        {
            eaoas.eimhe(xmlWriter, (idsjz)(Object)value);
        }
        else if (value.GetType() == typeof(yttya))
        {
            // Every branch passes the arguments in the same order, writer first and then the typed
            // value. Each call is bound at compile time to the type named in its cast, so the
            // called method must accept exactly that enum type.
            xxkpd.psmtz(xmlWriter, (yttya)(Object)value);
        }
        else if (value.GetType() == typeof(zinse))
        {
            asgjp.bhwpo(xmlWriter, (zinse)(Object)value);
        }
        else if (value.GetType() == typeof(hcoed))
        {
            amsjl.xvhcp(xmlWriter, (hcoed)(Object)value);
        }
        else if (value.GetType() == typeof(xvvml))
        {
            ycnme.acwpd(xmlWriter, (xvvml)(Object)value);
        }
        else if (value.GetType() == typeof(lewzj))
        {
            bqzqa.nwkuh(xmlWriter, (lewzj)(Object)value);
        }
        else if (value.GetType() == typeof(qvsqc))
        {
            dwmkq.troin(xmlWriter, (qvsqc)(Object)value);
        }
        else if (value.GetType() == typeof(xyfuy))
        {
            gaumz.mzjfz(xmlWriter, (xyfuy)(Object)value);
        }
        else if (value.GetType() == typeof(bzkzp))
        {
            pzorz.igkmw(xmlWriter, (bzkzp)(Object)value);
        }
        else if (value.GetType() == typeof(gcssb))
        {
            // Between the match and the call the value is not converted or checked further. The
            // enum reaches this call with the same numeric value the caller boxed.
            bhocp.ohafg(xmlWriter, (gcssb)(Object)value);
        }
        else if (value.GetType() == typeof(vnqtj))
        {
            ewncf.nanoy(xmlWriter, (vnqtj)(Object)value);
        }
        else if (value.GetType() == typeof(xeihd))
        {
            focbr.jvigg(xmlWriter, (xeihd)(Object)value);
        }
        else if (value.GetType() == typeof(ezihx))
        {
            ywtsk.gfxno(xmlWriter, (ezihx)(Object)value);
        }
        else if (value.GetType() == typeof(uzzvj))
        {
            qgocj.zgxpq(xmlWriter, (uzzvj)(Object)value);
        }
        else if (value.GetType() == typeof(hbdli))
        {
            ajbai.ncrwe(xmlWriter, (hbdli)(Object)value);
        }
        else if (value.GetType() == typeof(lltxh))
        {
            gshvc.clgvv(xmlWriter, (lltxh)(Object)value);
        }
        else if (value.GetType() == typeof(bqfiy))
        {
            ccafj.frgdr(xmlWriter, (bqfiy)(Object)value);
        }
        else if (value.GetType() == typeof(zqquh))
        {
            // No code follows the call in this branch. An exception thrown by the called method
            // goes straight to WriteValue's caller, and the writer is left in whatever state that
            // call had reached.
            phzwk.fpnnq(xmlWriter, (zqquh)(Object)value);
        }
        else if (value.GetType() == typeof(roear))
        {
            ywita.yxptm(xmlWriter, (roear)(Object)value);
        }
        else if (value.GetType() == typeof(lsnvn))
        {
            jazcj.tfqfi(xmlWriter, (lsnvn)(Object)value);
        }
        else if (value.GetType() == typeof(ipzzb))
        {
            uhdzg.ppswr(xmlWriter, (ipzzb)(Object)value);
        }
        else if (value.GetType() == typeof(hiyza))
        {
            rbzyl.ldlpq(xmlWriter, (hiyza)(Object)value);
        }
        else if (value.GetType() == typeof(wulrm))
        {
            paytn.tbbar(xmlWriter, (wulrm)(Object)value);
        }
        else if (value.GetType() == typeof(clgdm))
        {
            jdmio.cmeha(xmlWriter, (clgdm)(Object)value);
        }
        else if (value.GetType() == typeof(jwurw))
        {
            lisak.shicf(xmlWriter, (jwurw)(Object)value);
        }
        else if (value.GetType() == typeof(uxwun))
        {
            mepfk.yngho(xmlWriter, (uxwun)(Object)value);
        }
        else if (value.GetType() == typeof(zzwmc))
        {
            avbaf.bdhpq(xmlWriter, (zzwmc)(Object)value);
        }
        else if (value.GetType() == typeof(rtfbs))
        {
            tkrxx.yepkr(xmlWriter, (rtfbs)(Object)value);
        }
        else if (value.GetType() == typeof(akhua))
        {
            rsmzn.cwptw(xmlWriter, (akhua)(Object)value);
        }
        else if (value.GetType() == typeof(rqlaz))
        {
            confe.ecbon(xmlWriter, (rqlaz)(Object)value);
        }
        else if (value.GetType() == typeof(rfpnv))
        {
            wnrnf.cmiyj(xmlWriter, (rfpnv)(Object)value);
        }
        else if (value.GetType() == typeof(jdkmi))
        {
            gmgjg.cxsjr(xmlWriter, (jdkmi)(Object)value);
        }
        else if (value.GetType() == typeof(peegz))
        {
            mxnup.jawfq(xmlWriter, (peegz)(Object)value);
        }
        else if (value.GetType() == typeof(gjnwr))
        {
            // This is the last of 128 branches, reached only after 127 failed tests. If this test
            // also fails, the chain ends with no else, and the method returns normally having
            // written nothing. The return gives callers no way to tell a skipped value from a
            // written one.
            gkkfy.vsiev(xmlWriter, (gjnwr)(Object)value);
        }
    }

}
