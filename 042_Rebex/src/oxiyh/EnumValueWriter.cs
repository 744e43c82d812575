/*
 * Writes a boxed enum value to an XmlWriter. It finds the value's exact runtime type in a long
 * chain of type checks, casts the value back to that enum type, and hands it to the static method
 * on another class that is paired with that type. Each branch returns right after its call, so at
 * most one writer method runs per call. A value whose type appears in no branch falls through to
 * the end, and nothing is written. The class keeps no state; the XmlWriter passed in is used by
 * the chosen method and is never created, flushed or closed here.
 */
using System;
using System.Xml;

namespace oxiyh
{
	/// <summary>
	/// Holds only the static dispatcher below, so no instance is ever needed; callers reach it as
	/// EnumValueWriter.WriteEnum.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// Each condition compares value.GetType() with typeof of one enum. A null value fails at
		/// the first GetType call with a NullReferenceException before anything is written, while
		/// the writer is passed on without any check. Any exception thrown by the chosen method
		/// goes to the caller, and whatever that method already wrote stays in the writer.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// The test is exact type equality, not an is-test. Because enums cannot be derived
			// from, the two mean the same thing here. Example: a boxed mqmam value matches at this
			// first check, so none of the later comparisons run.
			if (value.GetType() == typeof(oxiyh.mqmam))
			{
				// The cast unboxes the System.Enum back to mqmam. It cannot fail, because the type
				// was just checked. It keeps the numeric value as is, including numbers with no
				// named member.
				oxiyh.wohcn.nwkdq(writer, (oxiyh.mqmam)value);
				// Returning here ends the chain. Without it, control would go on comparing the
				// same type against every later branch, which costs time although no later branch
				// could match.
				return;
			}
			if (value.GetType() == typeof(oxiyh.vlpfo))
			{
				oxiyh.kvjch.cuwjo(writer, (oxiyh.vlpfo)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ixwde))
			{
				oxiyh.jjpko.nizso(writer, (oxiyh.ixwde)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.txyxl))
			{
				oxiyh.qbnik.bydrb(writer, (oxiyh.txyxl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.bpfvg))
			{
				oxiyh.kwalp.ihzbf(writer, (oxiyh.bpfvg)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.fxijk))
			{
				oxiyh.juktz.cxjao(writer, (oxiyh.fxijk)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.pslcu))
			{
				oxiyh.dsojk.nodbd(writer, (oxiyh.pslcu)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.pjjsw))
			{
				oxiyh.ezzcz.flqfb(writer, (oxiyh.pjjsw)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xsmlc))
			{
				oxiyh.inikq.axxdv(writer, (oxiyh.xsmlc)value);
				return;
			}
			// Branches are tested top to bottom, and value.GetType() is evaluated again in every
			// condition rather than stored once. A type near the end of the chain therefore pays
			// one GetType call and one comparison for each branch above it.
			if (value.GetType() == typeof(oxiyh.loqtj))
			{
				oxiyh.pzlam.lspac(writer, (oxiyh.loqtj)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.pbxwp))
			{
				oxiyh.csbqc.aukmi(writer, (oxiyh.pbxwp)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hsshh))
			{
				oxiyh.cyefo.bvkdi(writer, (oxiyh.hsshh)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xyddy))
			{
				oxiyh.bkzaa.ilmax(writer, (oxiyh.xyddy)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.tarpm))
			{
				oxiyh.lehvd.oyycy(writer, (oxiyh.tarpm)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.qpwef))
			{
				oxiyh.jiwns.fosfk(writer, (oxiyh.qpwef)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.onzzy))
			{
				oxiyh.vbpby.talsx(writer, (oxiyh.onzzy)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.chidk))
			{
				oxiyh.zeoat.uibor(writer, (oxiyh.chidk)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.lpilf))
			{
				oxiyh.jckyi.cnfzu(writer, (oxiyh.lpilf)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.iqvxq))
			{
				oxiyh.gylnd.oncry(writer, (oxiyh.iqvxq)value);
				return;
			}
			// This is the one branch in the chain whose enum type lives in Rebex.Exchange rather
			// than oxiyh. It is handled the same way, and the call still goes to a method on an
			// oxiyh class.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The type in the condition, the type in the cast and the called method belong
				// together. When editing a branch, change all three together so the value reaches
				// the method paired with its type.
				oxiyh.qkovd.dbhws(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.traxn))
			{
				oxiyh.wyfyp.wctfz(writer, (oxiyh.traxn)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.lzxil))
			{
				oxiyh.tmvsc.fdlws(writer, (oxiyh.lzxil)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xvljk))
			{
				oxiyh.eynyf.nyxzp(writer, (oxiyh.xvljk)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.iboig))
			{
				oxiyh.vukdi.vhnen(writer, (oxiyh.iboig)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hfohz))
			{
				oxiyh.fqvyh.yifgk(writer, (oxiyh.hfohz)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xkieg))
			{
				oxiyh.zfugz.qtowo(writer, (oxiyh.xkieg)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hufsc))
			{
				oxiyh.yikow.uaaov(writer, (oxiyh.hufsc)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.mistw))
			{
				oxiyh.bistj.bfaab(writer, (oxiyh.mistw)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.grarl))
			{
				oxiyh.irosy.lmqth(writer, (oxiyh.grarl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xwfvv))
			{
				oxiyh.hczgo.dmcbv(writer, (oxiyh.xwfvv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.gmfdh))
			{
				oxiyh.sfqrh.keshr(writer, (oxiyh.gmfdh)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.rjddv))
			{
				oxiyh.ezczc.ezyed(writer, (oxiyh.rjddv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.bcayn))
			{
				oxiyh.ieoac.zwncf(writer, (oxiyh.bcayn)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hmybk))
			{
				oxiyh.trlra.zfbex(writer, (oxiyh.hmybk)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.lfifv))
			{
				oxiyh.ykswd.jvjwe(writer, (oxiyh.lfifv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.tvhkc))
			{
				oxiyh.wfatk.yxlmb(writer, (oxiyh.tvhkc)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.egoos))
			{
				oxiyh.gelte.hftdr(writer, (oxiyh.egoos)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ubuex))
			{
				oxiyh.jlswh.lxbjd(writer, (oxiyh.ubuex)value);
				return;
			}
			// The parameter is System.Enum, not object, so only enum values can be passed. Boxing
			// happens at the caller, and the boxed value keeps its concrete enum type, which is
			// what these conditions test.
			if (value.GetType() == typeof(oxiyh.xqkfj))
			{
				oxiyh.esadn.gifjq(writer, (oxiyh.xqkfj)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.llqxa))
			{
				oxiyh.zdtqk.zelwf(writer, (oxiyh.llqxa)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.kcqox))
			{
				oxiyh.wwuhh.tvbun(writer, (oxiyh.kcqox)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.vjszm))
			{
				oxiyh.tclow.jvzse(writer, (oxiyh.vjszm)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.pehsq))
			{
				oxiyh.untdq.ebbjd(writer, (oxiyh.pehsq)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.vdnvv))
			{
				oxiyh.vlijk.sfgpi(writer, (oxiyh.vdnvv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.rraik))
			{
				oxiyh.rhdxu.ojemp(writer, (oxiyh.rraik)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.vxayo))
			{
				oxiyh.dnpvp.vujcf(writer, (oxiyh.vxayo)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xojnv))
			{
				oxiyh.tvqyw.dsfbc(writer, (oxiyh.xojnv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.znkjz))
			{
				oxiyh.cicni.sqkjv(writer, (oxiyh.znkjz)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.tmfll))
			{
				oxiyh.amojx.xneeh(writer, (oxiyh.tmfll)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.bzfuw))
			{
				oxiyh.khtcu.iytkg(writer, (oxiyh.bzfuw)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.oacde))
			{
				oxiyh.vafgh.uabry(writer, (oxiyh.oacde)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hhrmc))
			{
				oxiyh.eaxuu.khajy(writer, (oxiyh.hhrmc)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.voqaq))
			{
				oxiyh.fghlk.ovlqe(writer, (oxiyh.voqaq)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.sqeqm))
			{
				oxiyh.afnmj.kygie(writer, (oxiyh.sqeqm)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xxlfy))
			{
				oxiyh.sjkkx.uvrkq(writer, (oxiyh.xxlfy)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.txsle))
			{
				oxiyh.dysan.gubck(writer, (oxiyh.txsle)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.djsuj))
			{
				oxiyh.uzkgh.nuyzc(writer, (oxiyh.djsuj)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.lurgs))
			{
				oxiyh.lpcgh.wiouh(writer, (oxiyh.lurgs)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hsehr))
			{
				oxiyh.dfcyj.rgecd(writer, (oxiyh.hsehr)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ryvis))
			{
				oxiyh.mtlsi.uoqnt(writer, (oxiyh.ryvis)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.zzkbp))
			{
				oxiyh.lolci.cmhpc(writer, (oxiyh.zzkbp)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.apdkv))
			{
				oxiyh.tjcuy.tzzpi(writer, (oxiyh.apdkv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.dflvj))
			{
				oxiyh.nwfbv.ssqkf(writer, (oxiyh.dflvj)value);
				return;
			}
			// If the same enum type were listed in two branches, the later branch could never run,
			// because the earlier one returns first.
			if (value.GetType() == typeof(oxiyh.twfov))
			{
				oxiyh.cbnmb.hkuel(writer, (oxiyh.twfov)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.pspjl))
			{
				oxiyh.xwexc.nrmac(writer, (oxiyh.pspjl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.wdwcz))
			{
				oxiyh.luctc.tivgq(writer, (oxiyh.wdwcz)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.zupzi))
			{
				oxiyh.nuefr.ovrfl(writer, (oxiyh.zupzi)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.sjxja))
			{
				oxiyh.mslmf.bdsag(writer, (oxiyh.sjxja)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.awhrf))
			{
				oxiyh.wiwsh.hjxee(writer, (oxiyh.awhrf)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.cwyrr))
			{
				oxiyh.yootv.ivuye(writer, (oxiyh.cwyrr)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.syvfs))
			{
				oxiyh.girur.fmoua(writer, (oxiyh.syvfs)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.gicfm))
			{
				oxiyh.pvvjh.wxejv(writer, (oxiyh.gicfm)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.gwigr))
			{
				oxiyh.oomuj.meqad(writer, (oxiyh.gwigr)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.gfvnn))
			{
				oxiyh.nktel.lehrr(writer, (oxiyh.gfvnn)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.mgvhv))
			{
				oxiyh.cvaay.kuqdn(writer, (oxiyh.mgvhv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ylzjb))
			{
				oxiyh.oklvi.bhacu(writer, (oxiyh.ylzjb)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.yvqzv))
			{
				oxiyh.fgyeg.xpden(writer, (oxiyh.yvqzv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xnnig))
			{
				oxiyh.umgjx.oxpye(writer, (oxiyh.xnnig)value);
				return;
			}
			// Only the type decides the branch, never the value. A value made by casting an
			// arbitrary number to its enum type still goes to that enum's method. How such a
			// number ends up in the XML depends on the called method alone.
			if (value.GetType() == typeof(oxiyh.xxtbl))
			{
				oxiyh.stzpw.qxxks(writer, (oxiyh.xxtbl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.afhfv))
			{
				oxiyh.jiimf.sgxre(writer, (oxiyh.afhfv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.jrfyq))
			{
				oxiyh.njrji.vzqnl(writer, (oxiyh.jrfyq)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.shuar))
			{
				oxiyh.wotmj.xqtiz(writer, (oxiyh.shuar)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.rqvbf))
			{
				oxiyh.myylk.jyimz(writer, (oxiyh.rqvbf)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.yqtyr))
			{
				oxiyh.dbhwp.bhilx(writer, (oxiyh.yqtyr)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.zwpma))
			{
				oxiyh.wceze.bvlsg(writer, (oxiyh.zwpma)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.mbwwh))
			{
				oxiyh.lgodl.qnugv(writer, (oxiyh.mbwwh)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.srpoo))
			{
				oxiyh.oenup.cdnxj(writer, (oxiyh.srpoo)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.dzalv))
			{
				oxiyh.nurey.glnps(writer, (oxiyh.dzalv)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ceqtm))
			{
				oxiyh.yafbe.tkbfi(writer, (oxiyh.ceqtm)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.qieqx))
			{
				oxiyh.yavab.mocbl(writer, (oxiyh.qieqx)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.zzxjs))
			{
				oxiyh.qqruz.cijig(writer, (oxiyh.zzxjs)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.cxncs))
			{
				oxiyh.ejqpd.vjyyt(writer, (oxiyh.cxncs)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ntzoy))
			{
				oxiyh.bojsp.hakbj(writer, (oxiyh.ntzoy)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xhmcy))
			{
				oxiyh.vytfj.iotcb(writer, (oxiyh.xhmcy)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.kqgif))
			{
				oxiyh.rkqmh.qfztj(writer, (oxiyh.kqgif)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ikufl))
			{
				oxiyh.amuiw.ygnhh(writer, (oxiyh.ikufl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.fonlw))
			{
				oxiyh.kpzro.lrhsw(writer, (oxiyh.fonlw)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hwrsg))
			{
				oxiyh.amjzp.pntum(writer, (oxiyh.hwrsg)value);
				return;
			}
			// A new enum type needs its own branch of the same shape: condition, cast, call,
			// return. Where it goes in the chain does not change any result, only how many
			// comparisons run before it matches.
			if (value.GetType() == typeof(oxiyh.luxxn))
			{
				oxiyh.pcodq.obwzu(writer, (oxiyh.luxxn)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.taesy))
			{
				oxiyh.tkmby.icebn(writer, (oxiyh.taesy)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hstae))
			{
				oxiyh.hydwt.wwmdo(writer, (oxiyh.hstae)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.eqwxa))
			{
				oxiyh.ffgol.synnz(writer, (oxiyh.eqwxa)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.kibcb))
			{
				oxiyh.ywoyw.erscb(writer, (oxiyh.kibcb)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.flpxj))
			{
				oxiyh.ognme.bdorh(writer, (oxiyh.flpxj)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.mqcxl))
			{
				oxiyh.abwpv.rdavn(writer, (oxiyh.mqcxl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.hxwvr))
			{
				oxiyh.xjhzg.xxnky(writer, (oxiyh.hxwvr)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.aupfh))
			{
				oxiyh.cbuda.ydqzd(writer, (oxiyh.aupfh)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.zpgpm))
			{
				oxiyh.bimro.dmfrb(writer, (oxiyh.zpgpm)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.xhhap))
			{
				oxiyh.rqowa.kzrax(writer, (oxiyh.xhhap)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.lekil))
			{
				oxiyh.lprkt.grsog(writer, (oxiyh.lekil)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.unqmj))
			{
				oxiyh.unntc.rrklp(writer, (oxiyh.unqmj)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.yaqho))
			{
				oxiyh.dbtfi.bbskk(writer, (oxiyh.yaqho)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ftzzb))
			{
				oxiyh.tvxnf.lsuwi(writer, (oxiyh.ftzzb)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ojdlg))
			{
				oxiyh.azgkx.yayek(writer, (oxiyh.ojdlg)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.lwlhx))
			{
				oxiyh.dnhqr.usjsh(writer, (oxiyh.lwlhx)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.tliix))
			{
				oxiyh.xkpkq.wkarh(writer, (oxiyh.tliix)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.qjbqu))
			{
				oxiyh.rbgks.bhlzb(writer, (oxiyh.qjbqu)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.nmqab))
			{
				oxiyh.ecxfq.aoywk(writer, (oxiyh.nmqab)value);
				return;
			}
			// The called methods receive the same writer instance with whatever element or
			// attribute is open at the moment of the call. Any required position in the XML must
			// already be set up by the caller of WriteEnum, because this method writes nothing
			// itself.
			if (value.GetType() == typeof(oxiyh.queam))
			{
				oxiyh.bossy.yworh(writer, (oxiyh.queam)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.rjgpa))
			{
				oxiyh.lozey.afjkw(writer, (oxiyh.rjgpa)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.qdudl))
			{
				oxiyh.ldrmg.xmzsd(writer, (oxiyh.qdudl)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.upteo))
			{
				oxiyh.sftiz.gmbid(writer, (oxiyh.upteo)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.ktwnw))
			{
				oxiyh.pjnuk.derqz(writer, (oxiyh.ktwnw)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.gjmtd))
			{
				oxiyh.kdilc.ieygb(writer, (oxiyh.gjmtd)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.wlnll))
			{
				oxiyh.yzjsb.rflte(writer, (oxiyh.wlnll)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.pltwx))
			{
				oxiyh.yfouv.idzlw(writer, (oxiyh.pltwx)value);
				return;
			}
			if (value.GetType() == typeof(oxiyh.kgguy))
			{
				oxiyh.sbxwd.hsrxj(writer, (oxiyh.kgguy)value);
				return;
			}
			// This is the last check in the chain. A value of any enum type not listed above, such
			// as one from another namespace, matches no branch. The method then ends without
			// writing anything and without raising an exception.
			if (value.GetType() == typeof(oxiyh.kqvye))
			{
				oxiyh.vlgvb.wxdwu(writer, (oxiyh.kqvye)value);
				// This return works like the others, but here it falls at the end of the method
				// anyway.
				return;
			}
		}
	}
}
