/*
 * Maps checksum algorithm names to hash-transform factories and hashes a stream, either whole or
 * block by block. tklxl accepts only a fixed set of names and hands them to a resolver, which is
 * CreateFactory passed through ogjhp.dwrfo in the static constructor. CreateFactory builds plain
 * transforms and, for names ending in Adler32Name, pairs a hash with jsopx through
 * CompositeHashTransform. wulob drives ComputeBlockHash once per block with one reused transform
 * and joins the per-block hashes.
 */
using Rebex.Security.Cryptography;
using System;

namespace idwzl
{
    internal class ujklo
    {
        private const string Adler32Name = "adler32@zalrefen.net";
        private const string Crc32Name = "crc32";
        private const string Md5Name = "md5";
        private const string Sha224Name = "sha224";
        private const char Separator = ':';
        private const string SeparatorString = ":";

        private static Func<string, Func<IHashTransform>> factoryResolver = CreateFactory;

        static ujklo()
        {
            factoryResolver = ogjhp.dwrfo<Func<IHashTransform>, string>(factoryResolver);
        }

        /// <summary>
        /// Names outside this list return null without reaching the resolver, so adding support
        /// needs both a case here and a path in CreateFactory.
        /// </summary>
        public static Func<IHashTransform> tklxl(string algorithm)
        {
            string name = algorithm;

            switch (name)
            {
                case Crc32Name:
                case Md5Name:
                case "sha1":
                case Sha224Name:
                case "sha256":
                case "sha384":
                case "sha512":
                case Adler32Name:
                case "sha256" + SeparatorString + Adler32Name:
                case "sha384" + SeparatorString + Adler32Name:
                case "sha512" + SeparatorString + Adler32Name:
                    return factoryResolver(algorithm);
                default:
                    return null;
            }
        }

        /// <summary>
        /// For a composite name such as "sha256" + ":" + Adler32Name, separatorIndex is 6 - 1 + 1 =
        /// 6 past the end of "sha256", which holds ':' and leaves "sha256" as the base. A missing
        /// separator, an unknown id, or a failed jbkku check all return null.
        /// </summary>
        private static Func<IHashTransform> CreateFactory(string algorithm)
        {
            bool composite = false;
            if (algorithm.EndsWith(Adler32Name, StringComparison.Ordinal))
            {
                if (algorithm.Length == Adler32Name.Length)
                {
                    return () => new jsopx();
                }

                int separatorIndex = algorithm.Length - Adler32Name.Length - 1;
                if (algorithm[separatorIndex] != Separator)
                {
                    return null;
                }

                algorithm = algorithm.Substring(0, separatorIndex);
                composite = true;
            }

            // try parse simple hashing algorithm
            HashingAlgorithmId id = nvmaz.whwqq(algorithm);
            if (id == default(HashingAlgorithmId) || !HashingAlgorithm.jbkku(id, true))
            {
                return null;
            }

            Func<IHashTransform> create = new HashingAlgorithm(id, true).CreateTransform;
            if (!composite)
            {
                return create;
            }

            // The composite digest is the base hash followed by the jsopx output.
            return () => new ujklo.CompositeHashTransform(create(), new jsopx());
        }

