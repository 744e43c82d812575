/*
 * Serializes enumeration values to XML by routing each value to a per-type writer routine. The
 * routing happens in one static method, which checks the value's runtime type against a fixed
 * chain of enum types. It hands the matching value, together with the caller's XmlWriter, to a
 * static method on a separate class, one class per enum type. The class keeps no state of its own.
 * Everything written lands in the caller's writer at whatever position it currently holds, so the
 * caller controls where in the document the output appears.
 */
using System;
using System.Xml;
using Rebex.Security;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace yplzm
{
	/// <summary>
	/// Class designed to write supported enumerations to XML
	/// </summary>
	/// <exclude/>
	internal class EnumXmlWriter
	{
		#region enum supported types

		/// <summary>
		/// Takes the value as System.Enum, so any enum arrives boxed and its concrete type is known
		/// only at run time. The method gets its result by comparing that runtime type against each
		/// supported type in turn. On the first match, it unboxes the value back to that type and
		/// passes it, with the same writer, to the routine for that type. Nothing is returned, and
		/// nothing is written here directly, so any output comes from the routine that is called. A
		/// value whose type appears in none of the branches falls through the whole chain without
		/// writing anything and without raising an error. Supporting a new enum type therefore
		/// means adding a branch for it, or its values are silently dropped. A null objEnum fails
		/// at the first GetType call with a NullReferenceException before any branch runs.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum objEnum)
		{
			// Each test compares Type objects for exact equality instead of using "is". Every cast
			// that follows is therefore an unboxing to the type just confirmed, and it cannot
			// throw an InvalidCastException. All the listed types are distinct, so at most one
			// branch can match, and the order decides only how many comparisons run before the
			// match. For example, a boxed Rebex.Exchange.SensitivityChoicesType value fails every
			// earlier test, matches its own branch, and is passed to pzojw.ixwqq. A type near the
			// bottom of the chain is compared against nearly every earlier entry first, and an
			// unsupported type is compared against all of them.
			if (objEnum.GetType() == typeof(nuotg))
				efofm.rsvyw(writer, (nuotg)objEnum);
			else if (objEnum.GetType() == typeof(kkgqw))
				mgnst.rvgxd(writer, (kkgqw)objEnum);
			else if (objEnum.GetType() == typeof(ktcio))
				tgjnd.oxwik(writer, (ktcio)objEnum);
			else if (objEnum.GetType() == typeof(jgtso))
				kpgwo.nilgz(writer, (jgtso)objEnum);
			else if (objEnum.GetType() == typeof(wbwfu))
				nrtlz.xdhpr(writer, (wbwfu)objEnum);
			else if (objEnum.GetType() == typeof(uaogy))
				efqya.wllyp(writer, (uaogy)objEnum);
			else if (objEnum.GetType() == typeof(pkfwv))
				bgypk.kshbz(writer, (pkfwv)objEnum);
			else if (objEnum.GetType() == typeof(rgfgo))
				piikv.yttnk(writer, (rgfgo)objEnum);
			else if (objEnum.GetType() == typeof(rtcva))
				qsksm.phhwm(writer, (rtcva)objEnum);
			else if (objEnum.GetType() == typeof(rgwtl))
				fscwe.kqvwr(writer, (rgwtl)objEnum);
			else if (objEnum.GetType() == typeof(dewcn))
				wkntz.fudfr(writer, (dewcn)objEnum);
			else if (objEnum.GetType() == typeof(fbjtt))
				dedep.psvda(writer, (fbjtt)objEnum);
			else if (objEnum.GetType() == typeof(xnsfq))
				ookdg.hakug(writer, (xnsfq)objEnum);
			else if (objEnum.GetType() == typeof(miplc))
				tequz.vlmym(writer, (miplc)objEnum);
			else if (objEnum.GetType() == typeof(irtml))
				pxgbz.chtib(writer, (irtml)objEnum);
			else if (objEnum.GetType() == typeof(vgptg))
				kywgf.ichej(writer, (vgptg)objEnum);
			else if (objEnum.GetType() == typeof(ghkix))
				laixz.zxfhx(writer, (ghkix)objEnum);
			else if (objEnum.GetType() == typeof(vrlbu))
				dnepn.dghls(writer, (vrlbu)objEnum);
			else if (objEnum.GetType() == typeof(sfdfn))
				cfwqt.nkvfn(writer, (sfdfn)objEnum);
			else if (objEnum.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				pzojw.ixwqq(writer, (Rebex.Exchange.SensitivityChoicesType)objEnum);
			else if (objEnum.GetType() == typeof(bughu))
				dehvu.bdquh(writer, (bughu)objEnum);
			else if (objEnum.GetType() == typeof(zfgcb))
				nqwnj.ndgeu(writer, (zfgcb)objEnum);
			else if (objEnum.GetType() == typeof(gcxme))
				qejna.ajvva(writer, (gcxme)objEnum);
			else if (objEnum.GetType() == typeof(ouavj))
				onrly.fvnhi(writer, (ouavj)objEnum);
			else if (objEnum.GetType() == typeof(yanjm))
				ecsia.fgpoy(writer, (yanjm)objEnum);
			else if (objEnum.GetType() == typeof(wjgvg))
				aiiig.atkhr(writer, (wjgvg)objEnum);
			else if (objEnum.GetType() == typeof(nauga))
				kzutf.vhgdv(writer, (nauga)objEnum);
			else if (objEnum.GetType() == typeof(lbnys))
				ajnxc.ctqxm(writer, (lbnys)objEnum);
			else if (objEnum.GetType() == typeof(gqvef))
				lnywo.xvylv(writer, (gqvef)objEnum);
			else if (objEnum.GetType() == typeof(doazh))
				iwobz.ftkmp(writer, (doazh)objEnum);
			else if (objEnum.GetType() == typeof(umdxg))
				xzxao.jaqym(writer, (umdxg)objEnum);
			else if (objEnum.GetType() == typeof(lqnyw))
				nsbvd.qtiav(writer, (lqnyw)objEnum);
			else if (objEnum.GetType() == typeof(kmchh))
				mgrop.fnelb(writer, (kmchh)objEnum);
			else if (objEnum.GetType() == typeof(lmwjl))
				yztpm.qxepz(writer, (lmwjl)objEnum);
			else if (objEnum.GetType() == typeof(hrsoz))
				oeein.naywe(writer, (hrsoz)objEnum);
			else if (objEnum.GetType() == typeof(kldxs))
				nhyxw.nnpoe(writer, (kldxs)objEnum);
			else if (objEnum.GetType() == typeof(vjgit))
				hyfdw.qjcxi(writer, (vjgit)objEnum);
			else if (objEnum.GetType() == typeof(blryz))
				fsaev.fpnvu(writer, (blryz)objEnum);
			else if (objEnum.GetType() == typeof(swccp))
				aaevs.qlzwo(writer, (swccp)objEnum);
			else if (objEnum.GetType() == typeof(ngpau))
				zncqe.wyksx(writer, (ngpau)objEnum);
			else if (objEnum.GetType() == typeof(yxqto))
				tbade.fcfix(writer, (yxqto)objEnum);
			else if (objEnum.GetType() == typeof(hujvt))
				bgmta.yecpy(writer, (hujvt)objEnum);
			else if (objEnum.GetType() == typeof(kydlp))
				onmby.rfqmz(writer, (kydlp)objEnum);
			else if (objEnum.GetType() == typeof(xwyfb))
				arjkd.cvobg(writer, (xwyfb)objEnum);
			else if (objEnum.GetType() == typeof(gvxws))
				wlmaa.ivenc(writer, (gvxws)objEnum);
			else if (objEnum.GetType() == typeof(vyvac))
				xcdzt.cnrsa(writer, (vyvac)objEnum);
			else if (objEnum.GetType() == typeof(ujaok))
				dqvxl.wjuvx(writer, (ujaok)objEnum);
			else if (objEnum.GetType() == typeof(silzh))
				avjdj.ybomd(writer, (silzh)objEnum);
			else if (objEnum.GetType() == typeof(nrjff))
				swjol.xxduo(writer, (nrjff)objEnum);
			else if (objEnum.GetType() == typeof(pxkkl))
				mijdk.aofrd(writer, (pxkkl)objEnum);
			else if (objEnum.GetType() == typeof(vjfkt))
				ybwig.mqxdi(writer, (vjfkt)objEnum);
			else if (objEnum.GetType() == typeof(pcwvh))
				mxpel.tudmz(writer, (pcwvh)objEnum);
			else if (objEnum.GetType() == typeof(pestk))
				usnlh.vqrag(writer, (pestk)objEnum);
			else if (objEnum.GetType() == typeof(ndibb))
				kwyjs.tjjsg(writer, (ndibb)objEnum);
			else if (objEnum.GetType() == typeof(exrhc))
				oljro.dmhvy(writer, (exrhc)objEnum);
			else if (objEnum.GetType() == typeof(wicrb))
				ylzhf.nwsug(writer, (wicrb)objEnum);
			else if (objEnum.GetType() == typeof(hlqdg))
				bvway.nqsgu(writer, (hlqdg)objEnum);
			else if (objEnum.GetType() == typeof(oeuky))
				yulmq.ceiax(writer, (oeuky)objEnum); 
			else if (objEnum.GetType() == typeof(ebvcr))
				nhtlk.porvw(writer, (ebvcr)objEnum);
			else if (objEnum.GetType() == typeof(xrzii))
				gvgur.fulwa(writer, (xrzii)objEnum);
			else if (objEnum.GetType() == typeof(dhdan))
				pjdfv.ihvxt(writer, (dhdan)objEnum);
			else if (objEnum.GetType() == typeof(jcicb))
				syrdl.boquk(writer, (jcicb)objEnum);
			else if (objEnum.GetType() == typeof(inqtg))
				meait.sdcmi(writer, (inqtg)objEnum);
			else if (objEnum.GetType() == typeof(ecpql))
				zrhgp.lazgn(writer, (ecpql)objEnum);
			else if (objEnum.GetType() == typeof(jxgwg))
				kkjvo.skill(writer, (jxgwg)objEnum);
			else if (objEnum.GetType() == typeof(hqafy))
				swzuj.uruan(writer, (hqafy)objEnum);
			else if (objEnum.GetType() == typeof(ljnrp))
				zuyno.mqdmz(writer, (ljnrp)objEnum);
			else if (objEnum.GetType() == typeof(fyfby))
				lohaq.qumsl(writer, (fyfby)objEnum);
			else if (objEnum.GetType() == typeof(xnuws))
				bptpo.elqib(writer, (xnuws)objEnum);
			else if (objEnum.GetType() == typeof(trbvd))
				opsec.fvmif(writer, (trbvd)objEnum);
			else if (objEnum.GetType() == typeof(zdzyg))
				rhfou.malpr(writer, (zdzyg)objEnum);
			else if (objEnum.GetType() == typeof(uohpp))
				icrzk.xjjzv(writer, (uohpp)objEnum);
			else if (objEnum.GetType() == typeof(ezuyk))
				nsnkj.nctyc(writer, (ezuyk)objEnum);
			else if (objEnum.GetType() == typeof(gmoyh))
				zixwr.nhnqb(writer, (gmoyh)objEnum);
			else if (objEnum.GetType() == typeof(tkebb))
				xpkhp.uyyez(writer, (tkebb)objEnum);
			else if (objEnum.GetType() == typeof(zuiel))
				ushzm.dlohv(writer, (zuiel)objEnum);
			else if (objEnum.GetType() == typeof(ywzqh))
				qnonn.mnxys(writer, (ywzqh)objEnum);
			else if (objEnum.GetType() == typeof(xupym))
				chkvj.fhhkc(writer, (xupym)objEnum);
			else if (objEnum.GetType() == typeof(qbljg))
				tlgyg.yxbnn(writer, (qbljg)objEnum);
			else if (objEnum.GetType() == typeof(slinb))
				mmcxw.tlggk(writer, (slinb)objEnum);
			else if (objEnum.GetType() == typeof(vmlfz))
				schqm.ekkul(writer, (vmlfz)objEnum);
			else if (objEnum.GetType() == typeof(xbweu))
				bvoqf.rjirm(writer, (xbweu)objEnum);
			else if (objEnum.GetType() == typeof(vryam))
				rjwox.myrxh(writer, (vryam)objEnum);
			else if (objEnum.GetType() == typeof(xgeqg))
				bvruh.vseiv(writer, (xgeqg)objEnum);
			else if (objEnum.GetType() == typeof(lwrtn))
				ymhmi.bgqpm(writer, (lwrtn)objEnum);
			else if (objEnum.GetType() == typeof(bzuol))
				cbxlz.ednmg(writer, (bzuol)objEnum);
			else if (objEnum.GetType() == typeof(slnnj))
				libza.vouea(writer, (slnnj)objEnum);
			else if (objEnum.GetType() == typeof(cngmz))
				pqgfd.gjtid(writer, (cngmz)objEnum);
			else if (objEnum.GetType() == typeof(tknoc))
				ggchd.gryvb(writer, (tknoc)objEnum);
			else if (objEnum.GetType() == typeof(ezykj))
				cbdlv.pysmg(writer, (ezykj)objEnum);
			else if (objEnum.GetType() == typeof(tjejm))
				ipips.jcnqk(writer, (tjejm)objEnum);
			else if (objEnum.GetType() == typeof(mhkwy))
				fmxxv.rchts(writer, (mhkwy)objEnum);
			else if (objEnum.GetType() == typeof(qwsgu))
				mbsmd.jxdpa(writer, (qwsgu)objEnum);
			else if (objEnum.GetType() == typeof(vatar))
				tyzqh.sydrz(writer, (vatar)objEnum);
			else if (objEnum.GetType() == typeof(bnfyz))
				pciln.wrmcl(writer, (bnfyz)objEnum);
			else if (objEnum.GetType() == typeof(afbcv))
				rbone.ikkrx(writer, (afbcv)objEnum);
			else if (objEnum.GetType() == typeof(romvg))
				uzeha.uakxq(writer, (romvg)objEnum);
			else if (objEnum.GetType() == typeof(zqypc))
				mimed.kgqah(writer, (zqypc)objEnum);
			else if (objEnum.GetType() == typeof(teolp))
				peafq.abwwb(writer, (teolp)objEnum);
			else if (objEnum.GetType() == typeof(misxe))
				vpkrs.jrjsd(writer, (misxe)objEnum);
			else if (objEnum.GetType() == typeof(tzvil))
				xzobm.lgaes(writer, (tzvil)objEnum);
			else if (objEnum.GetType() == typeof(znetc))
				tiohz.rdrmt(writer, (znetc)objEnum);
			else if (objEnum.GetType() == typeof(hpiiz))
				atdhb.puwxp(writer, (hpiiz)objEnum);
			else if (objEnum.GetType() == typeof(kuckm))
				jbcaw.gywfg(writer, (kuckm)objEnum);
			else if (objEnum.GetType() == typeof(ftuuo))
				fybdc.luohw(writer, (ftuuo)objEnum);
			else if (objEnum.GetType() == typeof(pafvp))
				jehcg.ykgvj(writer, (pafvp)objEnum);
			else if (objEnum.GetType() == typeof(wrvzd))
				qrlld.rvfra(writer, (wrvzd)objEnum);
			else if (objEnum.GetType() == typeof(ebhep))
				ucvyp.fywtg(writer, (ebhep)objEnum);
			else if (objEnum.GetType() == typeof(qkmcx))
				wgvfk.jlczh(writer, (qkmcx)objEnum);
			else if (objEnum.GetType() == typeof(dblvo))
				ajxmw.qfukv(writer, (dblvo)objEnum);
			else if (objEnum.GetType() == typeof(moxzq))
				ddnsy.lljjo(writer, (moxzq)objEnum);
			else if (objEnum.GetType() == typeof(uaqpd))
				ckeyb.cjgir(writer, (uaqpd)objEnum);
			else if (objEnum.GetType() == typeof(xilrt))
				gymma.dlxci(writer, (xilrt)objEnum);
			else if (objEnum.GetType() == typeof(qvvdg))
				tsaxz.prdlk(writer, (qvvdg)objEnum);
			else if (objEnum.GetType() == typeof(tspfn))
				nqxaf.imzxd(writer, (tspfn)objEnum);
			else if (objEnum.GetType() == typeof(tqdcu))
				bjyia.fdbts(writer, (tqdcu)objEnum);
			else if (objEnum.GetType() == typeof(xclwa))
				jtcoy.hrdqr(writer, (xclwa)objEnum);
			else if (objEnum.GetType() == typeof(lydgy))
				laodj.ealqa(writer, (lydgy)objEnum);
			else if (objEnum.GetType() == typeof(upywl))
				ctfru.jilkc(writer, (upywl)objEnum);
			else if (objEnum.GetType() == typeof(xccte))
				dqznx.llxyi(writer, (xccte)objEnum);
			else if (objEnum.GetType() == typeof(ujbxa))
				tyjzw.rzjzt(writer, (ujbxa)objEnum);
			else if (objEnum.GetType() == typeof(zscxm))
				nonwm.ywzlm(writer, (zscxm)objEnum);
			else if (objEnum.GetType() == typeof(xuyic))
				kjzfg.pcelc(writer, (xuyic)objEnum);
			else if (objEnum.GetType() == typeof(grckp))
				zmall.imxzx(writer, (grckp)objEnum);
			else if (objEnum.GetType() == typeof(fnuuo))
				qzptk.lnbae(writer, (fnuuo)objEnum);
			else if (objEnum.GetType() == typeof(jmxfw))
				hbwsa.kajuh(writer, (jmxfw)objEnum);
			else if (objEnum.GetType() == typeof(cplip))
				mvatk.xnbvr(writer, (cplip)objEnum);
			else if (objEnum.GetType() == typeof(lfjzx))
				avmmd.mazkf(writer, (lfjzx)objEnum);
		}
		#endregion
	}
}
