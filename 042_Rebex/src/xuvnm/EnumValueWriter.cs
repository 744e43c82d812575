/*
 * Writes a boxed enumeration value to an XmlWriter by finding its exact runtime type and passing
 * the value, cast back to that enum type, to the one static writer method paired with that type.
 * WriteValue is the only entry point. It keeps no state and passes the caller's writer through
 * unchanged, so whatever the chosen method emits lands at the writer's current position. Dispatch
 * is a linear chain of 128 type tests that stops at the first match. A type with no branch falls
 * off the end without writing anything or raising an error.
 */
using System;
using System.Xml;

namespace xuvnm
{
/// <summary>
/// Holds only the dispatch method and has no fields or instance members. Nothing needs to be
/// constructed or initialised before WriteValue is called, and concurrent calls share no state in
/// this class.
/// </summary>
internal class EnumValueWriter
{
/// <summary>
/// Both arguments are used as given. A null value fails at the first GetType call with a
/// NullReferenceException, before anything is written. The writer is only forwarded, so a null
/// writer reaches the chosen callee unchecked. The method returns void and reports no outcome, so
/// callers cannot tell a written value from an unmatched type that was skipped.
/// </summary>
public static void WriteValue (System.Xml.XmlWriter writer, System.Enum value)
{
// Each test compares Type objects for equality, so only the exact enum type matches, and enums
// cannot be subclassed, so no derived type is missed. The check proves the boxed value is exactly
// that type, so the unboxing cast that follows cannot throw. The return ends the scan, so the
// first branch whose type equals the runtime type is the only one that runs. Example: a vlbdq
// value fails here and on the next test, matches on the third, is written by hcntw.iiyri and
// returns after three comparisons.
if (value.GetType () == typeof (hsdsi)) { wkcbr.nmfjz (writer, (hsdsi)(object)value); return; }
// Casting to object and then to the enum unboxes the stored value into the concrete type the
// paired method takes. The call is bound at compile time, so each branch names its target directly
// with no reflection.
if (value.GetType () == typeof (bzvnk)) { vyusx.lmmck (writer, (bzvnk)(object)value); return; }
if (value.GetType () == typeof (vlbdq)) { hcntw.iiyri (writer, (vlbdq)(object)value); return; }
if (value.GetType () == typeof (mzmmr)) { ljfpf.olkfk (writer, (mzmmr)(object)value); return; }
if (value.GetType () == typeof (bxbwd)) { jcnsg.sifnq (writer, (bxbwd)(object)value); return; }
if (value.GetType () == typeof (zkqes)) { vrhzi.qbjwm (writer, (zkqes)(object)value); return; }
if (value.GetType () == typeof (vegfu)) { cpnak.jpbxn (writer, (vegfu)(object)value); return; }
if (value.GetType () == typeof (bpqku)) { nwbsq.fxkgr (writer, (bpqku)(object)value); return; }
if (value.GetType () == typeof (ikfui)) { plpvq.ohunj (writer, (ikfui)(object)value); return; }
if (value.GetType () == typeof (pmfjr)) { mngeq.bgyby (writer, (pmfjr)(object)value); return; }
if (value.GetType () == typeof (prkvh)) { noxqb.cjfww (writer, (prkvh)(object)value); return; }
if (value.GetType () == typeof (vorfk)) { lxfbj.qkejf (writer, (vorfk)(object)value); return; }
if (value.GetType () == typeof (degsf)) { uifpi.mjpar (writer, (degsf)(object)value); return; }
if (value.GetType () == typeof (tilwz)) { sbiun.kmnov (writer, (tilwz)(object)value); return; }
if (value.GetType () == typeof (huvle)) { qluhh.dblqi (writer, (huvle)(object)value); return; }
if (value.GetType () == typeof (xwjrk)) { tlbqo.ibnim (writer, (xwjrk)(object)value); return; }
if (value.GetType () == typeof (cwdge)) { faerg.ltjvv (writer, (cwdge)(object)value); return; }
if (value.GetType () == typeof (jzxdn)) { vicss.pygmq (writer, (jzxdn)(object)value); return; }
if (value.GetType () == typeof (vmtgn)) { eplca.txbdq (writer, (vmtgn)(object)value); return; }
// This branch differs only in naming its enum with a full namespace. It matches the same way, by
// exact Type equality against the runtime type of the value.
if (value.GetType () == typeof (Rebex.Exchange.SensitivityChoicesType)) { clyxc.zsavd (writer, (Rebex.Exchange.SensitivityChoicesType)(object)value); return; }
if (value.GetType () == typeof (ahdoe)) { idshi.zhzgi (writer, (ahdoe)(object)value); return; }
if (value.GetType () == typeof (emyub)) { qtech.jyxye (writer, (emyub)(object)value); return; }
if (value.GetType () == typeof (msyxy)) { vaxwa.daxko (writer, (msyxy)(object)value); return; }
if (value.GetType () == typeof (dxehd)) { boqbk.dzbdm (writer, (dxehd)(object)value); return; }
if (value.GetType () == typeof (qcxus)) { nebwu.mibqo (writer, (qcxus)(object)value); return; }
if (value.GetType () == typeof (tepqx)) { nslhq.yckli (writer, (tepqx)(object)value); return; }
if (value.GetType () == typeof (srcrh)) { ywzpc.vsbhz (writer, (srcrh)(object)value); return; }
if (value.GetType () == typeof (xglwf)) { nvwpi.pgprl (writer, (xglwf)(object)value); return; }
if (value.GetType () == typeof (ncxia)) { mgemt.impgr (writer, (ncxia)(object)value); return; }
if (value.GetType () == typeof (levrl)) { odihy.gvhld (writer, (levrl)(object)value); return; }
if (value.GetType () == typeof (ikrgi)) { letkt.hzcqs (writer, (ikrgi)(object)value); return; }
if (value.GetType () == typeof (dcnkd)) { spqge.qnems (writer, (dcnkd)(object)value); return; }
if (value.GetType () == typeof (trpiy)) { ngmhi.innhq (writer, (trpiy)(object)value); return; }
if (value.GetType () == typeof (nokva)) { hanok.bnzyq (writer, (nokva)(object)value); return; }
// Every branch keeps the same shape: test, cast, call, then return. Leaving out a return would not
// write twice unless the same type appeared again further down, but it would run every remaining
// comparison.
if (value.GetType () == typeof (oofbu)) { asvjj.tjzaw (writer, (oofbu)(object)value); return; }
if (value.GetType () == typeof (epcff)) { anjpw.ecpov (writer, (epcff)(object)value); return; }
if (value.GetType () == typeof (ipxnj)) { gvzja.rjexo (writer, (ipxnj)(object)value); return; }
if (value.GetType () == typeof (lugfe)) { vatmu.ibwyv (writer, (lugfe)(object)value); return; }
if (value.GetType () == typeof (tywwu)) { xgkjz.yrnzg (writer, (tywwu)(object)value); return; }
if (value.GetType () == typeof (oahiu)) { xjgfs.teqoe (writer, (oahiu)(object)value); return; }
if (value.GetType () == typeof (lnrzu)) { rodcz.vkzyo (writer, (lnrzu)(object)value); return; }
if (value.GetType () == typeof (rhekm)) { tqvyu.yonmy (writer, (rhekm)(object)value); return; }
if (value.GetType () == typeof (vcemj)) { pfrqz.fglwd (writer, (vcemj)(object)value); return; }
if (value.GetType () == typeof (mbftx)) { mcrgw.lolgg (writer, (mbftx)(object)value); return; }
if (value.GetType () == typeof (ylcop)) { hddqp.meauy (writer, (ylcop)(object)value); return; }
if (value.GetType () == typeof (iydam)) { ykmov.zaltz (writer, (iydam)(object)value); return; }
if (value.GetType () == typeof (zesht)) { cyjvy.swjul (writer, (zesht)(object)value); return; }
if (value.GetType () == typeof (nrtav)) { aeosi.iuuhf (writer, (nrtav)(object)value); return; }
if (value.GetType () == typeof (vzsmf)) { hbyiw.wtowc (writer, (vzsmf)(object)value); return; }
// Cost grows with position. A value whose type is tested here has already paid for every earlier
// comparison, and each of those calls GetType again on the same boxed value and gets the same Type
// back.
if (value.GetType () == typeof (buhmj)) { gyhta.mrcyt (writer, (buhmj)(object)value); return; }
if (value.GetType () == typeof (rahxr)) { kuhah.rbkox (writer, (rahxr)(object)value); return; }
if (value.GetType () == typeof (gsfmd)) { euluo.hvkdb (writer, (gsfmd)(object)value); return; }
if (value.GetType () == typeof (jmmac)) { okony.gwenx (writer, (jmmac)(object)value); return; }
if (value.GetType () == typeof (iulid)) { quosm.xqydg (writer, (iulid)(object)value); return; }
if (value.GetType () == typeof (jgnkx)) { rdrcd.olmnp (writer, (jgnkx)(object)value); return; }
if (value.GetType () == typeof (zsbet)) { ltohn.zvhow (writer, (zsbet)(object)value); return; }
if (value.GetType () == typeof (gmfit)) { xznte.tcdlq (writer, (gmfit)(object)value); return; }
if (value.GetType () == typeof (fvhuz)) { keoee.flaeg (writer, (fvhuz)(object)value); return; }
if (value.GetType () == typeof (yizfg)) { pqccu.rrbbk (writer, (yizfg)(object)value); return; }
if (value.GetType () == typeof (kjjxu)) { gebgo.ripwo (writer, (kjjxu)(object)value); return; }
if (value.GetType () == typeof (qxjgo)) { kdfsy.wnpaw (writer, (qxjgo)(object)value); return; }
if (value.GetType () == typeof (vpczs)) { dsimt.findy (writer, (vpczs)(object)value); return; }
if (value.GetType () == typeof (yzfzx)) { lmbda.voeki (writer, (yzfzx)(object)value); return; }
if (value.GetType () == typeof (onqsr)) { wfnvi.xcekx (writer, (onqsr)(object)value); return; }
if (value.GetType () == typeof (jicgs)) { frbil.bozss (writer, (jicgs)(object)value); return; }
if (value.GetType () == typeof (whnke)) { cwhce.tlczm (writer, (whnke)(object)value); return; }
if (value.GetType () == typeof (xjilf)) { zpdzg.rkzim (writer, (xjilf)(object)value); return; }
if (value.GetType () == typeof (igvqs)) { rtdth.xvtpd (writer, (igvqs)(object)value); return; }
if (value.GetType () == typeof (ilpwc)) { pvoya.gatev (writer, (ilpwc)(object)value); return; }
// Everything that ends up in the XML, whether an element, an attribute or text and how each member
// is spelled, is decided inside the paired method. This dispatcher adds nothing before or after
// the call and does not flush the writer.
if (value.GetType () == typeof (jejld)) { ubtjn.dztnq (writer, (jejld)(object)value); return; }
if (value.GetType () == typeof (bqljp)) { oacca.dfrah (writer, (bqljp)(object)value); return; }
if (value.GetType () == typeof (fudyn)) { tdajj.lbwzw (writer, (fudyn)(object)value); return; }
if (value.GetType () == typeof (thnzb)) { hplxm.ouosk (writer, (thnzb)(object)value); return; }
if (value.GetType () == typeof (jdfir)) { esfou.juygz (writer, (jdfir)(object)value); return; }
if (value.GetType () == typeof (pctzz)) { hmlmp.kousr (writer, (pctzz)(object)value); return; }
if (value.GetType () == typeof (kxyts)) { dzmmz.mmygs (writer, (kxyts)(object)value); return; }
if (value.GetType () == typeof (vymrk)) { xdsfa.ahbob (writer, (vymrk)(object)value); return; }
if (value.GetType () == typeof (kpltf)) { baovw.hmwpt (writer, (kpltf)(object)value); return; }
if (value.GetType () == typeof (zpoxt)) { dtano.ktald (writer, (zpoxt)(object)value); return; }
if (value.GetType () == typeof (ebosb)) { jcmij.cungk (writer, (ebosb)(object)value); return; }
if (value.GetType () == typeof (hhlkw)) { ageto.snjxi (writer, (hhlkw)(object)value); return; }
if (value.GetType () == typeof (hwjwc)) { rbcjq.apdth (writer, (hwjwc)(object)value); return; }
if (value.GetType () == typeof (fnpcq)) { zwljg.eyayp (writer, (fnpcq)(object)value); return; }
if (value.GetType () == typeof (kowuy)) { mdqah.sipyi (writer, (kowuy)(object)value); return; }
if (value.GetType () == typeof (jjear)) { qvlau.txwhf (writer, (jjear)(object)value); return; }
if (value.GetType () == typeof (growq)) { rbtjt.jcpim (writer, (growq)(object)value); return; }
if (value.GetType () == typeof (xvjbc)) { jhxfi.rmcqc (writer, (xvjbc)(object)value); return; }
if (value.GetType () == typeof (coypo)) { iyign.rtglx (writer, (coypo)(object)value); return; }
if (value.GetType () == typeof (kazdf)) { lkmko.qqunx (writer, (kazdf)(object)value); return; }
// For a type listed once, its place among the branches changes only how many comparisons run
// before the match. The writer method chosen is fixed by the pairing on each line, not by any
// lookup table or attribute.
if (value.GetType () == typeof (ghteo)) { mjkrb.shumk (writer, (ghteo)(object)value); return; }
if (value.GetType () == typeof (yckyj)) { ltlpm.nwmof (writer, (yckyj)(object)value); return; }
if (value.GetType () == typeof (uhcua)) { lhdaa.hiciz (writer, (uhcua)(object)value); return; }
if (value.GetType () == typeof (fdwtz)) { ioxib.ifyga (writer, (fdwtz)(object)value); return; }
if (value.GetType () == typeof (ioiso)) { jpibg.todie (writer, (ioiso)(object)value); return; }
if (value.GetType () == typeof (lvcvx)) { iyrsi.mxymw (writer, (lvcvx)(object)value); return; }
if (value.GetType () == typeof (amygx)) { zpofs.pirku (writer, (amygx)(object)value); return; }
if (value.GetType () == typeof (fkpsz)) { sfmpd.qdyju (writer, (fkpsz)(object)value); return; }
if (value.GetType () == typeof (rrwpx)) { hrfvv.pprmq (writer, (rrwpx)(object)value); return; }
if (value.GetType () == typeof (isnzd)) { msxjm.pwlci (writer, (isnzd)(object)value); return; }
if (value.GetType () == typeof (owpun)) { pgokb.ruhpa (writer, (owpun)(object)value); return; }
if (value.GetType () == typeof (ftjxk)) { zzzaf.jaals (writer, (ftjxk)(object)value); return; }
if (value.GetType () == typeof (grqrj)) { weesc.setco (writer, (grqrj)(object)value); return; }
if (value.GetType () == typeof (egztx)) { bashq.ytvac (writer, (egztx)(object)value); return; }
if (value.GetType () == typeof (etely)) { xbhll.zympv (writer, (etely)(object)value); return; }
if (value.GetType () == typeof (vowmd)) { kgtew.kcyou (writer, (vowmd)(object)value); return; }
if (value.GetType () == typeof (mnswp)) { gierv.mapjl (writer, (mnswp)(object)value); return; }
if (value.GetType () == typeof (jeggv)) { bewkp.yntxg (writer, (jeggv)(object)value); return; }
if (value.GetType () == typeof (okran)) { wfnkt.rwnks (writer, (okran)(object)value); return; }
if (value.GetType () == typeof (pmajj)) { ymlyc.pkhzn (writer, (pmajj)(object)value); return; }
// Any exception thrown by a paired writer method propagates straight to the caller of WriteValue,
// since no branch catches anything. One example is an exception from the XmlWriter when it is in a
// state that cannot accept the output.
if (value.GetType () == typeof (nywby)) { pibqt.urnes (writer, (nywby)(object)value); return; }
if (value.GetType () == typeof (edfjh)) { swsoq.daofo (writer, (edfjh)(object)value); return; }
if (value.GetType () == typeof (suvjb)) { apzda.ejhzs (writer, (suvjb)(object)value); return; }
if (value.GetType () == typeof (utspm)) { oyjfv.rdxan (writer, (utspm)(object)value); return; }
if (value.GetType () == typeof (rlorv)) { ymaiz.xxfwv (writer, (rlorv)(object)value); return; }
if (value.GetType () == typeof (vbfjm)) { fiocc.bqqbl (writer, (vbfjm)(object)value); return; }
if (value.GetType () == typeof (dyvdl)) { cxewz.efdyq (writer, (dyvdl)(object)value); return; }
if (value.GetType () == typeof (fwyrd)) { kmyyv.rzqlj (writer, (fwyrd)(object)value); return; }
if (value.GetType () == typeof (pxywh)) { rggzv.wkuju (writer, (pxywh)(object)value); return; }
if (value.GetType () == typeof (oaobx)) { qkrrb.bjsdl (writer, (oaobx)(object)value); return; }
if (value.GetType () == typeof (odqcp)) { spwpb.myaee (writer, (odqcp)(object)value); return; }
if (value.GetType () == typeof (cbjgm)) { edmvh.tccaa (writer, (cbjgm)(object)value); return; }
if (value.GetType () == typeof (ucujg)) { vxbun.hpdxs (writer, (ucujg)(object)value); return; }
if (value.GetType () == typeof (kuruf)) { eaevd.cegkz (writer, (kuruf)(object)value); return; }
if (value.GetType () == typeof (gnrwk)) { ptnla.pmusc (writer, (gnrwk)(object)value); return; }
if (value.GetType () == typeof (hlwhk)) { jtzor.itsap (writer, (hlwhk)(object)value); return; }
if (value.GetType () == typeof (zyddk)) { whwre.rtrnn (writer, (zyddk)(object)value); return; }
if (value.GetType () == typeof (ulnmi)) { jjexa.ruyed (writer, (ulnmi)(object)value); return; }
// A value of this type is reached only after 127 failed tests, 128 comparisons in all. When even
// this test fails, control leaves the method having written nothing, so a new enum type needs its
// own branch in this chain or its values are silently skipped.
if (value.GetType () == typeof (eyddz)) { ymvqt.nnqfj (writer, (eyddz)(object)value); return; }
}
}
}
