/*
 * A disposable and async-disposable interface of task methods; mysaz and zulhv take byte segments
 * and return Task<int>.
 */
using System;
using System.Threading.Tasks;

namespace egurq
{
	internal interface miecq : xvhgz, lmpds, IDisposable, IAsyncDisposable
	{
		Task jcskg();

		Task<int> mysaz(ArraySegment<byte> p0);

		Task<int> zulhv(ArraySegment<byte> p0);

		Task sfxfo();

		Task<rjtbw<wrhjt>> qxjjt();

		Task uaxzz();
	}
}
