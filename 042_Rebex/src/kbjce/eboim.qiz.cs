/*
 * Writes an enum value to an XmlWriter by finding which enum type the boxed value really is and
 * handing it to a static method for that type. Write takes the value as System.Enum and compares
 * its runtime type against a fixed chain of typeof checks, one branch per enum type. The first
 * match casts the value back to its own enum type and passes it, together with the same writer, to
 * that type's method. If no branch matches, nothing is written and no error is raised. The class
 * keeps no state, so calls are independent and need no particular order.
 */
using System;
using System.Xml;
namespace kbjce
{
    /// <summary>
    /// Internal and purely static, so it is reachable only inside this assembly and is never
    /// instantiated for its behaviour; all work happens in the single Write method.
    /// </summary>
    internal class EnumValueSerializer
    {
        /// <summary>
        /// Requires a non-null value: the first branch calls value.GetType(), which throws
        /// NullReferenceException on null before any writer is chosen. The writer is not checked
        /// here and is passed on as given, so any check on it is left to the chosen method. Returns
        /// nothing, and the caller cannot tell whether a branch matched.
        /// </summary>
        public static void Write(XmlWriter writer, Enum value)
        {
            // Compares exact Type objects with ==. Enums are sealed value types, so this gives the
            // same result as an is-check. For example, a boxed dsskf value has GetType() equal to
            // typeof(dsskf) and takes this branch, while a value of any other enum type fails here
            // and moves on to the next comparison.
            if (value.GetType() == typeof(dsskf))
            {
                // The inner (Enum) cast is a reference conversion to the parameter's own type and
                // changes nothing. The outer cast unboxes to dsskf, which needs the boxed object
                // to be exactly that enum type, and the check just above guarantees it. The writer
                // is handed over at whatever position the caller left it.
                zojxx.tjgvj(writer, (dsskf)(Enum)value);
            }
            else if (value.GetType() == typeof(sljlo))
            {
                // Each branch follows one pattern: match the exact type, unbox to it, and call
                // that type's static method with the shared writer. Any numeric value stored in
                // the enum is passed through unchanged, including values with no named member or
                // combined bit flags. How such values are written is decided by the callee.
                clxta.skxea(writer, (sljlo)(Enum)value);
            }
            else if (value.GetType() == typeof(ttnqy))
            {
                // GetType() is evaluated again for every comparison. It returns the same Type
                // instance for the same value each time, so the repeated calls do not change which
                // branch is chosen.
                wrdcg.tlbqh(writer, (ttnqy)(Enum)value);
            }
            else if (value.GetType() == typeof(wogpd))
            {
                dlvmc.toklw(writer, (wogpd)(Enum)value);
            }
            else if (value.GetType() == typeof(vzspe))
            {
                cksrh.ncttd(writer, (vzspe)(Enum)value);
            }
            else if (value.GetType() == typeof(ahtih))
            {
                ywmcb.yudgf(writer, (ahtih)(Enum)value);
            }
            else if (value.GetType() == typeof(exekw))
            {
                dffmx.yljcd(writer, (exekw)(Enum)value);
            }
            else if (value.GetType() == typeof(xphsl))
            {
                // A boxed nullable enum that holds a value boxes to the underlying enum, so, for
                // example, an xphsl? with a value reaches this branch like a plain xphsl. A
                // nullable without a value boxes to null and fails at the first GetType call
                // instead.
                irmrm.kmysu(writer, (xphsl)(Enum)value);
            }
            else if (value.GetType() == typeof(ofmjb))
            {
                eheto.gbsfi(writer, (ofmjb)(Enum)value);
            }
            else if (value.GetType() == typeof(szezx))
            {
                usprg.drmyk(writer, (szezx)(Enum)value);
            }
            else if (value.GetType() == typeof(uoxix))
            {
                amhzk.paixd(writer, (uoxix)(Enum)value);
            }
            else if (value.GetType() == typeof(bdyld))
            {
                gnmsk.zbnvn(writer, (bdyld)(Enum)value);
            }
            else if (value.GetType() == typeof(navid))
            {
                iswyk.nhzzz(writer, (navid)(Enum)value);
            }
            else if (value.GetType() == typeof(iwjam))
            {
                iutya.opphf(writer, (iwjam)(Enum)value);
            }
            else if (value.GetType() == typeof(lhdfi))
            {
                jxtsf.rxqbx(writer, (lhdfi)(Enum)value);
            }
            else if (value.GetType() == typeof(yvpsb))
            {
                aqhfl.lijul(writer, (yvpsb)(Enum)value);
            }
            else if (value.GetType() == typeof(adfws))
            {
                vxmpl.dvwtx(writer, (adfws)(Enum)value);
            }
            else if (value.GetType() == typeof(ixfwr))
            {
                gckuy.bkidl(writer, (ixfwr)(Enum)value);
            }
            else if (value.GetType() == typeof(scpig))
            {
                tyxwm.aesdc(writer, (scpig)(Enum)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // The cast uses the same fully qualified name as the check, so unboxing targets
                // exactly the type that was matched; if the two names pointed at different types,
                // unboxing would throw InvalidCastException.
                zmheh.tbgle(writer, (Rebex.Exchange.SensitivityChoicesType)(Enum)value);
            }
            else if (value.GetType() == typeof(dbuqk))
            {
                bvrxf.nswni(writer, (dbuqk)(Enum)value);
            }
            else if (value.GetType() == typeof(eptkx))
            {
                njahz.tmzgl(writer, (eptkx)(Enum)value);
            }
            else if (value.GetType() == typeof(yublh))
            {
                lcgpc.kcbop(writer, (yublh)(Enum)value);
            }
            else if (value.GetType() == typeof(ilruu))
            {
                knjdb.wgevf(writer, (ilruu)(Enum)value);
            }
            else if (value.GetType() == typeof(ansnd))
            {
                jmmyw.efugm(writer, (ansnd)(Enum)value);
            }
            else if (value.GetType() == typeof(dodtd))
            {
                wdqvy.exshd(writer, (dodtd)(Enum)value);
            }
            else if (value.GetType() == typeof(xczxn))
            {
                endue.dbonl(writer, (xczxn)(Enum)value);
            }
            else if (value.GetType() == typeof(betuz))
            {
                fauqt.bxbol(writer, (betuz)(Enum)value);
            }
            else if (value.GetType() == typeof(bmrxj))
            {
                lzmpr.gfkig(writer, (bmrxj)(Enum)value);
            }
            else if (value.GetType() == typeof(uhwjy))
            {
                tyhfy.epyot(writer, (uhwjy)(Enum)value);
            }
            else if (value.GetType() == typeof(xdvyy))
            {
                ajeqw.tfraj(writer, (xdvyy)(Enum)value);
            }
            else if (value.GetType() == typeof(jrvcs))
            {
                lpeyz.prohn(writer, (jrvcs)(Enum)value);
            }
            else if (value.GetType() == typeof(rwinp))
            {
                ttsax.hovcn(writer, (rwinp)(Enum)value);
            }
            else if (value.GetType() == typeof(ttdtp))
            {
                otpej.aldvf(writer, (ttdtp)(Enum)value);
            }
            else if (value.GetType() == typeof(oczkz))
            {
                odzph.nsjlr(writer, (oczkz)(Enum)value);
            }
            else if (value.GetType() == typeof(jbopl))
            {
                bytof.egmiy(writer, (jbopl)(Enum)value);
            }
            else if (value.GetType() == typeof(qthdg))
            {
                ytlhl.sajmn(writer, (qthdg)(Enum)value);
            }
            else if (value.GetType() == typeof(jtykb))
            {
                holot.edbvk(writer, (jtykb)(Enum)value);
            }
            else if (value.GetType() == typeof(syder))
            {
                aowbn.helwt(writer, (syder)(Enum)value);
            }
            else if (value.GetType() == typeof(nctfa))
            {
                pkwgz.sphnq(writer, (nctfa)(Enum)value);
            }
            else if (value.GetType() == typeof(zyvny))
            {
                rfmqo.nzlhp(writer, (zyvny)(Enum)value);
            }
            else if (value.GetType() == typeof(ctobs))
            {
                sqkim.wgepn(writer, (ctobs)(Enum)value);
            }
            else if (value.GetType() == typeof(daqkr))
            {
                filnj.xrfmu(writer, (daqkr)(Enum)value);
            }
            else if (value.GetType() == typeof(vjdst))
            {
                iyzrr.exxla(writer, (vjdst)(Enum)value);
            }
            else if (value.GetType() == typeof(ujpsx))
            {
                ofiub.lqmke(writer, (ujpsx)(Enum)value);
            }
            else if (value.GetType() == typeof(xlwgn))
            {
                ouieq.klqya(writer, (xlwgn)(Enum)value);
            }
            else if (value.GetType() == typeof(appwd))
            {
                kskpr.pwipy(writer, (appwd)(Enum)value);
            }
            else if (value.GetType() == typeof(fozzp))
            {
                lprhm.eozng(writer, (fozzp)(Enum)value);
            }
            else if (value.GetType() == typeof(pimiy))
            {
                gkdpu.zsvfo(writer, (pimiy)(Enum)value);
            }
            else if (value.GetType() == typeof(blemm))
            {
                dskgu.qottt(writer, (blemm)(Enum)value);
            }
            else if (value.GetType() == typeof(heywj))
            {
                jxitl.gkxfr(writer, (heywj)(Enum)value);
            }
            else if (value.GetType() == typeof(zkyim))
            {
                meppy.hmlwy(writer, (zkyim)(Enum)value);
            }
            else if (value.GetType() == typeof(maxho))
            {
                bdtqc.vowrg(writer, (maxho)(Enum)value);
            }
            else if (value.GetType() == typeof(emxbz))
            {
                ixxgb.wrqms(writer, (emxbz)(Enum)value);
            }
            else if (value.GetType() == typeof(zxaqf))
            {
                ydgdd.kmqir(writer, (zxaqf)(Enum)value);
            }
            else if (value.GetType() == typeof(kpclp))
            {
                xaymd.ejndd(writer, (kpclp)(Enum)value);
            }
            else if (value.GetType() == typeof(tmrwe))
            {
                uscsd.eegmh(writer, (tmrwe)(Enum)value);
            }
            else if (value.GetType() == typeof(vcxok))
            {
                kttgm.lwuqu(writer, (vcxok)(Enum)value);
            }
            else if (value.GetType() == typeof(qrrmw))
            {
                qnatt.pkbzj(writer, (qrrmw)(Enum)value);
            }
            else if (value.GetType() == typeof(bompi))
            {
                xgfwa.bcasn(writer, (bompi)(Enum)value);
            }
            else if (value.GetType() == typeof(cxnbo))
            {
                idety.jphzk(writer, (cxnbo)(Enum)value);
            }
            else if (value.GetType() == typeof(kzadw))
            {
                kljvt.fqdyc(writer, (kzadw)(Enum)value);
            }
            else if (value.GetType() == typeof(upxyn))
            {
                // To support another enum type, add one more else-if with its own typeof and
                // matching cast; without a branch, values of that type fall through and are
                // silently not written.
                bdtwl.wqbwz(writer, (upxyn)(Enum)value);
            }
            else if (value.GetType() == typeof(uuidk))
            {
                oixck.pyxdq(writer, (uuidk)(Enum)value);
            }
            else if (value.GetType() == typeof(miubi))
            {
                xdwwp.zmtjg(writer, (miubi)(Enum)value);
            }
            else if (value.GetType() == typeof(qqnxe))
            {
                vpulp.fssep(writer, (qqnxe)(Enum)value);
            }
            else if (value.GetType() == typeof(eoduf))
            {
                vorlw.oadrs(writer, (eoduf)(Enum)value);
            }
            else if (value.GetType() == typeof(ogbcr))
            {
                dcynx.orcmu(writer, (ogbcr)(Enum)value);
            }
            else if (value.GetType() == typeof(alylk))
            {
                whxia.fkymn(writer, (alylk)(Enum)value);
            }
            else if (value.GetType() == typeof(dmjgk))
            {
                pkcnn.uzxvx(writer, (dmjgk)(Enum)value);
            }
            else if (value.GetType() == typeof(bshxn))
            {
                qzuaq.huqhh(writer, (bshxn)(Enum)value);
            }
            else if (value.GetType() == typeof(ahauz))
            {
                mrimh.osrrn(writer, (ahauz)(Enum)value);
            }
            else if (value.GetType() == typeof(fnftv))
            {
                mjkxq.hosug(writer, (fnftv)(Enum)value);
            }
            else if (value.GetType() == typeof(hlryo))
            {
                tplcr.uwozl(writer, (hlryo)(Enum)value);
            }
            else if (value.GetType() == typeof(jecqd))
            {
                ividr.sndae(writer, (jecqd)(Enum)value);
            }
            else if (value.GetType() == typeof(tlkpx))
            {
                rogfo.omwyq(writer, (tlkpx)(Enum)value);
            }
            else if (value.GetType() == typeof(akcsp))
            {
                igbct.kqwds(writer, (akcsp)(Enum)value);
            }
            else if (value.GetType() == typeof(dvsrj))
            {
                yqywx.cqxoa(writer, (dvsrj)(Enum)value);
            }
            else if (value.GetType() == typeof(fitop))
            {
                vvvwr.xypjo(writer, (fitop)(Enum)value);
            }
            else if (value.GetType() == typeof(pbemn))
            {
                ahdbb.alsjo(writer, (pbemn)(Enum)value);
            }
            else if (value.GetType() == typeof(mabsq))
            {
                ajbui.xefrf(writer, (mabsq)(Enum)value);
            }
            else if (value.GetType() == typeof(rsvfm))
            {
                smdug.cnioh(writer, (rsvfm)(Enum)value);
            }
            else if (value.GetType() == typeof(anclj))
            {
                ggbbs.mepyq(writer, (anclj)(Enum)value);
            }
            else if (value.GetType() == typeof(zpual))
            {
                bzobt.pnkue(writer, (zpual)(Enum)value);
            }
            else if (value.GetType() == typeof(jrjuk))
            {
                kbcpd.vljef(writer, (jrjuk)(Enum)value);
            }
            else if (value.GetType() == typeof(tcceu))
            {
                cwuxc.dzkai(writer, (tcceu)(Enum)value);
            }
            else if (value.GetType() == typeof(owhhj))
            {
                qybtk.ocrii(writer, (owhhj)(Enum)value);
            }
            else if (value.GetType() == typeof(lggwk))
            {
                ereaq.agbwq(writer, (lggwk)(Enum)value);
            }
            else if (value.GetType() == typeof(xpwpl))
            {
                kymxr.aqswm(writer, (xpwpl)(Enum)value);
            }
            else if (value.GetType() == typeof(rdvgr))
            {
                yblzu.nxqap(writer, (rdvgr)(Enum)value);
            }
            else if (value.GetType() == typeof(mxqgi))
            {
                pqjmg.hpulu(writer, (mxqgi)(Enum)value);
            }
            else if (value.GetType() == typeof(oixdr))
            {
                gxizv.rdarg(writer, (oixdr)(Enum)value);
            }
            else if (value.GetType() == typeof(gpnij))
            {
                snrxn.kanwb(writer, (gpnij)(Enum)value);
            }
            else if (value.GetType() == typeof(wnejt))
            {
                hvkzs.ccbzr(writer, (wnejt)(Enum)value);
            }
            else if (value.GetType() == typeof(cpmth))
            {
                cyqrf.ydovv(writer, (cpmth)(Enum)value);
            }
            else if (value.GetType() == typeof(xhfru))
            {
                yiiba.ohngm(writer, (xhfru)(Enum)value);
            }
            else if (value.GetType() == typeof(kvgqc))
            {
                tochy.gmqft(writer, (kvgqc)(Enum)value);
            }
            else if (value.GetType() == typeof(cascu))
            {
                // Branches in this part of the chain behave exactly like the first one. Moving a
                // branch up or down changes only how many comparisons precede it, not the output
                // for any value.
                lumbx.uzfbs(writer, (cascu)(Enum)value);
            }
            else if (value.GetType() == typeof(xvohc))
            {
                ioxpq.digwa(writer, (xvohc)(Enum)value);
            }
            else if (value.GetType() == typeof(nxrac))
            {
                elags.fkaah(writer, (nxrac)(Enum)value);
            }
            else if (value.GetType() == typeof(uwlus))
            {
                rccfz.wlqsi(writer, (uwlus)(Enum)value);
            }
            else if (value.GetType() == typeof(myxbg))
            {
                fbsnc.unfci(writer, (myxbg)(Enum)value);
            }
            else if (value.GetType() == typeof(pqtye))
            {
                moabd.mtjdo(writer, (pqtye)(Enum)value);
            }
            else if (value.GetType() == typeof(rfqsl))
            {
                rfelk.xrbev(writer, (rfqsl)(Enum)value);
            }
            else if (value.GetType() == typeof(nmacp))
            {
                ipgib.vlmgq(writer, (nmacp)(Enum)value);
            }
            else if (value.GetType() == typeof(ojdrl))
            {
                wlklz.smugx(writer, (ojdrl)(Enum)value);
            }
            else if (value.GetType() == typeof(scocd))
            {
                ermzw.chbdn(writer, (scocd)(Enum)value);
            }
            else if (value.GetType() == typeof(irdlj))
            {
                euarg.zwzuo(writer, (irdlj)(Enum)value);
            }
            else if (value.GetType() == typeof(qjbfc))
            {
                vyvnd.jzcpa(writer, (qjbfc)(Enum)value);
            }
            else if (value.GetType() == typeof(kxyja))
            {
                jqber.nfqdg(writer, (kxyja)(Enum)value);
            }
            else if (value.GetType() == typeof(fstnq))
            {
                luclf.chqde(writer, (fstnq)(Enum)value);
            }
            else if (value.GetType() == typeof(cbvaz))
            {
                frrqu.mnsla(writer, (cbvaz)(Enum)value);
            }
            else if (value.GetType() == typeof(njbhf))
            {
                twrfd.xhmbt(writer, (njbhf)(Enum)value);
            }
            else if (value.GetType() == typeof(sqzfy))
            {
                stzbn.ijcqh(writer, (sqzfy)(Enum)value);
            }
            else if (value.GetType() == typeof(tvtmo))
            {
                fvamu.akwvq(writer, (tvtmo)(Enum)value);
            }
            else if (value.GetType() == typeof(bnahe))
            {
                wmzwl.afxkt(writer, (bnahe)(Enum)value);
            }
            else if (value.GetType() == typeof(mzhnt))
            {
                pukei.torav(writer, (mzhnt)(Enum)value);
            }
            else if (value.GetType() == typeof(fgzzd))
            {
                wdwla.aylyl(writer, (fgzzd)(Enum)value);
            }
            else if (value.GetType() == typeof(qlnsm))
            {
                gerve.khjbc(writer, (qlnsm)(Enum)value);
            }
            else if (value.GetType() == typeof(qwebe))
            {
                cxjhj.ttugz(writer, (qwebe)(Enum)value);
            }
            else if (value.GetType() == typeof(oqlvr))
            {
                glmzl.cuiqr(writer, (oqlvr)(Enum)value);
            }
            else if (value.GetType() == typeof(rzjzk))
            {
                wsewp.cwarn(writer, (rzjzk)(Enum)value);
            }
            else if (value.GetType() == typeof(kwzvr))
            {
                weqjo.ohwqk(writer, (kwzvr)(Enum)value);
            }
            else if (value.GetType() == typeof(dxqcb))
            {
                sllso.zsrxd(writer, (dxqcb)(Enum)value);
            }
            else if (value.GetType() == typeof(jdldu))
            {
                rltua.qsrrn(writer, (jdldu)(Enum)value);
            }
            else if (value.GetType() == typeof(vjswn))
            {
                dhlhf.aftjf(writer, (vjswn)(Enum)value);
            }
            else if (value.GetType() == typeof(lzitw))
            {
                ydqxs.yxjar(writer, (lzitw)(Enum)value);
            }
            else if (value.GetType() == typeof(mjdrr))
            {
                // There is no final else. A value whose enum type appears in none of the 128
                // branches leaves the method without writing anything and without throwing, so the
                // writer stays exactly as the caller left it.
                fgcyq.qebhk(writer, (mjdrr)(Enum)value);
            }
        }
    }
}
