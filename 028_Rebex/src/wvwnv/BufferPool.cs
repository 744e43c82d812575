/*
 * Recycles fixed-size eqbcw buffers. Rent pops a pooled buffer or allocates a new PooledBuffer of
 * bufferSize bytes. Disposing a rented buffer hands it back through its owner's private Return.
 * Both paths lock on the pool stack, and the returned flag, which is set under that lock, makes a
 * second Dispose of the same buffer do nothing. At most maxPooledBuffers are kept, and returns
 * beyond that are left to the garbage collector.
 */
using System.Collections.Generic;
namespace wvwnv
{
    internal class BufferPool
    {
        private readonly int bufferSize;
        private readonly int maxPooledBuffers;
        private readonly Stack<eqbcw> pool;
        public BufferPool(int bufferSize, int maxPooledBuffers)
        {
            this.bufferSize = bufferSize;
            this.maxPooledBuffers = maxPooledBuffers;
            pool = new Stack<eqbcw>();
        }
        public eqbcw Rent()
        {
            eqbcw buffer;
            bool lockTaken = false;
            Stack<eqbcw> lockObject = default;
            try
            {
                System.Threading.Monitor.Enter(lockObject = pool, ref lockTaken);
                if (pool.Count > 0)
                {
                    // Clearing the flag re-arms Dispose, so the next holder can hand this buffer
                    // back again.
                    buffer = pool.Pop();
                    ((PooledBuffer)buffer).returned = false;
                }
                else
                {
                    buffer = new PooledBuffer(bufferSize, this);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
            return buffer;
        }
        private void Return(PooledBuffer buffer)
        {
            bool lockTaken = false;
            Stack<eqbcw> lockObject = default;
            try
            {
                System.Threading.Monitor.Enter(lockObject = pool, ref lockTaken);
                if (buffer.returned)
                {
                    return;
                }
                buffer.returned = true;
                // When the stack is full the buffer is still marked returned but is not kept, so
                // later Dispose calls on it do nothing.
                if (pool.Count < maxPooledBuffers)
                {
                    pool.Push(buffer);
                    // Resets upskv and cawme so the next renter starts from zero; the byte array
                    // itself is not cleared here.
                    buffer.upskv = 0;
                    buffer.cawme = 0;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }
        }
        private class PooledBuffer : eqbcw
        {
            private readonly BufferPool owner;
            internal bool returned;
            public override void Dispose()
            {
                owner.Return(this);
            }
            public PooledBuffer(int size, BufferPool owner)
            : base(new byte[size])
            {
                this.owner = owner;
            }
        }
    }
}
