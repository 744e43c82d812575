/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type in a fixed chain of
 * type tests and handing the writer and the unboxed value to the static method paired with that
 * type. Each paired method takes the XmlWriter plus one specific enum type, so how a given enum is
 * rendered is decided in those methods, and this class only routes values to them. Nothing is kept
 * between calls, because the class has no fields and each call depends only on its two arguments.
 * A value whose type has no branch passes through without any write and without an exception.
 */
namespace pghaz
{
	/// <summary>
	/// Holds no state and exposes only a static method, so WriteEnum needs no setup before it is
	/// called, and concurrent calls share nothing inside this class itself.
	/// </summary>
	internal class EnumXmlSerializer
	{
		/// <summary>
		/// The result comes from the first test whose type equals value.GetType(), followed by a
		/// single call to that branch's helper. value must not be null, because the first test
		/// calls GetType on it and would throw NullReferenceException before any branch runs.
		/// writer is not checked here and is passed as-is to whichever helper runs. The method
		/// returns void, so a caller cannot learn from it whether any branch matched or whether
		/// anything was written.
		/// </summary>
		public static void WriteEnum(global::System.Xml.XmlWriter writer, global::System.Enum value)
		{
			// Uses exact Type equality rather than an is test. Enum types are sealed, so both
			// kinds of test accept the same values, and GetType on a boxed enum returns the enum
			// type itself, never its underlying integer type. For example, a cpbep value boxed
			// into Enum matches here after one comparison and never reaches any later test.
			if (value.GetType() == typeof(global::pghaz.cpbep))
			{
				// The cast unboxes the value back to cpbep and cannot fail, because the test just
				// above has proved the boxed type. The helper receives the same writer the caller
				// passed, so anything it writes goes to the writer's current position. Which
				// element or attribute receives the output therefore depends on what the caller
				// opened before calling.
				global::pghaz.bjjhx.wipoc(writer, (global::pghaz.cpbep)value);
			}
			else if (value.GetType() == typeof(global::pghaz.jzfys))
			{
				// The branches form a single else-if chain, so at most one helper runs per call.
				// If a type were ever listed twice, only its first branch could be reached and the
				// later one would be dead. Moving branches around changes only how many
				// comparisons a value goes through, not which helper it reaches.
				global::pghaz.vwxez.douio(writer, (global::pghaz.jzfys)value);
			}
			else if (value.GetType() == typeof(global::pghaz.plapj))
			{
				global::pghaz.eebcz.pytjt(writer, (global::pghaz.plapj)value);
			}
			else if (value.GetType() == typeof(global::pghaz.vynkl))
			{
				global::pghaz.plobp.bvbir(writer, (global::pghaz.vynkl)value);
			}
			else if (value.GetType() == typeof(global::pghaz.aqjsy))
			{
				global::pghaz.patwq.vqdis(writer, (global::pghaz.aqjsy)value);
			}
			else if (value.GetType() == typeof(global::pghaz.pzrjj))
			{
				global::pghaz.qttxw.ehtgo(writer, (global::pghaz.pzrjj)value);
			}
			else if (value.GetType() == typeof(global::pghaz.cjoog))
			{
				global::pghaz.ebjcw.qphqy(writer, (global::pghaz.cjoog)value);
			}
			else if (value.GetType() == typeof(global::pghaz.llmfl))
			{
				global::pghaz.csotu.humbx(writer, (global::pghaz.llmfl)value);
			}
			else if (value.GetType() == typeof(global::pghaz.cfdui))
			{
				global::pghaz.tmlqb.yblmv(writer, (global::pghaz.cfdui)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ejoep))
			{
				global::pghaz.tlicx.pjogm(writer, (global::pghaz.ejoep)value);
			}
			else if (value.GetType() == typeof(global::pghaz.bprbz))
			{
				global::pghaz.sclvx.nbolk(writer, (global::pghaz.bprbz)value);
			}
			else if (value.GetType() == typeof(global::pghaz.uzgmg))
			{
				global::pghaz.vdtim.gkgih(writer, (global::pghaz.uzgmg)value);
			}
			else if (value.GetType() == typeof(global::pghaz.qczgo))
			{
				global::pghaz.zbmhm.vfnfa(writer, (global::pghaz.qczgo)value);
			}
			else if (value.GetType() == typeof(global::pghaz.jjnnt))
			{
				global::pghaz.dlgva.hqcfv(writer, (global::pghaz.jjnnt)value);
			}
			else if (value.GetType() == typeof(global::pghaz.kncvy))
			{
				global::pghaz.mxxew.enedz(writer, (global::pghaz.kncvy)value);
			}
			else if (value.GetType() == typeof(global::pghaz.poeuz))
			{
				global::pghaz.eadyn.tgsut(writer, (global::pghaz.poeuz)value);
			}
			else if (value.GetType() == typeof(global::pghaz.cjczy))
			{
				global::pghaz.nlnql.iqcof(writer, (global::pghaz.cjczy)value);
			}
			else if (value.GetType() == typeof(global::pghaz.zuewi))
			{
				global::pghaz.bngjr.rqrof(writer, (global::pghaz.zuewi)value);
			}
			else if (value.GetType() == typeof(global::pghaz.rmzmc))
			{
				global::pghaz.dduso.idkza(writer, (global::pghaz.rmzmc)value);
			}
			else if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
			{
				// SensitivityChoicesType is the only type in the chain declared in Rebex.Exchange
				// rather than pghaz. It is still routed the same way, through a pghaz helper whose
				// parameter is that exact type.
				global::pghaz.oqjto.rqdty(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lvnqd))
			{
				global::pghaz.ptoyx.okzme(writer, (global::pghaz.lvnqd)value);
			}
			else if (value.GetType() == typeof(global::pghaz.acbxw))
			{
				global::pghaz.kdcdq.baohe(writer, (global::pghaz.acbxw)value);
			}
			else if (value.GetType() == typeof(global::pghaz.rciqa))
			{
				global::pghaz.jppfn.jxlhk(writer, (global::pghaz.rciqa)value);
			}
			else if (value.GetType() == typeof(global::pghaz.hlzyo))
			{
				global::pghaz.gbvcx.yglev(writer, (global::pghaz.hlzyo)value);
			}
			else if (value.GetType() == typeof(global::pghaz.tdnyq))
			{
				global::pghaz.qhvlw.falzl(writer, (global::pghaz.tdnyq)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lzhlf))
			{
				global::pghaz.zrikw.perjo(writer, (global::pghaz.lzhlf)value);
			}
			else if (value.GetType() == typeof(global::pghaz.yddzq))
			{
				global::pghaz.fdvvf.dwvrh(writer, (global::pghaz.yddzq)value);
			}
			else if (value.GetType() == typeof(global::pghaz.jvzwe))
			{
				global::pghaz.qloal.gnaqi(writer, (global::pghaz.jvzwe)value);
			}
			else if (value.GetType() == typeof(global::pghaz.nnfcc))
			{
				global::pghaz.mtrlk.rygpn(writer, (global::pghaz.nnfcc)value);
			}
			else if (value.GetType() == typeof(global::pghaz.tgjjf))
			{
				global::pghaz.swedm.kwodu(writer, (global::pghaz.tgjjf)value);
			}
			else if (value.GetType() == typeof(global::pghaz.yrzmg))
			{
				// Every test calls value.GetType() again instead of reading it once. As a result,
				// the work done per call grows with how far down the chain the value's type sits:
				// a value matching here has paid for every comparison above it before its helper
				// runs.
				global::pghaz.ugspr.ixkmw(writer, (global::pghaz.yrzmg)value);
			}
			else if (value.GetType() == typeof(global::pghaz.upzea))
			{
				global::pghaz.cgjej.ftftu(writer, (global::pghaz.upzea)value);
			}
			else if (value.GetType() == typeof(global::pghaz.izybq))
			{
				global::pghaz.xqaci.uqgvc(writer, (global::pghaz.izybq)value);
			}
			else if (value.GetType() == typeof(global::pghaz.hcbpj))
			{
				global::pghaz.jttof.thlwo(writer, (global::pghaz.hcbpj)value);
			}
			else if (value.GetType() == typeof(global::pghaz.dquhi))
			{
				global::pghaz.uupbx.jtmmf(writer, (global::pghaz.dquhi)value);
			}
			else if (value.GetType() == typeof(global::pghaz.bpors))
			{
				global::pghaz.ylwtp.zsuop(writer, (global::pghaz.bpors)value);
			}
			else if (value.GetType() == typeof(global::pghaz.pfetz))
			{
				global::pghaz.fcmow.oxugx(writer, (global::pghaz.pfetz)value);
			}
			else if (value.GetType() == typeof(global::pghaz.tvdrf))
			{
				global::pghaz.xtspq.dwqrw(writer, (global::pghaz.tvdrf)value);
			}
			else if (value.GetType() == typeof(global::pghaz.bxtqw))
			{
				global::pghaz.cudak.txijt(writer, (global::pghaz.bxtqw)value);
			}
			else if (value.GetType() == typeof(global::pghaz.fzurf))
			{
				global::pghaz.buhhc.plvmo(writer, (global::pghaz.fzurf)value);
			}
			else if (value.GetType() == typeof(global::pghaz.kuwoi))
			{
				global::pghaz.mbzgo.nvory(writer, (global::pghaz.kuwoi)value);
			}
			else if (value.GetType() == typeof(global::pghaz.yjvtp))
			{
				global::pghaz.lebqx.gotko(writer, (global::pghaz.yjvtp)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ifmbu))
			{
				global::pghaz.shwgi.hhtzq(writer, (global::pghaz.ifmbu)value);
			}
			else if (value.GetType() == typeof(global::pghaz.iepps))
			{
				global::pghaz.litpv.dyzxb(writer, (global::pghaz.iepps)value);
			}
			else if (value.GetType() == typeof(global::pghaz.oczed))
			{
				global::pghaz.lhjhq.yxnzw(writer, (global::pghaz.oczed)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ocvqn))
			{
				global::pghaz.hmvnx.erthd(writer, (global::pghaz.ocvqn)value);
			}
			else if (value.GetType() == typeof(global::pghaz.zuysw))
			{
				global::pghaz.bzzds.btmjd(writer, (global::pghaz.zuysw)value);
			}
			else if (value.GetType() == typeof(global::pghaz.jymel))
			{
				global::pghaz.fseih.gjxcq(writer, (global::pghaz.jymel)value);
			}
			else if (value.GetType() == typeof(global::pghaz.saiai))
			{
				// Only the type is tested, not whether the numeric value is one of the enum's
				// named members. A value such as a cast from an arbitrary integer still reaches
				// this helper, and how such a value is written is left entirely to the helper.
				global::pghaz.lpxqu.sydto(writer, (global::pghaz.saiai)value);
			}
			else if (value.GetType() == typeof(global::pghaz.pkeud))
			{
				global::pghaz.yjwzg.ffuwl(writer, (global::pghaz.pkeud)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ouwnf))
			{
				global::pghaz.orfcf.xuden(writer, (global::pghaz.ouwnf)value);
			}
			else if (value.GetType() == typeof(global::pghaz.wutta))
			{
				global::pghaz.elrxl.htpux(writer, (global::pghaz.wutta)value);
			}
			else if (value.GetType() == typeof(global::pghaz.fgsrt))
			{
				global::pghaz.mjwfd.fxxbx(writer, (global::pghaz.fgsrt)value);
			}
			else if (value.GetType() == typeof(global::pghaz.qarfv))
			{
				global::pghaz.jxrfe.wfuij(writer, (global::pghaz.qarfv)value);
			}
			else if (value.GetType() == typeof(global::pghaz.mibfd))
			{
				global::pghaz.rtucy.ikptk(writer, (global::pghaz.mibfd)value);
			}
			else if (value.GetType() == typeof(global::pghaz.wucou))
			{
				global::pghaz.hckqs.bzwbm(writer, (global::pghaz.wucou)value);
			}
			else if (value.GetType() == typeof(global::pghaz.mgzxt))
			{
				global::pghaz.hvcva.pmsqz(writer, (global::pghaz.mgzxt)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ukrfj))
			{
				global::pghaz.tucxt.ifxqf(writer, (global::pghaz.ukrfj)value);
			}
			else if (value.GetType() == typeof(global::pghaz.irxvx))
			{
				global::pghaz.usbqf.ewehx(writer, (global::pghaz.irxvx)value);
			}
			else if (value.GetType() == typeof(global::pghaz.amhnd))
			{
				global::pghaz.tkbiv.ztsrb(writer, (global::pghaz.amhnd)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lpgue))
			{
				global::pghaz.hxwui.gycvg(writer, (global::pghaz.lpgue)value);
			}
			else if (value.GetType() == typeof(global::pghaz.rkprv))
			{
				global::pghaz.symfs.jkcpx(writer, (global::pghaz.rkprv)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ummmk))
			{
				global::pghaz.zxgvh.zefzg(writer, (global::pghaz.ummmk)value);
			}
			else if (value.GetType() == typeof(global::pghaz.qceqn))
			{
				// Each test and the cast in its branch must name the same type. A branch whose
				// cast names a different enum than its test would still compile, but unboxing
				// would throw InvalidCastException at run time as soon as a value of the tested
				// type arrived.
				global::pghaz.ohlvb.tjtgs(writer, (global::pghaz.qceqn)value);
			}
			else if (value.GetType() == typeof(global::pghaz.agpmh))
			{
				global::pghaz.fcrli.rqvwj(writer, (global::pghaz.agpmh)value);
			}
			else if (value.GetType() == typeof(global::pghaz.aulke))
			{
				global::pghaz.xygft.tktlf(writer, (global::pghaz.aulke)value);
			}
			else if (value.GetType() == typeof(global::pghaz.rndzn))
			{
				global::pghaz.qpgbp.lciuj(writer, (global::pghaz.rndzn)value);
			}
			else if (value.GetType() == typeof(global::pghaz.wtttr))
			{
				global::pghaz.sseso.bovfa(writer, (global::pghaz.wtttr)value);
			}
			else if (value.GetType() == typeof(global::pghaz.xytwg))
			{
				global::pghaz.wwglc.jfgcn(writer, (global::pghaz.xytwg)value);
			}
			else if (value.GetType() == typeof(global::pghaz.aowzd))
			{
				global::pghaz.hacco.vxatt(writer, (global::pghaz.aowzd)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ygjvn))
			{
				global::pghaz.bwcck.somqu(writer, (global::pghaz.ygjvn)value);
			}
			else if (value.GetType() == typeof(global::pghaz.pudjv))
			{
				global::pghaz.areee.dbkbe(writer, (global::pghaz.pudjv)value);
			}
			else if (value.GetType() == typeof(global::pghaz.tdoit))
			{
				global::pghaz.bskxv.hevts(writer, (global::pghaz.tdoit)value);
			}
			else if (value.GetType() == typeof(global::pghaz.zrhvq))
			{
				global::pghaz.ccruu.cobgd(writer, (global::pghaz.zrhvq)value);
			}
			else if (value.GetType() == typeof(global::pghaz.mfxbw))
			{
				global::pghaz.pbyxl.lfbdg(writer, (global::pghaz.mfxbw)value);
			}
			else if (value.GetType() == typeof(global::pghaz.xnmgg))
			{
				global::pghaz.ukopc.cpanz(writer, (global::pghaz.xnmgg)value);
			}
			else if (value.GetType() == typeof(global::pghaz.konso))
			{
				global::pghaz.azxbh.cdymn(writer, (global::pghaz.konso)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ayitn))
			{
				global::pghaz.qgllu.ywtif(writer, (global::pghaz.ayitn)value);
			}
			else if (value.GetType() == typeof(global::pghaz.uglsp))
			{
				global::pghaz.tnqwu.zjebi(writer, (global::pghaz.uglsp)value);
			}
			else if (value.GetType() == typeof(global::pghaz.natyr))
			{
				global::pghaz.znyir.dlthe(writer, (global::pghaz.natyr)value);
			}
			else if (value.GetType() == typeof(global::pghaz.caloi))
			{
				global::pghaz.smwnc.soruw(writer, (global::pghaz.caloi)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lwkpl))
			{
				global::pghaz.rfkpx.pqwxz(writer, (global::pghaz.lwkpl)value);
			}
			else if (value.GetType() == typeof(global::pghaz.btcou))
			{
				global::pghaz.tkaxj.rsqjc(writer, (global::pghaz.btcou)value);
			}
			else if (value.GetType() == typeof(global::pghaz.nwehu))
			{
				global::pghaz.uzwpt.phrod(writer, (global::pghaz.nwehu)value);
			}
			else if (value.GetType() == typeof(global::pghaz.mmpvc))
			{
				global::pghaz.piubk.aytla(writer, (global::pghaz.mmpvc)value);
			}
			else if (value.GetType() == typeof(global::pghaz.uqrbr))
			{
				global::pghaz.zzmfg.gkcnh(writer, (global::pghaz.uqrbr)value);
			}
			else if (value.GetType() == typeof(global::pghaz.xviow))
			{
				global::pghaz.kdicl.tgngo(writer, (global::pghaz.xviow)value);
			}
			else if (value.GetType() == typeof(global::pghaz.oplym))
			{
				global::pghaz.clsnb.uefgt(writer, (global::pghaz.oplym)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ghfub))
			{
				global::pghaz.ejzse.yaphs(writer, (global::pghaz.ghfub)value);
			}
			else if (value.GetType() == typeof(global::pghaz.fqhfy))
			{
				global::pghaz.gmlvt.tlnmh(writer, (global::pghaz.fqhfy)value);
			}
			else if (value.GetType() == typeof(global::pghaz.jmyuw))
			{
				global::pghaz.uwbpx.ownef(writer, (global::pghaz.jmyuw)value);
			}
			else if (value.GetType() == typeof(global::pghaz.qehwl))
			{
				global::pghaz.yfqop.diriu(writer, (global::pghaz.qehwl)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ozhxo))
			{
				global::pghaz.wvgtb.uqnmq(writer, (global::pghaz.ozhxo)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ewrae))
			{
				global::pghaz.bnayj.btibe(writer, (global::pghaz.ewrae)value);
			}
			else if (value.GetType() == typeof(global::pghaz.elxqp))
			{
				global::pghaz.tldtp.cstiy(writer, (global::pghaz.elxqp)value);
			}
			else if (value.GetType() == typeof(global::pghaz.yergm))
			{
				// Supporting another enum means adding one more else-if that compares against its
				// exact type and calls a helper taking the XmlWriter and that type. Without such a
				// branch, values of the new type fall through to the end silently instead of
				// raising an error.
				global::pghaz.cejzo.vmawc(writer, (global::pghaz.yergm)value);
			}
			else if (value.GetType() == typeof(global::pghaz.abunc))
			{
				global::pghaz.weeps.duycb(writer, (global::pghaz.abunc)value);
			}
			else if (value.GetType() == typeof(global::pghaz.aibmo))
			{
				global::pghaz.wpgij.urthj(writer, (global::pghaz.aibmo)value);
			}
			else if (value.GetType() == typeof(global::pghaz.wburp))
			{
				global::pghaz.hqyao.ptuwq(writer, (global::pghaz.wburp)value);
			}
			else if (value.GetType() == typeof(global::pghaz.cvjmx))
			{
				global::pghaz.qlodv.uowcv(writer, (global::pghaz.cvjmx)value);
			}
			else if (value.GetType() == typeof(global::pghaz.wfxky))
			{
				global::pghaz.quvuf.tyzis(writer, (global::pghaz.wfxky)value);
			}
			else if (value.GetType() == typeof(global::pghaz.nqnmi))
			{
				global::pghaz.inhea.sawxe(writer, (global::pghaz.nqnmi)value);
			}
			else if (value.GetType() == typeof(global::pghaz.eswpr))
			{
				global::pghaz.sbbzc.kldkj(writer, (global::pghaz.eswpr)value);
			}
			else if (value.GetType() == typeof(global::pghaz.vxrsl))
			{
				global::pghaz.qowzm.slafh(writer, (global::pghaz.vxrsl)value);
			}
			else if (value.GetType() == typeof(global::pghaz.qyndm))
			{
				global::pghaz.lmjwd.cpskq(writer, (global::pghaz.qyndm)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ekamd))
			{
				global::pghaz.swyqr.umcrb(writer, (global::pghaz.ekamd)value);
			}
			else if (value.GetType() == typeof(global::pghaz.gudzo))
			{
				global::pghaz.dyvsk.mguhd(writer, (global::pghaz.gudzo)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ydmmr))
			{
				global::pghaz.zgnut.sgmea(writer, (global::pghaz.ydmmr)value);
			}
			else if (value.GetType() == typeof(global::pghaz.sprly))
			{
				global::pghaz.kactk.aiymz(writer, (global::pghaz.sprly)value);
			}
			else if (value.GetType() == typeof(global::pghaz.xrlcv))
			{
				global::pghaz.wephm.sfipw(writer, (global::pghaz.xrlcv)value);
			}
			else if (value.GetType() == typeof(global::pghaz.jedjv))
			{
				global::pghaz.qjoel.gwswm(writer, (global::pghaz.jedjv)value);
			}
			else if (value.GetType() == typeof(global::pghaz.gkwso))
			{
				// The helper is called with the typed value rather than the boxed Enum. This lets
				// each helper's signature accept exactly one enum type, so the compiler rejects a
				// call that passes the wrong enum to it.
				global::pghaz.bqbqt.wsffx(writer, (global::pghaz.gkwso)value);
			}
			else if (value.GetType() == typeof(global::pghaz.qjedo))
			{
				global::pghaz.qkvry.cjfbt(writer, (global::pghaz.qjedo)value);
			}
			else if (value.GetType() == typeof(global::pghaz.xvumw))
			{
				global::pghaz.dagzb.aeapo(writer, (global::pghaz.xvumw)value);
			}
			else if (value.GetType() == typeof(global::pghaz.hwzpx))
			{
				global::pghaz.qmzph.cddqc(writer, (global::pghaz.hwzpx)value);
			}
			else if (value.GetType() == typeof(global::pghaz.bjkkt))
			{
				global::pghaz.xctfl.fsgic(writer, (global::pghaz.bjkkt)value);
			}
			else if (value.GetType() == typeof(global::pghaz.trlnk))
			{
				global::pghaz.xjfso.jyrua(writer, (global::pghaz.trlnk)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lxzhs))
			{
				global::pghaz.uhmja.irrtn(writer, (global::pghaz.lxzhs)value);
			}
			else if (value.GetType() == typeof(global::pghaz.wlhjy))
			{
				global::pghaz.jiewy.rrjmk(writer, (global::pghaz.wlhjy)value);
			}
			else if (value.GetType() == typeof(global::pghaz.rdbsy))
			{
				global::pghaz.lbpfk.emima(writer, (global::pghaz.rdbsy)value);
			}
			else if (value.GetType() == typeof(global::pghaz.gqnti))
			{
				global::pghaz.bswep.gqtld(writer, (global::pghaz.gqnti)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lcxeb))
			{
				global::pghaz.dnmfv.fxpeo(writer, (global::pghaz.lcxeb)value);
			}
			else if (value.GetType() == typeof(global::pghaz.riooi))
			{
				global::pghaz.mtmzm.moyii(writer, (global::pghaz.riooi)value);
			}
			else if (value.GetType() == typeof(global::pghaz.afuja))
			{
				global::pghaz.sqxsj.zhhwi(writer, (global::pghaz.afuja)value);
			}
			else if (value.GetType() == typeof(global::pghaz.ajvvj))
			{
				global::pghaz.nzddq.hhdmk(writer, (global::pghaz.ajvvj)value);
			}
			else if (value.GetType() == typeof(global::pghaz.vjymz))
			{
				global::pghaz.bjcag.pskef(writer, (global::pghaz.vjymz)value);
			}
			else if (value.GetType() == typeof(global::pghaz.lxoqt))
			{
				global::pghaz.uxyzo.umioh(writer, (global::pghaz.lxoqt)value);
			}
			else if (value.GetType() == typeof(global::pghaz.cudec))
			{
				// This is the last branch, and a cudec value reaches it only after every earlier
				// test has failed, which makes it the most expensive type to write. If this test
				// fails too, the method returns without writing or throwing, so an enum type with
				// no branch here leaves the writer exactly as the caller passed it in.
				global::pghaz.apyll.rbxaz(writer, (global::pghaz.cudec)value);
			}
		}
	}
}
