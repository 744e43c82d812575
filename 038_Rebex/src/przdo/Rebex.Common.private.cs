/*
 * Implements a ChaCha20-style stream cipher twice: klcpt with 128-bit ARM AdvSimd vectors, one
 * 64-byte block per call, and uwbfr with 256-bit AVX2 vectors, two blocks per call. Each class
 * keeps the 4x4 state as four row vectors built from the base-class constants, a 32-byte key and a
 * nonce row whose first word carries the block counter. Every block runs ten double rounds, adds
 * the starting rows back, stores the result in the keyStream fields, and optionally xors it over
 * the input. The counter goes up after each block, and rhyuz resets nonce and counter without
 * touching the key.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;

namespace przdo
{
	/// <summary>
	/// Single-block AdvSimd variant; callers must run it only where AdvSimd is supported, since
	/// every vector operation here uses it.
	/// </summary>
	internal class klcpt : ljopc
	{
		private const int VectorSize = 16;

		private const int VectorsPerBlock = 4;

		/// <summary>
		/// Count &amp; 63 gives the bytes left after whole 64-byte blocks.
		/// </summary>
		private const int BlockMask = 63;

		private const int BlockStep = 4;

		/// <summary>
		/// ExtractVector128 lane offsets; rotating a row by 1, 2 or 3 lanes and then by 3, 2 or 1
		/// brings it back to its place, because each pair sums to four lanes.
		/// </summary>
		private const byte RotateRow1 = 1;

		private const byte RotateRow2 = 2;

		private const byte RotateRow3 = 3;

		private const byte UnrotateRow1 = 3;

		private const byte UnrotateRow2 = 2;

		private const byte UnrotateRow3 = 1;

		/// <summary>
		/// The four row vectors are fixed after Initialize except nonceRow, which rhyuz replaces;
		/// row 3 is rebuilt per block from nonceRow and counter.
		/// </summary>
		private Vector128<uint> constantRow;

		private Vector128<uint> keyRowLow;

		private Vector128<uint> keyRowHigh;

		private Vector128<uint> nonceRow;

		/// <summary>
		/// Block counter added into word 0 of row 3; every increment is checked, so using past
		/// uint.MaxValue blocks throws OverflowException instead of reusing keystream.
		/// </summary>
		private uint counter;

		/// <summary>
		/// Output of the last ProcessBlock call, one 16-byte row each, in block byte order.
		/// </summary>
		private Vector128<uint> keyStream0;

		private Vector128<uint> keyStream1;

		private Vector128<uint> keyStream2;

		private Vector128<uint> keyStream3;

		/// <summary>
		/// 16-byte view over a pooled array: 4 bytes kept zero for the counter word, then up to 12
		/// nonce bytes.
		/// </summary>
		private Memory<byte> nonceBuffer;

		private readonly byte[] nonceArray;

		public klcpt(byte[] key, byte[] nonce, int initialCounter)
		{
			ljopc.jzdjg(key, nonce);
			// Rent may hand back a longer, previously used array, so the whole array is cleared
			// and only the first 16 bytes are viewed.
			nonceArray = ArrayPool<byte>.Shared.Rent(16);
			Array.Clear(nonceArray, 0, nonceArray.Length);
			nonceBuffer = nonceArray.AsMemory(0, 16);
			Initialize(key, nonce, initialCounter);
		}

		/// <summary>
		/// Encrypts or decrypts count bytes by xoring keystream, one block per counter value; e.g.
		/// count 100 gives one full block (bytes 0..63) in the loop and a 36-byte tail using the
		/// next counter.
		/// </summary>
		public override int iacad(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
		{
			ljopc.zymli(input, inputOffset, count, output, outputOffset);
			ReadOnlySpan<byte> readOnlySpan = input.AsSpan(inputOffset, count);
			Span<byte> span = output.AsSpan(outputOffset, count);
			// The tail is computed from the byte length because the vector cast below drops any
			// bytes past a multiple of 16.
			int tail = readOnlySpan.Length & BlockMask;
			ReadOnlySpan<Vector128<uint>> inputBlocks = MemoryMarshal.Cast<byte, Vector128<uint>>(readOnlySpan);
			Span<Vector128<uint>> outputBlocks = MemoryMarshal.Cast<byte, Vector128<uint>>(span);
			// The bound Length - 3 keeps four whole vectors in each slice; with 6 vectors only
			// index 0 runs.
			for (int index = 0; index < inputBlocks.Length - 3; index += BlockStep)
			{
				ProcessBlock(inputBlocks.Slice(index, VectorsPerBlock), outputBlocks.Slice(index, VectorsPerBlock), false);
				// The counter moves on only after a block is used, so the next call continues the
				// keystream where this one stopped.
				counter = checked(counter + 1u);
			}
			if (tail > 0)
			{
				int tailOffset = readOnlySpan.Length - tail;
				ReadOnlySpan<byte> tailInput = readOnlySpan.Slice(tailOffset);
				Span<byte> tailOutput = span.Slice(tailOffset);
				// The tail is copied into a 64-byte scratch block so ProcessBlock can always read
				// and write four full vectors; only the first tail bytes of the result are copied
				// out.
				Span<byte> blockInput = stackalloc byte[64];
				Span<byte> blockOutput = stackalloc byte[64];
				tailInput.CopyTo(blockInput);
				ProcessBlock(MemoryMarshal.Cast<byte, Vector128<uint>>(blockInput), MemoryMarshal.Cast<byte, Vector128<uint>>(blockOutput), false);
				Span<byte> usedOutput = blockOutput.Slice(0, tail);
				usedOutput.CopyTo(tailOutput);
				counter = checked(counter + 1u);
			}
			return count;
		}

		/// <summary>
		/// Computes one block at the current counter without xoring anything and writes its first
		/// 32 keystream bytes; destination must hold at least 32 bytes.
		/// </summary>
		protected override void jqyrb(Span<byte> destination, nint length)
		{
			ReadOnlySpan<Vector128<uint>> empty = ReadOnlySpan<Vector128<uint>>.Empty;
			Span<Vector128<uint>> empty2 = Span<Vector128<uint>>.Empty;
			bool keyStreamOnly = true;
			ProcessBlock(empty, empty2, keyStreamOnly);
			counter = checked(counter + 1u);
			// keyStream0 and keyStream1 are reinterpreted as raw bytes so they can be block-copied
			// in memory order.
			ref byte source = ref Unsafe.As<Vector128<uint>, byte>(ref keyStream0);
			ref byte source2 = ref Unsafe.As<Vector128<uint>, byte>(ref keyStream1);
			ref byte target = ref destination[0];
			Unsafe.CopyBlock(ref target, in source, 16u);
			Unsafe.CopyBlock(ref Unsafe.Add(ref target, 16), in source2, 16u);
		}

		/// <summary>
		/// Replaces the nonce and counter for a new message; the key rows stay as they are.
		/// </summary>
		protected override void rhyuz(byte[] nonce, int initialCounter)
		{
			Span<byte> span = nonceBuffer.Span;
			// Clearing first matters when the new nonce is shorter than the last one; stale bytes
			// would otherwise remain, and the counter word must stay zero.
			span.Clear();
			nonce.CopyTo(nonceBuffer.Slice(4, nonceBuffer.Length - 4));
			nonceRow = MemoryMarshal.Cast<byte, Vector128<uint>>(nonceBuffer.Span)[0];
			counter = (uint)initialCounter;
		}

		/// <summary>
		/// On dispose the nonce bytes are wiped before the array goes back to the shared pool, so
		/// the next renter does not see them.
		/// </summary>
		protected override void exefs(bool disposing)
		{
			if (disposing)
			{
				byte[] array = nonceArray;
				if (array != null)
				{
					Array.Clear(nonceArray, 0, nonceArray.Length);
					ArrayPool<byte>.Shared.Return(nonceArray, false);
				}
			}
			base.exefs(disposing);
		}

		/// <summary>
		/// Runs the ChaCha core for the current counter: ten double rounds (twenty rounds) on
		/// copies of the rows, then adds the starting rows to get the keystream; it does not change
		/// counter.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void ProcessBlock(ReadOnlySpan<Vector128<uint>> input, Span<Vector128<uint>> output, bool keyStreamOnly = false)
		{
			Vector128<uint> row0 = constantRow;
			Vector128<uint> row1 = keyRowLow;
			Vector128<uint> row2 = keyRowHigh;
			// nonceRow word 0 is always zero, so adding (counter, 0, 0, 0) puts the counter there;
			// e.g. counter 7 and nonce words n1..n3 give (7, n1, n2, n3).
			Vector128<uint> counterRow = AdvSimd.Add(nonceRow, Vector128.Create(counter, 0u, 0u, 0u));
			Vector128<uint> row3 = counterRow;
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			// The final addition of the starting rows, counterRow included, is what keeps the
			// permutation from being undone from its output.
			keyStream0 = AdvSimd.Add(constantRow, row0);
			keyStream1 = AdvSimd.Add(keyRowLow, row1);
			keyStream2 = AdvSimd.Add(keyRowHigh, row2);
			keyStream3 = AdvSimd.Add(counterRow, row3);
			if (keyStreamOnly)
			{
				return;
			}
			XorKeyStream(input, output);
		}

		/// <summary>
		/// Xors four input vectors with the four keystream rows; input and output must each hold at
		/// least four vectors.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void XorKeyStream(ReadOnlySpan<Vector128<uint>> input, Span<Vector128<uint>> output)
		{
			ref Vector128<uint> reference = ref output[0];
			Vector128<uint> first = AdvSimd.Xor(input[0], keyStream0);
			reference = first;
			output[1] = AdvSimd.Xor(input[1], keyStream1);
			output[2] = AdvSimd.Xor(input[2], keyStream2);
			output[3] = AdvSimd.Xor(input[3], keyStream3);
		}

		/// <summary>
		/// Column round, then rows 1..3 are rotated left by 1, 2 and 3 lanes so each diagonal lines
		/// up in one column for the second quarter round, then rotated back.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void DoubleRound(ref Vector128<uint> row0, ref Vector128<uint> row1, ref Vector128<uint> row2, ref Vector128<uint> row3)
		{
			QuarterRound(ref row0, ref row1, ref row2, ref row3);
			// With upper and lower both row1 and index 1, lanes (a,b,c,d) become (b,c,d,a).
			row1 = AdvSimd.ExtractVector128(row1, row1, RotateRow1);
			row2 = AdvSimd.ExtractVector128(row2, row2, RotateRow2);
			row3 = AdvSimd.ExtractVector128(row3, row3, RotateRow3);
			QuarterRound(ref row0, ref row1, ref row2, ref row3);
			row1 = AdvSimd.ExtractVector128(row1, row1, UnrotateRow1);
			row2 = AdvSimd.ExtractVector128(row2, row2, UnrotateRow2);
			row3 = AdvSimd.ExtractVector128(row3, row3, UnrotateRow3);
		}

		/// <summary>
		/// Quarter round on all four columns at once: add, xor, then one ugsmn lane transform, done
		/// twice for each row pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void QuarterRound(ref Vector128<uint> row0, ref Vector128<uint> row1, ref Vector128<uint> row2, ref Vector128<uint> row3)
		{
			row0 = AdvSimd.Add(row0, row1);
			row3 = AdvSimd.Xor(row3, row0);
			row3 = ugsmn.jdaxn(row3);
			row2 = AdvSimd.Add(row2, row3);
			row1 = AdvSimd.Xor(row1, row2);
			row1 = ugsmn.epbuc(row1);
			row0 = AdvSimd.Add(row0, row1);
			row3 = AdvSimd.Xor(row3, row0);
			row3 = ugsmn.lhpcz(row3);
			row2 = AdvSimd.Add(row2, row3);
			row1 = AdvSimd.Xor(row1, row2);
			row1 = ugsmn.jtrmx(row1);
		}

		/// <summary>
		/// Builds the starting rows; the key must supply at least 32 bytes, the first 16 for
		/// keyRowLow and the next 16 for keyRowHigh.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void Initialize(byte[] key, byte[] nonce, int initialCounter)
		{
			constantRow = Vector128.Create(apmcq, azyis, cfgus, jykty);
			// The cast reads the key bytes as uints in machine byte order.
			keyRowLow = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(0, 16))[0];
			keyRowHigh = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(16, 16))[0];
			// The nonce starts at byte 4 and may be up to 12 bytes; a longer nonce makes CopyTo
			// throw, a shorter one leaves trailing zeros.
			nonce.CopyTo(nonceBuffer.Slice(4, nonceBuffer.Length - 4));
			nonceRow = MemoryMarshal.Cast<byte, Vector128<uint>>(nonceBuffer.Span)[0];
			counter = (uint)initialCounter;
		}
	}
	/// <summary>
	/// AVX2 variant holding the same 128-bit rows in both halves of each 256-bit vector, so one
	/// pass computes blocks for counter and counter + 1.
	/// </summary>
	internal class uwbfr : ljopc
	{
		private const int DoubleBlockSize = 128;

		private const int VectorsPerDoubleBlock = 4;

		private const int DoubleBlockMask = 127;

		private const int VectorSize = 16;

		/// <summary>
		/// Permute2x128 selectors: 0x20 joins the low halves of both sources and 0x31 joins the
		/// high halves.
		/// </summary>
		private const int LowLanesSelector = 32;

		private const int HighLanesSelector = 49;

		private const int BlocksPerStep = 2;

		private const int VectorsPerStep = 4;

		/// <summary>
		/// Shuffle control bytes act within each 128-bit half: 57 (binary 00 11 10 01) picks lanes
		/// 1,2,3,0, 78 picks 2,3,0,1 and 147 picks 3,0,1,2, so 57 and 147 undo each other and 78
		/// undoes itself.
		/// </summary>
		private const int RotateRow1 = 57;

		private const int RotateRow2 = 78;

		private const int RotateRow3 = 147;

		private const int UnrotateRow1 = 147;

		private const int UnrotateRow2 = 78;

		private const int UnrotateRow3 = 57;

		private Vector256<uint> constantRows;

		private Vector256<uint> keyRowsLow;

		private Vector256<uint> keyRowsHigh;

		private Vector256<uint> nonceRows;

		private uint counter;

		private Vector256<uint> keyStream0;

		private Vector256<uint> keyStream1;

		private Vector256<uint> keyStream2;

		private Vector256<uint> keyStream3;

		/// <summary>
		/// Set after keystream is drawn and cleared by rhyuz; nothing shown here reads it.
		/// </summary>
		private bool keyDerived;

		private Memory<byte> nonceBuffer;

		private readonly byte[] nonceArray;

		public uwbfr(byte[] key, byte[] nonce, int initialCounter)
		{
			ljopc.jzdjg(key, nonce);
			nonceArray = ArrayPool<byte>.Shared.Rent(16);
			Array.Clear(nonceArray, 0, nonceArray.Length);
			nonceBuffer = nonceArray.AsMemory(0, 16);
			Initialize(key, nonce, initialCounter);
		}

		/// <summary>
		/// Same reset as klcpt.rhyuz, with the 16-byte nonce row copied into both halves.
		/// </summary>
		protected override void rhyuz(byte[] nonce, int initialCounter)
		{
			Span<byte> span = nonceBuffer.Span;
			span.Clear();
			nonce.CopyTo(nonceBuffer.Slice(4, nonceBuffer.Length - 4));
			Span<Vector128<uint>> span2 = MemoryMarshal.Cast<byte, Vector128<uint>>(nonceBuffer.Span);
			nonceRows = Vector256.Create(span2[0], span2[0]);
			counter = (uint)initialCounter;
			keyDerived = false;
		}

		/// <summary>
		/// Computes both blocks and writes the first 32 bytes of the counter block (rows 0 and 1);
		/// destination must hold at least 32 bytes.
		/// </summary>
		protected override void jqyrb(Span<byte> destination, nint length)
		{
			ReadOnlySpan<Vector256<uint>> empty = ReadOnlySpan<Vector256<uint>>.Empty;
			Span<Vector256<uint>> empty2 = Span<Vector256<uint>>.Empty;
			bool keyStreamOnly = true;
			ProcessBlocks(empty, empty2, keyStreamOnly);
			// Two counters were consumed, so the next call starts at counter + 2 and neither
			// block's keystream is produced again.
			counter = checked(counter + 2u);
			keyDerived = true;
			ref byte source = ref Unsafe.As<Vector256<uint>, byte>(ref keyStream0);
			Unsafe.CopyBlock(ref destination[0], in source, 32u);
		}

		protected override void exefs(bool disposing)
		{
			if (disposing)
			{
				byte[] array = nonceArray;
				if (array != null)
				{
					Array.Clear(nonceArray, 0, nonceArray.Length);
					ArrayPool<byte>.Shared.Return(nonceArray, false);
				}
			}
			base.exefs(disposing);
		}

		/// <summary>
		/// Computes two blocks at once: the low half uses counter and the high half counter + 1,
		/// then the halves are regrouped into block order.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void ProcessBlocks(ReadOnlySpan<Vector256<uint>> input, Span<Vector256<uint>> output, bool keyStreamOnly = false)
		{
			Vector256<uint> row0 = constantRows;
			Vector256<uint> row1 = keyRowsLow;
			Vector256<uint> row2 = keyRowsHigh;
			// counter + 1 is computed unchecked here; the checked step is the later counter + 2.
			Vector256<uint> counterRows = Avx2.Add(nonceRows, Vector256.Create(counter, 0u, 0u, 0u, counter + 1u, 0u, 0u, 0u));
			Vector256<uint> row3 = counterRows;
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			DoubleRound(ref row0, ref row1, ref row2, ref row3);
			Vector256<uint> sum0 = Avx2.Add(constantRows, row0);
			Vector256<uint> sum1 = Avx2.Add(keyRowsLow, row1);
			Vector256<uint> sum2 = Avx2.Add(keyRowsHigh, row2);
			Vector256<uint> sum3 = Avx2.Add(counterRows, row3);
			// Regrouping gives keyStream0 and keyStream1 = rows 0-1 and 2-3 of the first block,
			// keyStream2 and keyStream3 = the same rows of the second block, so the four vectors
			// form 128 contiguous keystream bytes.
			keyStream0 = Avx2.Permute2x128(sum0, sum1, LowLanesSelector);
			keyStream1 = Avx2.Permute2x128(sum2, sum3, LowLanesSelector);
			keyStream2 = Avx2.Permute2x128(sum0, sum1, HighLanesSelector);
			keyStream3 = Avx2.Permute2x128(sum2, sum3, HighLanesSelector);
			if (keyStreamOnly)
			{
				return;
			}
			XorKeyStream(input, output);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void XorKeyStream(ReadOnlySpan<Vector256<uint>> input, Span<Vector256<uint>> output)
		{
			ref Vector256<uint> reference = ref output[0];
			Vector256<uint> first = Avx2.Xor(input[0], keyStream0);
			reference = first;
			output[1] = Avx2.Xor(input[1], keyStream1);
			output[2] = Avx2.Xor(input[2], keyStream2);
			output[3] = Avx2.Xor(input[3], keyStream3);
		}

		/// <summary>
		/// Xors two input vectors with the second block's keystream alone, for use when only the
		/// second 64 bytes are needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void XorSecondBlock(ReadOnlySpan<Vector256<uint>> input, Span<Vector256<uint>> output)
		{
			output[0] = Avx2.Xor(input[0], keyStream2);
			output[1] = Avx2.Xor(input[1], keyStream3);
		}

		/// <summary>
		/// Same diagonal scheme as klcpt.DoubleRound; Shuffle works within each 128-bit half, so
		/// the two blocks never mix.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void DoubleRound(ref Vector256<uint> row0, ref Vector256<uint> row1, ref Vector256<uint> row2, ref Vector256<uint> row3)
		{
			QuarterRound(ref row0, ref row1, ref row2, ref row3);
			row1 = Avx2.Shuffle(row1, RotateRow1);
			row2 = Avx2.Shuffle(row2, RotateRow2);
			row3 = Avx2.Shuffle(row3, RotateRow3);
			QuarterRound(ref row0, ref row1, ref row2, ref row3);
			row1 = Avx2.Shuffle(row1, UnrotateRow1);
			row2 = Avx2.Shuffle(row2, UnrotateRow2);
			row3 = Avx2.Shuffle(row3, UnrotateRow3);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void QuarterRound(ref Vector256<uint> row0, ref Vector256<uint> row1, ref Vector256<uint> row2, ref Vector256<uint> row3)
		{
			row0 = Avx2.Add(row0, row1);
			row3 = Avx2.Xor(row3, row0);
			row3 = yycdd.akbcs(row3);
			row2 = Avx2.Add(row2, row3);
			row1 = Avx2.Xor(row1, row2);
			row1 = yycdd.eeqfi(row1);
			row0 = Avx2.Add(row0, row1);
			row3 = Avx2.Xor(row3, row0);
			row3 = yycdd.mokyd(row3);
			row2 = Avx2.Add(row2, row3);
			row1 = Avx2.Xor(row1, row2);
			row1 = yycdd.euehh(row1);
		}

		/// <summary>
		/// Builds the 128-bit rows as klcpt does, then copies each into both halves; the counter
		/// difference between the blocks is added per call.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void Initialize(byte[] key, byte[] nonce, int initialCounter)
		{
			Vector128<uint> vector = Vector128.Create(apmcq, azyis, cfgus, jykty);
			Span<Vector128<uint>> span = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(0, 16));
			Span<Vector128<uint>> span2 = MemoryMarshal.Cast<byte, Vector128<uint>>(key.AsSpan(16, 16));
			nonce.CopyTo(nonceBuffer.Slice(4, nonceBuffer.Length - 4));
			Span<Vector128<uint>> span3 = MemoryMarshal.Cast<byte, Vector128<uint>>(nonceBuffer.Span);
			counter = (uint)initialCounter;
			constantRows = Vector256.Create(vector, vector);
			keyRowsLow = Vector256.Create(span[0], span[0]);
			keyRowsHigh = Vector256.Create(span2[0], span2[0]);
			nonceRows = Vector256.Create(span3[0], span3[0]);
		}
	}
}
