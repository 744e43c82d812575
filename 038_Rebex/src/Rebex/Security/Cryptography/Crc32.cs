/*
 * Computes a 32-bit CRC over single bytes, byte ranges or streams, using a 256-entry table built
 * once. The register _hash starts at the all-ones seed. Each byte shifts it right eight bits and
 * XORs it with the table entry picked by the byte and the register's low byte. HashLong exposes
 * the complemented register, and HashFinal packs it into four bytes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    /// <summary>An implementation of Cyclic-Redundancy Check used for detecting changes in binary data</summary>
    sealed class Crc32 : HashAlgorithm, ICrc32
    {
        /// <summary>The default polynomial</summary>
        const uint DefaultPolynomial = 0xedb88320;
        /// <summary>The default seed</summary>
        const uint DefaultSeed = 0xffffffff;

        /// <summary>
        /// Entry i is byte i run through eight shift steps, XORing the polynomial whenever the bit
        /// shifted out is 1; Table[0] is 0 because no bit is ever set.
        /// </summary>
        static readonly uint[] Table = new uint[256];

        /// <summary>
        /// The running register, kept uncomplemented; it holds DefaultSeed after Initialize or
        /// Reset.
        /// </summary>
        uint _hash;

        static Crc32()
        {
            for (uint i = 0; i < 256; i++)
            {
                uint r = i;
                for (int j = 8; j > 0; j--)
                {
                    if ((r & 1) == 1)
                    {
                        r = (r >> 1) ^ DefaultPolynomial;
                    }
                    else
                    {
                        r >>= 1;
                    }
                }
                Table[i] = r;
            }
        }

        public Crc32()
        {
            Initialize();
        }

        #region ICrc32 Members

        /// <summary>
        /// Reading widens the complemented uint, so the value stays within 0..4294967295; right
        /// after Initialize it is 0, the CRC of empty input. Setting a previously read value
        /// restores the register, so a computation can resume.
        /// </summary>
        public long HashLong
        {
            get { return ~_hash; }
            set { _hash = ~(uint)value; }
        }

        #endregion

        public override int HashSize
        {
            get { return 32; }
        }

        /// <summary>
        /// Does not reset _hash, so it can be called mid-stream and hashing can continue
        /// afterwards.
        /// </summary>
        public byte[] ComputeHashBytes()
        {
            return HashFinal();
        }

        #region ICrc32 implementation

        public override void Initialize()
        {
            _hash = DefaultSeed;
        }

        public void Update(byte value)
        {
            _hash = (_hash >> 8) ^ Table[value ^ (_hash & 0xff)];
        }

        /// <summary>
        /// Calls the protected HashCore directly, outside HashAlgorithm's TransformBlock and
        /// TransformFinalBlock.
        /// </summary>
        public void Update(byte[] data, int offset, int count)
        {
            HashCore(data, offset, count);
        }

        public void HashCore(byte[] data)
        {
            Update(data, 0, data.Length);
        }

        public void HashCore(Stream stream)
        {
            var buffer = new byte[1024];
            while (true)
            {
                int read = stream.Read(buffer, 0, buffer.Length);
                if (read == 0)
                {
                    break;
                }
                Update(buffer, 0, read);
            }
        }

        public void HashCore(Stream stream, long count)
        {
            var buffer = new byte[1024];
            // For example, a count of 2500 with the 1024-byte buffer reads 1024, then 1024, then
            // 452 bytes. A count of zero or less reads nothing.
            while (count > 0) // will go till the stream end as well
            {
                int buflen = (int)Math.Min(count, buffer.Length);
                int read = stream.Read(buffer, 0, buflen);

                if (read == 0)
                {
                    break;
                }

                Update(buffer, 0, read);
                count -= read;
            }
        }

        public void Reset()
        {
            Initialize();
        }

        #endregion

        protected override void HashCore(byte[] data, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                _hash = (_hash >> 8) ^ Table[data[offset++] ^ (_hash & 0xff)];
            }
        }

        protected override byte[] HashFinal()
        {
            var retval = new byte[4];
            long immediateResult = HashLong;
            // The cast keeps all 32 bits; WriteInt32BE writes them into the four bytes starting at
            // offset 0.
            retval.WriteInt32BE(0, (int)immediateResult);
            return retval;
        }
    }
}
