/*
 * Runs an FTP control connection. A loop reads command lines, checks each against the session
 * state and any running data transfer, runs it, and turns failures into replies or the end of the
 * session. The line reader starts a read on the control channel and awaits it together with the
 * transfer task stored in jmdqd, settling a finished transfer through uavyw before the line is
 * used. A separate method copies a data channel into a target and tells ltqbr whether the copy
 * finished.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;
namespace hpetd
{
    internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
    {
        /// <summary>
        /// Ends when rjchi gives null, when the state is EndingSession, Closing or Closed, when a
        /// command sets drfab or aoorw, or after any unexpected exception. Each pass handles one
        /// line, and continue skips the line without running it.
        /// </summary>
        private async Task tylwa()
        {
            while (true)
            {
                // Reset on every pass, so the check at the bottom sees the default value if an
                // early step throws before assignment.
                atqwa command = default(atqwa);
                try
                {
                    string line = await rjchi().ConfigureAwait(false);
                    if (line == null)
                        return;

                    command = new atqwa(line);
                    // While a transfer task is stored, only commands with ffxxa set are run. Other
                    // commands get a reply naming the command.
                    if (jmdqd != null && !command.ffxxa)
                    {
                        await qeysk(global::ca.cp(635), command.sjqbn).ConfigureAwait(false);
                        continue;
                    }

                    switch (dsccy.Value)
                    {
                        case FtpState.Running:
                            // In the normal state, a command flagged jtnze is refused unless
                            // kuqws.jlnvm holds.
                            if (command.jtnze && !kuqws.jlnvm)
                            {
                                await hsinz(global::ca.cp(584)).ConfigureAwait(false);
                                continue;
                            }
                            break;
                        case FtpState.WaitingForPassword:
                            // Any other command is refused and dropped. The finally block runs
                            // even on continue or a failed reply, so kuqws.byfry() is called and
                            // the state goes back to Running.
                            if (command.sjqbn != global::ca.cp(8039))
                            {
                                try
                                {
                                    await hsinz(global::ca.cp(15805)).ConfigureAwait(false);
                                    continue;
                                }
                                finally
                                {
                                    kuqws.byfry();
                                    gqass(FtpState.Running);
                                }
                            }
                            break;
                        case FtpState.WaitingForRNTO:
                            // A pending rename works the same way: a different command clears
                            // vfikt and tupuk and returns the state to Running.
                            if (command.sjqbn != global::ca.cp(6568))
                            {
                                try
                                {
                                    await hsinz(global::ca.cp(15753)).ConfigureAwait(false);
                                    continue;
                                }
                                finally
                                {
                                    vfikt = null;
                                    tupuk = null;
                                    gqass(FtpState.Running);
                                }
                            }
                            break;
                        case FtpState.EndingSession:
                        case FtpState.Closing:
                        case FtpState.Closed:
                            return;
                        default:
                            // Any other state value is raised as an error that carries its numeric
                            // value.
                            throw mampo(global::ca.cp(15844), new object[] { (int)dsccy.Value });
                    }

                    await command.rdcyp(this).ConfigureAwait(false);
                }
                catch (iwtyl ex)
                {
                    string message;
                    // A timeout gets a fixed message and other failures their own message. The
                    // loop goes on only if elvnn returns true.
                    if (ex.rcwlp == crbkw.Timeout)
                        message = global::ca.cp(24544);
                    else
                        message = ex.Message;

                    if (!await elvnn(string.Concat(global::ca.cp(2795), message)).ConfigureAwait(false))
                        return;
                }
                catch (FtpSessionException ex)
                {
                    // An unusable session is rethrown to the caller. An exception already handled
                    // is passed over silently, and the next line is read.
                    if (!ex.IsSessionUsable)
                        throw;

                    if (!ex.Handled)
                    {
                        jajfs(global::ca.cp(15811), ex.Message);
                        if (!await elvnn(global::ca.cp(708)).ConfigureAwait(false))
                            return;
                    }
                }
                catch (Exception ex)
                {
                    // Every other exception ends the loop after one reply. mdxla.xbigo decides
                    // whether the exception is first logged through sztxu.
                    if (mdxla.xbigo(ex))
                    {
                        await elvnn(global::ca.cp(15672)).ConfigureAwait(false);
                    }
                    else
                    {
                        sztxu(global::ca.cp(15811), ex, mdxla.lcnab(ex));
                        await elvnn(global::ca.cp(708)).ConfigureAwait(false);
                    }
                    return;
                }

                // Reached only by passes that neither continued nor returned, so refused commands
                // never end the session here.
                if (command.drfab || command.aoorw || dsccy.Value == FtpState.EndingSession)
                    return;
            }
        }
        /// <summary>
        /// Returns the next line, or null when reading should stop. A transfer that has already
        /// completed is settled through uavyw before a new read starts.
        /// </summary>
        private async Task<string> qshtv()
        {
            Task<jhtis> transfer = jmdqd;
            if (transfer != null && transfer.IsCompleted)
            {
                if (!await uavyw().ConfigureAwait(false))
                    return null;
            }

            Task<ixpfv.klhhl> readTask = jsjna.zuqnd();
            // Read again because uavyw may have changed jmdqd.
            transfer = jmdqd;
            if (transfer != null)
            {
                await eozhh.jztte(readTask, transfer).ConfigureAwait(false);
                if (transfer.IsCompleted)
                {
                    // If the finished transfer cannot be settled, the pending read is cancelled
                    // through hqykp and handed to ygfds.mhapk before giving up.
                    if (!await uavyw().ConfigureAwait(false))
                    {
                        hqykp.Cancel();
                        ygfds.mhapk(readTask);
                        return null;
                    }
                }
            }

            ixpfv.klhhl result = await readTask.ConfigureAwait(false);
            // Only lqnib yields a line, taken from kteoc. Every other outcome returns null after a
            // reply or log.
            switch (result.wukhf)
            {
                case ixpfv.rrakj.lqnib:
                    return result.kteoc;
                case ixpfv.rrakj.layxj:
                    // The new source linked to zwpzk.Token is handed to jtyji before the old one
                    // is disposed, so jtyji never holds a token from a disposed source.
                    if (wdknx())
                    {
                        CancellationTokenSource oldSource = hqykp;
                        hqykp = CancellationTokenSource.CreateLinkedTokenSource(zwpzk.Token);
                        jtyji.wikia = hqykp.Token;
                        oldSource.Dispose();
                        await elvnn(global::ca.cp(15635)).ConfigureAwait(false);
                    }
                    else if (jmdqd == null)
                    {
                        eunku(global::ca.cp(15736));
                    }
                    else
                    {
                        eunku(global::ca.cp(15699));
                        hqykp.Cancel();
                    }
                    return null;
                case ixpfv.rrakj.ffnfz:
                    eunku(global::ca.cp(15521));
                    await elvnn(global::ca.cp(15501)).ConfigureAwait(false);
                    return null;
                default:
                    vglud(global::ca.cp(15587), (int)result.wukhf);
                    return null;
            }
        }
        /// <summary>
        /// completed becomes true only after epyuq succeeds, so ltqbr learns in the finally block
        /// whether the copy finished, even when an exception escapes.
        /// </summary>
        private async Task<jhtis> yxmfp(uaeey channel, orwmf target)
        {
            bool completed = false;
            try
            {
                mdxla.kjtms(channel.xdnfn, global::ca.cp(15565));
                int bytesSinceLog = 0;
                ArraySegment<byte> buffer = qiyue(jfuwb);
                while (true)
                {
                    int read = await channel.wrshe(buffer).ConfigureAwait(false);
                    // A read of zero or less ends the copy.
                    if (read <= 0)
                        break;

                    target.sdbax(buffer.Array, 0, read);
                    bytesSinceLog += read;
                    // Progress is logged once 10485760 bytes have built up, and then the count
                    // restarts. For example, with reads of 4,194,304 bytes the third read brings
                    // the total to 12,582,912, which is logged and reset to 0.
                    if (bytesSinceLog >= 10485760)
                    {
                        mdxla.gkvvn(channel.xdnfn, global::ca.cp(15394), bytesSinceLog, channel.ivoit);
                        bytesSinceLog = 0;
                    }
                }

                mdxla.wowyh(channel.xdnfn, global::ca.cp(15373), channel.ivoit);
                jhtis result = await channel.epyuq().ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                ltqbr(target, completed);
            }
        }
    }
}
