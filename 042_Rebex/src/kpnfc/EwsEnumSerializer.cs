/*
 * Sends a boxed enum value to the static write method that matches its exact runtime type, so
 * callers that hold only a System.Enum can still write it to an XmlWriter. WriteEnum reads the
 * value's type and walks a fixed chain of type comparisons. On the first match it unboxes the
 * value to that enum type and passes it, with the same writer, to the paired method on another
 * kpnfc class. No state is kept between calls. The writer is only handed on, never created,
 * flushed or closed here, so its lifetime and position stay with the caller.
 */
namespace kpnfc
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using Rebex;

    /// <summary>
    /// Has no fields and is never instantiated here; all work happens in the static WriteEnum,
    /// which acts as a lookup table written as code. To support another enum type, add one branch
    /// that pairs its typeof test with its write call. A type that appears in no branch falls
    /// through every test, so the call returns without writing anything and without raising an
    /// exception.
    /// </summary>
    internal class EwsEnumSerializer
    {

        /// <summary>
        /// Writes the enum value with the writer of its exact type.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter _v, System.Enum _e)
        {
            // GetType returns the runtime type of the boxed value, not the static System.Enum
            // type, so a boxed aoiop yields typeof(aoiop). A null _e throws NullReferenceException
            // here, before any branch is tested, and nothing is written. C# enums are value types
            // that cannot be derived from, so comparing Type objects with == is an exact match
            // with no inheritance to consider. An enum's underlying integer type is a different
            // Type and never equals the enum type itself.
            Type type = _e.GetType();

            // Branches are tested from top to bottom and the first equal type wins, so a value
            // whose type sits near the end of the chain pays for every comparison above it. For
            // example, with a boxed xzxny value the aoiop test fails, the xzxny test succeeds, and
            // xzfqb.oryph receives the writer and the unboxed value; no later test runs. Each cast
            // is an unboxing conversion that cannot fail at that point, because the comparison
            // just before it has proved the runtime type. The numeric value passes through
            // unchanged, including values that match no named member of the enum. The single
            // Rebex.Exchange type in the chain is handled the same way as the kpnfc types. If no
            // branch matches, control leaves the method and the writer is left untouched.
            if (type == typeof(aoiop)) kpnfc.sevrf.rvdeu(_v, (aoiop)_e);
            else if (type == typeof(xzxny)) kpnfc.xzfqb.oryph(_v, (xzxny)_e);
            else if (type == typeof(rsgkn)) kpnfc.oycgb.fgwpi(_v, (rsgkn)_e);
            else if (type == typeof(lgmuz)) kpnfc.riaue.qwyjq(_v, (lgmuz)_e);
            else if (type == typeof(jsfrk)) kpnfc.fwqxi.mplzy(_v, (jsfrk)_e);
            else if (type == typeof(yqjvx)) kpnfc.sxsyy.kdpxt(_v, (yqjvx)_e);
            else if (type == typeof(azzjn)) kpnfc.djeub.ocncg(_v, (azzjn)_e);
            else if (type == typeof(kiwmn)) kpnfc.bystd.nfcjr(_v, (kiwmn)_e);
            else if (type == typeof(ydjgg)) kpnfc.gxhke.xvjvn(_v, (ydjgg)_e);
            else if (type == typeof(hzwjf)) kpnfc.phtpv.siaws(_v, (hzwjf)_e);
            else if (type == typeof(mgpnc)) kpnfc.ykuje.oreah(_v, (mgpnc)_e);
            else if (type == typeof(ceyra)) kpnfc.pdauw.ckcwv(_v, (ceyra)_e);
            else if (type == typeof(mwigs)) kpnfc.rixmz.gepsp(_v, (mwigs)_e);
            else if (type == typeof(gisoj)) kpnfc.butju.ywufk(_v, (gisoj)_e);
            else if (type == typeof(ykcim)) kpnfc.udpyn.pytze(_v, (ykcim)_e);
            else if (type == typeof(vgqqc)) kpnfc.jhnbh.dprze(_v, (vgqqc)_e);
            else if (type == typeof(aakrm)) kpnfc.carnl.qdvrt(_v, (aakrm)_e);
            else if (type == typeof(olbcv)) kpnfc.glndo.umfcd(_v, (olbcv)_e);
            else if (type == typeof(vvkss)) kpnfc.quxuc.ugeyg(_v, (vvkss)_e);
            else if (type == typeof(Rebex.Exchange.SensitivityChoicesType)) kpnfc.fgfkq.jzxpz(_v, (Rebex.Exchange.SensitivityChoicesType)_e);
            else if (type == typeof(cgoac)) kpnfc.syzyf.wgmpk(_v, (cgoac)_e);
            else if (type == typeof(tlhqf)) kpnfc.ylzfv.zylmn(_v, (tlhqf)_e);
            else if (type == typeof(exymr)) kpnfc.ptpmz.rknmf(_v, (exymr)_e);
            else if (type == typeof(awcxv)) kpnfc.tnsnu.ktgpy(_v, (awcxv)_e);
            else if (type == typeof(wekwn)) kpnfc.iljvv.hqzvu(_v, (wekwn)_e);
            else if (type == typeof(fxzss)) kpnfc.xwhtp.mrxax(_v, (fxzss)_e);
            else if (type == typeof(sxact)) kpnfc.eltaa.iechi(_v, (sxact)_e);
            else if (type == typeof(fcyym)) kpnfc.ujkir.ymszx(_v, (fcyym)_e);
            else if (type == typeof(mkcuv)) kpnfc.wqwns.zphzk(_v, (mkcuv)_e);
            else if (type == typeof(nncfd)) kpnfc.xprvs.pzzip(_v, (nncfd)_e);
            else if (type == typeof(sdemz)) kpnfc.rhebj.xomgg(_v, (sdemz)_e);
            else if (type == typeof(yqtvr)) kpnfc.xwgts.wrrnx(_v, (yqtvr)_e);
            else if (type == typeof(yhbmt)) kpnfc.ectzp.zhpbd(_v, (yhbmt)_e);
            else if (type == typeof(xtojz)) kpnfc.ryeps.evqka(_v, (xtojz)_e);
            else if (type == typeof(ptroq)) kpnfc.wckec.zaqpa(_v, (ptroq)_e);
            else if (type == typeof(mipwo)) kpnfc.szlov.nyctf(_v, (mipwo)_e);
            else if (type == typeof(zeqsj)) kpnfc.kedkh.puwqr(_v, (zeqsj)_e);
            else if (type == typeof(ftwjm)) kpnfc.zwzba.glxzg(_v, (ftwjm)_e);
            else if (type == typeof(nbrpb)) kpnfc.wkbjx.uqdya(_v, (nbrpb)_e);
            else if (type == typeof(kaarb)) kpnfc.xaqjd.lfquu(_v, (kaarb)_e);
            else if (type == typeof(vjfkf)) kpnfc.mgqqz.pjmnb(_v, (vjfkf)_e);
            else if (type == typeof(mcjac)) kpnfc.ndeof.bqase(_v, (mcjac)_e);
            else if (type == typeof(obyxq)) kpnfc.helqq.wbvhx(_v, (obyxq)_e);
            else if (type == typeof(vtpnp)) kpnfc.niojy.hlfkz(_v, (vtpnp)_e);
            else if (type == typeof(mpxlo)) kpnfc.eldhm.hdkwo(_v, (mpxlo)_e);
            else if (type == typeof(lhocc)) kpnfc.uecie.sbtlg(_v, (lhocc)_e);
            else if (type == typeof(mcybc)) kpnfc.weaon.wwuzs(_v, (mcybc)_e);
            else if (type == typeof(quqlq)) kpnfc.hrkjd.fqpbr(_v, (quqlq)_e);
            else if (type == typeof(mebmu)) kpnfc.tmuzj.sjgdw(_v, (mebmu)_e);
            else if (type == typeof(jgcfy)) kpnfc.tlwsl.kxvcs(_v, (jgcfy)_e);
            else if (type == typeof(ogjyo)) kpnfc.rdnck.lsgnu(_v, (ogjyo)_e);
            else if (type == typeof(qjqki)) kpnfc.arvhw.wyyxm(_v, (qjqki)_e);
            else if (type == typeof(itrxf)) kpnfc.mltee.tnzue(_v, (itrxf)_e);
            else if (type == typeof(tpsqg)) kpnfc.fdnzu.gsgfx(_v, (tpsqg)_e);
            else if (type == typeof(exiij)) kpnfc.mtnjr.xeact(_v, (exiij)_e);
            else if (type == typeof(pmjrj)) kpnfc.zhuio.gzqfo(_v, (pmjrj)_e);
            else if (type == typeof(wqdom)) kpnfc.nsqal.kypgb(_v, (wqdom)_e);
            else if (type == typeof(hpkra)) kpnfc.doidl.mesnk(_v, (hpkra)_e);
            else if (type == typeof(sndox)) kpnfc.mdwss.gwyrk(_v, (sndox)_e);
            else if (type == typeof(hxhxy)) kpnfc.vaoqn.atoko(_v, (hxhxy)_e);
            else if (type == typeof(gedzk)) kpnfc.hbhmv.ucztr(_v, (gedzk)_e);
            else if (type == typeof(tavse)) kpnfc.mauob.eujvm(_v, (tavse)_e);
            else if (type == typeof(qxcoy)) kpnfc.stsen.sdmtu(_v, (qxcoy)_e);
            else if (type == typeof(vuolr)) kpnfc.gguys.xcsko(_v, (vuolr)_e);
            else if (type == typeof(xxmln)) kpnfc.uibkg.elcoa(_v, (xxmln)_e);
            else if (type == typeof(owejw)) kpnfc.wmosg.trqai(_v, (owejw)_e);
            else if (type == typeof(bisjl)) kpnfc.rtskp.rhslw(_v, (bisjl)_e);
            else if (type == typeof(kzogt)) kpnfc.hddlr.ytwft(_v, (kzogt)_e);
            else if (type == typeof(pjesf)) kpnfc.jxias.azach(_v, (pjesf)_e);
            else if (type == typeof(oqgrr)) kpnfc.tmnpn.wwmoh(_v, (oqgrr)_e);
            else if (type == typeof(meliy)) kpnfc.ecfez.qomog(_v, (meliy)_e);
            else if (type == typeof(lpwpt)) kpnfc.vegds.lgakt(_v, (lpwpt)_e);
            else if (type == typeof(dsvoi)) kpnfc.xqbch.zdvcl(_v, (dsvoi)_e);
            else if (type == typeof(xmvyp)) kpnfc.rarwr.arppf(_v, (xmvyp)_e);
            else if (type == typeof(depth)) kpnfc.tuvln.hudzl(_v, (depth)_e);
            else if (type == typeof(ygnwr)) kpnfc.vosxz.vwzic(_v, (ygnwr)_e);
            else if (type == typeof(xmxio)) kpnfc.aohfg.onzqv(_v, (xmxio)_e);
            else if (type == typeof(iidnx)) kpnfc.kvyzb.duitb(_v, (iidnx)_e);
            else if (type == typeof(utmfa)) kpnfc.mwapd.auxrz(_v, (utmfa)_e);
            else if (type == typeof(aghes)) kpnfc.ctzit.dhqls(_v, (aghes)_e);
            else if (type == typeof(hnjlf)) kpnfc.euypu.kpoho(_v, (hnjlf)_e);
            else if (type == typeof(dgord)) kpnfc.zszev.fstzv(_v, (dgord)_e);
            else if (type == typeof(gpteh)) kpnfc.yapgj.xldkv(_v, (gpteh)_e);
            else if (type == typeof(crrfz)) kpnfc.wuedd.eymyd(_v, (crrfz)_e);
            else if (type == typeof(kcuss)) kpnfc.ickxz.bepqc(_v, (kcuss)_e);
            else if (type == typeof(ohzvi)) kpnfc.ysubw.xvqlm(_v, (ohzvi)_e);
            else if (type == typeof(qjfxo)) kpnfc.buoxm.mnkjf(_v, (qjfxo)_e);
            else if (type == typeof(ojcfk)) kpnfc.ydxvj.pvnoj(_v, (ojcfk)_e);
            else if (type == typeof(bfcfs)) kpnfc.cnmeb.olika(_v, (bfcfs)_e);
            else if (type == typeof(hyexm)) kpnfc.ffztv.fphrh(_v, (hyexm)_e);
            else if (type == typeof(meicv)) kpnfc.qeosq.uufcs(_v, (meicv)_e);
            else if (type == typeof(vxxpn)) kpnfc.udszh.ermww(_v, (vxxpn)_e);
            else if (type == typeof(qprsu)) kpnfc.wpfhv.yseyb(_v, (qprsu)_e);
            else if (type == typeof(grujv)) kpnfc.yszzm.jfeiw(_v, (grujv)_e);
            else if (type == typeof(byvqy)) kpnfc.ssyir.ucjkn(_v, (byvqy)_e);
            else if (type == typeof(wrlao)) kpnfc.tqcnc.hggpb(_v, (wrlao)_e);
            else if (type == typeof(gtfrg)) kpnfc.psvlw.mepeo(_v, (gtfrg)_e);
            else if (type == typeof(toxha)) kpnfc.txpvm.nfwmh(_v, (toxha)_e);
            else if (type == typeof(xrtnu)) kpnfc.hjecz.bdavy(_v, (xrtnu)_e);
            else if (type == typeof(dxfse)) kpnfc.gdthh.inchy(_v, (dxfse)_e);
            else if (type == typeof(curtd)) kpnfc.lmkfp.cgaml(_v, (curtd)_e);
            else if (type == typeof(vjjqg)) kpnfc.lince.mmyst(_v, (vjjqg)_e);
            else if (type == typeof(jmxpx)) kpnfc.avnqb.ppgem(_v, (jmxpx)_e);
            else if (type == typeof(axiem)) kpnfc.baqrf.hkxek(_v, (axiem)_e);
            else if (type == typeof(rqpjx)) kpnfc.ccmyx.cwaxb(_v, (rqpjx)_e);
            else if (type == typeof(kugxs)) kpnfc.cgytl.payay(_v, (kugxs)_e);
            else if (type == typeof(fmxjr)) kpnfc.vacdf.lnaxm(_v, (fmxjr)_e);
            else if (type == typeof(cendv)) kpnfc.ukqxv.bsuzx(_v, (cendv)_e);
            else if (type == typeof(hahuh)) kpnfc.rycck.gumyb(_v, (hahuh)_e);
            else if (type == typeof(frqbn)) kpnfc.eoscs.mxkfw(_v, (frqbn)_e);
            else if (type == typeof(yzmsn)) kpnfc.pgvgp.mvqjz(_v, (yzmsn)_e);
            else if (type == typeof(wrqzg)) kpnfc.mdaol.gbufb(_v, (wrqzg)_e);
            else if (type == typeof(gtveo)) kpnfc.jhirx.phsrp(_v, (gtveo)_e);
            else if (type == typeof(iennx)) kpnfc.nksxy.ruoni(_v, (iennx)_e);
            else if (type == typeof(wudax)) kpnfc.idggm.wukxd(_v, (wudax)_e);
            else if (type == typeof(vbrid)) kpnfc.xtdcm.hrkwl(_v, (vbrid)_e);
            else if (type == typeof(zwabl)) kpnfc.xtbqd.hyact(_v, (zwabl)_e);
            else if (type == typeof(hvbcd)) kpnfc.cejhy.dzzyh(_v, (hvbcd)_e);
            else if (type == typeof(esgul)) kpnfc.ogfuh.qpqqp(_v, (esgul)_e);
            else if (type == typeof(wtqbp)) kpnfc.iwudc.vnodf(_v, (wtqbp)_e);
            else if (type == typeof(bobaa)) kpnfc.gepxl.iljjv(_v, (bobaa)_e);
            else if (type == typeof(ecvic)) kpnfc.fczfz.vtflx(_v, (ecvic)_e);
            else if (type == typeof(mgksy)) kpnfc.vauyb.tyguy(_v, (mgksy)_e);
            else if (type == typeof(whnbn)) kpnfc.mazgj.tgzlm(_v, (whnbn)_e);
            else if (type == typeof(dkavi)) kpnfc.lbrrv.oiomw(_v, (dkavi)_e);
            else if (type == typeof(pkuub)) kpnfc.zvuec.tkglr(_v, (pkuub)_e);
            else if (type == typeof(yklio)) kpnfc.ypddf.fpjjo(_v, (yklio)_e);
            else if (type == typeof(sblfy)) kpnfc.ubjut.uydkr(_v, (sblfy)_e);
        }
    }
}
