/*
 * Routes a boxed enum value to a type-specific static method and passes the same XmlWriter along.
 * WriteEnum compares the value's exact runtime type against a fixed sequence of enum types, one at
 * a time. On the first match it unboxes the value to that enum type and calls the paired method on
 * a companion type. WriteEnum writes nothing itself, so the writer's position and any open element
 * are whatever the caller left. No state is kept between calls, and a value whose type is not in
 * the sequence produces no output and no error.
 */
using System;
using System.Xml;

namespace tvgfa
{
	/// <summary>
	/// Has no fields, so calls share nothing through this class; the only shared object is the
	/// XmlWriter the caller passes in.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// writer is forwarded untouched to the chosen method and is not flushed or closed here.
		/// value must not be null, because the first test calls value.GetType(), which throws
		/// NullReferenceException on a null reference before any branch runs. A boxed nullable enum
		/// that holds a value arrives boxed as its underlying enum, so it takes the same branch as
		/// the plain enum.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Each test is an exact Type equality, so only the value's own enum type matches. The
			// tests run top to bottom and stop at the first hit. A value whose type sits near the
			// end therefore pays for every earlier GetType call and comparison. Moving a type
			// higher in the chain shortens its path without changing which method is called.
			if (value.GetType() == typeof(akapw))
			{
				// The cast first views the Enum reference as object and then unboxes it to the
				// enum type just tested. Because the test above matched that exact type, this
				// unboxing cannot raise InvalidCastException. The numeric value is passed as is,
				// so a combined or undefined value reaches the companion method unchanged, and
				// that method decides how to handle it.
				wkbbw.oxkuv(writer, (akapw)(object)value);
			}
			else if (value.GetType() == typeof(xysrs))
			{
				// Every branch below keeps this shape: test the exact type, unbox, then forward
				// the writer and the value to the paired static method. To change how one enum is
				// written, edit its companion method rather than this chain.
				tzktp.ffyfb(writer, (xysrs)(object)value);
			}
			else if (value.GetType() == typeof(qnzgt))
			{
				gdfsi.uaaal(writer, (qnzgt)(object)value);
			}
			else if (value.GetType() == typeof(dwqak))
			{
				doeab.rmiit(writer, (dwqak)(object)value);
			}
			else if (value.GetType() == typeof(vxcar))
			{
				uuahf.igrfu(writer, (vxcar)(object)value);
			}
			else if (value.GetType() == typeof(omzrw))
			{
				yulka.hefam(writer, (omzrw)(object)value);
			}
			else if (value.GetType() == typeof(iciql))
			{
				fsbhm.kwpsr(writer, (iciql)(object)value);
			}
			else if (value.GetType() == typeof(afcdl))
			{
				tyyad.hxzgb(writer, (afcdl)(object)value);
			}
			else if (value.GetType() == typeof(ipqtv))
			{
				bhfeg.lcmrw(writer, (ipqtv)(object)value);
			}
			else if (value.GetType() == typeof(xreah))
			{
				sajoa.agwyc(writer, (xreah)(object)value);
			}
			else if (value.GetType() == typeof(bdaxe))
			{
				evscs.wcvkx(writer, (bdaxe)(object)value);
			}
			else if (value.GetType() == typeof(tocxc))
			{
				zjzwb.gxbdl(writer, (tocxc)(object)value);
			}
			else if (value.GetType() == typeof(bjhqr))
			{
				xvrov.vghlo(writer, (bjhqr)(object)value);
			}
			else if (value.GetType() == typeof(ghfzp))
			{
				zfcvm.ueejh(writer, (ghfzp)(object)value);
			}
			else if (value.GetType() == typeof(iqbys))
			{
				madmt.ihdrm(writer, (iqbys)(object)value);
			}
			else if (value.GetType() == typeof(kntcs))
			{
				mesxi.nqmja(writer, (kntcs)(object)value);
			}
			else if (value.GetType() == typeof(liqiy))
			{
				zqnpc.tkriv(writer, (liqiy)(object)value);
			}
			else if (value.GetType() == typeof(zumuo))
			{
				knicp.abqpi(writer, (zumuo)(object)value);
			}
			else if (value.GetType() == typeof(ilrwv))
			{
				khmqw.dgmud(writer, (ilrwv)(object)value);
			}
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This branch names its enum type with a fully qualified name because the type is
				// declared outside the tvgfa namespace and the file has no using directive for
				// that namespace. Otherwise it is handled exactly like its neighbours.
				aolra.bvdxe(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (value.GetType() == typeof(lmssw))
			{
				gfqsp.yeqpm(writer, (lmssw)(object)value);
			}
			else if (value.GetType() == typeof(zwdno))
			{
				wzptg.bwisl(writer, (zwdno)(object)value);
			}
			else if (value.GetType() == typeof(vhwhw))
			{
				vvmoq.uddxp(writer, (vhwhw)(object)value);
			}
			else if (value.GetType() == typeof(vmihc))
			{
				rxjwr.jquln(writer, (vmihc)(object)value);
			}
			else if (value.GetType() == typeof(xanfj))
			{
				jvgpb.fvmbk(writer, (xanfj)(object)value);
			}
			else if (value.GetType() == typeof(alpiw))
			{
				lpenl.extdt(writer, (alpiw)(object)value);
			}
			else if (value.GetType() == typeof(vuxnd))
			{
				kfqgi.rxgld(writer, (vuxnd)(object)value);
			}
			else if (value.GetType() == typeof(futlm))
			{
				xrmgj.xgphn(writer, (futlm)(object)value);
			}
			else if (value.GetType() == typeof(emyna))
			{
				nmjru.kqyct(writer, (emyna)(object)value);
			}
			else if (value.GetType() == typeof(xfvxh))
			{
				ecajk.ixran(writer, (xfvxh)(object)value);
			}
			else if (value.GetType() == typeof(cesyh))
			{
				kkrzo.zesxw(writer, (cesyh)(object)value);
			}
			else if (value.GetType() == typeof(zakxw))
			{
				jinww.xndor(writer, (zakxw)(object)value);
			}
			else if (value.GetType() == typeof(lgsjq))
			{
				qlfmo.lzzuv(writer, (lgsjq)(object)value);
			}
			else if (value.GetType() == typeof(anzmd))
			{
				zcrxr.nzdzu(writer, (anzmd)(object)value);
			}
			else if (value.GetType() == typeof(bdcwt))
			{
				cpumo.huvqh(writer, (bdcwt)(object)value);
			}
			else if (value.GetType() == typeof(sjjsp))
			{
				poser.qlmrl(writer, (sjjsp)(object)value);
			}
			else if (value.GetType() == typeof(eybau))
			{
				qkaxw.dgwgv(writer, (eybau)(object)value);
			}
			else if (value.GetType() == typeof(iuoir))
			{
				yozre.hxjuk(writer, (iuoir)(object)value);
			}
			else if (value.GetType() == typeof(fizua))
			{
				vvjhb.qoqwh(writer, (fizua)(object)value);
			}
			else if (value.GetType() == typeof(atkbg))
			{
				ggzdy.bzexx(writer, (atkbg)(object)value);
			}
			else if (value.GetType() == typeof(glhtt))
			{
				zsrzb.dvman(writer, (glhtt)(object)value);
			}
			else if (value.GetType() == typeof(usjgv))
			{
				kkbme.qesaa(writer, (usjgv)(object)value);
			}
			else if (value.GetType() == typeof(vykyh))
			{
				srcqo.dtvrq(writer, (vykyh)(object)value);
			}
			else if (value.GetType() == typeof(swtpg))
			{
				drkte.qfwyh(writer, (swtpg)(object)value);
			}
			else if (value.GetType() == typeof(czmjr))
			{
				nnecx.loxvk(writer, (czmjr)(object)value);
			}
			else if (value.GetType() == typeof(syrwq))
			{
				ixzdw.hifpq(writer, (syrwq)(object)value);
			}
			else if (value.GetType() == typeof(srpen))
			{
				vezen.mzyny(writer, (srpen)(object)value);
			}
			else if (value.GetType() == typeof(bjjxd))
			{
				flydc.lpjzn(writer, (bjjxd)(object)value);
			}
			else if (value.GetType() == typeof(ojtkv))
			{
				lzzjv.aoyft(writer, (ojtkv)(object)value);
			}
			else if (value.GetType() == typeof(jyuhh))
			{
				aevup.qejnn(writer, (jyuhh)(object)value);
			}
			else if (value.GetType() == typeof(drjfj))
			{
				uqlde.sznxv(writer, (drjfj)(object)value);
			}
			else if (value.GetType() == typeof(aaxud))
			{
				bdwlz.chppu(writer, (aaxud)(object)value);
			}
			else if (value.GetType() == typeof(phrmd))
			{
				enets.ipaac(writer, (phrmd)(object)value);
			}
			else if (value.GetType() == typeof(wokli))
			{
				wtzmm.tktnh(writer, (wokli)(object)value);
			}
			else if (value.GetType() == typeof(wqisq))
			{
				bgmog.pnann(writer, (wqisq)(object)value);
			}
			else if (value.GetType() == typeof(aknkg))
			{
				ugidy.outsr(writer, (aknkg)(object)value);
			}
			else if (value.GetType() == typeof(enapi))
			{
				slvog.rbbat(writer, (enapi)(object)value);
			}
			else if (value.GetType() == typeof(vheyp))
			{
				ifdkq.fnmbp(writer, (vheyp)(object)value);
			}
			else if (value.GetType() == typeof(omxcd))
			{
				ogxds.sztaz(writer, (omxcd)(object)value);
			}
			else if (value.GetType() == typeof(ozflz))
			{
				qanmf.pztit(writer, (ozflz)(object)value);
			}
			else if (value.GetType() == typeof(gqwyx))
			{
				uyeag.twtuc(writer, (gqwyx)(object)value);
			}
			else if (value.GetType() == typeof(lzvno))
			{
				fzjjp.hfoyf(writer, (lzvno)(object)value);
			}
			else if (value.GetType() == typeof(ktwqf))
			{
				// GetType and typeof return the same Type object for the same loaded type, so each
				// == here amounts to a cheap reference comparison rather than a name match.
				wwnhu.aknjp(writer, (ktwqf)(object)value);
			}
			else if (value.GetType() == typeof(madgb))
			{
				ujslf.punmh(writer, (madgb)(object)value);
			}
			else if (value.GetType() == typeof(brrly))
			{
				verue.mznur(writer, (brrly)(object)value);
			}
			else if (value.GetType() == typeof(fayuf))
			{
				kqkus.zjrpj(writer, (fayuf)(object)value);
			}
			else if (value.GetType() == typeof(rkbxt))
			{
				pjlkf.hrhem(writer, (rkbxt)(object)value);
			}
			else if (value.GetType() == typeof(fsybj))
			{
				iryyn.lwuze(writer, (fsybj)(object)value);
			}
			else if (value.GetType() == typeof(rvaga))
			{
				bpwvv.plsrj(writer, (rvaga)(object)value);
			}
			else if (value.GetType() == typeof(gkxrk))
			{
				epxxr.unryc(writer, (gkxrk)(object)value);
			}
			else if (value.GetType() == typeof(tkqqu))
			{
				myqgr.mtecd(writer, (tkqqu)(object)value);
			}
			else if (value.GetType() == typeof(egdtj))
			{
				otznn.szgqh(writer, (egdtj)(object)value);
			}
			else if (value.GetType() == typeof(iixjg))
			{
				ggozt.rtuub(writer, (iixjg)(object)value);
			}
			else if (value.GetType() == typeof(dgqff))
			{
				ulxem.gnqkk(writer, (dgqff)(object)value);
			}
			else if (value.GetType() == typeof(sdmee))
			{
				mltmp.orrzj(writer, (sdmee)(object)value);
			}
			else if (value.GetType() == typeof(dpvci))
			{
				// value.GetType() is evaluated again in every condition, but it returns the same
				// Type each time for a given value. The repeated calls affect only speed, never
				// which branch is taken.
				eukxh.pivsu(writer, (dpvci)(object)value);
			}
			else if (value.GetType() == typeof(gkyuf))
			{
				rubee.gonjh(writer, (gkyuf)(object)value);
			}
			else if (value.GetType() == typeof(ofaje))
			{
				wkryw.rtjjf(writer, (ofaje)(object)value);
			}
			else if (value.GetType() == typeof(udtdb))
			{
				psedn.cvtgu(writer, (udtdb)(object)value);
			}
			else if (value.GetType() == typeof(auhoe))
			{
				riatp.fhgrx(writer, (auhoe)(object)value);
			}
			else if (value.GetType() == typeof(rkbne))
			{
				wsfla.frjlp(writer, (rkbne)(object)value);
			}
			else if (value.GetType() == typeof(vwibt))
			{
				qqutn.btkei(writer, (vwibt)(object)value);
			}
			else if (value.GetType() == typeof(qtsvb))
			{
				dydxm.mlxrf(writer, (qtsvb)(object)value);
			}
			else if (value.GetType() == typeof(ffivc))
			{
				mfoww.lyjoi(writer, (ffivc)(object)value);
			}
			else if (value.GetType() == typeof(crwxx))
			{
				dltwi.krvvw(writer, (crwxx)(object)value);
			}
			else if (value.GetType() == typeof(xdmsy))
			{
				tivqv.wzxcw(writer, (xdmsy)(object)value);
			}
			else if (value.GetType() == typeof(tzlbe))
			{
				vcjbu.nwqsg(writer, (tzlbe)(object)value);
			}
			else if (value.GetType() == typeof(sdure))
			{
				auevo.xlqwb(writer, (sdure)(object)value);
			}
			else if (value.GetType() == typeof(rffou))
			{
				kkuxi.gjqhr(writer, (rffou)(object)value);
			}
			else if (value.GetType() == typeof(vsgpj))
			{
				vscty.euwqb(writer, (vsgpj)(object)value);
			}
			else if (value.GetType() == typeof(rvxvw))
			{
				nycsq.rrled(writer, (rvxvw)(object)value);
			}
			else if (value.GetType() == typeof(khdoe))
			{
				spuxr.swzcc(writer, (khdoe)(object)value);
			}
			else if (value.GetType() == typeof(adiho))
			{
				hxhpk.kblld(writer, (adiho)(object)value);
			}
			else if (value.GetType() == typeof(htprm))
			{
				hghbs.hepxn(writer, (htprm)(object)value);
			}
			else if (value.GetType() == typeof(cupsp))
			{
				ugfgw.mykph(writer, (cupsp)(object)value);
			}
			else if (value.GetType() == typeof(cthdl))
			{
				iaafo.mkseh(writer, (cthdl)(object)value);
			}
			else if (value.GetType() == typeof(estwy))
			{
				rmppy.ftnhe(writer, (estwy)(object)value);
			}
			else if (value.GetType() == typeof(yimgv))
			{
				// No branch catches exceptions, so whatever a companion method throws, including
				// errors raised by the writer, propagates straight to the caller of WriteEnum.
				wnduw.orlmj(writer, (yimgv)(object)value);
			}
			else if (value.GetType() == typeof(zkwfj))
			{
				cycrj.eoizj(writer, (zkwfj)(object)value);
			}
			else if (value.GetType() == typeof(sapys))
			{
				gifve.mvour(writer, (sapys)(object)value);
			}
			else if (value.GetType() == typeof(wlriu))
			{
				rbxdv.kfquq(writer, (wlriu)(object)value);
			}
			else if (value.GetType() == typeof(fblph))
			{
				kevru.mdnqg(writer, (fblph)(object)value);
			}
			else if (value.GetType() == typeof(dylzk))
			{
				sllpc.sudoa(writer, (dylzk)(object)value);
			}
			else if (value.GetType() == typeof(qeuai))
			{
				zzriq.rstly(writer, (qeuai)(object)value);
			}
			else if (value.GetType() == typeof(dkhjh))
			{
				bglzd.dznvs(writer, (dkhjh)(object)value);
			}
			else if (value.GetType() == typeof(huruq))
			{
				pvear.blmty(writer, (huruq)(object)value);
			}
			else if (value.GetType() == typeof(blsuf))
			{
				cxkaf.srpeq(writer, (blsuf)(object)value);
			}
			else if (value.GetType() == typeof(iguiu))
			{
				sobyf.jklwp(writer, (iguiu)(object)value);
			}
			else if (value.GetType() == typeof(cvsde))
			{
				hicdy.wfmse(writer, (cvsde)(object)value);
			}
			else if (value.GetType() == typeof(ramdl))
			{
				tybvx.rsqdi(writer, (ramdl)(object)value);
			}
			else if (value.GetType() == typeof(cfkbb))
			{
				cvjhw.nbqut(writer, (cfkbb)(object)value);
			}
			else if (value.GetType() == typeof(mlqwx))
			{
				kswyk.fuomu(writer, (mlqwx)(object)value);
			}
			else if (value.GetType() == typeof(axobf))
			{
				vcggd.bxtrn(writer, (axobf)(object)value);
			}
			else if (value.GetType() == typeof(fphqh))
			{
				// For example, with a value of type fphqh, every test listed above fails and this
				// one matches. The value is unboxed to fphqh and gvsny.lpsyn receives the writer
				// and that value; no later test is evaluated.
				gvsny.lpsyn(writer, (fphqh)(object)value);
			}
			else if (value.GetType() == typeof(cytrs))
			{
				uslbn.peypz(writer, (cytrs)(object)value);
			}
			else if (value.GetType() == typeof(tnmkm))
			{
				uomzb.ljuvi(writer, (tnmkm)(object)value);
			}
			else if (value.GetType() == typeof(ravfk))
			{
				mcypt.vpjwt(writer, (ravfk)(object)value);
			}
			else if (value.GetType() == typeof(vemgb))
			{
				zsext.xkaov(writer, (vemgb)(object)value);
			}
			else if (value.GetType() == typeof(rtnuh))
			{
				mqlua.oiupu(writer, (rtnuh)(object)value);
			}
			else if (value.GetType() == typeof(rcktf))
			{
				oeasb.eybxb(writer, (rcktf)(object)value);
			}
			else if (value.GetType() == typeof(enfid))
			{
				ereit.cskse(writer, (enfid)(object)value);
			}
			else if (value.GetType() == typeof(vyqhs))
			{
				cuhxb.zdkqu(writer, (vyqhs)(object)value);
			}
			else if (value.GetType() == typeof(uhqfq))
			{
				yrqnf.rntkr(writer, (uhqfq)(object)value);
			}
			else if (value.GetType() == typeof(oxkmp))
			{
				hzvyf.xfgld(writer, (oxkmp)(object)value);
			}
			else if (value.GetType() == typeof(nttsa))
			{
				lvbbw.gcsir(writer, (nttsa)(object)value);
			}
			else if (value.GetType() == typeof(jidcv))
			{
				zvlzx.sagnq(writer, (jidcv)(object)value);
			}
			else if (value.GetType() == typeof(pqaca))
			{
				llrcw.misha(writer, (pqaca)(object)value);
			}
			else if (value.GetType() == typeof(qliir))
			{
				// This is the last branch. A value of any enum type not tested in this chain skips
				// every branch, and the method returns with nothing written and no exception. A
				// type missing from the chain therefore shows up only as absent output.
				kvlyw.cgcts(writer, (qliir)(object)value);
			}
		}
	}
}
