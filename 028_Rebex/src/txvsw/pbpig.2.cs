/*
 * Session-side transfer and reply helpers for the FTP session class. ReceiveDataAsync pumps bytes
 * from a stream into a transfer, and SendListingAsync formats items into batched listing lines
 * written through the transfer. Both then await the transfer's result and report in their finally
 * block whether they completed. Each reply sender wraps control-channel failures, either as a
 * handled FtpSessionException or as a false return. EnsureAllowedAsync checks the configured mode
 * against a flag before a command may go on.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Rebex.Net.Servers.Ftp;

namespace txvsw
{
    /// <summary>
    /// FTP session handling.
    /// </summary>
    internal partial class pbpig
        : iptue, IDisposable, crnvr, obvid
    {
        internal async Task<buxzl> ReceiveDataAsync(fsmaa transfer, bssmy stream)
        {
            // Set only after the transfer result arrives, so woyld can tell a finished transfer
            // from an aborted or failed one.
            bool completed = false;
            try
            {
                swsvp.byeoe(transfer.frgbu, global::ca.cp(688));
                int received = 0;
                ArraySegment<byte> buffer = cswsc(ekcbf);

                while (true)
                {
                    // A count of zero or less ends the loop; only the first count bytes of the
                    // buffer are forwarded.
                    int count = stream.evjzg(buffer.Array, 0, buffer.Count);
                    if (count <= 0)
                    {
                        break;
                    }

                    await transfer.ebqwb(wtqxj.gpzwy<byte>(buffer, count)).ConfigureAwait(false);
                    received += count;

                    // Progress is logged per 10485760 bytes (10 MiB) and the counter resets to 0,
                    // not to the remainder: two 6 MiB chunks give 12 MiB, one log, and a fresh
                    // count from zero.
                    if (received >= 10485760)
                    {
                        swsvp.xdgqw(transfer.frgbu, global::ca.cp(649), received, transfer.zimnd);
                        received = 0;
                    }
                }

                swsvp.zqbaz(transfer.frgbu, global::ca.cp(624), transfer.zimnd);
                buxzl result = await transfer.sebwz().ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                woyld(stream, completed);
            }
        }

        internal async Task SendReplyAsync(string reply)
        {
            try
            {
                await yvbws.alhbr(reply).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                agxmu(global::ca.cp(598), ex, true);
                // The original exception becomes the inner exception, and Handled is set because
                // agxmu has already logged it.
                throw new FtpSessionException(zplqu.zxxug, ex, false) { Handled = true };
            }
        }

        internal async Task<buxzl> SendListingAsync(fsmaa transfer, vyefc items,
            qlvtz singleItem, Regex filter, nwduy format)
        {
            bool completed = false;
            try
            {
                swsvp.byeoe(transfer.frgbu, global::ca.cp(688));
                hcrmp writer = new hcrmp(transfer, yvbws.nlgeh);
                DateTime now = DateTime.Now;
                bfphw listing = ffucd();

                // With no item sequence, the loop runs once for singleItem, or not at all if that
                // is null.
                qlvtz item = items == null ? singleItem : items.oboxc();
                while (item != null)
                {
                    // Two names are always left out of the listing, and the optional regex filter
                    // applies only to the remaining names.
                    if (item.twaom != global::ca.cp(25260)
                        && item.twaom != global::ca.cp(25262)
                        && (filter == null || filter.IsMatch(item.twaom)))
                    {
                        switch (format)
                        {
                            case nwduy.gqzmp:
                                listing.bosvg(swsvp.xlxeq(item, now, mwhgq));
                                break;
                            case nwduy.qmjmx:
                                listing.bosvg(swsvp.hesih(item, llorw));
                                break;
                            case nwduy.mxzqg:
                                listing.bosvg(item.twaom);
                                break;
                            default:
                                throw new FtpSessionException(global::ca.cp(515), true);
                        }

                        // Lines are flushed whenever the batch reaches ggyha and then cleared with
                        // hantd, so memory stays bounded for large directories.
                        if (listing.rhjxs >= ggyha)
                        {
                            await writer.vxniw(listing, true).ConfigureAwait(false);
                            listing.hantd();
                        }
                    }

                    item = items == null ? null : items.oboxc();
                }

                // Writes the last partial batch; an empty listing writes nothing before awaiting
                // the result.
                if (listing.rhjxs > 0)
                {
                    await writer.vxniw(listing, true).ConfigureAwait(false);
                }

                buxzl result = await transfer.sebwz().ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                // Lets lqthc finish the item sequence knowing whether the listing completed.
                lqthc(items, completed);
            }
        }

        internal async Task SendReplyAsync(string code, string text)
        {
            try
            {
                await yvbws.ujwxu(code, text).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                agxmu(global::ca.cp(598), ex, true);
                throw new FtpSessionException(zplqu.zxxug, ex, false) { Handled = true };
            }
        }

        internal async Task SendReplyAsync(bfphw lines, bool final)
        {
            try
            {
                await yvbws.vxniw(lines, final).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                agxmu(global::ca.cp(598), ex, true);
                throw new FtpSessionException(zplqu.zxxug, ex, false) { Handled = true };
            }
        }

        /// <summary>
        /// Same send as SendReplyAsync(string), but a failure is logged and reported as false
        /// instead of thrown.
        /// </summary>
        internal async Task<bool> TrySendReplyAsync(string reply)
        {
            try
            {
                await yvbws.alhbr(reply).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                agxmu(global::ca.cp(598), ex, true);
                return false;
            }
        }

        internal async Task<bool> TrySendWelcomeAsync()
        {
            try
            {
                // With no custom welcome text a fixed reply is sent; otherwise the text goes out
                // under a reply code.
                if (string.IsNullOrEmpty(dcxfg))
                {
                    await yvbws.alhbr(global::ca.cp(485)).ConfigureAwait(false);
                }
                else
                {
                    await yvbws.ujwxu(global::ca.cp(505), dcxfg).ConfigureAwait(false);
                }

                return true;
            }
            catch (Exception ex)
            {
                agxmu(global::ca.cp(453), ex, true);
                return false;
            }
        }

        internal async Task<bool> EnsureAllowedAsync()
        {
            bool allowed;
            // mtkyj requires zawrs to be true, saufg requires it to be false, euzit always allows,
            // and any other mode denies.
            switch (obvgr)
            {
                case wgubp.mtkyj:
                    allowed = zawrs;
                    break;
                case wgubp.euzit:
                    allowed = true;
                    break;
                case wgubp.saufg:
                    allowed = !zawrs;
                    break;
                default:
                    allowed = false;
                    break;
            }

            if (allowed)
            {
                return true;
            }

            // On denial a reply is sent through upvhq and false tells the caller to stop.
            await upvhq(global::ca.cp(447)).ConfigureAwait(false);
            return false;
        }
    }
}
