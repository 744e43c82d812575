/*
 * Handles five session commands: one naming a remote address and port, an option toggle, a
 * system-info reply, an abort and a restart offset. Each path ends in one reply through aqrmt or
 * crfui, or returns silently when a check fails. They share state in teasq: ProcessRestartAsync
 * stores rngcn and ProcessPortAsync clears it, ProcessOptionAsync sets tesvv, and ProcessPortAsync
 * passes tesvv to oekgo and stores the result in fuppp.
 */
namespace grcdc
{
    using System;
    using System.Net;
    using System.Threading.Tasks;

    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
    {
        private async Task ProcessPortAsync(string command, bool extended, string argument)
        {
            await jsxfe(false).ConfigureAwait(false);

            // A false result ends the command with no reply from this method.
            if (!await xrauu().ConfigureAwait(false))
            {
                return;
            }

            // A pending offset, such as 100 left by ProcessRestartAsync, is reset to 0 and
            // answered with the command name, so the argument is never parsed and fuppp keeps its
            // old value.
            if (teasq.rngcn > 0)
            {
                teasq.rngcn = 0;
                await crfui(cf.cu(8218), command).ConfigureAwait(false);
                return;
            }

            if (pibwi)
            {
                await aqrmt(cf.cu(8698)).ConfigureAwait(false);
                return;
            }

            IPAddress address;
            int port;
            // The flag picks between the two hianc parsers, but both failures give the same reply
            // that ProcessRestartAsync uses for a bad offset.
            if (extended)
            {
                if (!hianc.wxnen(argument, out address, out port))
                {
                    await aqrmt(cf.cu(11881)).ConfigureAwait(false);
                    return;
                }
            }
            else
            {
                if (!hianc.mgwlo(argument, out address, out port))
                {
                    await aqrmt(cf.cu(11881)).ConfigureAwait(false);
                    return;
                }
            }

            // the data connection must go to the client's own address unless allowed otherwise
            if (!lfwnv.sznso && !address.Equals(blyzv.jvdfp.Address))
            {
                await aqrmt(cf.cu(9149)).ConfigureAwait(false);
                return;
            }

            if (blyzv.qfomv)
            {
                await blyzv.amisi().ConfigureAwait(false);
            }

            // The reply goes out before the endpoint is built and stored below.
            await crfui(cf.cu(9057), command).ConfigureAwait(false);

            // The tesvv flag set by ProcessOptionAsync is used here.
            teasq.fuppp = oekgo(thhvw.skyzt, teasq.tesvv, new IPEndPoint(address, port));
        }

        private async Task ProcessOptionAsync(string value)
        {
            // Without blyzv.pkbsn the flag stays unchanged, and only the choice of reply depends
            // on ulckt.
            if (blyzv.pkbsn == false)
            {
                if (ulckt == buxio.onxjy)
                {
                    await aqrmt(cf.cu(9077)).ConfigureAwait(false);
                }
                else
                {
                    await aqrmt(cf.cu(9111)).ConfigureAwait(false);
                }

                return;
            }

            // Each flag state accepts two spellings, matched with ordinal, case-sensitive string
            // equality.
            if (value == cf.cu(8968) || value == cf.cu(29407))
            {
                if (xsypq == default(buxio))
                {
                    await aqrmt(cf.cu(8980)).ConfigureAwait(false);
                    return;
                }

                teasq.tesvv = false;
            }
            else if (value == cf.cu(31048) || value == cf.cu(8982))
            {
                if (xsypq == buxio.onxjy)
                {
                    await aqrmt(cf.cu(9002)).ConfigureAwait(false);
                    return;
                }

                teasq.tesvv = true;
            }
            else
            {
                // Unknown values are echoed back in upper case.
                await crfui(cf.cu(9408), value.ToUpperInvariant()).ConfigureAwait(false);
                return;
            }

            // Both accepted branches share this reply, sent only after tesvv changes.
            await aqrmt(cf.cu(9462)).ConfigureAwait(false);
        }

        private async Task SendSystemInfoAsync()
        {
            await crfui(cf.cu(9465), wljnx.tzmuy(xiijw)).ConfigureAwait(false);
        }

        private async Task AbortAsync()
        {
            // When nitpo is set, a false result from dzgov ends the command with no reply here.
            if (teasq.nitpo != null)
            {
                if (!await dzgov().ConfigureAwait(false))
                {
                    return;
                }
            }

            await aqrmt(cf.cu(9369)).ConfigureAwait(false);
        }

        private async Task ProcessRestartAsync(string offset)
        {
            // The parse writes straight into rngcn, where the next ProcessPortAsync call finds it.
            if (telretro.TryParse(offset, out teasq.rngcn))
            {
                await crfui(cf.cu(9396), teasq.rngcn).ConfigureAwait(false);
            }
            else
            {
                await aqrmt(cf.cu(11881)).ConfigureAwait(false);
            }
        }
    }
}
