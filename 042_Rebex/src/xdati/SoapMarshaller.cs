/*
 * Writes an enum value to an XmlWriter by finding the helper that matches the value's exact
 * runtime enum type and passing both the writer and the value to it. WriteEnum is one static chain
 * of type tests, and each test pairs one enum type with one static method on another class. The
 * first test that matches makes its call and returns. No state is kept between calls, and only the
 * chosen helper uses the writer, so the caller must position the writer before calling. If no test
 * matches, the value's type is not recognised and the writer is left untouched.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace xdati
{
	// Internal: Soap Marshaller
	internal class SoapMarshaller
	{
		/// <summary>
		/// Takes the enum boxed as System.Enum, so one entry point serves every enum type. A null
		/// value throws NullReferenceException at the first GetType call, before anything is
		/// written. The writer is not checked here, so what happens with a null writer depends on
		/// the helper that receives it.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, Enum value)
		{
			// Compares with == against the exact Type, so only a value whose runtime type is ecegj
			// matches. The underlying number is not consulted, so an undefined member such as
			// (ecegj)999 still takes this branch. Enum types cannot be derived from, so an exact
			// match is the only kind of match possible.
			if (value.GetType() == typeof(ecegj))
			{
				// The cast goes through object, which makes it an unboxing conversion to the
				// concrete enum type. It cannot fail here because the type test above has already
				// proved the runtime type.
				bfjbk.udnvx(writer, (ecegj)(object)value);
					// Returning right after the helper stops the chain at the first match. Each
					// value therefore reaches exactly one helper, even if a type were listed
					// twice.
					return;
			}

			// Example: for a value of type infqe, the test on ecegj fails and this test succeeds.
			// jfsqc.qcdgr then receives the writer and the unboxed infqe, and the method returns
			// without testing any later type.
			if (value.GetType() == typeof(infqe))
			{
				jfsqc.qcdgr(writer, (infqe)(object)value);
					return;
			}

			if (value.GetType() == typeof(uqqgc))
			{
				ckots.idtvh(writer, (uqqgc)(object)value);
					return;
			}

			if (value.GetType() == typeof(ofmwu))
			{
				oyaii.cmsdf(writer, (ofmwu)(object)value);
					return;
			}

			if (value.GetType() == typeof(padqo))
			{
				bvgim.bgosj(writer, (padqo)(object)value);
					return;
			}

			if (value.GetType() == typeof(thnmi))
			{
				qgzle.yatqf(writer, (thnmi)(object)value);
					return;
			}

			if (value.GetType() == typeof(duysa))
			{
				fpkzi.hdoso(writer, (duysa)(object)value);
					return;
			}

			if (value.GetType() == typeof(iizpg))
			{
				qxort.nscjr(writer, (iizpg)(object)value);
					return;
			}

			if (value.GetType() == typeof(zckai))
			{
				twszy.uepvs(writer, (zckai)(object)value);
					return;
			}

			if (value.GetType() == typeof(ihlbj))
			{
				jfiqe.boaom(writer, (ihlbj)(object)value);
					return;
			}

			if (value.GetType() == typeof(yiqlm))
			{
				xllld.jtnkg(writer, (yiqlm)(object)value);
					return;
			}

			if (value.GetType() == typeof(yzepj))
			{
				ufwjd.hjagc(writer, (yzepj)(object)value);
					return;
			}

			if (value.GetType() == typeof(ydgck))
			{
				qfapx.iwvml(writer, (ydgck)(object)value);
					return;
			}

			if (value.GetType() == typeof(hocry))
			{
				rqlcg.ftabj(writer, (hocry)(object)value);
					return;
			}

			if (value.GetType() == typeof(tbxqm))
			{
				niduf.ddnto(writer, (tbxqm)(object)value);
					return;
			}

			if (value.GetType() == typeof(oxdpt))
			{
				lvoln.jhhnd(writer, (oxdpt)(object)value);
					return;
			}

			if (value.GetType() == typeof(hwvey))
			{
				rexec.avwng(writer, (hwvey)(object)value);
					return;
			}

			if (value.GetType() == typeof(omwdi))
			{
				eqqtd.vtyjs(writer, (omwdi)(object)value);
					return;
			}

			if (value.GetType() == typeof(swnrk))
			{
				qxwye.gngzn(writer, (swnrk)(object)value);
					return;
			}

			// This type gets no special handling. The test is on its exact type, and the unboxed
			// SensitivityChoicesType goes to ncnlt.knsmu like every other value.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				ncnlt.knsmu(writer, (SensitivityChoicesType)(object)value);
					return;
			}

			if (value.GetType() == typeof(mzjxi))
			{
				hfyzs.qsrea(writer, (mzjxi)(object)value);
					return;
			}

			if (value.GetType() == typeof(wwova))
			{
				ghhsx.xbldl(writer, (wwova)(object)value);
					return;
			}

			if (value.GetType() == typeof(wxvpy))
			{
				jsriz.kbzul(writer, (wxvpy)(object)value);
					return;
			}

			if (value.GetType() == typeof(grqqf))
			{
				wdthw.bfgbh(writer, (grqqf)(object)value);
					return;
			}

			if (value.GetType() == typeof(hkzks))
			{
				fzaqn.jagkf(writer, (hkzks)(object)value);
					return;
			}

			if (value.GetType() == typeof(qijvx))
			{
				nopts.ptssz(writer, (qijvx)(object)value);
					return;
			}

			if (value.GetType() == typeof(njqgb))
			{
				ubtlk.pduew(writer, (njqgb)(object)value);
					return;
			}

			if (value.GetType() == typeof(vatvf))
			{
				vrtel.pbhuc(writer, (vatvf)(object)value);
					return;
			}

			if (value.GetType() == typeof(uqycb))
			{
				fvftl.dmkkm(writer, (uqycb)(object)value);
					return;
			}

			if (value.GetType() == typeof(crpsf))
			{
				vgorg.menea(writer, (crpsf)(object)value);
					return;
			}

			if (value.GetType() == typeof(iaemk))
			{
				pqbxt.vkjey(writer, (iaemk)(object)value);
					return;
			}

			if (value.GetType() == typeof(okltf))
			{
				mzimp.fpqyg(writer, (okltf)(object)value);
					return;
			}

			if (value.GetType() == typeof(zdvwr))
			{
				rhkot.fetbn(writer, (zdvwr)(object)value);
					return;
			}

			if (value.GetType() == typeof(hpzeb))
			{
				dzkyp.dpgge(writer, (hpzeb)(object)value);
					return;
			}

			if (value.GetType() == typeof(javiq))
			{
				yzcln.onjxr(writer, (javiq)(object)value);
					return;
			}

			if (value.GetType() == typeof(lbhwr))
			{
				jipfc.luzxv(writer, (lbhwr)(object)value);
					return;
			}

			if (value.GetType() == typeof(pmofe))
			{
				mirel.mcxgz(writer, (pmofe)(object)value);
					return;
			}

			if (value.GetType() == typeof(ddglu))
			{
				prxyn.nlvef(writer, (ddglu)(object)value);
					return;
			}

			if (value.GetType() == typeof(aiaxv))
			{
				brzzx.jcpxw(writer, (aiaxv)(object)value);
					return;
			}

			if (value.GetType() == typeof(mggos))
			{
				knzlc.rpqzm(writer, (mggos)(object)value);
					return;
			}

			if (value.GetType() == typeof(wdwdp))
			{
				voafp.vsdnl(writer, (wdwdp)(object)value);
					return;
			}

			if (value.GetType() == typeof(jdhuw))
			{
				nlhcj.perxq(writer, (jdhuw)(object)value);
					return;
			}

			if (value.GetType() == typeof(alccu))
			{
				mojan.pswxk(writer, (alccu)(object)value);
					return;
			}

			if (value.GetType() == typeof(nmhfq))
			{
				epjuv.ppmmg(writer, (nmhfq)(object)value);
					return;
			}

			// Each helper receives the same writer instance the caller passed. Nothing is written
			// here before or after the helper call, so any elements that wrap the value must come
			// from the helper or the caller.
			if (value.GetType() == typeof(upqhg))
			{
				rmdso.vtacx(writer, (upqhg)(object)value);
					return;
			}

			if (value.GetType() == typeof(eumoz))
			{
				iqpgt.nagfn(writer, (eumoz)(object)value);
					return;
			}

			if (value.GetType() == typeof(qhngo))
			{
				dgufd.uylna(writer, (qhngo)(object)value);
					return;
			}

			if (value.GetType() == typeof(ghyon))
			{
				ewidb.dapzz(writer, (ghyon)(object)value);
					return;
			}

			if (value.GetType() == typeof(ymlam))
			{
				immzh.yjcfu(writer, (ymlam)(object)value);
					return;
			}

			if (value.GetType() == typeof(lzpvi))
			{
				mldcw.japti(writer, (lzpvi)(object)value);
					return;
			}

			if (value.GetType() == typeof(lgbah))
			{
				lqbln.yqqog(writer, (lgbah)(object)value);
					return;
			}

			if (value.GetType() == typeof(zzxrn))
			{
				kdqlk.uizxe(writer, (zzxrn)(object)value);
					return;
			}

			if (value.GetType() == typeof(tugfn))
			{
				fwtva.upkng(writer, (tugfn)(object)value);
					return;
			}

			if (value.GetType() == typeof(zgzue))
			{
				oxjfp.ubbqc(writer, (zgzue)(object)value);
					return;
			}

			if (value.GetType() == typeof(digwn))
			{
				kycpk.hawgg(writer, (digwn)(object)value);
					return;
			}

			if (value.GetType() == typeof(zgfle))
			{
				kbyyb.rjzat(writer, (zgfle)(object)value);
					return;
			}

			if (value.GetType() == typeof(yygdl))
			{
				tfcjp.ocnyp(writer, (yygdl)(object)value);
					return;
			}

			if (value.GetType() == typeof(skwbu))
			{
				umppr.ctxmy(writer, (skwbu)(object)value);
					return;
			}

			if (value.GetType() == typeof(skzpm))
			{
				aneyw.vwfql(writer, (skzpm)(object)value);
					return;
			}

			if (value.GetType() == typeof(erqyn))
			{
				abnjn.dmkcm(writer, (erqyn)(object)value);
					return;
			}

			if (value.GetType() == typeof(witlw))
			{
				myfft.xcsln(writer, (witlw)(object)value);
					return;
			}

			if (value.GetType() == typeof(lgvko))
			{
				docbu.anjke(writer, (lgvko)(object)value);
					return;
			}

			if (value.GetType() == typeof(phkfl))
			{
				nkdim.wwgtt(writer, (phkfl)(object)value);
					return;
			}

			if (value.GetType() == typeof(qfmdk))
			{
				krngb.pbllj(writer, (qfmdk)(object)value);
					return;
			}

			// The order of the tests never changes which helper runs, because a value has one
			// runtime type and only the test for that exact type can pass. The order only decides
			// how many comparisons happen first, so a type near the end of the chain is compared
			// against every type above it.
			if (value.GetType() == typeof(svxyu))
			{
				tizok.eeklb(writer, (svxyu)(object)value);
					return;
			}

			if (value.GetType() == typeof(laoup))
			{
				razbb.navhm(writer, (laoup)(object)value);
					return;
			}

			if (value.GetType() == typeof(dltle))
			{
				rimlr.hrzwj(writer, (dltle)(object)value);
					return;
			}

			if (value.GetType() == typeof(pbewe))
			{
				wiuuf.etunr(writer, (pbewe)(object)value);
					return;
			}

			if (value.GetType() == typeof(dmqpi))
			{
				qmjpf.cnxza(writer, (dmqpi)(object)value);
					return;
			}

			if (value.GetType() == typeof(ulngz))
			{
				retub.ztgow(writer, (ulngz)(object)value);
					return;
			}

			if (value.GetType() == typeof(jizty))
			{
				iivxj.orzsq(writer, (jizty)(object)value);
					return;
			}

			if (value.GetType() == typeof(jztko))
			{
				hgztj.srrvv(writer, (jztko)(object)value);
					return;
			}

			if (value.GetType() == typeof(zgnyj))
			{
				bhkqe.xveee(writer, (zgnyj)(object)value);
					return;
			}

			if (value.GetType() == typeof(tfnfz))
			{
				mubgq.zxhbs(writer, (tfnfz)(object)value);
					return;
			}

			if (value.GetType() == typeof(wghqs))
			{
				tsuqy.jkbup(writer, (wghqs)(object)value);
					return;
			}

			if (value.GetType() == typeof(vahka))
			{
				cqdwa.ujctv(writer, (vahka)(object)value);
					return;
			}

			if (value.GetType() == typeof(mjapi))
			{
				ztofg.wipih(writer, (mjapi)(object)value);
					return;
			}

			if (value.GetType() == typeof(bonvu))
			{
				oxhtx.gzijq(writer, (bonvu)(object)value);
					return;
			}

			if (value.GetType() == typeof(nxckf))
			{
				jswvb.vzkde(writer, (nxckf)(object)value);
					return;
			}

			if (value.GetType() == typeof(zimvl))
			{
				pcgda.lveor(writer, (zimvl)(object)value);
					return;
			}

			if (value.GetType() == typeof(vhzli))
			{
				hioob.phxvd(writer, (vhzli)(object)value);
					return;
			}

			if (value.GetType() == typeof(pdida))
			{
				tcere.eebbx(writer, (pdida)(object)value);
					return;
			}

			if (value.GetType() == typeof(vnwnj))
			{
				xrbfu.uooeo(writer, (vnwnj)(object)value);
					return;
			}

			if (value.GetType() == typeof(osvoo))
			{
				pbkwo.civkf(writer, (osvoo)(object)value);
					return;
			}

			if (value.GetType() == typeof(wtodx))
			{
				kwsmy.olaxd(writer, (wtodx)(object)value);
					return;
			}

			if (value.GetType() == typeof(getzm))
			{
				uiuuw.viwse(writer, (getzm)(object)value);
					return;
			}

			if (value.GetType() == typeof(iwoum))
			{
				pttpq.egjim(writer, (iwoum)(object)value);
					return;
			}

			if (value.GetType() == typeof(egkdz))
			{
				zbiqu.mdrqv(writer, (egkdz)(object)value);
					return;
			}

			if (value.GetType() == typeof(viipw))
			{
				ztyco.ceuky(writer, (viipw)(object)value);
					return;
			}

			if (value.GetType() == typeof(epuin))
			{
				rakvg.txbot(writer, (epuin)(object)value);
					return;
			}

			// A nullable enum passed in arrives either boxed as its plain enum type or as null.
			// Because of that, no Nullable type needs a test of its own, and a null nullable fails
			// at the first GetType like any other null.
			if (value.GetType() == typeof(ynclg))
			{
				rzyzi.wjgov(writer, (ynclg)(object)value);
					return;
			}

			if (value.GetType() == typeof(jqgog))
			{
				jmzgr.xuled(writer, (jqgog)(object)value);
					return;
			}

			if (value.GetType() == typeof(powag))
			{
				olrma.hkowq(writer, (powag)(object)value);
					return;
			}

			if (value.GetType() == typeof(vrvtg))
			{
				snudc.lkugl(writer, (vrvtg)(object)value);
					return;
			}

			if (value.GetType() == typeof(gwlfv))
			{
				bkuiq.wnwhm(writer, (gwlfv)(object)value);
					return;
			}

			if (value.GetType() == typeof(jfnnb))
			{
				gmgub.gzqff(writer, (jfnnb)(object)value);
					return;
			}

			if (value.GetType() == typeof(xdcco))
			{
				mkbjr.gtlfy(writer, (xdcco)(object)value);
					return;
			}

			if (value.GetType() == typeof(wsepy))
			{
				klpnu.captu(writer, (wsepy)(object)value);
					return;
			}

			if (value.GetType() == typeof(ztcur))
			{
				cckpa.cixle(writer, (ztcur)(object)value);
					return;
			}

			if (value.GetType() == typeof(neqbc))
			{
				vhqmf.klaat(writer, (neqbc)(object)value);
					return;
			}

			if (value.GetType() == typeof(uexyp))
			{
				kkrfj.sjhkq(writer, (uexyp)(object)value);
					return;
			}

			if (value.GetType() == typeof(lnrvi))
			{
				pamqt.wmvgw(writer, (lnrvi)(object)value);
					return;
			}

			if (value.GetType() == typeof(vrkst))
			{
				aaski.apklk(writer, (vrkst)(object)value);
					return;
			}

			if (value.GetType() == typeof(wipkw))
			{
				hqvpu.eujxi(writer, (wipkw)(object)value);
					return;
			}

			if (value.GetType() == typeof(kfhjw))
			{
				uozmr.sdxvi(writer, (kfhjw)(object)value);
					return;
			}

			if (value.GetType() == typeof(gcjxf))
			{
				djfuk.cikkn(writer, (gcjxf)(object)value);
					return;
			}

			if (value.GetType() == typeof(glfuq))
			{
				xhjkl.ozogc(writer, (glfuq)(object)value);
					return;
			}

			if (value.GetType() == typeof(bnvax))
			{
				qmcga.oletg(writer, (bnvax)(object)value);
					return;
			}

			// The underlying integral type of each enum, whether int, byte, long or another, has
			// no part in the match, since only Type objects are compared. Two enums with identical
			// members and values still go to different helpers if their types differ.
			if (value.GetType() == typeof(vcnsv))
			{
				lysex.kskdz(writer, (vcnsv)(object)value);
					return;
			}

			if (value.GetType() == typeof(gcryk))
			{
				lchfk.coreg(writer, (gcryk)(object)value);
					return;
			}

			if (value.GetType() == typeof(bkict))
			{
				ckcwd.uhqqu(writer, (bkict)(object)value);
					return;
			}

			if (value.GetType() == typeof(nixfs))
			{
				tdwgl.bgzdg(writer, (nixfs)(object)value);
					return;
			}

			if (value.GetType() == typeof(vdhkg))
			{
				edsqv.szyrk(writer, (vdhkg)(object)value);
					return;
			}

			if (value.GetType() == typeof(bwsgm))
			{
				lqkqq.ajpah(writer, (bwsgm)(object)value);
					return;
			}

			if (value.GetType() == typeof(rvkvl))
			{
				zavnn.lndxd(writer, (rvkvl)(object)value);
					return;
			}

			if (value.GetType() == typeof(dakwu))
			{
				nvzza.ujpbi(writer, (dakwu)(object)value);
					return;
			}

			if (value.GetType() == typeof(zrnvb))
			{
				kmdnz.hczhh(writer, (zrnvb)(object)value);
					return;
			}

			if (value.GetType() == typeof(zcotp))
			{
				burwr.qlpjm(writer, (zcotp)(object)value);
					return;
			}

			if (value.GetType() == typeof(qxprl))
			{
				vskzh.eafip(writer, (qxprl)(object)value);
					return;
			}

			if (value.GetType() == typeof(djuco))
			{
				sqoke.uwczh(writer, (djuco)(object)value);
					return;
			}

			if (value.GetType() == typeof(tinod))
			{
				wxhyj.wrrno(writer, (tinod)(object)value);
					return;
			}

			if (value.GetType() == typeof(gpmxd))
			{
				gzpts.exbya(writer, (gpmxd)(object)value);
					return;
			}

			if (value.GetType() == typeof(ygqfc))
			{
				wgcsk.nztxj(writer, (ygqfc)(object)value);
					return;
			}

			if (value.GetType() == typeof(yzmdl))
			{
				hscch.rgppg(writer, (yzmdl)(object)value);
					return;
			}

			if (value.GetType() == typeof(visij))
			{
				gxhld.xlcaw(writer, (visij)(object)value);
					return;
			}

			if (value.GetType() == typeof(kmwwv))
			{
				fwvri.coilb(writer, (kmwwv)(object)value);
					return;
			}

			// A new enum type is handled by adding one more test-and-call pair anywhere in the
			// chain, with the cast and the return kept together as in the other branches. Until
			// such a pair exists, values of that type pass through every test and are skipped.
			if (value.GetType() == typeof(tbksp))
			{
				ybfbk.vdeuj(writer, (tbksp)(object)value);
					return;
			}

			// This is the last test in the chain. If it also fails, control falls out of the
			// method with nothing written and no exception, so a caller cannot tell a skipped
			// value from a written one by the return alone.
			if (value.GetType() == typeof(bekgc))
			{
				cqbat.dgdyk(writer, (bekgc)(object)value);
					return;
			}
		}
	}

}
