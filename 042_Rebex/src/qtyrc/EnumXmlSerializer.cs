/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type and handing it to
 * the writer method paired with that type. WriteEnum is a single chain of type tests covering 128
 * distinct enum types, and each branch unboxes the value and calls one static method with the same
 * writer. Nothing is cached or shared between calls, so the only state involved is the writer
 * itself. The chosen method writes at the writer's current position, so the caller must first move
 * the writer to where the value belongs. A value whose type is not in the chain writes nothing and
 * raises no error.
 */
using System;
using System.Xml;

namespace qtyrc
{
    /// <summary>
    /// Provides static methods for serialization.
    /// </summary>
	internal class EnumXmlSerializer
	{
		/// <summary>
		/// Calls value.GetType() first, so a null value throws NullReferenceException before any
		/// branch is tried. Each test compares the exact runtime type, and types are never compared
		/// by their names. For example, a boxed khxsh value fails the first test against snsbh,
		/// matches the second, and reaches zmovj.jmzle; no later test runs. A Flags enum holding
		/// several bits keeps its own type, so it takes the same branch as a single-bit value.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// A boxed enum always reports its own enum type from GetType. An integer of the same
			// underlying type cannot be passed as an Enum, so only real enum values take part in
			// this dispatch.
			if (value.GetType() == typeof(snsbh))
			{
				// The cast unboxes the value to the enum type just tested, so it cannot fail here.
				// Each writer method therefore takes a strongly typed value and never a general
				// Enum.
				trrdu.tzhcf(writer, (snsbh)value);
			}
			else if (value.GetType() == typeof(khxsh))
			{
				zmovj.jmzle(writer, (khxsh)value);
			}
			else if (value.GetType() == typeof(ofgos))
			{
				inlji.bsksu(writer, (ofgos)value);
			}
			else if (value.GetType() == typeof(yioqb))
			{
				xeclr.pqybn(writer, (yioqb)value);
			}
			else if (value.GetType() == typeof(nwvdr))
			{
				nzzap.hcbpe(writer, (nwvdr)value);
			}
			else if (value.GetType() == typeof(cvnxy))
			{
				dkgcc.nzsdz(writer, (cvnxy)value);
			}
			else if (value.GetType() == typeof(jqgqc))
			{
				qfrvi.ivvnz(writer, (jqgqc)value);
			}
			else if (value.GetType() == typeof(zdtaq))
			{
				xaozc.tosag(writer, (zdtaq)value);
			}
			else if (value.GetType() == typeof(vllnx))
			{
				jdpoy.ddcia(writer, (vllnx)value);
			}
			else if (value.GetType() == typeof(kyhnx))
			{
				quecy.ieqrl(writer, (kyhnx)value);
			}
			else if (value.GetType() == typeof(slaeq))
			{
				cnurg.jpjkk(writer, (slaeq)value);
			}
			else if (value.GetType() == typeof(wlney))
			{
				jjken.ntsyu(writer, (wlney)value);
			}
			else if (value.GetType() == typeof(wxahg))
			{
				ilstw.imkmi(writer, (wxahg)value);
			}
			else if (value.GetType() == typeof(swndd))
			{
				rcfyv.slzle(writer, (swndd)value);
			}
			else if (value.GetType() == typeof(ihqvu))
			{
				kkjdz.olizc(writer, (ihqvu)value);
			}
			else if (value.GetType() == typeof(odrrx))
			{
				tawja.adacv(writer, (odrrx)value);
			}
			else if (value.GetType() == typeof(qactp))
			{
				ffimr.xbcnn(writer, (qactp)value);
			}
			else if (value.GetType() == typeof(yfqzt))
			{
				rvgtw.qspxp(writer, (yfqzt)value);
			}
			else if (value.GetType() == typeof(hogvo))
			{
				eqeom.ffqgm(writer, (hogvo)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one type in the chain written with its full namespace,
				// Rebex.Exchange. Matching uses the Type object, so another enum with the same
				// short name in another namespace would not match this branch.
				qmxyl.mdccq(writer, (Rebex.Exchange.SensitivityChoicesType)value);
			}
			else if (value.GetType() == typeof(mldlt))
			{
				huqdo.bqwpu(writer, (mldlt)value);
			}
			else if (value.GetType() == typeof(wnfmq))
			{
				sygna.cmwdm(writer, (wnfmq)value);
			}
			else if (value.GetType() == typeof(agnwj))
			{
				chrrh.nrqrx(writer, (agnwj)value);
			}
			else if (value.GetType() == typeof(malya))
			{
				nottl.hgpwv(writer, (malya)value);
			}
			else if (value.GetType() == typeof(akhew))
			{
				fhspj.htlpm(writer, (akhew)value);
			}
			else if (value.GetType() == typeof(ydxdt))
			{
				hauwj.bzzdj(writer, (ydxdt)value);
			}
			else if (value.GetType() == typeof(ebwff))
			{
				xhyuz.gawmv(writer, (ebwff)value);
			}
			else if (value.GetType() == typeof(yieug))
			{
				ghtro.wcmbr(writer, (yieug)value);
			}
			else if (value.GetType() == typeof(hrdqs))
			{
				pbgic.wkihp(writer, (hrdqs)value);
			}
			else if (value.GetType() == typeof(erdba))
			{
				narwn.pvhpc(writer, (erdba)value);
			}
			else if (value.GetType() == typeof(kedjs))
			{
				kzung.prboe(writer, (kedjs)value);
			}
			else if (value.GetType() == typeof(iguuh))
			{
				hgqeb.rmhtt(writer, (iguuh)value);
			}
			else if (value.GetType() == typeof(glijv))
			{
				rzsoo.bvkmy(writer, (glijv)value);
			}
			else if (value.GetType() == typeof(wegzn))
			{
				tsypq.uyfhj(writer, (wegzn)value);
			}
			else if (value.GetType() == typeof(wivct))
			{
				addwy.erknn(writer, (wivct)value);
			}
			else if (value.GetType() == typeof(nalkz))
			{
				kseuq.qkgfr(writer, (nalkz)value);
			}
			else if (value.GetType() == typeof(pxpss))
			{
				dcceo.icubz(writer, (pxpss)value);
			}
			else if (value.GetType() == typeof(gkebc))
			{
				gdtgg.ydryu(writer, (gkebc)value);
			}
			else if (value.GetType() == typeof(oudnj))
			{
				wpgmj.lwypd(writer, (oudnj)value);
			}
			else if (value.GetType() == typeof(drhcz))
			{
				jnqai.svtgo(writer, (drhcz)value);
			}
			else if (value.GetType() == typeof(sjfbj))
			{
				rprbo.eumrl(writer, (sjfbj)value);
			}
			else if (value.GetType() == typeof(mhqqj))
			{
				gmmvm.syfhj(writer, (mhqqj)value);
			}
			else if (value.GetType() == typeof(nseeg))
			{
				bmdez.bulip(writer, (nseeg)value);
			}
			else if (value.GetType() == typeof(hphfc))
			{
				itltf.kvmgi(writer, (hphfc)value);
			}
			else if (value.GetType() == typeof(mousk))
			{
				crpzq.lxajp(writer, (mousk)value);
			}
			else if (value.GetType() == typeof(pnykf))
			{
				hlhtn.xrgvc(writer, (pnykf)value);
			}
			else if (value.GetType() == typeof(oiiug))
			{
				// The branches exclude one another because each tests a different type. Reordering
				// them changes only how many tests a value goes through first; oiiug is reached
				// after 46 failed tests.
				wyxnu.vkzow(writer, (oiiug)value);
			}
			else if (value.GetType() == typeof(zydpf))
			{
				jbjos.vhyeh(writer, (zydpf)value);
			}
			else if (value.GetType() == typeof(hehfh))
			{
				viyrg.lwipy(writer, (hehfh)value);
			}
			else if (value.GetType() == typeof(uvkkv))
			{
				fhfhb.ovbma(writer, (uvkkv)value);
			}
			else if (value.GetType() == typeof(ufwtp))
			{
				vtuvx.ozssp(writer, (ufwtp)value);
			}
			else if (value.GetType() == typeof(qymjl))
			{
				sonkr.yktsx(writer, (qymjl)value);
			}
			else if (value.GetType() == typeof(tzpzu))
			{
				jfuns.hwnae(writer, (tzpzu)value);
			}
			else if (value.GetType() == typeof(zqojv))
			{
				rvksw.ptbqc(writer, (zqojv)value);
			}
			else if (value.GetType() == typeof(khpsd))
			{
				imcjp.kfcwc(writer, (khpsd)value);
			}
			else if (value.GetType() == typeof(quwlx))
			{
				ufldi.txeuz(writer, (quwlx)value);
			}
			else if (value.GetType() == typeof(fvlzx))
			{
				hjpjs.yldal(writer, (fvlzx)value);
			}
			else if (value.GetType() == typeof(ppsxo))
			{
				clobc.btxoo(writer, (ppsxo)value);
			}
			else if (value.GetType() == typeof(tldir))
			{
				iauzr.ungij(writer, (tldir)value);
			}
			else if (value.GetType() == typeof(uhdoz))
			{
				exjnz.ettsb(writer, (uhdoz)value);
			}
			else if (value.GetType() == typeof(nlamf))
			{
				ykasy.jlrsb(writer, (nlamf)value);
			}
			else if (value.GetType() == typeof(bmmqh))
			{
				zyahc.ljkhe(writer, (bmmqh)value);
			}
			else if (value.GetType() == typeof(jlbet))
			{
				glrkw.srtzf(writer, (jlbet)value);
			}
			else if (value.GetType() == typeof(xludp))
			{
				uymqy.odtie(writer, (xludp)value);
			}
			else if (value.GetType() == typeof(lpubl))
			{
				duwoi.krill(writer, (lpubl)value);
			}
			else if (value.GetType() == typeof(hmzzm))
			{
				znyuf.thfxd(writer, (hmzzm)value);
			}
			else if (value.GetType() == typeof(rdzzv))
			{
				byrjx.zgjpq(writer, (rdzzv)value);
			}
			else if (value.GetType() == typeof(ivqll))
			{
				jegaa.emofo(writer, (ivqll)value);
			}
			else if (value.GetType() == typeof(vecei))
			{
				iiucm.dxpuk(writer, (vecei)value);
			}
			else if (value.GetType() == typeof(merxo))
			{
				zdvno.wuvxr(writer, (merxo)value);
			}
			else if (value.GetType() == typeof(rnvdw))
			{
				dhqzp.pjinl(writer, (rnvdw)value);
			}
			else if (value.GetType() == typeof(jgtqj))
			{
				// The branches run in order with no lookup table, so a value's cost grows with its
				// position in the chain. A jgtqj value is checked against 71 other types before
				// its own test succeeds.
				hkkom.imvwo(writer, (jgtqj)value);
			}
			else if (value.GetType() == typeof(qtcvg))
			{
				pvzns.wrpsp(writer, (qtcvg)value);
			}
			else if (value.GetType() == typeof(hcycr))
			{
				veaee.ssgiq(writer, (hcycr)value);
			}
			else if (value.GetType() == typeof(gnpae))
			{
				tuzcu.wyjzb(writer, (gnpae)value);
			}
			else if (value.GetType() == typeof(djyqu))
			{
				xualm.kpgaf(writer, (djyqu)value);
			}
			else if (value.GetType() == typeof(bkbpo))
			{
				hhglq.bmmzg(writer, (bkbpo)value);
			}
			else if (value.GetType() == typeof(wkloz))
			{
				qthzu.wquti(writer, (wkloz)value);
			}
			else if (value.GetType() == typeof(yujld))
			{
				uwgxj.dusrc(writer, (yujld)value);
			}
			else if (value.GetType() == typeof(otecb))
			{
				jsaua.dvyft(writer, (otecb)value);
			}
			else if (value.GetType() == typeof(wfnyq))
			{
				jhwab.onrgn(writer, (wfnyq)value);
			}
			else if (value.GetType() == typeof(ctcvw))
			{
				rnwfm.gnplk(writer, (ctcvw)value);
			}
			else if (value.GetType() == typeof(zfqwl))
			{
				xrenp.gawpr(writer, (zfqwl)value);
			}
			else if (value.GetType() == typeof(qqmkg))
			{
				dfnmc.trvqx(writer, (qqmkg)value);
			}
			else if (value.GetType() == typeof(slvsp))
			{
				iernn.pwaqf(writer, (slvsp)value);
			}
			else if (value.GetType() == typeof(puviz))
			{
				pbiqc.zouop(writer, (puviz)value);
			}
			else if (value.GetType() == typeof(dmswd))
			{
				ppliv.khqnb(writer, (dmswd)value);
			}
			else if (value.GetType() == typeof(bhdzq))
			{
				snhxs.itffk(writer, (bhdzq)value);
			}
			else if (value.GetType() == typeof(flwaw))
			{
				wacxg.hgbcn(writer, (flwaw)value);
			}
			else if (value.GetType() == typeof(ppdgl))
			{
				ecsqk.yqqjh(writer, (ppdgl)value);
			}
			else if (value.GetType() == typeof(njqew))
			{
				pmgnp.bqjbc(writer, (njqew)value);
			}
			else if (value.GetType() == typeof(kraok))
			{
				hcxkm.mjspu(writer, (kraok)value);
			}
			else if (value.GetType() == typeof(imrne))
			{
				// Every branch passes the caller's writer on unchanged. The writer's nesting and
				// namespace state after this call depends entirely on what the chosen method
				// writes.
				brisalix.oslmv(writer, (imrne)value);
			}
			else if (value.GetType() == typeof(cffxb))
			{
				zjxwb.lqglr(writer, (cffxb)value);
			}
			else if (value.GetType() == typeof(ymfox))
			{
				owlvj.esuzk(writer, (ymfox)value);
			}
			else if (value.GetType() == typeof(dzmwo))
			{
				tgciw.aauar(writer, (dzmwo)value);
			}
			else if (value.GetType() == typeof(qbmte))
			{
				// To support a new enum type, add a type test and a call like this one anywhere in
				// the chain. Without a branch, values of that type pass through every test and
				// produce no output.
				aeenk.dglbs(writer, (qbmte)value);
			}
			else if (value.GetType() == typeof(vzlyw))
			{
				ttxyd.wuzpy(writer, (vzlyw)value);
			}
			else if (value.GetType() == typeof(ggdmr))
			{
				gppln.wgdhy(writer, (ggdmr)value);
			}
			else if (value.GetType() == typeof(dihtt))
			{
				kgjok.kidza(writer, (dihtt)value);
			}
			else if (value.GetType() == typeof(qdclb))
			{
				bqlki.yswst(writer, (qdclb)value);
			}
			else if (value.GetType() == typeof(psupc))
			{
				tvijt.xrcwv(writer, (psupc)value);
			}
			else if (value.GetType() == typeof(ymrkl))
			{
				ztpfm.ruewf(writer, (ymrkl)value);
			}
			else if (value.GetType() == typeof(tkfbn))
			{
				wyogq.erenv(writer, (tkfbn)value);
			}
			else if (value.GetType() == typeof(rauuf))
			{
				oxqlp.xfavi(writer, (rauuf)value);
			}
			else if (value.GetType() == typeof(razzn))
			{
				xzvke.tvdzd(writer, (razzn)value);
			}
			else if (value.GetType() == typeof(kdcfe))
			{
				cdmtz.bojee(writer, (kdcfe)value);
			}
			else if (value.GetType() == typeof(afusl))
			{
				trdpb.roqed(writer, (afusl)value);
			}
			else if (value.GetType() == typeof(fhqdt))
			{
				unzuc.ltpyk(writer, (fhqdt)value);
			}
			else if (value.GetType() == typeof(erczp))
			{
				qmocp.zifnq(writer, (erczp)value);
			}
			else if (value.GetType() == typeof(xuglr))
			{
				zcjyo.xfizv(writer, (xuglr)value);
			}
			else if (value.GetType() == typeof(qgvmz))
			{
				// Two branches must not test the same type. If they did, only the earlier one
				// could ever run, and the later call would be unreachable with no warning at run
				// time.
				synqb.brzpi(writer, (qgvmz)value);
			}
			else if (value.GetType() == typeof(cmmpg))
			{
				txnzs.ujshx(writer, (cmmpg)value);
			}
			else if (value.GetType() == typeof(vvxmw))
			{
				cubeb.amlht(writer, (vvxmw)value);
			}
			else if (value.GetType() == typeof(aoccq))
			{
				anrve.skjvs(writer, (aoccq)value);
			}
			else if (value.GetType() == typeof(whbkd))
			{
				vtqyf.wtlix(writer, (whbkd)value);
			}
			else if (value.GetType() == typeof(yhxrg))
			{
				zjpxk.uplmz(writer, (yhxrg)value);
			}
			else if (value.GetType() == typeof(fwwsf))
			{
				cbcbc.fzdkf(writer, (fwwsf)value);
			}
			else if (value.GetType() == typeof(kufas))
			{
				bjlay.dbjnu(writer, (kufas)value);
			}
			else if (value.GetType() == typeof(awujg))
			{
				opgsq.mlrdj(writer, (awujg)value);
			}
			else if (value.GetType() == typeof(twydy))
			{
				weodv.kgnac(writer, (twydy)value);
			}
			else if (value.GetType() == typeof(qoyag))
			{
				vjxms.kdpmi(writer, (qoyag)value);
			}
			else if (value.GetType() == typeof(mcytc))
			{
				hzwek.mcnqe(writer, (mcytc)value);
			}
			else if (value.GetType() == typeof(delut))
			{
				obrqm.mmjis(writer, (delut)value);
			}
			else if (value.GetType() == typeof(ptyzu))
			{
				rucrk.uhhpc(writer, (ptyzu)value);
			}
			else if (value.GetType() == typeof(ymxqi))
			{
				sugof.zajke(writer, (ymxqi)value);
			}
			else if (value.GetType() == typeof(xgrjy))
			{
				awazk.qnmql(writer, (xgrjy)value);
			}
			else if (value.GetType() == typeof(dsuff))
			{
				// This is the 128th and last branch. When no test matches, the method returns
				// normally with nothing written. A caller that needs output for every value must
				// ensure the value's type appears somewhere in this chain.
				qqxfs.ovlgo(writer, (dsuff)value);
			}
		}
	}
}
