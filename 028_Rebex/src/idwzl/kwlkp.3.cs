/*
 * Dispatches incoming SFTP packets. wrwwh accepts only SSH_FXP_INIT while hrhii is zero. After
 * that it routes each request and its request ID to a handler, and sends the handler's reply
 * through cibgh.qxheh. Parse, protocol and filesystem exceptions become status replies instead of
 * escaping. eevfx routes extended requests the same way, keyed by the extension name read from the
 * packet.
 */
namespace idwzl
{
    using System;

    internal partial class kwlkp : rkysm, dfofa
    {
        /// <summary>
        /// Returns false for an out-of-order packet, which is an init after hrhii is set or
        /// anything else before it. Returns true once a reply has been sent.
        /// </summary>
        private async ezrvu<bool> wrwwh(hhquf packet)
        {
            snvpx packetType = (snvpx)packet.xkfob();
            if (hrhii != 0)
            {
                if (packetType == snvpx.rmzvq)
                {
                    djzyp.ohjyy(Rebex.LogLevel.Info, "Unexpected SSH_FXP_INIT packet received.");
                    return false;
                }

                // The request ID is read only after the init check. Every reply echoes it, error
                // replies included.
                int requestId = packet.tgshv();
                uasit response = null;

                try
                {
                    switch (packetType)
                    {
                        case snvpx.esywp: await cibgh.qxheh(mhhbf(packet, requestId), false); break;
                        case snvpx.vsrpf: await cibgh.qxheh(wkjzt(packet, requestId), false); break;
                        case snvpx.ggaru: await cibgh.qxheh(yydxr(packet, requestId), false); break;
                        case snvpx.vsexw:
                        case snvpx.ymovz:
                        case snvpx.hqsfi: await cibgh.qxheh(fiucf(packet, requestId, packetType), false); break;
                        case snvpx.vwzom: await cibgh.qxheh(dewhj(packet, requestId), false); break;
                        case snvpx.qrouc: await cibgh.qxheh(ezwhk(packet, requestId), false); break;
                        case snvpx.wkkpy: await cibgh.qxheh(rviix(packet, requestId), false); break;
                        // These types are served only when hrhii reaches the threshold, 2 here and
                        // 3 below. A lower value falls through goto default, so hrhii 2 with pbsbg
                        // gets "Request not supported."
                        case snvpx.kxrwa: if (hrhii >= 2) await cibgh.qxheh(khqse(packet, requestId, packetType), false); else goto default; break;
                        case snvpx.pbsbg:
                        case snvpx.iaxbq: if (hrhii >= 3) await cibgh.qxheh(khqse(packet, requestId, packetType), false); else goto default; break;
                        case snvpx.qacoa:
                        case snvpx.cvftx:
                        case snvpx.ldsip:
                        case snvpx.ioxon:
                        case snvpx.hwlfp: await cibgh.qxheh(khqse(packet, requestId, packetType), false); break;
                        case snvpx.wfhkk: await cibgh.qxheh(wzwdy(packet, requestId), false); break;
                        case snvpx.lzmmn: await cibgh.qxheh(loipb(packet, requestId), false); break;
                        // Unknown types get an unsupported-status reply rather than a false
                        // return, so the session continues.
                        default: await cibgh.qxheh(tkace(requestId, undhu.wcaqv, "Request not supported."), false); break;
                    }
                }
                catch (oygnw ex)
                {
                    djzyp.wnrlr(Rebex.LogLevel.Info, "SFTP packet parser error: {0}", ex.Message);
                    // The error reply is stored, not sent, so one send after the catch blocks
                    // covers all three exception kinds.
                    response = tkace(requestId, undhu.qvzmp, "Error while parsing request.");
                }
                catch (tnxnv ex)
                {
                    djzyp.wnrlr(Rebex.LogLevel.Info, "SFTP protocol error: {0}", ex.Message);
                    response = tkace(requestId, undhu.tscgu, ex.Message);
                }
                catch (Rebex.IO.FilesystemException ex)
                {
                    string message = ex.Message;
                    // With an inner exception, the outer message drops its trailing dot so the
                    // inner text can follow a colon. For example, "Access denied." with inner "No
                    // permission.\r\n" logs "Access denied: No permission."
                    if (ex.InnerException != null)
                        message = message.TrimEnd('.');
                    string detail = ex.InnerException != null ? ": " + ex.InnerException.Message.TrimEnd('\r', '\n', '.') + "." : string.Empty;

                    // The native code is logged in hex only for unexpected errors with a nonzero
                    // code.
                    if (ex.NativeErrorCode != 0 && ex.Status == Rebex.IO.FilesystemExceptionStatus.UnexpectedError)
                    {
                        djzyp.lopff(bmefv, "Filesystem access error: {0} (0x{1:X8}){2}", message, ex.NativeErrorCode, detail);
                    }
                    else
                    {
                        djzyp.svfey(bmefv, "Filesystem access error: {0}{1}", message, detail);
                    }

                    response = vcsao(requestId, ex);
                }

                // response stays null on success, because the handler's reply was already sent
                // inside the switch.
                if (response != null)
                    await cibgh.qxheh(response, false);
            }
            else
            {
                if (packetType != snvpx.rmzvq)
                {
                    djzyp.wnrlr(Rebex.LogLevel.Info, "Unexpected SFTP packet type {0} received. Expected SSH_FXP_INIT.", (int)packetType);
                    return false;
                }

                await cibgh.qxheh(oxfln(packet), false);
            }

            return true;
        }

        private async ezrvu eevfx(hhquf packet, int requestId)
        {
            // Each matching case returns after sending, so only unmatched names reach the
            // unsupported reply.
            string extensionName = packet.sehti();
            switch (extensionName)
            {
                case ttfaq: await cibgh.qxheh(hlorl(packet, requestId), false); return;
                case pwyji: await cibgh.qxheh(cqyyi(packet, requestId), false); return;
                case awhse: await cibgh.qxheh(nmlie(packet, requestId), false); return;
                case frpft: await cibgh.qxheh(hmekb(packet, requestId), false); return;
            }

            await cibgh.qxheh(tkace(requestId, undhu.wcaqv, "Extended request not supported."), false);
        }
    }
}
