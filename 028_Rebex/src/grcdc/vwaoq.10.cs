/*
 * Runs one FTP server session's command loop. Each pass reads a line through sarxa, parses it into
 * a ugbvh command, checks it against the session state in bcznu.rfumt, and executes it with meris.
 * ReadCommandAsync waits on both the control-connection read and any pending teasq.nitpo task, and
 * handles that task before returning a line. ReceiveDataAsync copies a data stream from source
 * into target and always passes the outcome to sksqz. The methods share bcznu.rfumt, teasq.nitpo
 * and the cancellation source opqvj.
 */
namespace grcdc {
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Rebex;
    using Rebex.Net.Servers.Ftp;

    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        /// <summary>
        /// The loop ends when the reader yields null, the state is ending or closed, the executed
        /// command sets jqktw or gdlfl, or a reply sent through mojoa after an error returns false.
        /// </summary>
        private async Task RunCommandLoopAsync()
        {
            while (true)
            {
                // Declared outside the try so that the stop check after the catch blocks can read
                // it.
                ugbvh command = default(ugbvh);
                try
                {
                    string line = await sarxa().ConfigureAwait(false);
                    // A null line means reading has stopped, so the loop exits without sending a
                    // reply.
                    if (line == null)
                    {
                        return;
                    }

                    command = new ugbvh(line, false);
                    // While a teasq.nitpo task is pending, only commands with svfvw set are
                    // executed. Any other command gets a crfui reply naming it by fkzwa, and the
                    // next line is read.
                    if (teasq.nitpo != null && !command.svfvw)
                    {
                        await crfui(cf.cu(8075), command.fkzwa).ConfigureAwait(false);
                        continue;
                    }

                    switch (bcznu.rfumt)
                    {
                        case FtpState.Running:
                            // In Running, a command with cusjk set is refused unless basaw.coptw
                            // is true.
                            if (command.cusjk && !basaw.coptw)
                            {
                                await aqrmt(cf.cu(11271)).ConfigureAwait(false);
                                continue;
                            }

                            break;

                        case FtpState.WaitingForPassword:
                            // Any command other than the expected one is refused. The finally
                            // still runs when continue leaves the try, so basaw.ucoac and the
                            // return to Running happen even if the reply throws.
                            if (command.fkzwa != cf.cu(15751))
                            {
                                try
                                {
                                    await aqrmt(cf.cu(8124)).ConfigureAwait(false);
                                    continue;
                                }
                                finally
                                {
                                    basaw.ucoac();
                                    kusuv(FtpState.Running);
                                }
                            }

                            break;

                        case FtpState.WaitingForAccount:
                            // The account wait works like the password wait, with its own expected
                            // command and refusal text.
                            if (command.fkzwa != cf.cu(15097))
                            {
                                try
                                {
                                    await aqrmt(cf.cu(8032)).ConfigureAwait(false);
                                    continue;
                                }
                                finally
                                {
                                    basaw.ucoac();
                                    kusuv(FtpState.Running);
                                }
                            }

                            break;

                        case FtpState.WaitingForRNTO:
                            // Any other command cancels the wait. xojho and ptscw are cleared and
                            // the state goes back to Running.
                            if (command.fkzwa != cf.cu(15940))
                            {
                                try
                                {
                                    await aqrmt(cf.cu(7956)).ConfigureAwait(false);
                                    continue;
                                }
                                finally
                                {
                                    xojho = null;
                                    ptscw = null;
                                    kusuv(FtpState.Running);
                                }
                            }

                            break;

                        case FtpState.EndingSession:
                        case FtpState.Closing:
                        case FtpState.Closed:
                            return;

                        default:
                            // For any other state value, the numeric state goes into the exception
                            // built by gpowc, which is thrown and passes through the catch blocks
                            // below.
                            throw gpowc(cf.cu(7991), new object[] {
                                (int)bcznu.rfumt
                            });
                    }

                    await command.meris(this).ConfigureAwait(false);
                }
                catch (hyazq ex)
                {
                    string message;
                    // For ouwbh errors a fixed text replaces ex.Message in the reply.
                    if (ex.ucngf == ijfrs.ouwbh)
                    {
                        message = cf.cu(31378);
                    }
                    else
                    {
                        message = ex.Message;
                    }

                    if (!await mojoa(cf.cu(9259) + message).ConfigureAwait(false))
                    {
                        return;
                    }
                }
                catch (FtpSessionException ex)
                {
                    // If the session is no longer usable, the exception leaves the loop. If it is
                    // usable and already Handled, it is ignored and the loop goes on.
                    if (!ex.IsSessionUsable)
                    {
                        throw;
                    }

                    if (!ex.Handled)
                    {
                        skacc(cf.cu(4298), ex.Message);
                        if (!await mojoa(cf.cu(8139)).ConfigureAwait(false))
                        {
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception ends the loop after one reply. tkasp chooses between a
                    // plain reply and a reply logged by jkisi.
                    if (tkasp(ex))
                    {
                        await mojoa(cf.cu(4323)).ConfigureAwait(false);
                    }
                    else
                    {
                        jkisi(cf.cu(4298), ex, wljnx.zznyk(ex));
                        await mojoa(cf.cu(8139)).ConfigureAwait(false);
                    }

                    return;
                }

                if (command.jqktw || command.gdlfl || bcznu.rfumt == FtpState.EndingSession)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the next command line, or null when the session should stop reading.
        /// </summary>
        private async Task<string> ReadCommandAsync()
        {
            Task<fsuru> pending = teasq.nitpo;
            // A pending task that has already finished is processed by dzgov before any read
            // starts, and a false result stops reading.
            if (pending != null && pending.IsCompleted)
            {
                if (!await dzgov().ConfigureAwait(false))
                {
                    return null;
                }
            }

            Task<nsltr.ollrh> reading = hbhag.lfmie();
            // The field is read again here rather than reusing the earlier local, so the value
            // left after dzgov is used.
            pending = teasq.nitpo;
            if (pending != null)
            {
                // Waits on both the read and the pending task. If the pending task finished, it is
                // handled before the read result is used.
                await wbzif.zqkav(reading, pending).ConfigureAwait(false);
                if (pending.IsCompleted)
                {
                    if (!await dzgov().ConfigureAwait(false))
                    {
                        // When dzgov returns false, opqvj is cancelled and the unfinished read is
                        // handed to pfmgp.mlmpw before returning null.
                        opqvj.Cancel();
                        pfmgp.mlmpw(reading);
                        return null;
                    }
                }
            }

            nsltr.ollrh received = await reading.ConfigureAwait(false);
            // Only gmolb yields a line, taken from nfixz. Every other case returns null after its
            // own logging or reply.
            switch (received.daeyb)
            {
                case nsltr.wlnqh.gmolb:
                    return received.nfixz;

                case nsltr.wlnqh.rbkrv:
                    // rbkrv is treated as rjtvp unless tkasp(null) is true.
                    if (!tkasp(null))
                    {
                        goto case nsltr.wlnqh.rjtvp;
                    }

                    odkqz.yvocf();
                    // The new source is linked to yjzzz.Token, and its token is stored in
                    // blyzv.rnzir before the old source is disposed.
                    CancellationTokenSource previous = opqvj;
                    opqvj = CancellationTokenSource.CreateLinkedTokenSource(yjzzz.Token);
                    blyzv.rnzir = opqvj.Token;
                    previous.Dispose();
                    await mojoa(cf.cu(4346)).ConfigureAwait(false);
                    return null;

                case nsltr.wlnqh.rjtvp:
                case nsltr.wlnqh.nmkxp:
                    // The logged text depends on whether a task is pending. Only with a pending
                    // task is opqvj cancelled.
                    if (teasq.nitpo == null)
                    {
                        sovss(cf.cu(4259));
                    }
                    else
                    {
                        sovss(cf.cu(4282));
                        opqvj.Cancel();
                    }

                    return null;

                case nsltr.wlnqh.hdqkc:
                    sovss(cf.cu(4204));
                    await mojoa(cf.cu(4112)).ConfigureAwait(false);
                    return null;

                default:
                    // Any unlisted value is reported to auksr as an int.
                    auksr(cf.cu(4138), (int)received.daeyb);
                    return null;
            }
        }

        /// <summary>
        /// Reads from source until mppcl returns zero or less, then awaits source.kuvpj(false,
        /// null) for the result. completed stays false on any exception, so sksqz is told whether
        /// the copy finished.
        /// </summary>
        private async Task<fsuru> ReceiveDataAsync(xlind source, bdyit target)
        {
            bool completed = false;
            try
            {
                wljnx.rultv(source.uvixy, cf.cu(4560));
                long received = 0L;
                // Progress is logged every 60000 units of lqvle.ixnsv. For example, starting at
                // 1000, the first report comes after 61000 and the next after 121000. Because
                // received is reset at each report, each log shows the bytes read since the
                // previous one.
                long nextReport = lqvle.ixnsv + 60000L;
                ArraySegment<byte> buffer = tghxb(zpuld);
                while (true)
                {
                    int count = await source.mppcl(buffer).ConfigureAwait(false);
                    if (count <= 0)
                    {
                        break;
                    }

                    target.rmild(buffer.Array, 0, count);
                    received += count;
                    // Progress logging happens only when znbfm reports the Debug level enabled for
                    // source.uvixy.
                    if (bdhqi.znbfm(source.uvixy, scnxi.Debug) && lqvle.ixnsv > nextReport)
                    {
                        wljnx.ozzle(source.uvixy, cf.cu(4585), received, source.okisa);
                        received = 0L;
                        nextReport += 60000L;
                    }
                }

                wljnx.aamol(source.uvixy, cf.cu(4496), source.okisa);
                fsuru result = await source.kuvpj(false, null).ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                // Runs on both success and failure, passing target and the completed flag to
                // sksqz.
                sksqz(target, completed);
            }
        }
    }
}
