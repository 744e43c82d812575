/*
 * Sends SSH packets over the session stream and starts the session. A send reads the session state
 * and rekey arguments together under qyijs. It holds back packets at or above wpeps while a rekey
 * runs, or queues window-adjust packets to gtghs instead. Otherwise it serializes the packet into
 * enqgh, packs it into htdzs through xufly and writes it to fbwmx, all while holding the async
 * send lock xziou. Errors are collected into one SessionException, which is thrown after the
 * optional callback. Startup runs lcqxe first, which moves the state from mziam to evoyh, sends
 * the version line and starts the background loops; then the state becomes bvbdc and yzfxp
 * negotiates.
 */
namespace tvxml
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;

    internal abstract partial class bnfny : gmxay, IAsyncDisposable
    {
        /// <summary>
        /// Sends a newly created <see cref="isyca"/> packet.
        /// </summary>
        internal async Task znwrn(Action? sendAction)
        {
            // The callback is passed on unchanged, and any SessionException from xxmia reaches the
            // caller as is.
            await this.xxmia(new isyca(), sendAction).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends packed SSH buffer.
        /// </summary>
        internal async ValueTask xxmia(pqpph packet, Action? sendAction)
        {
            // The code is read once and reused for the state rules, the logs and the disconnect
            // check. Comparing it with wpeps separates lower message numbers from high-level ones.
            cybtr code = packet.zqxno;

            // A closed session fails at once with OperationCanceledException. This is thrown
            // before the loop, so it is not wrapped like the later errors.
            if (this.cxldq() == qjyre.kicho)
                throw new OperationCanceledException("Unable to send packed because the session has been closed.");

            this.lgour.wyckj(shotp);

            // timeoutToWaitFor is set while a rekey runs. The loop then releases the send lock,
            // awaits it and checks the state again from scratch. exceptionEscapingFromTheBlock
            // holds the error that ends the loop until after sendAction has run.
            Task? timeoutToWaitFor = null;
            SessionException? exceptionEscapingFromTheBlock = null;
            while (true)
            {
                try
                {
                    if (timeoutToWaitFor != null)
                    {
                        try
                        {
                            this.bjmsy(LogLevel.Verbose, shyef.sbrqz("SendPacket waits for negotiation task. {0}", packet.zqxno));
                            // This await happens outside the send lock, so the lock is not held
                            // while waiting for negotiation.
                            await timeoutToWaitFor.ConfigureAwait(false);
                            timeoutToWaitFor = null;

                            this.bjmsy(LogLevel.Verbose, shyef.sbrqz("SendPacket waits for negotiation task. END {0}", packet.zqxno));
                        }
                        catch (OperationCanceledException)
                        {
                            this.bjmsy(LogLevel.Verbose, "SendPacket waits for negotiations task cancelled. END");

                            string description = "Negotiation aborted.";
                            this.bjmsy(LogLevel.Error, description);
                            // A cancelled negotiation becomes a SessionException, which the
                            // handler below records and rethrows at the end like any other send
                            // error.
                            throw new SessionException(false, mewtz.jisck, description).slabn();
                        }
                    }

                    // The lock makes the shared enqgh and htdzs buffers and the stream write
                    // available to one send at a time. If ephiw is cancelled, the resulting
                    // exception reaches the general catch and is wrapped.
                    IDisposable exitLock = await this.xziou.fktvs(this.ephiw.Token).ConfigureAwait(false);
                    try
                    {
                        // cache state so that we can work with it while locked
                        qjyre channelState;
                        gogax? rekeyArgs;

                        if (!this.lgour.lafae)
                            this.ybwed(LogLevel.Debug, "Ignoring outgoing packet {0}.", crlaa.bnsqr(code));

                        this.lgour.wyckj(shotp);
                        // State and rekey arguments are read as one pair under qyijs, so the
                        // decision below is not mixed from two different moments.
                        lock (this.qyijs)
                        {
                            channelState = this.bhgyq;
                            rekeyArgs = this.hmagm;
                        }

                        // check state
                        switch (channelState)
                        {
                            // Before start, only the disconnect packet jjzbe may go out. Any other
                            // packet returns silently, and sendAction is not run.
                            case qjyre.mziam:
                                if (code != cybtr.jjzbe)
                                {
                                    this.ybwed(LogLevel.Debug, "Ignoring outgoing packet {0}.", crlaa.bnsqr(code));
                                    return;
                                }
                                break;

                            // During a rekey, only codes at or above wpeps wait; lower codes are
                            // sent at once. With no rekey arguments, nothing waits.
                            case qjyre.ukrca:
                                if (rekeyArgs != null && (int)code >= wpeps)
                                    timeoutToWaitFor = rekeyArgs.jzfqk;
                                break;

                            // In the unsecured state, high-level codes are refused outright
                            // instead of waiting for keys.
                            case qjyre.bvbdc:
                                if ((int)code >= wpeps)
                                    throw new SessionException(false, mewtz.zmnuv, "Cannot send high-level protocol packet over unsecure channel.");
                                break;

                            case qjyre.kicho:
                                this.ybwed(LogLevel.Debug, "Ignoring outgoing packet {0}.", crlaa.bnsqr(code));
                                return;

                            default:
                                throw new SessionException(false, mewtz.zmnuv, "Cannot send packet over channel in invalid state.");
                        }

                        // delay sending of packets when performing key exchange
                        if (timeoutToWaitFor != null)
                        {
                            // return to start of the loop to wait for the negotiation
                            if (packet.zqxno != cybtr.sazbu)
                                continue;

                            // Any packet other than a window adjust goes back to the loop start to
                            // wait. A window adjust is not waited for: it is queued to gtghs with
                            // the rekey arguments read above, and the call returns without sending
                            // or running sendAction.
                            this.bjmsy(LogLevel.Debug, shyef.ezmsr("Delaying SSH_MSG_CHANNEL_WINDOW_ADJUST packet due to the ongoing negotiation.", Array.Empty<object>()));

                            // clone packet so that later changes will not modify it
                            pqpph delayedPacket = packet.honfs();

                            await this.gtghs.edtpq(new yvuti(delayedPacket, rekeyArgs)).ConfigureAwait(false);
                            return;
                        }

                        // enqgh is reset and then filled by the packet. pgqpk is the payload
                        // length used for the size limit, the sent-byte counter and the logs.
                        this.enqgh.tqspr();
                        ((zzxtx)packet).typwz(this.enqgh);
                        int dataLength = this.enqgh.pgqpk;

                        // Payloads of 35000 bytes or more are rejected before htdzs is grown.
                        // htdzs only grows, to dataLength plus ymtwg bytes, and is never shrunk.
                        if (dataLength >= 35000)
                            throw new SessionException(false, mewtz.zmnuv, "Outgoing packet is too long.");

                        // prepare packet data buffer
                        if (this.htdzs.Length < dataLength + ymtwg)
                            this.htdzs = new byte[dataLength + ymtwg];

                        // packetData stays null unless the payload is copied for logging. In mngmy
                        // mode, it is copied only when the tracer level is below Verbose, and it
                        // is logged after the write. In mbgpc mode, logging happens before the
                        // write and tracerToken is then cleared, so the post-send logging is
                        // skipped.
                        byte[]? packetData = null;

                        // prepare logging stuff when enabled
                        nqhzu? tracerToken = this.nudci;
                        if (tracerToken != null && this.vbizk == xyqsx.mngmy)
                        {
                            if (tracerToken.ssjdm < LogLevel.Verbose)
                                packetData = this.enqgh.wdgpk();
                        }
                        else if (tracerToken != null && this.vbizk == xyqsx.mbgpc &&
                            tracerToken.ssjdm <= LogLevel.Verbose)
                        {
                            // bolds and zmnuw payloads are logged by size only, unless ycikn
                            // returns true for this tracer.
                            if ((code == cybtr.bolds || code == cybtr.zmnuw) && !ycikn(tracerToken))
                            {
                                string message = shyef.ycwsu("Sending packet {0} ({1} hidden bytes).", crlaa.bnsqr(code), dataLength);
                                tracerToken.fooxs(LogLevel.Verbose, this.jioxi, this.kbpzf, "SSH", message);
                            }
                            else
                            {
                                packetData = this.enqgh.wdgpk();
                                string message = shyef.ycwsu("Sending packet {0} ({1} bytes).", crlaa.bnsqr(code), dataLength);
                                tracerToken.klfln(LogLevel.Verbose, this.jioxi, this.kbpzf, "SSH", message, packetData, 0, packetData.Length);
                            }

                            tracerToken = null;
                        }

                        // wqhcg packs the enqgh data into htdzs and returns the byte count to
                        // write. That count, not dataLength, is what goes to the stream.
                        int length = this.xufly.wqhcg(this.enqgh.efotc(), dataLength, this.htdzs);
                        await szoub.uqucn(this.fbwmx, new ArraySegment<byte>(this.htdzs, 0, length)).ConfigureAwait(false);

                        lock (this.qyijs)
                        {
                            // booky counts payload bytes (dataLength), not the packed length
                            // written to the stream.
                            this.booky += dataLength; // update number of sent bytes
                            this.lfgxz = Environment.TickCount; // update last activity timestamp
                        }

                        // log sent packet
                        if (tracerToken != null &&
                            tracerToken.ssjdm <= this.cpfrv)
                        {
                            this.tqaas(this.cpfrv, "Sent packet {0} ({1} bytes).", crlaa.bnsqr(code), dataLength);

                            if (packetData != null)
                                tracerToken.klfln(LogLevel.Dump, this.jioxi, this.kbpzf, "SSH", "Sent packet data:", packetData, 0, packetData.Length);
                        }

                        // stop sending after SSH_MSG_DISCONNECT has been sent
                        if (code == cybtr.jjzbe)
                        {
                            // After the disconnect packet, lgour receives null and the stream's
                            // xgajd is awaited. A failure here is recorded, but the packet itself
                            // has already been written.
                            try
                            {
                                this.lgour.poivu(null);
                                await ((upgvv)this.fbwmx).xgajd().ConfigureAwait(false);
                            }
                            catch (Exception exception)
                            {
                                this.ybwed(LogLevel.Error, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", exception);

                                if (exceptionEscapingFromTheBlock == null)
                                    exceptionEscapingFromTheBlock = new SessionException(false, mewtz.zmnuv, "Error while stopping Send after SSH_MSG_DISCONNECT: {0}", exception);
                            }
                        }

                        // A completed send leaves the loop; only the rekey wait path repeats it.
                        break;
                    }
                    finally
                    {
                        exitLock.Dispose();
                    }
                }
                catch (SessionException exception)
                {
                    // Exceptions with wnayv set are stored without being logged again.
                    if (!exception.wnayv)
                        this.ybwed(LogLevel.Error, "Error while sending packet: {0}", exception);

                    exceptionEscapingFromTheBlock = exception;
                }
                catch (SocketException exception)
                {
                    string description;

                    // 10053 and 10054 are the Winsock codes for an aborted and a reset connection,
                    // and both go through isuwg. Other codes become a SessionException carrying
                    // kimzl's description.
                    int socketErrorCode = kimzl.kbvan(exception);
                    switch (socketErrorCode)
                    {
                        case 10053:
                            description = "Connection was aborted.";
                            exceptionEscapingFromTheBlock = this.isuwg(mewtz.bynwr, description, true);
                            break;

                        case 10054:
                            description = "Connection was forcibly closed by the " + this.zchvl + ".";
                            exceptionEscapingFromTheBlock = this.isuwg(mewtz.bynwr, description, true);
                            break;

                        default:
                            description = kimzl.bhisn(exception);
                            this.ybwed(LogLevel.Error, "Error while sending packet data: {0}", description);
                            exceptionEscapingFromTheBlock = new SessionException(false, mewtz.bynwr, description, exception);
                            break;
                    }
                }
                catch (Exception exception)
                {
                    this.ybwed(LogLevel.Error, "Error while sending packet: {0}", exception);
                    exceptionEscapingFromTheBlock = new SessionException(false, mewtz.zmnuv, "Error while sending packet.", exception);
                }

                // If an error has occured, then continuing in the loop is pointless
                if (exceptionEscapingFromTheBlock != null)
                {
                    // lgour.asfvy is called on every loop error before leaving.
                    this.lgour.asfvy();
                    break;
                }
            }

            // perform user-specified action
            if (sendAction != null)
            {
                try
                {
                    // The callback runs after a successful send and also after a failed one, but
                    // not on the early-return paths. Its own failure is kept only when no send
                    // error was stored.
                    sendAction();
                }
                catch (Exception exception)
                {
                    this.ybwed(LogLevel.Error, "Error while calling action delegate in Send method: {0}", exception);

                    if (exceptionEscapingFromTheBlock == null)
                        exceptionEscapingFromTheBlock = new SessionException(false, mewtz.zmnuv, "Error while calling action delegate in Send method: {0}", exception);
                }
            }

            // throw saved exception
            if (exceptionEscapingFromTheBlock != null)
            {
                // The saved error passes through xusko and grbml.cxunb, then reaches the caller
                // wrapped in a new SessionException.
                grbml.cxunb(this.xusko(exceptionEscapingFromTheBlock, echbs.canuk));
                throw new SessionException(exceptionEscapingFromTheBlock);
            }
        }

        /// <summary>
        /// Starts the session and negotiates it.
        /// </summary>
        /// <param name="connectionDescription">
        /// Text describing the connection.
        /// </param>
        private protected async Task xxmia(
            string? connectionDescription,
            int errorCode)
        {
            // lcqxe throws if the session was already started, so negotiation never runs twice.
            await this.lcqxe().ConfigureAwait(false);

            // Session is in UnsecuredActive state; negotiation updates the state.
            lock (this.qyijs)
                this.bhgyq = qjyre.bvbdc;

            // Only an IPv4 loopback endpoint gets the extra hcrrp.lvula(wpeps) await before
            // negotiation. IPv6 loopback and every other address skip it.
            IPEndPoint? endpoint = this.vefbp as IPEndPoint;
            if (endpoint != null)
            {
                IPAddress? address = endpoint.Address;
                if (address != null && address.AddressFamily == AddressFamily.InterNetwork && IPAddress.IsLoopback(address))
                    await hcrrp.lvula(wpeps).ConfigureAwait(false);
            }

            // errorCode arrives as an int and is cast to mewtz for yzfxp.
            await this.yzfxp(connectionDescription, (mewtz)errorCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the local protocol version to the peer.
        /// </summary>
        /// <remarks>
        /// Step #1: Exchanging of protocol versions.
        /// </remarks>
        protected virtual async Task qurot()
        {
            this.ybwed(LogLevel.Debug, "Local SSH version: {0}", this.gqiwc);
            // xhxzs keeps the version bytes without the trailing CR LF, while the peer receives
            // the line with CR LF appended.
            this.xhxzs = hnxfo.vikwv.GetBytes(this.gqiwc);

            byte[] data = hnxfo.vikwv.GetBytes(this.gqiwc + "\r\n");
            await szoub.uqucn(this.fbwmx, new ArraySegment<byte>(data)).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts the session.
        /// </summary>
        private async Task lcqxe()
        {
            // check and advance state

            lock (this.qyijs)
            {
                // The check and the move to evoyh happen under one lock, so a second concurrent
                // start sees evoyh and throws.
                if (this.bhgyq != qjyre.mziam)
                    throw new InvalidOperationException("Session has already been started.");

                this.bhgyq = qjyre.evoyh;
            } // lock( qyijs )

            // lgour.ikfsq is called before any task starts or any data is sent.
            this.lgour.ikfsq();

            try
            {
                // trufr starts with pkuxi's token before the version line is sent. The read loop
                // started afterwards uses ephiw's token instead.
                this.mtfgx = this.trufr(this.pkuxi.Token);

                // exchange versions
                await this.qurot().ConfigureAwait(false);

                // start read loop
                this.hivdw = this.tpakl(this.ephiw.Token);

                // start packet procesing loop
                this.azfvt = this.roiab(1);
            }
            catch (Exception error)
            {
                // On any startup failure the session is marked kicho with ymhoz set to dtvil. The
                // stream is then disposed and pkuxi cancelled, which is the token handed to trufr.
                lock (this.qyijs)
                {
                    this.ymhoz = wfyxi.dtvil;
                    this.bhgyq = qjyre.kicho;
                }

                await ((IAsyncDisposable)this.fbwmx).DisposeAsync().ConfigureAwait(false);
                this.pkuxi.Cancel();

                // Socket errors go to mlzgp.vkirl; every other error is wrapped as a session
                // initialization failure.
                if (error is SocketException)
                    mlzgp.vkirl(error);
                else
                    throw new SessionException(false, mewtz.zmnuv, "Session initialization failure.", error);
            }
        }
    }
}
