using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace Rebex.SftpServer.Identity.ProcessExecution
{
    [PublicAPI]
    public static class Win32Utils
    {
        /// <summary>
        /// Throws according to <see cref="Marshal.GetExceptionForHR(int)"/> if hr is not OK.
        /// </summary>
        [AssertionMethod]
        public static void BoolToHResult(this uint hr)
        {
            // Zero means success; every other value, including positive ones, throws.
            if (hr == 0) return;
            // unchecked keeps high-bit failure codes from overflowing as they are reinterpreted as
            // negative ints.
            throw Marshal.GetExceptionForHR(unchecked((int) hr));
        }
        [AssertionMethod]
        public static void BoolToHResult(this Interop.HRESULT hr)
        {
            BoolToHResult(hr.Value);
        }

        /// <summary>
        /// Throws a <see cref="Win32Exception"/> if the error code is not success.
        /// </summary>
        [AssertionMethod]
        public static void ThrowOnError(this Interop.Win32Error error)
        {
            if (error == 0) return;
            throw new Win32Exception((int) error);
        }

        /// <summary>
        /// Throws a <see cref="Win32Exception"/> with the last Win32 error if the value is false.
        /// </summary>
        [AssertionMethod]
        public static void BoolToWin32Error(this bool b)
        {
            // The parameterless Win32Exception constructor reads the last Win32 error, so this
            // must run right after the failing call.
            if (!b) throw new Win32Exception();
        }

        /// <summary>
        /// Throws a <see cref="Win32Exception"/> with the last Win32 error if the handle is invalid.
        /// </summary>
        public static IntPtr ThrowIfInvalid(this IntPtr handle)
        {
            // A zero handle passes through unchanged; only INVALID_HANDLE_VALUE throws.
            if (handle == Interop.INVALID_HANDLE_VALUE) throw new Win32Exception();
            return handle;
        }
    }
}
