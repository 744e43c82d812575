/*
 * Drives the start-up of an FTP server instance and the two ways it accepts one connection. The
 * worker idyjp logs, calls wcevl.vflip, runs zzakd and then the parameterless hdqmj. That hdqmj
 * checks the two settings pzqsf and ebowo, handles the TLS mode in cfieo and sets the state to
 * Running, after which nejdk runs. mwqjo decides whether listening may go ahead and creates the
 * listener in adxcx on first use. The hdqmj overload and kaydx each wait for one socket, from a
 * given endpoint or from a passive accept, and pass it to hzxhk; idyjp always completes its
 * started task and then awaits moooo.
 */
#nullable enable

namespace ztprz
{
    /// <summary>
    /// Represents an FTP server.
    /// </summary>
    internal partial class fbgej : celcu, System.IDisposable, oysgh, chkqk
    {
        /// <summary>
        /// Validates the security settings and switches the server to the running state.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> hdqmj()
        {
            // check settings
            if ((int)this.pzqsf is < 0 or > 2)
            {
                // A value outside 0 to 2 is reported through hsofx and makes the method return
                // false, so idyjp ends without reaching Running; for example, a cast value of 3
                // fails here.
                this.hsofx(global::ca.cp(681), (int)this.pzqsf);
                return false;
            }
            if ((int)this.ebowo is < 0 or > 2)
            {
                this.hsofx(global::ca.cp(656), (int)this.ebowo);
                return false;
            }

            // Each mode logs different settings: Explicit logs the mode, pzqsf and ebowo; None
            // logs only the mode; Implicit logs the mode and ebowo, then negotiates TLS on vdsho.
            // Any other enum value fails start-up.
            switch (this.cfieo)
            {
                case gykfc.Explicit:
                    this.byugy(global::ca.cp(708), this.cfieo);
                    this.byugy(global::ca.cp(532), xffzx.utval(this.pzqsf));
                    this.byugy(global::ca.cp(574), xffzx.utval(this.ebowo));
                    break;
                case gykfc.None:
                    this.byugy(global::ca.cp(708), this.cfieo);
                    break;
                case gykfc.Implicit:
                    this.byugy(global::ca.cp(708), this.cfieo);
                    this.byugy(global::ca.cp(574), xffzx.utval(this.ebowo));
                    // The state becomes NegotiatingTls before ernie is awaited, so it stays there
                    // for the whole handshake until Running is set below.
                    this.yirrm(Rebex.Net.Servers.Ftp.FtpState.NegotiatingTls);
                    await this.cbhxb.ernie(this.vdsho).ConfigureAwait(false);
                    break;
                default:
                    this.hsofx(global::ca.cp(577), (int)this.cfieo);
                    return false;
            }

            // real start
            this.yirrm(Rebex.Net.Servers.Ftp.FtpState.Running);
            return true;
        }

        /// <summary>
        /// Checks whether listening can start and prepares the listener.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> mwqjo(bool closeRequested)
        {
            // some of the conditions are immediately true...
            wyumt conditions = wyumt.mwsnj;
            // conditions starts as mwsnj and gains gijoj when a close was requested or bvtdt.fcaxe
            // is set. Listening goes ahead only if jeywg shares at least one bit with conditions.
            if (closeRequested || this.bvtdt.fcaxe)
                conditions |= wyumt.gijoj;

            if ((this.jeywg & conditions) == 0)
            {
                // Which message is logged depends on whether gijoj was added, which tells the two
                // refusal cases apart.
                if (conditions != wyumt.mwsnj)
                    await this.ldvgp(global::ca.cp(1018)).ConfigureAwait(false);
                else
                    await this.ldvgp(global::ca.cp(930)).ConfigureAwait(false);
                return false;
            }

            // A non-zero rstlq also blocks listening, even when the flags allow it.
            if (this.rstlq != 0)
            {
                await this.ldvgp(global::ca.cp(961)).ConfigureAwait(false);
                return false;
            }

            // The listener is built once and reused on later calls. Building it requires
            // bvtdt.lglyy; without it the call logs a message and returns false.
            if (this.adxcx == null)
            {
                if (!this.bvtdt.lglyy)
                {
                    await this.ldvgp(global::ca.cp(776)).ConfigureAwait(false);
                    return false;
                }

                // When cbhxb.grqde is set, dtgci is awaited before the endpoint is built from
                // cbhxb.aupkh.
                if (this.cbhxb.grqde)
                    await this.cbhxb.dtgci().ConfigureAwait(false);

                // address from listener & port
                System.Net.IPEndPoint endPoint = new(this.cbhxb.aupkh.Address, this.mqvde ? bvkyh : qcvmf);
                // The port is bvkyh when mqvde is set and qcvmf otherwise, and the same flag is
                // passed on to edddp with that endpoint.
                this.adxcx = this.edddp(rxpsi.ajxgk, this.mqvde, endPoint);
            }

            return true;
        }

