/*
 * Async helpers of a session class that push data and replies over channels. SendStreamAsync
 * copies a source into a channel one buffer at a time and logs progress every 10 MiB.
 * SendListingAsync formats directory entries into batches and flushes each batch through a writer.
 * Both send methods finish with channel.jocdj on the same buffer and, in finally, hand a success
 * flag to a cleanup call. CanOpenDataConnectionAsync runs ordered checks that send a refusal reply
 * and return false, or throw, before a transfer may start. WaitForPendingTransferAsync awaits the
 * transfer task held in qtvwg.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace qjcun
{
    internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
    {
        private async Task<gpnff> SendStreamAsync(lzopz channel, hzlsm source)
        {
            bool success = false;
            try
            {
                int total = 0;
                sdskw log = channel.uiqnx;
                // One buffer from uxbzg is reused for every read and for the final jocdj call.
                ArraySegment<byte> buffer = uxbzg(ubzpv);
                while (true)
                {
                    int bytesRead = source.ljnaw(buffer.Array, 0, buffer.Count);
                    // A result of zero or less ends the copy, so an empty source goes straight to
                    // the final log and jocdj.
                    if (bytesRead <= 0)
                    {
                        break;
                    }

                    await channel.fmazc(zfefw.jurrr(buffer, bytesRead)).ConfigureAwait(false);
                    total += bytesRead;
                    // The counter resets after each log line, so with 4096-byte reads a line is
                    // written every 2560 chunks (10,485,760 bytes).
                    if (total >= 10 * 1024 * 1024)
                    {
                        zfefw.udfci(log, global::bt.cj(18432), new object[] { total, channel.zkdvj });
                        total = 0;
                    }
                }

                zfefw.arvnz(log, global::bt.cj(18923), channel.zkdvj);
                gpnff result = await channel.jocdj(buffer).ConfigureAwait(false);
                // Set only after jocdj completes, so any earlier exception reaches the cleanup
                // call with false.
                success = true;
                return result;
            }
            finally
            {
                // Runs on both success and failure, so the source is handed to isdev on every path
                // out of the try.
                await isdev(source, success).ConfigureAwait(false);
            }
        }

        private async Task<gpnff> SendListingAsync(lzopz channel, jxlwl entries, ojtvf singleEntry, Regex filter, qmlfo format)
        {
            bool success = false;
            try
            {
                ArraySegment<byte> buffer = uxbzg(onkmg);
                zlqnz writer = new zlqnz(channel, sbeyw.kbwqu, buffer);
                DateTime now = DateTime.Now;
                yovvr batch = wrezn();

                // With no enumerator only singleEntry is processed; the next-entry step at the
                // loop end then yields null.
                ojtvf entry = entries is null ? singleEntry : entries.eqcip();
                while (entry is not null)
                {
                    // Entries named by either of the two fixed strings are always left out; a null
                    // filter keeps every other entry.
                    bool skip = entry.exhui == global::bt.cj(7585)
                        || entry.exhui == global::bt.cj(7587)
                        || filter != null && !filter.IsMatch(entry.exhui);

                    if (!skip)
                    {
                        switch (format)
                        {
                            case qmlfo.oreyo:
                                batch.aoodx(zfefw.bwinj(entry, now, lbhci));
                                break;
                            case qmlfo.pnqne:
                                batch.aoodx(zfefw.hgenh(entry, wzbwg));
                                break;
                            case qmlfo.dgrmv:
                                batch.aoodx(entry.exhui);
                                break;
                            // An unknown format throws before anything else is added to the batch.
                            default:
                                throw new yypnk(global::bt.cj(18889), true);
                        }

                        // Flushing once the batch passes half the buffer keeps it from outgrowing
                        // the buffer; with an 8192-byte buffer it flushes above 4096.
                        if (batch.xahcs > buffer.Count / 2)
                        {
                            await writer.mkwen(batch, true).ConfigureAwait(false);
                            // Cleared so the next entries start a fresh batch rather than being
                            // written again.
                            batch.blkrk();
                        }
                    }

                    entry = entries is null ? null : entries.eqcip();
                }

                // Sends the last partial batch; skipped when every entry was filtered out.
                if (batch.xahcs > 0)
                {
                    await writer.mkwen(batch, true).ConfigureAwait(false);
                }

                gpnff result = await channel.jocdj(buffer).ConfigureAwait(false);
                success = true;
                return result;
            }
            finally
            {
                await nbfkm(entries, success).ConfigureAwait(false);
            }
        }

        private async Task<bool> TrySendResponseAsync(string response)
        {
            try
            {
                await sbeyw.xoyho(response).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                // Failures are reported through bqdlt and turned into false, so callers never see
                // the exception.
                bqdlt(global::bt.cj(18906), ex, true);
                return false;
            }
        }

        private async Task<bool> CanOpenDataConnectionAsync(bool extended)
        {
            heept mode = mdjjs;
            // The default mode needs no endpoint; it is refused with a reply only when wwyqo.lchmt
            // is false.
            if (mode == default(heept))
            {
                if (!wwyqo.lchmt)
                {
                    await sbeyw.xoyho(global::bt.cj(18839)).ConfigureAwait(false);
                    return false;
                }
            }
            else if (mode == heept.xplqp || mode == heept.kcieh)
            {
                // Each of these two modes needs its own endpoint object; a missing one throws
                // instead of replying.
                if (mdjjs == heept.xplqp && rwyft == null || mdjjs == heept.kcieh && whzww == null)
                {
                    throw ukueb(global::bt.cj(18778));
                }
            }
            else
            {
                throw ukueb(global::bt.cj(24187));
            }

            mhcdr required = mhcdr.jovbk;
            // jovbk is always required; zrane is added for extended requests or when wwyqo.snwxp
            // is set.
            if (extended || wwyqo.snwxp)
            {
                required |= mhcdr.zrane;
            }

            // Refuses only when zcctj shares none of the required bits; the reply chosen depends
            // on whether zrane was part of the request.
            if ((zcctj & required) == 0)
            {
                if (required == mhcdr.jovbk)
                {
                    await sbeyw.xoyho(global::bt.cj(18747)).ConfigureAwait(false);
                }
                else
                {
                    await sbeyw.xoyho(global::bt.cj(19147)).ConfigureAwait(false);
                }
                return false;
            }

            // Any non-default dxwug blocks a new data connection.
            if (dxwug != default)
            {
                await sbeyw.xoyho(global::bt.cj(19054)).ConfigureAwait(false);
                return false;
            }

            bool allowed = true;
            // With zcchi.dtfcc set, the outcome depends on both huhfn and lzmrc; without it, lzmrc
            // alone refuses.
            if (zcchi.dtfcc)
            {
                if (wwyqo.huhfn == default(jttfa) && !lzmrc || wwyqo.huhfn == jttfa.dpptz && lzmrc)
                {
                    allowed = false;
                }
            }
            else if (lzmrc)
            {
                allowed = false;
            }

            if (!allowed)
            {
                await sbeyw.xoyho(global::bt.cj(18999)).ConfigureAwait(false);
                return false;
            }

            return true;
        }

        private async Task WaitForPendingTransferAsync(bool keepPending)
        {
            Task<gpnff> pending = qtvwg;
            if (pending == null)
            {
                return;
            }

            // Clearing the field stops later calls from waiting on the same task again;
            // keepPending leaves it for them.
            if (!keepPending)
            {
                qtvwg = null;
            }

            // The wait is bounded by wwyqo.vpndh, and exceptions are routed to sjfee.
            await zfefw.dxqve(pending.WaitAsync(wwyqo.vpndh), new Action<Exception>(sjfee)).ConfigureAwait(false);
        }
    }
}
