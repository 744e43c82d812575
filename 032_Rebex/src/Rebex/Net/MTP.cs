/*
 * Relays bytes both ways between a Socket and an SshChannel. Socket data arrives in
 * OnReceiveCompleted, is written fully into the channel, and the next read is then posted. Channel
 * data is moved by SendToSocket, called under the sync lock from the constructor, from channel
 * notifications and from send completions; it refills sendBuffer and keeps at most one BeginSend
 * outstanding. An empty channel notification marks end of stream, after which the socket is closed
 * once drained, while a socket end of stream shuts the channel down.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace Rebex.Net
{
	internal class MTP
	{
        private static int instanceCounter;
		/// <summary>
		/// Each instance takes the next value of a shared static counter, exposed through II.
		/// </summary>
		private readonly int id = Interlocked.Increment(ref instanceCounter);

		private readonly Ssh ssh;
		private readonly Socket socket;
		private readonly SshChannel channel;
		/// <summary>
		/// Both buffers hold 16384 bytes; receiveBuffer is reused for every socket read, and
		/// sendBuffer keeps channel data until the socket has accepted it.
		/// </summary>
		private readonly byte[] receiveBuffer;
        private readonly byte[] sendBuffer;
        private readonly object sync;

        /// <summary>
        /// Bytes from sendOffset up to sendLength are read from the channel but not yet sent; e.g.
        /// reading 1000 bytes and a send completing with 400 leaves offset 400 and 600 pending.
        /// </summary>
        private int sendOffset;
        private int sendLength;
        /// <summary>
        /// True while a BeginSend is outstanding, so a second send on the same buffer region cannot
        /// start.
        /// </summary>
        private bool sending;
        /// <summary>
        /// Set by an empty channel notification; it makes SendToSocket close the socket once
        /// nothing is pending and makes IsChannelUsable false.
        /// </summary>
        private bool channelEof;

        public MTP(Ssh ssh, Socket socket, SshChannel channel)
        {
            this.ssh = ssh;
            this.socket = socket;
            this.channel = channel;

            sync = new object();
            sendBuffer = new byte[16384];
            receiveBuffer = new byte[16384];

            this.channel.ExtendedDataMode = SshChannelExtendedDataMode.Combine;
            this.channel.ExtendedDataReceived += this.OnExtendedDataReceived;

            this.socket.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, this.OnReceiveCompleted, null);

            // Flushes data the channel already holds; SendToSocket expects its caller to hold
            // sync.
            lock (sync)
            {
                this.SendToSocket();
            }
        }

        public int II
        {
            get { return id; }
        }

		private void LogError(string message, Exception error)
		{ ssh.FL(LogLevel.Error, "SSH", "{0}: {1}", message, error); }

        private void OnExtendedDataReceived(object sender, SshExtendedDataReceivedEventArgs e)
        {
            try
            {
                // Only notifications with TypeCode 0 drive forwarding; others return without
                // touching the socket.
                if (e.TypeCode != 0)
                {
                    return;
                }

                lock (sync)
                {
                    // An empty notification marks channel end of stream; ssh.UII is called only
                    // when the channel state is ReceivedEof.
                    if (e.Length == 0)
                    {
                        if (channel.State == SshChannelState.ReceivedEof)
                        {
                            ssh.UII(this);
                        }

                        channelEof = true;
                    }

                    this.SendToSocket();
                }
            }
            catch (Exception error)
            {
                // Failures close the socket, and a failure while closing is only logged.
                try
                {
                    if (!this.IsExpectedError(error))
                    {
                        this.LogError("Error while proxying data", error);
                    }
                    this.KI();
                }
                catch (Exception closeError)
                {
                    this.LogError("Error while closing socket", closeError);
                }
            }
        }

        private void SendToSocket()
        {
            // lock(sync) assumed

            if (this.sending)
            {
                return;
            }

            // Work is done only when the channel has data, has ended, or unsent bytes remain.
            if (channel.Available > 0 || channelEof || sendOffset < sendLength)
            {
                // Once everything was sent the buffer restarts at zero, so the whole 16384 bytes
                // are free; leftover bytes keep their place and the read appends after them.
                if (sendOffset == sendLength)
                {
                    sendOffset = sendLength = 0;
                }

                if (channel.Available > 0 || channelEof)
                {
                    // Requests only the free tail; e.g. with sendLength 10000 at most 6384 bytes
                    // are read.
                    sendLength += channel.Receive(sendBuffer, sendLength, sendBuffer.Length - sendLength);
                }

                if (!socket.Connected)
                {
                    // shouldn't happen, but just in case
                    return;
                }

                if (sendLength > sendOffset)
                {
                    sending = true;
                    socket.BeginSend(sendBuffer, sendOffset, sendLength - sendOffset, SocketFlags.None, this.OnSendCompleted, null);
                }
                else
                {
                    // Reached when the read left nothing pending, as at channel end of stream; the
                    // socket's send side is shut down and the socket closed.
                    socket.Shutdown(SocketShutdown.Send);
                    socket.Close();
                }
            }
        }

        private void OnSendCompleted(IAsyncResult result)
        {
            try
            {
                lock (sync)
                {
                    // Cleared first so the SendToSocket call below may start the next send.
                    sending = false;

                    if (!socket.Connected)
                    {
                        // shouldn't happen, but just in case
                        return;
                    }

                    // EndSend may report fewer bytes than requested; advancing sendOffset makes
                    // the next SendToSocket send the remainder.
                    sendOffset += socket.EndSend(result);
                    this.SendToSocket();
                }
            }
            catch (Exception error)
            {
                if (!this.IsExpectedError(error))
                {
                    this.LogError("Error while proxying data", error);
                }
                this.KI();
            }
        }

		private void OnReceiveCompleted(IAsyncResult result)
		{
			try
			{
                int count; 
				try
				{
                    // A disconnected or disposed socket is treated as a zero-byte read, meaning
                    // end of stream.
                    if (!socket.Connected)
                    {
                        // shouldn't happen, but just in case
                        count = 0;
                    }
                    else
                    {
                        count = socket.EndReceive(result);
                    }
				}
                catch (ObjectDisposedException)
                {
                    count = 0;
                }

                // Zero bytes end the relay in this direction: the channel is shut down if still
                // usable and no further read is posted.
                if (count == 0)
				{
                    // other side closed socket
					if (this.IsChannelUsable())
					{
						channel.Shutdown();
					}
					return;
				}

				int offset = 0;
				// channel.Send may accept only part of the block, so the loop advances offset
				// until count reaches zero; it stops early, dropping the rest, if the channel
				// becomes unusable.
				while (count > 0)
				{
                    if (!this.IsChannelUsable())
                    {
                        return;
                    }

                    int sent = channel.Send(receiveBuffer, offset, count);
					offset += sent;
					count -= sent;
				}

				// The next read reuses receiveBuffer because the loop above has finished with it;
				// if the socket is gone or BeginReceive throws, UI ends the channel instead.
				try
				{
					if (socket.Connected)
					{
						socket.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, this.OnReceiveCompleted, null);
                        return;
					}
				}
				catch
				{
				}

				this.UI();
			}
			catch (Exception error)
			{
				if (!this.IsExpectedError(error))
				{
					this.LogError("Error while proxying data", error);
				}
				this.UI();
			}
		}

		/// <summary>
		/// True only while no channel end of stream was seen, the channel is Opened and ssh.WM is
		/// true.
		/// </summary>
		private bool IsChannelUsable()
		{ return ((!channelEof)
                && (channel.State == SshChannelState.Opened)
                && (ssh.WM));
		}

		/// <summary>
		/// Expected errors are not logged: an SshException once the channel is unusable, any
		/// ObjectDisposedException, or a SocketException with ErrorCode 10053.
		/// </summary>
		private bool IsExpectedError(Exception error)
		{
			bool expected =
				(error is SshException && !this.IsChannelUsable()) ||
				(error is ObjectDisposedException);

			if (!expected)
			{
				SocketException socketError = error as SocketException;
				if (socketError != null)
				{
					if (socketError.ErrorCode == 10053)
					{
						expected = true;
					}
				}
			}

			return expected;
		}

		/// <summary>
		/// Closes the socket if still connected, swallowing exceptions so it can run from error
		/// handlers.
		/// </summary>
		internal void KI()
		{
			try
			{
				if (socket.Connected)
				{
					socket.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sends end of stream, then shuts the channel down, only while it is usable; exceptions
		/// are swallowed.
		/// </summary>
		internal void UI()
		{
			try
			{
				if (this.IsChannelUsable())
				{
                    channel.SendEof();
                    channel.Shutdown();
				}
			}
			catch
			{
			}
		}
	}
}
