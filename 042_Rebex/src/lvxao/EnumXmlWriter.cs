/*
 * Serializes an enum value to XML by handing it to a helper method chosen by the value's runtime
 * type. The single static method tests that type against a fixed chain of 128 enum types in source
 * order. On the first match it unboxes the value to that enum type, passes it with the same writer
 * to the paired static helper, and returns. Nothing is shared between calls, and what is actually
 * written, and where the writer is left afterwards, is decided entirely by the helper that runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace lvxao
{
	/// <summary>
	/// Holds no fields, so its only method depends on nothing but its two arguments, and calls need
	/// no setup or ordering.
	/// </summary>
	internal class EnumXmlWriter
	{

		/// <summary>
		/// Runs through the type checks top to bottom and calls at most one helper. A null value
		/// throws a NullReferenceException at the first GetType call, before anything is written.
		/// The writer is never inspected here, only passed on, so a null or closed writer surfaces
		/// inside the chosen helper. If the value's type matches none of the branches, the method
		/// falls off the end and returns with nothing written and no exception. For example, a
		/// boxed DayOfWeek passes through all 128 tests and is silently ignored.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// The match depends only on the type, never on the numeric value. A boxed enum always
			// reports its own enum type, even for a number that is not a defined member, so
			// (knuma)99 still takes this branch. Equality of Type objects is an exact match, which
			// is all that enums need because they cannot be derived from.
			if (value.GetType() == typeof(knuma))
			{
				// Casting through object unboxes the value to its concrete enum type. The type
				// test just above guarantees this cast cannot throw InvalidCastException, and it
				// gives the helper a strongly typed argument instead of System.Enum.
				oxjfn.ivmzo(writer, (knuma)(object)value);
				// Returning here limits each call to one helper and skips the remaining
				// comparisons. Every later branch would test against a different type, so none of
				// them could run for this value anyway.
				return;
			}
			if (value.GetType() == typeof(cihnm))
			{
				pijjt.eptyy(writer, (cihnm)(object)value);
				return;
			}
			if (value.GetType() == typeof(xehxo))
			{
				xjhoj.vlirm(writer, (xehxo)(object)value);
				return;
			}
			if (value.GetType() == typeof(irvxs))
			{
				vilow.mbcwh(writer, (irvxs)(object)value);
				return;
			}
			if (value.GetType() == typeof(lkxau))
			{
				dlopb.lyvfl(writer, (lkxau)(object)value);
				return;
			}
			if (value.GetType() == typeof(mydrw))
			{
				vhnxn.dokok(writer, (mydrw)(object)value);
				return;
			}
			if (value.GetType() == typeof(qrkhe))
			{
				qlhym.nzwfy(writer, (qrkhe)(object)value);
				return;
			}
			if (value.GetType() == typeof(mqmfk))
			{
				argho.tylno(writer, (mqmfk)(object)value);
				return;
			}
			if (value.GetType() == typeof(iwosc))
			{
				qjrnb.yuxhh(writer, (iwosc)(object)value);
				return;
			}
			if (value.GetType() == typeof(pnoty))
			{
				jjvmh.adjcd(writer, (pnoty)(object)value);
				return;
			}
			if (value.GetType() == typeof(kpnet))
			{
				lskso.xeebj(writer, (kpnet)(object)value);
				return;
			}
			if (value.GetType() == typeof(lrtjm))
			{
				hfdoc.yajef(writer, (lrtjm)(object)value);
				return;
			}
			if (value.GetType() == typeof(nrdmu))
			{
				kjkyt.zcnuv(writer, (nrdmu)(object)value);
				return;
			}
			if (value.GetType() == typeof(hnuzl))
			{
				rxcls.ojxiu(writer, (hnuzl)(object)value);
				return;
			}
			if (value.GetType() == typeof(uoowh))
			{
				urrgm.nditr(writer, (uoowh)(object)value);
				return;
			}
			if (value.GetType() == typeof(cehif))
			{
				tjksk.sifpl(writer, (cehif)(object)value);
				return;
			}
			if (value.GetType() == typeof(udhxf))
			{
				jiknx.epxgc(writer, (udhxf)(object)value);
				return;
			}
			if (value.GetType() == typeof(sawen))
			{
				cykki.uzhoo(writer, (sawen)(object)value);
				return;
			}
			if (value.GetType() == typeof(nrhce))
			{
				cuoyo.fmwdy(writer, (nrhce)(object)value);
				return;
			}
			// This type is written with its full namespace because none of the using directives
			// import Rebex.Exchange. Apart from that, it is dispatched exactly like the
			// neighbouring enum types, with the same unboxing cast and the same early return.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
			{
				xnneh.bmxgo(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(gtkwc))
			{
				yujka.nmzqn(writer, (gtkwc)(object)value);
				return;
			}
			if (value.GetType() == typeof(lwmao))
			{
				ljsep.upqyz(writer, (lwmao)(object)value);
				return;
			}
			if (value.GetType() == typeof(ysrwd))
			{
				rgvxh.xovwj(writer, (ysrwd)(object)value);
				return;
			}
			if (value.GetType() == typeof(rzfjt))
			{
				evefr.kxdzx(writer, (rzfjt)(object)value);
				return;
			}
			if (value.GetType() == typeof(dtkov))
			{
				oeitn.qomea(writer, (dtkov)(object)value);
				return;
			}
			if (value.GetType() == typeof(ctmao))
			{
				ypvba.xjizz(writer, (ctmao)(object)value);
				return;
			}
			if (value.GetType() == typeof(tyqin))
			{
				nbghp.cmaqi(writer, (tyqin)(object)value);
				return;
			}
			if (value.GetType() == typeof(xehar))
			{
				rtpnb.wjrjz(writer, (xehar)(object)value);
				return;
			}
			if (value.GetType() == typeof(gmpyq))
			{
				mfygv.kpaft(writer, (gmpyq)(object)value);
				return;
			}
			if (value.GetType() == typeof(qtqko))
			{
				rnutb.vwgej(writer, (qtqko)(object)value);
				return;
			}
			if (value.GetType() == typeof(netul))
			{
				zjwce.slvrq(writer, (netul)(object)value);
				return;
			}
			if (value.GetType() == typeof(pqien))
			{
				dpbqf.ihjep(writer, (pqien)(object)value);
				return;
			}
			if (value.GetType() == typeof(fizpv))
			{
				erhck.jmrgr(writer, (fizpv)(object)value);
				return;
			}
			if (value.GetType() == typeof(xesip))
			{
				vgqrw.qjnyj(writer, (xesip)(object)value);
				return;
			}
			if (value.GetType() == typeof(orxcn))
			{
				aykna.atzul(writer, (orxcn)(object)value);
				return;
			}
			if (value.GetType() == typeof(swayo))
			{
				qivun.iduks(writer, (swayo)(object)value);
				return;
			}
			if (value.GetType() == typeof(qdctk))
			{
				elhfx.keerw(writer, (qdctk)(object)value);
				return;
			}
			if (value.GetType() == typeof(nuosm))
			{
				yfufp.tpzwa(writer, (nuosm)(object)value);
				return;
			}
			if (value.GetType() == typeof(mpljm))
			{
				ioffj.fvqaj(writer, (mpljm)(object)value);
				return;
			}
			if (value.GetType() == typeof(mdssc))
			{
				fsnxm.paupf(writer, (mdssc)(object)value);
				return;
			}
			if (value.GetType() == typeof(ibdyx))
			{
				yzhim.dxzti(writer, (ibdyx)(object)value);
				return;
			}
			if (value.GetType() == typeof(gdnyc))
			{
				jdimf.ikrqr(writer, (gdnyc)(object)value);
				return;
			}
			if (value.GetType() == typeof(sgjcq))
			{
				nkzoc.yitwr(writer, (sgjcq)(object)value);
				return;
			}
			// To support another enum type, add a branch of this same shape anywhere in the chain.
			// A type with no branch is not rejected; its values are just dropped without any
			// output, which makes the omission easy to miss in tests that only check for
			// exceptions. The compiler checks that the helper accepts the concrete enum type, but
			// it cannot check that the helper is the right one for that type.
			if (value.GetType() == typeof(iclew))
			{
				eoamo.gnshf(writer, (iclew)(object)value);
				return;
			}
			if (value.GetType() == typeof(verij))
			{
				xfwxy.zjorl(writer, (verij)(object)value);
				return;
			}
			if (value.GetType() == typeof(tiour))
			{
				avvjo.uexgj(writer, (tiour)(object)value);
				return;
			}
			if (value.GetType() == typeof(csppa))
			{
				dlzad.djwoe(writer, (csppa)(object)value);
				return;
			}
			if (value.GetType() == typeof(jvkyu))
			{
				owdha.gavrr(writer, (jvkyu)(object)value);
				return;
			}
			if (value.GetType() == typeof(urzfx))
			{
				lynhc.wpymp(writer, (urzfx)(object)value);
				return;
			}
			if (value.GetType() == typeof(poipu))
			{
				ovgct.rgxvs(writer, (poipu)(object)value);
				return;
			}
			if (value.GetType() == typeof(xxbye))
			{
				rlyqc.bywzz(writer, (xxbye)(object)value);
				return;
			}
			if (value.GetType() == typeof(jbmoc))
			{
				ktttk.gcnnx(writer, (jbmoc)(object)value);
				return;
			}
			if (value.GetType() == typeof(tjobs))
			{
				sqgtn.jctcb(writer, (tjobs)(object)value);
				return;
			}
			if (value.GetType() == typeof(psncx))
			{
				gmhsz.cqgaq(writer, (psncx)(object)value);
				return;
			}
			if (value.GetType() == typeof(epykg))
			{
				toxpm.sgsfm(writer, (epykg)(object)value);
				return;
			}
			if (value.GetType() == typeof(dhczv))
			{
				kwclk.tsqiv(writer, (dhczv)(object)value);
				return;
			}
			if (value.GetType() == typeof(kzjpq))
			{
				yisoq.lsrsm(writer, (kzjpq)(object)value);
				return;
			}
			if (value.GetType() == typeof(bhkhz))
			{
				ylzkf.pymyf(writer, (bhkhz)(object)value);
				return;
			}
			if (value.GetType() == typeof(qefrm))
			{
				uhbwk.stlup(writer, (qefrm)(object)value);
				return;
			}
			if (value.GetType() == typeof(cnbnt))
			{
				sfsfq.orrot(writer, (cnbnt)(object)value);
				return;
			}
			if (value.GetType() == typeof(gyope))
			{
				tbuun.cayle(writer, (gyope)(object)value);
				return;
			}
			if (value.GetType() == typeof(ilzzx))
			{
				qovlb.uivpq(writer, (ilzzx)(object)value);
				return;
			}
			if (value.GetType() == typeof(klxxm))
			{
				zpliq.knglf(writer, (klxxm)(object)value);
				return;
			}
			// The tests run strictly in source order, so cost grows with position. A value that
			// matches near this point has already failed over sixty comparisons, and a value of
			// the last listed type fails 127 before it matches. Moving a frequently used type
			// toward the top changes only speed, because each branch tests a different type and at
			// most one can match.
			if (value.GetType() == typeof(ypckv))
			{
				dmmlg.vpgqq(writer, (ypckv)(object)value);
				return;
			}
			if (value.GetType() == typeof(wuetc))
			{
				bzpta.ykchz(writer, (wuetc)(object)value);
				return;
			}
			if (value.GetType() == typeof(dzmbz))
			{
				tzzvk.dnsip(writer, (dzmbz)(object)value);
				return;
			}
			if (value.GetType() == typeof(euxhb))
			{
				zjryi.etlby(writer, (euxhb)(object)value);
				return;
			}
			if (value.GetType() == typeof(dghbm))
			{
				tifdd.zjjhg(writer, (dghbm)(object)value);
				return;
			}
			if (value.GetType() == typeof(tkcfs))
			{
				orexj.giixo(writer, (tkcfs)(object)value);
				return;
			}
			if (value.GetType() == typeof(dwpvx))
			{
				ixjqs.rbihn(writer, (dwpvx)(object)value);
				return;
			}
			if (value.GetType() == typeof(nrvxv))
			{
				ajjgj.fstos(writer, (nrvxv)(object)value);
				return;
			}
			if (value.GetType() == typeof(rsyjz))
			{
				acajk.ggsym(writer, (rsyjz)(object)value);
				return;
			}
			if (value.GetType() == typeof(ndbvw))
			{
				gnzxv.duwtu(writer, (ndbvw)(object)value);
				return;
			}
			if (value.GetType() == typeof(riwau))
			{
				eduwy.xrmes(writer, (riwau)(object)value);
				return;
			}
			if (value.GetType() == typeof(xzztc))
			{
				yrqza.vhebz(writer, (xzztc)(object)value);
				return;
			}
			if (value.GetType() == typeof(xjfii))
			{
				gtaxm.nrtkd(writer, (xjfii)(object)value);
				return;
			}
			if (value.GetType() == typeof(bzxbu))
			{
				qegkl.qjdze(writer, (bzxbu)(object)value);
				return;
			}
			if (value.GetType() == typeof(msyrx))
			{
				eovml.thjxn(writer, (msyrx)(object)value);
				return;
			}
			if (value.GetType() == typeof(rpcxx))
			{
				qzave.xqldr(writer, (rpcxx)(object)value);
				return;
			}
			if (value.GetType() == typeof(gvfeh))
			{
				bujkw.hwrbw(writer, (gvfeh)(object)value);
				return;
			}
			if (value.GetType() == typeof(sikcg))
			{
				cwnjl.ccrqp(writer, (sikcg)(object)value);
				return;
			}
			if (value.GetType() == typeof(ongvw))
			{
				sakiw.yvxgy(writer, (ongvw)(object)value);
				return;
			}
			if (value.GetType() == typeof(wtyzk))
			{
				rpxzi.dfdvm(writer, (wtyzk)(object)value);
				return;
			}
			if (value.GetType() == typeof(nbmuw))
			{
				yjfba.yytvo(writer, (nbmuw)(object)value);
				return;
			}
			// Every branch here follows the same pattern: test the type, unbox, call one static
			// helper with the writer and the typed value, then return. A branch that leaves out
			// the return still calls its helper correctly, but it then repeats all the remaining
			// type tests for nothing.
			if (value.GetType() == typeof(ejluu))
			{
				tmvss.qbsaq(writer, (ejluu)(object)value);
				return;
			}
			if (value.GetType() == typeof(svmas))
			{
				eogsj.jjvyj(writer, (svmas)(object)value);
				return;
			}
			if (value.GetType() == typeof(sgpsg))
			{
				amrit.wmfnt(writer, (sgpsg)(object)value);
				return;
			}
			if (value.GetType() == typeof(qeevz))
			{
				aclsb.gbfzw(writer, (qeevz)(object)value);
				return;
			}
			if (value.GetType() == typeof(jcuky))
			{
				xkedr.jzohu(writer, (jcuky)(object)value);
				return;
			}
			if (value.GetType() == typeof(eexwq))
			{
				hdbzw.owpjj(writer, (eexwq)(object)value);
				return;
			}
			if (value.GetType() == typeof(qtgrp))
			{
				jpxfg.erfmw(writer, (qtgrp)(object)value);
				return;
			}
			if (value.GetType() == typeof(uquhx))
			{
				dmteb.owmvo(writer, (uquhx)(object)value);
				return;
			}
			if (value.GetType() == typeof(xvovu))
			{
				ekqoy.mtjgg(writer, (xvovu)(object)value);
				return;
			}
			if (value.GetType() == typeof(obzru))
			{
				wwqfg.tecau(writer, (obzru)(object)value);
				return;
			}
			if (value.GetType() == typeof(loqfh))
			{
				prqil.pzxdx(writer, (loqfh)(object)value);
				return;
			}
			if (value.GetType() == typeof(ajqit))
			{
				amxoj.ylyhp(writer, (ajqit)(object)value);
				return;
			}
			if (value.GetType() == typeof(jiycp))
			{
				zpabj.iimgv(writer, (jiycp)(object)value);
				return;
			}
			if (value.GetType() == typeof(ijqwj))
			{
				kozfd.sxlgh(writer, (ijqwj)(object)value);
				return;
			}
			if (value.GetType() == typeof(yfuqm))
			{
				nlphn.sealn(writer, (yfuqm)(object)value);
				return;
			}
			if (value.GetType() == typeof(faggq))
			{
				qfjma.txdrj(writer, (faggq)(object)value);
				return;
			}
			if (value.GetType() == typeof(esxyu))
			{
				ouqjm.wivje(writer, (esxyu)(object)value);
				return;
			}
			if (value.GetType() == typeof(xieka))
			{
				igbji.kpcat(writer, (xieka)(object)value);
				return;
			}
			if (value.GetType() == typeof(scfda))
			{
				avqju.akzrx(writer, (scfda)(object)value);
				return;
			}
			if (value.GetType() == typeof(plzcz))
			{
				ozfoq.wegim(writer, (plzcz)(object)value);
				return;
			}
			if (value.GetType() == typeof(owxfy))
			{
				wqhkw.hiqyy(writer, (owxfy)(object)value);
				return;
			}
			if (value.GetType() == typeof(nxcwy))
			{
				mukxy.iljel(writer, (nxcwy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ntnhk))
			{
				hugwu.ggonx(writer, (ntnhk)(object)value);
				return;
			}
			if (value.GetType() == typeof(nvujh))
			{
				fbozi.ffhsl(writer, (nvujh)(object)value);
				return;
			}
			// Each helper receives the writer in whatever state the caller left it. This method
			// writes nothing before or after the call, so it adds no start or end element of its
			// own, and any required surrounding XML must already be open when WriteEnum is called.
			if (value.GetType() == typeof(qdbmi))
			{
				wbejc.msrbs(writer, (qdbmi)(object)value);
				return;
			}
			if (value.GetType() == typeof(lbcmd))
			{
				mywlk.zazhz(writer, (lbcmd)(object)value);
				return;
			}
			if (value.GetType() == typeof(bayqj))
			{
				qcmyc.mqbsv(writer, (bayqj)(object)value);
				return;
			}
			if (value.GetType() == typeof(usdct))
			{
				dywya.bteol(writer, (usdct)(object)value);
				return;
			}
			if (value.GetType() == typeof(izhmy))
			{
				liccy.omcve(writer, (izhmy)(object)value);
				return;
			}
			if (value.GetType() == typeof(quebw))
			{
				liuxs.wtqmk(writer, (quebw)(object)value);
				return;
			}
			if (value.GetType() == typeof(fsbve))
			{
				hbhyo.qnnsk(writer, (fsbve)(object)value);
				return;
			}
			if (value.GetType() == typeof(hoesa))
			{
				tfmht.jedyk(writer, (hoesa)(object)value);
				return;
			}
			if (value.GetType() == typeof(qglxi))
			{
				fnshw.bahkj(writer, (qglxi)(object)value);
				return;
			}
			if (value.GetType() == typeof(jjjfl))
			{
				srppc.vhrnt(writer, (jjjfl)(object)value);
				return;
			}
			if (value.GetType() == typeof(xgujn))
			{
				ddqjr.etybw(writer, (xgujn)(object)value);
				return;
			}
			if (value.GetType() == typeof(hwpcn))
			{
				vohja.cbcvi(writer, (hwpcn)(object)value);
				return;
			}
			if (value.GetType() == typeof(fypqo))
			{
				jmiwv.nzyrm(writer, (fypqo)(object)value);
				return;
			}
			if (value.GetType() == typeof(vrdab))
			{
				apeyp.cmvqb(writer, (vrdab)(object)value);
				return;
			}
			if (value.GetType() == typeof(nkjjy))
			{
				yehpe.zjpos(writer, (nkjjy)(object)value);
				return;
			}
			if (value.GetType() == typeof(uwcei))
			{
				pxmcp.iykpt(writer, (uwcei)(object)value);
				return;
			}
			if (value.GetType() == typeof(lwgkf))
			{
				pspxv.rxoal(writer, (lwgkf)(object)value);
				return;
			}
			if (value.GetType() == typeof(vfjai))
			{
				mcmbx.ntqsg(writer, (vfjai)(object)value);
				return;
			}
			if (value.GetType() == typeof(agfhv))
			{
				ctvqa.bgpsx(writer, (agfhv)(object)value);
				return;
			}
			// This is the final branch. A value whose type has not matched by this point leaves
			// the method normally with no output, and the caller gets no signal that nothing was
			// serialized.
			if (value.GetType() == typeof(lwiis))
			{
				jtwlx.skhrw(writer, (lwiis)(object)value);
				return;
			}
		}

	}
}
