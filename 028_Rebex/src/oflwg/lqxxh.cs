/*
 * Recycles fixed-size packet buffers. lbzlk hands out a pooled packet, or allocates a new one of
 * bufferSize bytes. Disposing that packet returns it to its owning pool, which keeps at most
 * maxPooled instances and simply drops any extras. Every pool access takes a lock on the stack.
 */
using System;
using System.Collections.Generic;

namespace oflwg
{
    internal class lqxxh
    {
        private readonly int bufferSize;
        private readonly int maxPooled;
        private readonly Stack<nmokn> pool;

        public lqxxh(int bufferSize, int maxPooled)
        {
            this.bufferSize = bufferSize;
            this.maxPooled = maxPooled;
            this.pool = new Stack<nmokn>();
        }

        public nmokn lbzlk()
        {
            nmokn packet;
            lock (this.pool)
            {
                if (this.pool.Count > 0)
                {
                    packet = this.pool.Pop();
                }
                else
                {
                    packet = new lqxxh.PooledPacket(this.bufferSize, this);
                }
            }
            return packet;
        }

        private void Release(lqxxh.PooledPacket packet)
        {
            lock (this.pool)
            {
                if (this.pool.Count < this.maxPooled)
                {
                    this.pool.Push(packet);
                    // Resets kkhcl and ivifc so the next renter starts from zero. The buffer
                    // contents are not cleared.
                    packet.kkhcl = 0;
                    packet.ivifc = 0;
                }
            }
        }

        sealed class PooledPacket : nmokn
        {
            private readonly lqxxh owner;

            public override void Dispose()
            {
                this.owner.Release(this);
            }

            public PooledPacket(int size, lqxxh owner)
                : base(new byte[size])
            {
                this.owner = owner;
            }
        }
    }
}
