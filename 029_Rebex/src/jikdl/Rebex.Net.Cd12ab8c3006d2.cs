using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace jikdl
{
	/// <summary>
	/// Interop declarations for connection-manager data connections and the wininet connected-state
	/// query.
	/// </summary>
	internal class eqgpu
	{
		[Flags]
		public enum gmfkh
		{
			myjvp = 0,
			zrhgr = 1,
			zvnfn = 2,
			hmgaa = 4,
			kllbn = 8
		}

		/// <summary>
		/// The field order and types must match the native structure layout, because it is passed
		/// by ref to the native calls. hrogi must hold the structure's marshalled size.
		/// </summary>
		public struct goxqg
		{
			public int hrogi;

			public gmfkh ryzhu;

			public xmeyn wnlgj;

			public smmnn ffwnr;

			public int cxobq;

			public int mehiv;

			public Guid kkeqb;

			public IntPtr wtjhr;

			public uint utgko;

			public int ercem;

			public uint cpivv;

			public uint ddyij;

			public uint lgrar;
		}

		[Flags]
		public enum onucm
		{
			itxkr = 0,
			xtfov = 1,
			giaih = 2,
			akuek = 4,
			hkbba = 16,
			cqcsz = 32,
			yzevb = 64
		}

		public enum smmnn
		{
			dkpkt = 0,
			bzwbp = 32768,
			eiazo = 512,
			luooq = 8
		}

		public enum tpfyd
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
		public enum xmeyn
		{
			yebxf = 0,
			lxbdd = 1,
			vgbba = 2,
			bcoyo = 4,
			dykze = 8
		}

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrMapURL(string url, ref Guid ppGuid, int pdwIndex);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrEstablishConnection(ref eqgpu.goxqg pConnInfo, ref IntPtr phConnection);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrEstablishConnectionSync(ref eqgpu.goxqg pConnInfo, ref IntPtr phConnection, uint dwTimeout, ref eqgpu.tpfyd pdwStatus);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrReleaseConnection(IntPtr phConnection, int cache);

		[DllImport("CellCore.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int ConnMgrConnectionStatus(IntPtr phConnection, ref eqgpu.tpfyd status);

		[DllImport("wininet.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool InternetGetConnectedState(out eqgpu.onucm lpdwFlags, int dwReserved);

		/// <summary>
		/// True when the native result code is nonzero, which is treated as failure. Only 0 counts
		/// as success.
		/// </summary>
		public static bool qvzja(int hr)
		{
			return hr != 0;
		}

		public eqgpu()
		{
		}

		private const uint jfvpl = 0U;

		public static readonly Guid uasfr = new Guid("436EF144-B4FB-4863-A041-8F905A62C572");

		/// <summary>
		/// Value passed as the cache argument of ConnMgrReleaseConnection.
		/// </summary>
		public const int ptyjr = 0;

		public const int feywk = 1;
	}
}
