/*
 * Pools fixed-size byte buffers. bukxc pops a pooled buffer or allocates a new one. Disposing a
 * buffer hands it back to Return, which resets cmfpm and jnqpw and keeps it only while the pool
 * holds fewer than maxPooled. Pool access is under a lock on the stack.
 */
using System;
using System.Collections.Generic;

namespace xaaom;

class tbjju
{
    private class PooledBuffer : pepks
    {
        private readonly tbjju owner;
        /// <summary>
        /// Guards against double disposal. A second Dispose before the buffer is rented again does
        /// nothing, so the same buffer cannot sit in the pool twice.
        /// </summary>
        internal bool returned;

        public override void Dispose()
        {
            this.owner.Return(this);
        }

        public PooledBuffer(int size, tbjju owner)
            : base(new byte[size])
        {
            this.owner = owner;
        }
    }

    private readonly int bufferSize;
    private readonly int maxPooled;
    private readonly Stack<pepks> pool;

    public tbjju(int bufferSize, int maxPooled)
    {
        this.bufferSize = bufferSize;
        this.maxPooled = maxPooled;
        this.pool = new Stack<pepks>();
    }

    public pepks bukxc()
    {
        lock (this.pool)
        {
            if (this.pool.Count > 0)
            {
                var pooledBuffer = (PooledBuffer)this.pool.Pop();
                pooledBuffer.returned = false;
                return pooledBuffer;
            }
        }
        // Allocation happens outside the lock. A buffer returned when the pool already holds
        // maxPooled is simply not pushed.
        return new PooledBuffer(this.bufferSize, this);
    }

    private void Return(PooledBuffer buffer)
    {
        lock (this.pool)
        {
            if (buffer.returned)
            {
                return;
            }
            buffer.returned = true;
            if (this.pool.Count < this.maxPooled)
            {
                buffer.cmfpm = 0;
                buffer.jnqpw = 0;
                this.pool.Push(buffer);
            }
        }
    }
}
