/*
 * Wraps a configured certificate verifier. qhegf first honours a cached accepted fingerprint, then
 * the accept-all option, then an event raised through the owner. Only if none of these decides
 * does it fall back to the inner verifier or the built-in check. pczwl in wvyhv installs it around
 * options.zdspk.
 */
using System;
using System.Net.Sockets;
using Rebex;
namespace briletia {
internal class uftpr: cgitk {
private readonly hihum client;
private readonly cgitk innerVerifier;
private string acceptedFingerprint;
public uftpr(hihum owner, cgitk originalVerifier) {
client = owner;
innerVerifier = originalVerifier;
}
public hgtqf qhegf(ehrzx para, string hostnam, fewdl chain) {
// Hex text of the bytes from chain.dyvsm.pzppz(), used as the cache key.
string fingerprint = BitConverter.ToString(chain.dyvsm.pzppz());
if ((acceptedFingerprint != null) && (acceptedFingerprint == fingerprint))
return hgtqf.soxgy;
hgtqf? decision = null;
ValidationEventArgs args = null;
wvyhv options = client.fkgib;
blzqx validationOptions = options.zlhyt;
if (hostnam == null && para.pnxur ==
Rebex.Net.TlsConnectionEnd.Client)
{
hostnam = fb.fq(24100);
}
if (options.cvayq)
{
decision = hgtqf.soxgy;
} else if (client.zpdcj) {
args = new ValidationEventArgs(para, hostnam, chain, validationOptions);
client.qyesh(args);
// Null when no handler set a result, which moves the decision on to the verifiers below.
decision = args.Result;
}
hgtqf result;
if (decision.HasValue) {
result = decision.Value;
} else {
cgitk verifier = innerVerifier ?? options.beclt;
if (verifier == qphvn.nutey)
{
exxfo flags = options.iizwm ? exxfo.ualvi : exxfo.cmooi;
result = qphvn.bwwao(para, hostnam, chain, validationOptions, flags);
}
else
{
result = verifier.qhegf(para, hostnam, chain);
}
}
if (result == hgtqf.soxgy) {
acceptedFingerprint = fingerprint;
} else if (result == hgtqf.offtm && hostnam == fb.fq(24100))
{
result = hgtqf.cxiap;
}
return result;
}
private class ValidationEventArgs: nfpwr {
public hgtqf? Result => mjwyq;
public ValidationEventArgs(ehrzx socket, string commonName, fewdl certificateChain, blzqx options): base(socket, commonName, certificateChain) {
xkexd = options;
}
}
}
}
