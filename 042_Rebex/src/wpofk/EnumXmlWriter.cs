/*
 * Sends a boxed enum value to the static writer method that handles its exact enum type, so a
 * caller holding only a System.Enum can emit it to an XmlWriter. WriteEnum checks the value's
 * runtime type against 128 enum types, one after another. On the first match it unboxes the value,
 * passes it with the same XmlWriter to a static method on another class, and returns. The class
 * keeps no state, and all output goes through the caller's XmlWriter, in whatever state the chosen
 * writer leaves it. A value whose type is not in the chain produces no output and no error.
 */
using System;
using System.Xml;

namespace wpofk {
	/// <summary>
	/// Declares no fields and a single static method, so there is no instance to create or share.
	/// Concurrent calls interact only through the XmlWriter each caller passes in.
	/// </summary>
	internal class EnumXmlWriter {
		/// <summary>
		/// The value must not be null: the first test calls value.GetType() before anything else,
		/// which would throw NullReferenceException. The xmlWriter is not checked here and is
		/// handed unchanged to whichever writer is chosen. The tests use exact Type equality rather
		/// than "is" checks, which is enough because no type can derive from an enum. In the worst
		/// case there is one GetType call and one comparison per branch, so a value of the final
		/// type passes through all 128 tests before it is written.
		/// </summary>
		public static void WriteEnum(XmlWriter xmlWriter, Enum value) {
			// Every branch follows the same three steps: compare the exact runtime type, unbox and
			// call the matching writer, then return. The return is what stops the chain. Without
			// it, control would continue through the later comparisons, and if the same type were
			// listed again further down, the value would be written a second time.
			if (value.GetType() == typeof(gohii)) {
				// The cast through object unboxes the boxed enum back to its concrete type. The
				// preceding test has already proved the runtime type, so this unboxing cannot fail
				// with InvalidCastException. Flag combinations, and numeric values with no named
				// member, still have this type, so they reach this same writer, which decides how
				// to render them.
				hyerg.wwsjn(xmlWriter, (gohii)(object)value);
				// Returning here means exactly one writer is called for each WriteEnum call that
				// finds a match.
				return;
			}
			if (value.GetType() == typeof(kgsjp)) {
				kbeww.tqfcz(xmlWriter, (kgsjp)(object)value);
				return;
			}
			if (value.GetType() == typeof(kukgi)) {
				luyez.ajzth(xmlWriter, (kukgi)(object)value);
				return;
			}
			if (value.GetType() == typeof(pprfj)) {
				crnxf.bakkl(xmlWriter, (pprfj)(object)value);
				return;
			}
			if (value.GetType() == typeof(lxerc)) {
				vcsec.fpqsj(xmlWriter, (lxerc)(object)value);
				return;
			}
			if (value.GetType() == typeof(vopvf)) {
				ccbmi.ojfos(xmlWriter, (vopvf)(object)value);
				return;
			}
			if (value.GetType() == typeof(nukvm)) {
				dbpin.cdjab(xmlWriter, (nukvm)(object)value);
				return;
			}
			if (value.GetType() == typeof(njdjx)) {
				ybkob.nxbeo(xmlWriter, (njdjx)(object)value);
				return;
			}
			if (value.GetType() == typeof(fsrnz)) {
				lbiwk.zqteb(xmlWriter, (fsrnz)(object)value);
				return;
			}
			if (value.GetType() == typeof(xjzac)) {
				bziwg.xwrjn(xmlWriter, (xjzac)(object)value);
				return;
			}
			if (value.GetType() == typeof(ptdbj)) {
				iumqh.nwune(xmlWriter, (ptdbj)(object)value);
				return;
			}
			if (value.GetType() == typeof(kebzb)) {
				sokqx.udqch(xmlWriter, (kebzb)(object)value);
				return;
			}
			if (value.GetType() == typeof(eqmps)) {
				ngvyu.nozsy(xmlWriter, (eqmps)(object)value);
				return;
			}
			if (value.GetType() == typeof(shcir)) {
				icrfn.yarll(xmlWriter, (shcir)(object)value);
				return;
			}
			if (value.GetType() == typeof(zxpah)) {
				tnymv.iduxn(xmlWriter, (zxpah)(object)value);
				return;
			}
			if (value.GetType() == typeof(wrzqx)) {
				bridr.llqzg(xmlWriter, (wrzqx)(object)value);
				return;
			}
			if (value.GetType() == typeof(dkyai)) {
				ojawu.tzpwl(xmlWriter, (dkyai)(object)value);
				return;
			}
			if (value.GetType() == typeof(coblj)) {
				yzjct.dbrup(xmlWriter, (coblj)(object)value);
				return;
			}
			if (value.GetType() == typeof(fftzs)) {
				sqnjm.naibz(xmlWriter, (fftzs)(object)value);
				return;
			}
			// This is the only type in the chain written with a namespace qualifier. It is matched
			// the same way, by exact Type equality, so being declared outside this namespace
			// changes nothing about dispatch.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				lwkkz.ywjwe(xmlWriter, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(fgnmb)) {
				scfpm.nfzso(xmlWriter, (fgnmb)(object)value);
				return;
			}
			if (value.GetType() == typeof(ethlh)) {
				phklw.lakwl(xmlWriter, (ethlh)(object)value);
				return;
			}
			if (value.GetType() == typeof(brjnm)) {
				kkygs.ncilt(xmlWriter, (brjnm)(object)value);
				return;
			}
			if (value.GetType() == typeof(kmfxn)) {
				bwptr.azahq(xmlWriter, (kmfxn)(object)value);
				return;
			}
			if (value.GetType() == typeof(njdtq)) {
				gxfdw.fpfrj(xmlWriter, (njdtq)(object)value);
				return;
			}
			if (value.GetType() == typeof(ybijd)) {
				kbybe.nslbu(xmlWriter, (ybijd)(object)value);
				return;
			}
			if (value.GetType() == typeof(ejxnh)) {
				hxyzr.ojgjj(xmlWriter, (ejxnh)(object)value);
				return;
			}
			if (value.GetType() == typeof(mygtz)) {
				sevmn.nbzpn(xmlWriter, (mygtz)(object)value);
				return;
			}
			if (value.GetType() == typeof(idsgf)) {
				ddxzv.ljnhj(xmlWriter, (idsgf)(object)value);
				return;
			}
			if (value.GetType() == typeof(asitv)) {
				mqixg.yrezh(xmlWriter, (asitv)(object)value);
				return;
			}
			if (value.GetType() == typeof(wwylh)) {
				kfoby.ulrsz(xmlWriter, (wwylh)(object)value);
				return;
			}
			if (value.GetType() == typeof(oktvz)) {
				eyadd.reedm(xmlWriter, (oktvz)(object)value);
				return;
			}
			if (value.GetType() == typeof(plkhw)) {
				usxcv.pxxnt(xmlWriter, (plkhw)(object)value);
				return;
			}
			if (value.GetType() == typeof(ddikt)) {
				ygypj.cliif(xmlWriter, (ddikt)(object)value);
				return;
			}
			if (value.GetType() == typeof(ixyus)) {
				sivca.rnwbt(xmlWriter, (ixyus)(object)value);
				return;
			}
			if (value.GetType() == typeof(efolz)) {
				rrxaz.knjlg(xmlWriter, (efolz)(object)value);
				return;
			}
			if (value.GetType() == typeof(vcija)) {
				insxg.tqslq(xmlWriter, (vcija)(object)value);
				return;
			}
			if (value.GetType() == typeof(qyaly)) {
				dgvzx.elzsd(xmlWriter, (qyaly)(object)value);
				return;
			}
			// Each test calls value.GetType() again. For a given value it returns the same Type
			// object every time, so the outcome of every comparison is fixed by the value's enum
			// type alone.
			if (value.GetType() == typeof(dfmzt)) {
				ditbz.scqvm(xmlWriter, (dfmzt)(object)value);
				return;
			}
			if (value.GetType() == typeof(utuzn)) {
				axhfh.rjkoi(xmlWriter, (utuzn)(object)value);
				return;
			}
			if (value.GetType() == typeof(troej)) {
				rsznc.wqdhv(xmlWriter, (troej)(object)value);
				return;
			}
			if (value.GetType() == typeof(zjssv)) {
				otihe.jtidp(xmlWriter, (zjssv)(object)value);
				return;
			}
			if (value.GetType() == typeof(ghmkn)) {
				neoos.fbcvh(xmlWriter, (ghmkn)(object)value);
				return;
			}
			if (value.GetType() == typeof(mutqe)) {
				dqgdm.axhcs(xmlWriter, (mutqe)(object)value);
				return;
			}
			if (value.GetType() == typeof(joghw)) {
				fupnj.tzmcc(xmlWriter, (joghw)(object)value);
				return;
			}
			if (value.GetType() == typeof(hqebt)) {
				yhyhy.doben(xmlWriter, (hqebt)(object)value);
				return;
			}
			if (value.GetType() == typeof(owmoi)) {
				lxuaj.vrcab(xmlWriter, (owmoi)(object)value);
				return;
			}
			if (value.GetType() == typeof(zgytc)) {
				ctjck.hzoin(xmlWriter, (zgytc)(object)value);
				return;
			}
			if (value.GetType() == typeof(sytgn)) {
				ryuwh.vzcex(xmlWriter, (sytgn)(object)value);
				return;
			}
			if (value.GetType() == typeof(jtnzo)) {
				jbyig.cunpm(xmlWriter, (jtnzo)(object)value);
				return;
			}
			if (value.GetType() == typeof(mkeoi)) {
				iegoq.hmecs(xmlWriter, (mkeoi)(object)value);
				return;
			}
			if (value.GetType() == typeof(oryzs)) {
				savtm.tmcwy(xmlWriter, (oryzs)(object)value);
				return;
			}
			if (value.GetType() == typeof(bafln)) {
				eswww.wvzmh(xmlWriter, (bafln)(object)value);
				return;
			}
			if (value.GetType() == typeof(cdkfi)) {
				liukm.jbdnc(xmlWriter, (cdkfi)(object)value);
				return;
			}
			if (value.GetType() == typeof(aqjzf)) {
				ukahw.gbjvj(xmlWriter, (aqjzf)(object)value);
				return;
			}
			if (value.GetType() == typeof(nxzoh)) {
				nduxl.coxtu(xmlWriter, (nxzoh)(object)value);
				return;
			}
			if (value.GetType() == typeof(hgtpt)) {
				jyetg.yiiin(xmlWriter, (hgtpt)(object)value);
				return;
			}
			if (value.GetType() == typeof(sasvm)) {
				qjsiy.bcqkz(xmlWriter, (sasvm)(object)value);
				return;
			}
			if (value.GetType() == typeof(rvvom)) {
				aoxzl.ckjxg(xmlWriter, (rvvom)(object)value);
				return;
			}
			if (value.GetType() == typeof(ikmoh)) {
				aaihe.pxovj(xmlWriter, (ikmoh)(object)value);
				return;
			}
			if (value.GetType() == typeof(zofcs)) {
				aahdm.drzbp(xmlWriter, (zofcs)(object)value);
				return;
			}
			if (value.GetType() == typeof(gelxj)) {
				qteda.qtvtv(xmlWriter, (gelxj)(object)value);
				return;
			}
			// Branch order only affects speed. Types are compared for equality rather than
			// assignability, so a value is written by the first branch that lists its type. Moving
			// a branch earlier makes values of that type cheaper to dispatch.
			if (value.GetType() == typeof(bayjg)) {
				beldadex.kokhs(xmlWriter, (bayjg)(object)value);
				return;
			}
			if (value.GetType() == typeof(etbfw)) {
				jdjck.xtrtx(xmlWriter, (etbfw)(object)value);
				return;
			}
			if (value.GetType() == typeof(biaos)) {
				ecztn.jqbxx(xmlWriter, (biaos)(object)value);
				return;
			}
			if (value.GetType() == typeof(hldzy)) {
				enwej.utvjn(xmlWriter, (hldzy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ilths)) {
				joqqv.sdhzb(xmlWriter, (ilths)(object)value);
				return;
			}
			if (value.GetType() == typeof(ksrle)) {
				ilsqn.irmfp(xmlWriter, (ksrle)(object)value);
				return;
			}
			if (value.GetType() == typeof(obmtf)) {
				ioxkv.erhvl(xmlWriter, (obmtf)(object)value);
				return;
			}
			if (value.GetType() == typeof(bgcbt)) {
				srauy.retrx(xmlWriter, (bgcbt)(object)value);
				return;
			}
			if (value.GetType() == typeof(uhyri)) {
				jmuef.fvqhl(xmlWriter, (uhyri)(object)value);
				return;
			}
			if (value.GetType() == typeof(hfcgb)) {
				pkrgq.snnmx(xmlWriter, (hfcgb)(object)value);
				return;
			}
			if (value.GetType() == typeof(ramxr)) {
				gkrzx.rrhrb(xmlWriter, (ramxr)(object)value);
				return;
			}
			// To support another enum, add one more test, cast, call and return block anywhere in
			// the chain. A type left out is not an error: it falls through every test, and the
			// method returns having written nothing to xmlWriter. Missing output in the XML is the
			// only symptom.
			if (value.GetType() == typeof(vatdo)) {
				gzsbt.fgsho(xmlWriter, (vatdo)(object)value);
				return;
			}
			if (value.GetType() == typeof(yyikx)) {
				ruxlk.gwdmq(xmlWriter, (yyikx)(object)value);
				return;
			}
			if (value.GetType() == typeof(ubqpy)) {
				ykzvy.tmrdy(xmlWriter, (ubqpy)(object)value);
				return;
			}
			if (value.GetType() == typeof(chqwf)) {
				qapxg.pdanx(xmlWriter, (chqwf)(object)value);
				return;
			}
			if (value.GetType() == typeof(kdjgb)) {
				ducki.suptg(xmlWriter, (kdjgb)(object)value);
				return;
			}
			if (value.GetType() == typeof(mazpz)) {
				cbxgh.yqhnb(xmlWriter, (mazpz)(object)value);
				return;
			}
			if (value.GetType() == typeof(hmsqi)) {
				jbsvk.olbws(xmlWriter, (hmsqi)(object)value);
				return;
			}
			if (value.GetType() == typeof(iwrbo)) {
				bpogf.xezgn(xmlWriter, (iwrbo)(object)value);
				return;
			}
			if (value.GetType() == typeof(fscss)) {
				vxifw.bgnuz(xmlWriter, (fscss)(object)value);
				return;
			}
			if (value.GetType() == typeof(uwhmh)) {
				pngqh.ccwce(xmlWriter, (uwhmh)(object)value);
				return;
			}
			if (value.GetType() == typeof(xabpa)) {
				pjvyt.rugfg(xmlWriter, (xabpa)(object)value);
				return;
			}
			if (value.GetType() == typeof(tjnhf)) {
				kydei.kvgrf(xmlWriter, (tjnhf)(object)value);
				return;
			}
			if (value.GetType() == typeof(udexo)) {
				agpav.mgnpa(xmlWriter, (udexo)(object)value);
				return;
			}
			if (value.GetType() == typeof(riacc)) {
				czvwr.sacfk(xmlWriter, (riacc)(object)value);
				return;
			}
			if (value.GetType() == typeof(zangp)) {
				hmgrq.qaoam(xmlWriter, (zangp)(object)value);
				return;
			}
			if (value.GetType() == typeof(ehihs)) {
				lvcyr.kcipa(xmlWriter, (ehihs)(object)value);
				return;
			}
			if (value.GetType() == typeof(amwcj)) {
				ltiig.sqpia(xmlWriter, (amwcj)(object)value);
				return;
			}
			if (value.GetType() == typeof(xiahk)) {
				zmlfj.nmtle(xmlWriter, (xiahk)(object)value);
				return;
			}
			if (value.GetType() == typeof(sfzig)) {
				gltot.iubay(xmlWriter, (sfzig)(object)value);
				return;
			}
			if (value.GetType() == typeof(ajlrg)) {
				udzty.layxb(xmlWriter, (ajlrg)(object)value);
				return;
			}
			if (value.GetType() == typeof(ewcfq)) {
				nddxu.kozpv(xmlWriter, (ewcfq)(object)value);
				return;
			}
			if (value.GetType() == typeof(tmbjv)) {
				fojny.ykgqq(xmlWriter, (tmbjv)(object)value);
				return;
			}
			if (value.GetType() == typeof(kyhkh)) {
				jrbmr.mrnlz(xmlWriter, (kyhkh)(object)value);
				return;
			}
			if (value.GetType() == typeof(bkqsb)) {
				quvuh.bnbed(xmlWriter, (bkqsb)(object)value);
				return;
			}
			if (value.GetType() == typeof(klwvp)) {
				hjsfp.ihtan(xmlWriter, (klwvp)(object)value);
				return;
			}
			// Two distinct enum types are never equal, even when they share an underlying type and
			// numeric values. So a value is never sent to the writer of a different enum that
			// happens to use the same numbers.
			if (value.GetType() == typeof(dvjmy)) {
				fwyrv.xsnrb(xmlWriter, (dvjmy)(object)value);
				return;
			}
			if (value.GetType() == typeof(kyajz)) {
				trjaz.qqory(xmlWriter, (kyajz)(object)value);
				return;
			}
			if (value.GetType() == typeof(yvlus)) {
				rvvpm.garob(xmlWriter, (yvlus)(object)value);
				return;
			}
			if (value.GetType() == typeof(ydpmt)) {
				svudt.xdqnb(xmlWriter, (ydpmt)(object)value);
				return;
			}
			if (value.GetType() == typeof(epwmu)) {
				dvhcd.rwgja(xmlWriter, (epwmu)(object)value);
				return;
			}
			if (value.GetType() == typeof(qxgrd)) {
				truvd.wkzap(xmlWriter, (qxgrd)(object)value);
				return;
			}
			if (value.GetType() == typeof(dsnoe)) {
				qtclo.sglbm(xmlWriter, (dsnoe)(object)value);
				return;
			}
			if (value.GetType() == typeof(zzksi)) {
				cmpdr.kwpok(xmlWriter, (zzksi)(object)value);
				return;
			}
			if (value.GetType() == typeof(uvabx)) {
				pnwxr.stzxa(xmlWriter, (uvabx)(object)value);
				return;
			}
			if (value.GetType() == typeof(yopgw)) {
				ghcyc.aqijm(xmlWriter, (yopgw)(object)value);
				return;
			}
			if (value.GetType() == typeof(qxaqw)) {
				qoikr.lkskx(xmlWriter, (qxaqw)(object)value);
				return;
			}
			if (value.GetType() == typeof(djejl)) {
				jtexi.wzzab(xmlWriter, (djejl)(object)value);
				return;
			}
			if (value.GetType() == typeof(zbkfc)) {
				agzyd.wetmc(xmlWriter, (zbkfc)(object)value);
				return;
			}
			if (value.GetType() == typeof(lytze)) {
				umriw.llopz(xmlWriter, (lytze)(object)value);
				return;
			}
			if (value.GetType() == typeof(jfogz)) {
				glmup.hbewa(xmlWriter, (jfogz)(object)value);
				return;
			}
			if (value.GetType() == typeof(nmpue)) {
				sjalw.ibvjh(xmlWriter, (nmpue)(object)value);
				return;
			}
			if (value.GetType() == typeof(mavti)) {
				dpelb.eanlq(xmlWriter, (mavti)(object)value);
				return;
			}
			if (value.GetType() == typeof(unxxx)) {
				wciea.dbfmc(xmlWriter, (unxxx)(object)value);
				return;
			}
			if (value.GetType() == typeof(njxeh)) {
				nitnx.fcbdy(xmlWriter, (njxeh)(object)value);
				return;
			}
			if (value.GetType() == typeof(sktbp)) {
				khxbr.udbxj(xmlWriter, (sktbp)(object)value);
				return;
			}
			if (value.GetType() == typeof(qbxkx)) {
				ptvfy.cmuwq(xmlWriter, (qbxkx)(object)value);
				return;
			}
			if (value.GetType() == typeof(ulhtq)) {
				kdxsa.gsmzq(xmlWriter, (ulhtq)(object)value);
				return;
			}
			if (value.GetType() == typeof(wrxaa)) {
				schxm.bexgo(xmlWriter, (wrxaa)(object)value);
				return;
			}
			if (value.GetType() == typeof(jzdtv)) {
				iqhpw.opail(xmlWriter, (jzdtv)(object)value);
				return;
			}
			if (value.GetType() == typeof(erdub)) {
				ozmcu.fkwfz(xmlWriter, (erdub)(object)value);
				return;
			}
			if (value.GetType() == typeof(bkruy)) {
				cxuwx.bdcfy(xmlWriter, (bkruy)(object)value);
				return;
			}
			if (value.GetType() == typeof(xsxhs)) {
				uvjfp.iltql(xmlWriter, (xsxhs)(object)value);
				return;
			}
			if (value.GetType() == typeof(ivjlv)) {
				xxpjt.hwjnp(xmlWriter, (ivjlv)(object)value);
				return;
			}
			if (value.GetType() == typeof(glblg)) {
				tubhj.fygdh(xmlWriter, (glblg)(object)value);
				return;
			}
			// This is the last branch. It needs no return because leaving its block ends the
			// method anyway. If another block is appended after it, a return must be added here,
			// or a value of this type would also be tested against the new branch.
			if (value.GetType() == typeof(vtcxw)) {
				// Nothing in WriteEnum catches exceptions, so anything thrown by a called writer
				// propagates out unchanged. This includes errors from the XmlWriter being in the
				// wrong state for what is being written.
				idvxu.tvale(xmlWriter, (vtcxw)(object)value);
			}
		}
	}
}
