/*
 * Routes a boxed enum value to the XML writing routine that matches its exact runtime type.
 * WriteEnumValue reads the value's type once, then walks a chain of equality tests against fixed
 * enum types. The first match unboxes the value to that enum type, hands it with the same
 * XmlWriter to that type's static writer method, and returns at once. A value whose type is not in
 * the chain falls through to the end, and nothing is written or thrown. The class keeps no state,
 * so calls need no set order and share nothing beyond the writer passed in.
 */
using System;
using System.Xml;

namespace avzmu 
{
	/// <summary>
	/// A helper class that is used inside of the WriteEnum method.
	/// Exists to work around Silverlight limitation that prevents 
	/// us from converting generic type enum to object.
	/// </summary>
	
	/// <exclude/>
	
	class EnumWriteHelper
	{
		/// <exclude/>
		
		public static void WriteEnumValue( XmlWriter writer , Enum value ) 
		{
			// GetType on the Enum parameter returns the concrete enum type, not System.Enum, which
			// is what lets each test below compare against one specific enum. A null value fails
			// here with a NullReferenceException before any branch is tried, so callers must pass
			// a non-null value.
			var vtype = value.GetType();
			
			// Each test uses exact Type equality rather than an is check. Enum types cannot be
			// derived from, so a value matches at most one branch. The order of the branches
			// therefore never changes which writer runs, only how many comparisons come before it.
			if ( vtype == typeof( aadtu ) )
			{
				// The value is unboxed to the enum type through object. This cannot fail, because
				// the branch is entered only when the runtime type equals that type exactly.
				// Unboxing gives the callee its own copy of the enum value. The writer is passed
				// on unchanged, so the callee writes into whatever element or attribute state the
				// caller left open.
				wlpji.dqfyg( writer , ( aadtu ) (object) value );
				// Returning right after the call stops the remaining tests from running. No later
				// test could match this type anyway, so the return only saves the comparisons that
				// would follow.
				return;
			}
			if ( vtype == typeof( atauw ) )
			{
				// The writer is never checked here. A null writer reaches the chosen callee
				// unchanged, and what happens then depends on that callee.
				uxrdp.ferkd( writer , ( atauw ) (object) value );
				return;
			}
			if ( vtype == typeof( lwrgu ) )
			{
				ptqne.nrzot( writer , ( lwrgu ) (object) value );
				return;
			}
			if ( vtype == typeof( axlkt ) )
			{
				nphpp.wcnng( writer , ( axlkt ) (object) value );
				return;
			}
			if ( vtype == typeof( yvohq ) )
			{
				jlvbt.zhkaq( writer , ( yvohq ) (object) value );
				return;
			}
			if ( vtype == typeof( jygcc ) )
			{
				pxeaq.gawre( writer , ( jygcc ) (object) value );
				return;
			}
			if ( vtype == typeof( ereqx ) )
			{
				lcpff.sjizh( writer , ( ereqx ) (object) value );
				return;
			}
			// For example, a value of type zovsj fails the seven tests above it. It is then
			// unboxed to zovsj and passed to pljmc.rdewe, and the method returns.
			if ( vtype == typeof( zovsj ) )
			{
				pljmc.rdewe( writer , ( zovsj ) (object) value );
				return;
			}
			if ( vtype == typeof( oekys ) )
			{
				pfaki.bnafp( writer , ( oekys ) (object) value );
				return;
			}
			if ( vtype == typeof( tbewx ) )
			{
				fmrun.lkxzn( writer , ( tbewx ) (object) value );
				return;
			}
			if ( vtype == typeof( hzeui ) )
			{
				hnwyo.nliks( writer , ( hzeui ) (object) value );
				return;
			}
			if ( vtype == typeof( arrpj ) )
			{
				aqeyb.dkpmh( writer , ( arrpj ) (object) value );
				return;
			}
			if ( vtype == typeof( jblgg ) )
			{
				ccozf.mnlye( writer , ( jblgg ) (object) value );
				return;
			}
			if ( vtype == typeof( tpxrj ) )
			{
				vwoes.avjjc( writer , ( tpxrj ) (object) value );
				return;
			}
			if ( vtype == typeof( bvjyv ) )
			{
				yxmmm.jjocm( writer , ( bvjyv ) (object) value );
				return;
			}
			if ( vtype == typeof( safju ) )
			{
				fqrej.xzbny( writer , ( safju ) (object) value );
				return;
			}
			if ( vtype == typeof( xlvkn ) )
			{
				wsjnf.srpro( writer , ( xlvkn ) (object) value );
				return;
			}
			if ( vtype == typeof( apkac ) )
			{
				mwqme.kjryn( writer , ( apkac ) (object) value );
				return;
			}
			if ( vtype == typeof( woxhk ) )
			{
				cmakp.rxetu( writer , ( woxhk ) (object) value );
				return;
			}
			// This is the one branch whose enum type is named through the Rebex.Exchange namespace
			// rather than by a bare name from this namespace. It follows the same
			// unbox-and-delegate pattern as the rest.
			if ( vtype == typeof( Rebex.Exchange.SensitivityChoicesType ) )
			{
				dcast.npxhz( writer , ( Rebex.Exchange.SensitivityChoicesType ) (object) value );
				return;
			}
			if ( vtype == typeof( nbvrc ) )
			{
				xezqs.glgik( writer , ( nbvrc ) (object) value );
				return;
			}
			if ( vtype == typeof( ckknf ) )
			{
				vcndz.hxlxb( writer , ( ckknf ) (object) value );
				return;
			}
			if ( vtype == typeof( fqrjt ) )
			{
				nojhf.orsbl( writer , ( fqrjt ) (object) value );
				return;
			}
			if ( vtype == typeof( bksrv ) )
			{
				dratu.jinem( writer , ( bksrv ) (object) value );
				return;
			}
			if ( vtype == typeof( zrhid ) )
			{
				khyny.xuvck( writer , ( zrhid ) (object) value );
				return;
			}
			if ( vtype == typeof( dcqra ) )
			{
				dwdxz.mkapz( writer , ( dcqra ) (object) value );
				return;
			}
			if ( vtype == typeof( orukh ) )
			{
				kxzke.hbtie( writer , ( orukh ) (object) value );
				return;
			}
			if ( vtype == typeof( zeage ) )
			{
				cnhsl.rqxvw( writer , ( zeage ) (object) value );
				return;
			}
			// Supporting another enum type means adding one more test of this shape, with its own
			// writer method, anywhere in the chain. An enum with no test produces no output at
			// all.
			if ( vtype == typeof( uukhf ) )
			{
				zabmu.mjhdd( writer , ( uukhf ) (object) value );
				return;
			}
			if ( vtype == typeof( fgqrf ) )
			{
				eblif.bwuxz( writer , ( fgqrf ) (object) value );
				return;
			}
			if ( vtype == typeof( akppp ) )
			{
				nxpdt.ogfvn( writer , ( akppp ) (object) value );
				return;
			}
			if ( vtype == typeof( autrj ) )
			{
				zgagp.qlket( writer , ( autrj ) (object) value );
				return;
			}
			if ( vtype == typeof( goact ) )
			{
				nhfqf.ichnc( writer , ( goact ) (object) value );
				return;
			}
			if ( vtype == typeof( zpfxe ) )
			{
				apwob.yfwev( writer , ( zpfxe ) (object) value );
				return;
			}
			if ( vtype == typeof( wsrfw ) )
			{
				xtgjo.cndxy( writer , ( wsrfw ) (object) value );
				return;
			}
			if ( vtype == typeof( foyxq ) )
			{
				pskgf.czczk( writer , ( foyxq ) (object) value );
				return;
			}
			if ( vtype == typeof( iieuo ) )
			{
				oykuc.ovsto( writer , ( iieuo ) (object) value );
				return;
			}
			// If the same type were tested twice, only the first of those branches would ever run,
			// and the second would be dead code. Each type should appear once.
			if ( vtype == typeof( liimc ) )
			{
				nsjsq.pmgsq( writer , ( liimc ) (object) value );
				return;
			}
			if ( vtype == typeof( xvgnh ) )
			{
				nlmha.nzpbb( writer , ( xvgnh ) (object) value );
				return;
			}
			if ( vtype == typeof( wgiwl ) )
			{
				ypvrr.uejch( writer , ( wgiwl ) (object) value );
				return;
			}
			if ( vtype == typeof( nwmwo ) )
			{
				dnojg.nbbyi( writer , ( nwmwo ) (object) value );
				return;
			}
			if ( vtype == typeof( mxywu ) )
			{
				dorvifen.rsskk( writer , ( mxywu ) (object) value );
				return;
			}
			if ( vtype == typeof( ihhps ) )
			{
				tlrro.atder( writer , ( ihhps ) (object) value );
				return;
			}
			if ( vtype == typeof( gnkym ) )
			{
				qoudj.kykkl( writer , ( gnkym ) (object) value );
				return;
			}
			if ( vtype == typeof( fkzox ) )
			{
				lnlgs.xeatx( writer , ( fkzox ) (object) value );
				return;
			}
			if ( vtype == typeof( hdqxj ) )
			{
				fqqxx.vniyl( writer , ( hdqxj ) (object) value );
				return;
			}
			if ( vtype == typeof( scbdy ) )
			{
				aaeue.nsacy( writer , ( scbdy ) (object) value );
				return;
			}
			if ( vtype == typeof( zmmtq ) )
			{
				dqyxp.elagv( writer , ( zmmtq ) (object) value );
				return;
			}
			if ( vtype == typeof( pxboc ) )
			{
				lhvwv.bblof( writer , ( pxboc ) (object) value );
				return;
			}
			if ( vtype == typeof( qwwpr ) )
			{
				wfcls.bvijk( writer , ( qwwpr ) (object) value );
				return;
			}
			// A flags value that combines several members still has the same runtime type. It goes
			// to the same writer as a single member would, because the chain looks only at the
			// type and never at the numeric value.
			if ( vtype == typeof( qyecn ) )
			{
				jawxc.rrlrn( writer , ( qyecn ) (object) value );
				return;
			}
			if ( vtype == typeof( xutjy ) )
			{
				tzzpx.osdhm( writer , ( xutjy ) (object) value );
				return;
			}
			if ( vtype == typeof( eifkc ) )
			{
				kesru.ixgrj( writer , ( eifkc ) (object) value );
				return;
			}
			if ( vtype == typeof( ndhxp ) )
			{
				cqmsy.vkdbd( writer , ( ndhxp ) (object) value );
				return;
			}
			if ( vtype == typeof( wbqii ) )
			{
				etyxx.ykolp( writer , ( wbqii ) (object) value );
				return;
			}
			if ( vtype == typeof( zktnh ) )
			{
				acemt.arnvx( writer , ( zktnh ) (object) value );
				return;
			}
			if ( vtype == typeof( yeger ) )
			{
				faxag.zchdt( writer , ( yeger ) (object) value );
				return;
			}
			if ( vtype == typeof( dwlus ) )
			{
				uznhk.htbcy( writer , ( dwlus ) (object) value );
				return;
			}
			if ( vtype == typeof( ppqqp ) )
			{
				juepr.bauxq( writer , ( ppqqp ) (object) value );
				return;
			}
			if ( vtype == typeof( seznu ) )
			{
				cjiag.uxpdq( writer , ( seznu ) (object) value );
				return;
			}
			if ( vtype == typeof( xfihm ) )
			{
				jldzk.aclrc( writer , ( xfihm ) (object) value );
				return;
			}
			if ( vtype == typeof( abhxb ) )
			{
				jhuby.fqxjg( writer , ( abhxb ) (object) value );
				return;
			}
			// A type tested late in the chain pays for every comparison above it. The cost for a
			// value grows with the number of tests before its branch, not with the size of the
			// value.
			if ( vtype == typeof( vrczg ) )
			{
				eslmk.gtadp( writer , ( vrczg ) (object) value );
				return;
			}
			if ( vtype == typeof( nqsvb ) )
			{
				zggoc.rrbem( writer , ( nqsvb ) (object) value );
				return;
			}
			if ( vtype == typeof( jjgul ) )
			{
				avsqz.svzyt( writer , ( jjgul ) (object) value );
				return;
			}
			if ( vtype == typeof( owzbp ) )
			{
				idvwv.nmahh( writer , ( owzbp ) (object) value );
				return;
			}
			if ( vtype == typeof( zdwxd ) )
			{
				qgeia.aedom( writer , ( zdwxd ) (object) value );
				return;
			}
			if ( vtype == typeof( kemng ) )
			{
				hjwyx.vtiyx( writer , ( kemng ) (object) value );
				return;
			}
			if ( vtype == typeof( lnlly ) )
			{
				piytd.tnvua( writer , ( lnlly ) (object) value );
				return;
			}
			if ( vtype == typeof( wtjxs ) )
			{
				pyvis.garjs( writer , ( wtjxs ) (object) value );
				return;
			}
			if ( vtype == typeof( pmahd ) )
			{
				zxcck.ameoa( writer , ( pmahd ) (object) value );
				return;
			}
			if ( vtype == typeof( kpnlp ) )
			{
				jxtff.apwev( writer , ( kpnlp ) (object) value );
				return;
			}
			if ( vtype == typeof( asdhd ) )
			{
				vioud.hcgtl( writer , ( asdhd ) (object) value );
				return;
			}
			if ( vtype == typeof( zkkug ) )
			{
				csuek.jdewv( writer , ( zkkug ) (object) value );
				return;
			}
			if ( vtype == typeof( hbipk ) )
			{
				hzcsw.yuihz( writer , ( hbipk ) (object) value );
				return;
			}
			if ( vtype == typeof( wwomi ) )
			{
				kedxs.emkac( writer , ( wwomi ) (object) value );
				return;
			}
			if ( vtype == typeof( wvhdp ) )
			{
				hirho.dnrse( writer , ( wvhdp ) (object) value );
				return;
			}
			if ( vtype == typeof( equaz ) )
			{
				xmnre.dizbd( writer , ( equaz ) (object) value );
				return;
			}
			if ( vtype == typeof( xqfme ) )
			{
				esoyv.tibue( writer , ( xqfme ) (object) value );
				return;
			}
			if ( vtype == typeof( knhja ) )
			{
				njrdl.mvugl( writer , ( knhja ) (object) value );
				return;
			}
			if ( vtype == typeof( winjv ) )
			{
				wezhr.megdo( writer , ( winjv ) (object) value );
				return;
			}
			if ( vtype == typeof( znwoa ) )
			{
				wgkth.drgyl( writer , ( znwoa ) (object) value );
				return;
			}
			if ( vtype == typeof( bunnx ) )
			{
				tjqzf.oemcg( writer , ( bunnx ) (object) value );
				return;
			}
			if ( vtype == typeof( fnvme ) )
			{
				wsqsj.gqqzv( writer , ( fnvme ) (object) value );
				return;
			}
			if ( vtype == typeof( egjkf ) )
			{
				rkltt.ftgsg( writer , ( egjkf ) (object) value );
				return;
			}
			if ( vtype == typeof( knbby ) )
			{
				owguo.imsmq( writer , ( knbby ) (object) value );
				return;
			}
			if ( vtype == typeof( fbxba ) )
			{
				mlcwz.giyqf( writer , ( fbxba ) (object) value );
				return;
			}
			if ( vtype == typeof( xxsnk ) )
			{
				lldjb.ipwwg( writer , ( xxsnk ) (object) value );
				return;
			}
			if ( vtype == typeof( mibby ) )
			{
				hawnm.evedb( writer , ( mibby ) (object) value );
				return;
			}
			if ( vtype == typeof( njgcq ) )
			{
				pqifb.cldwi( writer , ( njgcq ) (object) value );
				return;
			}
			if ( vtype == typeof( wellu ) )
			{
				vzgdz.xrtnw( writer , ( wellu ) (object) value );
				return;
			}
			if ( vtype == typeof( evjrq ) )
			{
				kubrw.ecgze( writer , ( evjrq ) (object) value );
				return;
			}
			if ( vtype == typeof( phfrz ) )
			{
				rwlhe.tqryp( writer , ( phfrz ) (object) value );
				return;
			}
			// Each writer receives the value already typed as its own enum. None of the writers
			// needs to inspect the runtime type again or repeat this dispatch.
			if ( vtype == typeof( mueiw ) )
			{
				yxjhi.phndz( writer , ( mueiw ) (object) value );
				return;
			}
			if ( vtype == typeof( ozhnv ) )
			{
				vdpgo.jjfkc( writer , ( ozhnv ) (object) value );
				return;
			}
			if ( vtype == typeof( qadhg ) )
			{
				yekfe.havpn( writer , ( qadhg ) (object) value );
				return;
			}
			if ( vtype == typeof( sqaws ) )
			{
				izsiz.nhaad( writer , ( sqaws ) (object) value );
				return;
			}
			if ( vtype == typeof( xpypq ) )
			{
				yefro.mdtfx( writer , ( xpypq ) (object) value );
				return;
			}
			if ( vtype == typeof( yprwp ) )
			{
				nfusw.yktoc( writer , ( yprwp ) (object) value );
				return;
			}
			if ( vtype == typeof( mqoai ) )
			{
				atnfr.nftea( writer , ( mqoai ) (object) value );
				return;
			}
			if ( vtype == typeof( sjdmd ) )
			{
				tvplf.usiyv( writer , ( sjdmd ) (object) value );
				return;
			}
			if ( vtype == typeof( pzczq ) )
			{
				bbikl.lmijs( writer , ( pzczq ) (object) value );
				return;
			}
			if ( vtype == typeof( ttciv ) )
			{
				yignb.tavcn( writer , ( ttciv ) (object) value );
				return;
			}
			if ( vtype == typeof( jgzms ) )
			{
				beryi.alaij( writer , ( jgzms ) (object) value );
				return;
			}
			if ( vtype == typeof( vkliy ) )
			{
				fbdib.bjohw( writer , ( vkliy ) (object) value );
				return;
			}
			// Every branch keeps the same three parts: an exact type test, then the unbox and
			// call, then the return. Keeping this shape means a matched value is written exactly
			// once.
			if ( vtype == typeof( hrcfu ) )
			{
				bfdnu.uqirf( writer , ( hrcfu ) (object) value );
				return;
			}
			if ( vtype == typeof( bwkkg ) )
			{
				kcywj.vghon( writer , ( bwkkg ) (object) value );
				return;
			}
			if ( vtype == typeof( onmli ) )
			{
				ehtqf.trelr( writer , ( onmli ) (object) value );
				return;
			}
			if ( vtype == typeof( cnqlk ) )
			{
				uvtgk.goufx( writer , ( cnqlk ) (object) value );
				return;
			}
			if ( vtype == typeof( digof ) )
			{
				ybfxj.andae( writer , ( digof ) (object) value );
				return;
			}
			if ( vtype == typeof( ummwt ) )
			{
				dwmwu.rtzsm( writer , ( ummwt ) (object) value );
				return;
			}
			if ( vtype == typeof( lixxv ) )
			{
				aplhg.jmbwy( writer , ( lixxv ) (object) value );
				return;
			}
			if ( vtype == typeof( ezazu ) )
			{
				fohzs.wlpjr( writer , ( ezazu ) (object) value );
				return;
			}
			if ( vtype == typeof( xcafm ) )
			{
				ecbbl.moycd( writer , ( xcafm ) (object) value );
				return;
			}
			if ( vtype == typeof( xuhda ) )
			{
				kwqzm.pnvnw( writer , ( xuhda ) (object) value );
				return;
			}
			if ( vtype == typeof( hpxdf ) )
			{
				jbpgt.oajow( writer , ( hpxdf ) (object) value );
				return;
			}
			if ( vtype == typeof( hkbva ) )
			{
				filzq.wtbqc( writer , ( hkbva ) (object) value );
				return;
			}
			if ( vtype == typeof( ztizi ) )
			{
				amdfe.uyzpd( writer , ( ztizi ) (object) value );
				return;
			}
			if ( vtype == typeof( iqnku ) )
			{
				afpnd.lfalm( writer , ( iqnku ) (object) value );
				return;
			}
			if ( vtype == typeof( yimda ) )
			{
				rzfnb.uyfrp( writer , ( yimda ) (object) value );
				return;
			}
			if ( vtype == typeof( borev ) )
			{
				fdkew.mxzlc( writer , ( borev ) (object) value );
				return;
			}
			if ( vtype == typeof( mezrr ) )
			{
				bvctl.thcfd( writer , ( mezrr ) (object) value );
				return;
			}
			if ( vtype == typeof( feitd ) )
			{
				vqhjm.wpxye( writer , ( feitd ) (object) value );
				return;
			}
			if ( vtype == typeof( ncwrg ) )
			{
				hyvwt.wlhxb( writer , ( ncwrg ) (object) value );
				return;
			}
			if ( vtype == typeof( wqraz ) )
			{
				cruqj.zwwwl( writer , ( wqraz ) (object) value );
				return;
			}
			if ( vtype == typeof( yzlco ) )
			{
				mwnyh.smpaz( writer , ( yzlco ) (object) value );
				return;
			}
			if ( vtype == typeof( incoh ) )
			{
				ocruj.gmufp( writer , ( incoh ) (object) value );
				return;
			}
			// This is the last test. A value of any type not matched above reaches the closing
			// brace, and the method returns silently. The writer is left untouched, and no
			// exception signals that no writer was found.
			if ( vtype == typeof( jsdsw ) )
			{
				qilxb.jxost( writer , ( jsdsw ) (object) value );
				return;
			}
		}

	}
	
}
