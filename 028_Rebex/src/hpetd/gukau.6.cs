/*
 * Command handlers of one partial class, replying through qeysk and hsinz. jnpmw parses an address
 * and port argument, using hjcxe when extended and ddcph otherwise. It refuses the argument when
 * fkxgk is nonzero, when ijlsv is set, or when the address differs from jtyji.lhxtt's address
 * unless nvopp.mfjfk is set; otherwise it stores a new endpoint object in xugjz. mqjqi sets the
 * xzvjy flag that jnpmw later passes along, and jslfd stores the fkxgk value that jnpmw checks and
 * clears.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
#pragma warning disable CA1859
#pragma warning disable CA1852
#nullable disable
namespace hpetd;

internal partial class gukau: lkhdb, IDisposable, gorxr, qzcbq
{
    private async Task jnpmw(string command, bool extended, string argument)
    {
        await pracq(false).ConfigureAwait(continueOnCapturedContext: false);
        // When plepf reports false, this method stops here and sends no reply of its own.
        if (!await plepf().ConfigureAwait(continueOnCapturedContext: false))
        {
            return;
        }

        // A nonzero fkxgk from jslfd is reset to zero before the rejection reply, so it blocks
        // only this one attempt.
        if (fkxgk > 0)
        {
            fkxgk = 0L;
            await qeysk(ca.cp(3635), command).ConfigureAwait(continueOnCapturedContext: false);
            return;
        }

        if (ijlsv)
        {
            await hsinz(ca.cp(3667)).ConfigureAwait(continueOnCapturedContext: false);
            return;
        }

        IPAddress address;
        int port;
        if (extended)
        {
            if (!nyfwo.hjcxe(argument, out address, out port))
            {
                await hsinz(ca.cp(4674)).ConfigureAwait(continueOnCapturedContext: false);
                return;
            }
        }
        else if (!nyfwo.ddcph(argument, out address, out port))
        {
            await hsinz(ca.cp(4674)).ConfigureAwait(continueOnCapturedContext: false);
            return;
        }

        // Unless nvopp.mfjfk is set, an argument naming any address other than jtyji.lhxtt's is
        // refused.
        if (!nvopp.mfjfk && !address.Equals(jtyji.lhxtt.Address))
        {
            await hsinz(ca.cp(2124)).ConfigureAwait(continueOnCapturedContext: false);
            return;
        }

        // When rnfei reports true, mmgpq is awaited before the success reply and before xugjz is
        // replaced.
        if (jtyji.rnfei)
        {
            await jtyji.mmgpq().ConfigureAwait(continueOnCapturedContext: false);
        }

        await qeysk(ca.cp(2968), command).ConfigureAwait(continueOnCapturedContext: false);
        // xzvjy is read here, after the reply, so the value last set by mqjqi decides how the new
        // object is built.
        xugjz = navrk(rzeoy.rbeea, xzvjy, new IPEndPoint(address, port));
    }

    private async Task mqjqi(string level, string command)
    {
        // Without jtyji.iaobc the level is never examined; only whether vecqe equals smalc.nooce
        // picks the reply.
        if (!jtyji.iaobc)
        {
            if (vecqe == smalc.nooce)
            {
                await hsinz(ca.cp(2950)).ConfigureAwait(false);
            }
            else
            {
                await hsinz(ca.cp(2053)).ConfigureAwait(false);
            }

            return;
        }

        // Each pair of level strings has a blocking ngkcz value, zero for this pair and
        // smalc.nooce for the next, which gets the same rezbk refusal.
        if (level == ca.cp(3045) || level == ca.cp(22437))
        {
            if (ngkcz == 0)
            {
                await rezbk(ca.cp(3049), command, level).ConfigureAwait(continueOnCapturedContext: false);
                return;
            }

            xzvjy = false;
        }
        else if (level == ca.cp(23610) || level == ca.cp(3047))
        {
            if (ngkcz == smalc.nooce)
            {
                await rezbk(ca.cp(3049), command, level).ConfigureAwait(continueOnCapturedContext: false);
                return;
            }

            xzvjy = true;
        }
        else
        {
            // An unrecognised level is echoed back upper-cased, and xzvjy keeps its value.
            await qeysk(ca.cp(3010), level.ToUpperInvariant()).ConfigureAwait(continueOnCapturedContext: false);
            return;
        }

        await hsinz(ca.cp(2860)).ConfigureAwait(continueOnCapturedContext: false);
    }

    private async Task supgg()
    {
        await qeysk(ca.cp(2845), mdxla.ddawf(ncctj)).ConfigureAwait(continueOnCapturedContext: false);
    }

    private async Task jslfd(string argument)
    {
        // The trimmed argument is parsed straight into fkxgk, and only a successful parse echoes
        // the value back.
        if (telretro.TryParse(argument.Trim(), out fkxgk))
        {
            await qeysk(ca.cp(2896), fkxgk).ConfigureAwait(continueOnCapturedContext: false);
        }
        else
        {
            await hsinz(ca.cp(4674)).ConfigureAwait(continueOnCapturedContext: false);
        }
    }

    private async Task poier()
    {
        // uavyw is called only when jmdqd is non-null, and poier replies only when jmdqd is null
        // or uavyw returns true.
        if (jmdqd == null || await uavyw().ConfigureAwait(continueOnCapturedContext: false))
        {
            await hsinz(ca.cp(2941)).ConfigureAwait(continueOnCapturedContext: false);
        }
    }
}
