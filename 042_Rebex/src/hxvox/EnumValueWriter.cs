/*
 * Writes an enum value to an XmlWriter by finding the value's exact runtime enum type in a long
 * chain of type tests. When a test matches, it hands the writer and the unboxed value to the
 * static method paired with that type. Each branch returns right after its call, so at most one
 * paired method runs per call to Write. The paired methods, not this code, decide what text or
 * markup reaches the writer. A null value fails at the first GetType call with a
 * NullReferenceException.
 */
using System;
using System.Xml;

namespace hxvox
{
	/// <summary>
	/// Has no fields and one static method, so callers use EnumValueWriter.Write directly without
	/// creating an instance, and no state carries over from one call to the next within this class.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// The System.Enum parameter means any enum argument arrives boxed. GetType on that box
		/// reports the concrete enum type rather than System.Enum, and that is what lets the tests
		/// below tell the types apart.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, System.Enum value)
		{
			// Enum types cannot be derived from, so exact Type equality selects the same branch an
			// "is" test would. Each test is a plain comparison of one Type object against another.
			if (value.GetType() == typeof(hxvox.egrgq))
			{
				// The cast is an unboxing conversion. The equality test above guarantees the box
				// holds exactly this enum type, so the unbox cannot throw InvalidCastException.
				// The writer is passed on unchanged, so whatever the paired method writes lands at
				// the writer's current position.
				hxvox.hvxbj.qkeia(writer, (hxvox.egrgq)value);
				// Returning here ends the chain. Without it, control would run on through every
				// remaining test, all of which fail for this type, at the cost of one GetType call
				// and comparison each.
				return;
			}
			// Worked case: a boxed hxvox.nzala value fails the test above and matches here. It is
			// then unboxed and passed to jhnvn.xoffj, and the method returns after one failed and
			// one successful comparison.
			if (value.GetType() == typeof(hxvox.nzala))
			{
				hxvox.jhnvn.xoffj(writer, (hxvox.nzala)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.dazlf))
			{
				hxvox.oyjgf.gdbnu(writer, (hxvox.dazlf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.waxie))
			{
				hxvox.ffxsf.nnsbe(writer, (hxvox.waxie)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.goezt))
			{
				hxvox.kagvf.lfsxw(writer, (hxvox.goezt)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.usfit))
			{
				hxvox.xquna.wwncb(writer, (hxvox.usfit)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hoehc))
			{
				hxvox.sojrw.mihsc(writer, (hxvox.hoehc)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.igsmm))
			{
				hxvox.kcgly.yytbh(writer, (hxvox.igsmm)value);
				return;
			}
			// The writer is not checked for null anywhere in this method. A null writer is handed
			// on as is, and only the paired method decides what then happens.
			if (value.GetType() == typeof(hxvox.jkwgg))
			{
				hxvox.fzmeu.emcxg(writer, (hxvox.jkwgg)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qlmqb))
			{
				hxvox.eoljc.zlkha(writer, (hxvox.qlmqb)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.luqwa))
			{
				hxvox.xmxmg.hehzj(writer, (hxvox.luqwa)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.ugzzs))
			{
				hxvox.lfggd.nbfyh(writer, (hxvox.ugzzs)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.uayio))
			{
				hxvox.izxxp.bpzeh(writer, (hxvox.uayio)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.yjjxg))
			{
				hxvox.vkxrq.avocw(writer, (hxvox.yjjxg)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.aezme))
			{
				hxvox.wkggh.qrrgb(writer, (hxvox.aezme)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.wjnyt))
			{
				hxvox.knqji.fpyrs(writer, (hxvox.wjnyt)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.antou))
			{
				hxvox.mvfgi.olfrm(writer, (hxvox.antou)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.elcyp))
			{
				hxvox.aijsm.lnjdm(writer, (hxvox.elcyp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.jpgit))
			{
				hxvox.pqzod.ovqlc(writer, (hxvox.jpgit)value);
				return;
			}
			// This branch tests a type from the Rebex.Exchange namespace, so the chain also covers
			// enums outside hxvox. It is still chosen by exact type, like every other branch.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The unbox targets Rebex.Exchange.SensitivityChoicesType itself, which matches
				// the parameter type of zapoi.ckqlg. A value boxed from any other enum never
				// reaches this line because the test above filters it out.
				hxvox.zapoi.ckqlg(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.wxpwd))
			{
				hxvox.exdpt.kmzls(writer, (hxvox.wxpwd)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.uekcf))
			{
				hxvox.sothe.oamnt(writer, (hxvox.uekcf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.eerad))
			{
				hxvox.stbsr.hpewy(writer, (hxvox.eerad)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.xhxjx))
			{
				hxvox.qllyn.zwvxg(writer, (hxvox.xhxjx)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qlzpp))
			{
				hxvox.zjiti.jincj(writer, (hxvox.qlzpp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.rgada))
			{
				hxvox.hxktj.tnnps(writer, (hxvox.rgada)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hspny))
			{
				hxvox.lkayz.xaenl(writer, (hxvox.hspny)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.lcehz))
			{
				hxvox.pxbmt.vphvg(writer, (hxvox.lcehz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.jromf))
			{
				hxvox.cwwwx.cnvqv(writer, (hxvox.jromf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.lgnxg))
			{
				hxvox.fyhoh.apsqy(writer, (hxvox.lgnxg)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gbrhz))
			{
				hxvox.iiape.jconj(writer, (hxvox.gbrhz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.wcole))
			{
				hxvox.djxyj.kojef(writer, (hxvox.wcole)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.cuifp))
			{
				hxvox.mtopu.dsqqf(writer, (hxvox.cuifp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.zjfrz))
			{
				hxvox.ezsei.zikzi(writer, (hxvox.zjfrz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.omjvj))
			{
				hxvox.ggnjr.klozu(writer, (hxvox.omjvj)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.pgpzq))
			{
				hxvox.wmxsg.zuhzn(writer, (hxvox.pgpzq)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.eoihg))
			{
				hxvox.otpkb.vcvkd(writer, (hxvox.eoihg)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.fmrqv))
			{
				hxvox.nqduk.hzhos(writer, (hxvox.fmrqv)value);
				return;
			}
			// A value has only one runtime type and each branch returns, so the first matching
			// test always decides. Reordering branches changes only how many comparisons run
			// before a match, not which method is called. If one type were tested twice, the later
			// branch could never run.
			if (value.GetType() == typeof(hxvox.qbtzn))
			{
				hxvox.ithhz.nqhsw(writer, (hxvox.qbtzn)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.srkje))
			{
				hxvox.tzfrk.tldiz(writer, (hxvox.srkje)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.mmpfp))
			{
				hxvox.urrls.qqwnz(writer, (hxvox.mmpfp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.afpbf))
			{
				hxvox.swgqm.ujium(writer, (hxvox.afpbf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.znabp))
			{
				hxvox.xyzik.vvnkd(writer, (hxvox.znabp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.pkdqk))
			{
				hxvox.mtxmo.mvdti(writer, (hxvox.pkdqk)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qfdth))
			{
				hxvox.siluk.myjvv(writer, (hxvox.qfdth)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hkwbw))
			{
				hxvox.dkzoq.zevoo(writer, (hxvox.hkwbw)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.pwopw))
			{
				hxvox.cjbto.lsums(writer, (hxvox.pwopw)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.dqxob))
			{
				hxvox.dgjdi.ixopy(writer, (hxvox.dqxob)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.dtppd))
			{
				hxvox.pbghh.imdzu(writer, (hxvox.dtppd)value);
				return;
			}
			// Routing looks only at the type, not the numeric value. A value such as 999 cast to
			// one of these enums, even if it names no declared member, still takes its type's
			// branch. How such a value is written is up to the paired method.
			if (value.GetType() == typeof(hxvox.blkqh))
			{
				hxvox.gidqj.ythbg(writer, (hxvox.blkqh)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.eisup))
			{
				hxvox.uiyku.wespp(writer, (hxvox.eisup)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.uomsv))
			{
				hxvox.hplsj.arxut(writer, (hxvox.uomsv)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.ctlpy))
			{
				hxvox.ylkuf.yholk(writer, (hxvox.ctlpy)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.aklvu))
			{
				hxvox.azusv.dtytj(writer, (hxvox.aklvu)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.zilbq))
			{
				hxvox.hioki.autkh(writer, (hxvox.zilbq)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.rkuzi))
			{
				hxvox.tdxkn.umifg(writer, (hxvox.rkuzi)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hopff))
			{
				hxvox.oeqax.dxuac(writer, (hxvox.hopff)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qzybs))
			{
				hxvox.izlby.gysri(writer, (hxvox.qzybs)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.nagmw))
			{
				hxvox.yawcu.owdil(writer, (hxvox.nagmw)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.jdtcd))
			{
				hxvox.ijjhl.bxucv(writer, (hxvox.jdtcd)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.estpo))
			{
				hxvox.niqgl.gfqps(writer, (hxvox.estpo)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.czsru))
			{
				hxvox.ukxmh.skrwm(writer, (hxvox.czsru)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gbiwm))
			{
				hxvox.tsmnx.kvrdk(writer, (hxvox.gbiwm)value);
				return;
			}
			// GetType is called afresh on the same box at every test, but its result never changes
			// between tests. The repeated calls affect only running time, which grows linearly
			// with a branch's position in the chain.
			if (value.GetType() == typeof(hxvox.dvlyj))
			{
				hxvox.iyxmk.jkivu(writer, (hxvox.dvlyj)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.emhcd))
			{
				hxvox.hlwoz.xrzbx(writer, (hxvox.emhcd)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gpmdz))
			{
				hxvox.qusie.azucq(writer, (hxvox.gpmdz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.icqvg))
			{
				hxvox.hjane.pgcoc(writer, (hxvox.icqvg)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.nmhfs))
			{
				hxvox.vlsab.tbbrl(writer, (hxvox.nmhfs)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.kloma))
			{
				hxvox.sduem.kywzq(writer, (hxvox.kloma)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.eaqsg))
			{
				hxvox.ilpps.oxhlg(writer, (hxvox.eaqsg)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.fntdf))
			{
				hxvox.qcbcw.mxvak(writer, (hxvox.fntdf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hgmdm))
			{
				hxvox.lopuc.xaete(writer, (hxvox.hgmdm)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.nkvvi))
			{
				hxvox.xmmii.nmvty(writer, (hxvox.nkvvi)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.zwxaq))
			{
				hxvox.wxqnw.jvllz(writer, (hxvox.zwxaq)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.brfmm))
			{
				hxvox.otoha.dtgfy(writer, (hxvox.brfmm)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.aippf))
			{
				hxvox.qhkbi.prwxb(writer, (hxvox.aippf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.refdd))
			{
				hxvox.ibxtj.gigrw(writer, (hxvox.refdd)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.byanz))
			{
				hxvox.orwaf.oefsh(writer, (hxvox.byanz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gciyr))
			{
				hxvox.kvwsc.uyioa(writer, (hxvox.gciyr)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.nwoqx))
			{
				hxvox.gwuiu.rukdx(writer, (hxvox.nwoqx)value);
				return;
			}
			// To support another enum, add a branch of the same shape: test the exact type, unbox,
			// call its method with the same writer, then return. Leaving out the return would
			// still give the right output, since no later test can match the same type, but every
			// remaining comparison would then run.
			if (value.GetType() == typeof(hxvox.rdfiy))
			{
				hxvox.jkyuq.zgyiy(writer, (hxvox.rdfiy)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.onhxy))
			{
				hxvox.dkeue.dnfyo(writer, (hxvox.onhxy)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.scncn))
			{
				hxvox.iolcu.ytbfl(writer, (hxvox.scncn)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.vjtiu))
			{
				hxvox.sgchu.cqgmk(writer, (hxvox.vjtiu)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.fwvor))
			{
				hxvox.onbxz.lczvx(writer, (hxvox.fwvor)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qlfkf))
			{
				hxvox.dthmu.dvpuj(writer, (hxvox.qlfkf)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.zmbhs))
			{
				hxvox.gpqfo.nmkhb(writer, (hxvox.zmbhs)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.sstbw))
			{
				hxvox.zbdoi.rtoab(writer, (hxvox.sstbw)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.uimkr))
			{
				hxvox.txrre.cfsqi(writer, (hxvox.uimkr)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gijra))
			{
				hxvox.wszyo.mavai(writer, (hxvox.gijra)value);
				return;
			}
			// Each paired method takes the specific enum type rather than System.Enum. That is why
			// the explicit unbox is needed: passing value directly would not bind to these
			// parameters.
			if (value.GetType() == typeof(hxvox.uquqp))
			{
				hxvox.piisz.epunw(writer, (hxvox.uquqp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.uzzyp))
			{
				hxvox.rrxte.thsgm(writer, (hxvox.uzzyp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.kyiae))
			{
				hxvox.eitzb.kwwjy(writer, (hxvox.kyiae)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hbqlm))
			{
				hxvox.tyrpl.zxjmn(writer, (hxvox.hbqlm)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.uhxmj))
			{
				hxvox.shfnh.pllav(writer, (hxvox.uhxmj)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.dzyfp))
			{
				hxvox.qgexq.uomoh(writer, (hxvox.dzyfp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.smvrz))
			{
				hxvox.pxxmh.qtdyd(writer, (hxvox.smvrz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.fewee))
			{
				hxvox.zaukw.kdbps(writer, (hxvox.fewee)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.vhivt))
			{
				hxvox.dnkmz.vqmdu(writer, (hxvox.vhivt)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hhram))
			{
				hxvox.cpqrr.yfadq(writer, (hxvox.hhram)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gzgia))
			{
				hxvox.hajsq.byicm(writer, (hxvox.gzgia)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.wqsow))
			{
				hxvox.pybbn.tuyhl(writer, (hxvox.wqsow)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.rbxpe))
			{
				hxvox.mlrxh.xxbmx(writer, (hxvox.rbxpe)value);
				return;
			}
			// Nothing in this method catches exceptions. Anything thrown by a paired method,
			// including an InvalidOperationException from an XmlWriter asked to write in a state
			// it does not allow, reaches the caller unchanged.
			if (value.GetType() == typeof(hxvox.gqgyk))
			{
				hxvox.vtesa.oanft(writer, (hxvox.gqgyk)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gvmuj))
			{
				hxvox.lgtlk.kwzmf(writer, (hxvox.gvmuj)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hkfmn))
			{
				hxvox.etfap.toukf(writer, (hxvox.hkfmn)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qwurs))
			{
				hxvox.qkdta.tzgxs(writer, (hxvox.qwurs)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.gznsz))
			{
				hxvox.xouvp.rmfje(writer, (hxvox.gznsz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.xmqps))
			{
				hxvox.efxvv.babwa(writer, (hxvox.xmqps)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.szvkl))
			{
				hxvox.hggyh.kigpc(writer, (hxvox.szvkl)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.rtmyx))
			{
				hxvox.kggzo.cefii(writer, (hxvox.rtmyx)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.orrnt))
			{
				hxvox.prwui.laahc(writer, (hxvox.orrnt)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.yyrun))
			{
				hxvox.geclk.nzqkr(writer, (hxvox.yyrun)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.mjpki))
			{
				hxvox.yvmwy.rkkep(writer, (hxvox.mjpki)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.equwl))
			{
				hxvox.cnbpn.nxmxl(writer, (hxvox.equwl)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.oxgid))
			{
				hxvox.amzur.ujfcl(writer, (hxvox.oxgid)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.nlqnh))
			{
				hxvox.wsean.okkwb(writer, (hxvox.nlqnh)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.fvlry))
			{
				hxvox.ivkzy.nxayn(writer, (hxvox.fvlry)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.qgeaw))
			{
				hxvox.ydymf.meyme(writer, (hxvox.qgeaw)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.whpwl))
			{
				hxvox.tcviu.jjoxi(writer, (hxvox.whpwl)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.bczhx))
			{
				hxvox.qvjug.afrke(writer, (hxvox.bczhx)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.zxyhq))
			{
				hxvox.hoxuv.drreq(writer, (hxvox.zxyhq)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.ibxhj))
			{
				hxvox.uhthv.yrwry(writer, (hxvox.ibxhj)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.vobjz))
			{
				hxvox.tfmnu.zoakb(writer, (hxvox.vobjz)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.crglp))
			{
				hxvox.vgjme.wgxmt(writer, (hxvox.crglp)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.hjtys))
			{
				hxvox.qqnol.cpsio(writer, (hxvox.hjtys)value);
				return;
			}
			if (value.GetType() == typeof(hxvox.ziacr))
			{
				hxvox.pzrgf.diouj(writer, (hxvox.ziacr)value);
				return;
			}
			// This is the last test in the chain. A value of this type passes through every
			// earlier comparison before matching here, so this is the longest path that still
			// produces output.
			if (value.GetType() == typeof(hxvox.oefga))
			{
				// This method never flushes or closes the writer. Flushing and disposing stay with
				// the caller, which must handle them after Write returns.
				hxvox.ioadg.wwvbe(writer, (hxvox.oefga)value);
				// For an enum type named in no test, such as System.DayOfWeek, every branch is
				// skipped. Control then leaves the method with no exception and nothing written
				// here, so a caller that needs output for every enum must make sure its type
				// appears in the chain.
				return;
			}
		}
	}
}
