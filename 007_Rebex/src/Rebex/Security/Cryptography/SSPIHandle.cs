/*
 * Pair of pointer-sized fields laid out to match an SSPI handle, which NTAuthentication passes by
 * ref. The default all-zero value marks "no handle yet", and IsZero is how NTAuthentication tells
 * whether a context exists.
 */
using System;
using System.Runtime.InteropServices;

namespace Rebex.Security.Cryptography
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct SSPIHandle
  {
    // Raw members of the SSPI implementation handle.
    IntPtr _handleHigh;
    IntPtr _handleLow;

    // True if this handle contains zeros.
    public bool IsZero
    {
      get
      {
        return _handleHigh == IntPtr.Zero && _handleLow == IntPtr.Zero;
      }
    }

    #region Methods

    // Resets the internal pointers to a null value.
    internal void SetToInvalid()
    {
      _handleHigh = IntPtr.Zero;
      _handleLow = IntPtr.Zero;
    }

    // Handle as a displayable string.
    public override string ToString()
    {
      // Formats the handle as "high:low", both parts in decimal.
      return _handleHigh.ToString() + ":" + _handleLow.ToString();
    }

    #endregion
  }
}
