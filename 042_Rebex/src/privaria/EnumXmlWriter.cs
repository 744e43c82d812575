/*
 * Writes an enum value to an XmlWriter by finding the handler that belongs to the value's exact
 * runtime enum type and passing it the writer and the unboxed value. The only entry point is the
 * static WriteEnum, which walks a fixed chain of 128 type comparisons and stops at the first
 * match. Nothing is kept between calls, and each handler receives the caller's writer as it was
 * passed in. A value whose type is not in the chain produces no output and no error.
 */
using System;
using System.Resources;
using System.Security.Principal;
using System.Xml;
using System.Xml.Serialization;
using Rebex.Exchange;

namespace privaria
{
	/// <summary>
	/// Has no fields, so calls to WriteEnum do not affect one another through this class; all work
	/// happens in the one static method.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Compares value.GetType() against each listed enum type in turn with ==, which on Type
		/// objects means the exact same type, not assignability. The value must not be null:
		/// GetType is called on it before any check, so a null argument throws
		/// NullReferenceException at the first comparison. An unlisted type raises no exception and
		/// the method just reaches its end, so a caller cannot tell from here whether anything was
		/// written.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Each block has the same shape: test, unbox, delegate, return. The return keeps the
			// remaining comparisons from running once a handler has been called; a later branch
			// could not match the same value anyway, because a Type equals only itself.
			if (value.GetType() == typeof(kbrgd))
			{
				// The cast to object and then to kbrgd unboxes the value. It succeeds because the
				// test above proved the exact type; a value of any other enum type here would
				// throw InvalidCastException. For example, a boxed kbrgd value passes the test,
				// and vhxez.ajewm receives it as a kbrgd with the same underlying number.
				vhxez.ajewm(writer, (kbrgd)(object)value);
				return;
			}
			// The order of the branches does not change which handler runs, because enum types
			// cannot be derived from and each value matches at most one listed type. Order only
			// changes cost, since every test before the match calls GetType again.
			if (value.GetType() == typeof(etndc))
			{
				xcwek.jmthz(writer, (etndc)(object)value);
				return;
			}
			if (value.GetType() == typeof(dnwyt))
			{
				fzldl.qvyet(writer, (dnwyt)(object)value);
				return;
			}
			if (value.GetType() == typeof(tutnm))
			{
				hlkrn.qxzhe(writer, (tutnm)(object)value);
				return;
			}
			if (value.GetType() == typeof(yxter))
			{
				feixw.wrbqv(writer, (yxter)(object)value);
				return;
			}
			if (value.GetType() == typeof(apwak))
			{
				ifjvg.vbgcd(writer, (apwak)(object)value);
				return;
			}
			if (value.GetType() == typeof(vqrjo))
			{
				yivai.rcirg(writer, (vqrjo)(object)value);
				return;
			}
			if (value.GetType() == typeof(eegzx))
			{
				lrfby.efron(writer, (eegzx)(object)value);
				return;
			}
			if (value.GetType() == typeof(krjzn))
			{
				zblda.lvhvx(writer, (krjzn)(object)value);
				return;
			}
			if (value.GetType() == typeof(hpgrm))
			{
				dkegi.ofqig(writer, (hpgrm)(object)value);
				return;
			}
			if (value.GetType() == typeof(wnoub))
			{
				cvrie.crlqt(writer, (wnoub)(object)value);
				return;
			}
			if (value.GetType() == typeof(voszn))
			{
				jqfqk.bspgr(writer, (voszn)(object)value);
				return;
			}
			if (value.GetType() == typeof(uquze))
			{
				vvyox.ofuuk(writer, (uquze)(object)value);
				return;
			}
			if (value.GetType() == typeof(lvmky))
			{
				cdbfq.nadyz(writer, (lvmky)(object)value);
				return;
			}
			if (value.GetType() == typeof(nrtyj))
			{
				jgftb.lthky(writer, (nrtyj)(object)value);
				return;
			}
			if (value.GetType() == typeof(rqntc))
			{
				jcngv.hkzvo(writer, (rqntc)(object)value);
				return;
			}
			if (value.GetType() == typeof(idwrx))
			{
				irikf.tcdpy(writer, (idwrx)(object)value);
				return;
			}
			if (value.GetType() == typeof(cfoon))
			{
				rrvlp.yepox(writer, (cfoon)(object)value);
				return;
			}
			if (value.GetType() == typeof(vpdcp))
			{
				pyxqt.xaqmr(writer, (vpdcp)(object)value);
				return;
			}
			// This is entry 20 of the chain, so a SensitivityChoicesType value goes through 19
			// failed comparisons before eywut.clrbs is reached.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				eywut.clrbs(writer, (SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(zhklu))
			{
				syejm.qftxi(writer, (zhklu)(object)value);
				return;
			}
			if (value.GetType() == typeof(zkfav))
			{
				nrsxh.oxbqx(writer, (zkfav)(object)value);
				return;
			}
			if (value.GetType() == typeof(xwowe))
			{
				ffdhj.upeop(writer, (xwowe)(object)value);
				return;
			}
			if (value.GetType() == typeof(zbnfw))
			{
				mhgtj.pgfcy(writer, (zbnfw)(object)value);
				return;
			}
			if (value.GetType() == typeof(qqyul))
			{
				rrhxt.zcgfp(writer, (qqyul)(object)value);
				return;
			}
			if (value.GetType() == typeof(bfgkb))
			{
				kobsh.rqciz(writer, (bfgkb)(object)value);
				return;
			}
			if (value.GetType() == typeof(earlg))
			{
				fwkyn.fgunx(writer, (earlg)(object)value);
				return;
			}
			if (value.GetType() == typeof(ildve))
			{
				etids.xlcbe(writer, (ildve)(object)value);
				return;
			}
			if (value.GetType() == typeof(pnvvx))
			{
				kjzko.jvysn(writer, (pnvvx)(object)value);
				return;
			}
			if (value.GetType() == typeof(zaajc))
			{
				qlbvs.yctum(writer, (zaajc)(object)value);
				return;
			}
			if (value.GetType() == typeof(pwpdi))
			{
				bzewt.ykjfc(writer, (pwpdi)(object)value);
				return;
			}
			if (value.GetType() == typeof(efrvt))
			{
				darxm.aqhfl(writer, (efrvt)(object)value);
				return;
			}
			if (value.GetType() == typeof(hlhjp))
			{
				utdyq.orrpz(writer, (hlhjp)(object)value);
				return;
			}
			if (value.GetType() == typeof(ijyxg))
			{
				snlpy.fouka(writer, (ijyxg)(object)value);
				return;
			}
			if (value.GetType() == typeof(wmfuz))
			{
				rplqz.lyzbr(writer, (wmfuz)(object)value);
				return;
			}
			if (value.GetType() == typeof(nlqgq))
			{
				xwvla.dmbmo(writer, (nlqgq)(object)value);
				return;
			}
			if (value.GetType() == typeof(keued))
			{
				fovsq.dmbme(writer, (keued)(object)value);
				return;
			}
			// Each test calls value.GetType() again instead of holding the Type in a local. The
			// result is the same Type object every time, so the repeated calls affect only speed,
			// not which branch matches.
			if (value.GetType() == typeof(vwmpj))
			{
				knnpn.htbrr(writer, (vwmpj)(object)value);
				return;
			}
			if (value.GetType() == typeof(bliux))
			{
				qimwq.bdrke(writer, (bliux)(object)value);
				return;
			}
			if (value.GetType() == typeof(youvv))
			{
				yrttz.ubpke(writer, (youvv)(object)value);
				return;
			}
			if (value.GetType() == typeof(zdiwm))
			{
				sjpvb.wahtp(writer, (zdiwm)(object)value);
				return;
			}
			if (value.GetType() == typeof(awaft))
			{
				xrmql.qwcim(writer, (awaft)(object)value);
				return;
			}
			if (value.GetType() == typeof(gpham))
			{
				idxae.gzjqh(writer, (gpham)(object)value);
				return;
			}
			if (value.GetType() == typeof(rhczd))
			{
				mymoq.ywlcj(writer, (rhczd)(object)value);
				return;
			}
			if (value.GetType() == typeof(qfude))
			{
				kbseh.tikma(writer, (qfude)(object)value);
				return;
			}
			if (value.GetType() == typeof(zvndx))
			{
				zdgky.sljdz(writer, (zvndx)(object)value);
				return;
			}
			if (value.GetType() == typeof(nsyav))
			{
				gvfrs.kiugw(writer, (nsyav)(object)value);
				return;
			}
			// The handlers are called with the caller's writer and nothing else, so any element,
			// attribute or namespace context a handler relies on has to be open on that writer
			// before WriteEnum is called.
			if (value.GetType() == typeof(kpzqi))
			{
				goakl.ithln(writer, (kpzqi)(object)value);
				return;
			}
			if (value.GetType() == typeof(tgvdm))
			{
				gnskq.oiksy(writer, (tgvdm)(object)value);
				return;
			}
			if (value.GetType() == typeof(jqdot))
			{
				bscmd.brhnb(writer, (jqdot)(object)value);
				return;
			}
			if (value.GetType() == typeof(diqrd))
			{
				agodn.rskni(writer, (diqrd)(object)value);
				return;
			}
			if (value.GetType() == typeof(yetpn))
			{
				hqgtr.khdwh(writer, (yetpn)(object)value);
				return;
			}
			if (value.GetType() == typeof(tclog))
			{
				lvlcf.gquzk(writer, (tclog)(object)value);
				return;
			}
			if (value.GetType() == typeof(fcjog))
			{
				jlyuk.tofwg(writer, (fcjog)(object)value);
				return;
			}
			if (value.GetType() == typeof(gqhmy))
			{
				yxjjc.pdlvf(writer, (gqhmy)(object)value);
				return;
			}
			if (value.GetType() == typeof(rbqak))
			{
				myzuc.zqcwh(writer, (rbqak)(object)value);
				return;
			}
			if (value.GetType() == typeof(dbbla))
			{
				dzkub.ayuxu(writer, (dbbla)(object)value);
				return;
			}
			if (value.GetType() == typeof(jicjc))
			{
				fzhrw.rnuae(writer, (jicjc)(object)value);
				return;
			}
			if (value.GetType() == typeof(psvsz))
			{
				byxdf.bczkm(writer, (psvsz)(object)value);
				return;
			}
			if (value.GetType() == typeof(cnxcn))
			{
				cqpok.pymxz(writer, (cnxcn)(object)value);
				return;
			}
			if (value.GetType() == typeof(upxga))
			{
				ihddb.znvwv(writer, (upxga)(object)value);
				return;
			}
			if (value.GetType() == typeof(yroco))
			{
				kffmk.oygen(writer, (yroco)(object)value);
				return;
			}
			if (value.GetType() == typeof(mzfjk))
			{
				zeoxq.rxtzl(writer, (mzfjk)(object)value);
				return;
			}
			// This is entry 64. A jwqaa value passes 63 failed comparisons first, and a value
			// whose type is not listed at all goes through all 128 before the method returns.
			if (value.GetType() == typeof(jwqaa))
			{
				zrnzc.qfyld(writer, (jwqaa)(object)value);
				return;
			}
			if (value.GetType() == typeof(zyuws))
			{
				jrbtx.ppukd(writer, (zyuws)(object)value);
				return;
			}
			if (value.GetType() == typeof(nqbij))
			{
				pkhgx.ytwst(writer, (nqbij)(object)value);
				return;
			}
			if (value.GetType() == typeof(qjczo))
			{
				tfzft.oyfiu(writer, (qjczo)(object)value);
				return;
			}
			if (value.GetType() == typeof(tudyu))
			{
				dzwhr.lisbc(writer, (tudyu)(object)value);
				return;
			}
			if (value.GetType() == typeof(jgybd))
			{
				rkhcn.snejm(writer, (jgybd)(object)value);
				return;
			}
			if (value.GetType() == typeof(yffzv))
			{
				inhmk.fubmg(writer, (yffzv)(object)value);
				return;
			}
			if (value.GetType() == typeof(usnah))
			{
				rcbjj.zyuwr(writer, (usnah)(object)value);
				return;
			}
			if (value.GetType() == typeof(xsfza))
			{
				ixjim.vqpgg(writer, (xsfza)(object)value);
				return;
			}
			if (value.GetType() == typeof(orjto))
			{
				weieq.uebyt(writer, (orjto)(object)value);
				return;
			}
			if (value.GetType() == typeof(xjpqv))
			{
				nphwb.uzeay(writer, (xjpqv)(object)value);
				return;
			}
			if (value.GetType() == typeof(jiyzn))
			{
				hwudk.ozlhq(writer, (jiyzn)(object)value);
				return;
			}
			if (value.GetType() == typeof(nwjql))
			{
				xnmyk.gfbxm(writer, (nwjql)(object)value);
				return;
			}
			if (value.GetType() == typeof(uptye))
			{
				bbxtd.epbij(writer, (uptye)(object)value);
				return;
			}
			if (value.GetType() == typeof(brpks))
			{
				cmspd.ijkby(writer, (brpks)(object)value);
				return;
			}
			if (value.GetType() == typeof(nrufz))
			{
				exguj.oemab(writer, (nrufz)(object)value);
				return;
			}
			if (value.GetType() == typeof(eemzt))
			{
				tyriy.jruzg(writer, (eemzt)(object)value);
				return;
			}
			if (value.GetType() == typeof(cmaiz))
			{
				wtnzb.eihma(writer, (cmaiz)(object)value);
				return;
			}
			if (value.GetType() == typeof(gcvnd))
			{
				qkhzw.zyvyp(writer, (gcvnd)(object)value);
				return;
			}
			if (value.GetType() == typeof(opirm))
			{
				pawte.unoyh(writer, (opirm)(object)value);
				return;
			}
			if (value.GetType() == typeof(zjbos))
			{
				rpdjq.ppiin(writer, (zjbos)(object)value);
				return;
			}
			if (value.GetType() == typeof(tiyrb))
			{
				jhgcq.npzhj(writer, (tiyrb)(object)value);
				return;
			}
			if (value.GetType() == typeof(xodzb))
			{
				cpllg.tdtpz(writer, (xodzb)(object)value);
				return;
			}
			if (value.GetType() == typeof(fakgl))
			{
				hnwpf.dxikk(writer, (fakgl)(object)value);
				return;
			}
			if (value.GetType() == typeof(ebvhc))
			{
				erocg.fffnb(writer, (ebvhc)(object)value);
				return;
			}
			if (value.GetType() == typeof(vtpad))
			{
				ybtot.gzbci(writer, (vtpad)(object)value);
				return;
			}
			if (value.GetType() == typeof(tvimy))
			{
				gtgxa.opiai(writer, (tvimy)(object)value);
				return;
			}
			if (value.GetType() == typeof(uhpnf))
			{
				gfjug.cnzkr(writer, (uhpnf)(object)value);
				return;
			}
			if (value.GetType() == typeof(wlmoq))
			{
				ybdmr.wucqg(writer, (wlmoq)(object)value);
				return;
			}
			if (value.GetType() == typeof(bsrkc))
			{
				pjohi.eqyon(writer, (bsrkc)(object)value);
				return;
			}
			if (value.GetType() == typeof(fdgzq))
			{
				jifys.dvdfh(writer, (fdgzq)(object)value);
				return;
			}
			if (value.GetType() == typeof(rvjlu))
			{
				czjvq.znacd(writer, (rvjlu)(object)value);
				return;
			}
			if (value.GetType() == typeof(yrzpy))
			{
				rpzss.bczpo(writer, (yrzpy)(object)value);
				return;
			}
			if (value.GetType() == typeof(hrzsp))
			{
				ncffu.fpbmi(writer, (hrzsp)(object)value);
				return;
			}
			if (value.GetType() == typeof(nvlhh))
			{
				// This method does not flush or close the writer after a handler returns, so
				// completing and closing the XML document stays with the caller.
				baeok.cwjzk(writer, (nvlhh)(object)value);
				return;
			}
			if (value.GetType() == typeof(kaicm))
			{
				pxomc.uspls(writer, (kaicm)(object)value);
				return;
			}
			if (value.GetType() == typeof(sbgoh))
			{
				wrsrk.ginvr(writer, (sbgoh)(object)value);
				return;
			}
			if (value.GetType() == typeof(dxitf))
			{
				foisg.orjye(writer, (dxitf)(object)value);
				return;
			}
			if (value.GetType() == typeof(jeocl))
			{
				jxyed.qlfor(writer, (jeocl)(object)value);
				return;
			}
			if (value.GetType() == typeof(zhfxi))
			{
				qjsrv.zafur(writer, (zhfxi)(object)value);
				return;
			}
			if (value.GetType() == typeof(sqalw))
			{
				objuf.ebqtc(writer, (sqalw)(object)value);
				return;
			}
			if (value.GetType() == typeof(ljtez))
			{
				liibx.fqafb(writer, (ljtez)(object)value);
				return;
			}
			if (value.GetType() == typeof(qveoc))
			{
				foyug.eaypj(writer, (qveoc)(object)value);
				return;
			}
			if (value.GetType() == typeof(trwnj))
			{
				yawso.cqqhu(writer, (trwnj)(object)value);
				return;
			}
			if (value.GetType() == typeof(qmcvi))
			{
				nkgdh.fszzo(writer, (qmcvi)(object)value);
				return;
			}
			if (value.GetType() == typeof(bqixt))
			{
				toamn.glmyd(writer, (bqixt)(object)value);
				return;
			}
			if (value.GetType() == typeof(xvybr))
			{
				tuojr.qgkay(writer, (xvybr)(object)value);
				return;
			}
			if (value.GetType() == typeof(pudrw))
			{
				ftnml.tbhyz(writer, (pudrw)(object)value);
				return;
			}
			if (value.GetType() == typeof(ndbpt))
			{
				ovctz.acwjc(writer, (ndbpt)(object)value);
				return;
			}
			if (value.GetType() == typeof(oxmoh))
			{
				zwzqu.zvejr(writer, (oxmoh)(object)value);
				return;
			}
			if (value.GetType() == typeof(tuqdf))
			{
				wqlbl.zthji(writer, (tuqdf)(object)value);
				return;
			}
			if (value.GetType() == typeof(zmkqv))
			{
				iouou.hvhec(writer, (zmkqv)(object)value);
				return;
			}
			if (value.GetType() == typeof(szsnt))
			{
				vwsql.ejfjs(writer, (szsnt)(object)value);
				return;
			}
			if (value.GetType() == typeof(vfqvy))
			{
				kjqkf.kgcqa(writer, (vfqvy)(object)value);
				return;
			}
			if (value.GetType() == typeof(bgiit))
			{
				aqmqc.jxkoo(writer, (bgiit)(object)value);
				return;
			}
			if (value.GetType() == typeof(tlxsa))
			{
				hfpfp.sujjx(writer, (tlxsa)(object)value);
				return;
			}
			if (value.GetType() == typeof(qtuof))
			{
				mqoia.fdvyr(writer, (qtuof)(object)value);
				return;
			}
			if (value.GetType() == typeof(jhdur))
			{
				ucrhd.gewrt(writer, (jhdur)(object)value);
				return;
			}
			if (value.GetType() == typeof(ygttp))
			{
				mfxaf.gdvon(writer, (ygttp)(object)value);
				return;
			}
			if (value.GetType() == typeof(jwwmq))
			{
				tmyhy.witoh(writer, (jwwmq)(object)value);
				return;
			}
			if (value.GetType() == typeof(wmsny))
			{
				sowsm.tgcmn(writer, (wmsny)(object)value);
				return;
			}
			if (value.GetType() == typeof(birsg))
			{
				bfxvb.uplzg(writer, (birsg)(object)value);
				return;
			}
			if (value.GetType() == typeof(yiiqv))
			{
				mjfzh.mnlad(writer, (yiiqv)(object)value);
				return;
			}
			if (value.GetType() == typeof(adqhv))
			{
				utbkg.vsxcu(writer, (adqhv)(object)value);
				return;
			}
			// This is the last entry, number 128. A new enum type needs its own block somewhere in
			// the chain, otherwise its values fall through every test and are skipped without
			// output.
			if (value.GetType() == typeof(eteax))
			{
				// There is no return after this call because nothing follows in the method. A
				// block appended below this one would need one to keep the first-match-then-stop
				// pattern.
				glrkh.ujoqo(writer, (eteax)(object)value);
			}
		}
		/// <summary>
		/// The public parameterless constructor has an empty body and an instance carries no data.
		/// WriteEnum is static, so it is called on the class and needs no instance.
		/// </summary>
		public EnumXmlWriter()
		{
		}
	}
}
