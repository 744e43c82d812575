/*
 * Owns a block of unmanaged memory from AllocHGlobal and reads or writes values at byte offsets
 * from its start, with no bounds checks. The caller must keep every offset plus size inside the
 * block. The memory is freed exactly once, by Dispose or by the finalizer, because _ptr is zeroed
 * afterwards and later calls then do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Rebex.Security.Cryptography
{
  internal class UnmanagedBlockLite : IDisposable
  {
    IntPtr _ptr;

    public UnmanagedBlockLite(int length)
    {
      _ptr = Marshal.AllocHGlobal(length);
    }

    /// <summary>
    /// Takes ownership of an existing pointer. Dispose frees it with FreeHGlobal, so the pointer
    /// must come from AllocHGlobal.
    /// </summary>
    public UnmanagedBlockLite(IntPtr ptr)
    {
      _ptr = ptr;
    }

    public IntPtr ToIntPtr()
    {
      return _ptr;
    }

    public int ReadInt32(int ofs)
    {
      return Marshal.ReadInt32(_ptr, ofs);
    }

    public void WriteInt32(int ofs, int val)
    {
      Marshal.WriteInt32(_ptr, ofs, val);
    }

    public void WriteIntPtr(int ofs, IntPtr val)
    {
      Marshal.WriteIntPtr(_ptr, ofs, val);
    }

    internal void CopyFrom(byte[] source, int sourceOffset, int length, int blockOffset)
    {
      // Offset arithmetic goes through Int64 so that the address stays exact on both 32-bit and
      // 64-bit processes.
      IntPtr dest = new IntPtr(_ptr.ToInt64() + blockOffset);
      Marshal.Copy(source, sourceOffset, dest, length);
    }

    internal void CopyTo(int blockOffset, int length, byte[] dest, int destOffset)
    {
      IntPtr source = new IntPtr(_ptr.ToInt64() + blockOffset);
      Marshal.Copy(source, dest, destOffset, length);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs the same way from Dispose and from the finalizer: free the memory if it is still held,
    /// then zero the pointer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (_ptr != IntPtr.Zero)
      {
        Marshal.FreeHGlobal(_ptr);
        _ptr = IntPtr.Zero;
      }
    }

    ~UnmanagedBlockLite()
    {
      Dispose(false);
    }
  }
}
