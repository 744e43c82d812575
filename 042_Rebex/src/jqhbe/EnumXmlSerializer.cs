/*
 * Routes a boxed enumeration value to the static XML writing routine that handles its concrete
 * enum type. The single method compares the value's runtime type against a fixed chain of enum
 * types. On the first exact match it unboxes the value to that type, hands it with the caller's
 * XmlWriter to the paired helper, and returns at once. Nothing is written by this code itself and
 * no state is kept between calls, so calls may come in any order. A value whose type appears in
 * none of the tests falls out of the chain, and the method returns without writing anything.
 */
namespace jqhbe
{
    using System;

    /// <summary>
    /// Holds no fields and its only member is static, so no instance is needed to use it and
    /// nothing carries over from one call to the next.
    /// </summary>
    internal class EnumXmlSerializer
    {
        /// <summary>
        /// The writer is passed through untouched, so where the output lands depends on what the
        /// caller has already written before this call. Neither argument is checked here. A null
        /// value throws NullReferenceException at the first GetType call, before any output, while
        /// a null writer is only handed on to the helper. Routing is by type, not by value, so a
        /// combined flag value, or a number with no named member, still reaches its own enum's
        /// helper.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter xml, Enum value)
        {
            // Each test is exact Type equality rather than an is check. Enum types cannot be
            // derived from, so both forms would match the same values, and the first test that
            // matches wins. A boxed nullable enum that holds a value carries its underlying enum
            // type, so it is routed like the plain enum.
            if ((value.GetType() == typeof(bofxs)))
            {
                // The cast through object unboxes to the exact enum type just tested, so it cannot
                // throw InvalidCastException. The helper receives a copy of the value, not the
                // box.
                izpxn.zgxmh(xml, ((bofxs)(object)value));
                // Returning right after the helper keeps the value from being written a second
                // time and skips the comparisons that remain. Every branch below ends the same
                // way.
                return;
            }
            if ((value.GetType() == typeof(otoib)))
            {
                rjqxk.xatfv(xml, ((otoib)(object)value));
                return;
            }
            // GetType is called afresh in each condition, so a value matched by the k-th test
            // costs k calls and k comparisons. A value of this third type, for example, is
            // compared three times before its helper runs.
            if ((value.GetType() == typeof(mnsea)))
            {
                btgxo.anldf(xml, ((mnsea)(object)value));
                return;
            }
            if ((value.GetType() == typeof(llijt)))
            {
                nyshp.oieru(xml, ((llijt)(object)value));
                return;
            }
            if ((value.GetType() == typeof(rdkjf)))
            {
                upppl.zwzwx(xml, ((rdkjf)(object)value));
                return;
            }
            if ((value.GetType() == typeof(foxjw)))
            {
                dmyfd.gonsn(xml, ((foxjw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(qavnu)))
            {
                guqps.pezzj(xml, ((qavnu)(object)value));
                return;
            }
            if ((value.GetType() == typeof(zvwsm)))
            {
                cbcxp.ftilj(xml, ((zvwsm)(object)value));
                return;
            }
            if ((value.GetType() == typeof(eyqen)))
            {
                amzwb.ifbzn(xml, ((eyqen)(object)value));
                return;
            }
            if ((value.GetType() == typeof(vffce)))
            {
                zmxih.etyzk(xml, ((vffce)(object)value));
                return;
            }
            if ((value.GetType() == typeof(hftel)))
            {
                ubhyw.jtxca(xml, ((hftel)(object)value));
                return;
            }
            if ((value.GetType() == typeof(ooxnf)))
            {
                hnoac.pxzxh(xml, ((ooxnf)(object)value));
                return;
            }
            if ((value.GetType() == typeof(feeef)))
            {
                qmuzw.logfm(xml, ((feeef)(object)value));
                return;
            }
            if ((value.GetType() == typeof(prtuw)))
            {
                uqkne.naqxd(xml, ((prtuw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(rmpza)))
            {
                topbc.fjbcq(xml, ((rmpza)(object)value));
                return;
            }
            if ((value.GetType() == typeof(fcuqv)))
            {
                tajrr.glgnf(xml, ((fcuqv)(object)value));
                return;
            }
            if ((value.GetType() == typeof(dhdkn)))
            {
                vbtoj.jvvfb(xml, ((dhdkn)(object)value));
                return;
            }
            if ((value.GetType() == typeof(myggd)))
            {
                iorzp.mqwnw(xml, ((myggd)(object)value));
                return;
            }
            if ((value.GetType() == typeof(rvokc)))
            {
                pbgjd.gksel(xml, ((rvokc)(object)value));
                return;
            }
            // This is the only test that names its enum through a global-qualified path into
            // another namespace. The alias keeps a type of the same simple name inside jqhbe from
            // being picked up instead. Apart from that, it is routed exactly like its neighbours.
            if ((value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)))
            {
                rbhnd.jccsx(xml, ((global::Rebex.Exchange.SensitivityChoicesType)(object)value));
                return;
            }
            if ((value.GetType() == typeof(izkcz)))
            {
                rzkod.ykhoj(xml, ((izkcz)(object)value));
                return;
            }
            if ((value.GetType() == typeof(lxmyb)))
            {
                vjhfd.ifkqn(xml, ((lxmyb)(object)value));
                return;
            }
            if ((value.GetType() == typeof(ibmcg)))
            {
                xener.ecovq(xml, ((ibmcg)(object)value));
                return;
            }
            if ((value.GetType() == typeof(dglug)))
            {
                lagip.gcxyk(xml, ((dglug)(object)value));
                return;
            }
            if ((value.GetType() == typeof(aobsu)))
            {
                gppju.geivb(xml, ((aobsu)(object)value));
                return;
            }
            if ((value.GetType() == typeof(hyhth)))
            {
                znwmz.qdbmv(xml, ((hyhth)(object)value));
                return;
            }
            if ((value.GetType() == typeof(hzjcw)))
            {
                wlhwg.jhltr(xml, ((hzjcw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(upmjf)))
            {
                ofvws.zgxrc(xml, ((upmjf)(object)value));
                return;
            }
            if ((value.GetType() == typeof(bmygo)))
            {
                ltslv.xfnnu(xml, ((bmygo)(object)value));
                return;
            }
            if ((value.GetType() == typeof(yxyoc)))
            {
                oeama.wwnvv(xml, ((yxyoc)(object)value));
                return;
            }
            if ((value.GetType() == typeof(fmwot)))
            {
                gsbxz.wxtej(xml, ((fmwot)(object)value));
                return;
            }
            if ((value.GetType() == typeof(uvkbs)))
            {
                wcatp.sanjc(xml, ((uvkbs)(object)value));
                return;
            }
            if ((value.GetType() == typeof(nhrtp)))
            {
                jyzjx.idmyf(xml, ((nhrtp)(object)value));
                return;
            }
            if ((value.GetType() == typeof(eikph)))
            {
                obnwl.yoojm(xml, ((eikph)(object)value));
                return;
            }
            if ((value.GetType() == typeof(gnnok)))
            {
                bujlh.wvups(xml, ((gnnok)(object)value));
                return;
            }
            if ((value.GetType() == typeof(tuwrq)))
            {
                hiyej.ldqga(xml, ((tuwrq)(object)value));
                return;
            }
            if ((value.GetType() == typeof(jgkvq)))
            {
                wsxfj.zcuvp(xml, ((jgkvq)(object)value));
                return;
            }
            if ((value.GetType() == typeof(jgzik)))
            {
                qaijd.uafuj(xml, ((jgzik)(object)value));
                return;
            }
            // The incoming value is already a reference, since System.Enum is a class. GetType on
            // it reports the concrete enum type, never System.Enum itself, which is why every test
            // names a specific enum.
            if ((value.GetType() == typeof(cmmxo)))
            {
                xacmo.nbfqr(xml, ((cmmxo)(object)value));
                return;
            }
            if ((value.GetType() == typeof(hvdeu)))
            {
                vagvi.kmyhg(xml, ((hvdeu)(object)value));
                return;
            }
            if ((value.GetType() == typeof(zqbpx)))
            {
                kfhkk.neqpx(xml, ((zqbpx)(object)value));
                return;
            }
            if ((value.GetType() == typeof(nxfvt)))
            {
                vjxgs.oqaiv(xml, ((nxfvt)(object)value));
                return;
            }
            if ((value.GetType() == typeof(gnwhl)))
            {
                easfn.khdgv(xml, ((gnwhl)(object)value));
                return;
            }
            if ((value.GetType() == typeof(untcd)))
            {
                pyele.snkoe(xml, ((untcd)(object)value));
                return;
            }
            if ((value.GetType() == typeof(dhjrs)))
            {
                idujh.sebih(xml, ((dhjrs)(object)value));
                return;
            }
            if ((value.GetType() == typeof(uijza)))
            {
                zydby.dxojk(xml, ((uijza)(object)value));
                return;
            }
            if ((value.GetType() == typeof(zehwe)))
            {
                uzcgy.ztoyb(xml, ((zehwe)(object)value));
                return;
            }
            if ((value.GetType() == typeof(jkynf)))
            {
                frqlt.anvqf(xml, ((jkynf)(object)value));
                return;
            }
            // A test succeeds only for the very same enum type. Two enums with identical member
            // names and numbers are still different types, so each needs its own test and reaches
            // only its own helper.
            if ((value.GetType() == typeof(yqeiw)))
            {
                dygeu.yswho(xml, ((yqeiw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(gewln)))
            {
                thuvr.srvqf(xml, ((gewln)(object)value));
                return;
            }
            if ((value.GetType() == typeof(ysrzr)))
            {
                vphny.icgev(xml, ((ysrzr)(object)value));
                return;
            }
            if ((value.GetType() == typeof(obcwi)))
            {
                cqnwf.ldlso(xml, ((obcwi)(object)value));
                return;
            }
            if ((value.GetType() == typeof(bwhse)))
            {
                rksrv.mfitt(xml, ((bwhse)(object)value));
                return;
            }
            if ((value.GetType() == typeof(geqkj)))
            {
                kmjmo.lyprd(xml, ((geqkj)(object)value));
                return;
            }
            if ((value.GetType() == typeof(xycjx)))
            {
                irxut.kxflr(xml, ((xycjx)(object)value));
                return;
            }
            if ((value.GetType() == typeof(pbipq)))
            {
                cekul.arese(xml, ((pbipq)(object)value));
                return;
            }
            if ((value.GetType() == typeof(evlse)))
            {
                zlqrh.simlf(xml, ((evlse)(object)value));
                return;
            }
            if ((value.GetType() == typeof(kefej)))
            {
                eypab.mqqmo(xml, ((kefej)(object)value));
                return;
            }
            if ((value.GetType() == typeof(yjdug)))
            {
                uwlbt.ghoag(xml, ((yjdug)(object)value));
                return;
            }
            if ((value.GetType() == typeof(nzvcp)))
            {
                gkchv.shbqe(xml, ((nzvcp)(object)value));
                return;
            }
            if ((value.GetType() == typeof(udkrv)))
            {
                jgiwr.cirkz(xml, ((udkrv)(object)value));
                return;
            }
            if ((value.GetType() == typeof(jpxvy)))
            {
                upwat.rnhaw(xml, ((jpxvy)(object)value));
                return;
            }
            if ((value.GetType() == typeof(geces)))
            {
                djvbu.utqyz(xml, ((geces)(object)value));
                return;
            }
            // Matches are exact, so reordering these branches changes only how many comparisons a
            // given type costs, not which helper runs, as long as each enum type appears in a
            // single test. If a type were listed twice, the later branch could never be reached,
            // because the earlier one returns first.
            if ((value.GetType() == typeof(umqak)))
            {
                caupa.xooes(xml, ((umqak)(object)value));
                return;
            }
            if ((value.GetType() == typeof(pgtsz)))
            {
                vuxco.iunje(xml, ((pgtsz)(object)value));
                return;
            }
            if ((value.GetType() == typeof(yyuth)))
            {
                wclyu.oiqcp(xml, ((yyuth)(object)value));
                return;
            }
            if ((value.GetType() == typeof(bgqsh)))
            {
                bfagm.vmhhv(xml, ((bgqsh)(object)value));
                return;
            }
            if ((value.GetType() == typeof(yfyys)))
            {
                rcfxt.buoam(xml, ((yfyys)(object)value));
                return;
            }
            if ((value.GetType() == typeof(njljw)))
            {
                qlboh.vogjw(xml, ((njljw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(sfqra)))
            {
                lzwdg.looqb(xml, ((sfqra)(object)value));
                return;
            }
            if ((value.GetType() == typeof(ekbct)))
            {
                evfqw.wlkva(xml, ((ekbct)(object)value));
                return;
            }
            if ((value.GetType() == typeof(erqpr)))
            {
                bsiep.gbamm(xml, ((erqpr)(object)value));
                return;
            }
            if ((value.GetType() == typeof(kknlu)))
            {
                utmys.dlwbx(xml, ((kknlu)(object)value));
                return;
            }
            if ((value.GetType() == typeof(zbult)))
            {
                icmzi.tgjnx(xml, ((zbult)(object)value));
                return;
            }
            if ((value.GetType() == typeof(pbige)))
            {
                nnmcu.jbaje(xml, ((pbige)(object)value));
                return;
            }
            if ((value.GetType() == typeof(hfqpw)))
            {
                lrkxj.dfruw(xml, ((hfqpw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(fuorz)))
            {
                sipur.flbgh(xml, ((fuorz)(object)value));
                return;
            }
            if ((value.GetType() == typeof(kobwd)))
            {
                rlynj.tlsoi(xml, ((kobwd)(object)value));
                return;
            }
            // To support another enum, a branch of this same shape can go anywhere in the chain,
            // paired with a static helper that accepts the XmlWriter and that enum type. Until
            // such a branch exists, values of that type pass through every test and nothing is
            // written for them.
            if ((value.GetType() == typeof(wfksj)))
            {
                kjbwx.mriji(xml, ((wfksj)(object)value));
                return;
            }
            if ((value.GetType() == typeof(foctj)))
            {
                zopre.kexmq(xml, ((foctj)(object)value));
                return;
            }
            if ((value.GetType() == typeof(xzqrs)))
            {
                kmbgg.zqlba(xml, ((xzqrs)(object)value));
                return;
            }
            if ((value.GetType() == typeof(aupak)))
            {
                tgtvs.illlw(xml, ((aupak)(object)value));
                return;
            }
            if ((value.GetType() == typeof(wgcfk)))
            {
                nmkyl.grnsa(xml, ((wgcfk)(object)value));
                return;
            }
            if ((value.GetType() == typeof(lnrtg)))
            {
                mohzm.llrlb(xml, ((lnrtg)(object)value));
                return;
            }
            if ((value.GetType() == typeof(yfmoh)))
            {
                xaibk.jjzgp(xml, ((yfmoh)(object)value));
                return;
            }
            if ((value.GetType() == typeof(zcqkz)))
            {
                tgdsz.rafme(xml, ((zcqkz)(object)value));
                return;
            }
            if ((value.GetType() == typeof(ukoiv)))
            {
                rqakz.ghevm(xml, ((ukoiv)(object)value));
                return;
            }
            if ((value.GetType() == typeof(krezk)))
            {
                niuqp.idkhy(xml, ((krezk)(object)value));
                return;
            }
            if ((value.GetType() == typeof(vwlpn)))
            {
                tkmjv.rfrhy(xml, ((vwlpn)(object)value));
                return;
            }
            if ((value.GetType() == typeof(vypzv)))
            {
                uciof.fqpub(xml, ((vypzv)(object)value));
                return;
            }
            if ((value.GetType() == typeof(tweal)))
            {
                dffvf.vgkhm(xml, ((tweal)(object)value));
                return;
            }
            if ((value.GetType() == typeof(xbbpf)))
            {
                ytiqz.qoewa(xml, ((xbbpf)(object)value));
                return;
            }
            if ((value.GetType() == typeof(utizl)))
            {
                nbnrz.eshdi(xml, ((utizl)(object)value));
                return;
            }
            if ((value.GetType() == typeof(fwwnq)))
            {
                zwdgd.nrtcb(xml, ((fwwnq)(object)value));
                return;
            }
            if ((value.GetType() == typeof(pvylw)))
            {
                cquom.exfow(xml, ((pvylw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(lfsou)))
            {
                bbolh.gounb(xml, ((lfsou)(object)value));
                return;
            }
            if ((value.GetType() == typeof(spbik)))
            {
                kyyny.wnywk(xml, ((spbik)(object)value));
                return;
            }
            if ((value.GetType() == typeof(eqvuy)))
            {
                cpcep.jhxkz(xml, ((eqvuy)(object)value));
                return;
            }
            // Each helper gets the strongly typed value, so any mapping from enum member to XML
            // text lives in the helper. This method never turns the value into a string or number
            // itself.
            if ((value.GetType() == typeof(vbidg)))
            {
                gswaa.dsbye(xml, ((vbidg)(object)value));
                return;
            }
            if ((value.GetType() == typeof(sivhd)))
            {
                niewd.aiqqb(xml, ((sivhd)(object)value));
                return;
            }
            if ((value.GetType() == typeof(nijlo)))
            {
                ludbj.ohexv(xml, ((nijlo)(object)value));
                return;
            }
            if ((value.GetType() == typeof(eirnn)))
            {
                wkubn.ujavs(xml, ((eirnn)(object)value));
                return;
            }
            if ((value.GetType() == typeof(tueth)))
            {
                qvxkq.cwkft(xml, ((tueth)(object)value));
                return;
            }
            if ((value.GetType() == typeof(tntrk)))
            {
                txmgf.efwwf(xml, ((tntrk)(object)value));
                return;
            }
            if ((value.GetType() == typeof(knqlk)))
            {
                slaji.cumsn(xml, ((knqlk)(object)value));
                return;
            }
            if ((value.GetType() == typeof(iqupm)))
            {
                wlgtr.pajdi(xml, ((iqupm)(object)value));
                return;
            }
            if ((value.GetType() == typeof(iedwn)))
            {
                dtiwx.kgvix(xml, ((iedwn)(object)value));
                return;
            }
            if ((value.GetType() == typeof(czrjm)))
            {
                fspor.iijgp(xml, ((czrjm)(object)value));
                return;
            }
            if ((value.GetType() == typeof(zkpeh)))
            {
                bkgsh.dzymc(xml, ((zkpeh)(object)value));
                return;
            }
            if ((value.GetType() == typeof(wsqzk)))
            {
                fqkut.rgoqh(xml, ((wsqzk)(object)value));
                return;
            }
            if ((value.GetType() == typeof(njasi)))
            {
                ofwcq.bihmb(xml, ((njasi)(object)value));
                return;
            }
            if ((value.GetType() == typeof(pogtq)))
            {
                mxrnr.kerak(xml, ((pogtq)(object)value));
                return;
            }
            if ((value.GetType() == typeof(rlqvw)))
            {
                yfkzd.wftyb(xml, ((rlqvw)(object)value));
                return;
            }
            if ((value.GetType() == typeof(twqqc)))
            {
                fiiah.qrrdq(xml, ((twqqc)(object)value));
                return;
            }
            if ((value.GetType() == typeof(luund)))
            {
                orkni.tgfpu(xml, ((luund)(object)value));
                return;
            }
            if ((value.GetType() == typeof(uqzmg)))
            {
                hjrzj.wvfvh(xml, ((uqzmg)(object)value));
                return;
            }
            if ((value.GetType() == typeof(xcrui)))
            {
                bectp.jkfxr(xml, ((xcrui)(object)value));
                return;
            }
            if ((value.GetType() == typeof(eunre)))
            {
                onipt.jnspa(xml, ((eunre)(object)value));
                return;
            }
            // This is the 119th test, so a value of this type first fails 118 earlier comparisons,
            // each with its own GetType call, before its helper is reached.
            if ((value.GetType() == typeof(vaizt)))
            {
                denop.xnjvi(xml, ((vaizt)(object)value));
                return;
            }
            if ((value.GetType() == typeof(wjjix)))
            {
                soxje.ilfyq(xml, ((wjjix)(object)value));
                return;
            }
            if ((value.GetType() == typeof(wicad)))
            {
                nhfjt.qxtyu(xml, ((wicad)(object)value));
                return;
            }
            if ((value.GetType() == typeof(bffky)))
            {
                lwaug.ozxag(xml, ((bffky)(object)value));
                return;
            }
            if ((value.GetType() == typeof(ovytp)))
            {
                pdlhr.arnkr(xml, ((ovytp)(object)value));
                return;
            }
            if ((value.GetType() == typeof(arrlg)))
            {
                rppdw.xpirx(xml, ((arrlg)(object)value));
                return;
            }
            if ((value.GetType() == typeof(emiez)))
            {
                lnxir.euxzh(xml, ((emiez)(object)value));
                return;
            }
            if ((value.GetType() == typeof(pbpbl)))
            {
                mqoyi.hvhkz(xml, ((pbpbl)(object)value));
                return;
            }
            if ((value.GetType() == typeof(aaawq)))
            {
                squdd.eunop(xml, ((aaawq)(object)value));
                return;
            }
            // This is the last test in the chain, and it is reached only after 127 failed tests.
            // If it also fails, control runs off the end of the method, which returns normally:
            // nothing is written, no exception is thrown and the caller gets no signal.
            if ((value.GetType() == typeof(sbyrh)))
            {
                // Nothing in WriteEnum catches exceptions, so anything the helper throws
                // propagates straight to the caller. Output the helper already produced stays in
                // the writer.
                lagbz.evnmz(xml, ((sbyrh)(object)value));
                return;
            }
        }
    }
}
