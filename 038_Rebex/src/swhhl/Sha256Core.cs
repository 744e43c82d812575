/*
 * Computes SHA-256 or, when built with useSha256 false, SHA-224 as a subclass of mmffv. The
 * constructor picks the variant and calls Reset to load the initial state. hdyts compresses one
 * 64-byte block at a given index into the eight state words, and pdhon turns those words into
 * digest bytes. Neither override pads the message or counts its length; they only process whole
 * blocks and emit the state.
 */
using System;

namespace swhhl
{
    internal class Sha256Core : mmffv
    {
        /// <summary>
        /// These are the eight 32-bit chaining words. Each hdyts call adds its block result into
        /// them, and pdhon serializes them.
        /// </summary>
        private uint state0;
        private uint state1;
        private uint state2;
        private uint state3;
        private uint state4;
        private uint state5;
        private uint state6;
        private uint state7;
        /// <summary>
        /// These are the SHA-256 round constants, used by both variants; round i adds
        /// RoundConstants[i].
        /// </summary>
        private static uint[] RoundConstants = new uint[64] 
            {
                0x428a2f98,
                0x71374491,
                0xb5c0fbcf,
                0xe9b5dba5,
                0x3956c25b,
                0x59f111f1,
                0x923f82a4,
                0xab1c5ed5,
                0xd807aa98,
                0x12835b01,
                0x243185be,
                0x550c7dc3,
                0x72be5d74,
                0x80deb1fe,
                0x9bdc06a7,
                0xc19bf174,
                0xe49b69c1,
                0xefbe4786,
                0x0fc19dc6,
                0x240ca1cc,
                0x2de92c6f,
                0x4a7484aa,
                0x5cb0a9dc,
                0x76f988da,
                0x983e5152,
                0xa831c66d,
                0xb00327c8,
                0xbf597fc7,
                0xc6e00bf3,
                0xd5a79147,
                0x06ca6351,
                0x14292967,
                0x27b70a85,
                0x2e1b2138,
                0x4d2c6dfc,
                0x53380d13,
                0x650a7354,
                0x766a0abb,
                0x81c2c92e,
                0x92722c85,
                0xa2bfe8a1,
                0xa81a664b,
                0xc24b8b70,
                0xc76c51a3,
                0xd192e819,
                0xd6990624,
                0xf40e3585,
                0x106aa070,
                0x19a4c116,
                0x1e376c08,
                0x2748774c,
                0x34b0bcb5,
                0x391c0cb3,
                0x4ed8aa4a,
                0x5b9cca4f,
                0x682e6ff3,
                0x748f82ee,
                0x78a5636f,
                0x84c87814,
                0x8cc70208,
                0x90befffa,
                0xa4506ceb,
                0xbef9a3f7,
                0xc67178f2
            };
        /// <summary>
        /// The message schedule W, allocated once and overwritten by every hdyts call.
        /// </summary>
        private uint[] schedule;
        private bool isSha256;
        private int hashSize;

        public override int HashSize
        {
            get
            {
                return hashSize;
            }
        }

        protected override int bktpx
        {
            get
            {
                return 64;
            }
        }

        protected override int egiza
        {
            get
            {
                return 8;
            }
        }

        protected override byte[] pdhon()
        {
            // HashSize is in bits, so the array is 32 bytes for SHA-256 and 28 bytes for SHA-224.
            // Each state word fills four bytes at offsets 0, 4 and so on up to 28.
            byte[] array = new byte[HashSize / 8];
            pjuxg(array, 0, state0);
            pjuxg(array, 4, state1);
            pjuxg(array, 8, state2);
            pjuxg(array, 12, state3);
            pjuxg(array, 16, state4);
            pjuxg(array, 20, state5);
            pjuxg(array, 24, state6);
            // SHA-224 emits only seven words (28 bytes). state7 is still updated for every block
            // but is never written out.
            if (isSha256)
            {
                pjuxg(array, 28, state7);
            }
            return array;
        }

        public Sha256Core(bool useSha256, bool baseFlag)
            : base(baseFlag)
        {
            // isSha256 and schedule must be set before Reset, which reads the flag and clears the
            // schedule array.
            isSha256 = useSha256;
            hashSize = (useSha256 ? 256 : 224);
            schedule = new uint[64];
            Reset();
        }

