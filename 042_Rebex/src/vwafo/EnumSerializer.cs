/*
 * Writes an enum value to an XmlWriter by checking the value's exact runtime type against a fixed
 * chain of enum types. For a match, the value is unboxed to that type and handed, with the same
 * writer, to one static method of a separate class chosen for that type. The class holds no state,
 * so all the work sits in that one dispatch chain. A value whose type is not in the chain falls
 * through with no output and no exception. So a new enum type needs its own branch here, or its
 * values are silently skipped.
 */
namespace vwafo
{
	using System;
	using System.Xml;

	/// <summary>
	/// Custom <see cref="Enum"/> serializer.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// Serializes an <see cref="Enum"/> in our custom way.
		/// </summary>
		public static void Serialize(XmlWriter writer, Enum value)
		{
			// Each test uses exact Type equality, so the first matching branch wins and no later
			// branch is checked. Since an enum cannot be subclassed, this equality gives the same
			// result as an `is` test. The cost grows with a branch's position. For example, a
			// Rebex.Exchange.SensitivityChoicesType value fails 19 comparisons, then matches the
			// twentieth and is passed to eitix.prlih. A null value throws on this first GetType
			// call, before anything reaches the writer.
			if (value.GetType() == typeof(xppda))
				viwmf.fqobb(writer, (xppda)(object)value);
			else if (value.GetType() == typeof(gcksh))
				oldln.elbpx(writer, (gcksh)(object)value);
			else if (value.GetType() == typeof(topac))
				qyhdf.akufg(writer, (topac)(object)value);
			else if (value.GetType() == typeof(utazs))
				nmqxi.fxxtc(writer, (utazs)(object)value);
			else if (value.GetType() == typeof(vvjgz))
				epxvf.xadbr(writer, (vvjgz)(object)value);
			else if (value.GetType() == typeof(rcsqp))
				wvcoo.jgmxg(writer, (rcsqp)(object)value);
			else if (value.GetType() == typeof(gdmhu))
				pbjzc.uxrfo(writer, (gdmhu)(object)value);
			else if (value.GetType() == typeof(zlzlf))
				pnxdn.zjsoz(writer, (zlzlf)(object)value);
			else if (value.GetType() == typeof(tbbnz))
				dvbtm.fvilg(writer, (tbbnz)(object)value);
			else if (value.GetType() == typeof(gnaau))
				tipia.qjptb(writer, (gnaau)(object)value);
			else if (value.GetType() == typeof(xmzst))
				gphkj.przgk(writer, (xmzst)(object)value);
			else if (value.GetType() == typeof(tkarz))
				uakwk.wasnj(writer, (tkarz)(object)value);
			else if (value.GetType() == typeof(dsjos))
				ldiip.mheuc(writer, (dsjos)(object)value);
			else if (value.GetType() == typeof(llggj))
				rfodj.fnlil(writer, (llggj)(object)value);
			else if (value.GetType() == typeof(epguo))
				qhrcf.pokic(writer, (epguo)(object)value);
			else if (value.GetType() == typeof(cnjrr))
				zsbob.alltt(writer, (cnjrr)(object)value);
			else if (value.GetType() == typeof(fggot))
				rebzx.boqqk(writer, (fggot)(object)value);
			else if (value.GetType() == typeof(ialcn))
				rcbjp.cpsab(writer, (ialcn)(object)value);
			else if (value.GetType() == typeof(olgvz))
				mtrdn.tovng(writer, (olgvz)(object)value);
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				eitix.prlih(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
			else if (value.GetType() == typeof(nfzbs))
				vfxuf.qxtwt(writer, (nfzbs)(object)value);
			else if (value.GetType() == typeof(skkql))
				rvsci.sifyu(writer, (skkql)(object)value);
			else if (value.GetType() == typeof(ajkrz))
				xiqdp.mnuhg(writer, (ajkrz)(object)value);
			else if (value.GetType() == typeof(jwjdh))
				mwzvc.gemjc(writer, (jwjdh)(object)value);
			else if (value.GetType() == typeof(nofto))
				zxnbw.wlamt(writer, (nofto)(object)value);
			else if (value.GetType() == typeof(iocwj))
				itous.kzyub(writer, (iocwj)(object)value);
			else if (value.GetType() == typeof(rjxxx))
				ztbjo.mkggn(writer, (rjxxx)(object)value);
			else if (value.GetType() == typeof(stwwb))
				vunnz.yjbso(writer, (stwwb)(object)value);
			else if (value.GetType() == typeof(drayz))
				mhsng.avjtd(writer, (drayz)(object)value);
			else if (value.GetType() == typeof(wzqqb))
				yvgia.wnbmn(writer, (wzqqb)(object)value);
			else if (value.GetType() == typeof(qabnq))
				cjgsz.haphq(writer, (qabnq)(object)value);
			else if (value.GetType() == typeof(kbywm))
				youka.pswae(writer, (kbywm)(object)value);
			else if (value.GetType() == typeof(cqief))
				nnlnt.zctqa(writer, (cqief)(object)value);
			else if (value.GetType() == typeof(trpbh))
				rnktu.zwdow(writer, (trpbh)(object)value);
			else if (value.GetType() == typeof(ibsds))
				ihpoi.uecna(writer, (ibsds)(object)value);
			else if (value.GetType() == typeof(njyen))
				dobjx.ccvyi(writer, (njyen)(object)value);
			else if (value.GetType() == typeof(dhlyt))
				gxmuu.ojemp(writer, (dhlyt)(object)value);
			else if (value.GetType() == typeof(neicp))
				sjzmv.upxhp(writer, (neicp)(object)value);
			else if (value.GetType() == typeof(uwodk))
				zhtdr.maalf(writer, (uwodk)(object)value);
			else if (value.GetType() == typeof(tgroi))
				tpytc.xcgrk(writer, (tgroi)(object)value);
			else if (value.GetType() == typeof(pkqbo))
				tpvqn.arkfz(writer, (pkqbo)(object)value);
			else if (value.GetType() == typeof(lktgd))
				jxpsi.attkt(writer, (lktgd)(object)value);
			else if (value.GetType() == typeof(uxhpn))
				bgsqu.icgao(writer, (uxhpn)(object)value);
			else if (value.GetType() == typeof(fiqyr))
				ubykz.hexcu(writer, (fiqyr)(object)value);
			else if (value.GetType() == typeof(bmiyt))
				cbqxl.ovpry(writer, (bmiyt)(object)value);
			else if (value.GetType() == typeof(ohgaz))
				mzthj.ldpnt(writer, (ohgaz)(object)value);
			else if (value.GetType() == typeof(jtmmk))
				hhnqq.jgqan(writer, (jtmmk)(object)value);
			else if (value.GetType() == typeof(iibfz))
				xbtkv.daujf(writer, (iibfz)(object)value);
			else if (value.GetType() == typeof(qpikv))
				aoyeo.hzhis(writer, (qpikv)(object)value);
			else if (value.GetType() == typeof(eqole))
				mpula.fmavw(writer, (eqole)(object)value);
			else if (value.GetType() == typeof(znalm))
				iacce.yhmnx(writer, (znalm)(object)value);
			else if (value.GetType() == typeof(ajdnp))
				oupfg.nuhbo(writer, (ajdnp)(object)value);
			else if (value.GetType() == typeof(vwsiy))
				zhwdy.ihefw(writer, (vwsiy)(object)value);
			else if (value.GetType() == typeof(yftoi))
				kbjwj.upxsu(writer, (yftoi)(object)value);
			else if (value.GetType() == typeof(nkskx))
				howih.efnry(writer, (nkskx)(object)value);
			else if (value.GetType() == typeof(vlyih))
				dopla.blxag(writer, (vlyih)(object)value);
			else if (value.GetType() == typeof(iyktl))
				bokzf.noyru(writer, (iyktl)(object)value);
			else if (value.GetType() == typeof(zyqrv))
				ggpbe.jipnu(writer, (zyqrv)(object)value);
			else if (value.GetType() == typeof(skqbu))
				rmarr.tymbv(writer, (skqbu)(object)value);
			else if (value.GetType() == typeof(cwwex))
				natmb.nazww(writer, (cwwex)(object)value);
			else if (value.GetType() == typeof(ygajl))
				huvrx.tknws(writer, (ygajl)(object)value);
			else if (value.GetType() == typeof(dmmzk))
				aphvz.rlekv(writer, (dmmzk)(object)value);
			else if (value.GetType() == typeof(vdarv))
				kqcbt.ophnv(writer, (vdarv)(object)value);
			else if (value.GetType() == typeof(lgvqs))
				fwcqm.guztr(writer, (lgvqs)(object)value);
			else if (value.GetType() == typeof(gbwfm))
				hdijo.wdfki(writer, (gbwfm)(object)value);
			else if (value.GetType() == typeof(ebfdv))
				suzhh.datbi(writer, (ebfdv)(object)value);
			else if (value.GetType() == typeof(qwrue))
				fsdte.kxubs(writer, (qwrue)(object)value);
			else if (value.GetType() == typeof(xvwqb))
				uozbt.xiepb(writer, (xvwqb)(object)value);
			else if (value.GetType() == typeof(ctxod))
				hiyta.fgnfb(writer, (ctxod)(object)value);
			else if (value.GetType() == typeof(vdphy))
				dtzny.bxkuo(writer, (vdphy)(object)value);
			else if (value.GetType() == typeof(rodzs))
				elmtw.uogtq(writer, (rodzs)(object)value);
			else if (value.GetType() == typeof(bbsam))
				nmdgp.ptehd(writer, (bbsam)(object)value);
			else if (value.GetType() == typeof(kahlk))
				amals.dhtbq(writer, (kahlk)(object)value);
			else if (value.GetType() == typeof(fjbjz))
				hfwwo.aftuj(writer, (fjbjz)(object)value);
			else if (value.GetType() == typeof(tbxsb))
				ekwim.efzgg(writer, (tbxsb)(object)value);
			else if (value.GetType() == typeof(cqvks))
				zbjyd.erklv(writer, (cqvks)(object)value);
			else if (value.GetType() == typeof(xsgnx))
				abnvq.ozejw(writer, (xsgnx)(object)value);
			else if (value.GetType() == typeof(gwues))
				bsskb.ovlug(writer, (gwues)(object)value);
			else if (value.GetType() == typeof(wrsnc))
				vnvfu.zatvf(writer, (wrsnc)(object)value);
			else if (value.GetType() == typeof(owbyt))
				qamam.mmbii(writer, (owbyt)(object)value);
			else if (value.GetType() == typeof(ygggp))
				qnfkx.vxtkv(writer, (ygggp)(object)value);
			else if (value.GetType() == typeof(ehpeq))
				vpvun.wmdxj(writer, (ehpeq)(object)value);
			else if (value.GetType() == typeof(duepp))
				fiexw.hebsm(writer, (duepp)(object)value);
			else if (value.GetType() == typeof(qwhxe))
				kjirz.npymj(writer, (qwhxe)(object)value);
			else if (value.GetType() == typeof(oguyk))
				buobs.eqehp(writer, (oguyk)(object)value);
			else if (value.GetType() == typeof(ufsgc))
				nyazh.nnbml(writer, (ufsgc)(object)value);
			else if (value.GetType() == typeof(mqekn))
				jejle.fivud(writer, (mqekn)(object)value);
			else if (value.GetType() == typeof(lsqtu))
				qzmzk.lfxso(writer, (lsqtu)(object)value);
			else if (value.GetType() == typeof(xyrre))
				mvboc.jnsux(writer, (xyrre)(object)value);
			else if (value.GetType() == typeof(pwjnj))
				xyfbk.erykp(writer, (pwjnj)(object)value);
			else if (value.GetType() == typeof(idzac))
				lzcwj.ttkix(writer, (idzac)(object)value);
			else if (value.GetType() == typeof(dxtsg))
				qkvsy.rfeqn(writer, (dxtsg)(object)value);
			else if (value.GetType() == typeof(bputx))
				jngif.wxays(writer, (bputx)(object)value);
			else if (value.GetType() == typeof(aibzi))
				vqgmu.gamii(writer, (aibzi)(object)value);
			else if (value.GetType() == typeof(eaxyt))
				qawhh.wrnmb(writer, (eaxyt)(object)value);
			else if (value.GetType() == typeof(jatgz))
				qijen.ljkob(writer, (jatgz)(object)value);
			else if (value.GetType() == typeof(ivgpu))
				ynvib.cfzvj(writer, (ivgpu)(object)value);
			else if (value.GetType() == typeof(unmsd))
				gyhqk.eytqk(writer, (unmsd)(object)value);
			else if (value.GetType() == typeof(ycoic))
				ffqlg.pmkbg(writer, (ycoic)(object)value);
			else if (value.GetType() == typeof(fmqra))
				dibuj.xprts(writer, (fmqra)(object)value);
			else if (value.GetType() == typeof(pzyyg))
				jknsy.imqvs(writer, (pzyyg)(object)value);
			else if (value.GetType() == typeof(xyczz))
				yuvrd.vzbku(writer, (xyczz)(object)value);
			else if (value.GetType() == typeof(fpsmm))
				atvhv.vchme(writer, (fpsmm)(object)value);
			else if (value.GetType() == typeof(ukcah))
				kbbay.vuwav(writer, (ukcah)(object)value);
			else if (value.GetType() == typeof(amwvt))
				rbqvo.vuwyc(writer, (amwvt)(object)value);
			else if (value.GetType() == typeof(xaybp))
				nybpf.ecvtx(writer, (xaybp)(object)value);
			else if (value.GetType() == typeof(hgqxr))
				usfwp.jsjxn(writer, (hgqxr)(object)value);
			else if (value.GetType() == typeof(ookql))
				fqlqn.qlkyb(writer, (ookql)(object)value);
			else if (value.GetType() == typeof(deqip))
				sqxkn.feylo(writer, (deqip)(object)value);
			else if (value.GetType() == typeof(wbgff))
				ruogo.icklx(writer, (wbgff)(object)value);
			else if (value.GetType() == typeof(bzeaq))
				wsbqz.kygqm(writer, (bzeaq)(object)value);
			else if (value.GetType() == typeof(wcxdc))
				tztvn.oagjg(writer, (wcxdc)(object)value);
			else if (value.GetType() == typeof(yoesk))
				dzfgu.xwfap(writer, (yoesk)(object)value);
			else if (value.GetType() == typeof(ojvwz))
				dxqrz.qdsfq(writer, (ojvwz)(object)value);
			else if (value.GetType() == typeof(gbyhd))
				fwfkr.mibxo(writer, (gbyhd)(object)value);
			else if (value.GetType() == typeof(vigvt))
				ajyip.ksvqw(writer, (vigvt)(object)value);
			else if (value.GetType() == typeof(bibjg))
				dknkx.japlf(writer, (bibjg)(object)value);
			else if (value.GetType() == typeof(uhnue))
				svmuc.dvjle(writer, (uhnue)(object)value);
			else if (value.GetType() == typeof(iiniy))
				hgllh.weahs(writer, (iiniy)(object)value);
			else if (value.GetType() == typeof(gfffs))
				nomgg.tbkik(writer, (gfffs)(object)value);
			else if (value.GetType() == typeof(fkado))
				jwqgf.catdo(writer, (fkado)(object)value);
			else if (value.GetType() == typeof(mdjbv))
				mijog.qnuwy(writer, (mdjbv)(object)value);
			else if (value.GetType() == typeof(snlas))
				srwwl.pjfpj(writer, (snlas)(object)value);
			else if (value.GetType() == typeof(aufot))
				qphab.pddhk(writer, (aufot)(object)value);
			else if (value.GetType() == typeof(zjyea))
				ujept.rcpja(writer, (zjyea)(object)value);
			else if (value.GetType() == typeof(cfebt))
				sxybg.nfcqt(writer, (cfebt)(object)value);
			else if (value.GetType() == typeof(qmizc))
				ywmtu.zutsk(writer, (qmizc)(object)value);
			else if (value.GetType() == typeof(kphuk))
				uucni.wties(writer, (kphuk)(object)value);
		}
	}
}
