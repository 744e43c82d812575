/*
 * Reassembles length-prefixed packets from incoming bytes and passes each one to the subclass's NX
 * on a thread-pool worker. IXO.NX parses 4-byte headers and copies packet bodies into a shared
 * buffer under receiveLock, queueing the length of each finished packet. ProcessPackets drains
 * that queue and compacts the buffer. ST must set the channel before DX runs and before any data
 * arrives, because processing, closing and AO all use it. Errors go to the BX hook, and then the
 * channel is closed.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.Net.Protocols
{
	internal abstract class MLO : IXO
	{
		private const int MaxPacketSize = 131072;

		private readonly byte[] header;

		private int headerLength;

		private int packetLength;

		private int remaining;

		private readonly ZB buffer;

		private int bufferLength;

		private readonly object receiveLock;

		private readonly object sendLock;

		private readonly Queue<int> pendingPackets;

		private volatile bool closed;

		/// <summary>
		/// Set and cleared only under receiveLock, so at most one ProcessPackets worker runs at a
		/// time.
		/// </summary>
		private volatile bool processing;

		private volatile bool started;

		private readonly string name;

		private YOO channel;

		string IXO.YT
		{
			get
			{
				return this.name;
			}
		}

		int IXO.QT
		{
			get
			{
				return MaxPacketSize - this.bufferLength;
			}
		}

		public bool XO
		{
			get
			{
				return this.closed;
			}
		}

		public bool OO
		{
			get
			{
				return this.started;
			}
		}

		public MLO(string name)
		{
			this.name = name;
			this.header = new byte[4];
			this.buffer = new ZB(new byte[MaxPacketSize]);
			this.buffer.B = 0;
			this.receiveLock = new object();
			this.sendLock = new object();
			this.pendingPackets = new Queue<int>();
		}

		void IXO.IT(string text, int first, int second)
		{
		}

		void IXO.ST(YOO channel, string text)
		{
			this.channel = channel;
		}

		void IXO.DX()
		{
			this.HX(this.channel);
			this.started = true;
		}

		private void ProcessPackets(object state)
		{
			try
			{
				while (true)
				{
					int length;
					lock (this.receiveLock)
					{
						if (this.pendingPackets.Count == 0)
						{
							this.processing = false;
							break;
						}
						length = this.pendingPackets.Dequeue();
					}
					// B is set to C plus the packet length, so with C at 0 a 100-byte packet gives
					// B = 100. After NX returns, that end position is taken as the consumed count.
					this.buffer.B = this.buffer.C + length;
					bool success = this.NX(this.buffer);
					int consumed = this.buffer.C = this.buffer.B;
					if (!success)
					{
						this.Close();
						break;
					}
					lock (this.receiveLock)
					{
						byte[] data = this.buffer.Z();
						// While more packets are waiting and less than 65536 bytes have been
						// consumed, the next packet is read in place without moving any data.
						if (this.pendingPackets.Count > 0 && consumed < 65536)
						{
							continue;
						}
						// Example: with bufferLength 300 and consumed 100, the last 200 bytes move
						// to the front and bufferLength becomes 200.
						int rest = this.bufferLength - consumed;
						if (rest > 0)
						{
							Array.Copy(data, consumed, data, 0, rest);
							this.bufferLength = rest;
						}
						else
						{
							this.bufferLength = 0;
						}
						this.buffer.C = 0;
						this.buffer.B = 0;
						lock (this.sendLock)
						{
							// AN is called on the channel only after compaction has freed buffer
							// space.
							this.channel.AN();
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.BX(ex);
				lock (this.receiveLock)
				{
					this.processing = false;
				}
				this.Close();
			}
		}

		void IXO.NX(byte[] data, int offset, int count)
		{
			BU.M(data, offset, count);
			try
			{
				while (count > 0)
				{
					if (this.remaining > 0)
					{
						int num = Math.Min(this.remaining, count);
						lock (this.receiveLock)
						{
							if (this.buffer.Z().Length - this.bufferLength < num)
							{
								this.buffer.ON(this.bufferLength + num + 16384);
							}
							Array.Copy(data, offset, this.buffer.Z(), this.bufferLength, num);
							this.bufferLength += num;
							offset += num;
							count -= num;
							this.remaining -= num;
							if (this.remaining == 0)
							{
								if (this.closed)
								{
									throw new FLO("Channel closed.");
								}
								this.pendingPackets.Enqueue(this.packetLength);
								if (!this.processing)
								{
									this.processing = true;
									ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessPackets));
								}
							}
						}
					}
					else
					{
						int num2 = Math.Min(count, 4 - this.headerLength);
						Array.Copy(data, offset, this.header, this.headerLength, num2);
						this.headerLength += num2;
						offset += num2;
						count -= num2;
						if (this.headerLength == 4)
						{
							if (this.header[0] != 0)
							{
								throw new FLO("Invalid packet.");
							}
							// Bytes 1 to 3 hold a big-endian length: 00 00 01 00 gives 256, and 00
							// 02 00 00 gives 131072, the largest length accepted.
							this.packetLength = ((int)this.header[1] * 65536 + (int)this.header[2] * 256 + (int)this.header[3]);
							this.remaining = this.packetLength;
							if (this.packetLength < 1)
							{
								throw new FLO("Undersized packet.");
							}
							if (this.packetLength > MaxPacketSize)
							{
								throw new FLO("Oversized packet.");
							}
							this.headerLength = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any error inside the loop is reported to BX and then shuts the object down, so
				// the caller of NX does not see the exception.
				this.BX(ex);
				this.Shutdown();
			}
		}

		private void Close()
		{
			lock (this.sendLock)
			{
				// Repeated calls return at once. The flag is set before VN, so the object stays
				// closed even if VN fails.
				if (this.closed)
				{
					return;
				}
				this.closed = true;
				try
				{
					this.channel.VN(null);
				}
				catch (Exception ex)
				{
					this.BX(ex);
				}
			}
		}

		private void Shutdown()
		{
			this.Close();
			this.UX();
		}

		void IXO.TX()
		{
			this.Shutdown();
		}

		void IXO.XX()
		{
			this.Shutdown();
		}

		protected void AO(byte[] data, int offset, int count)
		{
			// Partial sends are retried every millisecond. For example, if 40 of 100 bytes are
			// sent, the next try starts at offset + 40 with 60 bytes. Once 180000 ms have passed,
			// FLO is thrown. If the object is closed, the loop stops and the method returns
			// without sending the rest.
			int tickCount = Environment.TickCount;
			while (true)
			{
				int sent;
				lock (this.sendLock)
				{
					if (this.closed)
					{
						break;
					}
					sent = this.channel.LN(data, offset, count);
				}
				if (sent == count)
				{
					return;
				}
				offset += sent;
				count -= sent;
				if (Environment.TickCount - tickCount > 180000)
				{
					throw new FLO("Timed out while sending data.");
				}
				Thread.Sleep(1);
			}
		}

		protected virtual void HX(YOO D)
		{
		}

		protected abstract bool NX(ZB D);

		protected virtual void UX()
		{
		}

		protected virtual void BX(Exception D)
		{
		}
	}
}
