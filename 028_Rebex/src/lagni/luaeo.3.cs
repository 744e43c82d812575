/*
 * Part of an FTP server session that manages the control connection and the per-transfer data
 * connection. The per-transfer state lives on gtrbt: the pending data connection task (tbtxh), the
 * running transfer task (werfu) and the open data channel (gpprq). PrepareDataConnectionAsync
 * validates TYPE and MODE and stores a pending connection in tbtxh, and OpenDataConnectionAsync
 * later takes and clears it. Failures of transfers, shutdowns and closes are mostly logged or
 * turned into FTP replies sent through cfzeu instead of being rethrown.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace lagni
{
    internal partial class luaeo : coqri, yrtwy, ibsms, qcfml
    {
        /// <summary>
        /// Closes the session.
        /// </summary>
        private async Task CloseAsync()
        {
            // If caqrl throws, hqsik is skipped, but kafxd still runs because it sits in the
            // finally block.
            try
            {
                await caqrl(false).ConfigureAwait(false);
                await hqsik(false).ConfigureAwait(false);
            }
            finally
            {
                kafxd();
            }
        }

        /// <summary>
        /// Negotiates TLS on the control connection.
        /// </summary>
        private async Task<bool> NegotiateTlsAsync()
        {
            // The state moves to NegotiatingTls, then to Running on success or EndingSession on
            // failure. A failure is logged at Info level and reported as false, not thrown.
            ccums(FtpState.NegotiatingTls);

            try
            {
                await kqryf.leoyc(rvtut).ConfigureAwait(false);
                ccums(FtpState.Running);
                return true;
            }
            catch (Exception error)
            {
                ccums(FtpState.EndingSession);
                mxydw(error, "Unable to negotiate FTP over TLS.", LogLevel.Info, false);
                return false;
            }
        }

        /// <summary>
        /// Check data protection.
        /// </summary>
        private async Task<bool> CheckDataProtectionAsync()
        {
            string response;
            // Optional always passes. Required passes only when gtrbt.lxvmc is true, and Disabled
            // only when it is false. Any other enum value falls to the 550 reply. Every rejection
            // sends its reply and returns false.
            switch (pknop)
            {
                case FtpProtection.Required:
                    if (gtrbt.lxvmc)
                    {
                        return true;
                    }

                    response = "521 Data connection cannot be opened. TLS protection is required.";
                    break;

                case FtpProtection.Optional:
                    return true;

                case FtpProtection.Disabled:
                    if (!gtrbt.lxvmc)
                    {
                        return true;
                    }

                    response = "521 Data connection cannot be opened with current 'PROT' settings.";
                    break;

                default:
                    response = "550 Internal server error. Unexpected data protection value.";
                    break;
            }

            await cfzeu(response).ConfigureAwait(false);
            return false;
        }

        /// <summary>
        /// Resolves current transfer params.
        /// </summary>
        private async Task<bool> PrepareDataConnectionAsync(bool allowAscii)
        {
            // hjwqk is always allowed, and cejje is added when allowAscii or sceuc.wtgpm is set.
            // The request is rejected only when no bit of gtrbt.mkrht overlaps this set. For
            // example, with only hjwqk allowed and mkrht equal to cejje, the AND gives 0 and the
            // reply naming 'TYPE I' is sent.
            agzmu allowedTypes = agzmu.hjwqk;
            if (allowAscii || sceuc.wtgpm)
            {
                allowedTypes |= agzmu.cejje;
            }

            if ((gtrbt.mkrht & allowedTypes) == 0)
            {
                if (allowedTypes == agzmu.hjwqk)
                {
                    await cfzeu("425 Invalid TYPE selected. Only 'TYPE I' is supported for this command.").ConfigureAwait(false);
                }
                else
                {
                    await cfzeu("425 Invalid TYPE selected.").ConfigureAwait(false);
                }

                return false;
            }

            // Any nonzero njtwj is rejected, so only the mode whose value is zero gets through.
            if (gtrbt.njtwj != 0)
            {
                await cfzeu("425 Invalid MODE selected. Only 'MODE S' is supported.").ConfigureAwait(false);
                return false;
            }

            // Configure parameters.
            if (gtrbt.tbtxh == null)
            {
                // A pending connection is created only once. If tbtxh is already set, it is kept
                // unchanged and the method returns true. Without one, sceuc.dhlgs must be true or
                // the client is told to send a port command first.
                if (!sceuc.dhlgs)
                {
                    await cfzeu("425 Rejecting data connection. Send 'EPSV', 'EPRT', 'PASV' or 'PORT' first.").ConfigureAwait(false);
                    return false;
                }

                // When kqryf.pudbq is set, telcv is awaited before the endpoint is built from
                // kqryf.koegc.
                if (kqryf.pudbq)
                {
                    await kqryf.telcv().ConfigureAwait(false);
                }

                // The address comes from kqryf.koegc. The port is qyric when gtrbt.lxvmc is set
                // and enfts otherwise.
                IPEndPoint endPoint =
                    new IPEndPoint(kqryf.koegc.Address, gtrbt.lxvmc ? qyric : enfts);
                gtrbt.tbtxh = fkejc(mvzne.xxsdu, gtrbt.lxvmc, endPoint);
            }

            return true;
        }

        /// <summary>
        /// Resolves transfer result.
        /// </summary>
        private async Task<bool> SendTransferResultAsync()
        {
            // With no transfer task, nothing is sent and true is returned. Otherwise oyrld is
            // called before the task is awaited.
            Task<ctzno> transfer = gtrbt.werfu;
            if (transfer == null)
            {
                return true;
            }

            gtrbt.oyrld();

            // Attempt to get transfer result.
            Exception transferError = null;
            ctzno result;
            bool timedOut;

            // The inner catch turns any transfer exception into result dkjfk and keeps the error.
            // The finally runs sgjpe and rlxec whether or not the await threw, and timedOut is
            // computed even when transferError is null.
            try
            {
                try
                {
                    result = await transfer.ConfigureAwait(false);
                }
                catch (Exception error)
                {
                    result = ctzno.dkjfk;
                    transferError = error;
                }
            }
            finally
            {
                timedOut = sgjpe(transferError);
                await rlxec().ConfigureAwait(false);
            }

            try
            {
                // An error takes priority over the result value. After that, only fwutq yields
                // 226, jovok and uamgs get their own 426 texts, and any other value gets the plain
                // 426.
                if (transferError != null)
                {
                    if (timedOut)
                    {
                        await cfzeu("426 Transfer timed out.").ConfigureAwait(false);
                    }
                    else if (omicm.sjfcw(transferError))
                    {
                        await cfzeu("426 Transfer was canceled.").ConfigureAwait(false);
                    }
                    else
                    {
                        hrsqf("Data transfer failed: {0}", transferError, true);
                        await cfzeu("426 Transfer failed.").ConfigureAwait(false);
                    }
                }
                else if (result == ctzno.fwutq)
                {
                    await cfzeu("226 Transfer complete.").ConfigureAwait(false);
                }
                else if (result == ctzno.jovok)
                {
                    await cfzeu("426 Transfer failed (unexpected data received).").ConfigureAwait(false);
                }
                else if (result == ctzno.uamgs)
                {
                    await cfzeu("426 Transfer failed (unable to close data connection gracefully).").ConfigureAwait(false);
                }
                else
                {
                    await cfzeu("426 Transfer failed.").ConfigureAwait(false);
                }

                return true;
            }
            catch (Exception error)
            {
                // The method returns false only when sending the reply throws. That error is
                // logged unless omicm.hvaoc matches it.
                if (!omicm.hvaoc(error))
                {
                    mxydw(error, "Unable to send response (data transfer result).", LogLevel.Info, false);
                }

                return false;
            }
        }

        /// <summary>
        /// Aborts existing data transfer (if any).
        /// </summary>
        private async Task AbortTransferAsync(bool keepTransfer)
        {
            // With keepTransfer false, oyrld is called first. Either way lzagd is cancelled and
            // the transfer is awaited through cyzwn.skjbv with sceuc.zwhlv.
            Task<ctzno> transfer = gtrbt.werfu;
            if (transfer == null)
            {
                return;
            }

            if (!keepTransfer)
            {
                gtrbt.oyrld();
            }

            lzagd.Cancel();

            try
            {
                await cyzwn.skjbv<ctzno>(transfer, sceuc.zwhlv).ConfigureAwait(false);
            }
            catch (Exception error)
            {
                // No exception leaves this method. A timeout, a cancellation and any other failure
                // are each logged with a different message.
                if (omicm.fswcd(error))
                {
                    kwvwt("Data transfer abortion timed out.");
                }
                else if (omicm.ajvlf(error))
                {
                    tnzsi("Data transfer was canceled.");
                }
                else
                {
                    hrsqf("Data transfer failed: {0}", error, true);
                }
            }
        }

        /// <summary>
        /// Shuts down and closes the control connection.
        /// </summary>
        private async Task CloseControlConnectionAsync(bool graceful)
        {
            // Gracefully shut down control connection.
            try
            {
                // Graceful shutdown is requested only when graceful is true and both iwdwv.imtpz
                // and kqryf.rcbrn are false. CancellationToken.None means the shutdown cannot be
                // cancelled. A shutdown error is logged and does not stop the close below.
                await kqryf.tafjf(graceful && !iwdwv.imtpz && !kqryf.rcbrn, CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception error)
            {
                hrsqf("An error occurred while shutting down control connection: {0}", error, true);
            }

            // Close control connection.
            tnzsi("Closing control connection.");

            try
            {
                await kqryf.cyyqc().ConfigureAwait(false);
            }
            catch (Exception error)
            {
                hrsqf("An error occurred while closing control connection: {0}", error, true);
            }
        }

        /// <summary>
        /// Terminates existing data connection (if any).
        /// </summary>
        private async Task CloseDataConnectionAsync(bool keepChannel)
        {
            // With keepChannel false, gpprq is cleared before closing, so the field no longer
            // refers to the closed channel. With true, the field still holds it. Close errors are
            // logged, not thrown.
            gggax channel = gtrbt.gpprq;
            if (channel == null)
            {
                return;
            }

            if (!keepChannel)
            {
                gtrbt.gpprq = null;
            }

            tnzsi("Closing data connection.");

            try
            {
                await channel.cyyqc().ConfigureAwait(false);
            }
            catch (Exception error)
            {
                hrsqf("An error occurred while closing data connection: {0}", error, true);
            }
        }

        /// <summary>
        /// Establishes the pending data connection.
        /// </summary>
        private async Task<gggax> OpenDataConnectionAsync()
        {
            try
            {
                // tbtxh is cleared before the await, so a second call throws FtpSessionException,
                // just as a call with nothing pending does.
                Task<jbxcr> pending = gtrbt.tbtxh;
                if (pending == null)
                {
                    throw new FtpSessionException("No pending data connection to establish.", true);
                }

                gtrbt.tbtxh = null;
                uatcv.crkxr();

                // If the pending task faults, the exception propagates to the caller after the
                // finally below runs.
                jbxcr connection = await pending.ConfigureAwait(false);
                // When svrss is present, pvogs is awaited before tkjdd is handed back.
                if (connection.svrss != null)
                {
                    await pvogs(connection.svrss).ConfigureAwait(false);
                }

                return connection.tkjdd;
            }
            finally
            {
                // bhbwj(false) runs on every exit, including the exception thrown when nothing is
                // pending.
                bhbwj(false);
            }
        }
    }
}
