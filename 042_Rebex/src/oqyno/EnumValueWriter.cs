/*
 * Routes a boxed enum value to the routine that writes its specific enum type to an XmlWriter. The
 * one static method compares the value's runtime type against a fixed list of enum types, in
 * order. On the first exact match it unboxes the value to that type and passes it, with the
 * writer, to the matching static routine on a separate helper class. No state is kept between
 * calls: the caller owns the writer and its position, and whatever the matched routine emits lands
 * where that writer currently stands. A value whose type is not in the list falls through every
 * test, and nothing is written.
 */
using System;
using System.Xml;

namespace oqyno
{
	#region Auxiliary classes

	/// <summary>
	/// Has no fields and only holds the static dispatch method, so nothing needs creating or
	/// setting up before WriteValue is called. Being internal, it can be reached only from within
	/// its own assembly.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// Dispatches on value.GetType(), which returns the concrete enum type rather than
		/// System.Enum, so the typeof comparisons can match. A null value throws
		/// NullReferenceException at the first GetType call, before the writer is touched. The
		/// writer itself is passed on without any check. Matching is by exact type equality, one
		/// comparison per branch tried, so a type near the end of the chain is reached only after
		/// all earlier tests fail. For example, a value of type emnmb fails every test above its
		/// branch and is then handed to ajtbf.hyqbu.
		/// </summary>
		public static void WriteValue( XmlWriter writer, Enum value )
		{
			// Each branch pairs a typeof test with an unboxing cast (T)(object)value. The test and
			// the cast must name the same type T, or the cast throws InvalidCastException; when
			// they agree, the test has already proven the runtime type. To support another enum
			// type, add a branch that calls its own writer routine. An unlisted type is skipped
			// without any exception, so a missing branch shows up only as missing output. The
			// first matching branch wins and ends the chain, which matters only if a type were
			// listed twice.
			if( value.GetType() == typeof(icoug))
				ggcdi.shnbq( writer, ( icoug )(object) value);
			else if( value.GetType() == typeof(nhzzf))
				arzkn.kwddq( writer, ( nhzzf )(object) value);
			else if( value.GetType() == typeof(wjhdf))
				yjrdy.hnmtg( writer, ( wjhdf )(object) value);
			else if( value.GetType() == typeof(nsgsc))
				npsjd.qtklo( writer, ( nsgsc )(object) value);
			else if( value.GetType() == typeof(gryeb))
				mhxxp.ulnry( writer, ( gryeb )(object) value);
			else if( value.GetType() == typeof(swzty))
				zzbig.qptqd( writer, ( swzty )(object) value);
			else if( value.GetType() == typeof(mmzio))
				krgsi.ecoea( writer, ( mmzio )(object) value);
			else if( value.GetType() == typeof(odpsk))
				bflev.ozkhm( writer, ( odpsk )(object) value);
			else if( value.GetType() == typeof(gvbpy))
				uoshx.wnghs( writer, ( gvbpy )(object) value);
			else if( value.GetType() == typeof(avoqa))
				rvgvw.gugpd( writer, ( avoqa )(object) value);
			else if( value.GetType() == typeof(nxmqt))
				ndayr.rejjy( writer, ( nxmqt )(object) value);
			else if( value.GetType() == typeof(tiebd))
				pjmmn.ovqbn( writer, ( tiebd )(object) value);
			else if( value.GetType() == typeof(obrji))
				ubvde.sssfe( writer, ( obrji )(object) value);
			else if( value.GetType() == typeof(jlucw))
				sfmww.vpuhm( writer, ( jlucw )(object) value);
			else if( value.GetType() == typeof(orpnz))
				mihsw.glcna( writer, ( orpnz )(object) value);
			else if( value.GetType() == typeof(qzhdh))
				noyaj.whebs( writer, ( qzhdh )(object) value);
			else if( value.GetType() == typeof(iommu))
				suohj.wppjn( writer, ( iommu )(object) value);
			else if( value.GetType() == typeof(hfwsf))
				kzqjn.qhhjr( writer, ( hfwsf )(object) value);
			else if( value.GetType() == typeof(digsj))
				oaqkg.iwkms( writer, ( digsj )(object) value);
			else if( value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
				mdoun.kjgfo( writer, ( global::Rebex.Exchange.SensitivityChoicesType )(object) value);
			else if( value.GetType() == typeof(akjrf))
				gmtju.dtrjt( writer, ( akjrf )(object) value);
			else if( value.GetType() == typeof(dhpxg))
				lueok.tslco( writer, ( dhpxg )(object) value);
			else if( value.GetType() == typeof(emnmb))
				ajtbf.hyqbu( writer, ( emnmb )(object) value);
			else if( value.GetType() == typeof(ofwmi))
				lesqe.cqwwv( writer, ( ofwmi )(object) value);
			else if( value.GetType() == typeof(yehla))
				korck.tynzv( writer, ( yehla )(object) value);
			else if( value.GetType() == typeof(usnbf))
				zwvtc.hvmmb( writer, ( usnbf )(object) value);
			else if( value.GetType() == typeof(gtcip))
				nwpar.ijkzo( writer, ( gtcip )(object) value);
			else if( value.GetType() == typeof(fnrql))
				ngujf.ggoya( writer, ( fnrql )(object) value);
			else if( value.GetType() == typeof(smlkz))
				gexmp.uhqql( writer, ( smlkz )(object) value);
			else if( value.GetType() == typeof(xkxyp))
				injdq.bzsmv( writer, ( xkxyp )(object) value);
			else if( value.GetType() == typeof(lkvpv))
				iuxid.vjjqc( writer, ( lkvpv )(object) value);
			else if( value.GetType() == typeof(lloin))
				sonra.eaenx( writer, ( lloin )(object) value);
			else if( value.GetType() == typeof(jkwvp))
				tbnqq.daypr( writer, ( jkwvp )(object) value);
			else if( value.GetType() == typeof(gygom))
				ugxwf.dvsjm( writer, ( gygom )(object) value);
			else if( value.GetType() == typeof(ycqie))
				cdwxd.uwkwq( writer, ( ycqie )(object) value);
			else if( value.GetType() == typeof(ednws))
				zkxyn.waonl( writer, ( ednws )(object) value);
			else if( value.GetType() == typeof(dyeit))
				ryezi.stvyc( writer, ( dyeit )(object) value);
			else if( value.GetType() == typeof(rrswy))
				csotq.ktqbu( writer, ( rrswy )(object) value);
			else if( value.GetType() == typeof(fezwg))
				jlpnb.vlsxb( writer, ( fezwg )(object) value);
			else if( value.GetType() == typeof(kkrxg))
				hxufn.lbzqr( writer, ( kkrxg )(object) value);
			else if( value.GetType() == typeof(hgsku))
				xrbwt.kupoj( writer, ( hgsku )(object) value);
			else if( value.GetType() == typeof(pbwtc))
				bkfwy.ygyml( writer, ( pbwtc )(object) value);
			else if( value.GetType() == typeof(atgun))
				zreyb.gzlpq( writer, ( atgun )(object) value);
			else if( value.GetType() == typeof(oxopa))
				iodnj.uenxv( writer, ( oxopa )(object) value);
			else if( value.GetType() == typeof(aexiy))
				sqplr.mlxhr( writer, ( aexiy )(object) value);
			else if( value.GetType() == typeof(owzse))
				sxafw.fiqlh( writer, ( owzse )(object) value);
			else if( value.GetType() == typeof(dmvef))
				wnrdk.jqswm( writer, ( dmvef )(object) value);
			else if( value.GetType() == typeof(nzdvk))
				wijue.mgiap( writer, ( nzdvk )(object) value);
			else if( value.GetType() == typeof(qsgcx))
				zzunv.gulgj( writer, ( qsgcx )(object) value);
			else if( value.GetType() == typeof(ydypb))
				qdibu.ftdqt( writer, ( ydypb )(object) value);
			else if( value.GetType() == typeof(oibnh))
				cigbp.phagw( writer, ( oibnh )(object) value);
			else if( value.GetType() == typeof(bzqlb))
				qhsme.auasp( writer, ( bzqlb )(object) value);
			else if( value.GetType() == typeof(ddvuo))
				laeoe.ypsvh( writer, ( ddvuo )(object) value);
			else if( value.GetType() == typeof(xeezu))
				assjd.xjrnp( writer, ( xeezu )(object) value);
			else if( value.GetType() == typeof(dolgd))
				qdvvr.agmto( writer, ( dolgd )(object) value);
			else if( value.GetType() == typeof(emqgd))
				ectvh.ofmnw( writer, ( emqgd )(object) value);
			else if( value.GetType() == typeof(ssznp))
				qslcq.jajem( writer, ( ssznp )(object) value);
			else if( value.GetType() == typeof(qhzuy))
				fhsnk.zpmwl( writer, ( qhzuy )(object) value);
			else if( value.GetType() == typeof(ydcqs))
				kafiv.mljfn( writer, ( ydcqs )(object) value);
			else if( value.GetType() == typeof(skddm))
				zvltz.iuuhd( writer, ( skddm )(object) value);
			else if( value.GetType() == typeof(kwmkq))
				zsguo.puuml( writer, ( kwmkq )(object) value);
			else if( value.GetType() == typeof(wmqyy))
				ufrsy.irqzi( writer, ( wmqyy )(object) value);
			else if( value.GetType() == typeof(qhiyo))
				zxptq.rcjwg( writer, ( qhiyo )(object) value);
			else if( value.GetType() == typeof(heciw))
				vowqx.ogalp( writer, ( heciw )(object) value);
			else if( value.GetType() == typeof(ulqrx))
				sgzmx.qyybz( writer, ( ulqrx )(object) value);
			else if( value.GetType() == typeof(bjbfm))
				lotbh.klirv( writer, ( bjbfm )(object) value);
			else if( value.GetType() == typeof(ssddl))
				lhemk.qzsfl( writer, ( ssddl )(object) value);
			else if( value.GetType() == typeof(exshe))
				kqkip.rfasp( writer, ( exshe )(object) value);
			else if( value.GetType() == typeof(ysale))
				zanjb.knskx( writer, ( ysale )(object) value);
			else if( value.GetType() == typeof(enldf))
				vfnxm.keozf( writer, ( enldf )(object) value);
			else if( value.GetType() == typeof(jreli))
				fcfye.svwjx( writer, ( jreli )(object) value);
			else if( value.GetType() == typeof(euxke))
				kmzvi.crgnw( writer, ( euxke )(object) value);
			else if( value.GetType() == typeof(dqtyv))
				cfmgm.epxsd( writer, ( dqtyv )(object) value);
			else if( value.GetType() == typeof(zavsx))
				xvpex.llozx( writer, ( zavsx )(object) value);
			else if( value.GetType() == typeof(gzqcv))
				luofo.kvaxf( writer, ( gzqcv )(object) value);
			else if( value.GetType() == typeof(cinrf))
				jziuv.mjrut( writer, ( cinrf )(object) value);
			else if( value.GetType() == typeof(mkzwa))
				ygfun.jpuly( writer, ( mkzwa )(object) value);
			else if( value.GetType() == typeof(kcdqu))
				qemgd.buons( writer, ( kcdqu )(object) value);
			else if( value.GetType() == typeof(pfbmz))
				ykhkh.tcnnm( writer, ( pfbmz )(object) value);
			else if( value.GetType() == typeof(dovmm))
				cqtew.smuui( writer, ( dovmm )(object) value);
			else if( value.GetType() == typeof(vsqli))
				yxezr.aeuuh( writer, ( vsqli )(object) value);
			else if( value.GetType() == typeof(lmvor))
				lsjar.xqdvb( writer, ( lmvor )(object) value);
			else if( value.GetType() == typeof(zfnag))
				uvgvt.judnj( writer, ( zfnag )(object) value);
			else if( value.GetType() == typeof(jctki))
				coikj.qzzie( writer, ( jctki )(object) value);
			else if( value.GetType() == typeof(kyzox))
				lyakt.ltcje( writer, ( kyzox )(object) value);
			else if( value.GetType() == typeof(hgduw))
				lhgxs.pbbkz( writer, ( hgduw )(object) value);
			else if( value.GetType() == typeof(nwcur))
				hniui.wfowq( writer, ( nwcur )(object) value);
			else if( value.GetType() == typeof(muvjm))
				vffci.tjjjc( writer, ( muvjm )(object) value);
			else if( value.GetType() == typeof(buqcq))
				kpfsc.udnyq( writer, ( buqcq )(object) value);
			else if( value.GetType() == typeof(pcngy))
				zsmdp.mhblo( writer, ( pcngy )(object) value);
			else if( value.GetType() == typeof(rnams))
				prctd.gwdev( writer, ( rnams )(object) value);
			else if( value.GetType() == typeof(kzwmo))
				jwhre.ctkmh( writer, ( kzwmo )(object) value);
			else if( value.GetType() == typeof(qpjrr))
				huyao.hifrs( writer, ( qpjrr )(object) value);
			else if( value.GetType() == typeof(lbunb))
				bidfu.cbrbf( writer, ( lbunb )(object) value);
			else if( value.GetType() == typeof(edxoq))
				evaoi.lnhqt( writer, ( edxoq )(object) value);
			else if( value.GetType() == typeof(ioawp))
				xrpqj.wscet( writer, ( ioawp )(object) value);
			else if( value.GetType() == typeof(yckqd))
				kwksj.hjegp( writer, ( yckqd )(object) value);
			else if( value.GetType() == typeof(unkbf))
				iqvea.cuoes( writer, ( unkbf )(object) value);
			else if( value.GetType() == typeof(ryuxk))
				mpxwk.ylovs( writer, ( ryuxk )(object) value);
			else if( value.GetType() == typeof(xrpsd))
				chqbq.kybcq( writer, ( xrpsd )(object) value);
			else if( value.GetType() == typeof(fpoli))
				lsepv.awgcz( writer, ( fpoli )(object) value);
			else if( value.GetType() == typeof(cgzyv))
				qphec.tjlhd( writer, ( cgzyv )(object) value);
			else if( value.GetType() == typeof(ewrao))
				pityf.hznup( writer, ( ewrao )(object) value);
			else if( value.GetType() == typeof(qjjto))
				qpyld.kvvrr( writer, ( qjjto )(object) value);
			else if( value.GetType() == typeof(xieif))
				hynwa.mgerm( writer, ( xieif )(object) value);
			else if( value.GetType() == typeof(jcdxw))
				ubzbv.yuqgg( writer, ( jcdxw )(object) value);
			else if( value.GetType() == typeof(ezcyy))
				gwrsq.rscua( writer, ( ezcyy )(object) value);
			else if( value.GetType() == typeof(yujel))
				lbzta.wwlgp( writer, ( yujel )(object) value);
			else if( value.GetType() == typeof(uzxrw))
				janjw.bcwjb( writer, ( uzxrw )(object) value);
			else if( value.GetType() == typeof(aurke))
				igacq.lvqov( writer, ( aurke )(object) value);
			else if( value.GetType() == typeof(lfhyl))
				qdgwk.gbcwx( writer, ( lfhyl )(object) value);
			else if( value.GetType() == typeof(skiqs))
				edpts.grtmd( writer, ( skiqs )(object) value);
			else if( value.GetType() == typeof(wsxif))
				accmh.oxrub( writer, ( wsxif )(object) value);
			else if( value.GetType() == typeof(qqzez))
				cilip.oppsa( writer, ( qqzez )(object) value);
			else if( value.GetType() == typeof(ctyiu))
				mvpqa.uekqd( writer, ( ctyiu )(object) value);
			else if( value.GetType() == typeof(jejxg))
				hjxjp.uhzgt( writer, ( jejxg )(object) value);
			else if( value.GetType() == typeof(qidem))
				dxqrd.oukya( writer, ( qidem )(object) value);
			else if( value.GetType() == typeof(elxyk))
				rcwqn.yqqua( writer, ( elxyk )(object) value);
			else if( value.GetType() == typeof(fslnc))
				yjadd.oywsi( writer, ( fslnc )(object) value);
			else if( value.GetType() == typeof(iwhwa))
				jyaix.uvzhz( writer, ( iwhwa )(object) value);
			else if( value.GetType() == typeof(zkbda))
				mqmpd.tckvj( writer, ( zkbda )(object) value);
			else if( value.GetType() == typeof(rjaij))
				gfgie.wdvpx( writer, ( rjaij )(object) value);
			else if( value.GetType() == typeof(rrggz))
				hoiaf.bbony( writer, ( rrggz )(object) value);
			else if( value.GetType() == typeof(mhkiy))
				zlcmo.jtmoo( writer, ( mhkiy )(object) value);
			else if( value.GetType() == typeof(hspru))
				hgqtr.padio( writer, ( hspru )(object) value);
			else if( value.GetType() == typeof(itbzh))
				ohsaq.xclyf( writer, ( itbzh )(object) value);
			else if( value.GetType() == typeof(gqolb))
				hpneg.yirpi( writer, ( gqolb )(object) value);
			else if( value.GetType() == typeof(inuxg))
				hzxxj.bylum( writer, ( inuxg )(object) value);
		}
	}

	#endregion
}
