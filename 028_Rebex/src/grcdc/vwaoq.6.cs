/*
 * Handles file-transfer server commands: upload with an optional restart offset, directory
 * removal, a two-step rename, subcommands and help. Replies go out through aqrmt, crfui, ylemp and
 * emfbd. The rename steps share state: RenameFromAsync stores the item and its full path in xojho
 * and ptscw and switches to FtpState.WaitingForRNTO, and RenameToAsync consumes and clears them.
 * Each path argument is resolved against xiijw through ufnrm before the store kleqa is used.
 */
using Rebex.IO;
using System;
using System.Threading.Tasks;

#nullable enable

namespace grcdc
{
    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        #region Handling Commands

        public async Task StoreFileAsync(string path)
        {
            bdyit? stream = null;
            // Only set once the stream has been handed to tvyhb, so every early return and every
            // exception runs the cleanup in finally.
            bool completed = false;
            try
            {
                if (!await this.riswl(false).ConfigureAwait(false))
                {
                    return;
                }

                var fullPath = this.ufnrm(this.xiijw, path);
                // A positive rngcn means a resumed upload: the file is opened with OpenOrCreate
                // and positioned at that offset, so with rngcn 100 writing starts at byte 100;
                // otherwise it is opened with Create.
                stream = this.kleqa.jtqfd(fullPath, this.teasq.rngcn > 0 ? xjbtw.OpenOrCreate : xjbtw.Create,
                    chmbc.Write);
                if (this.teasq.rngcn > 0)
                {
                    stream.zvpvz(vdcis.Begin, this.teasq.rngcn);
                }

                // The file is opened before this check, so a failure here still leaves a stream
                // for the finally block to release.
                if (!await this.zlmua().ConfigureAwait(false))
                {
                    return;
                }

                var transfer = await this.ohicf().ConfigureAwait(false);
                if (transfer == null)
                {
                    return;
                }

                // The stream and transfer go to tvyhb together, and setting completed afterwards
                // leaves their cleanup to it rather than to the finally block.
                this.teasq.tvyhb(drjyk.cdndv, this.ovgrb(transfer, stream), fullPath);
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    // stream may still be null here when the first check or the open itself
                    // failed.
                    this.sksqz(stream, completed);
                    await this.twhpu().ConfigureAwait(false);
                }
            }
        }

        public async Task RemoveDirectoryAsync(string path)
        {
            var fullPath = this.ufnrm(this.xiijw, path);
            // This path is refused and removal is not attempted.
            if (fullPath == cf.cu(30809))
            {
                await this.aqrmt(cf.cu(9293)).ConfigureAwait(false);
                return;
            }

            try
            {
                this.kleqa.qqtqn(fullPath);
                await this.aqrmt(cf.cu(9323)).ConfigureAwait(false);
            }
            catch (hyazq error)
            {
                string reply;
                switch (error.ucngf)
                {
                    // All three not-found kinds share one reply, a non-empty directory has its
                    // own, and anything else appends the error message to a generic prefix.
                    case ijfrs.FileNotFound:
                    case ijfrs.DirectoryNotFound:
                    case ijfrs.PathNotFound:
                        reply = cf.cu(11723);
                        break;
                    case ijfrs.DirectoryNotEmpty:
                        reply = cf.cu(9239);
                        break;
                    default:
                        reply = cf.cu(9259) + error.Message;
                        break;
                }

                await this.aqrmt(reply).ConfigureAwait(false);
            }
        }

        public async Task RenameFromAsync(string path)
        {
            var fullPath = this.ufnrm(this.xiijw, path);
            var item = this.kleqa.oenvy(fullPath);
            if (item == null)
            {
                await this.aqrmt(cf.cu(11922)).ConfigureAwait(false);
                return;
            }

            // Items other than files and directories cannot be renamed.
            if (item.ivqvg != ItemType.Directory && item.ivqvg != ItemType.File)
            {
                await this.aqrmt(cf.cu(9270)).ConfigureAwait(false);
                return;
            }

            // Stored for the following RenameToAsync call; the state changes only after the reply
            // has been sent.
            this.xojho = item;
            this.ptscw = fullPath;
            var kind = item.ivqvg == ItemType.File ? cf.cu(9688) : cf.cu(9693);
            await this.crfui(cf.cu(9710), kind).ConfigureAwait(false);
            this.kusuv(Rebex.Net.Servers.Ftp.FtpState.WaitingForRNTO);
        }

        public async Task RenameToAsync(string path)
        {
            // Without a preceding successful RenameFromAsync the command is refused; this return
            // happens before the try, so the state is left unchanged.
            if (this.xojho == null || this.ptscw == null)
            {
                await this.aqrmt(cf.cu(9618)).ConfigureAwait(false);
                return;
            }

            try
            {
                var fullPath = this.ufnrm(this.xiijw, path);
                // An existing target is refused, yet the finally block still clears the pending
                // source, so the client must start over with a new rename-from.
                if (this.kleqa.oenvy(fullPath) != null)
                {
                    await this.aqrmt(cf.cu(9561)).ConfigureAwait(false);
                    return;
                }

                this.kleqa.salxh(this.ptscw, fullPath);
                var kind = this.xojho.ivqvg == ItemType.File ? cf.cu(9688) : cf.cu(9693);
                await this.crfui(cf.cu(9543), kind).ConfigureAwait(false);
            }
            finally
            {
                this.xojho = null;
                this.ptscw = null;
                this.kusuv(Rebex.Net.Servers.Ftp.FtpState.Running);
            }
        }

        public async Task RunSubcommandAsync(string arguments)
        {
            // Empty arguments and arguments matched by rbvjr are handed to wxuqd instead of being
            // parsed as a command.
            if (xtexa.nnfzx(arguments) || xtexa.rbvjr(arguments, cf.cu(15197)))
            {
                await this.wxuqd(arguments).ConfigureAwait(false);
                return;
            }

            var command = new ugbvh(arguments, true);
            // When mbkee is set the parsed command is rejected with a reply naming it rather than
            // run.
            if (command.mbkee)
            {
                await this.crfui(cf.cu(9598), command.fkzwa).ConfigureAwait(false);
                return;
            }

            await command.meris(this).ConfigureAwait(false);
        }

        public async Task ShowHelpAsync(string argument)
        {
            if (xtexa.nnfzx(argument))
            {
                this.stsjy.ewlms();
                this.stsjy.hbbft(cf.cu(9510));
                foreach (var entry in evzdw.fncko)
                {
                    // Each key is padded to four characters, so a three-letter key gains one
                    // trailing space and longer keys stay as they are; lines follow the
                    // enumeration order of fncko.
                    this.stsjy.hbbft(xtexa.jtszp(cf.cu(11579), entry.Key.PadRight(4), entry.Value.oohnc));
                }

                this.stsjy.hbbft(cf.cu(11968));
                await this.emfbd(this.stsjy).ConfigureAwait(false);
                return;
            }

            var command = new ugbvh(argument, true);
            if (command.mbkee)
            {
                await this.crfui(cf.cu(9598), command.fkzwa).ConfigureAwait(false);
                return;
            }

            // With an argument, help describes that single command using its fkzwa and peozs.
            await this.ylemp(cf.cu(11991), command.fkzwa, command.peozs).ConfigureAwait(false);
        }

        #endregion Handling Commands
    }
}
