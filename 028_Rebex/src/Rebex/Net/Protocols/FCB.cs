/*
 * Turns a byte stream into packets. Each packet starts with a 4-byte big-endian length whose first
 * byte must be zero and whose value must be between 1 and 131072. Incoming bytes arrive through
 * LVI.SK and are appended to one shared buffer, and each packet's length is queued once the packet
 * is complete. A single thread-pool worker (RI) drains that queue, hands each packet to the
 * abstract SK, compacts the buffer and flushes the channel. Outgoing data goes through KB, which
 * retries partial writes. bufferLock guards the buffer, the queue and the processing flag, while
 * sendLock serializes channel writes and closing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// Generic packet transport protocol implementation.
	/// </summary>
	internal abstract class FCB : LVI
	{
		/// <summary>
		/// This is the initial buffer size and the largest declared length accepted, and YK
		/// measures the free space against it.
		/// </summary>
		private const int MaxPacketLength = 131072;

		private readonly byte[] lengthHeader;

		/// <summary>
		/// Counts the header bytes gathered so far (0 to 3 between calls), so a header split across
		/// several SK calls is resumed.
		/// </summary>
		private int headerLength;

		private int packetLength;

		/// <summary>
		/// Holds the body bytes of the current packet still to arrive; zero means the next bytes
		/// belong to a header.
		/// </summary>
		private int remainingLength;

		private readonly KZ buffer;

		/// <summary>
		/// Marks the end of the data held in the buffer, including packets that are queued but not
		/// yet processed.
		/// </summary>
		private int bufferedLength;

		private readonly object bufferLock;

		private readonly object sendLock;

		private readonly Queue<int> pendingPackets;

		private volatile bool closed;

		/// <summary>
		/// Set and cleared only under bufferLock, so at most one RI worker is scheduled at a time.
		/// </summary>
		private volatile bool processing;

		private volatile bool handshakeDone;

		private readonly string name;

		private PSI channel;

		public FCB(string name)
		{
			this.name = name;
			lengthHeader = new byte[4];
			buffer = new KZ(new byte[MaxPacketLength]);
			buffer.D = 0;
			bufferLock = new object();
			sendLock = new object();
			pendingPackets = new Queue<int>();
		}

		public bool VI => closed;

		public bool SI => handshakeDone;

		string LVI.EK => name;

		int LVI.YK => MaxPacketLength - bufferedLength;

		void LVI.AK(string text, int firstValue, int secondValue)
		{
		}

		/// <summary>
		/// Handle initialization.
		/// </summary>
		void LVI.JK(PSI channel, string channelName)
		{
			this.channel = channel;
		}

		/// <summary>
		/// Handle handshake end.
		/// </summary>
		void LVI.VK()
		{
			// SI reports true only after the ZI hook has returned.
			ZI(channel);
			handshakeDone = true;
		}

		/// <summary>
		/// Handle received packet.
		/// </summary>
		private void RI(object state)
		{
			try
			{
				while (true)
				{
					int length;
					lock (bufferLock)
					{
						int count = pendingPackets.Count;
						if (count == 0)
						{
							processing = false;
							break;
						}
						length = pendingPackets.Dequeue();
					}
					// Marks the packet's extent on the shared buffer from the dequeued length
					// before parsing; the value read back afterwards is the consumed count.
					buffer.D = buffer.O + length;
					bool parsed = SK(buffer);
					int consumed = (buffer.O = buffer.D);
					if (!parsed)
					{
						UB();
						break;
					}
					lock (bufferLock)
					{
						byte[] array = buffer.J();
						// While more packets are queued and less than 64 KiB has been consumed,
						// compaction and flushing are skipped. For example, with three 100-byte
						// packets queued, the first leaves consumed = 100, so the loop continues
						// without moving any data.
						if (pendingPackets.Count > 0 && consumed < 65536)
						{
							continue;
						}
						// Moves unparsed bytes to the front. For example, bufferedLength 5000 and
						// consumed 3000 give 2000 bytes copied to offset 0 and bufferedLength
						// 2000.
						int remaining = bufferedLength - consumed;
						if (remaining > 0)
						{
							Array.Copy(array, consumed, array, 0, remaining);
							bufferedLength = remaining;
						}
						else
						{
							bufferedLength = 0;
						}
						buffer.O = 0;
						buffer.D = 0;
						lock (sendLock)
						{
							channel.FC();
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any failure is reported, clears processing so a later packet can start a new
				// worker, and closes the transport.
				GI(e);
				lock (bufferLock)
				{
					processing = false;
				}
				UB();
			}
		}

		void LVI.SK(byte[] data, int offset, int count)
		{
			RH.A(data, offset, count);
			try
			{
				while (count > 0)
				{
					int chunk;
					// Body phase: the bytes are copied into the buffer, which grows with 16384
					// bytes of slack when it is too small.
					if (remainingLength > 0)
					{
						chunk = Math.Min(remainingLength, count);
						lock (bufferLock)
						{
							if (buffer.J().Length - bufferedLength < chunk)
							{
								buffer.XC(bufferedLength + chunk + 16384);
							}
							Array.Copy(data, offset, buffer.J(), bufferedLength, chunk);
							bufferedLength += chunk;
							offset += chunk;
							count -= chunk;
							remainingLength -= chunk;
							if (remainingLength == 0)
							{
								if (closed)
								{
									throw new ZCB("Channel closed.");
								}
								// Queues the completed packet and starts a worker only if none is
								// running.
								pendingPackets.Enqueue(packetLength);
								if (!processing)
								{
									processing = true;
									ThreadPool.QueueUserWorkItem(RI);
								}
							}
						}
						continue;
					}
					// Header phase: takes only as many bytes as the 4-byte header still lacks.
					chunk = Math.Min(count, 4 - headerLength);
					Array.Copy(data, offset, lengthHeader, headerLength, chunk);
					headerLength += chunk;
					offset += chunk;
					count -= chunk;
					if (headerLength == 4)
					{
						if (lengthHeader[0] != 0)
						{
							throw new ZCB("Invalid packet.");
						}
						// Builds a 24-bit length from the last three bytes; for example, 00 00 01
						// 00 gives 256.
						packetLength = lengthHeader[1] * 65536 + lengthHeader[2] * 256 + lengthHeader[3];
						remainingLength = packetLength;
						if (packetLength < 1)
						{
							throw new ZCB("Undersized packet.");
						}
						if (packetLength > MaxPacketLength)
						{
							throw new ZCB("Oversized packet.");
						}
						headerLength = 0;
					}
				}
			}
			catch (Exception e)
			{
				// A receive error is reported, and CB then closes the transport and raises FI.
				GI(e);
				CB();
			}
		}

		private void UB()
		{
			// Closing happens once under sendLock. The closed flag is set before GC, so repeated
			// calls return early, and errors from GC are reported rather than rethrown.
			lock (sendLock)
			{
				if (closed)
				{
					return;
				}
				closed = true;
				try
				{
					channel.GC(null);
				}
				catch (Exception e)
				{
					GI(e);
				}
			}
		}

		private void CB()
		{
			UB();
			FI();
		}

		void LVI.RK()
		{
			CB();
		}

		void LVI.UI()
		{
			CB();
		}

		/// <summary>
		/// Handle socket data contents. Returns true, if we were able to parse incoming packet. False, if the packet is corrupted.
		/// </summary>
		protected abstract bool SK(KZ packet);

		/// <summary>
		/// Handle handshake end.
		/// </summary>
		protected virtual void ZI(PSI channel)
		{
		}

		/// <summary>
		/// Handle close.
		/// </summary>
		protected virtual void FI()
		{
		}

		protected virtual void GI(Exception error)
		{
		}

		/// <summary>
		/// Send a packet.
		/// </summary>
		protected void KB(byte[] data, int offset, int count)
		{
			// Retries until every byte is accepted, the transport closes, or 180 seconds pass. For
			// example, if the channel takes 400 of 1000 bytes, the next attempt sends the
			// remaining 600 after a 1 ms sleep. Once closed, the method returns with the rest
			// unsent.
			int tickCount = Environment.TickCount;
			while (true)
			{
				int sent;
				lock (sendLock)
				{
					if (closed)
					{
						break;
					}
					sent = channel.ZC(data, offset, count);
				}
				if (sent == count)
				{
					break;
				}
				offset += sent;
				count -= sent;
				if (Environment.TickCount - tickCount > 180000)
				{
					throw new ZCB("Timed out while sending data.");
				}
				Thread.Sleep(1);
			}
		}
	}
}
