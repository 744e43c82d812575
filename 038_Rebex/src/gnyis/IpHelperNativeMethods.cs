/*
 * P/Invoke declaration for the Windows GetNetworkParams call. pOutBufLen is passed by ref, so it
 * carries the buffer size in and the reported size out.
 */
using System;
using System.Runtime.InteropServices;

namespace gnyis
{
    internal static class IpHelperNativeMethods
    {
        [DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetNetworkParams(IntPtr pFixedInfo, ref int pOutBufLen);
    }
}
