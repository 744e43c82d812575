/*
 * Maps hash names to transform factories and hashes a stream block by block. dudyp accepts a fixed
 * set of names and passes them to factoryProvider. The static constructor sets factoryProvider to
 * CreateFactory, then passes it through zhucq.kjwok. CreateFactory can pair a standard algorithm
 * with the vwvpx transform. lsnaq reads the stream through HashBlockAsync, resetting the one
 * transform it is given for each block, and joins the per-block hashes into one array.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;

namespace xaaom;

internal class jwfzc
{
    private const string AdlerName = "adler32@zalrefen.net";
    private const string Crc32Name = "crc32";
    private const string Md5Name = "md5";
    private const string Sha224Name = "sha224";
    private const char Separator = ':';
    private const string SeparatorText = ":";

    /// <summary>
    /// Every lookup from dudyp goes through this delegate, so replacing it changes how all names
    /// are resolved.
    /// </summary>
    private static Func<string, Func<IHashTransform>> factoryProvider;

    static jwfzc() {
        factoryProvider = CreateFactory;
        factoryProvider = zhucq.kjwok(factoryProvider);
    }

    /// <summary>
    /// Names outside the switch return null without reaching the provider. A listed name can still
    /// yield null if the provider rejects it.
    /// </summary>
    public static Func<IHashTransform> dudyp(string name) {
        switch (name) {
            case Crc32Name:
            case Md5Name:
            case "sha1":
            case Sha224Name:
            case "sha256":
            case "sha384":
            case "sha512":
            case AdlerName:
            case "sha256:" + AdlerName:
            case "sha384:" + AdlerName:
            case "sha512:" + AdlerName:
                return factoryProvider(name);
            default:
                return null;
        }
    }

    private static Func<IHashTransform> CreateFactory(string name) {
        bool combined = false;
        HashingAlgorithmId algorithmId;

        // A name ending in AdlerName is either the bare Adler name, which gives vwvpx alone, or a
        // "base:AdlerName" pair.
        if (name.EndsWith(AdlerName, StringComparison.Ordinal)) {
            if (name.Length == AdlerName.Length) {
                return () => new vwvpx();
            }

            // Example: for "sha256:" + AdlerName the index is 6, which holds ':', so the base name
            // becomes "sha256" and the combined form is used.
            int separatorIndex = name.Length - AdlerName.Length - 1;
            if (name[separatorIndex] != ':') {
                return null;
            }

            name = name.Substring(0, separatorIndex);
            combined = true;
        }

        algorithmId = kdldx.pdgua(name);

        // An unknown name maps to the default id, and rdqij can refuse the id. Either case gives
        // null.
        if (algorithmId == default(HashingAlgorithmId) || !HashingAlgorithm.rdqij(algorithmId, true)) {
            return null;
        }

        // One HashingAlgorithm is created here. Each call to its CreateTransform delegate yields a
        // new transform.
        Func<IHashTransform> createTransform = new HashingAlgorithm(algorithmId, true).CreateTransform;

        if (!combined) {
            return createTransform;
        }

        // The combined hash is the base algorithm's output followed by the vwvpx output.
        Func<IHashTransform> result = () => new CombinedHashTransform(createTransform(), new vwvpx());

        return result;
    }

    /// <summary>
    /// A length of 0 means read until the stream ends. A blockSize of 0 means hash everything as
    /// one block. The result is the single hash when only one block had data, the hashes joined in
    /// order for several blocks, and dzefa.ubjat when nothing was read. Example: length 10000 and
    /// blockSize 4096 give blocks of 4096, 4096 and 1808 bytes, so the result is three hashes long.
    /// </summary>
    internal static async Task<byte[]> lsnaq(fccng stream, IHashTransform transform, long length, uint blockSize) {
        System.Func<byte[], int, int, ValueTask<int>> read = stream.uqezr;
        byte[] firstHash = null;
        famgm<byte[], vequs<byte[]>> hashes = default(famgm<byte[], vequs<byte[]>>);
        long remaining = ((length == 0L) ? long.MaxValue : length);
        long firstBlock = ((blockSize == 0) ? remaining : Math.Min(blockSize, remaining));
        // The buffer is capped at 65536 bytes, so large blocks are read in several chunks.
        byte[] buffer = new byte[Math.Min(firstBlock, 65536L)];

        while (true) {
            long blockLength = ((blockSize == 0) ? remaining : Math.Min(blockSize, remaining));
            var (hash, processed) = await HashBlockAsync(read, blockLength, transform, buffer).ConfigureAwait(continueOnCapturedContext: false);
            if (processed > 0) {
                if (firstHash == null) {
                    firstHash = hash;
                } else {
                    // The list is only built once a second hash arrives. It is seeded with the
                    // first hash so that the block order is kept.
                    if (hashes.mtbgx) {
                        hashes = swoyx.nbnen<byte[]>(8);
                        hashes.dipco(firstHash);
                    }

                    hashes.dipco(hash);
                }

                remaining -= processed;
            }

            // A block that returns no data, reading the whole requested length, or a short block
            // (end of stream) ends the loop.
            if (processed == 0L || remaining == 0L || processed < blockLength) {
                break;
            }
        }

        if (hashes.mtbgx) {
            return firstHash ?? dzefa.ubjat;
        }

        // All hashes come from the same transform, so they share the length of the first one.
        int hashLength = hashes[0].Length;

        byte[] result = new byte[hashes.cuxol * hashLength];

        for (int i = 0; i < hashes.cuxol; i++) {
            Array.Copy(hashes[i], 0, result, i * hashLength, hashLength);
        }

        hashes.ukppj();
        return result;
    }

    /// <summary>
    /// Resets the transform, then reads chunks until the block length is reached or a read returns
    /// fewer bytes than asked. It returns the hash and the bytes consumed. A block with no data
    /// still produces a hash, but the caller ignores it because the count is zero.
    /// </summary>
    private static async Task<Tuple<byte[], long>> HashBlockAsync(Func<byte[], int, int, ValueTask<int>> read, long length, IHashTransform transform, byte[] buffer) {
        transform.Reset();
        long remaining = length;
        int requested;
        int bytesRead;

        do {
            requested = (int)Math.Min(remaining, buffer.Length);
            bytesRead = await read(buffer, 0, requested).ConfigureAwait(continueOnCapturedContext: false);

            if (bytesRead > 0) {
                transform.Process(buffer, 0, bytesRead);
                remaining -= bytesRead;
            }
        } while (bytesRead >= requested && remaining != 0L);

        byte[] hash = transform.GetHash();

        Tuple<byte[], long> result = Tuple.Create(hash, length - remaining);

        return result;
    }

    public jwfzc() {
    }

    /// <summary>
    /// Feeds the same bytes to two transforms. Its hash is the first hash followed by the second,
    /// and HashSize is their sum.
    /// </summary>
    private class CombinedHashTransform : Rebex.Security.Cryptography.IHashTransform, IDisposable {
        private readonly IHashTransform first;
        private readonly IHashTransform second;

        public CombinedHashTransform(IHashTransform first, IHashTransform second) {
            this.first = first;
            this.second = second;
        }

        public int HashSize {
            get {
                return first.HashSize + second.HashSize;
            }
        }

        public void Dispose()
        {
            ((IDisposable)this.first).Dispose();
            ((IDisposable)this.second).Dispose();
        }

        public byte[] GetHash()
        {
            byte[] array = this.first.GetHash();
            byte[] array2 = this.second.GetHash();
            byte[] array3 = new byte[array.Length + array2.Length];
            array.CopyTo(array3, 0);
            array2.CopyTo(array3, array.Length);
            return array3;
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
    }
}
