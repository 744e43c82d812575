/*
 * Writes a boxed enum value to an XmlWriter. It finds the value's exact runtime enum type in a
 * long if/else chain, then hands the unboxed value and the same writer to the static method paired
 * with that type. The chain writes nothing itself: it neither opens nor closes elements or
 * attributes, so the callee's output lands wherever the caller left the writer positioned. Types
 * are tested from the top down, and the first match ends the search. A value whose type is in none
 * of the branches falls through, and the writer is left untouched.
 */
namespace vjveh
{
    using System;
    using System.Xml;

    /// <summary>
    /// Has no fields and no instance state. Its single method is static, so the class only serves
    /// as a place to call the dispatch from and never needs an instance.
    /// </summary>
    internal class EnumValueWriter
    {
        // Methods
        public static void Write(XmlWriter writer, Enum value)
        {
            // For a boxed enum, GetType returns the concrete enum type, never System.Enum itself,
            // so each branch below can compare against one specific enum. A null value makes this
            // call throw NullReferenceException before any branch is tested, so callers must pass
            // an actual enum value.
            Type enumType = value.GetType();
            // Each test is an exact Type equality check. A value matches a branch only when its
            // runtime type is that enum, and a value of type zlrjl is recognised here after a
            // single comparison.
            if (enumType == typeof(zlrjl))
            {
                // The cast unboxes the value as zlrjl, and the equality test just above guarantees
                // that zlrjl is its actual type. The callee gets a typed enum rather than
                // System.Enum.
                jfwqo.tgmxp(writer, (zlrjl)value);
            }
            else if (enumType == typeof(kqnhf))
            {
                mzugx.uwatq(writer, (kqnhf)value);
            }
            else if (enumType == typeof(ihkpb))
            {
                vnkig.yqasr(writer, (ihkpb)value);
            }
            else if (enumType == typeof(tcrej))
            {
                // Traced for a tcrej value: the tests for zlrjl, kqnhf and ihkpb fail, this fourth
                // test succeeds, the value is unboxed to tcrej and lzsao.rpxcj writes it. None of
                // the branches below are evaluated.
                lzsao.rpxcj(writer, (tcrej)value);
            }
            else if (enumType == typeof(rcqln))
            {
                ydicc.crrhz(writer, (rcqln)value);
            }
            else if (enumType == typeof(xacaw))
            {
                npcsy.giczj(writer, (xacaw)value);
            }
            else if (enumType == typeof(ricih))
            {
                lzzvk.kwuqh(writer, (ricih)value);
            }
            else if (enumType == typeof(hoxxt))
            {
                padog.ahlma(writer, (hoxxt)value);
            }
            else if (enumType == typeof(zigvw))
            {
                ywhdk.fevyv(writer, (zigvw)value);
            }
            else if (enumType == typeof(bhzlv))
            {
                fdxeh.rqfnq(writer, (bhzlv)value);
            }
            else if (enumType == typeof(eyrob))
            {
                // Every branch has the same shape: test the type, unbox to that type, call one
                // static method with the unchanged writer. A new enum type is supported by adding
                // another branch of this shape.
                qxgie.rbqgx(writer, (eyrob)value);
            }
            else if (enumType == typeof(krxeu))
            {
                bneeo.heeew(writer, (krxeu)value);
            }
            else if (enumType == typeof(vrdmy))
            {
                axotk.pyvdy(writer, (vrdmy)value);
            }
            else if (enumType == typeof(qclmk))
            {
                fscrs.iybmm(writer, (qclmk)value);
            }
            else if (enumType == typeof(tsxmx))
            {
                gkzex.gxuyk(writer, (tsxmx)value);
            }
            else if (enumType == typeof(llcso))
            {
                yxwke.ucrpn(writer, (llcso)value);
            }
            else if (enumType == typeof(cjuqr))
            {
                fwqui.itkjm(writer, (cjuqr)value);
            }
            else if (enumType == typeof(gkikb))
            {
                yalpd.kzbtp(writer, (gkikb)value);
            }
            else if (enumType == typeof(bdfsc))
            {
                sylup.rcfbn(writer, (bdfsc)value);
            }
            else if (enumType == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // This is the one branch whose enum type comes from a namespace outside vjveh and
                // is written with its qualified name. It is dispatched exactly like the others, by
                // type equality followed by an unboxing cast.
                aqchs.gpzsj(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (enumType == typeof(rgiod))
            {
                awqmu.gvqgi(writer, (rgiod)value);
            }
            else if (enumType == typeof(cmoxx))
            {
                qrlsn.urljd(writer, (cmoxx)value);
            }
            else if (enumType == typeof(olnir))
            {
                qljvh.gsatw(writer, (olnir)value);
            }
            else if (enumType == typeof(tyqln))
            {
                lwiwp.dmxyn(writer, (tyqln)value);
            }
            else if (enumType == typeof(nblrc))
            {
                asrbz.muzto(writer, (nblrc)value);
            }
            else if (enumType == typeof(bikjh))
            {
                kzero.ivztd(writer, (bikjh)value);
            }
            else if (enumType == typeof(tmacd))
            {
                phkds.rhris(writer, (tmacd)value);
            }
            else if (enumType == typeof(pupmt))
            {
                etead.gtxyr(writer, (pupmt)value);
            }
            else if (enumType == typeof(zapoz))
            {
                eqlhb.rcdcq(writer, (zapoz)value);
            }
            else if (enumType == typeof(zsdue))
            {
                // Where a branch sits affects only how many comparisons come before it, as long as
                // each type is listed once. If a type appeared twice, only the upper branch could
                // ever run, and the lower one would be unreachable.
                khxuu.znquz(writer, (zsdue)value);
            }
            else if (enumType == typeof(kgvne))
            {
                dnbmi.wscse(writer, (kgvne)value);
            }
            else if (enumType == typeof(tckyn))
            {
                ykyof.iviap(writer, (tckyn)value);
            }
            else if (enumType == typeof(xhyon))
            {
                ihydu.qzmxe(writer, (xhyon)value);
            }
            else if (enumType == typeof(hpjth))
            {
                uwkoi.qmitt(writer, (hpjth)value);
            }
            else if (enumType == typeof(mtlds))
            {
                zjefz.oxuyl(writer, (mtlds)value);
            }
            else if (enumType == typeof(qufbn))
            {
                ntqwc.vlmfw(writer, (qufbn)value);
            }
            else if (enumType == typeof(ynngl))
            {
                rdfiu.azaey(writer, (ynngl)value);
            }
            else if (enumType == typeof(yltfc))
            {
                ndghc.krnwk(writer, (yltfc)value);
            }
            else if (enumType == typeof(npxti))
            {
                xrtxe.iyiqf(writer, (npxti)value);
            }
            else if (enumType == typeof(sgpyt))
            {
                mggwf.sgimo(writer, (sgpyt)value);
            }
            else if (enumType == typeof(qzwmw))
            {
                oyuia.povsp(writer, (qzwmw)value);
            }
            else if (enumType == typeof(hhjvi))
            {
                oczpz.qpzvj(writer, (hhjvi)value);
            }
            else if (enumType == typeof(dofjr))
            {
                jogmn.vzrpq(writer, (dofjr)value);
            }
            else if (enumType == typeof(zgltu))
            {
                atkfu.xwznn(writer, (zgltu)value);
            }
            else if (enumType == typeof(loupu))
            {
                cqcyd.cxsba(writer, (loupu)value);
            }
            else if (enumType == typeof(frybm))
            {
                // Dispatch depends only on the enum's type, not its numeric value. A zero, a
                // combination of flag bits or a number with no named member all reach the same
                // callee as a named member of that type. The callee alone decides how such values
                // are rendered.
                xbwpy.gfgpj(writer, (frybm)value);
            }
            else if (enumType == typeof(pudnb))
            {
                qoibs.plkzr(writer, (pudnb)value);
            }
            else if (enumType == typeof(hbebv))
            {
                murmv.flwza(writer, (hbebv)value);
            }
            else if (enumType == typeof(tzwju))
            {
                waloh.ixkid(writer, (tzwju)value);
            }
            else if (enumType == typeof(unzrw))
            {
                kggid.eiioq(writer, (unzrw)value);
            }
            else if (enumType == typeof(hrzib))
            {
                sfcqh.vknup(writer, (hrzib)value);
            }
            else if (enumType == typeof(gweym))
            {
                mtipv.uuonk(writer, (gweym)value);
            }
            else if (enumType == typeof(zuahn))
            {
                xatpm.aijvu(writer, (zuahn)value);
            }
            else if (enumType == typeof(syxcq))
            {
                uxptc.kwhfj(writer, (syxcq)value);
            }
            else if (enumType == typeof(ahixk))
            {
                pkbps.agpsb(writer, (ahixk)value);
            }
            else if (enumType == typeof(ragth))
            {
                tibze.fhjst(writer, (ragth)value);
            }
            else if (enumType == typeof(ijoif))
            {
                wlvaz.lyfki(writer, (ijoif)value);
            }
            else if (enumType == typeof(uebtc))
            {
                udqto.sndju(writer, (uebtc)value);
            }
            else if (enumType == typeof(habfx))
            {
                ymwgw.lprin(writer, (habfx)value);
            }
            else if (enumType == typeof(iefdr))
            {
                wmlvf.ypuzi(writer, (iefdr)value);
            }
            else if (enumType == typeof(wxfof))
            {
                rqcwt.mwewc(writer, (wxfof)value);
            }
            else if (enumType == typeof(hqhls))
            {
                rchqn.xkyll(writer, (hqhls)value);
            }
            else if (enumType == typeof(sfdlu))
            {
                // The cost grows with position. A value that matches here has already been
                // compared against every type listed above it, so the number of comparisons for
                // any type equals its place in the chain.
                frylz.umnol(writer, (sfdlu)value);
            }
            else if (enumType == typeof(bbvtt))
            {
                vrhan.tticl(writer, (bbvtt)value);
            }
            else if (enumType == typeof(bhfmt))
            {
                ixznd.tyyxd(writer, (bhfmt)value);
            }
            else if (enumType == typeof(cwwoz))
            {
                optly.trstc(writer, (cwwoz)value);
            }
            else if (enumType == typeof(tmmlk))
            {
                kfriu.qevqt(writer, (tmmlk)value);
            }
            else if (enumType == typeof(qtcki))
            {
                xgbxt.pybik(writer, (qtcki)value);
            }
            else if (enumType == typeof(bkufj))
            {
                aesfd.aznho(writer, (bkufj)value);
            }
            else if (enumType == typeof(ubwjj))
            {
                srsqt.jeimj(writer, (ubwjj)value);
            }
            else if (enumType == typeof(bxkgb))
            {
                qujdi.mpdmg(writer, (bxkgb)value);
            }
            else if (enumType == typeof(imvpa))
            {
                xphsg.exolv(writer, (imvpa)value);
            }
            else if (enumType == typeof(qookr))
            {
                eqcvg.jjsjo(writer, (qookr)value);
            }
            else if (enumType == typeof(jyncm))
            {
                gdpez.jtiae(writer, (jyncm)value);
            }
            else if (enumType == typeof(vnvfk))
            {
                mwycl.jxfcd(writer, (vnvfk)value);
            }
            else if (enumType == typeof(ncxny))
            {
                snrwt.xlfym(writer, (ncxny)value);
            }
            else if (enumType == typeof(mjefq))
            {
                ipmjf.pyyhp(writer, (mjefq)value);
            }
            else if (enumType == typeof(rsmzo))
            {
                qzdlv.bexmb(writer, (rsmzo)value);
            }
            else if (enumType == typeof(uxzzw))
            {
                yubfz.fbgjo(writer, (uxzzw)value);
            }
            else if (enumType == typeof(xmcnf))
            {
                houus.glzfs(writer, (xmcnf)value);
            }
            else if (enumType == typeof(lxalf))
            {
                odsmw.ojvnz(writer, (lxalf)value);
            }
            else if (enumType == typeof(orver))
            {
                sbtgg.hxpzi(writer, (orver)value);
            }
            else if (enumType == typeof(yjtbe))
            {
                // Any exception a callee raises propagates straight out of Write, because no
                // branch catches anything. This includes a failure from writing while the
                // XmlWriter is in a state that forbids that output. The writer may then hold
                // partial output.
                zbegz.cztek(writer, (yjtbe)value);
            }
            else if (enumType == typeof(asgsg))
            {
                mhlnq.imklm(writer, (asgsg)value);
            }
            else if (enumType == typeof(rvzaz))
            {
                pnouf.rxpae(writer, (rvzaz)value);
            }
            else if (enumType == typeof(ohfni))
            {
                dhwbw.otoyt(writer, (ohfni)value);
            }
            else if (enumType == typeof(emygu))
            {
                ffdvc.gnhkr(writer, (emygu)value);
            }
            else if (enumType == typeof(vrxef))
            {
                mvsrs.eonmb(writer, (vrxef)value);
            }
            else if (enumType == typeof(lviwo))
            {
                kdfsj.ngjpx(writer, (lviwo)value);
            }
            else if (enumType == typeof(wyxzp))
            {
                qdnqr.iiwrd(writer, (wyxzp)value);
            }
            else if (enumType == typeof(jxqmi))
            {
                kblxn.lckds(writer, (jxqmi)value);
            }
            else if (enumType == typeof(jikfl))
            {
                mslcy.hgmni(writer, (jikfl)value);
            }
            else if (enumType == typeof(pdahq))
            {
                emlxv.sejsw(writer, (pdahq)value);
            }
            else if (enumType == typeof(jryxp))
            {
                efcla.aldtc(writer, (jryxp)value);
            }
            else if (enumType == typeof(rnzaa))
            {
                btwkj.poite(writer, (rnzaa)value);
            }
            else if (enumType == typeof(uwxth))
            {
                phvvd.wneog(writer, (uwxth)value);
            }
            else if (enumType == typeof(xsetn))
            {
                oqakw.nncew(writer, (xsetn)value);
            }
            else if (enumType == typeof(xcuqk))
            {
                yebtl.oudzr(writer, (xcuqk)value);
            }
            else if (enumType == typeof(gynzi))
            {
                nybhz.swnjr(writer, (gynzi)value);
            }
            else if (enumType == typeof(flwsl))
            {
                fdrbn.iwqxd(writer, (flwsl)value);
            }
            else if (enumType == typeof(ryeyk))
            {
                bmwgw.qutnl(writer, (ryeyk)value);
            }
            else if (enumType == typeof(naxii))
            {
                // Write returns void and reports nothing when no branch matches. A caller cannot
                // tell from the call itself whether anything was written, and can only know in
                // advance by checking the value's type against this chain.
                yvspl.flbfy(writer, (naxii)value);
            }
            else if (enumType == typeof(ctswa))
            {
                ngamf.hajev(writer, (ctswa)value);
            }
            else if (enumType == typeof(kmnwl))
            {
                hqrhu.vvldl(writer, (kmnwl)value);
            }
            else if (enumType == typeof(hboox))
            {
                rptdl.ixzgd(writer, (hboox)value);
            }
            else if (enumType == typeof(hjgsr))
            {
                nvbpg.btfjn(writer, (hjgsr)value);
            }
            else if (enumType == typeof(xixqc))
            {
                kpdyy.lryjq(writer, (xixqc)value);
            }
            else if (enumType == typeof(hspzd))
            {
                cfczt.jeoqm(writer, (hspzd)value);
            }
            else if (enumType == typeof(rzqyt))
            {
                xgigc.xsxtr(writer, (rzqyt)value);
            }
            else if (enumType == typeof(pvyrk))
            {
                wmnzu.jouqu(writer, (pvyrk)value);
            }
            else if (enumType == typeof(osehb))
            {
                ojtcz.oqvea(writer, (osehb)value);
            }
            else if (enumType == typeof(qhnny))
            {
                dqnzx.fwlcs(writer, (qhnny)value);
            }
            else if (enumType == typeof(tgezi))
            {
                xqtnq.dzfyw(writer, (tgezi)value);
            }
            else if (enumType == typeof(mhajz))
            {
                kfklv.rlldt(writer, (mhajz)value);
            }
            else if (enumType == typeof(djkwu))
            {
                // Values are passed through unchanged apart from the unboxing. This method does no
                // conversion, validation or name lookup of its own, so the XML text for each enum
                // is defined entirely by its paired method.
                wiuay.slzze(writer, (djkwu)value);
            }
            else if (enumType == typeof(zbwgh))
            {
                trxpi.ixmzy(writer, (zbwgh)value);
            }
            else if (enumType == typeof(orvuc))
            {
                mlopg.kcidi(writer, (orvuc)value);
            }
            else if (enumType == typeof(gudxo))
            {
                hxiuq.zange(writer, (gudxo)value);
            }
            else if (enumType == typeof(zgyut))
            {
                jhbhp.rifqc(writer, (zgyut)value);
            }
            else if (enumType == typeof(kyjsg))
            {
                qwnop.yhabt(writer, (kyjsg)value);
            }
            else if (enumType == typeof(fyerb))
            {
                zrtwt.uioja(writer, (fyerb)value);
            }
            else if (enumType == typeof(gczny))
            {
                pqjjw.dkssz(writer, (gczny)value);
            }
            else if (enumType == typeof(fmvfl))
            {
                glsgq.lysia(writer, (fmvfl)value);
            }
            else if (enumType == typeof(rbaae))
            {
                evnys.llkka(writer, (rbaae)value);
            }
            else if (enumType == typeof(hsyqo))
            {
                zwops.oqywy(writer, (hsyqo)value);
            }
            else if (enumType == typeof(lmwtj))
            {
                vmdnw.sqpyn(writer, (lmwtj)value);
            }
            else if (enumType == typeof(diqjx))
            {
                fnemn.vhwse(writer, (diqjx)value);
            }
            else if (enumType == typeof(ocapy))
            {
                // This is the last branch, and no final else follows it. An enum of any type not
                // listed above, including a platform enum such as DayOfWeek, fails every test, and
                // Write returns without writing anything or raising an error.
                atvnt.xpvmn(writer, (ocapy)value);
            }
        }
    }
}
