/*
 * Hands out eqbcw readers, either recycled from a pool of PooledReader objects or newly built,
 * with the choice made once for the shared instance by mhbwc.fkykw. Rent takes a reader from the
 * pool, and the overload with data also loads it through mgpsr. Disposing a PooledReader runs
 * lqavo and then gives the reader back through its owner's Return. The NonPoolingBufferAllocator
 * subclass creates a fresh reader on each Rent and does nothing on Return.
 */
using System;

namespace wvwnv
{
    internal class BufferPoolAllocator : qauhw, IDisposable
    {
        public const int PoolSize = 100;

        readonly huqlu<eqbcw> pool;

        public BufferPoolAllocator()
        {
            pool = new agbvc<eqbcw>(PoolSize, () => new PooledReader(this));
        }

        /// <summary>
        /// Default and Instance both expose this one object; the cast gives both branches of the
        /// conditional the same type.
        /// </summary>
        private static readonly BufferPoolAllocator instance = mhbwc.fkykw ? new BufferPoolAllocator() : (BufferPoolAllocator)new NonPoolingBufferAllocator();


        public static qauhw Default
        {
            get { return instance; }
        }


        public static BufferPoolAllocator Instance
        {
            get { return instance; }
        }

        public virtual void Return(eqbcw reader)
        {
            if (reader == null)
            {
                return;
            }

            pool.wwxmu(reader);
        }

        public virtual eqbcw Rent()
        {
            var reader = pool.aridr();

            return reader;
        }

        public virtual eqbcw Rent(hqtim<byte> data)
        {
            var reader = pool.aridr();

            reader.mgpsr(data);

            return reader;
        }

        /// <summary>
        /// The cast means a brwdf that is not an eqbcw throws InvalidCastException here.
        /// </summary>
        void qauhw.gfvma(brwdf p0)
        {
            Return((eqbcw)p0);
        }

        brwdf qauhw.fjxmd(hqtim<byte> p0)
        {
            return Rent(p0);
        }

        public void Dispose()
        {
            pool?.Dispose();
        }


        private class PooledReader : eqbcw
        {
            private readonly BufferPoolAllocator owner;

            public PooledReader(BufferPoolAllocator owner) : base(hqtim<byte>.sprtp)
            {
                this.owner = owner;
            }

            public override void Dispose()
            {
                lqavo();

                owner.Return(this);
            }
        }
    }


    internal class NonPoolingBufferAllocator : BufferPoolAllocator
    {
        public override eqbcw Rent(hqtim<byte> data)
        {
            return new eqbcw(data);
        }

        public override eqbcw Rent()
        {
            return new eqbcw();
        }
        public override void Return(eqbcw reader)
        {
        }
    }
}
