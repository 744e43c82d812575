/*
 * Server-side FTP session helpers that move data over the data channel and write lines to the
 * control channel. Streaming and directory listing both push data into a session, await the
 * session's result, and hand a completion flag to a cleanup method in a finally block.
 * Control-channel writes go through umqds: three wrappers log failures and rethrow them as handled
 * FtpSessionException, while two others log and return false. A last check uses the mode in ngkcz
 * and the flag xzvjy to decide whether an operation may go ahead.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;

namespace hpetd
{
    internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
    {
        /// <summary>
        /// Reads the source into one reusable buffer until a read returns zero or less, sending
        /// each chunk to the session; the result comes from session.epyuq once the source is
        /// exhausted.
        /// </summary>
        private async Task<jhtis> qlkki(uaeey session, orwmf source)
        {
            // Passed to ltqbr in finally so cleanup can tell a finished transfer from one left by
            // an exception.
            bool completed = false;
            try
            {
                mdxla.kjtms(session.xdnfn, ca.cp(15565));
                int sinceLastReport = 0;
                ArraySegment<byte> buffer = this.qiyue(jfuwb);
                while (true)
                {
                    int read = source.bvnwz(buffer.Array, 0, buffer.Count);
                    if (read <= 0)
                    {
                        mdxla.wowyh(session.xdnfn, ca.cp(15373), session.dnmoi);
                        jhtis result = await session.epyuq().ConfigureAwait(false);
                        completed = true;
                        return result;
                    }
                    await session.rvsjv(vgnzc.uaoan<byte>(buffer, read)).ConfigureAwait(false);
                    sinceLastReport += read;
                    // Progress is logged once 10485760 bytes or more have accumulated, and the
                    // counter restarts at zero instead of carrying the excess: 10,000,000 plus a
                    // 600,000-byte read logs 10,600,000 and resets to 0.
                    if (sinceLastReport >= 10485760)
                    {
                        mdxla.gkvvn(session.xdnfn, ca.cp(15394), sinceLastReport, session.dnmoi);
                        sinceLastReport = 0;
                    }
                }
            }
            finally
            {
                this.ltqbr(source, completed);
            }
        }

        private async Task lzahe(string line)
        {
            try
            {
                await this.umqds.nlahb(line).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.sztxu(ca.cp(15467), ex, true);
                // A failed send is logged, then rethrown as an FtpSessionException built from the
                // original exception and marked Handled.
                throw new FtpSessionException(ypxdm.clerl, ex, false)
                {
                    Handled = true
                };
            }
        }

        private async Task qpqjg(string command, string argument)
        {
            try
            {
                await this.umqds.ojohl(command, argument).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.sztxu(ca.cp(15467), ex, true);
                throw new FtpSessionException(ypxdm.clerl, ex, false)
                {
                    Handled = true
                };
            }
        }

        private async Task SendBufferAsync(sztfq data, bool flush)
        {
            try
            {
                await this.umqds.prudy(data, flush).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.sztxu(ca.cp(15467), ex, true);
                throw new FtpSessionException(ypxdm.clerl, ex, false)
                {
                    Handled = true
                };
            }
        }

        /// <summary>
        /// Unlike lzahe, a failed send is logged and reported as false instead of thrown.
        /// </summary>
        private async Task<bool> azovb(string line)
        {
            bool result;
            try
            {
                await this.umqds.nlahb(line).ConfigureAwait(false);
                result = true;
            }
            catch (Exception ex)
            {
                this.sztxu(ca.cp(15467), ex, true);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Formats either every item that items.ajczq yields until it returns null, or just
        /// singleItem when items is null, and writes the text through a blqeo writer on the
        /// session.
        /// </summary>
        private async Task<jhtis> nduoi(uaeey session, jezvz items, xsuym singleItem, Regex filter, azztl format)
        {
            bool completed = false;
            try
            {
                mdxla.kjtms(session.xdnfn, ca.cp(15565));
                blqeo writer = new blqeo(session, this.umqds.magqk);
                // Captured once so every entry in one listing is formatted against the same
                // current time.
                DateTime now = DateTime.Now;
                sztfq listing = this.rjudb();
                xsuym item = (items == null) ? singleItem : items.ajczq();
                while (item != null)
                {
                    // Entries with either of two reserved names are skipped, and so are those the
                    // optional filter rejects.
                    if (item.wwrui != ca.cp(23745) && item.wwrui != ca.cp(23747) && (filter == null || filter.IsMatch(item.wwrui)))
                    {
                        switch (format)
                        {
                            case azztl.agsex:
                                listing.jdzgz(mdxla.vsfck(item, now, this.acpff));
                                break;
                            case azztl.zylmr:
                                listing.jdzgz(mdxla.xclgi(item, this.lzsuq));
                                break;
                            case azztl.ikvuq:
                                listing.jdzgz(item.wwrui);
                                break;
                            default:
                                // An unsupported format aborts the listing; the finally block
                                // still runs with completed false.
                                throw new FtpSessionException(ca.cp(16316), true);
                        }
                        // The text is flushed in batches once its size reaches npxjc, and uivek is
                        // called before more entries are added.
                        if (listing.tspor >= npxjc)
                        {
                            await writer.prudy(listing, true).ConfigureAwait(false);
                            listing.uivek();
                        }
                    }
                    // With no enumerator, null here ends the loop after the single item.
                    item = (items == null) ? null : items.ajczq();
                }
                if (listing.tspor > 0)
                {
                    await writer.prudy(listing, true).ConfigureAwait(false);
                }
                jhtis result = await session.epyuq().ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                this.lcrrl(items, completed);
            }
        }

        private async Task<bool> fotye()
        {
            bool result;
            try
            {
                // A null or empty jehcp sends a fixed line; otherwise jehcp is the argument of a
                // command. Any failure is logged and yields false.
                if (string.IsNullOrEmpty(this.jehcp))
                {
                    await this.umqds.nlahb(ca.cp(16278)).ConfigureAwait(false);
                }
                else
                {
                    await this.umqds.ojohl(ca.cp(16370), this.jehcp).ConfigureAwait(false);
                }
                result = true;
            }
            catch (Exception ex)
            {
                this.sztxu(ca.cp(16374), ex, true);
                result = false;
            }
            return result;
        }

        private async Task<bool> phksn()
        {
            bool allowed;
            // ncoyn allows only when xzvjy is set, hexsp always allows, nooce allows only when
            // xzvjy is clear, and any other mode denies.
            switch (this.ngkcz)
            {
                case smalc.ncoyn:
                    allowed = this.xzvjy;
                    break;
                case smalc.hexsp:
                    allowed = true;
                    break;
                case smalc.nooce:
                    allowed = !this.xzvjy;
                    break;
                default:
                    allowed = false;
                    break;
            }
            if (allowed)
            {
                return true;
            }
            // A denial sends a message through hsinz before returning false.
            await this.hsinz(ca.cp(16176)).ConfigureAwait(false);
            return false;
        }
    }
}
