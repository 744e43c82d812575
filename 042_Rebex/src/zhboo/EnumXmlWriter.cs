/*
 * Writes a boxed enum value to an XmlWriter by finding its concrete enum type in a fixed chain of
 * type checks and handing the unboxed value to the static writer method paired with that type.
 * Each branch compares the runtime type, casts the value back to that enum, calls one helper with
 * the caller's writer, and returns at once, so at most one helper runs per call. No state is kept
 * between calls. A value whose type has no branch falls off the end, and nothing is written.
 */
using System;
using System.Xml;
namespace zhboo
{
    /// <summary>
    /// Holds no fields and no instance members, so nothing is shared between calls except the
    /// writer the caller passes in; the only entry point is the static method below.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// The value must not be null, because its type is read before any branch runs. The writer
        /// is passed unchanged to the chosen helper, and this method neither checks, flushes nor
        /// closes it.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // GetType on a boxed enum returns the concrete enum type, never System.Enum itself, so
            // it can be compared against each typeof below. A null value throws
            // NullReferenceException here, before any helper is reached.
            var type = value.GetType();

            // Comparison is by exact Type equality, not assignability; because enum types cannot
            // be derived from, the two would agree anyway. The underlying numeric type plays no
            // part, so a boxed int holding the same number never matches an enum branch.
            if (type == typeof(mkbyv))
            {
                // The cast through object unboxes the value to its own enum type. Since the
                // runtime type was just confirmed equal, this unbox cannot throw
                // InvalidCastException. The helper gets the typed value and the same writer.
                vkmsz.rzfzd(writer, (mkbyv)(object)value);
                // Returning here stops the search, so a value is written by exactly one helper.
                // Without the return, the remaining comparisons would still run and fail, which
                // only costs time.
                return;
            }
            if (type == typeof(hztpr))
            {
                mbtvs.gahhp(writer, (hztpr)(object)value);
                return;
            }
            // Worked example: a value of type pqbpe fails the comparisons against mkbyv and hztpr,
            // matches here on the third test, calls timvl.zpzby once, and returns without reaching
            // any later branch.
            if (type == typeof(pqbpe))
            {
                timvl.zpzby(writer, (pqbpe)(object)value);
                return;
            }
            if (type == typeof(sttzm))
            {
                lopuc.vfxdn(writer, (sttzm)(object)value);
                return;
            }
            if (type == typeof(atdnl))
            {
                lhmtl.zjtso(writer, (atdnl)(object)value);
                return;
            }
            if (type == typeof(rofvq))
            {
                rqmtv.wytda(writer, (rofvq)(object)value);
                return;
            }
            if (type == typeof(awlyt))
            {
                orgbp.qfphp(writer, (awlyt)(object)value);
                return;
            }
            if (type == typeof(otcak))
            {
                bmgbj.fsvsi(writer, (otcak)(object)value);
                return;
            }
            // The branch is chosen by type alone, so any numeric value of petqj, including one
            // that matches no named member, reaches the same helper. How such a value appears in
            // the XML is decided by the helper.
            if (type == typeof(petqj))
            {
                necaj.iwwuq(writer, (petqj)(object)value);
                return;
            }
            if (type == typeof(gdpre))
            {
                tgtae.kvpat(writer, (gdpre)(object)value);
                return;
            }
            if (type == typeof(ampeo))
            {
                jotwm.wrfny(writer, (ampeo)(object)value);
                return;
            }
            if (type == typeof(sxzqw))
            {
                epbvm.revjx(writer, (sxzqw)(object)value);
                return;
            }
            if (type == typeof(nxjeo))
            {
                cmezh.wgdhr(writer, (nxjeo)(object)value);
                return;
            }
            if (type == typeof(rfrul))
            {
                tgwim.hxqwx(writer, (rfrul)(object)value);
                return;
            }
            if (type == typeof(pzjkn))
            {
                imitw.rfmdq(writer, (pzjkn)(object)value);
                return;
            }
            if (type == typeof(jqmbm))
            {
                zlcxw.xlrmy(writer, (jqmbm)(object)value);
                return;
            }
            if (type == typeof(pbncu))
            {
                hvyab.tjege(writer, (pbncu)(object)value);
                return;
            }
            if (type == typeof(upipy))
            {
                giikq.uobek(writer, (upipy)(object)value);
                return;
            }
            if (type == typeof(edvom))
            {
                kjkqi.siada(writer, (edvom)(object)value);
                return;
            }
            // This type is written with its full Rebex.Exchange namespace because it is declared
            // outside zhboo, unlike the short names around it. It is otherwise handled the same
            // way as every other branch.
            if (type == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                vjjmu.puydt(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            // Checks run strictly top to bottom, and each one costs a single Type comparison. A
            // type near the end of the chain therefore pays for every earlier failed test before
            // its helper is called.
            if (type == typeof(uzjjj))
            {
                hnqyo.qvqfg(writer, (uzjjj)(object)value);
                return;
            }
            if (type == typeof(seueb))
            {
                qeacz.nhmyb(writer, (seueb)(object)value);
                return;
            }
            if (type == typeof(lszld))
            {
                mlxdi.ltiyl(writer, (lszld)(object)value);
                return;
            }
            if (type == typeof(iypvz))
            {
                yular.bdmqo(writer, (iypvz)(object)value);
                return;
            }
            if (type == typeof(jjszl))
            {
                niqes.pstfu(writer, (jjszl)(object)value);
                return;
            }
            if (type == typeof(kdqbi))
            {
                nimbr.uvtgw(writer, (kdqbi)(object)value);
                return;
            }
            if (type == typeof(ehguy))
            {
                tvzzi.frzfb(writer, (ehguy)(object)value);
                return;
            }
            if (type == typeof(iehbd))
            {
                amjzz.rfsju(writer, (iehbd)(object)value);
                return;
            }
            if (type == typeof(mhvzu))
            {
                dpevl.ctyck(writer, (mhvzu)(object)value);
                return;
            }
            if (type == typeof(xnibn))
            {
                ozdda.esdkk(writer, (xnibn)(object)value);
                return;
            }
            if (type == typeof(bfcnw))
            {
                qiswk.rvrmu(writer, (bfcnw)(object)value);
                return;
            }
            if (type == typeof(imhsa))
            {
                ezzax.jestk(writer, (imhsa)(object)value);
                return;
            }
            // The order of branches affects only how fast a type is found, not what is written, as
            // long as each enum type appears once. If a type were listed twice, only its first
            // branch could ever run.
            if (type == typeof(yjoig))
            {
                iwknp.hemhv(writer, (yjoig)(object)value);
                return;
            }
            if (type == typeof(luekn))
            {
                dpiue.qkxfe(writer, (luekn)(object)value);
                return;
            }
            if (type == typeof(guhxq))
            {
                nepnk.xofys(writer, (guhxq)(object)value);
                return;
            }
            if (type == typeof(hvqjq))
            {
                txiwj.koekb(writer, (hvqjq)(object)value);
                return;
            }
            if (type == typeof(ugqqe))
            {
                vnbyd.wgefj(writer, (ugqqe)(object)value);
                return;
            }
            if (type == typeof(hbtdv))
            {
                krjan.avtnc(writer, (hbtdv)(object)value);
                return;
            }
            if (type == typeof(qxakz))
            {
                dfteb.jvlwj(writer, (qxakz)(object)value);
                return;
            }
            if (type == typeof(gdmjz))
            {
                ldxmv.zbxei(writer, (gdmjz)(object)value);
                return;
            }
            if (type == typeof(hhcwr))
            {
                zyejs.vehpb(writer, (hhcwr)(object)value);
                return;
            }
            if (type == typeof(krtkw))
            {
                ojjea.clzkd(writer, (krtkw)(object)value);
                return;
            }
            if (type == typeof(xhlwr))
            {
                pzscu.xroga(writer, (xhlwr)(object)value);
                return;
            }
            if (type == typeof(jndjc))
            {
                utjlq.uqbme(writer, (jndjc)(object)value);
                return;
            }
            if (type == typeof(nnuin))
            {
                vhail.dzioz(writer, (nnuin)(object)value);
                return;
            }
            if (type == typeof(jaemc))
            {
                skfim.hcelx(writer, (jaemc)(object)value);
                return;
            }
            if (type == typeof(inuce))
            {
                kfjwn.epltp(writer, (inuce)(object)value);
                return;
            }
            // Exceptions thrown inside a helper are not caught here, so they reach the caller
            // directly. Whatever the helper had already written to the writer before the exception
            // stays there.
            if (type == typeof(rxjhr))
            {
                liyfd.qnkpx(writer, (rxjhr)(object)value);
                return;
            }
            if (type == typeof(pvtvs))
            {
                vxfwu.rxvka(writer, (pvtvs)(object)value);
                return;
            }
            if (type == typeof(sgfme))
            {
                dqxxf.ruaoo(writer, (sgfme)(object)value);
                return;
            }
            if (type == typeof(ikimn))
            {
                nbzbb.dghet(writer, (ikimn)(object)value);
                return;
            }
            if (type == typeof(esxwp))
            {
                euvca.dlppv(writer, (esxwp)(object)value);
                return;
            }
            if (type == typeof(thlzu))
            {
                mnapo.udnas(writer, (thlzu)(object)value);
                return;
            }
            if (type == typeof(sowtd))
            {
                eykrn.yajmh(writer, (sowtd)(object)value);
                return;
            }
            if (type == typeof(tvpxi))
            {
                dqlxe.tzrmu(writer, (tvpxi)(object)value);
                return;
            }
            if (type == typeof(lsqvp))
            {
                xtjkj.onzsl(writer, (lsqvp)(object)value);
                return;
            }
            if (type == typeof(zoqxi))
            {
                idbxj.ipuqi(writer, (zoqxi)(object)value);
                return;
            }
            if (type == typeof(pbvep))
            {
                nvvkf.lremr(writer, (pbvep)(object)value);
                return;
            }
            if (type == typeof(rmitd))
            {
                mestf.wirqt(writer, (rmitd)(object)value);
                return;
            }
            if (type == typeof(bmeua))
            {
                pynpt.kxwjb(writer, (bmeua)(object)value);
                return;
            }
            if (type == typeof(ielxk))
            {
                hpnqg.hjcjb(writer, (ielxk)(object)value);
                return;
            }
            if (type == typeof(aqrxt))
            {
                rbkmb.lnham(writer, (aqrxt)(object)value);
                return;
            }
            // Each helper is a separate static method on its own class, so changing how one enum
            // is written means editing that helper, not this chain. This method only decides which
            // helper runs.
            if (type == typeof(hgbig))
            {
                gxptz.obwzb(writer, (hgbig)(object)value);
                return;
            }
            if (type == typeof(zuyfe))
            {
                eyknr.hqvlg(writer, (zuyfe)(object)value);
                return;
            }
            if (type == typeof(wdiuq))
            {
                enqnn.tcqqg(writer, (wdiuq)(object)value);
                return;
            }
            if (type == typeof(yyhlx))
            {
                egfpi.gebno(writer, (yyhlx)(object)value);
                return;
            }
            if (type == typeof(ujvjc))
            {
                ycxce.akqyx(writer, (ujvjc)(object)value);
                return;
            }
            if (type == typeof(gvumv))
            {
                lyhas.cwfru(writer, (gvumv)(object)value);
                return;
            }
            if (type == typeof(tqamv))
            {
                ugyjs.pflkl(writer, (tqamv)(object)value);
                return;
            }
            if (type == typeof(exiks))
            {
                wjtue.abnno(writer, (exiks)(object)value);
                return;
            }
            if (type == typeof(osbzk))
            {
                cclmh.rqaqo(writer, (osbzk)(object)value);
                return;
            }
            if (type == typeof(tegxj))
            {
                ouopy.nkitj(writer, (tegxj)(object)value);
                return;
            }
            if (type == typeof(ukqlg))
            {
                apqff.xklfc(writer, (ukqlg)(object)value);
                return;
            }
            if (type == typeof(ekkfy))
            {
                tbszd.ocfbu(writer, (ekkfy)(object)value);
                return;
            }
            if (type == typeof(ubmre))
            {
                xtxez.clmbz(writer, (ubmre)(object)value);
                return;
            }
            if (type == typeof(qlvmk))
            {
                yitxs.islef(writer, (qlvmk)(object)value);
                return;
            }
            if (type == typeof(dptoo))
            {
                dlhfj.tpjjp(writer, (dptoo)(object)value);
                return;
            }
            if (type == typeof(fnqxd))
            {
                skznm.laszf(writer, (fnqxd)(object)value);
                return;
            }
            // To support a new enum type, add one more branch in the same four-part form: the type
            // test, the unboxing cast, the helper call and the return. A type that is left out is
            // skipped silently rather than reported.
            if (type == typeof(rzrdl))
            {
                wlbjg.tbcul(writer, (rzrdl)(object)value);
                return;
            }
            if (type == typeof(akzbz))
            {
                // Same pattern as every other branch: the confirmed type is unboxed and passed
                // with the writer to its paired static method, and the following return ends the
                // search.
                ralridex.loxqu(writer, (akzbz)(object)value);
                return;
            }
            if (type == typeof(byrwi))
            {
                zqkxi.qcrgb(writer, (byrwi)(object)value);
                return;
            }
            if (type == typeof(xbwrz))
            {
                fhzrl.gkhhx(writer, (xbwrz)(object)value);
                return;
            }
            if (type == typeof(qhzoe))
            {
                alowy.flpbx(writer, (qhzoe)(object)value);
                return;
            }
            if (type == typeof(mkpfi))
            {
                carom.qblfr(writer, (mkpfi)(object)value);
                return;
            }
            if (type == typeof(ixryu))
            {
                qwspq.vbkjh(writer, (ixryu)(object)value);
                return;
            }
            if (type == typeof(ccfen))
            {
                xyxll.hmoqj(writer, (ccfen)(object)value);
                return;
            }
            if (type == typeof(fhzsv))
            {
                wmxjh.ejbwa(writer, (fhzsv)(object)value);
                return;
            }
            if (type == typeof(ipqhw))
            {
                bckho.tvlyv(writer, (ipqhw)(object)value);
                return;
            }
            if (type == typeof(iahtm))
            {
                wbwrg.tnzra(writer, (iahtm)(object)value);
                return;
            }
            if (type == typeof(ndmmu))
            {
                tuljr.dcvcx(writer, (ndmmu)(object)value);
                return;
            }
            if (type == typeof(mmrwj))
            {
                dvxfr.jnxnu(writer, (mmrwj)(object)value);
                return;
            }
            if (type == typeof(jwfuz))
            {
                xsfwa.fhibp(writer, (jwfuz)(object)value);
                return;
            }
            if (type == typeof(lyadn))
            {
                zrxch.lyigt(writer, (lyadn)(object)value);
                return;
            }
            if (type == typeof(obcai))
            {
                gvydu.zljqw(writer, (obcai)(object)value);
                return;
            }
            // Type equality is tested with the == operator on Type, which compares the runtime
            // type objects. Two distinct enum types never compare equal, even if their member
            // names and values are identical.
            if (type == typeof(kkpvo))
            {
                mpsho.rjarq(writer, (kkpvo)(object)value);
                return;
            }
            if (type == typeof(gnlgd))
            {
                cbfnc.mvxgh(writer, (gnlgd)(object)value);
                return;
            }
            if (type == typeof(gyiwx))
            {
                enkwi.cluqs(writer, (gyiwx)(object)value);
                return;
            }
            if (type == typeof(yryvq))
            {
                ekgwd.eyijl(writer, (yryvq)(object)value);
                return;
            }
            if (type == typeof(rrscd))
            {
                ojsec.rtouw(writer, (rrscd)(object)value);
                return;
            }
            if (type == typeof(qanka))
            {
                jdemy.pxnaa(writer, (qanka)(object)value);
                return;
            }
            if (type == typeof(zowtb))
            {
                nkcqr.djzza(writer, (zowtb)(object)value);
                return;
            }
            if (type == typeof(uvmcx))
            {
                yfzrg.cowaf(writer, (uvmcx)(object)value);
                return;
            }
            if (type == typeof(hwasi))
            {
                pkvli.jgdhd(writer, (hwasi)(object)value);
                return;
            }
            if (type == typeof(vaxfd))
            {
                vwuvb.tvlnd(writer, (vaxfd)(object)value);
                return;
            }
            if (type == typeof(jexjf))
            {
                ltomo.sallt(writer, (jexjf)(object)value);
                return;
            }
            if (type == typeof(vcipb))
            {
                iohwm.pmpvg(writer, (vcipb)(object)value);
                return;
            }
            if (type == typeof(pqley))
            {
                jtvbf.broqk(writer, (pqley)(object)value);
                return;
            }
            if (type == typeof(ungds))
            {
                wumly.nyxnq(writer, (ungds)(object)value);
                return;
            }
            // Nothing here adds a wrapper element or attribute around the value. Whatever
            // surrounds the written value in the document depends on the helper and on where the
            // caller had positioned the writer before this call.
            if (type == typeof(sizly))
            {
                xvsdu.ehofq(writer, (sizly)(object)value);
                return;
            }
            if (type == typeof(rvbax))
            {
                vmhgl.mwngh(writer, (rvbax)(object)value);
                return;
            }
            if (type == typeof(dkdlw))
            {
                wmjoy.kqtqx(writer, (dkdlw)(object)value);
                return;
            }
            if (type == typeof(gmrjx))
            {
                hwwnc.gpnwr(writer, (gmrjx)(object)value);
                return;
            }
            if (type == typeof(yfzlj))
            {
                wrauf.kgvej(writer, (yfzlj)(object)value);
                return;
            }
            if (type == typeof(ypmxp))
            {
                ugvsh.bvhrh(writer, (ypmxp)(object)value);
                return;
            }
            if (type == typeof(upwhr))
            {
                tujfe.xgbbu(writer, (upwhr)(object)value);
                return;
            }
            if (type == typeof(olnbz))
            {
                ubnle.ibhxt(writer, (olnbz)(object)value);
                return;
            }
            if (type == typeof(svrfj))
            {
                zzlxe.nudll(writer, (svrfj)(object)value);
                return;
            }
            if (type == typeof(iaujx))
            {
                rizla.azbsl(writer, (iaujx)(object)value);
                return;
            }
            if (type == typeof(rnrdq))
            {
                oqhhq.xfjrl(writer, (rnrdq)(object)value);
                return;
            }
            if (type == typeof(pbafm))
            {
                osgou.aicsq(writer, (pbafm)(object)value);
                return;
            }
            // An enum type that is not listed anywhere in this chain produces no output and raises
            // no error. A caller that needs to detect that case has to check the type itself
            // before calling.
            if (type == typeof(oekfd))
            {
                zafia.bqpoj(writer, (oekfd)(object)value);
                return;
            }
            if (type == typeof(oaeyf))
            {
                phtfp.cuinj(writer, (oaeyf)(object)value);
                return;
            }
            if (type == typeof(pitcd))
            {
                bmkzy.pdqxl(writer, (pitcd)(object)value);
                return;
            }
            if (type == typeof(gavmw))
            {
                hnqtc.aogmg(writer, (gavmw)(object)value);
                return;
            }
            if (type == typeof(dejnl))
            {
                bqzgo.rtere(writer, (dejnl)(object)value);
                return;
            }
            if (type == typeof(sfdzg))
            {
                qcyue.edpwq(writer, (sfdzg)(object)value);
                return;
            }
            if (type == typeof(wayqj))
            {
                xweja.gnwsn(writer, (wayqj)(object)value);
                return;
            }
            // This is the last branch. A value of type mkrtn reaches it only after every earlier
            // comparison has failed, and it is written by pbhqk.qecrd.
            if (type == typeof(mkrtn))
            {
                pbhqk.qecrd(writer, (mkrtn)(object)value);
                // After this return the method ends. Any value whose type matched none of the
                // branches above simply leaves the method here with the writer untouched.
                return;
            }
        }
    }
}
