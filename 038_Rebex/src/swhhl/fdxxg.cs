/*
 * Declares an asynchronous channel contract built on edwtk, IDisposable and kamxo, with
 * segment-based ReadAsync and CloseAsync. It also declares a five-step phase enum and the
 * CompressorState values that ICompressor.State returns.
 */
using System;

namespace swhhl
{
	internal interface IAsyncChannel : edwtk, IDisposable, kamxo {
		zeodo<int> ReadAsync(ArraySegment<byte> buffer);
		smsua CloseAsync();
	}

	internal enum PhaseKind : int {
		Phase0 = 0,
		Phase1 = 1,
		Phase2 = 2,
		Phase3 = 3,
		Phase4 = 4,
	}

	/// <summary>
	/// Starts at 1, so default(CompressorState) is 0 and matches none of Ready, Running or
	/// Finished.
	/// </summary>
	internal enum CompressorState : int {
		Ready = 1,
		Running = 2,
		Finished = 3,
	}
}
