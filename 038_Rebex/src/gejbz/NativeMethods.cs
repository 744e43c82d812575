/*
 * P/Invoke declaration of the Windows GetNetworkParams call; on a too-small buffer it reports the
 * needed size through pOutBufLen.
 */
using System.Runtime.InteropServices;

namespace gejbz
{
    internal static class NativeMethods
    {
        [DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetNetworkParams(nint pFixedInfo, ref int pOutBufLen);
    }
}
