/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type and handing the
 * value, unboxed to that type, to the static method paired with it. The single method compares the
 * value's type against 128 enum types, one after another, and stops at the first match. No state
 * is kept between calls, and the writer is passed along without this code reading or changing its
 * position. A value whose type matches none of the listed types leaves the method without writing
 * anything or throwing.
 */
namespace fvsqv;

/// <summary>
/// Holds only a static dispatch method, so it is never instantiated for its work and has no fields
/// that calls could share.
/// </summary>
internal class EnumXmlWriter
{
	/// <summary>
	/// Whatever element or attribute the caller has left open on xmlWriter is where the chosen
	/// handler's output lands, because this method writes nothing itself before or after the call.
	/// A null obj throws NullReferenceException at the first GetType call, before any handler runs.
	/// </summary>
	public static void WriteEnum(global::System.Xml.XmlWriter xmlWriter, System.Enum obj)
	{
		// For a boxed enum, GetType returns the enum's own type, not System.Enum, so each test is
		// an exact identity check on Type objects. Enum types cannot be derived from, so at most
		// one test can be true for a given value.
		if (((object)obj).GetType() == typeof(wjqvm))
		{
			// The cast through object unboxes obj to the enum type just tested. Unboxing needs the
			// exact type, and the check above guarantees it here, so this cast cannot throw
			// InvalidCastException.
			jqvlp.haica(xmlWriter, (wjqvm)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(krmsj))
		{
			// The same writer instance goes to every handler, so nothing written by one call is
			// buffered or reordered by this method.
			kqfaz.unscv(xmlWriter, (krmsj)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(jofdl))
		{
			xzjrs.kotul(xmlWriter, (jofdl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(qariq))
		{
			bjcfx.gnmpx(xmlWriter, (qariq)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(svzjc))
		{
			// A value holding a number with no named member in its enum, or a combination of flag
			// bits, still has the same runtime type, so it is routed here all the same; how such
			// values are rendered is up to the handler.
			vlnjy.owbjh(xmlWriter, (svzjc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(bajws))
		{
			kndif.billp(xmlWriter, (bajws)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(znbnc))
		{
			hdppg.fknxe(xmlWriter, (znbnc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(kfdcw))
		{
			lcfxc.zavkk(xmlWriter, (kfdcw)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(qizld))
		{
			alekb.vweoo(xmlWriter, (qizld)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gevya))
		{
			qzzak.qqzme(xmlWriter, (gevya)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(crdhl))
		{
			vlmmx.gwixe(xmlWriter, (crdhl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(paxqw))
		{
			vpbww.koxen(xmlWriter, (paxqw)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gtfod))
		{
			jwtnv.fdacm(xmlWriter, (gtfod)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(hpeey))
		{
			slphg.wcwhh(xmlWriter, (hpeey)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(iyfvh))
		{
			gafbt.sjtno(xmlWriter, (iyfvh)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(xsgwz))
		{
			zrliy.hyovy(xmlWriter, (xsgwz)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ueehk))
		{
			ivxby.flcuk(xmlWriter, (ueehk)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ohaqf))
		{
			fwdws.vdbbd(xmlWriter, (ohaqf)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gvgfy))
		{
			// Worked example: a gvgfy value fails the first 18 tests and matches on the 19th, so
			// it costs 19 type comparisons before its handler is called.
			rnfbp.plmfh(xmlWriter, (gvgfy)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
		{
			// The unboxing cast repeats the same fully qualified name as the test, so both refer
			// to the same type.
			gggaj.sletq(xmlWriter, (global::Rebex.Exchange.SensitivityChoicesType)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(hdixr))
		{
			swzui.doyln(xmlWriter, (hdixr)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dnhwl))
		{
			matty.svoiq(xmlWriter, (dnhwl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(yivfl))
		{
			shzgn.nnxyy(xmlWriter, (yivfl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dgkrs))
		{
			tfkqb.lomug(xmlWriter, (dgkrs)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(xdtsw))
		{
			nzovv.upgrc(xmlWriter, (xdtsw)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(jlvaq))
		{
			srzpw.fecvu(xmlWriter, (jlvaq)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(vjjim))
		{
			gpkbo.wydwi(xmlWriter, (vjjim)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wwtds))
		{
			qsita.ctpba(xmlWriter, (wwtds)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(jlhrn))
		{
			ghocb.hyizx(xmlWriter, (jlhrn)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ajbkj))
		{
			fhnjf.iivfj(xmlWriter, (ajbkj)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dbmlg))
		{
			leuhj.ckweq(xmlWriter, (dbmlg)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(vqsuq))
		{
			hmrrc.pwihf(xmlWriter, (vqsuq)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ynjgr))
		{
			kwlst.uyyjv(xmlWriter, (ynjgr)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(lxjey))
		{
			itpzg.sdpvd(xmlWriter, (lxjey)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gujkl))
		{
			vgjjg.piepn(xmlWriter, (gujkl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(pnbhn))
		{
			// Because the branches exclude each other, their order never changes which handler
			// runs; it changes only how many comparisons a type pays. Moving a type that is
			// written often toward the top shortens its path.
			dtxyt.bhexa(xmlWriter, (pnbhn)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(apzta))
		{
			dhmod.kthrj(xmlWriter, (apzta)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(qqeel))
		{
			onnll.fpezc(xmlWriter, (qqeel)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dvubv))
		{
			whlmx.lpzhk(xmlWriter, (dvubv)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(yzmez))
		{
			vqsde.ofvnl(xmlWriter, (yzmez)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(abitl))
		{
			musxx.nzbja(xmlWriter, (abitl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wcphy))
		{
			glazd.qjmxz(xmlWriter, (wcphy)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(iuxin))
		{
			zjxbm.iwgge(xmlWriter, (iuxin)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(aerdc))
		{
			cejuh.lyqrg(xmlWriter, (aerdc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(iopcu))
		{
			gcjjj.cegve(xmlWriter, (iopcu)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(mzokv))
		{
			poamc.ugzky(xmlWriter, (mzokv)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(vwcse))
		{
			lxqba.uhfow(xmlWriter, (vwcse)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(qgtkm))
		{
			pmzqp.razvy(xmlWriter, (qgtkm)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(tbqnh))
		{
			toohh.rhcot(xmlWriter, (tbqnh)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(nzces))
		{
			ingwm.dgzzl(xmlWriter, (nzces)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(fznpg))
		{
			puquf.vueee(xmlWriter, (fznpg)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(zheem))
		{
			tdjgs.mglhe(xmlWriter, (zheem)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(foubx))
		{
			ryihz.qouoa(xmlWriter, (foubx)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(nrbvn))
		{
			pjzot.mohsy(xmlWriter, (nrbvn)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(jousk))
		{
			lusjp.jvlki(xmlWriter, (jousk)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(oeega))
		{
			oymsa.rbakh(xmlWriter, (oeega)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gakdz))
		{
			tdcac.drsul(xmlWriter, (gakdz)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(xyjrr))
		{
			kygak.fykao(xmlWriter, (xyjrr)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(myikm))
		{
			iuvsa.rqlkz(xmlWriter, (myikm)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(nnczy))
		{
			fgjyg.rebvi(xmlWriter, (nnczy)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(aoeio))
		{
			// When adding a new enum type, give it its own branch with its own handler. If the
			// same typeof appeared in two branches, only the earlier one could ever run, and the
			// later branch would be unreachable.
			wywvj.yuzts(xmlWriter, (aoeio)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wkbqx))
		{
			oebtf.uioyd(xmlWriter, (wkbqx)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dyyna))
		{
			tpykb.dwyob(xmlWriter, (dyyna)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(askkj))
		{
			xzyvp.fmjqs(xmlWriter, (askkj)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wrbbd))
		{
			xtqyy.ofoyu(xmlWriter, (wrbbd)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wbbpz))
		{
			iawnh.juahe(xmlWriter, (wbbpz)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(xxiaa))
		{
			dajcm.ttgke(xmlWriter, (xxiaa)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(hyajg))
		{
			hetjn.ukqpk(xmlWriter, (hyajg)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dfvmi))
		{
			rclct.fevfr(xmlWriter, (dfvmi)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(usvep))
		{
			qvkbu.dctkc(xmlWriter, (usvep)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(fazkn))
		{
			kvrkd.ewffh(xmlWriter, (fazkn)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(zzeao))
		{
			yyvwn.ohbwm(xmlWriter, (zzeao)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(uyfhz))
		{
			hqure.lppaw(xmlWriter, (uyfhz)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wlvyp))
		{
			depce.ntdkk(xmlWriter, (wlvyp)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(yaqjt))
		{
			pmnts.zapie(xmlWriter, (yaqjt)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(cpcle))
		{
			ptjwk.dhhwe(xmlWriter, (cpcle)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(iyolm))
		{
			ywwhz.mtlwb(xmlWriter, (iyolm)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(mqern))
		{
			rolel.cyipa(xmlWriter, (mqern)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(yeldi))
		{
			ajyka.nzfmy(xmlWriter, (yeldi)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(hauks))
		{
			dluqy.csomj(xmlWriter, (hauks)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(fphbj))
		{
			zktwu.vmjow(xmlWriter, (fphbj)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ubolu))
		{
			hwfni.qojni(xmlWriter, (ubolu)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(izfsi))
		{
			pjawe.aznok(xmlWriter, (izfsi)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ujbea))
		{
			vkwvy.vjkcl(xmlWriter, (ujbea)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ystwe))
		{
			cvpqm.vrgea(xmlWriter, (ystwe)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(emxim))
		{
			gmqsf.gxudu(xmlWriter, (emxim)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(pdhsp))
		{
			krheh.fciea(xmlWriter, (pdhsp)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(vaqyc))
		{
			itinn.lvzvm(xmlWriter, (vaqyc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(eywty))
		{
			// Each comparison calls GetType again on the boxed value. That adds work but no side
			// effects, so a value's path through the chain is the same on every call.
			bydqf.zbklf(xmlWriter, (eywty)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(vlzxn))
		{
			occvn.kwajc(xmlWriter, (vlzxn)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(wimnk))
		{
			phxqw.jtbrl(xmlWriter, (wimnk)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(uhaot))
		{
			lbhyd.cxigi(xmlWriter, (uhaot)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ciwzm))
		{
			ozmrr.imjew(xmlWriter, (ciwzm)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(mltml))
		{
			ekojo.ugypm(xmlWriter, (mltml)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(zkyug))
		{
			mwqsm.doxsu(xmlWriter, (zkyug)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(jnggf))
		{
			debhg.yzuyp(xmlWriter, (jnggf)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(blmey))
		{
			nsyfl.xqmcr(xmlWriter, (blmey)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(iubtz))
		{
			fhtll.pbder(xmlWriter, (iubtz)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(yoiib))
		{
			vytfc.ezbnh(xmlWriter, (yoiib)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(qfbxl))
		{
			dvhti.dqpgy(xmlWriter, (qfbxl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(nprkk))
		{
			obxxf.dtkuf(xmlWriter, (nprkk)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(layfr))
		{
			zqmag.vxgfd(xmlWriter, (layfr)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(nyics))
		{
			spntm.fhnsc(xmlWriter, (nyics)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gjcbw))
		{
			qcbmo.mopca(xmlWriter, (gjcbw)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(byoow))
		{
			xouab.eagob(xmlWriter, (byoow)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(mhwdm))
		{
			// Handlers receive a typed enum, not System.Enum, so a handler can switch on its
			// members directly without casting again.
			aclgj.yfscj(xmlWriter, (mhwdm)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(oztzc))
		{
			pwmle.lmvjk(xmlWriter, (oztzc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(lldns))
		{
			evhxg.wopku(xmlWriter, (lldns)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(mlqjc))
		{
			vhcnl.obvcn(xmlWriter, (mlqjc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(easqi))
		{
			cqygc.ufhcc(xmlWriter, (easqi)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(gburd))
		{
			ssals.onjns(xmlWriter, (gburd)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ztgwq))
		{
			qlbqn.yygji(xmlWriter, (ztgwq)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ugcan))
		{
			fjafz.hgqxw(xmlWriter, (ugcan)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(iehtz))
		{
			wohcu.vayil(xmlWriter, (iehtz)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ypxyc))
		{
			akobl.amqfo(xmlWriter, (ypxyc)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(sgbmg))
		{
			knrmv.tdtno(xmlWriter, (sgbmg)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(pebls))
		{
			wmbws.uqmbm(xmlWriter, (pebls)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(geejr))
		{
			dokds.tqaru(xmlWriter, (geejr)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(uogpq))
		{
			hcqtp.gjrbt(xmlWriter, (uogpq)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(bgabu))
		{
			rexpj.fnpbh(xmlWriter, (bgabu)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(vpxke))
		{
			npapy.dzadg(xmlWriter, (vpxke)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(ydpif))
		{
			orlip.jqixk(xmlWriter, (ydpif)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dlowl))
		{
			// Near the end of the chain each type pays for almost every earlier test; dlowl, for
			// example, is the 123rd comparison.
			ezjgb.didik(xmlWriter, (dlowl)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(dntoy))
		{
			hopsc.rrslt(xmlWriter, (dntoy)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(uqpsv))
		{
			fjojd.vfioj(xmlWriter, (uqpsv)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(xdmes))
		{
			orrvp.ubaei(xmlWriter, (xdmes)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(zddrk))
		{
			// The last few branches follow the same pattern as the rest: an exact type test, an
			// unboxing cast, then one static call with the shared writer.
			rxpxv.mijam(xmlWriter, (zddrk)(object)obj);
		}
		else if (((object)obj).GetType() == typeof(aeynb))
		{
			// aeynb is the 128th and final test. There is no else after it, so a value of any
			// other type, including an enum not listed here, returns silently with nothing written
			// to the writer.
			lbsof.kcowe(xmlWriter, (aeynb)(object)obj);
		}
	}
}
