/*
 * Declares platform-invoke signatures, structures and enumerations for the connection-manager
 * functions in CellCore.dll and the wininet connected-state check. The class holds no instance
 * state. Callers fill a CONNMGR_CONNECTIONINFO, pass it by ref to the native calls, and test the
 * integer result with IsError.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace jikdl
{
	internal class nf_lib
	{
		/// <summary>
		/// Each member is a distinct bit, so several can be OR-ed into dwParams; myjvp is the empty
		/// set.
		/// </summary>
		[Flags]
		public enum ConnMgrParams
		{
			myjvp = 0,
			zrhgr = 1,
			zvnfn = 2,
			hmgaa = 4,
			kllbn = 8
		}

		/// <summary>
		/// The field order and types must match the native structure layout, because it is passed
		/// by ref to the native calls. cbSize must hold the structure's marshalled size.
		/// </summary>
		public struct CONNMGR_CONNECTIONINFO
		{
			public int cbSize;

			public ConnMgrParams dwParams;

			public ConnMgrFlags dwFlags;

			public ConnMgrPriority dwPriority;

			public int bExclusive;

			public int bDisabled;

			public Guid guidDestNet;

			public IntPtr hWnd;

			public uint uMsg;

			public int lParam;

			public uint ulMaxCost;

			public uint ulMinRcvBw;

			public uint ulMaxConnLatency;
		}

		/// <summary>
		/// Bit values that wininet can combine in the out argument of InternetGetConnectedState.
		/// </summary>
		[Flags]
		public enum ConnectionStates
		{
			itxkr = 0,
			xtfov = 1,
			giaih = 2,
			akuek = 4,
			hkbba = 16,
			cqcsz = 32,
			yzevb = 64
		}

		public enum ConnMgrPriority
		{
			dkpkt = 0,
			bzwbp = 32768,
			eiazo = 512,
			luooq = 8
		}

		public enum ConnMgrStatus
		{
			xoozr = 0,
			annge = 16,
			ivsmw = 17,
			bvhec = 32,
			feora = 33,
			qwshb = 34,
			xawek = 35,
			zidhr = 36,
			qmgeu = 37,
			zqxfd = 38,
			ghjwv = 39,
			ppyqu = 40,
			aqilv = 41,
			uvpza = 42,
			lpyit = 43,
			pedxq = 44,
			qhbmc = 64,
			fmvpl = 65,
			bsotb = 66,
			xcsdg = 128,
			lfpno = 129
		}

		[Flags]
		public enum ConnMgrFlags
		{
			yebxf = 0,
			lxbdd = 1,
			vgbba = 2,
			bcoyo = 4,
			dykze = 8
		}

		/// <summary>
		/// CharSet.Unicode marshals the url string as UTF-16. SetLastError lets callers read the
		/// native error code through Marshal.GetLastWin32Error right after the call.
		/// </summary>
		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrMapURL(string url, ref Guid ppGuid, int pdwIndex);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrEstablishConnection(ref nf_lib.CONNMGR_CONNECTIONINFO pConnInfo, ref IntPtr phConnection);

		/// <summary>
		/// The sync variant also takes a uint timeout and a ref ConnMgrStatus that the native side
		/// can fill in.
		/// </summary>
		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrEstablishConnectionSync(ref nf_lib.CONNMGR_CONNECTIONINFO pConnInfo, ref IntPtr phConnection,
			uint dwTimeout, ref nf_lib.ConnMgrStatus pdwStatus);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrReleaseConnection(IntPtr phConnection, int cache);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrConnectionStatus(IntPtr phConnection, ref nf_lib.ConnMgrStatus status);

		/// <summary>
		/// Unlike the CellCore calls, this one returns a bool and reports its state through an out
		/// flags value.
		/// </summary>
		[DllImport("wininet.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool InternetGetConnectedState(out nf_lib.ConnectionStates lpdwFlags, int dwReserved);

		/// <summary>
		/// Only exactly 0 counts as success; any other value, positive or negative, is treated as
		/// an error.
		/// </summary>
		public static bool IsError(int hr)
		{
			return hr != 0;
		}

		public nf_lib()
		{
		}

		private const uint dependencyTimeout = 0U;

		public static readonly Guid IID_DestNetInternet = new Guid("436EF144-B4FB-4863-A041-8F905A62C572");

		/// <summary>
		/// Values for the int cache argument of ConnMgrReleaseConnection.
		/// </summary>
		public const int CONNMGR_RELEASE_NOCACHE = 0;

		public const int CONNMGR_RELEASE_CACHE = 1;
	}
}
