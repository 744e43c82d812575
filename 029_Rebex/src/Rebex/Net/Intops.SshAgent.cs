/*
 * Connects to a local SSH authentication agent over one of two transports that share the
 * INativeAgentLocal shape. For Pageant, Open finds the agent window and creates a named
 * shared-memory mapping. Write then copies the request into that mapping, rewinds it and sends the
 * map name to the window with WM_COPYDATA, and Read takes bytes from the same view. For OpenSSH,
 * Open connects a Unix domain socket named by SSH_AUTH_SOCK, and Write and Read pass bytes
 * straight to and from it. On the Pageant path, Open must come before Write, and Write before
 * Read, because Read uses the view that Write creates.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Windows API exposure.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	static class NativeMethods
	{
		////////////////////////////////////////////////////////////////////////////////

		public const uint WM_COPYDATA = 74;

		// used to tag message with 'new' or 'old' data format
		// see description of documentation of COPYDATASTRUCT at MSDN
		public const uint AGENT_COPYDATA_ID = 0x804E50BA;

		/// <summary>
		/// FindWindowW uses this text as both the class name and the window name.
		/// </summary>
		public const string PAGEANT_WINDOW_NAME = "Pageant";

		/// <summary>
		/// The mapping and its view are both 262144 bytes, so a request longer than this cannot be
		/// written into the view.
		/// </summary>
		public const uint MAPPING_SIZE = 262144;

		////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// COPYDATASTRUCT structure definition (<lpdata> points to ANSI string).
		/// </summary>
		public struct COPYDATASTRUCT_PTRAN
		{
			/// <summary>
			/// Value to be passed to the destination window.
			/// </summary>
			public UIntPtr dwData;

			/// <summary>
			/// Size of data, in bytes.
			/// </summary>
			public Int32 cbData;

			/// <summary>
			/// Pointer to data to be passed to the destination window. 
			/// </summary>
			public IntPtr lpData;
		}

		////////////////////////////////////////////////////////////////////////////////

		// Windows API pro Pageant
		[DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);
		[DllImport("user32.dll", EntryPoint = "SendMessageW", ExactSpelling = true)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		[DllImport("kernel32.dll", ExactSpelling = true)]
		public static extern uint GetCurrentThreadId();

		/// <summary>
		/// Marshal.SizeOf computes this once, and it depends on the process pointer size; Write
		/// allocates an unmanaged block of exactly this size for the struct.
		/// </summary>
		public static readonly int COPYDATASTRUCT_SIZE = Marshal.SizeOf(typeof(COPYDATASTRUCT_PTRAN));		

	}

	////////////////////////////////////////////////////////////////////////////////

	internal struct IntopsAgentLocal_Pageant : INativeAgentLocal
	{
		[System.Security.SecuritySafeCritical]
		public void Open(SshAuthenticationAgentType agent, int sequenceNumber)
		{
			// Because the same string is passed as class and title, only a window matching both is
			// found.
			this.hWnd_Pageant = NativeMethods.FindWindowW(NativeMethods.PAGEANT_WINDOW_NAME, NativeMethods.PAGEANT_WINDOW_NAME);
			if (this.hWnd_Pageant == IntPtr.Zero)
			{
				throw new SshException(PAGEANT_WINDOW_NOT_FOUND);
			}

			var thisThreadID = NativeMethods.GetCurrentThreadId();
			// The thread id is formatted as eight lowercase hex digits, so thread 1234 gives
			// "PageantRequest000004d2".
			this.mapName = string.Format(DEFAULT_MAP_NAME, thisThreadID);

			// CreateNew throws if a mapping with this name already exists, for example if Open is
			// called again on the same thread before Close.
			this.memoryMappedFile = MemoryMappedFile.CreateNew(this.mapName, NativeMethods.MAPPING_SIZE, MemoryMappedFileAccess.ReadWrite);
		}

		////////////////////////////////////////////////////////////////////////////////

		[System.Security.SecuritySafeCritical]
		public void Close()
		{
			// Each handle is zeroed after it is released, so calling Close again does nothing; the
			// ANSI string's memory is also cleared before it is freed.
			if (this.hString != IntPtr.Zero)
			{
				Marshal.ZeroFreeGlobalAllocAnsi(this.hString);
				this.hString = IntPtr.Zero;
			}
			if (this.structPtr != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.structPtr);
				this.structPtr = IntPtr.Zero;
			}

			// The view is disposed before the mapping it was created from.
			if (this.mappedViewStream != null)
			{
				this.mappedViewStream.Dispose();
				this.mappedViewStream = null;
			}
			if (this.memoryMappedFile != null)
			{
				this.memoryMappedFile.Dispose();
				this.memoryMappedFile = null;
			}
		}

		[System.Security.SecuritySafeCritical]
		public int Write(ArraySegment<byte> bufferSegment)
		{
			NativeMethods.COPYDATASTRUCT_PTRAN st;
			st = new NativeMethods.COPYDATASTRUCT_PTRAN();

			byte[] buffer = bufferSegment.Array;

			// Pageant receives a pointer to this ANSI copy of the map name, not the request bytes
			// themselves.
			this.hString = Marshal.StringToHGlobalAnsi(this.mapName);

			st.dwData = new UIntPtr(NativeMethods.AGENT_COPYDATA_ID);
			st.lpData = this.hString;
			// The length counts the terminating null, so the 22-character name gives 23.
			st.cbData = this.mapName.Length + 1;

			this.structPtr = Marshal.AllocHGlobal(NativeMethods.COPYDATASTRUCT_SIZE);
			// fDeleteOld is false because the block was just allocated and holds no earlier
			// structure.
			Marshal.StructureToPtr(st, this.structPtr, false);

			this.mappedViewStream = this.memoryMappedFile.CreateViewStream(0, NativeMethods.MAPPING_SIZE);
			this.mappedViewStream.Write(buffer, bufferSegment.Offset, bufferSegment.Count);
			// The position is rewound so that Read starts at offset zero of the mapping.
			this.mappedViewStream.Position = 0;

			// SendMessageW does not return until the window has handled the message; a result of
			// zero or less counts as failure.
			long res = NativeMethods.SendMessageW(this.hWnd_Pageant, NativeMethods.WM_COPYDATA, IntPtr.Zero,
				this.structPtr).ToInt64();

			if (res <= 0)
			{
				throw new SshException(COMMUNICATION_WITH_PAGEANT_WINDOW_FAILED);
			}

			// Reports the whole segment as written.
			return bufferSegment.Count;
		}

		public int Read(ArraySegment<byte> bufferSegment)
		{
			byte[] buffer = bufferSegment.Array;
			// Reads from the view's current position; mappedViewStream is null until Write has
			// run.
			return this.mappedViewStream.Read(buffer, bufferSegment.Offset, bufferSegment.Count);
		}

		public void Dispose()
		{
			Close();
		}
		////////////////////////////////////////////////////////////////////////////////
		const string PAGEANT_WINDOW_NOT_FOUND = "Unable to find Pageant window.";
		const string DEFAULT_MAP_NAME = "PageantRequest{0:x8}";
		const string COMMUNICATION_WITH_PAGEANT_WINDOW_FAILED = "Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";

		MemoryMappedFile memoryMappedFile;
		string mapName;
		IntPtr hString;
		IntPtr hWnd_Pageant;
		MemoryMappedViewStream mappedViewStream;
		IntPtr structPtr;

		////////////////////////////////////////////////////////////////////////////////

	}

	internal struct IntopsAgentLocal_OpenSSH : INativeAgentLocal
	{
		public const string SSH_AUTH_SOCK = "SSH_AUTH_SOCK";
		public const string UNABLE_TO_LOCATE_AGENT = "Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";

		Socket s;

		#region INativeAgent Members

		public void Open(SshAuthenticationAgentType agent, int sequenceNumber)
		{
			string socketName = Environment.GetEnvironmentVariable(SSH_AUTH_SOCK);
			if (String.IsNullOrEmpty(socketName))
			{
				throw new SshException(UNABLE_TO_LOCATE_AGENT);
			}
			UnixDomainSocketEndPoint remoteEP = new UnixDomainSocketEndPoint(socketName);

			this.s = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
			s.Connect(remoteEP);
		}

		////////////////////////////////////////////////////////////////////////////////

		public void Close()
		{
			// The field is cleared before any shutdown work, so a second Close finds null and does
			// nothing.
			Socket sTemp = this.s;
			this.s = null;

			if (sTemp != null)
			{
				if (sTemp.Connected)
				{
					// Only the send direction is shut down, and only while the socket is still
					// connected.
					sTemp.Shutdown(SocketShutdown.Send);
				}
				sTemp.Close();
			}
		}

		public int Write(ArraySegment<byte> bufferSegment)
		{
			// Send may accept fewer bytes than requested; the caller receives the actual count.
			return s.Send(bufferSegment.Array, bufferSegment.Offset, bufferSegment.Count, SocketFlags.None);
		}

		public int Read(ArraySegment<byte> bufferSegment)
		{
			// Receive returns zero once the agent has closed its side.
			return s.Receive(bufferSegment.Array, bufferSegment.Offset, bufferSegment.Count, SocketFlags.None);
		}

		////////////////////////////////////////////////////////////////////////////////

		public void Dispose()
		{
			Close();
		}

		#endregion
	}
}
