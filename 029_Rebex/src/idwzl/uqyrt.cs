/*
 * Declares native entry points, structures and flag values for the CellCore.dll connection manager
 * and for wininet's InternetGetConnectedState. ConnMgrMapURL can turn a URL into a destination
 * Guid for guidDestNet in CONNMGR_CONNECTIONINFO. That structure is then passed by reference to
 * ConnMgrEstablishConnection or ConnMgrEstablishConnectionSync, which write a connection handle.
 * The handle is polled with ConnMgrConnectionStatus and finally given to ConnMgrReleaseConnection.
 * Every call returns an int result that IsError checks.
 */
using System;
using System.Runtime.InteropServices;

namespace idwzl {

	internal class nf_lib
	{
		[DllImport("CellCore.dll", EntryPoint = "ConnMgrMapURL", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrMapURL(string url, ref Guid ppGuid, int pdwIndex);

		/// <summary>
		/// The handle written to phConnection must later go to ConnMgrReleaseConnection.
		/// DefaultConnection does that.
		/// </summary>
		[DllImport("CellCore.dll", EntryPoint = "ConnMgrEstablishConnection", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrEstablishConnection(ref nf_lib.CONNMGR_CONNECTIONINFO pConnInfo, ref IntPtr phConnection);

		/// <summary>
		/// Blocks until the connection is made or dwTimeout runs out, and writes the last status
		/// into pdwStatus.
		/// </summary>
		[DllImport("CellCore.dll", EntryPoint = "ConnMgrEstablishConnectionSync", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrEstablishConnectionSync(ref nf_lib.CONNMGR_CONNECTIONINFO pConnInfo, ref IntPtr phConnection,
			uint dwTimeout, ref nf_lib.ConnMgrStatus pdwStatus);

		/// <summary>
		/// cache takes CONNMGR_RELEASE_CACHE or CONNMGR_RELEASE_NOCACHE.
		/// </summary>
		[DllImport("CellCore.dll", EntryPoint = "ConnMgrReleaseConnection", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrReleaseConnection(IntPtr phConnection, int cache);

		[DllImport("CellCore.dll", EntryPoint = "ConnMgrConnectionStatus", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrConnectionStatus(IntPtr phConnection, ref nf_lib.ConnMgrStatus status);

		[DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool InternetGetConnectedState(out nf_lib.ConnectionStates lpdwFlags, int dwReserved);

		public static bool IsError(int hr)
		{
			// Any nonzero result counts as an error, positive or negative, so only 0 counts as
			// success.
			return hr != 0;
		}

		private const uint reserved = 0U;

		/// <summary>
		/// A fixed Guid that can be placed in guidDestNet when no URL is mapped first.
		/// </summary>
		public static readonly Guid IID_DestNetInternet = new Guid("436EF144-B4FB-4863-A041-8F905A62C572");

		public const int CONNMGR_RELEASE_CACHE = 1;

		public const int CONNMGR_RELEASE_NOCACHE = 0;

		/// <summary>
		/// Marked Flags, so the value written back can combine several bits, and 0 means none of
		/// them is set.
		/// </summary>
		[Flags]
		public enum ConnectionStates : int
		{
			rtnls = 0,
			grlsj = 1,
			ovqwc = 2,
			zpcst = 4,
			wjzid = 16,
			iowmr = 32,
			jedbv = 64
		}

		[Flags]
		public enum ConnMgrFlags : int
		{
			ddayq = 0,
			dvoep = 1,
			sqswi = 2,
			npodo = 4,
			nkibb = 8
		}

		/// <summary>
		/// Fields are laid out in declaration order, and the native side depends on that order.
		/// cbSize must hold the marshalled size of the structure before the structure is passed.
		/// </summary>
		public struct CONNMGR_CONNECTIONINFO
		{
			public int cbSize;

			public nf_lib.ConnMgrParams dwParams;

			public nf_lib.ConnMgrFlags dwFlags;

			public nf_lib.ConnMgrPriority dwPriority;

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
		/// Marked Flags so that the bits can be combined.
		/// </summary>
		[Flags]
		public enum ConnMgrParams : int
		{
			utmcb = 0,
			qefga = 1,
			yfbnz = 2,
			mprkq = 4,
			lozju = 8
		}

		/// <summary>
		/// Not marked Flags: a single value is expected, and the members are not listed in numeric
		/// order.
		/// </summary>
		public enum ConnMgrPriority : int
		{
			yvoxk = 0,
			ldstz = 32768,
			lkvdw = 512,
			ovmor = 8
		}

		/// <summary>
		/// DefaultConnectionState treats only bxqxq as connected.
		/// </summary>
		public enum ConnMgrStatus : int
		{
			zezua = 0,
			bxqxq = 16,
			ddxfy = 17,
			nzigq = 32,
			uliyj = 33,
			jvsht = 34,
			xdkle = 35,
			ufrph = 36,
			jepzk = 37,
			qlvvm = 38,
			tbzgy = 39,
			grqrd = 40,
			jeywi = 41,
			wwhio = 42,
			kewtg = 43,
			nyrxz = 44,
			smqlz = 64,
			bwutu = 65,
			gbuqp = 66,
			iyqhx = 128,
			oifwt = 129
		}
	}
}
