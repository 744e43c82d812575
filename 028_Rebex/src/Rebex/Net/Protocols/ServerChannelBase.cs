using System;
using System.Collections.Generic;
using System.Threading;

using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// Default implementation of <see cref="VKV"/>. Inherit from
	/// this class if you don't want to implement <see cref="VKV"/>
	/// manually.
	/// </summary>
	internal abstract class ServerChannelBase : VKV
	{
		/// <summary>
		/// Each packet body must be 1 to 131072 bytes long, and the receive buffer starts at this
		/// size.
		/// </summary>
		private const int MaxPacketLength = 65536 * 2;

		// item reading
		private readonly byte[] m_receiveBufferPacketSizeBuffer;
		/// <summary>
		/// Number of length-prefix bytes gathered so far (0 to 4), since a prefix may arrive split
		/// across calls.
		/// </summary>
		private int m_receiveBufferPacketSizeBufferLength;
		private int m_receiveBufferPacketLength;
		/// <summary>
		/// A value above zero means the body of the current packet is still being copied.
		/// </summary>
		private int m_receiveBufferPacketRemaining;
		private readonly Rebex.IO.RH m_receiveBuffer;
		private int m_receiveBufferLength;

		private readonly object dataLock;
		private readonly object terminationLock;
		/// <summary>
		/// Holds the lengths of complete packets stored back to back in the receive buffer, in
		/// arrival order.
		/// </summary>
		private readonly System.Collections.Generic.Queue<int> m_receivedPacketQueue;
		/// <summary>
		/// While set, a pool worker is draining the queue, so no second worker is started.
		/// </summary>
		private volatile bool m_processingActive;

		private volatile bool m_terminated;
		private volatile bool m_ready;
		private readonly string m_channelType;
		private XDV m_subSystem;

		private bool m_sendPending;
		/// <summary>
		/// Sends issued while another send is still in progress wait here in order.
		/// </summary>
		private readonly System.Collections.Generic.Queue<Rebex.IB<ArraySegment<byte>, Action<Exception>>> m_sendQueue;

		/// <summary>
		/// When overridden in a derived class, processes a single received packet.
		/// Returns <b>false</b> to terminate the channel.
		/// </summary>
		protected abstract bool ProcessPacket(Rebex.IO.RH packet);

		/// <summary>
		/// Creates a new instance of the <see cref="ServerChannelBase"/> class.
		/// </summary>
		public ServerChannelBase(string channelType)
		{
			m_channelType = channelType;
			// item reading
			m_receiveBufferPacketSizeBuffer = new byte[4];
			m_receiveBuffer = new Rebex.IO.RH(new byte[MaxPacketLength]);
			m_receiveBuffer.GI = 0;

			dataLock = new object();
			terminationLock = new object();
			m_receivedPacketQueue = new System.Collections.Generic.Queue<int>();
			m_sendQueue = new System.Collections.Generic.Queue<Rebex.IB<ArraySegment<byte>, Action<Exception>>>();
		}

		/// <summary>
		/// Invoked when the channel is fully initialized and you are free to operate with it.
		/// </summary>
		protected virtual void OnReadyInternal(XDV subsystem)
		{
		}

		/// <summary>
		/// When overridden in a derived class, invoked when the channel is terminated.
		/// </summary>
		/// <remarks>
		/// <b>OnTerminated</b> is called when the session is terminated and you
		/// should cleanup and release all the resources associated with the channel.
		/// </remarks>
		protected virtual void OnTerminated()
		{
		}

		/// <summary>
		/// When overridden in a derived class, invoked when an error occurs.
		/// </summary>
		/// <param name="ex"></param>
		/// <remarks>
		/// The default implementation does not do anything.
		/// </remarks>
		protected virtual void OnError(Exception ex)
		{
		}

		/// <summary>
		/// Gets a value indicating whether the channel was terminated.
		/// </summary>
		public bool TerminatedInternal
		{
			get { return m_terminated; }
		}

		/// <summary>
		/// Gets a value indicating whether the channel is ready for processing.
		/// </summary>
		public bool ReadyInternal
		{
			get { return m_ready; }
		}

		// implements VKV interface

		string VKV.HH
		{
			get { return m_channelType; }
		}

		int VKV.VH
		{
			// The free space in the receive buffer is reported as the receive window.
			get { return MaxPacketLength - m_receiveBufferLength; }
		}

		void VKV.PH(string message, int index, int length)
		{
		}

		void VKV.TH(XDV channel, string data)
		{
			m_subSystem = channel;
		}

		void VKV.CH()
		{
			OnReadyInternal(m_subSystem);
			// Ready is set only after the derived class has finished its ready handling.
			m_ready = true;
		}

		/// <summary>
		/// Runs on a pool thread and processes the queued packets one after another from the
		/// buffer's current position.
		/// </summary>
		void HandlePacket(object state)
		{
			int packetLength;

			try
			{
				while (true)
				{
					lock (dataLock)
					{
						var q = m_receivedPacketQueue.Count;

						if (q == 0)
						{
							m_processingActive = false;
							break;
						}

						packetLength = m_receivedPacketQueue.Dequeue();
					}

					// Limits the buffer view to this packet; ProcessPacket should read only up to
					// that point.
					m_receiveBuffer.GI = m_receiveBuffer.II + packetLength;

					var r = ProcessPacket(m_receiveBuffer);

					// Moves to the start of the next packet, wherever ProcessPacket left the read
					// position.
					var ofs = m_receiveBuffer.II = m_receiveBuffer.GI;

					if (!r)
					{
						HandleTermination();
						return;
					}

					lock (dataLock)
					{
						var sra = m_receiveBuffer.HI();

						// Compaction is skipped while more packets are queued and fewer than 64
						// KiB have been consumed, to avoid copying on every packet.
						if (m_receivedPacketQueue.Count > 0 && ofs < 65536)
							continue;

						var d = m_receiveBufferLength - ofs;
						if (d > 0)
						{
							// Unprocessed bytes, including any partial packet, are moved to the
							// front of the buffer.
							Array.Copy(sra, ofs, sra, 0, d);
							m_receiveBufferLength = d;
						}
						else
							m_receiveBufferLength = 0;

						m_receiveBuffer.II = 0;
						m_receiveBuffer.GI = 0;

						lock (terminationLock)
						{
							// Done after space has been freed, under the termination lock so it
							// cannot overlap channel close.
							m_subSystem.LI();
						}
					}
				}
			}
			catch (Exception ex)
			{
				OnError(ex);
				lock (dataLock)
				{
					m_processingActive = false;
				}
				HandleTermination();
			}
		}

		/// <summary>
		/// Input arrives as a stream of records, each a 4-byte big-endian length followed by that
		/// many bytes, split at any boundary.
		/// </summary>
		void VKV.DH(byte[] buffer, int offset, int count)
		{
			Rebex.XW.VI(buffer, offset, count);

			try
			{
				while (count > 0)
				{
					int l;

					if (m_receiveBufferPacketRemaining > 0)
					{
						l = Math.Min(m_receiveBufferPacketRemaining, count);

						lock (dataLock)
						{
							// Grows the buffer with 16 KiB of slack when the free space cannot
							// hold this chunk.
							if (m_receiveBuffer.GI - m_receiveBufferLength < l)
								m_receiveBuffer.UI(m_receiveBufferLength + l + 1024 * 16);

							Array.Copy(buffer, offset, m_receiveBuffer.HI(), m_receiveBufferLength, l);
							m_receiveBufferLength += l;

							offset += l;
							count -= l;
							m_receiveBufferPacketRemaining -= l;

							if (m_receiveBufferPacketRemaining == 0)
							{
								// A finished packet is rejected after termination, so nothing new
								// gets scheduled.
								if (m_terminated)
									throw new ChannelException("Channel closed.");

								m_receivedPacketQueue.Enqueue(m_receiveBufferPacketLength);

								if (!m_processingActive)
								{
									m_processingActive = true;
									ThreadPool.QueueUserWorkItem(HandlePacket);
								}
							}
						}
					}
					else
					{
						l = Math.Min(count, 4 - m_receiveBufferPacketSizeBufferLength);

						Array.Copy(buffer, offset, m_receiveBufferPacketSizeBuffer, m_receiveBufferPacketSizeBufferLength, l);
						m_receiveBufferPacketSizeBufferLength += l;
						offset += l;
						count -= l;

						if (m_receiveBufferPacketSizeBufferLength == 4)
						{
							// The top byte must be zero, so lengths are 24-bit; for example 00 01
							// 00 00 gives 65536.
							if (m_receiveBufferPacketSizeBuffer[0] != 0)
								throw new ChannelException("Invalid packet.");

							m_receiveBufferPacketLength = m_receiveBufferPacketSizeBuffer[1] * 65536 + m_receiveBufferPacketSizeBuffer[2] * 256 + m_receiveBufferPacketSizeBuffer[3];
							m_receiveBufferPacketRemaining = m_receiveBufferPacketLength;

							if (m_receiveBufferPacketLength < 1)
								throw new ChannelException("Undersized packet.");

							// Anything over MaxPacketLength (131072) is refused before its body is
							// buffered.
							if (m_receiveBufferPacketLength > MaxPacketLength)
								throw new ChannelException("Oversized packet.");

							m_receiveBufferPacketSizeBufferLength = 0;
						}

					}
				}
			}
			catch (Exception ex)
			{
				OnError(ex);
				Terminate();
			}
		}

		/// <summary>
		/// Handles termination of the channel. The routine will be executed only once.
		/// </summary>
		private void HandleTermination()
		{
			// This lock makes the close happen only once, even when both the worker and the
			// receive path terminate.
			lock (terminationLock)
			{
				if (m_terminated)
					return;

				m_terminated = true;

				try
				{
					// A close error is passed to OnError rather than thrown, so termination always
					// completes.
					m_subSystem.XI(null);
				}
				catch (Exception ex)
				{
					OnError(ex);
				}
			}
		}

		/// <summary>
		/// Terminates the channel and calls <see cref="OnTerminated"/>.
		/// </summary>
		private void Terminate()
		{
			HandleTermination();
			OnTerminated();
		}

		void VKV.UH()
		{
			Terminate();
		}

		/// <summary>
		/// See <see cref="OnTerminated"/> for more details.
		/// </summary>
		void VKV.ZH()
		{
			Terminate();
		}

		/// <summary>
		/// Callers get the callback exactly once for each accepted send, but not when the channel
		/// was already terminated, where the call returns silently.
		/// </summary>
		protected void SendData(ArraySegment<byte> data, Action<Exception> callback)
		{
			var d = data.Array;
			var o = data.Offset;
			var c = data.Count;
			var f = false;

			lock (terminationLock)
			{
				if (m_terminated)
					return;

				// Keeps sends in order; a queued item is sent only after the pending operation
				// finishes.
				if (m_sendPending)
				{
					m_sendQueue.Enqueue(new Rebex.IB<ArraySegment<byte>, Action<Exception>>(data, callback));
					return;
				}

				// try to do a full (synchronous) send
				var sent = m_subSystem.SI(d, o, c);

				o += sent;
				c -= sent;

				// A partial send switches to background mode; m_sendPending stays set until the
				// queue drains.
				if (c == 0)
					f = true;
				else
					m_sendPending = true;
			}

			// callback if we were successful
			if (f)
			{
				// Invoked outside the lock so that callbacks can call SendData again.
				callback(null);
				return;
			}

			// do async operation if synchronous failed
			var operation = new SendOperation(this, data, callback, d, o, c);
			Rebex.XW.ZJ(new Rebex.OW(operation.Run));
		}

		private sealed class SendOperation
		{
			private readonly ServerChannelBase owner;
			private ArraySegment<byte> data;
			private Action<Exception> callback;
			private byte[] buffer;
			private int offset;
			private int count;
			private int sent;
			private bool done;

			public SendOperation(ServerChannelBase owner, ArraySegment<byte> data, Action<Exception> callback, byte[] buffer, int offset, int count)
			{
				this.owner = owner;
				this.data = data;
				this.callback = callback;
				this.buffer = buffer;
				this.offset = offset;
				this.count = count;
			}

			/// <summary>
			/// Retries the remaining bytes and then each queued item in turn, sleeping 1 ms between
			/// tries.
			/// </summary>
			public void Run()
			{
				Rebex.IB<ArraySegment<byte>, Action<Exception>> next = null;

				try
				{
					// The 180 s timeout is measured from when each item starts.
					var s = Environment.TickCount;
					for (; ; )
					{
						lock (owner.terminationLock)
						{
							if (owner.m_terminated)
							{
								// A termination still completes the current callback with no
								// error.
								done = true;
							}
							else
							{
								// try to send
								sent = owner.m_subSystem.SI(buffer, offset, count);

								// handle result of the send
								offset += sent;
								count -= sent;
								if (count == 0)
								{
									done = true;

									if (owner.m_sendQueue.Count > 0)
									{
										next = owner.m_sendQueue.Dequeue();
									}
									else
									{
										// send queue being empty indicates that there is no async operation going on
										owner.m_sendPending = false;
									}
								}
							}
						}

						if (done)
						{
							callback(null);

							if (next == null)
								break;

							done = false;
							data = next.Item1;
							callback = next.Item2;
							buffer = data.Array;
							offset = data.Offset;
							count = data.Count;
							next = null;
							s = Environment.TickCount;
						}
						else
						{
							if (Environment.TickCount - s > 180000)
							{
								// After a timeout, m_sendPending is cleared and queued items fail
								// with the same error.
								Fail(new ChannelException("Timed out while sending data."), null);
								break;
							}

							Thread.Sleep(1);
						}
					}
				}
				catch (Exception e)
				{
					// A callback that throws after the queue was released must not fail sends
					// that another operation now owns.
					if (done && next == null)
						callback(e);
					else
						Fail(e, next);
				}
			}

			private void Fail(Exception error, Rebex.IB<ArraySegment<byte>, Action<Exception>> next)
			{
				var failed = new List<Rebex.IB<ArraySegment<byte>, Action<Exception>>>();
				lock (owner.terminationLock)
				{
					if (next != null)
						failed.Add(next);
					failed.AddRange(owner.m_sendQueue);
					owner.m_sendQueue.Clear();
					owner.m_sendPending = false;
				}

				callback(error);
				foreach (var item in failed)
					item.Item2(error);
			}
		}
	}
}
