using Rebex.Security.Cryptography;
using System;
using System.Buffers;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
namespace hlxlb {
    /// <summary>
    /// Implements the SSH-AGENT protocol on Windows using named pipes.
    /// </summary>
    internal struct esbsu : yjkrb, System.IDisposable {
        /// <summary>
        /// OpenSSH agent pipe name.
        /// </summary>
        public const string gphdr = "openssh-ssh-agent";
        /// <summary>
        /// Message used when the user name cannot be retrieved.
        /// </summary>
        private const string UserNameErrorFormat = "Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.";
        /// <summary>
        /// Named Pipe instance.
        /// </summary>
        NamedPipeClientStream pipe;

        /// <summary>
        /// Open a connection this implementation of the SSH-AGENT protocol
        /// </summary>
        public void qpaio(watiz p0, int p1) {
            watiz agentType = p0;
            // Agent type rraif uses the computed Pageant pipe name. Every other type uses the
            // OpenSSH agent pipe.
            string pipeName = (agentType == watiz.rraif) ? siyms.uexth.Value : gphdr;
            this.pipe = new NamedPipeClientStream(pipeName);
            // Connect waits at most p1 milliseconds and throws TimeoutException if the pipe is not
            // available in time.
            this.pipe.Connect(p1);
        }

        /// <summary>
        /// Close the connection.
        /// </summary>
        public void vkljc() {
            var current = this.pipe;
            // The field is cleared before closing, so a second close or Dispose does nothing.
            this.pipe = default;
            {
                current?.Close();
            }
        }

        /// <summary>
        /// Send/write data to an output stream.
        /// </summary>
        public int niwtt(pnnzg<byte> p0) {
            this.pipe.Write(p0.tidnl, p0.skmin, p0.kbqup);
            // Stream.Write either writes the whole range or throws, so the full count is reported.
            return p0.kbqup;
        }

