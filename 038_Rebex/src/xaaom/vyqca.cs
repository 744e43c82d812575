using System;
using System.Buffers.Binary;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Cryptography;

namespace xaaom
{
	/// <summary>
	/// Implements the Poly1305 message authentication code that can be used to verify the integrity and
	/// the authenticity of a message.
	/// </summary>
	internal class vyqca : ewjvd
	{
		public const int StateWordCount = 3;

		private const uint low32_mask = 0xFFFFFFFF;

		private const int bits_per_long = 32;

		/// <summary>
		/// Clears the low two bits, so applied to word 2 of the product it keeps only the bits at
		/// 2^130 and above.
		/// </summary>
		private const ulong mod_p = 0xFFFFFFFffffffffc;
		/// <summary>
		/// Bits 128 and 129 of p = 2^130 - 5, the top limb used when subtracting p at the end.
		/// </summary>
		private const ulong mod_p2 = 0b_11;

		private ulong r0;
		private ulong r1;
		private ulong s0;
		private ulong s1;
		private ulong h0;
		private ulong h1;
		private ulong h2;

		/// <summary>
		/// Holds up to 15 bytes of an incomplete block; bytes past leftovers_bytes are kept zero,
		/// so a partial block is already zero-padded.
		/// </summary>
		private byte[] leftovers_array;
		private int leftovers_bytes;
		private bool encryptor_initialized;
		/// <summary>
		/// Tag cached by ComputeHash; once set, later calls return it without touching h or the
		/// leftovers.
		/// </summary>
		private U128_Union encryptor;

		public vyqca()
		{
			CryptoHelper.wprgi("Poly1305Managed");
		}

		public vyqca(Span<byte> key)
		{
			CryptoHelper.wprgi("Poly1305Managed");

			SetKeyCore(key);
		}

		public override void Initialize()  { }

		public override bool dtwnb => this.encryptor_initialized;

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public override byte[] GetHash()
		{
			var hash = new byte[16];

			gtqtu(hash);

			return hash;
		}

		public override void Reset() { }

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		protected override void rvqsh(Span<byte> data)
		{
			SetKeyCore(data);
		}

		/// <summary>
		/// Feeds the two lengths as one full 16-byte block, first length in the low word, with the
		/// 2^128 bit set like any full block.
		/// </summary>
		protected override void mcvob(ulong authenticationDataLength, ulong inputDataLength)
		{
			ProcessChunk(authenticationDataLength, inputDataLength, true);
		}

		/// <summary>
		/// When final is true, a trailing partial block is zero-padded and processed now instead of
		/// being kept.
		/// </summary>
		protected override void tfyah(byte[] inputData, int inputOffset, int inputCount, bool final)
		{
			ProcessData(inputData, inputOffset, inputCount, final);
		}

