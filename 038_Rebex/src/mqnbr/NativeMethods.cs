/*
 * Builds buffer descriptors in native memory: a header with a version, a count and a pointer to an
 * array of entries, where each entry holds a 32-bit length, a 32-bit buffer type and a data
 * pointer. ManagedChannelBinding allocates the header and its entries in one Memory block, fills
 * entries through Set and reads them back through Get. It keeps the Memory objects it creates in
 * elements so the pointers written into the block stay valid. PrepareCBTBuffer separately lays out
 * a channel binding blob behind a 32-byte header. Dispose releases the block and the owned buffers
 * once.
 */
using System;
using System.Runtime.InteropServices;

namespace mqnbr
{
    /// <summary>
    /// Its fields mirror the header that ManagedChannelBinding writes by hand: version at offset 0,
    /// count at 4 and the buffer pointer at 8.
    /// </summary>
    internal struct SecurityBufferDescriptor
    {
        /// <summary>
        /// The version.
        /// </summary>
        private int version;
        /// <summary>
        /// The number of buffers.
        /// </summary>
        private int count;
        /// <summary>
        /// The pointer to the buffers.
        /// </summary>
        private IntPtr buffers;

        public SecurityBufferDescriptor(IntPtr buffer, int count)
        {
            version = 0;
            this.count = count;
            buffers = buffer;
        }
    }

    internal sealed class ManagedChannelBinding : IDisposable
    {
        // Managed reference holder (keeps references to the native buffers for GC purposes)

        Memory? bindings;
        Memory[] elements;
        int elementOffset;

        /// <summary>
        /// Used only for the shared EmptyChannelBinding instance. With no block, GetManagedPtr
        /// returns IntPtr.Zero and Dispose returns at once, so the shared instance is never
        /// released.
        /// </summary>
        private ManagedChannelBinding()
        {
            bindings = null;
            elements = new Memory[0];
            IsEmpty = true;
        }

        public static ManagedChannelBinding EmptyChannelBinding { get { return empty; } }
        public bool IsEmpty { get; private set; }
        public ManagedChannelBinding(int count)
        {
            if (count < 1)
                throw new ArgumentOutOfRangeException("to create a channel binding, count can't be less than one");

            // The header, followed by a pointer to its elements
            int size = 8 + IntPtr.Size;
            // Each entry is the same size as the header (two ints plus a pointer), so one stride
            // serves both: 16 bytes in a 64-bit process and 12 in a 32-bit one. With count 2 on
            // 64-bit the block is 16 + 2*16 = 48 bytes, and the entries start at 16 and 32.
            elementOffset = size;

            bindings = new Memory(size + count * elementOffset);
            bindings.SetInt32(0, 0);
            bindings.SetInt32(4, count);

            Memory elementMemory = bindings;
            int pointerOffset = 8;
            IntPtr elementOffsetValue = bindings.DangerousGetHandle();
            // Points the header's buffer field at the first entry, which sits directly after the
            // header in the same block.
            elementMemory.SetInt(pointerOffset, new IntPtr(elementOffsetValue.ToInt64() + size));

            elements = new Memory[count];
            // Zeroes each entry so that an entry never set reads back as length 0 with a null
            // pointer, which Get returns as null.
            for (int i = 0; i < count; i++)
            {
                int offset = size + this.elementOffset * i;
                // Wipe the memory
                bindings.SetInt32(offset, 0);
                bindings.SetInt32(offset + 4, 0);
                bindings.SetInt(offset + 8, IntPtr.Zero);
            }

            IsEmpty = false;
        }

