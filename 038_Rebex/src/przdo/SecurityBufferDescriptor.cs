/*
 * Builds and owns an unmanaged block: a header followed by one fixed-size entry per buffer, each
 * entry holding a length, a type and a pointer. The constructor lays out the header and zeroed
 * entries. SetBuffer and SetNativeBuffer fill an entry, GetPointer gives the block's address, and
 * GetBuffer copies an entry's data back into a managed array. Dispose releases the block together
 * with the buffers SetBuffer recorded. CreateChannelBindings separately builds a standalone block
 * of a 32-byte header followed by application data.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace przdo
{
    internal sealed class SecurityBufferDescriptor : IDisposable
    {
        /// <summary>
        /// Shared instance with no block; Dispose skips it because IsEmpty is true, so it stays
        /// usable after any caller disposes it.
        /// </summary>
        private static readonly SecurityBufferDescriptor emptyInstance = new SecurityBufferDescriptor();

        private pzrzk descriptorBuffer;

        private pzrzk[] dataBuffers;

        private int entrySize;

        private bool isEmpty;

        public static SecurityBufferDescriptor Empty
        {
            get => emptyInstance;
        }

        public bool IsEmpty
        {
            get => isEmpty;
            private set => isEmpty = value;
        }

        private SecurityBufferDescriptor()
        {
            descriptorBuffer = null;
            dataBuffers = new pzrzk[0];
            IsEmpty = true;
        }

        public SecurityBufferDescriptor(int count)
        {
            if (count < 1)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22314));
            }

            // An entry is two 4-byte fields plus a pointer: 16 bytes on 64-bit, 12 on 32-bit. The
            // header is the same size, so count 3 on 64-bit gives a 64-byte block with entry i at
            // 16 + 16*i.
            entrySize = 8 + System.IntPtr.Size;
            descriptorBuffer = new pzrzk(entrySize + count * entrySize);
            descriptorBuffer.kpyqp(0, 0);
            descriptorBuffer.kpyqp(4, count);
            // Header offset 8 holds the address of the first entry, which sits right after the
            // header.
            descriptorBuffer.hvtzd(8, new System.IntPtr(descriptorBuffer.qmljr().ToInt64() + entrySize));
            dataBuffers = new pzrzk[count];
            for (int i = 0; i < count; i++)
            {
                int num2 = entrySize + entrySize * i;
                descriptorBuffer.kpyqp(num2, 0);
                descriptorBuffer.kpyqp(num2 + 4, 0);
                descriptorBuffer.hvtzd(num2 + 8, System.IntPtr.Zero);
            }

            IsEmpty = false;
        }

        public System.IntPtr GetPointer()
        {
            if (descriptorBuffer == null)
            {
                return System.IntPtr.Zero;
            }

            return descriptorBuffer.qmljr();
        }

        public void SetBuffer(int index, int bufferType, byte[] data)
        {
            if (index < 0 || index >= dataBuffers.Length)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22052));
            }

            int num;
            System.IntPtr pointer;
            if (data != null)
            {
                num = data.Length;
                // The pzrzk made from data is kept in dataBuffers so Dispose frees it; null data
                // leaves length 0 and a zero pointer.
                pzrzk buffer = (dataBuffers[index] = pzrzk.yqqjf(data));
                pointer = buffer.qmljr();
            }
            else
            {
                num = 0;
                dataBuffers[index] = null;
                pointer = System.IntPtr.Zero;
            }

            int num2 = entrySize + entrySize * index;
            descriptorBuffer.kpyqp(num2, num);
            descriptorBuffer.kpyqp(num2 + 4, bufferType);
            descriptorBuffer.hvtzd(num2 + 8, pointer);
        }

        public void SetNativeBuffer(int index, int bufferType, pzrzk buffer)
        {
            if (index < 0 || index >= dataBuffers.Length)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22052));
            }

            // The caller's buffer is not recorded, so Dispose leaves it alone and the caller must
            // keep it alive while the block is used.
            dataBuffers[index] = null;
            int num = entrySize + entrySize * index;
            descriptorBuffer.kpyqp(num, buffer.vclqb);
            descriptorBuffer.kpyqp(num + 4, bufferType);
            descriptorBuffer.hvtzd(num + 8, buffer.qmljr());
        }

        public byte[] GetBuffer(int index)
        {
            if (index < 0 || index >= dataBuffers.Length)
            {
                throw new ArgumentOutOfRangeException(bg.ck(22052));
            }

            int num = entrySize + entrySize * index;
            int num2 = descriptorBuffer.jdvgy(num);
            System.IntPtr intPtr = descriptorBuffer.fnwte(num + 8);
            // A zero pointer means no data was set, returned as null rather than an empty array.
            if (intPtr == System.IntPtr.Zero)
            {
                return null;
            }

            byte[] array = new byte[num2];
            System.Runtime.InteropServices.Marshal.Copy(intPtr, array, 0, num2);
            // Keeps the buffers reachable until the copy ends, so they cannot be collected while
            // their memory is read.
            GC.KeepAlive(dataBuffers);
            GC.KeepAlive(descriptorBuffer);
            return array;
        }

        public static pzrzk CreateChannelBindings(byte[] applicationData)
        {
            if (applicationData == null)
            {
                return null;
            }

            // Header of eight 4-byte fields: six zeros, then the data length at 24 and the data
            // offset (32) at 28; 10 data bytes give a 42-byte block.
            int num = 32;
            int num2 = num + applicationData.Length;
            pzrzk pzrzk = new pzrzk(num2);
            for (int i = 0; i < 6; i++)
            {
                pzrzk.kpyqp(4 * i, 0);
            }

            pzrzk.kpyqp(24, applicationData.Length);
            pzrzk.kpyqp(28, num);
            pzrzk.suzhb(applicationData, 0, applicationData.Length, num);
            return pzrzk;
        }

        public void Dispose()
        {
            if (!IsEmpty)
            {
                pzrzk pzrzk = descriptorBuffer;
                // CompareExchange lets only one caller take each field, so repeated or concurrent
                // Dispose calls free each buffer once.
                if (pzrzk != null && (pzrzk = Interlocked.CompareExchange(ref descriptorBuffer, null, pzrzk)) != null)
                {
                    pzrzk.Dispose();
                }

                pzrzk[] array = dataBuffers;
                if (array != null && (array = Interlocked.CompareExchange(ref dataBuffers, null, array)) != null)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        pzrzk pzrzk2 = array[i];
                        pzrzk2?.Dispose();
                    }
                }
            }
        }
    }
}
