/*
 * Writes a boxed enum value to XML by finding its exact enum type and handing the XmlWriter and
 * the unboxed value to a static method kept for that type. There is one static entry point and no
 * state between calls, so the only output state is whatever the caller's XmlWriter holds. Matching
 * is a chain of exact runtime-type comparisons tried from top to bottom, and the first match ends
 * the search. A value whose type appears in no branch falls through the whole chain, so nothing is
 * called and nothing is written here.
 */
using System;
using System.Xml;

namespace mtpyo
{
	/// <summary>
	/// Holds no fields and no instance members, so creating an instance gains nothing. Callers use
	/// only the static method, and the internal modifier limits it to this assembly.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// The value must not be null, because the first condition calls value.GetType() and would
		/// throw NullReferenceException before anything is written. The writer is not checked,
		/// opened, flushed or closed here. It is passed on unchanged, so the caller owns it and
		/// decides where in the document the output lands.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Uses exact type equality rather than an is-check. A value of some other enum type
			// never matches, even if it has the same underlying number. For example, 2 boxed as an
			// unlisted enum fails every test and produces no output. GetType() runs again in every
			// condition, so the cost grows with the branch position.
			if (value.GetType() == typeof(ifpug))
			{
				// Casting through object unboxes the Enum reference to the concrete enum. The cast
				// cannot fail here because the condition just above confirmed the runtime type, so
				// each helper receives a strongly typed value instead of the general Enum.
				zkeza.ufdxx(writer, (ifpug)(object)value);
			}
			else if (value.GetType() == typeof(czpvj))
			{
				nsupf.ikrnd(writer, (czpvj)(object)value);
			}
			else if (value.GetType() == typeof(ksdgk))
			{
				mmlqq.wtyxp(writer, (ksdgk)(object)value);
			}
			else if (value.GetType() == typeof(mmvob))
			{
				lzaci.utwas(writer, (mmvob)(object)value);
			}
			else if (value.GetType() == typeof(ttvue))
			{
				psmtu.xhbao(writer, (ttvue)(object)value);
			}
			else if (value.GetType() == typeof(gcpbz))
			{
				bvjns.jmlzh(writer, (gcpbz)(object)value);
			}
			else if (value.GetType() == typeof(mfbsz))
			{
				alhap.xexkd(writer, (mfbsz)(object)value);
			}
			else if (value.GetType() == typeof(jasdz))
			{
				pocbz.nkime(writer, (jasdz)(object)value);
			}
			else if (value.GetType() == typeof(njnex))
			{
				heszk.lwdjk(writer, (njnex)(object)value);
			}
			else if (value.GetType() == typeof(vtmlm))
			{
				// Each branch is independent, with its own enum type and its own target method.
				// Reordering the branches does not change which method runs for a given type. Only
				// the number of comparisons made before a match changes.
				hvpvw.blzsh(writer, (vtmlm)(object)value);
			}
			else if (value.GetType() == typeof(dxltb))
			{
				ceuwh.qfsxa(writer, (dxltb)(object)value);
			}
			else if (value.GetType() == typeof(liqgv))
			{
				vknha.erfin(writer, (liqgv)(object)value);
			}
			else if (value.GetType() == typeof(blsik))
			{
				rmzxz.pproc(writer, (blsik)(object)value);
			}
			else if (value.GetType() == typeof(cmsyh))
			{
				erllp.abweq(writer, (cmsyh)(object)value);
			}
			else if (value.GetType() == typeof(yrjrn))
			{
				qprka.kmznc(writer, (yrjrn)(object)value);
			}
			else if (value.GetType() == typeof(yohcq))
			{
				ijqux.nehkr(writer, (yohcq)(object)value);
			}
			else if (value.GetType() == typeof(cduqn))
			{
				oljzx.siiwl(writer, (cduqn)(object)value);
			}
			else if (value.GetType() == typeof(gntdq))
			{
				sfwkp.khdim(writer, (gntdq)(object)value);
			}
			else if (value.GetType() == typeof(obepa))
			{
				tluoq.lcoac(writer, (obepa)(object)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// Like every other branch, this one passes the writer first and the typed value
				// second. Any new helper added to the chain must accept the same argument order.
				kogoa.wudaf(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (value.GetType() == typeof(gqyfp))
			{
				ccoxn.sinix(writer, (gqyfp)(object)value);
			}
			else if (value.GetType() == typeof(kkamq))
			{
				nntxc.sppiu(writer, (kkamq)(object)value);
			}
			else if (value.GetType() == typeof(hpuze))
			{
				kspee.wfndf(writer, (hpuze)(object)value);
			}
			else if (value.GetType() == typeof(tzmna))
			{
				fktwq.tamip(writer, (tzmna)(object)value);
			}
			else if (value.GetType() == typeof(cswba))
			{
				uyekt.hfgex(writer, (cswba)(object)value);
			}
			else if (value.GetType() == typeof(oqzkj))
			{
				sbxzg.kuujb(writer, (oqzkj)(object)value);
			}
			else if (value.GetType() == typeof(ulxca))
			{
				wqarl.jcwio(writer, (ulxca)(object)value);
			}
			else if (value.GetType() == typeof(yprrw))
			{
				ofwbx.lrepx(writer, (yprrw)(object)value);
			}
			else if (value.GetType() == typeof(hzwzu))
			{
				xnrid.bhhso(writer, (hzwzu)(object)value);
			}
			else if (value.GetType() == typeof(kvnuy))
			{
				xippm.tnjdg(writer, (kvnuy)(object)value);
			}
			else if (value.GetType() == typeof(sxsqc))
			{
				hewto.cyiit(writer, (sxsqc)(object)value);
			}
			else if (value.GetType() == typeof(auost))
			{
				quoaj.yhaqq(writer, (auost)(object)value);
			}
			else if (value.GetType() == typeof(eqyrp))
			{
				vpcur.qzqst(writer, (eqyrp)(object)value);
			}
			else if (value.GetType() == typeof(bzglk))
			{
				nfcvw.ielmu(writer, (bzglk)(object)value);
			}
			else if (value.GetType() == typeof(fwqcj))
			{
				fduay.bkrjn(writer, (fwqcj)(object)value);
			}
			else if (value.GetType() == typeof(aotqq))
			{
				pvcja.wfktz(writer, (aotqq)(object)value);
			}
			else if (value.GetType() == typeof(sicak))
			{
				skwal.ihnor(writer, (sicak)(object)value);
			}
			else if (value.GetType() == typeof(buaob))
			{
				hszlf.iuvvp(writer, (buaob)(object)value);
			}
			else if (value.GetType() == typeof(zcisd))
			{
				// If the same enum type were ever listed twice in this chain, only the earlier
				// branch could run. The later one would be unreachable, because the first match
				// skips every remaining else-if.
				kqegz.zholt(writer, (zcisd)(object)value);
			}
			else if (value.GetType() == typeof(qldwy))
			{
				zjnxe.lrknc(writer, (qldwy)(object)value);
			}
			else if (value.GetType() == typeof(xzlyc))
			{
				eggvq.ttlvb(writer, (xzlyc)(object)value);
			}
			else if (value.GetType() == typeof(kpewb))
			{
				rhaya.nmeic(writer, (kpewb)(object)value);
			}
			else if (value.GetType() == typeof(zkpty))
			{
				vqunc.dqtob(writer, (zkpty)(object)value);
			}
			else if (value.GetType() == typeof(uuzwx))
			{
				ogctv.vfaee(writer, (uuzwx)(object)value);
			}
			else if (value.GetType() == typeof(rzomw))
			{
				glblg.cgsut(writer, (rzomw)(object)value);
			}
			else if (value.GetType() == typeof(jshjx))
			{
				eqxeu.prixf(writer, (jshjx)(object)value);
			}
			else if (value.GetType() == typeof(ftvwg))
			{
				miceh.seffb(writer, (ftvwg)(object)value);
			}
			else if (value.GetType() == typeof(emmlp))
			{
				jfivn.fwbhq(writer, (emmlp)(object)value);
			}
			else if (value.GetType() == typeof(iyikh))
			{
				dkjik.sxrfd(writer, (iyikh)(object)value);
			}
			else if (value.GetType() == typeof(xvzic))
			{
				vhnmp.mvafc(writer, (xvzic)(object)value);
			}
			else if (value.GetType() == typeof(hcxph))
			{
				puqfg.aryrj(writer, (hcxph)(object)value);
			}
			else if (value.GetType() == typeof(lcyjs))
			{
				fsyom.uthhh(writer, (lcyjs)(object)value);
			}
			else if (value.GetType() == typeof(btufh))
			{
				pajst.lhgwk(writer, (btufh)(object)value);
			}
			else if (value.GetType() == typeof(disyk))
			{
				hpegc.ihqxq(writer, (disyk)(object)value);
			}
			else if (value.GetType() == typeof(jxxfk))
			{
				winoe.gfxsa(writer, (jxxfk)(object)value);
			}
			else if (value.GetType() == typeof(izgrl))
			{
				jdnck.qwsbm(writer, (izgrl)(object)value);
			}
			else if (value.GetType() == typeof(gbawp))
			{
				aqrym.qkgcc(writer, (gbawp)(object)value);
			}
			else if (value.GetType() == typeof(kqjng))
			{
				kfxvh.ajfio(writer, (kqjng)(object)value);
			}
			else if (value.GetType() == typeof(vroej))
			{
				qyjoi.nuqtb(writer, (vroej)(object)value);
			}
			else if (value.GetType() == typeof(anbqt))
			{
				eiqdk.lsckl(writer, (anbqt)(object)value);
			}
			else if (value.GetType() == typeof(fgyzv))
			{
				mkbau.ydrfv(writer, (fgyzv)(object)value);
			}
			else if (value.GetType() == typeof(mdati))
			{
				rahtv.gjmvt(writer, (mdati)(object)value);
			}
			else if (value.GetType() == typeof(oedkq))
			{
				ukbad.qosln(writer, (oedkq)(object)value);
			}
			else if (value.GetType() == typeof(iolzl))
			{
				// A value of a type near the bottom of the chain is compared against every type
				// above it first. Lookup time therefore depends on where a type sits, although the
				// output does not.
				fjsbw.syopf(writer, (iolzl)(object)value);
			}
			else if (value.GetType() == typeof(mftuk))
			{
				kggtp.yfrur(writer, (mftuk)(object)value);
			}
			else if (value.GetType() == typeof(skeov))
			{
				wxccx.trpib(writer, (skeov)(object)value);
			}
			else if (value.GetType() == typeof(gsfcc))
			{
				hirjx.ptobk(writer, (gsfcc)(object)value);
			}
			else if (value.GetType() == typeof(gcite))
			{
				tjseq.lrvqr(writer, (gcite)(object)value);
			}
			else if (value.GetType() == typeof(ybttl))
			{
				oqmdg.yhiaq(writer, (ybttl)(object)value);
			}
			else if (value.GetType() == typeof(jvujq))
			{
				ptfoj.kodhq(writer, (jvujq)(object)value);
			}
			else if (value.GetType() == typeof(tvhbh))
			{
				qogql.puxao(writer, (tvhbh)(object)value);
			}
			else if (value.GetType() == typeof(vrnpz))
			{
				ppsip.vhxqd(writer, (vrnpz)(object)value);
			}
			else if (value.GetType() == typeof(etuhw))
			{
				ifhqf.ednps(writer, (etuhw)(object)value);
			}
			else if (value.GetType() == typeof(vuxoi))
			{
				xpvkz.hjyrw(writer, (vuxoi)(object)value);
			}
			else if (value.GetType() == typeof(fnikn))
			{
				yvjnq.kyxjv(writer, (fnikn)(object)value);
			}
			else if (value.GetType() == typeof(cpkvf))
			{
				yycjt.ivawa(writer, (cpkvf)(object)value);
			}
			else if (value.GetType() == typeof(oyzzl))
			{
				mwapd.gfsoh(writer, (oyzzl)(object)value);
			}
			else if (value.GetType() == typeof(skkdi))
			{
				ikrmt.flpcv(writer, (skkdi)(object)value);
			}
			else if (value.GetType() == typeof(vvzde))
			{
				pvuai.aybbp(writer, (vvzde)(object)value);
			}
			else if (value.GetType() == typeof(wcbjq))
			{
				bebem.zugil(writer, (wcbjq)(object)value);
			}
			else if (value.GetType() == typeof(zixkl))
			{
				awjxu.zbsyl(writer, (zixkl)(object)value);
			}
			else if (value.GetType() == typeof(fcjhd))
			{
				kqdpe.kigrt(writer, (fcjhd)(object)value);
			}
			else if (value.GetType() == typeof(ocobc))
			{
				najzl.yyaoe(writer, (ocobc)(object)value);
			}
			else if (value.GetType() == typeof(fpbqf))
			{
				dvupc.dnnkv(writer, (fpbqf)(object)value);
			}
			else if (value.GetType() == typeof(ttbvm))
			{
				tfwbp.urqai(writer, (ttbvm)(object)value);
			}
			else if (value.GetType() == typeof(unykt))
			{
				jaqax.pzavd(writer, (unykt)(object)value);
			}
			else if (value.GetType() == typeof(ookuc))
			{
				gisgq.qjhvp(writer, (ookuc)(object)value);
			}
			else if (value.GetType() == typeof(mrrfe))
			{
				pjwkt.lcrrq(writer, (mrrfe)(object)value);
			}
			else if (value.GetType() == typeof(zwptn))
			{
				yjcvm.weenr(writer, (zwptn)(object)value);
			}
			else if (value.GetType() == typeof(zrctm))
			{
				uihqy.lyvbx(writer, (zrctm)(object)value);
			}
			else if (value.GetType() == typeof(qbcqt))
			{
				zqamt.ijtux(writer, (qbcqt)(object)value);
			}
			else if (value.GetType() == typeof(hzxnn))
			{
				lervg.cbyqn(writer, (hzxnn)(object)value);
			}
			else if (value.GetType() == typeof(qymnt))
			{
				vmlqc.ligkl(writer, (qymnt)(object)value);
			}
			else if (value.GetType() == typeof(eyufn))
			{
				nidhc.aerli(writer, (eyufn)(object)value);
			}
			else if (value.GetType() == typeof(fsrtr))
			{
				// To support a new enum, add another else-if with the same three parts. The
				// condition tests typeof of the new enum, the cast goes through object to that
				// enum, and the call hands the writer and the cast value to the enum's own writer
				// method. Without such a branch, values of that type are silently skipped.
				fvbwy.dldwv(writer, (fsrtr)(object)value);
			}
			else if (value.GetType() == typeof(jtfub))
			{
				sxuag.izqvf(writer, (jtfub)(object)value);
			}
			else if (value.GetType() == typeof(ulsbz))
			{
				iscyy.mcykv(writer, (ulsbz)(object)value);
			}
			else if (value.GetType() == typeof(kjmib))
			{
				ejlqy.jlfig(writer, (kjmib)(object)value);
			}
			else if (value.GetType() == typeof(npbrx))
			{
				osoqh.rzvpr(writer, (npbrx)(object)value);
			}
			else if (value.GetType() == typeof(lsrpn))
			{
				bssmr.uqhyj(writer, (lsrpn)(object)value);
			}
			else if (value.GetType() == typeof(oczei))
			{
				wrhlb.wwtxw(writer, (oczei)(object)value);
			}
			else if (value.GetType() == typeof(fxneg))
			{
				bgstd.glzjs(writer, (fxneg)(object)value);
			}
			else if (value.GetType() == typeof(iclij))
			{
				ptovj.lfllm(writer, (iclij)(object)value);
			}
			else if (value.GetType() == typeof(ggmew))
			{
				osumt.fkejh(writer, (ggmew)(object)value);
			}
			else if (value.GetType() == typeof(zmdwl))
			{
				mthkf.lbmap(writer, (zmdwl)(object)value);
			}
			else if (value.GetType() == typeof(tzszf))
			{
				oeqfs.qdvkm(writer, (tzszf)(object)value);
			}
			else if (value.GetType() == typeof(pxyab))
			{
				jokcu.nvdng(writer, (pxyab)(object)value);
			}
			else if (value.GetType() == typeof(pkehr))
			{
				lmyse.zbmxa(writer, (pkehr)(object)value);
			}
			else if (value.GetType() == typeof(yvazv))
			{
				xkmve.lcwkp(writer, (yvazv)(object)value);
			}
			else if (value.GetType() == typeof(daqez))
			{
				lyvoa.ohiyu(writer, (daqez)(object)value);
			}
			else if (value.GetType() == typeof(oqote))
			{
				// Flags-style combinations still match here, because GetType() reports the enum
				// type whatever bits are set. How a combined value turns into XML is left entirely
				// to the called method.
				ozbrd.jqbkv(writer, (oqote)(object)value);
			}
			else if (value.GetType() == typeof(iszzl))
			{
				jaklt.fzdxf(writer, (iszzl)(object)value);
			}
			else if (value.GetType() == typeof(xeowk))
			{
				xcebf.iwhti(writer, (xeowk)(object)value);
			}
			else if (value.GetType() == typeof(waivv))
			{
				mkpjh.fgvyd(writer, (waivv)(object)value);
			}
			else if (value.GetType() == typeof(cvtqq))
			{
				dokma.gqdpz(writer, (cvtqq)(object)value);
			}
			else if (value.GetType() == typeof(lmsku))
			{
				emepp.uzgqc(writer, (lmsku)(object)value);
			}
			else if (value.GetType() == typeof(kcdlo))
			{
				frpjt.exnpr(writer, (kcdlo)(object)value);
			}
			else if (value.GetType() == typeof(qxpdy))
			{
				ntlih.qnbdz(writer, (qxpdy)(object)value);
			}
			else if (value.GetType() == typeof(ryevf))
			{
				bcoze.ihnoa(writer, (ryevf)(object)value);
			}
			else if (value.GetType() == typeof(jbsld))
			{
				xrzky.twviw(writer, (jbsld)(object)value);
			}
			else if (value.GetType() == typeof(lvqod))
			{
				ilzti.etqca(writer, (lvqod)(object)value);
			}
			else if (value.GetType() == typeof(bccgc))
			{
				cqxun.tumvm(writer, (bccgc)(object)value);
			}
			else if (value.GetType() == typeof(ocouz))
			{
				rlvvt.nnevj(writer, (ocouz)(object)value);
			}
			else if (value.GetType() == typeof(mubok))
			{
				btnqs.juutw(writer, (mubok)(object)value);
			}
			else if (value.GetType() == typeof(doypi))
			{
				irwxq.rwori(writer, (doypi)(object)value);
			}
			else if (value.GetType() == typeof(zhhbu))
			{
				wpcwp.tomnu(writer, (zhhbu)(object)value);
			}
			else if (value.GetType() == typeof(kclnb))
			{
				gnxdh.lcvvm(writer, (kclnb)(object)value);
			}
			else if (value.GetType() == typeof(xncxo))
			{
				// This is the final branch and no else follows it. Any unmatched value ends the
				// method without an exception, return value or log entry. A caller that needs to
				// know whether something was written must check the writer or the type itself.
				wovsj.tdlzn(writer, (xncxo)(object)value);
			}
		}
	}
}