        public IntPtr GetManagedPtr()
        {
            return bindings == null ? IntPtr.Zero : bindings.DangerousGetHandle();
        }
        /// <summary>
        /// Wraps the data with Memory.Create and keeps the result in elements, so this object owns
        /// the buffer and disposes it later. Null data writes length 0 and a null pointer. The
        /// entry offset is the header size plus the stride times the index, the same formula the
        /// constructor uses.
        /// </summary>
        public void Set(int index, int bufferType, byte[]? data)
        {
            int i = index;
            if (i < 0 || i >= elements.Length)
                throw new ArgumentOutOfRangeException("non-existent element");

            // if there is data, use it, otherwise set to empty
            IntPtr p;
            int length;
            if (data != null)
            {
                Memory m = Memory.Create(data);
                elements[index] = m;
                length = data.Length;
                p = m.DangerousGetHandle();
            }
            else
            {
                length = 0;
                elements[index] = null;
                p = IntPtr.Zero;
            }

            // Write the reference to the buffer
            int offset = this.elementOffset + this.elementOffset * index;
            bindings.SetInt32(offset, length);
            bindings.SetInt32(offset + 4, bufferType);
            bindings.SetInt(offset + 8, p);
        }
        /// <summary>
        /// Writes a buffer the caller supplies without taking ownership: elements holds null at
        /// this index, so Dispose leaves that buffer to the caller, who must keep it alive while
        /// the block is in use.
        /// </summary>
        public void Set(int index, int bufferType, Memory data)
        {
            int i = index;
            if (i < 0 || i >= elements.Length)
                throw new ArgumentOutOfRangeException("non-existent element");

            // Write the reference to the native buffer
            elements[index] = null;
            int offset = elementOffset + this.elementOffset * index;
            bindings.SetInt32(offset, data.Length);
            bindings.SetInt32(offset + 4, bufferType);
            bindings.SetInt(offset + 8, data.DangerousGetHandle());
        }
        /// <summary>
        /// Reads the length and pointer back from the entry and copies that many bytes into a new
        /// array; a null pointer gives null.
        /// </summary>
        public byte[]? Get(int index)
        {
            int i = index;
            if (i < 0 || i >= elements.Length)
                throw new ArgumentOutOfRangeException("non-existent element");

            int offset = this.elementOffset + this.elementOffset * index;
            int length = bindings.GetInt32(offset);
            IntPtr h = bindings.GetInt(offset + 8);
            if (h == IntPtr.Zero)
                return null;
            byte[] data = new byte[length];
            Marshal.Copy(h, data, 0, length);
            // Keeps the block and the owned buffers reachable until the copy has finished, so they
            // cannot be collected while the raw pointer is being read.
            GC.KeepAlive(elements);
            GC.KeepAlive(bindings);
            return data;
        }
        /// <summary>
        /// Returns null for null input. Otherwise it allocates 32 header bytes plus the data: six
        /// zero ints, the data length at offset 24 and the value 32 at offset 28, followed by the
        /// binding bytes. A 10-byte binding gives a 42-byte buffer with 10 at offset 24 and 32 at
        /// offset 28. The caller owns and disposes the result.
        /// </summary>
        public static Memory? PrepareCBTBuffer(byte[]? channelBinding)
        {
            if (channelBinding == null)
                return null;
            int alignLength = 32;
            Memory b = new Memory(alignLength + channelBinding.Length);

            for (int i = 0; i < 6; i++)
            {
                b.SetInt32(4 * i, 0);
            }

            b.SetInt32(24, channelBinding.Length);
            b.SetInt32(28, alignLength);

            b.Write(channelBinding, 0, channelBinding.Length, alignLength);
            return b;
        }
        /// <summary>
        /// The shared empty instance is skipped. CompareExchange swaps each field to null before
        /// anything is disposed, so when Dispose runs twice or on two threads only the caller that
        /// wins the swap releases the block and the owned buffers.
        /// </summary>
        public void Dispose()
        {
            if (IsEmpty)
                return;

            Memory? currentMemory = bindings;
            if (currentMemory != null)
            {
                currentMemory = System.Threading.Interlocked.CompareExchange(ref bindings, null, currentMemory);
                if (currentMemory != null)
                    currentMemory.Dispose();
            }

            Memory?[] interlockedElements = elements;
            if (interlockedElements != null && (interlockedElements = System.Threading.Interlocked.CompareExchange(ref elements, null, interlockedElements)) != null)
            {
                for (int i = 0; i < interlockedElements.Length; i++)
                {
                    Memory? element = interlockedElements[i];
                    if (element == null)
                        continue;
                    element.Dispose();
                }
            }
        }
        private static readonly ManagedChannelBinding empty = new ManagedChannelBinding();
    }
}
