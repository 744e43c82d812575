/*
 * Handles the closing side of a session and the changes of state after key exchange and
 * authentication finish. OnReceiveFailedAsync passes the base exception to jtrdz with kxivy.mdvpm,
 * and jimyc decides for each termination kind whether an error is reported or dropped. CloseAsync
 * lets one caller do the teardown through pkbnc.mxywg, and every later caller awaits pkbnc.giick
 * instead. OnKeyExchangeFinishedAsync and OnAuthenticatedAsync swap shared fields such as uhdvp,
 * klnbs and jcuap under the xnifg lock, then do the slow async work outside it.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace axqwa
{
    internal abstract partial class wdynb : ideil, IAsyncDisposable
    {
        /// <summary>
        /// muoit wraps any exception in an SshException that carries the original message and keeps
        /// the original as the inner exception.
        /// </summary>
        private static readonly Func<Exception, Exception> muoit = error => new SshException(false, ptffa.gfqid, error.Message, error);
        /// <summary>
        /// One static task, built by gqagr.znkll around an InvalidOperationException, is shared by
        /// every instance rather than created per call.
        /// </summary>
        private static readonly Task jlgqr = gqagr.znkll(new InvalidOperationException("Session not started!"));

        /// <summary>
        /// Returns ugmod&lt;Exception&gt;.jjkjs to drop an error, or the error itself to report it.
        /// Under kxivy.rvfpx every error is dropped. Under kxivy.mdvpm, the socket closures listed
        /// below and SshExceptions with qzyrn set are logged at level wzfcc and dropped.
        /// </summary>
        private ugmod<Exception> jimyc(Exception error, kxivy termination)
        {
            if (termination == kxivy.rvfpx)
                return ugmod<Exception>.jjkjs;

            if (termination == kxivy.mdvpm)
            {
                if (error is SocketException socketError)
                {
                    string reason;
                    // For example, a code of 10054 from nxsjj.cihuw logs "Stopped receiving
                    // packets. Connection was forcibly closed by the " followed by izwfe, and the
                    // error is dropped. An unlisted code leaves reason null, so the error goes on
                    // to the checks below.
                    switch (nxsjj.cihuw(socketError))
                    {
                        case 10060:
                            reason = "Connection timed out.";
                            break;

                        case 10058:
                            reason = "Connection already closed.";
                            break;

                        case 995:
                        case 10053:
                            reason = "Connection aborted.";
                            break;

                        case 10054:
                            reason = "Connection was forcibly closed by the " + izwfe + ".";
                            break;

                        case 10004:
                            reason = "Connection terminated.";
                            break;

                        default:
                            reason = null;
                            break;
                    }

                    if (reason != null)
                    {
                        utovz((LogLevel)wzfcc, "Stopped receiving packets. " + reason);
                        return ugmod<Exception>.jjkjs;
                    }
                }

                if (error is SshException sshError && sshError.qzyrn)
                {
                    utovz((LogLevel)wzfcc, "Stopped receiving packets.");
                    return ugmod<Exception>.jjkjs;
                }
            }

            // Reached for any other termination kind and for mdvpm errors that match no case
            // above, so a null error under such a kind comes back as null.
            return error;
        }

        /// <summary>
        /// Raises the 'Closed' event.
        /// </summary>
        /// <param name="error">The exception occurred before the connection has been closed, or null.</param>
        protected virtual void yvhgv(Exception error)
        {
            // Exceptions from subscribers are caught and logged at Error level, so a failing
            // handler does not escape from this method.
            try
            {
                // Copying the delegate to a local first means a subscriber that detaches between
                // the null check and the call cannot cause a null invocation.
                var handler = vlxes;
                if (handler != null)
                    handler(this, new cbsmd<Exception>(error));
            }
            catch (Exception raiseError)
            {
                zhlcf((LogLevel)LogLevel.Error, "Error while raising 'Closed' event: {0}", raiseError);
            }
        }

        public async ValueTask DisposeAsync()
        {
            // Finalization is suppressed only after kvuqf completes. If kvuqf throws,
            // SuppressFinalize is not reached.
            await kvuqf().ConfigureAwait(false);
            GC.SuppressFinalize(this);
        }

        private async Task CloseAsync()
        {
            var logLevel = LogLevel.Debug;
            // When mxywg returns false, another caller already owns the close, so this call awaits
            // pkbnc.giick and returns without repeating the teardown.
            if (!pkbnc.mxywg())
            {
                await pkbnc.giick.ConfigureAwait(false);
                return;
            }

            pqqzq firstQueue;
            pqqzq secondQueue;
            ahifc firstResource;
            ahifc secondResource;
            dfrvu service;
            List<Task> pendingTasks;
            uufrj keyExchange;

            try
            {
                try
                {
                    // jtrdz runs with no error and kxivy.owkmi before the fields are read, so the
                    // snapshot below is taken after that step finishes.
                    await jtrdz(null, kxivy.owkmi).ConfigureAwait(false);

                    firstQueue = ldppf;
                    secondQueue = tskkr;
                    firstResource = jeduw;
                    secondResource = ykwos;
                    service = jcuap;
                    pendingTasks = null;
                    var pendingTask = sbojg;
                    // Only tasks that are still running are collected. nmlqv receives the list by
                    // ref, and the list starts as null.
                    if (!pendingTask.IsCompleted)
                        nmlqv(ref pendingTasks, pendingTask);
                    keyExchange = uhdvp;

                    // The key exchange is disposed before its kpmtq task is awaited. Any failure
                    // of that task is swallowed, and the END message is logged whether it fails or
                    // not.
                    if (keyExchange != null)
                    {
                        await keyExchange.DisposeAsync().ConfigureAwait(false);
                        try
                        {
                            await keyExchange.kpmtq.ConfigureAwait(false);
                        }
                        catch
                        {
                        }
                        finally
                        {
                            utovz(logLevel, "Waiting for Negotiation task completion. END");
                        }
                    }

                    var authentication = klnbs;

                    // A pending authentication is disposed before the wait below, so it does not
                    // hold up the remaining tasks.
                    if (authentication != null)
                    {
                        await authentication.DisposeAsync().ConfigureAwait(false);
                    }

                    if (!bewvq.IsCompleted)
                        nmlqv(ref pendingTasks, bewvq);
                    if (!pkbnc.hpgpm.IsCompleted)
                        nmlqv(ref pendingTasks, pkbnc.hpgpm);

                    try
                    {
                        // The list stays null when every task had already completed. Cancellation
                        // and every other failure are ignored, so the disposal steps still run
                        // when these tasks fault.
                        if (pendingTasks != null)
                            await gqagr.xbnjf(pendingTasks).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception)
                    {
                    }

                    // Disposal
                    if (firstQueue != null)
                        firstQueue.dqimo();
                    // Queues are drained through dqimo, then resources and the remaining members
                    // are disposed in this fixed order. Only the service is disposed
                    // asynchronously.
                    if (secondQueue != null)
                        secondQueue.dqimo();
                    if (firstResource != null)
                        firstResource.Dispose();
                    if (secondResource != null)
                        secondResource.Dispose();
                    hwruz.Dispose();
                    yimqr.Dispose();
                    tacum.Dispose();
                    if (service != null)
                        await service.DisposeAsync().ConfigureAwait(false);
                    tmsez.Dispose();

                    // Nulling
                    firstQueue = null;
                    secondQueue = null;
                    firstResource = null;
                    secondResource = null;
                    service = null;
                    pendingTasks = null;
                    keyExchange = null;
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // ngplq runs whether the teardown succeeded or failed, because the inner catch
                // swallows every exception and this finally always executes.
                pkbnc.ngplq();
            }
        }

        private async ValueTask OnAuthenticatedAsync()
        {
            nviwm authentication;
            lock (xnifg)
            {
                // klnbs is read under xnifg, the same lock that guards its replacement further
                // down.
                authentication = klnbs;
            }

            var userName = authentication.ernlz;
            var service = authentication.hmqgy();
            quclw(LogLevel.Debug, "Authenticated as '{0}' for '{1}'.", userName, service.wccuy);
            unlse(zxdxi.qaelk);

            // When mtkel equals nacqq.nlovb, the service's utxqm is awaited with no cancellation.
            // Otherwise bhdza receives this session.
            if (mtkel == nacqq.nlovb)
                await service.utxqm(CancellationToken.None).ConfigureAwait(false);
            else
                service.bhdza(this);

            lock (xnifg)
            {
                // The service is stored in jcuap and klnbs is cleared inside one lock, so a reader
                // holding xnifg sees both changes together.
                jcuap = service;
                klnbs = null;
            }

            rvvvt();
            // The authentication object is disposed only after the service has been handed over
            // and rvvvt has run.
            await authentication.DisposeAsync().ConfigureAwait(false);
        }

        private async Task OnKeyExchangeFinishedAsync()
        {
            uufrj keyExchange;
            dfrvu service;
            lock (xnifg)
            {
                keyExchange = uhdvp;
                // indsw is filled from uhdvp.rrwdf only while it is still null, so a later
                // exchange keeps the first value. elxia is restarted at Environment.TickCount and
                // dcvbj at 0.
                if (indsw == null)
                    indsw = uhdvp.rrwdf;
                uhdvp = null;
                hcmuj = null;
                kziqu = null;
                sddmb = hcapx.jakdt;
                elxia = Environment.TickCount;
                dcvbj = 0L;
                vvbuj = false;
                service = jcuap;
            }

            jsyta(LogLevel.Debug, "Key exchange finished.");
            // xqdfj and the disposal run outside the lock on the local copy, because uhdvp is
            // already null at this point.
            keyExchange.xqdfj();
            await keyExchange.DisposeAsync().ConfigureAwait(false);

            // When jcuap already holds a service, the state is set to qaelk and the method
            // returns. In that case the dhdat handler is not raised and no authentication starts.
            if (service != null)
            {
                unlse(zxdxi.qaelk);
                return;
            }

            unlse(zxdxi.uvdtr);
            try
            {
                var handler = dhdat;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            catch (Exception raiseError)
            {
                zhlcf(LogLevel.Error, "Error while raising 'Initialized' event: {0}", raiseError);
            }

            // Authentication is started here only when mtkel has its default value.
            if (mtkel != default(nacqq))
                return;

            nviwm authentication;
            lock (xnifg)
            {
                authentication = klnbs;
            }

            if (authentication == null)
            {
                // When no authentication is pending, fugtl creates one and it is stored under the
                // lock. If fugtl returns null, nothing is started.
                authentication = fugtl();
                lock (xnifg)
                {
                    klnbs = authentication;
                }
            }

            if (authentication != null)
                await authentication.eqyjf().ConfigureAwait(false);
        }

        private async ValueTask<int> OnReceiveFailedAsync(Exception error)
        {
            // A cancellation becomes a null cause, and any other error is reduced to its base
            // exception. The method always returns 0.
            var cause = error is OperationCanceledException ? null : error.GetBaseException();
            await jtrdz(cause, kxivy.mdvpm).ConfigureAwait(false);
            return 0;
        }

        /// <summary>
        /// Pairs a hxmjq packet with the uufrj that handles it.
        /// </summary>
        private struct sxwln
        {
            [mnult]
            public hxmjq nzgef;
            [mnult]
            public uufrj cuxmp;

            public sxwln(hxmjq packet, uufrj handler)
            {
                nzgef = packet;
                cuxmp = handler;
            }
        }

        /// <summary>
        /// Holds two byte buffers, an int and an exception. Both buffers start as
        /// cvgth&lt;byte&gt;.ikpqp, and agzab starts at -1.
        /// </summary>
        private class ruqee
        {
            private const int pcjwc = -1;
            [mnult]
            private cvgth<byte> stspg;
            [mnult]
            private cvgth<byte> tnyke;
            private int agzab = -1;
            private Exception popwk;

            public ruqee()
            {
                tnyke = cvgth<byte>.ikpqp;
                stspg = cvgth<byte>.ikpqp;
            }

            public int rheya
            {
                get { return agzab; }
                private set { agzab = value; }
            }

            public Exception xvlgb
            {
                get { return popwk; }
                private set { popwk = value; }
            }

            public cvgth<byte> cuzio { get { return stspg; } }

            public cvgth<byte> sdqkk { get { return tnyke; } }

            public bool nvinl()
            {
                // True only after xvgvt has stored a non-null error.
                return xvlgb != null;
            }

            /// <summary>
            /// Replaces both buffers and the stored error together. Passing no error clears any
            /// earlier one, so nvinl then returns false.
            /// </summary>
            public void xvgvt(cvgth<byte> first, cvgth<byte> second, int value, Exception error = null)
            {
                tnyke = second; stspg = first; xvlgb = error;
            }
        }
    }
}
