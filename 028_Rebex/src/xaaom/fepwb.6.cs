/*
 * Runs one FTP server session and opens its data connections. HandleSessionAsync awaits czxwu,
 * then sctny, then the main control loop nbsdm. On an error it records the exception and, unless
 * the client disconnected or cancellation was requested, tries to send a final reply. Its finally
 * block always updates sessionState and calls qaiaa(true). InitializeSecurityAsync checks the
 * protection and TLS settings before moving to FtpState.Running. PrepareDataConnectionAsync checks
 * TYPE and MODE and may fall back to a default endpoint. Passive and active sockets are then
 * handed to gjfxo to become a transfer result.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers.Ftp;


namespace xaaom
{
    internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
    {
        private async Task<bool> InitializeSecurityAsync()
        {
            // Only 0, 1 and 2 are accepted; a value of 3 is logged as 0x0003 and initialization
            // fails.
            if ((int)nostj < 0 || (int)nostj > 2)
            {
                jfaib("Unknown control connection protection mode (0x{0:X4}).", (int)nostj);
                return false;
            }

            if ((int)flzpl < 0 || (int)flzpl > 2)
            {
                jfaib("Unknown data connection protection mode (0x{0:X4}).", (int)flzpl);
                return false;
            }

            // Explicit mode logs both protection modes, None logs only the TLS mode, and Implicit
            // logs the data mode before awaiting tntxk.
            switch (viedy)
            {
                case SslMode.Explicit:
                    pgeac("Control connection TLS mode is '{0}'.", viedy);
                    pgeac("Control connection protection mode is '{0}'.", cawtw.koeyt(nostj));
                    pgeac("Data connection protection mode is '{0}'.", cawtw.koeyt(flzpl));
                    break;

                case SslMode.None:
                    pgeac("Control connection TLS mode is '{0}'.", viedy);
                    break;

                case SslMode.Implicit:
                    pgeac("Control connection TLS mode is '{0}'.", viedy);
                    pgeac("Data connection protection mode is '{0}'.", cawtw.koeyt(flzpl));
                    // A false result from tntxk stops initialization here, so the state never
                    // becomes Running.
                    if (!await tntxk().ConfigureAwait(false))
                        return false;
                    break;

                default:
                    jfaib("Unknown TLS Mode (0x{0:X4}).", (int)viedy);
                    return false;
            }

            // Reached only after both modes passed the range checks and the TLS mode was handled.
            pvhnm(FtpState.Running);
            return true;
        }

        private async Task HandleSessionAsync(kxyew<actzq> sessionState)
        {
            try
            {
                try
                {
                    wmmeu("Starting session.");
                    itivc.qfosf();

                    // Returning early still runs the finally block below, so the session state and
                    // the qaiaa(true) call are not skipped.
                    if (!await czxwu().ConfigureAwait(false))
                        return;

                    if (!await sctny().ConfigureAwait(false))
                        return;

                    wmmeu("Session started.");

                    //
                    // Main control connection processing flow.
                    //
                    await nbsdm().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // The exception is kept in hipvq only when rujcq rejects it.
                    if (!rujcq(ex))
                        hipvq = ex;

                    hsyai(LogLevel.Error, "Session ended with error: {0}", ex, true);

                    // The final reply is attempted only when cawtw.yadnq rejects the exception and
                    // the token qctjw is not cancelled.
                    if (!cawtw.yadnq(ex) && !qctjw.IsCancellationRequested)
                    {
                        SocketException socketException = cawtw.fyxhf<SocketException>(ex);
                        if (socketException == null || !wmcqs.isema(socketException))
                        {
                            //
                            // Client didn't disconnect.
                            //
                            try
                            {
                                await niogc.wtcjg(xwbbs).ConfigureAwait(false);
                            }
                            catch (Exception secondaryException)
                            {
                                // A failure to send the reply is logged at Info level and
                                // swallowed, so the finally block still runs.
                                vcyzp(secondaryException, "Unable to send final '550' response.", LogLevel.Info, false);
                            }
                        }
                    }
                }
            }
            finally
            {
                sessionState.lxaqj(actzq.tgtmb);
                await qaiaa(true).ConfigureAwait(false);
            }
        }


        #region Control-connection commands handling

        private async Task<bool> PrepareDataConnectionAsync(bool allowAscii)
        {
            ysuwp allowedTypes = ysuwp.fqnyn;
            // The wavrd flag is added to fqnyn when the caller allows it or when bpiec.uiomq is
            // set.
            if (allowAscii || bpiec.uiomq)
                allowedTypes |= ysuwp.wavrd;

            // If jbhrf shares no bit with allowedTypes, the transfer is refused; the reply naming
            // 'TYPE I' is chosen when fqnyn is the only allowed flag.
            if ((iioau.jbhrf & allowedTypes) == 0)
            {
                // The type is not supported.
                await fzmbp(allowedTypes == ysuwp.fqnyn ?
                    "425 Invalid TYPE selected. Only 'TYPE I' is supported for this command." :
                    "425 Invalid TYPE selected.").ConfigureAwait(false);
                return false;
            }

            // Only stream mode is supported.
            if (iioau.rvmdf != svywf.lzuue)
            {
                await fzmbp("425 Invalid MODE selected. Only 'MODE S' is supported.").ConfigureAwait(false);
                return false;
            }

            // If PORT, PASV, EPRT or EPSV wasn't specified, use the default data connection when allowed.
            if (iioau.cixes == null)
            {
                // The default data connection is only used when bpiec.frohz permits it.
                if (!bpiec.frohz)
                {
                    await fzmbp("425 Rejecting data connection. Send 'EPSV', 'EPRT', 'PASV' or 'PORT' first.")
                        .ConfigureAwait(false);
                    return false;
                }

                if (ygyim.rajiy)
                {
                    // Runs ihxsj first when ygyim.rajiy is set, before the remote address is read
                    // below.
                    await ygyim.ihxsj().ConfigureAwait(false);
                }

                // Targets the control connection's remote address, using port pqkyz when exmbl is
                // set and blsfe otherwise.
                IPEndPoint xzrrw = new IPEndPoint(ygyim.bjqrx.Address, iioau.exmbl ? pqkyz : blsfe);
                // Stores the endpoint in cixes, so later calls skip this fallback block.
                iioau.cixes = vcjkg(mvwau.ywgwe, iioau.exmbl, xzrrw);
            }

            return true;
        }

        private async Task<rouqc> AcceptPassiveDataConnectionAsync(bool transferFlag, CancellationToken cancellationToken)
        {
            Socket socket = await uadmx(cancellationToken).ConfigureAwait(false);
            if (socket == null)
                return zliwv(null) ? qijto : ietav;

            IPEndPoint remoteEndpoint = socket.RemoteEndPoint as IPEndPoint;

            IPAddress clientIP = ygyim.bjqrx.Address;
            // A passive connection must come from the control connection's client address unless
            // bpiec.mbulm lifts that rule.
            if (!remoteEndpoint.Address.Equals(clientIP)
                && !bpiec.mbulm)
            {
                //
                // The connection attempt is hostile or misconfigured.
                //
                try
                {
                    // Errors from closing are ignored because the connection is being refused
                    // anyway.
                    socket.Close();
                }
                catch { }

                ywbsx("Rejecting data connection from {0} (only {1} is allowed).", remoteEndpoint.Address, clientIP);

                // Builds a two-line reply: a "425-" continuation line naming both addresses, then
                // the final "425 " line.
                var faxjq = new gvitm();
                faxjq.rwvfx("425-Rejecting data connection from {0} (only {1} is allowed).", remoteEndpoint.Address, clientIP);
                faxjq.fvwsj("425 Closing data connection; transfer not started.");
                return faxjq;
            }

            pgeac("Established data connection to {0} in passive mode.", remoteEndpoint);
            // The accepted socket is passed to gjfxo with the same flag and token.
            return await gjfxo(socket, transferFlag, cancellationToken).ConfigureAwait(false);
        }

        private async Task<rouqc> OpenActiveDataConnectionAsync(IPEndPoint endPoint, bool transferFlag, CancellationToken cancellationToken)
        {
            Socket socket = await ogemd(endPoint, cancellationToken).ConfigureAwait(false);
            // Uses the same null-socket fallback as the passive path.
            if (socket == null)
                return zliwv(null) ? qijto : ietav;

            pgeac("Established data connection to {0} in active mode.", endPoint);
            return await gjfxo(socket, transferFlag, cancellationToken).ConfigureAwait(false);
        }
        #endregion


    }
}
