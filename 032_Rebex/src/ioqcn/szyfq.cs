/*
 * Pumps data both ways between a local Socket and an SshChannel. Socket data is read by a chain of
 * BeginReceive callbacks, and each block is written into the channel. Channel events arrive
 * through ExtendedDataReceived; the pending channel data is staged in channelBuffer and written to
 * the socket with BeginSend. Only one send runs at a time, guarded by syncRoot and the sending
 * flag. End of data on one side is passed to the other: a zero-length socket read shuts the
 * channel down, and channel EOF shuts the socket down once the buffered data is flushed. When
 * callbacks keep completing synchronously, the next step is handed to nqgky.kyymi after
 * MaxNestedOperations steps instead of recursing further.
 */
using System;
using Rebex;
using Rebex.Net;
using System.Threading;
using System.Net.Sockets;

namespace ioqcn
{
    internal class szyfq : lmvly
    {
        private readonly int id;
        private readonly Ssh ssh;
        private readonly Socket socket;
        private readonly SshChannel channel;
        private readonly SshTunnel tunnel;
        private readonly byte[] socketBuffer, channelBuffer;
        private readonly object syncRoot;
        /// <summary>
        /// channelBuffer from sentOffset up to bufferedLength holds channel data not yet written to
        /// the socket; both counters return to 0 once they meet.
        /// </summary>
        private int sentOffset, bufferedLength;
        /// <summary>
        /// sending is true while a BeginSend is outstanding; channelEof is set once a zero-length
        /// TypeCode 0 event arrives.
        /// </summary>
        private bool sending, channelEof;
        private static int lastId;
        private int nestedReceives; // number of nested receive operations so far
        private int nestedSends; // number of nested send operations so far
        private const int MaxNestedOperations = 100; // maximum allowed nested send and receive operations
        private WaitCallback receiveCallback;
        private WaitCallback sendCallback;

        /// <summary>
        /// The Interlocked increment gives each caller a distinct id even across threads; wnejz
        /// draws from the same counter, and the first caller gets 1.
        /// </summary>
        public static int xbmnc()
        {
            return Interlocked.Increment(ref lastId);
        }

        public szyfq(Ssh ssh, Socket socket, SshChannel channel, SshTunnel tunnel)
        {
            id = xbmnc();
            this.ssh = ssh;
            this.socket = socket;
            this.channel = channel;
            this.tunnel = tunnel;
            syncRoot = new object();
            // Both buffers hold 16384 bytes (0x4000), so one socket receive or one channel read
            // moves at most that much.
            channelBuffer = new byte[0x4000];
            socketBuffer = new byte[0x4000];
            this.channel.ExtendedDataMode = (SshChannelExtendedDataMode) 42;
            this.channel.ExtendedDataReceived += OnExtendedDataReceived;
            nestedReceives = 0;
            nestedSends = 0;
            // Starts the socket-to-channel loop, then flushes any channel data already available
            // under syncRoot, the same lock every other SendToSocket caller holds.
            this.socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, OnSocketReceiveCompleted, null);
            lock (syncRoot)
            {
                SendToSocket();
            }
        }

        public int lhjzz => id;

        private void LogError(string message, Exception error)
        {
            ssh.pcamg(LogLevel.Error, "SSH", "{0}: {1}", new object[] { message, error });
            // Besides logging, the error is passed to the owning tunnel through rtjwp.
            tunnel.rtjwp(error);
        }

        private void OnExtendedDataReceived(object sender, SshExtendedDataReceivedEventArgs e)
        {
            try
            {
                // Only TypeCode 0 events drive the pump; all others are ignored.
                if (e.TypeCode != 0)
                    return;
                lock (syncRoot)
                {
                    // A zero-length event is the channel's end of data; if the channel was already
                    // closed locally, this proxy is also passed to ssh.hmiov.
                    if (e.Length == 0)
                    {
                        if (channel.State == SshChannelState.ClosedByLocal)
                            ssh.hmiov(this);
                        channelEof = true; // no more data will come from the channel
                    }
                    // Runs on every event, so new channel data, or EOF with nothing left buffered,
                    // is pushed on to the socket.
                    SendToSocket();
                }
            }
            catch (Exception ex)
            {
                // Errors here close the socket through drhzz, and a failure during that close is
                // logged as well.
                try
                {
                    if (!IsExpectedError(ex))
                        LogError("Error while proxying data", ex);
                    drhzz(); // close the connection on error
                }
                catch (Exception closeError)
                {
                    LogError("Error while closing socket", closeError);
                }
            }
        }

