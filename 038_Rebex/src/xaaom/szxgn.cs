/*
 * Produces the ChaCha20 keystream from a sixteen-word state and XORs it into caller data, so the
 * same call both encrypts and decrypts. Transform, TransformToArray and vxsis all pass their
 * buffers to ProcessBlock. For each 64-byte block, ProcessBlock copies the state, runs ten double
 * rounds of column and diagonal quarter-rounds, adds the original state back, advances the block
 * counter in state12 and XORs the resulting words into the output. The state fields are shared by
 * every call, so each call continues the keystream at the block after the last one used. tvxvv
 * runs the same block routine without data, keeps only the first 32 keystream bytes in finalBlock
 * and copies them out. The nested structs handle byte order and overlay words with bytes.
 */
using Rebex;
using Rebex.Security.Cryptography;
using System;
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace xaaom
{
    internal partial class szxgn : rvgwy
    {
        public const int tqjxh = 3;

        public const int qgrqr = 255;

        public const int azejc = 8;

        public const int nwofn = 2;

        /// <summary>
        /// The sixteen 32-bit words of the cipher state. ProcessBlock reads all of them for every
        /// block, only ever changes state12 (the per-block counter), and rfbtg zeroes them on
        /// dispose.
        /// </summary>
        private uint state0;
        private uint state1;
        private uint state2;
        private uint state3;
        private uint state4;
        private uint state5;
        private uint state6;
        private uint state7;
        private uint state8;
        private uint state9;
        private uint state10;
        private uint state11;
        private uint state12;
        private uint state13;
        private uint state14;
        private uint state15;

        /// <summary>
        /// Holds the first eight keystream words of the block made by the last discard call to
        /// ProcessBlock, laid out as bytes, so tvxvv can copy them out by reference.
        /// </summary>
        private HalfBlock finalBlock;

        /// <summary>
        /// Calls soyvw on the key and iv first, then wprgi with the algorithm name, and only then
        /// aucgz with the key, iv, counter and true; ProcessBlock reads the state fields as they
        /// stand after these calls.
        /// </summary>
        public szxgn(byte[] key, byte[] iv, int counter)
        {
            soyvw(key, iv);
            CryptoHelper.wprgi("ChaCha20");

            aucgz(key, iv, counter, true);
        }

        /// <summary>
        /// Reuse is allowed because each call carries its position in the stream in the shared
        /// state rather than in per-call buffers.
        /// </summary>
        public virtual bool CanReuseTransform => true;

        public virtual bool CanTransformMultipleBlocks => true;

        /// <summary>
        /// Only whole 64-byte blocks are accepted here; for example, 128 bytes pass, while 100
        /// bytes throw ArgumentException before any keystream is used. The return value is vxsis's,
        /// which is always inputCount.
        /// </summary>
        public int Transform(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            if ((inputCount % 64) > 0)
            {
                throw new ArgumentException("inputCount must be divisible by " + rqvte.ToString());
            }

            return vxsis(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        /// <summary>
        /// Unlike Transform, this does not check for a multiple of 64, so a partial final block is
        /// allowed. The result is a new array of exactly count bytes, written from index 0.
        /// </summary>
        public byte[] TransformToArray(byte[] input, int offset, int count)
        {
            byte[] array = new byte[count];
            vxsis(input, offset, count, array, 0);
            return array;
        }

        /// <summary>
        /// Returns inputCount unchanged, so callers get as many output bytes as they passed in.
        /// </summary>
        public override int vxsis(byte[]? inputBuffer, int inputOffset, int inputCount, byte[]? outputBuffer, int outputOffset)
        {
            // uppwu receives the arguments before ProcessBlock changes the counter in state12.
            uppwu(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);

            // discardOut is false, so every keystream word is XORed into the output instead of
            // being kept in finalBlock.
            ProcessBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, discardOut: false);

            return inputCount;
        }

        /// <summary>
        /// Bits shifted out on the left come back in on the right, e.g. rotating 0x80000001 left by
        /// 1 gives 0x00000003; each quarter-round step uses this with counts 16, 12, 8 and 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static uint Rol32(uint value, int count)
        {
            return BitOperations.RotateLeft(value, count);
        }

        /// <summary>
        /// Loops once per 64-byte block, including a final partial block, and advances state12 once
        /// per pass. Whole 4-byte words are XORed through uint spans. The last 0 to 3 bytes are
        /// XORed one at a time using the low bytes of the next unused keystream word. With null
        /// input it makes exactly one block and, with discardOut, stores it in finalBlock instead
        /// of writing output.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private void ProcessBlock(byte[]? input, int inputOffset, int inputCount, byte[]? output, int outOffset, bool discardOut)
        {
            // inputCount & 3 is the remainder mod 4, e.g. 70 gives 2 tail bytes and 68 aligned
            // bytes.
            int tailBytes = inputCount & 3;
            int alignedBytes = inputCount - tailBytes;

            // A null input sets wordsLeft to 16 so the loop runs once; the discard path returns
            // from inside that first pass.
            int wordsLeft = (input is null) ? 16 : ((inputCount - tailBytes) >> 2);

            // Empty, non-null input returns here without generating a block, so the counter is not
            // advanced.
            if (wordsLeft == 0 && tailBytes == 0)
            {
                return;
            }

            // The tail bytes lie right after the aligned words, so their array indices start
            // alignedBytes past each offset.
            int inputTailIndex = inputOffset + alignedBytes;
            int outputTailIndex = outOffset + alignedBytes;

            // The cast reinterprets the bytes as inputCount / 4 words; trailing bytes that do not
            // fill a word are left out of the span and are handled by the byte loop at the end.
            Span<uint> inputWords = MemoryMarshal.Cast<byte, uint>(input.AsSpan(inputOffset, inputCount));
            Span<uint> outputWords = MemoryMarshal.Cast<byte, uint>(output.AsSpan(outOffset, inputCount));
            int inputWordIndex = 0;
            int outputWordIndex = 0;

            // Worked case for 70 bytes: wordsLeft 17, tailBytes 2. The first pass XORs 16 words
            // and continues. The second pass XORs 1 word with x0, then XORs the 2 tail bytes with
            // the low bytes of x1. state12 ends up 2 higher.
            while (wordsLeft > 0 || tailBytes > 0)
            {
                // The rounds work on local copies so the original state words are still available
                // for the add-back after the rounds.
                uint x0 = state0;
                uint x1 = state1;
                uint x2 = state2;
                uint x3 = state3;
                uint x4 = state4;
                uint x5 = state5;
                uint x6 = state6;
                uint x7 = state7;
                uint x8 = state8;
                uint x9 = state9;
                uint x10 = state10;
                uint x11 = state11;
                uint x12 = state12;
                uint x13 = state13;
                uint x14 = state14;
                uint x15 = state15;
                // Each of the ten passes is a double round, twenty rounds in all. First come four
                // column quarter-rounds on words (0,4,8,12), (1,5,9,13), (2,6,10,14) and
                // (3,7,11,15). Then come four diagonal ones on (0,5,10,15), (1,6,11,12),
                // (2,7,8,13) and (3,4,9,14).
                for (int round = 0; round < 10; round++)
                {
                    // Quarter-round on the first column: add, XOR, rotate by 16, 12, 8, then 7;
                    // the order of these steps is part of the keystream definition, and reordering
                    // changes every output byte.
                    x0 += x4;
                    x12 ^= x0;

                    x12 = Rol32(x12, 16);

                    x8 += x12;
                    x4 ^= x8;
                    x4 = Rol32(x4, 12);

                    x0 += x4;
                    x12 ^= x0;
                    x12 = Rol32(x12, 8);

                    x8 += x12;

                    x4 ^= x8;
                    x4 = Rol32(x4, 7);

                    x1 += x5;
                    x13 ^= x1;
                    x13 = Rol32(x13, 16);
                    x9 += x13;
                    x5 ^= x9;
                    x5 = Rol32(x5, 12);
                    x1 += x5;
                    x13 ^= x1;
                    x13 = Rol32(x13, 8);
                    x9 += x13;
                    x5 ^= x9;
                    x5 = Rol32(x5, 7);

                    x2 += x6;
                    x14 ^= x2;
                    x14 = Rol32(x14, 16);
                    x10 += x14;
                    x6 ^= x10;
                    x6 = Rol32(x6, 12);
                    x2 += x6;
                    x14 ^= x2;
                    x14 = Rol32(x14, 8);
                    x10 += x14;
                    x6 ^= x10;
                    x6 = Rol32(x6, 7);

                    x3 += x7;
                    x15 ^= x3;
                    x15 = Rol32(x15, 16);
                    x11 += x15;
                    x7 ^= x11;
                    x7 = Rol32(x7, 12);
                    x3 += x7;
                    x15 ^= x3;
                    x15 = Rol32(x15, 8);
                    x11 += x15;
                    x7 ^= x11;
                    x7 = Rol32(x7, 7);

                    // The diagonal half of the double round starts here and mixes words that the
                    // column steps kept apart.
                    x0 += x5;
                    x15 ^= x0;
                    x15 = Rol32(x15, 16);
                    x10 += x15;
                    x5 ^= x10;
                    x5 = Rol32(x5, 12);
                    x0 += x5;
                    x15 ^= x0;
                    x15 = Rol32(x15, 8);
                    x10 += x15;
                    x5 ^= x10;
                    x5 = Rol32(x5, 7);

                    x1 += x6;
                    x12 ^= x1;
                    x12 = Rol32(x12, 16);
                    x11 += x12;
                    x6 ^= x11;
                    x6 = Rol32(x6, 12);
                    x1 += x6;
                    x12 ^= x1;
                    x12 = Rol32(x12, 8);
                    x11 += x12;
                    x6 ^= x11;
                    x6 = Rol32(x6, 7);

                    x2 += x7;
                    x13 ^= x2;
                    x13 = Rol32(x13, 16);
                    x8 += x13;
                    x7 ^= x8;
                    x7 = Rol32(x7, 12);
                    x2 += x7;
                    x13 ^= x2;
                    x13 = Rol32(x13, 8);
                    x8 += x13;
                    x7 ^= x8;
                    x7 = Rol32(x7, 7);

                    x3 += x4;
                    x14 ^= x3;
                    x14 = Rol32(x14, 16);
                    x9 += x14;
                    x4 ^= x9;
                    x4 = Rol32(x4, 12);
                    x3 += x4;
                    x14 ^= x3;
                    x14 = Rol32(x14, 8);
                    x9 += x14;
                    x4 ^= x9;
                    x4 = Rol32(x4, 7);
                }

                // Adding the starting state back into the mixed words turns the permutation into
                // the keystream block; without it the rounds alone could be run backwards.
                x0 += state0;
                x1 += state1;
                x2 += state2;
                x3 += state3;

                x4 += state4;
                x5 += state5;
                x6 += state6;
                x7 += state7;

                x8 += state8;
                x9 += state9;
                x10 += state10;
                x11 += state11;

                x12 += state12;
                x13 += state13;
                x14 += state14;
                x15 += state15;

                // The counter advances once per block generated, even when only part of that block
                // is used. The next call therefore starts at a fresh block. checked makes a
                // counter wrap past 0xFFFFFFFF throw OverflowException instead of repeating
                // keystream.
                state12 = checked(state12 + 1);

                // The discard path keeps only words 0 to 7 of the keystream block and writes
                // nothing to output.
                if (discardOut)
                {
                    // On a little-endian machine the native uints already have the keystream's
                    // byte order, so they are stored as they are.
                    if (BitConverter.IsLittleEndian)
                    {
                        finalBlock = new HalfBlock(x0, x1, x2, x3, x4, x5, x6, x7);
                        return;
                    }

                    // On a big-endian machine, FullBlock byte-swaps each word through
                    // LittleEndianUInt32, and firstHalf overlays its first 32 bytes so they can be
                    // taken as a HalfBlock.
                    FullBlock block = new FullBlock(x0, x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11, x12, x13, x14, x15);
                    finalBlock = block.firstHalf;
                    return;
                }

                // At most one block's worth of words (16) is used per pass; the rest carries over
                // to the next pass.
                int blockWords = Math.Min(wordsLeft, 16);
                wordsLeft -= blockWords;
                uint tailWord;
                // Case n XORs n input words with keystream words x0 to x(n-1) and picks xn as
                // tailWord, the word whose low bytes cover the trailing bytes.
                switch (blockWords)
                {
                    case 16:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x10;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x11;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x12;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x13;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x14;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x15;
                        // A full block has no keystream word left over, so continue skips the tail
                        // loop. Any tail bytes are handled in a later pass, which goes through
                        // case 0.
                        continue;
                    // Cases 15 to 1 occur only for the last partial block; a word count of 16 or
                    // more always takes case 16.
                    case 15:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x10;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x11;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x12;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x13;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x14;
                        tailWord = x15;
                        break;
                    case 14:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x10;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x11;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x12;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x13;
                        tailWord = x14;
                        break;
                    case 13:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x10;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x11;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x12;
                        tailWord = x13;
                        break;
                    case 12:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x10;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x11;
                        tailWord = x12;
                        break;
                    case 11:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x10;
                        tailWord = x11;
                        break;
                    case 10:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x9;
                        tailWord = x10;
                        break;
                    case 9:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x8;
                        tailWord = x9;
                        break;
                    case 8:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x7;
                        tailWord = x8;
                        break;
                    case 7:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x6;
                        tailWord = x7;
                        break;
                    case 6:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x5;
                        tailWord = x6;
                        break;
                    case 5:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x4;
                        tailWord = x5;
                        break;
                    case 4:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x3;
                        tailWord = x4;
                        break;
                    case 3:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x2;
                        tailWord = x3;
                        break;
                    case 2:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x1;
                        tailWord = x2;
                        break;
                    case 1:
                        outputWords[outputWordIndex++] = inputWords[inputWordIndex++] ^ x0;
                        tailWord = x1;
                        break;
                    // No whole words remain, only 1 to 3 tail bytes, which use x0 of this new
                    // block.
                    case 0:
                        tailWord = x0;
                        break;
                    // blockWords comes from Math.Min with 16 and is never negative, so this branch
                    // is not reached by the arithmetic above.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Tail bytes use tailWord least-significant byte first, e.g. tailWord 0x44332211
                // gives 0x11, 0x22, 0x33 for three bytes; the shift by 8 moves the next byte into
                // the low position.
                for (; tailBytes > 0; tailBytes--)
                {
                    // Indexing goes into the original arrays here, because the word spans do not
                    // include these trailing bytes.
                    output![outputTailIndex++] = (byte)(input![inputTailIndex++] ^ (byte)(tailWord & 0xFFu));
                    tailWord >>= 8;
                }
            }
        }

        /// <summary>
        /// Passes a null key and false to aucgz, where the constructor passes the key and true,
        /// along with the new iv and counter.
        /// </summary>
        protected override void lnbje(byte[] iv, int counter)
        {
            aucgz(null, iv, counter, false);
        }

        /// <summary>
        /// dest must hold at least 32 bytes: dest[0] gives the start address, and the copy below
        /// writes 32 bytes from there without bounds checks.
        /// </summary>
        protected override void tvxvv(Span<byte> dest, nint discardBytes)
        {
            // One block is generated with no data and only its first half is kept; state12 still
            // advances by one.
            ProcessBlock(null, 0, 0, null, 0, discardOut: true);

            // firstByte overlays word0 at offset 0, so a reference to it is the start of the 32
            // bytes to copy.
            Unsafe.CopyBlockUnaligned(ref dest[0], in finalBlock.firstByte, 32u);
        }

        /// <summary>
        /// When disposing, the key-derived state and the last kept keystream half are overwritten
        /// with zeros before the base class runs its own cleanup.
        /// </summary>
        protected override void rfbtg(bool disposing)
        {
            if (disposing)
            {
                state0 = 0u;
                state1 = 0u;
                state2 = 0u;
                state3 = 0u;
                state4 = 0u;
                state5 = 0u;
                state6 = 0u;
                state7 = 0u;
                state8 = 0u;
                state9 = 0u;
                state10 = 0u;
                state11 = 0u;
                state12 = 0u;
                state13 = 0u;
                state14 = 0u;
                state15 = 0u;
                finalBlock = default(HalfBlock);
            }

            // The base call runs whether or not disposing is true.
            base.rfbtg(disposing);
        }

        /// <summary>
        /// A 64-byte image of one keystream block in little-endian byte order. The sixteen words
        /// sit back to back, and firstHalf overlays the first 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 64)]
        private struct FullBlock
        {
            [FieldOffset(0)]
            public LittleEndianUInt32 word0;

            [FieldOffset(4)]
            public LittleEndianUInt32 word1;

            [FieldOffset(8)]
            public LittleEndianUInt32 word2;

            [FieldOffset(12)]
            public LittleEndianUInt32 word3;

            [FieldOffset(16)]
            public LittleEndianUInt32 word4;

            [FieldOffset(20)]
            public LittleEndianUInt32 word5;

            [FieldOffset(24)]
            public LittleEndianUInt32 word6;

            [FieldOffset(28)]
            public LittleEndianUInt32 word7;

            [FieldOffset(32)]
            public LittleEndianUInt32 word8;

            [FieldOffset(36)]
            public LittleEndianUInt32 word9;

            [FieldOffset(40)]
            public LittleEndianUInt32 word10;

            [FieldOffset(44)]
            public LittleEndianUInt32 word11;

            [FieldOffset(48)]
            public LittleEndianUInt32 word12;

            [FieldOffset(52)]
            public LittleEndianUInt32 word13;

            [FieldOffset(56)]
            public LittleEndianUInt32 word14;

            [FieldOffset(60)]
            public LittleEndianUInt32 word15;

            /// <summary>
            /// Shares offset 0 with word0 to word7, so reading it gives those eight words as one
            /// HalfBlock without copying each word.
            /// </summary>
            [FieldOffset(0)]
            public HalfBlock firstHalf;

            /// <summary>
            /// Each value goes through SetValue, so the bytes in memory come out in little-endian
            /// order on any machine.
            /// </summary>
            public FullBlock(uint p0, uint p1, uint p2, uint p3, uint p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, uint p13, uint p14, uint p15)
            {
                // The struct is cleared first so every field is assigned before the words are set,
                // as a struct constructor requires.
                this = default(FullBlock);
                word0.SetValue(p0);
                word1.SetValue(p1);
                word2.SetValue(p2);
                word3.SetValue(p3);
                word4.SetValue(p4);
                word5.SetValue(p5);
                word6.SetValue(p6);
                word7.SetValue(p7);
                word8.SetValue(p8);
                word9.SetValue(p9);
                word10.SetValue(p10);
                word11.SetValue(p11);
                word12.SetValue(p12);
                word13.SetValue(p13);
                word14.SetValue(p14);
                word15.SetValue(p15);
            }
        }

        /// <summary>
        /// Eight words (32 bytes) overlaid with a single byte at offset 0, so the words can be
        /// copied out as raw bytes starting at firstByte.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
        private struct HalfBlock
        {
            /// <summary>
            /// This byte overlaps the lowest-addressed byte of word0; it exists only so the block
            /// can be referenced as bytes.
            /// </summary>
            [FieldOffset(0)]
            public byte firstByte;

            [FieldOffset(0)]
            public uint word0;

            [FieldOffset(4)]
            public uint word1;

            [FieldOffset(8)]
            public uint word2;

            [FieldOffset(12)]
            public uint word3;

            [FieldOffset(16)]
            public uint word4;

            [FieldOffset(20)]
            public uint word5;

            [FieldOffset(24)]
            public uint word6;

            [FieldOffset(28)]
            public uint word7;

            /// <summary>
            /// Stores the words in native byte order, which matches the keystream order only on
            /// little-endian machines; the big-endian path builds the block through FullBlock
            /// instead.
            /// </summary>
            public HalfBlock(uint p0, uint p1, uint p2, uint p3, uint p4, uint p5, uint p6, uint p7)
            {
                // firstByte is assigned first because a struct constructor must set every field;
                // the write to word0 then overwrites it.
                firstByte = 0;
                word0 = p0;
                word1 = p1;
                word2 = p2;
                word3 = p3;
                word4 = p4;
                word5 = p5;
                word6 = p6;
                word7 = p7;
            }
        }

        /// <summary>
        /// Four bytes overlaid with one uint. Through SetValue, the bytes in memory always hold the
        /// value least-significant byte first, whatever the machine's byte order.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 4)]
        private struct LittleEndianUInt32
        {
            [FieldOffset(0)]
            public byte byte0;

            [FieldOffset(1)]
            public byte byte1;

            [FieldOffset(2)]
            public byte byte2;

            [FieldOffset(3)]
            public byte byte3;

            /// <summary>
            /// Shares all four bytes with byte0 to byte3, so a write here sets them all at once.
            /// </summary>
            [FieldOffset(0)]
            public uint value;

            /// <summary>
            /// Places the bytes in memory order. Reading value then gives them in the machine's
            /// native order, with byte0 as the low byte on a little-endian machine.
            /// </summary>
            public LittleEndianUInt32(byte p0, byte p1, byte p2, byte p3)
            {
                this = default(LittleEndianUInt32);
                byte0 = p0;
                byte1 = p1;
                byte2 = p2;
                byte3 = p3;
            }

            /// <summary>
            /// The struct is cleared before SetValue so all overlapping fields are assigned as the
            /// language requires.
            /// </summary>
            public LittleEndianUInt32(uint p0)
            {
                this = default(LittleEndianUInt32);
                SetValue(p0);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            public void SetValue(uint p0)
            {
                // On big-endian machines this reverses the four bytes. For 0x11223344, the masks
                // give 0x11003300 and 0x00220044. Rotating those by 8 gives 0x00330011 and
                // 0x44002200, and OR gives 0x44332211.
                value = (BitConverter.IsLittleEndian ? p0 : (RotateLeft8(p0 & 0xFF00FF00u) | RotateRight8(p0 & 0x00FF00FFu)));
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            private static uint RotateRight8(uint p0)
            {
                return (p0 >> 8) | (p0 << 24);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            private static uint RotateLeft8(uint p0)
            {
                return (p0 << 8) | (p0 >> 24);
            }

            /// <summary>
            /// Converts through the uint constructor, so the byte-order rule of SetValue applies to
            /// every implicit conversion.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            public static implicit operator LittleEndianUInt32(uint value)
            {
                return new LittleEndianUInt32(value);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
            public static implicit operator uint(LittleEndianUInt32 value)
            {
                return value.value;
            }
        }

        /// <summary>
        /// Reads little-endian 32-bit words from a byte array by word index, assembling them from
        /// bytes so the result does not depend on the machine's byte order.
        /// </summary>
        private struct WordReader
        {
            private byte[] data;

            public WordReader(byte[] p0)
            {
                data = p0;
            }

            /// <summary>
            /// Word index i covers bytes 4i to 4i+3, so the array must hold at least 4i+4 bytes or
            /// the read throws IndexOutOfRangeException.
            /// </summary>
            public uint this[int index]
            {
                get
                {
                    int offset = index * 4;
                    // The lowest-addressed byte becomes the low byte, e.g. bytes 01 02 03 04 read
                    // as 0x04030201.
                    return (uint)(data[offset++] | (data[offset++] << 8)) | ((uint)data[offset++] << 16) | ((uint)data[offset] << 24);
                }
            }

            /// <summary>
            /// Reads words 0 to 2 into the start of p0; the data must hold at least 12 bytes and p0
            /// at least three elements, or CopyTo throws.
            /// </summary>
            public unsafe void ReadThreeWords(Span<uint> p0)
            {
                // The three words are staged in a 12-byte stack buffer and then copied as one
                // span; the int casts keep the bit patterns.
                byte* bufferStart = stackalloc byte[12];
                 {
                    *(int*)bufferStart = (int)this[0];
                    *(int*)(bufferStart + 4) = (int)this[1];
                    ((int*)bufferStart)[2] = (int)this[2];
                    // CopyTo writes only the first three elements of p0 and leaves any others
                    // unchanged.
                    new Span<uint>((void*)bufferStart, 3).CopyTo(p0);
                }
            }

            /// <summary>
            /// Reads words 0 to 7 into the start of p0; the data must hold at least 32 bytes and p0
            /// at least eight elements, or CopyTo throws.
            /// </summary>
            public unsafe void ReadEightWords(Span<uint> p0)
            {
                byte* bufferStart = stackalloc byte[32];
                 {
                    *(int*)bufferStart = (int)this[0];
                    *(int*)(bufferStart + 4) = (int)this[1];
                    ((int*)bufferStart)[2] = (int)this[2];
                    ((int*)bufferStart)[3] = (int)this[3];
                    ((int*)bufferStart)[4] = (int)this[4];
                    ((int*)bufferStart)[5] = (int)this[5];
                    ((int*)bufferStart)[6] = (int)this[6];
                    ((int*)bufferStart)[7] = (int)this[7];
                    // The 32 staged bytes are copied into p0 as eight words; any elements after
                    // the eighth are left untouched.
                    new Span<uint>((void*)bufferStart, 8).CopyTo(p0);
                }
            }
        }
    }
}
