namespace przdo {
    using System;
    using System.Buffers;
    using System.Diagnostics;
    using System.Globalization;
    using Rebex;
    using System.IO;
    using System.IO.MemoryMappedFiles;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    /// <summary>
    /// MSYS2/Cygwin SSH auth socket.
    /// </summary>
    /// <remarks>
    /// The sockets in Cygwin and MSYS2 are special files with UNIX sockets emulated.
    /// </remarks>
    internal struct weakb : nyshy, IDisposable {
        /// <summary>Message of <see cref="System.Exception"/> thrown when system socket is not found.</summary>
        private const string MissingSocketMessage = @"Unable to locate SSH authentication agent. The MSYS2 'SSH_AUTH_SOCK' environment variable must contain a valid value.";
        
        /// <summary>Name of 'shell' environment variable.</summary>
        private const string ShellVariableName = @"SHELL";
        
        /// <summary>Message of <see cref="System.Exception"/> thrown if the socket file does not exist or is unreadable.</summary>
        private const string SocketFileMissingMessage = @"The MSYS2 socket file {0} does not exist.";
        
        /// <summary>Message of <see cref="System.Exception"/> thrown if the socket is closed too early.</summary>
        private const string SocketClosedMessage = @"The MSYS2 socket was closed.";
        
        /// <summary>Message of <see cref="System.Exception"/> thrown if 'shell' environment variable is missing.</summary>
        private const string MissingShellMessage = @"Unable to locate MSYS2 shell. The 'SHELL' environment variable is not set.";
        
        /// <summary>Message of <see cref="System.Exception"/> thrown if the shell command returns no output.</summary>
        private const string EmptyIdResponseMessage = @"Shell 'id' command returns empty response.";
        
        /// <summary>Message of <see cref="System.Exception"/> thrown if the shell command's output cannot be parsed.</summary>
        private const string UnparsableIdResponseMessage = @"Unable to parse uid value from 'id' command output.";
        
        /// <summary>
        /// A <see cref="System.Text.RegularExpressions.Regex"/> to extract the port and key from sock file.
        /// </summary>
        private static readonly global::System.Text.RegularExpressions.Regex socketFilePattern = new global::System.Text.RegularExpressions.Regex(global::gp.he(4727), global::System.Text.RegularExpressions.RegexOptions.Compiled | global::System.Text.RegularExpressions.RegexOptions.Singleline | global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);

        /// <summary>Socket to communicate with the authentication agent.</summary>
        private global::System.Net.Sockets.Socket socket;

        /// <summary>Connects to the authentication agent through the emulated socket.</summary>
        /// <param name="options">The ssh options.</param>
        /// <param name="length">Not used.</param>
        public void vffde(zbesc options, int length) {
            // All four buffers start empty so the finally block returns only the ones that were
            // actually rented, even when an earlier step throws.
            ArrayView<byte> cookie = ArrayView<byte>.Empty;
            ArrayView<byte> key = ArrayView<byte>.Empty;
            ArrayView<byte> keyReply = ArrayView<byte>.Empty;
            ArrayView<byte> cookieReply = ArrayView<byte>.Empty;
            try {
                // Reading the socket file comes first, so a missing or malformed file fails before
                // any socket is opened.
                global::System.Text.RegularExpressions.Match match = ReadSocketFile();
                int port = int.Parse(match.Groups[global::gp.he(7590)].Value, global::System.Globalization.CultureInfo.InvariantCulture);
                key = PackKey(match.Groups[global::gp.he(7609)].Value.Split('-', global::System.StringSplitOptions.None));
                cookie = CreateCookie();
                // The emulated socket is a TCP connection to the loopback port named in the socket
                // file, not a real Unix socket.
                socket = new global::System.Net.Sockets.Socket(global::System.Net.Sockets.AddressFamily.InterNetwork, global::System.Net.Sockets.SocketType.Stream, global::System.Net.Sockets.ProtocolType.Tcp);
                socket.Connect(global::System.Net.IPAddress.Loopback, port);
                // The 16-byte key is sent first; the peer answers with 16 bytes that must be fully
                // read before the cookie is sent.
                socket.Send(key.Array, key.Offset, key.Count, global::System.Net.Sockets.SocketFlags.None);
                // The rented array may be longer than 16, so only the first 16 bytes are used as
                // the reply window.
                keyReply = ArrayViewArrayExtensions.Slice<byte>(global::System.Buffers.ArrayPool<byte>.Shared.Rent(16), 0, 16);
                ReceiveAll(keyReply, socket);
                // The 12-byte cookie holds the process id, user id and process id again; the peer
                // answers with 12 bytes.
                socket.Send(cookie.Array, cookie.Offset, cookie.Length, global::System.Net.Sockets.SocketFlags.None);
                cookieReply = ArrayViewArrayExtensions.Slice<byte>(global::System.Buffers.ArrayPool<byte>.Shared.Rent(12), 0, 12);
                ReceiveAll(cookieReply, socket);
            } finally {
                // Rented arrays are returned with clearing so key and cookie bytes do not stay in
                // the shared pool.
                if (!cookie.IsEmpty) {
                    global::System.Buffers.ArrayPool<byte>.Shared.Return(cookie.Array, true);
                }
                if (!key.IsEmpty) {
                    global::System.Buffers.ArrayPool<byte>.Shared.Return(key.Array, true);
                }
                if (!keyReply.IsEmpty) {
                    global::System.Buffers.ArrayPool<byte>.Shared.Return(keyReply.Array, true);
                }
                if (!cookieReply.IsEmpty) {
                    global::System.Buffers.ArrayPool<byte>.Shared.Return(cookieReply.Array, true);
                }
            }
        }

