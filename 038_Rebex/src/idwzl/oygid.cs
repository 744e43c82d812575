/*
 * Wraps blocks allocated with Marshal.AllocHGlobal and reads and writes integers, pointers and
 * byte runs at byte offsets inside them, sizing pointer fields by the process bitness. Two-pointer
 * handle blocks derive from it, and their subclasses release the native security context or
 * credentials through SSPI calls before the block itself is freed. A block is freed on Dispose or,
 * failing that, by the finalizer.
 */
namespace idwzl
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    internal class UnmanagedMemory : IDisposable
    {
        private int size;
        private IntPtr pointer;
        /// <summary>
        /// Only blocks with this set are freed on disposal, and the sole constructor sets it.
        /// </summary>
        private bool ownsMemory;

        public int Size => size;

        public UnmanagedMemory(int size)
        {
            ownsMemory = true;
            this.size = size;
            // AllocHGlobal leaves the block uninitialised, so callers must write every field they
            // later read, as SecurityHandle does by clearing both of its slots.
            pointer = Marshal.AllocHGlobal(size);
        }

        public IntPtr GetPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Offsets here and in the other accessors go straight to Marshal without a check against
        /// Size, so callers must keep them inside the block.
        /// </summary>
        public void WriteByte(int offset, byte value)
        {
            Marshal.WriteByte(pointer, offset, value);
        }

        public byte ReadByte(int offset)
        {
            return Marshal.ReadByte(pointer, offset);
        }

        internal static void WriteInt64At(IntPtr target, int offset, long value)
        {
            Marshal.WriteInt64(target, offset, value);
        }

        internal static long ReadInt64At(IntPtr source, int offset)
        {
            return Marshal.ReadInt64(source, offset);
        }

        public void WriteInt64(int offset, long value)
        {
            Marshal.WriteInt64(pointer, offset, value);
        }

        public long ReadInt64(int offset)
        {
            return Marshal.ReadInt64(pointer, offset);
        }

        public void WriteInt32(int offset, int value)
        {
            Marshal.WriteInt32(pointer, offset, value);
        }

        public int ReadInt32(int offset)
        {
            return Marshal.ReadInt32(pointer, offset);
        }

        public void WriteInt16(int offset, short value)
        {
            Marshal.WriteInt16(pointer, offset, value);
        }

        public short ReadInt16(int offset)
        {
            return Marshal.ReadInt16(pointer, offset);
        }

        internal static void WriteIntPtrAt(IntPtr target, int offset, IntPtr value)
        {
            // Pointer fields are 8 bytes in a 64-bit process and 4 bytes in a 32-bit one, so the
            // write width follows IntPtr.Size to match the native layout.
            if (IntPtr.Size == 8)
            {
                WriteInt64At(target, offset, value.ToInt64());
            }
            else
            {
                Marshal.WriteInt32(target, offset, value.ToInt32());
            }
        }

        internal static IntPtr ReadIntPtrAt(IntPtr source, int offset)
        {
            if (IntPtr.Size == 8)
            {
                return new IntPtr(ReadInt64At(source, offset));
            }
            else
            {
                return new IntPtr(Marshal.ReadInt32(source, offset));
            }
        }

        public void WriteIntPtr(int offset, IntPtr value)
        {
            WriteIntPtrAt(pointer, offset, value);
        }

        public IntPtr ReadIntPtr(int offset)
        {
            return ReadIntPtrAt(pointer, offset);
        }

        internal byte[] ReadCountedBytes(int offset)
        {
            // Reads a 32-bit length followed by a pointer one pointer-width later; a zero length
            // yields an empty array without reading the pointer.
            int length = Marshal.ReadInt32(pointer, offset);
            byte[] data = new byte[length];
            if (length > 0)
            {
                IntPtr offsetPtr = ReadIntPtr(offset + IntPtr.Size);
                Marshal.Copy(offsetPtr, data, 0, length);
            }
            return data;
        }

        public static string ReadAnsiString(IntPtr source)
        {
            int length = 0;

            // Scans byte by byte up to the first zero, and the terminator is not counted in the
            // length passed on.
            while (true)
            {
                byte b = Marshal.ReadByte(source, length);
                if (b == 0)
                {
                    break;
                }
                length++;
            }
            return ReadAnsiString(source, length);
        }

        public static string ReadAnsiString(IntPtr source, int length)
        {
            byte[] data = new byte[length];
            Marshal.Copy(source, data, 0, length);
            // Decodes with Encoding.Default, whose code page depends on the runtime and platform.
            string result = Encoding.Default.GetString(data, 0, length);
            return result;
        }

        internal void CopyFrom(byte[] source, int sourceIndex, int count, int offset)
        {
            // The address is computed in 64-bit arithmetic so that adding the offset works for
            // both pointer widths.
            IntPtr p = new IntPtr(((IntPtr)pointer).ToInt64() + offset);
            Marshal.Copy(source, sourceIndex, p, count);
        }

        internal void CopyTo(int offset, int count, byte[] destination, int destinationIndex)
        {
            IntPtr p = new IntPtr(((IntPtr)pointer).ToInt64() + offset);
            Marshal.Copy(p, destination, destinationIndex, count);
        }

        public static UnmanagedMemory FromBytes(byte[] data)
        {
            UnmanagedMemory memory = new UnmanagedMemory(data.Length);
            memory.CopyFrom(data, 0, data.Length, 0);
            return memory;
        }

        public static UnmanagedMemory FromUnicodeString(string value)
        {
            byte[] data = Encoding.Unicode.GetBytes(value);
            // For "ab" this gives 4 data bytes in a 6-byte block, with a zero short written at
            // offset 4.
            UnmanagedMemory result = new UnmanagedMemory(data.Length + 2); // char null termination
            result.CopyFrom(data, 0, data.Length, 0);
            result.WriteInt16(data.Length, 0);
            return result;
        }

        public byte[] ToArray()
        {
            byte[] a = new byte[size];
            Marshal.Copy(pointer, a, 0, size);
            return a;
        }

        public byte[] GetBytes(int offset, int len)
        {
            // The range must lie wholly inside the block. With Size 16, offset 12 and len 4 pass,
            // len 5 throws, and offset 16 throws even when len is 0.
            if (offset < 0 || offset >= size)
                throw new ArgumentOutOfRangeException("offset");
            if (offset + len > size)
                throw new ArgumentOutOfRangeException("len");

            byte[] result = new byte[len];
            CopyTo(offset, len, result, 0);
            return result;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (pointer != IntPtr.Zero)
            {
                if (ownsMemory)
                {
                    Marshal.FreeHGlobal(pointer);
                }
                // Zeroing the pointer makes later Dispose calls and the finalizer do nothing, so
                // the block is never freed twice.
                pointer = IntPtr.Zero;
            }
        }

        ~UnmanagedMemory()
        {
            Dispose(false);
        }
    }

    internal abstract class SecurityHandle : UnmanagedMemory
    {
        /// <summary>
        /// Allocates two pointer-sized slots, 16 bytes in a 64-bit process; the handle counts as
        /// empty when both slots are zero.
        /// </summary>
        public SecurityHandle() : base(IntPtr.Size * 2)
        {
            Clear();
        }

        public bool IsEmpty
        {
            get
            {
                IntPtr p1 = ReadIntPtr(0);
                IntPtr p2 = ReadIntPtr(IntPtr.Size);
                return (p1 == IntPtr.Zero && p2 == IntPtr.Zero);
            }
        }

        public void Clear()
        {
            WriteIntPtr(0, IntPtr.Zero);
            WriteIntPtr(IntPtr.Size, IntPtr.Zero);
        }
    }

    internal class SecurityContextHandle : SecurityHandle
    {
        protected override void Dispose(bool disposing)
        {
            // The native handle is released while the block still exists, because the call
            // receives the block's address; only then does the base class free the block. A zeroed
            // handle is skipped.
            if (GetPointer() != IntPtr.Zero && !IsEmpty)
            {
                Rebex.Security.Authentication.SspiAuthentication.DeleteSecurityContext(GetPointer());
                Clear();
            }
            base.Dispose(disposing);
        }
    }

    internal class CredentialsHandle : SecurityHandle
    {
        protected override void Dispose(bool disposing)
        {
            if (GetPointer() != IntPtr.Zero && !IsEmpty)
            {
                Rebex.Security.Authentication.SspiAuthentication.FreeCredentialsHandle(GetPointer());
                Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Declares its fields in the same length, type and pointer order as the descriptor entries,
    /// and the constructor always sets the length to zero.
    /// </summary>
    internal struct SecurityBufferEntry
    {
        private int count;
        private int type;
        private IntPtr buffer;

        public SecurityBufferEntry(IntPtr buffer, int type)
        {
            count = 0;
            this.type = type;
            this.buffer = buffer;
        }
    }

}
