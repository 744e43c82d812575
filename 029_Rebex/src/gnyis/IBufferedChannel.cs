/*
 * Channel that sends and receives through array segments, each call returning an int result
 * wrapped in prtyc.
 */
using Rebex.IO;

using System;

namespace gnyis;

interface IBufferedChannel : mfdey, jifmg, fqlqz, IDisposable, IAsyncDisposable, rnldm
{
	prtyc<int> Receive(ArraySegment<byte> buffer);
	prtyc<int> Send(ArraySegment<byte> buffer);
}
