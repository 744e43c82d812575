/*
 * Routes a boxed enum value to a per-type static writing routine so that a caller holding only an
 * Enum reference can write it to an XmlWriter. WriteValue compares the value's exact runtime type
 * against a long chain of enum types. The first match unboxes the value and passes it, with the
 * same writer, to the helper paired with that type. The class holds no state and only passes the
 * writer through, so the helper writes wherever the writer is positioned at the time of the call.
 * A value whose type has no branch falls through the chain, and nothing is written and no error is
 * raised.
 */
using System;
using System.Xml;

namespace ymnzg
{
	/// <summary>
	/// CValueWriter.
	/// </summary>
	internal class ValueWriter
	{
		/// <summary>
		/// Dispatches on the runtime type of value and hands the writer, not inspected here,
		/// unchanged to whichever helper is chosen. The method returns nothing, so a caller cannot
		/// tell whether any branch ran. Cost grows with position in the chain: a type near the end
		/// pays for every earlier GetType call and comparison.
		/// </summary>
		public static void WriteValue( XmlWriter writer, Enum value )
		{
			// A null value throws NullReferenceException here, before any branch is chosen,
			// because GetType is called on it. The test is exact type equality, which for enums
			// agrees with an assignability check since no type can derive from an enum. Example: a
			// boxed bnydy value makes this test true, the call below runs, and no later test is
			// evaluated.
			if( value.GetType() == typeof (bnydy) )
			{
				// Casting through object unboxes the value to bnydy. The runtime type was just
				// checked to equal bnydy, so the unboxing cannot throw InvalidCastException, and
				// the helper gets the typed value rather than the Enum box.
				skeif.uobwn( writer, (bnydy) (object) value );
			}
			else if( value.GetType() == typeof (hafgw) )
			{
				// Helper class and method names differ in every branch, so the pairing can only be
				// read from this chain. Nothing here looks up a helper by a naming convention.
				zjqmf.ecfgk( writer, (hafgw) (object) value );
			}
			else if( value.GetType() == typeof (pphuq) )
			{
				yyyad.codcs( writer, (pphuq) (object) value );
			}
			else if( value.GetType() == typeof (qhfag) )
			{
				jhlof.hcqwa( writer, (qhfag) (object) value );
			}
			else if( value.GetType() == typeof (buokz) )
			{
				nbwsr.lwvyg( writer, (buokz) (object) value );
			}
			else if( value.GetType() == typeof (qpgos) )
			{
				kpvoy.bnpke( writer, (qpgos) (object) value );
			}
			else if( value.GetType() == typeof (ixvlb) )
			{
				dcaeo.ouqxm( writer, (ixvlb) (object) value );
			}
			else if( value.GetType() == typeof (oksoq) )
			{
				zasjp.vncvg( writer, (oksoq) (object) value );
			}
			else if( value.GetType() == typeof (zsjca) )
			{
				xsgtc.xnavp( writer, (zsjca) (object) value );
			}
			else if( value.GetType() == typeof (numhs) )
			{
				telaj.oqcht( writer, (numhs) (object) value );
			}
			else if( value.GetType() == typeof (jtiws) )
			{
				htkqg.xnnpp( writer, (jtiws) (object) value );
			}
			else if( value.GetType() == typeof (txlvs) )
			{
				rnlqv.ofdvv( writer, (txlvs) (object) value );
			}
			else if( value.GetType() == typeof (elxyp) )
			{
				kocnc.qgqmw( writer, (elxyp) (object) value );
			}
			else if( value.GetType() == typeof (inrso) )
			{
				vxtmd.autrl( writer, (inrso) (object) value );
			}
			else if( value.GetType() == typeof (kuesy) )
			{
				ioczi.hrasf( writer, (kuesy) (object) value );
			}
			else if( value.GetType() == typeof (oombn) )
			{
				vudqy.xlqsn( writer, (oombn) (object) value );
			}
			else if( value.GetType() == typeof (mawef) )
			{
				fduer.crtpy( writer, (mawef) (object) value );
			}
			else if( value.GetType() == typeof (fqums) )
			{
				jsjyx.cjofl( writer, (fqums) (object) value );
			}
			else if( value.GetType() == typeof (trnfh) )
			{
				moboe.seijr( writer, (trnfh) (object) value );
			}
			else if( value.GetType() == typeof (Rebex.Exchange.SensitivityChoicesType) )
			{
				jptrh.oxrxz( writer, (Rebex.Exchange.SensitivityChoicesType) (object) value );
			}
			else if( value.GetType() == typeof (cidlu) )
			{
				vlzxa.xbxap( writer, (cidlu) (object) value );
			}
			else if( value.GetType() == typeof (ezjvm) )
			{
				// Every cast in the chain sits directly under the test for the same type. Changing
				// one without the other would make the unboxing throw InvalidCastException for
				// values that pass the test.
				trkil.kyvgq( writer, (ezjvm) (object) value );
			}
			else if( value.GetType() == typeof (ijxqy) )
			{
				xjusp.qlhow( writer, (ijxqy) (object) value );
			}
			else if( value.GetType() == typeof (amyiw) )
			{
				gtxws.budvp( writer, (amyiw) (object) value );
			}
			else if( value.GetType() == typeof (dtxhs) )
			{
				cnuor.ssspk( writer, (dtxhs) (object) value );
			}
			else if( value.GetType() == typeof (dxacd) )
			{
				tmnuy.inoku( writer, (dxacd) (object) value );
			}
			else if( value.GetType() == typeof (euwpz) )
			{
				famjc.wgenm( writer, (euwpz) (object) value );
			}
			else if( value.GetType() == typeof (hkjxb) )
			{
				udxey.saqtr( writer, (hkjxb) (object) value );
			}
			else if( value.GetType() == typeof (jomww) )
			{
				shbnz.dhkgl( writer, (jomww) (object) value );
			}
			else if( value.GetType() == typeof (thknf) )
			{
				cujyy.yxdih( writer, (thknf) (object) value );
			}
			else if( value.GetType() == typeof (mrxnf) )
			{
				qrxze.vctii( writer, (mrxnf) (object) value );
			}
			else if( value.GetType() == typeof (nviht) )
			{
				iqkgg.sbfyh( writer, (nviht) (object) value );
			}
			else if( value.GetType() == typeof (fyrjf) )
			{
				gdqkf.jbyna( writer, (fyrjf) (object) value );
			}
			else if( value.GetType() == typeof (qnvrg) )
			{
				wxkpv.knojk( writer, (qnvrg) (object) value );
			}
			else if( value.GetType() == typeof (tgzqv) )
			{
				dwtxz.rlzel( writer, (tgzqv) (object) value );
			}
			else if( value.GetType() == typeof (bhqzq) )
			{
				umhoo.qodek( writer, (bhqzq) (object) value );
			}
			else if( value.GetType() == typeof (uxvda) )
			{
				zdowi.koinl( writer, (uxvda) (object) value );
			}
			else if( value.GetType() == typeof (yqaqd) )
			{
				ndnfu.btaxg( writer, (yqaqd) (object) value );
			}
			else if( value.GetType() == typeof (qayjs) )
			{
				dsrxr.drgtp( writer, (qayjs) (object) value );
			}
			else if( value.GetType() == typeof (atpab) )
			{
				prrhd.xiult( writer, (atpab) (object) value );
			}
			else if( value.GetType() == typeof (gxheh) )
			{
				ejudv.kvqur( writer, (gxheh) (object) value );
			}
			else if( value.GetType() == typeof (eemma) )
			{
				uyzzj.rjdfi( writer, (eemma) (object) value );
			}
			else if( value.GetType() == typeof (rnzwq) )
			{
				wjwrh.tcxyj( writer, (rnzwq) (object) value );
			}
			else if( value.GetType() == typeof (kjqpl) )
			{
				dotbs.upaws( writer, (kjqpl) (object) value );
			}
			else if( value.GetType() == typeof (ppmce) )
			{
				tkfvr.ifmly( writer, (ppmce) (object) value );
			}
			else if( value.GetType() == typeof (weoam) )
			{
				kewfk.uooem( writer, (weoam) (object) value );
			}
			else if( value.GetType() == typeof (bmwsr) )
			{
				// Each type and helper form a fixed pair, and this method adds no formatting of
				// its own. To change how one enum is written, edit the helper it is paired with
				// here.
				duzlk.xyats( writer, (bmwsr) (object) value );
			}
			else if( value.GetType() == typeof (eohfu) )
			{
				pjkbo.rwnfg( writer, (eohfu) (object) value );
			}
			else if( value.GetType() == typeof (merxh) )
			{
				odnvy.okmej( writer, (merxh) (object) value );
			}
			else if( value.GetType() == typeof (gtikx) )
			{
				uwzqo.kiadv( writer, (gtikx) (object) value );
			}
			else if( value.GetType() == typeof (exrty) )
			{
				ayppj.fxcci( writer, (exrty) (object) value );
			}
			else if( value.GetType() == typeof (dmxkx) )
			{
				teymk.rmsok( writer, (dmxkx) (object) value );
			}
			else if( value.GetType() == typeof (lhiff) )
			{
				pctpg.alxcp( writer, (lhiff) (object) value );
			}
			else if( value.GetType() == typeof (caivt) )
			{
				bjkhr.kxsdq( writer, (caivt) (object) value );
			}
			else if( value.GetType() == typeof (xaxen) )
			{
				uermd.fszmt( writer, (xaxen) (object) value );
			}
			else if( value.GetType() == typeof (gexfl) )
			{
				qxkww.yihgv( writer, (gexfl) (object) value );
			}
			else if( value.GetType() == typeof (hgjjs) )
			{
				nffrk.dqzan( writer, (hgjjs) (object) value );
			}
			else if( value.GetType() == typeof (qrnlh) )
			{
				efkcq.dazah( writer, (qrnlh) (object) value );
			}
			else if( value.GetType() == typeof (yofhh) )
			{
				lkxqz.tjraz( writer, (yofhh) (object) value );
			}
			else if( value.GetType() == typeof (ahsql) )
			{
				mjyox.pixwh( writer, (ahsql) (object) value );
			}
			else if( value.GetType() == typeof (odmnc) )
			{
				kmszu.fanyf( writer, (odmnc) (object) value );
			}
			else if( value.GetType() == typeof (ihajl) )
			{
				vgclt.gprvf( writer, (ihajl) (object) value );
			}
			else if( value.GetType() == typeof (suiam) )
			{
				wubpx.dghbe( writer, (suiam) (object) value );
			}
			else if( value.GetType() == typeof (cqgjp) )
			{
				jwceb.pnmil( writer, (cqgjp) (object) value );
			}
			else if( value.GetType() == typeof (uobuo) )
			{
				vziqf.sioup( writer, (uobuo) (object) value );
			}
			else if( value.GetType() == typeof (hvjlr) )
			{
				jgbnq.ptxmw( writer, (hvjlr) (object) value );
			}
			else if( value.GetType() == typeof (sczws) )
			{
				gzvzm.ufofy( writer, (sczws) (object) value );
			}
			else if( value.GetType() == typeof (tzbef) )
			{
				bmgxo.xfeyt( writer, (tzbef) (object) value );
			}
			else if( value.GetType() == typeof (jxkfy) )
			{
				ycyit.eamfd( writer, (jxkfy) (object) value );
			}
			else if( value.GetType() == typeof (dkluz) )
			{
				rihtp.akyki( writer, (dkluz) (object) value );
			}
			else if( value.GetType() == typeof (nqrzg) )
			{
				phtnb.yisep( writer, (nqrzg) (object) value );
			}
			else if( value.GetType() == typeof (rvkgk) )
			{
				// A value that combines several flags still has its enum type as its runtime type.
				// It therefore reaches the same branch as a single member of that enum, and its
				// written form is left to the helper.
				lebtk.fgaqf( writer, (rvkgk) (object) value );
			}
			else if( value.GetType() == typeof (uipgt) )
			{
				pfpvn.dbwwl( writer, (uipgt) (object) value );
			}
			else if( value.GetType() == typeof (sunqk) )
			{
				xycdv.ajqpe( writer, (sunqk) (object) value );
			}
			else if( value.GetType() == typeof (oqpho) )
			{
				xqfqd.hqijh( writer, (oqpho) (object) value );
			}
			else if( value.GetType() == typeof (aishx) )
			{
				tbzxn.umhus( writer, (aishx) (object) value );
			}
			else if( value.GetType() == typeof (yfkoo) )
			{
				byhxa.duimb( writer, (yfkoo) (object) value );
			}
			else if( value.GetType() == typeof (qrtgl) )
			{
				yghya.klsiu( writer, (qrtgl) (object) value );
			}
			else if( value.GetType() == typeof (biapz) )
			{
				wlnmz.dypcm( writer, (biapz) (object) value );
			}
			else if( value.GetType() == typeof (xuybj) )
			{
				smdvw.kmooq( writer, (xuybj) (object) value );
			}
			else if( value.GetType() == typeof (jnbde) )
			{
				sgexs.ezvud( writer, (jnbde) (object) value );
			}
			else if( value.GetType() == typeof (vyydj) )
			{
				zcckh.eyhby( writer, (vyydj) (object) value );
			}
			else if( value.GetType() == typeof (zztte) )
			{
				jeefi.tuoea( writer, (zztte) (object) value );
			}
			else if( value.GetType() == typeof (xehcg) )
			{
				qxruo.ewecm( writer, (xehcg) (object) value );
			}
			else if( value.GetType() == typeof (lasax) )
			{
				qrdcz.ucvqd( writer, (lasax) (object) value );
			}
			else if( value.GetType() == typeof (wesjg) )
			{
				mcsqk.gcwur( writer, (wesjg) (object) value );
			}
			else if( value.GetType() == typeof (oncdn) )
			{
				gyeav.lphsa( writer, (oncdn) (object) value );
			}
			else if( value.GetType() == typeof (tlcde) )
			{
				vujfa.blhvt( writer, (tlcde) (object) value );
			}
			else if( value.GetType() == typeof (dlzyd) )
			{
				wdxqq.tkoga( writer, (dlzyd) (object) value );
			}
			else if( value.GetType() == typeof (lrces) )
			{
				sghdi.smats( writer, (lrces) (object) value );
			}
			else if( value.GetType() == typeof (tcbak) )
			{
				uvigf.raxuk( writer, (tcbak) (object) value );
			}
			else if( value.GetType() == typeof (jxqqe) )
			{
				bcbyg.lnpfl( writer, (jxqqe) (object) value );
			}
			else if( value.GetType() == typeof (yqrcs) )
			{
				xjlaa.ijtmc( writer, (yqrcs) (object) value );
			}
			else if( value.GetType() == typeof (hisxv) )
			{
				ladkn.vwhgw( writer, (hisxv) (object) value );
			}
			else if( value.GetType() == typeof (romua) )
			{
				wnlts.iyjkr( writer, (romua) (object) value );
			}
			else if( value.GetType() == typeof (oqpbl) )
			{
				ntmmg.culrn( writer, (oqpbl) (object) value );
			}
			else if( value.GetType() == typeof (bgofg) )
			{
				// Tests run in written order. As long as each type is listed once, moving
				// frequently written types toward the top shortens the average number of
				// comparisons without changing which helper each type reaches.
				fvoip.kfymf( writer, (bgofg) (object) value );
			}
			else if( value.GetType() == typeof (lnupe) )
			{
				lpyvt.ohemq( writer, (lnupe) (object) value );
			}
			else if( value.GetType() == typeof (efcjx) )
			{
				stlzd.srhlm( writer, (efcjx) (object) value );
			}
			else if( value.GetType() == typeof (ygamn) )
			{
				mrxqf.laaav( writer, (ygamn) (object) value );
			}
			else if( value.GetType() == typeof (ozopf) )
			{
				rdxqm.znloc( writer, (ozopf) (object) value );
			}
			else if( value.GetType() == typeof (vtjmt) )
			{
				hjpns.hyqvc( writer, (vtjmt) (object) value );
			}
			else if( value.GetType() == typeof (sofrq) )
			{
				hpora.dpqth( writer, (sofrq) (object) value );
			}
			else if( value.GetType() == typeof (iqcsy) )
			{
				bvdkp.jdetx( writer, (iqcsy) (object) value );
			}
			else if( value.GetType() == typeof (gkkfa) )
			{
				wciru.kmoph( writer, (gkkfa) (object) value );
			}
			else if( value.GetType() == typeof (kmhmz) )
			{
				ccmpg.dnxzy( writer, (kmhmz) (object) value );
			}
			else if( value.GetType() == typeof (wtzys) )
			{
				wwwgo.nlinu( writer, (wtzys) (object) value );
			}
			else if( value.GetType() == typeof (gboqh) )
			{
				cyywi.mgeiu( writer, (gboqh) (object) value );
			}
			else if( value.GetType() == typeof (sdxlz) )
			{
				bakdl.dbgnj( writer, (sdxlz) (object) value );
			}
			else if( value.GetType() == typeof (xxklx) )
			{
				cetyc.iolud( writer, (xxklx) (object) value );
			}
			else if( value.GetType() == typeof (uyyse) )
			{
				qnmai.tngap( writer, (uyyse) (object) value );
			}
			else if( value.GetType() == typeof (ywzba) )
			{
				pugvj.jvfmk( writer, (ywzba) (object) value );
			}
			else if( value.GetType() == typeof (gilbw) )
			{
				exzgv.xoclp( writer, (gilbw) (object) value );
			}
			else if( value.GetType() == typeof (ampnk) )
			{
				lticy.oagib( writer, (ampnk) (object) value );
			}
			else if( value.GetType() == typeof (lencm) )
			{
				dwhco.nqaoe( writer, (lencm) (object) value );
			}
			else if( value.GetType() == typeof (bkfql) )
			{
				wrffr.tiwwg( writer, (bkfql) (object) value );
			}
			else if( value.GetType() == typeof (bsbat) )
			{
				yinnp.cyljs( writer, (bsbat) (object) value );
			}
			else if( value.GetType() == typeof (bzvrf) )
			{
				ijwyz.qzwrk( writer, (bzvrf) (object) value );
			}
			else if( value.GetType() == typeof (djdtf) )
			{
				hscmd.pwamc( writer, (djdtf) (object) value );
			}
			else if( value.GetType() == typeof (wtccn) )
			{
				dadha.faugj( writer, (wtccn) (object) value );
			}
			else if( value.GetType() == typeof (hffuv) )
			{
				jwqay.xmnpb( writer, (hffuv) (object) value );
			}
			else if( value.GetType() == typeof (uzpqa) )
			{
				tgjmm.qxnjc( writer, (uzpqa) (object) value );
			}
			else if( value.GetType() == typeof (upplk) )
			{
				ypadk.fgvop( writer, (upplk) (object) value );
			}
			else if( value.GetType() == typeof (xdvxe) )
			{
				vjmqn.awrme( writer, (xdvxe) (object) value );
			}
			else if( value.GetType() == typeof (nmgim) )
			{
				bxkdr.txwbg( writer, (nmgim) (object) value );
			}
			else if( value.GetType() == typeof (whada) )
			{
				luuzk.qgkjo( writer, (whada) (object) value );
			}
			else if( value.GetType() == typeof (qpnhk) )
			{
				vnyfi.pwxpy( writer, (qpnhk) (object) value );
			}
			else if( value.GetType() == typeof (lgmbo) )
			{
				// Example: a value of lgmbo is compared against every earlier type first, then
				// unboxed here and passed with the writer to csnpv.xmpyt.
				csnpv.xmpyt( writer, (lgmbo) (object) value );
			}
		}
	}
}
