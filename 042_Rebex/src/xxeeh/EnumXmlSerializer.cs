/*
 * Routes an enum value to the XML writing routine for its exact type. WriteEnum is the single
 * static entry point. It compares the runtime type of the boxed value against a fixed series of
 * enum types. On the first match it unboxes the value and passes it, with the caller's XmlWriter,
 * to a static method on a companion class, then returns. The method keeps no state and calls
 * nothing on the writer itself, so where the output lands depends on the writer position the
 * caller set up and on the companion method that runs.
 */
using System;
using System.Xml;
using algoe;
using brofs;
using hsimx;
using inisj;
using jzfhc;
using qmxmq;
using ybdob;
using yiwst;
using yzsxt;
using zayrv;
using zqszj;
using sisln;
using qzxfg;
using vcccr;
using ukacm;
using lzwoq;
using wfaoy;
using tvbbt;
using jhodm;
using ttkkx;
using xynzm;
using swmie;
using hedfu;
using peyja;
using tclqy;
using rquwq;
using sobsb;
using xcggb;
using uhnor;
using yzzrq;
using usqqu;
using ghbgx;
using eeshk;
using jqkzu;
using rptte;
using smams;
using jkapo;
using oavex;
using fqopc;
using vjpnm;
using oywji;
using iqjqf;
using bazhm;
using pynuj;
using gdrsb;
using Rebex.Exchange;
using nicdn;
using dfvpq;
using nmpiw;
using svewn;
using lmkyn;
using pjxvh;
using ootrq;
using ptyoi;
using ftqif;
using irqei;
using fhcah;
using extrg;
using llzzv;
using Rebex.Mail.Message;
using vshfg;
using wombc;
using jalleza;
using pmasb;
using lclgg;
using gpiyq;
using dsonl;
using gugif;
using semwv;
using xgslw;
using ezeqw;
using pmmej;
using umopi;
using okpqs;
using pmtrt;
using lpcee;
using zaxvo;
using jvpru;
using cbiqd;
using jkcmj;
using vksyx;

