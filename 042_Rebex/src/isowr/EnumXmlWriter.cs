/*
 * Routes a boxed enum value to the static helper that writes that particular enum type to an
 * XmlWriter. Write compares the value's runtime type against a fixed chain of 128 enum types. On
 * the first match it unboxes the value to that type, passes it with the same writer to the helper,
 * and returns. The class writes nothing itself and keeps no state between calls. The form of the
 * output and where it lands in the document depend only on the chosen helper and on where the
 * caller left the writer.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace isowr
{
	/// <summary>
	/// Holds only the static dispatcher and declares no fields, so calls share no state through
	/// this class.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Precondition: value must not be null, because the first test calls value.GetType() and a
		/// null reference throws NullReferenceException before any helper runs. The writer is not
		/// checked here and is passed on unchanged. Dispatch depends only on the value's type,
		/// never on its numeric value. Two enum values with the same underlying number but
		/// different enum types therefore reach different helpers.
		/// </summary>
		public static void Write(XmlWriter writer, Enum value)
		{
			// Each test is an exact runtime-type comparison, which is what guarantees that the
			// following cast unboxes without failing. The chain is walked top to bottom. A value
			// of this first type costs one comparison, while a value of the last listed type costs
			// 128 GetType calls and comparisons before its helper runs.
			if (value.GetType() == typeof(lzdxw))
			{
				// The unbox restores the concrete enum type so that the helper taking that type
				// can be called. Only the type was tested, so the value still carries any flag
				// combination or undefined number it held.
				iutyv.bpixc(writer, (lzdxw)value);
				// Returning here ensures that only one helper writes per call. Without the return,
				// control would go on through every later test. Those tests all fail for this type
				// as long as each type is listed once.
				return;
			}
			// Worked case: a boxed qlglk value fails the previous test and matches here. It is
			// unboxed and written by ecoeo.cysjl, and the method returns without evaluating the
			// remaining 126 tests.
			if (value.GetType() == typeof(qlglk))
			{
				ecoeo.cysjl(writer, (qlglk)value);
				return;
			}
			// GetType() is called again in every test instead of once up front. A given value
			// always yields the same Type object, so the repeated calls add cost but do not change
			// which branch matches.
			if (value.GetType() == typeof(ntmrk))
			{
				aiowl.nxsta(writer, (ntmrk)value);
				return;
			}
			if (value.GetType() == typeof(txkba))
			{
				kyutz.wygvh(writer, (txkba)value);
				return;
			}
			if (value.GetType() == typeof(onngz))
			{
				xdokb.gihly(writer, (onngz)value);
				return;
			}
			if (value.GetType() == typeof(vryoe))
			{
				mxegr.aqufy(writer, (vryoe)value);
				return;
			}
			if (value.GetType() == typeof(dqoea))
			{
				fkehi.iykvl(writer, (dqoea)value);
				return;
			}
			if (value.GetType() == typeof(qxffz))
			{
				erzer.kjkgf(writer, (qxffz)value);
				return;
			}
			if (value.GetType() == typeof(nbina))
			{
				sdfsv.foblj(writer, (nbina)value);
				return;
			}
			if (value.GetType() == typeof(kckmc))
			{
				edydy.eslru(writer, (kckmc)value);
				return;
			}
			if (value.GetType() == typeof(loqhj))
			{
				mrvbh.mlvfl(writer, (loqhj)value);
				return;
			}
			if (value.GetType() == typeof(xaofd))
			{
				ueuym.mdton(writer, (xaofd)value);
				return;
			}
			if (value.GetType() == typeof(yfvoq))
			{
				rgcpl.fpsjc(writer, (yfvoq)value);
				return;
			}
			if (value.GetType() == typeof(bgngk))
			{
				epgli.baemw(writer, (bgngk)value);
				return;
			}
			if (value.GetType() == typeof(gcbmy))
			{
				ehmva.bifuv(writer, (gcbmy)value);
				return;
			}
			if (value.GetType() == typeof(apydh))
			{
				bdsyb.anzxq(writer, (apydh)value);
				return;
			}
			if (value.GetType() == typeof(knjqv))
			{
				mvgtv.umjsu(writer, (knjqv)value);
				return;
			}
			if (value.GetType() == typeof(yzssd))
			{
				zjelx.dvylv(writer, (yzssd)value);
				return;
			}
			if (value.GetType() == typeof(oocbu))
			{
				rlnuo.lawyt(writer, (oocbu)value);
				return;
			}
			// Worked case: a SensitivityChoicesType value fails the nineteen earlier tests,
			// matches here as the twentieth, and is written by hbhsd.pjdwz. It follows exactly the
			// same unbox-call-return path as every other branch.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				hbhsd.pjdwz(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(xwzjz))
			{
				nskjl.uxzdf(writer, (xwzjz)value);
				return;
			}
			if (value.GetType() == typeof(hucsu))
			{
				flgzt.mzlfp(writer, (hucsu)value);
				return;
			}
			if (value.GetType() == typeof(kggcm))
			{
				usulk.srruz(writer, (kggcm)value);
				return;
			}
			if (value.GetType() == typeof(sxnmg))
			{
				rkxpq.nsmrw(writer, (sxnmg)value);
				return;
			}
			if (value.GetType() == typeof(mxsdw))
			{
				tkjad.jwgnd(writer, (mxsdw)value);
				return;
			}
			if (value.GetType() == typeof(jxwnh))
			{
				hkews.trzox(writer, (jxwnh)value);
				return;
			}
			if (value.GetType() == typeof(ybeyt))
			{
				imbpu.ouumg(writer, (ybeyt)value);
				return;
			}
			if (value.GetType() == typeof(aoblq))
			{
				zsmfm.bpbrh(writer, (aoblq)value);
				return;
			}
			if (value.GetType() == typeof(brpuc))
			{
				nwfas.lkwec(writer, (brpuc)value);
				return;
			}
			if (value.GetType() == typeof(rkrbt))
			{
				coczz.ppjat(writer, (rkrbt)value);
				return;
			}
			if (value.GetType() == typeof(jznyw))
			{
				nddfb.fkcsi(writer, (jznyw)value);
				return;
			}
			if (value.GetType() == typeof(dkwul))
			{
				vqgai.junbi(writer, (dkwul)value);
				return;
			}
			if (value.GetType() == typeof(cxfuu))
			{
				pjcsh.qomow(writer, (cxfuu)value);
				return;
			}
			if (value.GetType() == typeof(oghsj))
			{
				ptcsk.xmoaj(writer, (oghsj)value);
				return;
			}
			if (value.GetType() == typeof(zsbbt))
			{
				xnhxf.yvwoo(writer, (zsbbt)value);
				return;
			}
			if (value.GetType() == typeof(wgkkl))
			{
				rzmrd.muyau(writer, (wgkkl)value);
				return;
			}
			if (value.GetType() == typeof(qczyj))
			{
				nkwgd.bcvfs(writer, (qczyj)value);
				return;
			}
			if (value.GetType() == typeof(mewbu))
			{
				uyive.nszcw(writer, (mewbu)value);
				return;
			}
			if (value.GetType() == typeof(acbsc))
			{
				wrvxx.qpxrc(writer, (acbsc)value);
				return;
			}
			if (value.GetType() == typeof(qdylt))
			{
				mfhyt.ppuvy(writer, (qdylt)value);
				return;
			}
			if (value.GetType() == typeof(arnmv))
			{
				jxgfm.iompj(writer, (arnmv)value);
				return;
			}
			if (value.GetType() == typeof(xvncp))
			{
				xhokh.fdwqf(writer, (xvncp)value);
				return;
			}
			if (value.GetType() == typeof(emutj))
			{
				iqcsy.hbrcg(writer, (emutj)value);
				return;
			}
			if (value.GetType() == typeof(dffup))
			{
				orcja.oxkeb(writer, (dffup)value);
				return;
			}
			if (value.GetType() == typeof(dbrll))
			{
				kzuel.bxfjl(writer, (dbrll)value);
				return;
			}
			if (value.GetType() == typeof(ytyti))
			{
				pwhgf.elmxo(writer, (ytyti)value);
				return;
			}
			if (value.GetType() == typeof(omsgo))
			{
				pllyd.zbaxr(writer, (omsgo)value);
				return;
			}
			if (value.GetType() == typeof(giqma))
			{
				xwjit.vmmxg(writer, (giqma)value);
				return;
			}
			if (value.GetType() == typeof(lnozw))
			{
				xcrxo.uquhk(writer, (lnozw)value);
				return;
			}
			if (value.GetType() == typeof(gmkzn))
			{
				vypnd.txpre(writer, (gmkzn)value);
				return;
			}
			if (value.GetType() == typeof(bbitq))
			{
				oexxh.jsbpn(writer, (bbitq)value);
				return;
			}
			if (value.GetType() == typeof(hokwy))
			{
				nrhps.grkcx(writer, (hokwy)value);
				return;
			}
			if (value.GetType() == typeof(yitvm))
			{
				vuyaz.dmxzh(writer, (yitvm)value);
				return;
			}
			if (value.GetType() == typeof(oasoq))
			{
				cgxdo.zqcdb(writer, (oasoq)value);
				return;
			}
			if (value.GetType() == typeof(qxaxe))
			{
				ssdht.mifnj(writer, (qxaxe)value);
				return;
			}
			if (value.GetType() == typeof(xpwqc))
			{
				nweip.udcxt(writer, (xpwqc)value);
				return;
			}
			if (value.GetType() == typeof(pbwmb))
			{
				idoqw.kqild(writer, (pbwmb)value);
				return;
			}
			if (value.GetType() == typeof(nnikr))
			{
				ochtg.sdnsk(writer, (nnikr)value);
				return;
			}
			if (value.GetType() == typeof(sqgib))
			{
				yiibs.eptlc(writer, (sqgib)value);
				return;
			}
			if (value.GetType() == typeof(qccyj))
			{
				vwcxg.sbbps(writer, (qccyj)value);
				return;
			}
			if (value.GetType() == typeof(ijezy))
			{
				fmpth.cwgcf(writer, (ijezy)value);
				return;
			}
			if (value.GetType() == typeof(irlpx))
			{
				cminl.ahtaj(writer, (irlpx)value);
				return;
			}
			if (value.GetType() == typeof(brzdl))
			{
				fdila.amaqg(writer, (brzdl)value);
				return;
			}
			// This is the 64th of the 128 tests. A value of this type, or of any type listed after
			// it, pays at least 64 type comparisons before its helper is reached.
			if (value.GetType() == typeof(irwny))
			{
				wanvm.rvrxk(writer, (irwny)value);
				return;
			}
			if (value.GetType() == typeof(kbdun))
			{
				wehxb.gqemc(writer, (kbdun)value);
				return;
			}
			if (value.GetType() == typeof(vtxmm))
			{
				jtdln.ezbyi(writer, (vtxmm)value);
				return;
			}
			if (value.GetType() == typeof(fdvlm))
			{
				weonh.ncufa(writer, (fdvlm)value);
				return;
			}
			if (value.GetType() == typeof(yycoq))
			{
				gpacb.ixtcb(writer, (yycoq)value);
				return;
			}
			if (value.GetType() == typeof(haurq))
			{
				letmx.xrvtv(writer, (haurq)value);
				return;
			}
			if (value.GetType() == typeof(eouve))
			{
				lajks.pepua(writer, (eouve)value);
				return;
			}
			if (value.GetType() == typeof(ddlpx))
			{
				lhfsq.nynfv(writer, (ddlpx)value);
				return;
			}
			if (value.GetType() == typeof(dmrne))
			{
				ppqdd.ragts(writer, (dmrne)value);
				return;
			}
			if (value.GetType() == typeof(xsaky))
			{
				dgqdl.zgxqh(writer, (xsaky)value);
				return;
			}
			if (value.GetType() == typeof(ksonn))
			{
				nmqmu.okwov(writer, (ksonn)value);
				return;
			}
			if (value.GetType() == typeof(qadky))
			{
				quygg.jdbnn(writer, (qadky)value);
				return;
			}
			if (value.GetType() == typeof(petgl))
			{
				hhceb.ewozf(writer, (petgl)value);
				return;
			}
			if (value.GetType() == typeof(tnfak))
			{
				vsasb.mhnad(writer, (tnfak)value);
				return;
			}
			if (value.GetType() == typeof(mikwy))
			{
				bcvvf.gkmna(writer, (mikwy)value);
				return;
			}
			if (value.GetType() == typeof(lzvjx))
			{
				ckryb.eshhm(writer, (lzvjx)value);
				return;
			}
			if (value.GetType() == typeof(qcbqp))
			{
				eyafy.jmoue(writer, (qcbqp)value);
				return;
			}
			if (value.GetType() == typeof(edwhq))
			{
				lyagz.cgywz(writer, (edwhq)value);
				return;
			}
			if (value.GetType() == typeof(ejdgv))
			{
				nlehm.juryk(writer, (ejdgv)value);
				return;
			}
			if (value.GetType() == typeof(krljf))
			{
				kujce.mcmgz(writer, (krljf)value);
				return;
			}
			if (value.GetType() == typeof(mafbz))
			{
				mxiep.qllsm(writer, (mafbz)value);
				return;
			}
			if (value.GetType() == typeof(wrhge))
			{
				naeek.eqzdd(writer, (wrhge)value);
				return;
			}
			if (value.GetType() == typeof(fuvzn))
			{
				cqsum.pghzd(writer, (fuvzn)value);
				return;
			}
			if (value.GetType() == typeof(losja))
			{
				txnjx.pogtd(writer, (losja)value);
				return;
			}
			if (value.GetType() == typeof(zpcfn))
			{
				fgced.ftsnj(writer, (zpcfn)value);
				return;
			}
			if (value.GetType() == typeof(fclcb))
			{
				tazuy.terhi(writer, (fclcb)value);
				return;
			}
			if (value.GetType() == typeof(gtpro))
			{
				muwde.ofasb(writer, (gtpro)value);
				return;
			}
			if (value.GetType() == typeof(aicjc))
			{
				ziira.ztyfz(writer, (aicjc)value);
				return;
			}
			if (value.GetType() == typeof(zlyis))
			{
				takcj.ylplt(writer, (zlyis)value);
				return;
			}
			if (value.GetType() == typeof(vpfop))
			{
				rpxgk.jalle(writer, (vpfop)value);
				return;
			}
			if (value.GetType() == typeof(efjtp))
			{
				jonhj.jucon(writer, (efjtp)value);
				return;
			}
			if (value.GetType() == typeof(qpxiy))
			{
				rvqns.vluvr(writer, (qpxiy)value);
				return;
			}
			if (value.GetType() == typeof(zcndd))
			{
				jwtwd.tkiqs(writer, (zcndd)value);
				return;
			}
			if (value.GetType() == typeof(tstko))
			{
				afhmy.xncam(writer, (tstko)value);
				return;
			}
			if (value.GetType() == typeof(rnptf))
			{
				ysxmz.clukg(writer, (rnptf)value);
				return;
			}
			if (value.GetType() == typeof(mfekb))
			{
				xddnp.eolpm(writer, (mfekb)value);
				return;
			}
			if (value.GetType() == typeof(jwacx))
			{
				xotmm.rpgtw(writer, (jwacx)value);
				return;
			}
			if (value.GetType() == typeof(gmdpj))
			{
				zvnon.vjjbw(writer, (gmdpj)value);
				return;
			}
			if (value.GetType() == typeof(yltel))
			{
				afuhz.uhrak(writer, (yltel)value);
				return;
			}
			if (value.GetType() == typeof(fdose))
			{
				xzlxh.hbwck(writer, (fdose)value);
				return;
			}
			if (value.GetType() == typeof(fhflj))
			{
				mtiqi.zcbeg(writer, (fhflj)value);
				return;
			}
			if (value.GetType() == typeof(ejgrl))
			{
				jxrlq.preaz(writer, (ejgrl)value);
				return;
			}
			if (value.GetType() == typeof(xsdhy))
			{
				kqxkm.clpzt(writer, (xsdhy)value);
				return;
			}
			if (value.GetType() == typeof(zyjhw))
			{
				sxtat.fjgpx(writer, (zyjhw)value);
				return;
			}
			if (value.GetType() == typeof(dishr))
			{
				cvgwh.bgyyv(writer, (dishr)value);
				return;
			}
			if (value.GetType() == typeof(izjtx))
			{
				bwhly.ghgzm(writer, (izjtx)value);
				return;
			}
			if (value.GetType() == typeof(lldbh))
			{
				sdlmb.puctr(writer, (lldbh)value);
				return;
			}
			if (value.GetType() == typeof(veqfw))
			{
				xnala.uncsk(writer, (veqfw)value);
				return;
			}
			if (value.GetType() == typeof(ibtme))
			{
				ixdwu.elqnf(writer, (ibtme)value);
				return;
			}
			if (value.GetType() == typeof(atirb))
			{
				gores.diwkx(writer, (atirb)value);
				return;
			}
			if (value.GetType() == typeof(higuy))
			{
				xmhuv.xycvf(writer, (higuy)value);
				return;
			}
			if (value.GetType() == typeof(siwep))
			{
				oeusj.kcnmn(writer, (siwep)value);
				return;
			}
			if (value.GetType() == typeof(jzcab))
			{
				hfkpv.acnvk(writer, (jzcab)value);
				return;
			}
			if (value.GetType() == typeof(hyaza))
			{
				bouaz.xravu(writer, (hyaza)value);
				return;
			}
			if (value.GetType() == typeof(ovxfk))
			{
				qstjm.bkfwv(writer, (ovxfk)value);
				return;
			}
			if (value.GetType() == typeof(qqzvm))
			{
				ujwwn.vrjbl(writer, (qqzvm)value);
				return;
			}
			if (value.GetType() == typeof(izacr))
			{
				baoam.lwzid(writer, (izacr)value);
				return;
			}
			if (value.GetType() == typeof(nxmof))
			{
				dhjvl.rzemr(writer, (nxmof)value);
				return;
			}
			if (value.GetType() == typeof(ncjdw))
			{
				zrurn.mbllk(writer, (ncjdw)value);
				return;
			}
			if (value.GetType() == typeof(pdjep))
			{
				gxnfs.xidee(writer, (pdjep)value);
				return;
			}
			if (value.GetType() == typeof(utafm))
			{
				gnudk.njlfg(writer, (utafm)value);
				return;
			}
			if (value.GetType() == typeof(rzhhs))
			{
				crnnq.jlsmu(writer, (rzhhs)value);
				return;
			}
			if (value.GetType() == typeof(zfdrh))
			{
				rtkpl.ockia(writer, (zfdrh)value);
				return;
			}
			// To add an enum type, insert a branch of the same four-step shape: exact type test,
			// unbox, call to its helper, return. If each type appears once, moving a branch
			// changes only the cost of reaching it, not what any type writes.
			if (value.GetType() == typeof(nepmk))
			{
				rurva.ckucz(writer, (nepmk)value);
				return;
			}
			// This final test has no return after its call, because the method ends immediately
			// after the block anyway.
			if (value.GetType() == typeof(vnloh))
			{
				// If control passes this last test without a match, the value's type is not
				// listed. Nothing is written and no exception is raised, so the caller cannot tell
				// from this method that no output was produced.
				ixqbd.elwbo(writer, (vnloh)value);
			}
		}
	}
}
