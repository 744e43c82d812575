/*
 * Holds several argument-handling methods of a partial class. Each method updates shared fields
 * such as the path trwvf or the value ompzo, then finishes by awaiting one output call: bgwqx with
 * a fixed message, nhcry with a message and a converted path, pnnzn with numbers, or jxagh with
 * the epepg builder. The path methods resolve their argument against trwvf with anhrg and look it
 * up through wrijs. rowrm and snrzi both clear the shared epepg with ycqwf before filling it.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net.Servers;

namespace ollck
{
    internal partial class zlepc : lqnnl, System.IDisposable, olbyu, raofs
    {
        /// <summary>
        /// Checks run in a fixed order: iwtxb first, then whether the argument matches either of
        /// two accepted values, then msqni, qjvnb.diqif, lizdi.gmwae and an empty jvvin. The first
        /// match picks the single message awaited, and only the last branch goes on to await smyyt.
        /// </summary>
        private async Task ygwlt(string argument)
        {
            if (iwtxb == fhbdy.gzfsb)
            {
                await bgwqx(cf.cu(1463)).ConfigureAwait(continueOnCapturedContext: false);
            }
            else if (gldqb.embun(argument, cf.cu(26928)) || gldqb.embun(argument, cf.cu(1426)))
            {
                if (msqni == baejj.kqdai)
                {
                    await bgwqx(cf.cu(1463)).ConfigureAwait(continueOnCapturedContext: false);
                }
                else if (qjvnb.diqif)
                {
                    await bgwqx(cf.cu(1430)).ConfigureAwait(continueOnCapturedContext: false);
                }
                else if (lizdi.gmwae)
                {
                    await bgwqx(cf.cu(1394)).ConfigureAwait(continueOnCapturedContext: false);
                }
                else if (jvvin.Length == 0)
                {
                    // An empty jvvin makes mziqr run with its own message before that branch's
                    // message is awaited.
                    mziqr(cf.cu(1338));
                    await bgwqx(cf.cu(1252)).ConfigureAwait(continueOnCapturedContext: false);
                }
                else
                {
                    await bgwqx(cf.cu(1244)).ConfigureAwait(continueOnCapturedContext: false);
                    await smyyt().ConfigureAwait(continueOnCapturedContext: false);
                }
            }
            else
            {
                await bgwqx(cf.cu(1186)).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        private async Task ChangeToParentDirectory()
        {
            // trwvf is replaced before the output call, so nhcry receives the path already changed
            // by wdopm.hgfaf.
            trwvf = wdopm.hgfaf(trwvf, cf.cu(22146));
            await nhcry(cf.cu(1182), djlzg.svcoz(trwvf)).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task pkbwz(string value)
        {
            // An empty value leaves ompzo and ftktr untouched but awaits the same message as the
            // success path, so the outcome looks the same either way.
            if (value.Length <= 0)
            {
                await bgwqx(cf.cu(1150)).ConfigureAwait(continueOnCapturedContext: false);
                return;
            }

            ompzo = value;
            ftktr.lzzmf(jwbgp);
            await bgwqx(cf.cu(1150)).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task niohb(string value)
        {
            // Because of the trim, an argument of only whitespace counts as empty and keeps the
            // previous ompzo.
            string text = value.Trim();
            if (text.Length > 0)
            {
                ompzo = text;
                ftktr.lzzmf(jwbgp);
            }

            // When lizdi.gmwae is false, ompzo may still have changed above, but the pnnzn call is
            // skipped.
            if (!lizdi.gmwae)
            {
                await bgwqx(cf.cu(1101)).ConfigureAwait(continueOnCapturedContext: false);
                return;
            }

            int number = foyrn.ujitv().zrhfw;
            // The last argument is 1 when wdopm.nmysh is set and 0 otherwise; it is passed
            // alongside the zrhfw number from foyrn.ujitv().
            await pnnzn(cf.cu(1118), number, wdopm.nmysh ? 1 : 0).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task gqclh(string path)
        {
            string fullPath = anhrg(trwvf, path);
            ptqxy item = wrijs.kleao(fullPath);
            // A null lookup result, or any item that is not a directory, keeps trwvf unchanged and
            // takes the other message.
            if (item != null && item.rzvqa == ItemType.Directory)
            {
                trwvf = fullPath;
                await nhcry(cf.cu(1182), djlzg.svcoz(fullPath)).ConfigureAwait(continueOnCapturedContext: false);
            }
            else
            {
                await bgwqx(cf.cu(1049)).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        private async Task pnkqo(string path)
        {
            string fullPath = anhrg(trwvf, path);
            // The message below is awaited only once cdxls returns; an exception from it skips
            // that message.
            wrijs.cdxls(fullPath);
            await bgwqx(cf.cu(1006)).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task rowrm()
        {
            // Clearing first keeps lines from an earlier use of the shared epepg out of this list.
            // The single rpsst line places a value derived from ewcqw.mujzs among the fixed lines.
            epepg.ycqwf();
            epepg.avgkb(cf.cu(975));
            epepg.avgkb(cf.cu(937));
            epepg.avgkb(cf.cu(934));
            epepg.avgkb(cf.cu(956));
            epepg.avgkb(cf.cu(946));
            epepg.avgkb(cf.cu(904));
            epepg.avgkb(cf.cu(910));
            epepg.avgkb(cf.cu(900));
            epepg.avgkb(cf.cu(922));
            epepg.rpsst(cf.cu(912), uejmb.srjfd(ewcqw.mujzs));
            epepg.avgkb(cf.cu(874));
            epepg.avgkb(cf.cu(864));
            epepg.avgkb(cf.cu(870));
            epepg.avgkb(cf.cu(892));
            epepg.avgkb(cf.cu(841));
            epepg.avgkb(cf.cu(836));
            epepg.avgkb(cf.cu(858));
            epepg.avgkb(cf.cu(848));
            epepg.avgkb(cf.cu(854));
            await jxagh(epepg).ConfigureAwait(continueOnCapturedContext: false);
        }

        private async Task snrzi(string argument)
        {
            epepg.ycqwf();
            // When aynpw holds, every entry of amnhp.smjpa is listed with its key padded to four
            // characters. For example, a three-letter key gains one trailing space, so the second
            // column lines up.
            if (gldqb.aynpw(argument))
            {
                epepg.avgkb(cf.cu(801));
                foreach (KeyValuePair<string, itdwk> item in amnhp.smjpa)
                {
                    epepg.avgkb(gldqb.zimlj(cf.cu(777), item.Key.PadRight(4), item.Value.lcczg));
                }

                epepg.avgkb(cf.cu(770));
            }
            else
            {
                // Otherwise the trimmed argument builds one hqyjs, and krpdx chooses between an
                // oiipm line with zmadk and xoyje and an rpsst line carrying the whole object.
                hqyjs command = new hqyjs(argument.Trim(), false);
                if (!command.krpdx)
                {
                    epepg.oiipm(cf.cu(797), command.zmadk, command.xoyje);
                }
                else
                {
                    epepg.rpsst(cf.cu(749), command);
                }
            }

            await jxagh(epepg).ConfigureAwait(continueOnCapturedContext: false);
        }
    }
}
