/*
 * Handles several path-based FTP session commands against a virtual file system held in duiot,
 * resolving each argument against the current directory ctgol through hmayp.ogvwx and answering
 * over sbeyw. The wkeks and yeuyj pair shares the pending source path nyibg and the session state
 * in xfzdf, so wkeks must run first and move the session to WaitingForRNTO before yeuyj can act.
 * efeex opens an upload stream and hands it, with a data connection, to the transfer started by
 * fqjzn.
 */
#pragma warning disable 1591
#pragma warning disable 1570

using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Net;
using Rebex.Net.Servers;
using FtpState = Rebex.Net.Servers.Ftp.FtpState;

namespace qjcun
{
    internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
    {
        public async Task rynfa(string path)
        {
            string text = this.hmayp.ogvwx(this.ctgol, path);
            ojtvf item = this.duiot.yncof(text);
            if (item != null && item.jxbkk == ItemType.Directory)
            {
                // One specific resolved path is answered with a fixed reply and never passed to
                // mbnnp.
                if (text == bt.cj(7307))
                {
                    await this.sbeyw.xoyho(bt.cj(21240)).ConfigureAwait(false);
                    return;
                }
                else
                {
                    try
                    {
                        this.duiot.mbnnp(text);
                        yovvr reply = new yovvr();
                        // The reply carries two lines: the value of ctgol is read before mbnnp
                        // runs, and the resolved path comes second.
                        reply.zvzzn(bt.cj(21200), zfefw.afqwa(this.ctgol));
                        reply.zvzzn(bt.cj(21168), zfefw.afqwa(text));
                        await this.sbeyw.mkwen(reply, false).ConfigureAwait(false);
                        return;
                    }
                    catch (xdekh ex)
                    {
                        yovvr reply = new yovvr();
                        reply.zvzzn(bt.cj(21995), zfefw.afqwa(this.ctgol));
                        reply.aoodx(bt.cj(21963) + ex.Message);
                        await this.sbeyw.mkwen(reply, false).ConfigureAwait(false);
                        return;
                    }
                }
            }
            // This reply is reached when the path resolves to nothing or to a file.
            await this.sbeyw.xoyho(bt.cj(23425)).ConfigureAwait(false);
        }

        public virtual async Task wkeks(string path)
        {
            // The source of a two-step rename can only be set while the session is Running; any
            // other state ends in a thrown yypnk.
            if (this.xfzdf.bupkg != FtpState.Running)
            {
                throw new yypnk(mygms.norfg(bt.cj(21133), this.xfzdf), true);
            }
            string text = this.hmayp.ogvwx(this.ctgol, path);
            ojtvf item = this.duiot.yncof(text);
            if (item != null && item.jxbkk == ItemType.File)
            {
                // The resolved source is kept in nyibg until yeuyj consumes or clears it.
                // Directories are rejected, so only files can be renamed this way.
                this.nyibg = text;
                await this.sbeyw.xoyho(bt.cj(21101)).ConfigureAwait(false);
                this.dmrjt(FtpState.WaitingForRNTO);
            }
            else
            {
                await this.sbeyw.xoyho(bt.cj(21548)).ConfigureAwait(false);
            }
        }

        public virtual async Task yeuyj(string path)
        {
            // With no pending source, yeuyj only replies and leaves the state unchanged.
            if (this.nyibg == null)
            {
                await this.sbeyw.xoyho(bt.cj(21063)).ConfigureAwait(false);
            }
            else
            {
                if (this.xfzdf.bupkg != FtpState.WaitingForRNTO)
                {
                    // The pending source is cleared before throwing, so a later yeuyj takes the
                    // no-source branch.
                    this.nyibg = null;
                    throw new yypnk(mygms.norfg(bt.cj(21133), this.xfzdf), true);
                }
                try
                {
                    string text = this.hmayp.ogvwx(this.ctgol, path);
                    if (this.duiot.yncof(text) != null)
                    {
                        // An existing target of any type blocks the rename, so nothing is
                        // overwritten.
                        await this.sbeyw.xoyho(bt.cj(21040)).ConfigureAwait(false);
                    }
                    else
                    {
                        this.duiot.gdsyz(this.nyibg, text);
                        await this.sbeyw.xoyho(bt.cj(21009)).ConfigureAwait(false);
                    }
                }
                finally
                {
                    // Whether the rename succeeds, is refused or throws, the pending source is
                    // dropped and the state returns to Running, so each source serves at most one
                    // yeuyj.
                    this.nyibg = null;
                    this.dmrjt(FtpState.Running);
                }
            }
        }

        public async Task febng(string topic)
        {
            string text = topic?.Trim();
            // The test uses the untrimmed topic, while the reply below uses the trimmed,
            // upper-cased text.
            if (mygms.rqgap(topic) || zfefw.ytgxp(topic, bt.cj(10094)))
            {
                // The shared reply object xhysm is reset first so lines from an earlier use are
                // not sent again.
                this.xhysm.blkrk();
                this.xhysm.aoodx(bt.cj(21489));
                this.xhysm.aoodx(bt.cj(21460));
                this.xhysm.aoodx(bt.cj(21686));
                await this.sbeyw.mkwen(this.xhysm, false).ConfigureAwait(false);
            }
            else
            {
                await this.sbeyw.usaht(bt.cj(21641), text.ToUpperInvariant()).ConfigureAwait(false);
            }
        }

        public async Task exjsg(string path)
        {
            string text = this.hmayp.ogvwx(this.ctgol, path);
            ojtvf item = this.duiot.yncof(text);
            if (item != null && item.jxbkk == ItemType.File)
            {
                // Only files get the value hdxbn; a directory gets the same error reply that wkeks
                // uses.
                await this.sbeyw.usaht(bt.cj(21458), item.hdxbn).ConfigureAwait(false);
            }
            else
            {
                await this.sbeyw.xoyho(bt.cj(21548)).ConfigureAwait(false);
            }
        }

        public async Task efeex(string path, bool append, string command)
        {
            // When xyvsw returns false it has already dealt with the client, so this method just
            // stops.
            if (!await this.xyvsw(false).ConfigureAwait(false))
            {
                return;
            }
            // A stored offset combined with append is refused. The offset is reset to zero so the
            // next upload starts clean.
            if (this.zxkmc > 0L && append)
            {
                this.zxkmc = 0L;
                await this.sbeyw.usaht(bt.cj(21466), command).ConfigureAwait(false);
                return;
            }
            hzlsm stream = null;
            bool started = false;
            try
            {
                string fullPath = this.hmayp.ogvwx(this.ctgol, path);
                if (append)
                {
                    stream = this.duiot.bjwcl(fullPath, onukj.OpenOrCreate, laltu.Write);
                    // Append mode writes from the current end of the file.
                    stream.tgutc(astyz.End, 0L);
                }
                else if (this.zxkmc > 0L)
                {
                    stream = this.duiot.bjwcl(fullPath, onukj.OpenOrCreate, laltu.Write);
                    // With an offset, the existing file is opened and writing resumes at that
                    // position; for example, an offset of 1000 puts the first byte received at
                    // position 1000.
                    stream.tgutc(astyz.Begin, this.zxkmc);
                }
                else
                {
                    stream = this.duiot.bjwcl(fullPath, onukj.Create, laltu.Write);
                }
                await this.sbeyw.usaht(bt.cj(21610), zfefw.yxrog(this.zcctj)).ConfigureAwait(false);
                lzopz connection = await this.ayyuy().ConfigureAwait(false);
                // The finally block still runs on this return and releases the stream, because
                // started is false.
                if (connection == null)
                {
                    return;
                }
                this.ragcz.nuerp();
                // Once the transfer has begun, the stream belongs to it, and started stops the
                // finally block from releasing it here.
                this.qtvwg = this.fqjzn(connection, stream);
                started = true;
            }
            finally
            {
                // This covers every exit before the transfer starts, including exceptions while
                // opening or seeking, when stream may still be null.
                if (!started)
                {
                    await this.isdev(stream, started).ConfigureAwait(false);
                }
            }
        }
    }
}
