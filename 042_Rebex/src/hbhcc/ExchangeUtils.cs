/*
 * Sends a boxed enum value to a writer helper chosen by the value's exact runtime type, so a
 * caller that holds only a System.Enum can serialize it through one entry point. WriteEnum tests
 * the type against a fixed chain of enum types in order. On the first match it unboxes the value
 * to that type and calls the paired static helper with the same XmlWriter. Each helper writes to
 * the writer at its current position, and WriteEnum itself opens, closes and flushes nothing. A
 * value whose type is not in the chain leaves the writer untouched, and the method returns
 * normally with no error.
 */
namespace hbhcc
{
	/// <exclude/>
	internal class ExchangeUtils
	{
		/// <exclude/>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// The test compares Type objects for equality rather than using is or
			// IsAssignableFrom, so only a value whose runtime type is exactly the listed enum
			// matches; enum types cannot be derived from, so this behaves like a plain type check.
			// A null value throws NullReferenceException at this GetType call, before any branch
			// runs and before anything reaches the writer.
			if (value.GetType() == typeof(hmzux))
			{
				// The cast unboxes the System.Enum back to its concrete enum type, and it cannot
				// fail here because the test above has already proved the exact type. The helper
				// receives the caller's writer unchanged, so its output lands wherever the caller
				// left the writer.
				ghxoh.dcomd(writer, (hmzux)value);
				// Returning right after the helper means at most one helper runs per call.
				return;
			}
			else if (value.GetType() == typeof(cqmkd))
			{
				// Worked case: for a value of type cqmkd, the first test compares cqmkd with hmzux
				// and fails, and the second compares it with cqmkd and succeeds. So ubizn.pdvnx
				// gets the writer and the unboxed cqmkd value, and no other helper runs.
				ubizn.pdvnx(writer, (cqmkd)value);
				return;
			}
			else if (value.GetType() == typeof(isale))
			{
				rehjr.xwurx(writer, (isale)value);
				return;
			}
			else if (value.GetType() == typeof(shrfy))
			{
				aokog.ulhzi(writer, (shrfy)value);
				return;
			}
			else if (value.GetType() == typeof(yedew))
			{
				btfxw.nujll(writer, (yedew)value);
				return;
			}
			else if (value.GetType() == typeof(xcfjk))
			{
				bkqxv.cnlyx(writer, (xcfjk)value);
				return;
			}
			else if (value.GetType() == typeof(trsyi))
			{
				kfvjh.qwrgw(writer, (trsyi)value);
				return;
			}
			else if (value.GetType() == typeof(dczlj))
			{
				xzfol.cxtas(writer, (dczlj)value);
				return;
			}
			else if (value.GetType() == typeof(msvhy))
			{
				uopad.dsqrc(writer, (msvhy)value);
				return;
			}
			else if (value.GetType() == typeof(jhbws))
			{
				bleww.bwzfi(writer, (jhbws)value);
				return;
			}
			else if (value.GetType() == typeof(mpgee))
			{
				jrwvd.qcnyp(writer, (mpgee)value);
				return;
			}
			else if (value.GetType() == typeof(thgla))
			{
				gmqra.ntcbm(writer, (thgla)value);
				return;
			}
			else if (value.GetType() == typeof(uswfz))
			{
				zulet.urstd(writer, (uswfz)value);
				return;
			}
			else if (value.GetType() == typeof(zozgh))
			{
				fcpzl.mqcqr(writer, (zozgh)value);
				return;
			}
			else if (value.GetType() == typeof(idyzm))
			{
				gwbie.bwtwq(writer, (idyzm)value);
				return;
			}
			else if (value.GetType() == typeof(hqrti))
			{
				enxfj.pzglg(writer, (hqrti)value);
				return;
			}
			else if (value.GetType() == typeof(lrkjd))
			{
				ualbm.skhot(writer, (lrkjd)value);
				return;
			}
			else if (value.GetType() == typeof(rbfza))
			{
				nofal.yfsfx(writer, (rbfza)value);
				return;
			}
			else if (value.GetType() == typeof(apndn))
			{
				tquuh.yqmnw(writer, (apndn)value);
				return;
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one branch whose enum type is named with a full namespace,
				// Rebex.Exchange.SensitivityChoicesType, instead of a type from hbhcc. Its value
				// is dispatched the same way: it is unboxed and handed to gjunt.pvsht.
				gjunt.pvsht(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			else if (value.GetType() == typeof(aroyk))
			{
				jraoq.rzchf(writer, (aroyk)value);
				return;
			}
			else if (value.GetType() == typeof(ofjjc))
			{
				gkxki.rpyba(writer, (ofjjc)value);
				return;
			}
			else if (value.GetType() == typeof(jqxke))
			{
				wnzrf.akwyi(writer, (jqxke)value);
				return;
			}
			else if (value.GetType() == typeof(xhiaw))
			{
				oasjo.yywkn(writer, (xhiaw)value);
				return;
			}
			else if (value.GetType() == typeof(yglvb))
			{
				niyea.wwekq(writer, (yglvb)value);
				return;
			}
			else if (value.GetType() == typeof(dnpta))
			{
				nkxbe.vepgz(writer, (dnpta)value);
				return;
			}
			else if (value.GetType() == typeof(hlhdm))
			{
				kdrao.imtoc(writer, (hlhdm)value);
				return;
			}
			else if (value.GetType() == typeof(sklks))
			{
				ykgtj.iixli(writer, (sklks)value);
				return;
			}
			else if (value.GetType() == typeof(ywysx))
			{
				wwhaa.vzqsk(writer, (ywysx)value);
				return;
			}
			else if (value.GetType() == typeof(qoehn))
			{
				dfezn.arrpf(writer, (qoehn)value);
				return;
			}
			else if (value.GetType() == typeof(ubxvj))
			{
				ijqmi.hcdli(writer, (ubxvj)value);
				return;
			}
			else if (value.GetType() == typeof(iovam))
			{
				bznco.kknru(writer, (iovam)value);
				return;
			}
			else if (value.GetType() == typeof(shbzs))
			{
				vzztp.ngsol(writer, (shbzs)value);
				return;
			}
			else if (value.GetType() == typeof(dkioa))
			{
				rypon.vueuq(writer, (dkioa)value);
				return;
			}
			else if (value.GetType() == typeof(uiikt))
			{
				pzwvi.apwqz(writer, (uiikt)value);
				return;
			}
			else if (value.GetType() == typeof(tgmgq))
			{
				iired.gktif(writer, (tgmgq)value);
				return;
			}
			else if (value.GetType() == typeof(ygjfv))
			{
				cxdyx.dpcpp(writer, (ygjfv)value);
				return;
			}
			else if (value.GetType() == typeof(twpcj))
			{
				whony.ltbpu(writer, (twpcj)value);
				return;
			}
			else if (value.GetType() == typeof(cwysz))
			{
				xswbo.smrzu(writer, (cwysz)value);
				return;
			}
			else if (value.GetType() == typeof(attiw))
			{
				cekdg.wkjzw(writer, (attiw)value);
				return;
			}
			else if (value.GetType() == typeof(mroaw))
			{
				pbmba.guxxb(writer, (mroaw)value);
				return;
			}
			else if (value.GetType() == typeof(ajuxx))
			{
				pkuid.rtqgg(writer, (ajuxx)value);
				return;
			}
			else if (value.GetType() == typeof(vozqf))
			{
				// To support another enum type, a branch of the same shape has to be added to the
				// chain: test the exact type, cast, call its helper, return. A type left out is
				// not reported as an error; it is silently skipped by the fall-through at the end.
				tnhzu.psbcw(writer, (vozqf)value);
				return;
			}
			else if (value.GetType() == typeof(giugg))
			{
				rjeef.vsleg(writer, (giugg)value);
				return;
			}
			else if (value.GetType() == typeof(qskex))
			{
				xnkcr.pkmdt(writer, (qskex)value);
				return;
			}
			else if (value.GetType() == typeof(hkerf))
			{
				nrdph.inxgu(writer, (hkerf)value);
				return;
			}
			else if (value.GetType() == typeof(aedvu))
			{
				kmjat.rxkgi(writer, (aedvu)value);
				return;
			}
			else if (value.GetType() == typeof(eiajw))
			{
				ncjpn.xnndp(writer, (eiajw)value);
				return;
			}
			else if (value.GetType() == typeof(lvqxj))
			{
				buubk.hltcq(writer, (lvqxj)value);
				return;
			}
			else if (value.GetType() == typeof(qwtsd))
			{
				qdvnm.qptvv(writer, (qwtsd)value);
				return;
			}
			else if (value.GetType() == typeof(puqwd))
			{
				zcpto.mkpfa(writer, (puqwd)value);
				return;
			}
			else if (value.GetType() == typeof(evqoj))
			{
				kezkk.nunfm(writer, (evqoj)value);
				return;
			}
			else if (value.GetType() == typeof(jjrhk))
			{
				ginpv.ougkq(writer, (jjrhk)value);
				return;
			}
			else if (value.GetType() == typeof(wjdec))
			{
				hyctd.mavkd(writer, (wjdec)value);
				return;
			}
			else if (value.GetType() == typeof(sthiy))
			{
				ymigy.kfdds(writer, (sthiy)value);
				return;
			}
			else if (value.GetType() == typeof(stnon))
			{
				pghff.nuige(writer, (stnon)value);
				return;
			}
			else if (value.GetType() == typeof(dblnx))
			{
				sdonx.nnhmq(writer, (dblnx)value);
				return;
			}
			else if (value.GetType() == typeof(inxzy))
			{
				pqpae.cqkvz(writer, (inxzy)value);
				return;
			}
			else if (value.GetType() == typeof(sdqiz))
			{
				uxccd.teepe(writer, (sdqiz)value);
				return;
			}
			else if (value.GetType() == typeof(ontsl))
			{
				skvdb.kedzu(writer, (ontsl)value);
				return;
			}
			else if (value.GetType() == typeof(gcrpe))
			{
				trhnf.kbnci(writer, (gcrpe)value);
				return;
			}
			else if (value.GetType() == typeof(qonmv))
			{
				ifkfp.zltia(writer, (qonmv)value);
				return;
			}
			else if (value.GetType() == typeof(xqevc))
			{
				mdxyo.asxud(writer, (xqevc)value);
				return;
			}
			else if (value.GetType() == typeof(tmpvs))
			{
				// Cost grows with position in the chain, because each else-if calls
				// value.GetType() again. A value that matches here has already paid for every
				// earlier GetType call and Type comparison. Moving a frequently written enum type
				// earlier shortens its path without changing the output, provided that type is not
				// tested twice, since the first exact match decides.
				zquxe.kgyom(writer, (tmpvs)value);
				return;
			}
			else if (value.GetType() == typeof(oiwlu))
			{
				bluci.rtksh(writer, (oiwlu)value);
				return;
			}
			else if (value.GetType() == typeof(znvlo))
			{
				fxutn.dvfjr(writer, (znvlo)value);
				return;
			}
			else if (value.GetType() == typeof(xqslz))
			{
				qlrsj.ppiox(writer, (xqslz)value);
				return;
			}
			else if (value.GetType() == typeof(xvfwi))
			{
				fblvz.oqacc(writer, (xvfwi)value);
				return;
			}
			else if (value.GetType() == typeof(jypzw))
			{
				uxdtx.aubbl(writer, (jypzw)value);
				return;
			}
			else if (value.GetType() == typeof(lvlwl))
			{
				kbjrw.paeme(writer, (lvlwl)value);
				return;
			}
			else if (value.GetType() == typeof(fqxtt))
			{
				sjqwb.yqdhd(writer, (fqxtt)value);
				return;
			}
			else if (value.GetType() == typeof(hvumw))
			{
				ybmtc.pcitc(writer, (hvumw)value);
				return;
			}
			else if (value.GetType() == typeof(llcws))
			{
				ebacj.fqulj(writer, (llcws)value);
				return;
			}
			else if (value.GetType() == typeof(pxuwy))
			{
				dhfmh.xfvru(writer, (pxuwy)value);
				return;
			}
			else if (value.GetType() == typeof(konpa))
			{
				jevbd.jslip(writer, (konpa)value);
				return;
			}
			else if (value.GetType() == typeof(dxhwu))
			{
				hklpo.fzyyg(writer, (dxhwu)value);
				return;
			}
			else if (value.GetType() == typeof(pahkp))
			{
				strdk.ylytf(writer, (pahkp)value);
				return;
			}
			else if (value.GetType() == typeof(inrrg))
			{
				// ExchangeUtils has no fields, so a call keeps no state between uses. Repeated
				// calls share nothing here beyond the writer each caller passes in.
				ycxuj.uhdqv(writer, (inrrg)value);
				return;
			}
			else if (value.GetType() == typeof(hzyez))
			{
				ecman.dxqpm(writer, (hzyez)value);
				return;
			}
			else if (value.GetType() == typeof(scfvb))
			{
				iicdj.pktih(writer, (scfvb)value);
				return;
			}
			else if (value.GetType() == typeof(sntsr))
			{
				nbtgt.rfwui(writer, (sntsr)value);
				return;
			}
			else if (value.GetType() == typeof(itftc))
			{
				loqlh.hzzro(writer, (itftc)value);
				return;
			}
			else if (value.GetType() == typeof(gapzn))
			{
				fsxbx.syspt(writer, (gapzn)value);
				return;
			}
			else if (value.GetType() == typeof(cpwup))
			{
				tuexj.nbzdx(writer, (cpwup)value);
				return;
			}
			else if (value.GetType() == typeof(xbubh))
			{
				qhksz.mfzwg(writer, (xbubh)value);
				return;
			}
			else if (value.GetType() == typeof(zcrva))
			{
				thsmu.wyxzl(writer, (zcrva)value);
				return;
			}
			else if (value.GetType() == typeof(pfhgn))
			{
				tysmq.qhjqw(writer, (pfhgn)value);
				return;
			}
			else if (value.GetType() == typeof(pfsfs))
			{
				yvxdh.bidbk(writer, (pfsfs)value);
				return;
			}
			else if (value.GetType() == typeof(lbjdd))
			{
				yggxu.zpufe(writer, (lbjdd)value);
				return;
			}
			else if (value.GetType() == typeof(bbvtg))
			{
				epaih.xvtvs(writer, (bbvtg)value);
				return;
			}
			else if (value.GetType() == typeof(kbebg))
			{
				// A boxed value keeps its enum type, so an int or other integral value cannot
				// match this test even if its number equals a member of the enum. Conversely, any
				// value of this enum type matches, including numeric values outside its declared
				// members; how such values are written is left to the helper.
				jkbvg.lnubs(writer, (kbebg)value);
				return;
			}
			else if (value.GetType() == typeof(lrmig))
			{
				pulbo.wymwb(writer, (lrmig)value);
				return;
			}
			else if (value.GetType() == typeof(ymasq))
			{
				bjfin.facsu(writer, (ymasq)value);
				return;
			}
			else if (value.GetType() == typeof(ojjgv))
			{
				iaste.mhpxl(writer, (ojjgv)value);
				return;
			}
			else if (value.GetType() == typeof(ouegc))
			{
				eopie.smbrq(writer, (ouegc)value);
				return;
			}
			else if (value.GetType() == typeof(vwdcr))
			{
				mhuhg.cqtxq(writer, (vwdcr)value);
				return;
			}
			else if (value.GetType() == typeof(yzghh))
			{
				vlrls.krzbi(writer, (yzghh)value);
				return;
			}
			else if (value.GetType() == typeof(dajzp))
			{
				poqmx.etrzl(writer, (dajzp)value);
				return;
			}
			else if (value.GetType() == typeof(iygss))
			{
				nujko.aoprs(writer, (iygss)value);
				return;
			}
			else if (value.GetType() == typeof(xatsx))
			{
				cgyam.tbfxz(writer, (xatsx)value);
				return;
			}
			else if (value.GetType() == typeof(huboj))
			{
				lfjoc.arooo(writer, (huboj)value);
				return;
			}
			else if (value.GetType() == typeof(aofpy))
			{
				nseow.aiuqn(writer, (aofpy)value);
				return;
			}
			else if (value.GetType() == typeof(rfyvo))
			{
				xtswq.phiyh(writer, (rfyvo)value);
				return;
			}
			else if (value.GetType() == typeof(xgrza))
			{
				ctzrz.yruab(writer, (xgrza)value);
				return;
			}
			else if (value.GetType() == typeof(uxhcn))
			{
				siohv.euuhj(writer, (uxhcn)value);
				return;
			}
			else if (value.GetType() == typeof(uaoby))
			{
				vgusm.htyfr(writer, (uaoby)value);
				return;
			}
			else if (value.GetType() == typeof(qcnst))
			{
				hjigw.tiuky(writer, (qcnst)value);
				return;
			}
			else if (value.GetType() == typeof(loulq))
			{
				wsblv.jhzdn(writer, (loulq)value);
				return;
			}
			else if (value.GetType() == typeof(otauj))
			{
				// Each branch reads value only through GetType and the cast, so the boxed value
				// itself is never modified. Only the writer changes, through the helper.
				ysvym.xoofj(writer, (otauj)value);
				return;
			}
			else if (value.GetType() == typeof(hqhiw))
			{
				geukm.oeoig(writer, (hqhiw)value);
				return;
			}
			else if (value.GetType() == typeof(lonta))
			{
				otdxp.nrrxc(writer, (lonta)value);
				return;
			}
			else if (value.GetType() == typeof(ecuud))
			{
				dwfvo.zaldl(writer, (ecuud)value);
				return;
			}
			else if (value.GetType() == typeof(bqhhb))
			{
				fprax.gxchk(writer, (bqhhb)value);
				return;
			}
			else if (value.GetType() == typeof(mmdee))
			{
				ofeta.lxyff(writer, (mmdee)value);
				return;
			}
			else if (value.GetType() == typeof(lnobs))
			{
				pvowo.gujyr(writer, (lnobs)value);
				return;
			}
			else if (value.GetType() == typeof(byybh))
			{
				dkqlv.nwndl(writer, (byybh)value);
				return;
			}
			else if (value.GetType() == typeof(iywsm))
			{
				wotxm.dpruh(writer, (iywsm)value);
				return;
			}
			else if (value.GetType() == typeof(msbxr))
			{
				puyan.tkruo(writer, (msbxr)value);
				return;
			}
			else if (value.GetType() == typeof(tolly))
			{
				izede.yvlhz(writer, (tolly)value);
				return;
			}
			else if (value.GetType() == typeof(yvwyn))
			{
				auwxp.jnaas(writer, (yvwyn)value);
				return;
			}
			else if (value.GetType() == typeof(etxdc))
			{
				pmsqo.nczid(writer, (etxdc)value);
				return;
			}
			else if (value.GetType() == typeof(rixxe))
			{
				bigpg.anrie(writer, (rixxe)value);
				return;
			}
			else if (value.GetType() == typeof(eqawt))
			{
				jwffd.aemic(writer, (eqawt)value);
				return;
			}
			else if (value.GetType() == typeof(wjbqg))
			{
				xfgmm.zhmeq(writer, (wjbqg)value);
				return;
			}
			else if (value.GetType() == typeof(xwwjv))
			{
				vzjvq.yumjb(writer, (xwwjv)value);
				return;
			}
			else if (value.GetType() == typeof(hztzd))
			{
				hndcd.wluvq(writer, (hztzd)value);
				return;
			}
			else if (value.GetType() == typeof(njcxc))
			{
				pkkeo.hblvo(writer, (njcxc)value);
				return;
			}
			else if (value.GetType() == typeof(nvksh))
			{
				// This is the last type in the chain. If this test also fails, control leaves the
				// if-else chain and the method ends. An unrecognized enum type therefore produces
				// no output and no exception, and the caller gets no signal that nothing was
				// written.
				avmdc.kqjtb(writer, (nvksh)value);
				return;
			}
		}
	}
}
