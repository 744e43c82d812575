/*
 * Copies the input text and runs a keyed ngtvx state, built by ngtvx.hytbv from salt, key and
 * rounds, over it 64 times in place. Hash applies this to a fixed 24-byte constant.
 */
using System;

namespace swhhl
{
    internal class BcryptCipher
    {
        internal byte[] EncryptText(byte[] salt, byte[] key, int rounds, byte[] plaintext)
        {
            // Works on a copy so that the caller's array, including the shared MagicText, is left
            // unchanged.
            byte[] text = new byte[plaintext.Length];
            Array.Copy(plaintext, text, plaintext.Length);

            ngtvx blowfish = ngtvx.hytbv(salt, key, rounds);
            for (int i = 0; i < 64; i++)
            {
                for (int j = 0; j < text.Length; j = j + 8)
                {
                    // Input and output are the same 8-byte block at offset j, so each pass feeds
                    // the next.
                    blowfish.ainas(text, j, text, j);
                }
            }
            return text;
        }

        private static readonly byte[] MagicText = new byte[] { 0x4f, 0x72, 0x70, 0x68, 0x65, 0x61, 0x6e, 0x42, 0x65, 0x68, 0x6f, 0x6c, 0x64, 0x65, 0x72, 0x53, 0x63, 0x72, 0x79, 0x44, 0x6f, 0x75, 0x62, 0x74 };

        public int HashSize
        {
            get { return 184; }
        }

        public byte[] Hash(byte[] salt, byte[] key, int rounds)
        {
            return EncryptText(salt, key, rounds, MagicText);
        }
    }
}
