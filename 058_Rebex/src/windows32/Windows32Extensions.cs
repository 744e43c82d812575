/*
 * Extension methods that return normally on success and throw on a failure value. ThrowOnResult
 * forwards usris to the HRESULT check, while ThrowIfFalse and ThrowIfZero build a Win32Exception
 * from the thread's last Win32 error.
 */
using System;
using System.ComponentModel;

namespace windows32
{
    /// <summary>
    /// Extensions that turn Win32 results into exceptions.
    /// </summary>
    public static class Windows32Extensions
    {
        public static void ThrowOnHResult(this uint result)
        {
            if (result != 0)
                throw System.Runtime.InteropServices.Marshal.GetExceptionForHR((int)result);
        }

        public static void ThrowOnResult(this yxefc.mgxpd result) => ThrowOnHResult(result.usris);

        public static void ThrowOnError(this yxefc.jfcln result)
        {
            if (result != 0)
                throw new Win32Exception((int)result);
        }

        public static void ThrowIfFalse(this bool status)
        {
            if (!status)
                throw new Win32Exception();
        }

        /// <summary>
        /// Returns the handle unchanged when it is nonzero, so a call can wrap an expression
        /// inline.
        /// </summary>
        public static nint ThrowIfZero(this nint h)
        {
            if (h == IntPtr.Zero)
                throw new Win32Exception();
            return h;
        }
    }
}
