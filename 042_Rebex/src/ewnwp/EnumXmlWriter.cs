/*
 * Routes a boxed enum value to a writer method chosen by the value's type. WriteEnum compares the
 * value's exact runtime type against a fixed chain of enum types. On the first match it unboxes
 * the value to that type and passes it, together with the caller's XmlWriter, to the static method
 * paired with that type. The class holds no state, and this method writes nothing to the XmlWriter
 * itself, so everything emitted comes from the called method at the writer's current position. A
 * value whose enum type is absent from the chain produces no output and no error.
 */
namespace ewnwp
{
    using System;
    using System.Xml;

    /// <summary>
    /// Provides conversion of enums into XML.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Writes enum value into XML.
        /// </summary>
        /// <param name="xmlWriter">XML writer.</param>
        /// <param name="value">Enum instance.</param>
        public static void WriteEnum(XmlWriter xmlWriter, Enum value)
        {
            // The comparison uses exact Type identity, not IsAssignableFrom or the numeric value.
            // Two enums that share an underlying number, say 1, still go to different writers
            // according to their declared type. A boxed enum's runtime type is the enum type
            // itself, so this test and the cast in each branch agree, and the cast cannot throw
            // once the test passes. A null value fails before any branch, because calling GetType
            // on a null reference throws NullReferenceException.
            if (value.GetType() == typeof(uvdbp))
            {
                // At most one writer method runs per call: once a branch is taken, the remaining
                // comparisons in the else-if chain are skipped. For example, a value of type uvdbp
                // matches here on the first comparison and never reaches the test for ocarq. The
                // xmlWriter argument is not checked in this method and is forwarded exactly as
                // given.
                jzrps.xfdek(xmlWriter, (uvdbp)value);
            }
            else if (value.GetType() == typeof(ocarq))
            {
                // This branch is reached only when the value is not a uvdbp, so an ocarq value
                // costs two type comparisons before its writer is called. In general, a type at
                // position n in the chain pays n comparisons. The last type, deqxl, is the 128th
                // test and is the slowest to dispatch, because GetType is called again for every
                // test the value reaches.
                xfcmi.wopgd(xmlWriter, (ocarq)value);
            }
            else if (value.GetType() == typeof(nirld))
            {
                // Branch order affects only speed here, not results. A value has a single runtime
                // type and can satisfy at most one test, so swapping two branches does not change
                // which writer is chosen, as long as each type appears in only one test.
                nlmgg.phrho(xmlWriter, (nirld)value);
            }
            else if (value.GetType() == typeof(ovoac))
            {
                vyxbv.wzdsv(xmlWriter, (ovoac)value);
            }
            else if (value.GetType() == typeof(guwij))
            {
                csdrp.torie(xmlWriter, (guwij)value);
            }
            else if (value.GetType() == typeof(thqar))
            {
                iezns.xrfpc(xmlWriter, (thqar)value);
            }
            else if (value.GetType() == typeof(wsbvl))
            {
                vazxa.jdfrz(xmlWriter, (wsbvl)value);
            }
            else if (value.GetType() == typeof(pwrjg))
            {
                xypbh.orfzs(xmlWriter, (pwrjg)value);
            }
            else if (value.GetType() == typeof(kpizk))
            {
                qlgie.iaier(xmlWriter, (kpizk)value);
            }
            else if (value.GetType() == typeof(wvpld))
            {
                rwqwy.kbvzs(xmlWriter, (wvpld)value);
            }
            else if (value.GetType() == typeof(kwryl))
            {
                yjbor.fmzfm(xmlWriter, (kwryl)value);
            }
            else if (value.GetType() == typeof(ugggy))
            {
                rvzak.zesqj(xmlWriter, (ugggy)value);
            }
            else if (value.GetType() == typeof(jlvcg))
            {
                sfpun.cwhet(xmlWriter, (jlvcg)value);
            }
            else if (value.GetType() == typeof(wviza))
            {
                nlpfi.spaws(xmlWriter, (wviza)value);
            }
            else if (value.GetType() == typeof(gnzfc))
            {
                wjvte.torog(xmlWriter, (gnzfc)value);
            }
            else if (value.GetType() == typeof(bufrc))
            {
                rlumx.viaof(xmlWriter, (bufrc)value);
            }
            else if (value.GetType() == typeof(dbshx))
            {
                lndot.jfzuj(xmlWriter, (dbshx)value);
            }
            else if (value.GetType() == typeof(xergd))
            {
                lykfi.hrioa(xmlWriter, (xergd)value);
            }
            else if (value.GetType() == typeof(amnqu))
            {
                czorp.cqqwg(xmlWriter, (amnqu)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // Unlike its neighbours, this type is written with its namespace, which ties the
                // test to the enum in Rebex.Exchange whatever other names are in scope. Dispatch
                // works the same way: an exact type test, an unboxing cast to that type, then a
                // single call with the shared writer.
                kwmvr.rfrrb(xmlWriter, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(tpave))
            {
                ghkob.cnhcc(xmlWriter, (tpave)value);
            }
            else if (value.GetType() == typeof(qohhp))
            {
                pnhjz.dlyyx(xmlWriter, (qohhp)value);
            }
            else if (value.GetType() == typeof(crhyh))
            {
                gandy.urfnv(xmlWriter, (crhyh)value);
            }
            else if (value.GetType() == typeof(xljyo))
            {
                ecaac.yjobk(xmlWriter, (xljyo)value);
            }
            else if (value.GetType() == typeof(jkokm))
            {
                oajxf.kdxzg(xmlWriter, (jkokm)value);
            }
            else if (value.GetType() == typeof(yvhhm))
            {
                xueeu.ylifb(xmlWriter, (yvhhm)value);
            }
            else if (value.GetType() == typeof(psyfl))
            {
                vzzvq.dizbs(xmlWriter, (psyfl)value);
            }
            else if (value.GetType() == typeof(gaxhx))
            {
                edone.jcjkp(xmlWriter, (gaxhx)value);
            }
            else if (value.GetType() == typeof(ffvgi))
            {
                xrafb.thwdo(xmlWriter, (ffvgi)value);
            }
            else if (value.GetType() == typeof(rmpml))
            {
                bmlsk.gqfsz(xmlWriter, (rmpml)value);
            }
            else if (value.GetType() == typeof(adqjd))
            {
                iwlsd.ikelz(xmlWriter, (adqjd)value);
            }
            else if (value.GetType() == typeof(atctl))
            {
                fxnid.sclrh(xmlWriter, (atctl)value);
            }
            else if (value.GetType() == typeof(hgjte))
            {
                uidpe.unxpb(xmlWriter, (hgjte)value);
            }
            else if (value.GetType() == typeof(cjnee))
            {
                harmu.mwzvg(xmlWriter, (cjnee)value);
            }
            else if (value.GetType() == typeof(kllqt))
            {
                bnmwe.lbtog(xmlWriter, (kllqt)value);
            }
            else if (value.GetType() == typeof(wbsfe))
            {
                xaeve.pjjar(xmlWriter, (wbsfe)value);
            }
            else if (value.GetType() == typeof(gipuv))
            {
                ljmtl.zkncy(xmlWriter, (gipuv)value);
            }
            else if (value.GetType() == typeof(ldpii))
            {
                // Each called method receives a strongly typed value rather than Enum. The callee
                // can therefore work on the concrete enum without repeating a type check. The cast
                // in each branch is an unboxing conversion from the boxed Enum reference to the
                // tested type.
                znhrl.tbrtu(xmlWriter, (ldpii)value);
            }
            else if (value.GetType() == typeof(nrsgu))
            {
                gpgjk.oifgy(xmlWriter, (nrsgu)value);
            }
            else if (value.GetType() == typeof(ydgvj))
            {
                onlbu.wmawt(xmlWriter, (ydgvj)value);
            }
            else if (value.GetType() == typeof(jwrxg))
            {
                buyyj.bocnk(xmlWriter, (jwrxg)value);
            }
            else if (value.GetType() == typeof(oxpbs))
            {
                ujpng.aehms(xmlWriter, (oxpbs)value);
            }
            else if (value.GetType() == typeof(acffl))
            {
                ftrer.hemzb(xmlWriter, (acffl)value);
            }
            else if (value.GetType() == typeof(ksmmm))
            {
                lwkdf.eesww(xmlWriter, (ksmmm)value);
            }
            else if (value.GetType() == typeof(yngpe))
            {
                ttzbn.lxtel(xmlWriter, (yngpe)value);
            }
            else if (value.GetType() == typeof(nymfm))
            {
                lhclq.vhmud(xmlWriter, (nymfm)value);
            }
            else if (value.GetType() == typeof(xdmie))
            {
                jodbc.mvplu(xmlWriter, (xdmie)value);
            }
            else if (value.GetType() == typeof(yppig))
            {
                rknkr.knkuj(xmlWriter, (yppig)value);
            }
            else if (value.GetType() == typeof(hoebf))
            {
                pytlg.bnrxy(xmlWriter, (hoebf)value);
            }
            else if (value.GetType() == typeof(kxyem))
            {
                nycry.ycfsy(xmlWriter, (kxyem)value);
            }
            else if (value.GetType() == typeof(dypal))
            {
                rdhva.fuxls(xmlWriter, (dypal)value);
            }
            else if (value.GetType() == typeof(vpkcm))
            {
                huxkx.ltqbc(xmlWriter, (vpkcm)value);
            }
            else if (value.GetType() == typeof(qruzv))
            {
                ngdxw.dorqu(xmlWriter, (qruzv)value);
            }
            else if (value.GetType() == typeof(rilfl))
            {
                qqpba.cdxxe(xmlWriter, (rilfl)value);
            }
            else if (value.GetType() == typeof(qiybf))
            {
                aizmq.aamao(xmlWriter, (qiybf)value);
            }
            else if (value.GetType() == typeof(valty))
            {
                vanuz.lpvmm(xmlWriter, (valty)value);
            }
            else if (value.GetType() == typeof(vpfon))
            {
                nfkmy.bewqq(xmlWriter, (vpfon)value);
            }
            else if (value.GetType() == typeof(bckoz))
            {
                ghhbu.hyoxx(xmlWriter, (bckoz)value);
            }
            else if (value.GetType() == typeof(fqloh))
            {
                wncmd.vdcwi(xmlWriter, (fqloh)value);
            }
            else if (value.GetType() == typeof(lbytv))
            {
                ivvpq.fkpto(xmlWriter, (lbytv)value);
            }
            else if (value.GetType() == typeof(lvilr))
            {
                xiary.jtgur(xmlWriter, (lvilr)value);
            }
            else if (value.GetType() == typeof(zqnam))
            {
                // To support another enum type, add a branch of the same shape: compare
                // value.GetType() with typeof of the new enum, then cast and call its writer.
                // Leaving that branch out causes no compile-time or run-time failure. The value is
                // simply dropped from the output, which makes an omission easy to miss.
                idufe.qkdbp(xmlWriter, (zqnam)value);
            }
            else if (value.GetType() == typeof(cfwwk))
            {
                hgckk.akilp(xmlWriter, (cfwwk)value);
            }
            else if (value.GetType() == typeof(iohiw))
            {
                ivqzp.yehxg(xmlWriter, (iohiw)value);
            }
            else if (value.GetType() == typeof(jjele))
            {
                iiohd.lkvbv(xmlWriter, (jjele)value);
            }
            else if (value.GetType() == typeof(sdlto))
            {
                mfmjh.teogf(xmlWriter, (sdlto)value);
            }
            else if (value.GetType() == typeof(kvuxt))
            {
                aeyec.egonk(xmlWriter, (kvuxt)value);
            }
            else if (value.GetType() == typeof(bctmo))
            {
                eetop.atvlr(xmlWriter, (bctmo)value);
            }
            else if (value.GetType() == typeof(vqmvg))
            {
                cncwn.quqth(xmlWriter, (vqmvg)value);
            }
            else if (value.GetType() == typeof(cqail))
            {
                qlscv.pcckr(xmlWriter, (cqail)value);
            }
            else if (value.GetType() == typeof(cxcvc))
            {
                newah.ratqp(xmlWriter, (cxcvc)value);
            }
            else if (value.GetType() == typeof(gajas))
            {
                outnm.keekd(xmlWriter, (gajas)value);
            }
            else if (value.GetType() == typeof(olsrz))
            {
                dqkye.wbomx(xmlWriter, (olsrz)value);
            }
            else if (value.GetType() == typeof(adful))
            {
                diyif.ugqgd(xmlWriter, (adful)value);
            }
            else if (value.GetType() == typeof(yllrr))
            {
                dbcjm.knmcx(xmlWriter, (yllrr)value);
            }
            else if (value.GetType() == typeof(wzvma))
            {
                vgrtn.pabzn(xmlWriter, (wzvma)value);
            }
            else if (value.GetType() == typeof(wjyxj))
            {
                bnkou.jzicu(xmlWriter, (wjyxj)value);
            }
            else if (value.GetType() == typeof(uinou))
            {
                // WriteEnum does not flush, close or otherwise touch xmlWriter after the chosen
                // call returns. Buffering, disposal and any surrounding start or end elements stay
                // the caller's responsibility, both before and after dispatch.
                vhxwn.iprzf(xmlWriter, (uinou)value);
            }
            else if (value.GetType() == typeof(graau))
            {
                klgbm.aycmx(xmlWriter, (graau)value);
            }
            else if (value.GetType() == typeof(csxgp))
            {
                mcesk.evimy(xmlWriter, (csxgp)value);
            }
            else if (value.GetType() == typeof(luiga))
            {
                hnjxr.xzluz(xmlWriter, (luiga)value);
            }
            else if (value.GetType() == typeof(zfcyq))
            {
                lcnnm.carfr(xmlWriter, (zfcyq)value);
            }
            else if (value.GetType() == typeof(ykgpk))
            {
                iczak.ywgui(xmlWriter, (ykgpk)value);
            }
            else if (value.GetType() == typeof(diupk))
            {
                pgwei.eedvp(xmlWriter, (diupk)value);
            }
            else if (value.GetType() == typeof(ywalz))
            {
                vkbuu.ldwnk(xmlWriter, (ywalz)value);
            }
            else if (value.GetType() == typeof(ongyy))
            {
                rvaxa.pifiv(xmlWriter, (ongyy)value);
            }
            else if (value.GetType() == typeof(rmufe))
            {
                sbzjf.seaaa(xmlWriter, (rmufe)value);
            }
            else if (value.GetType() == typeof(jeudu))
            {
                oemwi.yojho(xmlWriter, (jeudu)value);
            }
            else if (value.GetType() == typeof(nrqls))
            {
                sukkf.ieine(xmlWriter, (nrqls)value);
            }
            else if (value.GetType() == typeof(baevw))
            {
                hmgrx.hvwzf(xmlWriter, (baevw)value);
            }
            else if (value.GetType() == typeof(wmvmu))
            {
                ffajo.ghmfo(xmlWriter, (wmvmu)value);
            }
            else if (value.GetType() == typeof(qjisy))
            {
                xlpdz.aahhe(xmlWriter, (qjisy)value);
            }
            else if (value.GetType() == typeof(wjfgy))
            {
                pcqnu.zcwci(xmlWriter, (wjfgy)value);
            }
            else if (value.GetType() == typeof(tvepk))
            {
                gdpuw.tdfxy(xmlWriter, (tvepk)value);
            }
            else if (value.GetType() == typeof(ecfuh))
            {
                ltavp.vabzn(xmlWriter, (ecfuh)value);
            }
            else if (value.GetType() == typeof(odbdj))
            {
                // The selected method is fixed entirely by the type test above it; the enum's
                // current member value plays no part in choosing it. For example, any odbdj value,
                // including a combination or a number with no named member, goes to azqpm.lpahn.
                // How that value is rendered is decided there.
                azqpm.lpahn(xmlWriter, (odbdj)value);
            }
            else if (value.GetType() == typeof(owbyb))
            {
                fpjzu.ipwlg(xmlWriter, (owbyb)value);
            }
            else if (value.GetType() == typeof(neftr))
            {
                mbqvi.urnrj(xmlWriter, (neftr)value);
            }
            else if (value.GetType() == typeof(edlts))
            {
                cojwt.pdojv(xmlWriter, (edlts)value);
            }
            else if (value.GetType() == typeof(zcgjm))
            {
                qexqy.pjgov(xmlWriter, (zcgjm)value);
            }
            else if (value.GetType() == typeof(eqmcv))
            {
                exlum.ldfsx(xmlWriter, (eqmcv)value);
            }
            else if (value.GetType() == typeof(zodnx))
            {
                lfeto.cpuwv(xmlWriter, (zodnx)value);
            }
            else if (value.GetType() == typeof(mqcuo))
            {
                xvaqu.tyzpn(xmlWriter, (mqcuo)value);
            }
            else if (value.GetType() == typeof(dwpoc))
            {
                ztqsh.ulcyp(xmlWriter, (dwpoc)value);
            }
            else if (value.GetType() == typeof(ykfqv))
            {
                enumt.duyvr(xmlWriter, (ykfqv)value);
            }
            else if (value.GetType() == typeof(kkgsb))
            {
                wkdbz.eqzrw(xmlWriter, (kkgsb)value);
            }
            else if (value.GetType() == typeof(itkuq))
            {
                vcaqi.ibluu(xmlWriter, (itkuq)value);
            }
            else if (value.GetType() == typeof(unbvy))
            {
                ieoni.ggboy(xmlWriter, (unbvy)value);
            }
            else if (value.GetType() == typeof(ziwvk))
            {
                hxwgl.xbggz(xmlWriter, (ziwvk)value);
            }
            else if (value.GetType() == typeof(oeaka))
            {
                hotct.hiqzt(xmlWriter, (oeaka)value);
            }
            else if (value.GetType() == typeof(nvbry))
            {
                xoejt.osdji(xmlWriter, (nvbry)value);
            }
            else if (value.GetType() == typeof(hrufv))
            {
                // No try or catch surrounds these calls. An exception thrown by a writer method
                // propagates unchanged to the caller of WriteEnum. Whatever the callee wrote
                // before failing is left in xmlWriter, so a caller that needs all-or-nothing
                // output must handle that itself.
                rczap.oasro(xmlWriter, (hrufv)value);
            }
            else if (value.GetType() == typeof(zacwj))
            {
                bbctt.ebtfb(xmlWriter, (zacwj)value);
            }
            else if (value.GetType() == typeof(zzcjs))
            {
                uukil.qvcxz(xmlWriter, (zzcjs)value);
            }
            else if (value.GetType() == typeof(ejhne))
            {
                vecjz.parfn(xmlWriter, (ejhne)value);
            }
            else if (value.GetType() == typeof(tzyul))
            {
                hqnbm.fejlv(xmlWriter, (tzyul)value);
            }
            else if (value.GetType() == typeof(dvmav))
            {
                irbhc.imqvh(xmlWriter, (dvmav)value);
            }
            else if (value.GetType() == typeof(temzd))
            {
                gxrwq.iygta(xmlWriter, (temzd)value);
            }
            else if (value.GetType() == typeof(eonxl))
            {
                fenyh.jqqir(xmlWriter, (eonxl)value);
            }
            else if (value.GetType() == typeof(bccoe))
            {
                gucnq.gapns(xmlWriter, (bccoe)value);
            }
            else if (value.GetType() == typeof(gyzgu))
            {
                mekqy.jugbd(xmlWriter, (gyzgu)value);
            }
            else if (value.GetType() == typeof(jhxdl))
            {
                slvjm.djfma(xmlWriter, (jhxdl)value);
            }
            else if (value.GetType() == typeof(purnc))
            {
                apyog.ggtgc(xmlWriter, (purnc)value);
            }
            else if (value.GetType() == typeof(gingo))
            {
                kavrm.tnqxl(xmlWriter, (gingo)value);
            }
            else if (value.GetType() == typeof(aozya))
            {
                xdnrg.owfjj(xmlWriter, (aozya)value);
            }
            else if (value.GetType() == typeof(ekxhw))
            {
                rqebt.hcscn(xmlWriter, (ekxhw)value);
            }
            else if (value.GetType() == typeof(syphw))
            {
                nnaka.xepoy(xmlWriter, (syphw)value);
            }
            else if (value.GetType() == typeof(deqxl))
            {
                // This is the last test in the chain, and no else branch follows it. A value whose
                // type matches none of the tests, for example a System.DayOfWeek, makes all 128
                // comparisons and then leaves the chain. The method returns normally with the
                // writer exactly as it was. Callers that need output for every value must make
                // sure its type is listed above.
                egkjj.hgcth(xmlWriter, (deqxl)value);
            }
        }
    }
}
