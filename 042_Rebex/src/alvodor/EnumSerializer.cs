/*
 * Routes a value typed only as System.Enum to the writer routine for its concrete enum type, so
 * callers can emit any of these enums into XML through one entry point. WriteValue compares the
 * value's exact runtime type against 128 enum types in turn. On the first match it unboxes the
 * value and hands the same XmlWriter and the typed value to that type's static helper, which
 * writes the text. The class keeps no state, so calls need no setup and can come in any order. The
 * only thing shared with the helpers is the writer and its current position.
 */
using System.Xml;

using Rebex.Exchange;

namespace alvodor
{
	/// <summary>
	/// Has no fields, so each WriteValue call depends only on its two arguments and on the writer's
	/// current state.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// Returns nothing; the outcome is whatever the matched helper writes. A null value throws
		/// NullReferenceException at the first GetType call, before anything is written. A value
		/// whose type matches no branch falls off the end of the chain, and the method returns with
		/// the writer untouched and no exception. The three named helpers at the end behave
		/// differently: they throw for a value outside the members they handle.
		/// </summary>
		public static void WriteValue(global::System.Xml.XmlWriter writer, global::System.Enum value)
		{
			// Uses exact type equality rather than is; enum types cannot be derived from, so both
			// would choose the same branch. The first matching test wins, so the order of the
			// chain changes only how many comparisons run, unless a type were listed twice. A
			// boxed enum reports its enum type here, not its underlying integer type.
			if (value.GetType() == typeof(global::alvodor.mijvl))
			{
				// The cast unboxes the value to the type just tested, so it cannot fail. The
				// helper gets a strongly typed value and the same writer, and writes at the
				// writer's current position, inside whatever element or attribute the caller has
				// opened.
				global::alvodor.eixbf.zuwqe(writer, (global::alvodor.mijvl)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dgdlz))
			{
				global::alvodor.jvnvg.irsyc(writer, (global::alvodor.dgdlz)value);
			}
			else if (value.GetType() == typeof(global::alvodor.bmmaq))
			{
				global::alvodor.ibham.frmyp(writer, (global::alvodor.bmmaq)value);
			}
			else if (value.GetType() == typeof(global::alvodor.xgtcd))
			{
				global::alvodor.mfkab.cntkm(writer, (global::alvodor.xgtcd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.sably))
			{
				global::alvodor.ufzhl.xhwqe(writer, (global::alvodor.sably)value);
			}
			else if (value.GetType() == typeof(global::alvodor.tonyt))
			{
				global::alvodor.idkpq.jcbjn(writer, (global::alvodor.tonyt)value);
			}
			else if (value.GetType() == typeof(global::alvodor.hweyj))
			{
				global::alvodor.sdfgd.djsvy(writer, (global::alvodor.hweyj)value);
			}
			else if (value.GetType() == typeof(global::alvodor.noyhf))
			{
				global::alvodor.bqrgm.utfgd(writer, (global::alvodor.noyhf)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ahbcn))
			{
				global::alvodor.rnyap.ifisz(writer, (global::alvodor.ahbcn)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pmmdh))
			{
				global::alvodor.xafoh.swqfl(writer, (global::alvodor.pmmdh)value);
			}
			else if (value.GetType() == typeof(global::alvodor.wrqzm))
			{
				global::alvodor.dboyh.hkijv(writer, (global::alvodor.wrqzm)value);
			}
			else if (value.GetType() == typeof(global::alvodor.sgrwd))
			{
				global::alvodor.zzcup.lovss(writer, (global::alvodor.sgrwd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.aeneu))
			{
				global::alvodor.esxbx.eroai(writer, (global::alvodor.aeneu)value);
			}
			else if (value.GetType() == typeof(global::alvodor.okxlk))
			{
				global::alvodor.dnygc.rfynw(writer, (global::alvodor.okxlk)value);
			}
			else if (value.GetType() == typeof(global::alvodor.qhghp))
			{
				global::alvodor.uqldt.vujtz(writer, (global::alvodor.qhghp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.fpzoq))
			{
				global::alvodor.qbbaf.kqzaz(writer, (global::alvodor.fpzoq)value);
			}
			else if (value.GetType() == typeof(global::alvodor.zvgfe))
			{
				global::alvodor.xcsav.rdhtz(writer, (global::alvodor.zvgfe)value);
			}
			else if (value.GetType() == typeof(global::alvodor.vdzft))
			{
				global::alvodor.slwdw.wzobo(writer, (global::alvodor.vdzft)value);
			}
			else if (value.GetType() == typeof(global::alvodor.obffb))
			{
				global::alvodor.ohums.mnwfh(writer, (global::alvodor.obffb)value);
			}
			else if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
			{
				// SensitivityChoicesType is the one type in this chain taken from Rebex.Exchange
				// instead of alvodor. It is matched and unboxed exactly like the others, and
				// jcmhg.mcdhr receives the typed value.
				global::alvodor.jcmhg.mcdhr(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
			}
			else if (value.GetType() == typeof(global::alvodor.zhswf))
			{
				global::alvodor.pomzy.crjrs(writer, (global::alvodor.zhswf)value);
			}
			else if (value.GetType() == typeof(global::alvodor.uxrki))
			{
				global::alvodor.ubbcn.ngmyr(writer, (global::alvodor.uxrki)value);
			}
			else if (value.GetType() == typeof(global::alvodor.qdkue))
			{
				global::alvodor.yxqgb.vojrj(writer, (global::alvodor.qdkue)value);
			}
			else if (value.GetType() == typeof(global::alvodor.hkozk))
			{
				global::alvodor.hwyut.mtawx(writer, (global::alvodor.hkozk)value);
			}
			else if (value.GetType() == typeof(global::alvodor.yedlg))
			{
				global::alvodor.ocemd.lujnf(writer, (global::alvodor.yedlg)value);
			}
			else if (value.GetType() == typeof(global::alvodor.raaeg))
			{
				global::alvodor.gztwt.cmrrq(writer, (global::alvodor.raaeg)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ejfri))
			{
				global::alvodor.nosum.mbuim(writer, (global::alvodor.ejfri)value);
			}
			else if (value.GetType() == typeof(global::alvodor.eizlh))
			{
				global::alvodor.klskc.nmzhr(writer, (global::alvodor.eizlh)value);
			}
			else if (value.GetType() == typeof(global::alvodor.aevxc))
			{
				global::alvodor.nyjgt.lwltm(writer, (global::alvodor.aevxc)value);
			}
			else if (value.GetType() == typeof(global::alvodor.aifir))
			{
				global::alvodor.ptvyh.cxjqi(writer, (global::alvodor.aifir)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pawwp))
			{
				global::alvodor.ebhwx.pnpbw(writer, (global::alvodor.pawwp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.svdlt))
			{
				// The dispatcher passes no format or context beyond the writer, so how each value
				// becomes text is decided entirely inside the helper it calls.
				global::alvodor.expjs.hrazg(writer, (global::alvodor.svdlt)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dppbj))
			{
				global::alvodor.fcdes.swrhl(writer, (global::alvodor.dppbj)value);
			}
			else if (value.GetType() == typeof(global::alvodor.jdltd))
			{
				global::alvodor.ernsp.eqdyq(writer, (global::alvodor.jdltd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.qrvhz))
			{
				global::alvodor.xsnor.uqhse(writer, (global::alvodor.qrvhz)value);
			}
			else if (value.GetType() == typeof(global::alvodor.qchlp))
			{
				global::alvodor.vgcgt.jxmdz(writer, (global::alvodor.qchlp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.hjgic))
			{
				global::alvodor.wpjnl.iobwl(writer, (global::alvodor.hjgic)value);
			}
			else if (value.GetType() == typeof(global::alvodor.nekvj))
			{
				global::alvodor.fczfm.osarb(writer, (global::alvodor.nekvj)value);
			}
			else if (value.GetType() == typeof(global::alvodor.rnags))
			{
				global::alvodor.mvedo.rokqr(writer, (global::alvodor.rnags)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pgxzm))
			{
				global::alvodor.jynxs.vozjh(writer, (global::alvodor.pgxzm)value);
			}
			else if (value.GetType() == typeof(global::alvodor.odzwd))
			{
				global::alvodor.sfheu.jogym(writer, (global::alvodor.odzwd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pedjf))
			{
				global::alvodor.ehugn.ugzcb(writer, (global::alvodor.pedjf)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ihdda))
			{
				global::alvodor.sxoac.eswla(writer, (global::alvodor.ihdda)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dzuoh))
			{
				// Exceptions are neither caught nor translated anywhere in the chain. Whatever a
				// helper throws reaches the caller unchanged, for example
				// ArgumentOutOfRangeException from the serializers shown at the end.
				global::alvodor.vgqlf.zlaoq(writer, (global::alvodor.dzuoh)value);
			}
			else if (value.GetType() == typeof(global::alvodor.nohpf))
			{
				global::alvodor.fmjuu.stbyi(writer, (global::alvodor.nohpf)value);
			}
			else if (value.GetType() == typeof(global::alvodor.blfsj))
			{
				global::alvodor.ezfpi.ygzgd(writer, (global::alvodor.blfsj)value);
			}
			else if (value.GetType() == typeof(global::alvodor.qepck))
			{
				global::alvodor.ipvaf.wvpai(writer, (global::alvodor.qepck)value);
			}
			else if (value.GetType() == typeof(global::alvodor.rfwph))
			{
				global::alvodor.lspho.mzjsq(writer, (global::alvodor.rfwph)value);
			}
			else if (value.GetType() == typeof(global::alvodor.tzbsp))
			{
				global::alvodor.cfhtu.wqecd(writer, (global::alvodor.tzbsp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.xlbdu))
			{
				global::alvodor.ajrdl.daihr(writer, (global::alvodor.xlbdu)value);
			}
			else if (value.GetType() == typeof(global::alvodor.jedja))
			{
				global::alvodor.imivl.zdzhd(writer, (global::alvodor.jedja)value);
			}
			else if (value.GetType() == typeof(global::alvodor.fbjdz))
			{
				global::alvodor.ykzpf.rzlkf(writer, (global::alvodor.fbjdz)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pgtpe))
			{
				global::alvodor.phnzr.yipqv(writer, (global::alvodor.pgtpe)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ukonu))
			{
				global::alvodor.fdgmv.yhsnh(writer, (global::alvodor.ukonu)value);
			}
			else if (value.GetType() == typeof(global::alvodor.hxeyi))
			{
				global::alvodor.kkish.bnowx(writer, (global::alvodor.hxeyi)value);
			}
			else if (value.GetType() == typeof(global::alvodor.kqxzb))
			{
				global::alvodor.zletl.qvyid(writer, (global::alvodor.kqxzb)value);
			}
			else if (value.GetType() == typeof(global::alvodor.jhuyc))
			{
				// Because System.Enum is a reference type, every enum value reaches this method
				// boxed. A caller that already holds the concrete type can call its helper
				// directly and skip both the boxing and the type walk.
				global::alvodor.qemmo.jgqdq(writer, (global::alvodor.jhuyc)value);
			}
			else if (value.GetType() == typeof(global::alvodor.rjcrs))
			{
				global::alvodor.mzwzm.aavwx(writer, (global::alvodor.rjcrs)value);
			}
			else if (value.GetType() == typeof(global::alvodor.bsgam))
			{
				global::alvodor.dyecn.zjlze(writer, (global::alvodor.bsgam)value);
			}
			else if (value.GetType() == typeof(global::alvodor.llyxw))
			{
				global::alvodor.icsur.qtwos(writer, (global::alvodor.llyxw)value);
			}
			else if (value.GetType() == typeof(global::alvodor.itokc))
			{
				global::alvodor.jrdcy.qduef(writer, (global::alvodor.itokc)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ziqbd))
			{
				global::alvodor.jdwro.oxrut(writer, (global::alvodor.ziqbd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ffagp))
			{
				global::alvodor.fwchn.wjbbj(writer, (global::alvodor.ffagp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.bioth))
			{
				global::alvodor.bnrgq.gddwp(writer, (global::alvodor.bioth)value);
			}
			else if (value.GetType() == typeof(global::alvodor.odmgq))
			{
				global::alvodor.oahhl.rhsrd(writer, (global::alvodor.odmgq)value);
			}
			else if (value.GetType() == typeof(global::alvodor.abunp))
			{
				global::alvodor.aceul.npxei(writer, (global::alvodor.abunp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dulbx))
			{
				global::alvodor.kgnwq.koslf(writer, (global::alvodor.dulbx)value);
			}
			else if (value.GetType() == typeof(global::alvodor.sdikl))
			{
				global::alvodor.wszrz.cpkkf(writer, (global::alvodor.sdikl)value);
			}
			else if (value.GetType() == typeof(global::alvodor.oocxx))
			{
				// Cost grows with position, because each failed branch costs a GetType call plus a
				// Type comparison. For example, a value of kmxfk is tested last, so it passes 127
				// failed tests before its branch runs.
				global::alvodor.dogbx.duail(writer, (global::alvodor.oocxx)value);
			}
			else if (value.GetType() == typeof(global::alvodor.xeodo))
			{
				global::alvodor.sdxcr.vugka(writer, (global::alvodor.xeodo)value);
			}
			else if (value.GetType() == typeof(global::alvodor.fjncu))
			{
				global::alvodor.bgdpt.wovjc(writer, (global::alvodor.fjncu)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dfmxd))
			{
				global::alvodor.criaj.idbsb(writer, (global::alvodor.dfmxd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.vhnbv))
			{
				global::alvodor.iehtn.aslwh(writer, (global::alvodor.vhnbv)value);
			}
			else if (value.GetType() == typeof(global::alvodor.cfbfn))
			{
				global::alvodor.srxey.qvzvz(writer, (global::alvodor.cfbfn)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ezamx))
			{
				global::alvodor.qpwgq.czyim(writer, (global::alvodor.ezamx)value);
			}
			else if (value.GetType() == typeof(global::alvodor.vpbqr))
			{
				global::alvodor.zzrxj.wgtzq(writer, (global::alvodor.vpbqr)value);
			}
			else if (value.GetType() == typeof(global::alvodor.llbqm))
			{
				global::alvodor.qyntg.ecutj(writer, (global::alvodor.llbqm)value);
			}
			else if (value.GetType() == typeof(global::alvodor.kqlxk))
			{
				global::alvodor.cbrmi.symqw(writer, (global::alvodor.kqlxk)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ifens))
			{
				global::alvodor.safue.uennd(writer, (global::alvodor.ifens)value);
			}
			else if (value.GetType() == typeof(global::alvodor.okqce))
			{
				global::alvodor.rpmze.ygcpr(writer, (global::alvodor.okqce)value);
			}
			else if (value.GetType() == typeof(global::alvodor.jyoch))
			{
				global::alvodor.cmzut.fsjwh(writer, (global::alvodor.jyoch)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dtyji))
			{
				// The branches themselves are the only mapping from type to helper; no lookup
				// table is built or consulted, so nothing else has to be kept in step with this
				// chain.
				global::alvodor.szmzj.kiqvk(writer, (global::alvodor.dtyji)value);
			}
			else if (value.GetType() == typeof(global::alvodor.apuaf))
			{
				global::alvodor.kwjzz.fnksx(writer, (global::alvodor.apuaf)value);
			}
			else if (value.GetType() == typeof(global::alvodor.invky))
			{
				global::alvodor.wdhll.sxcbp(writer, (global::alvodor.invky)value);
			}
			else if (value.GetType() == typeof(global::alvodor.tmqby))
			{
				global::alvodor.hmosu.zmore(writer, (global::alvodor.tmqby)value);
			}
			else if (value.GetType() == typeof(global::alvodor.rcolh))
			{
				global::alvodor.cgrqj.mudbr(writer, (global::alvodor.rcolh)value);
			}
			else if (value.GetType() == typeof(global::alvodor.yiusz))
			{
				global::alvodor.llwam.dwoou(writer, (global::alvodor.yiusz)value);
			}
			else if (value.GetType() == typeof(global::alvodor.dfoov))
			{
				global::alvodor.hkvpv.hjxpx(writer, (global::alvodor.dfoov)value);
			}
			else if (value.GetType() == typeof(global::alvodor.limes))
			{
				global::alvodor.coeew.bfklp(writer, (global::alvodor.limes)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pgwjb))
			{
				global::alvodor.hyxxm.xycsc(writer, (global::alvodor.pgwjb)value);
			}
			else if (value.GetType() == typeof(global::alvodor.muwbs))
			{
				global::alvodor.rgzkv.uoutd(writer, (global::alvodor.muwbs)value);
			}
			else if (value.GetType() == typeof(global::alvodor.qxqjg))
			{
				global::alvodor.qyayg.yhahm(writer, (global::alvodor.qxqjg)value);
			}
			else if (value.GetType() == typeof(global::alvodor.gyziv))
			{
				global::alvodor.vxwjm.cltsd(writer, (global::alvodor.gyziv)value);
			}
			else if (value.GetType() == typeof(global::alvodor.hqgoa))
			{
				// To support another enum type, add one more else-if pair that tests typeof of
				// that type and casts to it. Any position in the chain works; a type with no
				// branch here produces no output, because the chain has no final else.
				global::alvodor.jgpfy.adovt(writer, (global::alvodor.hqgoa)value);
			}
			else if (value.GetType() == typeof(global::alvodor.byjkd))
			{
				global::alvodor.dytkj.ameoq(writer, (global::alvodor.byjkd)value);
			}
			else if (value.GetType() == typeof(global::alvodor.yiubv))
			{
				global::alvodor.dlfkr.toxvs(writer, (global::alvodor.yiubv)value);
			}
			else if (value.GetType() == typeof(global::alvodor.zupru))
			{
				global::alvodor.hszxp.aprnt(writer, (global::alvodor.zupru)value);
			}
			else if (value.GetType() == typeof(global::alvodor.acqib))
			{
				global::alvodor.zagmq.ufvhy(writer, (global::alvodor.acqib)value);
			}
			else if (value.GetType() == typeof(global::alvodor.cbvig))
			{
				global::alvodor.jdcvx.kytpu(writer, (global::alvodor.cbvig)value);
			}
			else if (value.GetType() == typeof(global::alvodor.zofum))
			{
				global::alvodor.sezlq.asrvt(writer, (global::alvodor.zofum)value);
			}
			else if (value.GetType() == typeof(global::alvodor.npuoz))
			{
				global::alvodor.rdzqz.nywzt(writer, (global::alvodor.npuoz)value);
			}
			else if (value.GetType() == typeof(global::alvodor.gmywp))
			{
				global::alvodor.wklyv.ougtn(writer, (global::alvodor.gmywp)value);
			}
			else if (value.GetType() == typeof(global::alvodor.hpvrk))
			{
				global::alvodor.ojjbu.rnoil(writer, (global::alvodor.hpvrk)value);
			}
			else if (value.GetType() == typeof(global::alvodor.zoebm))
			{
				global::alvodor.gefmc.udnzi(writer, (global::alvodor.zoebm)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ddtae))
			{
				global::alvodor.hjorh.ulxyf(writer, (global::alvodor.ddtae)value);
			}
			else if (value.GetType() == typeof(global::alvodor.woezc))
			{
				global::alvodor.adehv.souvf(writer, (global::alvodor.woezc)value);
			}
			else if (value.GetType() == typeof(global::alvodor.aucfl))
			{
				// Flag values combined with bitwise OR still have the single enum type, so they
				// take the same branch as a lone member. Whether such a combination is written or
				// rejected is decided by that type's helper.
				global::alvodor.fjmwa.lqdmv(writer, (global::alvodor.aucfl)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ggiea))
			{
				global::alvodor.mlqnp.ormom(writer, (global::alvodor.ggiea)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ituml))
			{
				global::alvodor.cvsow.fwgiz(writer, (global::alvodor.ituml)value);
			}
			else if (value.GetType() == typeof(global::alvodor.bffwh))
			{
				global::alvodor.jartl.fmkqk(writer, (global::alvodor.bffwh)value);
			}
			else if (value.GetType() == typeof(global::alvodor.vyhvx))
			{
				global::alvodor.odqjn.uktai(writer, (global::alvodor.vyhvx)value);
			}
			else if (value.GetType() == typeof(global::alvodor.frfxj))
			{
				global::alvodor.ncixj.dshda(writer, (global::alvodor.frfxj)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pgkgg))
			{
				global::alvodor.camgg.icnta(writer, (global::alvodor.pgkgg)value);
			}
			else if (value.GetType() == typeof(global::alvodor.jbdgr))
			{
				global::alvodor.xyarp.lecya(writer, (global::alvodor.jbdgr)value);
			}
			else if (value.GetType() == typeof(global::alvodor.rmjov))
			{
				global::alvodor.wubzl.lvqah(writer, (global::alvodor.rmjov)value);
			}
			else if (value.GetType() == typeof(global::alvodor.rbmhz))
			{
				global::alvodor.fvncl.rygqd(writer, (global::alvodor.rbmhz)value);
			}
			else if (value.GetType() == typeof(global::alvodor.gzauq))
			{
				global::alvodor.poait.yssfa(writer, (global::alvodor.gzauq)value);
			}
			else if (value.GetType() == typeof(global::alvodor.bfjrc))
			{
				global::alvodor.dsgph.shlym(writer, (global::alvodor.bfjrc)value);
			}
			else if (value.GetType() == typeof(global::alvodor.tznri))
			{
				global::alvodor.kqkzp.dgyzq(writer, (global::alvodor.tznri)value);
			}
			else if (value.GetType() == typeof(global::alvodor.gagfb))
			{
				global::alvodor.uhfkf.tziul(writer, (global::alvodor.gagfb)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pkbco))
			{
				global::alvodor.favbx.apzjh(writer, (global::alvodor.pkbco)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ygumj))
			{
				global::alvodor.hyjjh.wqsjm(writer, (global::alvodor.ygumj)value);
			}
			else if (value.GetType() == typeof(global::alvodor.ebvce))
			{
				global::alvodor.sqkjr.fuetq(writer, (global::alvodor.ebvce)value);
			}
			else if (value.GetType() == typeof(global::alvodor.pccsm))
			{
				global::alvodor.obkrk.zlgsw(writer, (global::alvodor.pccsm)value);
			}
			else if (value.GetType() == typeof(global::alvodor.cgkuk))
			{
				global::alvodor.jacnk.gvldv(writer, (global::alvodor.cgkuk)value);
			}
			else if (value.GetType() == typeof(global::alvodor.bhxak))
			{
				// Example: bhxak.ipmse has runtime type bhxak, so every earlier test fails and
				// this cast succeeds. MeetingInvitationsOrCancellationsSerializer.WriteValue then
				// writes the text SendToAllAndSaveCopy into the open node.
				global::alvodor.MeetingInvitationsOrCancellationsSerializer.WriteValue(writer, (global::alvodor.bhxak)value);
			}
			else if (value.GetType() == typeof(global::alvodor.eeyqo))
			{
				// Example: eeyqo.ksujk reaches this branch and
				// FolderQueryTraversalSerializer.WriteValue writes Deep. An eeyqo holding a number
				// that is not one of that helper's three cases also matches here, because the type
				// test ignores the numeric value; the helper then throws
				// ArgumentOutOfRangeException.
				global::alvodor.FolderQueryTraversalSerializer.WriteValue(writer, (global::alvodor.eeyqo)value);
			}
			else if (value.GetType() == typeof(global::alvodor.kmxfk))
			{
				// Last test in the chain: kmxfk.wtika is written as Exchange2010_SP2. If the value
				// is not a kmxfk either, no branch has matched and the method ends having written
				// nothing.
				global::alvodor.ExchangeVersionSerializer.WriteValue(writer, (global::alvodor.kmxfk)value);
			}
		}
	}
}
