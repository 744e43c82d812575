/*
 * Routes a boxed enumeration value to a per-type static XML output method by comparing its exact
 * runtime type against a fixed chain of enum types. The single entry point, WriteEnum, holds no
 * state. It takes the caller's XmlWriter and finds the first branch whose type equals
 * value.GetType(). It then unboxes the value to that enum type and passes it, with the same
 * writer, to the static method paired with that type. Tests run top to bottom and the first match
 * ends the search, so a value of a type listed near the end is compared against every earlier type
 * first. A type with no branch produces no call and no exception.
 */
using System;
using System.Xml;
namespace scqvq
{
	/// <summary>
	/// Has only a static member, so there is nothing to construct or share between calls;
	/// concurrent callers interact only through the writers they pass in.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// Expects a non-null value: the first test calls value.GetType(), which throws
		/// NullReferenceException on null before any branch is chosen. The writer is not checked
		/// here; it is handed to the matched callee unchanged, so the writer's position when
		/// WriteEnum is called is where that callee starts. The method returns nothing, so a caller
		/// cannot tell a matched value from an unmatched one.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Exact type equality is used rather than an is test; since C# enum types are sealed,
			// the two give the same answer here. A Nullable of an enum that holds a value boxes as
			// the underlying enum and matches that enum's branch, while one without a value
			// arrives as null.
			if (value.GetType() == typeof(scqvq.divol))
			{
				// Casting to object and then to the enum type unboxes the value the Enum parameter
				// refers to. The unboxing cannot fail here because the preceding test proved the
				// runtime type matches exactly. The numeric content is not checked against the
				// enum's defined members, so a value such as (divol)99 still takes this branch and
				// reaches the callee as is.
				scqvq.unajs.fvkzj(writer, (scqvq.divol)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.vmqrn))
			{
				// Each further branch repeats the same test, unbox and call for a different enum
				// type and a different callee; the branches are independent, so moving one changes
				// only how many comparisons a value passes before it matches.
				scqvq.ogghg.xsyae(writer, (scqvq.vmqrn)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ihtmj))
			{
				scqvq.duirq.sjblc(writer, (scqvq.ihtmj)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.yebcz))
			{
				scqvq.lecbg.vvtkn(writer, (scqvq.yebcz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.geubf))
			{
				scqvq.herki.tevym(writer, (scqvq.geubf)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.uxajm))
			{
				scqvq.hofys.sbxic(writer, (scqvq.uxajm)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.nydqy))
			{
				scqvq.klacd.jwtzl(writer, (scqvq.nydqy)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.hctfv))
			{
				scqvq.uiefy.aubma(writer, (scqvq.hctfv)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.rxwyf))
			{
				scqvq.ogdip.uadbj(writer, (scqvq.rxwyf)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pgygx))
			{
				scqvq.mkdvj.mlxbe(writer, (scqvq.pgygx)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.irewn))
			{
				scqvq.oskxq.dvdpy(writer, (scqvq.irewn)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.gtpna))
			{
				scqvq.okcco.qvtez(writer, (scqvq.gtpna)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.fyinz))
			{
				scqvq.aebvs.ezjay(writer, (scqvq.fyinz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pldvf))
			{
				scqvq.lgkhk.btjmw(writer, (scqvq.pldvf)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pvzrk))
			{
				scqvq.itgax.riqzn(writer, (scqvq.pvzrk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.kajoz))
			{
				scqvq.vnihe.vvkue(writer, (scqvq.kajoz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.tsdoa))
			{
				scqvq.dmbyw.zhkbq(writer, (scqvq.tsdoa)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ivljr))
			{
				scqvq.dfkvi.mwxvg(writer, (scqvq.ivljr)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.zhgfs))
			{
				scqvq.pdlfi.dlllw(writer, (scqvq.zhgfs)((object)value));
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one branch in the chain whose enum type lives outside the scqvq
				// namespace, in Rebex.Exchange, yet it is matched and unboxed exactly like the
				// others. Changing this type means changing the typeof test and the cast together,
				// because if they named different types the test could pass and the unboxing would
				// throw InvalidCastException.
				scqvq.aufrf.ugarf(writer, (Rebex.Exchange.SensitivityChoicesType)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.gjgov))
			{
				scqvq.vxjli.bytsa(writer, (scqvq.gjgov)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.sgtsj))
			{
				scqvq.cpcry.hyenj(writer, (scqvq.sgtsj)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.wmdkz))
			{
				scqvq.ivmjp.ifuzz(writer, (scqvq.wmdkz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.wntis))
			{
				scqvq.eenug.cbiro(writer, (scqvq.wntis)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.akawb))
			{
				scqvq.rleml.dhioa(writer, (scqvq.akawb)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.hgges))
			{
				scqvq.fraab.izowv(writer, (scqvq.hgges)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ineno))
			{
				scqvq.fxrhi.amiwq(writer, (scqvq.ineno)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.dciew))
			{
				scqvq.szxeh.rumgj(writer, (scqvq.dciew)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xobap))
			{
				scqvq.mqgdd.nxyjy(writer, (scqvq.xobap)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xxfoh))
			{
				scqvq.gmsts.aocsu(writer, (scqvq.xxfoh)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.zmsno))
			{
				scqvq.buzlg.vhnln(writer, (scqvq.zmsno)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.gfhvm))
			{
				scqvq.hamhz.ajkko(writer, (scqvq.gfhvm)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.wvnnm))
			{
				// Because the chain is a sequence of else-if tests rather than a switch or lookup
				// table, its cost grows with position: a value matching this branch has already
				// been compared against every type above it, and each comparison calls GetType
				// again on the same boxed value.
				scqvq.ipkjn.emxrm(writer, (scqvq.wvnnm)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xnaxk))
			{
				scqvq.bozda.wlbxp(writer, (scqvq.xnaxk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.kdmva))
			{
				scqvq.fmfrv.cikzv(writer, (scqvq.kdmva)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ibfuk))
			{
				scqvq.ubpik.zoicy(writer, (scqvq.ibfuk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mrclg))
			{
				scqvq.ntnuu.vvpus(writer, (scqvq.mrclg)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pxvan))
			{
				scqvq.xkuwc.qtgfd(writer, (scqvq.pxvan)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.rgmnv))
			{
				scqvq.aadpj.nvqbr(writer, (scqvq.rgmnv)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.rkmfy))
			{
				scqvq.emgjr.vynow(writer, (scqvq.rkmfy)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xqfhq))
			{
				scqvq.gxkyo.llbwt(writer, (scqvq.xqfhq)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.liqgq))
			{
				scqvq.qkkhq.yimbs(writer, (scqvq.liqgq)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ycqgx))
			{
				scqvq.lnuwa.xgpqb(writer, (scqvq.ycqgx)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.libnp))
			{
				scqvq.uvcpc.uwxsg(writer, (scqvq.libnp)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.bqgxn))
			{
				scqvq.xrgxe.mwffz(writer, (scqvq.bqgxn)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.hhutz))
			{
				scqvq.mxpxx.vgeas(writer, (scqvq.hhutz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.oascm))
			{
				scqvq.ftsyg.xyxbs(writer, (scqvq.oascm)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xdrkq))
			{
				// Only the first branch testing a given type can run, so adding a test for a type
				// that already appears higher up has no effect; searching the chain before adding
				// a type keeps each type paired with one callee.
				scqvq.ovrhl.awmpg(writer, (scqvq.xdrkq)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pryop))
			{
				scqvq.gslky.gnoyj(writer, (scqvq.pryop)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.imkkd))
			{
				scqvq.tdnvb.devmn(writer, (scqvq.imkkd)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.qvfos))
			{
				scqvq.fasnf.jffzl(writer, (scqvq.qvfos)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.gvaeq))
			{
				scqvq.ojjaw.uvymy(writer, (scqvq.gvaeq)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.izjjp))
			{
				scqvq.owtqr.sljpf(writer, (scqvq.izjjp)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.bebep))
			{
				scqvq.rxved.aidpf(writer, (scqvq.bebep)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.crbbg))
			{
				scqvq.cqjab.woxby(writer, (scqvq.crbbg)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.uplgn))
			{
				scqvq.sfajm.lxeez(writer, (scqvq.uplgn)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.djxlk))
			{
				scqvq.bmlqn.equkt(writer, (scqvq.djxlk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.unzdl))
			{
				scqvq.ktqrp.oartm(writer, (scqvq.unzdl)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pzxfd))
			{
				scqvq.wwekg.xoluh(writer, (scqvq.pzxfd)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.skjln))
			{
				scqvq.jvmkz.zduoj(writer, (scqvq.skjln)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.czmlb))
			{
				scqvq.oukfp.hugqw(writer, (scqvq.czmlb)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.zpofj))
			{
				scqvq.dnpnu.iryef(writer, (scqvq.zpofj)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.wztld))
			{
				// If an enum here is used as a set of flags, a combination of bits is still one
				// boxed value of that enum type, so it matches the single branch for that type;
				// how combined bits are written is decided by the callee, not here.
				scqvq.yvnje.ifmyq(writer, (scqvq.wztld)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.nbxor))
			{
				scqvq.pcnty.crmnk(writer, (scqvq.nbxor)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.iicbc))
			{
				scqvq.rqnwr.fiuvd(writer, (scqvq.iicbc)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.nhvwa))
			{
				scqvq.egyee.glsww(writer, (scqvq.nhvwa)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.jhdfc))
			{
				scqvq.rhgry.vubka(writer, (scqvq.jhdfc)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.httfm))
			{
				scqvq.cqyea.iteka(writer, (scqvq.httfm)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.izvkz))
			{
				scqvq.qdmjw.xxngs(writer, (scqvq.izvkz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mkzxh))
			{
				scqvq.kylni.qaezy(writer, (scqvq.mkzxh)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.aktyr))
			{
				scqvq.layqs.hzkfc(writer, (scqvq.aktyr)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.eqdyv))
			{
				scqvq.cngtw.ojvxw(writer, (scqvq.eqdyv)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xlahp))
			{
				scqvq.zlnct.oqsuq(writer, (scqvq.xlahp)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.fptag))
			{
				scqvq.ilrep.eizyz(writer, (scqvq.fptag)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.lhovc))
			{
				scqvq.yaldr.qjviq(writer, (scqvq.lhovc)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.desec))
			{
				scqvq.qmwff.fuknn(writer, (scqvq.desec)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.dcykr))
			{
				scqvq.upjyc.secfu(writer, (scqvq.dcykr)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.cjxbp))
			{
				// An enum of another type that shares an underlying number with one listed here
				// does not match its branch, since equality is on the runtime type and not on the
				// number; (divol)1 and another enum's value 1 take different branches.
				scqvq.xyiif.btome(writer, (scqvq.cjxbp)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.lkjfa))
			{
				scqvq.zkfls.xdpgj(writer, (scqvq.lkjfa)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ykaya))
			{
				scqvq.qxpyj.jbazn(writer, (scqvq.ykaya)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pwjnd))
			{
				scqvq.borkm.emduu(writer, (scqvq.pwjnd)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mqfsf))
			{
				scqvq.zzprt.mjsci(writer, (scqvq.mqfsf)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.kpdek))
			{
				scqvq.ithde.nmkqt(writer, (scqvq.kpdek)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.trvvz))
			{
				scqvq.hzntf.xkdfu(writer, (scqvq.trvvz)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.xyckg))
			{
				scqvq.kiewl.bpvif(writer, (scqvq.xyckg)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.bmsyh))
			{
				scqvq.plyjc.idenn(writer, (scqvq.bmsyh)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.zihsk))
			{
				scqvq.onzbu.humuw(writer, (scqvq.zihsk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.gakru))
			{
				scqvq.jpgvm.jrxpg(writer, (scqvq.gakru)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.jqoiy))
			{
				scqvq.cgwir.mqcjw(writer, (scqvq.jqoiy)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ozzkv))
			{
				scqvq.oldea.itxac(writer, (scqvq.ozzkv)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.lwhlu))
			{
				scqvq.cigif.domgc(writer, (scqvq.lwhlu)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.vthcc))
			{
				scqvq.rfeur.dbmei(writer, (scqvq.vthcc)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.grqbv))
			{
				scqvq.eshvj.dkaip(writer, (scqvq.grqbv)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.wlpqh))
			{
				scqvq.zlnsj.aovkl(writer, (scqvq.wlpqh)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.rkmjl))
			{
				scqvq.clcht.iorxn(writer, (scqvq.rkmjl)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.icvjt))
			{
				scqvq.eanep.zqcgb(writer, (scqvq.icvjt)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.vdkrk))
			{
				scqvq.yoqab.lkwsx(writer, (scqvq.vdkrk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ptxbx))
			{
				// Exceptions thrown by a callee, including any the writer raises, are not caught
				// here. They reach the WriteEnum caller with the writer left wherever the callee
				// stopped.
				scqvq.zkieo.ehxcd(writer, (scqvq.ptxbx)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.peagl))
			{
				scqvq.aslpi.tbxhk(writer, (scqvq.peagl)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.nokex))
			{
				scqvq.bwqta.tqgbi(writer, (scqvq.nokex)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.fkijq))
			{
				scqvq.bfdcq.uqjmr(writer, (scqvq.fkijq)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.fnlco))
			{
				scqvq.kvfqz.fjztt(writer, (scqvq.fnlco)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.gplze))
			{
				scqvq.udytd.yjwjm(writer, (scqvq.gplze)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.zgtbl))
			{
				scqvq.bskxp.wspka(writer, (scqvq.zgtbl)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.dthrx))
			{
				scqvq.vqugp.qolgt(writer, (scqvq.dthrx)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.dfgay))
			{
				scqvq.wdalg.mgiky(writer, (scqvq.dfgay)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ntprh))
			{
				scqvq.tnihv.sprya(writer, (scqvq.ntprh)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.cqwjj))
			{
				scqvq.bcnpf.kxtvs(writer, (scqvq.cqwjj)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mohut))
			{
				scqvq.jpwid.cuaiv(writer, (scqvq.mohut)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.njpzp))
			{
				scqvq.itzgu.snmpr(writer, (scqvq.njpzp)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.izbbh))
			{
				scqvq.kacvm.wbven(writer, (scqvq.izbbh)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.nhkjg))
			{
				scqvq.hsmil.oslmz(writer, (scqvq.nhkjg)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mvrai))
			{
				// Taking an Enum parameter means callers box their value once on the way in; the
				// unbox in each branch copies it back out as a typed value for the callee, so the
				// callee cannot change the caller's variable.
				scqvq.xxcku.ugbhi(writer, (scqvq.mvrai)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mpvkn))
			{
				scqvq.pmynz.ueugf(writer, (scqvq.mpvkn)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.shzxv))
			{
				scqvq.oighp.outkz(writer, (scqvq.shzxv)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.vqodg))
			{
				scqvq.osnnl.ytvlv(writer, (scqvq.vqodg)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.zowyt))
			{
				scqvq.dnflu.isarr(writer, (scqvq.zowyt)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.vyttu))
			{
				scqvq.yawmu.tuchs(writer, (scqvq.vyttu)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.tkmex))
			{
				scqvq.trwql.qcknx(writer, (scqvq.tkmex)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.jdetr))
			{
				scqvq.qazls.qluop(writer, (scqvq.jdetr)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.rfzej))
			{
				scqvq.wuluq.imdwj(writer, (scqvq.rfzej)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.qcvlg))
			{
				scqvq.treks.wtwxl(writer, (scqvq.qcvlg)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ubkwo))
			{
				scqvq.mhago.dlcln(writer, (scqvq.ubkwo)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.mwoda))
			{
				scqvq.sonsf.vuwkt(writer, (scqvq.mwoda)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.rsrgj))
			{
				scqvq.ubebr.wtbbq(writer, (scqvq.rsrgj)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.heqwa))
			{
				scqvq.osjxc.ihnpa(writer, (scqvq.heqwa)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.pvzzk))
			{
				scqvq.azynm.bgjxu(writer, (scqvq.pvzzk)((object)value));
			}
			else if (value.GetType() == typeof(scqvq.ktvif))
			{
				// This is the final test; a value whose type matched none of the branches above
				// leaves the method here without touching the writer, so supporting a new enum
				// type means adding a branch to this chain alongside its callee.
				scqvq.dyxbg.ihjcv(writer, (scqvq.ktvif)((object)value));
			}
		}
	}
}
