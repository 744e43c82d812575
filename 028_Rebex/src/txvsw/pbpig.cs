/*
 * Runs one FTP server session. A loop reads client lines, checks each parsed command against the
 * session state (login, anonymous password, rename sequence, ending) and then lets the command
 * execute itself, turning failures into 501 or 550 replies. A static helper copies a transfer's
 * data into a destination in chunks and returns the destination to the session when it finishes or
 * fails. A line-waiting method races the client read against a pending background transfer held in
 * lxvcf, and turns timeouts and abort requests into a null line. These methods share the state in
 * eactn.mewwu, the pending transfer lxvcf and the cancellation source fpawy.
 */
namespace txvsw
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Rebex;
    using Rebex.IO;
    using Rebex.Net;
    using Rebex.Net.Servers;
    using Rebex.Net.Servers.Ftp;

    /// <summary>
    /// Represents a single session.
    /// 
    /// For each active session, there is one instance of this class.
    /// </summary>
    internal partial class pbpig : iptue, System.IDisposable, crnvr, obvid
    {
        /// <summary>
        /// Processes FTP commands.
        /// 
        /// </summary>
        protected virtual async Task rkyif()
        {
            while (true)
            {
                // The command is declared outside the try so the exit check after the catch blocks
                // can read its flags.
                ytakz command = default;
                try
                {
                    string line = await this.pxzmd().ConfigureAwait(false);
                    // A null line means the client disconnected, so the loop ends without a reply.
                    if (line == null)
                        break; // disconnect
                    command = new ytakz(line);
                    // While a transfer task is pending, only commands with ejhjr set go on; the
                    // others get a "234" reply through panfl with the command name and are not
                    // run.
                    if (this.lxvcf != null && !command.ejhjr)
                    {
                        await this.panfl("234", command.mfxut).ConfigureAwait(false);
                        continue;
                    }

                    switch (this.eactn.mewwu)
                    {
                        case FtpState.Running:
                            // In the Running state, commands with bwyvi set are refused with 530
                            // until ulrvx.ysoug is true.
                            if (command.bwyvi && !this.ulrvx.ysoug)
                            {
                                await this.upvhq("530 Not logged in.").ConfigureAwait(false);
                                continue;
                            }
                            break;
                        case FtpState.WaitingForPassword:
                            {
                                // When any command other than PASS arrives, the client gets a 331
                                // reply. The finally block still runs apnri and moves back to
                                // Running even though continue leaves the try, so the next line is
                                // treated as a normal command.
                                if (command.mfxut != "PASS")
                                {
                                    try
                                    {
                                        await this.upvhq("331 Anonymous login ok, send your email as password.").ConfigureAwait(false);
                                        continue;
                                    }
                                    finally
                                    {
                                        this.ulrvx.apnri();
                                        vwkrl(FtpState.Running);
                                    }
                                }
                                break;
                            }
                        case FtpState.WaitingForRNTO:
                            {
                                // RNTO must come right after the rename source. For any other
                                // command the client gets 503, and the finally block clears szfmw
                                // and qstpx and moves back to Running.
                                if (command.mfxut != "RNTO")
                                {
                                    try
                                    {
                                        await this.upvhq("503 Bad command sequence.").ConfigureAwait(false);
                                        continue;
                                    }
                                    finally
                                    {
                                        szfmw = null;
                                        qstpx = null;
                                        vwkrl(FtpState.Running);
                                    }
                                }
                                break;
                            }
                        // Once the session is ending or closed, the loop returns without running
                        // the command it has read.
                        case FtpState.EndingSession:
                        case FtpState.Closing:
                        case FtpState.Closed:
                            return;
                        default:
                            throw hoiem("Unexpected state (%1).", (int)this.eactn.mewwu);
                    }
                    await command.tevvn(this).ConfigureAwait(false);
                }
                catch (vjrwt ex)
                {
                    string message;
                    // An empty line gets its own wording. Either way the client gets a 501 reply,
                    // and the loop stops if xppfn reports that the reply could not be sent.
                    if (ex.dzuqp == vsonu.EmptyLine)
                        message = "This command should not be empty.";
                    else
                        message = ex.Message;
                    if (!await this.xppfn("501 Syntax error in parameters or arguments: " + message).ConfigureAwait(false))
                        break;
                }
                catch (Rebex.Net.Servers.Ftp.FtpSessionException ex)
                {
                    // Exceptions that leave the session unusable go up to the caller. Handled ones
                    // get no reply here, and the loop carries on.
                    if (!ex.IsSessionUsable)
                        throw;

                    if (!ex.Handled)
                    {
                        this.sikwn("Could not execute command; %1.", ex.Message);
                        if (!await this.xppfn("550 Requested action not taken.").ConfigureAwait(false))
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception gets a 550 reply, with details logged only when tlxma
                    // returns false, and the loop then ends in both cases.
                    if (swsvp.tlxma(ex))
                    {
                        await this.xppfn("550 Requested action not taken.").ConfigureAwait(false);
                    }
                    else
                    {
                        this.agxmu("Could not execute command; %1.", ex, swsvp.oiqxw(ex));
                        await this.xppfn("550 Requested action not taken.").ConfigureAwait(false);
                    }
                    break;
                }

                // The loop also ends after a command whose wbcdx or vzzgq flag is set, or one that
                // moved the state to EndingSession.
                if (command.wbcdx || command.vzzgq || this.eactn.mewwu == FtpState.EndingSession)
                    break;
            }
        }

        protected static async Task<buxzl> trcdu(fsmaa transfer, pbpig session, bssmy destination)
        {
            // completed becomes true only after sebwz succeeds, which tells woyld whether the copy
            // finished.
            bool completed = false;
            try
            {
                swsvp.byeoe(transfer.frgbu, "Start of reading from the source.");

                int totalRead = 0;
                ArraySegment<byte> buffer = session.cswsc(ekcbf);

                while (true)
                {
                    int bytesRead = await transfer.bupkx(buffer).ConfigureAwait(false);
                    if (bytesRead <= 0)
                        break;

                    destination.gsqyl(buffer.Array, 0, bytesRead);
                    totalRead += bytesRead;

                    // The counter is reset after each log entry. For example, with 4 MiB reads the
                    // third read brings it to 12582912, which is at least 10485760, so that amount
                    // is logged and the count starts again at zero.
                    if (totalRead >= 10485760)
                    {
                        swsvp.xdgqw(transfer.frgbu, "Downloading: %1 of %2 total.", totalRead, transfer.fxfsj);
                        totalRead = 0;
                    }
                }

                swsvp.zqbaz(transfer.frgbu, "File data finished before expected length read (%1).", transfer.fxfsj);
                buxzl result = await transfer.sebwz().ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                // The destination goes back to the session even when reading or finishing throws.
                session.woyld(destination, completed);
            }
        }

        /// <summary>
        /// Wait for incomming data.
        /// This method waits for new client's request.
        /// </summary>
        protected virtual async Task<string> buyff()
        {
            Task<buxzl> transfer = this.lxvcf;
            // A transfer that has already completed is dealt with through yytfs before a new read
            // starts, and a false result ends the session with a null line.
            if (transfer != null && transfer.IsCompleted)
            {
                if (!await this.yytfs().ConfigureAwait(false))
                    return null;
            }

            Task<kktpg.nlfls> reading = this.llhsg.uhaum();
            // lxvcf is read again because yytfs may have replaced or cleared it.
            transfer = this.lxvcf;
            if (transfer != null)
            {
                // The read and the transfer are awaited together through jmsgg. If the transfer is
                // done at that point, it is handled before the read result is used.
                await xdwpa.jmsgg(reading, transfer).ConfigureAwait(false);

                if (transfer.IsCompleted)
                {
                    if (!await this.yytfs().ConfigureAwait(false))
                    {
                        // If handling the transfer fails, fpawy is cancelled and the pending read
                        // is passed to tuxej, because its result is no longer needed.
                        this.fpawy.Cancel();
                        fqsxx.tuxej(reading);
                        return null;
                    }
                }
            }

            kktpg.nlfls result = await reading.ConfigureAwait(false);
            switch (result.jntyi)
            {
                case kktpg.wtedg.ewzay:
                    return result.urqlh;

                // Timeout case: when vghoj returns true, the session is paused instead of closed.
                case kktpg.wtedg.wkmso:
                    if (this.vghoj())
                    {
                        CancellationTokenSource previous = this.fpawy;
                        // The new source is linked to hnlvo and its token is handed to zhxll. Only
                        // after that is the old source disposed.
                        this.fpawy = CancellationTokenSource.CreateLinkedTokenSource(this.hnlvo.Token);
                        this.zhxll.hlvnq = this.fpawy.Token;
                        previous.Dispose();
                        await this.xppfn("Session timed out and session has been paused.").ConfigureAwait(false);
                    }
                    else if (this.lxvcf == null)
                    {
                        this.olzmb("Session timed out and has been disconnected.");
                    }
                    else
                    {
                        this.olzmb("Session timed out and has been disconnected. Active connection cancelation has been requested.");
                        // With a transfer still pending, fpawy is also cancelled so that the
                        // transfer stops.
                        this.fpawy.Cancel();
                    }
                    return null;

                case kktpg.wtedg.kuafx:
                    this.olzmb("Session abort requested.");
                    await this.xppfn("Session abort requested.").ConfigureAwait(false);
                    return null;

                default:
                    // Any other result kind is logged with its numeric value and ends the session.
                    this.ngwnj("Unexpected SessionCloser state (%1).", (int)result.jntyi);
                    return null;
            }
        }
    }
}
