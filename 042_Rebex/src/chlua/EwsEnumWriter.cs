/*
 * Routes a boxed enumeration value to the writer routine for its exact enum type, so callers
 * holding only a System.Enum can serialize it into an XmlWriter without knowing its concrete type.
 * WriteEnum walks a chain of 128 type tests. The first test whose type equals value.GetType()
 * unboxes the value and passes it, with the same writer, to one static method on a companion
 * class. The method keeps no state and never calls the writer itself, so everything that reaches
 * the XML comes from the chosen helper. A value of a type not in the chain leaves the writer
 * unchanged.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using chlua;

namespace chlua
{
	/// <summary>
	/// Provides a method for serializing EWS enumeration values.
	/// </summary>
	internal class EwsEnumWriter
	{
		/// <summary>
		/// Serializes given <see cref="T:System.Enum"/> into <see cref="T:System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="writer">XmlWriter to serialize the value into.</param>
		/// <param name="value">Value to serialize.</param>
		public static void WriteEnum(global::System.Xml.XmlWriter writer, global::System.Enum value)
		{
			// Tests use == on Type, so only the exact runtime type matches and no assignability
			// check is involved; that is enough for enums, because an enum type cannot be derived
			// from. A null value fails here with NullReferenceException before any branch runs. A
			// boxed nullable enum arrives either as null or as its plain enum type. Each else-if
			// calls GetType again, so a value of the last listed type costs 128 GetType calls
			// before it is written.
			if (value.GetType() == typeof(chlua.ufjys))
			{
				// The cast is an unboxing that cannot fail, because the test above has just proved
				// the runtime type. The value is passed on unchanged, including integers that
				// match no named member and combined flags, so how such values appear in the XML
				// is decided by the helper.
				dktsx.oqwol(writer, (chlua.ufjys)value);
			}
			else if (value.GetType() == typeof(chlua.cdjjv))
			{
				// Worked example: a boxed cdjjv value fails the ufjys test and matches this one.
				// It is unboxed and handed to fnraz.pldxz with the caller's writer, and no later
				// test is evaluated, so at most one helper runs per call.
				fnraz.pldxz(writer, (chlua.cdjjv)value);
			}
			else if (value.GetType() == typeof(chlua.qjcri))
			{
				ekdqx.yexqj(writer, (chlua.qjcri)value);
			}
			else if (value.GetType() == typeof(chlua.lihpp))
			{
				onhxy.mxsdo(writer, (chlua.lihpp)value);
			}
			else if (value.GetType() == typeof(chlua.avjda))
			{
				gwtsb.pfvzc(writer, (chlua.avjda)value);
			}
			else if (value.GetType() == typeof(chlua.cfbzd))
			{
				cjsmd.sloui(writer, (chlua.cfbzd)value);
			}
			else if (value.GetType() == typeof(chlua.zhsvq))
			{
				ucdaz.gdebh(writer, (chlua.zhsvq)value);
			}
			else if (value.GetType() == typeof(chlua.mgluq))
			{
				tbzhf.slyfn(writer, (chlua.mgluq)value);
			}
			else if (value.GetType() == typeof(chlua.usijx))
			{
				// The first matching branch wins, so a type's position in the chain decides only
				// how many comparisons run before its helper is reached.
				krezv.jslmg(writer, (chlua.usijx)value);
			}
			else if (value.GetType() == typeof(chlua.vrihj))
			{
				pjfws.djuzj(writer, (chlua.vrihj)value);
			}
			else if (value.GetType() == typeof(chlua.jjade))
			{
				enfms.biqzv(writer, (chlua.jjade)value);
			}
			else if (value.GetType() == typeof(chlua.nqfzk))
			{
				fzetm.ospjv(writer, (chlua.nqfzk)value);
			}
			else if (value.GetType() == typeof(chlua.wlfnf))
			{
				jrmoz.qfncb(writer, (chlua.wlfnf)value);
			}
			else if (value.GetType() == typeof(chlua.pvxqq))
			{
				srqqv.vhrrv(writer, (chlua.pvxqq)value);
			}
			else if (value.GetType() == typeof(chlua.otjui))
			{
				qzfjv.zvtgc(writer, (chlua.otjui)value);
			}
			else if (value.GetType() == typeof(chlua.twuac))
			{
				jejnt.thpkm(writer, (chlua.twuac)value);
			}
			else if (value.GetType() == typeof(chlua.bjxbj))
			{
				mxfxb.rcoqy(writer, (chlua.bjxbj)value);
			}
			else if (value.GetType() == typeof(chlua.kbqve))
			{
				ljqjr.cmeti(writer, (chlua.kbqve)value);
			}
			else if (value.GetType() == typeof(chlua.caqkj))
			{
				htdlh.hrldw(writer, (chlua.caqkj)value);
			}
			else if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
			{
				// This is the one branch keyed on a type from the Rebex.Exchange namespace rather
				// than chlua. It is matched the same way, by exact type, and its helper receives
				// that enum type directly.
				dyhch.nderf(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
			}
			else if (value.GetType() == typeof(chlua.gzzly))
			{
				kohos.iskwr(writer, (chlua.gzzly)value);
			}
			else if (value.GetType() == typeof(chlua.lqdwx))
			{
				qikkn.zuqoh(writer, (chlua.lqdwx)value);
			}
			else if (value.GetType() == typeof(chlua.kojvf))
			{
				kpgux.lhhqa(writer, (chlua.kojvf)value);
			}
			else if (value.GetType() == typeof(chlua.lzbsy))
			{
				nayzg.edzcj(writer, (chlua.lzbsy)value);
			}
			else if (value.GetType() == typeof(chlua.pgmvr))
			{
				xfwis.wnmnz(writer, (chlua.pgmvr)value);
			}
			else if (value.GetType() == typeof(chlua.aajvj))
			{
				ukona.cyctz(writer, (chlua.aajvj)value);
			}
			else if (value.GetType() == typeof(chlua.ywojg))
			{
				vvfsz.btltb(writer, (chlua.ywojg)value);
			}
			else if (value.GetType() == typeof(chlua.sfkqz))
			{
				mkbsh.vsood(writer, (chlua.sfkqz)value);
			}
			else if (value.GetType() == typeof(chlua.cijtq))
			{
				hlwae.fbcqw(writer, (chlua.cijtq)value);
			}
			else if (value.GetType() == typeof(chlua.ipsuz))
			{
				nbuvh.efhuk(writer, (chlua.ipsuz)value);
			}
			else if (value.GetType() == typeof(chlua.jnlde))
			{
				ikpls.kmilp(writer, (chlua.jnlde)value);
			}
			else if (value.GetType() == typeof(chlua.olcec))
			{
				tsktm.qsmci(writer, (chlua.olcec)value);
			}
			else if (value.GetType() == typeof(chlua.yijjk))
			{
				// Supporting another enum type means adding one more else-if with its own test,
				// cast and helper call. A type left out falls through the whole chain, and nothing
				// is written for it.
				jhzxw.xxbmv(writer, (chlua.yijjk)value);
			}
			else if (value.GetType() == typeof(chlua.qxwwf))
			{
				bxuyk.ydbsp(writer, (chlua.qxwwf)value);
			}
			else if (value.GetType() == typeof(chlua.emkbd))
			{
				ilirw.fzsmp(writer, (chlua.emkbd)value);
			}
			else if (value.GetType() == typeof(chlua.swygv))
			{
				atfel.tznbm(writer, (chlua.swygv)value);
			}
			else if (value.GetType() == typeof(chlua.wpswv))
			{
				rmkjy.uuklw(writer, (chlua.wpswv)value);
			}
			else if (value.GetType() == typeof(chlua.qxekk))
			{
				rtxol.ekhos(writer, (chlua.qxekk)value);
			}
			else if (value.GetType() == typeof(chlua.nfacg))
			{
				hmlho.chonh(writer, (chlua.nfacg)value);
			}
			else if (value.GetType() == typeof(chlua.thedu))
			{
				ohpwb.wgthn(writer, (chlua.thedu)value);
			}
			else if (value.GetType() == typeof(chlua.vrwfx))
			{
				egvhh.wvcsw(writer, (chlua.vrwfx)value);
			}
			else if (value.GetType() == typeof(chlua.aoewx))
			{
				ntqww.otutk(writer, (chlua.aoewx)value);
			}
			else if (value.GetType() == typeof(chlua.uopml))
			{
				mzxvj.vhoym(writer, (chlua.uopml)value);
			}
			else if (value.GetType() == typeof(chlua.fyeum))
			{
				ycgmm.qbimi(writer, (chlua.fyeum)value);
			}
			else if (value.GetType() == typeof(chlua.lhrkm))
			{
				aavak.rohcu(writer, (chlua.lhrkm)value);
			}
			else if (value.GetType() == typeof(chlua.gxmrj))
			{
				fsogx.mvmob(writer, (chlua.gxmrj)value);
			}
			else if (value.GetType() == typeof(chlua.dnimx))
			{
				tzfeb.zwogl(writer, (chlua.dnimx)value);
			}
			else if (value.GetType() == typeof(chlua.zhdvg))
			{
				bmzth.rswcq(writer, (chlua.zhdvg)value);
			}
			else if (value.GetType() == typeof(chlua.lkebi))
			{
				nvztn.qfpkj(writer, (chlua.lkebi)value);
			}
			else if (value.GetType() == typeof(chlua.mtroi))
			{
				// WriteEnum neither flushes nor closes the writer and adds no element or attribute
				// of its own. Any enclosing markup around the output therefore comes from the
				// caller or the helper, not from here.
				parng.tkzvj(writer, (chlua.mtroi)value);
			}
			else if (value.GetType() == typeof(chlua.pdwhh))
			{
				veptf.oefoo(writer, (chlua.pdwhh)value);
			}
			else if (value.GetType() == typeof(chlua.rzeqi))
			{
				kwbvl.enovp(writer, (chlua.rzeqi)value);
			}
			else if (value.GetType() == typeof(chlua.jbfhe))
			{
				bjhtg.qmupc(writer, (chlua.jbfhe)value);
			}
			else if (value.GetType() == typeof(chlua.trrgm))
			{
				tmunb.aggzb(writer, (chlua.trrgm)value);
			}
			else if (value.GetType() == typeof(chlua.vdlsg))
			{
				fwpeh.ifbxm(writer, (chlua.vdlsg)value);
			}
			else if (value.GetType() == typeof(chlua.mrxup))
			{
				iufps.kscty(writer, (chlua.mrxup)value);
			}
			else if (value.GetType() == typeof(chlua.edtmy))
			{
				aigzz.gaagr(writer, (chlua.edtmy)value);
			}
			else if (value.GetType() == typeof(chlua.ofyhw))
			{
				dnptd.hwecg(writer, (chlua.ofyhw)value);
			}
			else if (value.GetType() == typeof(chlua.bqled))
			{
				xllvd.izxsh(writer, (chlua.bqled)value);
			}
			else if (value.GetType() == typeof(chlua.wsyff))
			{
				bjnhp.srwbb(writer, (chlua.wsyff)value);
			}
			else if (value.GetType() == typeof(chlua.axggr))
			{
				irpcs.naham(writer, (chlua.axggr)value);
			}
			else if (value.GetType() == typeof(chlua.uiyta))
			{
				utsav.riomz(writer, (chlua.uiyta)value);
			}
			else if (value.GetType() == typeof(chlua.mxmcd))
			{
				frean.mflxs(writer, (chlua.mxmcd)value);
			}
			else if (value.GetType() == typeof(chlua.kiegs))
			{
				uoryi.xczgg(writer, (chlua.kiegs)value);
			}
			else if (value.GetType() == typeof(chlua.kychq))
			{
				wgczf.ggkbg(writer, (chlua.kychq)value);
			}
			else if (value.GetType() == typeof(chlua.eqjre))
			{
				nnwee.svumy(writer, (chlua.eqjre)value);
			}
			else if (value.GetType() == typeof(chlua.ilndg))
			{
				cwjjz.jxhsu(writer, (chlua.ilndg)value);
			}
			else if (value.GetType() == typeof(chlua.jikmc))
			{
				// Type equality compares Type objects, not names, so two enums with the same
				// simple name in different namespaces or assemblies are still told apart.
				pknzr.woqas(writer, (chlua.jikmc)value);
			}
			else if (value.GetType() == typeof(chlua.nnwur))
			{
				knzks.xvqbu(writer, (chlua.nnwur)value);
			}
			else if (value.GetType() == typeof(chlua.yqfdv))
			{
				tqtze.oaqcc(writer, (chlua.yqfdv)value);
			}
			else if (value.GetType() == typeof(chlua.lwotz))
			{
				jgwuv.helfl(writer, (chlua.lwotz)value);
			}
			else if (value.GetType() == typeof(chlua.htmug))
			{
				djjfr.kvjpq(writer, (chlua.htmug)value);
			}
			else if (value.GetType() == typeof(chlua.pupch))
			{
				cvegj.pygku(writer, (chlua.pupch)value);
			}
			else if (value.GetType() == typeof(chlua.qvzwr))
			{
				debfe.bvnjw(writer, (chlua.qvzwr)value);
			}
			else if (value.GetType() == typeof(chlua.lwywo))
			{
				udiom.vsula(writer, (chlua.lwywo)value);
			}
			else if (value.GetType() == typeof(chlua.lylbh))
			{
				cyaak.pqndd(writer, (chlua.lylbh)value);
			}
			else if (value.GetType() == typeof(chlua.npynp))
			{
				pzggi.wmyhg(writer, (chlua.npynp)value);
			}
			else if (value.GetType() == typeof(chlua.ceunc))
			{
				// An exception thrown by a helper is not caught here and reaches the caller of
				// WriteEnum unchanged.
				dxyrl.ldhft(writer, (chlua.ceunc)value);
			}
			else if (value.GetType() == typeof(chlua.pghww))
			{
				rnzkj.nbqif(writer, (chlua.pghww)value);
			}
			else if (value.GetType() == typeof(chlua.zcccq))
			{
				irgeo.bdzhr(writer, (chlua.zcccq)value);
			}
			else if (value.GetType() == typeof(chlua.hucqt))
			{
				dylvj.nzgze(writer, (chlua.hucqt)value);
			}
			else if (value.GetType() == typeof(chlua.igbxs))
			{
				uyjwx.disbz(writer, (chlua.igbxs)value);
			}
			else if (value.GetType() == typeof(chlua.eonos))
			{
				qhpcw.umxts(writer, (chlua.eonos)value);
			}
			else if (value.GetType() == typeof(chlua.jtzeo))
			{
				pntrr.qbypj(writer, (chlua.jtzeo)value);
			}
			else if (value.GetType() == typeof(chlua.eaiwa))
			{
				upzuj.dbgqs(writer, (chlua.eaiwa)value);
			}
			else if (value.GetType() == typeof(chlua.psfxl))
			{
				lpjxb.ebrdu(writer, (chlua.psfxl)value);
			}
			else if (value.GetType() == typeof(chlua.bjcho))
			{
				fotph.tkdmg(writer, (chlua.bjcho)value);
			}
			else if (value.GetType() == typeof(chlua.agetc))
			{
				vorhe.kgmhk(writer, (chlua.agetc)value);
			}
			else if (value.GetType() == typeof(chlua.tmlsu))
			{
				srgev.lfqiq(writer, (chlua.tmlsu)value);
			}
			else if (value.GetType() == typeof(chlua.bfljn))
			{
				jrdgb.ujpmx(writer, (chlua.bfljn)value);
			}
			else if (value.GetType() == typeof(chlua.wzlrl))
			{
				ivmeg.vdyhe(writer, (chlua.wzlrl)value);
			}
			else if (value.GetType() == typeof(chlua.cahvp))
			{
				icbrv.hoxie(writer, (chlua.cahvp)value);
			}
			else if (value.GetType() == typeof(chlua.vhjhl))
			{
				// The test looks at the value's type and not its numeric content. A zero or
				// default value of any listed type therefore still selects that type's helper and
				// is written like any other member.
				xbwlo.wyzsd(writer, (chlua.vhjhl)value);
			}
			else if (value.GetType() == typeof(chlua.tottn))
			{
				dbrrz.ucadd(writer, (chlua.tottn)value);
			}
			else if (value.GetType() == typeof(chlua.qlyro))
			{
				smyiz.qiari(writer, (chlua.qlyro)value);
			}
			else if (value.GetType() == typeof(chlua.eovmi))
			{
				oqpyl.ecpha(writer, (chlua.eovmi)value);
			}
			else if (value.GetType() == typeof(chlua.ouhml))
			{
				rmbln.ceixp(writer, (chlua.ouhml)value);
			}
			else if (value.GetType() == typeof(chlua.jlhfu))
			{
				johsh.piihd(writer, (chlua.jlhfu)value);
			}
			else if (value.GetType() == typeof(chlua.vxtdh))
			{
				gfzln.uxcwf(writer, (chlua.vxtdh)value);
			}
			else if (value.GetType() == typeof(chlua.fpbqv))
			{
				tqqxs.rwbii(writer, (chlua.fpbqv)value);
			}
			else if (value.GetType() == typeof(chlua.oghuk))
			{
				ppelh.aepst(writer, (chlua.oghuk)value);
			}
			else if (value.GetType() == typeof(chlua.xfycb))
			{
				rqbpe.moygb(writer, (chlua.xfycb)value);
			}
			else if (value.GetType() == typeof(chlua.freje))
			{
				bsiyf.phgdc(writer, (chlua.freje)value);
			}
			else if (value.GetType() == typeof(chlua.pekyt))
			{
				wiibl.ynwhi(writer, (chlua.pekyt)value);
			}
			else if (value.GetType() == typeof(chlua.shksb))
			{
				qjtus.kchkv(writer, (chlua.shksb)value);
			}
			else if (value.GetType() == typeof(chlua.qrkrp))
			{
				tgdql.yppgz(writer, (chlua.qrkrp)value);
			}
			else if (value.GetType() == typeof(chlua.qjyny))
			{
				edlxk.ymazg(writer, (chlua.qjyny)value);
			}
			else if (value.GetType() == typeof(chlua.voxxv))
			{
				// The cast gives each call its concrete enum type as the argument, rather than the
				// boxed System.Enum the method received.
				yjogc.mcdbk(writer, (chlua.voxxv)value);
			}
			else if (value.GetType() == typeof(chlua.ovtec))
			{
				pbxfv.vcpxr(writer, (chlua.ovtec)value);
			}
			else if (value.GetType() == typeof(chlua.hfkxy))
			{
				pzpvy.ibkex(writer, (chlua.hfkxy)value);
			}
			else if (value.GetType() == typeof(chlua.plfrw))
			{
				hdhzb.wxlwg(writer, (chlua.plfrw)value);
			}
			else if (value.GetType() == typeof(chlua.iyxpm))
			{
				oyrvd.gweph(writer, (chlua.iyxpm)value);
			}
			else if (value.GetType() == typeof(chlua.iotxe))
			{
				zwwiq.jusus(writer, (chlua.iotxe)value);
			}
			else if (value.GetType() == typeof(chlua.zwjqg))
			{
				wojlh.asewk(writer, (chlua.zwjqg)value);
			}
			else if (value.GetType() == typeof(chlua.svquf))
			{
				yvwnf.xymzx(writer, (chlua.svquf)value);
			}
			else if (value.GetType() == typeof(chlua.vurcf))
			{
				hidtk.bjahb(writer, (chlua.vurcf)value);
			}
			else if (value.GetType() == typeof(chlua.ksffw))
			{
				shugi.mffql(writer, (chlua.ksffw)value);
			}
			else if (value.GetType() == typeof(chlua.tnyyp))
			{
				// Unboxing copies the enum value, so nothing the helper does can alter the boxed
				// value the caller passed in.
				pgekc.jwklz(writer, (chlua.tnyyp)value);
			}
			else if (value.GetType() == typeof(chlua.giifk))
			{
				kimha.gqbuu(writer, (chlua.giifk)value);
			}
			else if (value.GetType() == typeof(chlua.vyqfa))
			{
				rsoye.oldee(writer, (chlua.vyqfa)value);
			}
			else if (value.GetType() == typeof(chlua.bfiso))
			{
				yukum.keker(writer, (chlua.bfiso)value);
			}
			else if (value.GetType() == typeof(chlua.thpke))
			{
				irlow.ihmpb(writer, (chlua.thpke)value);
			}
			else if (value.GetType() == typeof(chlua.pflmj))
			{
				blzbn.abnal(writer, (chlua.pflmj)value);
			}
			else if (value.GetType() == typeof(chlua.cssbf))
			{
				kpoch.efwps(writer, (chlua.cssbf)value);
			}
			else if (value.GetType() == typeof(chlua.xuitb))
			{
				hxayz.kswph(writer, (chlua.xuitb)value);
			}
			else if (value.GetType() == typeof(chlua.mkqom))
			{
				qqtts.sozmi(writer, (chlua.mkqom)value);
			}
			else if (value.GetType() == typeof(chlua.epkna))
			{
				qlarp.mjcao(writer, (chlua.epkna)value);
			}
			else if (value.GetType() == typeof(chlua.fdyab))
			{
				// This is the last test. A value whose type matched none of the 128 branches
				// reaches the end of the method, which returns without writing and without
				// reporting anything, so an unsupported enum produces no XML rather than an error.
				gtqdn.jsngq(writer, (chlua.fdyab)value);
			}
		}
	}
}