        /// <summary>
        /// A length of 0 means hash until the source runs out, and a blockSize of 0 means one
        /// block. For example, length 10000 with blockSize 4096 reads blocks of 4096, 4096 and 1808
        /// bytes and returns three hashes concatenated. A single block returns its hash unchanged,
        /// and no data returns wgfis.uksjv.
        /// </summary>
        internal static async uybxl<byte[]> wulob(yxezf source, IHashTransform transform, long length, uint blockSize)
        {
            Func<byte[], int, int, uybxl<int>> read = source.esiqx;
            byte[] firstHash = null;
            xtgwq<byte[], mcggl<byte[]>> hashes = default(xtgwq<byte[], mcggl<byte[]>>);

            // prepare buffer
            long remaining = (length == 0) ? long.MaxValue : length;
            // The buffer is capped at 65536 bytes and never exceeds one block or the remaining
            // length.
            long bufferSize = Math.Min(blockSize == 0 ? remaining : Math.Min(blockSize, remaining), 65536L);
            byte[] buffer = new byte[bufferSize];

            // compute hash
            long chunkLength;
            long processed;
            do
            {
                // read chunk
                chunkLength = (blockSize == 0) ? remaining : Math.Min(blockSize, remaining);
                srsxy<byte[], long> chunk = await cibgh.gkcfi(ujklo.ComputeBlockHash(read, chunkLength, transform, buffer), false);

                // update state
                byte[] hash = chunk.erhxd;
                processed = chunk.vhdof;
                if (processed > 0)
                {
                    if (firstHash == null)
                    {
                        firstHash = hash;
                    }
                    else
                    {
                        // The list is created only when a second hash arrives, and it is seeded
                        // with the first, so a single block needs no list.
                        if (hashes.djklz)
                        {
                            hashes = zuerf.rerdq<byte[]>(8);
                            hashes.crjud(firstHash);
                        }

                        hashes.crjud(hash);
                    }

                    remaining -= processed;
                }
            }
            while (processed != 0 && remaining != 0 && processed >= chunkLength);

            byte[] result;
            if (!hashes.djklz)
            {
                int hashLength = hashes[0].Length;
                result = new byte[(hashes.ojrkf) * hashLength];
                for (int i = 0; i < hashes.ojrkf; i++)
                {
                    Array.Copy(hashes[i], 0, result, i * hashLength, hashLength);
                }

                hashes.nqhck();
            }
            else
            {
                result = firstHash ?? wgfis.uksjv;
            }

            // fullfill result
            return result;
        }

        /// <summary>
        /// Resets the transform so each block's hash is independent, then reads until the block is
        /// complete or a read returns fewer bytes than requested. It returns the hash together with
        /// the byte count actually consumed.
        /// </summary>
        private static async uybxl<srsxy<byte[], long>> ComputeBlockHash(Func<byte[], int, int, uybxl<int>> read, long length, IHashTransform transform, byte[] buffer)
        {
            // reset hash
            transform.Reset();
            long remaining = length;
            int requested;
            int bytesRead;
            do
            {
                // read chunk
                requested = (int)Math.Min(remaining, buffer.Length);
                bytesRead = await cibgh.gkcfi(read(buffer, 0, requested), false);

                // update hash
                if (bytesRead > 0)
                {
                    transform.Process(buffer, 0, bytesRead);
                    remaining -= bytesRead;
                }
            }
            while (bytesRead >= requested && remaining != 0);

            // fullfill result
            byte[] hash = transform.GetHash();
            long processed = (length - remaining);
            return new srsxy<byte[], long>(hash, processed);
        }

        /// <summary>
        /// Feeds the same bytes to both transforms. Its hash and HashSize are the first transform's
        /// followed by the second's, so the order of the two arguments sets the digest layout.
        /// </summary>
        private class CompositeHashTransform : IHashTransform, IDisposable
        {
            private readonly IHashTransform first;
            private readonly IHashTransform second;

            public CompositeHashTransform(IHashTransform first, IHashTransform second)
            {
                this.first = first;
                this.second = second;
            }

            public void Dispose()
            {
                first.Dispose();
                second.Dispose();
            }

            public byte[] GetHash()
            {
                byte[] firstHash = first.GetHash();
                byte[] secondHash = second.GetHash();
                byte[] hash = new byte[firstHash.Length + secondHash.Length];
                firstHash.CopyTo(hash, 0);
                secondHash.CopyTo(hash, firstHash.Length);
                return hash;
            }

            public void Process(byte[] buffer, int offset, int count)
            {
                this.first.Process(buffer, offset, count);
                this.second.Process(buffer, offset, count);
            }

            public void Reset()
            {
                this.first.Reset();
                this.second.Reset();
            }

            public int HashSize { get { return first.HashSize + second.HashSize; } }
        }
    }

}
