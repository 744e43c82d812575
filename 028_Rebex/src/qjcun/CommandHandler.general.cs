/*
 * Handles single client commands. Each one resolves its argument against the base path in ctgol
 * through hmayp.ogvwx, acts on the item store duiot, and answers through sbeyw. One-line replies
 * go out through usaht or xoyho, while multi-line replies are built in a yovvr and sent with
 * mkwen. The upload handler either hands a resume point to ddhkg, keeping the result in qtvwg, or
 * falls back to nbfkm.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.IO;

namespace qjcun;

internal partial class jjhhl : vmrdb
{
    private async Task StartUploadAsync(qmlfo mode, string path, string displayPath)
    {
        // This return happens before the try block, so a false result here skips the fallback in
        // finally.
        if (!await xyvsw(true).ConfigureAwait(false))
            return;

        ojtvf? targetItem = null;
        jxlwl? targetFolder = null;
        bool resumed = false;

        try
        {
            Regex? pattern = null;
            // Outside mode pnqne, a path that puwgo accepts yields a Regex, and the upload targets
            // ctgol itself with that pattern passed on to ddhkg; otherwise the path is combined
            // with ctgol.
            string target = (mode != qmlfo.pnqne && jagjm.puwgo(path, out pattern)) ?
                this.ctgol :
                this.hmayp.ogvwx(this.ctgol, path);

            ojtvf? item = this.duiot.yncof(target);
            // A directory accepts every mode, while a file is refused in mode dgrmv, and in mode
            // pnqne unless wwyqo.vmnas is set.
            if (item == null || ((item.jxbkk != ItemType.Directory && item.jxbkk != ItemType.File) ||
                (item.jxbkk == ItemType.File && mode == qmlfo.dgrmv) ||
                (item.jxbkk == ItemType.File && mode == qmlfo.pnqne && !this.wwyqo.vmnas)))
            {
                // target cannot receive the upload
                await this.sbeyw.usaht(bt.cj(23425), displayPath).ConfigureAwait(false);
                return;
            }

            if (item.jxbkk == ItemType.Directory)
                targetFolder = this.duiot.tlunv(target, null);
            else
                targetItem = item;

            // attempt to resume upload
            await this.sbeyw.usaht(bt.cj(21610), this.zcctj.yxrog()).ConfigureAwait(false);

            lzopz? resumePoint = await this.ayyuy().ConfigureAwait(false);
            // A null resume point ends here with resumed still false, so the finally block still
            // awaits nbfkm.
            if (resumePoint == null)
                return;

            // transfer resume point
            this.ragcz.nuerp();
            this.qtvwg = this.ddhkg(resumePoint, mode, targetFolder, targetItem, pattern);
            resumed = true;
        }
        finally
        {
            // Runs on every exit from the try block that did not set resumed, including the
            // refusal return above and any exception; targetFolder is still null if the exit came
            // before the lookup or the target was a file.
            if (!resumed)
            {
                // start plain upload
                await this.nbfkm(targetFolder, resumed).ConfigureAwait(false);
            }
        }
    }

    private async Task ModificationTimeAsync(string argument)
    {
        ojtvf? item;

        // The time stamp form needs the first 14 characters to pass wjwlc and a space at index 14,
        // with the path starting at index 15; an argument of exactly 14 characters falls to the
        // lookup-only branch.
        if (argument.Length > 14 && argument[14] == ' ' && mygms.wjwlc(argument, 0, 14))
        {
            // time stamp given, set it first
            string target_file = this.hmayp.ogvwx(this.ctgol, argument.Substring(15));
            item = this.duiot.yncof(target_file);
            if (item != null)
            {
                // wwkbe receives the whole argument, not only the stamp.
                item.zvesr = jagjm.wwkbe(argument);
                // The changed item is written back through cisjq before its time is echoed in UTC.
                this.duiot.cisjq(target_file, item);
                await this.sbeyw.usaht(bt.cj(21591), item.zvesr.ToUniversalTime()).ConfigureAwait(false);
                return;
            }
        }
        else
        {
            string target_file = this.hmayp.ogvwx(this.ctgol, argument);
            item = this.duiot.yncof(target_file);
            if (item != null)
            {
                await this.sbeyw.usaht(bt.cj(21591), item.zvesr.ToUniversalTime()).ConfigureAwait(false);
                return;
            }
        }

        // target file not found
        await this.sbeyw.xoyho(bt.cj(21548)).ConfigureAwait(false);
    }

    private async Task DeleteItemAsync(string argument)
    {
        string src = this.hmayp.ogvwx(this.ctgol, argument);

        // delete a file or folder
        try
        {
            // Only an xdekh failure becomes an error reply carrying its message; other exceptions
            // propagate to the caller.
            this.duiot.gxynr(src);
            yovvr reply = new yovvr();
            reply.zvzzn(bt.cj(21566), this.ctgol.afqwa());
            reply.zvzzn(bt.cj(21534), src.afqwa());
            await this.sbeyw.mkwen(reply, false).ConfigureAwait(false);
        }
        catch (xdekh ex)
        {
            yovvr reply = new yovvr();
            reply.zvzzn(bt.cj(21995), this.ctgol.afqwa());
            reply.aoodx(bt.cj(21963) + ex.Message);
            await this.sbeyw.mkwen(reply, false).ConfigureAwait(false);
        }
    }

    private async Task ListItemAsync(string argument)
    {
        string target_file = this.hmayp.ogvwx(this.ctgol, argument);
        ojtvf? item = this.duiot.yncof(target_file);
        if (item == null)
        {
            // source file not found
            await this.sbeyw.usaht(bt.cj(21974), argument.afqwa()).ConfigureAwait(false);
            return;
        }
        // When exhui holds the bt.cj(7585) value, a name is filled in from the last path segment,
        // or from the bt.cj(7307) string itself when the target equals it.
        if (item.exhui == bt.cj(7585))
            item.exhui = (target_file != bt.cj(7307)) ? Path.GetFileName(target_file) : bt.cj(7307);

        // xhysm is a shared, reused reply, so blkrk clears it before the new lines are added.
        this.xhysm.blkrk();
        this.xhysm.zvzzn(bt.cj(21948), item.exhui.smgxz());
        this.xhysm.aoodx(item.wcfmj(this.wzbwg));
        this.xhysm.aoodx(bt.cj(21903));
        await this.sbeyw.mkwen(this.xhysm, false).ConfigureAwait(false);
    }

    private async Task SetTypeAsync(string argument)
    {
        // Upper-casing makes the match case-insensitive, and dxwug changes only on a match.
        if (argument.ToUpperInvariant() == bt.cj(21910))
        {
            this.dxwug = ussca.nuhug;
            await this.sbeyw.xoyho(bt.cj(21846)).ConfigureAwait(false);
        }
        else
        {
            // unsupported type
            await this.sbeyw.xoyho(bt.cj(21904)).ConfigureAwait(false);
        }
    }

    private async Task AcknowledgeAsync()
    {
        await this.sbeyw.xoyho(bt.cj(21799)).ConfigureAwait(false);
    }
}
