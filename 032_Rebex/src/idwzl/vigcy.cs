/*
 * Copies bytes both ways between a local socket and an SSH channel. Socket data arrives through a
 * chain of BeginReceive callbacks and is written to the channel. Channel data is pulled into
 * channelBuffer by DequeueSocketReceive and written with BeginSend. sendStart and sendEnd mark the
 * unsent span, and the sending flag, guarded by sync, lets only one send run at a time. Type-0
 * extended-data events wake the send side. Failures end in opvzk, which closes the socket, then
 * the channel.
 */
using System;

namespace idwzl
{
    class vigcy : vmwln
    {
        /// <summary>
        /// Limit on consecutive synchronously completed callbacks; past it the next send or receive
        /// is queued through vkrwi.zeoyy instead of being called directly, so the call stack stops
        /// growing.
        /// </summary>
        const int MaxNestedOperations = 100;

        /// <summary>
        /// Created once in the constructor and reused for every queued continuation.
        /// </summary>
        readonly System.Threading.WaitCallback receiveWorkItem;
        readonly System.Threading.WaitCallback sendWorkItem;
        int nestedReceives;
        int nestedSends;

        readonly int channelId;
        readonly Rebex.Net.Ssh ssh;
        readonly System.Net.Sockets.Socket socket;
        readonly Rebex.Net.SshChannel channel;
        readonly Rebex.Net.SshTunnel tunnel;

        readonly byte[] channelBuffer;
        readonly byte[] socketBuffer;
        readonly object sync;

        /// <summary>
        /// channelBuffer from sendStart up to sendEnd holds channel bytes not yet written to the
        /// socket; both are reset to 0 when that span is empty.
        /// </summary>
        int sendStart;
        int sendEnd;
        /// <summary>
        /// True while a dequeue pass runs or a socket send is in flight, so a second pass cannot
        /// start a concurrent BeginSend.
        /// </summary>
        bool sending;
        /// <summary>
        /// Set by an empty type-0 extended-data event or by vqvzi; a dequeue pass still calls
        /// Receive afterwards so the socket side can be shut down.
        /// </summary>
        bool channelClosed;

        public vigcy(Rebex.Net.Ssh ssh, System.Net.Sockets.Socket socket, Rebex.Net.SshChannel channel, Rebex.Net.SshTunnel tunnel)
        {
            channelId = channel.dnyvg;

            this.ssh = ssh;
            this.socket = socket;
            this.channel = channel;
            this.tunnel = tunnel;
            sync = new object();

            socketBuffer = new byte[1024 * 16];
            channelBuffer = new byte[1024 * 16];

            // These flags make the channel raise ExtendedDataReceived, which this class uses as
            // the wake-up signal for the channel-to-socket direction.
            channel.ExtendedDataMode =
                    Rebex.Net.SshChannelExtendedDataMode.RaiseEvent |
                    Rebex.Net.SshChannelExtendedDataMode.Buffer |
                    Rebex.Net.SshChannelExtendedDataMode.RemoveFromChannelWindow;
            channel.ExtendedDataReceived += Channel_ExtendedDataReceived;

            nestedReceives = 0;
            nestedSends = 0;

            sendWorkItem = Send_Callback;
            receiveWorkItem = Receive_Callback;

            // Starts the socket-to-channel direction; each completed receive issues the next one,
            // so only one receive is outstanding.
            socket.BeginReceive(
                socketBuffer,
                0,
                socketBuffer.Length,
                System.Net.Sockets.SocketFlags.None,
                Socket_ReceiveCallback,
                null
            );

            // Starts the channel-to-socket direction in case channel data is already available.
            DequeueSocketReceive();
        }

