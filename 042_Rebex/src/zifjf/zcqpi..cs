/*
 * Serializes boxed enum values to XML by handing each value to a helper chosen by the value's
 * concrete enum type. EnumXmlWriter.WriteEnum tests the value's runtime type against a fixed chain
 * of 128 enum types. On the first match it unboxes the value to that type and passes it, along
 * with the caller's XmlWriter, to one static method on a companion type. No state is kept between
 * calls: the caller owns the writer's position and any open elements, and the helper decides what
 * is emitted. A value whose type is not in the chain falls through every branch, and the call
 * returns having written nothing.
 */
namespace zifjf
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Collections.Concurrent;
	using System.Net.Sockets;
	using System.Security.Cryptography;
	using Rebex;
	using Rebex.Security;
	using Rebex.Security.Certificates;
	using Rebex.Net;
	using Rebex.IO;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Has no fields or instance members, so it is used only through its static method and keeps
	/// nothing between calls.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Chooses a helper by exact runtime type: value.GetType() is compared with == against each
		/// listed enum type in turn, and the first equal one wins. Enum types are sealed, so exact
		/// equality and an is-test give the same answer here. A null value throws
		/// NullReferenceException at the first GetType call, before anything is written. The writer
		/// is not checked and is passed through as given. An enum type outside the chain produces
		/// no output and no exception, so a new enum needs its own branch or its values are
		/// silently left out of the XML.
		/// </summary>
		public static void WriteEnum(global::System.Xml.XmlWriter writer, global::System.Enum value)
		{
			// Tests run from top to bottom, so cost grows with position. An nslpc value matches on
			// the first comparison, while a value of the last listed type needs all 128
			// comparisons.
			if (value.GetType() == typeof(nslpc))
			{
				// The (object) step upcasts the Enum reference so that it can be unboxed to nslpc.
				// The exact-type test just above ensures the unboxing has the matching type to
				// work with.
				global::zifjf.agakc.xsmuj(writer, (global::zifjf.nslpc)(object)value);
			}
			else if (value.GetType() == typeof(zfxol))
			{
				// Every branch has the same three parts: an exact-type test, an unboxing cast, and
				// one call to a static method taking the writer and the enum. The cast target
				// should name the same type as the test, so that the helper receives the value as
				// the type it was selected for.
				global::zifjf.hbmfs.osstq(writer, (global::zifjf.zfxol)(object)value);
			}
			else if (value.GetType() == typeof(zbkcj))
			{
				global::zifjf.vnvfx.eaeko(writer, (global::zifjf.zbkcj)(object)value);
			}
			else if (value.GetType() == typeof(howin))
			{
				global::zifjf.nyros.yfpbb(writer, (global::zifjf.howin)(object)value);
			}
			else if (value.GetType() == typeof(zrhjl))
			{
				global::zifjf.menmc.fmcrk(writer, (global::zifjf.zrhjl)(object)value);
			}
			else if (value.GetType() == typeof(elxcy))
			{
				global::zifjf.dfwod.vgerm(writer, (global::zifjf.elxcy)(object)value);
			}
			else if (value.GetType() == typeof(gjiga))
			{
				global::zifjf.sanlk.uxvug(writer, (global::zifjf.gjiga)(object)value);
			}
			else if (value.GetType() == typeof(xqtkg))
			{
				// Branch order affects only speed, not which helper a value reaches, because a
				// value has exactly one runtime type. An xqtkg value, for example, is matched on
				// the eighth comparison.
				global::zifjf.bikwl.mnkql(writer, (global::zifjf.xqtkg)(object)value);
			}
			else if (value.GetType() == typeof(xrigw))
			{
				global::zifjf.mbggi.zxyyc(writer, (global::zifjf.xrigw)(object)value);
			}
			else if (value.GetType() == typeof(udbcg))
			{
				global::zifjf.mfymg.vcyym(writer, (global::zifjf.udbcg)(object)value);
			}
			else if (value.GetType() == typeof(fapai))
			{
				global::zifjf.mbqhs.otzpz(writer, (global::zifjf.fapai)(object)value);
			}
			else if (value.GetType() == typeof(lchwz))
			{
				global::zifjf.ronsb.holud(writer, (global::zifjf.lchwz)(object)value);
			}
			else if (value.GetType() == typeof(vsmov))
			{
				global::zifjf.bicir.tsqwu(writer, (global::zifjf.vsmov)(object)value);
			}
			else if (value.GetType() == typeof(jrtxf))
			{
				global::zifjf.oelvy.kxsnz(writer, (global::zifjf.jrtxf)(object)value);
			}
			else if (value.GetType() == typeof(paywq))
			{
				global::zifjf.saayh.exghn(writer, (global::zifjf.paywq)(object)value);
			}
			else if (value.GetType() == typeof(jyuez))
			{
				global::zifjf.ctlwo.bsnqe(writer, (global::zifjf.jyuez)(object)value);
			}
			else if (value.GetType() == typeof(yuupd))
			{
				global::zifjf.umzpl.zthyg(writer, (global::zifjf.yuupd)(object)value);
			}
			else if (value.GetType() == typeof(exhiz))
			{
				global::zifjf.rplsd.hnvhb(writer, (global::zifjf.exhiz)(object)value);
			}
			else if (value.GetType() == typeof(yugyb))
			{
				global::zifjf.fqlei.kpjrd(writer, (global::zifjf.yugyb)(object)value);
			}
			else if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one branch whose enum type is declared in Rebex.Exchange rather than
				// zifjf. Its cast names the type by its full global:: path, and it is otherwise
				// dispatched like the rest, as the twentieth test in the chain.
				global::zifjf.frnbs.eqztd(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (value.GetType() == typeof(gutka))
			{
				global::zifjf.sftjr.mpkyy(writer, (global::zifjf.gutka)(object)value);
			}
			else if (value.GetType() == typeof(ilmto))
			{
				global::zifjf.owaqf.emqtd(writer, (global::zifjf.ilmto)(object)value);
			}
			else if (value.GetType() == typeof(znkbv))
			{
				global::zifjf.qhprp.urcgo(writer, (global::zifjf.znkbv)(object)value);
			}
			else if (value.GetType() == typeof(oanek))
			{
				global::zifjf.qifza.ripmg(writer, (global::zifjf.oanek)(object)value);
			}
			else if (value.GetType() == typeof(nazxe))
			{
				global::zifjf.cceol.hviyr(writer, (global::zifjf.nazxe)(object)value);
			}
			else if (value.GetType() == typeof(srhvt))
			{
				global::zifjf.ynuac.nnsok(writer, (global::zifjf.srhvt)(object)value);
			}
			else if (value.GetType() == typeof(vhhpm))
			{
				global::zifjf.sdepe.dzcnp(writer, (global::zifjf.vhhpm)(object)value);
			}
			else if (value.GetType() == typeof(gozyy))
			{
				// Helpers are bound by name at compile time. Nothing here builds a lookup table or
				// reflects over methods, so renaming a helper breaks the build rather than failing
				// at run time.
				global::zifjf.aoaeb.lxfpk(writer, (global::zifjf.gozyy)(object)value);
			}
			else if (value.GetType() == typeof(ainnr))
			{
				global::zifjf.uwbek.rvauc(writer, (global::zifjf.ainnr)(object)value);
			}
			else if (value.GetType() == typeof(okmwe))
			{
				global::zifjf.sezzm.wlimo(writer, (global::zifjf.okmwe)(object)value);
			}
			else if (value.GetType() == typeof(fmlwk))
			{
				global::zifjf.qbwrz.sijbt(writer, (global::zifjf.fmlwk)(object)value);
			}
			else if (value.GetType() == typeof(fxncy))
			{
				global::zifjf.gwcgv.rqpmg(writer, (global::zifjf.fxncy)(object)value);
			}
			else if (value.GetType() == typeof(eyuwy))
			{
				global::zifjf.jxjsp.deqyq(writer, (global::zifjf.eyuwy)(object)value);
			}
			else if (value.GetType() == typeof(lyamb))
			{
				global::zifjf.ytwlc.usprv(writer, (global::zifjf.lyamb)(object)value);
			}
			else if (value.GetType() == typeof(jkapq))
			{
				global::zifjf.faqvo.zzpiu(writer, (global::zifjf.jkapq)(object)value);
			}
			else if (value.GetType() == typeof(aodgt))
			{
				global::zifjf.gplbp.lpdij(writer, (global::zifjf.aodgt)(object)value);
			}
			else if (value.GetType() == typeof(dhocy))
			{
				global::zifjf.lncwo.byvho(writer, (global::zifjf.dhocy)(object)value);
			}
			else if (value.GetType() == typeof(epaqg))
			{
				global::zifjf.wlpky.chjnb(writer, (global::zifjf.epaqg)(object)value);
			}
			else if (value.GetType() == typeof(hukbw))
			{
				global::zifjf.mmlca.gtlzl(writer, (global::zifjf.hukbw)(object)value);
			}
			else if (value.GetType() == typeof(lctqj))
			{
				global::zifjf.rqhnl.heipp(writer, (global::zifjf.lctqj)(object)value);
			}
			else if (value.GetType() == typeof(xnimj))
			{
				global::zifjf.actfm.evutc(writer, (global::zifjf.xnimj)(object)value);
			}
			else if (value.GetType() == typeof(ligwa))
			{
				global::zifjf.ylhix.chgow(writer, (global::zifjf.ligwa)(object)value);
			}
			else if (value.GetType() == typeof(ihnga))
			{
				global::zifjf.qhgvt.zxndw(writer, (global::zifjf.ihnga)(object)value);
			}
			else if (value.GetType() == typeof(xhvza))
			{
				global::zifjf.ducrh.ljiax(writer, (global::zifjf.xhvza)(object)value);
			}
			else if (value.GetType() == typeof(mcjok))
			{
				global::zifjf.zasge.sdnri(writer, (global::zifjf.mcjok)(object)value);
			}
			else if (value.GetType() == typeof(kisbt))
			{
				// WriteEnum does not use any return value from the helper and returns right after
				// the call. Any exception a helper throws propagates unchanged to the caller of
				// WriteEnum.
				global::zifjf.zzwax.zewnu(writer, (global::zifjf.kisbt)(object)value);
			}
			else if (value.GetType() == typeof(kjetv))
			{
				global::zifjf.vgyou.pprqb(writer, (global::zifjf.kjetv)(object)value);
			}
			else if (value.GetType() == typeof(gyyzd))
			{
				global::zifjf.dkhrs.yqdsm(writer, (global::zifjf.gyyzd)(object)value);
			}
			else if (value.GetType() == typeof(afxfm))
			{
				global::zifjf.jdmpe.psrit(writer, (global::zifjf.afxfm)(object)value);
			}
			else if (value.GetType() == typeof(fnsne))
			{
				global::zifjf.lhtkm.qxbga(writer, (global::zifjf.fnsne)(object)value);
			}
			else if (value.GetType() == typeof(spxxu))
			{
				global::zifjf.isxsw.btyby(writer, (global::zifjf.spxxu)(object)value);
			}
			else if (value.GetType() == typeof(gfjdf))
			{
				global::zifjf.wcaxh.nmsab(writer, (global::zifjf.gfjdf)(object)value);
			}
			else if (value.GetType() == typeof(jgioe))
			{
				global::zifjf.rhupo.icdml(writer, (global::zifjf.jgioe)(object)value);
			}
			else if (value.GetType() == typeof(vazdi))
			{
				global::zifjf.ujsay.qkgoe(writer, (global::zifjf.vazdi)(object)value);
			}
			else if (value.GetType() == typeof(imynp))
			{
				global::zifjf.rqyhc.dbumm(writer, (global::zifjf.imynp)(object)value);
			}
			else if (value.GetType() == typeof(gsaiv))
			{
				global::zifjf.gyhet.vglxe(writer, (global::zifjf.gsaiv)(object)value);
			}
			else if (value.GetType() == typeof(xvnmj))
			{
				global::zifjf.aoncz.yloxn(writer, (global::zifjf.xvnmj)(object)value);
			}
			else if (value.GetType() == typeof(hjavn))
			{
				global::zifjf.gmtad.uuebo(writer, (global::zifjf.hjavn)(object)value);
			}
			else if (value.GetType() == typeof(qtiat))
			{
				// GetType is called again for every test instead of being stored once. The result
				// cannot change between tests, because the same boxed object is examined
				// throughout the call.
				global::zifjf.uclqn.tttgh(writer, (global::zifjf.qtiat)(object)value);
			}
			else if (value.GetType() == typeof(qslnh))
			{
				global::zifjf.wjckw.zhwci(writer, (global::zifjf.qslnh)(object)value);
			}
			else if (value.GetType() == typeof(qoruj))
			{
				global::zifjf.tiqhk.ldsvj(writer, (global::zifjf.qoruj)(object)value);
			}
			else if (value.GetType() == typeof(tnyqw))
			{
				global::zifjf.kcfhq.lmmdw(writer, (global::zifjf.tnyqw)(object)value);
			}
			else if (value.GetType() == typeof(eytzk))
			{
				global::zifjf.alini.rstuc(writer, (global::zifjf.eytzk)(object)value);
			}
			else if (value.GetType() == typeof(zeucz))
			{
				global::zifjf.ykeur.verya(writer, (global::zifjf.zeucz)(object)value);
			}
			else if (value.GetType() == typeof(jjsec))
			{
				global::zifjf.kdqjr.bgbwb(writer, (global::zifjf.jjsec)(object)value);
			}
			else if (value.GetType() == typeof(qknhh))
			{
				global::zifjf.qetpc.uxjuo(writer, (global::zifjf.qknhh)(object)value);
			}
			else if (value.GetType() == typeof(odctc))
			{
				global::zifjf.hdith.obajp(writer, (global::zifjf.odctc)(object)value);
			}
			else if (value.GetType() == typeof(mmxwl))
			{
				global::zifjf.iurdh.kqpno(writer, (global::zifjf.mmxwl)(object)value);
			}
			else if (value.GetType() == typeof(ndkfa))
			{
				global::zifjf.eamfa.hgqlv(writer, (global::zifjf.ndkfa)(object)value);
			}
			else if (value.GetType() == typeof(welds))
			{
				global::zifjf.yzfwn.jrqtu(writer, (global::zifjf.welds)(object)value);
			}
			else if (value.GetType() == typeof(cgkzc))
			{
				// The branches are joined with else-if, so once a test succeeds no later
				// comparison runs. Separate if statements would keep testing the remaining types,
				// though a value still could not match a second one.
				global::zifjf.tzpuv.xpfke(writer, (global::zifjf.cgkzc)(object)value);
			}
			else if (value.GetType() == typeof(cvstr))
			{
				global::zifjf.xyncz.jipbb(writer, (global::zifjf.cvstr)(object)value);
			}
			else if (value.GetType() == typeof(bpbco))
			{
				global::zifjf.ndwgh.poufy(writer, (global::zifjf.bpbco)(object)value);
			}
			else if (value.GetType() == typeof(tmoik))
			{
				global::zifjf.rktpk.zuzae(writer, (global::zifjf.tmoik)(object)value);
			}
			else if (value.GetType() == typeof(xssyh))
			{
				global::zifjf.ensvv.wfnaz(writer, (global::zifjf.xssyh)(object)value);
			}
			else if (value.GetType() == typeof(zfgfk))
			{
				global::zifjf.jxrnk.fpsql(writer, (global::zifjf.zfgfk)(object)value);
			}
			else if (value.GetType() == typeof(jubqu))
			{
				global::zifjf.cpkpp.qibgo(writer, (global::zifjf.jubqu)(object)value);
			}
			else if (value.GetType() == typeof(atuns))
			{
				global::zifjf.wnrcz.feosy(writer, (global::zifjf.atuns)(object)value);
			}
			else if (value.GetType() == typeof(uytqo))
			{
				global::zifjf.itzor.tgrtf(writer, (global::zifjf.uytqo)(object)value);
			}
			else if (value.GetType() == typeof(oejvf))
			{
				global::zifjf.hpbit.btqgo(writer, (global::zifjf.oejvf)(object)value);
			}
			else if (value.GetType() == typeof(elbaf))
			{
				global::zifjf.iwmdc.jwuhu(writer, (global::zifjf.elbaf)(object)value);
			}
			else if (value.GetType() == typeof(sflry))
			{
				global::zifjf.xaahn.zpibc(writer, (global::zifjf.sflry)(object)value);
			}
			else if (value.GetType() == typeof(qtdwt))
			{
				// The parameter is typed System.Enum, so callers pass a boxed enum. A bare int or
				// other non-enum value cannot reach this method, and no branch handles plain
				// integers.
				global::zifjf.wihoa.ssubw(writer, (global::zifjf.qtdwt)(object)value);
			}
			else if (value.GetType() == typeof(abyip))
			{
				global::zifjf.tgiiv.hcijw(writer, (global::zifjf.abyip)(object)value);
			}
			else if (value.GetType() == typeof(qingn))
			{
				global::zifjf.clswc.qonzg(writer, (global::zifjf.qingn)(object)value);
			}
			else if (value.GetType() == typeof(wytiw))
			{
				global::zifjf.ftqie.ziyve(writer, (global::zifjf.wytiw)(object)value);
			}
			else if (value.GetType() == typeof(pwnsr))
			{
				global::zifjf.dyupr.tfszv(writer, (global::zifjf.pwnsr)(object)value);
			}
			else if (value.GetType() == typeof(mpsfk))
			{
				global::zifjf.bpbjv.bcpwj(writer, (global::zifjf.mpsfk)(object)value);
			}
			else if (value.GetType() == typeof(woxse))
			{
				global::zifjf.ofgdz.czuyl(writer, (global::zifjf.woxse)(object)value);
			}
			else if (value.GetType() == typeof(qgeuf))
			{
				global::zifjf.azdua.caewh(writer, (global::zifjf.qgeuf)(object)value);
			}
			else if (value.GetType() == typeof(vkfmc))
			{
				global::zifjf.whngt.yhzuk(writer, (global::zifjf.vkfmc)(object)value);
			}
			else if (value.GetType() == typeof(wthcl))
			{
				global::zifjf.zrien.yzssb(writer, (global::zifjf.wthcl)(object)value);
			}
			else if (value.GetType() == typeof(osajn))
			{
				global::zifjf.mgceo.xumcy(writer, (global::zifjf.osajn)(object)value);
			}
			else if (value.GetType() == typeof(utzpg))
			{
				global::zifjf.turgm.pvmin(writer, (global::zifjf.utzpg)(object)value);
			}
			else if (value.GetType() == typeof(mczsi))
			{
				global::zifjf.eereg.pvzfq(writer, (global::zifjf.mczsi)(object)value);
			}
			else if (value.GetType() == typeof(zhnwc))
			{
				// Only the enum's type decides the route. Its numeric value, including one with no
				// named member or a combination of flags, goes to the helper untouched, and the
				// helper decides how to render it.
				global::zifjf.zxwpl.bdhtj(writer, (global::zifjf.zhnwc)(object)value);
			}
			else if (value.GetType() == typeof(cdoxg))
			{
				global::zifjf.iwinn.yoplu(writer, (global::zifjf.cdoxg)(object)value);
			}
			else if (value.GetType() == typeof(jygih))
			{
				global::zifjf.xwvej.jemhd(writer, (global::zifjf.jygih)(object)value);
			}
			else if (value.GetType() == typeof(ngjmv))
			{
				global::zifjf.cwsko.rftfa(writer, (global::zifjf.ngjmv)(object)value);
			}
			else if (value.GetType() == typeof(xbskd))
			{
				global::zifjf.kvyck.rhlhm(writer, (global::zifjf.xbskd)(object)value);
			}
			else if (value.GetType() == typeof(vgnye))
			{
				global::zifjf.lbani.dstod(writer, (global::zifjf.vgnye)(object)value);
			}
			else if (value.GetType() == typeof(woblq))
			{
				global::zifjf.bdpgu.pqrav(writer, (global::zifjf.woblq)(object)value);
			}
			else if (value.GetType() == typeof(ejlaq))
			{
				global::zifjf.gpeid.xoqbh(writer, (global::zifjf.ejlaq)(object)value);
			}
			else if (value.GetType() == typeof(cerhk))
			{
				global::zifjf.wdesf.xorix(writer, (global::zifjf.cerhk)(object)value);
			}
			else if (value.GetType() == typeof(pknwz))
			{
				global::zifjf.kuile.jesgd(writer, (global::zifjf.pknwz)(object)value);
			}
			else if (value.GetType() == typeof(ujjsk))
			{
				global::zifjf.wavnu.icgls(writer, (global::zifjf.ujjsk)(object)value);
			}
			else if (value.GetType() == typeof(zbysm))
			{
				global::zifjf.nkqij.ifgva(writer, (global::zifjf.zbysm)(object)value);
			}
			else if (value.GetType() == typeof(annes))
			{
				global::zifjf.sdnvt.ymvlt(writer, (global::zifjf.annes)(object)value);
			}
			else if (value.GetType() == typeof(azfpq))
			{
				// Each test compares against one specific type and does not depend on its
				// neighbours. Reordering or removing a branch changes nothing for the other types
				// except how many comparisons they need.
				global::zifjf.nltuv.tfiki(writer, (global::zifjf.azfpq)(object)value);
			}
			else if (value.GetType() == typeof(dbefj))
			{
				global::zifjf.ohmhn.seilj(writer, (global::zifjf.dbefj)(object)value);
			}
			else if (value.GetType() == typeof(xlzpt))
			{
				global::zifjf.rfaxd.cynzm(writer, (global::zifjf.xlzpt)(object)value);
			}
			else if (value.GetType() == typeof(ivlfw))
			{
				global::zifjf.gozcw.eslfm(writer, (global::zifjf.ivlfw)(object)value);
			}
			else if (value.GetType() == typeof(lxvup))
			{
				global::zifjf.niaaa.nkhmx(writer, (global::zifjf.lxvup)(object)value);
			}
			else if (value.GetType() == typeof(wuvuf))
			{
				global::zifjf.cckae.sjqcu(writer, (global::zifjf.wuvuf)(object)value);
			}
			else if (value.GetType() == typeof(ujcia))
			{
				global::zifjf.cmksn.rgenf(writer, (global::zifjf.ujcia)(object)value);
			}
			else if (value.GetType() == typeof(hxglg))
			{
				global::zifjf.cjeko.gecdc(writer, (global::zifjf.hxglg)(object)value);
			}
			else if (value.GetType() == typeof(heuvc))
			{
				global::zifjf.ftkjf.mhumg(writer, (global::zifjf.heuvc)(object)value);
			}
			else if (value.GetType() == typeof(glnyj))
			{
				global::zifjf.xrvvp.kxmkw(writer, (global::zifjf.glnyj)(object)value);
			}
			else if (value.GetType() == typeof(wsjsq))
			{
				global::zifjf.pbjne.nrlle(writer, (global::zifjf.wsjsq)(object)value);
			}
			else if (value.GetType() == typeof(lpncu))
			{
				global::zifjf.hnzsr.occun(writer, (global::zifjf.lpncu)(object)value);
			}
			else if (value.GetType() == typeof(mknhh))
			{
				// The writer is handed on without being flushed or advanced here. The helper
				// therefore writes at whatever position the caller left it in, such as inside an
				// element the caller has already opened.
				global::zifjf.eapbl.umtcx(writer, (global::zifjf.mknhh)(object)value);
			}
			else if (value.GetType() == typeof(xvbzp))
			{
				global::zifjf.kowji.uinfk(writer, (global::zifjf.xvbzp)(object)value);
			}
			else if (value.GetType() == typeof(snksf))
			{
				global::zifjf.icmca.qwzue(writer, (global::zifjf.snksf)(object)value);
			}
			else if (value.GetType() == typeof(wgsus))
			{
				global::zifjf.tolba.jdabt(writer, (global::zifjf.wgsus)(object)value);
			}
			else if (value.GetType() == typeof(vrvlt))
			{
				global::zifjf.cwkwy.pllfv(writer, (global::zifjf.vrvlt)(object)value);
			}
			else if (value.GetType() == typeof(dfjpg))
			{
				global::zifjf.onuih.kdfqz(writer, (global::zifjf.dfjpg)(object)value);
			}
			else if (value.GetType() == typeof(erqlu))
			{
				global::zifjf.gozjs.ebbfd(writer, (global::zifjf.erqlu)(object)value);
			}
			else if (value.GetType() == typeof(xplyv))
			{
				// The chain ends with this branch and has no else. A new type can be added as a
				// branch anywhere in the chain, since placement changes only lookup cost. If a
				// type were listed twice, its values would only ever reach the helper in the
				// earlier branch.
				global::zifjf.rhtqc.mpqbb(writer, (global::zifjf.xplyv)(object)value);
			}
		}
	}
}
