/*
 * Encrypts data with AES on top of avtbd. The header holds a fresh random salt and two verifier
 * bytes, and the footer holds the first 10 bytes of an HMAC-SHA1 over the encrypted data. The
 * constructor derives the keys from the password and salt, and in write mode it also writes the
 * header. Transform feeds the MAC, and the MAC is read only when avtbd first asks for the footer,
 * after the last data byte.
 */
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace gxmkg
{
    internal class wtgbo : avtbd
    {
        private readonly ICryptoTransform cipher;
        private readonly IHashTransform mac;
        private readonly byte[] header;

        internal wtgbo(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool leaveOpen) : base(inner, mode, leaveOpen)
        {
            int keyLength;
            switch (algorithm)
            {
                case EncryptionAlgorithm.Aes128:
                {
                    keyLength = 128 >> 3;
                    break;
                }
                case EncryptionAlgorithm.Aes256:
                {
                    keyLength = 256 >> 3;
                    break;
                }
                case EncryptionAlgorithm.Aes192:
                {
                    keyLength = 192 >> 3;
                    break;
                }
                default:
                {
                    throw przdo.khwxb.sirmd("algorithm", algorithm, "Invalid encryption algorithm.");
                }
            }
            // Example: Aes192 gives a 24-byte key, a 12-byte salt and a 14-byte header.
            int saltLength = keyLength >> 1;
            byte[] salt = CryptoHelper.GetRandomBytes(saltLength);
            DeriveKeys(password, keyLength, salt, out var encryptionKey, out var macKey, out var verifier);
            HashingAlgorithm hmac = new HashingAlgorithm(HashingAlgorithmId.SHA1);
            hmac.KeyMode = HashingAlgorithmKeyMode.HMAC;
            hmac.SetKey(macKey);
            mac = hmac.CreateTransform();
            cipher = new oaipm(encryptionKey, 16);
            header = new byte[saltLength + 2];
            Array.Copy(salt, 0, header, 0, saltLength);
            Array.Copy(verifier, 0, header, saltLength, 2);
            if (base.CanWrite)
            {
                WriteStep(null, 0, 0);
            }
        }

        protected override void Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
        {
            if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
            {
                throw new CryptographicException("Encryption failed.");
            }
            // Hashes the encrypted output, the same bytes nwomx hashes before decrypting.
            mac.Process(output, outputOffset, count);
        }

        protected override byte[] CreateHeader()
        {
            return header;
        }

        protected override byte[] CreateFooter()
        {
            // avtbd keeps the footer it gets, so this runs once per stream and only after all
            // data, so the MAC covers every encrypted byte.
            byte[] hash = mac.GetHash();
            if (hash.Length < 10)
            {
                throw new CryptographicException("Cannot retrieve MAC.");
            }
            int destinationIndex = 0;
            int macLength = 10;
            byte[] result = new byte[macLength];
            Array.Copy(hash, 0, result, destinationIndex, macLength);
            return result;
        }

        protected override void xodxv()
        {
            // The base hook writes the footer, which reads the MAC, so the cipher and MAC are
            // disposed only afterwards.
            base.xodxv();
            if (cipher != null)
            {
                cipher.Dispose();
                mac.Dispose();
            }
        }
    }
}
