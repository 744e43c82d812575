/*
 * These handlers serve session commands: a password change, a file-detail reply, a status report,
 * an upload that stores, appends or restarts, and an option query. They share per-session state:
 * `teasq` holds the current transfer kind and the restart offset `rngcn`, `kleqa` is the file
 * system, and paths are resolved against `xiijw` through `ufnrm`. Status replies are built in the
 * shared `stsjy` and sent through `emfbd`, while short replies go through `aqrmt`, `crfui` or
 * `lthtm`. An upload counts as started only once `teasq.tvyhb` records it; before that, every exit
 * path runs cleanup.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace grcdc
{
    // implements FTP session logic
    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        // changes the password of the current user
        private async Task HandlePasswordChangeAsync(string argument)
        {
            // When `basaw.coptw` is false, the command is refused with a single reply and nothing
            // else runs.
            if (!basaw.coptw)
            {
                await aqrmt(global::cf.cu(11271)).ConfigureAwait(false);
                return;
            }
            // Splitting on single spaces must give exactly two parts. "old new" passes, but "old
            // new" with a double space gives three parts and is rejected, as is any password that
            // contains a space.
            string[] parts = argument.Split(' ');
            if (parts.Length != 2)
            {
                await aqrmt(global::cf.cu(9529)).ConfigureAwait(false);
                return;
            }
            string message;
            // `ofreu` may set `message` through its out parameter. When it leaves it null, a
            // default text is formatted with the user name `hwvpx`, and success and failure each
            // get their own reply code.
            if (omofu.ofreu(juwsy, basaw.hwvpx, parts[0], parts[1], out message))
            {
                message = message ?? xtexa.pygjj(global::cf.cu(26895), (object)basaw.hwvpx);
                await lthtm(global::cf.cu(9870), message).ConfigureAwait(false);
            }
            else
            {
                message = message ?? xtexa.pygjj(global::cf.cu(9866), (object)basaw.hwvpx);
                await lthtm(global::cf.cu(9896), message).ConfigureAwait(false);
            }
        }

        // replies with a detail of an existing file
        private async Task ReplyItemAttributeAsync(string argument)
        {
            string path = ufnrm(xiijw, argument);
            btvtd item = kleqa.oenvy(path);
            // Only an existing item of type File passes, so a missing path and a directory both
            // get the same error reply.
            if (item is null || item.ivqvg != ItemType.File)
            {
                await aqrmt(global::cf.cu(9916)).ConfigureAwait(false);
                return;
            }
            await crfui(global::cf.cu(9908), (object)item.crktl).ConfigureAwait(false);
        }

        // STAT implementation
        private async Task HandleStatusAsync(string argument)
        {
            // A non-default `tyzls` means a transfer is running, and the reply then describes that
            // transfer instead of the session or a path.
            if (teasq.tyzls != default(drjyk))
            {
                // a transfer is in progress
                if (!string.IsNullOrEmpty(argument))
                {
                    await aqrmt(global::cf.cu(10061)).ConfigureAwait(false);
                    return;
                }

                // A running transfer must have a target, so a null `btrea` is treated as a broken
                // state and throws.
                xlind target = teasq.btrea;
                if (target == null)
                    throw new InvalidOperationException(global::cf.cu(9802));

                // `stsjy` is a field shared by every branch, so `ewlms` is called before each
                // reply is assembled in it.
                stsjy.ewlms();

                // `toaqe` is the kind that `StoreFileAsync` registers and it reports `okisa`,
                // while the other two kinds report `profm`. Any other kind throws.
                switch (teasq.tyzls)
                {
                    case drjyk.jqfrb:
                        stsjy.hbbft(global::cf.cu(9850));
                        stsjy.qnefb(global::cf.cu(9748), teasq.Item);
                        stsjy.qnefb(global::cf.cu(9766), (object)teasq.pnlur);
                        stsjy.qnefb(global::cf.cu(9776), (object)target.profm);
                        stsjy.hbbft(global::cf.cu(10191));
                        break;
                    case drjyk.toaqe:
                        stsjy.hbbft(global::cf.cu(10198));
                        stsjy.qnefb(global::cf.cu(10220), teasq.Item);
                        stsjy.qnefb(global::cf.cu(10225), (object)target.okisa);
                        stsjy.hbbft(global::cf.cu(10124));
                        break;
                    case drjyk.cdndv:
                        stsjy.hbbft(global::cf.cu(10131));
                        stsjy.qnefb(global::cf.cu(10220), teasq.Item);
                        stsjy.qnefb(global::cf.cu(9776), (object)target.profm);
                        stsjy.hbbft(global::cf.cu(10124));
                        break;
                    default:
                        throw new InvalidOperationException(global::cf.cu(10167));
                }

                await emfbd(stsjy).ConfigureAwait(false);
                return;
            }

            if (string.IsNullOrEmpty(argument))
            {
                // show session info
                stsjy.ewlms();
                stsjy.hbbft(global::cf.cu(9990));
                stsjy.qnefb(global::cf.cu(10003), vonkz.lmffq(teasq.eekax));
                stsjy.qnefb(global::cf.cu(10008), wljnx.tkvje(teasq.cqnik));
                stsjy.qnefb(global::cf.cu(10029), wljnx.divxi(teasq.nscln));
                stsjy.qnefb(global::cf.cu(10034), (object)teasq.rngcn);
                stsjy.hbbft(global::cf.cu(6343));
                // `tesvv` true is shown as 'P' and false as 'C'.
                stsjy.qnefb(global::cf.cu(6350), (object)(teasq.tesvv ? 'P' : 'C'));
                stsjy.hbbft(global::cf.cu(11548));
                await emfbd(stsjy).ConfigureAwait(false);
                return;
            }

            string path = ufnrm(xiijw, argument);
            btvtd item = kleqa.oenvy(path);
            if (item is null)
            {
                await aqrmt(global::cf.cu(11922)).ConfigureAwait(false);
                return;
            }

            iozbx listing = null;
            btvtd singleItem = null;
            bool releaseListing = true;
            try
            {
                // Exactly one of `listing` and `singleItem` ends up non-null, which lets `ybimn`
                // handle a directory and a single file in the same way.
                if (item.ivqvg == ItemType.Directory)
                    listing = kleqa.iwlju(path, (string)null);
                else
                    singleItem = item;

                stsjy.ewlms();
                stsjy.qnefb(global::cf.cu(6355), path);
                stsjy.hbbft(global::cf.cu(10191));

                Task<fsuru> listTask = ybimn(
                    blyzv, jyade.nhshn, listing, singleItem, null, stsjy);

                // The flag is cleared only after `ybimn` has returned its task, so from then on
                // the task owns `listing`. If `iwlju` or `ybimn` throws first, the finally block
                // releases the listing through `rmlet`.
                releaseListing = false;
                await listTask.ConfigureAwait(false);
            }
            finally
            {
                if (releaseListing)
                    rmlet(listing, false);
            }
        }

        // upload implementation
        private async Task StoreFileAsync(bool append, string replyDetail, string fileName)
        {
            // `started` stays false on every early return, so the finally block also cleans up for
            // refusals where `stream` is still null.
            bdyit stream = null;
            bool started = false;
            try
            {
                if (!await riswl(false).ConfigureAwait(false))
                    return;

                // A restart offset above zero combined with append is refused before any file is
                // opened.
                if (teasq.rngcn > 0 & append)
                {
                    // append and restart are mutually exclusive
                    await crfui(global::cf.cu(6368), replyDetail).ConfigureAwait(false);
                    return;
                }

                string path = ufnrm(xiijw, fileName);

                // Append opens or creates the file and seeks to its end. A restart offset of 1000,
                // for example, opens or creates the file and starts writing at byte 1000, keeping
                // the earlier bytes. With neither, `Create` starts the file afresh.
                if (append)
                {
                    stream = kleqa.jtqfd(path, xjbtw.OpenOrCreate, chmbc.Write);
                    stream.zvpvz(vdcis.End, 0);
                }
                else if (teasq.rngcn > 0)
                {
                    stream = kleqa.jtqfd(path, xjbtw.OpenOrCreate, chmbc.Write);
                    stream.zvpvz(vdcis.Begin, teasq.rngcn);
                }
                else
                    stream = kleqa.jtqfd(path, xjbtw.Create, chmbc.Write);

                if (!await zlmua().ConfigureAwait(false))
                    return;

                // A null target means no transfer can begin, so the method returns and leaves the
                // cleanup to the finally block.
                xlind target = await ohicf().ConfigureAwait(false);
                if (target == null)
                    return;

                // `started` is set only after `tvyhb` succeeds, so an exception inside `tvyhb`
                // still triggers the cleanup.
                teasq.tvyhb(drjyk.toaqe, rywcs(target, stream), path);
                started = true;
            }
            finally
            {
                if (!started)
                {
                    // remove crippled file
                    sksqz(stream, started);
                    // `twhpu` is awaited after `sksqz`, and only on the not-started path.
                    await twhpu().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// When `rbvjr` matches the argument against a fixed string, one reply is sent. Any other
        /// argument is echoed back upper-cased with the invariant culture, so "abc" becomes "ABC".
        /// </summary>
        private async Task HandleOptionAsync(string argument)
        {
            if (xtexa.rbvjr(argument, global::cf.cu(6293)))
            {
                await aqrmt(global::cf.cu(6291)).ConfigureAwait(false);
            }
            else
            {
                await aqrmt(global::cf.cu(6304) + argument.ToUpperInvariant() + global::cf.cu(12178)).ConfigureAwait(false);
            }
        }
    }
}
