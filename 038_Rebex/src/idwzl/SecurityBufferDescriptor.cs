/*
 * Builds a buffer descriptor in unmanaged memory for native security calls. It holds a header of
 * version, buffer count and entry-array pointer, followed by entries of byte length, buffer type
 * and data pointer. Callers fill entries with SetBuffer, pass GetPointer to the native call, read
 * results with GetBuffer and then call Dispose, which frees the header block and each data block
 * the descriptor copied in itself.
 */
namespace idwzl
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    internal sealed class SecurityBufferDescriptor : IDisposable
    {
        /// <summary>
        /// Empty has no block and no entries, so GetPointer yields IntPtr.Zero and every SetBuffer
        /// or GetBuffer index throws.
        /// </summary>
        private static readonly SecurityBufferDescriptor emptyInstance = new SecurityBufferDescriptor();

        public static SecurityBufferDescriptor Empty => emptyInstance;

        private UnmanagedMemory memory;
        private UnmanagedMemory[] buffers;
        private int entrySize;

        private bool isEmpty;
        public bool IsEmpty
        {
            get { return isEmpty; }
            private set { isEmpty = value; }
        }

        private SecurityBufferDescriptor()
        {
            memory = null;
            buffers = new UnmanagedMemory[0];
            IsEmpty = true;
        }

        public SecurityBufferDescriptor(int count)
        {
            if (count < 1)
                throw new ArgumentOutOfRangeException("count");
            // The header and each entry are both two 32-bit fields plus a pointer, so one size
            // serves both. In a 64-bit process entrySize is 16, two entries need 16 + 2*16 = 48
            // bytes, and entry 1 sits at offset 32.
            entrySize = 8 + IntPtr.Size;
            memory = new UnmanagedMemory(entrySize + count * entrySize);
            memory.WriteInt32(0, 0);
            memory.WriteInt32(4, count);
            memory.WriteIntPtr(8, new IntPtr(((IntPtr)memory.GetPointer()).ToInt64() + entrySize));
            buffers = new UnmanagedMemory[count];
            int a;
            int b;
            for (a = 0; a < count; a++)
            {
                b = entrySize + entrySize * a;
                memory.WriteInt32(b, 0);
                memory.WriteInt32(b + 4, 0);
                memory.WriteIntPtr(b + 8, IntPtr.Zero);
            }
            IsEmpty = false;
        }

        public IntPtr GetPointer()
        {
            if (memory == null)
                return IntPtr.Zero;
            return memory.GetPointer();
        }

        public void SetBuffer(int index, int type, byte[] data)
        {
            if (index < 0 || index >= buffers.Length)
                throw new ArgumentOutOfRangeException("index");
            int a;
            IntPtr b;
            UnmanagedMemory d;
            if (data != null)
            {
                a = data.Length;
                d = UnmanagedMemory.FromBytes(data);
                buffers[index] = d;
                b = d.GetPointer();
            }
            else
            {
                a = 0;
                buffers[index] = null;
                b = IntPtr.Zero;
            }
            int i = entrySize + entrySize * index;
            memory.WriteInt32(i, a);
            memory.WriteInt32(i + 4, type);
            memory.WriteIntPtr(i + 8, b);
        }

        public void SetBuffer(int index, int type, UnmanagedMemory data)
        {
            if (index < 0 || index >= buffers.Length)
                throw new ArgumentOutOfRangeException("index");

            // The entry points at memory the caller owns, so nothing is recorded for disposal, and
            // the caller must keep that memory alive while the descriptor is in use.
            buffers[index] = null;
            int a = entrySize + entrySize * index;
            memory.WriteInt32(a, data.Size);
            memory.WriteInt32(a + 4, type);
            memory.WriteIntPtr(a + 8, data.GetPointer());
        }

        public byte[] GetBuffer(int index)
        {
            if (index < 0 || index >= buffers.Length)
                throw new ArgumentOutOfRangeException("index");

            int a = entrySize + entrySize * index;
            // Length and pointer are read back from the entry itself, so values a native call
            // wrote there are what gets returned.
            int b = memory.ReadInt32(a);
            IntPtr d = memory.ReadIntPtr(a + 8);
            if (d == IntPtr.Zero)
                return null;
            byte[] result = new byte[b];
            Marshal.Copy(d, result, 0, b);
            // Keeping both references reachable up to here stops a finalizer from freeing the
            // blocks while Marshal.Copy is still reading them.
            GC.KeepAlive(buffers);
            GC.KeepAlive(memory);
            return result;
        }

        public static UnmanagedMemory CreateChannelBindings(byte[] data)
        {
            if (data == null)
                return null;
            // The result is a 32-byte header followed by the data: six zeroed 32-bit fields, then
            // the data length at offset 24 and the offset 32 at offset 28. For 10 bytes of data
            // the block is 42 bytes, and the caller must dispose it.
            int a = 32;
            UnmanagedMemory result = new UnmanagedMemory(a + data.Length);
            for (int i = 0; i < 6; i++)
                result.WriteInt32(4 * i, 0); // first 24 bytes are 0
            result.WriteInt32(24, data.Length);
            result.WriteInt32(28, a);
            result.CopyFrom(data, 0, data.Length, a);
            return result;
        }

        public void Dispose()
        {
            // Returning early keeps the shared Empty instance usable.
            if (IsEmpty)
                return;
            var locMemory = memory;
            if (locMemory != null)
            {
                // Swapping the field to null first means a second or concurrent Dispose finds null
                // and frees nothing twice.
                if ((locMemory = Interlocked.CompareExchange(ref memory, null, locMemory)) != null)
                    locMemory.Dispose();
            }
            var locBuffers = buffers;
            if (locBuffers != null)
            {
                if ((locBuffers = Interlocked.CompareExchange(ref buffers, null, locBuffers)) != null)
                {
                    for (int i = 0; i < locBuffers.Length; i++)
                    {
                        var b = locBuffers[i];
                        if (b != null)
                            b.Dispose();
                    }
                }
            }
        }
    }
}
