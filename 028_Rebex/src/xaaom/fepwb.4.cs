/*
 * Handles four kinds of client request on an FTP-style control session: a status report, a 213
 * reply carrying one file's edeue value, a password change, and SITE help. Each one replies
 * through fzmbp, bspsh, nblle or prcfb, or builds a multi-line reply in the shared fsfbi. A
 * multi-line reply first calls fgkmf on fsfbi, adds lines with fvwsj and iyzen, and then passes
 * fsfbi to bjwvo. Paths from the client are resolved against jxgib by sykxv and looked up through
 * quuex before any reply about them is written.
 */
#nullable disable
namespace xaaom
{
    internal partial class fepwb : luupa, System.IAsyncDisposable, vicog, jshik
    {
        private async System.Threading.Tasks.Task tjaie(string path)
        {
            // A couzk value other than default marks a data transfer in progress, so the reply
            // reports that transfer and takes no arguments.
            if (iioau.couzk != default(jdejy))
            {
                if (!string.IsNullOrEmpty(path))
                {
                    await fzmbp("501 'STAT' arguments not allowed during data transfer.").ConfigureAwait(false);
                    return;
                }

                uezfn channel = iioau.espii;
                if (channel == null)
                {
                    throw new System.InvalidOperationException("Data transfer does not have associated channel.");
                }

                // The byte counts come from the transfer channel: mbpkd for listings and
                // downloads, ywcmi for uploads. Any other transfer kind throws instead of
                // replying.
                fsfbi.fgkmf();
                switch (iioau.couzk)
                {
                    case jdejy.nrouw:
                        fsfbi.fvwsj("212-Listing progress:");
                        fsfbi.iyzen(" Listing: {0}", iioau.Item);
                        fsfbi.iyzen(" Items processed: {0}", (object)iioau.jsuhs);
                        fsfbi.iyzen(" Bytes sent: {0}", (object)channel.mbpkd);
                        fsfbi.fvwsj("212 End.");
                        break;
                    case jdejy.iyfzp:
                        fsfbi.fvwsj("213-File upload progress:");
                        fsfbi.iyzen(" File: {0}", iioau.Item);
                        fsfbi.iyzen(" Bytes received: {0}", (object)channel.ywcmi);
                        fsfbi.fvwsj("213 End.");
                        break;
                    case jdejy.anmsy:
                        fsfbi.fvwsj("213-File download progress:");
                        fsfbi.iyzen(" File: {0}", iioau.Item);
                        fsfbi.iyzen(" Bytes sent: {0}", (object)channel.mbpkd);
                        fsfbi.fvwsj("213 End.");
                        break;
                    default:
                        throw new System.InvalidOperationException("Unexpected transfer kind.");
                }

                await bjwvo(fsfbi).ConfigureAwait(false);
                return;
            }

            // With no transfer and no path, the reply is a 211 summary of session settings; PROT
            // shows 'P' when exmbl is set and 'C' otherwise.
            if (string.IsNullOrEmpty(path))
            {
                fsfbi.fgkmf();
                fsfbi.fvwsj("211-Server status:");
                fsfbi.iyzen(" MLST: {0}", hcsbf.vllib(iioau.oyypk));
                fsfbi.iyzen(" TYPE: {0}", cawtw.vtxaw(iioau.jbhrf));
                fsfbi.iyzen(" MODE: {0}", cawtw.kxnpl(iioau.rvmdf));
                fsfbi.iyzen(" REST: {0}", (object)iioau.uehgw);
                fsfbi.fvwsj(" PBSZ: 0");
                fsfbi.iyzen(" PROT: {0}", (object)(iioau.exmbl ? 'P' : 'C'));
                fsfbi.fvwsj("211 End.");
                await bjwvo(fsfbi).ConfigureAwait(false);
                return;
            }

            // A path that resolves to nothing gets the single reply cakif and opens no directory.
            string fullPath = sykxv(jxgib, path);
            omftc item = quuex.luygm(fullPath);
            if (item is null)
            {
                await fzmbp(cakif).ConfigureAwait(false);
                return;
            }

            omftc file = null;
            iulev directory = null;
            // The release flag decides who frees the directory: the finally block calls wtfso only
            // if an exception occurs before the listing task is obtained. That includes a failing
            // jchyh, when directory is still null.
            bool release = true;
            try
            {
                if (item.peuxm == Rebex.IO.ItemType.Directory)
                {
                    directory = quuex.jchyh(fullPath, (string)null);
                }
                else
                {
                    file = item;
                }

                // The 212 header and End lines are already in fsfbi when it is handed to tepcb,
                // together with the opened directory or the single file.
                fsfbi.fgkmf();
                fsfbi.iyzen("212-Status of {0}:", fullPath);
                fsfbi.fvwsj("212 End.");
                System.Threading.Tasks.Task<akzph> listing = tepcb(ygyim, sgeze.enunh, directory, file, null, lddui.uwafn, fsfbi);
                // Once tepcb has returned its task, this method no longer frees the directory,
                // even if awaiting the listing fails.
                release = false;
                await listing.ConfigureAwait(false);
            }
            finally
            {
                if (release)
                {
                    wtfso(directory, false);
                }
            }
        }

