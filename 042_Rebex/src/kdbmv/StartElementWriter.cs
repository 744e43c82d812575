/*
 * Routes a boxed enum value to the start-tag writer that belongs to its exact enum type. The
 * single public method tests the value's runtime type against a fixed chain of 128 enum types, one
 * at a time in source order. On the first match it unboxes the value to that type, hands the
 * writer and the value to the static helper paired with it, and returns. No state is kept between
 * calls, so calls may come in any order and each one touches only the XmlWriter it is given. A
 * value whose type is not in the chain falls through every test, and the method returns without
 * writing anything or throwing.
 */
using System;
using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Provides a strongly typed alternative to <see cref="XmlWriter.WriteStartElement(string)"/>.
	/// </summary>
	internal static class StartElementWriter
	{
		/// <summary>
		/// Writes the start tag of an element.
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
		/// <param name="elementName">A strongly-typed name of the element.</param>
		public static void WriteStartElement(XmlWriter writer, Enum elementName)
		{
			// Each type test sits in a do { ... } while (false) block, which runs its body exactly
			// once and adds no looping. The method exits early only through the return inside a
			// matching branch. The test is exact type equality on the boxed value's concrete enum
			// type, not a check against a base type. A null elementName makes this first GetType
			// call throw NullReferenceException before anything reaches the writer, and the writer
			// argument itself is passed on to the helper without any check here.
			do
			{
				// Worked case: for a boxed value of type vtuam this first test is true. The value
				// is unboxed and passed to belmf.jtsdn, and the return ends the call, so none of
				// the remaining 127 tests run.
				if (elementName.GetType() == typeof(vtuam))
				{
					// The cast is an unboxing conversion from Enum back to vtuam, and it cannot
					// fail because the test above has just shown the boxed value's runtime type is
					// exactly vtuam. The return stops evaluation at the first match, so if a type
					// were ever listed twice, only its earliest block would run.
					belmf.jtsdn(writer, (vtuam)elementName); return;
				}
			} while (false);
			// Every later block repeats the same pattern: GetType is called again, the result is
			// compared with one enum type, and a match unboxes the value and calls the paired
			// helper. A value whose type is tested in block n therefore pays for n GetType calls
			// and n comparisons before its helper runs.
			do
			{
				// This test is reached only when the value is not a vtuam. A value of type aryyz
				// costs two type comparisons before afdtn.sxinz receives it.
				if (elementName.GetType() == typeof(aryyz))
				{
					afdtn.sxinz(writer, (aryyz)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(nojte))
				{
					dvict.gevzd(writer, (nojte)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(nsjvk))
				{
					mbqyn.ecyhs(writer, (nsjvk)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(cokon))
				{
					xdjhj.afyjd(writer, (cokon)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(rkdvn))
				{
					bcyyw.zfhuf(writer, (rkdvn)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(hlrwf))
				{
					cjrup.buazv(writer, (hlrwf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ezhrf))
				{
					kraon.mbqec(writer, (ezhrf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mttfw))
				{
					cfybt.ajurj(writer, (mttfw)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(zcfqf))
				{
					rnsmm.dfqif(writer, (zcfqf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(aeodr))
				{
					hludn.latrr(writer, (aeodr)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(altop))
				{
					bhpxi.kcwkl(writer, (altop)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mjilz))
				{
					blnzt.kyyuo(writer, (mjilz)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(corgc))
				{
					zudzi.ysmpm(writer, (corgc)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(nftrd))
				{
					pdypp.wbnji(writer, (nftrd)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(iiumv))
				{
					xcpko.pmqwb(writer, (iiumv)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(yersr))
				{
					lvndy.ppdyc(writer, (yersr)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(occrl))
				{
					qsmcd.cokdw(writer, (occrl)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(cwsmx))
				{
					ffsrf.pjysl(writer, (cwsmx)elementName); return;
				}
			} while (false);
			do
			{
				// This is the only type in the chain written with its namespace, Rebex.Exchange,
				// because the file imports only System and System.Xml. All other types in the
				// chain are named without qualification.
				if (elementName.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				{
					// The value is unboxed to the Rebex.Exchange enum itself, so the helper
					// receives that enum type and not a kdbmv one. The pairing works exactly like
					// the other blocks: one type, one helper, and a return on match.
					tfdgx.aqvvf(writer, (Rebex.Exchange.SensitivityChoicesType)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(yysnh))
				{
					qmtxi.eemat(writer, (yysnh)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(nqjhf))
				{
					fijzr.uhxld(writer, (nqjhf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(zfqku))
				{
					uktej.vsyeu(writer, (zfqku)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(kongq))
				{
					jbuxk.cokfu(writer, (kongq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ffcjb))
				{
					hdzwm.cqwor(writer, (ffcjb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ygbrt))
				{
					jemra.pxtev(writer, (ygbrt)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(dyahy))
				{
					xjpci.gmezi(writer, (dyahy)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(bubeu))
				{
					iqlsr.kiwcw(writer, (bubeu)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(bxqij))
				{
					bkbgn.xbntg(writer, (bxqij)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(sfrdx))
				{
					lpehq.ebcfi(writer, (sfrdx)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(qfaqu))
				{
					ekbno.pmozi(writer, (qfaqu)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(zfjme))
				{
					tiins.ioapx(writer, (zfjme)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(xlzkx))
				{
					ppzlk.qytxa(writer, (xlzkx)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(netmv))
				{
					lppth.tiqrt(writer, (netmv)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(tcerv))
				{
					adygs.faltv(writer, (tcerv)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(yshaq))
				{
					xnnqs.xlayq(writer, (yshaq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(kfikw))
				{
					euolc.fbhim(writer, (kfikw)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(xavxg))
				{
					sapnv.nqdoj(writer, (xavxg)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(woxvd))
				{
					huats.jzlal(writer, (woxvd)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(telnj))
				{
					jwgin.cyjnt(writer, (telnj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(nqelq))
				{
					bgmwy.hwelt(writer, (nqelq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(wubrb))
				{
					ppiqf.opwuc(writer, (wubrb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(pgnfz))
				{
					koejs.zcrie(writer, (pgnfz)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(fbmbc))
				{
					oznfr.jqivc(writer, (fbmbc)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mwujq))
				{
					ltrxn.fgpxf(writer, (mwujq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(zsxos))
				{
					yvcti.xebgx(writer, (zsxos)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(fljrf))
				{
					luwfp.gwpxv(writer, (fljrf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(lwmzs))
				{
					txwuk.dxzfr(writer, (lwmzs)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ucwxb))
				{
					wvupg.wzqtc(writer, (ucwxb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(cszgq))
				{
					bwtrs.yzuwj(writer, (cszgq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(dypkn))
				{
					ccfas.cmiet(writer, (dypkn)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ihing))
				{
					zvknb.hyymg(writer, (ihing)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(eotja))
				{
					rjdba.qdxqx(writer, (eotja)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(yewhv))
				{
					zmdiw.wtdgv(writer, (yewhv)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(xemsu))
				{
					vbmlx.jxtko(writer, (xemsu)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(tbhvn))
				{
					hhley.rdwou(writer, (tbhvn)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(lmpvw))
				{
					ziuxv.kgben(writer, (lmpvw)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(zwbai))
				{
					vaslh.ysjij(writer, (zwbai)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(gipoj))
				{
					hbois.qlltt(writer, (gipoj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(wvrkl))
				{
					npghg.rozay(writer, (wvrkl)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(pljqi))
				{
					xhpev.frnxg(writer, (pljqi)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(daefa))
				{
					ovnym.wmurc(writer, (daefa)elementName); return;
				}
			} while (false);
			// A block's position in this chain carries no meaning beyond cost. Moving a block
			// earlier or later changes only how many comparisons come before it, not which helper
			// a given type reaches, as long as each type has a single block. Putting frequently
			// written types first would shorten their walk through the chain.
			do
			{
				if (elementName.GetType() == typeof(dswyn))
				{
					ydtxv.qldfo(writer, (dswyn)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(uqcnj))
				{
					bhybp.iukec(writer, (uqcnj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(sutgb))
				{
					cxrfk.aqpiv(writer, (sutgb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mtjmn))
				{
					ncptb.jdyrs(writer, (mtjmn)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(qnkhr))
				{
					vhfjw.jbbee(writer, (qnkhr)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(eqgnm))
				{
					xugof.nxaza(writer, (eqgnm)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(cbota))
				{
					lckic.qnxbo(writer, (cbota)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(emhxj))
				{
					nebnq.xnrfi(writer, (emhxj)elementName); return;
				}
			} while (false);
			// The cast and the typeof in each block must name the same enum type. If a block
			// tested one type but cast to another, unboxing would throw InvalidCastException at
			// run time whenever that test matched.
			do
			{
				if (elementName.GetType() == typeof(jkiqb))
				{
					ayysm.kcjtl(writer, (jkiqb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ewiko))
				{
					uheob.nzhdy(writer, (ewiko)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(nzmna))
				{
					yfatf.qrjnc(writer, (nzmna)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(eyofc))
				{
					xiael.jkbgq(writer, (eyofc)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(arxzv))
				{
					dvedd.mweyz(writer, (arxzv)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ephqv))
				{
					dxhqr.vsqqi(writer, (ephqv)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(lcgec))
				{
					jyblq.jglmu(writer, (lcgec)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(joums))
				{
					sqqsi.vsqcf(writer, (joums)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ryiti))
				{
					qxakj.uxtaj(writer, (ryiti)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(igbmd))
				{
					wrgjv.wnbkh(writer, (igbmd)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(rdmvy))
				{
					msxyk.vqays(writer, (rdmvy)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(uasvd))
				{
					pcwav.ungqr(writer, (uasvd)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(xlarj))
				{
					hpjpi.ziccs(writer, (xlarj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(syrxt))
				{
					diwvj.uhbgo(writer, (syrxt)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(iyojq))
				{
					icalw.jhmoz(writer, (iyojq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(bkxei))
				{
					osnzf.escsz(writer, (bkxei)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(egarj))
				{
					qvtxd.ozxmc(writer, (egarj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(vwcls))
				{
					citjr.cotpt(writer, (vwcls)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ocjnm))
				{
					nxszy.shoeh(writer, (ocjnm)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(qbxzs))
				{
					elfvm.jsckp(writer, (qbxzs)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mjufb))
				{
					abfvp.hgdnq(writer, (mjufb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(fktqf))
				{
					kcbze.dverj(writer, (fktqf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(jwgku))
				{
					iwflu.aqqlo(writer, (jwgku)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(sfaxq))
				{
					wgjdx.uwvqp(writer, (sfaxq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(cenie))
				{
					tckzw.vhzua(writer, (cenie)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(amtdm))
				{
					oydag.bpxvv(writer, (amtdm)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(jzzmf))
				{
					abwmk.ltctf(writer, (jzzmf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(sijzz))
				{
					jvzyj.fbhzw(writer, (sijzz)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(hyxxw))
				{
					xtxmf.yajjw(writer, (hyxxw)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(uudub))
				{
					lhrjr.pfrjx(writer, (uudub)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(htfme))
				{
					optta.vhnnv(writer, (htfme)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(wbelw))
				{
					fbtsu.rwugn(writer, (wbelw)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(kmzlh))
				{
					choeu.jlccx(writer, (kmzlh)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(oeepb))
				{
					hbgpp.qjhuw(writer, (oeepb)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(oeigj))
				{
					qirli.zoomu(writer, (oeigj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(njghf))
				{
					jzcba.kuykb(writer, (njghf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ijxhs))
				{
					tpnfb.cqutn(writer, (ijxhs)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(jdboi))
				{
					yicgy.clgty(writer, (jdboi)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(tgiql))
				{
					tnlkn.wkkzd(writer, (tgiql)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(gwgwq))
				{
					ekeym.fzabj(writer, (gwgwq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(kapkr))
				{
					vokfh.sritu(writer, (kapkr)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(tvcvl))
				{
					fifnl.jvgxg(writer, (tvcvl)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(vxmrk))
				{
					darkz.zpqel(writer, (vxmrk)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(xjaic))
				{
					wqyeh.epglt(writer, (xjaic)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(kcwxk))
				{
					urvkv.zjtkd(writer, (kcwxk)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(giufo))
				{
					ckozh.hlrpm(writer, (giufo)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(szbva))
				{
					nyaix.nqahe(writer, (szbva)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ikvcl))
				{
					kyrbs.oskgc(writer, (ikvcl)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(ayoxs))
				{
					xjuzy.ssjhi(writer, (ayoxs)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(gfodu))
				{
					jzfnz.wcddb(writer, (gfodu)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mejsf))
				{
					hdhvv.wbpya(writer, (mejsf)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(cpsqz))
				{
					tiwde.edjjy(writer, (cpsqz)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(mcflq))
				{
					ytfar.etxss(writer, (mcflq)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(qazlj))
				{
					fippg.fwcpi(writer, (qazlj)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(xosnx))
				{
					snzzl.lwkxr(writer, (xosnx)elementName); return;
				}
			} while (false);
			do
			{
				if (elementName.GetType() == typeof(qsbha))
				{
					kuklr.egtlu(writer, (qsbha)elementName); return;
				}
			} while (false);
			// Worked case near the end of the chain: a value of type mlvyl fails the 126 tests
			// above this one, then matches here. It is unboxed and handed to mitrr.uzpel, and the
			// return skips the final test below.
			do
			{
				if (elementName.GetType() == typeof(mlvyl))
				{
					mitrr.uzpel(writer, (mlvyl)elementName); return;
				}
			} while (false);
			// The last test has no do/while wrapper and no return, because nothing follows it: a
			// match and a miss both end the method here. A value of an enum type missing from the
			// chain, for example System.DayOfWeek, fails all 128 tests. The method then returns
			// having made no call on the writer, so no start tag is written for it. A new
			// element-name type needs its own test and unboxing call, paired with its own helper,
			// in any position in the chain.
			if (elementName.GetType() == typeof(cighv))
			{
				// Like every other branch, this one unboxes to cighv and delegates. Whatever this
				// helper writes or throws reaches the caller unchanged, since the method catches
				// no exceptions. Any partial output the helper leaves on the writer also stays
				// there.
				lygzb.kskpn(writer, (cighv)elementName);
			}
		}
	}
}
