/*
 * Carries one certificate-validation request (socket, server name, chain and validation options)
 * to event handlers and collects their verdict in an optional result that stays null until a
 * handler decides.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
namespace briletia {
public class nfpwr: EventArgs {
private ehrzx sourceSocket;
public ehrzx yrtnt {
get { return sourceSocket; }
private set { sourceSocket = value; }
}
private string hostName;
public string snmqx {
get { return hostName; }
private set { hostName = value; }
}
private fewdl chain;
public fewdl recpg {
get { return chain; }
private set { chain = value; }
}
public wtlvl ogfob => recpg.dyvsm;
private blzqx validationOptions;
public blzqx xkexd {
get { return validationOptions; }
internal set { validationOptions = value; }
}
private hgtqf? acceptance;
protected hgtqf? mjwyq {
get { return acceptance; }
private set { acceptance = value; }
}
/// <summary>
/// Accepts only if no handler has decided yet, so an earlier rejection stands.
/// </summary>
public void hzdrm() {
if (mjwyq is null) {
mjwyq = hgtqf.soxgy;
}
}
public void erqya() {
dzetp(hgtqf.thwct);
}
public void dzetp(hgtqf result) {
// soxgy can be set only through hzdrm, so a result passed here must be some other value.
if (result == hgtqf.soxgy) throw fitsm.fdsho(fb.fq(24382), result, fb.fq(24359));
mjwyq = result;
}
public void iyxfe(iuiii tlsAlert) {
// The default alert is refused; any other alert is mapped to a result by qphvn.fqqxw.
if (tlsAlert == default(iuiii))
throw fitsm.fdsho(fb.fq(24345), tlsAlert, fb.fq(24326));
mjwyq = qphvn.fqqxw(tlsAlert);
}
protected nfpwr(ehrzx socket, string serverName, fewdl certificateChain) {
if (socket == null) throw new ArgumentNullException(fb.fq(5470));
if (certificateChain == null) throw new ArgumentNullException(fb.fq(24568));
yrtnt = socket;
snmqx = serverName;
recpg = certificateChain;
}
}
}
