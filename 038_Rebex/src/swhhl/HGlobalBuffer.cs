namespace swhhl {
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    
    /// <summary>
    /// Represents a block of unmanaged memory allocated from the global heap.
    /// </summary>
    internal class HGlobalBuffer : IDisposable {
        #region Member variables
        private int length;
        private IntPtr pointer;
        /// <summary>
        /// Set only by the constructor, which always allocates the block itself. Dispose frees the
        /// block only while this is true.
        /// </summary>
        private bool ownsMemory;
        #endregion
        
        #region Accessors
        
        public int Length {
            get {
                return length;
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// The size is in bytes and becomes Length. The block is not zeroed, so read a byte only
        /// after writing it.
        /// </summary>
        public HGlobalBuffer(int size) {
            ownsMemory = true;
            length = size;
            pointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        }
        #endregion
        
        #region Public Functions
        public IntPtr GetPointer() {
            return pointer;
        }
        
        /// <summary>Stores a <see cref="System.Byte"/> value.
        /// </summary>
        public void WriteByte(int offset, byte value) {
            // Offsets here and in the other instance readers and writers count bytes from the
            // block start. Callers must keep offset plus the value's size within Length.
            System.Runtime.InteropServices.Marshal.WriteByte(pointer, offset, value);
        }
        
        /// <summary>Reads a <see cref="System.Byte"/> value.
        /// </summary>
        public byte ReadByte(int offset) {
            return System.Runtime.InteropServices.Marshal.ReadByte(pointer, offset);
        }
        
        /// <summary>
        /// The static overloads work on any pointer given to them, not on this buffer's block.
        /// </summary>
        internal static void WriteInt64(IntPtr target, int offset, long value) {
            System.Runtime.InteropServices.Marshal.WriteInt64(target, offset, value);
        }
        
        internal static long ReadInt64(IntPtr source, int offset) {
            return System.Runtime.InteropServices.Marshal.ReadInt64(source, offset);
        }
        
        /// <summary>Stores a <see cref="System.Int64"/> value.
        /// </summary>
        public void WriteInt64(int offset, long value) {
            System.Runtime.InteropServices.Marshal.WriteInt64(pointer, offset, value);
        }
        
        /// <summary>Reads a <see cref="System.Int64"/> value.
        /// </summary>
        public long ReadInt64(int offset) {
            return System.Runtime.InteropServices.Marshal.ReadInt64(pointer, offset);
        }
        
        /// <summary>Stores a <see cref="System.Int32"/> value.
        /// </summary>
        public void WriteInt32(int offset, int value) {
            System.Runtime.InteropServices.Marshal.WriteInt32(pointer, offset, value);
        }
        
        /// <summary>Reads a <see cref="System.Int32"/> value.
        /// </summary>
        public int ReadInt32(int offset) {
            return System.Runtime.InteropServices.Marshal.ReadInt32(pointer, offset);
        }
        
        /// <summary>Stores a <see cref="System.Int16"/> value.
        /// </summary>
        public void WriteInt16(int offset, short value) {
            System.Runtime.InteropServices.Marshal.WriteInt16(pointer, offset, value);
        }
        
        /// <summary>Reads a <see cref="System.Int16"/> value.
        /// </summary>
        public short ReadInt16(int offset) {
            return System.Runtime.InteropServices.Marshal.ReadInt16(pointer, offset);
        }
        
        internal static void WriteIntPtr(IntPtr target, int offset, IntPtr value) {
            System.Runtime.InteropServices.Marshal.WriteIntPtr(target, offset, value);
        }
        
        internal static IntPtr ReadIntPtr(IntPtr source, int offset) {
            return System.Runtime.InteropServices.Marshal.ReadIntPtr(source, offset);
        }
        
        /// <summary>Stores a <see cref="System.IntPtr"/> value.
        /// </summary>
        public void WriteIntPtr(int offset, IntPtr value) {
            System.Runtime.InteropServices.Marshal.WriteIntPtr(pointer, offset, value);
        }
        
        /// <summary>Reads a <see cref="System.IntPtr"/> value.
        /// </summary>
        public IntPtr ReadIntPtr(int offset) {
            return System.Runtime.InteropServices.Marshal.ReadIntPtr(pointer, offset);
        }
        
        /// <summary>
        /// Layout: an Int32 count at offset, then a pointer to the data at offset + IntPtr.Size. On
        /// 64-bit, offset 0 puts the count at bytes 0-3 and the pointer at bytes 8-15. A count of
        /// zero returns an empty array without reading the pointer.
        /// </summary>
        internal byte[] ReadByteArray(int offset) {
            int count = System.Runtime.InteropServices.Marshal.ReadInt32(pointer, offset);
            byte[] data = new byte[count];
            if (count > 0) {
                System.Runtime.InteropServices.Marshal.Copy(ReadIntPtr(offset + IntPtr.Size), data, 0, count);
            }
            return data;
        }
        
        /// <summary>Reads a zero-terminated ANSI string.
        /// </summary>
        public static string ReadAnsiString(IntPtr source) {
            // Reads up to the first zero byte. IntPtr.Zero returns null.
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(source);
        }
        
        /// <summary>Reads an ANSI string of the given length.
        /// </summary>
        public static string ReadAnsiString(IntPtr source, int count) {
            // Exactly count characters are read, so no terminator is needed.
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(source, count);
        }
        
        internal void CopyFrom(byte[] source, int sourceOffset, int count, int destinationOffset) {
            // The address is computed through Int64 so the offset works on both 32-bit and 64-bit
            // processes.
            System.IntPtr target = new IntPtr(pointer.ToInt64() + destinationOffset);
            System.Runtime.InteropServices.Marshal.Copy(source, sourceOffset, target, count);
        }
        
        internal void CopyTo(int offset, int count, byte[] destination, int destinationOffset) {
            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(pointer.ToInt64() + offset), destination, destinationOffset, count);
        }
        
        /// <summary>Creates a allocated HGlobal buffer, copies the given array to the buffer and returns the buffer.</summary>
        public static HGlobalBuffer FromBytes(byte[] data) {
            // A null array throws at data.Length before anything is allocated.
            HGlobalBuffer buffer = new HGlobalBuffer(data.Length);
            buffer.CopyFrom(data, 0, data.Length, 0);
            return buffer;
        }
        
        /// <summary>Creates a allocated HGlobal buffer, copies a Unicode string to the buffer with zero termination (+2 bytes), and returns the buffer.</summary>
        public static HGlobalBuffer FromUnicodeString(string text) {
            byte[] data = System.Text.UnicodeEncoding.Unicode.GetBytes(text);
            // Two extra bytes hold the UTF-16 terminator. For "ab", data is 4 bytes, the buffer is
            // 6, and the zero is written at offset 4.
            HGlobalBuffer buffer = new HGlobalBuffer(data.Length + 2);
            buffer.CopyFrom(data, 0, data.Length, 0);
            buffer.WriteInt16(data.Length, 0);
            return buffer;
        }
        
        /// <summary>Copies a buffer to a byte array.</summary>
        public byte[] ToArray() {
            byte[] data = new byte[length];
            System.Runtime.InteropServices.Marshal.Copy(pointer, data, 0, length);
            return data;
        }
        
        /// <summary>Copies the requested amount of bytes from the buffer to a byte array.</summary>
        public byte[] ToArray(int offset, int len) {
            // With Length 16, offset 10 and len 6 pass, but len 7 fails. An offset equal to Length
            // is rejected even when len is 0.
            if (offset < 0 || offset >= length) {
                throw new System.ArgumentOutOfRangeException("offset");
            }
            if (offset + len > length) {
                throw new System.ArgumentOutOfRangeException("len");
            }
            byte[] data = new byte[len];
            CopyTo(offset, len, data, 0);
            return data;
        }
        #endregion
        
        #region IDisposable Members
        public void Dispose() {
            Dispose(true);
            // The block is already released, so the finalizer has nothing left to do.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        
        #region Methods
        protected virtual void Dispose(bool disposing) {
            // Zeroing the pointer makes a second Dispose, or a later finalizer run, do nothing.
            if (pointer != IntPtr.Zero) {
                if (ownsMemory) {
                    Marshal.FreeHGlobal(pointer);
                }
                pointer = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// This frees the block only when Dispose was never called.
        /// </summary>
        ~HGlobalBuffer() {
            Dispose(false);
        }
        #endregion
    }
}
