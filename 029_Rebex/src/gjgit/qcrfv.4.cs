/*
 * Two helper classes nested in qcrfv build a value one step at a time. jgxpl works out each next
 * value from the value built so far, and jcmxs pairs the value built so far with that new value.
 * Each pair is a generic wrapper whose first type argument is the previous stage's type, so
 * members such as wmutf, uotdc, kehmh and bnnsw are walked in long chains to reach values stored
 * many stages earlier. The main chain starts from a kjxrf and runs through yyocz, muebr, iesrr and
 * lguyu to gndju, and jcmxs also builds a second chain from a kjxrf and cozgd pair. jgxpl reads
 * its fields ugmpa and zazbs, so both must be set before its methods run.
 */
namespace gjgit
{
  using System;
  using System.Linq;

  partial class qcrfv : rcgbz
  {
    private sealed partial class jcmxs
    {
      /// <summary>
      /// Adds the cozgd from yyocz to the stage that holds the htzma from zrfyt, and the result is
      /// what muebr takes as input.
      /// </summary>
      internal dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd> pshul(imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma> p0, cozgd p1) => new dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>(p0, p1);
      /// <summary>
      /// Adds the htzma from muebr, and iesrr then works out its next value from this stage itself
      /// instead of taking it as an argument.
      /// </summary>
      internal ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma> djxrz(dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd> p0, htzma p1) => new ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>(p0, p1);
      /// <summary>
      /// The ixomp comes from calling jynwv on the ejvjx value reached back through the nesting,
      /// with the luyeq and mmwsu methods of wwydq as the two delegates. The ?? assignments create
      /// each delegate only on first use and store it in ypobl or eibao, so later calls reuse the
      /// same instances.
      /// </summary>
      internal hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp> iesrr(ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma> p0) => new hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp>(p0, p0.gqoui.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.eiaco.ejvjx.jynwv<ixomp>(ypobl ?? (ypobl = wwydq.luyeq), eibao ?? (eibao = wwydq.mmwsu)));
      /// <summary>
      /// Projection that iesrr hands to jynwv: it reads vceww from the azbox member of the cdjdm it
      /// is given.
      /// </summary>
      internal ixomp luyeq(cdjdm p0) => p0.azbox.vceww;
      /// <summary>
      /// Parameterless delegate for jynwv that ignores all state and returns ixomp.mopvq.
      /// </summary>
      internal ixomp mmwsu() => ixomp.mopvq;
      /// <summary>
      /// Start of the second chain: pairs a kjxrf with a cozgd, and fqgpd, glgov, izvca and uxljn
      /// then add an mnrgb, a zywmx, an oeaoq and an ipwmq in that order, each taking the previous
      /// result as p0.
      /// </summary>
      internal adpte<kjxrf, cozgd> vbotk(kjxrf p0, cozgd p1) => new adpte<kjxrf, cozgd>(p0, p1);
      internal godoo<adpte<kjxrf, cozgd>, mnrgb> fqgpd(adpte<kjxrf, cozgd> p0, mnrgb p1) => new godoo<adpte<kjxrf, cozgd>, mnrgb>(p0, p1);
      internal dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx> glgov(godoo<adpte<kjxrf, cozgd>, mnrgb> p0, zywmx p1) => new dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>(p0, p1);
      internal iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq> izvca(dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx> p0, oeaoq p1) => new iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>(p0, p1);
      internal szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq> uxljn(iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq> p0, ipwmq p1) => new szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>(p0, p1);
      /// <summary>
      /// Keeps the skkvl items of pkfkf.yqbxj.hyobb that zxtvg selects for dvrvz.witgt.
      /// SingleOrDefault gives skkvl's default value when nothing matches and throws
      /// InvalidOperationException when more than one item matches.
      /// </summary>
      internal nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl> srqnu(szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq> p0) => new nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>(p0, p0.pkfkf.yqbxj.hyobb.zxtvg(dvrvz.witgt).SingleOrDefault());
      /// <summary>
      /// Same source as srqnu but filtered with dvrvz.rgntk, and Single needs exactly one match, so
      /// zero or several matches throw InvalidOperationException. The match is converted with
      /// updbg&lt;jebjx&gt; before it is paired.
      /// </summary>
      internal zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx> cwpzq(nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl> p0) => new zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>(p0, p0.yfycg.pkfkf.yqbxj.hyobb.zxtvg(dvrvz.rgntk).Single().updbg<jebjx>());
      /// <summary>
      /// Passes xwejt, reached through ltfip and yfycg, together with the jebjx in yztuo to gsxpb
      /// to get the next mnrgb.
      /// </summary>
      internal ovpwz<mnrgb> cveht(zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx> p0) => gsxpb(p0.ltfip.yfycg.xwejt, p0.yztuo);
      internal yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb> rydnl(zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx> p0, mnrgb p1) => new yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>(p0, p1);
      /// <summary>
      /// Works like cveht one level deeper: it reaches through vwdhw and hands xwejt plus the cbzab
      /// value to vifla.
      /// </summary>
      internal ovpwz<mnrgb> ankji(yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb> p0) => vifla(p0.vwdhw.ltfip.yfycg.xwejt, p0.vwdhw.ltfip.cbzab);
      internal zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb> nrura(yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb> p0, mnrgb p1) => new zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>(p0, p1);
      /// <summary>
      /// Adds an ixpql&lt;yvxrx&gt;, and oztvb expects this stage to be wrapped again by fryzn with
      /// a skkvl[] and by jbgci with a HashingAlgorithmId.
      /// </summary>
      internal yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>> ypegr(zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb> p0, ixpql<yvxrx> p1) => new yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>(p0, p1);
      /// <summary>
      /// Adds a zywmx after the HashingAlgorithmId, and kvgys and nuoii then add another zywmx and
      /// a cozgd to finish the second chain.
      /// </summary>
      internal llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx> oztvb(jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId> p0, zywmx p1) => new llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>(p0, p1);
      internal omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx> kvgys(llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx> p0, zywmx p1) => new omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx>(p0, p1);
      internal mkmjq<omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx>, cozgd> nuoii(omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx> p0, cozgd p1) => new mkmjq<omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx>, cozgd>(p0, p1);
      /// <summary>
      /// Explicit cast of mnrgb.npvfy to ovpwz&lt;mnrgb&gt;, and ergtm returns the same value.
      /// </summary>
      internal ovpwz<mnrgb> vtyyn() => (ovpwz<mnrgb>)mnrgb.npvfy;
      /// <summary>
      /// Pairs two mnrgb values, and lcxzs then drops that pair and keeps only its oeaoq argument.
      /// </summary>
      internal wdyip<mnrgb, mnrgb> eggfg(mnrgb p0, mnrgb p1) => new wdyip<mnrgb, mnrgb>(p0, p1);
      internal oeaoq lcxzs(wdyip<mnrgb, mnrgb> p0, oeaoq p1) => p1;
      /// <summary>
      /// True only when ydhfi matches none of three values: a ushort form of 51, dvrvz.ftmma or
      /// dvrvz.fwuxa. For example, a ydhfi whose ushort value is 51 gives false without the other
      /// two checks running.
      /// </summary>
      internal bool mqypf(skkvl p0) => (ushort)p0.ydhfi != 51 && p0.ydhfi != dvrvz.ftmma && p0.ydhfi != dvrvz.fwuxa;
      /// <summary>
      /// Reads the hgiwk flag of the gpuim it is given.
      /// </summary>
      internal bool rfhma(gpuim p0) => p0.hgiwk;
      internal void ehmqv()
      {
      }
      /// <summary>
      /// sdlie returns the sorjq member of the empke, and htnop and ixgff below both return its
      /// iruuh member.
      /// </summary>
      internal htzma sdlie(empke p0) => p0.sorjq;
      internal ovpwz<mnrgb> ergtm() => (ovpwz<mnrgb>)mnrgb.npvfy;
      internal mvuxu htnop(empke p0) => p0.iruuh;
      internal mvuxu ixgff(empke p0) => p0.iruuh;
    }
    private sealed partial class jgxpl
    {
      /// <summary>
      /// The gpuim that mvrrt, rfpqy, cmels and yyocz pass on to the calls they make.
      /// </summary>
      public gpuim ugmpa;
      /// <summary>
      /// The qcrfv that every method except mvrrt and rfpqy calls instance members on, so if it is
      /// null those calls throw NullReferenceException.
      /// </summary>
      public qcrfv zazbs;
      /// <summary>
      /// First step of the main chain: ignores the kjxrf and gets the mnrgb from ugmpa alone
      /// through the static tdddy.
      /// </summary>
      internal ovpwz<mnrgb> mvrrt(kjxrf p0) => qcrfv.tdddy(ugmpa);
      /// <summary>
      /// Takes the last zywmx that gkiye yields and wraps it with ncavr.ppjrd, and Last throws
      /// InvalidOperationException if that sequence is empty.
      /// </summary>
      internal ovpwz<zywmx> yndrm(lmgrz<kjxrf, mnrgb> p0) => ncavr.ppjrd<zywmx>(zazbs.gkiye<zywmx>().Last());
      /// <summary>
      /// Uses First on the same gkiye sequence, so for items [a, b, c] the stage holds c from yndrm
      /// and then a from this method; an empty sequence throws here too.
      /// </summary>
      internal ovpwz<zywmx> mbnbi(egazq<lmgrz<kjxrf, mnrgb>, zywmx> p0) => ncavr.ppjrd<zywmx>(zazbs.gkiye<zywmx>().First());
      /// <summary>
      /// Passes ugmpa and the yzxlg value reached through qpaxg to the static xbbll.
      /// </summary>
      internal ovpwz<oeaoq> rfpqy(nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx> p0) => qcrfv.xbbll(ugmpa, p0.qpaxg.yzxlg);
      /// <summary>
      /// Passes the same yzxlg, now one level deeper behind yqbxj, together with ugmpa to the
      /// instance method ngnqc to get the vaytt.
      /// </summary>
      internal ovpwz<qcrfv.vaytt> cmels(iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq> p0) => zazbs.ngnqc(ugmpa, p0.yqbxj.qpaxg.yzxlg);
      /// <summary>
      /// Calls edjum with xctdh from the eiaco stage and udcmu from hzkxd, and both are reached
      /// through bnnsw, the stage before the last mnrgb was added.
      /// </summary>
      internal ovpwz<mnrgb> azppo(qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb> p0) => zazbs.edjum(p0.bnnsw.eiaco.xctdh, p0.bnnsw.hzkxd.udcmu);
      /// <summary>
      /// Passes the ejvjx value from the eiaco stage and the jebjx held in bihkx to ctgow.
      /// </summary>
      internal ovpwz<mnrgb> mzhja(lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx> p0) => zazbs.ctgow(p0.vgrbl.lcayf.bnnsw.eiaco.ejvjx, p0.bihkx);
      /// <summary>
      /// mnozt needs only xctdh, reached through ojsca, vgrbl, lcayf, bnnsw and eiaco.
      /// </summary>
      internal ovpwz<mnrgb> qfyvr(dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb> p0) => zazbs.mnozt(p0.ojsca.vgrbl.lcayf.bnnsw.eiaco.xctdh);
      /// <summary>
      /// Gets the ydsum from the udcmu value alone through bmysl.
      /// </summary>
      internal ovpwz<ydsum> dwzac(pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb> p0) => zazbs.bmysl(p0.zdomm.ojsca.vgrbl.lcayf.bnnsw.hzkxd.udcmu);
      /// <summary>
      /// Passes the ydsum just stored in egsau to tbfbh.
      /// </summary>
      internal ovpwz<mnrgb> yjwvl(epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum> p0) => zazbs.tbfbh(p0.egsau);
      /// <summary>
      /// Builds the next stage here: the hjcnw is the pthjl member of what sqndw returns for
      /// zazbs.ccpdm&lt;lpaou&gt;(), and it does not depend on the contents of p0.
      /// </summary>
      internal nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw> pssut(qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb> p0) => new nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>(p0, zazbs.ccpdm<lpaou>().sqndw().pthjl);
      /// <summary>
      /// Calls owqlb with the eiaco stage and the hjcnw just stored in uuwwf.
      /// </summary>
      internal ovpwz<htzma> zrfyt(nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw> p0) => zazbs.owqlb(p0.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.eiaco, p0.uuwwf);
      /// <summary>
      /// Ignores the stage and asks zazbs for a cozgd based on ugmpa.
      /// </summary>
      internal ovpwz<cozgd> yyocz(imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma> p0) => zazbs.xgjyi(ugmpa);
      /// <summary>
      /// Calls icpnv with the htzma in sneic, plus the ejvjx and udcmu values reached through the
      /// nesting under wmutf.
      /// </summary>
      internal ovpwz<htzma> muebr(dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd> p0) => zazbs.icpnv(p0.wmutf.sneic, p0.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.eiaco.ejvjx, p0.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.hzkxd.udcmu);
      /// <summary>
      /// Builds the next stage here: qzdko gets the eiaco stage, the tvthz value reached through
      /// hzkxd, yqbxj, qpaxg and djcza, the ixomp from iesrr held in ffvte, and udcmu.
      /// </summary>
      internal jjwrw<hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp>, mnrgb> lguyu(hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp> p0) => new jjwrw<hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp>, mnrgb>(p0, zazbs.qzdko(p0.wfwaq.gqoui.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.eiaco, p0.wfwaq.gqoui.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.hzkxd.yqbxj.qpaxg.djcza.tvthz, p0.ffvte, p0.wfwaq.gqoui.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.hzkxd.udcmu));
      /// <summary>
      /// fnhss gets the same tvthz, ixomp and udcmu values that lguyu passed to qzdko, read back
      /// through eeqmx, but not the eiaco stage.
      /// </summary>
      internal ovpwz<mnrgb> gndju(jjwrw<hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>, qcrfv.vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp>, mnrgb> p0) => zazbs.fnhss(p0.eeqmx.wfwaq.gqoui.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.hzkxd.yqbxj.qpaxg.djcza.tvthz, p0.eeqmx.ffvte, p0.eeqmx.wfwaq.gqoui.wmutf.uotdc.kehmh.zonvs.fnqkk.zdomm.ojsca.vgrbl.lcayf.bnnsw.hzkxd.udcmu);
    }
  }
}
