/*
 * Writes a System.Enum value to an XmlWriter by finding the value's exact runtime enum type in a
 * long chain of equality checks. It casts the value back to that type and passes it to a writer
 * method made for that type. Only the matching branch runs, and it returns at once, so each call
 * sends output from at most one type-specific method. A value whose type appears in none of the
 * checks falls through the whole chain with no output and no exception. The class holds no state,
 * so each call stands on its own.
 */
using System;
using Rebex.Exchange;

namespace iygxx
{
	/// <summary>
	/// Holds only the static dispatcher below and no fields, so calls share nothing through this
	/// class. Whether one XmlWriter may be shared between calls depends on that writer.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// flag must not be null: the first test calls flag.GetType(), which throws
		/// NullReferenceException before any branch is chosen. The writer is passed on unchanged
		/// and unchecked, so the chosen method writes into whatever state the caller left it in,
		/// for example inside an open element. Nothing is returned to say whether a branch matched,
		/// so a caller that needs to know must test the type itself.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum flag)
		{
			// The comparison is exact Type equality, not an is-test. Enum types cannot be derived
			// from, so each test matches exactly one enum type and only one branch can apply to a
			// given value. The order of the branches only changes how many comparisons run before
			// a match: a value of a type listed near the end is first compared against every type
			// above it.
			if (flag.GetType() == typeof(vpwxb))
			{
				// The cast through object unboxes the boxed value. Unboxing needs the exact enum
				// type, and the test above has just proved it, so this cast cannot throw here. A
				// value that combines bits of several members, or holds a number with no named
				// member, still has this runtime type and so still reaches this method; how it is
				// written is up to that method.
				kgmvh.jgqtr(writer, (vpwxb)(object)flag);
				// Returning here ends the scan. If the same type were ever listed twice, only the
				// first of those branches would run and the later one would be dead code.
				return;
			}
			if (flag.GetType() == typeof(gkjou))
			{
				xlvzf.ucxts(writer, (gkjou)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(nfeoo))
			{
				wigcl.fzgyu(writer, (nfeoo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(wkskn))
			{
				vudwn.gmtbw(writer, (wkskn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(tsiuq))
			{
				hdrcz.ueyyp(writer, (tsiuq)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(mycqh))
			{
				gqjdf.xoxso(writer, (mycqh)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(fbeke))
			{
				totoi.clhrn(writer, (fbeke)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(jbjjq))
			{
				kngqh.psfqi(writer, (jbjjq)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(xtnwu))
			{
				vbdfn.gsfmk(writer, (xtnwu)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kkoqr))
			{
				lckxn.kkijp(writer, (kkoqr)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ymujq))
			{
				kkifx.hsjdf(writer, (ymujq)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(yhhab))
			{
				npiat.artqp(writer, (yhhab)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(vydzn))
			{
				cdkgo.hkjpb(writer, (vydzn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ixemv))
			{
				fipda.vlmlb(writer, (ixemv)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(xqadx))
			{
				phuvx.ubiub(writer, (xqadx)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(dabqj))
			{
				xwlfh.lvbaf(writer, (dabqj)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(vyeph))
			{
				omhnv.zbbof(writer, (vyeph)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(hkixz))
			{
				tsaym.kzfur(writer, (hkixz)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(rbkdw))
			{
				xpowa.ouqbz(writer, (rbkdw)(object)flag);
				return;
			}
			// This type is matched and unboxed exactly like the short-named types around it. Its
			// branch sits in the same single chain, and its position gives it no priority beyond
			// the number of comparisons made before it.
			if (flag.GetType() == typeof(SensitivityChoicesType))
			{
				lklfi.ioube(writer, (SensitivityChoicesType)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(fcepx))
			{
				orjkv.glmyx(writer, (fcepx)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(yiwve))
			{
				fobum.upnku(writer, (yiwve)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(cjudm))
			{
				idtoi.uxtio(writer, (cjudm)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pghcj))
			{
				gizoi.rnyig(writer, (pghcj)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(mlwym))
			{
				fqyul.zwpak(writer, (mlwym)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(jcpyn))
			{
				ditia.zkjxr(writer, (jcpyn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(prqfk))
			{
				ooiva.twyft(writer, (prqfk)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kkpai))
			{
				wawlj.iqtvk(writer, (kkpai)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kllkh))
			{
				ayfnj.jziui(writer, (kllkh)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(esquc))
			{
				qkoun.lfhli(writer, (esquc)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(uvouh))
			{
				hcmnp.zeaqe(writer, (uvouh)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(wqefx))
			{
				rbxbz.uekxa(writer, (wqefx)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(czrhm))
			{
				xtzvh.rrevj(writer, (czrhm)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pvmdi))
			{
				sehmy.autls(writer, (pvmdi)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ffkij))
			{
				vgoer.pvkqi(writer, (ffkij)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(crquw))
			{
				xqsyg.ctgyy(writer, (crquw)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(uebfi))
			{
				sjfat.cbpsq(writer, (uebfi)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(dhdnb))
			{
				faiwc.osveh(writer, (dhdnb)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(aaxcn))
			{
				ufmxi.sfflx(writer, (aaxcn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(wahvy))
			{
				vabfe.pljeu(writer, (wahvy)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kpazk))
			{
				obezr.oklcm(writer, (kpazk)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(zzotc))
			{
				wggvw.fhlsz(writer, (zzotc)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(giguo))
			{
				czlnc.nmvld(writer, (giguo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(aezsi))
			{
				hjoms.zyxyi(writer, (aezsi)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(oyhvu))
			{
				artaz.fyeue(writer, (oyhvu)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(xbtwp))
			{
				nofbc.rixww(writer, (xbtwp)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(tvnxt))
			{
				qrcbg.prvci(writer, (tvnxt)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(rnmog))
			{
				qsbjk.gxtbf(writer, (rnmog)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(fthus))
			{
				rpxak.exiqx(writer, (fthus)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(cmlml))
			{
				eukql.mhnik(writer, (cmlml)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(jlelt))
			{
				fssgy.jixiw(writer, (jlelt)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(goddl))
			{
				fofxp.mfdtq(writer, (goddl)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(jzize))
			{
				ymrmt.jtjwz(writer, (jzize)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(uhbra))
			{
				jvydn.skztt(writer, (uhbra)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ascnn))
			{
				utwfi.eqtgi(writer, (ascnn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(eigyd))
			{
				vxhba.qemjz(writer, (eigyd)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(idvtz))
			{
				osmna.yxuoa(writer, (idvtz)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(uoawi))
			{
				syyjw.ucyfy(writer, (uoawi)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(qzztg))
			{
				rqevj.olkut(writer, (qzztg)(object)flag);
				return;
			}
			// Each branch pairs one enum type with one writer method, and the pairing exists only
			// in this chain. A new enum type needs its own block of the same shape: a type test, a
			// cast to that type, a call and a return. Without such a block, values of the new type
			// reach the end of the method and are silently dropped.
			if (flag.GetType() == typeof(rkdpo))
			{
				gcize.bbntc(writer, (rkdpo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pgynn))
			{
				hrhkl.qnjqe(writer, (pgynn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(yoiwl))
			{
				hbddm.fepws(writer, (yoiwl)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(iqtja))
			{
				mseix.vohay(writer, (iqtja)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(csqhm))
			{
				rlfyo.uqmqb(writer, (csqhm)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(skhrn))
			{
				ajicj.qwnbc(writer, (skhrn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(goxnh))
			{
				suqqo.lajft(writer, (goxnh)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kcrxb))
			{
				fifpn.mhxtd(writer, (kcrxb)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(bqpyo))
			{
				kwfva.kmmfk(writer, (bqpyo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(bbyqz))
			{
				vrgae.rcwty(writer, (bbyqz)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ukpne))
			{
				rivwq.mudae(writer, (ukpne)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(oidzm))
			{
				ilwij.nlpey(writer, (oidzm)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(zcfso))
			{
				fqwwl.djhof(writer, (zcfso)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(rilek))
			{
				wopyu.cgffh(writer, (rilek)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(nspgu))
			{
				uhtyh.orpuc(writer, (nspgu)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(bhjza))
			{
				zrjwt.tdjnc(writer, (bhjza)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ryveb))
			{
				kwsoz.sgryw(writer, (ryveb)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(hkqku))
			{
				fbson.yietp(writer, (hkqku)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kysfo))
			{
				wyvxw.homir(writer, (kysfo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(tshfj))
			{
				ytlpf.hmvpe(writer, (tshfj)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pxjmp))
			{
				ohyfo.eaovz(writer, (pxjmp)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(tulto))
			{
				plxxp.cehia(writer, (tulto)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kzntl))
			{
				yqqwm.xzpqn(writer, (kzntl)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(lnyew))
			{
				llpgb.ekteh(writer, (lnyew)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(bggxz))
			{
				ahvpl.emdji(writer, (bggxz)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(bhjsn))
			{
				dwuod.vdsop(writer, (bhjsn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(udyhx))
			{
				eswhd.qdesf(writer, (udyhx)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ssixy))
			{
				hiwlh.ryuqr(writer, (ssixy)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(avwhy))
			{
				ztmqb.tjkyk(writer, (avwhy)(object)flag);
				return;
			}
			// Each call costs one GetType call and one Type comparison per test until a match.
			// Writing many values in a loop repeats the whole linear scan for every value, so
			// types written often cost more the lower they sit in the chain.
			if (flag.GetType() == typeof(fvjiv))
			{
				osffu.pkmoy(writer, (fvjiv)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(keadf))
			{
				hnjnu.iszfn(writer, (keadf)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(zisbg))
			{
				amsxs.ddqmn(writer, (zisbg)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(yzmpg))
			{
				gkylp.aclok(writer, (yzmpg)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(omuow))
			{
				uuwur.crybc(writer, (omuow)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(shrhp))
			{
				qzysf.kbvmg(writer, (shrhp)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(qgqrl))
			{
				dnplj.oxsgq(writer, (qgqrl)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(rvowy))
			{
				julcc.ousxa(writer, (rvowy)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(xbomw))
			{
				nqygn.wrlcc(writer, (xbomw)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(cotim))
			{
				kerun.bloqh(writer, (cotim)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(sjqfa))
			{
				uspwh.gnrzs(writer, (sjqfa)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(ssasm))
			{
				nfclu.oxfqr(writer, (ssasm)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(wirlu))
			{
				cyshg.ymvpm(writer, (wirlu)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(snvof))
			{
				kyttb.fvapj(writer, (snvof)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(trozv))
			{
				dfcud.ayxyp(writer, (trozv)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(hjgvo))
			{
				ptwcb.efpsm(writer, (hjgvo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(bfkkg))
			{
				unatn.bwmkr(writer, (bfkkg)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(jhpuo))
			{
				xtzdd.xqmgm(writer, (jhpuo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(rmsue))
			{
				owiet.nnxnd(writer, (rmsue)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pqmuo))
			{
				idwdw.zevbl(writer, (pqmuo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(kjfsr))
			{
				jlfig.iqdbb(writer, (kjfsr)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(yauqv))
			{
				xazot.haidl(writer, (yauqv)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(nodcs))
			{
				qvdbx.rvuos(writer, (nodcs)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(zqntq))
			{
				irrjo.gwspx(writer, (zqntq)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(sfkdj))
			{
				tnjii.gmocz(writer, (sfkdj)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(zqrrt))
			{
				zmozy.baslc(writer, (zqrrt)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(npumb))
			{
				ccanv.vufmp(writer, (npumb)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(oqyvm))
			{
				brydl.lrlyl(writer, (oqyvm)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(hwduc))
			{
				jfnwc.nnihz(writer, (hwduc)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(izhlt))
			{
				qsucp.exhql(writer, (izhlt)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(jpvga))
			{
				yoiog.cjrjb(writer, (jpvga)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(zguym))
			{
				jyixe.ygxsw(writer, (zguym)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(cukcg))
			{
				hvnys.huoin(writer, (cukcg)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(baepj))
			{
				ccfqc.esmnd(writer, (baepj)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(hbqwo))
			{
				jkgee.snpbk(writer, (hbqwo)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pntyq))
			{
				pntvq.kkaeb(writer, (pntyq)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(vshbt))
			{
				dfjai.ikonv(writer, (vshbt)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(pyvfn))
			{
				vxumv.hiwcc(writer, (pyvfn)(object)flag);
				return;
			}
			if (flag.GetType() == typeof(xhkhf))
			{
				romhf.yeiqv(writer, (xhkhf)(object)flag);
				return;
			}
			// This is the final test, so a value of this type is compared against every type above
			// it before it matches, the longest path through the chain.
			if (flag.GetType() == typeof(tuzdf))
			{
				// No return follows because the method ends here anyway. A value of any enum type
				// not tested above leaves the method with nothing written to the writer, and the
				// caller gets no sign of it.
				jhqof.qfmpc(writer, (tuzdf)(object)flag);
			}
		}
	}
}
