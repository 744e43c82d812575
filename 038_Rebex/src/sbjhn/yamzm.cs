/*
 * Platform-invoke binding to the Windows IP Helper GetNetworkParams call, which fills a
 * caller-allocated buffer.
 */
namespace sbjhn {
    using System.Runtime.InteropServices;
    
    
    internal static class yamzm {
        
        [DllImport("iphlpapi.dll", EntryPoint="GetNetworkParams", CharSet=CharSet.Unicode, SetLastError=true)]
        public static extern int GetNetworkParams(System.IntPtr pFixedInfo, ref int pOutBufLen);
    }
}
