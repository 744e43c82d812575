/*
 * Sequential buffer-list header for SSPI: version, buffer count, and a pointer to the buffer
 * entries. NTAuthentication always builds it with count 1. The version is always 0.
 */
namespace Rebex.Security.Cryptography
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security;

  [StructLayout(LayoutKind.Sequential)]
  internal struct SecBufferDesc
  {
    private int _version;
    private int _count;
    private IntPtr _buffers;

    public SecBufferDesc(IntPtr buffer, int count)
    {
      _version = 0; // SECBUFFER_VERSION
      _count = count;
      _buffers = buffer;
    }
  }
}
