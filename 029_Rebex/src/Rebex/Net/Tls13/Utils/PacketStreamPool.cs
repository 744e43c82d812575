/*
 * The static constructor chooses the shared default pool once, based on
 * Tls13FeatureToggles.UsePacketStreamPool. When the toggle is off it uses
 * DisabledPacketStreamPool, which can override the virtual members. Rent hands out
 * PooledBigEndianDataReader instances made by the pool factory, and Rent(buffer) points the reader
 * at the caller's buffer. Disposing a rented reader releases its buffer view and returns the
 * reader to the pool it came from, so callers give a stream back by disposing it.
 */
using System;
using Rebex.IO;
using Rebex.Utils;
using Rebex.Utils.Pool;

namespace Rebex.Net.Tls13.Utils
{
    /// <summary>
    ///     Pool of packet stream readers.
    /// </summary>
    /// <remarks>
    ///     The purpose of this pool is to preserve internal byte arrays of <see cref="PacketStream"/> objects to avoid
    ///     unnecessary resource allocation.
    /// </remarks>
    internal class PacketStreamPool : IBigEndianReaderPool, IDisposable
    {
        /// <summary>
        /// Passed to DefaultPool as its size limit.
        /// </summary>
        public const int MAX_POOL_SIZE = 100;

        public static IBigEndianReaderPool DefaultBigEndianReaderPool => _defaultPacketStreamPool;

        public static PacketStreamPool Default => _defaultPacketStreamPool;

        private static readonly PacketStreamPool _defaultPacketStreamPool;

        static PacketStreamPool()
        {
            _defaultPacketStreamPool = Tls13FeatureToggles.UsePacketStreamPool ? new PacketStreamPool() : new DisabledPacketStreamPool();
        }

        private readonly Pool<PacketStream> _pool;

        public PacketStreamPool()
        {
            _pool = new DefaultPool<PacketStream>(MAX_POOL_SIZE, () => new PooledBigEndianDataReader(this));
        }

        public virtual void Release(PacketStream packetStream)
        {
            // A null stream is ignored rather than passed to the pool.
            if (packetStream == null)
            {
                return;
            }

            _pool.Return(packetStream);
        }

        public virtual PacketStream Rent()
        {
            return _pool.Rent();
        }

        public virtual PacketStream Rent(ArrayView<byte> buffer)
        {
            PacketStream packetStream = _pool.Rent();
            packetStream.ChangeBufferView(buffer);
            return packetStream;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any reader that is not a PacketStream.
        /// </summary>
        void IBigEndianReaderPool.Release(IBigEndianDataReader bigEndianDataReader)
        {
            Release((PacketStream)bigEndianDataReader);
        }

        IBigEndianDataReader IBigEndianReaderPool.Rent(in ArrayView<byte> buffer)
        {
            return Rent(buffer);
        }

        public void Dispose()
        {
            _pool?.Dispose();
        }

        /// <summary>
        ///     <see cref="PacketStream"/> with pooling support.
        /// </summary>
        private class PooledBigEndianDataReader : PacketStream
        {
            private readonly PacketStreamPool _packetStreamPool;

            public PooledBigEndianDataReader(PacketStreamPool packetStreamPool)
                : base(ArrayView<byte>.Empty)
            {
                // Remembers the owning pool, so Dispose returns the reader to the same pool that
                // created it.
                _packetStreamPool = packetStreamPool;
            }

            public override void Dispose()
            {
                // The buffer view is released before the reader is pooled, so the next renter does
                // not see the previous buffer.
                ReleaseBufferView();
                _packetStreamPool.Release(this);
            }
        }
    }
}
