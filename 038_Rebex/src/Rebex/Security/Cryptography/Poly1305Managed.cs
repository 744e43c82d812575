using System;
using System.Buffers;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security;
using Rebex.Utils;
using Rebex.Utils.Interop;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Poly1305 tag over a 32-byte key: r is the first 16 bytes with clamping applied, s is the
	/// last 16 bytes, and the accumulator is kept as three 64-bit words. Input may arrive in pieces
	/// of any length, and a partial block is held back until more data arrives or padding is
	/// requested.
	/// </summary>
	internal class Poly1305Managed: idwzl.Poly1305Base
	{
		//
		// Bit masks
		//
		const uint UINT32_MASK = 0xffffffff;
		const int UINT32_SIZE_IN_BITS = 32;
		const ulong ONLY_LAST_TWO_ULONG_BITS_MASK = 0x03;
		const ulong ZERO_LAST_TWO_ULONG_BITS_MASK = 0xfffffffffffffffc;

		public const int SHIFT_3_DIVIDE_BY_8 = 3;

		//
		// Parameters derived from key
		//
		ulong _r0;   // 128 bits = r0 + r1 * 2^64 = r[0:63] + r[64:127] * 2^64
		ulong _r1;
		ulong _s0;
		ulong _s1;

		//
		// Accumulator to collect and process the message.
		//
		ulong _accumulator0;  // 128 bits = accumulator0 + accumulator1 * 2^64 = accumulator[0:63] + accumulator[64:127] * 2^64
		ulong _accumulator1;
		ulong _accumulator2;  // 42 bits = accumulator[128:170]

		//
		// The last incomplete block of the message.
		//
		byte[] _remainingMessage;
		int _remainingMessageBytesCount;

		//
		// Computed hash and hash status.
		//
		bool _isHashReady;
		Poly1305Hash _hash; // 128 bits = _hash.low8Bytes + _hash.high8Bytes *2^64

		public Poly1305Managed()
		{
		}

		public Poly1305Managed(ArrayView<byte> key)
		{
			initFromKey(key);
		}

		public override void Initialize()
		{
			// Nothing happens here because we do not know the key at this moment.
		}

		public override bool IsHashReady => _isHashReady;

		public override byte[] GetHash()
		{
			var hash = new byte[16];
			ComputeTag(hash);
			return hash;
		}

		public override void Reset()
		{
			// We don't need to affect the public algorithm state, and Reset/Initialize are essentially no-op.
		}

		protected override void InitializeCore(ArrayView<byte> key)
		{
			initFromKey(key);
		}

		protected override void ProcessBlockCore(ulong messagePart1, ulong messagePart2)
		{
			processNextUlongMessage(messagePart1, messagePart2, true);
		}

		protected override void ProcessChunkCore(byte[] buffer, int offset, int count, bool padAndProcessRemainingBytes)
		{
			processNextMessage(buffer, offset, count, padAndProcessRemainingBytes);
		}

		void processNextMessage(byte[] buffer, int offset, int count, bool padAndProcessRemainingBytes)
		{
			var srcData = buffer.AsSpan(offset, count);
			// Counts held-back bytes too, so 10 leftover plus 6 new bytes already make one full
			// block.
			bool hasNewFullBlocks = (srcData.Length + _remainingMessageBytesCount) >= 16;

			if(hasNewFullBlocks || padAndProcessRemainingBytes)
			{
				// Start with leftover bytes
				if(hasNewFullBlocks && (_remainingMessageBytesCount > 0))
				{
					// Fill the rest of the leftover
					int bytesNeeded = 16 - _remainingMessageBytesCount;
					// Runs only when the new data can complete the held-back block, so the slice
					// never exceeds srcData.
					srcData.Slice(0, bytesNeeded).CopyTo(_remainingMessage.AsSpan(_remainingMessageBytesCount, bytesNeeded));
					srcData = srcData.Slice(bytesNeeded);

					//
					// Compute intermediate accumulator
					//
					processNextMessage(new ArrayView<byte>(_remainingMessage, 0, 16), true);

					zeroRemainingMessageArray(_remainingMessage);

					_remainingMessageBytesCount = 0;
				}

				// Continue with the new data
				int newRemainingBytes = srcData.Length & 15;
				if(srcData.Length >= 16)
				{
					processNextMessage(new ArrayView<byte>(buffer, offset + count - srcData.Length,
						srcData.Length - newRemainingBytes), true);
				}

				if(newRemainingBytes > 0
					|| (padAndProcessRemainingBytes && _remainingMessageBytesCount > 0))
				{
					srcData.Slice(srcData.Length - newRemainingBytes, newRemainingBytes)
						.CopyTo(_remainingMessage.AsSpan(_remainingMessageBytesCount));

					// If it is the last full or partial block
					if(padAndProcessRemainingBytes)
					{
						//
						// Compute intermediate accumulator
						//
						processNextMessage(new ArrayView<byte>(_remainingMessage, 0, 16), true);

						zeroRemainingMessageArray(_remainingMessage);

						_remainingMessageBytesCount = 0;
					}
					else
					{
						_remainingMessageBytesCount += newRemainingBytes;
					}
				}
			}
			else
			{
				// Reached only when held-back plus new bytes are fewer than 16, so the copy fits
				// in the block buffer.
				srcData.CopyTo(_remainingMessage.AsSpan(_remainingMessageBytesCount));
				_remainingMessageBytesCount += srcData.Length;
			}
		}


		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			wjmaq.kvnna.fxqpe(array, "array", ibStart, "ibStart", cbSize, "cbSize");
			ProcessChunkCore(array, ibStart, cbSize, false);
		}

		protected override byte[] HashFinal()
		{
			return GetHash();
		}

		protected override void ComputeTagCore(ArrayView<byte> hashStorage)
		{
			completeHash(hashStorage);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				var remainingBuffer = _remainingMessage;
				// Only the caller whose exchange succeeds gets the buffer back, so a buffer is
				// never returned to the pool twice.
				if(remainingBuffer != null && (remainingBuffer = Interlocked.CompareExchange(ref _remainingMessage, null, remainingBuffer)) != null)
				{
					zeroRemainingMessageArray(remainingBuffer);
					ArrayPool<byte>.Shared.Return(remainingBuffer);
				}
			}

			base.Dispose(disposing);
		}

		void zeroRemainingMessageArray(byte[] message)
		{
			Array.Clear(message, 0, message.Length);
		}

		void initFromKey(ArrayView<byte> key)
		{
			if(key.Length != 32)
				throw new ArgumentException(KeyLengthMessage, nameof(key));

			_isHashReady = false;

			var keyAsUlongs = new CastByteToUlong(key);
			// Clamping masks apply to r only; s is used unmasked in the final addition.
			_r0 = (keyAsUlongs[0] & ClampMask0);
			_r1 = (keyAsUlongs[1] & ClampMask1);
			_s0 = keyAsUlongs[2];
			_s1 = keyAsUlongs[3];

			_accumulator0 = 0;
			_accumulator1 = 0;
			_accumulator2 = 0;
			_remainingMessageBytesCount = 0;

			if(_remainingMessage == null)
			{
				// The rented array may be longer than requested, which is why zeroing covers the
				// whole array.
				_remainingMessage = ArrayPool<byte>.Shared.Rent(InputBlockSize);
			}
			// It's important that _remainingMessage bytes are zeroed, otherwise processNextMessage reads for the remaining messages will contain garbage.
			zeroRemainingMessageArray(_remainingMessage);
		}

		void processNextMessage(ArrayView<byte> message, bool hasFullBlocks)
		{
			// message.Count must be a multiple of 16, because each loop pass consumes two ulongs.
			var messageAsUlongsTicket = ReinterpretCastArrayCreator.CastToUlong(message.Array, message.Offset, message.Count, true);
			try
			{
				var messageAsUlongs = messageAsUlongsTicket.UlongArray;
				int ulongCount = message.Length >> SHIFT_3_DIVIDE_BY_8; // == messageAsUlongs.Length; the division by 8 is correct because we should have two 64-bit ints for 16 bytes
				int storageIndex = 0;
				// A pooled copy starts at index 0; otherwise the view indexes the source array, so
				// the start is the byte offset divided by 8.
				if(!messageAsUlongsTicket.IsArrayFromPool)
				{
					storageIndex = message.Offset >> SHIFT_3_DIVIDE_BY_8;
				}
				while(ulongCount > 0)
				{
					var messagePart0 = messageAsUlongs[storageIndex++];
					var messagePart1 = messageAsUlongs[storageIndex++];
					processNextUlongMessage(messagePart0, messagePart1, hasFullBlocks);
					ulongCount -= 2;
				}
			}
			finally
			{
				messageAsUlongsTicket.Release();
			}
		}

		void processNextUlongMessage(ulong messagePart0, ulong messagePart1, bool hasFullBlocks)
		{
			ulong accum0 = _accumulator0;
			ulong accum1 = _accumulator1;
			ulong accum2 = _accumulator2;

			Sum64BitOperationResult sumOperationResult;
			sumUlongsWithCarry(accum0, messagePart0, 0, out sumOperationResult);
			ulong accum0WithMessagePart0 = sumOperationResult.Result;

			sumUlongsWithCarry(accum1, messagePart1, sumOperationResult.Carry, out sumOperationResult);
			accum1 = sumOperationResult.Result;

			if(hasFullBlocks)
			{
				// The +1 is the 2^128 bit that marks a full 16-byte block. A terminated partial
				// block passes false and relies on its 0x01 byte instead.
				accum2 += (uint)(sumOperationResult.Carry + 1);
			}
			else
			{
				accum2 += (uint)(sumOperationResult.Carry);
			}

			//
			// accum * r
			//

			Uint128 a0_X_r0;
			multiply_Ulong_Ulong_Uint128(accum0WithMessagePart0, _r0, out a0_X_r0);

			Uint128 a1_X_r0;
			multiply_Ulong_Ulong_Uint128(accum1, _r0, out a1_X_r0);

			Uint128 a2_X_r0;
			multiply_Ulong_Ulong_Uint128(accum2, _r0, out a2_X_r0);

			Uint128 a0_X_r1;
			multiply_Ulong_Ulong_Uint128(accum0WithMessagePart0, _r1, out a0_X_r1);

			Uint128 a1_X_r1;
			multiply_Ulong_Ulong_Uint128(accum1, _r1, out a1_X_r1);

			Uint128 a2_X_r1;
			multiply_Ulong_Ulong_Uint128(accum2, _r1, out a2_X_r1);

			Uint128 m_ar0_plus_a1xr1;
			sumU128s(ref a1_X_r0, ref a0_X_r1, out m_ar0_plus_a1xr1);
			Uint128 m_a1r0_plus_a2xr1;
			sumU128s(ref a2_X_r0, ref a1_X_r1, out m_a1r0_plus_a2xr1);

			ulong m_a0r0 = a0_X_r0.Low8Bytes;

			// Folds the partial products column by column into the 64-bit words of accum * r,
			// carrying each word's overflow into the next one.
			sumUlongsWithCarry(m_ar0_plus_a1xr1.Low8Bytes, a0_X_r0.High8Bytes, 0, out sumOperationResult);
			Sum64BitOperationResult sumHigh = sumOperationResult;
			sumUlongsWithCarry(m_a1r0_plus_a2xr1.Low8Bytes, m_ar0_plus_a1xr1.High8Bytes, sumOperationResult.Carry, out sumOperationResult);
			Sum64BitOperationResult m_a1r0_plus_a2xr1_Low64 = sumOperationResult;
			sumUlongsWithCarry(a2_X_r1.Low8Bytes, m_a1r0_plus_a2xr1.High8Bytes, m_a1r0_plus_a2xr1_Low64.Carry, out sumOperationResult);
			Sum64BitOperationResult m_a1r0_plus_a2xr1_High64 = sumOperationResult;

			// Bits 128 and 129 stay in the accumulator. All bits from 130 up are folded back,
			// because 2^130 is congruent to 5 modulo the Poly1305 prime.
			ulong m_a2r0_low2   = m_a1r0_plus_a2xr1_Low64.Result & ONLY_LAST_TWO_ULONG_BITS_MASK;
			// Leaving the bits from 130 up in place yields 4 * (product >> 130). Adding this and
			// then the same value shifted right by 2 adds 5 * (product >> 130).
			ulong temp_r0custom = m_a1r0_plus_a2xr1_Low64.Result & ZERO_LAST_TWO_ULONG_BITS_MASK;
			ulong temp_r1 = m_a1r0_plus_a2xr1_High64.Result;

			ulong newAccum0 = m_a0r0;
			uint newAccum2 = (uint)m_a2r0_low2;
			Uint128 tempSum;
			tempSum.Low8Bytes = temp_r0custom;
			tempSum.High8Bytes = temp_r1;

			//
			// This simulates adding a 130bit number a to b, where a is 170bits (only 130 of them can be >0), and b is 130bits.
			//  // accumulatorAdding = (accum>>130) * 5
			//  uint128 todo = accum
			//  uint128 tempSum = 0;
			//  accumulatorAdding = accum>>128
			//  accum = (accum @ (0xffffffff @ 0xffffffff @ 0xffffffff @ 0xfffffffc))
			//  tempSum[127:64] = accum[127:64]
			//  tempSum[63:0] = accum[63:0]
			//  accumulatorAdding <<= 2
			//  todo = todo @ (0xffffffff @ 0xffffffff @ 0xffffffff @ 0x3)
			//  tempSum = tempSum + (accumulatorAdding + (todo & 3))
			//  accum128 = accum[128]
			//  tempSum = tempSum + accum
			//  tempSum = tempSum + accum128
			//  accum[127:64] = tempSum[127:64]
			//  accum[63:0] = tempSum[63:0]

			sumUlongsWithCarry(newAccum0, tempSum.Low8Bytes, 0, out sumOperationResult);
			Sum64BitOperationResult newAccum0_Low64 = sumOperationResult;

			sumUlongsWithCarry(sumHigh.Result, tempSum.High8Bytes, newAccum0_Low64.Carry, out sumOperationResult);

			newAccum2 += (uint)sumOperationResult.Carry; // Add any leftover to accum2, which is 128:170, so only bits 128 and 129 can have value
			// Turns 4 * (product >> 130) into product >> 130, the remaining 1x of the 5x fold.
			uint128RightShift2(ref tempSum);

			sumUlongsWithCarry(newAccum0_Low64.Result, tempSum.Low8Bytes, 0, out newAccum0_Low64);
			sumUlongsWithCarry(sumOperationResult.Result, tempSum.High8Bytes, newAccum0_Low64.Carry, out sumOperationResult);

			newAccum2 += (uint)sumOperationResult.Carry; // Add any leftover to accum2, which is 128:170, so only bits 128 and 129 can have value

			_accumulator0 = newAccum0_Low64.Result;
			_accumulator1 = sumOperationResult.Result;
			_accumulator2 = newAccum2;
		}

		void completeHash(ArrayView<byte> hashStorage)
		{
			// Once computed, the tag is returned unchanged until initFromKey clears _isHashReady.
			if(_isHashReady)
			{
				_hash.GetAsSignature(hashStorage);
				return;
			}

			if(_remainingMessageBytesCount > 0)
			{
				// The buffer is zero beyond the held bytes, and the count is always below 16, so
				// the index stays in range. The block then reads as data, 0x01, zeros. It is
				// hashed without the 2^128 bit.
				_remainingMessage[_remainingMessageBytesCount] = 1; // Terminate the remaining message - the terminating bit needs to be right after it.
				processNextMessage(new ArrayView<byte>(_remainingMessage, 0, 16), false);
			}

			//
			// Reduce
			//
			// Compute if the accumulator should be decreased by P. Compute smaller values than what is produced by >=P.
			Subtract64BitOperationResult subtractOperationResultAccum0AndConstPO = subtractUlongsWithBorrow(_accumulator0, Prime0, 0);
			Subtract64BitOperationResult subtractOperationResultAccum1AndConstP1 = subtractUlongsWithBorrow(_accumulator1, Prime1, subtractOperationResultAccum0AndConstPO.Borrow);
			Subtract64BitOperationResult subtractOperationResultAccum2AndConstP2 = subtractUlongsWithBorrow(_accumulator2, 3, subtractOperationResultAccum1AndConstP1.Borrow);

			// If accumulator < P then use acc[n], else use acc[n]-P[n].
			_accumulator0 = (~(subtractOperationResultAccum2AndConstP2.Borrow - 1) & _accumulator0) | ((subtractOperationResultAccum2AndConstP2.Borrow - 1) & subtractOperationResultAccum0AndConstPO.Result);
			_accumulator1 = (~(subtractOperationResultAccum2AndConstP2.Borrow - 1) & _accumulator1) | ((subtractOperationResultAccum2AndConstP2.Borrow - 1) & subtractOperationResultAccum1AndConstP1.Result);

			// Add with s.
			sumUlongsWithCarry(_accumulator0, _s0, 0, out var operationSumResult);
			Sum64BitOperationResult operationSumResultOfAccumAndS = operationSumResult;

			// The final carry is dropped, so the addition of s is modulo 2^128.
			sumUlongsWithCarry(_accumulator1, _s1, operationSumResultOfAccumAndS.Carry, out operationSumResult);
			_hash = new Poly1305Hash(operationSumResultOfAccumAndS.Result, operationSumResult.Result);

			_isHashReady = true;
			_hash.GetAsSignature(hashStorage);
		}

		static void sumUlongsWithCarry(ulong number1, ulong number2, ulong carry, out Sum64BitOperationResult result)
		{
			result.Result = number1 + number2 + carry;
			// Carry out is the top bit of (a AND b) OR ((a OR b) AND NOT sum). The carry in must
			// be 0 or 1. Example: 0xFFFFFFFFFFFFFFFF + 1 + 0 gives result 0 and carry 1.
			result.Carry = ((number1 & number2) | ((number1 | number2) & ~result.Result)) >> 63 & 1;
		}

		static Subtract64BitOperationResult subtractUlongsWithBorrow(ulong number1, ulong number2, ulong borrow)
		{
			Subtract64BitOperationResult result;
			result.Result = number1 - number2 - borrow;
			// Borrow out uses the matching formula. Example: 0 - 1 - 0 gives 0xFFFFFFFFFFFFFFFF
			// and borrow 1.
			result.Borrow = ((~number1 & number2) | (~(number1 ^ number2) & result.Result)) >> 63 & 1;
			return result;
		}

		/// <summary>
		///     128-bit addition basics:
		///     number1[127:0] + number2[127:0] = result[127:0]
		///     number1[127:0] + number2[127:0] = number1[127:64] @ number1[63:0] + number2[127:64] @ number2[63:0] = result[127:0]
		///     number1[127:0] + number2[127:0] = number1[127:64] @ number1[63:0] + number2[127:64] @ number2[63:0] = result[127:64] @ result[63:0]
		///     number1[127:0] + number2[127:0] = (number1[127:64] + number2[127:64] + carry(sum(number1[64:0] + number2[63:0]))) @ sum(result[63:0])
		/// </summary>
		/// <param name="number1">The 128-bit number1.</param>
		/// <param name="number2">The 128-bit number2.</param>
		/// <param name="result">The 128-bit result.</param>
		static void sumU128s(ref Uint128 number1, ref Uint128 number2, out Uint128 result)
		{
			sumUlongsWithCarry(number1.Low8Bytes, number2.Low8Bytes, 0, out var lowSumResult);
			Sum64BitOperationResult highSumResult;
			sumUlongsWithCarry(number1.High8Bytes, number2.High8Bytes, lowSumResult.Carry, out highSumResult);

			result.Low8Bytes = lowSumResult.Result;
			result.High8Bytes = highSumResult.Result;
		}

		/// <summary>
		///     128-bit multiplication:
		///     number1            =             number1High     @   number1Low        and
		///     number2            =             number2High     @   number2Low        so
		///     number1 * number2  = (number1High @ number1Low) * (number2High @ number2Low)  =
		///                          number1High * number2High @
		///                          (number1Low * number2High) + (number1High * number2Low) @
		///                          number1Low * number2Low
		/// </summary>
		/// <param name="number1"> The unsigned 64-bit number1. </param>
		/// <param name="number2"> The unsigned 64-bit number2. </param>
		static void multiply_Ulong_Ulong_Uint128(ulong number1, ulong number2, out Uint128 result)
		{
			// Splits both operands into 32-bit halves, so every partial product fits in a ulong.
			// Example: (2^64-1)^2 gives high 0xFFFFFFFFFFFFFFFE and low 1.
			ulong number1ToUint = number1 & UINT32_MASK;
			ulong number1HighToUint = number1 >> UINT32_SIZE_IN_BITS;
			ulong number2ToUint = number2 & UINT32_MASK;
			ulong number2HighToUint = number2 >> UINT32_SIZE_IN_BITS;
			ulong numberLowSum = number1ToUint * number2ToUint;
			ulong numberLowHighSum = number1ToUint * number2HighToUint;
			ulong numberHighLowSum = number1HighToUint * number2ToUint;
			ulong numberHighSum = number1HighToUint * number2HighToUint;
			// The carry out of bits 32..63: the low product's top half plus the low halves of the
			// two cross products.
			ulong numberCarry = ((numberLowSum >> UINT32_SIZE_IN_BITS) + (numberLowHighSum & UINT32_MASK) + (numberHighLowSum & UINT32_MASK)) >> UINT32_SIZE_IN_BITS & UINT32_MASK;
			ulong resultLow = numberLowSum + (numberLowHighSum << UINT32_SIZE_IN_BITS) + (numberHighLowSum << UINT32_SIZE_IN_BITS);
			ulong resultHigh = numberHighSum + (numberLowHighSum >> UINT32_SIZE_IN_BITS) + (numberHighLowSum >> UINT32_SIZE_IN_BITS) + numberCarry;

			result.Low8Bytes = resultLow;
			result.High8Bytes = resultHigh;
		}

		void uint128RightShift2(ref Uint128 number)
		{
			// Bits 0 and 1 of the high word move into bits 62 and 63 of the low word.
			ulong low = (number.Low8Bytes >> 2) | ((number.High8Bytes & 0x03) << 62);
			ulong high = number.High8Bytes >> 2;

			number.High8Bytes = high;
			number.Low8Bytes = low;
		}

		/// <summary>
		/// Represents:
		///  R = [ clamp(r[0:127]) + (s[0:127] % 2^128) ]
		/// </summary>
		[StructLayout( LayoutKind.Explicit, Size=128/8, Pack=1 )]
		struct Poly1305Hash
		{
			public Poly1305Hash(ulong low8Bytes, ulong high8Bytes)
			{
				// Assigning a default value first satisfies definite assignment for the
				// overlapping byte fields.
				this = new Poly1305Hash();
				Low8Bytes = low8Bytes;
				High8Bytes = high8Bytes;
			}

			[FieldOffset(0)] public ulong Low8Bytes;
			[FieldOffset(8)] public ulong High8Bytes;
			[FieldOffset(0)] public byte Byte0;
			[FieldOffset(1)] public byte Byte1;
			[FieldOffset(2)] public byte Byte2;
			[FieldOffset(3)] public byte Byte3;
			[FieldOffset(4)] public byte Byte4;
			[FieldOffset(5)] public byte Byte5;
			[FieldOffset(6)] public byte Byte6;
			[FieldOffset(7)] public byte Byte7;
			[FieldOffset(8)] public byte Byte8;
			[FieldOffset(9)] public byte Byte9;
			[FieldOffset(10)] public byte Byte10;
			[FieldOffset(11)] public byte Byte11;
			[FieldOffset(12)] public byte Byte12;
			[FieldOffset(13)] public byte Byte13;
			[FieldOffset(14)] public byte Byte14;
			[FieldOffset(15)] public byte Byte15;

			[SecuritySafeCritical]
			public void GetAsSignature(ArrayView<byte> hashStorage)
			{
				// The tag is written little-endian on either platform. On little-endian the struct
				// bytes already match. Otherwise each 8-byte word is byte-reversed.
				if(BitConverter.IsLittleEndian)
				{
					var destStorageAsPtr = (PinnedByteArraySpan)hashStorage;
					try
					{
						Marshal.StructureToPtr(this, destStorageAsPtr.ToPtr(), false);
					}
					finally
					{
						destStorageAsPtr.Free();
					}
				}
				else
				{
					hashStorage[0] = Byte7;
					hashStorage[1] = Byte6;
					hashStorage[2] = Byte5;
					hashStorage[3] = Byte4;
					hashStorage[4] = Byte3;
					hashStorage[5] = Byte2;
					hashStorage[6] = Byte1;
					hashStorage[7] = Byte0;
					hashStorage[8] = Byte15;
					hashStorage[9] = Byte14;
					hashStorage[10] = Byte13;
					hashStorage[11] = Byte12;
					hashStorage[12] = Byte11;
					hashStorage[13] = Byte10;
					hashStorage[14] = Byte9;
					hashStorage[15] = Byte8;
				}
			}
		}

		[StructLayout( LayoutKind.Sequential)]
		struct Sum64BitOperationResult
		{
			/// <summary>
			///     Addition assembly-like example:
			///     uintSize(32) addition(a,b):
			///     result?(c)       = a + b
			///     carryToSet?(c)   = ((a & b) | (a | b) & ~c) >> (uintSize - 1) & 1
			/// </summary>
			public ulong Result;
			public ulong Carry;
		}

		[StructLayout( LayoutKind.Sequential )]
		struct Subtract64BitOperationResult
		{
			/// <summary>
			///     Subtraction assembly-like example:
			///     uintSize(32) subtraction (a,b):
			///     result?(c)       = a - b
			///     borrowToSet?(c) = ((~a & b) | (~(a ^ b) & c)) >> (uintSize - 1)
			/// </summary>
			public ulong Result;
			public ulong Borrow;
		}

		/// <summary>
		///     128-bit value: Low8Bytes = 64 bits, High8Bytes = 64 bits
		///     128-bit value A: lowA = 64 bits, highA = 64 bits
		///     128-bit value B: lowB = 64 bits, highB = 64 bits
		///     A + B = (highA + highB + carry?(lowA + lowB)) @ (lowA + lowB)
		///     A * B = (highA * highB) @ (lowA * highB + highA * lowB) @ (lowA * lowB)
		/// </summary>
		struct Uint128
		{
			public ulong Low8Bytes;
			public ulong High8Bytes;
		}

		/// <summary>
		/// It's more efficient than BitConverter.ToUint64 or accessing 8-byte blocks, because the garbage collection costs are greatly reduced.
		/// </summary>
		/// <example>
		/// This example shows how to get the 5th element of this enumerator.
		/// <code>
		/// pkt[4]
		/// </code>
		/// </example>
		struct CastByteToUlong
		{
			ArrayView<byte> _srcData;
			int _length;
			int _offset;

			public CastByteToUlong(ArrayView<byte> srcData)
			{
				this = new CastByteToUlong();
				_srcData = srcData;
				_length = (srcData.Length << 8);
				_offset = srcData.Offset;
			}

			public ulong this[int index]
			{
				get
				{
					var srcArray = _srcData.Array;
					int srcIndex = _offset + (index << SHIFT_3_DIVIDE_BY_8);
					// Bytes are read little-endian whatever the platform endianness. index << 3 is
					// the byte offset of the index-th ulong.
					var lower32Bits = (uint)(srcArray[srcIndex++] | srcArray[srcIndex++] << 8 | srcArray[srcIndex++] << 16 | srcArray[srcIndex++] << 24);
					var higher32Bits = (ulong)(uint)(srcArray[srcIndex++] | srcArray[srcIndex++] << 8 | srcArray[srcIndex++] << 16 | srcArray[srcIndex]  << 24) << UINT32_SIZE_IN_BITS;
					return higher32Bits | lower32Bits;
				}
			}

			/// <summary>
			///     Gets the length.
			/// </summary>
			public int Length =>   _length;
		}
	}
}
