using System;
using System.Buffers;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
namespace hlxlb {
    /// <summary>
    /// Implements the SSH-AGENT protocol on Windows using Pageant.
    /// </summary>
    internal partial struct jydye : yjkrb, System.IDisposable {
        /// <summary>
        /// A string with the name of the Pageant window for the Find Window function.
        /// </summary>
        public const string wjvam = "Pageant";
        /// <summary>
        /// A message indicating that a Pageant application is not running.
        /// </summary>
        const string WindowNotFoundMessage = "Unable to find Pageant window.";
        /// <summary>
        /// Unique identifier request for pageant.
        /// * any global unique string could be used, in this case 'PageantRequest' + thread ID is used.
        /// </summary>
        const string RequestNameFormat = "PageantRequest{0:x8}";
        /// <summary>
        /// A message indicating that sending a message was unsuccessful.
        /// </summary>
        const string SendFailedMessage = "Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";
        #region fields
        /// <summary>
        /// Pageant mapping file.
        /// </summary>
        System.IO.MemoryMappedFiles.MemoryMappedFile mappedFile;
        /// <summary>
        /// Name of the shared memory mapping.
        /// </summary>
        string mappingName;
        /// <summary>
        /// Unmanaged ANSI copy of the mapping name.
        /// </summary>
        IntPtr mappingNamePtr;
        /// <summary>
        /// View stream over the shared memory mapping.
        /// </summary>
        MemoryMappedViewStream viewStream;
        /// <summary>
        /// The window handle of the Pageant window.
        /// </summary>
        IntPtr pageantWindow;
        /// <summary>
        /// Unmanaged copy of the copy-data structure.
        /// </summary>
        IntPtr copyDataPtr;
        #endregion

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose() {
            // Closing goes through vkljc, so Dispose and an explicit close release the same
            // resources.
            this.vkljc();
        }

        /// <summary>
        /// Open a connection this implementation of the SSH-AGENT protocol
        /// </summary>
        public void qpaio(watiz p0, int p1) {
            // Windows.FindWindowW
            this.pageantWindow = jydye.lxmbu.FindWindowW(jydye.wjvam, jydye.wjvam);
            // FindWindowW matches both the class and the title "Pageant" and returns zero when no
            // such top-level window exists, so the agent must already be running.
            if (pageantWindow == IntPtr.Zero)
                throw new tihtb("Unable to find Pageant window.");
            // The mapping name includes the calling thread's ID so that requests from different
            // threads use different names.
            var threadId = jydye.lxmbu.GetCurrentThreadId();
            // The thread ID is written as eight lowercase hex digits. For example, thread 4660
            // gives "PageantRequest00001234".
            this.mappingName = string.Format("PageantRequest{0:x8}", threadId);
            // CreateNew fails if a mapping with this name already exists. Its size is lxmbu.rzitw,
            // which is 262144 bytes.
            this.mappedFile = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateNew(
                this.mappingName,
                (long)lxmbu.rzitw,
                System.IO.MemoryMappedFiles.MemoryMappedFileAccess.ReadWrite
            );
        }

        /// <summary>
        /// Send/write data to an output stream.
        /// </summary>
        public int niwtt(pnnzg<byte> p0) {
            var copyData = new jydye.lxmbu.rcskw();
            // This is the same value as lxmbu.gsnxw, the AGENT_COPYDATA_ID. It goes into dwData of
            // the structure.
            copyData.xbywe = (System.UIntPtr)(ulong)2152616122u; // agent copy_data_id
            // cbData counts the terminating zero of the ANSI name. "PageantRequest00001234" has 22
            // characters, so cbData is 23.
            copyData.xaffp = this.mappingName.Length + 1;
            this.mappingNamePtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.mappingName);
            copyData.nonix = mappingNamePtr;
            // The structure is copied to unmanaged memory because only its address can travel in
            // lParam.
            copyDataPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(jydye.lxmbu.fhlen);
            System.Runtime.InteropServices.Marshal.StructureToPtr(copyData, copyDataPtr, false);
            // The view spans the whole 262144-byte mapping. The request is written at offset 0,
            // and a request larger than the view cannot be written.
            this.viewStream = this.mappedFile.CreateViewStream(0, 262144u, System.IO.MemoryMappedFiles.MemoryMappedFileAccess.ReadWrite);
            this.viewStream.Write(p0.tidnl, p0.skmin, p0.kbqup);
            // The view is rewound to offset 0 so that kzypl reads from the start of the mapping.
            this.viewStream.Position = 0;
            // Message 74 is WM_COPYDATA (lxmbu.kujgt). SendMessageW blocks until the window
            // procedure has handled it, so the reply is read only after it returns.
            var result = jydye.lxmbu.SendMessageW(pageantWindow, 74u, System.IntPtr.Zero, copyDataPtr);
            // A result of zero or less is treated as a failed send.
            if (result.ToInt64() > 0)
                return p0.kbqup;

