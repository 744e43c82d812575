// Written from its callers (gzyvs, the inflater): the Huffman decoding table of RFC 1951.
using System;

namespace przdo
{
    /// <summary>
    /// Decoding table of a canonical Huffman code (RFC 1951, 3.2.2). Codes are read least
    /// significant bit first: the low <see cref="fnuzb"/> bits select a first-level entry, and
    /// longer codes go on in a second-level table selected by the next bits.
    /// </summary>
    internal class veqse
    {
        /// <summary>
        /// The order in which the code-length code lengths of a dynamic block header are sent.
        /// </summary>
        public static readonly int[] muqas = { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

        /// <summary>
        /// Fixed literal/length code of block type 1.
        /// </summary>
        public static readonly veqse bevhg;

        /// <summary>
        /// Fixed distance code of block type 1.
        /// </summary>
        public static readonly veqse zcfqn;

        private const int FirstLevelBits = 9;

        /// <summary>
        /// Mask of the first-level key.
        /// </summary>
        public readonly int msmmw;

        /// <summary>
        /// Code length of each first-level entry; 0 when the code is longer (or unused).
        /// </summary>
        public readonly int[] uukkj;

        /// <summary>
        /// Symbol of each first-level entry.
        /// </summary>
        public readonly int[] gcuno;

        /// <summary>
        /// Number of first-level bits, the shift of the second-level key.
        /// </summary>
        public readonly int fnuzb;

        /// <summary>
        /// Mask of the second-level key.
        /// </summary>
        public readonly int egjyk;

        /// <summary>
        /// Full code lengths of the second-level entries, per first-level key (null where no
        /// longer code starts with that key).
        /// </summary>
        public readonly int[][] bofhp;

        /// <summary>
        /// Symbols of the second-level entries, per first-level key.
        /// </summary>
        public readonly int[][] nmqmr;

        /// <summary>
        /// Longest code length.
        /// </summary>
        private readonly int maxLength;

        public veqse(int[] lengths, int count)
            : this(lengths, 0, count)
        {
        }

        /// <summary>
        /// Builds the table of the <paramref name="count"/> code lengths starting at
        /// <paramref name="offset"/>; symbol n has the length at offset + n, 0 meaning unused.
        /// </summary>
        public veqse(int[] lengths, int offset, int count)
        {
            var lengthCounts = new int[16];
            for (int i = 0; i < count; i++)
            {
                int length = lengths[offset + i];
                lengthCounts[length]++;
                maxLength = Math.Max(maxLength, length);
            }

            fnuzb = Math.Max(1, Math.Min(maxLength, FirstLevelBits));
            msmmw = (1 << fnuzb) - 1;
            egjyk = (1 << Math.Max(0, maxLength - fnuzb)) - 1;
            uukkj = new int[1 << fnuzb];
            gcuno = new int[1 << fnuzb];

            // First code of each length, as in RFC 1951 3.2.2 step 2.
            lengthCounts[0] = 0;
            var nextCode = new int[16];
            int code = 0;
            for (int bits = 1; bits < 16; bits++)
            {
                code = (code + lengthCounts[bits - 1]) << 1;
                nextCode[bits] = code;
            }

            for (int symbol = 0; symbol < count; symbol++)
            {
                int length = lengths[offset + symbol];
                if (length == 0)
                {
                    continue;
                }

                // Reverse the code, because the stream delivers its first bit lowest.
                int value = nextCode[length]++;
                int key = 0;
                for (int b = 0; b < length; b++)
                {
                    key = (key << 1) | (value & 1);
                    value >>= 1;
                }

                if (length <= fnuzb)
                {
                    for (int k = key; k <= msmmw; k += 1 << length)
                    {
                        uukkj[k] = length;
                        gcuno[k] = symbol;
                    }

                    continue;
                }

                if (bofhp == null)
                {
                    bofhp = new int[1 << fnuzb][];
                    nmqmr = new int[1 << fnuzb][];
                }

                int first = key & msmmw;
                if (bofhp[first] == null)
                {
                    bofhp[first] = new int[egjyk + 1];
                    nmqmr[first] = new int[egjyk + 1];
                }

                int step = 1 << (length - fnuzb);
                for (int k = key >> fnuzb; k <= egjyk; k += step)
                {
                    bofhp[first][k] = length;
                    nmqmr[first][k] = symbol;
                }
            }
        }

        /// <summary>
        /// Decodes one symbol from the low bits of the bit buffer and consumes its code. Returns -1,
        /// consuming nothing, when the buffered bits do not hold a whole code yet.
        /// </summary>
        public int iqhpc(ref int bitBuffer, ref int bitCount)
        {
            int key = bitBuffer & msmmw;
            int length = uukkj[key];
            int symbol = gcuno[key];
            if (length == 0 && bofhp != null && bofhp[key] != null)
            {
                int subKey = bitBuffer >> fnuzb & egjyk;
                length = bofhp[key][subKey];
                symbol = nmqmr[key][subKey];
            }

            if (length == 0)
            {
                // Bits not yet buffered read as zero, so a missing entry is an error only once
                // the longest code fits in the buffer.
                if (bitCount < maxLength)
                {
                    return -1;
                }

                throw new heyrl(roihn.ihwnc(bg.ck(48436), bitBuffer & 0x7fff));
            }

            if (length > bitCount)
            {
                return -1;
            }

            bitBuffer >>= length;
            bitCount -= length;
            return symbol;
        }

        static veqse()
        {
            var lengths = new int[288];
            for (int i = 0; i < 288; i++)
            {
                lengths[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
            }

            bevhg = new veqse(lengths, 288);

            var distances = new int[32];
            for (int i = 0; i < 32; i++)
            {
                distances[i] = 5;
            }

            zcfqn = new veqse(distances, 32);
        }
    }
}