        /// <summary>
        /// Reads data from the pipe.
        /// </summary>
        public int kzypl(pnnzg<byte> p0) {
            return this.pipe.Read(p0.tidnl, p0.skmin, p0.kbqup);
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose() {
            this.vkljc();
        }

        /// <summary>
        /// Pageant named pipe specific helper methods
        /// </summary>
        internal static class siyms {
            /// <summary>
            /// ERROR_MORE_DATA
            /// </summary>
            internal const UInt32 ijrxx = 234;
            [DllImport("secur32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
            public static extern byte GetUserNameExW(int nameFormat, [Out] char[] lpNameBuffer, ref uint nSize);

            // https://learn.microsoft.com/en-us/windows/win32/api/wincrypt/nf-wincrypt-cryptprotectmemory
            [DllImport("crypt32.dll", SetLastError = true, ExactSpelling = true)]
            public static extern int CryptProtectMemory(nint pDataIn, uint cbDataIn, uint dwFlags);

            /// <summary>
            /// Name format used in GetUserNameExW (NameUserPrincipal).
            /// </summary>
            public const int btdbx = 8;

            /// <summary>
            /// Block size required by CryptProtectMemory.
            /// </summary>
            public const int szwuv = 16;

            /// <summary>
            /// Name format value 1 (NameFullyQualifiedDN).
            /// </summary>
            public const int hofyc = 1;

            /// <summary>
            /// ASCII bytes of the data protected to build the pipe name.
            /// </summary>
            [atvzo]
            public static pnnzg<byte> fmgtc;

            /// <summary>
            /// Size of the buffer passed to CryptProtectMemory, rounded up to a multiple of the block size (16).
            /// </summary>
            public static readonly int tobra;
            /// <summary>
            /// Lazily computed name of the Pageant named pipe.
            /// </summary>
            public static Lazy<string> uexth;

            /// <summary>
            /// Pageant pipe name prefix.
            /// </summary>
            public const string lndrx = "pageant";

            /// <summary>
            /// Format of the Pageant pipe name (user name and hash).
            /// </summary>
            public const string qogzm = "pageant.{0}.{1}";

            /// <summary>
            /// Builds the name of the Pageant named pipe for the current user.
            /// </summary>
            /// <returns>The pipe name, or an empty string when not supported.</returns>
            private static string GetPipeName() {
                if (!keamt.qxhop) {
                    return string.Empty;
                }

                var userName = GetCurrentUserName();
                var userHash = GetNameHash();
                // The name has the form "pageant.{user}.{hash}", built from the two parts above.
                return string.Format(esbsu.siyms.qogzm, userName, userHash);
            }

            /// <summary>
            /// Computes the hash part of the Pageant pipe name.
            /// </summary>
            private static string GetNameHash() {
                pnnzg<byte> data = pnnzg<byte>.vkecf;
                pnnzg<byte> lengthBuffer = pnnzg<byte>.vkecf;
                try {
                    // The buffer is tobra bytes long, a multiple of 16 as CryptProtectMemory
                    // requires.
                    data = wapbh.hlahf<byte>(System.Buffers.ArrayPool<byte>.Shared.Rent(tobra), 0, tobra);
                    eomhk.pqull<byte>(data);
                    fmgtc.davvd(data);

                    ujcqz pinned = (ujcqz)data;
                    try {
                        // Flag 1 requests cross-process protection, so the result is not tied to
                        // this process. The data is encrypted in place.
                        CryptProtectMemory(pinned.mjznl(), (uint)pinned.amwzw, 1u); // CRYPTPROTECTMEMORY_CROSS_PROCESS
                    }
                    finally {
                        // The pin is released even if the native call throws.
                        pinned.ebblf();
                    }

                    using var hashAlgorithm = new iwppz(HashingAlgorithmId.SHA256);
                    using var hash = hashAlgorithm.hurix();
                    lengthBuffer = wapbh.hlahf<byte>(System.Buffers.ArrayPool<byte>.Shared.Rent(4), 0, 4);

                    // The hash covers a 4-byte length followed by the protected block. For
                    // "Pageant" that is the length 16 followed by 16 bytes.
                    ogbeb.neekv(lengthBuffer.tidnl, 0, data.kbqup);

                    hash.giiha(lengthBuffer.tidnl, 0, lengthBuffer.kbqup);
                    hash.giiha(data.tidnl, data.skmin, data.kbqup);

                    return ytxsf.uqxqt(hash.uvauk());
                }
                finally {
                    if (!data.pznpf) {
                        // Both arrays are cleared on return so that the protected bytes do not
                        // linger in the pool.
                        ArrayPool<byte>.Shared.Return(data.tidnl, true);
                    }

                    if (!lengthBuffer.pznpf) {
                        // Return buffer to the pool
                        ArrayPool<byte>.Shared.Return(lengthBuffer.tidnl, true);
                    }
                }
            }

            /// <summary>
            /// Retrieves the name of the user associated with the current thread.
            /// </summary>
            /// <returns>On success, returns userName stripped by default by symbol'@'</returns>
            private static string GetCurrentUserName() {
                pnnzg<char> buffer = pnnzg<char>.vkecf;
                try {
                    uint length = 0;     // length of the username, value will be changed to actual length
                    // With a null buffer the call is expected to fail with ERROR_MORE_DATA (234)
                    // and report the needed length in characters. Any other error aborts.
                    GetUserNameExW(siyms.btdbx, null, ref length);  // first call gets the length of the buffer
                    int error = Marshal.GetLastWin32Error();
                    if (error != ijrxx) throw new tihtb($"Cannot connect to Pageant pipe. Method {nameof(GetUserNameExW)} failed with error: '{error:x8}'.");

                    // Rent may return a longer array than length.
                    buffer = (pnnzg<char>)ArrayPool<char>.Shared.Rent((int)length);

                    var result = GetUserNameExW(btdbx, buffer.tidnl, ref length);
                    error = Marshal.GetLastWin32Error();

                    if (result == 0) throw new tihtb($"Cannot connect to Pageant pipe. Method {nameof(GetUserNameExW)} failed with error: '{error:x8}'.");

                    // Only the part of the user principal name before the first '@' is used, so
                    // "user@domain" becomes "user".
                    int atIndex = Array.IndexOf(buffer.tidnl, '@');
                    var name = atIndex > -1 ? buffer.tsadw(0, atIndex) : buffer;
                    return new string(name.tidnl, name.skmin, name.kbqup);
                }
                finally {
                    if (!buffer.pznpf) {
                        ArrayPool<char>.Shared.Return(buffer.tidnl, true);
                    }
                }
            }

            static siyms()
            {
                pnnzg<byte> bytes = (pnnzg<byte>)System.Text.Encoding.ASCII.GetBytes("Pageant");
                fmgtc = bytes;
                // This rounds the text plus a terminating zero up to the 16-byte block size. For
                // "Pageant": (7 + 1) + 15 = 23, and 23 & -16 = 16.
                tobra = (fmgtc.kbqup + 1) + szwuv - 1 & -szwuv;
                // GetPipeName runs once on first use. ExecutionAndPublication lets only one thread
                // run it, and an exception it throws is cached and rethrown.
                uexth = new Lazy<string>(GetPipeName, LazyThreadSafetyMode.ExecutionAndPublication);
            }
        }
    }
}
