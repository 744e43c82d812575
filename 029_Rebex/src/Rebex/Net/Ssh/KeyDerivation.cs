using System.Buffers;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Ssh
{
    /// <summary>
    /// Key derivation function - see <c>http://tools.ietf.org/html/rfc4253#section-7.2</c> for details.
    /// </summary>
    internal static class KeyDerivation
    {
        /// <summary>
        /// Derives a symmetric key from shared secret and exchange hash according to cipher specified
        /// in parameter <paramref name="cipherAlgo"/>, using the hash size as the key size.
        /// </summary>
        public static MemoryBuffer DeriveSecretKey(
            MemoryBuffer hash,
            SharedSecret secret,
            SshCipherAlgorithm cipherAlgo,
            HashingAlgorithmId hashingAlgorithmId)
        {
            // The digest length of the chosen hash doubles as the requested key length.
            return DeriveSecretKey(hash, secret, (SshStreamCipherAlgorithm)cipherAlgo, (int)HashingAlgorithmInfo.GetHashSize(hashingAlgorithmId), hashingAlgorithmId);
        }

        /// <summary>
        /// Derives a symmetric key from a shared secret and exchange hash according to parameters specified.
        /// </summary>
        public static MemoryBuffer DeriveSecretKey(
            MemoryBuffer hash,
            SharedSecret secret,
            SshStreamCipherAlgorithm transformAlgorithm,
            int keySize,
            HashingAlgorithmId hashingAlgorithmId)
        {
            // The key size is written into the chunk, so different key sizes give different chunk
            // bytes.
            var xencode = ChunkEncode(secret, transformAlgorithm, keySize);
            var secretKey = KeyExpansion.ComputeHash((HashValue)hash, xencode, (int)HashingAlgorithmInfo.GetHashSize(hashingAlgorithmId), keySize, hashingAlgorithmId);
            // The chunk goes back to the shared pool only after the expansion has consumed it.
            PooledBufferExtensions.Free(xencode);

            return (MemoryBuffer)secretKey;
        }

        /// <summary>
        /// Packs the chunk of data for further processing.
        /// </summary>
        private static PooledBuffer<byte> ChunkEncode(SharedSecret secret, SshStreamCipherAlgorithm c2s, int keySize)
        {
            // The chunk layout is a 2-byte key size, a 1-byte secret length, the secret, a 1-byte
            // name length, then the cipher name.
            var algorithmIdLength = c2s.SSHParmName.Length;
            var secretLength = secret.Value.Length;
            // The constant 4 covers the fixed header bytes (2 + 1 + 1). For example, a 32-byte
            // secret and a 10-character name give 46 bytes.
            var dataLength =
                4 +
                secretLength +
                algorithmIdLength;

            // A rented array may be longer than requested, so the buffer is bounded to exactly
            // dataLength.
            var data = PooledBufferFactory.Create<byte>(ArrayPool<byte>.Shared.Rent(dataLength), 0, dataLength);

            using var writer = BufferWriterFactory.Instance.Create(data);
            // The order of these writes defines the chunk layout and must match dataLength.
            writer.WriteUInt16((ushort)keySize);
            writer.WriteByte((byte)secretLength);
            BufferWriterExtensions.WriteBytes(writer, (PooledBuffer<byte>)secret);
            writer.WriteByte((byte)algorithmIdLength);
            BufferWriterExtensions.WriteBytes(writer, (PooledBuffer<byte>)c2s);

            return data;
        }
    }
}
