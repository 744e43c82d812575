using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
namespace xaaom
{
    internal static class Blake2b
    {
        public const int StateSizeInBytes = 64;
        public const int RoundCount = 12;
        public const int BlockSizeInBytes = 128;
        public const int BlockSizeMask = 127;
        public const int BlockSizeInQWords = 16;
        public const int MinHashSizeInBytes = 1;
        public const int MaxHashSizeInBytes = 64;
        public const int MinKeySizeInBytes = 0;
        public const int MaxKeySizeInBytes = 64;
        public const ulong NotLastBlockFlag = 0UL;
        public const ulong LastBlockFlag = 18446744073709551615UL;
        public const int RotationA = 32;
        public const int RotationB = 24;
        public const int RotationC = 16;
        public const int RotationD = 63;
        public const ulong IV0 = 7640891576956012808UL;
        public const ulong IV1 = 13503953896175478587UL;
        public const ulong IV2 = 4354685564936845355UL;
        public const ulong IV3 = 11912009170470909681UL;
        public const ulong IV4 = 5840696475078001361UL;
        public const ulong IV5 = 11170449401992604703UL;
        public const ulong IV6 = 2270897969802886507UL;
        public const ulong IV7 = 6620516959819538809UL;
        public const int Sigma0_0 = 0;
        public const int Sigma0_1 = 1;
        public const int Sigma0_2 = 2;
        public const int Sigma0_3 = 3;
        public const int Sigma0_4 = 4;
        public const int Sigma0_5 = 5;
        public const int Sigma0_6 = 6;
        public const int Sigma0_7 = 7;
        public const int Sigma0_8 = 8;
        public const int Sigma0_9 = 9;
        public const int Sigma0_10 = 10;
        public const int Sigma0_11 = 11;
        public const int Sigma0_12 = 12;
        public const int Sigma0_13 = 13;
        public const int Sigma0_14 = 14;
        public const int Sigma0_15 = 15;
        public const int Sigma1_0 = 14;
        public const int Sigma1_1 = 10;
        public const int Sigma1_2 = 4;
        public const int Sigma1_3 = 8;
        public const int Sigma1_4 = 9;
        public const int Sigma1_5 = 15;
        public const int Sigma1_6 = 13;
        public const int Sigma1_7 = 6;
        public const int Sigma1_8 = 1;
        public const int Sigma1_9 = 12;
        public const int Sigma1_10 = 0;
        public const int Sigma1_11 = 2;
        public const int Sigma1_12 = 11;
        public const int Sigma1_13 = 7;
        public const int Sigma1_14 = 5;
        public const int Sigma1_15 = 3;
        public const int Sigma2_0 = 11;
        public const int Sigma2_1 = 8;
        public const int Sigma2_2 = 12;
        public const int Sigma2_3 = 0;
        public const int Sigma2_4 = 5;
        public const int Sigma2_5 = 2;
        public const int Sigma2_6 = 15;
        public const int Sigma2_7 = 13;
        public const int Sigma2_8 = 10;
        public const int Sigma2_9 = 14;
        public const int Sigma2_10 = 3;
        public const int Sigma2_11 = 6;
        public const int Sigma2_12 = 7;
        public const int Sigma2_13 = 1;
        public const int Sigma2_14 = 9;
        public const int Sigma2_15 = 4;
        public const int Sigma3_0 = 7;
        public const int Sigma3_1 = 9;
        public const int Sigma3_2 = 3;
        public const int Sigma3_3 = 1;
        public const int Sigma3_4 = 13;
        public const int Sigma3_5 = 12;
        public const int Sigma3_6 = 11;
        public const int Sigma3_7 = 14;
        public const int Sigma3_8 = 2;
        public const int Sigma3_9 = 6;
        public const int Sigma3_10 = 5;
        public const int Sigma3_11 = 10;
        public const int Sigma3_12 = 4;
        public const int Sigma3_13 = 0;
        public const int Sigma3_14 = 15;
        public const int Sigma3_15 = 8;
        public const int Sigma4_0 = 9;
        public const int Sigma4_1 = 0;
        public const int Sigma4_2 = 5;
        public const int Sigma4_3 = 7;
        public const int Sigma4_4 = 2;
        public const int Sigma4_5 = 4;
        public const int Sigma4_6 = 10;
        public const int Sigma4_7 = 15;
        public const int Sigma4_8 = 14;
        public const int Sigma4_9 = 1;
        public const int Sigma4_10 = 11;
        public const int Sigma4_11 = 12;
        public const int Sigma4_12 = 6;
        public const int Sigma4_13 = 8;
        public const int Sigma4_14 = 3;
        public const int Sigma4_15 = 13;
        public const int Sigma5_0 = 2;
        public const int Sigma5_1 = 12;
        public const int Sigma5_2 = 6;
        public const int Sigma5_3 = 10;
        public const int Sigma5_4 = 0;
        public const int Sigma5_5 = 11;
        public const int Sigma5_6 = 8;
        public const int Sigma5_7 = 3;
        public const int Sigma5_8 = 4;
        public const int Sigma5_9 = 13;
        public const int Sigma5_10 = 7;
        public const int Sigma5_11 = 5;
        public const int Sigma5_12 = 15;
        public const int Sigma5_13 = 14;
        public const int Sigma5_14 = 1;
        public const int Sigma5_15 = 9;
        public const int Sigma6_0 = 12;
        public const int Sigma6_1 = 5;
        public const int Sigma6_2 = 1;
        public const int Sigma6_3 = 15;
        public const int Sigma6_4 = 14;
        public const int Sigma6_5 = 13;
        public const int Sigma6_6 = 4;
        public const int Sigma6_7 = 10;
        public const int Sigma6_8 = 0;
        public const int Sigma6_9 = 7;
        public const int Sigma6_10 = 6;
        public const int Sigma6_11 = 3;
        public const int Sigma6_12 = 9;
        public const int Sigma6_13 = 2;
        public const int Sigma6_14 = 8;
        public const int Sigma6_15 = 11;
        public const int Sigma7_0 = 13;
        public const int Sigma7_1 = 11;
        public const int Sigma7_2 = 7;
        public const int Sigma7_3 = 14;
        public const int Sigma7_4 = 12;
        public const int Sigma7_5 = 1;
        public const int Sigma7_6 = 3;
        public const int Sigma7_7 = 9;
        public const int Sigma7_8 = 5;
        public const int Sigma7_9 = 0;
        public const int Sigma7_10 = 15;
        public const int Sigma7_11 = 4;
        public const int Sigma7_12 = 8;
        public const int Sigma7_13 = 6;
        public const int Sigma7_14 = 2;
        public const int Sigma7_15 = 10;
        public const int Sigma8_0 = 6;
        public const int Sigma8_1 = 15;
        public const int Sigma8_2 = 14;
        public const int Sigma8_3 = 9;
        public const int Sigma8_4 = 11;
        public const int Sigma8_5 = 3;
        public const int Sigma8_6 = 0;
        public const int Sigma8_7 = 8;
        public const int Sigma8_8 = 12;
        public const int Sigma8_9 = 2;
        public const int Sigma8_10 = 13;
        public const int Sigma8_11 = 7;
        public const int Sigma8_12 = 1;
        public const int Sigma8_13 = 4;
        public const int Sigma8_14 = 10;
        public const int Sigma8_15 = 5;
        public const int Sigma9_0 = 10;
        public const int Sigma9_1 = 2;
        public const int Sigma9_2 = 8;
        public const int Sigma9_3 = 4;
        public const int Sigma9_4 = 7;
        public const int Sigma9_5 = 6;
        public const int Sigma9_6 = 1;
        public const int Sigma9_7 = 5;
        public const int Sigma9_8 = 15;
        public const int Sigma9_9 = 11;
        public const int Sigma9_10 = 9;
        public const int Sigma9_11 = 14;
        public const int Sigma9_12 = 3;
        public const int Sigma9_13 = 12;
        public const int Sigma9_14 = 13;
        public const int Sigma9_15 = 0;
        public const int Sigma10_0 = 0;
        public const int Sigma10_1 = 1;
        public const int Sigma10_2 = 2;
        public const int Sigma10_3 = 3;
        public const int Sigma10_4 = 4;
        public const int Sigma10_5 = 5;
        public const int Sigma10_6 = 6;
        public const int Sigma10_7 = 7;
        public const int Sigma10_8 = 8;
        public const int Sigma10_9 = 9;
        public const int Sigma10_10 = 10;
        public const int Sigma10_11 = 11;
        public const int Sigma10_12 = 12;
        public const int Sigma10_13 = 13;
        public const int Sigma10_14 = 14;
        public const int Sigma10_15 = 15;
        public const int Sigma11_0 = 14;
        public const int Sigma11_1 = 10;
        public const int Sigma11_2 = 4;
        public const int Sigma11_3 = 8;
        public const int Sigma11_4 = 9;
        public const int Sigma11_5 = 15;
        public const int Sigma11_6 = 13;
        public const int Sigma11_7 = 6;
        public const int Sigma11_8 = 1;
        public const int Sigma11_9 = 12;
        public const int Sigma11_10 = 0;
        public const int Sigma11_11 = 2;
        public const int Sigma11_12 = 11;
        public const int Sigma11_13 = 7;
        public const int Sigma11_14 = 5;
        public const int Sigma11_15 = 3;

