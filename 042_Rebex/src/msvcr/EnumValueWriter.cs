/*
 * Routes a boxed enumeration value to a static writer method chosen by the value's concrete enum
 * type, passing the same XmlWriter along, so a caller holding only an Enum can serialise it
 * without knowing its exact type. Write is the only entry point and keeps no state. Each call
 * tests the value's runtime type against a fixed list of enum types in order and hands off to the
 * one helper paired with that type. Everything that reaches the XML comes from those helpers; the
 * dispatcher writes nothing itself, and the writer is used in whatever state the caller leaves it.
 */
namespace msvcr
{
	using System;
	using System.Xml;

	/// <summary>
	/// An internal class.
	/// </summary>
	internal class EnumValueWriter
	{
		/// <summary>
		/// Dispatches by comparing value.GetType() with typeof, which tests for exact type
		/// equality; enum types cannot be derived from, so exact matching misses no subtypes. The
		/// value must not be null, because GetType() on a null reference throws
		/// NullReferenceException before any branch runs. The writer is neither checked nor used
		/// here and is forwarded unchanged to whichever helper is chosen. A value whose type
		/// matches none of the branches falls through the whole chain, and the method returns
		/// without writing anything and without throwing. So a value of any enum type not listed
		/// produces no output, and the caller gets no sign that nothing was written.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, Enum value)
		{
			// Each branch unboxes the Enum with a cast to its concrete type and calls that type's
			// helper, and the else-if chain stops at the first match. For example, a boxed kjgpr
			// value fails the vscrh test here, matches the next line, and icyvf.wtdfp receives the
			// unboxed kjgpr value; no further tests run. The tests run in sequence and call
			// GetType() again on each line, so a type near the end, such as qdcgk, is reached only
			// after every earlier comparison fails. As long as each type appears only once,
			// reordering the lines changes speed but not which helper runs. The
			// SensitivityChoicesType branch names its type by a namespace-qualified name but works
			// the same way as the others.
			if (value.GetType() == typeof(vscrh)) dodwe.bqxbz(writer, (vscrh)value);
			else if (value.GetType() == typeof(kjgpr)) icyvf.wtdfp(writer, (kjgpr)value);
			else if (value.GetType() == typeof(lshub)) kfenf.kwzdd(writer, (lshub)value);
			else if (value.GetType() == typeof(lapdz)) ltgbu.bivsv(writer, (lapdz)value);
			else if (value.GetType() == typeof(urizv)) rkvmf.lfreq(writer, (urizv)value);
			else if (value.GetType() == typeof(emhqq)) fjrto.olmos(writer, (emhqq)value);
			else if (value.GetType() == typeof(llusy)) rpecd.saafe(writer, (llusy)value);
			else if (value.GetType() == typeof(woveb)) vubkt.baowp(writer, (woveb)value);
			else if (value.GetType() == typeof(qzyrr)) ufmcq.rbrdb(writer, (qzyrr)value);
			else if (value.GetType() == typeof(wvnwa)) uedek.elmjx(writer, (wvnwa)value);
			else if (value.GetType() == typeof(ryqdk)) nfnxw.mmujj(writer, (ryqdk)value);
			else if (value.GetType() == typeof(rrjou)) ocmbb.edewz(writer, (rrjou)value);
			else if (value.GetType() == typeof(zdein)) momyc.vtnyz(writer, (zdein)value);
			else if (value.GetType() == typeof(ktthp)) ksqzf.wawsg(writer, (ktthp)value); 
			else if (value.GetType() == typeof(ckzud)) zrofm.gtwcr(writer, (ckzud)value);
			else if (value.GetType() == typeof(tolcn)) yycbb.pysef(writer, (tolcn)value);
			else if (value.GetType() == typeof(wopag)) xfxaa.pusoq(writer, (wopag)value);
			else if (value.GetType() == typeof(tlupj)) yugqo.pznsa(writer, (tlupj)value);
			else if (value.GetType() == typeof(ghnuw)) okllv.dceph(writer, (ghnuw)value);
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) tnoxp.phkjk(writer, (Rebex.Exchange.SensitivityChoicesType)value);
			else if (value.GetType() == typeof(vjvub)) fgwni.ldsaf(writer, (vjvub)value);
			else if (value.GetType() == typeof(pndxc)) laruo.vansj(writer, (pndxc)value);
			else if (value.GetType() == typeof(heznp)) tdbuy.ualam(writer, (heznp)value);
			else if (value.GetType() == typeof(dflgm)) xauhy.okruu(writer, (dflgm)value);
			else if (value.GetType() == typeof(mdaxj)) rbbta.ygjfs(writer, (mdaxj)value);
			else if (value.GetType() == typeof(hsoxk)) hmfrj.koovq(writer, (hsoxk)value);
			else if (value.GetType() == typeof(msywy)) qqmsb.puhtj(writer, (msywy)value);
			else if (value.GetType() == typeof(edgxk)) acdix.tgbyz(writer, (edgxk)value);
			else if (value.GetType() == typeof(ihftn)) mmezy.jpqkp(writer, (ihftn)value);
			else if (value.GetType() == typeof(bwwud)) ewyxu.myewu(writer, (bwwud)value);
			else if (value.GetType() == typeof(ririx)) hyxyf.juunh(writer, (ririx)value);
			else if (value.GetType() == typeof(aquzy)) wulvq.wyugy(writer, (aquzy)value);
			else if (value.GetType() == typeof(ntgbq)) efvjb.ldgyd(writer, (ntgbq)value);
			else if (value.GetType() == typeof(cycat)) ectzu.jytkr(writer, (cycat)value);
			else if (value.GetType() == typeof(jkgij)) djfsi.kofhf(writer, (jkgij)value);
			else if (value.GetType() == typeof(guxpk)) wtbvk.eovay(writer, (guxpk)value);
			else if (value.GetType() == typeof(itewz)) umvuk.ddihg(writer, (itewz)value);
			else if (value.GetType() == typeof(ioewk)) yjewe.tytiy(writer, (ioewk)value);
			else if (value.GetType() == typeof(qczep)) lhzll.krywb(writer, (qczep)value);
			else if (value.GetType() == typeof(ileom)) ggrxd.gpaln(writer, (ileom)value);
			else if (value.GetType() == typeof(olimg)) yfnzv.rugdn(writer, (olimg)value);
			else if (value.GetType() == typeof(vwefi)) vqoyo.smhdy(writer, (vwefi)value);
			else if (value.GetType() == typeof(bhsmo)) tuqad.wkfbf(writer, (bhsmo)value);
			else if (value.GetType() == typeof(xjoed)) frpjm.nmdeq(writer, (xjoed)value);
			else if (value.GetType() == typeof(hhqty)) kyjow.tsfno(writer, (hhqty)value);
			else if (value.GetType() == typeof(tpwfo)) mofkp.owucf(writer, (tpwfo)value);
			else if (value.GetType() == typeof(hfgyc)) duhog.zaqxw(writer, (hfgyc)value);
			else if (value.GetType() == typeof(oxzwg)) wprvz.szdab(writer, (oxzwg)value);
			else if (value.GetType() == typeof(agnwc)) wwnyk.kpyqw(writer, (agnwc)value);
			else if (value.GetType() == typeof(dqufa)) bwrpw.jydle(writer, (dqufa)value);
			else if (value.GetType() == typeof(eulmf)) utitt.duqgd(writer, (eulmf)value);
			else if (value.GetType() == typeof(dhefy)) iqgnz.uuwpn(writer, (dhefy)value);
			else if (value.GetType() == typeof(znvqb)) eyumr.jlayw(writer, (znvqb)value);
			else if (value.GetType() == typeof(dagvr)) sftwm.fpjqv(writer, (dagvr)value);
			else if (value.GetType() == typeof(avisl)) pqnjf.ywkvc(writer, (avisl)value);
			else if (value.GetType() == typeof(nlbiw)) jhjfc.mjgvr(writer, (nlbiw)value);
			else if (value.GetType() == typeof(hojlh)) zopny.fjdeu(writer, (hojlh)value);
			else if (value.GetType() == typeof(ngksp)) fdtvr.ipcsp(writer, (ngksp)value);
			else if (value.GetType() == typeof(uymbp)) kucez.lwumg(writer, (uymbp)value);
			else if (value.GetType() == typeof(edqre)) jmapz.fmrtv(writer, (edqre)value);
			else if (value.GetType() == typeof(yaait)) hqxor.boeaa(writer, (yaait)value);
			else if (value.GetType() == typeof(blsue)) meeem.zdngz(writer, (blsue)value);
			else if (value.GetType() == typeof(lqqfp)) wxqrs.avyat(writer, (lqqfp)value);
			else if (value.GetType() == typeof(mfgxn)) bsils.jgyqz(writer, (mfgxn)value);
			else if (value.GetType() == typeof(gbwpl)) wwshz.syoog(writer, (gbwpl)value);
			else if (value.GetType() == typeof(lrrzx)) ymxpc.rmdql(writer, (lrrzx)value);
			else if (value.GetType() == typeof(enhui)) dvlsv.nyrah(writer, (enhui)value);
			else if (value.GetType() == typeof(gealv)) ggeig.uwjdo(writer, (gealv)value);
			else if (value.GetType() == typeof(yujsz)) dcnbb.ewbjk(writer, (yujsz)value);
			else if (value.GetType() == typeof(fasyf)) jfyrp.dznvp(writer, (fasyf)value);
			else if (value.GetType() == typeof(zgqcr)) dxpxt.qhhwo(writer, (zgqcr)value);
			else if (value.GetType() == typeof(iuhul)) ffxfg.wmcwn(writer, (iuhul)value);
			else if (value.GetType() == typeof(ditxt)) amdya.bdsoo(writer, (ditxt)value);
			else if (value.GetType() == typeof(zbmki)) dvakl.hjghh(writer, (zbmki)value);
			else if (value.GetType() == typeof(akocf)) gnbcx.zmidi(writer, (akocf)value);
			else if (value.GetType() == typeof(kouir)) utzui.txfud(writer, (kouir)value);
			else if (value.GetType() == typeof(qjlpt)) zuunx.jgqxg(writer, (qjlpt)value);
			else if (value.GetType() == typeof(fjxzm)) hoyvy.gbjmu(writer, (fjxzm)value);
			else if (value.GetType() == typeof(ahlsh)) jyfbt.drdrd(writer, (ahlsh)value);
			else if (value.GetType() == typeof(tmmfz)) hlxhc.ireeo(writer, (tmmfz)value);
			else if (value.GetType() == typeof(likap)) aeeya.lztfv(writer, (likap)value);
			else if (value.GetType() == typeof(gnmsn)) lplax.ujrgo(writer, (gnmsn)value);
			else if (value.GetType() == typeof(pphee)) nxhai.cxqkl(writer, (pphee)value);
			else if (value.GetType() == typeof(wrbkk)) pbszs.nkczg(writer, (wrbkk)value);
			else if (value.GetType() == typeof(zdixk)) bmovh.pilov(writer, (zdixk)value);
			else if (value.GetType() == typeof(chfqu)) xlwoe.zehbv(writer, (chfqu)value);
			else if (value.GetType() == typeof(qsgip)) dkwnr.kiirr(writer, (qsgip)value);
			else if (value.GetType() == typeof(fsxrj)) duylf.wbzxr(writer, (fsxrj)value);
			else if (value.GetType() == typeof(rywpd)) nopcl.gkmtr(writer, (rywpd)value);
			else if (value.GetType() == typeof(gyfph)) vovub.igdvm(writer, (gyfph)value);
			else if (value.GetType() == typeof(rvinv)) ezwpx.imltf(writer, (rvinv)value);
			else if (value.GetType() == typeof(bjxih)) lcmry.yipxh(writer, (bjxih)value);
			else if (value.GetType() == typeof(jnurj)) aivdx.aahly(writer, (jnurj)value);
			else if (value.GetType() == typeof(mtaat)) dzkne.tfqwa(writer, (mtaat)value);
			else if (value.GetType() == typeof(ghvge)) uvxjb.cfxbu(writer, (ghvge)value);
			else if (value.GetType() == typeof(nujme)) xobnd.hjfnq(writer, (nujme)value);
			else if (value.GetType() == typeof(arpmb)) kmvok.eepxj(writer, (arpmb)value);
			else if (value.GetType() == typeof(ivtjp)) ioexd.xygla(writer, (ivtjp)value);
			else if (value.GetType() == typeof(vdhiz)) ycbbb.zjbks(writer, (vdhiz)value);
			else if (value.GetType() == typeof(jfbqa)) rpxdn.klhef(writer, (jfbqa)value);
			else if (value.GetType() == typeof(csyps)) psrhn.yqmje(writer, (csyps)value);
			else if (value.GetType() == typeof(fkoqy)) pcbxz.tfdka(writer, (fkoqy)value);
			else if (value.GetType() == typeof(akmsf)) jktgg.azvnw(writer, (akmsf)value);
			else if (value.GetType() == typeof(qamyp)) pntwe.ghbvx(writer, (qamyp)value);
			else if (value.GetType() == typeof(exvrg)) mxywf.oajtp(writer, (exvrg)value);
			else if (value.GetType() == typeof(dcuhu)) xbrfq.bakrj(writer, (dcuhu)value);
			else if (value.GetType() == typeof(tkgus)) nzuhs.cjzcy(writer, (tkgus)value);
			else if (value.GetType() == typeof(bmubs)) bjmlz.qomoo(writer, (bmubs)value);
			else if (value.GetType() == typeof(bvkzy)) dwcny.ikure(writer, (bvkzy)value);
			else if (value.GetType() == typeof(kvhqp)) wqwwg.mvnsn(writer, (kvhqp)value);
			else if (value.GetType() == typeof(xlvby)) kqeiq.wthhj(writer, (xlvby)value);
			else if (value.GetType() == typeof(detqm)) sqwvp.twtmd(writer, (detqm)value);
			else if (value.GetType() == typeof(tlszg)) axoqe.anmez(writer, (tlszg)value);
			else if (value.GetType() == typeof(vdyrs)) insif.qxnuh(writer, (vdyrs)value);
			else if (value.GetType() == typeof(tbrbx)) jfzcv.bukdl(writer, (tbrbx)value);
			else if (value.GetType() == typeof(uvvrg)) lhlao.dgvru(writer, (uvvrg)value);
			else if (value.GetType() == typeof(saszy)) adwmk.qjaba(writer, (saszy)value);
			else if (value.GetType() == typeof(gmjlt)) bptyy.cgdyp(writer, (gmjlt)value);
			else if (value.GetType() == typeof(absnx)) sriqq.xqxzx(writer, (absnx)value);
			else if (value.GetType() == typeof(eqesn)) qwftl.xlzds(writer, (eqesn)value);
			else if (value.GetType() == typeof(qnlbu)) vpemv.wrwhi(writer, (qnlbu)value);
			else if (value.GetType() == typeof(qmqyj)) xfevp.xukhe(writer, (qmqyj)value);
			else if (value.GetType() == typeof(mpmiu)) rntcg.chsum(writer, (mpmiu)value);
			else if (value.GetType() == typeof(omfsu)) urphm.gbjim(writer, (omfsu)value);
			else if (value.GetType() == typeof(dnmzp)) elwyc.ssgcs(writer, (dnmzp)value);
			else if (value.GetType() == typeof(vmbhp)) sqzwo.jvdxh(writer, (vmbhp)value);
			else if (value.GetType() == typeof(jklch)) ftzft.xxfun(writer, (jklch)value);
			else if (value.GetType() == typeof(qdcgk)) ajkdw.becss(writer, (qdcgk)value); 
		}

	}
}
