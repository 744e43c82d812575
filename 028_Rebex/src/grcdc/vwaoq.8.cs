/*
 * Part of an FTP server session class: it sends the greeting, handles an option command, sends
 * text replies, processes a user name and reads the next message. The option and read steps share
 * the teasq object, and the user name step works through basaw and omofu. ReadNextMessageAsync
 * needs teasq.fuppp to hold a started receive task.
 */
using Rebex.Net.Servers.Ftp;
using System;
using System.Threading.Tasks;

namespace grcdc
{
    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        private async Task SendWelcomeAsync()
        {
            string welcome = this.lfwnv.xpwxe;
            // A null or empty configured welcome gets a fixed reply through aqrmt; otherwise crfui
            // sends a fixed string together with the configured text.
            if (string.IsNullOrEmpty(welcome))
            {
                await this.aqrmt(cf.cu(6223)).ConfigureAwait(false);
            }
            else
            {
                await this.crfui(cf.cu(6237), welcome).ConfigureAwait(false);
            }
        }

        private async Task ProcessOptionAsync(string option)
        {
            // Two different matches set the same bioqx.hdxud value but send different replies.
            if (xtexa.rbvjr(option, cf.cu(6245)))
            {
                this.teasq.cqnik = bioqx.eqdlw;
                await this.aqrmt(cf.cu(6243)).ConfigureAwait(false);
            }
            else if (xtexa.rbvjr(option, cf.cu(29402)))
            {
                this.teasq.cqnik = bioqx.hdxud;
                await this.aqrmt(cf.cu(6256)).ConfigureAwait(false);
            }
            else if (xtexa.rbvjr(option, cf.cu(6157)))
            {
                this.teasq.cqnik = bioqx.hdxud;
                await this.aqrmt(cf.cu(6153)).ConfigureAwait(false);
            }
            else
            {
                // An unmatched option is echoed back upper-cased inside the reply.
                await this.aqrmt(cf.cu(6180) + option.ToUpperInvariant() + cf.cu(12178)).ConfigureAwait(false);
            }
        }

        private async Task SendTextReplyAsync(string text)
        {
            await this.crfui(cf.cu(6205), text).ConfigureAwait(false);
        }

        private async Task ProcessUserNameAsync(string userName)
        {
            // Each of these three early returns sends one reply before the try block starts, so
            // the finally does not run and the state is left unchanged.
            if (this.basaw.coptw)
            {
                await this.aqrmt(cf.cu(8444)).ConfigureAwait(false);
                return;
            }
            if ((int)this.ulckt == 0 && !this.blyzv.qfomv)
            {
                await this.aqrmt(cf.cu(9111)).ConfigureAwait(false);
                return;
            }
            if (string.IsNullOrEmpty(userName))
            {
                await this.aqrmt(cf.cu(6619)).ConfigureAwait(false);
                return;
            }
            // This is set only after a reply for a found or unfound account has been sent. A
            // failed lookup or an exception leaves it false.
            bool accepted = false;
            try
            {
                rspmx account;
                string message;
                if (!this.omofu.njoky(this.juwsy, userName, out account, out message))
                {
                    message = message ?? cf.cu(8368);
                    await this.lthtm(cf.cu(11185), message).ConfigureAwait(false);
                    return;
                }
                if (account != null)
                {
                    // The order matters: aaqtq feeds tfhqa, and qgyek and knpxa run on the
                    // results.
                    this.basaw.dhagf(account);
                    this.aaqtq = this.omofu.pxkxi(this.juwsy, account);
                    this.kleqa = this.omofu.tfhqa(this.juwsy, account, this.aaqtq);
                    this.uhgmm = this.kleqa.knpxa();
                    this.xiijw = this.aaqtq.qgyek();
                    message = message ?? xtexa.pygjj(cf.cu(8264), (object)userName);
                    await this.lthtm(cf.cu(11189), message).ConfigureAwait(false);
                }
                else
                {
                    this.basaw.wtifw(userName);
                    message = message ?? xtexa.pygjj(cf.cu(6654), (object)userName);
                    await this.lthtm(cf.cu(6545), message).ConfigureAwait(false);
                }
                accepted = true;
            }
            finally
            {
                if (accepted)
                {
                    // The cast picks FtpState 10 when basaw.mwyqe equals zgjgo.mlmpd and 2
                    // otherwise.
                    this.kusuv((FtpState)(this.basaw.mwyqe == zgjgo.mlmpd ? 10 : 2));
                }
                else
                {
                    // On a rejected lookup or an exception, basaw is reset through ucoac and the
                    // session goes back to Running.
                    this.basaw.ucoac();
                    this.kusuv(FtpState.Running);
                }
            }
        }

        private async Task<xlind> ReadNextMessageAsync()
        {
            try
            {
                Task<zgohz> pending = this.teasq.fuppp;
                if (pending == null)
                {
                    throw new FtpSessionException(cf.cu(6557), true);
                }
                // The field is cleared before the await so the same pending task is consumed only
                // once.
                this.teasq.fuppp = null;
                this.odkqz.dvmct();
                zgohz received = await pending.ConfigureAwait(false);
                if (received.wprmp != null)
                {
                    // emfbd handles a non-null wprmp before sqfbu is returned.
                    await this.emfbd(received.wprmp).ConfigureAwait(false);
                }
                return received.sqfbu;
            }
            finally
            {
                // This runs whether the await succeeds or throws.
                this.nrdws(false);
            }
        }
    }
}
