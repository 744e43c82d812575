/*
 * Declares a P/Invoke binding to the Win32 GetNetworkParams call, which fills a caller buffer and
 * passes the buffer length by ref.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

namespace dudog {
    internal static class tgpir {
        [DllImport("iphlpapi.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int GetNetworkParams(IntPtr pFixedInfo, ref int pOutBufLen);
    }
}
