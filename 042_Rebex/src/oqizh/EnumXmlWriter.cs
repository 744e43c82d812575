/*
 * Routes an enum value to the XML writing routine for its exact runtime type. WriteEnum tests the
 * value's type against a fixed chain of enum types from top to bottom. On the first match, it
 * unboxes the value to that type and passes it, with the caller's XmlWriter, to one static method
 * on a companion class. Only one branch can run per call, and the writer is passed through
 * unchanged and unchecked. If the value's type is not in the chain, the call returns without
 * touching the writer, so callers get no signal that nothing was emitted.
 */
using System;
using System.Xml;

namespace oqizh
{
	/// <summary>
	/// Holds no state; its single static method is a pure dispatcher, so it needs no setup and
	/// imposes no order of calls on its users.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Because the parameter type is Enum, every argument arrives boxed. A null reference
		/// throws a NullReferenceException at the first o.GetType() call, before any branch is
		/// tried. The writer is not examined here; it goes straight to whichever handler is chosen.
		/// </summary>
		public static void WriteEnum(XmlWriter wr, Enum o)
		{
			// Types are compared for exact equality rather than with an is test; since enum types
			// cannot be derived from, the two give the same answer here. A value has one runtime
			// type, so at most one handler runs, the first whose type matches. Branch order sets
			// the cost: a value matched near the bottom pays for every GetType call and comparison
			// above it.
			if (o.GetType() == typeof(vizsc))
			{
				// The double cast first widens the Enum reference to object, which changes
				// nothing, and then unboxes it to the concrete enum. The unbox cannot fail here
				// because the test just above has confirmed the exact type.
				unjoj.xutho(wr, (vizsc)(object)o);
			}
			else if (o.GetType() == typeof(zeoow))
			{
				xigvu.qcitu(wr, (zeoow)(object)o);
			}
			else if (o.GetType() == typeof(kyfec))
			{
				// For instance, a kyfec value fails the checks for vizsc and zeoow and matches on
				// this third test. It is unboxed and handed to vzbvu.jkxru, and every later branch
				// is skipped.
				vzbvu.jkxru(wr, (kyfec)(object)o);
			}
			else if (o.GetType() == typeof(ydfsx))
			{
				vngpl.nqbsb(wr, (ydfsx)(object)o);
			}
			else if (o.GetType() == typeof(nzdad))
			{
				lzuhl.muaii(wr, (nzdad)(object)o);
			}
			else if (o.GetType() == typeof(ixxor))
			{
				baevo.bbbut(wr, (ixxor)(object)o);
			}
			else if (o.GetType() == typeof(iomfj))
			{
				mjgvq.cmuge(wr, (iomfj)(object)o);
			}
			else if (o.GetType() == typeof(ihbhi))
			{
				sxwrc.allqu(wr, (ihbhi)(object)o);
			}
			else if (o.GetType() == typeof(ldtyk))
			{
				crboe.fivjx(wr, (ldtyk)(object)o);
			}
			else if (o.GetType() == typeof(wettu))
			{
				mmcno.nprod(wr, (wettu)(object)o);
			}
			else if (o.GetType() == typeof(iismi))
			{
				loyzt.omtyf(wr, (iismi)(object)o);
			}
			else if (o.GetType() == typeof(klkfs))
			{
				ntpqr.uiavz(wr, (klkfs)(object)o);
			}
			else if (o.GetType() == typeof(enjed))
			{
				mqwzx.eujvf(wr, (enjed)(object)o);
			}
			else if (o.GetType() == typeof(besjh))
			{
				telfv.qkfpa(wr, (besjh)(object)o);
			}
			else if (o.GetType() == typeof(tgyah))
			{
				ltfea.vutml(wr, (tgyah)(object)o);
			}
			else if (o.GetType() == typeof(kqift))
			{
				jwqkp.mcbea(wr, (kqift)(object)o);
			}
			else if (o.GetType() == typeof(tionz))
			{
				mbzmd.vsjue(wr, (tionz)(object)o);
			}
			else if (o.GetType() == typeof(pkzdq))
			{
				qsvgz.tbfpl(wr, (pkzdq)(object)o);
			}
			else if (o.GetType() == typeof(zawix))
			{
				qrnqx.jxire(wr, (zawix)(object)o);
			}
			else if (o.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one branch whose enum type is written with its full namespace,
				// because the file imports only System and System.Xml and this type lives outside
				// oqizh. A branch for any other type from a different namespace would need the
				// same full name or an extra using directive.
				fupgz.dougd(wr, (Rebex.Exchange.SensitivityChoicesType)(object)o);
			}
			else if (o.GetType() == typeof(sjfdv))
			{
				smjro.flvim(wr, (sjfdv)(object)o);
			}
			else if (o.GetType() == typeof(quqij))
			{
				mopch.cnzvj(wr, (quqij)(object)o);
			}
			else if (o.GetType() == typeof(cafcq))
			{
				kuubk.ihmca(wr, (cafcq)(object)o);
			}
			else if (o.GetType() == typeof(ygnbd))
			{
				tbtfv.xjepp(wr, (ygnbd)(object)o);
			}
			else if (o.GetType() == typeof(xwmhx))
			{
				lffbc.gkgbt(wr, (xwmhx)(object)o);
			}
			else if (o.GetType() == typeof(agarf))
			{
				hzlgh.skslo(wr, (agarf)(object)o);
			}
			else if (o.GetType() == typeof(fcuxk))
			{
				dcppy.domgo(wr, (fcuxk)(object)o);
			}
			else if (o.GetType() == typeof(covkz))
			{
				qblrn.venfz(wr, (covkz)(object)o);
			}
			else if (o.GetType() == typeof(lhtsi))
			{
				tjpqz.fohny(wr, (lhtsi)(object)o);
			}
			else if (o.GetType() == typeof(zcsmu))
			{
				// o.GetType() is evaluated again in every condition, each time returning the same
				// Type object for the boxed value. A value that reaches this far has therefore had
				// its type fetched many times before a match.
				tkttd.ndzek(wr, (zcsmu)(object)o);
			}
			else if (o.GetType() == typeof(uvtxt))
			{
				mojur.clchr(wr, (uvtxt)(object)o);
			}
			else if (o.GetType() == typeof(eftzj))
			{
				zusvw.wsoto(wr, (eftzj)(object)o);
			}
			else if (o.GetType() == typeof(hdpxj))
			{
				buhpi.tzmbl(wr, (hdpxj)(object)o);
			}
			else if (o.GetType() == typeof(aeglr))
			{
				lpjeo.yvidb(wr, (aeglr)(object)o);
			}
			else if (o.GetType() == typeof(hcodq))
			{
				xjhhc.fzfsg(wr, (hcodq)(object)o);
			}
			else if (o.GetType() == typeof(svgoh))
			{
				yxpcj.otdep(wr, (svgoh)(object)o);
			}
			else if (o.GetType() == typeof(djsov))
			{
				vlgnx.ftyle(wr, (djsov)(object)o);
			}
			else if (o.GetType() == typeof(cvkic))
			{
				dfyab.rjgpj(wr, (cvkic)(object)o);
			}
			else if (o.GetType() == typeof(mcfpj))
			{
				ahkoi.opxso(wr, (mcfpj)(object)o);
			}
			else if (o.GetType() == typeof(crirw))
			{
				awtsi.tirrm(wr, (crirw)(object)o);
			}
			else if (o.GetType() == typeof(zimcc))
			{
				tcmjg.vhwuo(wr, (zimcc)(object)o);
			}
			else if (o.GetType() == typeof(gwgsb))
			{
				fxuwi.yzkom(wr, (gwgsb)(object)o);
			}
			else if (o.GetType() == typeof(snoem))
			{
				vabpo.nartn(wr, (snoem)(object)o);
			}
			else if (o.GetType() == typeof(sdwhb))
			{
				cwdzx.cmxhh(wr, (sdwhb)(object)o);
			}
			else if (o.GetType() == typeof(umbci))
			{
				wvosq.yuuww(wr, (umbci)(object)o);
			}
			else if (o.GetType() == typeof(znxjp))
			{
				avtag.khhnz(wr, (znxjp)(object)o);
			}
			else if (o.GetType() == typeof(rhmfx))
			{
				bzsal.acpav(wr, (rhmfx)(object)o);
			}
			else if (o.GetType() == typeof(tamtz))
			{
				// Flag combinations, or numeric values with no named member, keep the enum's
				// runtime type. They reach the same handler as named members, and what gets
				// emitted for them is decided by that handler.
				isngh.xcjrr(wr, (tamtz)(object)o);
			}
			else if (o.GetType() == typeof(vuinw))
			{
				wtwag.dsxba(wr, (vuinw)(object)o);
			}
			else if (o.GetType() == typeof(kvvjf))
			{
				gvltx.qvdgp(wr, (kvvjf)(object)o);
			}
			else if (o.GetType() == typeof(fbrod))
			{
				ljgka.dmfvy(wr, (fbrod)(object)o);
			}
			else if (o.GetType() == typeof(apsni))
			{
				ekosy.notth(wr, (apsni)(object)o);
			}
			else if (o.GetType() == typeof(fykpz))
			{
				opbvu.xawya(wr, (fykpz)(object)o);
			}
			else if (o.GetType() == typeof(zahpr))
			{
				ocaiz.tcxbx(wr, (zahpr)(object)o);
			}
			else if (o.GetType() == typeof(djvxx))
			{
				hypyl.mqghs(wr, (djvxx)(object)o);
			}
			else if (o.GetType() == typeof(xsvkz))
			{
				qdyzx.glrfe(wr, (xsvkz)(object)o);
			}
			else if (o.GetType() == typeof(ntmrp))
			{
				hhnne.ylltq(wr, (ntmrp)(object)o);
			}
			else if (o.GetType() == typeof(azwft))
			{
				trqux.zxbbn(wr, (azwft)(object)o);
			}
			else if (o.GetType() == typeof(rhldd))
			{
				yyebl.arrrb(wr, (rhldd)(object)o);
			}
			else if (o.GetType() == typeof(ibymg))
			{
				qfcdj.zqsem(wr, (ibymg)(object)o);
			}
			else if (o.GetType() == typeof(fwqlx))
			{
				bovsy.sslhk(wr, (fwqlx)(object)o);
			}
			else if (o.GetType() == typeof(qgkgp))
			{
				emmvx.ailvc(wr, (qgkgp)(object)o);
			}
			else if (o.GetType() == typeof(swnds))
			{
				dqbxa.xhpoy(wr, (swnds)(object)o);
			}
			else if (o.GetType() == typeof(kdkgl))
			{
				byech.vqmew(wr, (kdkgl)(object)o);
			}
			else if (o.GetType() == typeof(khfff))
			{
				oyfrz.cbidw(wr, (khfff)(object)o);
			}
			else if (o.GetType() == typeof(yixlr))
			{
				wqvul.ynqfr(wr, (yixlr)(object)o);
			}
			else if (o.GetType() == typeof(wtqrt))
			{
				mpkpj.kheys(wr, (wtqrt)(object)o);
			}
			else if (o.GetType() == typeof(cmoie))
			{
				mdzze.tzyre(wr, (cmoie)(object)o);
			}
			else if (o.GetType() == typeof(xleiu))
			{
				juzxn.lsjed(wr, (xleiu)(object)o);
			}
			else if (o.GetType() == typeof(mcyyd))
			{
				mbbqe.deevd(wr, (mcyyd)(object)o);
			}
			else if (o.GetType() == typeof(hzwqh))
			{
				qvocp.xwqcf(wr, (hzwqh)(object)o);
			}
			else if (o.GetType() == typeof(bwfeu))
			{
				ecdmq.qdzlm(wr, (bwfeu)(object)o);
			}
			else if (o.GetType() == typeof(dxkbb))
			{
				hbdvi.fpprf(wr, (dxkbb)(object)o);
			}
			else if (o.GetType() == typeof(lzglj))
			{
				// Supporting another enum takes a new branch that pairs its type with a handler
				// taking the writer and that type. Without one, values of that type reach the end
				// of the chain and produce no output.
				szurn.yyijy(wr, (lzglj)(object)o);
			}
			else if (o.GetType() == typeof(wclyr))
			{
				zsuqk.vyezu(wr, (wclyr)(object)o);
			}
			else if (o.GetType() == typeof(oteqe))
			{
				kwkkg.bmydn(wr, (oteqe)(object)o);
			}
			else if (o.GetType() == typeof(sozzc))
			{
				luenp.mcbto(wr, (sozzc)(object)o);
			}
			else if (o.GetType() == typeof(wjggr))
			{
				xkxlf.elnhr(wr, (wjggr)(object)o);
			}
			else if (o.GetType() == typeof(pvwjl))
			{
				zxnhp.utxoy(wr, (pvwjl)(object)o);
			}
			else if (o.GetType() == typeof(sbkwt))
			{
				ekbjr.jmenn(wr, (sbkwt)(object)o);
			}
			else if (o.GetType() == typeof(bkwfm))
			{
				mfutc.seofo(wr, (bkwfm)(object)o);
			}
			else if (o.GetType() == typeof(gzmih))
			{
				hlquh.pmgrc(wr, (gzmih)(object)o);
			}
			else if (o.GetType() == typeof(iuucm))
			{
				aagod.rrenv(wr, (iuucm)(object)o);
			}
			else if (o.GetType() == typeof(hcytd))
			{
				yobna.sdzaj(wr, (hcytd)(object)o);
			}
			else if (o.GetType() == typeof(wkwje))
			{
				lnqvd.lrrdk(wr, (wkwje)(object)o);
			}
			else if (o.GetType() == typeof(cwdwz))
			{
				uogka.jbszw(wr, (cwdwz)(object)o);
			}
			else if (o.GetType() == typeof(mbagc))
			{
				rvshr.agcvw(wr, (mbagc)(object)o);
			}
			else if (o.GetType() == typeof(ervih))
			{
				qirux.jnecx(wr, (ervih)(object)o);
			}
			else if (o.GetType() == typeof(bzuak))
			{
				qudzj.nuwiy(wr, (bzuak)(object)o);
			}
			else if (o.GetType() == typeof(xdwcc))
			{
				mgfau.klxpc(wr, (xdwcc)(object)o);
			}
			else if (o.GetType() == typeof(iesuo))
			{
				bwkgy.dsehr(wr, (iesuo)(object)o);
			}
			else if (o.GetType() == typeof(qqyeb))
			{
				fsevj.zlzpl(wr, (qqyeb)(object)o);
			}
			else if (o.GetType() == typeof(cqypa))
			{
				ioyby.qaytt(wr, (cqypa)(object)o);
			}
			else if (o.GetType() == typeof(kylwp))
			{
				gkbqg.bczjx(wr, (kylwp)(object)o);
			}
			else if (o.GetType() == typeof(fbcrr))
			{
				aovbe.lhkgc(wr, (fbcrr)(object)o);
			}
			else if (o.GetType() == typeof(mykgu))
			{
				qsael.uixha(wr, (mykgu)(object)o);
			}
			else if (o.GetType() == typeof(vidhp))
			{
				tqrry.ttqmz(wr, (vidhp)(object)o);
			}
			else if (o.GetType() == typeof(oysuh))
			{
				savla.kqzzc(wr, (oysuh)(object)o);
			}
			else if (o.GetType() == typeof(iuqwj))
			{
				lupkp.hkqzi(wr, (iuqwj)(object)o);
			}
			else if (o.GetType() == typeof(dnpte))
			{
				// Every handler receives the same XmlWriter instance the caller supplied, so its
				// output lands at the writer's current position. Nothing in this method opens or
				// closes an element around what the handler writes.
				ndxgw.shaqp(wr, (dnpte)(object)o);
			}
			else if (o.GetType() == typeof(fpupr))
			{
				lhqfu.norfb(wr, (fpupr)(object)o);
			}
			else if (o.GetType() == typeof(azobl))
			{
				ohvmb.kztji(wr, (azobl)(object)o);
			}
			else if (o.GetType() == typeof(xleji))
			{
				rgssp.opucg(wr, (xleji)(object)o);
			}
			else if (o.GetType() == typeof(cotoe))
			{
				bneow.xdkpz(wr, (cotoe)(object)o);
			}
			else if (o.GetType() == typeof(hvusy))
			{
				ktzya.vpvdb(wr, (hvusy)(object)o);
			}
			else if (o.GetType() == typeof(sayvw))
			{
				fwrag.xapyp(wr, (sayvw)(object)o);
			}
			else if (o.GetType() == typeof(kcagk))
			{
				knmuz.kaxxa(wr, (kcagk)(object)o);
			}
			else if (o.GetType() == typeof(vrwrg))
			{
				qbtji.ooffx(wr, (vrwrg)(object)o);
			}
			else if (o.GetType() == typeof(sgmvp))
			{
				csxpo.utnhy(wr, (sgmvp)(object)o);
			}
			else if (o.GetType() == typeof(lkftz))
			{
				pospc.hairo(wr, (lkftz)(object)o);
			}
			else if (o.GetType() == typeof(xgslw))
			{
				yfuep.utfmb(wr, (xgslw)(object)o);
			}
			else if (o.GetType() == typeof(bdtst))
			{
				mggmq.ndocv(wr, (bdtst)(object)o);
			}
			else if (o.GetType() == typeof(ashga))
			{
				gdmgc.xjafk(wr, (ashga)(object)o);
			}
			else if (o.GetType() == typeof(hwsif))
			{
				gsxzx.rboas(wr, (hwsif)(object)o);
			}
			else if (o.GetType() == typeof(umlnm))
			{
				rlemg.wdxwo(wr, (umlnm)(object)o);
			}
			else if (o.GetType() == typeof(iwqtv))
			{
				pkajp.zqxgl(wr, (iwqtv)(object)o);
			}
			else if (o.GetType() == typeof(xpaui))
			{
				xamxv.mvfii(wr, (xpaui)(object)o);
			}
			else if (o.GetType() == typeof(msopo))
			{
				jsrjy.sgdor(wr, (msopo)(object)o);
			}
			else if (o.GetType() == typeof(wlhrh))
			{
				opkmo.eqzol(wr, (wlhrh)(object)o);
			}
			else if (o.GetType() == typeof(xmqhn))
			{
				qlses.tvtqh(wr, (xmqhn)(object)o);
			}
			else if (o.GetType() == typeof(mboeq))
			{
				wpxfl.cedpg(wr, (mboeq)(object)o);
			}
			else if (o.GetType() == typeof(mxmtq))
			{
				axzsp.jderf(wr, (mxmtq)(object)o);
			}
			else if (o.GetType() == typeof(uozbc))
			{
				wxjml.hilxw(wr, (uozbc)(object)o);
			}
			else if (o.GetType() == typeof(xkhhh))
			{
				bvjch.hfnqk(wr, (xkhhh)(object)o);
			}
			else if (o.GetType() == typeof(rxfwz))
			{
				auaoz.sbdvj(wr, (rxfwz)(object)o);
			}
			else if (o.GetType() == typeof(caqba))
			{
				iecdz.lynuf(wr, (caqba)(object)o);
			}
			else if (o.GetType() == typeof(rdgxl))
			{
				zmnfw.isepm(wr, (rdgxl)(object)o);
			}
			else if (o.GetType() == typeof(japjc))
			{
				// Last branch: if this test also fails, the method falls off the end of the chain
				// and returns with the writer untouched. No default case writes the value's name
				// or number, and no exception is thrown, so a System.DayOfWeek value, for example,
				// passes every test and produces nothing.
				tjlrq.qfhjf(wr, (japjc)(object)o);
			}
		}
	}
}
