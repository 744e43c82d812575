/*
 * Hashes appended bytes incrementally with a hash transform and also keeps every appended byte in
 * a memory buffer, so the running state can be cloned or rebuilt after a hash has been read.
 * Reading cvwry finalizes the transform into cachedHash. The next htzkz call then resets the
 * transform and replays the buffer before it adds new data. Hashes of empty input come from a
 * static per-algorithm kgbsq built on ComputeEmptyHash. lveox copies the buffer into a new
 * instance that replays it.
 */
using System;
using System.IO;
using Rebex.Security.Cryptography;

namespace swhhl
{

    internal sealed class HashService : aiiwg, IDisposable
    {

        private static readonly kgbsq<HashingAlgorithmId, reqmc> emptyHashes;


        /// <summary>
        /// emptyHashes is first built on ComputeEmptyHash and then replaced by the result of
        /// xexed.devzm applied to it. Both yphnx and UpdateCachedHash read it by algorithm id.
        /// </summary>
        static HashService()
        {
            emptyHashes = new kgbsq<HashingAlgorithmId, reqmc>(HashService.ComputeEmptyHash);
            emptyHashes = xexed.devzm<reqmc, HashingAlgorithmId>(emptyHashes);
        }


        public HashService(HashingAlgorithmId algorithmId, HashingAlgorithm hashAlgorithm)
        {
            if (hashAlgorithm == null)
                throw new ArgumentNullException("hashAlgorithm");

            this.algorithmId = algorithmId;
            this.hashAlgorithm = hashAlgorithm;
            this.buffer = new MemoryStream();
            this.transform = hashAlgorithm.CreateTransform();
            this.disposed = false;
        }


        /// <summary>
        /// lveox uses this constructor. It takes ownership of the copied stream and feeds all of
        /// its content into a fresh transform, so the new instance continues from the same point.
        /// GetBuffer is read only up to Length because the underlying array can be longer.
        /// </summary>
        private HashService(HashingAlgorithmId algorithmId, MemoryStream data)
        {
            this.algorithmId = algorithmId;
            this.hashAlgorithm = new HashingAlgorithm(algorithmId);
            this.buffer = data;
            this.transform = this.hashAlgorithm.CreateTransform();
            if (data.Length > 0)
                this.transform.Process(data.GetBuffer(), 0, (int)data.Length);
            this.disposed = false;
        }


        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.Dispose(true);

            this.disposed = true;
        }


        /// <summary>
        /// When data.yoipz is set, the method returns before it touches the buffer or the
        /// transform. If a hash was read since the last append, cachedHash is cleared and the
        /// transform is reset and fed everything buffered so far. Hashing then restarts from the
        /// buffered bytes rather than from whatever state GetHash left. The replay must come before
        /// the new bytes are written to the buffer, or they would be hashed twice. Afterwards the
        /// buffer and the transform receive the same bytes.
        /// </summary>
        public void htzkz(urpyx<byte> data)
        {
            urpyx<byte> checkedData = data.ucasu();
            if (data.yoipz)
                return;

            if (this.cachedHash.fiamg)
            {
                this.cachedHash = default(reqmc);
                if (this.buffer.Length > 0)
                {
                    this.transform.Reset();
                    this.transform.Process(this.buffer.GetBuffer(), 0, (int)this.buffer.Length);
                }
            }

            this.buffer.Write(checkedData.dcwdo, checkedData.vhtrj, checkedData.caprc);
            this.transform.Process(checkedData.dcwdo, checkedData.vhtrj, checkedData.caprc);
        }


        public reqmc yphnx
        {
            get { return emptyHashes(this.hmugz); }
        }


        /// <summary>
        /// The copy reads from position 0, and the buffer's original Position is then restored, so
        /// this instance's stream position is left as it was.
        /// </summary>
        public aiiwg lveox()
        {
            var copy = new MemoryStream();
            long position = this.buffer.Position;
            this.buffer.Position = 0;
            mudti.oiwue(this.buffer, copy);
            this.buffer.Position = position;
            return new HashService(this.hmugz, copy);
        }


        /// <summary>
        /// The hash is computed lazily. The first read after new data finalizes the transform, and
        /// later reads return cachedHash until htzkz clears it.
        /// </summary>
        public reqmc cvwry
        {
            get
            {
                if (!this.cachedHash.fiamg)
                    this.UpdateCachedHash();
                return this.cachedHash;
            }
        }


        public HashingAlgorithmId hmugz
        {
            get { return this.algorithmId; }
        }


        public HashLength mgutt
        {
            get { return yvvsz.dhpou(this.hashAlgorithm); }
        }


        /// <summary>
        /// This instance owns the buffer, the transform and the hashing algorithm in both
        /// constructors, so all three are disposed here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.buffer.Dispose();
                ((IDisposable)this.transform).Dispose();
                this.hashAlgorithm.Dispose();
            }
        }


        private static reqmc ComputeEmptyHash(HashingAlgorithmId algorithmId)
        {
            using (var hashAlgorithm = new HashingAlgorithm(algorithmId))
            {
                return new reqmc(hashAlgorithm.ComputeHash(uyazc.rdaog), algorithmId);
            }
        }


        /// <summary>
        /// An empty buffer takes the shared empty-input hash instead of finalizing the transform.
        /// </summary>
        private void UpdateCachedHash()
        {
            this.cachedHash = this.buffer.Length == 0
                ? emptyHashes(this.algorithmId)
                : new reqmc(this.transform.GetHash(), this.hmugz);
        }


        private readonly HashingAlgorithmId algorithmId;

        private readonly IHashTransform transform;

        private bool disposed;

        private reqmc cachedHash;

        private readonly HashingAlgorithm hashAlgorithm;

        private readonly MemoryStream buffer;
    }
}
