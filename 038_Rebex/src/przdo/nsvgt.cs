/*
 * Wraps a channel that also implements sbjtz, forwarding eizmr, ltgxy and the synchronous members
 * unchanged while making close and dispose happen once. A sdoco gate serializes the first caller
 * of Dispose, DisposeAsync or xcifa. That caller stores a task in disposeTask or closeTask, and
 * later callers wait on or await that same task instead of repeating the operation. After disposal
 * the gate is swapped to null and disposed once, and because a dispose also fills closeTask, a
 * later xcifa awaits the dispose rather than closing a disposed channel.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
namespace przdo
{
internal class nsvgt : eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm, sbjtz, dfsky
{
    private readonly eqafg inner;
    private sdoco gate;
    private Task disposeTask;
    private Task closeTask;
    private readonly sbjtz syncInner;
    public nsvgt(eqafg channel)
    {
        if (channel == null)
        {
            throw new ArgumentNullException(bg.ck(37066));
        }
        // A channel without sbjtz is rejected with ArgumentException, because Timeout, aekqz,
        // mojie and azotx delegate to it.
        sbjtz sync = channel as sbjtz;
        syncInner = sync;
        if (syncInner != null)
        {
            inner = channel;
            disposeTask = (closeTask = null);
            gate = new sdoco();
            return;
        }
        throw new ArgumentException(bg.ck(37111), bg.ck(37066));
    }

    public void Dispose()
    {
        // Fast path without the gate: if a dispose has already started, this call returns at once
        // without waiting for it to finish.
        Task existing = disposeTask;
        if (existing != null)
        {
            return;
        }
        afmuv<euinp> completion = null;
        try
        {
            // The check is repeated under the gate so that only one caller creates the completion;
            // only that caller disposes inner.
            using (bakru.ypzgd(gate.ialqd()))
            {
                if (disposeTask == null)
                {
                    completion = new afmuv<euinp>();
                    disposeTask = completion.vhnpo;
                    if (closeTask == null)
                    {
                        // A close that is already stored is kept; otherwise any later xcifa awaits
                        // this dispose.
                        closeTask = disposeTask;
                    }
                }
            }
        }
        catch (akuhi)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        try
        {
            if (completion != null)
            {
                inner.Dispose();
                sdoco oldGate = gate;
                // CompareExchange lets only the caller that swaps the current gate to null dispose
                // it, so a racing DisposeAsync cannot dispose it twice.
                if (oldGate != null && (oldGate = Interlocked.CompareExchange(ref gate, null, oldGate)) != null)
                {
                    oldGate.Dispose();
                }
            }
            else
            {
                // Reached when another caller already owns the dispose, or when the gate threw
                // akuhi or ObjectDisposedException; the existing disposeTask is handed to
                // bakru.cxkkx.
                bakru.cxkkx(disposeTask);
            }
        }
        finally
        {
            if (completion != null)
            {
                // Placed in finally so that anyone waiting on disposeTask is released even when
                // inner.Dispose throws.
                completion.otmxh(euinp.rhdaw);
            }
        }
    }

    public Task<int> eizmr(ArraySegment<byte> buffer)
    {
        return inner.eizmr(buffer);
    }

    public Task<int> ltgxy(ArraySegment<byte> buffer)
    {
        return inner.ltgxy(buffer);
    }

    public async Task xcifa()
    {
        // The first xcifa stores inner's close task, and later calls await that stored task; if a
        // dispose has already set closeTask, they await the dispose instead.
        if (closeTask == null)
        {
            try
            {
                using (await gate.ialqd().ConfigureAwait(false))
                {
                    if (closeTask == null)
                    {
                        closeTask = inner.xcifa();
                    }
                }
            }
            catch (akuhi)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
        await closeTask.ConfigureAwait(false);
    }

    public async ValueTask DisposeAsync()
    {
        if (disposeTask == null)
        {
            try
            {
                using (await gate.ialqd().ConfigureAwait(false))
                {
                    if (disposeTask == null)
                    {
                        // Unlike the synchronous Dispose, this replaces closeTask unconditionally,
                        // so later xcifa calls await this dispose even if a close was stored
                        // before.
                        disposeTask = inner.DisposeAsync().AsTask();
                        closeTask = disposeTask;
                    }
                }
            }
            catch (akuhi)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
        // Every caller awaits the single dispose task, so an exception from it reaches each of
        // them.
        await disposeTask.ConfigureAwait(false);
        sdoco oldGate = gate;
        if (oldGate != null && (oldGate = Interlocked.CompareExchange(ref gate, null, oldGate)) != null)
        {
            oldGate.Dispose();
        }
    }

    public TInterface djzyg<TInterface>() where TInterface : class
    {
        dfsky nested = inner as dfsky;
        if (nested != null)
        {
            TInterface found = nested.djzyg<TInterface>();
            if (found != null)
            {
                return found;
            }
        }
        // Lookup order: inner's nested lookup first, then this wrapper, then inner cast directly.
        return this as TInterface ?? (inner as TInterface);
    }

    public int Timeout
    {
        get
        {
            return syncInner.Timeout;
        }
        set
        {
            syncInner.Timeout = value;
        }
    }

    public bool aekqz(int timeout)
    {
        return syncInner.aekqz(timeout);
    }

    public int mojie(byte[] buffer, int offset, int count)
    {
        return syncInner.mojie(buffer, offset, count);
    }

    public int azotx(byte[] buffer, int offset, int count)
    {
        return syncInner.azotx(buffer, offset, count);
    }

    /// <summary>
    /// Close simply runs Dispose, so it shares the same once-only handling.
    /// </summary>
    public void Close()
    {
        Dispose();
    }
}
}
