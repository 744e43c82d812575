/*
 * Writes an enum value to an XmlWriter by finding the one handler meant for that value's exact
 * enum type and passing the writer and the unboxed value to it. A single static method tests the
 * runtime type against a fixed list of enum types in sequence, and the first match calls the
 * static method paired with that type and returns. The class keeps no state, so calls share
 * nothing here beyond the writer the caller supplies. A value whose type is not in the list writes
 * nothing and raises no error.
 */
using System;
using System.Xml;

namespace anqtx
{
	/// <summary>
	/// No access modifier makes the class internal, and it holds only a static method, so it is
	/// never instantiated for its own state. Nothing is cached between calls, so concurrent calls
	/// with different writers do not interact through this class.
	/// </summary>
	class lmhaj
	{
		/// <summary>
		/// The parameter is typed as the base System.Enum, so any enum value reaches here boxed.
		/// The method returns nothing and never inspects the writer: whatever ends up in the XML
		/// comes from the handler that gets picked. A null value fails at the first GetType call
		/// with a NullReferenceException, before any handler runs. A null writer is not checked
		/// here and is handed to the handler as is. If no listed type matches, control reaches the
		/// end and the method returns silently with nothing written.
		/// </summary>
		public static void zhojo(XmlWriter writer, global::System.Enum value)
		{
			// GetType on a boxed enum yields the enum type itself, not its underlying integer
			// type, and == on Type objects is an exact identity test. A value of some other enum
			// with the same underlying numbers therefore never matches this branch. Each test
			// calls GetType again, so an unmatched value pays for every comparison in the chain.
			if (value.GetType() == typeof(global::anqtx.vyifv))
			{
				// The cast is an unbox to the exact type just tested, so it cannot throw an
				// invalid cast here. The handler gets the same writer instance, unchanged.
				global::anqtx.qjcbs.ecbnr(writer, (global::anqtx.vyifv)value);
				// Returning stops the remaining tests. They could only match again if the same
				// type were listed twice, so the early return saves comparisons rather than
				// changing which handler runs.
				return;
			}
			// Worked example: a value of type gqaaj fails the vyifv test above, matches here,
			// calls wxqwt.vbqfh with the writer and the unboxed value, then returns without
			// evaluating any later test.
			if (value.GetType() == typeof(global::anqtx.gqaaj))
			{
				global::anqtx.wxqwt.vbqfh(writer, (global::anqtx.gqaaj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.cukhy))
			{
				global::anqtx.jgwlp.fjvqr(writer, (global::anqtx.cukhy)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zwzjx))
			{
				global::anqtx.bopox.mnjog(writer, (global::anqtx.zwzjx)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.eyejm))
			{
				global::anqtx.almjl.lpavt(writer, (global::anqtx.eyejm)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.kadih))
			{
				global::anqtx.dnbod.hwury(writer, (global::anqtx.kadih)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.iaomp))
			{
				global::anqtx.vbfds.uosiw(writer, (global::anqtx.iaomp)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.dqdrf))
			{
				global::anqtx.hsejm.mhkho(writer, (global::anqtx.dqdrf)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.jfoqm))
			{
				global::anqtx.sgrfx.gdffg(writer, (global::anqtx.jfoqm)value);
				return;
			}
			// Each branch follows the same three-step pattern: an exact type test, a call to the
			// paired static method with the unboxed value, and a return. To support another enum,
			// add a branch in the same shape. Because the tests are exact and mutually exclusive,
			// its position affects only how many comparisons come before it.
			if (value.GetType() == typeof(global::anqtx.ftdvu))
			{
				global::anqtx.nexwx.agvnq(writer, (global::anqtx.ftdvu)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.iivhm))
			{
				global::anqtx.mdxnn.ifgnc(writer, (global::anqtx.iivhm)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.manch))
			{
				global::anqtx.skeey.cacth(writer, (global::anqtx.manch)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.gbsqp))
			{
				global::anqtx.xxwqn.urmot(writer, (global::anqtx.gbsqp)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ivyzu))
			{
				global::anqtx.rneof.zhgpi(writer, (global::anqtx.ivyzu)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.nokqg))
			{
				global::anqtx.rwogi.xgvmc(writer, (global::anqtx.nokqg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.mwsaj))
			{
				global::anqtx.mgroq.nvuhy(writer, (global::anqtx.mwsaj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.tbfuo))
			{
				global::anqtx.qqyxf.dhbku(writer, (global::anqtx.tbfuo)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.kltbj))
			{
				global::anqtx.zywir.fdarj(writer, (global::anqtx.kltbj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.yzssp))
			{
				global::anqtx.hwoyn.sssak(writer, (global::anqtx.yzssp)value);
				return;
			}
			// This is the one tested type that lives outside the anqtx namespace. The exact-type
			// test still applies, so only values of that precise enum type take this branch.
			if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
			{
				// The handler for this type sits in anqtx like every other handler, so the writing
				// code for all branches stays in one namespace even though the enum is declared
				// elsewhere.
				global::anqtx.smoln.eymbt(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.tkshy))
			{
				global::anqtx.efpyy.gehcp(writer, (global::anqtx.tkshy)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zysvq))
			{
				global::anqtx.rabvh.klutv(writer, (global::anqtx.zysvq)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.xvlpb))
			{
				global::anqtx.iyznb.naqvr(writer, (global::anqtx.xvlpb)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zkkxz))
			{
				global::anqtx.zhohc.zunfv(writer, (global::anqtx.zkkxz)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ycnqv))
			{
				global::anqtx.tmdqe.wsinl(writer, (global::anqtx.ycnqv)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.erorc))
			{
				global::anqtx.ukdvy.bbplh(writer, (global::anqtx.erorc)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.tktxn))
			{
				global::anqtx.ilmyz.onath(writer, (global::anqtx.tktxn)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.sclef))
			{
				global::anqtx.ioflr.dzxkx(writer, (global::anqtx.sclef)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.huerv))
			{
				global::anqtx.qlnzp.vzlny(writer, (global::anqtx.huerv)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.objwt))
			{
				global::anqtx.yclgv.tshks(writer, (global::anqtx.objwt)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.gwxkg))
			{
				global::anqtx.qlgyz.fdkzd(writer, (global::anqtx.gwxkg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.lmudl))
			{
				global::anqtx.caofu.xiupg(writer, (global::anqtx.lmudl)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rrber))
			{
				global::anqtx.doxfb.kwlbr(writer, (global::anqtx.rrber)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hmpnk))
			{
				global::anqtx.mddje.snkld(writer, (global::anqtx.hmpnk)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.djlkt))
			{
				global::anqtx.yiysw.eyzpa(writer, (global::anqtx.djlkt)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ungyn))
			{
				global::anqtx.ewsod.ybwvs(writer, (global::anqtx.ungyn)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.pmlfq))
			{
				global::anqtx.vrmhm.hmzzp(writer, (global::anqtx.pmlfq)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.pgodp))
			{
				global::anqtx.wkqwf.pxvis(writer, (global::anqtx.pgodp)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.qvgrm))
			{
				global::anqtx.vqjsa.klods(writer, (global::anqtx.qvgrm)value);
				return;
			}
			// Branch order is the order of evaluation. A type listed near the end, such as the
			// ones from here on, is found only after every earlier comparison has failed, so
			// lookups cost more the further down the list a type sits.
			if (value.GetType() == typeof(global::anqtx.jpkqu))
			{
				global::anqtx.quyiv.zvlls(writer, (global::anqtx.jpkqu)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hktvc))
			{
				global::anqtx.mysdd.hywei(writer, (global::anqtx.hktvc)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.wykgf))
			{
				global::anqtx.ekuvy.xtwyh(writer, (global::anqtx.wykgf)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.nltlo))
			{
				global::anqtx.ymzdv.jmyga(writer, (global::anqtx.nltlo)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.yvcec))
			{
				global::anqtx.esvip.vdcll(writer, (global::anqtx.yvcec)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.irday))
			{
				global::anqtx.wkhvk.wfzwq(writer, (global::anqtx.irday)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.uzuar))
			{
				global::anqtx.tinky.fvlra(writer, (global::anqtx.uzuar)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.downq))
			{
				global::anqtx.rohky.ayjda(writer, (global::anqtx.downq)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.geywk))
			{
				global::anqtx.qvbyx.ovsrb(writer, (global::anqtx.geywk)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.mxbut))
			{
				global::anqtx.jzrsj.nysjp(writer, (global::anqtx.mxbut)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.nwdls))
			{
				global::anqtx.rclga.nonud(writer, (global::anqtx.nwdls)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.bhmgc))
			{
				global::anqtx.hxcmy.ddeim(writer, (global::anqtx.bhmgc)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ixgdp))
			{
				global::anqtx.bmcya.pegbc(writer, (global::anqtx.ixgdp)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.xgfcd))
			{
				global::anqtx.wqqqc.spsaq(writer, (global::anqtx.xgfcd)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.qeiqg))
			{
				global::anqtx.pysqn.rbbaz(writer, (global::anqtx.qeiqg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ohdpz))
			{
				global::anqtx.rdihi.vjqxv(writer, (global::anqtx.ohdpz)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zsnfk))
			{
				global::anqtx.jiapn.ujtpt(writer, (global::anqtx.zsnfk)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.yphru))
			{
				global::anqtx.jyaus.esehn(writer, (global::anqtx.yphru)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.czjlz))
			{
				global::anqtx.bhhto.cxczl(writer, (global::anqtx.czjlz)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.llwdz))
			{
				global::anqtx.xhaqy.onfbv(writer, (global::anqtx.llwdz)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.tgbzh))
			{
				global::anqtx.ljbru.dxsbo(writer, (global::anqtx.tgbzh)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.waagg))
			{
				global::anqtx.iopov.yptov(writer, (global::anqtx.waagg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.kkclt))
			{
				global::anqtx.jyqcx.qdlhk(writer, (global::anqtx.kkclt)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.dwsde))
			{
				global::anqtx.jtigu.jzdiy(writer, (global::anqtx.dwsde)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.aimki))
			{
				global::anqtx.bqwdn.awpdm(writer, (global::anqtx.aimki)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.nnsvn))
			{
				global::anqtx.dhbua.dsvch(writer, (global::anqtx.nnsvn)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.qazcy))
			{
				global::anqtx.nenod.rubdp(writer, (global::anqtx.qazcy)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.wuhor))
			{
				global::anqtx.bolpm.vmben(writer, (global::anqtx.wuhor)value);
				return;
			}
			// Pairs are fixed one to one in this chain. Each enum type appears with exactly one
			// handler call in its branch, and which handler runs depends only on the runtime type,
			// never on the numeric value of the enum.
			if (value.GetType() == typeof(global::anqtx.lchmj))
			{
				global::anqtx.xbcde.wbszh(writer, (global::anqtx.lchmj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.krbiq))
			{
				global::anqtx.qtkys.jykwn(writer, (global::anqtx.krbiq)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.infpx))
			{
				global::anqtx.ngigt.yfmol(writer, (global::anqtx.infpx)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.wkiug))
			{
				global::anqtx.tqglp.twdwi(writer, (global::anqtx.wkiug)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ghmah))
			{
				global::anqtx.ryxzi.cbbvn(writer, (global::anqtx.ghmah)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.mtvhc))
			{
				global::anqtx.wukyg.xukmd(writer, (global::anqtx.mtvhc)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zogqu))
			{
				global::anqtx.pogig.hhxic(writer, (global::anqtx.zogqu)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.wimxs))
			{
				global::anqtx.uggdc.xkjfn(writer, (global::anqtx.wimxs)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.dloee))
			{
				global::anqtx.rmkrz.hheby(writer, (global::anqtx.dloee)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.kwveg))
			{
				global::anqtx.oisqd.xpdpn(writer, (global::anqtx.kwveg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.skerw))
			{
				global::anqtx.smbre.oyomz(writer, (global::anqtx.skerw)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.qyrmw))
			{
				global::anqtx.jdzqp.mhdbm(writer, (global::anqtx.qyrmw)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rnjfu))
			{
				global::anqtx.jtoob.gqiji(writer, (global::anqtx.rnjfu)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.qsfwi))
			{
				global::anqtx.cnxfs.gdgza(writer, (global::anqtx.qsfwi)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hsksn))
			{
				global::anqtx.dcqww.jqyeo(writer, (global::anqtx.hsksn)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.smeax))
			{
				global::anqtx.rrpoq.bqbsq(writer, (global::anqtx.smeax)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hlrdj))
			{
				global::anqtx.wpkms.jbisq(writer, (global::anqtx.hlrdj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.mqqwq))
			{
				global::anqtx.hnpwr.yrxad(writer, (global::anqtx.mqqwq)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.updig))
			{
				global::anqtx.sjdwq.zbizo(writer, (global::anqtx.updig)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rkpen))
			{
				global::anqtx.suohk.cdtdx(writer, (global::anqtx.rkpen)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.tfgga))
			{
				global::anqtx.fboqo.qgljr(writer, (global::anqtx.tfgga)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.tqumg))
			{
				global::anqtx.vpxuc.kcwhs(writer, (global::anqtx.tqumg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hurnf))
			{
				global::anqtx.vgpeb.dficv(writer, (global::anqtx.hurnf)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.lifak))
			{
				global::anqtx.ftqjh.riccs(writer, (global::anqtx.lifak)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ehgpd))
			{
				global::anqtx.zaafm.vszut(writer, (global::anqtx.ehgpd)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.lucdf))
			{
				global::anqtx.vifhn.bzhrb(writer, (global::anqtx.lucdf)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.wjvbq))
			{
				global::anqtx.rmmoj.lddhl(writer, (global::anqtx.wjvbq)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.yrpnr))
			{
				global::anqtx.uuzmt.nqffc(writer, (global::anqtx.yrpnr)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zugdb))
			{
				global::anqtx.zgnef.xazzh(writer, (global::anqtx.zugdb)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.jtxgg))
			{
				global::anqtx.conus.fvalm(writer, (global::anqtx.jtxgg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.yvyyf))
			{
				global::anqtx.dchvb.wpwad(writer, (global::anqtx.yvyyf)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.spkrv))
			{
				global::anqtx.gltsx.bfmpm(writer, (global::anqtx.spkrv)value);
				return;
			}
			// As with every branch, the handler's own behaviour for particular members of this
			// enum is outside this method. The dispatch here only guarantees that the handler
			// receives a value of its declared parameter type.
			if (value.GetType() == typeof(global::anqtx.ihttc))
			{
				global::anqtx.yzghv.vntfc(writer, (global::anqtx.ihttc)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rtuvf))
			{
				global::anqtx.hckal.dmxqw(writer, (global::anqtx.rtuvf)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hmwgt))
			{
				global::anqtx.ojtne.cupym(writer, (global::anqtx.hmwgt)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.xgohv))
			{
				global::anqtx.jaaub.fyses(writer, (global::anqtx.xgohv)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.gvitv))
			{
				global::anqtx.ecvit.reznk(writer, (global::anqtx.gvitv)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.zymva))
			{
				global::anqtx.zgoyr.tpneo(writer, (global::anqtx.zymva)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.bkscb))
			{
				global::anqtx.abuft.vwfiu(writer, (global::anqtx.bkscb)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.kvmjn))
			{
				global::anqtx.bybsu.xyszp(writer, (global::anqtx.kvmjn)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.uuziv))
			{
				global::anqtx.wmnrb.csnoo(writer, (global::anqtx.uuziv)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.qfknj))
			{
				global::anqtx.lavkn.othvo(writer, (global::anqtx.qfknj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.jjzhi))
			{
				global::anqtx.lfahr.zleak(writer, (global::anqtx.jjzhi)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.vgcmd))
			{
				global::anqtx.tavsz.gctrr(writer, (global::anqtx.vgcmd)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.yyejh))
			{
				global::anqtx.retwh.cgxsh(writer, (global::anqtx.yyejh)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.riqtm))
			{
				global::anqtx.urutj.ipstl(writer, (global::anqtx.riqtm)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.bthms))
			{
				global::anqtx.vpfjh.wpdgy(writer, (global::anqtx.bthms)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.ozfzl))
			{
				global::anqtx.vwpsv.jeeiz(writer, (global::anqtx.ozfzl)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.vwduz))
			{
				global::anqtx.wdqun.xbzcl(writer, (global::anqtx.vwduz)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rdevj))
			{
				global::anqtx.dwxlz.noajv(writer, (global::anqtx.rdevj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rlpfj))
			{
				global::anqtx.hkxdy.lhlcv(writer, (global::anqtx.rlpfj)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.fziqc))
			{
				global::anqtx.zkmus.dkvrk(writer, (global::anqtx.fziqc)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.knfdg))
			{
				global::anqtx.bklxj.mflmj(writer, (global::anqtx.knfdg)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.snyzk))
			{
				global::anqtx.lbhjz.yribi(writer, (global::anqtx.snyzk)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.snnji))
			{
				global::anqtx.drzgn.zgces(writer, (global::anqtx.snnji)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.prpfo))
			{
				global::anqtx.zyhat.hgmsf(writer, (global::anqtx.prpfo)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.gxrjt))
			{
				global::anqtx.gkdlv.dgkme(writer, (global::anqtx.gxrjt)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.rzqgp))
			{
				global::anqtx.hijmz.uvecy(writer, (global::anqtx.rzqgp)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.bsuox))
			{
				global::anqtx.fyfmh.fuujp(writer, (global::anqtx.bsuox)value);
				return;
			}
			if (value.GetType() == typeof(global::anqtx.hmprr))
			{
				global::anqtx.wnedy.xgjxi(writer, (global::anqtx.hmprr)value);
				return;
			}
			// This is the final test. An enum type that fails it has been compared against the
			// whole list and is dropped without output or exception, so a caller that needs a
			// guarantee of output must check for unsupported types itself.
			if (value.GetType() == typeof(global::anqtx.tlndb))
			{
				// No return follows because the method ends right after this call. Adding another
				// branch below would need one so that a match here does not fall through to the
				// extra test.
				global::anqtx.pmhgo.ldgft(writer, (global::anqtx.tlndb)value);
			}
		}
	}
}
