/*
 * Writes an enumeration value to an XmlWriter by finding its exact runtime type and passing the
 * writer and the value, unboxed to that type, to the static method paired with that type. Control
 * runs through one long if/else-if chain of 128 type tests. The first match makes a single call
 * and the method then returns, so at most one handler runs per call. Nothing is kept between
 * calls, and the writer's position and state are left to the caller and the chosen handler. A
 * value whose type is not in the chain produces no output and raises no error.
 */
using System;
using System.Xml;
namespace tvjhw
{
	/// <summary>
	/// Has no fields and its only member is static, so callers use it without creating an instance
	/// and separate calls share no state held here.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// The writer is forwarded as-is and this method writes nothing itself. Whether the value
		/// ends up as an element, an attribute or text depends on the handler and on what the
		/// caller has already opened on the writer. The value must not be null, and its runtime
		/// type must be one of the listed enums for anything to be written.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// The runtime type is read once and then compared in every test. A null value throws
			// NullReferenceException here, before any test runs. Enum types cannot be derived
			// from, so testing for exact equality with each Type object cannot miss a subtype.
			Type type = value.GetType();
			// The tests run from top to bottom and stop at the first match. The cost grows with a
			// branch's position: a cxbqn value matches on the first comparison, while a ydlmq
			// value is compared 128 times. Because each test matches exactly one type, the order
			// does not change which handler runs. A second branch for a type already listed would
			// never be reached.
			if (type == typeof(cxbqn))
			{
				// Casting through object unboxes the value to its exact enum type. It cannot throw
				// InvalidCastException here, because the test just above guarantees the runtime
				// type matches. The numeric value is not checked, so an undefined number or a
				// combination of flag bits reaches the handler unchanged.
				anviu.xgodu(writer, (cxbqn)(object)value);
			}
			else if (type == typeof(kosjr))
			{
				// Every branch has the same shape: the writer as the first argument, the typed
				// value as the second, and no return value used. So the outcome of a write,
				// including any exception a handler throws, passes straight back to the caller.
				rluht.shamq(writer, (kosjr)(object)value);
			}
			else if (type == typeof(ajfqs))
			{
				xyruq.jcoyv(writer, (ajfqs)(object)value);
			}
			else if (type == typeof(isrlp))
			{
				eddzj.imjmq(writer, (isrlp)(object)value);
			}
			else if (type == typeof(yeppx))
			{
				zbinv.stoku(writer, (yeppx)(object)value);
			}
			else if (type == typeof(deryk))
			{
				hjrvd.suvsn(writer, (deryk)(object)value);
			}
			else if (type == typeof(xsckp))
			{
				duqsj.gemid(writer, (xsckp)(object)value);
			}
			else if (type == typeof(hnmbj))
			{
				trncq.jeuhz(writer, (hnmbj)(object)value);
			}
			else if (type == typeof(yrgyx))
			{
				svksh.fizor(writer, (yrgyx)(object)value);
			}
			else if (type == typeof(zqcip))
			{
				xqvxp.jdgvd(writer, (zqcip)(object)value);
			}
			else if (type == typeof(ixxhm))
			{
				mbkpk.laigo(writer, (ixxhm)(object)value);
			}
			else if (type == typeof(uxdao))
			{
				cfbza.zjzve(writer, (uxdao)(object)value);
			}
			else if (type == typeof(axiaj))
			{
				ybukk.ourrn(writer, (axiaj)(object)value);
			}
			else if (type == typeof(mdlay))
			{
				ykjxp.poqet(writer, (mdlay)(object)value);
			}
			else if (type == typeof(frecc))
			{
				rqynx.rauii(writer, (frecc)(object)value);
			}
			else if (type == typeof(qycqk))
			{
				gwbaj.znhxl(writer, (qycqk)(object)value);
			}
			else if (type == typeof(lmhvg))
			{
				wmlhn.mkcwd(writer, (lmhvg)(object)value);
			}
			else if (type == typeof(rbudj))
			{
				tribe.cdfer(writer, (rbudj)(object)value);
			}
			else if (type == typeof(amcij))
			{
				juqvb.nthxf(writer, (amcij)(object)value);
			}
			else if (type == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the only branch that names its type with a full namespace outside tvjhw.
				// Apart from that, it is matched and forwarded exactly like the other branches.
				wkiec.dvctf(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			}
			else if (type == typeof(qlwpj))
			{
				xengi.eewvk(writer, (qlwpj)(object)value);
			}
			else if (type == typeof(nvsoe))
			{
				miuye.pchkm(writer, (nvsoe)(object)value);
			}
			else if (type == typeof(epeog))
			{
				oydde.btgcc(writer, (epeog)(object)value);
			}
			else if (type == typeof(rrvhe))
			{
				pxpvr.wivqn(writer, (rrvhe)(object)value);
			}
			else if (type == typeof(nxvls))
			{
				edjqu.kpfdd(writer, (nxvls)(object)value);
			}
			else if (type == typeof(zretv))
			{
				ytgtr.aaxfy(writer, (zretv)(object)value);
			}
			else if (type == typeof(csvsy))
			{
				uoosl.viewv(writer, (csvsy)(object)value);
			}
			else if (type == typeof(nagzs))
			{
				sobum.rgykm(writer, (nagzs)(object)value);
			}
			else if (type == typeof(mtonq))
			{
				xsnvo.durck(writer, (mtonq)(object)value);
			}
			else if (type == typeof(xpywi))
			{
				srovn.qzhaq(writer, (xpywi)(object)value);
			}
			else if (type == typeof(wimot))
			{
				cncqi.vkxzd(writer, (wimot)(object)value);
			}
			else if (type == typeof(mjrom))
			{
				wukqo.qjcda(writer, (mjrom)(object)value);
			}
			else if (type == typeof(uznwy))
			{
				kwhsh.hzdno(writer, (uznwy)(object)value);
			}
			else if (type == typeof(rvwgw))
			{
				doxea.cgmzz(writer, (rvwgw)(object)value);
			}
			else if (type == typeof(lvzkf))
			{
				blphr.yxoec(writer, (lvzkf)(object)value);
			}
			else if (type == typeof(xjduk))
			{
				mkkro.tsvff(writer, (xjduk)(object)value);
			}
			else if (type == typeof(zprcw))
			{
				piupx.izeue(writer, (zprcw)(object)value);
			}
			else if (type == typeof(spvco))
			{
				nxldw.lbpqu(writer, (spvco)(object)value);
			}
			else if (type == typeof(etzqn))
			{
				fhupw.tkqvr(writer, (etzqn)(object)value);
			}
			else if (type == typeof(hmrpp))
			{
				fndnz.snftd(writer, (hmrpp)(object)value);
			}
			else if (type == typeof(grylw))
			{
				gxqez.bshtt(writer, (grylw)(object)value);
			}
			else if (type == typeof(qfbgc))
			{
				wxrbg.vurxn(writer, (qfbgc)(object)value);
			}
			else if (type == typeof(dwfhk))
			{
				cdkli.anyik(writer, (dwfhk)(object)value);
			}
			else if (type == typeof(qlwjp))
			{
				irzfa.dlvra(writer, (qlwjp)(object)value);
			}
			else if (type == typeof(frahk))
			{
				vkgwt.urobu(writer, (frahk)(object)value);
			}
			else if (type == typeof(sawja))
			{
				cuile.tjsin(writer, (sawja)(object)value);
			}
			else if (type == typeof(outsl))
			{
				mqexd.jpnde(writer, (outsl)(object)value);
			}
			else if (type == typeof(klprl))
			{
				rpgoe.ybvwr(writer, (klprl)(object)value);
			}
			else if (type == typeof(wnspa))
			{
				mydys.qswri(writer, (wnspa)(object)value);
			}
			else if (type == typeof(viwba))
			{
				leiho.kealq(writer, (viwba)(object)value);
			}
			else if (type == typeof(ikfkk))
			{
				hfuqj.nqvaq(writer, (ikfkk)(object)value);
			}
			else if (type == typeof(ayibs))
			{
				wspmz.upcpn(writer, (ayibs)(object)value);
			}
			else if (type == typeof(rxnwt))
			{
				rgbog.upwnv(writer, (rxnwt)(object)value);
			}
			else if (type == typeof(ozbka))
			{
				rntzc.ievuz(writer, (ozbka)(object)value);
			}
			else if (type == typeof(cbsdl))
			{
				lssgv.vysom(writer, (cbsdl)(object)value);
			}
			else if (type == typeof(lbyky))
			{
				mbgcr.mowmj(writer, (lbyky)(object)value);
			}
			else if (type == typeof(kxylj))
			{
				bthmv.kxvbx(writer, (kxylj)(object)value);
			}
			else if (type == typeof(sbxyy))
			{
				yjdnj.yvess(writer, (sbxyy)(object)value);
			}
			else if (type == typeof(rsqfs))
			{
				rwryu.kyfrh(writer, (rsqfs)(object)value);
			}
			else if (type == typeof(kwaid))
			{
				kgpmt.lsxvx(writer, (kwaid)(object)value);
			}
			else if (type == typeof(mscrs))
			{
				wjryo.qdvzd(writer, (mscrs)(object)value);
			}
			else if (type == typeof(bhvce))
			{
				xxbke.amvxe(writer, (bhvce)(object)value);
			}
			else if (type == typeof(hwxym))
			{
				// Adding or removing a branch in the middle of the chain affects only the
				// position-dependent cost for the types below it. As long as each type appears
				// once, no other type's handler changes.
				isyer.ryzsb(writer, (hwxym)(object)value);
			}
			else if (type == typeof(rlees))
			{
				knhqd.cpkqc(writer, (rlees)(object)value);
			}
			else if (type == typeof(belxm))
			{
				hbtzr.ygyma(writer, (belxm)(object)value);
			}
			else if (type == typeof(oeuff))
			{
				vabti.srlzx(writer, (oeuff)(object)value);
			}
			else if (type == typeof(swwsn))
			{
				agtim.iworz(writer, (swwsn)(object)value);
			}
			else if (type == typeof(kvhzn))
			{
				dpact.wfoqo(writer, (kvhzn)(object)value);
			}
			else if (type == typeof(fwfwy))
			{
				crbfo.oruas(writer, (fwfwy)(object)value);
			}
			else if (type == typeof(ibcew))
			{
				grkrx.xyqqr(writer, (ibcew)(object)value);
			}
			else if (type == typeof(zfgst))
			{
				xdcgd.clarf(writer, (zfgst)(object)value);
			}
			else if (type == typeof(zwsoc))
			{
				rwooa.aqrsq(writer, (zwsoc)(object)value);
			}
			else if (type == typeof(zfmqu))
			{
				liawc.qffrr(writer, (zfmqu)(object)value);
			}
			else if (type == typeof(nzpph))
			{
				wjuga.kuhla(writer, (nzpph)(object)value);
			}
			else if (type == typeof(bnwdh))
			{
				hftdn.alwfg(writer, (bnwdh)(object)value);
			}
			else if (type == typeof(gftli))
			{
				qdcsu.ktphw(writer, (gftli)(object)value);
			}
			else if (type == typeof(hdair))
			{
				edjmj.jruee(writer, (hdair)(object)value);
			}
			else if (type == typeof(ztpkr))
			{
				gsips.vkfra(writer, (ztpkr)(object)value);
			}
			else if (type == typeof(aqrti))
			{
				wigqo.omovb(writer, (aqrti)(object)value);
			}
			else if (type == typeof(txhgz))
			{
				fjwmi.nbmsl(writer, (txhgz)(object)value);
			}
			else if (type == typeof(fajgq))
			{
				bovkx.quyek(writer, (fajgq)(object)value);
			}
			else if (type == typeof(rjaxf))
			{
				pqiur.lesyg(writer, (rjaxf)(object)value);
			}
			else if (type == typeof(ebket))
			{
				abjrk.shspj(writer, (ebket)(object)value);
			}
			else if (type == typeof(ejyey))
			{
				nepwq.ehkhn(writer, (ejyey)(object)value);
			}
			else if (type == typeof(lygyu))
			{
				pjtkc.blnsc(writer, (lygyu)(object)value);
			}
			else if (type == typeof(ytbio))
			{
				feitc.srzud(writer, (ytbio)(object)value);
			}
			else if (type == typeof(wyodo))
			{
				pkhoy.yfuay(writer, (wyodo)(object)value);
			}
			else if (type == typeof(fyixp))
			{
				ffjfr.kcntc(writer, (fyixp)(object)value);
			}
			else if (type == typeof(mcjkb))
			{
				upxpz.cqgcg(writer, (mcjkb)(object)value);
			}
			else if (type == typeof(uqhan))
			{
				aiyxt.tcqbf(writer, (uqhan)(object)value);
			}
			else if (type == typeof(iuiyq))
			{
				cgscc.lecmn(writer, (iuiyq)(object)value);
			}
			else if (type == typeof(dvluj))
			{
				hhhvb.xknzn(writer, (dvluj)(object)value);
			}
			else if (type == typeof(dzotf))
			{
				orwit.pcyha(writer, (dzotf)(object)value);
			}
			else if (type == typeof(ooonz))
			{
				nhhlv.jutks(writer, (ooonz)(object)value);
			}
			else if (type == typeof(rambr))
			{
				// A value reaching this test has already failed 95 earlier comparisons. Listing
				// frequently written types near the top would shorten the chain for them without
				// changing any output.
				gzjsu.uilar(writer, (rambr)(object)value);
			}
			else if (type == typeof(ngpqu))
			{
				jslnw.cizvx(writer, (ngpqu)(object)value);
			}
			else if (type == typeof(hwxxm))
			{
				wmcoe.duqpc(writer, (hwxxm)(object)value);
			}
			else if (type == typeof(prsuv))
			{
				arhmi.rkfpt(writer, (prsuv)(object)value);
			}
			else if (type == typeof(xzugw))
			{
				azgnq.yepxv(writer, (xzugw)(object)value);
			}
			else if (type == typeof(ulntq))
			{
				kwwvy.ajyip(writer, (ulntq)(object)value);
			}
			else if (type == typeof(uulrx))
			{
				odkpr.uyumk(writer, (uulrx)(object)value);
			}
			else if (type == typeof(gamgm))
			{
				glsyu.tukke(writer, (gamgm)(object)value);
			}
			else if (type == typeof(hykyh))
			{
				ykbmo.fhfrp(writer, (hykyh)(object)value);
			}
			else if (type == typeof(zsley))
			{
				ymbyk.mtfyl(writer, (zsley)(object)value);
			}
			else if (type == typeof(zyidd))
			{
				ckxip.tpwgj(writer, (zyidd)(object)value);
			}
			else if (type == typeof(fswiv))
			{
				bbrrm.frlad(writer, (fswiv)(object)value);
			}
			else if (type == typeof(dwibh))
			{
				ubeeu.fwwdm(writer, (dwibh)(object)value);
			}
			else if (type == typeof(qvgvv))
			{
				ynjyp.phtmw(writer, (qvgvv)(object)value);
			}
			else if (type == typeof(cegmb))
			{
				fbzsf.hrmqz(writer, (cegmb)(object)value);
			}
			else if (type == typeof(bdgxs))
			{
				ibdig.dzvlo(writer, (bdgxs)(object)value);
			}
			else if (type == typeof(oejsi))
			{
				vvnxv.jjzcs(writer, (oejsi)(object)value);
			}
			else if (type == typeof(cqvwv))
			{
				cwtet.mszym(writer, (cqvwv)(object)value);
			}
			else if (type == typeof(krlng))
			{
				xkhfr.myljg(writer, (krlng)(object)value);
			}
			else if (type == typeof(lsvlc))
			{
				mxhle.izzgq(writer, (lsvlc)(object)value);
			}
			else if (type == typeof(dsiod))
			{
				nbdnl.vbypw(writer, (dsiod)(object)value);
			}
			else if (type == typeof(rtvos))
			{
				hebac.nukqs(writer, (rtvos)(object)value);
			}
			else if (type == typeof(uoqdh))
			{
				ryfxy.nquwh(writer, (uoqdh)(object)value);
			}
			else if (type == typeof(yigsn))
			{
				cmmhi.kpjon(writer, (yigsn)(object)value);
			}
			else if (type == typeof(mekew))
			{
				shuav.dvzzo(writer, (mekew)(object)value);
			}
			else if (type == typeof(juytm))
			{
				xmexp.wmbci(writer, (juytm)(object)value);
			}
			else if (type == typeof(hpnpm))
			{
				jerrd.qrqst(writer, (hpnpm)(object)value);
			}
			else if (type == typeof(zlbcb))
			{
				zlpgy.hfhta(writer, (zlbcb)(object)value);
			}
			else if (type == typeof(tjmzb))
			{
				xmefj.gyhum(writer, (tjmzb)(object)value);
			}
			else if (type == typeof(ybkif))
			{
				qqskl.rtqnv(writer, (ybkif)(object)value);
			}
			else if (type == typeof(fqzxj))
			{
				jphht.rcrrs(writer, (fqzxj)(object)value);
			}
			else if (type == typeof(iatpg))
			{
				snskf.tcivb(writer, (iatpg)(object)value);
			}
			else if (type == typeof(qysoh))
			{
				tyqaz.mlxqx(writer, (qysoh)(object)value);
			}
			else if (type == typeof(ydlmq))
			{
				// This is the last branch. If this test also fails, the method ends without
				// writing or throwing, so an unlisted enum type is silently dropped from the XML.
				// A new enumeration type needs its own branch of this same shape, with a matching
				// cast and handler, for its values to appear.
				mkzow.bahem(writer, (ydlmq)(object)value);
			}
		}
	}
}
