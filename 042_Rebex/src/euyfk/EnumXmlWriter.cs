/*
 * Writes a boxed enum value to an XmlWriter by finding the handler for the value's exact runtime
 * type. It compares that type against a long chain of enum types and calls the matching static
 * writer with the caller's writer and the unboxed value. The method keeps no state of its own. The
 * writer's current position, such as an open element or attribute, is whatever the caller left,
 * and each handler writes into it.
 */
namespace euyfk {
    class EnumXmlWriter {
        /// <summary>
        /// The first matching branch wins, and the method returns without writing anything if no
        /// branch matches. No exception is raised in that case, so a value of an unlisted enum type
        /// is silently dropped. A null val throws NullReferenceException at the first GetType call,
        /// before anything is written. helper is not checked here; it is passed through to the
        /// handler as is.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter helper, System.Enum val) {
			// The test is exact type equality rather than an is check. Enums are sealed, so the
			// two behave the same for real enum values. Passing a value typed only as System.Enum
			// still works, because GetType returns the concrete enum type.
			if (val.GetType() == typeof(khzct))
{
// The cast unboxes the value back to its enum type. It cannot fail, because the type was just
// checked. For example, a boxed khzct value matches on the first comparison and goes straight to
// pebmh.mtlyr.
pebmh.mtlyr(helper, (khzct) val);
}

else if (val.GetType() == typeof(aenyd))
{
// Each branch follows the same pattern: one type test, one unboxing cast and one call to a static
// method on a paired class. To support a new enum type, add another branch like this one with its
// own handler. Without that branch, values of the new type produce no output.
cxhmb.scjec(helper, (aenyd) val);
}

else if (val.GetType() == typeof(vitqe))
{
hzcub.msomm(helper, (vitqe) val);
}

else if (val.GetType() == typeof(eyncv))
{
qbokr.cqwce(helper, (eyncv) val);
}

else if (val.GetType() == typeof(znfnf))
{
lgshv.tvjku(helper, (znfnf) val);
}

else if (val.GetType() == typeof(eoufv))
{
reghd.qnloa(helper, (eoufv) val);
}

else if (val.GetType() == typeof(hfqiy))
{
ofgij.gjhhq(helper, (hfqiy) val);
}

else if (val.GetType() == typeof(ypggl))
{
apula.ugnml(helper, (ypggl) val);
}

else if (val.GetType() == typeof(mydnp))
{
kfpsd.sijlx(helper, (mydnp) val);
}

else if (val.GetType() == typeof(zouvm))
{
// The branches are tested in order. A type that appears further down costs one more GetType call
// and comparison for every branch above it.
ipaml.gpyzu(helper, (zouvm) val);
}

else if (val.GetType() == typeof(cyoif))
{
ltceg.yxzjt(helper, (cyoif) val);
}

else if (val.GetType() == typeof(iifjt))
{
vgaaj.fvxpq(helper, (iifjt) val);
}

else if (val.GetType() == typeof(ttqxw))
{
jjnmp.nueyd(helper, (ttqxw) val);
}

else if (val.GetType() == typeof(fvaza))
{
vflcn.tlzag(helper, (fvaza) val);
}

else if (val.GetType() == typeof(auiio))
{
rapgo.bhdri(helper, (auiio) val);
}

else if (val.GetType() == typeof(qgomk))
{
tdmhp.bsdco(helper, (qgomk) val);
}

else if (val.GetType() == typeof(uzsyk))
{
npypi.snbve(helper, (uzsyk) val);
}

else if (val.GetType() == typeof(lousc))
{
zrwke.qsyza(helper, (lousc) val);
}

else if (val.GetType() == typeof(fjnxx))
{
pznrs.fhzeu(helper, (fjnxx) val);
}

else if (val.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
{
// This is the only branch that names its type with a full namespace qualifier. Apart from that,
// the type test, cast and call work the same way as in every other branch.
mkwym.cmdfc(helper, (Rebex.Exchange.SensitivityChoicesType) val);
}

else if (val.GetType() == typeof(scovl))
{
ergzk.ghdzv(helper, (scovl) val);
}

else if (val.GetType() == typeof(npxqt))
{
ehjiv.uyabt(helper, (npxqt) val);
}

else if (val.GetType() == typeof(iyqwk))
{
knttv.acamz(helper, (iyqwk) val);
}

else if (val.GetType() == typeof(xdvda))
{
jnghh.gzonu(helper, (xdvda) val);
}

else if (val.GetType() == typeof(yljzi))
{
uvqix.fzrxw(helper, (yljzi) val);
}

else if (val.GetType() == typeof(gaxby))
{
ezmvc.uixzm(helper, (gaxby) val);
}

else if (val.GetType() == typeof(sgcjq))
{
ftafl.xqfxz(helper, (sgcjq) val);
}

else if (val.GetType() == typeof(gxpkz))
{
qiktk.mpyit(helper, (gxpkz) val);
}

else if (val.GetType() == typeof(emdjx))
{
gwwfw.pugaw(helper, (emdjx) val);
}

else if (val.GetType() == typeof(ozkxa))
{
ggdhk.yhwsg(helper, (ozkxa) val);
}

else if (val.GetType() == typeof(pbbqf))
{
agkdj.bzfep(helper, (pbbqf) val);
}

else if (val.GetType() == typeof(hwxoe))
{
rhlkg.krayc(helper, (hwxoe) val);
}

else if (val.GetType() == typeof(dcoev))
{
jobvj.rfltf(helper, (dcoev) val);
}

else if (val.GetType() == typeof(xmpbl))
{
uohsc.loloa(helper, (xmpbl) val);
}

else if (val.GetType() == typeof(knnkx))
{
nconn.jrzra(helper, (knnkx) val);
}

else if (val.GetType() == typeof(whzfb))
{
itfmn.xrmcy(helper, (whzfb) val);
}

else if (val.GetType() == typeof(blyel))
{
ykucq.vcuwm(helper, (blyel) val);
}

else if (val.GetType() == typeof(kwwxe))
{
ylroj.wneks(helper, (kwwxe) val);
}

else if (val.GetType() == typeof(gbypk))
{
atknn.wmdwu(helper, (gbypk) val);
}

else if (val.GetType() == typeof(hstrg))
{
// The branches are not sorted by type name or handler name. Finding a type's handler therefore
// means searching for the type, not scanning alphabetically.
ocaud.jdlfs(helper, (hstrg) val);
}

else if (val.GetType() == typeof(xbpdi))
{
xohyh.opkns(helper, (xbpdi) val);
}

else if (val.GetType() == typeof(gdvtb))
{
xfuix.aqhly(helper, (gdvtb) val);
}

else if (val.GetType() == typeof(xjtzr))
{
cxphu.fprec(helper, (xjtzr) val);
}

else if (val.GetType() == typeof(nvujz))
{
cdnav.pfomb(helper, (nvujz) val);
}

else if (val.GetType() == typeof(nmyyv))
{
uxpji.oukfp(helper, (nmyyv) val);
}

else if (val.GetType() == typeof(tkmxt))
{
qnzgb.nuacr(helper, (tkmxt) val);
}

else if (val.GetType() == typeof(uorhj))
{
yerdm.sbpoi(helper, (uorhj) val);
}

else if (val.GetType() == typeof(niebm))
{
owzjs.ihmck(helper, (niebm) val);
}

else if (val.GetType() == typeof(ymazu))
{
rvcrc.jvgkk(helper, (ymazu) val);
}

else if (val.GetType() == typeof(jfxcd))
{
nlkhq.tical(helper, (jfxcd) val);
}

else if (val.GetType() == typeof(fpnzh))
{
qjkrz.hresd(helper, (fpnzh) val);
}

else if (val.GetType() == typeof(fpwkl))
{
pnpiw.hyjcd(helper, (fpwkl) val);
}

else if (val.GetType() == typeof(ollrd))
{
lhvop.fkvuo(helper, (ollrd) val);
}

else if (val.GetType() == typeof(ldvng))
{
pmeqj.sobxt(helper, (ldvng) val);
}

else if (val.GetType() == typeof(yidzw))
{
ghdvj.dhcko(helper, (yidzw) val);
}

else if (val.GetType() == typeof(qcbtg))
{
uthdd.vknyc(helper, (qcbtg) val);
}

else if (val.GetType() == typeof(zhdlp))
{
ohmjx.gyxpu(helper, (zhdlp) val);
}

else if (val.GetType() == typeof(fufzk))
{
alpee.rtizb(helper, (fufzk) val);
}

else if (val.GetType() == typeof(acnoo))
{
nnhsb.jmqab(helper, (acnoo) val);
}

else if (val.GetType() == typeof(ycgcx))
{
opmbl.pqrwz(helper, (ycgcx) val);
}

else if (val.GetType() == typeof(rabcx))
{
wsdlm.pnqml(helper, (rabcx) val);
}

else if (val.GetType() == typeof(ldqsa))
{
lkufl.vyfmj(helper, (ldqsa) val);
}

else if (val.GetType() == typeof(juvrz))
{
jjwaf.iitgg(helper, (juvrz) val);
}

else if (val.GetType() == typeof(jbmbr))
{
// Each handler receives the same helper instance the caller passed in. Whatever it writes appears
// at the writer's current position, in the order the caller triggers the writes.
ljwtc.nukdo(helper, (jbmbr) val);
}

else if (val.GetType() == typeof(jijrf))
{
qzcvz.mbuct(helper, (jijrf) val);
}

else if (val.GetType() == typeof(xgeyr))
{
qtbni.gfymv(helper, (xgeyr) val);
}

else if (val.GetType() == typeof(xtmtq))
{
kqpol.fpoyd(helper, (xtmtq) val);
}

else if (val.GetType() == typeof(juuvf))
{
eanqq.fponi(helper, (juuvf) val);
}

else if (val.GetType() == typeof(jozar))
{
gfwkv.wnwsx(helper, (jozar) val);
}

else if (val.GetType() == typeof(junxt))
{
xiyps.zwcwj(helper, (junxt) val);
}

else if (val.GetType() == typeof(ifnea))
{
pppft.hqznd(helper, (ifnea) val);
}

else if (val.GetType() == typeof(iqisd))
{
ftzih.gydoz(helper, (iqisd) val);
}

else if (val.GetType() == typeof(nabph))
{
gcqwy.vfbeu(helper, (nabph) val);
}

else if (val.GetType() == typeof(fljoq))
{
fdhmu.mdvsw(helper, (fljoq) val);
}

else if (val.GetType() == typeof(jqtua))
{
zunkf.psrtr(helper, (jqtua) val);
}

else if (val.GetType() == typeof(yhbni))
{
vfccr.fctwk(helper, (yhbni) val);
}

else if (val.GetType() == typeof(rtqdr))
{
fzxlg.imszr(helper, (rtqdr) val);
}

else if (val.GetType() == typeof(dfmaj))
{
jttpr.arolh(helper, (dfmaj) val);
}

else if (val.GetType() == typeof(yealc))
{
ihfaa.ajcdt(helper, (yealc) val);
}

else if (val.GetType() == typeof(xmmnw))
{
oderp.itajo(helper, (xmmnw) val);
}

else if (val.GetType() == typeof(mgayr))
{
cwkww.grzog(helper, (mgayr) val);
}

else if (val.GetType() == typeof(zcavm))
{
hjtjg.jiade(helper, (zcavm) val);
}

else if (val.GetType() == typeof(amiiq))
{
yxrsl.iqewp(helper, (amiiq) val);
}

else if (val.GetType() == typeof(owhxv))
{
zlzgs.yopwr(helper, (owhxv) val);
}

else if (val.GetType() == typeof(iylga))
{
hkbjy.cjlfe(helper, (iylga) val);
}

else if (val.GetType() == typeof(tvqxr))
{
tmpqc.zmyik(helper, (tvqxr) val);
}

else if (val.GetType() == typeof(zucjp))
{
myysu.zixwx(helper, (zucjp) val);
}

else if (val.GetType() == typeof(rgdra))
{
// A value whose type matches here reaches its handler only after every comparison above it has
// failed. That is well over eighty type checks.
hlapc.ytyin(helper, (rgdra) val);
}

else if (val.GetType() == typeof(jpbyt))
{
ruzcx.xkswq(helper, (jpbyt) val);
}

else if (val.GetType() == typeof(mxtvp))
{
qture.xcpvk(helper, (mxtvp) val);
}

else if (val.GetType() == typeof(ixmip))
{
hvopr.hbniq(helper, (ixmip) val);
}

else if (val.GetType() == typeof(dxdlo))
{
lxjcy.ulwbd(helper, (dxdlo) val);
}

else if (val.GetType() == typeof(fomzl))
{
yflue.flmow(helper, (fomzl) val);
}

else if (val.GetType() == typeof(cxppp))
{
xkzvm.olopd(helper, (cxppp) val);
}

else if (val.GetType() == typeof(ieyrp))
{
rcwcz.ifjxx(helper, (ieyrp) val);
}

else if (val.GetType() == typeof(nzonx))
{
azdlo.cnlyg(helper, (nzonx) val);
}

else if (val.GetType() == typeof(dwvou))
{
yxjfw.fhjxa(helper, (dwvou) val);
}

else if (val.GetType() == typeof(apkqo))
{
iufkt.mozhh(helper, (apkqo) val);
}

else if (val.GetType() == typeof(zpczr))
{
zwwgu.dyocy(helper, (zpczr) val);
}

else if (val.GetType() == typeof(qrdtg))
{
rijtv.iqrqw(helper, (qrdtg) val);
}

else if (val.GetType() == typeof(gzckp))
{
gexym.jqdsp(helper, (gzckp) val);
}

else if (val.GetType() == typeof(febtd))
{
hvzcr.ykavn(helper, (febtd) val);
}

else if (val.GetType() == typeof(orukv))
{
rxhvi.tsfck(helper, (orukv) val);
}

else if (val.GetType() == typeof(jgual))
{
qdopr.uqtxa(helper, (jgual) val);
}

else if (val.GetType() == typeof(telys))
{
gugzm.ygwqw(helper, (telys) val);
}

else if (val.GetType() == typeof(cdeul))
{
pdreb.ucska(helper, (cdeul) val);
}

else if (val.GetType() == typeof(osvxl))
{
xzwsj.concs(helper, (osvxl) val);
}

else if (val.GetType() == typeof(hvsxw))
{
unnto.icetg(helper, (hvsxw) val);
}

else if (val.GetType() == typeof(nkuha))
{
oivtm.smroh(helper, (nkuha) val);
}

else if (val.GetType() == typeof(fkedu))
{
// Handler methods are called once per value. Nothing here loops, buffers or flushes, so flushing
// or closing the writer is up to the caller.
wrryz.ixttj(helper, (fkedu) val);
}

else if (val.GetType() == typeof(rytrq))
{
lckol.zjvpg(helper, (rytrq) val);
}

else if (val.GetType() == typeof(zcrfg))
{
kaawr.isdrm(helper, (zcrfg) val);
}

else if (val.GetType() == typeof(ntrtt))
{
wjpwt.ztafi(helper, (ntrtt) val);
}

else if (val.GetType() == typeof(cvxka))
{
pidqk.sssfl(helper, (cvxka) val);
}

else if (val.GetType() == typeof(hoslr))
{
eklhu.feouc(helper, (hoslr) val);
}

else if (val.GetType() == typeof(tdasu))
{
dsade.qpnag(helper, (tdasu) val);
}

else if (val.GetType() == typeof(qnosb))
{
mcgbj.nyapt(helper, (qnosb) val);
}

else if (val.GetType() == typeof(odypv))
{
mgcul.ydekl(helper, (odypv) val);
}

else if (val.GetType() == typeof(cujmq))
{
skwef.dodof(helper, (cujmq) val);
}

else if (val.GetType() == typeof(jtzjk))
{
ryluz.ibvxi(helper, (jtzjk) val);
}

else if (val.GetType() == typeof(pkorp))
{
muewz.urtmu(helper, (pkorp) val);
}

else if (val.GetType() == typeof(zlugp))
{
jnxce.yhxtd(helper, (zlugp) val);
}

else if (val.GetType() == typeof(wulhn))
{
fhdhf.ljzia(helper, (wulhn) val);
}

else if (val.GetType() == typeof(ljtxp))
{
xkjjo.ijrgg(helper, (ljtxp) val);
}

else if (val.GetType() == typeof(dvpws))
{
pxwqi.sdmjf(helper, (dvpws) val);
}

else if (val.GetType() == typeof(dzhbn))
{
jsgub.zngjr(helper, (dzhbn) val);
}

else if (val.GetType() == typeof(jmwnx))
{
qeazb.zvnqd(helper, (jmwnx) val);
}

else if (val.GetType() == typeof(xsxvu))
{
// This is the last branch. There is no final else, so a value whose type matches none of the
// branches falls out of the method with nothing written and nothing thrown. Callers that need to
// detect unsupported types must check for them before calling.
altft.ffpzi(helper, (xsxvu) val);
}
        }
    }
}
