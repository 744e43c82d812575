/*
 * Computes a 16-byte one-time authenticator in the Poly1305 manner. A 32-byte key is split into a
 * masked multiplier r (r0, r1) and an added value s (s0, s1). The 130-bit accumulator h0..h2 takes
 * in each 16-byte block as a little-endian number, is multiplied by r, and is reduced modulo 2^130
 * − 5. Input reaches AppendData through HashCore or gbzlm; AppendData holds partial blocks in a
 * pooled buffer and passes whole blocks to ProcessBlocks and ProcessBlock. ComputeTag finishes the
 * sum, adds s and caches the tag. SetKey, run through the key constructor or yhxxy, rents that
 * buffer and must precede data.
 */
#nullable enable
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace przdo
{
    internal class nlspx : wfywc
    {
        /// <summary>
        /// Result of a 64-bit add: Sum is the wrapped word and Carry is 0 or 1, fed into the next
        /// word's add.
        /// </summary>
        private struct AddResult
        {
            public ulong Sum;

            public ulong Carry;
        }

        /// <summary>
        /// Result of a 64-bit subtraction; Borrow is 0 or 1 and feeds the next word's subtraction.
        /// </summary>
        private struct SubtractResult
        {
            public ulong Difference;

            public ulong Borrow;
        }

        /// <summary>
        /// Unsigned 128-bit value in two 64-bit halves, used for the full products that Multiply
        /// returns.
        /// </summary>
        private struct DoubleWord
        {
            public ulong Low;

            public ulong High;

            /// <summary>
            /// Adds two 128-bit values; the carry out of High is dropped, so the sum wraps modulo
            /// 2^128.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            public static DoubleWord operator +(DoubleWord number1, DoubleWord number2)
            {
                AddResult i = AddWithCarry(number1.Low, number2.Low, 0uL);
                AddResult j = AddWithCarry(number1.High, number2.High, i.Carry);
                return new DoubleWord
                {
                    Low = i.Sum,
                    High = j.Sum
                };
            }
        }

        /// <summary>
        /// Overlays the two tag words with their sixteen bytes so WriteTo can emit them without
        /// shifts; B0 is the lowest-addressed byte of Low, which is its least significant byte only
        /// on little-endian machines.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
        private struct TagBytes
        {
            [FieldOffset(0)]
            public ulong Low;

            [FieldOffset(8)]
            public ulong High;

            [FieldOffset(0)]
            public byte B0;

            [FieldOffset(1)]
            public byte B1;

            [FieldOffset(2)]
            public byte B2;

            [FieldOffset(3)]
            public byte B3;

            [FieldOffset(4)]
            public byte B4;

            [FieldOffset(5)]
            public byte B5;

            [FieldOffset(6)]
            public byte B6;

            [FieldOffset(7)]
            public byte B7;

            [FieldOffset(8)]
            public byte B8;

            [FieldOffset(9)]
            public byte B9;

            [FieldOffset(10)]
            public byte B10;

            [FieldOffset(11)]
            public byte B11;

            [FieldOffset(12)]
            public byte B12;

            [FieldOffset(13)]
            public byte B13;

            [FieldOffset(14)]
            public byte B14;

            [FieldOffset(15)]
            public byte B15;

            public TagBytes(ulong a, ulong b)
            {
                // Assigning default first satisfies definite assignment of every overlapping field
                // before Low and High are set.
                this = default(TagBytes);
                Low = a;
                High = b;
            }

            /// <summary>
            /// Writes Low and then High as eight little-endian bytes each, so output must hold at
            /// least 16 bytes; on little-endian machines memory order already matches and a raw
            /// 16-byte copy is enough.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            public void WriteTo(Span<byte> output)
            {
                if (BitConverter.IsLittleEndian)
                {
                    Unsafe.CopyBlockUnaligned(ref output[0], in B0, 16u);
                    return;
                }
                // On big-endian machines B0 holds the most significant byte of Low, so bytes are
                // reversed within each half; for example Low = 1 gives output[0] = 1 and
                // output[1..7] = 0.
                output[0] = B7;
                output[1] = B6;
                output[2] = B5;
                output[3] = B4;
                output[4] = B3;
                output[5] = B2;
                output[6] = B1;
                output[7] = B0;
                output[8] = B15;
                output[9] = B14;
                output[10] = B13;
                output[11] = B12;
                output[12] = B11;
                output[13] = B10;
                output[14] = B9;
                output[15] = B8;
            }
        }

        /// <summary>
        /// Reads 64-bit words from a byte buffer as little-endian on any platform; ProcessBlocks
        /// uses it on big-endian machines.
        /// </summary>
        private struct WordReader
        {
            private Memory<byte> data;

            private int count;

            /// <summary>
            /// Assembles word index from bytes index*8 to index*8+7, least significant first, as
            /// two 32-bit halves; bytes 01 00 00 00 00 00 00 00 give 1, and 00 00 00 00 01 00 00 00
            /// give 2^32.
            /// </summary>
            public ulong this[int index]
            {
                get
                {
                    Span<byte> span = data.Span;
                    int position = index * 8;
                    uint low = span[position++];
                    low |= (uint)(span[position++] << 8);
                    low |= (uint)(span[position++] << 16);
                    low |= (uint)(span[position++] << 24);
                    return (uint)(span[position++] | (span[position++] << 8) | (span[position++] << 16) | (span[position] << 24)) * 4294967296uL | low;
                }
            }

            public int Count => count;

            public WordReader(Memory<byte> source)
            {
                this = default(WordReader);
                data = source;
                // Trailing bytes past a multiple of 8 are ignored; a 20-byte source gives 2 words.
                count = source.Length >> 3;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            public ulong[] ToArray()
            {
                int length = Count;
                ulong[] array = new ulong[length];
                for (int i = 0; i < length; i++)
                {
                    array[i] = this[i];
                }
                return array;
            }
        }

        /// <summary>
        /// Low 32 bits, used by Multiply to split operands into halves.
        /// </summary>
        private const uint LowWordMask = 4294967295u;

        private const int WordBits = 32;

        private const ulong LowBitsMask = 3uL;

        /// <summary>
        /// Clears the two lowest bits; in ProcessBlock it isolates the product bits from 2^130
        /// upward within the third word.
        /// </summary>
        private const ulong HighBitsMask = 18446744073709551612uL;

        public const int yjlhp = 3;

        /// <summary>
        /// Low and high 64-bit halves of the multiplier, taken from key bytes 0 to 15 after
        /// masking.
        /// </summary>
        private ulong r0;

        private ulong r1;

        /// <summary>
        /// Key bytes 16 to 31, added to the reduced accumulator only when the tag is computed.
        /// </summary>
        private ulong s0;

        private ulong s1;

        /// <summary>
        /// Accumulator: h0 and h1 are the low 128 bits and h2 holds the few bits above them, kept
        /// small by the reduction in ProcessBlock.
        /// </summary>
        private ulong h0;

        private ulong h1;

        private ulong h2;

        /// <summary>
        /// Rented in SetKey and returned in Dispose; only the first 16 bytes hold a pending partial
        /// block, and bytes past bufferedCount are kept zero so padding needs no extra step.
        /// </summary>
        private byte[]? buffer;

        /// <summary>
        /// Bytes waiting in buffer, 0 to 15 between calls.
        /// </summary>
        private int bufferedCount;

        /// <summary>
        /// Set by ComputeTag, which then returns the cached tag; SetKey clears it.
        /// </summary>
        private bool finished;

        private TagBytes tag;

        public nlspx()
        {
        }

        /// <summary>
        /// The key must be exactly 32 bytes, otherwise SetKey throws.
        /// </summary>
        public nlspx(Span<byte> key)
        {
            SetKey(key);
        }

        public override void Initialize()
        {
        }

        public override bool ychow => finished;

        /// <summary>
        /// Returns a new 16-byte array filled with the tag through ugctl.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        public override byte[] vgfke()
        {
            byte[] result = new byte[16];
            Span<byte> output = result;
            ugctl(output);
            return result;
        }

        public override void gimdd()
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        protected override void yhxxy(Span<byte> key)
        {
            SetKey(key);
        }

        /// <summary>
        /// Adds one already split 16-byte block to the accumulator with the 2^128 bit set.
        /// </summary>
        protected override void yesjb(ulong low, ulong high)
        {
            ProcessBlock(low, high, true);
        }

        protected override void gbzlm(byte[] data, int offset, int count, bool isFinal)
        {
            AppendData(data, offset, count, isFinal);
        }

        /// <summary>
        /// Processes whole blocks straight from the caller's array and buffers partial ones. With
        /// isFinal set, leftover bytes are zero-padded to 16 and processed with the high bit set,
        /// so ComputeTag later finds nothing buffered. Example: 5 bytes buffered and 30 new bytes,
        /// not final: 11 bytes complete the buffered block, 16 are processed in place, and the last
        /// 3 are buffered.
        /// </summary>
        private void AppendData(byte[] data, int offset, int count, bool isFinal)
        {
            Span<byte> span = data.AsSpan(offset, count);
            bool blockReady = span.Length + bufferedCount >= 16;
            // Not enough for a block and not final: just append; the total stays below 16, so the
            // copy fits.
            if (!(blockReady | isFinal))
            {
                span.CopyTo(buffer.AsSpan(bufferedCount));
                bufferedCount += span.Length;
                return;
            }
            // The pending block is completed first, so block boundaries follow the whole stream
            // rather than each call.
            if (blockReady && bufferedCount > 0)
            {
                int fill = 16 - bufferedCount;
                span.Slice(0, fill).CopyTo(buffer.AsSpan(bufferedCount, fill));
                span = span.Slice(fill);
                ProcessBlocks(buffer.AsSpan(0, 16), true);
                // Clearing here lets the next partial block start on zeros, which the padding in
                // ComputeTag and in the final path depends on.
                ClearBuffer(buffer!);
                bufferedCount = 0;
            }
            // Bytes past the last whole 16-byte block of span; for 19 bytes this is 3.
            int remainder = span.Length & 0xF;
            if (span.Length >= 16)
            {
                ProcessBlocks(span.Slice(0, span.Length - remainder), true);
            }
            // Nothing to keep: there are no tail bytes, and either more data may follow or no
            // earlier bytes wait in the buffer.
            if (remainder <= 0 && (!isFinal || bufferedCount == 0))
            {
                return;
            }
            // bufferedCount is non-zero here only when isFinal arrived without completing a block,
            // so the total still fits in 16 bytes.
            span.Slice(span.Length - remainder, remainder).CopyTo(buffer.AsSpan(bufferedCount));
            if (!isFinal)
            {
                bufferedCount += remainder;
                return;
            }
            // Final call: the zero-padded remainder is processed as a full block with the high bit
            // set.
            ProcessBlocks(buffer.AsSpan(0, 16), true);
            ClearBuffer(buffer!);
            bufferedCount = 0;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // Checks the range arguments through xrpcj.amifz, then adds the data as non-final, so
            // a partial tail waits for ComputeTag.
            xrpcj.amifz(array, "array", ibStart, "ibStart", cbSize, "cbSize");
            gbzlm(array, ibStart, cbSize, false);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        protected override byte[] HashFinal()
        {
            return vgfke();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        protected override void waucu(Span<byte> output)
        {
            ComputeTag(output);
        }

        /// <summary>
        /// CompareExchange lets only the caller that swaps buffer to null clear and return it, so
        /// repeated or concurrent disposal does not return the same array twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                byte[]? current = buffer;
                if (current != null && (current = Interlocked.CompareExchange(ref buffer, null, current)) != null)
                {
                    ClearBuffer(current);
                    ArrayPool<byte>.Shared.Return(current);
                }
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void ClearBuffer(byte[] data)
        {
            Array.Clear(data, 0, data.Length);
        }

        /// <summary>
        /// Views the 32 bytes as four 64-bit words in the machine's byte order; the first two,
        /// masked with hdnbt and ublmx, form r and the last two form s. It also resets the
        /// accumulator, the pending bytes and finished, so one instance can start a new message
        /// under a new key.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void SetKey(Span<byte> key)
        {
            if (key.Length != 32)
            {
                throw new ArgumentException("Key length must be 32 bytes.", "key");
            }
            finished = false;
            Span<ulong> span = MemoryMarshal.Cast<byte, ulong>(key);
            r0 = span[0] & hdnbt;
            r1 = span[1] & ublmx;
            s0 = span[2];
            s1 = span[3];
            h0 = 0uL;
            h1 = 0uL;
            h2 = 0uL;
            bufferedCount = 0;
            if (buffer == null)
            {
                // Rent may return a larger array; only its first 16 bytes are used, and
                // ClearBuffer clears all of it.
                buffer = ArrayPool<byte>.Shared.Rent(InputBlockSize);
            }
            ClearBuffer(buffer);
        }

        /// <summary>
        /// Feeds blocks to ProcessBlock two words at a time, so blocks.Length must be a multiple of
        /// 16. On little-endian machines the bytes are viewed in place as words; otherwise they are
        /// copied and read as little-endian words through WordReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void ProcessBlocks(Span<byte> blocks, bool highBit)
        {
            Span<ulong> span = default(Span<ulong>);
            if (BitConverter.IsLittleEndian)
            {
                span = MemoryMarshal.Cast<byte, ulong>(blocks);
            }
            else
            {
                WordReader reader = new WordReader((Memory<byte>)blocks.ToArray());
                span = reader.ToArray().AsSpan();
            }
            int index = 0;
            while (index < span.Length)
            {
                ulong low = span[index++];
                ulong high = span[index++];
                ProcessBlock(low, high, highBit);
            }
        }

        /// <summary>
        /// Computes h = (h + block + highBit·2^128)·r modulo 2^130 − 5, only partly reduced. The
        /// full product is built as four 64-bit words from six 64×64 products; the high half of
        /// product21 and the carry out of word3 are not used, so the result holds only while r and
        /// acc2 are small enough for them to be zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void ProcessBlock(ulong low, ulong high, bool highBit)
        {
            // Adds the block to the low two accumulator words as a 128-bit number; the final carry
            // joins acc2.
            AddResult sum = AddWithCarry(h0, low, 0uL);
            ulong acc0 = sum.Sum;
            sum = AddWithCarry(h1, high, sum.Carry);
            ulong acc1 = sum.Sum;
            ulong acc2 = h2;
            // highBit adds 2^128 to mark a full 16-byte block; ComputeTag passes false because its
            // padded block already carries a 1 byte after the data.
            if (highBit)
            {
                acc2 += sum.Carry + 1;
            }
            else
            {
                acc2 += sum.Carry;
            }
            // Each product is acc_i·r_j at bit offset 64·(i+j); the column sums below merge them
            // into product words.
            Multiply(acc0, r0, out DoubleWord product00);
            Multiply(acc1, r0, out DoubleWord product10);
            Multiply(acc2, r0, out DoubleWord product20);
            Multiply(acc0, r1, out DoubleWord product01);
            Multiply(acc1, r1, out DoubleWord product11);
            Multiply(acc2, r1, out DoubleWord product21);
            DoubleWord middle = product10 + product01;
            DoubleWord upper = product20 + product11;
            // word1 to word3 are the product's second to fourth 64-bit words, with carries passed
            // upward; product00.Low is the first.
            AddResult word1 = AddWithCarry(middle.Low, product00.High, 0uL);
            AddResult word2 = AddWithCarry(upper.Low, middle.High, word1.Carry);
            AddResult word3 = AddWithCarry(product21.Low, upper.High, word2.Carry);
            // Product bits 128 and 129 stay in place; everything from bit 130 up is folded back
            // in.
            ulong top = word2.Sum & 3;
            // excess is the overflow above 2^130 times 4, placed at bit 128; since 2^130 ≡ 5
            // modulo 2^130 − 5, adding excess and then excess/4 adds 5 times the overflow.
            DoubleWord excess = default(DoubleWord);
            excess.Low = word2.Sum & HighBitsMask;
            excess.High = word3.Sum;
            AddResult result0 = AddWithCarry(product00.Low, excess.Low, 0uL);
            AddResult result1 = AddWithCarry(word1.Sum, excess.High, result0.Carry);
            top += result1.Carry;
            // Example: a product of exactly 2^130 gives excess 4, so h0 becomes 4, then 4 + 1 = 5
            // after the shifted add.
            ShiftRightTwo(ref excess);
            result0 = AddWithCarry(result0.Sum, excess.Low, 0uL);
            result1 = AddWithCarry(result1.Sum, excess.High, result0.Carry);
            // top gathers bits from 128 up; it stays small, and full reduction waits for
            // ComputeTag.
            top += result1.Carry;
            h0 = result0.Sum;
            h1 = result1.Sum;
            h2 = top;
        }

        /// <summary>
        /// Pads any buffered tail with a 1 byte followed by the buffer's zeros and processes it
        /// without the 2^128 bit. It then fully reduces h, adds s modulo 2^128 and writes the tag
        /// little-endian. The tag is cached and finished is set, so later calls write the same 16
        /// bytes without further processing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void ComputeTag(Span<byte> output)
        {
            if (finished)
            {
                tag.WriteTo(output);
                return;
            }
            if (bufferedCount > 0)
            {
                buffer![bufferedCount] = 1;
                ProcessBlocks(buffer.AsSpan(0, 16), false);
            }
            // Subtracts the three-word value xapuj, cnucb, 3 from h; a final borrow of 1 means h
            // was smaller and must be kept as it is.
            SubtractResult low = SubtractWithBorrow(h0, xapuj, 0uL);
            SubtractResult middle = SubtractWithBorrow(h1, cnucb, low.Borrow);
            SubtractResult high = SubtractWithBorrow(h2, 3uL, middle.Borrow);
            // high.Borrow − 1 is zero after a borrow and all ones otherwise, so the masks choose h
            // or the difference without branching; h2 is left alone because only the low 128 bits
            // enter the tag.
            h0 = (~(high.Borrow - 1) & h0) | ((high.Borrow - 1) & low.Difference);
            h1 = (~(high.Borrow - 1) & h1) | ((high.Borrow - 1) & middle.Difference);
            // The final carry is dropped, so the tag is (h + s) modulo 2^128.
            AddResult tagLow = AddWithCarry(h0, s0, 0uL);
            AddResult tagHigh = AddWithCarry(h1, s1, tagLow.Carry);
            tag = new TagBytes(tagLow.Sum, tagHigh.Sum);
            finished = true;
            tag.WriteTo(output);
        }

        /// <summary>
        /// Bit 63 of the expression is the carry out of the top bit: set when both inputs have it,
        /// or when either has it and the sum lacks it. carry must be 0 or 1. Example: left = 2^64 −
        /// 1 and right = 1 give Sum 0 and Carry 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private static AddResult AddWithCarry(ulong left, ulong right, ulong carry)
        {
            AddResult result = default(AddResult);
            result.Sum = left + right + carry;
            result.Carry = ((left & right) | ((left | right) & ~result.Sum)) >> 63;
            return result;
        }

        /// <summary>
        /// Bit 63 gives the borrow: set when right has the top bit and left lacks it, or when both
        /// agree and the difference has it. Example: 0 − 1 gives 2^64 − 1 with Borrow 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private static SubtractResult SubtractWithBorrow(ulong left, ulong right, ulong borrow)
        {
            SubtractResult result = default(SubtractResult);
            ulong difference = left - right - borrow;
            result.Difference = difference;
            result.Borrow = ((~left & right) | (~(left ^ right) & result.Difference)) >> 63;
            return result;
        }

        /// <summary>
        /// Forms the full 128-bit product from four 32×32 partial products. carry is what the
        /// middle column passes into High, 0 to 2, because three 32-bit values summed there can
        /// exceed 32 bits; Low wraps on its own. Example: 2^32·2^32 gives Low 0 and High 1.
        /// </summary>
        private static void Multiply(ulong left, ulong right, out DoubleWord product)
        {
            ulong leftLow = left & LowWordMask;
            ulong leftHigh = left >> 32;
            ulong rightLow = right & LowWordMask;
            ulong rightHigh = right >> 32;
            ulong lowLow = leftLow * rightLow;
            ulong lowHigh = leftLow * rightHigh;
            ulong highLow = leftHigh * rightLow;
            ulong highHigh = leftHigh * rightHigh;
            ulong carry = ((lowLow >> 32) + (lowHigh & LowWordMask) + (highLow & LowWordMask)) >> 32 & LowWordMask;
            product.Low = lowLow + (lowHigh << 32) + (highLow << 32);
            product.High = highHigh + (lowHigh >> 32) + (highLow >> 32) + carry;
        }

        /// <summary>
        /// Shifts a 128-bit value right by two, moving the two low bits of High into the top of
        /// Low.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void ShiftRightTwo(ref DoubleWord value)
        {
            ulong low = (value.Low >> 2) | ((value.High & 3) << 62);
            value.High = value.High >> 2;
            value.Low = low;
        }
    }
}
