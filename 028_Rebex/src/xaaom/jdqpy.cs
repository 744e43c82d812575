/*
 * Adapts a synchronous utqvl stream to the task-based fccng and gnzek interfaces. Each member runs
 * the matching synchronous call on the wrapped stream to completion before returning. It then
 * returns lkjse.lxwob, or a ValueTask that already holds the read count.
 */
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace xaaom;

class jdqpy : fccng, gnzek
{
    private readonly utqvl inner;

    private jdqpy(utqvl stream)
    {
        this.inner = stream;
    }

    /// <summary>
    /// A stream that already implements fccng is returned as it is, so no extra wrapper is layered
    /// on it.
    /// </summary>
    public static fccng iuitd(utqvl stream)
    {
        return (stream as fccng) ?? new jdqpy(stream);
    }

    Task fccng.ezurp()
    {
        this.inner.ofala();
        return lkjse.lxwob;
    }

    long fccng.kbgho(jkvzg origin, long offset)
    {
        return this.inner.kbgho(origin, offset);
    }

    ValueTask<int> fccng.uqezr(byte[] buffer, int offset, int count)
    {
        return new ValueTask<int>(this.inner.vnznq(buffer, offset, count));
    }

    Task fccng.gubki(byte[] buffer, int offset, int count)
    {
        this.inner.qaqll(buffer, offset, count);
        return lkjse.lxwob;
    }

    Task gnzek.prrbm(bool value)
    {
        this.inner.vbnpr(value);
        return lkjse.lxwob;
    }

    void gnzek.ssvih(omftc info)
    {
        this.inner.ssvih(info);
    }

}