        private uint ReadUInt32(byte[] data, ref int offset)
        {
            // Reads four bytes as a big-endian word and advances offset by 4; for example, bytes
            // 01 02 03 04 give 0x01020304.
            return (uint)((data[offset++] << 24) | (data[offset++] << 16) | (data[offset++] << 8) | data[offset++]);
        }

        public override void Reset()
        {
            // Resets the base class first, then wipes the schedule and loads the initial hash
            // values for the chosen variant.
            base.Reset();
            Array.Clear(schedule, 0, schedule.Length);
            if (isSha256)
            {
                state0 = 0x6A09E667u;
                state1 = 0xBB67AE85u;
                state2 = 0x3C6EF372u;
                state3 = 0xA54FF53Au;
                state4 = 0x510E527Fu;
                state5 = 0x9B05688Cu;
                state6 = 0x1F83D9ABu;
                state7 = 0x5BE0CD19u;
            }
            else
            {
                state0 = 0xc1059ed8;
                state1 = 0x367cd507;
                state2 = 0x3070dd17;
                state3 = 0xf70e5939;
                state4 = 0xffc00b31;
                state5 = 0x68581511;
                state6 = 0x64f98fa7;
                state7 = 0xbefa4fa4;
            }
        }

        protected override void hdyts(byte[] block, int index)
        {
            // The first 16 schedule words are the block's 64 bytes read big-endian, so the block
            // must hold 64 bytes from index onward.
            for (int i = 0; i < 16; i++)
            {
                schedule[i] = ReadUInt32(block, ref index);
            }
            for (int i = 16; i < 64; i++)
            {
                uint prev2 = schedule[i - 2];
                uint prev15 = schedule[i - 15];
                // Computes W[i] = σ1(W[i-2]) + W[i-7] + σ0(W[i-15]) + W[i-16]. Each (x >> n) | (x
                // << 32-n) pair is a rotate right by n. σ1 uses rotations of 17 and 19 plus a
                // shift of 10, and σ0 uses rotations of 7 and 18 plus a shift of 3.
                schedule[i] = (((prev2 >> 17) | (prev2 << 15)) ^ ((prev2 >> 19) | (prev2 << 13)) ^ (prev2 >> 10)) + schedule[i - 7] + (((prev15 >> 7) | (prev15 << 25)) ^ ((prev15 >> 18) | (prev15 << 14)) ^ (prev15 >> 3)) + schedule[i - 16];
            }
            uint workA = state0;
            uint workB = state1;
            uint workC = state2;
            uint workD = state3;
            uint workE = state4;
            uint workF = state5;
            uint workG = state6;
            uint workH = state7;
            // Runs eight rounds per iteration, because the body increments i seven times and the
            // loop once, so eight iterations cover rounds 0 to 63. Instead of shifting a through h
            // every round, the roles rotate through the locals. After the eighth round the new
            // values land back in workA through workH in the order the next iteration expects.
            for (int i = 0; i < 64; i++)
            {
                uint e1;
                uint a1;
                uint e2;
                uint a2;
                uint e3;
                uint a3;
                uint e4;
                uint a4;
                // Computes T1 = h + Σ1(e) + Ch(e,f,g) + K[i] + W[i], where Σ1 uses rotations 6, 11
                // and 25 and Ch is written as (e & (f ^ g)) ^ g. Then a1 = T1 + Σ0(a) +
                // Maj(a,b,c), where Σ0 uses rotations 2, 13 and 22 and Maj is (a & (b | c)) | (b &
                // c). Finally e1 = d + T1.
                uint temp = workH + (((workE >> 6) | (workE << 26)) ^ ((workE >> 11) | (workE << 21)) ^ ((workE >> 25) | (workE << 7))) + ((workE & (workF ^ workG)) ^ workG) + RoundConstants[i] + schedule[i];
                a1 = temp + (((workA >> 2) | (workA << 30)) ^ ((workA >> 13) | (workA << 19)) ^ ((workA >> 22) | (workA << 10))) + ((workA & (workB | workC)) | (workB & workC));
                e1 = workD + temp;
                i++;
                // In round two, old g plays h, e1 is the new e, and workE and workF act as f and
                // g. Each later round shifts the roles by one in the same way.
                temp = workG + (((e1 >> 6) | (e1 << 26)) ^ ((e1 >> 11) | (e1 << 21)) ^ ((e1 >> 25) | (e1 << 7))) + ((e1 & (workE ^ workF)) ^ workF) + RoundConstants[i] + schedule[i];
                a2 = temp + (((a1 >> 2) | (a1 << 30)) ^ ((a1 >> 13) | (a1 << 19)) ^ ((a1 >> 22) | (a1 << 10))) + ((a1 & (workA | workB)) | (workA & workB));
                e2 = workC + temp;
                i++;
                temp = workF + (((e2 >> 6) | (e2 << 26)) ^ ((e2 >> 11) | (e2 << 21)) ^ ((e2 >> 25) | (e2 << 7))) + ((e2 & (e1 ^ workE)) ^ workE) + RoundConstants[i] + schedule[i];
                a3 = temp + (((a2 >> 2) | (a2 << 30)) ^ ((a2 >> 13) | (a2 << 19)) ^ ((a2 >> 22) | (a2 << 10))) + ((a2 & (a1 | workA)) | (a1 & workA));
                e3 = workB + temp;
                i++;
                temp = workE + (((e3 >> 6) | (e3 << 26)) ^ ((e3 >> 11) | (e3 << 21)) ^ ((e3 >> 25) | (e3 << 7))) + ((e3 & (e2 ^ e1)) ^ e1) + RoundConstants[i] + schedule[i];
                a4 = temp + (((a3 >> 2) | (a3 << 30)) ^ ((a3 >> 13) | (a3 << 19)) ^ ((a3 >> 22) | (a3 << 10))) + ((a3 & (a2 | a1)) | (a2 & a1));
                e4 = workA + temp;
                i++;
                temp = e1 + (((e4 >> 6) | (e4 << 26)) ^ ((e4 >> 11) | (e4 << 21)) ^ ((e4 >> 25) | (e4 << 7))) + ((e4 & (e3 ^ e2)) ^ e2) + RoundConstants[i] + schedule[i];
                workD = temp + (((a4 >> 2) | (a4 << 30)) ^ ((a4 >> 13) | (a4 << 19)) ^ ((a4 >> 22) | (a4 << 10))) + ((a4 & (a3 | a2)) | (a3 & a2));
                // From round five on, results are written into work variables whose old values are
                // no longer needed. Round five writes workD and workH, and round eight writes
                // workA and workE.
                workH = a1 + temp;
                i++;
                temp = e2 + (((workH >> 6) | (workH << 26)) ^ ((workH >> 11) | (workH << 21)) ^ ((workH >> 25) | (workH << 7))) + ((workH & (e4 ^ e3)) ^ e3) + RoundConstants[i] + schedule[i];
                workC = temp + (((workD >> 2) | (workD << 30)) ^ ((workD >> 13) | (workD << 19)) ^ ((workD >> 22) | (workD << 10))) + ((workD & (a4 | a3)) | (a4 & a3));
                workG = a2 + temp;
                i++;
                temp = e3 + (((workG >> 6) | (workG << 26)) ^ ((workG >> 11) | (workG << 21)) ^ ((workG >> 25) | (workG << 7))) + ((workG & (workH ^ e4)) ^ e4) + RoundConstants[i] + schedule[i];
                workB = temp + (((workC >> 2) | (workC << 30)) ^ ((workC >> 13) | (workC << 19)) ^ ((workC >> 22) | (workC << 10))) + ((workC & (workD | a4)) | (workD & a4));
                workF = a3 + temp;
                i++;
                temp = e4 + (((workF >> 6) | (workF << 26)) ^ ((workF >> 11) | (workF << 21)) ^ ((workF >> 25) | (workF << 7))) + ((workF & (workG ^ workH)) ^ workH) + RoundConstants[i] + schedule[i];
                workA = temp + (((workB >> 2) | (workB << 30)) ^ ((workB >> 13) | (workB << 19)) ^ ((workB >> 22) | (workB << 10))) + ((workB & (workC | workD)) | (workC & workD));
                workE = a4 + temp;
            }
            // Adds the compressed values into the state, with uint addition wrapping modulo 2^32.
            // Each block builds on the previous state, so blocks must arrive in message order.
            state0 = workA + state0;
            state1 = workB + state1;
            state2 = workC + state2;
            state3 = workD + state3;
            state4 = workE + state4;
            state5 = workF + state5;
            state6 = workG + state6;
            state7 = workH + state7;
        }
    }
}
