/*
 * Routes a boxed enum value to a writer method chosen by its exact runtime type, passing on the
 * same XmlWriter it received. WriteEnum reads the value's type once and compares it against a
 * fixed list of enum types, top to bottom. The first equal type unboxes the value to that enum,
 * calls the paired static method, and returns at once. No state is kept between calls, so calls
 * can come in any order. A value whose type is on no branch falls out of the chain without writing
 * anything and without raising an error.
 */
using System;
using System.Xml;

namespace mokme
{
	/// <summary>
	/// Has no fields and is never instantiated here; its only member is static, so callers use it
	/// without creating an object.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Precondition: element must not be null, because GetType is called on it right away and
		/// would throw NullReferenceException. The method writes nothing to file itself. Any output
		/// comes from the one callee picked by type, so the state of file afterwards depends on
		/// that callee alone.
		/// </summary>
		public static void WriteEnum(XmlWriter file, Enum element)
		{
			// Reading the type once lets every branch below compare against the same Type object
			// instead of calling GetType again for each check.
			Type fileType = element.GetType();

			// Type equality with == matches only the exact runtime type. Enum types cannot be
			// derived from, so for these values this gives the same answer an "is" test would. The
			// checks run in order, so a type listed further down passes through every comparison
			// above it first.
			if (fileType == typeof(uyxpv))
			{
				// The cast goes through object and unboxes the value to the concrete enum. It
				// cannot fail here, because the check above has already proven the type. If a
				// check and its cast ever named different enums, the cast would throw
				// InvalidCastException.
				prqia.hjqiw(file, (uyxpv)(object)element);
				// Returning right after the call keeps at most one writer running per value.
				// Without it, control would go on through the remaining comparisons; all of them
				// are false for this type but still cost time.
				return;
			}

			// Worked trace: a value of type etkju fails the comparison with uyxpv above and
			// matches here. It is then unboxed to etkju, handed to tgysx.sjsue together with file,
			// and the method returns without looking at any later type.
			if (fileType == typeof(etkju))
			{
				tgysx.sjsue(file, (etkju)(object)element);
				return;
			}

			if (fileType == typeof(noave))
			{
				ixsmq.vnubx(file, (noave)(object)element);
				return;
			}

			if (fileType == typeof(vkdws))
			{
				ghjul.zjurz(file, (vkdws)(object)element);
				return;
			}

			if (fileType == typeof(sgpcz))
			{
				roghs.pkzgm(file, (sgpcz)(object)element);
				return;
			}

			if (fileType == typeof(jzofv))
			{
				// The XmlWriter goes to the callee as is, with no element opened or closed around
				// the call. Any output the callee writes therefore lands in whatever context the
				// caller had open when WriteEnum was called.
				qqshz.igduh(file, (jzofv)(object)element);
				return;
			}

			if (fileType == typeof(jhqsh))
			{
				pgrtp.cgfbh(file, (jhqsh)(object)element);
				return;
			}

			if (fileType == typeof(xecab))
			{
				pbqaj.pgvpx(file, (xecab)(object)element);
				return;
			}

			if (fileType == typeof(mswkf))
			{
				szasv.qnvux(file, (mswkf)(object)element);
				return;
			}

			if (fileType == typeof(ogwve))
			{
				yisko.cbluk(file, (ogwve)(object)element);
				return;
			}

			if (fileType == typeof(vssth))
			{
				divrk.mywgu(file, (vssth)(object)element);
				return;
			}

			if (fileType == typeof(kuruz))
			{
				qjrgv.fxpbx(file, (kuruz)(object)element);
				return;
			}

			if (fileType == typeof(barfu))
			{
				apywl.zgcpc(file, (barfu)(object)element);
				return;
			}

			if (fileType == typeof(swvzv))
			{
				ddsyj.ezsqy(file, (swvzv)(object)element);
				return;
			}

			// Each branch pairs one enum type with one writer method. Supporting another enum
			// means adding a branch of the same shape: an equality check, a matching unboxing
			// cast, a call, and a return. If the same enum were listed twice, only the upper
			// branch would ever run.
			if (fileType == typeof(ndxmj))
			{
				mzafh.pnivh(file, (ndxmj)(object)element);
				return;
			}

			if (fileType == typeof(jttan))
			{
				pzzsh.lwbvp(file, (jttan)(object)element);
				return;
			}

			if (fileType == typeof(gdeyd))
			{
				cgprq.djnle(file, (gdeyd)(object)element);
				return;
			}

			if (fileType == typeof(aefed))
			{
				pqsnr.jlzfe(file, (aefed)(object)element);
				return;
			}

			if (fileType == typeof(ougfh))
			{
				zjxch.yljib(file, (ougfh)(object)element);
				return;
			}

			// This is the only branch that names its enum with a full namespace path, so the type
			// is found without a using directive. The other branches use bare names that resolve
			// inside the mokme namespace or its imports.
			if (fileType == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				// The cast spells out the same full name as the check above, which keeps both
				// referring to one type.
				ixwkf.nyfwh(file, (Rebex.Exchange.SensitivityChoicesType)(object)element);
				return;
			}

			if (fileType == typeof(sxwmv))
			{
				stxkd.kvrtp(file, (sxwmv)(object)element);
				return;
			}

			if (fileType == typeof(wumry))
			{
				nczot.vxdqr(file, (wumry)(object)element);
				return;
			}

			if (fileType == typeof(rxwdg))
			{
				iyiwx.gbihj(file, (rxwdg)(object)element);
				return;
			}

			if (fileType == typeof(kdxgh))
			{
				ziaga.ahgsp(file, (kdxgh)(object)element);
				return;
			}

			if (fileType == typeof(blrin))
			{
				frczh.jcdvz(file, (blrin)(object)element);
				return;
			}

			if (fileType == typeof(zrkgh))
			{
				zjouz.btwyg(file, (zrkgh)(object)element);
				return;
			}

			if (fileType == typeof(hfueu))
			{
				sncqb.yhxum(file, (hfueu)(object)element);
				return;
			}

			if (fileType == typeof(drcjg))
			{
				lrezg.pmtxb(file, (drcjg)(object)element);
				return;
			}

			if (fileType == typeof(wupez))
			{
				gfrtt.ablyr(file, (wupez)(object)element);
				return;
			}

			if (fileType == typeof(iakxk))
			{
				jojeh.mjics(file, (iakxk)(object)element);
				return;
			}

			if (fileType == typeof(fexzw))
			{
				vvxds.qeepr(file, (fexzw)(object)element);
				return;
			}

			if (fileType == typeof(bkdbb))
			{
				qghwy.yeuao(file, (bkdbb)(object)element);
				return;
			}

			if (fileType == typeof(bejgl))
			{
				luowi.rwpec(file, (bejgl)(object)element);
				return;
			}

			if (fileType == typeof(czfdw))
			{
				upfwt.egbov(file, (czfdw)(object)element);
				return;
			}

			if (fileType == typeof(obvxw))
			{
				onmae.sknxc(file, (obvxw)(object)element);
				return;
			}

			if (fileType == typeof(pndpy))
			{
				spfxy.bjzii(file, (pndpy)(object)element);
				return;
			}

			if (fileType == typeof(skjlo))
			{
				erwhg.gkwvk(file, (skjlo)(object)element);
				return;
			}

			if (fileType == typeof(whrjs))
			{
				beqjl.zexty(file, (whrjs)(object)element);
				return;
			}

			if (fileType == typeof(ilzqp))
			{
				akhbo.gkhqe(file, (ilzqp)(object)element);
				return;
			}

			if (fileType == typeof(aorri))
			{
				uvnnr.wbgte(file, (aorri)(object)element);
				return;
			}

			if (fileType == typeof(xkuty))
			{
				wuwpt.fdlei(file, (xkuty)(object)element);
				return;
			}

			if (fileType == typeof(wcnbg))
			{
				ekddj.qmmtc(file, (wcnbg)(object)element);
				return;
			}

			if (fileType == typeof(rhhcc))
			{
				rcvlq.zdvol(file, (rhhcc)(object)element);
				return;
			}

			if (fileType == typeof(xcabf))
			{
				wigmc.ysset(file, (xcabf)(object)element);
				return;
			}

			if (fileType == typeof(diohb))
			{
				tkawl.cabqm(file, (diohb)(object)element);
				return;
			}

			if (fileType == typeof(sppss))
			{
				niouc.zunve(file, (sppss)(object)element);
				return;
			}

			if (fileType == typeof(pkanf))
			{
				rwqzf.zjelu(file, (pkanf)(object)element);
				return;
			}

			if (fileType == typeof(vobpb))
			{
				cxuzy.yffjw(file, (vobpb)(object)element);
				return;
			}

			if (fileType == typeof(wgkum))
			{
				nlwsf.dnrly(file, (wgkum)(object)element);
				return;
			}

			if (fileType == typeof(ynppd))
			{
				qjoeu.esaxb(file, (ynppd)(object)element);
				return;
			}

			// Where a type sits in the chain does not change which writer is chosen, since a type
			// can equal only one entry. Moving an enum higher would only reduce the number of
			// comparisons made for values of that type.
			if (fileType == typeof(guoqv))
			{
				pvcbm.vmsyv(file, (guoqv)(object)element);
				return;
			}

			if (fileType == typeof(wejvb))
			{
				izmvb.qvoxb(file, (wejvb)(object)element);
				return;
			}

			if (fileType == typeof(mmndh))
			{
				kiivg.ucuqp(file, (mmndh)(object)element);
				return;
			}

			if (fileType == typeof(dzuso))
			{
				czhzy.zeyrd(file, (dzuso)(object)element);
				return;
			}

			if (fileType == typeof(dcqft))
			{
				tqiaz.vletg(file, (dcqft)(object)element);
				return;
			}

			if (fileType == typeof(dyqbw))
			{
				henxg.faizc(file, (dyqbw)(object)element);
				return;
			}

			if (fileType == typeof(hqoqb))
			{
				ejsqk.irbiv(file, (hqoqb)(object)element);
				return;
			}

			if (fileType == typeof(lqpgt))
			{
				qcrnk.sazul(file, (lqpgt)(object)element);
				return;
			}

			if (fileType == typeof(alkxc))
			{
				flclj.qmbmf(file, (alkxc)(object)element);
				return;
			}

			if (fileType == typeof(cwjlc))
			{
				fedxa.riszd(file, (cwjlc)(object)element);
				return;
			}

			if (fileType == typeof(wovae))
			{
				zuvtz.jwsoo(file, (wovae)(object)element);
				return;
			}

			if (fileType == typeof(agxbs))
			{
				dbkfp.miteu(file, (agxbs)(object)element);
				return;
			}

			if (fileType == typeof(gbque))
			{
				jmzqu.ssbic(file, (gbque)(object)element);
				return;
			}

			if (fileType == typeof(fmwbz))
			{
				sgecj.ppcjd(file, (fmwbz)(object)element);
				return;
			}

			if (fileType == typeof(goudl))
			{
				qzuil.trvso(file, (goudl)(object)element);
				return;
			}

			if (fileType == typeof(fnaez))
			{
				nlmoh.lbmwi(file, (fnaez)(object)element);
				return;
			}

			if (fileType == typeof(qrkss))
			{
				pbxze.qtnvk(file, (qrkss)(object)element);
				return;
			}

			if (fileType == typeof(eamxn))
			{
				wfwtp.aevif(file, (eamxn)(object)element);
				return;
			}

			if (fileType == typeof(wyhvp))
			{
				mxhup.ytghu(file, (wyhvp)(object)element);
				return;
			}

			if (fileType == typeof(uyzii))
			{
				oulqi.jxxns(file, (uyzii)(object)element);
				return;
			}

			if (fileType == typeof(mslll))
			{
				icqpx.espns(file, (mslll)(object)element);
				return;
			}

			if (fileType == typeof(ezaub))
			{
				cyhdw.ictyj(file, (ezaub)(object)element);
				return;
			}

			if (fileType == typeof(xnffs))
			{
				mqbrl.mcpbe(file, (xnffs)(object)element);
				return;
			}

			if (fileType == typeof(netrj))
			{
				pxzzw.vbfrb(file, (netrj)(object)element);
				return;
			}

			if (fileType == typeof(hlocl))
			{
				wecjt.ifuxn(file, (hlocl)(object)element);
				return;
			}

			if (fileType == typeof(zwpig))
			{
				yguex.pvwvv(file, (zwpig)(object)element);
				return;
			}

			if (fileType == typeof(vskyj))
			{
				wtfes.xblxt(file, (vskyj)(object)element);
				return;
			}

			if (fileType == typeof(welzz))
			{
				vqakm.fdrno(file, (welzz)(object)element);
				return;
			}

			if (fileType == typeof(gnpdg))
			{
				qxrqo.pgxuv(file, (gnpdg)(object)element);
				return;
			}

			if (fileType == typeof(matdk))
			{
				fkukw.bvgon(file, (matdk)(object)element);
				return;
			}

			if (fileType == typeof(ummry))
			{
				cwfik.uoadw(file, (ummry)(object)element);
				return;
			}

			if (fileType == typeof(irlas))
			{
				aulgd.vwyfl(file, (irlas)(object)element);
				return;
			}

			// Only the enum's type is examined, never its numeric value. An undefined number or a
			// combination of values cast to a listed enum still reaches that enum's writer
			// unchanged.
			if (fileType == typeof(tialh))
			{
				qfsas.ttfhs(file, (tialh)(object)element);
				return;
			}

			if (fileType == typeof(dckxd))
			{
				hqnmw.fcvnm(file, (dckxd)(object)element);
				return;
			}

			if (fileType == typeof(ilutm))
			{
				ykbve.fprzm(file, (ilutm)(object)element);
				return;
			}

			if (fileType == typeof(mfkwz))
			{
				fvhwc.qamse(file, (mfkwz)(object)element);
				return;
			}

			if (fileType == typeof(ituaa))
			{
				qxvbb.upnen(file, (ituaa)(object)element);
				return;
			}

			if (fileType == typeof(skmyz))
			{
				qzosj.brliw(file, (skmyz)(object)element);
				return;
			}

			if (fileType == typeof(domea))
			{
				inhmp.nogqv(file, (domea)(object)element);
				return;
			}

			if (fileType == typeof(lauum))
			{
				vzpgu.kppdm(file, (lauum)(object)element);
				return;
			}

			if (fileType == typeof(kqlqb))
			{
				vruzy.ueqgn(file, (kqlqb)(object)element);
				return;
			}

			if (fileType == typeof(bgqjf))
			{
				xqvap.ifixb(file, (bgqjf)(object)element);
				return;
			}

			if (fileType == typeof(hnpqu))
			{
				rhciw.pwjpy(file, (hnpqu)(object)element);
				return;
			}

			if (fileType == typeof(razcd))
			{
				zttny.opydj(file, (razcd)(object)element);
				return;
			}

			if (fileType == typeof(mspzf))
			{
				vfmbh.ghsod(file, (mspzf)(object)element);
				return;
			}

			if (fileType == typeof(ydyyz))
			{
				pglyo.ptczo(file, (ydyyz)(object)element);
				return;
			}

			if (fileType == typeof(vjemr))
			{
				qmqqf.zfaym(file, (vjemr)(object)element);
				return;
			}

			if (fileType == typeof(wwyno))
			{
				qrqxy.gterk(file, (wwyno)(object)element);
				return;
			}

			// Every branch follows the same pattern as the ones above, so the chain can be read or
			// extended one block at a time. No branch depends on an earlier one having run or on
			// anything it left behind.
			if (fileType == typeof(lgkkg))
			{
				xkylq.ypxgh(file, (lgkkg)(object)element);
				return;
			}

			if (fileType == typeof(tlwwl))
			{
				jdoza.nzflq(file, (tlwwl)(object)element);
				return;
			}

			if (fileType == typeof(tyzbh))
			{
				ofnot.ykywc(file, (tyzbh)(object)element);
				return;
			}

			if (fileType == typeof(rdyvc))
			{
				njjkz.krhuo(file, (rdyvc)(object)element);
				return;
			}

			if (fileType == typeof(talol))
			{
				fcnkd.vardc(file, (talol)(object)element);
				return;
			}

			if (fileType == typeof(yzsrc))
			{
				bcadc.swlap(file, (yzsrc)(object)element);
				return;
			}

			if (fileType == typeof(evumw))
			{
				qfddz.qyfiu(file, (evumw)(object)element);
				return;
			}

			if (fileType == typeof(iwthc))
			{
				ppirx.cdwys(file, (iwthc)(object)element);
				return;
			}

			if (fileType == typeof(jpgbg))
			{
				imlko.bzftt(file, (jpgbg)(object)element);
				return;
			}

			if (fileType == typeof(cnlmo))
			{
				fewcs.uobsq(file, (cnlmo)(object)element);
				return;
			}

			if (fileType == typeof(pgeyk))
			{
				vlouu.ponbv(file, (pgeyk)(object)element);
				return;
			}

			if (fileType == typeof(lxotv))
			{
				zixfm.lpoiu(file, (lxotv)(object)element);
				return;
			}

			if (fileType == typeof(wwrmm))
			{
				szsgj.ifpzh(file, (wwrmm)(object)element);
				return;
			}

			if (fileType == typeof(tzsak))
			{
				jzies.gzoeu(file, (tzsak)(object)element);
				return;
			}

			if (fileType == typeof(getzw))
			{
				evbmc.jobdy(file, (getzw)(object)element);
				return;
			}

			if (fileType == typeof(tggkl))
			{
				xelni.hgbfb(file, (tggkl)(object)element);
				return;
			}

			if (fileType == typeof(pdvld))
			{
				yepbj.fnvuj(file, (pdvld)(object)element);
				return;
			}

			if (fileType == typeof(tllsc))
			{
				jzjzs.jwrrs(file, (tllsc)(object)element);
				return;
			}

			if (fileType == typeof(zarwi))
			{
				zesch.bhwgp(file, (zarwi)(object)element);
				return;
			}

			if (fileType == typeof(enzwh))
			{
				ztubk.skwyd(file, (enzwh)(object)element);
				return;
			}

			if (fileType == typeof(bihml))
			{
				obres.twsxp(file, (bihml)(object)element);
				return;
			}

			if (fileType == typeof(wkqux))
			{
				apomw.cjinv(file, (wkqux)(object)element);
				return;
			}

			if (fileType == typeof(ivtsc))
			{
				vdpfx.pasry(file, (ivtsc)(object)element);
				return;
			}

			if (fileType == typeof(abicv))
			{
				cmhju.wbxfo(file, (abicv)(object)element);
				return;
			}

			if (fileType == typeof(gbiqf))
			{
				ginzh.wrmbw(file, (gbiqf)(object)element);
				return;
			}

			if (fileType == typeof(xbevv))
			{
				kwbyy.eblnk(file, (xbevv)(object)element);
				return;
			}

			if (fileType == typeof(lknhf))
			{
				waqjp.oopzj(file, (lknhf)(object)element);
				return;
			}

			if (fileType == typeof(pesmj))
			{
				xkzpd.ozzrt(file, (pesmj)(object)element);
				return;
			}

			if (fileType == typeof(iuegl))
			{
				nnkyr.mfkwj(file, (iuegl)(object)element);
				return;
			}

			// The last branch has no return because nothing follows it: whether or not it matches,
			// control reaches the end of the method next. A value of any type absent from the
			// whole chain also ends there, with nothing written to file.
			if (fileType == typeof(jlfhd))
			{
				oysel.khvwg(file, (jlfhd)(object)element);
			}
		}
	}
}