namespace xxeeh
{
	/// <summary>
	/// Has no fields, so nothing carries over between calls. Its only member is the static
	/// WriteEnum, and callers reach it without creating an instance.
	/// </summary>
	internal class EnumXmlSerializer
	{
		/// <summary>
		/// The value must not be null: calling GetType on a null reference throws
		/// NullReferenceException before any branch runs. The writer is not checked here and is
		/// passed as it is to whichever companion method matches. The result is only what that
		/// method writes, and this method returns nothing to the caller.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Compares the exact runtime type rather than testing assignability. Enum types cannot
			// be derived from, so the two give the same answer here. Because each branch names a
			// different type, at most one branch can match any value. For example, a boxed bzqiv
			// fails this jmyfn test, matches the next test, and goes to wtuji.acuzo.
			if (value.GetType() == typeof(jmyfn))
			{
				// The cast unboxes the Enum reference back into the concrete enum. The type test
				// just above guarantees the boxed value is of that type. The same writer object
				// goes straight through, so anything the companion method writes follows whatever
				// the caller wrote before.
				axwbp.veupi(writer, (jmyfn)value);
				// Returning here skips every remaining comparison. Since no later branch could
				// match the same type, the return saves work but does not change what gets
				// written.
				return;
			}
			if (value.GetType() == typeof(bzqiv))
			{
				wtuji.acuzo(writer, (bzqiv)value);
				return;
			}
			if (value.GetType() == typeof(yxvko))
			{
				ubgcr.jvrxn(writer, (yxvko)value);
				return;
			}
			if (value.GetType() == typeof(jiqdv))
			{
				ugfrj.oygdn(writer, (jiqdv)value);
				return;
			}
			if (value.GetType() == typeof(zeqwa))
			{
				vtpmq.nxjsg(writer, (zeqwa)value);
				return;
			}
			if (value.GetType() == typeof(zgdzs))
			{
				bhotz.kpjpg(writer, (zgdzs)value);
				return;
			}
			// Each branch follows the same three steps: test one type, unbox to that same type,
			// call one static method. The pairing of the test and the cast in each branch is what
			// lets the cast succeed for every value that reaches it.
			if (value.GetType() == typeof(fllqq))
			{
				xzhtx.nmjbx(writer, (fllqq)value);
				return;
			}
			if (value.GetType() == typeof(gpdvk))
			{
				lrfjb.trvrh(writer, (gpdvk)value);
				return;
			}
			if (value.GetType() == typeof(eullq))
			{
				nrsev.rxnzl(writer, (eullq)value);
				return;
			}
			if (value.GetType() == typeof(qahgz))
			{
				nicbs.evfzq(writer, (qahgz)value);
				return;
			}
			if (value.GetType() == typeof(voyci))
			{
				djmxo.szswk(writer, (voyci)value);
				return;
			}
			if (value.GetType() == typeof(bhhew))
			{
				jttgt.shiwx(writer, (bhhew)value);
				return;
			}
			if (value.GetType() == typeof(kzktq))
			{
				lqhtd.qdjkh(writer, (kzktq)value);
				return;
			}
			if (value.GetType() == typeof(nzxyf))
			{
				absxm.mhovh(writer, (nzxyf)value);
				return;
			}
			if (value.GetType() == typeof(lxsdb))
			{
				woiwd.yghbn(writer, (lxsdb)value);
				return;
			}
			if (value.GetType() == typeof(xardc))
			{
				rnhwt.fmpdn(writer, (xardc)value);
				return;
			}
			if (value.GetType() == typeof(woske))
			{
				jccwi.zstjj(writer, (woske)value);
				return;
			}
			if (value.GetType() == typeof(hkxip))
			{
				zxtjh.wibcy(writer, (hkxip)value);
				return;
			}
			if (value.GetType() == typeof(jvwhv))
			{
				kbzle.aadsm(writer, (jvwhv)value);
				return;
			}
			// SensitivityChoicesType is handled exactly like the other types in the chain. Its
			// place in the sequence gives it no priority, because only one type can ever match a
			// given value.
			if (value.GetType() == typeof(SensitivityChoicesType))
			{
				ktvpn.wpngt(writer, (SensitivityChoicesType)value);
				return;
			}
			if (value.GetType() == typeof(oichc))
			{
				wxtdn.awtxx(writer, (oichc)value);
				return;
			}
			if (value.GetType() == typeof(vvxlc))
			{
				frzab.xefir(writer, (vvxlc)value);
				return;
			}
			if (value.GetType() == typeof(rysei))
			{
				gtgjj.dhcmg(writer, (rysei)value);
				return;
			}
			if (value.GetType() == typeof(mtwle))
			{
				iaaqt.pefqq(writer, (mtwle)value);
				return;
			}
			if (value.GetType() == typeof(vbyao))
			{
				bpvpt.mebgq(writer, (vbyao)value);
				return;
			}
			if (value.GetType() == typeof(hjahp))
			{
				mzvxs.nyanu(writer, (hjahp)value);
				return;
			}
			if (value.GetType() == typeof(uuumk))
			{
				brysn.lcpkp(writer, (uuumk)value);
				return;
			}
			if (value.GetType() == typeof(chekg))
			{
				fisuh.qbmlg(writer, (chekg)value);
				return;
			}
			if (value.GetType() == typeof(prsep))
			{
				lgojm.qehyk(writer, (prsep)value);
				return;
			}
			if (value.GetType() == typeof(wsqvc))
			{
				ukwkx.rqnjx(writer, (wsqvc)value);
				return;
			}
			if (value.GetType() == typeof(qsalr))
			{
				wwkjv.qmbdk(writer, (qsalr)value);
				return;
			}
			if (value.GetType() == typeof(mgyee))
			{
				osqoy.bwedg(writer, (mgyee)value);
				return;
			}
			if (value.GetType() == typeof(vigmv))
			{
				xdiry.lmhlb(writer, (vigmv)value);
				return;
			}
			if (value.GetType() == typeof(fmzgm))
			{
				werua.usaoc(writer, (fmzgm)value);
				return;
			}
			if (value.GetType() == typeof(jzoav))
			{
				gsfmd.mrdgc(writer, (jzoav)value);
				return;
			}
			if (value.GetType() == typeof(dgnrp))
			{
				rsgvx.oanyv(writer, (dgnrp)value);
				return;
			}
			if (value.GetType() == typeof(xicfj))
			{
				zqwmj.hlezi(writer, (xicfj)value);
				return;
			}
			if (value.GetType() == typeof(cuslb))
			{
				hwzfb.mpous(writer, (cuslb)value);
				return;
			}
			if (value.GetType() == typeof(qtrel))
			{
				dykgi.kecga(writer, (qtrel)value);
				return;
			}
			if (value.GetType() == typeof(keqvx))
			{
				tqkez.rcxxs(writer, (keqvx)value);
				return;
			}
			if (value.GetType() == typeof(bbgry))
			{
				ziuvp.yarkp(writer, (bbgry)value);
				return;
			}
			// Values are checked strictly top to bottom, so a type listed near the end pays for
			// every comparison above it. Moving branches changes only that cost, not the output,
			// since the tested types are all distinct.
			if (value.GetType() == typeof(etzrg))
			{
				yjmxj.uqljl(writer, (etzrg)value);
				return;
			}
			if (value.GetType() == typeof(dbtsl))
			{
				ydhps.uuzma(writer, (dbtsl)value);
				return;
			}
			if (value.GetType() == typeof(mocwt))
			{
				gsjts.jhaqs(writer, (mocwt)value);
				return;
			}
			if (value.GetType() == typeof(dgiuy))
			{
				dacno.dmrfh(writer, (dgiuy)value);
				return;
			}
			if (value.GetType() == typeof(jhxkk))
			{
				caucj.kgeex(writer, (jhxkk)value);
				return;
			}
			if (value.GetType() == typeof(rovpq))
			{
				vkklf.ruhqs(writer, (rovpq)value);
				return;
			}
			if (value.GetType() == typeof(ncogv))
			{
				yigux.cdyor(writer, (ncogv)value);
				return;
			}
			if (value.GetType() == typeof(rwypn))
			{
				dlvfx.gdrbt(writer, (rwypn)value);
				return;
			}
			if (value.GetType() == typeof(cgqku))
			{
				jjpbp.vkecm(writer, (cgqku)value);
				return;
			}
			if (value.GetType() == typeof(pmnyi))
			{
				rzsle.oslsm(writer, (pmnyi)value);
				return;
			}
			if (value.GetType() == typeof(oojif))
			{
				svaxa.rjxie(writer, (oojif)value);
				return;
			}
			if (value.GetType() == typeof(symls))
			{
				gwyrr.epspa(writer, (symls)value);
				return;
			}
			if (value.GetType() == typeof(rsnmm))
			{
				emyfx.qyxbn(writer, (rsnmm)value);
				return;
			}
			if (value.GetType() == typeof(joxzw))
			{
				emhpl.qftoc(writer, (joxzw)value);
				return;
			}
			if (value.GetType() == typeof(dqbvm))
			{
				etyqi.getzg(writer, (dqbvm)value);
				return;
			}
			if (value.GetType() == typeof(utmwk))
			{
				ernsm.zjvij(writer, (utmwk)value);
				return;
			}
			if (value.GetType() == typeof(mqbfq))
			{
				ufpfm.uitai(writer, (mqbfq)value);
				return;
			}
			if (value.GetType() == typeof(zdqcu))
			{
				kystv.jvqer(writer, (zdqcu)value);
				return;
			}
			if (value.GetType() == typeof(jpggr))
			{
				avzyy.ntpdh(writer, (jpggr)value);
				return;
			}
			if (value.GetType() == typeof(nwmki))
			{
				ysnqe.ukmrd(writer, (nwmki)value);
				return;
			}
			if (value.GetType() == typeof(cedbw))
			{
				oaodu.fatsr(writer, (cedbw)value);
				return;
			}
			// The dispatch never looks at the numeric or named value of the enum. Every member of
			// a given enum type, including a combined or undefined numeric value, goes to the same
			// companion method. That method decides how the value is rendered.
			if (value.GetType() == typeof(fuoko))
			{
				ioqgo.ocixf(writer, (fuoko)value);
				return;
			}
			if (value.GetType() == typeof(risep))
			{
				kvech.dkemi(writer, (risep)value);
				return;
			}
			if (value.GetType() == typeof(rpqwj))
			{
				jkcbd.dtmol(writer, (rpqwj)value);
				return;
			}
			if (value.GetType() == typeof(qkgel))
			{
				amtxj.sdonc(writer, (qkgel)value);
				return;
			}
			if (value.GetType() == typeof(bwbyr))
			{
				zfctc.etwdy(writer, (bwbyr)value);
				return;
			}
			if (value.GetType() == typeof(vxyyv))
			{
				oqtop.mwybh(writer, (vxyyv)value);
				return;
			}
			if (value.GetType() == typeof(gxuyo))
			{
				bposr.jtqig(writer, (gxuyo)value);
				return;
			}
			if (value.GetType() == typeof(fkohj))
			{
				fakop.bjxbf(writer, (fkohj)value);
				return;
			}
			if (value.GetType() == typeof(ounbg))
			{
				zflzs.wkklc(writer, (ounbg)value);
				return;
			}
			if (value.GetType() == typeof(twwfs))
			{
				axovd.rlwlp(writer, (twwfs)value);
				return;
			}
			if (value.GetType() == typeof(stvjl))
			{
				tynng.lwrvc(writer, (stvjl)value);
				return;
			}
			if (value.GetType() == typeof(rnahe))
			{
				muntz.fzubj(writer, (rnahe)value);
				return;
			}
			if (value.GetType() == typeof(ziodm))
			{
				vwtpo.ivkub(writer, (ziodm)value);
				return;
			}
			if (value.GetType() == typeof(rxazy))
			{
				zpbhs.ayvlu(writer, (rxazy)value);
				return;
			}
			if (value.GetType() == typeof(yuuzj))
			{
				pghca.uyjlg(writer, (yuuzj)value);
				return;
			}
			if (value.GetType() == typeof(koope))
			{
				bpazp.dwxww(writer, (koope)value);
				return;
			}
			if (value.GetType() == typeof(hoepf))
			{
				engyt.ugfll(writer, (hoepf)value);
				return;
			}
			if (value.GetType() == typeof(jiwgo))
			{
				mabvr.gvjsn(writer, (jiwgo)value);
				return;
			}
			if (value.GetType() == typeof(bnpic))
			{
				whkcj.hohnt(writer, (bnpic)value);
				return;
			}
			if (value.GetType() == typeof(sdpba))
			{
				uasrj.uhpdx(writer, (sdpba)value);
				return;
			}
			if (value.GetType() == typeof(djzyk))
			{
				nluzz.raylh(writer, (djzyk)value);
				return;
			}
			if (value.GetType() == typeof(ibjik))
			{
				nevug.xvrdy(writer, (ibjik)value);
				return;
			}
			if (value.GetType() == typeof(dnjov))
			{
				pqcdy.jwcqp(writer, (dnjov)value);
				return;
			}
			if (value.GetType() == typeof(bqmys))
			{
				utlpm.gxobn(writer, (bqmys)value);
				return;
			}
			if (value.GetType() == typeof(rkkmc))
			{
				dbeph.wvnfu(writer, (rkkmc)value);
				return;
			}
			if (value.GetType() == typeof(invsi))
			{
				zqxuf.yxlff(writer, (invsi)value);
				return;
			}
			if (value.GetType() == typeof(xzenz))
			{
				ehhrj.gjoot(writer, (xzenz)value);
				return;
			}
			if (value.GetType() == typeof(rimze))
			{
				wncgv.aywem(writer, (rimze)value);
				return;
			}
			if (value.GetType() == typeof(petzi))
			{
				gqxij.kqxnd(writer, (petzi)value);
				return;
			}
			if (value.GetType() == typeof(fgjya))
			{
				bbywr.yxulq(writer, (fgjya)value);
				return;
			}
			if (value.GetType() == typeof(jlvfs))
			{
				tvflt.dirgz(writer, (jlvfs)value);
				return;
			}
			if (value.GetType() == typeof(gtily))
			{
				aimyl.etgvb(writer, (gtily)value);
				return;
			}
			// A value's type must appear in one of these tests for anything to be written. An enum
			// type absent from the chain reaches the end of the method without any call being
			// made.
			if (value.GetType() == typeof(ytgxm))
			{
				xorhg.baqzz(writer, (ytgxm)value);
				return;
			}
			if (value.GetType() == typeof(mdlyv))
			{
				myueo.gghik(writer, (mdlyv)value);
				return;
			}
			if (value.GetType() == typeof(zglcz))
			{
				benkx.slqqk(writer, (zglcz)value);
				return;
			}
			if (value.GetType() == typeof(kkgeh))
			{
				iikym.tnlyw(writer, (kkgeh)value);
				return;
			}
			if (value.GetType() == typeof(xiwvx))
			{
				bbqfj.cvcuf(writer, (xiwvx)value);
				return;
			}
			if (value.GetType() == typeof(ogdmm))
			{
				zpvzf.qwzpj(writer, (ogdmm)value);
				return;
			}
			if (value.GetType() == typeof(lytbp))
			{
				ebkot.ucefq(writer, (lytbp)value);
				return;
			}
			if (value.GetType() == typeof(bekih))
			{
				rwtly.lxzvo(writer, (bekih)value);
				return;
			}
			if (value.GetType() == typeof(syzqv))
			{
				wgnub.nwoxj(writer, (syzqv)value);
				return;
			}
			if (value.GetType() == typeof(jrmdc))
			{
				dgczq.wrokb(writer, (jrmdc)value);
				return;
			}
			if (value.GetType() == typeof(rrcft))
			{
				kxihz.dobql(writer, (rrcft)value);
				return;
			}
			if (value.GetType() == typeof(lwqfz))
			{
				lgiqx.kafeq(writer, (lwqfz)value);
				return;
			}
			if (value.GetType() == typeof(nhbij))
			{
				cftxs.ocqjb(writer, (nhbij)value);
				return;
			}
			if (value.GetType() == typeof(axccg))
			{
				ksyrn.jzhlr(writer, (axccg)value);
				return;
			}
			if (value.GetType() == typeof(azlol))
			{
				emwxp.bqesd(writer, (azlol)value);
				return;
			}
			if (value.GetType() == typeof(xkdkt))
			{
				sihsl.cjlsv(writer, (xkdkt)value);
				return;
			}
			if (value.GetType() == typeof(wsakr))
			{
				usnci.trztg(writer, (wsakr)value);
				return;
			}
			if (value.GetType() == typeof(kudlg))
			{
				msvld.fdcvw(writer, (kudlg)value);
				return;
			}
			if (value.GetType() == typeof(deako))
			{
				boirb.jnqlk(writer, (deako)value);
				return;
			}
			if (value.GetType() == typeof(okfhi))
			{
				qztgg.nuuay(writer, (okfhi)value);
				return;
			}
			if (value.GetType() == typeof(vnpce))
			{
				ehteb.elpcy(writer, (vnpce)value);
				return;
			}
			if (value.GetType() == typeof(xzkrj))
			{
				mwpky.rsbwv(writer, (xzkrj)value);
				return;
			}
			if (value.GetType() == typeof(vkgkb))
			{
				fflhf.vhuul(writer, (vkgkb)value);
				return;
			}
			if (value.GetType() == typeof(nzupa))
			{
				ibzuj.qdigf(writer, (nzupa)value);
				return;
			}
			if (value.GetType() == typeof(zxjrq))
			{
				vzhpx.ujgfx(writer, (zxjrq)value);
				return;
			}
			if (value.GetType() == typeof(byvhv))
			{
				dardf.fztpv(writer, (byvhv)value);
				return;
			}
			if (value.GetType() == typeof(obujj))
			{
				fttik.jjhnx(writer, (obujj)value);
				return;
			}
			if (value.GetType() == typeof(agnsh))
			{
				hmuja.tbvhg(writer, (agnsh)value);
				return;
			}
			if (value.GetType() == typeof(srhwu))
			{
				ovdha.hiazo(writer, (srhwu)value);
				return;
			}
			if (value.GetType() == typeof(grkfj))
			{
				lvfxd.bzwdd(writer, (grkfj)value);
				return;
			}
			if (value.GetType() == typeof(gkwtx))
			{
				ftkyg.kjvwk(writer, (gkwtx)value);
				return;
			}
			if (value.GetType() == typeof(fcfkc))
			{
				bupew.zurpq(writer, (fcfkc)value);
				return;
			}
			if (value.GetType() == typeof(achmm))
			{
				nhmmc.rthfw(writer, (achmm)value);
				return;
			}
			// This is the last type tested. There is no fallback after it: an unmatched value
			// returns with the writer untouched and no exception raised, so the caller gets no
			// signal that nothing was written.
			if (value.GetType() == typeof(trqnp))
			{
				// No return follows this call because the end of the method comes right after it.
				// Control leaves the method here in the same way it leaves the earlier branches.
				yaqjn.kjztb(writer, (trqnp)value);
			}
		}
	}
}