        public static readonly byte[] EmptyBytes = new byte[0];

        public const string BigEndianNotSupportedMessage = "Blake2b is not supported on big endian platforms.";

        private const int LastStateWordIndex = 7;

        static Blake2b()
        {
            if (!BitConverter.IsLittleEndian)
            {
                throw new NotSupportedException(BigEndianNotSupportedMessage);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        public static void ComputeHash(Span<byte> input, Span<byte> key, Span<byte> output)
        {
            Blake2bContext context = Initialize(key, output.Length);

            try
            {
                Update(ref context, input);
                Finish(ref context, output);
            }
            finally
            {
                context.ReturnBuffer();
            }
        }

        #region Hash process

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        public static Blake2bContext Initialize(Span<byte> key, int outputHashSizeInBytes)
        {
#if NETFRAMEWORK
            if (outputHashSizeInBytes < 1 || outputHashSizeInBytes > 64)
#else
            if ((nuint)(uint)(outputHashSizeInBytes - 1) > (nuint)(uint)(64 - 1))
#endif
                throw new ArgumentOutOfRangeException(nameof(outputHashSizeInBytes));

            if ((nuint)(uint)key.Length > (nuint)(uint)64)
                throw new ArgumentOutOfRangeException(nameof(key));

            var hash = new Blake2bParams(IV0, IV1, IV2, IV3, IV4, IV5, IV6, IV7);

            hash.H0 ^= (ulong)(0x01010000 ^ key.Length << 8 ^ outputHashSizeInBytes);

            Blake2bContext context = new Blake2bContext(hash, outputHashSizeInBytes, 0ul, 0ul);

            if (!key.IsEmpty)
            {
                Unsafe.CopyBlockUnaligned(ref context.Buffer.Span[0], ref key[0], (uint)key.Length);
                context.BufferPosition = BlockSizeInBytes;
            }

            return context;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        public static void Update(ref Blake2bContext context, ReadOnlySpan<byte> data)
        {
            if (data.Length == 0)
            {
                return;
            }

            ReadOnlySpan<byte> remaining = data;
            Span<byte> buffer = context.BufferSpan;

            if (context.BufferPosition == BlockSizeInBytes)
            {
                context.CounterLow += BlockSizeInBytes;
                if (context.CounterLow < BlockSizeInBytes)
                    context.CounterHigh++;

                Compress(MemoryMarshal.Cast<byte, ulong>(buffer), ref context, ref context.Hash, NotLastBlockFlag);
                context.BufferPosition = 0;
            }

            if (context.BufferPosition != 0)
            {
                int free = BlockSizeInBytes - context.BufferPosition;
                Span<byte> freeSpace = buffer.Slice(context.BufferPosition);

                if (remaining.Length <= free)
                {
                    Unsafe.CopyBlockUnaligned(ref freeSpace[0], ref MemoryMarshal.GetReference(remaining), (uint)remaining.Length);
                    context.BufferPosition += remaining.Length;
                    return;
                }
                else
                {
                    Unsafe.CopyBlockUnaligned(ref freeSpace[0], ref MemoryMarshal.GetReference(remaining), (uint)free);
                    context.CounterLow += BlockSizeInBytes;
                    if (context.CounterLow < BlockSizeInBytes)
                        context.CounterHigh++;

                    Compress(MemoryMarshal.Cast<byte, ulong>(buffer), ref context, ref context.Hash, NotLastBlockFlag);
                    remaining = remaining.Slice(free);
                    context.BufferPosition = 0;
                }
            }

            int blockCount = remaining.Length >> 7;
            var tailLength = remaining.Length & 0x7F;

            if (tailLength == 0 && blockCount > 0)
            {
                tailLength = 128;
                blockCount--;
            }

            ReadOnlySpan<ulong> words = MemoryMarshal.Cast<byte, ulong>(remaining);

            for (int blockIndex = 0; blockIndex < blockCount; blockIndex++)
            {
                ReadOnlySpan<ulong> block = words.Slice(0, BlockSizeInQWords);
                words = words.Slice(BlockSizeInQWords);
                context.CounterLow += BlockSizeInBytes;
                if (context.CounterLow < BlockSizeInBytes)
                    context.CounterHigh++;

                Compress(block, ref context, ref context.Hash, NotLastBlockFlag);
            }

            if (tailLength > 0)
            {
                ReadOnlySpan<byte> tail = remaining.Slice(remaining.Length - tailLength);
                Unsafe.CopyBlockUnaligned(ref buffer[0], ref MemoryMarshal.GetReference(tail), (uint)tailLength);
                context.BufferPosition += tailLength;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        public static void Finish(ref Blake2bContext context, Span<byte> output)
        {
            Span<byte> buffer = context.BufferSpan;
            ulong position = (ulong)context.BufferPosition;

            context.CounterLow += position;
            if (context.CounterLow < position)
                context.CounterHigh++;

            buffer.Slice(context.BufferPosition).Clear();

            Compress(MemoryMarshal.Cast<byte, ulong>(buffer), ref context, ref context.Hash, LastBlockFlag);
            Unsafe.CopyBlockUnaligned(ref output[0], ref context.Hash.FirstByte, (uint)output.Length);
        }
        #endregion

        #region Algorithm

        [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
        private static void Compress(ReadOnlySpan<ulong> message, ref Blake2bContext context, ref Blake2bParams hash, ulong finalFlag)
        {
            ulong counterLow = context.CounterLow;
            ulong counterHigh = context.CounterHigh;

            ulong v0 = hash.H0;
            ulong v1 = hash.H1;
            ulong v2 = hash.H2;
            ulong v3 = hash.H3;
            ulong v4 = hash.H4;
            ulong v5 = hash.H5;
            ulong v6 = hash.H6;
            ulong v7 = hash.H7;

            ulong v8 = IV0;
            ulong v9 = IV1;
            ulong v10 = IV2;
            ulong v11 = IV3;
            ulong v12 = IV4 ^ counterLow;
            ulong v13 = IV5 ^ counterHigh;
            ulong v14 = IV6 ^ finalFlag;
            ulong v15 = IV7;

            v0 += v4 + message[0];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[1];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[2];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[3];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[4];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[5];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[6];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[7];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[8];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[9];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[10];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[11];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[12];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[13];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[14];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[15];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[14];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[10];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[4];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[8];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[9];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[15];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[13];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[6];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[1];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[12];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[0];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[2];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[11];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[7];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[5];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[3];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[11];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[8];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[12];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[0];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[5];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[2];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[15];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[13];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[10];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[14];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[3];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[6];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[7];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[1];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[9];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[4];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[7];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[9];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[3];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[1];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[13];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[12];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[11];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[14];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[2];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[6];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[5];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[10];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[4];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[0];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[15];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[8];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[9];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[0];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[5];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[7];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[2];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[4];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[10];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[15];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[14];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[1];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[11];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[12];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[6];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[8];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[3];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[13];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[2];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[12];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[6];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[10];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[0];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[11];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[8];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[3];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[4];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[13];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[7];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[5];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[15];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[14];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[1];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[9];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[12];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[5];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[1];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[15];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[14];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[13];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[4];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[10];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[0];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[7];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[6];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[3];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[9];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[2];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[8];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[11];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[13];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[11];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[7];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[14];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[12];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[1];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[3];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[9];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[5];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[0];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[15];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[4];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[8];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[6];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[2];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[10];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[6];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[15];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[14];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[9];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[11];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[3];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[0];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[8];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[12];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[2];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[13];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[7];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[1];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[4];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[10];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[5];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[10];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[2];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[8];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[4];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[7];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[6];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[1];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[5];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[15];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[11];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[9];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[14];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[3];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[12];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[13];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[0];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[0];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[1];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[2];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[3];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[4];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[5];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[6];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[7];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[8];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[9];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[10];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[11];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[12];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[13];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[14];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[15];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            v0 += v4 + message[14];
            v12 ^= v0; v12 = v12 >> 32 | v12 << 32;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 24 | v4 << 40;
            v0 += v4 + message[10];
            v12 ^= v0; v12 = v12 >> 16 | v12 << 48;
            v8 += v12;
            v4 ^= v8; v4 = v4 >> 63 | v4 << 1;

            v1 += v5 + message[4];
            v13 ^= v1; v13 = v13 >> 32 | v13 << 32;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 24 | v5 << 40;
            v1 += v5 + message[8];
            v13 ^= v1; v13 = v13 >> 16 | v13 << 48;
            v9 += v13;
            v5 ^= v9; v5 = v5 >> 63 | v5 << 1;

            v2 += v6 + message[9];
            v14 ^= v2; v14 = v14 >> 32 | v14 << 32;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 24 | v6 << 40;
            v2 += v6 + message[15];
            v14 ^= v2; v14 = v14 >> 16 | v14 << 48;
            v10 += v14;
            v6 ^= v10; v6 = v6 >> 63 | v6 << 1;

            v3 += v7 + message[13];
            v15 ^= v3; v15 = v15 >> 32 | v15 << 32;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 24 | v7 << 40;
            v3 += v7 + message[6];
            v15 ^= v3; v15 = v15 >> 16 | v15 << 48;
            v11 += v15;
            v7 ^= v11; v7 = v7 >> 63 | v7 << 1;

            v0 += v5 + message[1];
            v15 ^= v0; v15 = v15 >> 32 | v15 << 32;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 24 | v5 << 40;
            v0 += v5 + message[12];
            v15 ^= v0; v15 = v15 >> 16 | v15 << 48;
            v10 += v15;
            v5 ^= v10; v5 = v5 >> 63 | v5 << 1;

            v1 += v6 + message[0];
            v12 ^= v1; v12 = v12 >> 32 | v12 << 32;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 24 | v6 << 40;
            v1 += v6 + message[2];
            v12 ^= v1; v12 = v12 >> 16 | v12 << 48;
            v11 += v12;
            v6 ^= v11; v6 = v6 >> 63 | v6 << 1;

            v2 += v7 + message[11];
            v13 ^= v2; v13 = v13 >> 32 | v13 << 32;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 24 | v7 << 40;
            v2 += v7 + message[7];
            v13 ^= v2; v13 = v13 >> 16 | v13 << 48;
            v8 += v13;
            v7 ^= v8; v7 = v7 >> 63 | v7 << 1;

            v3 += v4 + message[5];
            v14 ^= v3; v14 = v14 >> 32 | v14 << 32;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 24 | v4 << 40;
            v3 += v4 + message[3];
            v14 ^= v3; v14 = v14 >> 16 | v14 << 48;
            v9 += v14;
            v4 ^= v9; v4 = v4 >> 63 | v4 << 1;

            hash.H0 ^= v0 ^ v8;
            hash.H1 ^= v1 ^ v9;
            hash.H2 ^= v2 ^ v10;
            hash.H3 ^= v3 ^ v11;
            hash.H4 ^= v4 ^ v12;
            hash.H5 ^= v5 ^ v13;
            hash.H6 ^= v6 ^ v14;
            hash.H7 ^= v7 ^ v15;
        }
        #endregion

        #region Internal structures
        internal struct Blake2bContext
        {
            public Blake2bParams Hash;
            public int OutputLength;
            public ulong CounterLow;
            public ulong CounterHigh;
            public Memory<byte> Buffer;
            public int BufferPosition;

            private byte[] rentedBuffer; //buffer is rented from an array pool

            public Blake2bContext(Blake2bParams hash, int outputLength, ulong counterLow, ulong counterHigh)
            {
                Hash = hash;
                OutputLength = outputLength;
                CounterLow = counterLow;
                CounterHigh = counterHigh;

                rentedBuffer = ugbja<byte>.wlxkt.Rent(BlockSizeInBytes);
                //Array.Clear() is required, since a rented array is not zero-initialized.
                //It could possibly contain dirty data from a previous use.
                Array.Clear(rentedBuffer, 0, rentedBuffer.Length);

                //Slicing the buffer so that we do not need to keep track of the current length in other methods.
                Buffer = rentedBuffer.AsMemory().Slice(0, BlockSizeInBytes);

                BufferPosition = 0;
            }

            /// <summary>
            /// Gets the block buffer as a span.
            /// </summary>
            public Span<byte> BufferSpan => Buffer.Span;

            public void ReturnBuffer()
            {
                byte[] localRef = rentedBuffer;
                if (localRef != null)
                {
                    //compare exchange ensures the buffer is returned only once, even if this method
                    //is called by another thread at the same time.
                    localRef = Interlocked.CompareExchange(ref rentedBuffer, null, localRef);
                    if (localRef != null)
                    {
                        //Array.Clear() is required here, otherwise dirty data would remain in the buffer
                        //which could be retrieved from the array pool by other callers through Rent()
                        Array.Clear(localRef, 0, localRef.Length);
                        ugbja<byte>.wlxkt.Return(localRef, false);
                    }
                }
            }
        }

        [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 64)]
        internal struct Blake2bParams
        {
            [FieldOffset(0)]
            public byte FirstByte; //always 64 bytes

            [FieldOffset(0)]
            public ulong H0;

            [FieldOffset(8)]
            public ulong H1;

            [FieldOffset(16)]
            public ulong H2;

            [FieldOffset(24)]
            public ulong H3;

            [FieldOffset(32)]
            public ulong H4;

            [FieldOffset(40)]
            public ulong H5;

            [FieldOffset(48)]
            public ulong H6;

            [FieldOffset(56)]
            public ulong H7;

            public Blake2bParams(
                ulong h0, ulong h1, ulong h2, ulong h3,
                ulong h4, ulong h5, ulong h6, ulong h7)
            {
                FirstByte = 0;

                H0 = h0;
                H1 = h1;
                H2 = h2;
                H3 = h3;
                H4 = h4;
                H5 = h5;
                H6 = h6;
                H7 = h7;
            }
        }
        #endregion
    }
}
