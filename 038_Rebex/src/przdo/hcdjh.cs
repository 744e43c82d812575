using System;
using System.Runtime.InteropServices;


namespace przdo
{
	/// <summary>
	/// Support for Windows IPHLPAPI
	/// Implements a function to retrieves network parameters of the local computer.
	/// </summary>
	internal static class hcdjh
	{
		[DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int GetNetworkParams(IntPtr pFixedInfo, ref int pOutBufLen);
		
		/// <summary>
		/// Get network adapters
		/// </summary>
		/// <returns>Names of the network adapters.</returns>
		public static string[] joedt()
		{
			// Only supported where xrpcj.ozbut is true; elsewhere this throws
			// NotSupportedException.
			if (!xrpcj.ozbut)
			{
				throw new NotSupportedException(bg.ck(37770));
			}
			
			//https://learn.microsoft.com/en-us/windows/win32/api/iphlpapi/nf-iphlpapi-getnetworkparams
			int size = 0;
			// This first call passes no buffer and only asks for the size needed.
			GetNetworkParams(IntPtr.Zero, ref size);
			if (size == 0)
			{
				throw new Exception(bg.ck(36944));
			}
			
			IntPtr memPtr = Marshal.AllocHGlobal(size);
			try
			{
				if (GetNetworkParams(memPtr, ref size) != 0)
				{
					throw new Exception(bg.ck(36944));
				}
				
				ybaet<string, xeabe<string>> adapterNames = iqqoe.osecn<string>(8);
				// Skips the fixed-size fields before the DNS list; these offsets assume that
				// layout with 128-byte name fields.
				IntPtr nextPtr = new IntPtr(memPtr.ToInt64()
					+ 128 // hostname
					+ 4  // NodeType
					+ 128 // domain name
					+ 4 // EnableDns
					+ IntPtr.Size); // head of the list (ignore IP address)
				
				// adapters
				while (nextPtr != IntPtr.Zero)
				{
					//adapter name
					string name = pzrzk.ipohz(new IntPtr(nextPtr.ToInt64()
						+ IntPtr.Size)); // skip Next ptr
					
					// next adapter
					nextPtr = pzrzk.ckook(nextPtr, 0);
					
					adapterNames.gzcdp(name);
				}
				
				return adapterNames.imnua();
			}
			finally
			{
				// The native buffer is freed even when parsing throws.
				Marshal.FreeHGlobal(memPtr);
			}
		}
	}
}
