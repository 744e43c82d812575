/*
 * Wraps the native connection-manager calls and gives them managed owners. DefaultConnection holds
 * one connection handle and releases it once, on Dispose or finalization. DefaultConnectionState
 * sits over a DefaultConnection and reports it usable only when the handle is nonzero and a native
 * status query answers connected. ConnectionInfo gathers request settings and converts them into
 * the sequential struct the native establish calls take by reference. A shared unavailable
 * instance with a zero handle stands in wherever no connection exists, and its Dispose does
 * nothing.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;


namespace Rebex.Net
{
	/// <summary>
	///  native library functions wrapper class
	/// </summary>
	internal class nf_lib
	{
		// Class Data

		private const uint dependencyTimeout = 0;
		/// <summary>
		/// Second argument of ConnMgrReleaseConnection: DefaultConnection starts with CACHE (1),
		/// and SetNonCaching switches it to NOCACHE (0) before release.
		/// </summary>
		public const int CONNMGR_RELEASE_CACHE = 1;
		public const int CONNMGR_RELEASE_NOCACHE = 0;

		public static readonly Guid IID_DestNetInternet = new Guid(0x436ef144, 0xb4fb, 0x4863, 0xa0, 0x41, 0x8f, 0x90, 0x5a, 0x62, 0xc5, 0x72);

		// Flags.
		[Flags]
		public enum ConnMgrParams
		{
			/// <summary>
			/// Bit flags that can be combined, e.g. GUIDDESTNET | MAXCOST gives 0x3; the
			/// ConnectionInfo constructor sets only GUIDDESTNET.
			/// </summary>
			CONNMGR_PARAM_NONE = 0x0,
			CONNMGR_PARAM_GUIDDESTNET = 0x1,
			CONNMGR_PARAM_MAXCOST = 0x2,
			CONNMGR_PARAM_MINRCVBW = 0x4,
			CONNMGR_PARAM_MAXCONNLATENCY = 0x8,
		}

		[Flags]
		public enum ConnMgrFlags
		{
			CONNMGR_FLAG_NONE = 0x0,
			CONNMGR_FLAG_PROXY_HTTP = 0x1,
			CONNMGR_FLAG_PROXY_WAP = 0x2,
			CONNMGR_FLAG_PROXY_SOCKS4 = 0x4,
			CONNMGR_FLAG_PROXY_SOCKS5 = 0x8,
		}

		public enum ConnMgrPriority
		{
			/// <summary>
			/// USERIDLE has no initializer, so it is 0; ConnectionInfo(Guid) defaults to
			/// USERINTERACTIVE (0x8000).
			/// </summary>
			CONNMGR_PRIORITY_USERIDLE,
			CONNMGR_PRIORITY_USERINTERACTIVE = 0x8000,
			CONNMGR_PRIORITY_USERBACKGROUND = 0x200,
			CONNMGR_PRIORITY_HIPRIBKGND = 8,
		}

		public enum ConnMgrStatus
		{
			/// <summary>
			/// Members without an initializer take the previous value plus one: SUSPENDED is 0x11,
			/// CONNECTIONFAILED 0x21, WAITINGFORRESOURCE 0x41 and WAITINGCONNECTIONABORT 0x81.
			/// IsNativeConnected accepts only CONNECTED (0x10).
			/// </summary>
			CONNMGR_STATUS_UNKNOWN,
			CONNMGR_STATUS_CONNECTED = 0x10,
			CONNMGR_STATUS_SUSPENDED,
			CONNMGR_STATUS_DISCONNECTED = 0x20,
			CONNMGR_STATUS_CONNECTIONFAILED,
			CONNMGR_STATUS_CONNECTIONCANCELED,
			CONNMGR_STATUS_CONNECTIONDISABLED,
			CONNMGR_STATUS_NOPATHTODESTINATION,
			CONNMGR_STATUS_WAITINGFORPATH,
			CONNMGR_STATUS_WAITINGFORPHONE,
			CONNMGR_STATUS_PHONEOFF,
			CONNMGR_STATUS_EXCLUSIVECONFLICT,
			CONNMGR_STATUS_NORESOURCES,
			CONNMGR_STATUS_CONNECTIONLINKFAILED,
			CONNMGR_STATUS_AUTHENTICATIONFAILED,
			CONNMGR_STATUS_NOPATHWITHPROPERTY,
			CONNMGR_STATUS_WAITINGCONNECTION = 0x40,
			CONNMGR_STATUS_WAITINGFORRESOURCE,
			CONNMGR_STATUS_WAITINGFORNETWORK,
			CONNMGR_STATUS_WAITINGDISCONNECTION = 0x80,
			CONNMGR_STATUS_WAITINGCONNECTIONABORT,
		}

		/// <summary>
		/// Sequential layout keeps the fields in declared order for marshaling by reference; cbSize
		/// is filled from Marshal.SizeOf in ToCLikeStructure, and the two BOOL fields are ints
		/// holding 1 or 0.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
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
		/// Treats the native return code as success only when it is exactly 0; any other value,
		/// negative or positive, counts as an error.
		/// </summary>
		public static bool IsError(int v)
		{
			return (v != 0);
		}

		/// <summary>
		/// SetLastError lets callers read Marshal.GetLastWin32Error after the call, and
		/// CharSet.Unicode marshals the url as UTF-16.
		/// </summary>
		[DllImport("CellCore.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern int ConnMgrMapURL(string url, ref Guid ppGuid, int pdwIndex);

		/// <summary>
		/// Both parameters are ref, so the native side reads the struct and writes the new
		/// connection handle back into phConnection.
		/// </summary>
		[DllImport("CellCore.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern int ConnMgrEstablishConnection(ref CONNMGR_CONNECTIONINFO pConnInfo, ref IntPtr phConnection);

		/// <summary>
		/// Same as ConnMgrEstablishConnection, but it also takes a timeout and writes the resulting
		/// status through pdwStatus.
		/// </summary>
		[DllImport("CellCore.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern int ConnMgrEstablishConnectionSync(ref CONNMGR_CONNECTIONINFO pConnInfo, ref IntPtr phConnection, uint dwTimeout, ref ConnMgrStatus pdwStatus);

		[DllImport("CellCore.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern int ConnMgrReleaseConnection(IntPtr phConnection, int cache);

		[DllImport("CellCore.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern int ConnMgrConnectionStatus(IntPtr phConnection, ref ConnMgrStatus status);

		[Flags]
		public enum ConnectionStates
		{
			/// <summary>
			/// Bit flags written by InternetGetConnectedState; several can be set at once, e.g. LAN
			/// | PROXY gives 0x06.
			/// </summary>
			INTERNET_CONNECTION_NONE = 0x00,
			INTERNET_CONNECTION_OFFLINE = 0x20,
			INTERNET_CONNECTION_PROXY = 0x04,
			INTERNET_CONNECTION_MODEM = 0x01,
			INTERNET_RAS_INSTALLED = 0x10,
			INTERNET_CONNECTION_CONFIGURED = 0x40,
			INTERNET_CONNECTION_LAN = 0x02,
		}

		[DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		public static extern bool InternetGetConnectedState(out ConnectionStates lpdwFlags, int dwReserved);
	}

	/// <summary>
	/// Owns one native connection handle and releases it through ConnMgrReleaseConnection with the
	/// current cache mode.
	/// </summary>
	internal sealed class DefaultConnection : IDisposable
	{
		private IntPtr _connection;
		private int _cache;
		private bool _disposed;

		public DefaultConnection(IntPtr defaultConnection)
		{
			_connection = defaultConnection;
			_disposed = false;
			_cache = nf_lib.CONNMGR_RELEASE_CACHE;
		}

		/// <summary>
		/// Shared instance with a zero handle, so IsAvailable is false; its Dispose returns early,
		/// so it is never marked disposed and stays usable.
		/// </summary>
		public static DefaultConnection Unavailable
		{
			get { return _unavailable; }
		}

		/// <summary>
		/// Gets a value indicating whether the default connection is available.
		/// </summary>
		public bool IsAvailable
		{
			get
			{
				ThrowIfDisposed();
				return _connection != IntPtr.Zero;
			}
		}

		/// <summary>
		/// Releases all resources used by this <see cref="DefaultConnection"/>.
		/// </summary>
		public void Dispose()
		{
			if (ReferenceEquals(_unavailable, this))
				return;

			if (_disposed)
				return;

			// Unmanaged resource:
			OnDispose();
			// The handle is already released by OnDispose, so the finalizer is not needed;
			// _disposed is set last, so later calls to GetHandle or IsAvailable throw.
			GC.SuppressFinalize(this);
			_disposed = true;
		}

		/// <summary>
		/// Gets <see cref="IntPtr"/> representing the default connection.
		/// </summary>
		/// <returns><see cref="IntPtr"/> representing the default connection.</returns>
		public IntPtr GetHandle()
		{
			ThrowIfDisposed();
			return _connection;
		}

		/// <summary>
		/// Affects only a release that has not happened yet, since OnDispose reads _cache when it
		/// runs.
		/// </summary>
		public void SetNonCaching()
		{
			ThrowIfDisposed();
			_cache = nf_lib.CONNMGR_RELEASE_NOCACHE;
		}

		private void ThrowIfDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private void OnDispose()
		{
			// A zero handle means nothing to release, either from the start or after an earlier
			// release; zeroing below makes repeated calls do nothing.
			if (_connection == IntPtr.Zero)
				return;

			// The return code of the release is ignored.
			nf_lib.ConnMgrReleaseConnection(_connection, _cache);
			_connection = IntPtr.Zero;
		}

		/// <summary>
		/// Releases the handle if Dispose was never called.
		/// </summary>
		~DefaultConnection()
		{
			OnDispose();
		}

		private static readonly DefaultConnection _unavailable = new DefaultConnection(IntPtr.Zero);
	}

	/// <summary>
	/// Pairs a DefaultConnection with a live-status check and owns it: disposing the state disposes
	/// the connection.
	/// </summary>
	internal sealed class DefaultConnectionState : IDisposable
	{
		private DefaultConnection _connection;
		private bool _disposed;

		private DefaultConnectionState(DefaultConnection connection)
		{
			_connection = connection;
			_disposed = false;
		}

		public bool IsNativeAvailable
		{
			get
			{
				ThrowIfDisposed();
				// The && skips the native status query when the handle is zero.
				return InternalConnection.IsAvailable && IsNativeConnected();
			}
		}

		private bool IsNativeConnected()
		{
			nf_lib.ConnMgrStatus status = nf_lib.ConnMgrStatus.CONNMGR_STATUS_UNKNOWN;
			// If the query fails, status stays UNKNOWN and false is returned before it is read.
			int error = nf_lib.ConnMgrConnectionStatus(InternalConnection.GetHandle(), ref status);

			if (nf_lib.IsError(error))
				return false;

			return status == nf_lib.ConnMgrStatus.CONNMGR_STATUS_CONNECTED;
		}

		internal DefaultConnection InternalConnection
		{
			get
			{
				ThrowIfDisposed();
				return _connection;
			}
			private set
			{
				ThrowIfDisposed();
				_connection = value;
			}
		}

		/// <summary>
		/// Releases all resources used by this <see cref="DefaultConnectionState"/>.
		/// </summary>
		public void Dispose()
		{
			// The shared unavailable state is never disposed, so it can be handed out repeatedly.
			if (ReferenceEquals(_defaultState, this))
				return;

			if (_disposed)
				return;

			// Must come before _disposed is set, because the InternalConnection getter throws once
			// the state is disposed.
			InternalConnection.Dispose();
			_disposed = true;
		}

		internal void SetNonCaching()
		{
			ThrowIfDisposed();
			_connection.SetNonCaching();
		}

		internal static DefaultConnectionState CreateUnavailable()
		{
			return _defaultState;
		}

		/// <summary>
		/// A connection with a zero handle yields the shared unavailable state instead of a new
		/// wrapper; any other connection gets its own state that will dispose it.
		/// </summary>
		internal static DefaultConnectionState FromConnection(DefaultConnection connection)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");

			if (!connection.IsAvailable)
				return CreateUnavailable();

			return new DefaultConnectionState(connection);
		}

		private void ThrowIfDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private static readonly DefaultConnectionState _defaultState = new DefaultConnectionState(DefaultConnection.Unavailable);
	}

	/// <summary>
	/// Mutable managed form of CONNMGR_CONNECTIONINFO.
	/// </summary>
	internal class ConnectionInfo
	{
		private nf_lib.ConnMgrParams _params;
		private nf_lib.ConnMgrFlags _flags;
		private nf_lib.ConnMgrPriority _priority;
		private bool _exclusive;
		private bool _disabled;
		private Guid _guidDestNet;
		private IntPtr _hWnd;
		private uint _uMsg;
		private int _lParam;
		private uint _ulMaxCost;
		private uint _ulMinRcvBw;
		private uint _ulMaxConnLatency;

		/// <summary>
		/// Only the destination GUID is marked as a supplied parameter; cost, bandwidth and latency
		/// limits start at 0 and are ignored unless Parameters gains the matching flag.
		/// </summary>
		public ConnectionInfo(Guid guid, nf_lib.ConnMgrPriority priority, nf_lib.ConnMgrFlags flags)
		{
			_guidDestNet = guid;
			_params = nf_lib.ConnMgrParams.CONNMGR_PARAM_GUIDDESTNET;
			_priority = priority;
			_flags = flags;
			_exclusive = false;
			_disabled = false;
			_hWnd = IntPtr.Zero;
			_uMsg = 0;
			_lParam = 0;
			_ulMaxConnLatency = 0;
			_ulMaxCost = 0;
			_ulMinRcvBw = 0;
		}

		public ConnectionInfo(Guid guid, nf_lib.ConnMgrPriority priority) :
			this(guid, priority, nf_lib.ConnMgrFlags.CONNMGR_FLAG_NONE)
		{
		}
		public ConnectionInfo(Guid guid) :
			this(guid, nf_lib.ConnMgrPriority.CONNMGR_PRIORITY_USERINTERACTIVE)
		{
		}

		public nf_lib.ConnMgrParams Parameters
		{
			get { return _params; }
			set { _params = value; }
		}

		public nf_lib.ConnMgrFlags Flags
		{
			get { return _flags; }
			set { _flags = value; }
		}

		public nf_lib.ConnMgrPriority Priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		public bool IsExclusive
		{
			get { return _exclusive; }
			set { _exclusive = value; }
		}

		public bool IsDisabled
		{
			get { return _disabled; }
			set { _disabled = value; }
		}

		public Guid DestNetId
		{
			get { return _guidDestNet; }
			set { _guidDestNet = value; }
		}

		public IntPtr Hwnd
		{
			get { return _hWnd; }
			set { _hWnd = value; }
		}

		public uint MessageCode
		{
			get { return _uMsg; }
			set { _uMsg = value; }
		}

		public int LParam
		{
			get { return _lParam; }
			set { _lParam = value; }
		}

		public uint MaxCost
		{
			get { return _ulMaxCost; }
			set { _ulMaxCost = value; }
		}

		public uint MinRcvBw
		{
			get { return _ulMinRcvBw; }
			set { _ulMinRcvBw = value; }
		}

		public uint MaxConnLatency
		{
			get { return _ulMaxConnLatency; }
			set { _ulMaxConnLatency = value; }
		}

		/// <summary>
		/// Returns C-like representation of this <see cref="ConnectionInfo"/>.
		/// </summary>
		/// <returns>C-like representation of this <see cref="ConnectionInfo"/>.</returns>
		public nf_lib.CONNMGR_CONNECTIONINFO ToCLikeStructure()
		{
			// Copies every field into a new struct; booleans become 1 or 0 through
			// Convert.ToInt32, and cbSize is the marshaled size of the struct.
			return new nf_lib.CONNMGR_CONNECTIONINFO()
			{
				cbSize = Marshal.SizeOf(typeof(nf_lib.CONNMGR_CONNECTIONINFO)),
				bDisabled = Convert.ToInt32(_disabled),
				bExclusive = Convert.ToInt32(_exclusive),
				dwParams = _params,
				dwPriority = _priority,
				dwFlags = _flags,
				guidDestNet = _guidDestNet,
				hWnd = _hWnd,
				lParam = _lParam,
				ulMaxCost = _ulMaxCost,
				ulMaxConnLatency = _ulMaxConnLatency,
				ulMinRcvBw = _ulMinRcvBw,
				uMsg = _uMsg,
			};
		}
	}
}
