/*
 * Routes a boxed enumeration value to the XML writing routine for its exact runtime type.
 * WriteEnum compares the value's type against a fixed series of enum types, one at a time and in
 * source order. On the first match it unboxes the value to that type and passes it, with the same
 * XmlWriter, to a static method of a companion class in this namespace. The dispatcher writes
 * nothing itself, so all output comes from the selected routine and lands wherever the caller has
 * positioned the writer. A value whose type is not in the series fails every test, and the method
 * returns without making any call.
 */
namespace qpbwj
{
	using System;
	/// <summary>
	/// Has no fields and only the static dispatcher below, so there is no setup to do and no call
	/// order to respect before using it.
	/// </summary>
	internal class EnumWriter
	{
		/// <summary>
		/// Because value is typed as System.Enum, a caller's enum is boxed on the way in, and a
		/// plain integer cannot be passed. The value must not be null, because GetType is called on
		/// it before any test runs. Selection is by type alone: two enums with the same underlying
		/// number but different types go to different routines, and the numeric value never affects
		/// which branch is taken.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// An exact type comparison is enough here, because enum types are sealed and no
			// derived type can arrive; each test matches exactly one type. For example, a qqwge
			// value matches this first test after one comparison. A rilyt value, at the very end,
			// is compared against every earlier type before it is found.
			if (value.GetType() == typeof(qqwge))
			{
				// The cast unboxes value to qqwge, and it cannot fail with an invalid cast because
				// the test above has already proved the runtime type. The writer is passed through
				// untouched, so the routine continues from the writer's current position.
				qpbwj.pgrzw.rfscb(writer,(qpbwj.qqwge)value);
				// Returning here ensures that at most one routine is called per value, and it
				// skips the remaining comparisons.
				return;
			}
			if (value.GetType() == typeof(mkaol))
			{
				qpbwj.ugyum.eleqj(writer,(qpbwj.mkaol)value);
				return;
			}
			if (value.GetType() == typeof(vxkme))
			{
				qpbwj.gsxcp.ytmen(writer,(qpbwj.vxkme)value);
				return;
			}
			if (value.GetType() == typeof(wmwgb))
			{
				qpbwj.xawix.jpjvm(writer,(qpbwj.wmwgb)value);
				return;
			}
			if (value.GetType() == typeof(hnody))
			{
				qpbwj.smfnv.hmbpu(writer,(qpbwj.hnody)value);
				return;
			}
			if (value.GetType() == typeof(uavbm))
			{
				qpbwj.rosfl.viicr(writer,(qpbwj.uavbm)value);
				return;
			}
			if (value.GetType() == typeof(arsoq))
			{
				qpbwj.xgduo.scrmo(writer,(qpbwj.arsoq)value);
				return;
			}
			if (value.GetType() == typeof(eeufu))
			{
				qpbwj.pnnga.acpvc(writer,(qpbwj.eeufu)value);
				return;
			}
			if (value.GetType() == typeof(ekosh))
			{
				qpbwj.wxmtl.mmido(writer,(qpbwj.ekosh)value);
				return;
			}
			if (value.GetType() == typeof(ueyrx))
			{
				qpbwj.lzvlr.hkfst(writer,(qpbwj.ueyrx)value);
				return;
			}
			if (value.GetType() == typeof(foqna))
			{
				qpbwj.yjqrw.ooxxc(writer,(qpbwj.foqna)value);
				return;
			}
			if (value.GetType() == typeof(gujrf))
			{
				qpbwj.yvvmw.mdaql(writer,(qpbwj.gujrf)value);
				return;
			}
			if (value.GetType() == typeof(pzjwr))
			{
				qpbwj.rktms.vilph(writer,(qpbwj.pzjwr)value);
				return;
			}
			if (value.GetType() == typeof(gxpiz))
			{
				qpbwj.diftp.euquf(writer,(qpbwj.gxpiz)value);
				return;
			}
			if (value.GetType() == typeof(szhxv))
			{
				qpbwj.qossh.zycuf(writer,(qpbwj.szhxv)value);
				return;
			}
			if (value.GetType() == typeof(dmjic))
			{
				qpbwj.wdnbw.uwvmt(writer,(qpbwj.dmjic)value);
				return;
			}
			if (value.GetType() == typeof(wfiqx))
			{
				qpbwj.omkwo.skidc(writer,(qpbwj.wfiqx)value);
				return;
			}
			if (value.GetType() == typeof(zgatx))
			{
				qpbwj.zffib.jwzlv(writer,(qpbwj.zgatx)value);
				return;
			}
			if (value.GetType() == typeof(skphk))
			{
				qpbwj.nrefv.gwvyy(writer,(qpbwj.skphk)value);
				return;
			}
			// This is the only type in the series that comes from the Rebex.Exchange namespace
			// rather than qpbwj. It is dispatched exactly like the others, by exact type match
			// followed by an unboxing cast.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// Its routine has the same shape as every other target: a static method in qpbwj
				// that takes the writer and the value already narrowed to its enum type.
				qpbwj.xmlrp.lswzn(writer,(Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(xqcga))
			{
				qpbwj.hrwzl.qjaau(writer,(qpbwj.xqcga)value);
				return;
			}
			if (value.GetType() == typeof(zjedv))
			{
				qpbwj.uwrxi.vrwap(writer,(qpbwj.zjedv)value);
				return;
			}
			if (value.GetType() == typeof(vxtul))
			{
				qpbwj.ymdje.fynhl(writer,(qpbwj.vxtul)value);
				return;
			}
			if (value.GetType() == typeof(pwaud))
			{
				qpbwj.nvhdp.fkaml(writer,(qpbwj.pwaud)value);
				return;
			}
			if (value.GetType() == typeof(tkoek))
			{
				qpbwj.zqhmi.fjmky(writer,(qpbwj.tkoek)value);
				return;
			}
			if (value.GetType() == typeof(qwfoi))
			{
				qpbwj.neaef.giufn(writer,(qpbwj.qwfoi)value);
				return;
			}
			if (value.GetType() == typeof(gpagc))
			{
				qpbwj.eopwd.fdvcm(writer,(qpbwj.gpagc)value);
				return;
			}
			if (value.GetType() == typeof(caceo))
			{
				qpbwj.kjyzz.bgzmc(writer,(qpbwj.caceo)value);
				return;
			}
			if (value.GetType() == typeof(bggvn))
			{
				qpbwj.yurlr.noedt(writer,(qpbwj.bggvn)value);
				return;
			}
			if (value.GetType() == typeof(zpejd))
			{
				qpbwj.tchnp.mcmyd(writer,(qpbwj.zpejd)value);
				return;
			}
			if (value.GetType() == typeof(pdtum))
			{
				qpbwj.dpfho.fnonl(writer,(qpbwj.pdtum)value);
				return;
			}
			if (value.GetType() == typeof(uiomi))
			{
				qpbwj.zetvt.hcpbj(writer,(qpbwj.uiomi)value);
				return;
			}
			if (value.GetType() == typeof(dmnsx))
			{
				qpbwj.imwgt.ardeg(writer,(qpbwj.dmnsx)value);
				return;
			}
			if (value.GetType() == typeof(rwrid))
			{
				qpbwj.gmbjs.soorv(writer,(qpbwj.rwrid)value);
				return;
			}
			if (value.GetType() == typeof(blsxr))
			{
				qpbwj.bmeaj.jmiar(writer,(qpbwj.blsxr)value);
				return;
			}
			if (value.GetType() == typeof(nnikq))
			{
				qpbwj.gqskr.dibkg(writer,(qpbwj.nnikq)value);
				return;
			}
			if (value.GetType() == typeof(nqkhh))
			{
				qpbwj.ccevr.autcr(writer,(qpbwj.nqkhh)value);
				return;
			}
			if (value.GetType() == typeof(sqswt))
			{
				qpbwj.qcqjn.fslpo(writer,(qpbwj.sqswt)value);
				return;
			}
			if (value.GetType() == typeof(ggytd))
			{
				qpbwj.uypmh.dafrj(writer,(qpbwj.ggytd)value);
				return;
			}
			// A type's position in this chain changes only how many comparisons run before it is
			// reached, not which routine it ends up calling.
			if (value.GetType() == typeof(haymi))
			{
				qpbwj.gwoso.yodki(writer,(qpbwj.haymi)value);
				return;
			}
			if (value.GetType() == typeof(janht))
			{
				qpbwj.gycgo.ngdxt(writer,(qpbwj.janht)value);
				return;
			}
			if (value.GetType() == typeof(gjlmj))
			{
				qpbwj.scqeu.uhdzh(writer,(qpbwj.gjlmj)value);
				return;
			}
			if (value.GetType() == typeof(dmlxl))
			{
				qpbwj.zwsoh.nkaja(writer,(qpbwj.dmlxl)value);
				return;
			}
			if (value.GetType() == typeof(sbsdw))
			{
				qpbwj.dltgm.ggyww(writer,(qpbwj.sbsdw)value);
				return;
			}
			if (value.GetType() == typeof(wqjlo))
			{
				qpbwj.iqhbi.qhrgg(writer,(qpbwj.wqjlo)value);
				return;
			}
			if (value.GetType() == typeof(grmlb))
			{
				qpbwj.ljfmz.nwftx(writer,(qpbwj.grmlb)value);
				return;
			}
			if (value.GetType() == typeof(ysgql))
			{
				qpbwj.zhlak.oweox(writer,(qpbwj.ysgql)value);
				return;
			}
			if (value.GetType() == typeof(dowoa))
			{
				qpbwj.xnepc.renqa(writer,(qpbwj.dowoa)value);
				return;
			}
			if (value.GetType() == typeof(ashia))
			{
				qpbwj.rfuux.uxqxo(writer,(qpbwj.ashia)value);
				return;
			}
			if (value.GetType() == typeof(uupzd))
			{
				qpbwj.hqctk.tkxqo(writer,(qpbwj.uupzd)value);
				return;
			}
			if (value.GetType() == typeof(zfkve))
			{
				qpbwj.pyceg.hnzwb(writer,(qpbwj.zfkve)value);
				return;
			}
			if (value.GetType() == typeof(ybvtv))
			{
				qpbwj.udygx.kegsp(writer,(qpbwj.ybvtv)value);
				return;
			}
			if (value.GetType() == typeof(mijbr))
			{
				qpbwj.ekkvi.qbrel(writer,(qpbwj.mijbr)value);
				return;
			}
			if (value.GetType() == typeof(octpb))
			{
				qpbwj.srhcu.xhgzp(writer,(qpbwj.octpb)value);
				return;
			}
			if (value.GetType() == typeof(ukbzt))
			{
				qpbwj.upyva.bfwpo(writer,(qpbwj.ukbzt)value);
				return;
			}
			if (value.GetType() == typeof(dxyrl))
			{
				qpbwj.hitpa.schhc(writer,(qpbwj.dxyrl)value);
				return;
			}
			if (value.GetType() == typeof(eizgg))
			{
				qpbwj.qlkji.yfobj(writer,(qpbwj.eizgg)value);
				return;
			}
			if (value.GetType() == typeof(rklov))
			{
				qpbwj.uudns.dgire(writer,(qpbwj.rklov)value);
				return;
			}
			if (value.GetType() == typeof(nhdun))
			{
				qpbwj.vhhzg.phyih(writer,(qpbwj.nhdun)value);
				return;
			}
			// Supporting another enum type requires a new block of this same shape: a test against
			// its type, a call to its routine with the unboxed value, and a return. Without such a
			// block, a value of that type falls through every test and produces no output.
			if (value.GetType() == typeof(otxat))
			{
				qpbwj.gqfbl.lazzl(writer,(qpbwj.otxat)value);
				return;
			}
			if (value.GetType() == typeof(ipsyn))
			{
				qpbwj.rxesz.ikbxv(writer,(qpbwj.ipsyn)value);
				return;
			}
			if (value.GetType() == typeof(vaams))
			{
				qpbwj.ypkkk.aahqi(writer,(qpbwj.vaams)value);
				return;
			}
			if (value.GetType() == typeof(whtkb))
			{
				qpbwj.wdxak.scmqr(writer,(qpbwj.whtkb)value);
				return;
			}
			if (value.GetType() == typeof(rrnpl))
			{
				qpbwj.tztej.xmlft(writer,(qpbwj.rrnpl)value);
				return;
			}
			if (value.GetType() == typeof(mjyuu))
			{
				qpbwj.wjsnf.qxxkb(writer,(qpbwj.mjyuu)value);
				return;
			}
			if (value.GetType() == typeof(zejdo))
			{
				qpbwj.hwydm.cmfhu(writer,(qpbwj.zejdo)value);
				return;
			}
			if (value.GetType() == typeof(mdxzx))
			{
				qpbwj.mhepq.oilql(writer,(qpbwj.mdxzx)value);
				return;
			}
			if (value.GetType() == typeof(eicfn))
			{
				qpbwj.iblyu.mynfj(writer,(qpbwj.eicfn)value);
				return;
			}
			if (value.GetType() == typeof(irewk))
			{
				qpbwj.itnbx.zzqse(writer,(qpbwj.irewk)value);
				return;
			}
			if (value.GetType() == typeof(mbjyl))
			{
				qpbwj.ifxpg.bsqke(writer,(qpbwj.mbjyl)value);
				return;
			}
			if (value.GetType() == typeof(pbksa))
			{
				qpbwj.vfcmp.xpapf(writer,(qpbwj.pbksa)value);
				return;
			}
			if (value.GetType() == typeof(bbipu))
			{
				qpbwj.xoptk.stilu(writer,(qpbwj.bbipu)value);
				return;
			}
			if (value.GetType() == typeof(dajgb))
			{
				qpbwj.ggzfx.fvobh(writer,(qpbwj.dajgb)value);
				return;
			}
			if (value.GetType() == typeof(qcsqb))
			{
				qpbwj.gqwmu.fuymu(writer,(qpbwj.qcsqb)value);
				return;
			}
			if (value.GetType() == typeof(zkdoq))
			{
				qpbwj.bqfzj.skqmc(writer,(qpbwj.zkdoq)value);
				return;
			}
			if (value.GetType() == typeof(deeos))
			{
				qpbwj.ooffq.hcmqj(writer,(qpbwj.deeos)value);
				return;
			}
			if (value.GetType() == typeof(qyhjg))
			{
				qpbwj.pjrsi.epetf(writer,(qpbwj.qyhjg)value);
				return;
			}
			if (value.GetType() == typeof(tdhvs))
			{
				qpbwj.iqljv.qtset(writer,(qpbwj.tdhvs)value);
				return;
			}
			if (value.GetType() == typeof(depfy))
			{
				qpbwj.lwoov.hwaui(writer,(qpbwj.depfy)value);
				return;
			}
			// Each routine receives a value already narrowed to its own enum type, so it never
			// sees values belonging to other enums from this dispatcher.
			if (value.GetType() == typeof(vdpoa))
			{
				qpbwj.uuzif.owgik(writer,(qpbwj.vdpoa)value);
				return;
			}
			if (value.GetType() == typeof(ovoea))
			{
				qpbwj.ypfpn.sbcuh(writer,(qpbwj.ovoea)value);
				return;
			}
			if (value.GetType() == typeof(enolc))
			{
				qpbwj.grfxr.frmsn(writer,(qpbwj.enolc)value);
				return;
			}
			if (value.GetType() == typeof(qhpwe))
			{
				qpbwj.mafze.ifhzu(writer,(qpbwj.qhpwe)value);
				return;
			}
			if (value.GetType() == typeof(ayfnw))
			{
				qpbwj.ujcdz.kfzkk(writer,(qpbwj.ayfnw)value);
				return;
			}
			if (value.GetType() == typeof(gjtyd))
			{
				qpbwj.aqnak.tturz(writer,(qpbwj.gjtyd)value);
				return;
			}
			if (value.GetType() == typeof(vagxg))
			{
				qpbwj.pgnfh.hcmlm(writer,(qpbwj.vagxg)value);
				return;
			}
			if (value.GetType() == typeof(iogci))
			{
				qpbwj.zmwha.mfcvx(writer,(qpbwj.iogci)value);
				return;
			}
			if (value.GetType() == typeof(wctog))
			{
				qpbwj.vbyma.hgfql(writer,(qpbwj.wctog)value);
				return;
			}
			if (value.GetType() == typeof(sybsk))
			{
				qpbwj.gvyyi.rvins(writer,(qpbwj.sybsk)value);
				return;
			}
			if (value.GetType() == typeof(fyckk))
			{
				qpbwj.woaff.hlruf(writer,(qpbwj.fyckk)value);
				return;
			}
			if (value.GetType() == typeof(xawtn))
			{
				qpbwj.auyji.vvfvm(writer,(qpbwj.xawtn)value);
				return;
			}
			if (value.GetType() == typeof(ymcsz))
			{
				qpbwj.jdqlq.lipht(writer,(qpbwj.ymcsz)value);
				return;
			}
			if (value.GetType() == typeof(ejgfa))
			{
				qpbwj.oisht.lkzfw(writer,(qpbwj.ejgfa)value);
				return;
			}
			if (value.GetType() == typeof(tckoo))
			{
				qpbwj.oprnb.gqimj(writer,(qpbwj.tckoo)value);
				return;
			}
			if (value.GetType() == typeof(qcdgr))
			{
				qpbwj.wwuok.vbiwq(writer,(qpbwj.qcdgr)value);
				return;
			}
			if (value.GetType() == typeof(uqjsb))
			{
				qpbwj.zcudf.mfwsr(writer,(qpbwj.uqjsb)value);
				return;
			}
			if (value.GetType() == typeof(sfsen))
			{
				qpbwj.jykfh.bzxxs(writer,(qpbwj.sfsen)value);
				return;
			}
			if (value.GetType() == typeof(qkonz))
			{
				qpbwj.gwpoc.fqobd(writer,(qpbwj.qkonz)value);
				return;
			}
			if (value.GetType() == typeof(ymojz))
			{
				qpbwj.ecena.cwixz(writer,(qpbwj.ymojz)value);
				return;
			}
			// GetType is evaluated afresh in every test, but it returns the same type each time,
			// because the runtime type of a boxed value cannot change.
			if (value.GetType() == typeof(qgfhv))
			{
				qpbwj.wfnln.dovqk(writer,(qpbwj.qgfhv)value);
				return;
			}
			if (value.GetType() == typeof(nylvj))
			{
				qpbwj.svynw.dysnv(writer,(qpbwj.nylvj)value);
				return;
			}
			if (value.GetType() == typeof(ybukg))
			{
				qpbwj.dthdj.kdcrn(writer,(qpbwj.ybukg)value);
				return;
			}
			if (value.GetType() == typeof(iddvo))
			{
				qpbwj.yizrf.jmymn(writer,(qpbwj.iddvo)value);
				return;
			}
			if (value.GetType() == typeof(osral))
			{
				qpbwj.xlgyz.vhsio(writer,(qpbwj.osral)value);
				return;
			}
			if (value.GetType() == typeof(nmxnh))
			{
				qpbwj.ityid.xbjap(writer,(qpbwj.nmxnh)value);
				return;
			}
			if (value.GetType() == typeof(jhqhv))
			{
				qpbwj.wznkm.hhzks(writer,(qpbwj.jhqhv)value);
				return;
			}
			if (value.GetType() == typeof(imnvd))
			{
				qpbwj.qmiuz.imikb(writer,(qpbwj.imnvd)value);
				return;
			}
			if (value.GetType() == typeof(vrijp))
			{
				qpbwj.jimsc.dxuyr(writer,(qpbwj.vrijp)value);
				return;
			}
			if (value.GetType() == typeof(igben))
			{
				qpbwj.kmxuj.jnccp(writer,(qpbwj.igben)value);
				return;
			}
			if (value.GetType() == typeof(tzehb))
			{
				qpbwj.ljgnf.gxqci(writer,(qpbwj.tzehb)value);
				return;
			}
			if (value.GetType() == typeof(xpypq))
			{
				qpbwj.ljiil.yduhi(writer,(qpbwj.xpypq)value);
				return;
			}
			if (value.GetType() == typeof(eduiy))
			{
				qpbwj.fmdtf.veedd(writer,(qpbwj.eduiy)value);
				return;
			}
			if (value.GetType() == typeof(gxtvu))
			{
				qpbwj.brjib.jwgjk(writer,(qpbwj.gxtvu)value);
				return;
			}
			if (value.GetType() == typeof(vgzob))
			{
				qpbwj.sanqq.urekm(writer,(qpbwj.vgzob)value);
				return;
			}
			if (value.GetType() == typeof(ubowa))
			{
				qpbwj.jdqcg.mvuog(writer,(qpbwj.ubowa)value);
				return;
			}
			if (value.GetType() == typeof(pkegu))
			{
				qpbwj.catop.efqou(writer,(qpbwj.pkegu)value);
				return;
			}
			if (value.GetType() == typeof(kttfe))
			{
				qpbwj.olyes.kczpa(writer,(qpbwj.kttfe)value);
				return;
			}
			if (value.GetType() == typeof(txsuv))
			{
				qpbwj.gkllz.oyqsi(writer,(qpbwj.txsuv)value);
				return;
			}
			if (value.GetType() == typeof(kucwl))
			{
				qpbwj.xqgpv.ujemn(writer,(qpbwj.kucwl)value);
				return;
			}
			// Tests this far down run only after every earlier type has been ruled out, so the
			// cost of dispatch grows with a type's position in the list.
			if (value.GetType() == typeof(qyhbm))
			{
				qpbwj.dppub.rmqme(writer,(qpbwj.qyhbm)value);
				return;
			}
			if (value.GetType() == typeof(prgoo))
			{
				qpbwj.gfgpp.whseh(writer,(qpbwj.prgoo)value);
				return;
			}
			if (value.GetType() == typeof(grkgf))
			{
				qpbwj.nhkph.duaph(writer,(qpbwj.grkgf)value);
				return;
			}
			if (value.GetType() == typeof(teaae))
			{
				qpbwj.qqxcc.qnmvt(writer,(qpbwj.teaae)value);
				return;
			}
			if (value.GetType() == typeof(mxlnd))
			{
				qpbwj.jfsgm.tpomq(writer,(qpbwj.mxlnd)value);
				return;
			}
			if (value.GetType() == typeof(egbpe))
			{
				qpbwj.lgieu.ktvin(writer,(qpbwj.egbpe)value);
				return;
			}
			if (value.GetType() == typeof(ztvwy))
			{
				qpbwj.xhuze.yxggt(writer,(qpbwj.ztvwy)value);
				return;
			}
			if (value.GetType() == typeof(ipees))
			{
				qpbwj.npimc.notnv(writer,(qpbwj.ipees)value);
				return;
			}
			// This is the last test in the chain. If the value is not a rilyt either, control
			// leaves the method with nothing written and no exception raised. A caller that needs
			// output for every enum it passes must therefore make sure that each of those types
			// appears in this list.
			if (value.GetType() == typeof(rilyt))
			{
				qpbwj.hhobo.zzchm(writer,(qpbwj.rilyt)value);
				return;
			}
		}
	}
}
