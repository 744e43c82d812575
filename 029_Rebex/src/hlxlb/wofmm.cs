using System;
using System.Net.Sockets;
namespace hlxlb {
    /// <summary>
    /// Implements the SSH-AGENT protocol on Linux using SSH_AUTH_SOCK.
    /// </summary>
    internal struct wofmm : yjkrb, System.IDisposable {
        /// <summary>
        /// Instance of AF_UNIX.
        /// </summary>
        Socket socket;

        /// <summary>
        /// Name of the environment variable holding the agent socket path.
        /// </summary>
        public const string qleyi = "SSH_AUTH_SOCK";

        /// <summary>
        /// A message indicating that the agent socket cannot be located.
        /// </summary>
        public const string zcutn = @"Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";

        /// <summary>
        /// Connects to the SSH agent socket.
        /// </summary>
        public void qpaio(watiz p0, int p1) {
            string path = Environment.GetEnvironmentVariable(qleyi);
            // A missing or empty SSH_AUTH_SOCK fails before any socket is created.
            if (string.IsNullOrEmpty(path)) {
                throw new tihtb(zcutn);
            }

            var endPoint = new UnixDomainSocketEndPoint(path);

            // ProtocolType.IP (0) selects the default protocol for a Unix stream socket.
            socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);

            this.socket.Connect(endPoint);
        }
        /// <summary>
        /// Close the connection.
        /// </summary>
        public void vkljc() {
            var current = this.socket;
            // The field is cleared first, so a repeated close does nothing.
            this.socket = default;
            if (current != null) {
                // Shutting down the send side before Close tells the agent that no more data
                // follows.
                current.Shutdown(SocketShutdown.Send);
                current.Close();
            }
        }

        /// <summary>
        /// Send/write data to an output stream.
        /// </summary>
        public int niwtt(pnnzg<byte> p0) {
            return this.socket.Send(p0.tidnl, p0.skmin, p0.kbqup, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Reads data from the socket.
        /// </summary>
        public int kzypl(pnnzg<byte> p0) {
            // Receive returns 0 once the agent has closed its end. amjwe treats that as an empty
            // reply while it is still reading the length.
            return this.socket.Receive(p0.tidnl, p0.skmin, p0.kbqup, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose() {
            this.vkljc();
        }
    }
}
