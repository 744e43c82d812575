/*
 * Handles TLS 1.3 traffic after the handshake is done: new session tickets, post-handshake
 * certificate requests and key updates in both directions. Each handler chains its steps through
 * ufkpb.gfsnx and ufkpb.dnfbb, hands the message to pfbtp, and ends with a cahte that carries any
 * messages to send. Key updates replace the shared key schedule field xnuzd. The request and
 * response paths return the schedule from before that replacement, so the outgoing KeyUpdate is
 * tied to it. Certificate and ticket results are written to the shared connection info object.
 */
namespace idwzl {
internal class sqvxv : iisgb {
private const string PostHandshakeAuthNotAllowedMessage = "Post-Handshake Authentication is not allowed. ClientHello does not contain post_handshake_auth extension.";
private readonly enyib certificateService;
private readonly kpzll clientVerifyFinishedDataService;
private readonly ftvns keyScheduleService;
private readonly whfyw pskSessionTicketService;
private readonly drrxs connectionInfo;
/// <summary>
/// Only p3 to p7 are checked for null here. p0, p1 and p2 go to the base constructor, with p2
/// placed before p1.
/// </summary>
public sqvxv (lowme p0, iisgb p1, dbzct p2, ftvns p3, enyib p4, kpzll p5, whfyw p6, drrxs p7) : base(p0, p2, p1, wdyns.gcxbr)
{
if (p3 == null) { throw new System.ArgumentNullException("keyScheduleService"); } if (p4 ==
null) { throw new System.ArgumentNullException("certificateService"); } if (p5 == null) { throw new
System.ArgumentNullException("clientVerifyFinishedDataService"); } if (p6 == null) { throw new
System.ArgumentNullException("pskSessionTicketService"); } if (p7 == null) { throw new
System.ArgumentNullException("tlsConnectionInfo"); } keyScheduleService = p3; certificateService = p4; clientVerifyFinishedDataService = p5; pskSessionTicketService = p6;
connectionInfo = p7;
}
 protected override pkmnu<cahte> aspyi(nhthe p0) {
// A ticket produces no outgoing messages. After pfbtp and ProcessNewSessionTicket run, the result
// wraps only this state.
return ufkpb.gfsnx(pfbtp(p0), p1 => ProcessNewSessionTicket(p0), (p1, p2) => new cahte(this));
}
 protected override pkmnu<cahte> iaovo(uwdws p0) {
 // The scope is passed to lleqf and yqzmd and is disposed in the finally block when the method
 // leaves, whether it returns or throws.
 ekrht scope = ufswx.mfxef().zabqh();
 pkmnu<cahte> result;
 try {
  // Authentication is refused unless the nyfcn flag is set. The request is then checked by xampp
  // and qrxak before it is passed to pfbtp.
  var requestChecked = ufkpb.gfsnx(CheckPostHandshakeAuthAllowed(), x => baaqa.xampp(p0), (allowed, supported) => new { allowed, supported });
  var requestValidated = ufkpb.gfsnx(requestChecked, x => baaqa.qrxak(p0), (checkedRequest, valid) => new { checkedRequest, valid });
  var requestRecorded = ufkpb.gfsnx(requestValidated, x => pfbtp(p0), (validRequest, recorded) => new { validRequest, recorded });
  // lleqf and yqzmd both receive this same list instance, and its final contents become the
  // outgoing messages of the result.
  var withMessages = ufkpb.dnfbb(requestRecorded, x => new { request = x, messages = new System.Collections.Generic.List<bdvub>() });
  // The key schedule is read once here from xnuzd and shared by the certificate and verification
  // steps.
  var withKeySchedule = ufkpb.dnfbb(withMessages, x => new { handshake = x, keySchedule = xnuzd.mfxef() });
  var withCertificate = ufkpb.gfsnx(withKeySchedule,
   x => baaqa.lleqf((kfstl<uwdws>)p0, supgy<Rebex.Security.Certificates.CertificateChain>.jyiin, x.keySchedule, erubu.glcnl, x.handshake.messages, certificateService, scope, this, (supgy<gxwsi>)fafsh.qisph, (supgy<gxwsi>)fafsh.qisph, jqvgn),
   (authentication, certificate) => new { authentication, certificate });
  var withVerification = ufkpb.gfsnx(withCertificate,
   x => baaqa.yqzmd(x.authentication.handshake.messages, erubu.glcnl, clientVerifyFinishedDataService.mykza, x.authentication.keySchedule, false, scope, this),
   (authenticated, verifyMessages) => new { authenticated, verifyMessages });
  // The chain chosen by lleqf is stored before the result is built. When the chain's cwbhq is set,
  // the stored state is left unchanged.
  result = ufkpb.gfsnx(withVerification,
   x => StoreClientCertificate(x.authenticated.certificate),
   (x, stored) => new cahte(this, (gplik<bdvub>)x.authenticated.authentication.handshake.messages.ToArray()));
 } finally { if (scope != null) { scope.Dispose(); } }
 return result;
}
 protected override pkmnu<cahte> scews(uulod p0) {
 // CheckKeyUpdate accepts every KeyUpdate, so this check never stops the path.
 var recorded = ufkpb.gfsnx(CheckKeyUpdate(p0), x => pfbtp(p0), (valid, message) => new { valid, message });
 // The result holds the response message only when znyfr is set on what HandleKeyUpdate returned.
 // Otherwise the outgoing list comes from gyoea.qckhz.
 return ufkpb.gfsnx(recorded, x => HandleKeyUpdate(p0), (x, response) => new cahte(this, response.znyfr ? (gplik<bdvub>)response.mfxef() : gyoea.qckhz<bdvub>()));
}
 protected override pkmnu<cahte> qjlva(vbnpp p0) {
 var requested = ufkpb.gfsnx(pfbtp(p0), x => SendKeyUpdateRequest(), (message, request) => new { message, request });
 // Keys are updated only after the request is sent, and the message is paired with the pre-update
 // schedule that UpdateKeysForRequest returns.
 return ufkpb.gfsnx(requested, x => UpdateKeysForRequest(), (x, keySchedule) => new cahte(this, (gplik<bdvub>)new bdvub(x.request, (kfstl<rhoes>)keySchedule.nbdbz(), false, erubu.glcnl)));
}
 private pkmnu<uulod> SendKeyUpdateRequest() {
 var sent = ufkpb.gfsnx(ufkpb.sczge<uulod>(new uulod(rqcea.jldgh)), request => ljqca(request), (request, message) => new { request, message });
 return ufkpb.gfsnx(sent, x => pfbtp(x.message), (x, recorded) => x.request);
}
 private pkmnu<rhoes> UpdateKeysForRequest() {
 kfstl<rhoes> current = bvtne(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
 rhoes keySchedule = current.mfxef();
 // xnuzd moves to the schedule produced by mtmgn, while the caller receives the old one.
 xnuzd = (kfstl<rhoes>)keyScheduleService.mtmgn(keySchedule);
 return (pkmnu<rhoes>)keySchedule;
}
 private pkmnu<lvmhq> ProcessNewSessionTicket(nhthe p0) {
 // The ticket is processed against the current key schedule, and the result is also kept on the
 // connection info as ozdye.
 lvmhq x0 = pskSessionTicketService.elqov(p0.qqets(), xnuzd.mfxef(), dlwau); connectionInfo.ozdye = x0; return x0;
}
 private pkmnu<bcxzt> CheckPostHandshakeAuthAllowed() {
 if (!nyfcn) { return ohuvg.qcdka("ClientConnectedState/checkPostHandshakeAuthAllowed - " + PostHandshakeAuthNotAllowedMessage);
} return bcxzt.wleup;
}
 private pkmnu<kfstl<bdvub>> HandleKeyUpdate(uulod p0) {
 // If the request field is not rqcea.jldgh, which is the value this class puts in its own
 // requests, the keys are only updated and nothing is sent back. Otherwise a response is sent.
 if (p0.dlgar != rqcea.jldgh) { return (pkmnu<kfstl<bdvub>>)UpdateKeysForPeerUpdate(); }
 return ufkpb.dnfbb(SendKeyUpdateResponse(), x => gfueo.rlyzl<bdvub>(x));
}
 private kfstl<bdvub> UpdateKeysForPeerUpdate() {
 kfstl<rhoes> current = bvtne(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
 rhoes keySchedule = current.mfxef();
 xnuzd = (kfstl<rhoes>)keyScheduleService.sinpi(keySchedule);
 return kfstl<bdvub>.oacfq;
}
 private pkmnu<bdvub> SendKeyUpdateResponse() {
 // The response KeyUpdate carries default(rqcea) and is paired with the pre-update schedule, with
 // both flags set to true.
 var prepared = ufkpb.dnfbb(UpdateKeysForResponse(), keySchedule => new { keySchedule, request = new uulod(default(rqcea)) });
 var sent = ufkpb.gfsnx(prepared, x => ljqca(x.request), (update, message) => new { update, message });
 return ufkpb.gfsnx(sent, x => pfbtp(x.message), (x, recorded) => new bdvub(x.update.request, (kfstl<rhoes>)x.update.keySchedule.nbdbz(), true, true));
}
 private pkmnu<rhoes> UpdateKeysForResponse() {
 kfstl<rhoes> current = bvtne(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.Application);
 // current is captured before xnuzd is replaced, so the returned schedule is the pre-update one.
 // sbdep is applied to xnuzd itself, not to current.
 xnuzd = wqplh.kmqnm<rhoes, rhoes>(xnuzd, x => keyScheduleService.sbdep(x));
 return (pkmnu<rhoes>)current.mfxef();
}
 private static pkmnu<bcxzt> CheckKeyUpdate(uulod p0) {
 return bcxzt.wleup;
}
 private pkmnu<bcxzt> StoreClientCertificate(kfstl<Rebex.Security.Certificates.CertificateChain> p0) {
 // When p0.cwbhq is set, nothing is stored and success is returned.
 if (p0.cwbhq) { return bcxzt.wleup; } Rebex.Security.Certificates.CertificateChain chain = p0.mfxef();
skcug = (kfstl<Rebex.Security.Certificates.CertificateChain>)chain.zntro(); kfstl<Rebex.Security.
Certificates.CertificateChain> stored = skcug;
 kfstl<Rebex.Security.Certificates.CertificateChain> copy = wqplh.kmqnm<Rebex.Security.Certificates.CertificateChain, Rebex.Security.Certificates.CertificateChain>(stored, x => x.zntro());
 kfstl<moihu> previous = connectionInfo.rnxci;
 // The new entry holds a copy of the stored chain plus the hqvnp chain taken from the previous
 // entry through kmqnm and vfmta. It then replaces connectionInfo.rnxci.
 moihu entry = new moihu(copy, wqplh.vfmta<Rebex.Security.Certificates.CertificateChain>(wqplh.kmqnm<moihu, kfstl<Rebex.Security.Certificates.CertificateChain>>(previous, x => x.hqvnp))); connectionInfo.rnxci = entry; return bcxzt.wleup;
}
}
}
