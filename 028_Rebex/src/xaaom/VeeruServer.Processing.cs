/*
 * Tears down an FTP server session and its connections. cblwo moves the session to Closing,
 * cancels the session token and waits, with a time limit, for the main, accept and transfer tasks.
 * It then closes the data and control connections, discards any pending accept or transfer, and
 * disposes the cancellation sources before marking the session Closed. ygqlh calls cblwo and then
 * awaits swpvn.ulvvh. The helpers uzfnh, podvp, titxx and qazgu catch and log or absorb their own
 * errors, so one failed close does not stop the remaining steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
    partial class fepwb
    {
        /// <summary>
        /// Discards the pending data connection (when in PASSIVE mode).
        /// </summary>
        private async Task uzfnh(bool discard)
        {
            // The finally block runs vwjhr(discard) on every path, including the early return when
            // no accept is pending.
            try
            {
                Task<rouqc>? connecting = iioau.cixes;
                if (connecting == null)
                    return;

                // Only a non-discard call detaches the pending task from iioau; with discard true
                // the field stays set and the task is just drained. cblwo passes true.
                if (!discard) iioau.cixes = null;

                try
                {
                    // A completed task only needs its connection closed. An unfinished one is
                    // stopped by cancelling the data-channel source iiasj, which cblwo disposes
                    // only after this method has run.
                    if (connecting.IsCompleted)
                    {
                        wmmeu("Discarding data connection.");
                    }
                    else
                    {
                        wmmeu("Cancelling attempt to establish data connection.");
                        iiasj.Cancel();
                    }
                }
                catch
                {
                }

                try
                {
                    // Awaiting the cancelled or finished task yields its connection, if any. The
                    // empty catch absorbs cancellation or accept failures, so discarding never
                    // throws from here.
                    rouqc accepted = await connecting.ConfigureAwait(false);
                    if (accepted.wjheo != null)
                    {
                        try { await accepted.wjheo.jekwe().ConfigureAwait(false); } catch (Exception exception) { lnwqv("An error occurred while closing data connection: {0}", exception, true); }
                    }
                }
                catch
                {
                }
            }
            finally
            {
                vwjhr(discard);
            }
        }

        /// <summary>
        /// Closes the session and waits until it has ended.
        /// </summary>
        /// <param name="discard"></param>
        /// <returns></returns>
        protected async Task ygqlh(bool discard)
        {
            // close the session
            await cblwo(discard).ConfigureAwait(false);

            // wait for the session to end
            await swpvn.ulvvh.ConfigureAwait(false);
        }

        /// <summary>
        /// Closes the session.
        /// </summary>
        private async Task cblwo(bool shutdown)
        {
            // If pvhnm refuses the move to Closing, the method returns before the try block. The
            // Closed transition and the lxaqj call in the finally block are then skipped as well.
            if (!pvhnm(FtpState.Closing))
                return;

            try
            {
                try
                {
                    wmmeu("Closing session.");
                    // Cancels the session token first so the tasks gathered below can wind down
                    // during the wait.
                    yribp.Cancel();

                    var tasks = new List<Task>();
                    Task? sessionTask = null;
                    Task? acceptTask = null;
                    Task? transferTask = null;
                    Task? waitTask = null;
                    try
                    {
                        // The main session task is added only when ecadz.yvzqn returns false for
                        // it.
                        if (zwjva != null && !ecadz.yvzqn(zwjva))
                        {
                            sessionTask = zwjva;
                            tasks.Add(sessionTask);
                        }
                        if (iioau.cixes != null)
                        {
                            acceptTask = iioau.cixes;
                            tasks.Add(acceptTask ?? lkjse.lxwob);
                        }
                        if (iioau.qracj != null)
                        {
                            transferTask = iioau.qracj;
                            tasks.Add(transferTask ?? lkjse.lxwob);
                        }

                        // A single task is waited on directly, and several are combined by
                        // lkjse.mizco. Either way the wait is limited by bpiec.tfdog. With no
                        // tasks, waitTask stays null and the wait is skipped.
                        if (tasks.Count == 1)
                            waitTask = tasks[0].WaitAsync(bpiec.tfdog);
                        else if (tasks.Count > 0)
                            waitTask = lkjse.mizco(tasks).WaitAsync(bpiec.tfdog);
                    }
                    catch (Exception exception)
                    {
                        lnwqv("An error occurred while preparing session to close: {0}", exception, true);
                    }

                    if (waitTask != null)
                    {
                        try
                        {
                            await waitTask.ConfigureAwait(false);
                        }
                        catch (Exception exception)
                        {
                            // Each task that ecadz.hxnvs selects is logged either as canceled or
                            // with its own exception. Accept and transfer failures share the same
                            // message text.
                            bool logged = false;
                            if (sessionTask != null && ecadz.hxnvs(sessionTask))
                            {
                                if (sessionTask.IsCanceled)
                                    wmmeu("Main session task was canceled.");
                                else
                                    lnwqv("Main session task ended with error: {0}", sessionTask.Exception, true);
                                logged = true;
                            }
                            if (acceptTask != null && ecadz.hxnvs(acceptTask))
                            {
                                if (acceptTask.IsCanceled)
                                    wmmeu("Data transfer task was canceled.");
                                else
                                    lnwqv("Data transfer task ended with error: {0}", acceptTask.Exception, true);
                                logged = true;
                            }
                            if (transferTask != null && ecadz.hxnvs(transferTask))
                            {
                                if (transferTask.IsCanceled)
                                    wmmeu("Data transfer task was canceled.");
                                else
                                    lnwqv("Data transfer task ended with error: {0}", transferTask.Exception, true);
                                logged = true;
                            }
                            // A timeout is checked only when no single task explained the failure.
                            // It is recognized either from a TimeoutException or through
                            // cawtw.mfqlp on the combined exception.
                            if (!logged && waitTask.IsFaulted)
                            {
                                if (exception is TimeoutException || cawtw.mfqlp(waitTask.Exception))
                                {
                                    wmmeu("Waiting for session to stop timed out.");
                                    logged = true;
                                }
                            }
                            if (!logged)
                                lnwqv("An error occurred while waiting for session to stop: {0}", exception, false);
                        }
                    }

                    itivc.Dispose();

                    // The data connection is closed before the control connection. Passing true
                    // leaves iioau.espii set.
                    await podvp(true).ConfigureAwait(false);
                    await titxx(shutdown).ConfigureAwait(false);

                    // The pending accept and transfer are discarded after the connections close
                    // but before iiasj is disposed, because uzfnh may still call iiasj.Cancel.
                    if (iioau.cixes != null)
                        await uzfnh(true).ConfigureAwait(false);

                    if (iioau.qracj != null)
                        await wgmnz(true).ConfigureAwait(false);

                    // Each source is disposed in its own try, so one failure does not skip the
                    // others. Failures are logged at Info level.
                    try { iiasj.Dispose(); } catch (Exception exception) { hsyai(LogLevel.Info, "Unable to dispose CancellationTokenSource for data channel: {0}", exception, true); }
                    try { qctjw.Dispose(); } catch (Exception exception) { hsyai(LogLevel.Info, "Unable to dispose CancellationTokenSource for control channel: {0}", exception, true); }
                    try { yribp.Dispose(); } catch (Exception exception) { hsyai(LogLevel.Info, "Unable to dispose CancellationTokenSource for session: {0}", exception, true); }
                }
                catch (Exception exception)
                {
                    bfuuy("An error occurred while closing session: {0}", exception);
                }
            }
            finally
            {
                // This block runs even when closing failed, so a session that entered Closing
                // always reaches Closed.
                try
                {
                    pvhnm(FtpState.Closed);
                    wmmeu("Session closed.");
                    fjxrv(hipvq);
                }
                finally
                {
                    // The nested finally ensures swpvn.lxaqj runs even if the state change, the
                    // logging or fjxrv throws. ygqlh awaits swpvn.ulvvh after cblwo returns.
                    swpvn.lxaqj(actzq.tgtmb);
                }
            }
        }

        /// <summary>
        /// Closes the control connection.
        /// </summary>
        private async Task titxx(bool shutdown)
        {
            // The flag passed to bfbci is true only when shutdown was requested and neither
            // lmazt.zacqs nor ygyim.zstdc is set. The call uses CancellationToken.None, so it is
            // not cut short by the session token already cancelled in cblwo.
            try { await ygyim.bfbci(shutdown && !lmazt.zacqs && !ygyim.zstdc, CancellationToken.None).ConfigureAwait(false); } catch (Exception exception) { lnwqv("An error occurred while shutting down control connection: {0}", exception, true); }

            wmmeu("Closing control connection.");
            // Closing proceeds even if the shutdown step failed, because that error was caught and
            // logged.
            try { await ygyim.jekwe().ConfigureAwait(false); } catch (Exception exception) { lnwqv("An error occurred while closing control connection: {0}", exception, true); }
        }

        /// <summary>
        /// Closes the data connection.
        /// </summary>
        private async Task podvp(bool discard)
        {
            // As in uzfnh, only a non-discard call clears iioau.espii. The connection is closed in
            // both cases.
            uezfn? connection = iioau.espii;
            if (connection is {})
            {
                if (!discard) iioau.espii = null;
                wmmeu("Closing data connection.");
                try { await connection.jekwe().ConfigureAwait(false); } catch (Exception exception) { lnwqv("An error occurred while closing data connection: {0}", exception, true); }
            }
        }

        /// <summary>
        /// Closes the file.
        /// </summary>
        private async Task qazgu(bool zvzrq, fccng? file)
        {
            if (file is {})
            {
                // Any failure here, including one from the cast to gnzek, is logged instead of
                // thrown, so the caller continues.
                try { await ((gnzek)file).prrbm(zvzrq).ConfigureAwait(false); } catch (Exception ex) { lnwqv("An error occurred while closing file: {0}", ex, true); }
            }
        }
    }
}
