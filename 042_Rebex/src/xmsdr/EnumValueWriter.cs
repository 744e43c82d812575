/*
 * Routes a boxed enum value to the writer routine for its exact enum type, so a caller holding
 * only an Enum can emit it through one entry point. The single static method compares the runtime
 * type against a fixed list of enum types. It unboxes the value to the matching type and hands it,
 * with the caller's XmlWriter, to one static method of another class, which does the writing. No
 * state is kept between calls, and the writer is only passed through, so where the output lands
 * depends on the writer's position when WriteEnum is called.
 */
namespace xmsdr {
	using System;
	using System.Xml;

	/// <summary>
	/// Has no fields or instance members and only groups the static dispatcher. To support another
	/// enum type, add one more branch to the chain in WriteEnum: an exact typeof check, a cast to
	/// that same type, and a call to that type's writer routine. A type with no branch is not
	/// reported; it simply produces no output.
	/// </summary>
	internal class EnumValueWriter {

		/// <summary>
		/// Writes an EnumType value as string.
		/// </summary>
		/// <param name="Writer">XML writer to write the value to.</param>
		/// <param name="Value">Value to write.</param>
		public static void WriteEnum(XmlWriter Writer, Enum Value) {
			// Each test compares Value.GetType() with typeof, which matches only the exact runtime
			// type, so the cast on the following line always succeeds because it names the type
			// just tested. For example, a boxed SensitivityChoicesType value fails every earlier
			// comparison, reaches its branch, is unboxed and goes to jewju.tswok. When no branch
			// matches, the method returns without writing or throwing. A null Value throws
			// NullReferenceException at the first GetType() call, before the writer is used.
			// Branch order changes only how many comparisons run before a match, not which routine
			// runs.
			if(Value.GetType()==typeof(pyhau))
				pcsyd.czxga(Writer,(pyhau)Value);
			else if(Value.GetType()==typeof(simli))
				phpme.pzydf(Writer,(simli)Value);
			else if(Value.GetType()==typeof(naliy))
				dfjzg.xhxyc(Writer,(naliy)Value);
			else if(Value.GetType()==typeof(llwnq))
				pxdvo.nueed(Writer,(llwnq)Value);
			else if(Value.GetType()==typeof(pxvmy))
				imrfs.wfhts(Writer,(pxvmy)Value);
			else if(Value.GetType()==typeof(hezxa))
				evoid.clnno(Writer,(hezxa)Value);
			else if(Value.GetType()==typeof(uffxt))
				abvpf.ltbyo(Writer,(uffxt)Value);
			else if(Value.GetType()==typeof(rgjjv))
				gfzsy.cocdk(Writer,(rgjjv)Value);
			else if(Value.GetType()==typeof(jkqhi))
				hxfck.ztvqi(Writer,(jkqhi)Value);
			else if(Value.GetType()==typeof(qjrgk))
				kwkjo.lpjxs(Writer,(qjrgk)Value);
			else if(Value.GetType()==typeof(nqsmd))
				impkx.cscil(Writer,(nqsmd)Value);
			else if(Value.GetType()==typeof(kivft))
				uwnpt.kimoj(Writer,(kivft)Value);
			else if(Value.GetType()==typeof(orofl))
				tmgpz.hlvmn(Writer,(orofl)Value);
			else if(Value.GetType()==typeof(wuecq))
				pamxp.csefw(Writer,(wuecq)Value);
			else if(Value.GetType()==typeof(jokru))
				cnpha.jnrsr(Writer,(jokru)Value);
			else if(Value.GetType()==typeof(cwiki))
				xdnsi.uoveh(Writer,(cwiki)Value);
			else if(Value.GetType()==typeof(pcesp))
				omwxz.kjlml(Writer,(pcesp)Value);
			else if(Value.GetType()==typeof(zdiwz))
				nlnhl.aumhe(Writer,(zdiwz)Value);
			else if(Value.GetType()==typeof(jtqzc))
				nodzj.qzcok(Writer,(jtqzc)Value);
			else if(Value.GetType()==typeof(Rebex.Exchange.SensitivityChoicesType))
				jewju.tswok(Writer,(Rebex.Exchange.SensitivityChoicesType)Value);
			else if(Value.GetType()==typeof(hbxuu))
				eqlha.fhnfm(Writer,(hbxuu)Value);
			else if(Value.GetType()==typeof(wlgct))
				ymmnx.qdwiw(Writer,(wlgct)Value);
			else if(Value.GetType()==typeof(xtemn))
				ctsfc.rojjx(Writer,(xtemn)Value);
			else if(Value.GetType()==typeof(eexzo))
				szcod.zgwdq(Writer,(eexzo)Value);
			else if(Value.GetType()==typeof(qztbk))
				vonqj.gjezm(Writer,(qztbk)Value);
			else if(Value.GetType()==typeof(piyro))
				bktnc.zlqbp(Writer,(piyro)Value);
			else if(Value.GetType()==typeof(aaxfa))
				qadqc.wbdqk(Writer,(aaxfa)Value);
			else if(Value.GetType()==typeof(zdlnm))
				swsoo.qqzhh(Writer,(zdlnm)Value);
			else if(Value.GetType()==typeof(okkgj))
				sitdf.tpjix(Writer,(okkgj)Value);
			else if(Value.GetType()==typeof(ynpwf))
				vcjsd.eenux(Writer,(ynpwf)Value);
			else if(Value.GetType()==typeof(ixupt))
				atoab.qgvlc(Writer,(ixupt)Value);
			else if(Value.GetType()==typeof(naifw))
				zcpte.rgsta(Writer,(naifw)Value);
			else if(Value.GetType()==typeof(tsgrw))
				hcddk.kxtkg(Writer,(tsgrw)Value);
			else if(Value.GetType()==typeof(moiqc))
				oohls.rakkn(Writer,(moiqc)Value);
			else if(Value.GetType()==typeof(xqfyb))
				gufoz.xpefh(Writer,(xqfyb)Value);
			else if(Value.GetType()==typeof(tyths))
				skrdx.tfgqf(Writer,(tyths)Value);
			else if(Value.GetType()==typeof(mvwri))
				pnedb.ictvd(Writer,(mvwri)Value);
			else if(Value.GetType()==typeof(unybn))
				dhgpk.txhrx(Writer,(unybn)Value);
			else if(Value.GetType()==typeof(iyrpb))
				elllp.ebowt(Writer,(iyrpb)Value);
			else if(Value.GetType()==typeof(gtxkq))
				ztwlc.bswbm(Writer,(gtxkq)Value);
			else if(Value.GetType()==typeof(rexin))
				yfiwk.qhjtp(Writer,(rexin)Value);
			else if(Value.GetType()==typeof(gksgy))
				jsbal.tkqfb(Writer,(gksgy)Value);
			else if(Value.GetType()==typeof(acjcy))
				ejnni.fybxe(Writer,(acjcy)Value);
			else if(Value.GetType()==typeof(dfaly))
				oetqo.yqtmr(Writer,(dfaly)Value);
			else if(Value.GetType()==typeof(bnysa))
				kavwh.jyeys(Writer,(bnysa)Value);
			else if(Value.GetType()==typeof(bgxac))
				qjpjh.lpxts(Writer,(bgxac)Value);
			else if(Value.GetType()==typeof(mkbev))
				kmuyw.xoaas(Writer,(mkbev)Value);
			else if(Value.GetType()==typeof(tujoc))
				ncsur.acyqd(Writer,(tujoc)Value);
			else if(Value.GetType()==typeof(mzhbj))
				qhxkq.zyxyn(Writer,(mzhbj)Value);
			else if(Value.GetType()==typeof(ndhpe))
				kuokd.tkfvk(Writer,(ndhpe)Value);
			else if(Value.GetType()==typeof(ulagy))
				jsqbp.cnfjb(Writer,(ulagy)Value);
			else if(Value.GetType()==typeof(cpohv))
				uwrzw.qxuol(Writer,(cpohv)Value);
			else if(Value.GetType()==typeof(wtiyb))
				uiugx.ctiee(Writer,(wtiyb)Value);
			else if(Value.GetType()==typeof(gxorz))
				oqzyf.xbucf(Writer,(gxorz)Value);
			else if(Value.GetType()==typeof(qciaf))
				vqjbi.uurys(Writer,(qciaf)Value);
			else if(Value.GetType()==typeof(xxxob))
				eiske.heahu(Writer,(xxxob)Value);
			else if(Value.GetType()==typeof(syqhu))
				xchut.fdffq(Writer,(syqhu)Value);
			else if(Value.GetType()==typeof(ljfeu))
				quwko.lrjec(Writer,(ljfeu)Value);
			else if(Value.GetType()==typeof(riddc))
				dhlmu.ssycs(Writer,(riddc)Value);
			else if(Value.GetType()==typeof(qdhxq))
				evpdk.ezuoc(Writer,(qdhxq)Value);
			else if(Value.GetType()==typeof(tavuy))
				ekvur.mfjew(Writer,(tavuy)Value);
			else if(Value.GetType()==typeof(itziy))
				msznw.ichog(Writer,(itziy)Value);
			else if(Value.GetType()==typeof(wjtgu))
				avhem.cnccu(Writer,(wjtgu)Value);
			else if(Value.GetType()==typeof(bsobm))
				pgttq.dpphn(Writer,(bsobm)Value);
			else if(Value.GetType()==typeof(bwdov))
				nmmzi.ajpaq(Writer,(bwdov)Value);
			else if(Value.GetType()==typeof(lrcrk))
				fxeuy.bsqyx(Writer,(lrcrk)Value);
			else if(Value.GetType()==typeof(obyle))
				uonqm.sxwsx(Writer,(obyle)Value);
			else if(Value.GetType()==typeof(kjzuu))
				oayvo.hbssq(Writer,(kjzuu)Value);
			else if(Value.GetType()==typeof(nctnd))
				ifytx.dbuvj(Writer,(nctnd)Value);
			else if(Value.GetType()==typeof(euzoj))
				vmnzu.avxww(Writer,(euzoj)Value);
			else if(Value.GetType()==typeof(vyssk))
				uvcvq.egxwr(Writer,(vyssk)Value);
			else if(Value.GetType()==typeof(qwfic))
				xmswp.zqpre(Writer,(qwfic)Value);
			else if(Value.GetType()==typeof(tzuhh))
				nsebk.wnvzq(Writer,(tzuhh)Value);
			else if(Value.GetType()==typeof(shgbr))
				zrtor.nmzez(Writer,(shgbr)Value);
			else if(Value.GetType()==typeof(vkbav))
				zmkyf.khjzq(Writer,(vkbav)Value);
			else if(Value.GetType()==typeof(pygpm))
				yijdo.sfkpq(Writer,(pygpm)Value);
			else if(Value.GetType()==typeof(sedrt))
				gsfpm.cizdu(Writer,(sedrt)Value);
			else if(Value.GetType()==typeof(ezkid))
				flvdw.ntpxy(Writer,(ezkid)Value);
			else if(Value.GetType()==typeof(tmhgo))
				lrdgx.mkjxy(Writer,(tmhgo)Value);
			else if(Value.GetType()==typeof(lddve))
				noloi.xnxil(Writer,(lddve)Value);
			else if(Value.GetType()==typeof(gpkxv))
				wiahm.zzjgw(Writer,(gpkxv)Value);
			else if(Value.GetType()==typeof(qfebq))
				ngfxb.ppppw(Writer,(qfebq)Value);
			else if(Value.GetType()==typeof(osmfw))
				rdjrz.zbloh(Writer,(osmfw)Value);
			else if(Value.GetType()==typeof(maebt))
				qdzeh.vbyeo(Writer,(maebt)Value);
			else if(Value.GetType()==typeof(kpzeu))
				fwupa.nuwql(Writer,(kpzeu)Value);
			else if(Value.GetType()==typeof(dcqmo))
				xdmgu.jevfr(Writer,(dcqmo)Value);
			else if(Value.GetType()==typeof(admon))
				dnizb.nhwqe(Writer,(admon)Value);
			else if(Value.GetType()==typeof(qwxrf))
				jedqy.rwpzu(Writer,(qwxrf)Value);
			else if(Value.GetType()==typeof(ordqy))
				vocdz.mhwuo(Writer,(ordqy)Value);
			else if(Value.GetType()==typeof(vcigh))
				anvev.gefhs(Writer,(vcigh)Value);
			else if(Value.GetType()==typeof(xznmt))
				ctqjk.zqceq(Writer,(xznmt)Value);
			else if(Value.GetType()==typeof(jhzyn))
				susas.ihllc(Writer,(jhzyn)Value);
			else if(Value.GetType()==typeof(cdjry))
				dsfkf.ufowq(Writer,(cdjry)Value);
			else if(Value.GetType()==typeof(bcyqh))
				mhtdw.frsjq(Writer,(bcyqh)Value);
			else if(Value.GetType()==typeof(lzrct))
				gaxji.vctfe(Writer,(lzrct)Value);
			else if(Value.GetType()==typeof(iqzpn))
				cmcpm.izsta(Writer,(iqzpn)Value);
			else if(Value.GetType()==typeof(uircf))
				xhfcc.jfcoh(Writer,(uircf)Value);
			else if(Value.GetType()==typeof(ypgul))
				cryid.xzocl(Writer,(ypgul)Value);
			else if(Value.GetType()==typeof(evuej))
				hadeg.thdgj(Writer,(evuej)Value);
			else if(Value.GetType()==typeof(egtbd))
				oowhd.ckosg(Writer,(egtbd)Value);
			else if(Value.GetType()==typeof(hllot))
				jzpuf.posye(Writer,(hllot)Value);
			else if(Value.GetType()==typeof(aknlb))
				uwrbx.guovs(Writer,(aknlb)Value);
			else if(Value.GetType()==typeof(jcwfz))
				aoqrp.ntyfi(Writer,(jcwfz)Value);
			else if(Value.GetType()==typeof(fftam))
				fcjip.ionsv(Writer,(fftam)Value);
			else if(Value.GetType()==typeof(fgdmw))
				pkkky.pzzwx(Writer,(fgdmw)Value);
			else if(Value.GetType()==typeof(yhiyt))
				nnoia.bqnmg(Writer,(yhiyt)Value);
			else if(Value.GetType()==typeof(cmhxe))
				zoagf.ebmzx(Writer,(cmhxe)Value);
			else if(Value.GetType()==typeof(fjsle))
				azucf.ppjgr(Writer,(fjsle)Value);
			else if(Value.GetType()==typeof(ycnip))
				jzzbr.ekmou(Writer,(ycnip)Value);
			else if(Value.GetType()==typeof(eekiw))
				ipohg.dlymc(Writer,(eekiw)Value);
			else if(Value.GetType()==typeof(gdnmz))
				iwzlr.hmxbi(Writer,(gdnmz)Value);
			else if(Value.GetType()==typeof(avqdk))
				izayu.zeqmb(Writer,(avqdk)Value);
			else if(Value.GetType()==typeof(qgfjy))
				znmyw.xgwae(Writer,(qgfjy)Value);
			else if(Value.GetType()==typeof(tuevl))
				uesqi.abmbh(Writer,(tuevl)Value);
			else if(Value.GetType()==typeof(mkbcp))
				qkspx.rtabe(Writer,(mkbcp)Value);
			else if(Value.GetType()==typeof(qaheb))
				sjjhe.szzoj(Writer,(qaheb)Value);
			else if(Value.GetType()==typeof(kjqke))
				ocumu.lwxvx(Writer,(kjqke)Value);
			else if(Value.GetType()==typeof(oeoxx))
				sgzah.mdvre(Writer,(oeoxx)Value);
			else if(Value.GetType()==typeof(ltehr))
				pycez.wlwfy(Writer,(ltehr)Value);
			else if(Value.GetType()==typeof(tugnr))
				kdghe.fceew(Writer,(tugnr)Value);
			else if(Value.GetType()==typeof(ekkxq))
				fclcr.ryyfj(Writer,(ekkxq)Value);
			else if(Value.GetType()==typeof(ofaek))
				zzmeg.fcisk(Writer,(ofaek)Value);
			else if(Value.GetType()==typeof(cwoky))
				vppgh.nwgof(Writer,(cwoky)Value);
			else if(Value.GetType()==typeof(ejcpw))
				motoy.tnoyx(Writer,(ejcpw)Value);
			else if(Value.GetType()==typeof(nbbxu))
				sbahq.tlfrm(Writer,(nbbxu)Value);
			else if(Value.GetType()==typeof(ezrtl))
				mqefw.wkyum(Writer,(ezrtl)Value);
			else if(Value.GetType()==typeof(xiltk))
				fyees.vaudt(Writer,(xiltk)Value);
			else if(Value.GetType()==typeof(ccuut))
				yngzp.ebctl(Writer,(ccuut)Value);
		}
	}
}
