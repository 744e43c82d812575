/*
 * Routes a boxed enum value to the one static routine that writes that enum type to an XmlWriter.
 * The single method compares the value's runtime type against 128 enum types in a fixed order. On
 * the first exact match it unboxes the value, hands it with the same writer to the paired routine,
 * and returns. No state is kept between calls, so calls may come in any order. A value whose type
 * matches none of the branches falls through to the end, and nothing is written.
 */
using System;
using System.Xml;

namespace kdtpl
{
	/// <summary>
	/// Has no fields and one static method, so callers use it without creating an instance.
	/// </summary>
	internal class qjtde
	{
		/// <summary>
		/// Preconditions: value must not be null, since its type is read first. The writer is not
		/// checked here. It is only forwarded to the chosen routine, so whatever state it is in is
		/// what that routine sees. The method returns nothing and reports no failure, so a caller
		/// cannot tell from it whether anything was written.
		/// </summary>
		public static void sffch(XmlWriter writer, Enum value)
		{
			// GetType on the boxed enum yields the concrete enum type rather than System.Enum,
			// which is what lets the branches below compare against specific enum types. A null
			// value throws NullReferenceException here, before any branch runs.
			Type type = value.GetType();
			// Comparison is exact type equality rather than an is-test. Enums cannot be derived
			// from, so for enums this picks the same branch an is-check would. Each match ends in
			// return, so at most one routine runs per call.
			if (type == typeof(tsegg))
			{
				// The cast unboxes the Enum back to its concrete type. It cannot throw
				// InvalidCastException here because the check just above proved the runtime type
				// matches exactly.
				ukqkc.btskd(writer, (tsegg)value);
				// Returning right away keeps the remaining comparisons from running. Every listed
				// type differs, so dropping a return would not run a second routine, but it would
				// waste all the later checks.
				return;
			}
			if (type == typeof(xzlkt))
			{
				bjnht.eqsir(writer, (xzlkt)value);
				return;
			}
			if (type == typeof(yznaq))
			{
				dgjjm.ladel(writer, (yznaq)value);
				return;
			}
			if (type == typeof(aotof))
			{
				kbuqu.jmmjv(writer, (aotof)value);
				return;
			}
			if (type == typeof(ojgso))
			{
				ljwil.qycqc(writer, (ojgso)value);
				return;
			}
			if (type == typeof(imwwa))
			{
				occmq.pmybl(writer, (imwwa)value);
				return;
			}
			if (type == typeof(kqkti))
			{
				ehgcs.ivkxv(writer, (kqkti)value);
				return;
			}
			if (type == typeof(raher))
			{
				aptry.vwvgo(writer, (raher)value);
				return;
			}
			if (type == typeof(hgvjo))
			{
				qwqkz.rxksk(writer, (hgvjo)value);
				return;
			}
			if (type == typeof(ldyux))
			{
				kpxoa.rpivl(writer, (ldyux)value);
				return;
			}
			if (type == typeof(kbgud))
			{
				yutmp.pvbrc(writer, (kbgud)value);
				return;
			}
			if (type == typeof(odhse))
			{
				etbvi.uscdq(writer, (odhse)value);
				return;
			}
			if (type == typeof(ntedg))
			{
				qgqqg.iobdb(writer, (ntedg)value);
				return;
			}
			if (type == typeof(byfoy))
			{
				ometo.rbuvm(writer, (byfoy)value);
				return;
			}
			if (type == typeof(esyrw))
			{
				elrdi.cmsgb(writer, (esyrw)value);
				return;
			}
			if (type == typeof(mbhcv))
			{
				ionce.wfitl(writer, (mbhcv)value);
				return;
			}
			if (type == typeof(nynnn))
			{
				vktej.mwsbv(writer, (nynnn)value);
				return;
			}
			if (type == typeof(cznvs))
			{
				avyfk.ybsjc(writer, (cznvs)value);
				return;
			}
			if (type == typeof(xasou))
			{
				jmfqt.qcvli(writer, (xasou)value);
				return;
			}
			// This is the one branch whose enum type is named through the Rebex.Exchange namespace
			// instead of a type visible in kdtpl. It is matched exactly the same way as the rest.
			if (type == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// As in every other branch, only the cast and the forward happen here. The enum's
				// underlying numeric value is never read by this method itself.
				rvvhh.shvbc(writer, (Rebex.Exchange.SensitivityChoicesType)value);
				return;
			}
			if (type == typeof(yellw))
			{
				odpgc.pybgn(writer, (yellw)value);
				return;
			}
			if (type == typeof(jbsci))
			{
				jvmjt.mvtyl(writer, (jbsci)value);
				return;
			}
			if (type == typeof(kgeqt))
			{
				kxejq.stohs(writer, (kgeqt)value);
				return;
			}
			if (type == typeof(byuum))
			{
				mjgfy.ncvay(writer, (byuum)value);
				return;
			}
			if (type == typeof(kgofu))
			{
				lsbum.rqmsa(writer, (kgofu)value);
				return;
			}
			if (type == typeof(sohoy))
			{
				slwja.hfhqh(writer, (sohoy)value);
				return;
			}
			if (type == typeof(fehqq))
			{
				bcrkt.ljbze(writer, (fehqq)value);
				return;
			}
			if (type == typeof(ttgib))
			{
				tfake.zdzmz(writer, (ttgib)value);
				return;
			}
			if (type == typeof(qgrpg))
			{
				bqcbe.yoycz(writer, (qgrpg)value);
				return;
			}
			if (type == typeof(odooj))
			{
				wtnyr.eoivl(writer, (odooj)value);
				return;
			}
			if (type == typeof(rwfzn))
			{
				paijl.zqdwz(writer, (rwfzn)value);
				return;
			}
			if (type == typeof(chzom))
			{
				jorse.mwtkd(writer, (chzom)value);
				return;
			}
			if (type == typeof(tbeqm))
			{
				ypfya.uvfwv(writer, (tbeqm)value);
				return;
			}
			if (type == typeof(kobky))
			{
				zcbew.ildpt(writer, (kobky)value);
				return;
			}
			if (type == typeof(rdvkx))
			{
				coudi.qnfxo(writer, (rdvkx)value);
				return;
			}
			if (type == typeof(svynv))
			{
				adgbz.nefta(writer, (svynv)value);
				return;
			}
			if (type == typeof(jixzh))
			{
				lzswy.rjgcf(writer, (jixzh)value);
				return;
			}
			if (type == typeof(vtjdl))
			{
				hevxq.jncpy(writer, (vtjdl)value);
				return;
			}
			if (type == typeof(xdgax))
			{
				xtcgd.mqxjp(writer, (xdgax)value);
				return;
			}
			// Branches are checked top to bottom, so cost grows with position. A value of the
			// first type costs one comparison, while one of the last type, iculx, costs 128
			// comparisons before its routine runs.
			if (type == typeof(npbyd))
			{
				msbts.uippv(writer, (npbyd)value);
				return;
			}
			if (type == typeof(zkpuh))
			{
				isocu.iojlr(writer, (zkpuh)value);
				return;
			}
			if (type == typeof(rkqru))
			{
				axzwu.iuoph(writer, (rkqru)value);
				return;
			}
			if (type == typeof(svpjr))
			{
				jella.evmoz(writer, (svpjr)value);
				return;
			}
			if (type == typeof(esngn))
			{
				nnqvi.mkffe(writer, (esngn)value);
				return;
			}
			if (type == typeof(pxolg))
			{
				kvxpv.yulpq(writer, (pxolg)value);
				return;
			}
			if (type == typeof(izemw))
			{
				pgfew.dwhuk(writer, (izemw)value);
				return;
			}
			if (type == typeof(vruuc))
			{
				vjyvn.moprh(writer, (vruuc)value);
				return;
			}
			if (type == typeof(wyvrj))
			{
				evigy.kvyva(writer, (wyvrj)value);
				return;
			}
			if (type == typeof(xwovs))
			{
				ehtfs.vivuj(writer, (xwovs)value);
				return;
			}
			if (type == typeof(chnfn))
			{
				wklst.jowwx(writer, (chnfn)value);
				return;
			}
			if (type == typeof(tridq))
			{
				wjtrd.pytns(writer, (tridq)value);
				return;
			}
			if (type == typeof(absal))
			{
				utvbe.oolhy(writer, (absal)value);
				return;
			}
			if (type == typeof(kpaki))
			{
				mrhmb.xpkti(writer, (kpaki)value);
				return;
			}
			if (type == typeof(zvtnr))
			{
				ctunq.entrw(writer, (zvtnr)value);
				return;
			}
			if (type == typeof(nuhfv))
			{
				whizr.xkupq(writer, (nuhfv)value);
				return;
			}
			if (type == typeof(gtpkk))
			{
				snrzl.lmmdm(writer, (gtpkk)value);
				return;
			}
			if (type == typeof(zdiup))
			{
				ornyj.kgvcj(writer, (zdiup)value);
				return;
			}
			if (type == typeof(zdous))
			{
				ipfgp.umswq(writer, (zdous)value);
				return;
			}
			if (type == typeof(fambv))
			{
				tphgz.nmahr(writer, (fambv)value);
				return;
			}
			if (type == typeof(fvbfe))
			{
				szvbq.kxrqs(writer, (fvbfe)value);
				return;
			}
			if (type == typeof(obqio))
			{
				cciyd.cioep(writer, (obqio)value);
				return;
			}
			if (type == typeof(jerzh))
			{
				mpmlq.kskxw(writer, (jerzh)value);
				return;
			}
			if (type == typeof(xcoxy))
			{
				vmhps.epuuq(writer, (xcoxy)value);
				return;
			}
			// To support a new enum type, add one more branch pairing the type with its writing
			// routine. If the same type were listed twice, only the earlier branch would ever run,
			// and the later one would never be reached.
			if (type == typeof(zkrle))
			{
				kxfmd.pgztw(writer, (zkrle)value);
				return;
			}
			if (type == typeof(kvunf))
			{
				cnuyy.gckiz(writer, (kvunf)value);
				return;
			}
			if (type == typeof(ijqjp))
			{
				dlvpp.cvfxt(writer, (ijqjp)value);
				return;
			}
			if (type == typeof(nhgxd))
			{
				iftxr.pjjyc(writer, (nhgxd)value);
				return;
			}
			if (type == typeof(ufblw))
			{
				kefgm.pnxtc(writer, (ufblw)value);
				return;
			}
			if (type == typeof(gjpht))
			{
				tffxs.kghwq(writer, (gjpht)value);
				return;
			}
			if (type == typeof(fufms))
			{
				ljpgs.dpwon(writer, (fufms)value);
				return;
			}
			if (type == typeof(lmloi))
			{
				ivups.mtkhy(writer, (lmloi)value);
				return;
			}
			if (type == typeof(fochp))
			{
				ktrfo.fqkws(writer, (fochp)value);
				return;
			}
			if (type == typeof(erhaf))
			{
				ltxbc.kzkgc(writer, (erhaf)value);
				return;
			}
			if (type == typeof(qmkwi))
			{
				fxbtd.paahp(writer, (qmkwi)value);
				return;
			}
			if (type == typeof(lknrj))
			{
				dyglc.tgavy(writer, (lknrj)value);
				return;
			}
			if (type == typeof(nspcf))
			{
				lofkd.jhhtm(writer, (nspcf)value);
				return;
			}
			if (type == typeof(rypic))
			{
				wufoz.xirnn(writer, (rypic)value);
				return;
			}
			if (type == typeof(ukgdc))
			{
				dizqb.wqjsm(writer, (ukgdc)value);
				return;
			}
			if (type == typeof(nqgsa))
			{
				figpt.aheui(writer, (nqgsa)value);
				return;
			}
			if (type == typeof(ztzqp))
			{
				ycshf.rhuxq(writer, (ztzqp)value);
				return;
			}
			if (type == typeof(wpvlq))
			{
				fdrud.xdkcz(writer, (wpvlq)value);
				return;
			}
			if (type == typeof(csyvf))
			{
				jsymd.pjsfy(writer, (csyvf)value);
				return;
			}
			if (type == typeof(cjiva))
			{
				hlcly.hwanx(writer, (cjiva)value);
				return;
			}
			if (type == typeof(xhrsv))
			{
				dwpcw.rkbjz(writer, (xhrsv)value);
				return;
			}
			if (type == typeof(aotsr))
			{
				qmocm.qwdfk(writer, (aotsr)value);
				return;
			}
			if (type == typeof(lixhz))
			{
				dffdi.wujwd(writer, (lixhz)value);
				return;
			}
			if (type == typeof(gsygx))
			{
				mjdyz.mjzlf(writer, (gsygx)value);
				return;
			}
			if (type == typeof(jgjpm))
			{
				buhei.xsyxj(writer, (jgjpm)value);
				return;
			}
			if (type == typeof(mamwm))
			{
				vknri.vvncg(writer, (mamwm)value);
				return;
			}
			if (type == typeof(hrmwm))
			{
				ipauj.dymxm(writer, (hrmwm)value);
				return;
			}
			if (type == typeof(cbdin))
			{
				dihcn.krwpt(writer, (cbdin)value);
				return;
			}
			if (type == typeof(rdqpl))
			{
				spqcx.guhob(writer, (rdqpl)value);
				return;
			}
			if (type == typeof(ggmxw))
			{
				kkqxr.saksv(writer, (ggmxw)value);
				return;
			}
			if (type == typeof(xibza))
			{
				fbpfq.jvmfa(writer, (xibza)value);
				return;
			}
			if (type == typeof(nvaxx))
			{
				deosb.okgrf(writer, (nvaxx)value);
				return;
			}
			if (type == typeof(qeqwx))
			{
				erzpj.tuebu(writer, (qeqwx)value);
				return;
			}
			if (type == typeof(qenrz))
			{
				cfthm.awzhn(writer, (qenrz)value);
				return;
			}
			if (type == typeof(mczvh))
			{
				vrdah.zicwa(writer, (mczvh)value);
				return;
			}
			if (type == typeof(blolg))
			{
				pxkec.taoxe(writer, (blolg)value);
				return;
			}
			if (type == typeof(unofd))
			{
				afkuh.zsqej(writer, (unofd)value);
				return;
			}
			if (type == typeof(jjjgm))
			{
				ulimh.tvtov(writer, (jjjgm)value);
				return;
			}
			if (type == typeof(zvwku))
			{
				ovqxd.atzbu(writer, (zvwku)value);
				return;
			}
			if (type == typeof(utxlg))
			{
				iitfm.ebvjl(writer, (utxlg)value);
				return;
			}
			if (type == typeof(qnyop))
			{
				vvzsg.zqvil(writer, (qnyop)value);
				return;
			}
			if (type == typeof(godmh))
			{
				edeon.kjrrj(writer, (godmh)value);
				return;
			}
			if (type == typeof(kiqrc))
			{
				vhten.bbtjr(writer, (kiqrc)value);
				return;
			}
			if (type == typeof(vlqch))
			{
				thvzj.pugxt(writer, (vlqch)value);
				return;
			}
			if (type == typeof(stjlq))
			{
				ojfqf.hrxuh(writer, (stjlq)value);
				return;
			}
			if (type == typeof(hkilq))
			{
				kafiy.fuxig(writer, (hkilq)value);
				return;
			}
			if (type == typeof(gddxe))
			{
				niepc.gnexr(writer, (gddxe)value);
				return;
			}
			if (type == typeof(goexd))
			{
				njqvu.xjtzt(writer, (goexd)value);
				return;
			}
			// Each branch forwards exactly the writer it was given. Nothing is written or flushed
			// by this method itself, so any element opening or closing around the value is up to
			// the caller and the chosen routine.
			if (type == typeof(exnmk))
			{
				jggiu.rohkn(writer, (exnmk)value);
				return;
			}
			if (type == typeof(xmupq))
			{
				orcsb.fojjl(writer, (xmupq)value);
				return;
			}
			if (type == typeof(aopfa))
			{
				ojedm.tvcbz(writer, (aopfa)value);
				return;
			}
			if (type == typeof(iwgie))
			{
				eswlq.glbje(writer, (iwgie)value);
				return;
			}
			if (type == typeof(hlknc))
			{
				qeifv.eyzvd(writer, (hlknc)value);
				return;
			}
			if (type == typeof(tiqaj))
			{
				nkijx.xalfs(writer, (tiqaj)value);
				return;
			}
			if (type == typeof(jjdff))
			{
				bkphm.qepvg(writer, (jjdff)value);
				return;
			}
			if (type == typeof(fuuyz))
			{
				vhtnj.pnqiy(writer, (fuuyz)value);
				return;
			}
			if (type == typeof(psxcv))
			{
				frzdx.mzecc(writer, (psxcv)value);
				return;
			}
			if (type == typeof(ydhqk))
			{
				edprh.rhycs(writer, (ydhqk)value);
				return;
			}
			if (type == typeof(vtmrh))
			{
				gljyf.xqfyw(writer, (vtmrh)value);
				return;
			}
			if (type == typeof(hrghd))
			{
				udlrj.ktycs(writer, (hrghd)value);
				return;
			}
			if (type == typeof(nwcst))
			{
				afrcg.wefol(writer, (nwcst)value);
				return;
			}
			if (type == typeof(zqfde))
			{
				rlcaf.djxat(writer, (zqfde)value);
				return;
			}
			if (type == typeof(xuxrv))
			{
				cobyl.exhbz(writer, (xuxrv)value);
				return;
			}
			if (type == typeof(gstqu))
			{
				lmvew.xugzy(writer, (gstqu)value);
				return;
			}
			// Last branch: it has no return because the method ends right after it. A branch
			// appended below should add a return here to keep the pattern. Without one, the extra
			// check would simply compare false.
			if (type == typeof(iculx))
			{
				htcca.pmtzp(writer, (iculx)value);
			}
		}
	}
}
