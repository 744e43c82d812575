/*
 * Command handlers for a session, each answering one request; replies go out through bgwqx, nhcry,
 * pnnzn or jxagh, and paths are resolved against trwvf by anhrg before the store wrijs is queried.
 * vqspn checks a listing target, obtains a channel and hands the work to ewcqw, cleaning up itself
 * whenever that handover does not happen. xrrdt reads or sets an item's modification time. meexb
 * calls wrijs.ememx, and fzbfp writes a multi-line description of one item. kotpn and odolu answer
 * with fixed replies.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

namespace ollck
{
    internal partial class zlepc : lqnnl, IDisposable, olbyu, raofs
    {
        /// <summary>
        /// The argument is checked and the target looked up before a channel is requested.
        /// handedOver becomes true only after ewcqw.uissb has taken the work, so every earlier
        /// return or exception still reaches the cleanup in finally.
        /// </summary>
        private async Task vqspn(ovpzb mode, string argument)
        {
            ptqxy fileItem = null;
            souei listing = null;
            Regex mask = null;
            bool handedOver = false;
            string path;

            try
            {
                if (await qaicn(true).ConfigureAwait(false))
                {
                    // In nvnda mode the whole argument is the path. Otherwise thaxr.ljbul may
                    // split it into a path and a mask, and an empty path means trwvf itself.
                    if (mode == ovpzb.nvnda)
                    {
                        path = anhrg(trwvf, argument);
                    }
                    else if (thaxr.ljbul(wdopm, argument, out path, out mask))
                    {
                        path = string.IsNullOrEmpty(path) ? trwvf : anhrg(trwvf, path);
                    }
                    else
                    {
                        await bgwqx(cf.cu(718)).ConfigureAwait(false);
                        return;
                    }

                    var item = wrijs.kleao(path);

                    // A directory is always accepted. A file is accepted in any mode other than
                    // nvnda, and in nvnda only when plqps.qyhnb is set.
                    if (item == null || !(item.rzvqa == ItemType.Directory || item.rzvqa == ItemType.File && (mode != ovpzb.nvnda || plqps.qyhnb)))
                    {
                        await bgwqx(cf.cu(1049)).ConfigureAwait(false);
                        return;
                    }

                    // Exactly one of listing and fileItem is set, and both are passed to dvfim.
                    if (item.rzvqa == ItemType.Directory)
                    {
                        listing = wrijs.pocee(path, null);
                    }
                    else
                    {
                        fileItem = item;
                    }

                    // Returning here still runs the finally block, so listing reaches qqttb.
                    if (!await qkwhk().ConfigureAwait(false))
                    {
                        return;
                    }

                    spxty channel = await swiyu().ConfigureAwait(false);

                    if (channel != null)
                    {
                        ewcqw.uissb(jtinx.uzmjh, dvfim(channel, mode, listing, fileItem, mask, null), path);
                        handedOver = true;
                    }
                }
            }
            finally
            {
                // qqttb and pvmha run only when no handover took place.
                if (!handedOver)
                {
                    qqttb(listing, handedOver);
                    await pvmha().ConfigureAwait(false);
                }
            }
        }

        private async Task xrrdt(string argument, bool isModifyCommand)
        {
            // The argument carries a time only if a space sits at index 14 and thaxr.fedzi accepts
            // it. The name then starts at index 15, so a 20-character argument yields a
            // 5-character name.
            if (argument.Length > 14 && argument[14] == ' ' && thaxr.fedzi(argument, out DateTime time))
            {
                var fileName = argument.Substring(15);
                var path = anhrg(trwvf, fileName);

                // Only the time is supplied; every other constructor argument is null.
                var update = new ptqxy(null, null, null, null, null, time, null);
                wrijs.jzmpj(path, update);

                // The item is read back so the reply reports the time the store kept, converted to
                // UTC.
                var item = wrijs.kleao(path);

                if (item == null)
                {
                    await bgwqx(cf.cu(720)).ConfigureAwait(false);
                }
                else
                {
                    DateTime modified = item.ysgvk;
                    DateTime utc = modified.ToUniversalTime();

                    if (isModifyCommand)
                    {
                        await pnnzn(cf.cu(689), utc, djlzg.ordfu(fileName)).ConfigureAwait(false);
                    }
                    else
                    {
                        await nhcry(cf.cu(658), utc).ConfigureAwait(false);
                    }
                }
            }
            else if (isModifyCommand)
            {
                // A modify command without a valid time prefix is rejected without touching the
                // store.
                await bgwqx(cf.cu(635)).ConfigureAwait(false);
            }
            else
            {
                string path = anhrg(trwvf, argument);
                var item = wrijs.kleao(path);

                if (item == null)
                {
                    await bgwqx(cf.cu(720)).ConfigureAwait(false);
                }
                else
                {
                    await nhcry(cf.cu(658), item.ysgvk.ToUniversalTime()).ConfigureAwait(false);
                }

            }
        }

        private async Task meexb(string argument)
        {
            string path = anhrg(trwvf, argument);
            try
            {
                wrijs.ememx(path);
                await nhcry(cf.cu(577), djlzg.svcoz(path)).ConfigureAwait(false);
            }
            catch(twbwk ex)
            {
                // Only twbwk failures become a reply carrying the exception message; any other
                // exception propagates to the caller.
                await nhcry(cf.cu(556), ex.Message).ConfigureAwait(false);
            }
        }

        private async Task fzbfp(string argument)
        {
            string path = anhrg(trwvf, argument);
            ptqxy item = wrijs.kleao(path);

            if (item == null)
            {
                await nhcry(cf.cu(548), djlzg.svcoz(argument)).ConfigureAwait(false);
            }
            else
            {
                // A name equal to this value is replaced: by the path itself for one special path,
                // and by wdopm.hennf(path) otherwise.
                if (item.abnys == global::cf.cu(22144))
                {
                    item.abnys = path == global::cf.cu(22396) ? path : wdopm.hennf(path);
                }

                // epepg is filled as a multi-line reply: a heading with the quoted name, the
                // item's details formatted with ewcqw.mujzs, and a closing line. jxagh then sends
                // it as a single reply.
                epepg.ycqwf();
                epepg.rpsst(cf.cu(538), djlzg.ordfu(item.abnys));
                epepg.avgkb(djlzg.hjfql(item, ewcqw.mujzs));
                epepg.avgkb(cf.cu(493));

                await jxagh(epepg).ConfigureAwait(false);
            }
        }

        private async Task kotpn(string argument)
        {
            // On a match the session's ewcqw.bhzhp switches to hjctj.xrbyo. Any other value is
            // echoed upper-cased in the rejection.
            if (gldqb.embun(argument, cf.cu(484)))
            {
                ewcqw.bhzhp = hjctj.xrbyo;
                await bgwqx(cf.cu(486)).ConfigureAwait(false);
            }
            else
            {
                await bgwqx(cf.cu(459) + argument.ToUpperInvariant() + cf.cu(464)).ConfigureAwait(false);
            }
        }

        private async Task odolu()
        {
            // Always sends the same fixed reply, whatever the session state.
            await bgwqx(cf.cu(469)).ConfigureAwait(false);
        }
    }
}
