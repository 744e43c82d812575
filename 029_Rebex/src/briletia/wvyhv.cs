/*
 * Holds a client's security settings. Most properties read and write an inner ivqfr object, while
 * accept-all, protocol mode, validation options and the transport layer live in fields here. mdvpu
 * produces the ivqfr handed to a connection and rewrites its version flags from fvquq and acdde.
 * pczwl finishes those options by checking required values, filling in the domain and wrapping the
 * verifier in uftpr. Named options can also be read and set through the rnste interface.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Rebex.Net;
namespace briletia {
public abstract class wvyhv: rnste {
private ivqfr settings;
private bool acceptAll;
private yusjz protocolMode;
private blzqx validationOptions;
private bool alternateValidation;
private bool? extendedVersions;
private bool? overrideFlag;
private infaw transportLayer;
private bool transportLayerEnabled;
private Func<object, ivqfr, Stream, Stream> streamFactory;
private bool taskBasedFlag;
private const string CustomSecureTransportLayerFuncKey = "CustomSecureTransportLayerFunc";
private const string TlsOptionsKey = "TlsOptions";
private const string SslPreferTaskBasedCoreKey = "SslPreferTaskBasedCore";
private const string UseDefaultDomainKey = "UseDefaultDomain";
internal abstract infaw rcnud();
protected ivqfr mdvpu() {
ivqfr options = settings.igrzd();
pnwca flags = options.zykxl;
// A null hqiop counts as false.
if (hqiop ?? false) flags |= pnwca.bldnq;
// The three mode bits are cleared and rebuilt below, but acdde still reads them from settings, so
// the stored value decides. Example: mode liutu with snexl set in settings gives acdde false, so
// snexl is added back.
flags &= ~(pnwca.snexl | pnwca.jdquy | pnwca.ulvwi);
switch (fvquq) {
case yusjz.liutu:
if (!acdde)
flags |= pnwca.snexl;
break;
case yusjz.uyank:
if (acdde)
flags |= pnwca.ulvwi;
else
flags |= pnwca.jdquy;
break;
default:
// Any other mode sets both snexl and jdquy.
flags |= pnwca.snexl | pnwca.jdquy;
break;
}
options.zykxl = flags;
return options;
}
internal ivqfr pczwl(ivqfr options, hihum type, string defaultDomain, Func<string, Exception> throwOnError) {
// Without options, defaults come from the client's own settings object.
if (options == null) options = type.fkgib.mdvpu();
else options = options.igrzd();
// The two required-value checks run only when a callback is given to build the exception.
if (throwOnError != null) {
if (options.jraua == default(lkwtk)) throw throwOnError(fb.fq(24110));
if (options.czwxk == default) throw throwOnError(
fb.fq(24279)
);
}
if (string.IsNullOrEmpty(options.dqnnj))
options.dqnnj = defaultDomain;
// The current verifier, possibly null, becomes the inner verifier of uftpr.
options.zdspk = new uftpr(type, options.zdspk);
if ((options.jraua & lkwtk.zdfvj) != 0)
options.fdywh = true;
return options;
}
public wvyhv() {
settings = new ivqfr {
odgnf = azejq.qkhnm,
};
// Enabling osdic here creates the transport layer through the abstract rcnud while this base
// constructor runs.
osdic = true;
fvquq = yusjz.liutu;
}
public bool cvayq {
get { return acceptAll; }
set { acceptAll = value; }
}
public lkwtk apsvm {
get { return settings.jraua; }
set { settings.jraua = value; }
}
public string jewxj {
get { return settings.dqnnj; }
set { settings.dqnnj = value; }
}
public ICollection<fvzbg> socaa() {
return settings.ftcok();
}
public void jyypu(params fvzbg[] values) {
settings.edvsl(values);
}
public fvzbg nsdjr {
get { return settings.czwxk; }
set { settings.czwxk = value; }
}
public void jtlea(params pyymy[] values) {
settings.clpbt(values);
}
public IEnumerable<pyymy> fmext() {
return settings.dsipc();
}
public void vixnb(params ncbxd[] values) {
settings.hgruw(values);
}
public IEnumerable<ncbxd> ubqav() {
return settings.bdjic();
}
public void dnawf(params mclgp[] values) {
settings.plwjv(values);
}
public IEnumerable<mclgp> wacda() {
return settings.yypln();
}
public void iimat(params cvdec[] values) {
settings.dhusk(values);
}
public IEnumerable<cvdec> qsilh() {
return settings.lltrq();
}
public lirjy krgjy {
get { return settings.ntdme; }
set { settings.ntdme = value; }
}
public bool trbof {
get { return settings.arngq; }
set { settings.arngq = value; }
}
public bool relod {
get { return settings.zykxl.HasFlag(pnwca.hogkp); }
set {
if (value)
settings.zykxl |= pnwca.hogkp;
else
settings.zykxl &= ~pnwca.hogkp;
}
}
/// <summary>
/// True means the snexl bit is clear; rwxkz and chvwt below use the same inverted mapping with
/// their own bits.
/// </summary>
public bool acdde {
get { return !(settings.zykxl.HasFlag(pnwca.snexl)); }
set {
if (value)
settings.zykxl &= ~pnwca.snexl;
else
settings.zykxl |= pnwca.snexl;
}
}
public yusjz fvquq {
get { return protocolMode; }
set { protocolMode = value; }
}
public bool rwxkz {
get { return !(settings.zykxl.HasFlag(pnwca.eyjzj)); }
set {
if (value)
settings.zykxl &= ~pnwca.eyjzj;
else
settings.zykxl |= pnwca.eyjzj;
}
}
public bool chvwt {
get { return !(settings.zykxl.HasFlag(pnwca.cyfcg)); }
set {
if (value)
settings.zykxl &= ~pnwca.cyfcg;
else
settings.zykxl |= pnwca.cyfcg;
}
}
public cgitk beclt {
get { return settings.zdspk; }
set { settings.zdspk = value; }
}
public aosdk yngvi {
get { return settings.gopch; }
set { settings.gopch = value; }
}
public int fdugj {
get { return settings.sgwys; }
set { settings.sgwys = value; }
}
public gecmk incli {
get { return settings.nhiqs; }
set { settings.nhiqs = value; }
}
internal bool amifr {
get { return settings.vmwoh; }
set { settings.vmwoh = value; }
}
internal lkwtk[] qkifg {
get { return settings.jxfgo; }
set { settings.jxfgo = value; }
}
public blzqx zlhyt {
get { return validationOptions; }
set { validationOptions = value; }
}
public bool iizwm {
get { return alternateValidation; }
set { alternateValidation = value; }
}
public bool osdic {
get { return transportLayerEnabled; }
set {
transportLayerEnabled = value;
// Turning this off keeps any existing transport layer; turning it on creates one only if none
// exists.
if (value) {
if (transportLayer == null)
transportLayer = rcnud();
}
}
}
public bool? hqiop {
get { return extendedVersions; }
set { extendedVersions = value; }
}
internal infaw nxtfs {
get { return transportLayer; }
set {
// Null installs a fresh default layer but marks it disabled; any other value enables it.
transportLayer = value ?? rcnud();
transportLayerEnabled = value != null;
}
}
internal bool yourl {
// Without an explicit value, yyogm.mxtaf supplies the default.
get { return overrideFlag ?? yyogm.mxtaf; }
set { overrideFlag = value; }
}
internal Func<object, ivqfr, Stream, Stream> ltyii {
get { return streamFactory; }
set { streamFactory = value; }
}
public bool pryss {
get { return taskBasedFlag; }
set { taskBasedFlag = value; }
}
object rnste.xhzua(string name) {
return zpwnc(name);
}
void rnste.fdqpt(string name, object value) {
lismm(name, value);
}
internal virtual object zpwnc(string name) {
if (name == fb.fq(24204)) return ltyii;
if (name == fb.fq(24429)) return settings.zykxl;
if (name == fb.fq(24406)) return yourl;
if (name == fb.fq(24399)) return pryss;
throw new InvalidOperationException(fb.fq(5254));
}
/// <summary>
/// An unknown name throws InvalidOperationException. A known name with a value of the wrong type,
/// or a null delegate, falls through to the ArgumentException at the end.
/// </summary>
internal virtual void lismm(string name, object value) {
if (name == fb.fq(24204)) {
// A non-null value of another type fails at this cast instead.
var func = (Func<object, ivqfr, Stream, Stream>)value;
if (value != null) {
ltyii = func;
return;
}
} else if (name == fb.fq(24429)) {
if (value is pnwca) {
settings.zykxl = (pnwca)value;
return;
}
} else if (name == fb.fq(24406)) {
if (value is bool) {
yourl = (bool)value;
return;
}
} else if (name == fb.fq(24399)) {
if (value is bool) {
pryss = (bool)value;
return;
}
} else {
throw new InvalidOperationException(fb.fq(5254));
}
throw new ArgumentException(fb.fq(32480), fb.fq(4182));
}
internal bool ctbxc() {
// True only when hzcll.hejgr holds, the layer is enabled and a layer exists.
if (hzcll.hejgr && osdic)
return nxtfs != null;
return false;
}
}
}