        /// <summary>
        /// Must be called under syncRoot, and does nothing while a send is outstanding, because the
        /// completion calls it again. Example: with both counters at 0, 500 available bytes are
        /// read into channelBuffer and one BeginSend starts. If EndSend then reports 300, the next
        /// call still sees 300 &lt; 500, appends any newly available bytes after position 500, and
        /// sends everything from 300 onward.
        /// </summary>
        private void SendToSocket()
        {
            if (sending)
                return;
            if (channel.Available > 0 || channelEof || sentOffset < bufferedLength)
            {
                // The counters are reset only when everything has been sent, so unsent bytes stay
                // in place and new data is appended after them.
                if (sentOffset == bufferedLength)
                    sentOffset = bufferedLength = 0; // everything sent, reset the counters
                if (channel.Available > 0 || channelEof)
                    bufferedLength += channel.Receive(channelBuffer, bufferedLength, channelBuffer.Length - bufferedLength);
                // If the socket is no longer connected, nothing is sent and the buffer is left as
                // it is.
                if (socket.Connected)
                {
                    if (bufferedLength > sentOffset) // some data buffered to send
                    {
                        sending = true; // prevent multiple invocations in case of asynchronous completions
                        socket.BeginSend(channelBuffer, sentOffset, bufferedLength - sentOffset, SocketFlags.None, OnSocketSendCompleted, null);
                        return;
                    }
                    // With nothing buffered after the read, such as at channel EOF, the socket's
                    // send side is shut down and the socket is closed.
                    socket.Shutdown(SocketShutdown.Send);
                    socket.Close();
                }
            }
        }

        private void OnSocketSendCompleted(IAsyncResult result)
        {
            try
            {
                bool postToThreadPool = false;
                lock (syncRoot)
                {
                    sending = false; // operation completed
                    // A synchronous completion runs on the stack of BeginSend, so each one deepens
                    // the recursion through SendToSocket; an asynchronous one starts on a fresh
                    // stack and resets the count.
                    if (result.CompletedSynchronously)
                        nestedSends++;
                    else
                        nestedSends = 0; // reset the counter
                    if (!socket.Connected)
                    {
                        // socket shut down before all pending data were sent - just drain current operation and return
                        try { socket.EndSend(result); } catch { }
                        return;
                    }
                    // EndSend may report fewer bytes than requested; the next SendToSocket sends
                    // the remainder, because sentOffset is still below bufferedLength.
                    sentOffset += socket.EndSend(result);
                    // if send recursion is too deep, post the next send to the thread pool to avoid a stack overflow
                    if (nestedSends < MaxNestedOperations)
                    {
                        SendToSocket();
                    }
                    else
                    {
                        ssh.lxdwh(LogLevel.Debug, "SSH", "Max limit of nested send operations has been reached. The next send operation will be posted to the ThreadPool.");
                        postToThreadPool = true; // done outside the lock
                        nestedSends = 0;
                        // The delegate is created once and reused for later deferrals.
                        sendCallback = sendCallback ?? SendToSocketCallback;
                    }
                }
                if (postToThreadPool)
                    nqgky.kyymi(sendCallback);
            }
            catch (Exception ex)
            {
                if (!IsExpectedError(ex))
                    LogError("Error while proxying data", ex);
                // Any send failure closes the socket, and unexpected ones are logged first.
                drhzz(); // close the connection on error
            }
        }

