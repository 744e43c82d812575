/*
 * Writes an enum value to an XML writer by dispatching on the value's runtime enum type. Each
 * listed enum type is forwarded to its own static helper, and that helper does the actual writing.
 * The method holds no state of its own: the writer passes through unchanged and is used only by
 * the chosen helper. A value whose type has no case, including null, writes nothing.
 */
using System;

namespace nwypz
{
	/// <summary>
	/// A stateless holder for the dispatch method, so callers only need this one entry point
	/// instead of knowing which helper belongs to which enum type.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// The parameter is System.Enum, so the value arrives boxed. Each type pattern below
		/// unboxes it into `typed`, which lets the helper take the concrete enum type instead of
		/// Enum. The writer must already be positioned wherever the helper expects to write,
		/// because nothing here starts or ends an element. Exceptions thrown by a helper pass
		/// straight out to the caller.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, Enum value)
		{
			// Type patterns are tested from top to bottom. Enum types are sealed, and the compiler
			// rejects a case that an earlier one already covers. So a boxed value matches only the
			// case for its own type, and reordering the cases does not change which helper runs.
			switch (value)
			{
				// Each case pairs one enum type with one helper method on a separate class. Adding
				// a new enum type that should be serialized means adding a case here. Without one,
				// its values fall through to default and are silently dropped from the output.
				case goydo typed:
					{
						// The helper receives the same writer instance. Whatever it writes goes
						// into the caller's XML stream at the writer's current position.
						gyfqu.pngsm(writer, typed);
						// Nothing follows the switch, so this return has the same effect as break.
						// It ends the call once the single matching helper has written.
						return;
					}
				case tvdja typed:
					{
						dorvifen.ixmiy(writer, typed);
						return;
					}
				case zdxlf typed:
					{
						mejsd.bxaed(writer, typed);
						return;
					}
				case wuahj typed:
					{
						wcqxj.xzooi(writer, typed);
						return;
					}
				case qmawg typed:
					{
						aimpl.czmli(writer, typed);
						return;
					}
				case rmvpx typed:
					{
						yumlm.qmwgr(writer, typed);
						return;
					}
				case qmdtd typed:
					{
						iblto.ohqkh(writer, typed);
						return;
					}
				case zuznl typed:
					{
						pkguw.tbbmy(writer, typed);
						return;
					}
				case kutix typed:
					{
						sglzn.vfffn(writer, typed);
						return;
					}
				case ksrnr typed:
					{
						gvben.ipvdl(writer, typed);
						return;
					}
				case ytjpg typed:
					{
						pxrhj.oqjxd(writer, typed);
						return;
					}
				case fdjoh typed:
					{
						hrksv.kudny(writer, typed);
						return;
					}
				case cbafm typed:
					{
						tzxtt.bzfzv(writer, typed);
						return;
					}
				case rwjvu typed:
					{
						qbguv.suoml(writer, typed);
						return;
					}
				case heyez typed:
					{
						thmro.iqzpk(writer, typed);
						return;
					}
				case lcizn typed:
					{
						spylf.opcvi(writer, typed);
						return;
					}
				case pwhgi typed:
					{
						zjskt.xhadu(writer, typed);
						return;
					}
				case asftl typed:
					{
						ttuxr.bcpew(writer, typed);
						return;
					}
				case mspjs typed:
					{
						lrtrm.uizod(writer, typed);
						return;
					}
				// This is the only case that names its type with a namespace. Every other type
				// here is written unqualified, so it must resolve from nwypz, System or the global
				// namespace.
				case Rebex.Exchange.SensitivityChoicesType typed:
					{
						qgsjv.tshox(writer, typed);
						return;
					}
				case meyxo typed:
					{
						bjfsh.sazgj(writer, typed);
						return;
					}
				case lyjtg typed:
					{
						naedw.ochde(writer, typed);
						return;
					}
				case fzjei typed:
					{
						paxwu.ebpds(writer, typed);
						return;
					}
				case avnjn typed:
					{
						ebfhw.prspt(writer, typed);
						return;
					}
				case dzmsa typed:
					{
						fkpaw.uunei(writer, typed);
						return;
					}
				case mjgpl typed:
					{
						emzeb.bfanv(writer, typed);
						return;
					}
				case qxtep typed:
					{
						fpzau.ovlqp(writer, typed);
						return;
					}
				case qewbd typed:
					{
						eiyeg.qfrju(writer, typed);
						return;
					}
				case eekxo typed:
					{
						qhdrv.eeter(writer, typed);
						return;
					}
				case yczbl typed:
					{
						vwsvb.llbks(writer, typed);
						return;
					}
				case qxhcn typed:
					{
						dvnmo.mrbct(writer, typed);
						return;
					}
				case ypmcx typed:
					{
						jpkgs.jauif(writer, typed);
						return;
					}
				case etnny typed:
					{
						fsmrp.itnqd(writer, typed);
						return;
					}
				case asano typed:
					{
						kcspt.pualt(writer, typed);
						return;
					}
				case rpuei typed:
					{
						pbdos.tfzoh(writer, typed);
						return;
					}
				case fflve typed:
					{
						xmsbn.hsgfz(writer, typed);
						return;
					}
				case iewvj typed:
					{
						prhjt.tzkvz(writer, typed);
						return;
					}
				case nhmcq typed:
					{
						cufmk.kcald(writer, typed);
						return;
					}
				case pveve typed:
					{
						awhoy.gsdme(writer, typed);
						return;
					}
				case cszjb typed:
					{
						jtdfd.secbn(writer, typed);
						return;
					}
				case lizrv typed:
					{
						udktk.rkuve(writer, typed);
						return;
					}
				case ksodd typed:
					{
						grvkh.eqjlv(writer, typed);
						return;
					}
				case gpnxn typed:
					{
						wjfnj.qxhlh(writer, typed);
						return;
					}
				case bqxqm typed:
					{
						nyxcy.gsavr(writer, typed);
						return;
					}
				// The pattern repeats unchanged through the rest of the switch: one enum type per
				// case, one helper call, then return. No case shares a helper class with another,
				// and no work is shared across cases.
				case obxhb typed:
					{
						jsobt.wkhye(writer, typed);
						return;
					}
				case xbnkj typed:
					{
						bfhyg.ckzci(writer, typed);
						return;
					}
				case fpjhd typed:
					{
						xkocz.lkxlc(writer, typed);
						return;
					}
				case zpyme typed:
					{
						lowgc.whwhb(writer, typed);
						return;
					}
				case qvpyt typed:
					{
						kjcpw.edgtw(writer, typed);
						return;
					}
				case tjdhm typed:
					{
						qjitw.izvqt(writer, typed);
						return;
					}
				case taspv typed:
					{
						apebv.ofhcn(writer, typed);
						return;
					}
				case dfmxe typed:
					{
						hjyco.ujzvk(writer, typed);
						return;
					}
				case cqtua typed:
					{
						vnqfr.qbxda(writer, typed);
						return;
					}
				case uodee typed:
					{
						jawyt.odwop(writer, typed);
						return;
					}
				case bfcxn typed:
					{
						iekkq.wwkdw(writer, typed);
						return;
					}
				case hront typed:
					{
						xaezk.lchad(writer, typed);
						return;
					}
				case ojudk typed:
					{
						blgwm.wrilr(writer, typed);
						return;
					}
				case rvcxv typed:
					{
						akvzu.hcnge(writer, typed);
						return;
					}
				case vbjhs typed:
					{
						xjsfy.mrdvj(writer, typed);
						return;
					}
				case edcly typed:
					{
						eekku.sloei(writer, typed);
						return;
					}
				case jhtqz typed:
					{
						jdinp.jgypl(writer, typed);
						return;
					}
				case ivvoa typed:
					{
						eequo.frnxx(writer, typed);
						return;
					}
				case sysqs typed:
					{
						cxtob.zaadj(writer, typed);
						return;
					}
				case wuzve typed:
					{
						swwea.juxvl(writer, typed);
						return;
					}
				case tjbxy typed:
					{
						ytkgk.uwinm(writer, typed);
						return;
					}
				case siuam typed:
					{
						byqja.ktaoj(writer, typed);
						return;
					}
				case mibfr typed:
					{
						tiygp.rqcsc(writer, typed);
						return;
					}
				case mzoay typed:
					{
						imfgi.ynhmp(writer, typed);
						return;
					}
				case jiozp typed:
					{
						jkozf.zxioj(writer, typed);
						return;
					}
				case bcppl typed:
					{
						avhmj.elitw(writer, typed);
						return;
					}
				case elvdi typed:
					{
						kpjua.axmgz(writer, typed);
						return;
					}
				case qljea typed:
					{
						dbwdi.vtxes(writer, typed);
						return;
					}
				case dsfir typed:
					{
						fxupe.wmfao(writer, typed);
						return;
					}
				case jfexu typed:
					{
						vmige.njuan(writer, typed);
						return;
					}
				case eitmd typed:
					{
						zwrqg.gkmnv(writer, typed);
						return;
					}
				case viunb typed:
					{
						yznuz.wmjrl(writer, typed);
						return;
					}
				case kikqq typed:
					{
						kjisj.qkcmj(writer, typed);
						return;
					}
				case kdcfm typed:
					{
						zueqj.txaln(writer, typed);
						return;
					}
				case otjje typed:
					{
						uiehw.vlsam(writer, typed);
						return;
					}
				case qudzt typed:
					{
						ypost.lgklc(writer, typed);
						return;
					}
				case dkjdr typed:
					{
						xfscs.xbnup(writer, typed);
						return;
					}
				case ncxdk typed:
					{
						cgkgx.zicpn(writer, typed);
						return;
					}
				case japhj typed:
					{
						qfqoo.gmsss(writer, typed);
						return;
					}
				case fprma typed:
					{
						nnzkf.noevw(writer, typed);
						return;
					}
				case huils typed:
					{
						grbgi.ptkfc(writer, typed);
						return;
					}
				case cidyk typed:
					{
						awtdr.ckddm(writer, typed);
						return;
					}
				case pyosm typed:
					{
						ptdvw.fkpki(writer, typed);
						return;
					}
				case dkpzq typed:
					{
						qebud.gfzon(writer, typed);
						return;
					}
				// Matching does not look at the enum's numeric value. Zero, undefined numbers and
				// combined flag bits of a listed type all reach that type's helper, and the helper
				// alone decides how such values are written.
				case vpjhu typed:
					{
						gntfb.dzcvg(writer, typed);
						return;
					}
				case dstnw typed:
					{
						kwobv.ibobh(writer, typed);
						return;
					}
				case uzdly typed:
					{
						iulxh.itxns(writer, typed);
						return;
					}
				case vervl typed:
					{
						ioqwi.wcgam(writer, typed);
						return;
					}
				case yfpnn typed:
					{
						qhpwd.xprmz(writer, typed);
						return;
					}
				case lthbu typed:
					{
						xyrty.xoohg(writer, typed);
						return;
					}
				case vnrsg typed:
					{
						eqrlc.kpxik(writer, typed);
						return;
					}
				case ltenb typed:
					{
						jiyby.pfkjr(writer, typed);
						return;
					}
				case iyfdn typed:
					{
						cpnuq.tipkn(writer, typed);
						return;
					}
				case afzjn typed:
					{
						fiyff.qqcxr(writer, typed);
						return;
					}
				case zstqj typed:
					{
						thdmi.rtmfh(writer, typed);
						return;
					}
				case dolbo typed:
					{
						bbbhm.ynxhq(writer, typed);
						return;
					}
				case wzxhn typed:
					{
						fxukn.pmvbt(writer, typed);
						return;
					}
				case abalt typed:
					{
						lqcjy.fiqlo(writer, typed);
						return;
					}
				case rdccz typed:
					{
						crtfo.qukdu(writer, typed);
						return;
					}
				case qzydc typed:
					{
						rvcpd.kuxyp(writer, typed);
						return;
					}
				case bjolu typed:
					{
						gojlf.yqfsz(writer, typed);
						return;
					}
				case ujhmb typed:
					{
						kockg.euadd(writer, typed);
						return;
					}
				case rpfyx typed:
					{
						fteon.yfkcs(writer, typed);
						return;
					}
				case ixnhs typed:
					{
						gfpqg.snkyt(writer, typed);
						return;
					}
				case zurzv typed:
					{
						fywuz.ddrim(writer, typed);
						return;
					}
				case xaviz typed:
					{
						slipi.gkpif(writer, typed);
						return;
					}
				case bfehb typed:
					{
						qaoqf.gtzlu(writer, typed);
						return;
					}
				case drffx typed:
					{
						fbrwx.elafg(writer, typed);
						return;
					}
				case usgpb typed:
					{
						fvsjr.fisgu(writer, typed);
						return;
					}
				case iqnag typed:
					{
						jlytu.knzdb(writer, typed);
						return;
					}
				case gliyj typed:
					{
						xipnq.lnpen(writer, typed);
						return;
					}
				case njdoq typed:
					{
						bvftk.mhivv(writer, typed);
						return;
					}
				case rlrpo typed:
					{
						cuxyh.ridzd(writer, typed);
						return;
					}
				case qwufz typed:
					{
						dfnqi.qvznd(writer, typed);
						return;
					}
				case yiomi typed:
					{
						aiozo.piilt(writer, typed);
						return;
					}
				case dyzhk typed:
					{
						jzdxc.drhwq(writer, typed);
						return;
					}
				case iiqpb typed:
					{
						zrpza.kucnk(writer, typed);
						return;
					}
				case zazki typed:
					{
						jlxue.lqxtq(writer, typed);
						return;
					}
				case kzygt typed:
					{
						apwxv.kgcet(writer, typed);
						return;
					}
				case mmrjc typed:
					{
						burnt.bkkvx(writer, typed);
						return;
					}
				case rkxgb typed:
					{
						gaxwx.ielmo(writer, typed);
						return;
					}
				case smblz typed:
					{
						crmig.tmpfa(writer, typed);
						return;
					}
				case edple typed:
					{
						alpnt.bdadv(writer, typed);
						return;
					}
				// This is the last typed case. A value of any type not listed above ends up in
				// default, whatever its position in the list would be.
				case cvxsr typed:
					{
						sbrbn.gdmgu(writer, typed);
						return;
					}
				// Null matches no type pattern and lands here, as does any enum type without a
				// case. For example, passing System.DayOfWeek.Monday falls through to this branch.
				// The writer is left untouched and no exception is raised, so the caller cannot
				// tell from the call itself that nothing was written.
				default:
					// Leaving the switch returns from the method without writing anything. This
					// makes an unhandled type a silent no-op rather than an error.
					break;
			}
		}
	}
}
