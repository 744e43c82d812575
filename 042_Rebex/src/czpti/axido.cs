/*
 * Writes a boxed enum value through an XmlWriter by choosing a helper that matches the value's
 * exact runtime enum type. The single method tests the type against a long else-if chain, unboxes
 * the value to that enum type, and passes the writer and the typed value to that type's own static
 * helper. Nothing is stored between calls, so calls need no particular order. A value whose type
 * is not listed falls through every test, and nothing is written.
 */
namespace czpti {
	/// <summary>
	/// Holds no fields; the one static method is the whole of its behaviour, so concurrent calls
	/// share no state here beyond whatever the writer itself holds.
	/// </summary>
	internal class axido {
		/// <summary>
		/// Preconditions: value must not be null, because the first test calls value.GetType() and
		/// a null reference throws NullReferenceException there. The writer is not checked or used
		/// directly; it is only forwarded, so a null or closed writer becomes the chosen helper's
		/// problem. An enum type missing from the chain returns normally with no output and no
		/// error, so a caller cannot tell a skipped value from a written one.
		/// </summary>
		public static void ffovu(System.Xml.XmlWriter writer, System.Enum value) {
			// Exact Type equality is enough here because enum types are sealed and no subtype can
			// appear. The order of the tests changes only how many comparisons run, not which
			// branch matches. For example, a czpti.vgske value fails this test and matches the
			// second one, so value.GetType() runs twice.
			if (value.GetType() == typeof(czpti.tjwpg)) {
				// The cast through object unboxes the value to its concrete enum type. It cannot
				// throw an InvalidCastException because the test above has already proved the
				// runtime type is exactly this one. The underlying numeric value is forwarded
				// unchanged, so combined flag bits or numbers with no named member reach the
				// helper as they are.
				czpti.khvsf.qnewc(writer, (czpti.tjwpg)(object)value);
			}
			else if (value.GetType() == typeof(czpti.vgske)) {
				czpti.licol.fuvoq(writer, (czpti.vgske)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ahbml)) {
				czpti.bhbfd.awukg(writer, (czpti.ahbml)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qqyak)) {
				czpti.wjufq.kkmkq(writer, (czpti.qqyak)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ldvqp)) {
				czpti.ojfoz.xhhwp(writer, (czpti.ldvqp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.puilh)) {
				czpti.pquog.gmbyb(writer, (czpti.puilh)(object)value);
			}
			else if (value.GetType() == typeof(czpti.kgryc)) {
				czpti.hrtdz.bsmie(writer, (czpti.kgryc)(object)value);
			}
			else if (value.GetType() == typeof(czpti.cmqmu)) {
				czpti.nhrns.vfpds(writer, (czpti.cmqmu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.sacok)) {
				czpti.qwvic.ccxgu(writer, (czpti.sacok)(object)value);
			}
			else if (value.GetType() == typeof(czpti.lucsk)) {
				// Each test compares two Type references, and typeof returns the same Type
				// instance for a given type within one load context, so each test is a cheap
				// identity check and not a name or string comparison.
				czpti.fynrz.phupa(writer, (czpti.lucsk)(object)value);
			}
			else if (value.GetType() == typeof(czpti.xijgj)) {
				czpti.liqpo.cidtt(writer, (czpti.xijgj)(object)value);
			}
			else if (value.GetType() == typeof(czpti.xhbik)) {
				czpti.eykzg.zuzcz(writer, (czpti.xhbik)(object)value);
			}
			else if (value.GetType() == typeof(czpti.llzdt)) {
				czpti.qlikm.qbldw(writer, (czpti.llzdt)(object)value);
			}
			else if (value.GetType() == typeof(czpti.vvpmx)) {
				czpti.suotl.owptp(writer, (czpti.vvpmx)(object)value);
			}
			else if (value.GetType() == typeof(czpti.dxgvp)) {
				czpti.pjtcs.sdaiy(writer, (czpti.dxgvp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.annmz)) {
				czpti.edmoe.fflyx(writer, (czpti.annmz)(object)value);
			}
			else if (value.GetType() == typeof(czpti.vffff)) {
				czpti.cjaib.gyjkm(writer, (czpti.vffff)(object)value);
			}
			else if (value.GetType() == typeof(czpti.rhsgk)) {
				czpti.xaodq.odbcz(writer, (czpti.rhsgk)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ztguz)) {
				czpti.iltgj.rhxfh(writer, (czpti.ztguz)(object)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				// This is the one branch whose enum type comes from the Rebex.Exchange namespace
				// instead of czpti. Apart from that, dispatch works the same: an exact type test,
				// an unboxing cast, then the matching helper.
				czpti.ekzkw.xdxpd(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (value.GetType() == typeof(czpti.kkmcp)) {
				czpti.pfudb.hzcww(writer, (czpti.kkmcp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.uypwf)) {
				czpti.dwdhl.ffuzk(writer, (czpti.uypwf)(object)value);
			}
			else if (value.GetType() == typeof(czpti.sepsn)) {
				czpti.czjha.kjzxl(writer, (czpti.sepsn)(object)value);
			}
			else if (value.GetType() == typeof(czpti.wawmu)) {
				czpti.plbkt.hqlso(writer, (czpti.wawmu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.nmtsv)) {
				czpti.uiqhb.hggtu(writer, (czpti.nmtsv)(object)value);
			}
			else if (value.GetType() == typeof(czpti.zqwsu)) {
				czpti.emjfn.vbmkl(writer, (czpti.zqwsu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.opikb)) {
				czpti.uzbld.clrew(writer, (czpti.opikb)(object)value);
			}
			else if (value.GetType() == typeof(czpti.pupdb)) {
				czpti.vxcff.iyrlz(writer, (czpti.pupdb)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qgupg)) {
				czpti.oskmr.kcvbc(writer, (czpti.qgupg)(object)value);
			}
			else if (value.GetType() == typeof(czpti.moloo)) {
				czpti.ludaq.uogmj(writer, (czpti.moloo)(object)value);
			}
			else if (value.GetType() == typeof(czpti.hekrt)) {
				czpti.vezve.abhhe(writer, (czpti.hekrt)(object)value);
			}
			else if (value.GetType() == typeof(czpti.lzxsr)) {
				czpti.tzsls.adurl(writer, (czpti.lzxsr)(object)value);
			}
			else if (value.GetType() == typeof(czpti.dgcir)) {
				czpti.gryxf.pkqzx(writer, (czpti.dgcir)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ozyct)) {
				czpti.swgxz.ukegw(writer, (czpti.ozyct)(object)value);
			}
			else if (value.GetType() == typeof(czpti.gqdls)) {
				czpti.nguao.avvdv(writer, (czpti.gqdls)(object)value);
			}
			else if (value.GetType() == typeof(czpti.kfbip)) {
				czpti.ynedt.guxui(writer, (czpti.kfbip)(object)value);
			}
			else if (value.GetType() == typeof(czpti.fmvkb)) {
				czpti.gcnzs.aqacu(writer, (czpti.fmvkb)(object)value);
			}
			else if (value.GetType() == typeof(czpti.oixse)) {
				czpti.ftuqk.kribc(writer, (czpti.oixse)(object)value);
			}
			else if (value.GetType() == typeof(czpti.kwszm)) {
				czpti.taknl.gzoep(writer, (czpti.kwszm)(object)value);
			}
			else if (value.GetType() == typeof(czpti.bfipj)) {
				czpti.gnwxj.upadm(writer, (czpti.bfipj)(object)value);
			}
			else if (value.GetType() == typeof(czpti.nptum)) {
				czpti.bszzg.ynfwg(writer, (czpti.nptum)(object)value);
			}
			else if (value.GetType() == typeof(czpti.jaefe)) {
				// Each condition calls value.GetType() again instead of reusing one result. A
				// value that matches here is the forty-second branch, so it has caused forty-two
				// GetType calls and forty-two comparisons by the time its helper runs.
				czpti.nrhqw.kfdvb(writer, (czpti.jaefe)(object)value);
			}
			else if (value.GetType() == typeof(czpti.gnffp)) {
				czpti.dudcr.vuzdk(writer, (czpti.gnffp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.lcbtt)) {
				czpti.mcpwc.vpbqk(writer, (czpti.lcbtt)(object)value);
			}
			else if (value.GetType() == typeof(czpti.hdywk)) {
				czpti.vgyyp.kyphi(writer, (czpti.hdywk)(object)value);
			}
			else if (value.GetType() == typeof(czpti.brkge)) {
				czpti.wrjao.zyilj(writer, (czpti.brkge)(object)value);
			}
			else if (value.GetType() == typeof(czpti.efrwd)) {
				czpti.xtzcd.qocpk(writer, (czpti.efrwd)(object)value);
			}
			else if (value.GetType() == typeof(czpti.plglo)) {
				czpti.dmyxp.hrabw(writer, (czpti.plglo)(object)value);
			}
			else if (value.GetType() == typeof(czpti.tjyma)) {
				czpti.uewaq.volzq(writer, (czpti.tjyma)(object)value);
			}
			else if (value.GetType() == typeof(czpti.sjidq)) {
				czpti.ctnma.dpjmz(writer, (czpti.sjidq)(object)value);
			}
			else if (value.GetType() == typeof(czpti.bcado)) {
				czpti.zthsx.zzejn(writer, (czpti.bcado)(object)value);
			}
			else if (value.GetType() == typeof(czpti.naoyv)) {
				czpti.ndbaj.bpior(writer, (czpti.naoyv)(object)value);
			}
			else if (value.GetType() == typeof(czpti.faiki)) {
				czpti.kkebm.dnxdj(writer, (czpti.faiki)(object)value);
			}
			else if (value.GetType() == typeof(czpti.xrsvq)) {
				czpti.quszc.lxusp(writer, (czpti.xrsvq)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ytnwl)) {
				czpti.mrezc.nmgpc(writer, (czpti.ytnwl)(object)value);
			}
			else if (value.GetType() == typeof(czpti.fahux)) {
				czpti.kdrwe.irjpv(writer, (czpti.fahux)(object)value);
			}
			else if (value.GetType() == typeof(czpti.wpafv)) {
				czpti.dmsik.iljzt(writer, (czpti.wpafv)(object)value);
			}
			else if (value.GetType() == typeof(czpti.rbnss)) {
				czpti.ozjcp.gfzbs(writer, (czpti.rbnss)(object)value);
			}
			else if (value.GetType() == typeof(czpti.zpsia)) {
				czpti.msdfp.topow(writer, (czpti.zpsia)(object)value);
			}
			else if (value.GetType() == typeof(czpti.czyqt)) {
				czpti.fkiye.dlrtc(writer, (czpti.czyqt)(object)value);
			}
			else if (value.GetType() == typeof(czpti.owzav)) {
				czpti.voutr.oyenm(writer, (czpti.owzav)(object)value);
			}
			else if (value.GetType() == typeof(czpti.makap)) {
				czpti.jpfrw.etihl(writer, (czpti.makap)(object)value);
			}
			else if (value.GetType() == typeof(czpti.omfze)) {
				czpti.pnezj.qqoij(writer, (czpti.omfze)(object)value);
			}
			else if (value.GetType() == typeof(czpti.rppfu)) {
				czpti.bxaxa.zihji(writer, (czpti.rppfu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.sguxu)) {
				czpti.qrhbf.fxfqe(writer, (czpti.sguxu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.mozlx)) {
				// Because the chain is else-if, at most one helper runs for any call. After a
				// helper returns, control leaves the chain and the method ends, so no later branch
				// can also write output for the same value.
				czpti.uyetf.jlktt(writer, (czpti.mozlx)(object)value);
			}
			else if (value.GetType() == typeof(czpti.hntfo)) {
				czpti.qltjz.djtxz(writer, (czpti.hntfo)(object)value);
			}
			else if (value.GetType() == typeof(czpti.hvdqd)) {
				czpti.rguyf.bbmam(writer, (czpti.hvdqd)(object)value);
			}
			else if (value.GetType() == typeof(czpti.elnjf)) {
				czpti.kdvur.gunnr(writer, (czpti.elnjf)(object)value);
			}
			else if (value.GetType() == typeof(czpti.slfkh)) {
				czpti.zaknz.huumh(writer, (czpti.slfkh)(object)value);
			}
			else if (value.GetType() == typeof(czpti.jaxfc)) {
				czpti.vsrax.jdblr(writer, (czpti.jaxfc)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qlskg)) {
				czpti.dncul.phcbg(writer, (czpti.qlskg)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ktfzs)) {
				czpti.lyptw.dzvmv(writer, (czpti.ktfzs)(object)value);
			}
			else if (value.GetType() == typeof(czpti.rjnje)) {
				czpti.yalbd.hxrkl(writer, (czpti.rjnje)(object)value);
			}
			else if (value.GetType() == typeof(czpti.cxsoy)) {
				czpti.agrxc.zjxbm(writer, (czpti.cxsoy)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qdwbm)) {
				czpti.ymupf.zebjo(writer, (czpti.qdwbm)(object)value);
			}
			else if (value.GetType() == typeof(czpti.npvyh)) {
				czpti.seeem.owhgw(writer, (czpti.npvyh)(object)value);
			}
			else if (value.GetType() == typeof(czpti.evayo)) {
				czpti.nuxks.otfsg(writer, (czpti.evayo)(object)value);
			}
			else if (value.GetType() == typeof(czpti.mnrzy)) {
				czpti.brxij.uwjvv(writer, (czpti.mnrzy)(object)value);
			}
			else if (value.GetType() == typeof(czpti.aausr)) {
				czpti.jvwim.rrorv(writer, (czpti.aausr)(object)value);
			}
			else if (value.GetType() == typeof(czpti.tpbgx)) {
				czpti.fewbo.nific(writer, (czpti.tpbgx)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qxmrl)) {
				czpti.ixyge.ocfob(writer, (czpti.qxmrl)(object)value);
			}
			else if (value.GetType() == typeof(czpti.vhqam)) {
				czpti.kjxdb.qfscg(writer, (czpti.vhqam)(object)value);
			}
			else if (value.GetType() == typeof(czpti.mrzjl)) {
				czpti.qlnor.wbjlu(writer, (czpti.mrzjl)(object)value);
			}
			else if (value.GetType() == typeof(czpti.eyhmh)) {
				czpti.nfwjz.nuiid(writer, (czpti.eyhmh)(object)value);
			}
			else if (value.GetType() == typeof(czpti.lfkmw)) {
				czpti.zebjb.ejtam(writer, (czpti.lfkmw)(object)value);
			}
			else if (value.GetType() == typeof(czpti.zjanu)) {
				czpti.jmlqf.oaiib(writer, (czpti.zjanu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.lqcps)) {
				czpti.elvla.guptb(writer, (czpti.lqcps)(object)value);
			}
			else if (value.GetType() == typeof(czpti.lwnfr)) {
				czpti.cnhsl.imsqv(writer, (czpti.lwnfr)(object)value);
			}
			else if (value.GetType() == typeof(czpti.gjigy)) {
				czpti.oojxs.hsvbo(writer, (czpti.gjigy)(object)value);
			}
			else if (value.GetType() == typeof(czpti.uoife)) {
				czpti.ulpjf.wdlgt(writer, (czpti.uoife)(object)value);
			}
			else if (value.GetType() == typeof(czpti.gmkkw)) {
				czpti.ynfrv.vnuqm(writer, (czpti.gmkkw)(object)value);
			}
			else if (value.GetType() == typeof(czpti.tksrd)) {
				// Each branch's type and its helper call go together. Moving a whole branch
				// earlier or later changes only the number of comparisons before it. Splitting a
				// type from its call would send values to a helper meant for another type.
				czpti.jsfoa.fmicb(writer, (czpti.tksrd)(object)value);
			}
			else if (value.GetType() == typeof(czpti.saxpj)) {
				czpti.eoima.cjsrr(writer, (czpti.saxpj)(object)value);
			}
			else if (value.GetType() == typeof(czpti.xkrrf)) {
				czpti.bqcxa.emqsj(writer, (czpti.xkrrf)(object)value);
			}
			else if (value.GetType() == typeof(czpti.kkwge)) {
				czpti.pfcec.zltzt(writer, (czpti.kkwge)(object)value);
			}
			else if (value.GetType() == typeof(czpti.curau)) {
				czpti.whuxf.zfrzx(writer, (czpti.curau)(object)value);
			}
			else if (value.GetType() == typeof(czpti.bhpwj)) {
				czpti.opotx.mhecl(writer, (czpti.bhpwj)(object)value);
			}
			else if (value.GetType() == typeof(czpti.bmhnu)) {
				czpti.xqing.mimng(writer, (czpti.bmhnu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.phxcl)) {
				czpti.homfq.ukjhp(writer, (czpti.phxcl)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qhuzu)) {
				czpti.naucu.tcfbs(writer, (czpti.qhuzu)(object)value);
			}
			else if (value.GetType() == typeof(czpti.aaeeq)) {
				czpti.fhvnu.amyqw(writer, (czpti.aaeeq)(object)value);
			}
			else if (value.GetType() == typeof(czpti.szxgp)) {
				czpti.accru.uluaj(writer, (czpti.szxgp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.jnedl)) {
				czpti.dyqqb.fmtpw(writer, (czpti.jnedl)(object)value);
			}
			else if (value.GetType() == typeof(czpti.cimlo)) {
				czpti.yxisw.wbtum(writer, (czpti.cimlo)(object)value);
			}
			else if (value.GetType() == typeof(czpti.bfzyp)) {
				czpti.jtqce.bvfhb(writer, (czpti.bfzyp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.zrxxb)) {
				czpti.krroe.aoido(writer, (czpti.zrxxb)(object)value);
			}
			else if (value.GetType() == typeof(czpti.zpnjs)) {
				czpti.vryrt.lanob(writer, (czpti.zpnjs)(object)value);
			}
			else if (value.GetType() == typeof(czpti.xnkja)) {
				czpti.gyzfz.qgtmb(writer, (czpti.xnkja)(object)value);
			}
			else if (value.GetType() == typeof(czpti.aefks)) {
				// No exceptions are caught in this method. Anything a helper throws, such as an
				// InvalidOperationException from the XmlWriter when it is in the wrong state for
				// the write, reaches the caller unchanged, and whatever the helper wrote before
				// failing stays in the writer.
				czpti.lqinx.xzgbw(writer, (czpti.aefks)(object)value);
			}
			else if (value.GetType() == typeof(czpti.jyufl)) {
				czpti.iaisv.jsvdk(writer, (czpti.jyufl)(object)value);
			}
			else if (value.GetType() == typeof(czpti.azemp)) {
				czpti.ohrhb.ebjcb(writer, (czpti.azemp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.mieel)) {
				czpti.ptwfp.nelme(writer, (czpti.mieel)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qdfus)) {
				czpti.wsbqg.szsic(writer, (czpti.qdfus)(object)value);
			}
			else if (value.GetType() == typeof(czpti.scmux)) {
				czpti.drrcr.yyqhq(writer, (czpti.scmux)(object)value);
			}
			else if (value.GetType() == typeof(czpti.zilcn)) {
				czpti.byzuu.qcmdr(writer, (czpti.zilcn)(object)value);
			}
			else if (value.GetType() == typeof(czpti.agvon)) {
				czpti.yqnau.lrupb(writer, (czpti.agvon)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ubaki)) {
				czpti.lakjn.liwvk(writer, (czpti.ubaki)(object)value);
			}
			else if (value.GetType() == typeof(czpti.wwykv)) {
				czpti.cetey.jjwqr(writer, (czpti.wwykv)(object)value);
			}
			else if (value.GetType() == typeof(czpti.qphrp)) {
				czpti.exjwn.ykkwx(writer, (czpti.qphrp)(object)value);
			}
			else if (value.GetType() == typeof(czpti.blgix)) {
				czpti.ldprh.quvxe(writer, (czpti.blgix)(object)value);
			}
			else if (value.GetType() == typeof(czpti.fnqva)) {
				czpti.brobv.pyzny(writer, (czpti.fnqva)(object)value);
			}
			else if (value.GetType() == typeof(czpti.gwupw)) {
				czpti.wbxwy.pehrx(writer, (czpti.gwupw)(object)value);
			}
			else if (value.GetType() == typeof(czpti.ikzyo)) {
				czpti.lggkk.lcjis(writer, (czpti.ikzyo)(object)value);
			}
			else if (value.GetType() == typeof(czpti.iqsde)) {
				czpti.xxgci.ifexd(writer, (czpti.iqsde)(object)value);
			}
			else if (value.GetType() == typeof(czpti.wzwbj)) {
				czpti.zfogm.ekgod(writer, (czpti.wzwbj)(object)value);
			}
			else if (value.GetType() == typeof(czpti.mhjmf)) {
				czpti.phkvb.xvffl(writer, (czpti.mhjmf)(object)value);
			}
			else if (value.GetType() == typeof(czpti.keibq)) {
				// This is the final branch, and no else follows it. To support a new enum type,
				// add a branch with its own exact type test, unboxing cast and helper call.
				// Otherwise its values pass through every test and leave the writer untouched,
				// with no sign to the caller that anything was skipped.
				czpti.vfayr.hudjo(writer, (czpti.keibq)(object)value);
			}
		}
	}
}
