/*
 * Hands out big-endian readers over byte views, recycling them through a pool sized by
 * MAX_POOL_SIZE when the feature toggle allows it. Rent points a pooled reader at the given
 * buffer. Disposing that reader clears its buffer view and hands it back through Release, so
 * callers dispose it rather than calling Release.
 */
using Rebex.IO;
using Rebex.Utils;
using Rebex.Utils.Pool;

namespace Rebex.Net.Tls13.Utils
{
    internal class BigEndianReaderPool : IBigEndianReaderPool
    {
        public const int MAX_POOL_SIZE = 100;
        private readonly Pool<IBigEndianDataReader> _pool;

        static BigEndianReaderPool()
        {
            // Default is chosen once: a real pool when Tls13FeatureToggles.UseBigEndianReaderPool
            // is set, otherwise a pool that allocates a new reader for every rent.
            Default = Tls13FeatureToggles.UseBigEndianReaderPool
                ? (IBigEndianReaderPool)new BigEndianReaderPool()
                : new DisabledBigEndianReaderPool();
        }

        public BigEndianReaderPool()
        {
            // Each reader the factory creates keeps a reference to this pool, so its Dispose
            // returns it here.
            _pool = new DefaultPool<IBigEndianDataReader>(
                    MAX_POOL_SIZE,
                    () => new PooledBigEndianDataReader(this)
                );
        }

        public static IBigEndianReaderPool Default { get; }


        public virtual void Release(IBigEndianDataReader bigEndianDataReader)
        {
            if (bigEndianDataReader == null)
            {
                return;
            }

            _pool.Return(bigEndianDataReader);
        }

        public virtual IBigEndianDataReader Rent(in ArrayView<byte> buffer)
        {
            var rentedBigEndianDataReader = _pool.Rent();
            rentedBigEndianDataReader.ChangeBufferView(buffer);

            return rentedBigEndianDataReader;
        }

        public void Dispose()
        {
            _pool?.Dispose();
        }

        private class PooledBigEndianDataReader : PacketStream
        {
            private readonly BigEndianReaderPool _bigEndianReaderPool;

            public PooledBigEndianDataReader(BigEndianReaderPool bigEndianReaderPool) : base(ArrayView<byte>.Empty)
            {
                _bigEndianReaderPool = bigEndianReaderPool;
            }

            public override void Dispose()
            {
                ReleaseBufferView();
                _bigEndianReaderPool.Release(this);
            }
        }
    }
}
