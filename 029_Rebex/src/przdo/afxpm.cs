/*
 * Describes a range of local ports and binds sockets to a port inside it. Only the shared default
 * instance teule has the range 0–0, which means no range: it binds to port 0 and lets the system
 * choose. NextPort walks the range in order. It steers away from the last 1024 ports handed out by
 * any instance, which are kept in a static ring buffer under one shared lock. FollowingPort steps
 * through the range one port at a time. BindInRange combines the two to try ports until a bind
 * succeeds; scvrr throws when none does, and pmenk reports the bound port.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace przdo {
    public class afxpm {
        private int lowestPort;
        private int highestPort;
        /// <summary>
        /// Cursor for the next port to offer. After a pick it may sit one past highestPort; the
        /// next NextPort call pulls it back to lowestPort.
        /// </summary>
        [NonSerialized] private int nextPort;
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Ring buffer of the last 1024 ports given out by any instance, and recentIndex is the
        /// slot to overwrite next. Unused slots hold 0. It is created lazily, together with random,
        /// under syncRoot.
        /// </summary>
        private static int[] recentPorts;
        private static int recentIndex;
        private static Random random;
        public static readonly afxpm teule = new afxpm();

        internal int hwkvw {
            get {
                return lowestPort;
            }
        }

        internal int fweqx {
            get {
                return highestPort;
            }
        }

        /// <summary>
        /// Returns 0 for the 0–0 range. Otherwise it starts at nextPort. When the range has more
        /// than one port and the candidate is in recentPorts, it draws a random port from the range
        /// instead, up to 32 times; the draw after the last check is used as is. Example: for
        /// 5000–5009, count is 10, so random.Next() % 10 adds 0–9 to 5000.
        /// </summary>
        private int NextPort() {
            if (lowestPort == 0 && highestPort == 0) {
                return 0;
            }

            lock (syncRoot) {
                if (recentPorts == null) {
                    random = new Random();
                    recentPorts = new int[1024];
                }
                if (nextPort > highestPort || nextPort < lowestPort) {
                    nextPort = lowestPort;
                }
                var port = nextPort;
                if (lowestPort != highestPort) {
                    var count = (highestPort + 1) - lowestPort;
                    for (var attempt = 0; attempt < 32; attempt++) {
                        if (Array.IndexOf(recentPorts, port) < 0) {
                            break;
                        }
                        port = lowestPort + (random.Next() % count);
                    }
                }
                // Advancing the cursor and recording the pick makes later calls, on this or any
                // other instance, avoid it.
                nextPort = port + 1;
                recentPorts[recentIndex] = port;
                recentIndex = (recentIndex + 1) % recentPorts.Length;
                return port;
            }
        }

        /// <summary>
        /// Gives the port after port, wrapping from highestPort to lowestPort (5009 → 5000 for
        /// 5000–5009). It records the result in recentPorts without checking whether it was used
        /// recently.
        /// </summary>
        private int FollowingPort(int port) {
            if (lowestPort == 0 && highestPort == 0) {
                return 0;
            }

            lock (syncRoot) {
                if (recentPorts == null) {
                    random = new Random();
                    recentPorts = new int[1024];
                }
                port = port == highestPort ? lowestPort : port + 1;
                recentPorts[recentIndex] = port;
                recentIndex = (recentIndex + 1) % recentPorts.Length;
                return port;
            }
        }

        internal void scvrr(Socket socket, IPAddress address) {
            if (BindInRange(socket, address) < 0) {
                throw new vmzeg(roihn.dtqqj(global::gp.he(7007), lowestPort, highestPort, address), vtntq.uhykl);
            }
        }

        /// <summary>
        /// A result of 0 means the socket was bound to port 0, so the system-assigned port is read
        /// back from LocalEndPoint. A result of -1 is returned as is.
        /// </summary>
        internal int pmenk(Socket socket, IPAddress address) {
            var port = BindInRange(socket, address);
            if (port != 0) {
                return port;
            }
            return ((IPEndPoint)socket.LocalEndPoint).Port;
        }

        /// <summary>
        /// Ranges of 2 to 32 ports are scanned in order from one NextPort pick, and each port is
        /// tried once; for 6000–6002 starting at 6001, it tries 6001, 6002, then 6000. Single-port
        /// ranges, the 0–0 range (count 1) and larger ranges make up to min(count, 128) separate
        /// NextPort picks instead. Returns the bound port, or -1 when every attempt fails.
        /// </summary>
        private int BindInRange(Socket socket, IPAddress address) {
            var count = (highestPort + 1) - lowestPort;
            if (count != 1 && count <= 32) {
                var port = NextPort();
                while (count-- > 0) {
                    if (TryBind(socket, address, port)) {
                        return port;
                    }
                    port = FollowingPort(port);
                }
                return -1;
            }

            count = Math.Min(count, 128);
            while (count-- > 0) {
                var port = NextPort();
                if (TryBind(socket, address, port)) {
                    return port;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns false only for codes 10013 and 10048 (the Winsock access-denied and
        /// address-in-use codes), so the caller can try another port. Any other socket error is
        /// wrapped in vmzeg together with the address and port.
        /// </summary>
        private static bool TryBind(Socket socket, IPAddress address, int port) {
            var endPoint = new IPEndPoint(address, port);
            try {
                socket.Bind(endPoint);
                return true;
            } catch (SocketException ex) {
                var errorCode = rbaxv.dwzzf(ex);
                if ((errorCode != 10013) && (errorCode != 10048)) {
                    throw new vmzeg(roihn.ozcij(global::gp.he(6380), address, port) + rbaxv.ldkae(ex), vtntq.uhykl, ex);
                }
                return false;
            }
        }

        private afxpm() {
            lowestPort = 0;
            highestPort = 0;
            nextPort = 0;
        }

        public afxpm(int port) : this(port, port) {
        }

        /// <summary>
        /// Both bounds must lie in 1–65535, and minPort must not exceed maxPort.
        /// </summary>
        public afxpm(int minPort, int maxPort) {
            if (minPort < 1 || minPort > 65535) {
                throw khwxb.sirmd(global::gp.he(6386), minPort, global::gp.he(31889));
            }
            if (maxPort < 1 || maxPort > 65535) {
                throw khwxb.sirmd(global::gp.he(6346), maxPort, global::gp.he(31889));
            }
            if (minPort > maxPort) {
                throw new ArgumentException(global::gp.he(6338), global::gp.he(6386));
            }
            lowestPort = minPort;
            highestPort = maxPort;
            nextPort = minPort;
        }

        public override string ToString() {
            // Only the default instance has lowestPort 0, because the public constructors reject
            // 0.
            if (lowestPort == 0) {
                return global::gp.he(6191);
            }
            if (lowestPort == highestPort) {
                return lowestPort.ToString(CultureInfo.InvariantCulture);
            }
            return roihn.ozcij(global::gp.he(6187), lowestPort, highestPort);
        }
    }
}
