/*
 * Writes a boxed enum value to an XmlWriter. It finds the value's exact runtime type and passes
 * the unboxed value to the static writer method paired with that type. WriteEnum is the only entry
 * point and keeps no state of its own. The caller supplies an XmlWriter already positioned where
 * the value's output belongs, and whatever the paired method emits goes into that stream. Control
 * runs through a fixed chain of type tests in source order and leaves at the first match, so at
 * most one paired method runs per call. A value whose type appears in no test falls through to the
 * end, nothing is written, and no exception is raised.
 */
using System;
using System.Xml;

namespace ojexk {

/// <summary>
/// Contains only the static WriteEnum method, so callers use it without creating an instance. Being
/// internal, it is visible only inside this assembly.
/// </summary>
internal class EnumXmlWriter {

/// <summary>
/// value must not be null, because value.GetType() runs in the first test before anything else; a
/// null argument throws NullReferenceException there. WriteEnum passes the writer on unchanged and
/// does not start or end elements or flush it, so the writer must already be in a state the matched
/// method can write into. Matching compares Type objects with ==, so it is exact: a value of an
/// unlisted enum type is never converted to a listed one, even when the underlying numbers agree.
/// </summary>
public static void WriteEnum ( XmlWriter writer, System.Enum value) {
	// The == comparison works because the runtime keeps one Type object per loaded type. The cast
	// through object unboxes the value to the tested enum type, and since the test has just
	// passed, the cast cannot throw InvalidCastException.
	if (value.GetType()==typeof(ztnrm)) {
		ostro.zsqub (writer, (ztnrm)(object)value);
		// Returning here ends the chain. Example: a boxed ztnrm matches this first test, only
		// ostro.zsqub runs, and none of the remaining 127 tests are evaluated.
		return ;
	}
	// GetType is called again in every test rather than once up front. A value matched by the last
	// test therefore pays 128 GetType calls and comparisons, while one matched here pays two.
	if (value.GetType()==typeof(pxycg)) {
		bslnu.gqtfc (writer, (pxycg)(object)value);
		return ;
	}
	if (value.GetType()==typeof(actea)) {
		lxobc.kcmlt (writer, (actea)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qkpic)) {
		xmene.lurvq (writer, (qkpic)(object)value);
		return ;
	}
	if (value.GetType()==typeof(yqacq)) {
		gvnmh.gkqts (writer, (yqacq)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jzdfz)) {
		hhkpm.tqhox (writer, (jzdfz)(object)value);
		return ;
	}
	if (value.GetType()==typeof(zzezb)) {
		ofazc.cbbka (writer, (zzezb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qqhuv)) {
		upcmh.kobsq (writer, (qqhuv)(object)value);
		return ;
	}
	if (value.GetType()==typeof(wpvdg)) {
		lknjs.klyzg (writer, (wpvdg)(object)value);
		return ;
	}
	if (value.GetType()==typeof(detnc)) {
		ivgss.htpci (writer, (detnc)(object)value);
		return ;
	}
	if (value.GetType()==typeof(upuvw)) {
		hxdrp.jtzlh (writer, (upuvw)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vphnt)) {
		ogucy.iwfyr (writer, (vphnt)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ddowc)) {
		hyrqh.tdtsw (writer, (ddowc)(object)value);
		return ;
	}
	if (value.GetType()==typeof(nutde)) {
		yyyri.lbuzj (writer, (nutde)(object)value);
		return ;
	}
	if (value.GetType()==typeof(rmvmj)) {
		jtxsf.xeybo (writer, (rmvmj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(dndes)) {
		xykfr.rosyk (writer, (dndes)(object)value);
		return ;
	}
	if (value.GetType()==typeof(fbvlf)) {
		lntoh.gybgh (writer, (fbvlf)(object)value);
		return ;
	}
	if (value.GetType()==typeof(sspoe)) {
		iawtz.kamrw (writer, (sspoe)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ztbtk)) {
		pzveh.eipzz (writer, (ztbtk)(object)value);
		return ;
	}
	// Written with a global::-qualified full name, so lookup starts at the root namespace and
	// cannot be captured by a same-named type inside ojexk. Every other type in the chain resolves
	// by its short name through ojexk or the System and System.Xml imports.
	if (value.GetType()==typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
		kkrzj.whxli (writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
		return ;
	}
	if (value.GetType()==typeof(robtd)) {
		wmewp.ptrhe (writer, (robtd)(object)value);
		return ;
	}
	if (value.GetType()==typeof(wtxxy)) {
		lwjik.ymmiy (writer, (wtxxy)(object)value);
		return ;
	}
	if (value.GetType()==typeof(dcjbg)) {
		vgmkb.bqrfl (writer, (dcjbg)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qfeay)) {
		ojwrh.jsncy (writer, (qfeay)(object)value);
		return ;
	}
	if (value.GetType()==typeof(dqsjx)) {
		bjoht.rhaki (writer, (dqsjx)(object)value);
		return ;
	}
	if (value.GetType()==typeof(osrtl)) {
		clzau.upnpb (writer, (osrtl)(object)value);
		return ;
	}
	if (value.GetType()==typeof(gljrp)) {
		jdbyx.jeaby (writer, (gljrp)(object)value);
		return ;
	}
	if (value.GetType()==typeof(tqlzj)) {
		uxnyh.whhif (writer, (tqlzj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ncyyt)) {
		dzvss.emmto (writer, (ncyyt)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jufkh)) {
		ohqqd.vdwwp (writer, (jufkh)(object)value);
		return ;
	}
	// A boxed non-null Nullable of an enum arrives here as the plain enum, because boxing a
	// Nullable with a value produces a boxed T, so it matches that enum's test normally. A
	// Nullable without a value boxes to null and fails at the first GetType call instead.
	if (value.GetType()==typeof(stvmk)) {
		xmbkt.onzep (writer, (stvmk)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jfhas)) {
		cvzvc.utdhs (writer, (jfhas)(object)value);
		return ;
	}
	if (value.GetType()==typeof(cntip)) {
		odrcz.uvvxn (writer, (cntip)(object)value);
		return ;
	}
	if (value.GetType()==typeof(caopb)) {
		ohjwj.gyjvi (writer, (caopb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(trxjf)) {
		zxfst.jmudj (writer, (trxjf)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ivfpp)) {
		ydnob.strko (writer, (ivfpp)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qflfn)) {
		srrrn.txgfc (writer, (qflfn)(object)value);
		return ;
	}
	if (value.GetType()==typeof(advgg)) {
		plpxp.htauq (writer, (advgg)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vwdrp)) {
		vshzz.lmgne (writer, (vwdrp)(object)value);
		return ;
	}
	if (value.GetType()==typeof(gtpln)) {
		nbetx.dzpls (writer, (gtpln)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jywzt)) {
		mkxrc.dyref (writer, (jywzt)(object)value);
		return ;
	}
	if (value.GetType()==typeof(kdgac)) {
		mjizd.ccxow (writer, (kdgac)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qwovm)) {
		bjihr.vqjdw (writer, (qwovm)(object)value);
		return ;
	}
	if (value.GetType()==typeof(kyptn)) {
		hazvx.aegjh (writer, (kyptn)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jiihi)) {
		qukxu.hgyzf (writer, (jiihi)(object)value);
		return ;
	}
	if (value.GetType()==typeof(fifdf)) {
		iqwjm.frcvg (writer, (fifdf)(object)value);
		return ;
	}
	if (value.GetType()==typeof(uromu)) {
		fosec.jumha (writer, (uromu)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qdfan)) {
		yydzo.eacpj (writer, (qdfan)(object)value);
		return ;
	}
	if (value.GetType()==typeof(zvfzx)) {
		swcyl.pzeif (writer, (zvfzx)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jqhpm)) {
		gutzs.puion (writer, (jqhpm)(object)value);
		return ;
	}
	if (value.GetType()==typeof(axsnj)) {
		vxmde.doqji (writer, (axsnj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vtpcv)) {
		cfkcf.okmbg (writer, (vtpcv)(object)value);
		return ;
	}
	if (value.GetType()==typeof(yckxm)) {
		xobki.cxcai (writer, (yckxm)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jqluh)) {
		wikuu.bfypu (writer, (jqluh)(object)value);
		return ;
	}
	if (value.GetType()==typeof(mnvft)) {
		khwzi.uwcew (writer, (mnvft)(object)value);
		return ;
	}
	if (value.GetType()==typeof(lwmlh)) {
		yjcoe.knxle (writer, (lwmlh)(object)value);
		return ;
	}
	if (value.GetType()==typeof(djcdy)) {
		ufryu.eyjcu (writer, (djcdy)(object)value);
		return ;
	}
	if (value.GetType()==typeof(bhbcn)) {
		bpwnb.uixkk (writer, (bhbcn)(object)value);
		return ;
	}
	if (value.GetType()==typeof(qphpr)) {
		ubswy.cyahi (writer, (qphpr)(object)value);
		return ;
	}
	if (value.GetType()==typeof(buxom)) {
		mwdnl.mqiyo (writer, (buxom)(object)value);
		return ;
	}
	// Unboxing does not check that the number is a named member of the enum. The paired method can
	// therefore receive a combined flags value or an out-of-range number, and nothing in this
	// chain rejects either one.
	if (value.GetType()==typeof(yksca)) {
		wwjzk.qcfrw (writer, (yksca)(object)value);
		return ;
	}
	if (value.GetType()==typeof(xmfwc)) {
		mhyke.zapxr (writer, (xmfwc)(object)value);
		return ;
	}
	if (value.GetType()==typeof(izqrq)) {
		qrhzy.dnkyt (writer, (izqrq)(object)value);
		return ;
	}
	if (value.GetType()==typeof(chpss)) {
		bhqkp.xntaj (writer, (chpss)(object)value);
		return ;
	}
	if (value.GetType()==typeof(mvhoy)) {
		zkzoo.mmeuv (writer, (mvhoy)(object)value);
		return ;
	}
	if (value.GetType()==typeof(kpaqx)) {
		xssji.qrluq (writer, (kpaqx)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ggdtf)) {
		kksam.illme (writer, (ggdtf)(object)value);
		return ;
	}
	if (value.GetType()==typeof(gdmqr)) {
		aokqj.qjxbu (writer, (gdmqr)(object)value);
		return ;
	}
	if (value.GetType()==typeof(zrhcl)) {
		dmved.hhwkl (writer, (zrhcl)(object)value);
		return ;
	}
	if (value.GetType()==typeof(bwucq)) {
		bkucm.eneui (writer, (bwucq)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jscro)) {
		tlviw.pnyup (writer, (jscro)(object)value);
		return ;
	}
	if (value.GetType()==typeof(uptpn)) {
		prbxm.mtrvc (writer, (uptpn)(object)value);
		return ;
	}
	if (value.GetType()==typeof(obbin)) {
		hmmlg.ovpql (writer, (obbin)(object)value);
		return ;
	}
	// Position in the chain changes only the time taken, not the result. A value of this type is
	// compared and rejected by 73 earlier tests before this one matches.
	if (value.GetType()==typeof(vcgzy)) {
		fnorb.zfycf (writer, (vcgzy)(object)value);
		return ;
	}
	if (value.GetType()==typeof(eeddw)) {
		mabkr.saykk (writer, (eeddw)(object)value);
		return ;
	}
	if (value.GetType()==typeof(wrvyw)) {
		zzwzm.wjqsd (writer, (wrvyw)(object)value);
		return ;
	}
	if (value.GetType()==typeof(rxmmm)) {
		govah.qxjnv (writer, (rxmmm)(object)value);
		return ;
	}
	if (value.GetType()==typeof(wrjfh)) {
		gwcdn.xsxbo (writer, (wrjfh)(object)value);
		return ;
	}
	if (value.GetType()==typeof(phfjl)) {
		ponsp.smrcz (writer, (phfjl)(object)value);
		return ;
	}
	if (value.GetType()==typeof(esfyx)) {
		ligml.rmsga (writer, (esfyx)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vjrhj)) {
		fdelf.rhpdt (writer, (vjrhj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(pwrgb)) {
		cblcp.ieyii (writer, (pwrgb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(aagpj)) {
		leshd.rahvm (writer, (aagpj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(zxryb)) {
		xltmm.lizzp (writer, (zxryb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(yerqj)) {
		qpteg.iweod (writer, (yerqj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(kdxea)) {
		wufck.zlsuf (writer, (kdxea)(object)value);
		return ;
	}
	if (value.GetType()==typeof(pccin)) {
		ytvmx.rmyko (writer, (pccin)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ubull)) {
		bnqpp.rlzft (writer, (ubull)(object)value);
		return ;
	}
	if (value.GetType()==typeof(znqzv)) {
		wqlah.dzcvo (writer, (znqzv)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vjhom)) {
		yztps.jzxvd (writer, (vjhom)(object)value);
		return ;
	}
	if (value.GetType()==typeof(tizcb)) {
		nmkab.yroti (writer, (tizcb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ahhhx)) {
		sasrd.giazn (writer, (ahhhx)(object)value);
		return ;
	}
	if (value.GetType()==typeof(sbsxg)) {
		xfaap.zbrws (writer, (sbsxg)(object)value);
		return ;
	}
	if (value.GetType()==typeof(xvtmp)) {
		ovfcv.qfrmv (writer, (xvtmp)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ggieh)) {
		aovhj.jdner (writer, (ggieh)(object)value);
		return ;
	}
	if (value.GetType()==typeof(rvtua)) {
		sjkyh.pdcnw (writer, (rvtua)(object)value);
		return ;
	}
	if (value.GetType()==typeof(umwkg)) {
		mpkqm.hlbbt (writer, (umwkg)(object)value);
		return ;
	}
	if (value.GetType()==typeof(aaido)) {
		uycct.lodij (writer, (aaido)(object)value);
		// The underlying integer width each enum declares plays no part in matching: the test
		// looks only at the enum type. Unboxing to that type restores the value at its declared
		// width before it is passed on.
		return ;
	}
	if (value.GetType()==typeof(ceyrd)) {
		nnhjq.yzyhd (writer, (ceyrd)(object)value);
		return ;
	}
	if (value.GetType()==typeof(wlkei)) {
		yqcpb.omkjj (writer, (wlkei)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ijbaz)) {
		ryjya.ekizd (writer, (ijbaz)(object)value);
		return ;
	}
	if (value.GetType()==typeof(zsfxy)) {
		rjtip.bqmxr (writer, (zsfxy)(object)value);
		return ;
	}
	if (value.GetType()==typeof(rucyx)) {
		xowfc.izhyu (writer, (rucyx)(object)value);
		return ;
	}
	if (value.GetType()==typeof(dfkuo)) {
		jkwjy.ctwpe (writer, (dfkuo)(object)value);
		return ;
	}
	if (value.GetType()==typeof(dtieb)) {
		hbxye.dscnu (writer, (dtieb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(pcmeo)) {
		jktcw.qtpxi (writer, (pcmeo)(object)value);
		return ;
	}
	if (value.GetType()==typeof(spmtp)) {
		whcgh.bowsl (writer, (spmtp)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ekudi)) {
		eokdi.wlwgo (writer, (ekudi)(object)value);
		return ;
	}
	if (value.GetType()==typeof(akzxw)) {
		swrhw.ktfwa (writer, (akzxw)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jqqnf)) {
		zqnfs.sqwsd (writer, (jqqnf)(object)value);
		return ;
	}
	// WriteEnum itself reads and writes no shared state, so parallel calls on separate writers do
	// not interfere inside this method. An XmlWriter instance is not safe to share across threads,
	// so one writer must not be used by concurrent calls.
	if (value.GetType()==typeof(mbibq)) {
		cenya.vucgy (writer, (mbibq)(object)value);
		return ;
	}
	if (value.GetType()==typeof(lalbw)) {
		oylwy.ghfux (writer, (lalbw)(object)value);
		return ;
	}
	if (value.GetType()==typeof(mgexh)) {
		dalay.bacuy (writer, (mgexh)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vlwsd)) {
		giglu.zhmqt (writer, (vlwsd)(object)value);
		return ;
	}
	if (value.GetType()==typeof(sekoh)) {
		oxssm.ovyfn (writer, (sekoh)(object)value);
		return ;
	}
	if (value.GetType()==typeof(btlby)) {
		txqfy.effea (writer, (btlby)(object)value);
		return ;
	}
	if (value.GetType()==typeof(emeik)) {
		bgldq.ygiok (writer, (emeik)(object)value);
		return ;
	}
	if (value.GetType()==typeof(vfmyf)) {
		nwqlx.xktue (writer, (vfmyf)(object)value);
		return ;
	}
	if (value.GetType()==typeof(bgwtr)) {
		nparj.ndwqb (writer, (bgwtr)(object)value);
		return ;
	}
	if (value.GetType()==typeof(daeyl)) {
		gddai.ngmlp (writer, (daeyl)(object)value);
		return ;
	}
	if (value.GetType()==typeof(jewlk)) {
		yxqdy.nmyam (writer, (jewlk)(object)value);
		return ;
	}
	if (value.GetType()==typeof(kpibj)) {
		widaf.izsvv (writer, (kpibj)(object)value);
		return ;
	}
	if (value.GetType()==typeof(xmvpt)) {
		epqda.drzqm (writer, (xmvpt)(object)value);
		return ;
	}
	if (value.GetType()==typeof(ztxcl)) {
		zvwrw.iqcei (writer, (ztxcl)(object)value);
		return ;
	}
	if (value.GetType()==typeof(nkcmo)) {
		vdorh.qzfvc (writer, (nkcmo)(object)value);
		return ;
	}
	if (value.GetType()==typeof(hmiqb)) {
		vuxoh.aczrk (writer, (hmiqb)(object)value);
		return ;
	}
	if (value.GetType()==typeof(hqtxf)) {
		vryyn.mjygx (writer, (hqtxf)(object)value);
		return ;
	}
	// This is the last test. If it also fails, control reaches the closing brace and returns
	// having written nothing, so a caller cannot tell an unlisted type from a matched one whose
	// writer emitted nothing. To support a new enum type, add a test of the same shape with its
	// paired method; without one, values of that type are dropped silently.
	if (value.GetType()==typeof(jkdxi)) {
		yfneo.pgggo (writer, (jkdxi)(object)value);
		return ;
	}
}}

}
