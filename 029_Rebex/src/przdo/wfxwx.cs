/*
 * Stream wrapper that first serves reads from a byte view supplied at construction, and only once
 * that view is exhausted reads from the inner stream. Writes go to the inner stream unless
 * state.sifee reports true, in which case the full count is reported without forwarding any data.
 * Both disposal paths and xcifa delegate to the inner stream.
 */
using Rebex;
namespace przdo
{
	internal class wfxwx : eqafg, ltoor, oivfz, System.IDisposable, System.IAsyncDisposable, fnztm
	{
		private readonly eqafg inner;

		[xueel]
		private ArrayView<byte> pending;

		private readonly szxxp state;

		public wfxwx(eqafg p0, ArrayView<byte> p1)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(90078));
			}
			inner = p0;
			pending = p1;
			state = new szxxp();
		}

		public void Dispose()
		{
			inner.Dispose();
		}

		public System.Threading.Tasks.ValueTask DisposeAsync()
		{
			return inner.DisposeAsync();
		}

		public bool dtkgi()
		{
			return state.sifee();
		}

		public System.Threading.Tasks.Task<int> eizmr(System.ArraySegment<byte> p0)
		{
			// A zero-length request returns rlpyr.pgzja and touches neither the pending bytes nor
			// the inner stream.
			if (p0.Count == 0)
			{
				return rlpyr.pgzja;
			}
			if (pending.IsEmpty)
			{
				return ((fnztm)inner).eizmr(p0);
			}
			// A single read never mixes pending and inner bytes. For example, with 10 pending
			// bytes and a 4-byte buffer, 4 bytes are copied and 6 remain for the next call.
			int count = System.Math.Min(pending.Length, p0.Count);
			pending.Slice(0, count).CopyTo((ArrayView<byte>)p0);
			pending = pending.Skip(count);
			return rlpyr.owezk(count);
		}

		public System.Threading.Tasks.Task<int> ltgxy(System.ArraySegment<byte> p0)
		{
			if (!dtkgi())
			{
				return ((ltoor)inner).ltgxy(p0);
			}
			return rlpyr.owezk(p0.Count);
		}

		public System.Threading.Tasks.Task xcifa()
		{
			return ((ltoor)inner).xcifa();
		}
	}
}
