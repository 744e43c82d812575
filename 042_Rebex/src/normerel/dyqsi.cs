/*
 * Serializes an enum value to XML by finding which of a fixed set of enum types the boxed value
 * actually is. It then unboxes the value to that type and hands it to the routine paired with that
 * type. Control passes through one long chain of exact type comparisons in a single static method,
 * and the matching branch calls its paired routine with the same XmlWriter before the method
 * returns. No state is kept between calls, so callers may pass any number of values in any order,
 * as long as the writer is positioned where the value's output belongs.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace normerel
{
	/// <summary>
	/// Has no fields or instance members, so the static method below needs no instance and shares
	/// nothing between calls.
	/// </summary>
	internal class dyqsi
	{
		/// <summary>
		/// Takes the value as System.Enum so one entry point serves 128 different enum types. A
		/// value of any other enum type falls through every branch, writes nothing and raises no
		/// error, so an enum type without its own branch here is never written. A null value fails
		/// at the GetType call with a NullReferenceException before the writer is touched.
		/// </summary>
		public static void wblib(XmlWriter writer, Enum value)
		{
			// GetType returns the runtime enum type of the boxed value, not System.Enum, which is
			// what lets the comparisons below tell the enum types apart. It is read once and
			// reused by every comparison rather than fetched again per branch.
			Type valueType = value.GetType();
			// The comparison is exact Type equality. Enum types cannot be derived from, so this
			// behaves like an is-check, but it also means a value matches only its own enum type.
			// An int, or a value of another enum with the same underlying type and numbers, will
			// not match here.
			if (valueType == typeof(ibveo))
			{
				// The double cast first treats the Enum reference as object and then unboxes it to
				// the exact enum type. The unboxing cannot fail with an invalid cast because the
				// equality test above has already proven the boxed type, and the same holds for
				// every branch below.
				vtjhb.cjteu(writer, (ibveo)((object)value));
			}
			else if (valueType == typeof(vjvtb))
			{
				// Each branch tests a different type, so at most one can match and their order
				// affects only speed. A value is compared against every earlier type first: a
				// vjvtb value costs two comparisons and a dudox value three.
				dukyn.oyykz(writer, (vjvtb)((object)value));
			}
			else if (valueType == typeof(dudox))
			{
				dykrx.uvmgq(writer, (dudox)((object)value));
			}
			else if (valueType == typeof(lgjok))
			{
				xffib.jwrug(writer, (lgjok)((object)value));
			}
			else if (valueType == typeof(sdeud))
			{
				ymxiz.jgyps(writer, (sdeud)((object)value));
			}
			else if (valueType == typeof(nkpbu))
			{
				hevfq.peigd(writer, (nkpbu)((object)value));
			}
			else if (valueType == typeof(wojhc))
			{
				tiork.oxaft(writer, (wojhc)((object)value));
			}
			else if (valueType == typeof(equxt))
			{
				xlfux.zbpxm(writer, (equxt)((object)value));
			}
			else if (valueType == typeof(tqfnw))
			{
				lctcw.obnrm(writer, (tqfnw)((object)value));
			}
			else if (valueType == typeof(rlvvx))
			{
				mobsr.lscca(writer, (rlvvx)((object)value));
			}
			else if (valueType == typeof(pczsq))
			{
				ygrmb.cpvtf(writer, (pczsq)((object)value));
			}
			else if (valueType == typeof(vrpsg))
			{
				osljy.qqpgf(writer, (vrpsg)((object)value));
			}
			else if (valueType == typeof(kiomj))
			{
				wlgvs.ilqws(writer, (kiomj)((object)value));
			}
			else if (valueType == typeof(avdpd))
			{
				isvvu.kfkdn(writer, (avdpd)((object)value));
			}
			else if (valueType == typeof(dbwxt))
			{
				ghdqi.qlupn(writer, (dbwxt)((object)value));
			}
			else if (valueType == typeof(tdnod))
			{
				jrypv.yseia(writer, (tdnod)((object)value));
			}
			else if (valueType == typeof(cblzv))
			{
				mgtih.redks(writer, (cblzv)((object)value));
			}
			else if (valueType == typeof(uajdn))
			{
				knyur.oooot(writer, (uajdn)((object)value));
			}
			else if (valueType == typeof(pxota))
			{
				zkpgb.rkufd(writer, (pxota)((object)value));
			}
			else if (valueType == typeof(SensitivityChoicesType))
			{
				// SensitivityChoicesType is resolved through the Rebex.Exchange import at the top.
				// It goes through the same equality test, unboxing and hand-off as every other
				// type in the chain.
				fajwz.critx(writer, (SensitivityChoicesType)((object)value));
			}
			else if (valueType == typeof(kdorv))
			{
				qvegb.dzqbi(writer, (kdorv)((object)value));
			}
			else if (valueType == typeof(uiquo))
			{
				eqamu.tsxrd(writer, (uiquo)((object)value));
			}
			else if (valueType == typeof(wdebc))
			{
				klpjm.sweni(writer, (wdebc)((object)value));
			}
			else if (valueType == typeof(guzdd))
			{
				cbman.piqxy(writer, (guzdd)((object)value));
			}
			else if (valueType == typeof(qunzm))
			{
				jweph.ltvle(writer, (qunzm)((object)value));
			}
			else if (valueType == typeof(ilwtm))
			{
				wzabl.ymmrj(writer, (ilwtm)((object)value));
			}
			else if (valueType == typeof(ynney))
			{
				gomch.kfshk(writer, (ynney)((object)value));
			}
			else if (valueType == typeof(tjyzv))
			{
				epfon.gbmiu(writer, (tjyzv)((object)value));
			}
			else if (valueType == typeof(niavz))
			{
				mrdac.grtkf(writer, (niavz)((object)value));
			}
			else if (valueType == typeof(nunhm))
			{
				taunu.edtic(writer, (nunhm)((object)value));
			}
			else if (valueType == typeof(kzazl))
			{
				bgprh.vxchp(writer, (kzazl)((object)value));
			}
			else if (valueType == typeof(hmlfg))
			{
				qrapa.luxrl(writer, (hmlfg)((object)value));
			}
			else if (valueType == typeof(zbgxd))
			{
				ncoeu.lqvar(writer, (zbgxd)((object)value));
			}
			else if (valueType == typeof(vmceb))
			{
				qwakd.bxhah(writer, (vmceb)((object)value));
			}
			else if (valueType == typeof(trcci))
			{
				kpujz.uairh(writer, (trcci)((object)value));
			}
			else if (valueType == typeof(pgoyu))
			{
				ryxbj.neytu(writer, (pgoyu)((object)value));
			}
			else if (valueType == typeof(omsza))
			{
				kwsve.zulus(writer, (omsza)((object)value));
			}
			else if (valueType == typeof(rifuk))
			{
				bmuuj.nbqbe(writer, (rifuk)((object)value));
			}
			else if (valueType == typeof(crkym))
			{
				orfwj.mggpi(writer, (crkym)((object)value));
			}
			else if (valueType == typeof(jlgiq))
			{
				hxabd.gsixh(writer, (jlgiq)((object)value));
			}
			else if (valueType == typeof(kichz))
			{
				zyxjh.uxwdz(writer, (kichz)((object)value));
			}
			else if (valueType == typeof(qfbux))
			{
				qxpzn.dkjsw(writer, (qfbux)((object)value));
			}
			else if (valueType == typeof(mdzjo))
			{
				mixac.esewv(writer, (mdzjo)((object)value));
			}
			else if (valueType == typeof(dswxu))
			{
				digcv.slivq(writer, (dswxu)((object)value));
			}
			else if (valueType == typeof(evifk))
			{
				xmlxx.nsahy(writer, (evifk)((object)value));
			}
			else if (valueType == typeof(ofvrc))
			{
				setwg.ojasf(writer, (ofvrc)((object)value));
			}
			else if (valueType == typeof(aozig))
			{
				kqwru.auhfv(writer, (aozig)((object)value));
			}
			else if (valueType == typeof(qrvte))
			{
				// The paired routine receives the caller's writer itself, so anything it emits
				// lands in the caller's document at the writer's current position. This method
				// opens and closes no element around that output, so the enclosing structure is
				// the caller's responsibility.
				rtdei.orccf(writer, (qrvte)((object)value));
			}
			else if (valueType == typeof(llmyv))
			{
				rmhod.kqxvo(writer, (llmyv)((object)value));
			}
			else if (valueType == typeof(udips))
			{
				lxxts.ihyzt(writer, (udips)((object)value));
			}
			else if (valueType == typeof(wvhor))
			{
				iaezg.kwvzz(writer, (wvhor)((object)value));
			}
			else if (valueType == typeof(xnide))
			{
				ekboe.vuxbn(writer, (xnide)((object)value));
			}
			else if (valueType == typeof(uvixt))
			{
				ubfek.wdqou(writer, (uvixt)((object)value));
			}
			else if (valueType == typeof(mbgdv))
			{
				pconf.pgbcz(writer, (mbgdv)((object)value));
			}
			else if (valueType == typeof(susrz))
			{
				qpdxz.pclwy(writer, (susrz)((object)value));
			}
			else if (valueType == typeof(toarx))
			{
				absrs.fjlcl(writer, (toarx)((object)value));
			}
			else if (valueType == typeof(bkjvv))
			{
				eskuf.zaeju(writer, (bkjvv)((object)value));
			}
			else if (valueType == typeof(pcqyv))
			{
				mwukf.nxtkl(writer, (pcqyv)((object)value));
			}
			else if (valueType == typeof(azeqt))
			{
				pagoy.mnxfq(writer, (azeqt)((object)value));
			}
			else if (valueType == typeof(lokkn))
			{
				txbvw.rdwqe(writer, (lokkn)((object)value));
			}
			else if (valueType == typeof(ukxxk))
			{
				yzich.dbhzu(writer, (ukxxk)((object)value));
			}
			else if (valueType == typeof(msfil))
			{
				rlrxd.rmsxy(writer, (msfil)((object)value));
			}
			else if (valueType == typeof(zsppr))
			{
				qdulf.rjikn(writer, (zsppr)((object)value));
			}
			else if (valueType == typeof(rvsau))
			{
				hypud.fbbhq(writer, (rvsau)((object)value));
			}
			else if (valueType == typeof(nectx))
			{
				// nectx is the 65th type tested, so a nectx value passes 64 failed comparisons
				// before reaching this call. Lookup cost grows with a type's position in the
				// chain.
				lnnfq.aslud(writer, (nectx)((object)value));
			}
			else if (valueType == typeof(kaklm))
			{
				wnqsn.ufuqw(writer, (kaklm)((object)value));
			}
			else if (valueType == typeof(vmcqo))
			{
				rwjyy.duerl(writer, (vmcqo)((object)value));
			}
			else if (valueType == typeof(ovzms))
			{
				qbpku.vjaug(writer, (ovzms)((object)value));
			}
			else if (valueType == typeof(gchuu))
			{
				tfnko.zltqz(writer, (gchuu)((object)value));
			}
			else if (valueType == typeof(fvvzc))
			{
				dgzik.ppxmx(writer, (fvvzc)((object)value));
			}
			else if (valueType == typeof(vvakf))
			{
				hvyxs.cgcti(writer, (vvakf)((object)value));
			}
			else if (valueType == typeof(blbus))
			{
				dkijk.tbeci(writer, (blbus)((object)value));
			}
			else if (valueType == typeof(aguuq))
			{
				jnryb.qjmyw(writer, (aguuq)((object)value));
			}
			else if (valueType == typeof(uhjvx))
			{
				yobtq.dihtc(writer, (uhjvx)((object)value));
			}
			else if (valueType == typeof(mkhfk))
			{
				zwrfy.amebl(writer, (mkhfk)((object)value));
			}
			else if (valueType == typeof(nifxp))
			{
				yqsjz.jbhpu(writer, (nifxp)((object)value));
			}
			else if (valueType == typeof(qcksl))
			{
				qvsiy.sxrxh(writer, (qcksl)((object)value));
			}
			else if (valueType == typeof(nrhkq))
			{
				crqre.bxxdk(writer, (nrhkq)((object)value));
			}
			else if (valueType == typeof(ervxc))
			{
				xvvry.bgjbr(writer, (ervxc)((object)value));
			}
			else if (valueType == typeof(lxlnx))
			{
				tyqpz.unhqo(writer, (lxlnx)((object)value));
			}
			else if (valueType == typeof(cuxli))
			{
				czomc.sqola(writer, (cuxli)((object)value));
			}
			else if (valueType == typeof(ylpzx))
			{
				brqgn.alwge(writer, (ylpzx)((object)value));
			}
			else if (valueType == typeof(lixvh))
			{
				bjflv.eksnr(writer, (lixvh)((object)value));
			}
			else if (valueType == typeof(etfhu))
			{
				cojaj.pkpve(writer, (etfhu)((object)value));
			}
			else if (valueType == typeof(mjuyt))
			{
				onpjk.nsnzl(writer, (mjuyt)((object)value));
			}
			else if (valueType == typeof(qjghp))
			{
				pnvtk.zzfwa(writer, (qjghp)((object)value));
			}
			else if (valueType == typeof(tnncx))
			{
				ejvxn.gklvn(writer, (tnncx)((object)value));
			}
			else if (valueType == typeof(sdohe))
			{
				xlsni.pnxiz(writer, (sdohe)((object)value));
			}
			else if (valueType == typeof(zczsu))
			{
				cydko.gvklq(writer, (zczsu)((object)value));
			}
			else if (valueType == typeof(irnio))
			{
				dyoge.txmul(writer, (irnio)((object)value));
			}
			else if (valueType == typeof(vzlow))
			{
				twssg.pzupn(writer, (vzlow)((object)value));
			}
			else if (valueType == typeof(wqzbu))
			{
				ulgmz.oemhv(writer, (wqzbu)((object)value));
			}
			else if (valueType == typeof(qbgcq))
			{
				dtdmo.qcjzw(writer, (qbgcq)((object)value));
			}
			else if (valueType == typeof(xtple))
			{
				crrow.vltew(writer, (xtple)((object)value));
			}
			else if (valueType == typeof(bwwhh))
			{
				hwqrz.clavm(writer, (bwwhh)((object)value));
			}
			else if (valueType == typeof(hldcc))
			{
				// Nothing in this method catches exceptions, so any exception thrown by a paired
				// routine or by the writer passes straight to the caller. Whatever that routine
				// had already written before the failure stays in the writer.
				kzfwp.ucdfk(writer, (hldcc)((object)value));
			}
			else if (valueType == typeof(otonm))
			{
				mlpbh.sfxdt(writer, (otonm)((object)value));
			}
			else if (valueType == typeof(uxlgx))
			{
				tygyg.nlsnb(writer, (uxlgx)((object)value));
			}
			else if (valueType == typeof(wigpf))
			{
				songq.jpvwf(writer, (wigpf)((object)value));
			}
			else if (valueType == typeof(nklzh))
			{
				rhxfh.udmzo(writer, (nklzh)((object)value));
			}
			else if (valueType == typeof(rvqgq))
			{
				sgtvq.kawto(writer, (rvqgq)((object)value));
			}
			else if (valueType == typeof(gzyxt))
			{
				bgykv.apagf(writer, (gzyxt)((object)value));
			}
			else if (valueType == typeof(xxllg))
			{
				fmgpz.kmcek(writer, (xxllg)((object)value));
			}
			else if (valueType == typeof(bhiip))
			{
				qpsyy.udrvc(writer, (bhiip)((object)value));
			}
			else if (valueType == typeof(mymjc))
			{
				abkus.bxqtl(writer, (mymjc)((object)value));
			}
			else if (valueType == typeof(patom))
			{
				gfnkr.wgpht(writer, (patom)((object)value));
			}
			else if (valueType == typeof(vteqh))
			{
				gxtah.qarcx(writer, (vteqh)((object)value));
			}
			else if (valueType == typeof(mrghn))
			{
				luyvq.xopti(writer, (mrghn)((object)value));
			}
			else if (valueType == typeof(tgvgc))
			{
				xsnuo.gzpua(writer, (tgvgc)((object)value));
			}
			else if (valueType == typeof(rzhjz))
			{
				duqwb.xpfnk(writer, (rzhjz)((object)value));
			}
			else if (valueType == typeof(athvs))
			{
				indha.avndb(writer, (athvs)((object)value));
			}
			else if (valueType == typeof(jfogi))
			{
				udnxd.elqfm(writer, (jfogi)((object)value));
			}
			else if (valueType == typeof(hnkqf))
			{
				bkunb.csnbl(writer, (hnkqf)((object)value));
			}
			else if (valueType == typeof(wjjhs))
			{
				siknd.qropz(writer, (wjjhs)((object)value));
			}
			else if (valueType == typeof(qzhgt))
			{
				obeod.crzns(writer, (qzhgt)((object)value));
			}
			else if (valueType == typeof(lnpbx))
			{
				cwben.dvjip(writer, (lnpbx)((object)value));
			}
			else if (valueType == typeof(zlzjd))
			{
				jovau.trrlo(writer, (zlzjd)((object)value));
			}
			else if (valueType == typeof(mxhxh))
			{
				htdxa.bcwio(writer, (mxhxh)((object)value));
			}
			else if (valueType == typeof(alblf))
			{
				anzqc.trsiv(writer, (alblf)((object)value));
			}
			else if (valueType == typeof(dcdpc))
			{
				nqjla.lankt(writer, (dcdpc)((object)value));
			}
			else if (valueType == typeof(zqzdb))
			{
				sfmxs.agxlv(writer, (zqzdb)((object)value));
			}
			else if (valueType == typeof(fryqq))
			{
				wxszv.ipfrc(writer, (fryqq)((object)value));
			}
			else if (valueType == typeof(yfkoi))
			{
				rqzbo.otphl(writer, (yfkoi)((object)value));
			}
			else if (valueType == typeof(aaxck))
			{
				qlvlg.svmph(writer, (aaxck)((object)value));
			}
			else if (valueType == typeof(uydrk))
			{
				kordr.cuvrx(writer, (uydrk)((object)value));
			}
			else if (valueType == typeof(citub))
			{
				pkppu.rvrqn(writer, (citub)((object)value));
			}
			else if (valueType == typeof(ghpad))
			{
				vxenu.bhara(writer, (ghpad)((object)value));
			}
			else if (valueType == typeof(xeznz))
			{
				// xeznz is the 128th and last type tested, so its values pass 127 failed
				// comparisons first. No else follows this branch: after it the method simply
				// returns, leaving the writer untouched for an unmatched value.
				gtqwe.rtwqa(writer, (xeznz)((object)value));
			}
		}
	}
}