        void Channel_ExtendedDataReceived(object sender, Rebex.Net.SshExtendedDataReceivedEventArgs e)
        {
            // Only type code 0 is acted on; other types are ignored.
            if (e.TypeCode != 0)
            {
                return;
            }
            try
            {
                lock (sync)
                {
                    // A zero-length event is treated as the end of the channel: channelClosed is
                    // set, and ssh.hkqhg is called with this instance if the state is already
                    // Closed.
                    if (e.Length == 0)
                    {
                        ssh.impcu(Rebex.LogLevel.Debug, "SSH", "Tunnel's SSH channel has been closed.");
                        if (channel.State == Rebex.Net.SshChannelState.Closed)
                        {
                            ssh.hkqhg(this, null);
                        }
                        channelClosed = true;
                    }
                }
                // Runs outside the lock, after any close flag is set, so the dequeue pass sees
                // channelClosed and can shut the socket down.
                DequeueSocketReceive();
            }
            catch (Exception ex)
            {
                try
                {
                    try
                    {
                        if (!IsExpectedException(ex))
                        {
                            ProcessReportError(buqhy.hzwmp("Error while proxying data - channel ID: {0}.", qpkpl), ex);
                        }
                    }
                    catch (Exception exc)
                    {
                        ssh.uxehy(Rebex.LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedChannelData-Exception handler-ProcessReportError exception: {0}", exc);
                    }
                    // The tunnel is closed on any failure here, even an expected one that was not
                    // reported.
                    opvzk();
                }
                catch (Exception closeEx)
                {
                    ProcessReportError("Error while closing tunnel.", closeEx);
                }
            }
        }

        void DequeueSocketReceive()
        {
            try
            {
                int n1;
                int n2;
                bool b;
                bool receive;
                lock (sync)
                {
                    // If a pass or a socket send is already active, this call returns; the active
                    // one picks up new data when its send completes.
                    if (sending) { return; }
                    sending = true;

                    // Receive is still called on a closed channel; a read of 0 bytes leaves n2
                    // equal to n1, which leads to the socket shutdown below.
                    receive = channel.Available > 0 || channelClosed;
                    if (receive || sendStart < sendEnd)
                    {
                        // Resetting an empty span gives Receive the whole buffer. Example: start
                        // and end both 16384 become 0, so up to 16384 bytes can be read.
                        if (sendStart == sendEnd)
                        {
                            sendStart = sendEnd = 0;
                        }
                        n1 = sendStart;
                        n2 = sendEnd;
                    }
                    else
                    {
                        sending = false;
                        return;
                    }
                }

                // Receive runs outside the lock and appends after the unsent span. Example: with
                // n1 = 100 and n2 = 300, receiving 50 bytes makes n2 = 350, and 250 bytes are sent
                // from offset 100.
                if (receive)
                    n2 += channel.Receive(channelBuffer, n2, channelBuffer.Length - n2);

                // There are three outcomes. A disconnected socket stops the pass. Pending bytes
                // are sent. No bytes pending after the receive shuts down and closes the socket.
                if (!socket.Connected)
                    b = false;
                else if (n2 > n1)
                    b = true;
                else
                {
                    socket.Shutdown(System.Net.Sockets.SocketShutdown.Send);
                    socket.Close();
                    b = false;
                }

                // sending stays true across BeginSend, so no other pass starts until
                // Socket_SendCallback clears it.
                lock (sync)
                {
                    sendStart = n1;
                    sendEnd = n2;
                    sending = b;
                }
                if (b)
                {
                    socket.BeginSend(channelBuffer, n1, n2 - n1, System.Net.Sockets.SocketFlags.None, Socket_SendCallback, null);
                }
            }
            catch (Exception ex)
            {
                // Failures in this pass are logged but not reported to the tunnel; sending is
                // cleared before closing so it does not stay set.
                ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while proxying data from channel to socket: {0}", ex);
                lock (sync)
                {
                    sending = false;
                }
                opvzk();
            }
        }

        void Socket_SendCallback(IAsyncResult ar)
        {
            try
            {
                bool b;
                lock (sync)
                {
                    // A synchronous completion means this callback runs inside the BeginSend call;
                    // an asynchronous one resets the count.
                    if (ar.CompletedSynchronously)
                    {
                        nestedSends++;
                    }
                    else
                    {
                        nestedSends = 0;
                    }
                    b = nestedSends > MaxNestedOperations;
                    if (b)
                    {
                        nestedSends = 0;
                    }
                }

                if (socket.Connected)
                {
                    // Advances past the bytes the socket actually took; after a partial send the
                    // rest goes out on the next dequeue pass.
                    sendStart += socket.EndSend(ar);
                }

                lock (sync)
                {
                    sending = false;
                }

                if (!socket.Connected)
                {
                    return;
                }
                // Normally loops straight back into DequeueSocketReceive; after more than 100
                // consecutive synchronous completions, the pass is queued as Send_Callback
                // instead.
                if (!b)
                {
                    DequeueSocketReceive();
                }
                else
                {
                    ssh.impcu(Rebex.LogLevel.Debug, "SSH", "Max limit of nested send operations has been reached. The next send operation will be posted to the ThreadPool.");
                    if (!vkrwi.zeoyy(sendWorkItem, null))
                    {
                        throw new Rebex.Net.SshException("SshTunnelChannel-SentChannelData-SendCallback-QueueWorkItem failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    if (!IsExpectedException(ex))
                    {
                        ProcessReportError(buqhy.hzwmp("Error while proxying data - channel ID: {0}.", qpkpl), ex);
                    }
                }
                catch (Exception exc)
                {
                    ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while reporting exception: {0}", exc);
                }
                opvzk();

                lock (sync)
                {
                    sending = false;
                }
            }
        }

        void Socket_ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                int read;
                try
                {
                    if (ar.CompletedSynchronously)
                    {
                        nestedReceives++;
                    }
                    else
                    {
                        nestedReceives = 0;
                    }
                    // A disconnected or already disposed socket is handled like the end of the
                    // stream.
                    if (!socket.Connected)
                    {
                        read = 0;
                    }
                    else
                    {
                        read = socket.EndReceive(ar);
                    }
                }
                catch (System.ObjectDisposedException)
                {
                    read = 0;
                }

                // Zero bytes means the local peer finished: the channel is shut down and the
                // socket closed, and no error is reported.
                if (read == 0)
                {
                    ssh.impcu(Rebex.LogLevel.Debug, "SSH", "Socket receive operation on tunnel returned 0 bytes.");
                    channel.Shutdown();
                    xxqgy();
                    return;
                }

                int offset = 0;
                // channel.Send may take fewer bytes than offered, so the loop sends the remainder.
                // Example: with read = 1000, a first Send taking 600 leaves offset 600 and read
                // 400 for the next Send.
                while (read > 0)
                {
                    // Checked on each pass so data is not pushed into a channel that closed
                    // meanwhile; in that case the tunnel is closed.
                    if (!IsChannelOpen)
                    {
                        opvzk();
                        return;
                    }
                    int count = channel.Send(socketBuffer, offset, read);
                    offset += count;
                    read -= count;
                }

                try
                {
                    if (socket.Connected)
                    {
                        // Reissues the receive directly until the count reaches 100, then resets
                        // it and queues Receive_Callback, which starts a fresh BeginReceive.
                        if (nestedReceives < MaxNestedOperations)
                        {
                            socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, System.Net.Sockets.SocketFlags.None, Socket_ReceiveCallback, null);
                        }
                        else
                        {
                            ssh.impcu(Rebex.LogLevel.Debug, "SSH", "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");
                            nestedReceives = 0;

                            if (!vkrwi.zeoyy(receiveWorkItem, null))
                            {
                                throw new Rebex.Net.SshException("SshTunnelChannel-ReceivedSocketData-ReceiveCallback-QueueWorkItem failed.");
                            }
                        }
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while receiving tunnel data from socket: {0}", ex);
                }
                // Reached when the socket is no longer connected or the next receive could not be
                // started.
                opvzk();
            }
            catch (Exception ex)
            {
                try
                {
                    if (!IsExpectedException(ex))
                    {
                        ProcessReportError(buqhy.hzwmp("Error while proxying data - channel ID: {0}.", qpkpl), ex);
                    }
                }
                catch (Exception ex2)
                {
                    ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while reporting exception: {0}", ex2);
                }
                opvzk();
            }
        }

        bool IsChannelOpen
        {
            get
            {
                // All three must hold: not marked closed here, channel state Open, and ssh.dfcxk
                // true.
                return !channelClosed &&
                       channel.State == Rebex.Net.SshChannelState.Open &&
                       ssh.dfcxk;
            }
        }

        bool IsExpectedException(Exception ex)
        {
            // Expected failures are not reported to the tunnel: an SshException once the channel
            // is no longer open, any ObjectDisposedException, and a SocketException with error
            // code 10053.
            bool b = (ex is Rebex.Net.SshException && !IsChannelOpen) || ex is System.ObjectDisposedException;
            if (!b)
            {
                var scEx = ex as System.Net.Sockets.SocketException;
                if (scEx != null && scEx.ErrorCode == 10053)
                {
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// Closes only the socket; errors are logged and swallowed so that opvzk still goes on to
        /// close the channel.
        /// </summary>
        public void xxqgy()
        {
            try
            {
                socket.Close();
            }
            catch (Exception ex)
            {
                ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while closing tunnel's socket: {0}", ex);
            }
        }

        /// <summary>
        /// Sends EOF, then shuts the channel down; an EOF failure does not prevent the shutdown,
        /// and channelClosed is set even if both steps fail.
        /// </summary>
        public void vqvzi()
        {
            try
            {
                ssh.impcu(Rebex.LogLevel.Debug, "SSH", "Closing tunnel's SSH channel.");
                try
                {
                    channel.SendEof();
                }
                catch (Exception ex)
                {
                    ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while sending EOF: {0}", ex);
                }
                channel.Shutdown();
            }
            catch (Exception ex)
            {
                ssh.uxehy(Rebex.LogLevel.Error, "SSH", "Error while closing tunnel's SSH channel: {0}", ex);
            }
            finally
            {
                channelClosed = true;
            }
        }

        /// <summary>
        /// Closes the socket first, then the channel; each step catches its own errors, so a socket
        /// failure does not stop the channel from closing.
        /// </summary>
        public void opvzk()
        {
            xxqgy();
            vqvzi();
        }

        public int qpkpl
        {
            get { return channelId; }
        }

        void ProcessReportError(string explanation, Exception ex)
        {
            ssh.uxehy(Rebex.LogLevel.Error, "SSH", "{0}: {1}", explanation, ex);
            // Besides logging, the error is passed to the owning tunnel.
            tunnel.hddmd(ex);
        }

        /// <summary>
        /// Run by vkrwi.zeoyy after too many synchronous sends; it starts the next dequeue pass.
        /// </summary>
        void Send_Callback(object context)
        {
            DequeueSocketReceive();
        }

        /// <summary>
        /// Queued receive continuation; if the receive cannot be started, the tunnel is closed.
        /// </summary>
        void Receive_Callback(object context)
        {
            try
            {
                socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, System.Net.Sockets.SocketFlags.None, Socket_ReceiveCallback, null);
            }
            catch (Exception ex)
            {
                ssh.uxehy(Rebex.LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedSocketData-ReceiveCallback: {0}", ex);
                opvzk();
                ssh.impcu(Rebex.LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedSocketData-ReceiveCallback: After Close");
            }
        }
    }
}
