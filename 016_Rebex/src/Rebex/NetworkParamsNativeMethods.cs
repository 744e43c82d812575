/*
 * Declares the Windows IP Helper call that fills a caller-supplied buffer with the machine's
 * network parameters, such as DNS servers.
 */
using System;
using System.Runtime.InteropServices;

using Rebex.IO;

namespace Rebex
{
	internal sealed class NetworkParamsNativeMethods
	{
		/// <summary>
		/// The buffer length is passed by reference so the call can report the size it needs when
		/// the buffer is too small.
		/// </summary>
		[DllImport("iphlpapi.dll", EntryPoint = "GetNetworkParams", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int GetNetworkParams(IntPtr fixedInfo, ref int bufferLength);

		/// <summary>
		/// The private constructor keeps this static-only holder from being instantiated.
		/// </summary>
		private NetworkParamsNativeMethods()
		{
		}
	}
}
