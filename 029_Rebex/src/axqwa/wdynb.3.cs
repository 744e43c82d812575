/*
 * Dispatches one incoming SSH packet that either side of a connection may receive, choosing a
 * reaction by packet type and returning a jteuf outcome to the caller. Shared session state such
 * as vvbuj, klnbs, hcmuj, sddmb and byeay is read and written under a lock on xnifg, and each
 * value is copied into a local before any await, so no lock is held across asynchronous calls.
 * While vvbuj is set, the authentication, service, unimplemented and any unsupported packet types
 * count as unexpected, which closes the connection. Unsupported packets otherwise get an smtqm
 * reply carrying the received sequence number.
 */
using global::System;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Text;
using global::System.Threading.Tasks;
using global::Rebex;
using global::Rebex.IO;
using global::Rebex.Net;
using global::Rebex.Security.Cryptography;

namespace axqwa
{
    /// <summary>
    /// This class processes common packets sent by both server and client.
    /// </summary>
    internal abstract partial class wdynb : ideil, System.IAsyncDisposable
    {
        #region SshSession

        /// <summary>
        /// Returns jteuf.lcnxr after a peer disconnect, jteuf.ynjqq after an unexpected packet
        /// closed the connection, and jteuf.basaz otherwise; sequenceNumber is used only in the
        /// reply to an unsupported packet.
        /// </summary>
        private async ValueTask<jteuf> processCommonPacket(gylkf packetType, ahifc reader, int sequenceNumber)
            // LINT: Cyclomatic complexity is necessary for fast switch.
        {
            // vvbuj is read once, so every check below uses this snapshot, even if this same call
            // sets vvbuj further down in the mrqeg case.
            bool onlyKexAllowed;
            lock (xnifg) onlyKexAllowed = vvbuj;

            bool isUnexpected = false;
            bool isUnsupported = false;

            switch (packetType)
            {
                // Packet type zero (the enum default) is always unexpected.
                case default(gylkf):
                    isUnexpected = true;
                    break;

                // msmcc needs no action; it is rejected only while key exchange alone is allowed.
                case gylkf.msmcc:
                    isUnexpected = onlyKexAllowed;
                    break;

                case gylkf.vtanf:
                    if (onlyKexAllowed)
                    {
                        isUnexpected = true;
                        break;
                    }

                    // Constructing smtqm reads the payload from reader; the object is not kept.
                    new smtqm(reader);

                    zhlcf((LogLevel)wzfcc, "Received SSH_MSG_UNIMPLEMENTED packet.", izwfe);

                    await geyur("Closing connection.", ptffa.wfodm).ConfigureAwait(false);

                    // The connection is already being closed with wfodm before this exception is
                    // thrown, so the caller never gets a return value here.
                    throw new Rebex.Net.SshException(false, ptffa.wfodm, string.Concat("Not implemented by the ", izwfe, ".")).irzum();

                case gylkf.ctruq:
                    if (onlyKexAllowed)
                    {
                        isUnexpected = true;
                        break;
                    }

                    new uikja(reader);
                    break;

                case gylkf.tweud:
                    if (onlyKexAllowed)
                    {
                        isUnexpected = true;
                        break;
                    }

                    // A service request is accepted only when mtkel is nacqq.nlovb.
                    if (mtkel != nacqq.nlovb)
                    {
                        throw yeyaa(ptffa.ubhlo, "Only the client can initiate an authentication.", true);
                    }

                    hcapx channelState;
                    nviwm? authentication;
                    // Channel state and the current authentication are read under one lock, so
                    // both reflect the same moment.
                    lock (xnifg)
                    {
                        channelState = sddmb;
                        authentication = klnbs;
                    }

                    if (channelState != hcapx.jakdt)
                    {
                        throw yeyaa(ptffa.wfodm, "Authentication is only allowed over a secure channel.", true);
                    }

                    if (authentication != null)
                    {
                        throw yeyaa(ptffa.ubhlo, "Authentication is already in progress.", true);
                    }

                    var serviceRequest = new ygcfn(reader);

                    // Only the exact name "ssh-userauth" is accepted; any other name fails with
                    // gylxn.
                    if (serviceRequest.iehjc != "ssh-userauth")
                    {
                        throw yeyaa(ptffa.gylxn, "Requested service not supported.", true);
                    }

                    utovz(LogLevel.Info, "Performing authentication.");

                    // klnbs is assigned only after eqyjf completes, and the gbxkx reply echoing
                    // the requested service name is sent after that.
                    authentication = fugtl();
                    await authentication.eqyjf().ConfigureAwait(false);

                    lock (xnifg) klnbs = authentication;

                    var serviceAccept = new gbxkx(serviceRequest.iehjc);
                    await fokhi(serviceAccept).ConfigureAwait(false);
                    break;

                case gylkf.nlagg:
                    if (onlyKexAllowed)
                    {
                        isUnexpected = true;
                        break;
                    }

                    // Any role other than the default nacqq value treats this packet as
                    // unsupported.
                    if (mtkel != default(nacqq))
                    {
                        isUnsupported = true;
                        break;
                    }

                    // Client received SERVICE_ACCEPT packet.
                    nviwm? pendingAuthentication;
                    lock (xnifg) pendingAuthentication = klnbs;

                    if (pendingAuthentication == null)
                    {
                        throw yeyaa(ptffa.ubhlo, "No authentication in progress.", true);
                    }

                    // The pending authentication consumes the rest of the packet from reader.
                    await pendingAuthentication.kvprw(packetType, reader).ConfigureAwait(false);
                    break;

                case gylkf.mrqeg:
                    kxspo? kexInit;
                    lock (xnifg) kexInit = hcmuj;

                    // A non-null hcmuj means a peer KEX_INIT is already being handled, so a second
                    // one is rejected.
                    if (kexInit != null)
                    {
                        throw yeyaa(ptffa.ubhlo, "Received redundant SSH_MSG_KEX_INIT packet.", true);
                    }

                    kexInit = new kxspo(reader);

                    bool isRenegotiation;
                    // isRenegotiation is true when indsw was already set by an earlier exchange;
                    // qpnqq and hcmuj are updated in the same lock.
                    lock (xnifg)
                    {
                        isRenegotiation = indsw != null;
                        qpnqq = kexInit.gpfwj();
                        hcmuj = kexInit;
                    }

                    // bqmyu is set on the first KEX_INIT only; if dvnti is true there, the packet
                    // must have come first (dueds unset), and vvbuj is then set so later calls
                    // accept only key exchange packets.
                    if (!bqmyu)
                    {
                        bqmyu = true;
                        if (kexInit.dvnti())
                        {
                            if (dueds)
                            {
                                throw yeyaa(ptffa.ubhlo, "SSH_MSG_KEX_INIT was not the first packet.", true);
                            }

                            lock (xnifg)
                            {
                                vvzuu = jhnyo;
                                vvbuj = true;
                            }
                        }
                    }

                    // When ymgrv rejects, a zero byewm and null rnyjp fall back per case: a
                    // rejected renegotiation becomes dydli with "Renegotiation rejected.", a first
                    // exchange becomes gyagp with "Host not allowed to connect."
                    yalgk result = await ymgrv(isRenegotiation).ConfigureAwait(false);

                    if (!result.ajuha)
                    {
                        var actualReason = (ptffa)result.byewm;
                        string? actualDescription = result.rnyjp;

                        if (isRenegotiation)
                        {
                            if (actualReason == default(ptffa)) actualReason = ptffa.dydli;

                            actualDescription ??= "Renegotiation rejected.";
                        }
                        else
                        {
                            if (actualReason == default(ptffa)) actualReason = ptffa.gyagp;

                            actualDescription ??= "Host not allowed to connect.";
                        }

                        throw yeyaa(actualReason, actualDescription, true);
                    }

                    // tjbmr supplies the key exchange; its inputs, including hcmuj read again, are
                    // taken under one lock, and the resulting SshCipher is stored in jvmhg.
                    uufrj keyExchange = await tjbmr().ConfigureAwait(false);

                    byte[] sessionData;
                    byte[]? extraData;
                    kxspo localKexInit;
                    lock (xnifg)
                    {
                        sessionData = wsnfv;
                        extraData = acvmt;
                        localKexInit = kziqu;
                        kexInit = hcmuj;
                    }

                    SshCipher cipher = await keyExchange.thzka(sessionData, extraData, localKexInit, kexInit).ConfigureAwait(false);

                    lock (xnifg) jvmhg = cipher;
                    break;

                case gylkf.hlpgn:
                    uufrj? negotiation;
                    lock (xnifg) negotiation = uhdvp;

                    // Unlike the unimplemented case, this exception is created with true as its
                    // first argument and is thrown without calling irzum.
                    if (negotiation == null)
                    {
                        throw new Rebex.Net.SshException(true, ptffa.ubhlo, "No negotiation in progress.");
                    }

                    // The negotiation consumes the packet before fuwro runs.
                    await negotiation.tjnkv(packetType, reader).ConfigureAwait(false);
                    await fuwro().ConfigureAwait(false);
                    break;

                // When mtkel is nlovb this packet is accepted only while byeay is uvdtr and no
                // authentication is stored; otherwise it is unsupported. Other roles accept it in
                // any state.
                case gylkf.pwtln:
                    if (mtkel == nacqq.nlovb)
                    {
                        zxdxi connectionState;
                        nviwm? currentAuthentication;
                        lock (xnifg)
                        {
                            connectionState = byeay;
                            currentAuthentication = klnbs;
                        }

                        if (connectionState != zxdxi.uvdtr || currentAuthentication != null)
                        {
                            isUnsupported = true;
                            break;
                        }
                    }

                    var extensionInfo = new ouvkq(reader);

                    // A later packet of this type replaces the stored pjhzb.
                    lock (xnifg) pjhzb = extensionInfo;

                    jsyta(LogLevel.Info, "Received extension info.");
                    eilio(LogLevel.Info, "Server supports extension negotiation.");
                    break;

                case gylkf.zzrzz:
                    // The connection and channel states are marked before the payload is read and
                    // the connection is closed, and the method returns without reaching the shared
                    // tail below.
                    lock (xnifg)
                    {
                        byeay = zxdxi.hgnrf;
                        sddmb = hcapx.emnfw;
                    }

                    zhlcf(LogLevel.Info, "Disconnect requested by the {0}.", izwfe);

                    new owcvv(reader);
                    await geyur("Closing connection.", ptffa.wfodm).ConfigureAwait(false);

                    return jteuf.lcnxr;

                default:
                    isUnsupported = true;
                    break;
            }

            // An unsupported packet during a key-exchange-only phase is escalated to unexpected,
            // so it closes the connection instead of getting a reply.
            if (isUnsupported && onlyKexAllowed)
            {
                isUnexpected = true;
            }

            if (isUnexpected)
            {
                zhlcf(LogLevel.Info, "Received unexpected SSH packet {0}.", (object)(int)packetType);

                // For example, packet type 0 closes the connection with ubhlo and the text
                // "Unexpected packet 0."
                await geyur("Unexpected packet " + ((int)packetType).ToString() + ".", ptffa.ubhlo).ConfigureAwait(false);

                return jteuf.ynjqq;
            }

            if (isUnsupported)
            {
                // The reply carries the received sequence number and the connection stays open;
                // the method then returns basaz.
                await fokhi(new smtqm(sequenceNumber)).ConfigureAwait(false);
            }

            return jteuf.basaz;
        }

        #endregion SshSession
    }
}