        private void OnSocketReceiveCompleted(IAsyncResult result)
        {
            try
            {
                int bytesRead;
                try
                {
                    // Only one receive is outstanding at a time, because each BeginReceive is
                    // issued only after the previous one has completed.
                    if (result.CompletedSynchronously)
                        nestedReceives++;
                    else
                        nestedReceives = 0; // reset the counter
                    // A disconnected or disposed socket is treated as end of stream, with
                    // bytesRead set to 0.
                    if (!socket.Connected)
                    {
                        try { socket.EndReceive(result); } catch { }
                        bytesRead = 0;
                    }
                    else
                        bytesRead = socket.EndReceive(result);
                }
                catch (ObjectDisposedException)
                {
                    bytesRead = 0;
                }

                if (bytesRead == 0)
                {
                    // peer shut the socket down for sending, so shut the channel down for sending as well
                    if (CanSendToChannel())
                        channel.Shutdown();
                    return;
                }

                int pos = 0;
                // channel.Send may accept only part of the block, so the loop resends the rest
                // from pos. Example: of 1000 bytes, 600 are accepted, and the next Send starts at
                // pos 600 with 400 remaining. The method returns without another receive once the
                // channel can no longer take data.
                while (bytesRead > 0)
                {
                    if (!CanSendToChannel())
                        return;
                    int wrote = channel.Send(socketBuffer, pos, bytesRead);
                    pos += wrote;
                    bytesRead -= wrote;
                }

                // start the next receive operation
                try
                {
                    if (socket.Connected)
                    {
                        // if receive recursion is too deep, post the next receive to the thread pool to avoid a stack overflow
                        if (nestedReceives < MaxNestedOperations)
                        {
                            socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, OnSocketReceiveCompleted, null);
                        }
                        else
                        {
                            ssh.lxdwh(LogLevel.Debug, "SSH", "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");
                            nestedReceives = 0;
                            receiveCallback = receiveCallback ?? BeginReceiveCallback;
                            nqgky.kyymi(receiveCallback);
                        }
                        return;
                    }
                }
                catch
                {
                }
                // Reached when the socket is no longer connected or BeginReceive threw: the
                // channel gets EOF and is shut down.
                vttfh();
            }
            catch (Exception ex)
            {
                if (!IsExpectedError(ex))
                    LogError("Error while proxying data", ex);
                vttfh(); // close the stream
            }
        }

        /// <summary>
        /// The channel takes data only if no EOF has come from it, it is Opened, and ssh.dmjqc is
        /// true.
        /// </summary>
        private bool CanSendToChannel()
        {
            return !channelEof && channel.State == SshChannelState.Opened && ssh.dmjqc;
        }

        private bool IsExpectedError(Exception error)
        {
            // An SshException is expected only once the channel can no longer take data, an
            // ObjectDisposedException always is, and so is one specific SocketException error
            // code. Expected errors are not logged, but callers still close on them.
            bool expected = error is SshException && !CanSendToChannel() || error is ObjectDisposedException;
            if (!expected)
            {
                SocketException socketError = error as SocketException;
                if (socketError != null && socketError.ErrorCode == 10053)
                    expected = true;
            }
            return expected;
        }

        /// <summary>
        /// Closes the socket if it is still connected and swallows any error, so every error path
        /// can call it.
        /// </summary>
        public void drhzz()
        {
            try
            {
                if (socket.Connected)
                    socket.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends EOF and then shuts the channel down, but only while it can still take data; errors
        /// are swallowed.
        /// </summary>
        public void vttfh()
        {
            try
            {
                if (CanSendToChannel())
                {
                    channel.SendEof(); // signal the end of stream
                    channel.Shutdown(); // no more data to send
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the deferred send under syncRoot, as every SendToSocket call requires.
        /// </summary>
        private void SendToSocketCallback(object state)
        {
            lock (syncRoot)
            {
                SendToSocket();
            }
        }

        /// <summary>
        /// Restarts the receive chain on a fresh stack; if BeginReceive throws, the error is
        /// ignored and the chain ends.
        /// </summary>
        private void BeginReceiveCallback(object state)
        {
            try
            {
                socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, OnSocketReceiveCompleted, null);
            }
            catch
            {
            }
        }
    }
}