		private void ProcessData(byte[] array, int ibStart, int cbSize, bool padding)
		{
			var input = array.AsSpan(ibStart, cbSize);

			// Counts bytes already buffered, so 10 buffered plus 6 new is enough for one block.
			var input_larger_than_block = input.Length + leftovers_bytes >= 16;

			if (input_larger_than_block || padding)
			{
				// Top up the buffered bytes first so blocks are processed in input order.
				if (input_larger_than_block && leftovers_bytes > 0)
				{
					// Attach some new data to leftovers to make them full block.
					var filling_length = 16 - leftovers_bytes;
					input.Slice(0, filling_length).CopyTo(leftovers_array.AsSpan(leftovers_bytes, filling_length));
					input = input.Slice(filling_length);
					ProcessChunk(leftovers_array.AsSpan(0, 16), true);

					// Zeroing after each use keeps the unused tail of the next partial block zero.
					CleanArray(leftovers_array);
					leftovers_bytes = 0;
				}

				// Process the rest of data itself. Round down to nearest multiple of 16 bytes.
				var remaining_bytes = input.Length & 0b1111;

				// Example: 37 bytes left gives remaining_bytes 5, and two full blocks (32 bytes)
				// are processed here.
				if (input.Length >= 16)
				{
					ProcessChunk(input.Slice(0, input.Length - remaining_bytes), true);
				}

				if (remaining_bytes > 0 || (padding && leftovers_bytes > 0))
				{
					input.Slice(input.Length - remaining_bytes, remaining_bytes)
						.CopyTo(leftovers_array.AsSpan(leftovers_bytes));

					if (padding)
					{
						// Process the zero-padded block right away.
						ProcessChunk(leftovers_array.AsSpan(0, 16), true);

						CleanArray(leftovers_array);
						leftovers_bytes = 0;
					}
					else
					{
						leftovers_bytes += remaining_bytes;
					}
				}
			}
			else
			{
				// If there is not enough data to process a whole block, copy it to the array of leftovers.
				input.CopyTo(leftovers_array.AsSpan(leftovers_bytes));
				leftovers_bytes += input.Length;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			dbbgl.mehoc(array, "array", ibStart, "ibStart",
				cbSize, "cbSize");

			// Plain hashing never pads; a trailing partial block waits for more data or for the
			// final tag.
			tfyah(array, ibStart, cbSize, false);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		protected override byte[] HashFinal()
		{
			return GetHash();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		protected override void nwqed(Span<byte> mac)
		{
			ComputeHash(mac);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				var leftovers = this.leftovers_array;

				if (leftovers != null)
				{
					// Only the caller that swaps the array for null clears and returns it, so
					// concurrent Dispose calls cannot return it to the pool twice.
					if ((leftovers = Interlocked.CompareExchange(ref this.leftovers_array, null, leftovers)) != null)
					{
						CleanArray(leftovers);
						ugbja<byte>.wlxkt.Return(leftovers, false);
					}
				}
			}

			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void CleanArray(byte[] input)
		{
			Array.Clear(input, 0, input.Length);
		}

		/// <summary>
		/// Sets the key for the given algorithm.
		/// </summary>
		/// <param name="key">The key</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void SetKeyCore(Span<byte> key)
		{
			// The first 16 bytes form r, which is masked before use; the last 16 form s, used as
			// given.
			if (key.Length != 32)
					throw new ArgumentException(pshrg, "key");

			// Drops any cached tag so the next tag is computed from the new key.
			encryptor_initialized = false;

			var key_ulongs = MemoryMarshal.Cast<byte, ulong>(key);

			r0 = key_ulongs[0] & mnbpv;
			r1 = key_ulongs[1] & sczxc;

			s0 = key_ulongs[2];
			s1 = key_ulongs[3];

			// A new key starts a new message: the accumulator and buffered bytes are reset.
			h0 = 0;
			h1 = 0;
			h2 = 0;

			leftovers_bytes = 0;

			if (leftovers_array == null)
			{
				// Rented once per instance and kept across rekeying until Dispose returns it.
				leftovers_array = ugbja<byte>.wlxkt.Rent(InputBlockSize);
			}

			CleanArray(leftovers_array);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void ProcessChunk(Span<byte> block, bool final)
		{
			Span<ulong> ulong_block = default;

			// Block words are read little-endian; on big-endian hosts the bytes are reassembled
			// instead of reinterpreted.
			if (BitConverter.IsLittleEndian)
			{
				ulong_block = MemoryMarshal.Cast<byte, ulong>(block);
			}
			else
			{
				ulong_block = new HeliosArray(block.ToArray()).ToULongArray();
			}

			// process 128-bit chunk
			for (var i = 0; i < ulong_block.Length;)
			{
				// Two words per step, so the block length must be a multiple of 16 bytes.
				var m0 = ulong_block[i++];
				var m1 = ulong_block[i++];

				ProcessChunk(m0, m1, final);
			}
		}

		/// <summary>
		/// Process the data chunk.
		/// </summary>
		/// <param name="data0">First part of input data.</param>
		/// <param name="data1">Second part of input data.</param>
		/// <param name="final">Determines whether to add the 2^128 bit to the block.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void ProcessChunk(ulong data0, ulong data1, bool final)
		{
			// Computes h = (h + m) * r only partly reduced: h2 stays small, but h may still be at
			// or above p until ComputeHash.
			var hh0 = h0;
			var hh1 = h1;
			var hh2 = h2;

			AddCarry(hh0, data0, 0ul, out var sum0);
			hh0 = sum0.Sum;
			AddCarry(hh1, data1, sum0.Carry, out var sum1);
			hh1 = sum1.Sum;

			// Sets the 2^128 bit of a full block; the padded last block in ComputeHash passes
			// false because its appended 1 byte takes that role.
			if (final)
				hh2 += sum1.Carry + 1;
			else
				hh2 += sum1.Carry;

			// L terms are h times r0 and H terms h times r1; the H terms sit one word higher.
			Mul128(hh0, r0, out var temp_mul_L0);
			Mul128(hh1, r0, out var temp_mul_L1);
			Mul128(hh2, r0, out var temp_mul_L2);
			Mul128(hh0, r1, out var temp_mul_H0);
			Mul128(hh1, r1, out var temp_mul_H1);
			Mul128(hh2, r1, out var temp_mul_H2);

			// The UInt128 + drops any carry out of bit 127, so these sums must stay below 2^128.
			var n_L0 = temp_mul_L1 + temp_mul_H0;
			var n_L1 = temp_mul_L2 + temp_mul_H1;

			var res0 = temp_mul_L0.L;

			AddCarry(n_L0.L, temp_mul_L0.H, 0ul, out var res1);
			AddCarry(n_L1.L, n_L0.H, res1.Carry, out var res2);
			AddCarry(temp_mul_H2.L, n_L1.H, res2.Carry, out var res3);

			// Bits 128 and 129 stay in the low part and become the new h2.
			var carry = res2.Sum & 0b_11ul;

			var chunk = new UInt128();
			// chunk is 4 * (h >> 130): word 2 with its low two bits cleared, plus word 3.
			chunk.L = res2.Sum & mod_p;
			chunk.H = res3.Sum;

			// add 4 * (h >> 130)
			AddCarry(res0, chunk.L, 0ul, out var low);
			AddCarry(res1.Sum, chunk.H, low.Carry, out var high);

			carry += high.Carry;

			// add (h >> 130) as well, since 2^130 = 5 mod p
			Rem_Carry130_105(ref chunk);

			AddCarry(low.Sum, chunk.L, 0ul, out low);
			AddCarry(high.Sum, chunk.H, low.Carry, out high);

			carry += high.Carry;

			// Example: a product of exactly 2^130 has word 2 equal to 4, so h2 starts at 0, then 4
			// and 1 are added and h becomes 5.
			h0 = low.Sum;
			h1 = high.Sum;
			// h2 is the low two bits plus at most two carries, so it never exceeds 5.
			h2 = carry;
		}

		/// <summary>
		/// Finalize the block processing phase.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void ComputeHash(Span<byte> mac)
		{
			// A second call returns the cached tag, so the padded leftover block is never
			// processed twice.
			if (encryptor_initialized)
			{
				encryptor.ToSpan(mac);
				
				return;
			}

			// Process the remaining partial block
			if (leftovers_bytes > 0)
			{
				// Pad the remaining bits in the chunk
				leftovers_array[leftovers_bytes] = 1;

				// Bytes after the appended 1 are already zero; final is false because that 1
				// replaces the 2^128 bit.
				ProcessChunk(leftovers_array.AsSpan(0, 16), false);
			}

			// compute h - p
			var carryResult = SBC(h0, vegwy, 0ul);
			var temp_change = SBC(h1, zztvd, carryResult.Carry);

			// The borrow out of the top limb tells whether h was below p.
			var borrow = SBC(h2, mod_p2, temp_change.Carry).Carry;

			// borrow value will be 0 if h >= p (then h - p is taken) and 1 otherwise
			h0 = ~(borrow - 1) & h0 | (borrow - 1) & carryResult.Result;
			h1 = ~(borrow - 1) & h1 | (borrow - 1) & temp_change.Result;

			// Only h0 and h1 enter the tag; h2 and the final carry are dropped.
			AddCarry(h0, s0, 0ul, out var res0);
			AddCarry(h1, s1, res0.Carry, out var res1);

			// mod 2^128
			this.encryptor = new U128_Union(res0.Sum, res1.Sum);
			this.encryptor_initialized = true;

			encryptor.ToSpan(mac);
		}

		/// <summary>
		/// Add 64 bit numbers with carry.
		/// </summary>
		/// <param name="num1">First number</param>
		/// <param name="num2">Second number</param>
		/// <param name="carry">Carry from addition of previous numbers (shows overflow).</param>
		/// <param name="result">Result of addition as 64 bit unsigned integer and the outgoing carry bit.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private static void AddCarry(ulong num1, ulong num2, ulong carry, out AddResult result)
		{
			// carry must be 0 or 1. Example: all ones plus 1 gives Sum 0 and Carry 1.
			result.Sum = num1 + num2 + carry;

			//(M1 && M2) || ((M1 || M2) && ~R) ? 1 : 0
			result.Carry = (num1 & num2 | (num1 | num2) & ~result.Sum) >> 63;
		}

		/// <summary>
		/// Subtract second 64 bit number from first with carry.
		/// </summary>
		/// <param name="num1">First number</param>
		/// <param name="num2">Second number</param>
		/// <param name="carry">Borrow from subtraction of previous numbers.</param>
		/// <returns>Returns an instance of a structure, which contains both result 64 bit number and carry bit.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private static CarryResult SBC(ulong num1, ulong num2, ulong carry)
		{
			var result = new CarryResult();

			// carry is a borrow of 0 or 1. Example: 0 minus 1 gives all ones with borrow 1.
			result.Result = num1 - num2 - carry;

			//!M1 && M2 || ~(M1 ^ M2) && R ? 1 : 0
			result.Carry = (~num1 & num2 | ~(num1 ^ num2) & result.Result ) >> 63;

			return result;
		}

		/// <summary>
		/// Multiplies two 64-bit numbers and get 128-bit result.
		/// </summary>
		/// <param name="num1">First multiplier.</param>
		/// <param name="num2">Second multiplier.</param>
		/// <param name="multiplied">128-bit number in <see cref="UInt128"/> structure format of multiplied passing numbers.</param>
		private static void Mul128(ulong num1, ulong num2, out UInt128 multiplied)
		{
			// Schoolbook multiply on 32-bit halves, so each partial product fits in 64 bits.
			var num1_0 = num1 & 0b_00000000_00000000_00000000_00000000_11111111_11111111_11111111_11111111; //low 32-bit
			var num1_1 = num1 >> 32; //high 32-bit
			var num2_0 = num2 & 0b_00000000_00000000_00000000_00000000_11111111_11111111_11111111_11111111; //low 32-bit
			var num2_1 = num2 >> 32; //high 32-bit

			var n00 = num1_0 * num2_0;
			var n01 = num1_0 * num2_1;
			var n10 = num1_1 * num2_0;
			var n11 = num1_1 * num2_1;

			// Collects the carry out of bits 32 to 63 of the low word into the high word.
			var mid_carry = (((n00 >> 32) + (n01 & 0b_00000000_00000000_00000000_00000000_11111111_11111111_11111111_11111111) + (n10 & 0b_00000000_00000000_00000000_00000000_11111111_11111111_11111111_11111111)) >> 32) & 0b_00000000_00000000_00000000_00000000_11111111_11111111_11111111_11111111;
			var res0 = n00 + (n01 << 32) + (n10 << 32); //low 64 bit of multiplied
			var res1 = n11 + (n01 >> 32) + (n10 >> 32) + mid_carry; //high 64 bit of multiplied
			
			// Example: (2^64 - 1) squared gives L = 1 and H = 2^64 - 2.
			multiplied.L = res0;
			multiplied.H = res1;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		private void Rem_Carry130_105(ref UInt128 num)
		{
			// Shifts the 128-bit value right by 2, turning 4 * (h >> 130) into h >> 130.
			var res0 = num.H << 62 | num.L >> 2; //low 64
			var res1 = num.H >> 2;               //high 64

			num.H = res1;
			num.L = res0;
		}

		/// <summary>
		/// 128-bit unsigned structure that contains two unsigned 64-bit numbers as fields.
		/// </summary>
#pragma warning disable CA1034 // Nested types should not be visible
		private struct UInt128
		{
			/// <summary>
			/// Low 64 bit of number.
			/// </summary>
			public ulong L;
			
			/// <summary>
			/// High 64 bit of number.
			/// </summary>
			public ulong H;

			/// <summary>
			/// Operator for adding two numbers that represented in <see cref="UInt128"/> structure format.
			/// </summary>
			/// <param name="number1">First number of operation.</param>
			/// <param name="number2">Second number of operation.</param>
			/// <returns> Returns the structure that contains result
			/// of summing high and low 64-bit parts of passing numbers.</returns>
			[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
			public static UInt128 operator +(UInt128 number1, UInt128 number2)
			{
				AddCarry(number1.L, number2.L, 0ul, out var carryResult);
				AddCarry(number1.H, number2.H, carryResult.Carry, out var resultOfHigher);

				return new UInt128 { L = carryResult.Sum, H = resultOfHigher.Sum };
			}
		}
		#pragma warning restore CA1034 // Nested types should not be visible

		/// <summary>
		/// Result of AddCarry (addition) operation.
		/// </summary>
		private struct AddResult
		{
			public ulong Sum;
			public ulong Carry;
		}

		/// <summary>
		/// Result of SBC (subtraction) operation.
		/// </summary>
		private struct CarryResult
		{
			public ulong Result;
			public ulong Carry;
		}

		[StructLayout(LayoutKind.Explicit, Size = 16, Pack = 1)]
		private readonly struct U128_Union
		{
			[FieldOffset(0)]
			public readonly ulong Low;

			[FieldOffset(8)]
			public readonly ulong High;

			[FieldOffset(0)]
			public readonly byte _0;

			[FieldOffset(1)]
			public readonly byte _1;

			[FieldOffset(2)]
			public readonly byte _2;

			[FieldOffset(3)]
			public readonly byte _3;

			[FieldOffset(4)]
			public readonly byte _4;

			[FieldOffset(5)]
			public readonly byte _5;

			[FieldOffset(6)]
			public readonly byte _6;

			[FieldOffset(7)]
			public readonly byte _7;

			[FieldOffset(8)]
			public readonly byte _8;

			[FieldOffset(9)]
			public readonly byte _9;

			[FieldOffset(10)]
			public readonly byte _10;

			[FieldOffset(11)]
			public readonly byte _11;

			[FieldOffset(12)]
			public readonly byte _12;

			[FieldOffset(13)]
			public readonly byte _13;

			[FieldOffset(14)]
			public readonly byte _14;

			[FieldOffset(15)]
			public readonly byte _15;

			public U128_Union(ulong low, ulong high)
			{
				// Assigning default first satisfies definite assignment for all the overlapping
				// fields.
				this = default;
				Low = low;
				High = high;
			}

			[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
			public void ToSpan(Span<byte> span)
			{
				// Output is always little-endian: the bytes of Low, then those of High.
				if (BitConverter.IsLittleEndian)
				{
					// Copies 16 bytes with no bounds check past span[0], so span must hold at
					// least 16 bytes.
					Unsafe.CopyBlockUnaligned(ref span[0], ref Unsafe.AsRef(in _0), 16u);
				}
				else
				{
					// Reverses each 8-byte half so big-endian hosts write the same bytes.
					span[0] = _7;
					span[1] = _6;
					span[2] = _5;
					span[3] = _4;
					span[4] = _3;
					span[5] = _2;
					span[6] = _1;
					span[7] = _0;
					span[8] = _15;
					span[9] = _14;
					span[10] = _13;
					span[11] = _12;
					span[12] = _11;
					span[13] = _10;
					span[14] = _9;
					span[15] = _8;
				}
			}
		}

		/// <summary>
		/// Represents byte array as array of unsigned 64-bit integers.
		/// </summary>
		private readonly struct HeliosArray
		{
			private readonly Memory<byte> m_array;
			private readonly int length;

			public HeliosArray(Memory<byte> array)
			{
				this= default;
				m_array = array;
				// Counts whole 8-byte words; trailing bytes are ignored.
				this.length = array.Length >> 3;
			}

			/// <summary>
			/// Defines access to bytes as 64 bit composition by index.
			/// </summary>
			/// <param name="index">Index of 64 bit composition of bytes.</param>
			/// <returns>Returns composed <see cref="ulong"/> value from 8 bytes of original array.</returns>
			public ulong this[int index]
			{
				get
				{
					var returnArray = m_array.Span;

					var start = index * 8;
					// Bytes are little-endian: 01 followed by seven zero bytes gives 1.
					var low = (uint)(returnArray[start++] | returnArray[start++] << 8 | returnArray[start++] << 16) | (uint)(returnArray[start++] << 24);
					return (ulong)(uint)(returnArray[start++] | returnArray[start++] << 8 | returnArray[start++] << 16 | returnArray[start] << 24) << bits_per_long | low;
				}
			}

			/// <summary>
			/// Returns length of current array.
			/// </summary>
			public int Length => length;

			/// <summary>
			/// Returns current array as array of unsigned 64-bit integers.
			/// </summary>
			/// <returns> Returns current array as array of unsigned 64-bit integers.</returns>
			[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
			public ulong[] ToULongArray()
			{
				var length = this.Length;

				var returnArray = new ulong[length];

				for (var i = 0; i < length; i++)
				{
					returnArray[i] = this[i];
				}

				return returnArray;
			}
		}
	}
}
