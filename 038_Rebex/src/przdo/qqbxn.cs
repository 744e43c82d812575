/*
 * Replays a held prefix of bytes before reading from the wrapped channel; all the other calls pass
 * straight through to it.
 */
using System;
using System.Threading.Tasks;
namespace przdo
{
internal class qqbxn : eqafg, ltoor, oivfz, IDisposable, IAsyncDisposable, fnztm
{
    private readonly eqafg inner;
    private ArraySegment<byte> pending;
    public qqbxn(eqafg channel, ArraySegment<byte> prefix)
    {
        inner = channel;
        pending = prefix;
    }

    public void Dispose()
    {
        inner.Dispose();
    }

    public ValueTask DisposeAsync()
    {
        return inner.DisposeAsync();
    }

    /// <summary>
    /// Prefix bytes are returned without touching inner, and a single call never mixes them with
    /// inner data. For example, with 10 pending bytes and a 4-byte buffer it returns 4 and leaves
    /// 6, and inner.eizmr runs only once pending is empty.
    /// </summary>
    public Task<int> eizmr(ArraySegment<byte> buffer)
    {
        int available = pending.Count;
        if (available > 0)
        {
            int copied = Math.Min(pending.Count, buffer.Count);
            Array.Copy(pending.Array, pending.Offset, buffer.Array, buffer.Offset, copied);
            pending = new ArraySegment<byte>(pending.Array, pending.Offset + copied, pending.Count - copied);
            return rlpyr.owezk(copied);
        }
        return inner.eizmr(buffer);
    }

    public Task<int> ltgxy(ArraySegment<byte> buffer)
    {
        return inner.ltgxy(buffer);
    }

    public Task xcifa()
    {
        return inner.xcifa();
    }
}
}
