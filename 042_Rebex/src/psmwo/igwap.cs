/*
 * Routes a boxed enum value to the static XML-writing method that belongs to its concrete enum
 * type. The single entry point, qneff, reads the runtime type's simple name and matches it against
 * a fixed table of string labels. It then unboxes the value to that type and hands both the
 * caller's XmlWriter and the typed value to the matching writer class. No state is kept between
 * calls, and the writer is passed through unchanged, so the value is written wherever the caller's
 * writer currently stands. Types that are not listed fall through the switch and produce no
 * output.
 */
using System;
using System.Xml;

using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Exchange;

namespace psmwo
{
	// writes an enum value to XML using the writer for its enum type
	class igwap
	{
		/// <summary>
		/// Callers pass any enum boxed as System.Enum. A null value fails at GetType with a
		/// NullReferenceException before any dispatch happens, while writer is not checked here and
		/// is forwarded as it is to the chosen method.
		/// </summary>
		public static void qneff(XmlWriter writer, Enum value)
		{
			// Type.Name gives the simple name with no namespace, and C# compares string case
			// labels by exact, case-sensitive equality. For example, an argument whose type is
			// rqzfk yields "rqzfk" and lands in the first case. A name with no matching label
			// leaves the switch with nothing written and no exception raised.
			switch (value.GetType().Name)
			{
				// Each case casts back to the same type whose name was matched, which unboxes the
				// value. The typed parameter of the target method therefore receives the enum
				// value itself rather than a bare integer. Every case ends with break, so at most
				// one writer runs per call.
				case "rqzfk": azonq.yzawr(writer, (rqzfk)value); break;
				case "kulur": tzssq.rfvet(writer, (kulur)value); break;
				case "fdsbj": qffxo.gjvbt(writer, (fdsbj)value); break;
				case "zysqd": ochxq.sdjnu(writer, (zysqd)value); break;
				case "wcloq": qmpam.jftiq(writer, (wcloq)value); break;
				case "cwrwe": kjpyl.lhvof(writer, (cwrwe)value); break;
				case "dbsjt": ozbrn.iklot(writer, (dbsjt)value); break;
				case "fnudf": csucr.chwis(writer, (fnudf)value); break;
				case "xoqgl": awgrt.dfamg(writer, (xoqgl)value); break;
				case "gxtgj": sajmr.gjpso(writer, (gxtgj)value); break;
				case "kowvp": actre.tzhbu(writer, (kowvp)value); break;
				case "ucdiv": fgbud.ypwdx(writer, (ucdiv)value); break;
				case "stisl": ftbph.moylt(writer, (stisl)value); break;
				case "krydl": dvacu.zxpum(writer, (krydl)value); break;
				case "mdxqi": jbnft.uwjey(writer, (mdxqi)value); break;
				case "phbfd": siusg.mpzgu(writer, (phbfd)value); break;
				case "mqqgs": xihjx.lpwtb(writer, (mqqgs)value); break;
				case "trpqv": fmmat.dwsbo(writer, (trpqv)value); break;
				case "ealkr": ctcyj.twbzi(writer, (ealkr)value); break;
				// This longer label is matched exactly like the short names around it. The cast
				// resolves SensitivityChoicesType the same way as the other enum types, and the
				// value goes to vhrbs.vfpos.
				case "SensitivityChoicesType": vhrbs.vfpos(writer, (SensitivityChoicesType)value); break;
				case "awaod": incct.tjbzc(writer, (awaod)value); break;
				case "ddssw": ulecd.moskh(writer, (ddssw)value); break;
				case "rzysn": flmql.myamx(writer, (rzysn)value); break;
				case "vsdrz": bqhby.sblxw(writer, (vsdrz)value); break;
				case "pqjue": yzbyt.gdffw(writer, (pqjue)value); break;
				case "bjexi": iaqbz.yipei(writer, (bjexi)value); break;
				case "ovpqt": zvpqo.bemcd(writer, (ovpqt)value); break;
				case "fqkza": ngbsq.sqfou(writer, (fqkza)value); break;
				case "ctlvb": omfmi.tytrk(writer, (ctlvb)value); break;
				case "ipcne": hrgfy.lvduz(writer, (ipcne)value); break;
				case "sptkm": edtnb.ymtrv(writer, (sptkm)value); break;
				case "schiu": rynkq.yvvhz(writer, (schiu)value); break;
				case "kintx": haxco.giwgb(writer, (kintx)value); break;
				case "xyrnm": mcbhr.qgdpc(writer, (xyrnm)value); break;
				case "muzfn": phgqg.guyoi(writer, (muzfn)value); break;
				case "tpgcq": hgzeh.owkyp(writer, (tpgcq)value); break;
				case "oetaz": hqrrj.niimh(writer, (oetaz)value); break;
				case "rhynm": yvwlg.xhsit(writer, (rhynm)value); break;
				case "jgeia": aubpq.qbqas(writer, (jgeia)value); break;
				case "wppjm": qmcel.xssci(writer, (wppjm)value); break;
				case "plhzh": dvtoe.bhklr(writer, (plhzh)value); break;
				// The XmlWriter reaching each target is the caller's own instance, so anything a
				// target method writes stays open or closed exactly as that method leaves it.
				case "naczu": ppzse.ptdtx(writer, (naczu)value); break;
				case "xwltf": ghosh.efuia(writer, (xwltf)value); break;
				case "oovig": xtmll.umqib(writer, (oovig)value); break;
				case "hewnh": bakmy.uwakh(writer, (hewnh)value); break;
				case "qkprs": fdwtk.fzfan(writer, (qkprs)value); break;
				case "cfqkk": xitwp.autoo(writer, (cfqkk)value); break;
				case "ehdin": phjag.sljac(writer, (ehdin)value); break;
				case "kkpfo": lzqmw.dglkm(writer, (kkpfo)value); break;
				case "teher": dmelt.aclwm(writer, (teher)value); break;
				case "jxlgy": gsewk.sxiph(writer, (jxlgy)value); break;
				case "yprpe": bixlk.qkjuf(writer, (yprpe)value); break;
				case "hcpbu": hkekl.beodu(writer, (hcpbu)value); break;
				case "zglzw": wavpo.plvqc(writer, (zglzw)value); break;
				case "vkjif": kfsiq.nrtxf(writer, (vkjif)value); break;
				case "tepvn": psogm.foocb(writer, (tepvn)value); break;
				case "hhyhm": ddxze.ulcvk(writer, (hhyhm)value); break;
				case "eteuy": eitot.lkfyd(writer, (eteuy)value); break;
				case "kszic": dlmte.acsvf(writer, (kszic)value); break;
				case "aoakp": zestr.elnux(writer, (aoakp)value); break;
				case "uqbfp": rbyqb.cjxut(writer, (uqbfp)value); break;
				case "qtpje": osgff.eigga(writer, (qtpje)value); break;
				case "otbmm": hsqik.yplqc(writer, (otbmm)value); break;
				case "cdrxb": hefpe.rvvhg(writer, (cdrxb)value); break;
				case "mhbey": zldvw.wzbdg(writer, (mhbey)value); break;
				case "axkit": ishvm.qtytm(writer, (axkit)value); break;
				case "bkyhn": ewwxy.izoxr(writer, (bkyhn)value); break;
				case "ettka": tbzxp.abbcl(writer, (ettka)value); break;
				case "xpfrf": wqetu.pnqaw(writer, (xpfrf)value); break;
				case "ecnxz": ppkih.fydui(writer, (ecnxz)value); break;
				case "ehtpm": audph.vgmdb(writer, (ehtpm)value); break;
				// Case labels are constants, and the compiler rejects duplicates among them. The
				// order of the cases therefore carries no meaning. A new enum type can be added
				// anywhere in the list by pairing its name string, its cast and its writer call.
				case "zumuq": lxnbh.oaowr(writer, (zumuq)value); break;
				case "ujyxn": lqbez.dodxn(writer, (ujyxn)value); break;
				case "tzwmj": ijkgk.kqisd(writer, (tzwmj)value); break;
				case "giysm": wzeyo.rvqem(writer, (giysm)value); break;
				case "sfnwk": dlqqf.cthfk(writer, (sfnwk)value); break;
				case "bxwau": qnagv.nvlej(writer, (bxwau)value); break;
				case "eshct": inmrz.nvxnj(writer, (eshct)value); break;
				case "dfwjy": nzbhn.qyrmw(writer, (dfwjy)value); break;
				case "adcir": psvry.avpkr(writer, (adcir)value); break;
				case "rtugc": ykitf.fmzck(writer, (rtugc)value); break;
				case "qxgtt": xpozk.wzjas(writer, (qxgtt)value); break;
				case "eeego": vlsyj.lycyv(writer, (eeego)value); break;
				case "lhtri": usooe.honyu(writer, (lhtri)value); break;
				case "bquku": yqkny.bacpm(writer, (bquku)value); break;
				case "eyddz": oziis.hsdwm(writer, (eyddz)value); break;
				case "dkjbn": xgjuj.bceof(writer, (dkjbn)value); break;
				case "cmboz": rcwrv.mathu(writer, (cmboz)value); break;
				case "gpbai": wjxfm.agwij(writer, (gpbai)value); break;
				case "dygew": snnhv.mzbma(writer, (dygew)value); break;
				case "ttzsw": luziv.yyhvp(writer, (ttzsw)value); break;
				case "rtuvf": ldpyy.acila(writer, (rtuvf)value); break;
				case "mzhip": dbuyv.vantt(writer, (mzhip)value); break;
				case "ijoex": itzop.wibwu(writer, (ijoex)value); break;
				case "vxkug": apsuk.vqgqr(writer, (vxkug)value); break;
				case "uruxo": edqps.mxhdj(writer, (uruxo)value); break;
				case "vbocc": zhsjd.fozmg(writer, (vbocc)value); break;
				case "cebov": jngzc.ihoac(writer, (cebov)value); break;
				case "bmvef": fzjtz.bklog(writer, (bmvef)value); break;
				case "sixxt": fkkdt.ayrtn(writer, (sixxt)value); break;
				case "rzfxe": cftxj.qyntj(writer, (rzfxe)value); break;
				case "zjqvv": rlgla.tmjgo(writer, (zjqvv)value); break;
				case "tsydj": wwzny.gpwko(writer, (tsydj)value); break;
				case "ewwom": azxqg.jrqbl(writer, (ewwom)value); break;
				case "yihcn": nxhtr.tzzlb(writer, (yihcn)value); break;
				case "omzbe": cazdu.vzxxn(writer, (omzbe)value); break;
				case "apfsq": yfeyd.uslou(writer, (apfsq)value); break;
				case "kfllk": pfofj.oavyf(writer, (kfllk)value); break;
				case "frdjr": bmaxq.nsfbo(writer, (frdjr)value); break;
				case "fzmdc": lpepk.sosmh(writer, (fzmdc)value); break;
				case "tbsas": hdwsr.riqht(writer, (tbsas)value); break;
				case "vecvk": kpaam.eqfbl(writer, (vecvk)value); break;
				case "riwpj": jtglz.ylpks(writer, (riwpj)value); break;
				case "htamq": vaxsb.yegbh(writer, (htamq)value); break;
				case "diroh": nueee.tsakj(writer, (diroh)value); break;
				case "wcapq": pjnjx.ixdik(writer, (wcapq)value); break;
				case "kccga": jmcdu.zaoxn(writer, (kccga)value); break;
				case "suobe": buemu.mfvne(writer, (suobe)value); break;
				case "qezlc": bcfiq.ewmdj(writer, (qezlc)value); break;
				case "ervpo": lzqad.yfgbe(writer, (ervpo)value); break;
				case "byuum": folfl.rmgcq(writer, (byuum)value); break;
				case "ptdou": lesnd.qqolj(writer, (ptdou)value); break;
				case "erwlc": hteaz.chrsg(writer, (erwlc)value); break;
				case "oqbpj": lwxhv.imsak(writer, (oqbpj)value); break;
				case "fpnlc": ctuyd.etoyk(writer, (fpnlc)value); break;
				case "wfpbx": nmgyj.dyagj(writer, (wfpbx)value); break;
				case "omppu": owlkg.ergrk(writer, (omppu)value); break;
				// There is no default branch after this last entry. Until a label is added for
				// some further enum type, values of that type are skipped without any signal to
				// the caller.
				case "gbssf": hflps.zckpk(writer, (gbssf)value); break;
			}
		}
	}
}
