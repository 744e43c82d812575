/*
 * Handles several FTP commands for a session: file retrieval, directory removal, the two-step
 * rename and SITE. Each handler resolves the client path against jxgib through sykxv, acts on
 * quuex, and answers with a numeric FTP reply through fzmbp, bspsh or nblle. Rename spans two
 * commands: RenameFromAsync stores the source item and path in vxxst and yshpn and moves the state
 * to WaitingForRNTO, and RenameToAsync consumes them and then restores Running. RetrieveFileAsync
 * hands its open stream to btxni and cleans up by itself only when that hand-off did not happen.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace Rebex.FileServer
{
    internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
    {
        private async Task RetrieveFileAsync(string path)
        {
            fccng stream = null;
            // Set only after btxni has taken the stream, so the finally block knows whether
            // cleanup is still its job.
            bool transferStarted = false;
            try
            {
                if (!await this.suoiq(false).ConfigureAwait(false))
                {
                    return;
                }

                string fullPath = this.sykxv(this.jxgib, path);
                stream = this.quuex.bdkfm(fullPath, ixgva.Open, uqopn.Read);
                // A positive offset such as 1000 seeks the stream to byte 1000 from the beginning
                // before sending; zero or a negative value sends from the start.
                if (this.iioau.uehgw > 0L)
                {
                    stream.kbgho(jkvzg.Begin, this.iioau.uehgw);
                }

                // Each early return below leaves transferStarted false, so the stream opened above
                // is still released in the finally block.
                if (!await this.ybxms().ConfigureAwait(false))
                {
                    return;
                }

                uezfn dataConnection = await this.zqnjj().ConfigureAwait(false);
                if (dataConnection == null)
                {
                    return;
                }

                this.iioau.btxni(jdejy.anmsy, this.vnkwt(dataConnection, stream), fullPath);
                transferStarted = true;
            }
            finally
            {
                // Runs on every early return and on any exception before the hand-off; once the
                // transfer has started, kqgje and uasvp are not called here.
                if (!transferStarted)
                {
                    await this.kqgje(stream, transferStarted).ConfigureAwait(false);
                    await this.uasvp().ConfigureAwait(false);
                }
            }
        }

        private async Task RemoveDirectoryAsync(string path)
        {
            string fullPath = this.sykxv(this.jxgib, path);
            // Any path that sykxv resolves to "/" is refused before quuex is touched.
            if (fullPath == "/")
            {
                await this.fzmbp("550 Cannot remove root directory.").ConfigureAwait(false);
                return;
            }

            try
            {
                this.quuex.qtgvr(fullPath);
                await this.fzmbp("250 Directory removed successfully.").ConfigureAwait(false);
            }
            catch (Rebex.IO.FilesystemException ex)
            {
                string response;
                switch (ex.Status)
                {
                    // Access denied, not a directory and not found all produce the same reply, so
                    // the client cannot tell them apart.
                    case Rebex.IO.FilesystemExceptionStatus.AccessDenied:
                    case Rebex.IO.FilesystemExceptionStatus.NotDirectory:
                    case Rebex.IO.FilesystemExceptionStatus.NotFound:
                        response = "550 No such directory.";
                        break;

                    case Rebex.IO.FilesystemExceptionStatus.NotEmpty:
                        response = "550 Directory is not empty.";
                        break;

                    default:
                        // Any other status echoes the exception message after the 550 code.
                        response = "550 " + ex.Message;
                        break;
                }

                await this.fzmbp(response).ConfigureAwait(false);
            }
        }

        private async Task RenameFromAsync(string path)
        {
            string fullPath = this.sykxv(this.jxgib, path);
            omftc item = this.quuex.luygm(fullPath);
            if (item is null)
            {
                await this.fzmbp(cakif).ConfigureAwait(false);
                return;
            }

            // Only files and directories can be rename sources; any other item type gets 550 and
            // the state stays unchanged.
            if (item.peuxm == Rebex.IO.ItemType.File || item.peuxm == Rebex.IO.ItemType.Directory)
            {
                this.vxxst = item;
                this.yshpn = fullPath;

                string kind = item.peuxm == Rebex.IO.ItemType.Directory ? "Directory" : "File";
                await this.bspsh("350 {0} exists, ready for destination name.", kind).ConfigureAwait(false);
                this.pvhnm(FtpState.WaitingForRNTO);
                return;
            }

            await this.fzmbp("550 Unable to rename the specified item.").ConfigureAwait(false);
        }

        private async Task RenameToAsync(string path)
        {
            // An RNTO without a successful RNFR before it is rejected here, and the state is left
            // as it was.
            if (this.vxxst is null || this.yshpn == null)
            {
                await this.fzmbp(rrdmk).ConfigureAwait(false);
                return;
            }

            try
            {
                string fullPath = this.sykxv(this.jxgib, path);
                // An existing target is never overwritten; the client gets 553 instead.
                if (this.quuex.luygm(fullPath) is not null)
                {
                    await this.fzmbp("553 Target already exists.").ConfigureAwait(false);
                }
                else
                {
                    this.quuex.exvri(this.yshpn, fullPath);

                    string kind = this.vxxst.peuxm == Rebex.IO.ItemType.Directory ? "Directory" : "File";
                    await this.bspsh("250 {0} renamed successfully.", kind).ConfigureAwait(false);
                }
            }
            finally
            {
                // The stored source is cleared and the state reset even after a 553 or an
                // exception from exvri, so each RNTO needs a fresh RNFR.
                this.vxxst = null;
                this.yshpn = null;
                this.pvhnm(FtpState.Running);
            }
        }

        /// <summary>
        /// Processes FTP SITE command.
        /// </summary>
        private async Task SiteAsync(string parameters)
        {
            var command = new vyelj(parameters, true);

            // A custom handler gets the first chance; if it returns a null task, that is treated
            // as finished.
            Func<FtpSiteCommandHandlerArgs, Task> handler = this.bpiec.FtpSiteCommandHandler;
            if (handler != null)
            {
                var args = new FtpSiteCommandHandlerArgs(this.bjeoy, command.qumff, command.ryosb);
                try
                {
                    Task handlerTask = handler(args);
                    if (handlerTask != null)
                    {
                        await handlerTask.ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    // A failing handler is logged and answered with xwbbs, and built-in processing
                    // is skipped.
                    this.hsyai(LogLevel.Error, "An error occurred in custom SITE handler: {0}", ex, false);

                    await this.fzmbp(xwbbs).ConfigureAwait(false);
                    return;
                }

                // A nonzero code means the handler answered: code 200 with a null description
                // sends "200 End."; zero falls through to built-in handling.
                if (args.ResponseCode != 0)
                {
                    await this.nblle("{0} {1}", args.ResponseCode, args.ResponseDescription ?? "End.").ConfigureAwait(false);
                    return;
                }
            }

            // If twxzk is false, the parsed command runs itself; otherwise the raw parameters go
            // to uguij when qugru.ysilm accepts them, else 502.
            if (!command.twxzk)
            {
                await command.sappp(this).ConfigureAwait(false);
            }
            else if (qugru.ysilm(parameters))
            {
                await this.uguij(parameters).ConfigureAwait(false);
            }
            else
            {
                await this.bspsh("502 SITE command '{0}' not implemented.", command.qumff).ConfigureAwait(false);
            }
        }
    }
}
