/*
 * Writes the value of a boxed enum to an XmlWriter by finding its exact runtime type in a fixed
 * chain of type checks and passing the writer and the value to the static writer method paired
 * with that type. Only the first matching branch runs. The writer is passed on untouched, so
 * whatever the chosen method writes goes at the writer's current position. A value whose type is
 * not in the chain falls through every branch, and the method returns without writing anything or
 * reporting the miss. To support another enum type, add a branch with its own check and call.
 */
namespace juwep
{
	using System;
	using System.Xml;

	/// <summary>
	/// An internal helper class to serialize different enums.
	/// </summary>
	internal class hfkyg
	{
		/// <summary>
		/// Writes the value of a specified enum-based class to an <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer">An <see cref="XmlWriter"/> to be used for serialization.</param>
		/// <param name="enumObject">An instance of enum-based class to serialize.</param>
		public static void xypzi(XmlWriter writer, Enum enumObject)
		{
			// The test is exact type equality, not an "is" check, so a type matches only if it is
			// listed. Each branch tests one type and then casts to that same type, so the cast
			// unboxes the value and cannot fail. The checks run top to bottom. A value of the last
			// listed type, tlobj, is compared against every earlier type before its branch runs. A
			// null enumObject throws a NullReferenceException at this first GetType call, before
			// any output is written.
			if (enumObject.GetType() == typeof(vysnc))
				hkmxb.gokhc(writer, (vysnc)enumObject);
			else if (enumObject.GetType() == typeof(kijuv))
				fmzrl.wpyeu(writer, (kijuv)enumObject);
			else if (enumObject.GetType() == typeof(bqneq))
				dmhcu.ahuzl(writer, (bqneq)enumObject);
			else if (enumObject.GetType() == typeof(spkou))
				zaukv.pcaol(writer, (spkou)enumObject);
			else if (enumObject.GetType() == typeof(cyzxl))
				poooa.czrwn(writer, (cyzxl)enumObject);
			else if (enumObject.GetType() == typeof(jrfvg))
				jtxfr.bgjrh(writer, (jrfvg)enumObject);
			else if (enumObject.GetType() == typeof(mudnu))
				kegcx.tepwv(writer, (mudnu)enumObject);
			else if (enumObject.GetType() == typeof(bydps))
				fwqoa.thgzk(writer, (bydps)enumObject);
			else if (enumObject.GetType() == typeof(wklyz))
				hzjob.dajrh(writer, (wklyz)enumObject);
			else if (enumObject.GetType() == typeof(cyqnr))
				qcqym.brggm(writer, (cyqnr)enumObject);
			else if (enumObject.GetType() == typeof(hwrfa))
				lrqjx.pblqs(writer, (hwrfa)enumObject);
			else if (enumObject.GetType() == typeof(cixlt))
				vhjkd.olqig(writer, (cixlt)enumObject);
			else if (enumObject.GetType() == typeof(wsdzb))
				blktu.gtwko(writer, (wsdzb)enumObject);
			else if (enumObject.GetType() == typeof(fjcvg))
				sheup.ufksb(writer, (fjcvg)enumObject);
			else if (enumObject.GetType() == typeof(pzsjt))
				fdjuw.hyltu(writer, (pzsjt)enumObject);
			else if (enumObject.GetType() == typeof(djaqc))
				uiibj.aztqa(writer, (djaqc)enumObject);
			else if (enumObject.GetType() == typeof(canhz))
				pshkw.cmwlx(writer, (canhz)enumObject);
			else if (enumObject.GetType() == typeof(jfgdk))
				zgwep.dawsz(writer, (jfgdk)enumObject);
			else if (enumObject.GetType() == typeof(aqpao))
				teuuj.picyt(writer, (aqpao)enumObject);
			else if (enumObject.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				cptuw.uqweo(writer, (Rebex.Exchange.SensitivityChoicesType)enumObject);
			else if (enumObject.GetType() == typeof(lyqjw))
				egiar.rbauz(writer, (lyqjw)enumObject);
			else if (enumObject.GetType() == typeof(ycnqr))
				khwkp.haeko(writer, (ycnqr)enumObject);
			else if (enumObject.GetType() == typeof(lhhkv))
				wjfjg.qieab(writer, (lhhkv)enumObject);
			else if (enumObject.GetType() == typeof(swvah))
				rsewx.lqxlv(writer, (swvah)enumObject);
			else if (enumObject.GetType() == typeof(lpvhu))
				sadgr.ydigj(writer, (lpvhu)enumObject);
			else if (enumObject.GetType() == typeof(ifpcj))
				ngblb.pfdtd(writer, (ifpcj)enumObject);
			else if (enumObject.GetType() == typeof(eemrg))
				iutfv.kfcwh(writer, (eemrg)enumObject);
			else if (enumObject.GetType() == typeof(ykfes))
				ukejm.muguw(writer, (ykfes)enumObject);
			else if (enumObject.GetType() == typeof(ubhjm))
				iifbk.dohpl(writer, (ubhjm)enumObject);
			else if (enumObject.GetType() == typeof(lwltt))
				rsgdb.ncwre(writer, (lwltt)enumObject);
			else if (enumObject.GetType() == typeof(qzagp))
				jgbbv.xbmfz(writer, (qzagp)enumObject);
			else if (enumObject.GetType() == typeof(xblmj))
				opicp.jfhqm(writer, (xblmj)enumObject);
			else if (enumObject.GetType() == typeof(zqsjq))
				vsntx.mjhsp(writer, (zqsjq)enumObject);
			else if (enumObject.GetType() == typeof(wwleb))
				euphf.mmsij(writer, (wwleb)enumObject);
			else if (enumObject.GetType() == typeof(pquqk))
				qdlvs.knejs(writer, (pquqk)enumObject);
			else if (enumObject.GetType() == typeof(bzhue))
				mogvw.mvnuy(writer, (bzhue)enumObject);
			else if (enumObject.GetType() == typeof(bnzig))
				tpqvg.hmrle(writer, (bnzig)enumObject);
			else if (enumObject.GetType() == typeof(volvh))
				ecwyw.mhoda(writer, (volvh)enumObject);
			else if (enumObject.GetType() == typeof(pbpoc))
				fvori.vufho(writer, (pbpoc)enumObject);
			else if (enumObject.GetType() == typeof(asjfm))
				lbplm.fzfbx(writer, (asjfm)enumObject);
			else if (enumObject.GetType() == typeof(mwzsd))
				orbri.eylbh(writer, (mwzsd)enumObject);
			else if (enumObject.GetType() == typeof(gomwj))
				wekop.plcrp(writer, (gomwj)enumObject);
			else if (enumObject.GetType() == typeof(vbegp))
				vrejj.aqnvt(writer, (vbegp)enumObject);
			else if (enumObject.GetType() == typeof(cjtts))
				kguat.anjkc(writer, (cjtts)enumObject);
			else if (enumObject.GetType() == typeof(ywrdg))
				ydalp.uwpjh(writer, (ywrdg)enumObject);
			else if (enumObject.GetType() == typeof(uuylm))
				qinri.zvwph(writer, (uuylm)enumObject);
			else if (enumObject.GetType() == typeof(dzlvq))
				xvlyr.gzqgp(writer, (dzlvq)enumObject);
			else if (enumObject.GetType() == typeof(ccmai))
				tzcym.rxgvp(writer, (ccmai)enumObject);
			else if (enumObject.GetType() == typeof(iufas))
				svixp.gtxro(writer, (iufas)enumObject);
			else if (enumObject.GetType() == typeof(jiscj))
				njoiy.zbevz(writer, (jiscj)enumObject);
			else if (enumObject.GetType() == typeof(dwwzu))
				urjyl.vloke(writer, (dwwzu)enumObject);
			else if (enumObject.GetType() == typeof(dkcvd))
				qgskh.hbswv(writer, (dkcvd)enumObject);
			else if (enumObject.GetType() == typeof(obcvz))
				xeclo.hjpya(writer, (obcvz)enumObject);
			else if (enumObject.GetType() == typeof(yvwsr))
				kahjn.oydyy(writer, (yvwsr)enumObject);
			else if (enumObject.GetType() == typeof(yaurq))
				mdbqf.achdw(writer, (yaurq)enumObject);
			else if (enumObject.GetType() == typeof(arkuo))
				rwpeg.pcpuh(writer, (arkuo)enumObject);
			else if (enumObject.GetType() == typeof(yhhxu))
				owoer.fbsvm(writer, (yhhxu)enumObject);
			else if (enumObject.GetType() == typeof(lwljo))
				qezal.tdykl(writer, (lwljo)enumObject);
			else if (enumObject.GetType() == typeof(bjnpv))
				sovvz.pfdha(writer, (bjnpv)enumObject);
			else if (enumObject.GetType() == typeof(etzmw))
				cfjff.omvjc(writer, (etzmw)enumObject);
			else if (enumObject.GetType() == typeof(uxfvc))
				qrmrx.ngaru(writer, (uxfvc)enumObject);
			else if (enumObject.GetType() == typeof(zvjls))
				dielx.agkqd(writer, (zvjls)enumObject);
			else if (enumObject.GetType() == typeof(qxgjg))
				drmqb.ahibk(writer, (qxgjg)enumObject);
			else if (enumObject.GetType() == typeof(rwsod))
				luwqq.axulz(writer, (rwsod)enumObject);
			else if (enumObject.GetType() == typeof(akohg))
				kcdfd.cxlvr(writer, (akohg)enumObject);
			else if (enumObject.GetType() == typeof(asmpq))
				zxzjd.mylop(writer, (asmpq)enumObject);
			else if (enumObject.GetType() == typeof(iofja))
				dswbb.umipo(writer, (iofja)enumObject);
			else if (enumObject.GetType() == typeof(rfxxz))
				kokjb.covpa(writer, (rfxxz)enumObject);
			else if (enumObject.GetType() == typeof(mlvre))
				hvdyp.tamoz(writer, (mlvre)enumObject);
			else if (enumObject.GetType() == typeof(bhthd))
				dlsgn.jtmry(writer, (bhthd)enumObject);
			else if (enumObject.GetType() == typeof(awvcs))
				xnhon.inizx(writer, (awvcs)enumObject);
			else if (enumObject.GetType() == typeof(uvngh))
				xaeud.lnqqm(writer, (uvngh)enumObject);
			else if (enumObject.GetType() == typeof(ribjg))
				mwerp.iitto(writer, (ribjg)enumObject);
			else if (enumObject.GetType() == typeof(qiwei))
				eknpl.aykca(writer, (qiwei)enumObject);
			else if (enumObject.GetType() == typeof(qdsuu))
				ajnvn.aeaix(writer, (qdsuu)enumObject);
			else if (enumObject.GetType() == typeof(gvjhf))
				mnelw.aqtmm(writer, (gvjhf)enumObject);
			else if (enumObject.GetType() == typeof(bgglm))
				locym.ekefz(writer, (bgglm)enumObject);
			else if (enumObject.GetType() == typeof(xasyn))
				coaab.nwqgb(writer, (xasyn)enumObject);
			else if (enumObject.GetType() == typeof(ixgox))
				roohh.oaqil(writer, (ixgox)enumObject);
			else if (enumObject.GetType() == typeof(zkuqd))
				sisym.jezgc(writer, (zkuqd)enumObject);
			else if (enumObject.GetType() == typeof(mkavm))
				gthma.pdjoy(writer, (mkavm)enumObject);
			else if (enumObject.GetType() == typeof(tgjpu))
				hdsqb.ouzco(writer, (tgjpu)enumObject);
			else if (enumObject.GetType() == typeof(vumqv))
				cbjjh.rgczg(writer, (vumqv)enumObject);
			else if (enumObject.GetType() == typeof(neifc))
				aaybf.zxajj(writer, (neifc)enumObject);
			else if (enumObject.GetType() == typeof(jajtz))
				yvxce.jogmb(writer, (jajtz)enumObject);
			else if (enumObject.GetType() == typeof(wvedj))
				gnyuk.znpmg(writer, (wvedj)enumObject);
			else if (enumObject.GetType() == typeof(bomck))
				vhwuc.lfhet(writer, (bomck)enumObject);
			else if (enumObject.GetType() == typeof(nwdsb))
				dubcg.thwut(writer, (nwdsb)enumObject);
			else if (enumObject.GetType() == typeof(kvjdt))
				skjrl.ekbef(writer, (kvjdt)enumObject);
			else if (enumObject.GetType() == typeof(dgmum))
				vvniv.idulu(writer, (dgmum)enumObject);
			else if (enumObject.GetType() == typeof(wxtra))
				fepkh.fgebb(writer, (wxtra)enumObject);
			else if (enumObject.GetType() == typeof(ibjry))
				mxcpa.phpke(writer, (ibjry)enumObject);
			else if (enumObject.GetType() == typeof(zvubq))
				cgfsl.bngob(writer, (zvubq)enumObject);
			else if (enumObject.GetType() == typeof(mygrw))
				doqdu.ewvir(writer, (mygrw)enumObject);
			else if (enumObject.GetType() == typeof(zeypo))
				tuslh.hkrzu(writer, (zeypo)enumObject);
			else if (enumObject.GetType() == typeof(nwnau))
				lfnre.larci(writer, (nwnau)enumObject);
			else if (enumObject.GetType() == typeof(sfawp))
				hulzj.znvmn(writer, (sfawp)enumObject);
			else if (enumObject.GetType() == typeof(yvlhv))
				iiygh.nffts(writer, (yvlhv)enumObject);
			else if (enumObject.GetType() == typeof(vqdax))
				ymjfi.yngct(writer, (vqdax)enumObject);
			else if (enumObject.GetType() == typeof(zfjeo))
				wtyhz.rvvna(writer, (zfjeo)enumObject);
			else if (enumObject.GetType() == typeof(tqetb))
				govfq.leuht(writer, (tqetb)enumObject);
			else if (enumObject.GetType() == typeof(yuzmf))
				xzfdr.dwjit(writer, (yuzmf)enumObject);
			else if (enumObject.GetType() == typeof(ztzff))
				jewym.chieo(writer, (ztzff)enumObject);
			else if (enumObject.GetType() == typeof(aumqa))
				kkdar.hyduu(writer, (aumqa)enumObject);
			else if (enumObject.GetType() == typeof(okgbc))
				ckfql.mrxna(writer, (okgbc)enumObject);
			else if (enumObject.GetType() == typeof(uzcyf))
				nlzxf.zyyff(writer, (uzcyf)enumObject);
			else if (enumObject.GetType() == typeof(pwagi))
				ggrgq.ybldp(writer, (pwagi)enumObject);
			else if (enumObject.GetType() == typeof(udshz))
				dbeuh.hggdu(writer, (udshz)enumObject);
			else if (enumObject.GetType() == typeof(hkovd))
				abkhh.yvcck(writer, (hkovd)enumObject);
			else if (enumObject.GetType() == typeof(yoozs))
				gpudr.dcukj(writer, (yoozs)enumObject);
			else if (enumObject.GetType() == typeof(frbrc))
				jgbra.tsymv(writer, (frbrc)enumObject);
			else if (enumObject.GetType() == typeof(eclnu))
				inmlg.zzfjh(writer, (eclnu)enumObject);
			else if (enumObject.GetType() == typeof(jgpww))
				itltw.bfqwa(writer, (jgpww)enumObject);
			else if (enumObject.GetType() == typeof(rhchv))
				omycl.xqpgo(writer, (rhchv)enumObject);
			else if (enumObject.GetType() == typeof(fpiyj))
				jlpea.cwgdk(writer, (fpiyj)enumObject);
			else if (enumObject.GetType() == typeof(daziy))
				xvxsl.uwqse(writer, (daziy)enumObject);
			else if (enumObject.GetType() == typeof(rlrmv))
				iazau.zfrja(writer, (rlrmv)enumObject);
			else if (enumObject.GetType() == typeof(rcuxl))
				fpshr.ccglr(writer, (rcuxl)enumObject);
			else if (enumObject.GetType() == typeof(rbcxn))
				vndvz.piviw(writer, (rbcxn)enumObject);
			else if (enumObject.GetType() == typeof(jrzcu))
				cmfay.tlqgn(writer, (jrzcu)enumObject);
			else if (enumObject.GetType() == typeof(pccjd))
				hsicv.exeiy(writer, (pccjd)enumObject);
			else if (enumObject.GetType() == typeof(zcuce))
				woauj.wugho(writer, (zcuce)enumObject);
			else if (enumObject.GetType() == typeof(anxst))
				rwqbb.btowb(writer, (anxst)enumObject);
			else if (enumObject.GetType() == typeof(kloiv))
				rpcdu.nrpmi(writer, (kloiv)enumObject);
			else if (enumObject.GetType() == typeof(ryeqv))
				jtggo.nrlgw(writer, (ryeqv)enumObject);
			else if (enumObject.GetType() == typeof(qhump))
				vgguz.lxhrm(writer, (qhump)enumObject);
			else if (enumObject.GetType() == typeof(yrevy))
				kgccj.kqebs(writer, (yrevy)enumObject);
			else if (enumObject.GetType() == typeof(tlobj))
				qdmgg.pwzvc(writer, (tlobj)enumObject);
		}
	}
}