            throw new tihtb("Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.");
        }

        /// <summary>
        /// Reads the response from the shared memory.
        /// </summary>
        public int kzypl(pnnzg<byte> p0) {
            // Each read continues from the view's current position, so successive calls walk
            // forward through the mapping.
            return viewStream.Read(p0.tidnl, p0.skmin, p0.kbqup);
        }

        /// <summary>
        /// Native methods used to communicate with Pageant.
        /// </summary>
        internal static class lxmbu {
            /// <summary>
            /// Zero value.
            /// </summary>
            public const uint dzcch = 0u;

            /// <summary>
            /// AGENT_COPYDATA_ID.
            /// </summary>
            public const uint gsnxw = 2152616122u;

            /// <summary>
            /// Size of the shared memory mapping in bytes.
            /// </summary>
            public const uint rzitw = 262144u;

            /// <summary>
            /// WM_COPYDATA.
            /// </summary>
            public const uint kujgt = 74u;

            /// <summary>
            /// Sends the specified message to a window or windows.The SendMessage function signaling the window to process the msg.
            /// It does not return until the window procedure has processed the message.
            /// </summary>
            /// <returns>The return value specifies the result of the message processing;
            /// it depends on the message sent.</returns>
            [DllImport("user32.dll", ExactSpelling = true)]
            public extern static System.IntPtr SendMessageW(
                [In]
                IntPtr /* HWND */ hWnd,
                [In, MarshalAs(UnmanagedType.U4)]
                uint /* UINT */ Msg,
                [In]
                IntPtr /* WPARAM */ wParam,
                [In]
                IntPtr /* LPARAM */ lParam);

            /// <summary>
            /// Retrieves the thread identifier of the calling thread.
            /// </summary>
            /// <returns>The return value is the thread identifier of the calling thread.</returns>
            /// <remarks>
            /// Use the GetWindowThreadProcessId function to retrieve
            /// the identifier of the thread that created a specified window.
            /// </remarks>
            [DllImport("kernel32.dll", ExactSpelling = true)]
            public extern static System.UInt32 GetCurrentThreadId();

            /// <summary>
            /// Retrieves a handle to the top-level window whose class name and window name match the specified strings.
            /// This function does not search child windows.
            /// This function does not perform a case-sensitive search.
            /// </summary>
            /// <returns>If the function succeeds, the return value is the handle to the window that has the specified class name and window name.
            /// If the function fails, the return value is <see cref="IntPtr.Zero"/>.</returns>
            [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
            public extern static System.IntPtr FindWindowW(
                [In]
                [MarshalAs(UnmanagedType.LPWStr)]
                string /* LPCWSTR */ lpClassName,
                [In]
                [MarshalAs(UnmanagedType.LPWStr)]
                string /* LPCWSTR */ lpWindowName);

            /// <summary>
            /// Size of the copy-data structure in bytes.
            /// </summary>
            public static readonly int fhlen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(jydye.lxmbu.rcskw));

            /// <summary>
            /// Native COPYDATASTRUCT layout.
            /// </summary>
            public struct rcskw {
                /// <summary>
                /// dwData.
                /// </summary>
                public System.UIntPtr xbywe;
                /// <summary>
                /// cbData.
                /// </summary>
                public System.Int32 xaffp;
                /// <summary>
                /// Pointer to data.
                /// </summary>
                public IntPtr nonix;
            }
        }
    }
}
