/*
 * Keeps a pool of reusable fixed-size byte buffers. xxroj pops a stored buffer or allocates a new
 * PooledBuffer of mBufferSize bytes, and disposing that buffer sends it back through ReturnBuffer.
 * Both paths lock the stack, and the returned flag lets only the first Dispose after each xxroj
 * push the buffer. At most mMaxCount buffers are stored; further returns are simply not kept.
 */
namespace idwzl
{
    using System.Collections.Generic;

    /// <summary>
    /// Class providing a ready buffer supply.
    /// </summary>
    internal class uhybf
    {
        private readonly int mBufferSize;
        private readonly int mMaxCount;
        private readonly Stack<hhquf> mBuffers;

        public uhybf(int bufferSize, int maxCount)
        {
            mBufferSize = bufferSize;
            mMaxCount = maxCount;
            mBuffers = new Stack<hhquf>();
        }

        public hhquf xxroj()
        {
            hhquf lRes;

            lock (mBuffers)
            {
                if (mBuffers.Count > 0)
                    lRes = mBuffers.Pop();
                else
                    lRes = new PooledBuffer(mBufferSize, this);
                ((PooledBuffer)lRes).returned = false;
            }

            return lRes;
        }

        private void ReturnBuffer(PooledBuffer pBuffer)
        {
            lock (mBuffers)
            {
                // A repeated Dispose returns here, so one buffer cannot sit in the stack twice and
                // be handed to two callers.
                if (pBuffer.returned)
                    return;
                pBuffer.returned = true;
                if (mBuffers.Count < mMaxCount)
                {
                    pBuffer.vwtbl = 0;
                    pBuffer.rtcxf = 0;
                    mBuffers.Push(pBuffer);
                }
            }
        }

        private class PooledBuffer : hhquf
        {
            private readonly uhybf mOwner;
            internal bool returned;

            public override void Dispose()
            {
                mOwner.ReturnBuffer(this);
            }

            public PooledBuffer(int size, uhybf owner) : base(new byte[size])
            {
                mOwner = owner;
            }
        }
    }
}
