/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime enum type and handing it
 * to that type's own static writer method. WriteEnum, the only member of EnumXmlWriter, tests the
 * value's type against 128 enum types in a fixed order, one if-block per type. On the first match
 * it unboxes the value to that concrete enum, passes it with the same writer to the paired method,
 * and returns at once. A value of an unlisted type falls through every test, and the method
 * returns without writing anything. No state is kept between calls.
 */
using System;
using System.Xml;
using Tx = Rebex.Exchange;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.IO;

namespace rasnc
{
    /// <summary>
    /// Has no fields and only one static method, so calls never affect each other through this
    /// class; internal limits its use to the same assembly.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Precondition: value must not be null, because the first test calls value.GetType() and
        /// would throw NullReferenceException. The method never touches writer itself; all output
        /// and any element nesting come from the matched method. Unlisted types are ignored
        /// silently, with no exception and no output.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // GetType on the boxed argument returns the concrete enum type, and enum types cannot
            // be derived from, so == is an exact match, not an is-a check. Example: a value of
            // type lxcgo matches here on the first comparison, while a value of type qddog fails
            // here and matches at the next test.
            if (value.GetType() == typeof(lxcgo))
            {
                // The cast goes through object so the boxed Enum is unboxed to the concrete enum;
                // the type test above guarantees this cannot throw InvalidCastException.
                jtbbx.dpvtp(writer, (lxcgo)(object)value);
                // The return ends the scan once a writer has run. Every later test compares
                // against a different type and could not match, so without it the result would be
                // the same, only with up to 127 wasted comparisons.
                return;
            }
            // Branch order sets cost, not the result: a type at position n in this chain is
            // reached after n-1 failed comparisons. qddog sits at position 2, so it costs 1 failed
            // test.
            if (value.GetType() == typeof(qddog))
            {
                // Each branch passes the same writer object it received, so whatever the called
                // method writes goes into the caller's document at the writer's current position.
                oeaxb.zwmpr(writer, (qddog)(object)value);
                return;
            }
            // Position 3: a dclwo value fails the lxcgo and qddog tests and then matches here.
            if (value.GetType() == typeof(dclwo))
            {
                // A numeric value that is not a declared member of dclwo still has runtime type
                // dclwo, so it still reaches this call; how it is rendered is left to the called
                // method.
                xojcn.yqlqr(writer, (dclwo)(object)value);
                return;
            }
            if (value.GetType() == typeof(rleiz))
            {
                ttoqd.tpmmb(writer, (rleiz)(object)value);
                return;
            }
            if (value.GetType() == typeof(gbfjt))
            {
                oupgc.zzxoh(writer, (gbfjt)(object)value);
                return;
            }
            if (value.GetType() == typeof(mqkbd))
            {
                gttfm.uhuxi(writer, (mqkbd)(object)value);
                return;
            }
            if (value.GetType() == typeof(frtqi))
            {
                lxhgo.akpnz(writer, (frtqi)(object)value);
                return;
            }
            if (value.GetType() == typeof(qmboh))
            {
                takzd.cxgam(writer, (qmboh)(object)value);
                return;
            }
            // Position 9: the iqgyu test runs only after eight type comparisons have failed.
            if (value.GetType() == typeof(iqgyu))
            {
                mspwr.wrkcl(writer, (iqgyu)(object)value);
                return;
            }
            if (value.GetType() == typeof(jqyjz))
            {
                cbeoe.gxblk(writer, (jqyjz)(object)value);
                return;
            }
            if (value.GetType() == typeof(jyocs))
            {
                chymp.vwnwz(writer, (jyocs)(object)value);
                return;
            }
            if (value.GetType() == typeof(soymk))
            {
                wvdth.irzjd(writer, (soymk)(object)value);
                return;
            }
            if (value.GetType() == typeof(pljrh))
            {
                kgysa.uwghu(writer, (pljrh)(object)value);
                return;
            }
            if (value.GetType() == typeof(izgtk))
            {
                osrar.tirph(writer, (izgtk)(object)value);
                return;
            }
            // Flag combinations keep their enum's runtime type, so a combined hkdcc value still
            // matches this single branch and is handed whole to its writer.
            if (value.GetType() == typeof(hkdcc))
            {
                isqgj.lcyao(writer, (hkdcc)(object)value);
                return;
            }
            if (value.GetType() == typeof(fyxaf))
            {
                feiis.cbfzt(writer, (fyxaf)(object)value);
                return;
            }
            if (value.GetType() == typeof(xdqgx))
            {
                yujqy.zdhfg(writer, (xdqgx)(object)value);
                return;
            }
            if (value.GetType() == typeof(ckccg))
            {
                rccwv.xsifh(writer, (ckccg)(object)value);
                return;
            }
            if (value.GetType() == typeof(dnhft))
            {
                ombyb.yzfnr(writer, (dnhft)(object)value);
                return;
            }
            // Type names and enum values are checked with ==, so this branch still matches the
            // SensitivityChoicesType type reached through the Tx alias for Rebex.Exchange declared
            // at the top of the file; position 20.
            if (value.GetType() == typeof(Tx.SensitivityChoicesType))
            {
                // The double cast is the same unboxing conversion as in the other branches; the
                // namespace alias changes nothing about how the call is made.
                jaihe.mxsne(writer, (Tx.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(hrtly))
            {
                ozczv.cvbrb(writer, (hrtly)(object)value);
                return;
            }
            if (value.GetType() == typeof(rxoes))
            {
                wsalq.jfbde(writer, (rxoes)(object)value);
                return;
            }
            if (value.GetType() == typeof(bsuck))
            {
                degit.zzqqr(writer, (bsuck)(object)value);
                return;
            }
            if (value.GetType() == typeof(nmyrt))
            {
                dyqvn.sdigd(writer, (nmyrt)(object)value);
                return;
            }
            if (value.GetType() == typeof(uozjv))
            {
                cveku.cpqga(writer, (uozjv)(object)value);
                return;
            }
            if (value.GetType() == typeof(zfubk))
            {
                irhpi.lezgs(writer, (zfubk)(object)value);
                return;
            }
            if (value.GetType() == typeof(wpqju))
            {
                osbju.fuqfo(writer, (wpqju)(object)value);
                return;
            }
            // Worked cost: phize is at position 28, so ((152 - 17) / 5) + 1 = 28 and 27
            // comparisons fail before this one matches.
            if (value.GetType() == typeof(phize))
            {
                qbjrs.qrafr(writer, (phize)(object)value);
                return;
            }
            if (value.GetType() == typeof(gofoh))
            {
                nzkht.rjeso(writer, (gofoh)(object)value);
                return;
            }
            if (value.GetType() == typeof(kuvpc))
            {
                rdwom.zjgzh(writer, (kuvpc)(object)value);
                return;
            }
            if (value.GetType() == typeof(qqlvz))
            {
                ylxsv.mhbxe(writer, (qqlvz)(object)value);
                return;
            }
            if (value.GetType() == typeof(zdvoq))
            {
                vwqwn.ljxkt(writer, (zdvoq)(object)value);
                return;
            }
            if (value.GetType() == typeof(rpkax))
            {
                chrsq.eqmir(writer, (rpkax)(object)value);
                return;
            }
            if (value.GetType() == typeof(adnla))
            {
                weejw.fnyxd(writer, (adnla)(object)value);
                return;
            }
            if (value.GetType() == typeof(kxogh))
            {
                vytbj.vivka(writer, (kxogh)(object)value);
                return;
            }
            if (value.GetType() == typeof(zsvsj))
            {
                obuxq.rgbap(writer, (zsvsj)(object)value);
                return;
            }
            if (value.GetType() == typeof(koekc))
            {
                jisxk.fbjxx(writer, (koekc)(object)value);
                return;
            }
            // Each branch pairs one enum type with one writer method. If a new enum is to be
            // written, its test must be added here, otherwise its values fall through to the end
            // and produce no output.
            if (value.GetType() == typeof(hsjdc))
            {
                iknan.iubdy(writer, (hsjdc)(object)value);
                return;
            }
            if (value.GetType() == typeof(csldk))
            {
                tilxt.dyiay(writer, (csldk)(object)value);
                return;
            }
            if (value.GetType() == typeof(mizjx))
            {
                lhxzj.retfs(writer, (mizjx)(object)value);
                return;
            }
            if (value.GetType() == typeof(dlkhi))
            {
                rfdna.rqyia(writer, (dlkhi)(object)value);
                return;
            }
            if (value.GetType() == typeof(wayhf))
            {
                qsqep.rwjbn(writer, (wayhf)(object)value);
                return;
            }
            if (value.GetType() == typeof(akodj))
            {
                fliqu.xpyzq(writer, (akodj)(object)value);
                return;
            }
            if (value.GetType() == typeof(ueqfa))
            {
                adtbo.tmahd(writer, (ueqfa)(object)value);
                return;
            }
            if (value.GetType() == typeof(yuxuo))
            {
                mrihz.orlwy(writer, (yuxuo)(object)value);
                return;
            }
            if (value.GetType() == typeof(tgysy))
            {
                vqayc.jqqum(writer, (tgysy)(object)value);
                return;
            }
            if (value.GetType() == typeof(dlnhb))
            {
                muuvd.cxdmx(writer, (dlnhb)(object)value);
                return;
            }
            if (value.GetType() == typeof(fjdyv))
            {
                lvnmc.tkpzp(writer, (fjdyv)(object)value);
                return;
            }
            // If a type were ever listed twice, only the earlier branch could run, because it
            // returns first; the later one would never be reached.
            if (value.GetType() == typeof(jpipi))
            {
                xthes.faciy(writer, (jpipi)(object)value);
                return;
            }
            if (value.GetType() == typeof(bbhkg))
            {
                vvpdt.ietve(writer, (bbhkg)(object)value);
                return;
            }
            if (value.GetType() == typeof(lllsn))
            {
                icjaj.ohjpl(writer, (lllsn)(object)value);
                return;
            }
            if (value.GetType() == typeof(pllja))
            {
                vctpk.hirwd(writer, (pllja)(object)value);
                return;
            }
            if (value.GetType() == typeof(oewos))
            {
                fdpzh.hawpu(writer, (oewos)(object)value);
                return;
            }
            if (value.GetType() == typeof(uenez))
            {
                nysmf.auuyk(writer, (uenez)(object)value);
                return;
            }
            if (value.GetType() == typeof(ldwyh))
            {
                cmkjh.awcey(writer, (ldwyh)(object)value);
                return;
            }
            if (value.GetType() == typeof(yywda))
            {
                cbdts.zjodg(writer, (yywda)(object)value);
                return;
            }
            if (value.GetType() == typeof(wbrgl))
            {
                hnawv.lssnc(writer, (wbrgl)(object)value);
                return;
            }
            if (value.GetType() == typeof(enfwz))
            {
                twiia.yschl(writer, (enfwz)(object)value);
                return;
            }
            if (value.GetType() == typeof(pakwk))
            {
                rfsuz.qctoa(writer, (pakwk)(object)value);
                return;
            }
            if (value.GetType() == typeof(lyrdi))
            {
                kgcer.spjos(writer, (lyrdi)(object)value);
                return;
            }
            if (value.GetType() == typeof(hkozq))
            {
                lgggy.wcepa(writer, (hkozq)(object)value);
                return;
            }
            if (value.GetType() == typeof(jyeye))
            {
                gxeua.vibky(writer, (jyeye)(object)value);
                return;
            }
            // Position 63: roughly half of the 128 tests run before a kvniu value is dispatched.
            if (value.GetType() == typeof(kvniu))
            {
                bphsl.ohunh(writer, (kvniu)(object)value);
                return;
            }
            if (value.GetType() == typeof(zbpdg))
            {
                ipglw.kwcch(writer, (zbpdg)(object)value);
                return;
            }
            if (value.GetType() == typeof(gsyty))
            {
                rlgxg.xszrp(writer, (gsyty)(object)value);
                return;
            }
            if (value.GetType() == typeof(nseeg))
            {
                wkgcq.owmbb(writer, (nseeg)(object)value);
                return;
            }
            if (value.GetType() == typeof(blyce))
            {
                ciqdu.dsdbl(writer, (blyce)(object)value);
                return;
            }
            if (value.GetType() == typeof(jemvk))
            {
                xelfe.otvvw(writer, (jemvk)(object)value);
                return;
            }
            if (value.GetType() == typeof(orpuj))
            {
                grwgc.rogfs(writer, (orpuj)(object)value);
                return;
            }
            if (value.GetType() == typeof(xbquk))
            {
                niwon.kohwn(writer, (xbquk)(object)value);
                return;
            }
            if (value.GetType() == typeof(hicax))
            {
                bieoh.qfbnm(writer, (hicax)(object)value);
                return;
            }
            if (value.GetType() == typeof(muiea))
            {
                wsaqu.jukrd(writer, (muiea)(object)value);
                return;
            }
            if (value.GetType() == typeof(kuwwg))
            {
                tadsn.puxio(writer, (kuwwg)(object)value);
                return;
            }
            if (value.GetType() == typeof(svscs))
            {
                rrgib.oqvce(writer, (svscs)(object)value);
                return;
            }
            if (value.GetType() == typeof(xukni))
            {
                ungyt.fjkef(writer, (xukni)(object)value);
                return;
            }
            if (value.GetType() == typeof(iymny))
            {
                eyyif.oyzhx(writer, (iymny)(object)value);
                return;
            }
            if (value.GetType() == typeof(jofoh))
            {
                vheeb.covtz(writer, (jofoh)(object)value);
                return;
            }
            // The casts can't be shared: each branch needs its concrete enum type at compile time
            // so the matching typed overload is chosen, which is why the chain is written out per
            // type.
            if (value.GetType() == typeof(bmxer))
            {
                zzvec.bikss(writer, (bmxer)(object)value);
                return;
            }
            if (value.GetType() == typeof(ymvwv))
            {
                qzbst.sbdpl(writer, (ymvwv)(object)value);
                return;
            }
            if (value.GetType() == typeof(fttok))
            {
                iakvx.kldgb(writer, (fttok)(object)value);
                return;
            }
            if (value.GetType() == typeof(dyfcd))
            {
                lvgmt.itlrx(writer, (dyfcd)(object)value);
                return;
            }
            if (value.GetType() == typeof(jcihr))
            {
                yrwhi.llvgh(writer, (jcihr)(object)value);
                return;
            }
            if (value.GetType() == typeof(sukip))
            {
                mnkpp.fedvg(writer, (sukip)(object)value);
                return;
            }
            if (value.GetType() == typeof(cpsgx))
            {
                wbxgg.iziuc(writer, (cpsgx)(object)value);
                return;
            }
            if (value.GetType() == typeof(cobxb))
            {
                ndohm.jpoii(writer, (cobxb)(object)value);
                return;
            }
            if (value.GetType() == typeof(nbirg))
            {
                fitdw.hlyvg(writer, (nbirg)(object)value);
                return;
            }
            if (value.GetType() == typeof(duhtv))
            {
                zijhr.mgmsz(writer, (duhtv)(object)value);
                return;
            }
            if (value.GetType() == typeof(akoyu))
            {
                kwodb.bcxkg(writer, (akoyu)(object)value);
                return;
            }
            // Position 89: gziud values pay 88 failed comparisons; types placed earlier in the
            // chain are dispatched more cheaply.
            if (value.GetType() == typeof(gziud))
            {
                ojqdu.jjlsw(writer, (gziud)(object)value);
                return;
            }
            if (value.GetType() == typeof(dafej))
            {
                lfspg.fhyht(writer, (dafej)(object)value);
                return;
            }
            if (value.GetType() == typeof(qfvto))
            {
                lcmru.alkua(writer, (qfvto)(object)value);
                return;
            }
            if (value.GetType() == typeof(iptpk))
            {
                arbaz.qhgff(writer, (iptpk)(object)value);
                return;
            }
            if (value.GetType() == typeof(elooo))
            {
                oqokf.nouny(writer, (elooo)(object)value);
                return;
            }
            if (value.GetType() == typeof(etdbl))
            {
                nnivl.whsfd(writer, (etdbl)(object)value);
                return;
            }
            if (value.GetType() == typeof(fbtjq))
            {
                qpvrg.ddcrq(writer, (fbtjq)(object)value);
                return;
            }
            if (value.GetType() == typeof(ptnjw))
            {
                ojmlc.jqzsd(writer, (ptnjw)(object)value);
                return;
            }
            if (value.GetType() == typeof(dpesl))
            {
                jcdnm.iwkau(writer, (dpesl)(object)value);
                return;
            }
            if (value.GetType() == typeof(cefto))
            {
                dodwt.iolcm(writer, (cefto)(object)value);
                return;
            }
            if (value.GetType() == typeof(qhnak))
            {
                mcfub.rcwxn(writer, (qhnak)(object)value);
                return;
            }
            // Reordering branches is allowed as long as each type stays paired with its own
            // method, since the tests are mutually exclusive; only the number of comparisons
            // changes.
            if (value.GetType() == typeof(myohq))
            {
                muppj.gpvdy(writer, (myohq)(object)value);
                return;
            }
            if (value.GetType() == typeof(ygiuz))
            {
                qdimg.tghmy(writer, (ygiuz)(object)value);
                return;
            }
            if (value.GetType() == typeof(ilqqt))
            {
                zwbwk.duxpc(writer, (ilqqt)(object)value);
                return;
            }
            if (value.GetType() == typeof(tmwzs))
            {
                qneqq.epfzr(writer, (tmwzs)(object)value);
                return;
            }
            if (value.GetType() == typeof(rbdrw))
            {
                tpmeq.btbel(writer, (rbdrw)(object)value);
                return;
            }
            if (value.GetType() == typeof(yxcuf))
            {
                mmciz.pynxd(writer, (yxcuf)(object)value);
                return;
            }
            if (value.GetType() == typeof(hzxxk))
            {
                kcati.goiqp(writer, (hzxxk)(object)value);
                return;
            }
            if (value.GetType() == typeof(ygkwv))
            {
                yuowd.sqvkb(writer, (ygkwv)(object)value);
                return;
            }
            if (value.GetType() == typeof(migwd))
            {
                pipwm.xssun(writer, (migwd)(object)value);
                return;
            }
            if (value.GetType() == typeof(udnam))
            {
                sxvwi.egkew(writer, (udnam)(object)value);
                return;
            }
            if (value.GetType() == typeof(hscxp))
            {
                dpmnv.lstqm(writer, (hscxp)(object)value);
                return;
            }
            if (value.GetType() == typeof(wzgxw))
            {
                lvghz.vmkhu(writer, (wzgxw)(object)value);
                return;
            }
            if (value.GetType() == typeof(wzbdl))
            {
                kswet.gcqjg(writer, (wzbdl)(object)value);
                return;
            }
            if (value.GetType() == typeof(jumhl))
            {
                rhnin.ujowc(writer, (jumhl)(object)value);
                return;
            }
            // Position 114: niolo is matched after 113 type tests.
            if (value.GetType() == typeof(niolo))
            {
                gdpuq.tmaie(writer, (niolo)(object)value);
                return;
            }
            if (value.GetType() == typeof(gfizm))
            {
                adebi.zwtli(writer, (gfizm)(object)value);
                return;
            }
            if (value.GetType() == typeof(ddzxr))
            {
                arrvx.ljxfh(writer, (ddzxr)(object)value);
                return;
            }
            if (value.GetType() == typeof(xkelm))
            {
                dixld.clfoa(writer, (xkelm)(object)value);
                return;
            }
            if (value.GetType() == typeof(bpunp))
            {
                gbrsj.oknot(writer, (bpunp)(object)value);
                return;
            }
            if (value.GetType() == typeof(ccxqm))
            {
                sjmhg.oqfas(writer, (ccxqm)(object)value);
                return;
            }
            if (value.GetType() == typeof(riwdt))
            {
                umxzi.iczty(writer, (riwdt)(object)value);
                return;
            }
            if (value.GetType() == typeof(npipc))
            {
                qmgzh.gcjmo(writer, (npipc)(object)value);
                return;
            }
            if (value.GetType() == typeof(pibeh))
            {
                zwrpw.worwg(writer, (pibeh)(object)value);
                return;
            }
            // Only the runtime type decides the branch, never the numeric value, so two ewwje
            // values that differ in value both end up here.
            if (value.GetType() == typeof(ewwje))
            {
                koues.uawzc(writer, (ewwje)(object)value);
                return;
            }
            if (value.GetType() == typeof(hrzou))
            {
                bizrq.exwcr(writer, (hrzou)(object)value);
                return;
            }
            if (value.GetType() == typeof(miizg))
            {
                bfpms.zgvri(writer, (miizg)(object)value);
                return;
            }
            if (value.GetType() == typeof(vwbsr))
            {
                xmfql.efotz(writer, (vwbsr)(object)value);
                return;
            }
            if (value.GetType() == typeof(zgrmy))
            {
                voijd.njafx(writer, (zgrmy)(object)value);
                return;
            }
            // Last test, position 128: an rmljd value is dispatched only after 127 failed
            // comparisons. If this test also fails, control reaches the end of the method, and the
            // call returns with nothing written and no error raised.
            if (value.GetType() == typeof(rmljd))
            {
                // Like every other branch, this one returns right after the call. Here it is the
                // last statement before the method's end anyway, so it changes no behavior.
                chkor.uzqfc(writer, (rmljd)(object)value);
                return;
            }
        }
    }
}
