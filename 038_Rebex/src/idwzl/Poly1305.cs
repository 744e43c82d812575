using System;
using System.Runtime.InteropServices;
using System.Threading;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Poly1305 message authentication code.
	/// </summary>
	internal partial class Poly1305 : dcyvw
	{
		/// <summary>
		/// Mask of the lower 32 bits of a 64-bit word.
		/// </summary>
		const uint Uint32Max = UInt32.MaxValue;

		const int BitsInUInt32 = 32;

		/// <summary>
		/// Mask of the lowest two bits of a 64-bit word.
		/// </summary>
		const ulong LowestTwoBitsMask = 3UL;

		/// <summary>
		/// Mask clearing the lowest two bits of a 64-bit word.
		/// </summary>
		const ulong HighBitsMask = 0xFFFFFFFFFFFFFFFCUL;

		/// <summary>
		/// p = 2^130 - 5 has 3 as its word above 2^128 (bits 128 and 129 set), which FinalizeTag
		/// subtracts.
		/// </summary>
		public const int PrimeHighWord = 3;

		/// <summary>
		/// Low 64 bits of clamped key r.
		/// </summary>
		ulong rLow;

		/// <summary>
		/// High 64 bits of clamped key r.
		/// </summary>
		ulong rHigh;

		/// <summary>
		/// Low 64 bits of key s.
		/// </summary>
		ulong sLow;

		/// <summary>
		/// High 64 bits of key s.
		/// </summary>
		ulong sHigh;

		/// <summary>
		/// Low 64 bits of the accumulator.
		/// </summary>
		ulong hashLow;

		/// <summary>
		/// Middle 64 bits of the accumulator.
		/// </summary>
		ulong hashMid;

		/// <summary>
		/// Bits above 2^128 of the accumulator.
		/// </summary>
		ulong hashHigh;

		/// <summary>
		/// An owned buffer used to hold one message block in case the input is incomplete.
		/// </summary>
		byte[] blockBuffer;

		/// <summary>
		/// Valid bytes in blockBuffer. 0 &lt;= blockLength &lt; 16.
		/// </summary>
		int blockLength;

		/// <summary>
		/// Marks whether the authentication process has been completed.
		/// </summary>
		bool finalized;

		/// <summary>
		/// The computed tag.
		/// </summary>
		TagValueUnion tag;

		/// <summary>
		/// Leaves the key unset; lwqjw must supply one before data is added, since SetKey allocates
		/// the block buffer.
		/// </summary>
		public Poly1305()
		{
			CryptoHelper.advnp("Poly1305Managed");
		}

		public Poly1305(supgy<byte> key)
		{
			CryptoHelper.advnp("Poly1305Managed");
			SetKey(key);
		}

		public override void Initialize()
		{
		}

		#region Interface
		/// <summary>
		/// Indicates whether the hash algorithm was successfully finalized.
		/// </summary>
		public override bool yyyny
		{
			get { return finalized; }
		}

		/// <summary>
		/// Finalizes the hash object.
		/// </summary>
		/// <returns>The 16-byte tag.</returns>
		public override byte[] GetHash()
		{
			byte[] result = new byte[16];
			mnoyc((supgy<byte>)result);
			return result;
		}

		/// <summary>
		/// Reinitialize state.
		/// </summary>
		public override void Reset()
		{
		}

		/// <summary>
		/// Sets the key and zeroes the state.
		/// </summary>
		/// <param name="key"></param>
		protected override void lwqjw(supgy<byte> key)
		{
			SetKey(key);
		}

		/// <summary>
		/// Adds a 128-bit block made of two 64-bit words to the state.
		/// </summary>
		protected override void dhski(ulong low, ulong high)
		{
			AddBlock(low, high, true);
		}

		protected override void dvfov(byte[] buffer, int offset, int count, bool final)
		{
			ProcessInput(buffer, offset, count, final);
		}
		#endregion

		/// <summary>
		/// Processes the input data, queuing up an incomplete block.
		/// </summary>
		private void ProcessInput(byte[] buffer, int offset, int count, bool final)
		{
			supgy<byte> viewOnMessage = lpujd.cmatr(buffer, offset, count); // input range

			// can message data be directly processed or should it be queued up to a 16-byte boundary?
			bool enqueue = viewOnMessage.ncwsp + blockLength >= 16;

			// Input that still fits into the pending block without completing it is only appended,
			// unless this is the final call.
			if (enqueue || final /* an incomplete block is processed at the final call only */)
			{
				int prefixLen;
				int suffixLen;

				// complete the pending block with the beginning of the input first
				if (enqueue && blockLength > 0)
				{
					// Example: with 5 bytes pending, 11 bytes of input complete the block.
					prefixLen = 16 - blockLength; // number of bytes needed to fill up the block

					supgy<byte> prefix = viewOnMessage.jzetw(0, prefixLen);
					prefix.ejmjt(lpujd.cmatr(blockBuffer, blockLength, prefixLen));

					// trim processed data from viewOnMessage
					viewOnMessage = viewOnMessage.zegii(prefixLen);

					// The completed block is processed and then zeroed, so a later padded tail
					// sees zeros after its data.
					ProcessBlocks(lpujd.cmatr(blockBuffer, 0, 16), true);
					ClearBuffer(blockBuffer);

					blockLength = 0;
				}

				// number of bytes after the last complete block
				suffixLen = viewOnMessage.ncwsp & 15;

				// is there anything to process before queuing?
				if (viewOnMessage.ncwsp >= 16)
				{
					// Whole blocks go straight from the input; e.g. 37 bytes give 32 processed
					// here and a 5-byte suffix.
					ProcessBlocks(viewOnMessage.jzetw(0, viewOnMessage.ncwsp - suffixLen), true);
				}

				// remember rest of data (if any)
				if (suffixLen > 0 || (final && blockLength > 0))
				{
					// The tail is copied after any pending bytes in blockBuffer; the bytes after it
					// are zero because the buffer is cleared after each use.
					viewOnMessage.jzetw(viewOnMessage.ncwsp - suffixLen, suffixLen)
						.ejmjt(lpujd.twynx(blockBuffer, blockLength));

					// On the final call the tail is taken as a full block padded with zeros and
					// still gets 2^128 added, unlike the 0x01 padding in FinalizeTag.
					if (final)
					{
						// the incomplete block is zero-padded
						ProcessBlocks(lpujd.cmatr(blockBuffer, 0, 16), true);
						ClearBuffer(blockBuffer);
						blockLength = 0;
					}
					else
					{
						// Reaching here means enqueue was true, so blockLength was 0 and stays
						// below 16.
						blockLength += suffixLen;
					}
				}
			}
			else
			{
				// Input plus pending bytes is under 16 here, so the append fits in the buffer.
				viewOnMessage.ejmjt(lpujd.twynx(blockBuffer, blockLength));
				blockLength += viewOnMessage.ncwsp;
			}
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			// Checks the array and range before any state changes.
			svbxn.vwibb(array, nameof(array), ibStart, nameof(ibStart), cbSize, nameof(cbSize)); // throws

			dvfov(array, ibStart, cbSize, false); // buffer, offset, count, final
		}

		protected override byte[] HashFinal()
		{
			return GetHash();
		}

		protected override void zbizj(supgy<byte> dest)
		{
			FinalizeTag(dest);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// CompareExchange lets only the caller that swaps the field to null clear and
				// release the buffer, even if Dispose runs twice or concurrently.
				byte[] doCleanup = blockBuffer;
				if (doCleanup != null && (doCleanup = Interlocked.CompareExchange(ref blockBuffer, null, doCleanup)) != null)
				{
					// value
					ClearBuffer(doCleanup);

					// buffer
					ypeop<byte>.nzlwx.ufrfn(doCleanup, false);
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Zero all data in the buffer.
		/// </summary>
		void ClearBuffer(byte[] buffer)
		{
			Array.Clear(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Initializes authenticator with the given key.
		/// </summary>
		/// <param name="key">A key with 32 bytes where the first 16 bytes represent key part r and the second 16 bytes represent key part s.</param>
		void SetKey(supgy<byte> key)
		{
			// Exactly 32 bytes: 16 for r followed by 16 for s.
			if (key.ncwsp != 32)
			{
				throw new ArgumentException(fzkyg, nameof(key));
			}

			// A new key restarts the computation, so a cached tag is no longer returned.
			finalized = false;
			// Indexes 0 and 1 read r, 2 and 3 read s, each as a little-endian 64-bit word.
			ByteArrayIterator r = new ByteArrayIterator(key);

			// read and clamp r
			rLow = r[0] & mofrg;
			rHigh = r[1] & rsnoy;

			// read s
			sLow = r[2];
			sHigh = r[3];

			hashLow = 0UL;
			hashMid = 0UL;
			hashHigh = 0UL;
			blockLength = 0; // block buffer is empty

			// The buffer is allocated once and reused for every later key.
			if (blockBuffer == null)
			{
				blockBuffer = ypeop<byte>.nzlwx.vabsu(InputBlockSize);
			}

			ClearBuffer(blockBuffer);
		}

		/// <summary>
		/// Adds blocks to the state.
		/// </summary>
		/// <param name="block">Blocks which are being added into the state.</param>
		/// <param name="addHighBit">Whether 2^128 is added to each block.</param>
		void ProcessBlocks(supgy<byte> block, bool addHighBit)
		{
			ahmpk blockVal = tkqcy.ccenj(block.ayntb, block.mlwpx, block.gecka, true);

			try
			{
				ulong[] words = blockVal.wqmps;

				// number of 64-bit words in the block
				int wordCount = block.ncwsp >> 3;
				int k = 0;

				if (!blockVal.lcndy)
				{
					// Otherwise reading starts at the word index of the range offset, e.g. offset
					// 16 gives index 2.
					k = block.mlwpx >> 3;
				}

				// Callers pass whole 16-byte blocks: each pass takes two words, e.g. 32 bytes give
				// 4 words and 2 calls to AddBlock.
				for (; wordCount > 0; wordCount -= 2)
				{
					ulong low = words[k++];
					ulong high = words[k++];

					AddBlock(low, high, addHighBit);
				}
			}
			finally
			{
				// Runs even when AddBlock throws.
				blockVal.jjrcj();
			}
		}

		/// <summary>
		/// Adds 128-bit message block m to the state and multiplies the state by r.
		/// </summary>
		/// <param name="mlow">Message low part.</param>
		/// <param name="mhigh">Message high part.</param>
		/// <param name="addHighBit">Whether 2^128 is added to the block.</param>
		void AddBlock(ulong mlow, ulong mhigh, bool addHighBit)
		{
			// The accumulator h is y0 + y1 * 2^64 + y2 * 2^128.
			ulong y0 = hashLow;
			ulong y1 = hashMid;
			ulong y2 = hashHigh;

			// add the message block to the accumulator
			AddWithCarry(y0, mlow, 0UL, out CarryResult sum);
			y0 = sum.value;
			AddWithCarry(y1, mhigh, sum.carry, out CarryResult sumh);
			y1 = sumh.value;

			if (addHighBit)
			{
				// The 2^128 bit of a full block is +1 in the top word.
				y2 += sumh.carry + 1UL;
			}
			else
			{
				y2 += sumh.carry;
			}

			// multiply the accumulator by r
			Uint128_Multiply(y0, rLow, out Uint128 m0);
			Uint128_Multiply(y1, rLow, out Uint128 m1);
			Uint128_Multiply(y2, rLow, out Uint128 m2);

			Uint128_Multiply(y0, rHigh, out Uint128 m0r1);
			Uint128_Multiply(y1, rHigh, out Uint128 m1r1);
			Uint128_Multiply(y2, rHigh, out Uint128 m2r1);

			Uint128_Add(ref m1, ref m0r1, out Uint128 m1m0Sum);
			Uint128_Add(ref m2, ref m1r1, out Uint128 m2m1Sum);

			// the product as 64-bit words t0..t3
			ulong t0 = m0.low;
			AddWithCarry(m1m0Sum.low, m0.high, 0UL, out CarryResult t1);
			AddWithCarry(m2m1Sum.low, m1m0Sum.high, t1.carry, out CarryResult t2);
			AddWithCarry(m2r1.low, m2m1Sum.high, t2.carry, out CarryResult t3);

			// bits 128 and 129 stay in place
			ulong lowestTwoBits = t2.value & LowestTwoBitsMask;

			// c * 4, where c is the part of the product above 2^130
			Uint128 mMod;
			// Clearing bits 128 and 129 of t2 leaves the part from bit 130 up shifted by two
			// places, i.e. c * 4 as a 128-bit value.
			mMod.low = t2.value & HighBitsMask;
			mMod.high = t3.value;

			// add c * 4
			AddWithCarry(t0, mMod.low, 0UL, out CarryResult u0);
			AddWithCarry(t1.value, mMod.high, u0.carry, out CarryResult u1);
			// A carry out of the 128-bit sum adds 1 to the top word.
			lowestTwoBits += u1.carry;

			// Shifting c * 4 right by two gives c.
			ShiftRightBy2(ref mMod);

			// add c, so that c * 5 is added in total as 2^130 = 5 (mod 2^130 - 5)
			AddWithCarry(u0.value, mMod.low, 0UL, out u0);
			AddWithCarry(u1.value, mMod.high, u0.carry, out u1);
			lowestTwoBits += u1.carry;

			// store result into state
			hashLow = u0.value;
			hashMid = u1.value;
			// The top word stays a few bits wide, so h is only partly reduced and may still be at
			// least p; FinalizeTag does the last subtraction.
			hashHigh = lowestTwoBits;
		}

		/// <summary>
		/// Completes the computation and writes the tag.
		/// </summary>
		void FinalizeTag(supgy<byte> dest)
		{
			// After finalization the cached tag is written again and no further data is added.
			if (finalized)
			{
				tag.WriteTo(dest);
				return;
			}

			// the incomplete last block gets the 0x01 byte appended and is zero-padded
			if (blockLength > 0)
			{
				// blockLength < 16 keeps the index in range; the 0x01 marker takes the place of
				// the 2^128 bit, so addHighBit is false.
				blockBuffer[blockLength] = 1;
				ProcessBlocks(lpujd.cmatr(blockBuffer, 0, 16), false);
			}

			// subtract p = 2^130 - 5 and keep the difference if there was no borrow
			BorrowResult d0 = SubtractWithBorrow(hashLow, tfhnf, 0UL);
			BorrowResult d1 = SubtractWithBorrow(hashMid, jhfkl, d0.borrow);
			BorrowResult d2 = SubtractWithBorrow(hashHigh, 3UL, d1.borrow);

			// d2.borrow is 0 or 1, so borrow - 1 is all ones (h >= p, keep h - p) or zero (keep
			// h), picked without a branch.
			hashLow = ~(d2.borrow - 1UL) & hashLow | (d2.borrow - 1UL) & d0.value;
			hashMid = ~(d2.borrow - 1UL) & hashMid | (d2.borrow - 1UL) & d1.value;

			// add s
			AddWithCarry(hashLow, sLow, 0UL, out CarryResult s0);
			AddWithCarry(hashMid, sHigh, s0.carry, out CarryResult s1);

			// Cached so later calls return the same tag.
			tag = new TagValueUnion(s0.value, s1.value);
			finalized = true;
			tag.WriteTo(dest);
		}

		static void AddWithCarry(ulong a, ulong b, ulong carry, out CarryResult result) // 64bit
		{
			unchecked
			{
				result.value = a + b + carry;

				// carry out of the most significant bit
				result.carry = (a & b | (a | b) & ~result.value) >> 63;
			}
		}

		static BorrowResult SubtractWithBorrow(ulong a, ulong b, ulong borrow)
		{
			unchecked
			{
				BorrowResult result;
				result.value = a - b - borrow;

				// borrow out of the most significant bit
				result.borrow = (~a & b | ~(a ^ b) & result.value) >> 63;
				return result;
			}
		}

		static void Uint128_Add(ref Uint128 a, ref Uint128 b, out Uint128 result)
		{
			AddWithCarry(a.low, b.low, 0UL, out CarryResult lowSum);
			AddWithCarry(a.high, b.high, lowSum.carry, out CarryResult highSum);

			result.low = lowSum.value;
			result.high = highSum.value;
		}

		static void Uint128_Multiply(ulong p, ulong q, out Uint128 result) // unsigned integer multiplication
		{
			// (p1 * 2^32 + p0) * (q1 * 2^32 + q0) = p1q1 * 2^64 + (p0q1 + p1q0) * 2^32 + p0q0
			ulong p0 = p & Uint32Max;
			ulong p1 = p >> BitsInUInt32;
			ulong q0 = q & Uint32Max;
			ulong q1 = q >> BitsInUInt32;

			// these multiplications never overflow
			ulong p0q0 = p0 * q0;
			ulong p0q1 = p0 * q1;
			ulong p1q0 = p1 * q0;
			ulong p1q1 = p1 * q1;

			// carry from the low 64 bits into the high 64 bits
			ulong carry = (((p0q0 >> BitsInUInt32) + (p0q1 & Uint32Max) + (p1q0 & Uint32Max)) >> BitsInUInt32) & Uint32Max;
			ulong mulLow = p0q0 + (p0q1 << BitsInUInt32) + (p1q0 << BitsInUInt32);
			ulong mulHigh = p1q1 + (p0q1 >> BitsInUInt32) + (p1q0 >> BitsInUInt32) + carry;

			result.low = mulLow;
			result.high = mulHigh;
		}

		void ShiftRightBy2(ref Uint128 value)
		{
			// The two bits shifted out of the high word become the top bits of the low word.
			ulong resultLowPart = (value.low >> 2) | ((value.high & 3UL) << 62);
			ulong resultHighPart = value.high >> 2;

			value.high = resultHighPart;
			value.low = resultLowPart;
		}

		/// <summary>
		/// b0..b7 alias v and bh0..bh7 alias vh, byte by byte in memory order.
		/// </summary>
		[StructLayout(LayoutKind.Explicit, Size = 16)]
		struct TagValueUnion
		{
			[FieldOffset(0)]
			public ulong v;

			[FieldOffset(8)]
			public ulong vh;

			// v in bytes
			[FieldOffset(0)]
			public byte b0;

			[FieldOffset(1)]
			public byte b1;

			[FieldOffset(2)]
			public byte b2;

			[FieldOffset(3)]
			public byte b3;

			[FieldOffset(4)]
			public byte b4;

			[FieldOffset(5)]
			public byte b5;

			[FieldOffset(6)]
			public byte b6;

			[FieldOffset(7)]
			public byte b7;

			// vh in bytes
			[FieldOffset(8)]
			public byte bh0;

			[FieldOffset(9)]
			public byte bh1;

			[FieldOffset(10)]
			public byte bh2;

			[FieldOffset(11)]
			public byte bh3;

			[FieldOffset(12)]
			public byte bh4;

			[FieldOffset(13)]
			public byte bh5;

			[FieldOffset(14)]
			public byte bh6;

			[FieldOffset(15)]
			public byte bh7;

			public TagValueUnion(ulong v, ulong vh) : this()
			{
				this.v = v;
				this.vh = vh;
			}

			public void WriteTo(supgy<byte> dest)
			{
				// while little endian is used, the structure's memory is the output
				if (BitConverter.IsLittleEndian)
				{
					// On little-endian hosts the struct bytes already are the tag's little-endian
					// encoding; dest must hold 16 bytes.
					jdauv handle = (jdauv)dest;
					try
					{
						Marshal.StructureToPtr(this, handle.ageln(), false);
					}
					finally
					{
						handle.fcdox();
					}

					return;
				}

				// otherwise write both words in little endian order
				dest[0] = b7;
				dest[1] = b6;
				dest[2] = b5;
				dest[3] = b4;
				dest[4] = b3;
				dest[5] = b2;
				dest[6] = b1;
				dest[7] = b0;

				dest[8] = bh7;
				dest[9] = bh6;
				dest[10] = bh5;
				dest[11] = bh4;
				dest[12] = bh3;
				dest[13] = bh2;
				dest[14] = bh1;
				dest[15] = bh0;
			}
		}

		/// <summary>
		/// Reads little endian 64-bit words from a byte range.
		/// </summary>
		readonly struct ByteArrayIterator
		{
			readonly supgy<byte> data;
			readonly int size;
			readonly int offset;

			public ByteArrayIterator(supgy<byte> basedata)
			{
				data = basedata;
				size = basedata.ncwsp << 8;
				offset = basedata.mlwpx;
			}

			public ulong this[int index]
			{
				get
				{
					// reads 64 bits from the given location
					var ptr = data.ayntb;
					// Byte position of the word, e.g. index 3 reads bytes offset+24 to offset+31.
					int shift = offset + (index * 8);

					uint low = ptr[shift++];
					low |= (uint)(ptr[shift++] << 8);
					low |= (uint)(ptr[shift++] << 16);
					low |= (uint)ptr[shift++] << 24;

					uint high = ptr[shift++];
					high |= (uint)(ptr[shift++] << 8);
					high |= (uint)(ptr[shift++] << 16);
					high |= (uint)ptr[shift] << 24;

					ulong val = ((ulong)high << BitsInUInt32) | low;
					return val;
				}
			}

			public int Size => size;
		}

		/// <summary>
		/// 128-bit value.
		/// </summary>
		struct Uint128
		{
			public ulong low;
			public ulong high;
		}

		/// <summary>
		/// Result of a 64-bit addition with its carry.
		/// </summary>
		struct CarryResult
		{
			public ulong value;
			public ulong carry;
		}

		/// <summary>
		/// Result of a 64-bit subtraction with its borrow.
		/// </summary>
		struct BorrowResult
		{
			public ulong value;
			public ulong borrow;
		}
	}
}
