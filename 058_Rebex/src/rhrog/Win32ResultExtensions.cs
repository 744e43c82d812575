/*
 * Extension helpers that turn failure results into exceptions. A nonzero HRESULT goes through
 * Marshal.GetExceptionForHR. A nonzero error code, a false bool or a handle equal to ictxb.ptcsv
 * becomes a Win32Exception. ThrowIfInvalid otherwise returns the handle so calls can be chained.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace rhrog
{
    public static class Win32ResultExtensions
    {
        public static void ThrowOnHResult(
            this uint hresult
        )
        {
            if (hresult != 0)
            {
                // The unchecked cast keeps the bit pattern, so 0x80070005 becomes -2147024891.
                throw Marshal.GetExceptionForHR(
                    unchecked((int)hresult)
                );
            }
        }

        public static void ThrowOnFailure(
            this ictxb.urgcw result
        )
        {
            ThrowOnHResult(result.ulbqr);
        }

        public static void ThrowOnError(
            this ictxb.zunnr error
        )
        {
            if (error != 0)
            {
                throw new Win32Exception(
                    (int)error
                );
            }
        }

        public static void ThrowIfFalse(
            this bool succeeded
        )
        {
            // The parameterless Win32Exception takes its code from the last Win32 error, so this
            // must follow the failing call directly.
            if (!succeeded) throw new Win32Exception();
        }

        public static IntPtr ThrowIfInvalid(
            this IntPtr handle
        )
        {
            if (handle == ictxb.ptcsv) throw new Win32Exception();
            return handle;
        }
    }
}
