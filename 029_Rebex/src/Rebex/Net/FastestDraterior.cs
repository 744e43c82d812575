using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using Rebex;

namespace Rebex.Net
{
    /// <summary>
    /// Provides functionality to connect to multiple IPEndPoints simultaneously and return the one that connects fastest.
    /// </summary>
    internal class FastestDraterior
    {
        /// <summary>
        /// Caps concurrent sockets per call; extra endpoints beyond the first ten are dropped, not
        /// tried later.
        /// </summary>
        private const int MAX_ENDPOINTS = 10;

        /// <summary>
        /// Connects to the provided list of IPEndPoints and returns the one that connects fastest.
        /// </summary>
        /// <param name="endpoints">List of IPEndPoints to connect to.</param>
        /// <param name="timeoutMilliseconds">Timeout in milliseconds for the connection attempt.</param>
        /// <returns>The IPEndPoint that connected fastest, or null if none connected within timeout.</returns>
        public IPEndPoint ConnectToFastest(List<IPEndPoint> endpoints, int timeoutMilliseconds)
        {
            if (endpoints == null || endpoints.Count == 0)
                return null;

            if (endpoints.Count > MAX_ENDPOINTS)
            {
                HPLogWriter.WriteLog("FastestDraterior", "ConnectToFastest", String.Format("Too many endpoints ({0}). Limiting to {1}", endpoints.Count, MAX_ENDPOINTS));
                endpoints = endpoints.GetRange(0, MAX_ENDPOINTS);
            }

            var sockets = new List<ConnectState>();
            var anyConnected = new ManualResetEvent(false);
            var lockObj = new object();
            IPEndPoint fastest = null;

            foreach (var endpoint in endpoints)
            {
                var socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                var state = new ConnectState { Socket = socket, Endpoint = endpoint };
                sockets.Add(state);

                HPLogWriter.WriteLog("FastestDraterior", "ConnectToFastest", "Trying to connect to " + endpoint.ToString());
                // The state object is passed as AsyncState so the callback reads its socket and
                // endpoint from it.
                socket.BeginConnect(endpoint, ar =>
                {
                    try
                    {
                        var s = ar.AsyncState as ConnectState;
                        if (s == null || s.Socket == null) return;
                        s.Socket.EndConnect(ar);
                        s.Connected = true;

                        // Several connects can finish together; the lock ensures only the first
                        // sets fastest and signals.
                        lock (lockObj)
                        {
                            if (fastest == null)
                            {
                                fastest = s.Endpoint;
                                anyConnected.Set();
                            }
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        // Socket already closed, this is expected in some cases
                        return;
                    }
                    catch (Exception ex)
                    {
                        HPLogWriter.WriteLog("FastestDraterior", "ConnectToFastest", "Connection error: " + ex.Message);
                    }
                }, state);
            }

            // Returns false on timeout; fastest may still be set by a late callback, so the result
            // is gated on this flag.
            bool connected = anyConnected.WaitOne(timeoutMilliseconds, false);

            // Close all sockets to clean up
            foreach (var state in sockets)
            {
                try
                {
                    if (state.Socket != null)
                        state.Socket.Close();
                }
                catch { }
            }

            return connected ? fastest : null;
        }

        private class ConnectState
        {
            public Socket Socket;
            public IPEndPoint Endpoint;
            public bool Connected = false;
        }
    }
}
