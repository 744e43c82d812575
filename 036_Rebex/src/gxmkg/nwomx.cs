/*
 * Checks and decrypts AES data in read or write mode on top of iooln. The header is a salt of half
 * the key length followed by two verifier bytes, and the footer is the first 10 bytes of an
 * HMAC-SHA1 over the encrypted data. In read mode the constructor already reads and checks the
 * header, so a wrong password fails at construction; in write mode the header arrives through
 * Write.
 */
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using EncryptionAlgorithm = Rebex.IO.Compression.EncryptionAlgorithm;
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace gxmkg
{
    internal class nwomx : iooln
    {
        private readonly int saltLength;
        private readonly int keyLength;
        private ICryptoTransform cipher;
        private IHashTransform mac;
        /// <summary>
        /// Kept only until CheckHeader has derived the keys, which then sets it to null.
        /// </summary>
        private byte[] password;

        internal nwomx(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, long length, bool leaveOpen) : base(inner, mode, length, leaveOpen)
        {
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
            // Example: Aes256 gives a 32-byte key and a 16-byte salt, so the header is 18 bytes
            // and header plus footer come to 28.
            saltLength = keyLength >> 1;
            // The total length must at least hold the header and footer, or remaining would go
            // negative once the header is processed.
            if (length < HeaderLength + FooterLength)
            {
                throw new CryptographicException("Encrypted data is too short.");
            }
            this.password = password;
            if (base.CanRead)
            {
                // Reads and checks the header right away; the Header state never touches the null
                // buffer.
                ReadStep(null, 0, 0);
            }
        }

        protected override int HeaderLength
        {
            get { return saltLength + 2; }
        }

        protected override int FooterLength
        {
            get { return 10; }
        }

        protected override void Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
        {
            // The MAC covers the encrypted input before it is decrypted, the same bytes wtgbo
            // hashes after encrypting.
            mac.Process(input, inputOffset, count);
            if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
            {
                throw new CryptographicException("Decryption failed.");
            }
        }

        protected override void CheckHeader(byte[] data, int offset, int count)
        {
            if (count != HeaderLength)
            {
                throw new InvalidOperationException("Header data has invalid length.");
            }
            byte[] salt = new byte[saltLength];
            Array.Copy(data, 0, salt, 0, saltLength);
            // The keys come from the stored password and the salt at the start of the header, and
            // only the two verifier bytes are compared against the header.
            DeriveKeys(password, keyLength, salt, out var encryptionKey, out var macKey, out var verifier);
            if (data[saltLength] != verifier[0] || data[saltLength + 1] != verifier[1])
            {
                throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
            }
            HashingAlgorithm hmac = new HashingAlgorithm(HashingAlgorithmId.SHA1);
            hmac.KeyMode = HashingAlgorithmKeyMode.HMAC;
            hmac.SetKey(macKey);
            mac = hmac.CreateTransform();
            cipher = new oaipm(encryptionKey, 16);
            password = null;
        }

        protected override void CheckFooter(byte[] data, int offset, int count)
        {
            if (count != FooterLength)
            {
                throw new InvalidOperationException("Footer data has invalid length.");
            }
            // Compares the first 10 bytes of the HMAC over every data byte Transform has seen with
            // the footer; any difference raises the same error as a wrong password.
            byte[] hash = mac.GetHash();
            if (hash.Length < 10)
            {
                throw new CryptographicException("Cannot retrieve MAC.");
            }
            for (int i = 0; i < 10; i++)
            {
                if (hash[i] != data[i])
                {
                    throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
                }
            }
        }

        protected override void xodxv()
        {
            // CheckHeader sets cipher and mac together, so a non-null cipher means both need
            // disposing.
            if (cipher != null)
            {
                cipher.Dispose();
                ((IDisposable)mac).Dispose();
            }
            base.xodxv();
        }
    }
}