        private async System.Threading.Tasks.Task jpqyt(string path)
        {
            string fullPath = sykxv(jxgib, path);
            omftc item = quuex.luygm(fullPath);
            // Both a missing item and a directory get the same 550 reply, so only a file produces
            // a 213 line.
            if (item is null || item.peuxm != Rebex.IO.ItemType.File)
            {
                await fzmbp("550 No such file.").ConfigureAwait(false);
                return;
            }

            await bspsh("213 {0}", (object)item.edeue).ConfigureAwait(false);
        }

        private async System.Threading.Tasks.Task zodnc(string arguments)
        {
            // When szrdn.aevvt is false the request is refused with rzplk before any parsing.
            if (!szrdn.aevvt)
            {
                await fzmbp(rzplk).ConfigureAwait(false);
                return;
            }

            // The split is on single spaces and keeps empty entries, so "old new" gives 2 parts,
            // but "old  new" with two spaces gives 3 and is rejected. A password containing a
            // space cannot be sent.
            string[] passwords = arguments.Split(' ', System.StringSplitOptions.None);
            if (passwords.Length != 2)
            {
                await fzmbp("501 Invalid arguments. Usage: PSWD <SP> <old_password> <SP> <new_password>").ConfigureAwait(false);
                return;
            }

            System.Tuple<bool, string> result = await stqzf.eaome(bjeoy, szrdn.ulzrc, passwords[0], passwords[1]).ConfigureAwait(false);
            bool changed = result.Item1;
            string message = result.Item2;
            if (changed)
            {
                // A null message from eaome is replaced by a default text naming the user: 200 on
                // success, 550 on failure.
                message = message ?? qugru.pvzkw("Password changed for '{0}'.", (object)szrdn.ulzrc);
                await prcfb("200", message).ConfigureAwait(false);
            }
            else
            {
                message = message ?? qugru.pvzkw("Cannot change password for '{0}'.", (object)szrdn.ulzrc);
                await prcfb("550", message).ConfigureAwait(false);
            }
        }

        private async System.Threading.Tasks.Task rvlkx(string arguments)
        {
            // With no argument, every entry of quzki.ogogz is listed; keys are padded to four
            // characters, so "ABC" becomes "ABC ".
            if (qugru.ysilm(arguments))
            {
                fsfbi.fgkmf();
                fsfbi.fvwsj("214-Supported SITE commands:");
                foreach (System.Collections.Generic.KeyValuePair<string, inaxu> command in quzki.ogogz)
                {
                    fsfbi.fvwsj(qugru.jzdrp(" {0} - {1}", (object)command.Key.PadRight(4), (object)command.Value.nwhrr));
                }
                fsfbi.fvwsj("214 End.");
                await bjwvo(fsfbi).ConfigureAwait(false);
                return;
            }

            vyelj siteCommand = new vyelj(arguments, true);
            // A parse result with twxzk false is answered as help with qumff and ewzqd. Otherwise
            // the command is reported as not implemented with 502.
            if (!siteCommand.twxzk)
            {
                await nblle("214 '{0}' - {1}", siteCommand.qumff, siteCommand.ewzqd).ConfigureAwait(false);
                return;
            }

            await bspsh("502 SITE command '{0}' not implemented.", siteCommand.qumff).ConfigureAwait(false);
        }
    }
}