        /// <summary>Closes SSH authentication agent.</summary>
        public void gifuw() {
            // The field is cleared before disposing, so a second call or a later Dispose does
            // nothing.
            global::System.Net.Sockets.Socket current = this.socket;
            this.socket = null;
            if (current != null) {
                current.Dispose();
            }
        }

        /// <inheritdoc/>
        public void Dispose() {
            this.gifuw();
        }

        /// <inheritdoc/>
        public int kruog(ArrayView<byte> buffer) {
            // Send may write fewer bytes than asked for; callers must check the returned count.
            return this.socket.Send(buffer.Array, buffer.Offset, buffer.Length, global::System.Net.Sockets.SocketFlags.None);
        }

        /// <inheritdoc/>
        public int nsdkx(ArrayView<byte> buffer) {
            return this.socket.Receive(buffer.Array, buffer.Offset, buffer.Length, global::System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>Fills the provided <paramref name="buffer"/> with data read from the specified <paramref name="socket"/>.</summary>
        /// <param name="buffer">A <see cref="System.Byte"/> array to store data in.</param>
        /// <param name="socket">A <see cref="System.Net.Sockets.Socket"/> to read from.</param>
        /// <exception cref="System.Exception">Closed socket detected.</exception>
        private static void ReceiveAll(ArrayView<byte> buffer, global::System.Net.Sockets.Socket socket) {
            // Loops until the whole window is filled, because one Receive may return only part of
            // the data.
            while (!buffer.IsEmpty) {
                int received = socket.Receive(buffer.Array, buffer.Offset, buffer.Length, global::System.Net.Sockets.SocketFlags.None);
                // A zero-byte read means the peer closed the connection before sending everything,
                // so the handshake cannot finish.
                if (received == 0) {
                    throw new mijkt(global::gp.he(7564));
                }
                // Moves the window past the bytes just read so the next Receive fills the rest.
                buffer = buffer.Skip(received);
            }
        }

        /// <summary><para>Runs the <c>id</c> command on MSYS2 shell, parses and returns the number obtained from standard output of the command.</para></summary>
        /// <returns>The result.</returns>
        /// <exception cref="System.Exception"><c>SHELL</c> environment variable is not defined, the command returned no response or the response cannot be parsed.</exception>
        private static int GetUserId() {
            string shell = global::System.Environment.GetEnvironmentVariable(global::gp.he(7569));
            if (string.IsNullOrEmpty(shell)) {
                // With no SHELL variable, a fixed uid of 111 is used while the kiada.fvaui switch
                // is on; otherwise this is an error.
                if (kiada.fvaui) {
                    return 111;
                }
                throw new mijkt(global::gp.he(7663));
            }
            global::System.Diagnostics.Process process = global::System.Diagnostics.Process.Start(new global::System.Diagnostics.ProcessStartInfo() {FileName = shell, Arguments = global::gp.he(7458), RedirectStandardOutput = true, UseShellExecute = false, WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Hidden});
            // Waits for the shell to exit before reading its output, so the whole output is read
            // at once.
            process.WaitForExit();
            return ParseUserId(process.StandardOutput.ReadToEnd());
        }

        /// <summary>Attempts to parse a number from the specified value.</summary>
        /// <param name="value">The value.</param>
        /// <returns>The result.</returns>
        /// <exception cref="System.Exception">The value is empty or cannot be parsed.</exception>
        private static int ParseUserId(global::System.ReadOnlySpan<char> value) {
            if (value.IsEmpty) {
                throw new mijkt(global::gp.he(7480));
            }
            // The uid is the text between the start marker and the end marker; either one missing
            // is a parse error.
            int start = global::System.MemoryExtensions.IndexOf(value, global::gp.he(7443), global::System.StringComparison.OrdinalIgnoreCase);
            if (start < 0) {
                throw new mijkt(global::gp.he(7528));
            }
            // The end marker is searched from the start marker onward, so an earlier match of the
            // end marker is ignored.
            int end = global::System.MemoryExtensions.IndexOf(value.Slice(start, value.Length - start), global::gp.he(7508), global::System.StringComparison.OrdinalIgnoreCase);
            if (end < 0) {
                throw new mijkt(global::gp.he(7528));
            }
            // The end index is relative to the slice that begins at the start marker, while start
            // now points past the marker in the full string.
            start += global::gp.he(7443).Length;
            int length = end - start;
            int result;
            // Non-numeric text between the markers is rejected rather than being read as zero.
            if (!int.TryParse(value.Slice(start, length), out result)) {
                throw new mijkt(global::gp.he(7528));
            }
            return result;
        }

        /// <summary><para>Loads value from SSH_AUTH_SOCK environment variable, verifies that it is not empty and matches content of the socket file.</para></summary>
        /// <returns>The match of the socket file content.</returns>
        /// <exception cref="System.Exception">File is missing or the content is unreadable.</exception>
        private static global::System.Text.RegularExpressions.Match ReadSocketFile() {
            string path = global::System.Environment.GetEnvironmentVariable(global::gp.he(7510));
            if (string.IsNullOrEmpty(path)) {
                throw new mijkt(global::gp.he(4772));
            }
            // Checked separately so a wrong path gives its own message naming the file.
            if (!global::System.IO.File.Exists(path)) {
                throw new mijkt(roihn.ihwnc(global::gp.he(4818), path));
            }
            string content = global::System.IO.File.ReadAllText(path, qhzro.cnqpz);
            global::System.Text.RegularExpressions.Match match = socketFilePattern.Match(content);
            // Content that does not match the pattern has no port or key groups, so it is rejected
            // here.
            if (!match.Success) {
                throw new mijkt(roihn.ihwnc(global::gp.he(4612), path));
            }
            return match;
        }

        /// <summary>Generates cookie to pass in connection initialization.</summary>
        /// <returns>The generated cookie.</returns>
        private static ArrayView<byte> CreateCookie() {
            int processId = global::System.Environment.ProcessId;
            int userId = GetUserId();
            // Only the first 12 bytes of the rented array make up the cookie.
            byte[] buffer = global::System.Buffers.ArrayPool<byte>.Shared.Rent(12);
            mzwzo.yqibr(buffer, 0, processId);
            mzwzo.yqibr(buffer, 4, userId);
            mzwzo.yqibr(buffer, 8, processId);
            return ArrayViewArrayExtensions.Slice<byte>(buffer, 0, 12);
        }

        /// <summary>Packs the key parts into a memory block.</summary>
        /// <param name="parts">The key parts.</param>
        /// <returns>The result, the exact length is <c>16</c> bytes.</returns>
        private static ArrayView<byte> PackKey(string[] parts) {
            ArrayView<byte> key = ArrayViewArrayExtensions.Slice<byte>(global::System.Buffers.ArrayPool<byte>.Shared.Rent(16), 0, 16);
            ykzty.vlbir(parts, key);
            // The rented array may be longer; the result is cut to exactly 16 bytes.
            return key.Slice(0, 16);
        }
    }

    /// <summary>SSH authentication agent reached through a Unix domain socket.</summary>
    internal struct xsevy : nyshy, IDisposable {
        /// <summary>Name of environment variable with path to socket file.</summary>
        public const string bzibs = "SSH_AUTH_SOCK";

        /// <summary>Message of <see cref="System.Exception"/> thrown when the socket file path is empty.</summary>
        public const string tndqi = "Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";

        /// <summary>Socket to communicate with the authentication agent.</summary>
        private global::System.Net.Sockets.Socket socket;

        /// <summary>Connects to the SSH authentication agent.</summary>
        /// <param name="options">Options.</param>
        /// <param name="length">Not used.</param>
        public void vffde(zbesc options, int length) {
            // Get the socket path.
            string path = global::System.Environment.GetEnvironmentVariable(global::gp.he(7510));
            // An empty or unset SSH_AUTH_SOCK means there is no agent to connect to.
            if (string.IsNullOrEmpty(path)) {
                throw new mijkt(global::gp.he(5093));
            }

            // Create the endpoint address.
            global::System.Net.Sockets.UnixDomainSocketEndPoint endPoint = new global::System.Net.Sockets.UnixDomainSocketEndPoint(path);

            // Create the socket.
            this.socket = new global::System.Net.Sockets.Socket(global::System.Net.Sockets.AddressFamily.Unix, global::System.Net.Sockets.SocketType.Stream, global::System.Net.Sockets.ProtocolType.IP);

            // Connect to the agent.
            this.socket.Connect(endPoint);
        }

        /// <summary>Closes SSH authentication agent.</summary>
        public void gifuw() {
            global::System.Net.Sockets.Socket current = this.socket;
            this.socket = null;
            if (current != null) {
                // Shutting down the send side first tells the agent no more requests will come
                // before the socket is closed.
                current.Shutdown(global::System.Net.Sockets.SocketShutdown.Send);
                current.Close();
            }
        }

        /// <inheritdoc/>
        public int kruog(ArrayView<byte> buffer) {
            return this.socket.Send(buffer.Array, buffer.Offset, buffer.Count, global::System.Net.Sockets.SocketFlags.None);
        }

        /// <inheritdoc/>
        public int nsdkx(ArrayView<byte> buffer) {
            return this.socket.Receive(buffer.Array, buffer.Offset, buffer.Count, global::System.Net.Sockets.SocketFlags.None);
        }

        /// <inheritdoc/>
        public void Dispose() {
            this.gifuw();
        }
    }

    /// <summary>Pageant SSH authentication agent reached through <c>WM_COPYDATA</c> and a memory mapped file.</summary>
    internal struct ayuge : nyshy, IDisposable {
        /// <summary>Message of <see cref="System.Exception"/> thrown when the Pageant window is not found.</summary>
        private const string WindowNotFoundMessage = "Unable to find Pageant window.";

        /// <summary><see cref="string.Format(string, object)"/> format of the memory mapped file name.</summary>
        private const string MappingNameFormat = @"PageantRequest{0:x8}";

        /// <summary>Message of <see cref="System.Exception"/> is thrown when sending request to Pageant has failed.</summary>
        private const string SendFailedMessage = @"Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";

        /// <summary>Memory mapped file.</summary>
        private global::System.IO.MemoryMappedFiles.MemoryMappedFile mappedFile;

        /// <summary>Name of the memory mapped file.</summary>
        private string mappingName;

        /// <summary>Pointer to the ANSI copy of the memory mapped file name sent to Pageant.</summary>
        private nint mappingNamePointer;

        /// <summary><see cref="mappedFile"/>'s view stream.</summary>
        private global::System.IO.MemoryMappedFiles.MemoryMappedViewStream viewStream;

        /// <summary>Pageant window handle.</summary>
        private nint windowHandle;

        /// <summary>Pointer to memory which is allocated for sending <c>WM_COPYDATA</c> to Pageant.</summary>
        private nint copyDataPointer;

        public void Dispose() {
            this.gifuw();
        }

        /// <summary>Creates memory mapped file for data to be sent in <c>WM_COPYDATA</c> to Pageant.</summary>
        /// <param name="options">Options.</param>
        /// <param name="length">Not used.</param>
        /// <exception cref="System.Exception">Unable to find Pageant window.</exception>
        public void vffde(zbesc options, int length) {
            // Initialize pageant window handle.
            this.windowHandle = NativeMethods.FindWindowW(global::gp.he(4891), global::gp.he(4891));
            // FindWindowW gives zero when no Pageant window exists.
            if (this.windowHandle == global::System.IntPtr.Zero) {
                throw new mijkt(global::gp.he(4883));
            }
            uint threadId = NativeMethods.GetCurrentThreadId();

            // Initialize memory mapped file name for this transaction.
            this.mappingName = roihn.ihwnc(global::gp.he(4978), threadId);

            // Initialize memory mapped file.
            this.mappedFile = global::System.IO.MemoryMappedFiles.MemoryMappedFile.CreateNew(this.mappingName, 256 * 1024, global::System.IO.MemoryMappedFiles.MemoryMappedFileAccess.ReadWrite);
        }

        /// <summary>Disposes all resources.</summary>
        public void gifuw() {
            // Each pointer and stream is reset after release, so calling this twice frees nothing
            // twice.
            if (this.mappingNamePointer != global::System.IntPtr.Zero) {
                global::System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocAnsi(this.mappingNamePointer);
                this.mappingNamePointer = global::System.IntPtr.Zero;
            }
            if (this.copyDataPointer != global::System.IntPtr.Zero) {
                global::System.Runtime.InteropServices.Marshal.FreeHGlobal(this.copyDataPointer);
                this.copyDataPointer = global::System.IntPtr.Zero;
            }
            if (this.viewStream != null) {
                this.viewStream.Dispose();
                this.viewStream = null;
            }
            if (this.mappedFile != null) {
                this.mappedFile.Dispose();
                this.mappedFile = null;
            }
        }

        /// <summary>Communicates with Pageant and passes bytes over to it.</summary>
        /// <param name="buffer">Data to send.</param>
        /// <exception cref="System.Exception">Sending data to Pageant failed.</exception>
        public int kruog(ArrayView<byte> buffer) {
            NativeMethods.COPYDATASTRUCT_PTRAN copyData = default(NativeMethods.COPYDATASTRUCT_PTRAN);
            // Pageant gets the mapping name as an ANSI string; the copied length counts the
            // terminating zero.
            if (this.mappingNamePointer != global::System.IntPtr.Zero) {
                global::System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocAnsi(this.mappingNamePointer);
                this.mappingNamePointer = global::System.IntPtr.Zero;
            }
            this.mappingNamePointer = global::System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(this.mappingName);
            copyData.dwData = new global::System.UIntPtr(0x804e50ba);
            copyData.lpData = this.mappingNamePointer;
            copyData.cbData = this.mappingName.Length + 1;

            // Write the input message for Pageant.
            if (this.copyDataPointer != global::System.IntPtr.Zero) {
                global::System.Runtime.InteropServices.Marshal.FreeHGlobal(this.copyDataPointer);
                this.copyDataPointer = global::System.IntPtr.Zero;
            }
            this.copyDataPointer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(NativeMethods.COPYDATASTRUCT_SIZE);
            global::System.Runtime.InteropServices.Marshal.StructureToPtr(copyData, this.copyDataPointer, false);
            // The request is written at offset 0 and the position is reset, so the reply is read
            // back from the same start.
            if (this.viewStream != null) {
                this.viewStream.Dispose();
                this.viewStream = null;
            }
            this.viewStream = this.mappedFile.CreateViewStream(0, 256 * 1024);
            this.viewStream.Write(buffer.Array, buffer.Offset, buffer.Count);
            this.viewStream.Position = 0;

            // Pageant is ready.
            nint result = NativeMethods.SendMessageW(this.windowHandle, 0x004a, global::System.IntPtr.Zero, this.copyDataPointer);
            // A result of zero or less means Pageant did not accept the request.
            if (result.ToInt64() <= 0L) {
                throw new mijkt(global::gp.he(4959));
            }

            // Return number of bytes that were sent.
            return buffer.Count;
        }

        /// <summary>Reads bytes of the agent's response into the buffer.</summary>
        /// <param name="buffer">Data buffer.</param>
        public int nsdkx(ArrayView<byte> buffer) {
            // Read the response from shared memory.
            return this.viewStream.Read(buffer.Array, buffer.Offset, buffer.Count);
        }
    }
}
