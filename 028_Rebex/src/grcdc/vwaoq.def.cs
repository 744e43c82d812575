/*
 * Handlers for path-based commands on a session that resolves arguments against the current
 * directory xiijw through ufnrm and reads or changes items through kleqa. iivxr checks the target,
 * opens a data channel and hands a transfer task to teasq. The other handlers act at once and send
 * one reply through aqrmt or crfui, or a multi-line reply built in the shared stsjy builder. ksmbl
 * reads or sets an item's modification time, pvgmf calls weyld on a path, wkoaa describes one
 * item, jfowa switches a teasq mode and emsfn sends a fixed reply.
 */
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

using Rebex.IO;

namespace grcdc
{
    internal partial class vwaoq :
        global::grcdc.gspca,
        global::System.IDisposable,
        global::grcdc.sxnpx,
        global::grcdc.pgsvb
    {
        /// <summary>
        /// Starts a listing: the argument becomes a path and an optional mask, the target is
        /// checked, and a task is handed to teasq once a data channel is open.
        /// </summary>
        public async global::System.Threading.Tasks.Task iivxr(
            string argument,
            global::grcdc.jyade listKind = default
        )
        {
            global::grcdc.btvtd fileItem = null;
            global::grcdc.iozbx listing = null;
            global::System.Text.RegularExpressions.Regex mask = null;
            // Becomes true only after teasq has taken the task; until then the finally block must
            // release listing and call twhpu.
            bool started = false;

            try
            {
                // A false result returns early, and the finally block still runs its cleanup
                // because started is false.
                if (!await this.riswl(true).ConfigureAwait(false))
                    return;

                string path;
                // With pkqea the whole argument is treated as a path and no mask is made; other
                // kinds let hianc.psqpz split it into a path and a mask.
                if (listKind == global::grcdc.jyade.pkqea)
                {
                    path = this.ufnrm(
                        xiijw,
                        argument
                    );
                }
                else if (global::grcdc.hianc.psqpz(
                    this.uhgmm,
                    argument,
                    out path,
                    out mask
                ))
                {
                    // An empty path left over after the split means the current directory.
                    path = string.IsNullOrEmpty(path)
                        ? xiijw
                        : this.ufnrm(xiijw, path);
                }
                else
                {
                    await this.aqrmt(global::cf.cu(11908))
                        .ConfigureAwait(false);
                    return;
                }

                var item = this.kleqa.oenvy(path);
                // Directories are always accepted. A file is accepted unless the kind is pkqea and
                // lfwnv.fzppk is false, so a file listed with pkqea is rejected when that flag is
                // off. Null and every other item type are rejected.
                if (item is null
                    || !((item.ivqvg == global::Rebex.IO.ItemType.Directory
                            || item.ivqvg == global::Rebex.IO.ItemType.File)
                        && (item.ivqvg != global::Rebex.IO.ItemType.File
                            || listKind != global::grcdc.jyade.pkqea
                            || this.lfwnv.fzppk)))
                {
                    await this.aqrmt(global::cf.cu(11723))
                        .ConfigureAwait(false);
                    return;
                }

                // A directory is passed to the task as a listing from iwlju, and a file is passed
                // as a single item.
                if (item.ivqvg == global::Rebex.IO.ItemType.Directory)
                    listing = this.kleqa.iwlju(
                        path,
                        null
                    );
                else
                    fileItem = item;

                if (!await this.zlmua().ConfigureAwait(false))
                    return;

                // If no channel is returned, started stays false and the finally block cleans up.
                var channel = await this.ohicf()
                    .ConfigureAwait(false);
                if (channel != null)
                {
                    this.teasq.tvyhb(
                        global::grcdc.drjyk.jqfrb,
                        this.ybimn(
                            channel,
                            listKind,
                            listing,
                            fileItem,
                            mask,
                            null
                        ),
                        path
                    );

                    // From here the task passed to tvyhb owns listing, so the finally block leaves
                    // it alone.
                    started = true;
                }
            }
            finally
            {
                if (!started)
                {
                    this.rmlet(listing, started);

                    await this.twhpu().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// setMode chooses between replying with the file name quoted and replying with the time
        /// alone; the error text for a bad argument is also chosen by setMode.
        /// </summary>
        private async global::System.Threading.Tasks.Task ksmbl(
            string argument,
            bool setMode
        )
        {
            // Index 14 must be a space, so the first 14 characters must parse through ttrio as a
            // time and the file name starts at index 15. For example, 14 time characters, a space
            // and "a.txt" give fileName "a.txt". When setMode is false, such an argument still
            // sets the time.
            if (argument.Length > 14
                && argument[14] == ' '
                && global::grcdc.hianc.ttrio(argument, out var modified))
            {
                var fileName = argument.Substring(15);
                var fullPath = this.ufnrm(xiijw, fileName);
                // The parsed time is the only non-null value passed to btvtd.
                var changes = new global::grcdc.btvtd(
                    null,
                    null,
                    null,
                    null,
                    null,
                    modified,
                    null
                );

                this.kleqa.bfztg(fullPath, changes);
                // The item is read again after the change, so the reply shows the stored time
                // rather than the requested one.
                var updated = this.kleqa.oenvy(fullPath);
                if (updated is null)
                    await this.aqrmt(global::cf.cu(11922)).ConfigureAwait(false);
                else
                {
                    var utcTime = updated.grdaq.ToUniversalTime();

                    if (setMode)
                        await this.ylemp(
                            global::cf.cu(11955),
                            utcTime,
                            global::grcdc.wljnx.prahg(fileName)
                        ).ConfigureAwait(false);
                    else
                        await this.crfui(
                            global::cf.cu(11856),
                            utcTime
                        ).ConfigureAwait(false);
                }
            }
            else if (setMode)
                await this.aqrmt(
                    global::cf.cu(11881)
                ).ConfigureAwait(false);
            else
            {
                // In query mode, an argument without a time prefix is taken as the whole path.
                var fullPath = this.ufnrm(
                    xiijw,
                    argument
                );

                var existing = this.kleqa.oenvy(fullPath);
                if (existing is null)
                    await this.aqrmt(global::cf.cu(11922)).ConfigureAwait(false);
                else
                    await this.crfui(
                        global::cf.cu(11856),
                        existing.grdaq.ToUniversalTime()
                    ).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Calls weyld on the resolved path and replies with that path quoted. An hyazq exception
        /// becomes a reply carrying its message, and other exceptions are not caught.
        /// </summary>
        private async global::System.Threading.Tasks.Task pvgmf(
            string argument
        )
        {
            var fullPath = this.ufnrm(xiijw, argument);

            try
            {
                this.kleqa.weyld(fullPath);
                await this.crfui(
                    global::cf.cu(11779),
                    global::grcdc.wljnx.tzmuy(fullPath)
                ).ConfigureAwait(false);
            }
            catch (global::grcdc.hyazq error)
            {
                await this.crfui(
                    global::cf.cu(11814),
                    error.Message
                ).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Replies with a description of one item. A missing item is reported with the argument as
        /// the client gave it, not the resolved path.
        /// </summary>
        private async global::System.Threading.Tasks.Task wkoaa(
            string argument
        )
        {
            var fullPath = this.ufnrm(xiijw, argument);

            var item = this.kleqa.oenvy(fullPath);
            if (item is null)
                await this.crfui(
                    global::cf.cu(11822),
                    global::grcdc.wljnx.tzmuy(argument)
                ).ConfigureAwait(false);
            else
            {
                // When evgep holds this fixed value, it is replaced by the full path if that path
                // equals a fixed value, or else by uhgmm.jsogc of the path.
                if (item.evgep == global::cf.cu(31155))
                    item.evgep =
                        fullPath == global::cf.cu(30809)
                            ? fullPath
                            : this.uhgmm.jsogc(fullPath);

                // stsjy is a shared field, so it is cleared before a new reply is built in it.
                this.stsjy.ewlms();
                this.stsjy.qnefb(
                    global::cf.cu(12232),
                    global::grcdc.wljnx.prahg(item.evgep)
                );
                // The item line is formatted by tljox together with teasq.eekax.
                this.stsjy.hbbft(
                    global::grcdc.wljnx.tljox(
                        item,
                        this.teasq.eekax
                    )
                );
                this.stsjy.hbbft(global::cf.cu(12263));
                await this.emfbd(this.stsjy)
                    .ConfigureAwait(false);
            }
        }
        private async global::System.Threading.Tasks.Task jfowa(
            string argument
        )
        {
            // A matching argument sets teasq.nscln and sends a confirmation. Any other argument is
            // echoed back in upper case inside an error reply.
            if (xtexa.rbvjr(argument, global::cf.cu(12270)))
            {
                this.teasq.nscln = global::grcdc.yufos.ydtpn;
                await this.aqrmt(global::cf.cu(12268))
                    .ConfigureAwait(false);
            }
            else
                await this.aqrmt(
                    global::cf.cu(12281)
                    + argument.ToUpperInvariant()
                    + global::cf.cu(12178)
                ).ConfigureAwait(false);
        }
        /// <summary>
        /// Always sends the same fixed reply and takes no argument.
        /// </summary>
        private async global::System.Threading.Tasks.Task emsfn()
            => await this.aqrmt(global::cf.cu(12191)).ConfigureAwait(false);
    }
}
