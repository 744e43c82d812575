/*
 * Routes a boxed enum value to the routine that handles its exact enum type, so that one entry
 * point can hand any of many enum kinds to an XmlWriter. The single method compares
 * value.GetType() against 128 types in a fixed order. On the first match it unboxes the value to
 * that type, passes it and the caller's writer to one static routine, and returns at once. Nothing
 * is kept between calls, and no branch depends on another. A value whose type has no branch
 * reaches the end of the method with nothing passed on and no error raised here.
 */
using System;
using System.Xml;
using szjwb;

namespace szjwb
{
	/// <summary>
	/// Has no fields and only the static dispatch method. It holds no state between calls, and
	/// callers use it through the type name without creating an instance.
	/// </summary>
	internal class kafmt
	{
        /// <summary>
        /// Preconditions: value must not be null, because the first value.GetType() would throw
        /// NullReferenceException before the writer is used. The writer is not checked here and
        /// reaches the chosen routine exactly as given. Passing an enum variable as the Enum
        /// parameter boxes it, so each call from typed code allocates one box. Only the runtime
        /// type of value decides the branch. The numeric value never takes part in the choice.
        /// </summary>
        public static void qmtqc(XmlWriter writer, Enum value)
        {
            // The test is exact Type equality, not an "is" check. Enum types cannot be derived
            // from, so the two would match the same values here. The tests run top to bottom, and
            // the first match ends the search.
            if (value.GetType() == typeof(ltwhl))
            {
                // The cast is an unboxing conversion from Enum to this type. It cannot fail with
                // InvalidCastException, because the line above has just confirmed the exact
                // runtime type. It is also required for the call to compile, because the routine
                // takes this concrete type and Enum does not convert to it implicitly.
                dehrm.vwdfq(writer, (ltwhl)value);
                // Returning here makes the matching branch the only one that runs for this call. A
                // value of this first type costs exactly one type comparison.
                return;
            }
            // From here on, each branch repeats the same four steps. It tests the exact type,
            // unboxes to that type, calls one static routine with the writer unchanged, and
            // returns. Branches differ only in which type they test and which routine gets the
            // value.
            if (value.GetType() == typeof(vfrmj))
            {
                bppyy.wsqee(writer, (vfrmj)value);
                return;
            }
            // The choice ignores the numeric value. A flags value made by OR-ing two members still
            // has its enum's type and takes that enum's branch. So does a number cast to an enum
            // that names none of its members. This method checks neither case.
            if (value.GetType() == typeof(tjxza))
            {
                tygnf.wiafi(writer, (tjxza)value);
                return;
            }
            if (value.GetType() == typeof(jcxbt))
            {
                wqups.gajeb(writer, (jcxbt)value);
                return;
            }
            if (value.GetType() == typeof(yadxy))
            {
                yfowa.kftzz(writer, (yadxy)value);
                return;
            }
            if (value.GetType() == typeof(truck))
            {
                zqjvo.vvybr(writer, (truck)value);
                return;
            }
            if (value.GetType() == typeof(lczkw))
            {
                lomve.xnqdw(writer, (lczkw)value);
                return;
            }
            if (value.GetType() == typeof(hsmmw))
            {
                heomq.povse(writer, (hsmmw)value);
                return;
            }
            if (value.GetType() == typeof(bnycr))
            {
                vrvcj.mrvsn(writer, (bnycr)value);
                return;
            }
            if (value.GetType() == typeof(imxja))
            {
                gknpx.clhad(writer, (imxja)value);
                return;
            }
            // Cost grows with position: this is the eleventh test. A value of this type is
            // compared eleven times before its routine is called, which is ten more than a value
            // of the first type.
            if (value.GetType() == typeof(gpboe))
            {
                zspro.dyahf(writer, (gpboe)value);
                return;
            }
            if (value.GetType() == typeof(ivkrw))
            {
                xdtkt.wmvne(writer, (ivkrw)value);
                return;
            }
            if (value.GetType() == typeof(wlxik))
            {
                coasd.tchpw(writer, (wlxik)value);
                return;
            }
            if (value.GetType() == typeof(sunvs))
            {
                ablqe.jrwml(writer, (sunvs)value);
                return;
            }
            if (value.GetType() == typeof(uwqfw))
            {
                gluxo.orlvm(writer, (uwqfw)value);
                return;
            }
            if (value.GetType() == typeof(ixogu))
            {
                aworq.vkwcl(writer, (ixogu)value);
                return;
            }
            if (value.GetType() == typeof(gvort))
            {
                urare.lkyms(writer, (gvort)value);
                return;
            }
            if (value.GetType() == typeof(mrbhp))
            {
                bzunk.ehbit(writer, (mrbhp)value);
                return;
            }
            if (value.GetType() == typeof(oquaf))
            {
                ccfap.kvqhg(writer, (oquaf)value);
                return;
            }
            // This is the only type written with a global:: qualified name. The qualification
            // makes the compiler resolve the name from the root namespace, so a same-named
            // namespace or type reachable from szjwb cannot capture it. It is the twentieth test,
            // so a value of this type takes twenty comparisons.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // The cast must name exactly the same type as the typeof above it, or the unboxing
                // would throw instead of passing the value on. Both therefore use the same fully
                // qualified name.
                qaxtp.wbncs(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            // From here the type names are again unqualified and are resolved from szjwb or the
            // using directives. The comparison is on Type objects, not names. An enum with the
            // same simple name in some other namespace would not match this branch, and without
            // its own branch it would fall through.
            if (value.GetType() == typeof(nlukt))
            {
                pnmth.ykecq(writer, (nlukt)value);
                return;
            }
            if (value.GetType() == typeof(sqbky))
            {
                kghrm.dmgni(writer, (sqbky)value);
                return;
            }
            if (value.GetType() == typeof(ipwgf))
            {
                xlrce.ldskd(writer, (ipwgf)value);
                return;
            }
            if (value.GetType() == typeof(jdlsf))
            {
                gzxnf.rhtev(writer, (jdlsf)value);
                return;
            }
            if (value.GetType() == typeof(vgcin))
            {
                gterz.cgylu(writer, (vgcin)value);
                return;
            }
            if (value.GetType() == typeof(erkhc))
            {
                rtqpy.nijor(writer, (erkhc)value);
                return;
            }
            if (value.GetType() == typeof(einoh))
            {
                iwxns.yfgbp(writer, (einoh)value);
                return;
            }
            if (value.GetType() == typeof(bssma))
            {
                zibmi.estrg(writer, (bssma)value);
                return;
            }
            if (value.GetType() == typeof(xlyom))
            {
                umvfj.hzbjs(writer, (xlyom)value);
                return;
            }
            if (value.GetType() == typeof(cbone))
            {
                oogzd.fdysy(writer, (cbone)value);
                return;
            }
            if (value.GetType() == typeof(exbhz))
            {
                wqrcb.zowcw(writer, (exbhz)value);
                return;
            }
            if (value.GetType() == typeof(xclnb))
            {
                umeiz.nkdsp(writer, (xclnb)value);
                return;
            }
            if (value.GetType() == typeof(mahcw))
            {
                bttre.qfudp(writer, (mahcw)value);
                return;
            }
            if (value.GetType() == typeof(eafpa))
            {
                bovji.ikcaa(writer, (eafpa)value);
                return;
            }
            if (value.GetType() == typeof(iqvpm))
            {
                hohhh.aqoou(writer, (iqvpm)value);
                return;
            }
            if (value.GetType() == typeof(zkqdl))
            {
                gkiyh.rmihh(writer, (zkqdl)value);
                return;
            }
            if (value.GetType() == typeof(qouwz))
            {
                oxwmk.wkrhy(writer, (qouwz)value);
                return;
            }
            if (value.GetType() == typeof(nxoga))
            {
                cvtqp.elhyw(writer, (nxoga)value);
                return;
            }
            if (value.GetType() == typeof(nscma))
            {
                nulkv.hxpwm(writer, (nscma)value);
                return;
            }
            if (value.GetType() == typeof(vczsn))
            {
                cwpij.jublm(writer, (vczsn)value);
                return;
            }
            if (value.GetType() == typeof(jsuoa))
            {
                iqujw.rspqw(writer, (jsuoa)value);
                return;
            }
            if (value.GetType() == typeof(mfgok))
            {
                oivji.rjnnn(writer, (mfgok)value);
                return;
            }
            if (value.GetType() == typeof(jkamq))
            {
                vqjdk.ytcmx(writer, (jkamq)value);
                return;
            }
            if (value.GetType() == typeof(ndplj))
            {
                tuhog.fuzvz(writer, (ndplj)value);
                return;
            }
            if (value.GetType() == typeof(bxvwq))
            {
                jkyvf.tslst(writer, (bxvwq)value);
                return;
            }
            if (value.GetType() == typeof(vccrg))
            {
                abcgv.bferi(writer, (vccrg)value);
                return;
            }
            if (value.GetType() == typeof(ebhjc))
            {
                gexgf.jndki(writer, (ebhjc)value);
                return;
            }
            if (value.GetType() == typeof(nyhqy))
            {
                ldymw.zpseb(writer, (nyhqy)value);
                return;
            }
            if (value.GetType() == typeof(dexpk))
            {
                ajecr.nsael(writer, (dexpk)value);
                return;
            }
            if (value.GetType() == typeof(siuky))
            {
                yfibl.heifh(writer, (siuky)value);
                return;
            }
            // The writer is handed on as received. This method does not write to it, flush it or
            // close it. The element or attribute that is open when the call arrives is still open
            // when the chosen routine starts.
            if (value.GetType() == typeof(zikkr))
            {
                jysvj.rgvor(writer, (zikkr)value);
                return;
            }
            if (value.GetType() == typeof(zypxm))
            {
                loeub.wafja(writer, (zypxm)value);
                return;
            }
            if (value.GetType() == typeof(vlxwi))
            {
                zghrw.wzcop(writer, (vlxwi)value);
                return;
            }
            if (value.GetType() == typeof(yeqlm))
            {
                ggqls.dgbxk(writer, (yeqlm)value);
                return;
            }
            if (value.GetType() == typeof(umnps))
            {
                qcaob.ruajw(writer, (umnps)value);
                return;
            }
            if (value.GetType() == typeof(zturq))
            {
                gwzll.nptvv(writer, (zturq)value);
                return;
            }
            if (value.GetType() == typeof(nzfjw))
            {
                eolgx.esreh(writer, (nzfjw)value);
                return;
            }
            if (value.GetType() == typeof(xmpsv))
            {
                zvcey.sbiqo(writer, (xmpsv)value);
                return;
            }
            if (value.GetType() == typeof(xjmhu))
            {
                ssgdx.nsfjq(writer, (xjmhu)value);
                return;
            }
            if (value.GetType() == typeof(unpfs))
            {
                mgmkv.lteub(writer, (unpfs)value);
                return;
            }
            if (value.GetType() == typeof(yetli))
            {
                getai.jyxqc(writer, (yetli)value);
                return;
            }
            if (value.GetType() == typeof(jnnwu))
            {
                faiov.ayjsi(writer, (jnnwu)value);
                return;
            }
            if (value.GetType() == typeof(diaup))
            {
                ttewl.hhctp(writer, (diaup)value);
                return;
            }
            if (value.GetType() == typeof(fhemj))
            {
                phzwq.seygx(writer, (fhemj)value);
                return;
            }
            if (value.GetType() == typeof(umrfb))
            {
                eqfbg.fpbno(writer, (umrfb)value);
                return;
            }
            if (value.GetType() == typeof(ljxnx))
            {
                nymwp.yhgqo(writer, (ljxnx)value);
                return;
            }
            if (value.GetType() == typeof(vcpwk))
            {
                qkmpi.uukhf(writer, (vcpwk)value);
                return;
            }
            // Halfway down the chain, this is the sixty-eighth test, so a value of this type pays
            // sixty-eight comparisons. The cost is linear in a type's position, and moving a
            // frequent type up the chain lowers its cost without changing which routine any value
            // reaches.
            if (value.GetType() == typeof(mvyxs))
            {
                mkmte.dngjs(writer, (mvyxs)value);
                return;
            }
            if (value.GetType() == typeof(rzoio))
            {
                mqpaq.yxhld(writer, (rzoio)value);
                return;
            }
            if (value.GetType() == typeof(ubbtt))
            {
                uyvbp.ejvxs(writer, (ubbtt)value);
                return;
            }
            if (value.GetType() == typeof(zleoh))
            {
                pqfww.bacjh(writer, (zleoh)value);
                return;
            }
            if (value.GetType() == typeof(eeulj))
            {
                oyjyj.dvmzc(writer, (eeulj)value);
                return;
            }
            if (value.GetType() == typeof(oyaeu))
            {
                dlkqh.uxjfs(writer, (oyaeu)value);
                return;
            }
            if (value.GetType() == typeof(izmic))
            {
                ibsfg.kpiby(writer, (izmic)value);
                return;
            }
            if (value.GetType() == typeof(hgxal))
            {
                dwnmv.dwyci(writer, (hgxal)value);
                return;
            }
            if (value.GetType() == typeof(irxxb))
            {
                fyxjz.wnpyl(writer, (irxxb)value);
                return;
            }
            if (value.GetType() == typeof(zrdjg))
            {
                wxnci.doesw(writer, (zrdjg)value);
                return;
            }
            if (value.GetType() == typeof(xokpl))
            {
                ayvwy.zcrmf(writer, (xokpl)value);
                return;
            }
            if (value.GetType() == typeof(hvscw))
            {
                hvmnh.tmvyh(writer, (hvscw)value);
                return;
            }
            if (value.GetType() == typeof(ltnpz))
            {
                xcksh.zipnx(writer, (ltnpz)value);
                return;
            }
            if (value.GetType() == typeof(wzqkx))
            {
                dmzmo.ptirf(writer, (wzqkx)value);
                return;
            }
            if (value.GetType() == typeof(wwxke))
            {
                fyenm.hgwow(writer, (wwxke)value);
                return;
            }
            if (value.GetType() == typeof(mcfgs))
            {
                avhfz.pysmk(writer, (mcfgs)value);
                return;
            }
            if (value.GetType() == typeof(rrpfy))
            {
                utssf.xpich(writer, (rrpfy)value);
                return;
            }
            if (value.GetType() == typeof(whhci))
            {
                gbywz.mkjbc(writer, (whhci)value);
                return;
            }
            if (value.GetType() == typeof(olfml))
            {
                zaegs.pmmis(writer, (olfml)value);
                return;
            }
            if (value.GetType() == typeof(qegvy))
            {
                visbs.epnpq(writer, (qegvy)value);
                return;
            }
            // To support another enum type, add one more branch of the same shape. Each test
            // matches one exact type, so where the new branch goes changes only how many
            // comparisons come before it. Without a branch, values of that type are dropped
            // silently at the end.
            if (value.GetType() == typeof(rmdgp))
            {
                yxlba.dvfxb(writer, (rmdgp)value);
                return;
            }
            if (value.GetType() == typeof(wuyol))
            {
                tevvj.edysn(writer, (wuyol)value);
                return;
            }
            if (value.GetType() == typeof(hyqhl))
            {
                alvlo.dkgss(writer, (hyqhl)value);
                return;
            }
            if (value.GetType() == typeof(baxnm))
            {
                dfvug.cnwrf(writer, (baxnm)value);
                return;
            }
            if (value.GetType() == typeof(mdfet))
            {
                upqwd.soyym(writer, (mdfet)value);
                return;
            }
            if (value.GetType() == typeof(paoot))
            {
                usdtg.fdfel(writer, (paoot)value);
                return;
            }
            if (value.GetType() == typeof(pazuf))
            {
                lboqe.kyqrf(writer, (pazuf)value);
                return;
            }
            if (value.GetType() == typeof(lbkyw))
            {
                qlbdt.azrit(writer, (lbkyw)value);
                return;
            }
            if (value.GetType() == typeof(pmvvs))
            {
                ftgnr.qgvvm(writer, (pmvvs)value);
                return;
            }
            if (value.GetType() == typeof(obgkp))
            {
                tvohd.rfcyc(writer, (obgkp)value);
                return;
            }
            if (value.GetType() == typeof(apmxc))
            {
                yvplt.ywclp(writer, (apmxc)value);
                return;
            }
            if (value.GetType() == typeof(kxqyn))
            {
                sjavc.pqalk(writer, (kxqyn)value);
                return;
            }
            if (value.GetType() == typeof(phewe))
            {
                uyoro.qgkyx(writer, (phewe)value);
                return;
            }
            if (value.GetType() == typeof(ikiel))
            {
                foqvi.hqpmy(writer, (ikiel)value);
                return;
            }
            if (value.GetType() == typeof(djwza))
            {
                rheks.hqxfp(writer, (djwza)value);
                return;
            }
            if (value.GetType() == typeof(tmhpt))
            {
                timeo.tkymj(writer, (tmhpt)value);
                return;
            }
            if (value.GetType() == typeof(wfsfg))
            {
                jktww.ucrss(writer, (wfsfg)value);
                return;
            }
            if (value.GetType() == typeof(xfcut))
            {
                supnj.nsfws(writer, (xfcut)value);
                return;
            }
            if (value.GetType() == typeof(jyszp))
            {
                okzac.uwhjo(writer, (jyszp)value);
                return;
            }
            if (value.GetType() == typeof(tftwg))
            {
                svuwx.smgsf(writer, (tftwg)value);
                return;
            }
            // Because enums are value types, the unboxing cast gives the routine its own copy.
            // Nothing the routine does to its parameter can change the caller's variable or the
            // boxed object passed in.
            if (value.GetType() == typeof(nolea))
            {
                imgbn.livkw(writer, (nolea)value);
                return;
            }
            if (value.GetType() == typeof(bzylw))
            {
                rvwfw.szxvr(writer, (bzylw)value);
                return;
            }
            if (value.GetType() == typeof(jqhlj))
            {
                sbjzg.qyhms(writer, (jqhlj)value);
                return;
            }
            if (value.GetType() == typeof(bgmvc))
            {
                pbxld.hfzue(writer, (bgmvc)value);
                return;
            }
            if (value.GetType() == typeof(epcxq))
            {
                gcyll.zgtrm(writer, (epcxq)value);
                return;
            }
            if (value.GetType() == typeof(rwcte))
            {
                jvryl.znwsz(writer, (rwcte)value);
                return;
            }
            if (value.GetType() == typeof(vhvnb))
            {
                omvug.jetzk(writer, (vhvnb)value);
                return;
            }
            if (value.GetType() == typeof(zrnur))
            {
                udnue.vqbox(writer, (zrnur)value);
                return;
            }
            if (value.GetType() == typeof(aavxu))
            {
                svugx.jmdzf(writer, (aavxu)value);
                return;
            }
            if (value.GetType() == typeof(irmrr))
            {
                mmfzj.vegnp(writer, (irmrr)value);
                return;
            }
            if (value.GetType() == typeof(ogpha))
            {
                hnfjh.savtc(writer, (ogpha)value);
                return;
            }
            if (value.GetType() == typeof(ajdat))
            {
                zlgrb.xwoty(writer, (ajdat)value);
                return;
            }
            if (value.GetType() == typeof(jzotu))
            {
                fyenl.crftb(writer, (jzotu)value);
                return;
            }
            if (value.GetType() == typeof(fanac))
            {
                xwifn.ohwzf(writer, (fanac)value);
                return;
            }
            if (value.GetType() == typeof(jpgwn))
            {
                dazhd.dlvjy(writer, (jpgwn)value);
                return;
            }
            if (value.GetType() == typeof(mresv))
            {
                mptub.wzfsj(writer, (mresv)value);
                return;
            }
            if (value.GetType() == typeof(vimln))
            {
                ssitv.osyyf(writer, (vimln)value);
                return;
            }
            if (value.GetType() == typeof(xnlse))
            {
                pqzwy.rianw(writer, (xnlse)value);
                return;
            }
            if (value.GetType() == typeof(sltew))
            {
                rxmkq.oylvl(writer, (sltew)value);
                return;
            }
            if (value.GetType() == typeof(lnnje))
            {
                mvtlw.yjgkv(writer, (lnnje)value);
                return;
            }
            // This is the last test, the hundred-and-twenty-eighth. A value of this type, and any
            // value whose type matches no branch, goes through all 128 comparisons.
            if (value.GetType() == typeof(bgdtz))
            {
                // Nothing in this method catches exceptions. Anything this routine or any earlier
                // one throws passes straight to the caller, and the writer is left in whatever
                // state the routine reached.
                yyume.whoju(writer, (bgdtz)value);
                // Reaching the end of the method without a match means no routine received the
                // writer. No XML is added for the value, and the caller is not told, so a missing
                // branch shows up only as absent output.
                return;
            }
        }
    }
}