        /// <summary>
        /// Waits for a client connection and processes it.
        /// </summary>
        private async System.Threading.Tasks.Task<fbgej.fmeav> hdqmj(System.Net.IPEndPoint endPoint, System.Threading.CancellationToken cancellationToken, bool secure)
        {
            // try waiting for client connection
            System.Net.Sockets.Socket? socket = await this.quwtd(endPoint, cancellationToken).ConfigureAwait(false);
            // A null socket means no client was obtained. zoniy then chooses which of the shared
            // results, abryh or dhdwh, is returned.
            if (socket == null)
            {
                return this.zoniy() ? fbgej.abryh : fbgej.dhdwh;
            }
            this.byugy(global::ca.cp(836), endPoint);
            return await this.hzxhk(socket, secure, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Waits for a passive connection and processes it.
        /// </summary>
        private async System.Threading.Tasks.Task<fbgej.fmeav> kaydx(System.Threading.CancellationToken cancellationToken, bool secure)
        {
            // wait for a connection
            System.Net.Sockets.Socket? socket = await this.acnra(cancellationToken).ConfigureAwait(false);
            if (socket == null)
            {
                return this.zoniy() ? fbgej.abryh : fbgej.dhdwh;
            }
            // determine IP endpoint
            System.Net.IPEndPoint? remoteEndPoint = socket.RemoteEndPoint as System.Net.IPEndPoint;
            // check IP address
            System.Net.IPAddress expectedAddress = this.cbhxb.aupkh.Address;
            // The peer must come from the same address as cbhxb.aupkh unless bvtdt.orjzv is set.
            // On a mismatch the socket is closed, with close errors ignored, both addresses are
            // traced, and an hucsk warning is returned instead of handling the connection.
            if (!remoteEndPoint!.Address.Equals(expectedAddress) && !this.bvtdt.orjzv)
            {
                // close it
                try
                {
                    socket.Close();
                }
#pragma warning disable CA1031 // Do not catch general exception types
                catch
                {
                }
#pragma warning restore CA1031 // Do not catch general exception types
                // note it in the trace
                this.wmtof(global::ca.cp(139), remoteEndPoint.Address, expectedAddress);
                // warning
                hucsk warning = new();
                warning.kcjdd(global::ca.cp(241), remoteEndPoint.Address, expectedAddress);
                warning.doapy(global::ca.cp(51));
                return warning;
            }
            this.byugy(global::ca.cp(102), remoteEndPoint);
            // connection established - process it
            return await this.hzxhk(socket, secure, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the worker and signals when the start up has finished.
        /// </summary>
        private async System.Threading.Tasks.Task idyjp(System.Threading.Tasks.TaskCompletionSource<object> started)
        {
            // The outer try makes sure the finally block runs even if the catch block itself
            // throws.
            try
            {
                try
                {
                    this.kwgtf(global::ca.cp(426));
                    this.wcevl.vflip();
                    // zzakd and hdqmj must both succeed, in that order, before nejdk runs. A false
                    // result from either ends the worker without an error, still through the
                    // finally.
                    if (!await this.zzakd().ConfigureAwait(false))
                        return;
                    if (!await this.hdqmj().ConfigureAwait(false))
                        return;
                    this.kwgtf(global::ca.cp(440));
                    await this.nejdk().ConfigureAwait(false);
                }
                catch (System.Exception ex)
                {
                    // losdg keeps the exception only when qskzf returns false for it.
                    if (!this.qskzf(ex))
                        this.losdg = ex;
                    this.oqqqi(jbmgl.Error, global::ca.cp(393), ex, true);
                    // A close through haock.icrrp is tried only if cfxhr does not match the
                    // exception, oaase has not been cancelled, and no SocketException is found in
                    // the exception or peszt returns false for it. A failure of that close is only
                    // logged at Info level.
                    if (!xffzx.cfxhr(ex) && !this.oaase.IsCancellationRequested)
                    {
                        // socket error?
                        System.Net.Sockets.SocketException? socketError = xffzx.phpcn<System.Net.Sockets.SocketException>(ex);
                        if (socketError == null || !zpqen.peszt(socketError))
                        {
                            // close
                            try
                            {
                                await this.haock.icrrp(global::ca.cp(491)).ConfigureAwait(false);
                            }
#pragma warning disable CA1031 // Do not catch general exception types
                            catch (System.Exception closeError)
#pragma warning restore CA1031 // Do not catch general exception types
                            {
                                this.oqqqi(jbmgl.Info, global::ca.cp(502), closeError, true);
                            }
                        }
                    }
                }
            }
            finally
            {
                // started is completed with null on success, on an early false return and on an
                // exception alike. A caller waiting for start-up is therefore released before
                // moooo finishes.
                started.SetResult(null!);
                await this.moooo().ConfigureAwait(false);
            }
        }
    }
}
