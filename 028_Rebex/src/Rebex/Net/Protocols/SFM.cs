// Written from its caller, the SFTP subsystem LFM (base("sftp"), ProcessPacket(PX), Send,
// OnStarted, OnClosed, OnError): no file declares SFM. It is the channel application BZA that
// MLO.cs is for the ZB buffer and the IXO channel interface, and does the same: it splits the
// channel's byte stream into packets with a 4-byte length header and hands them, in order, to
// ProcessPacket on one thread-pool worker at a time.
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Protocols
{
	internal abstract class SFM : BZA
	{
		private const int MaxPacketSize = 131072;

		private readonly string name;

		private readonly byte[] header;

		private int headerLength;

		private int packetLength;

		private int remaining;

		private readonly PX buffer;

		private int bufferLength;

		private readonly object receiveLock;

		private readonly object sendLock;

		private readonly Queue<int> pendingPackets;

		private volatile bool closed;

		private volatile bool processing;

		private UEA channel;

		public SFM(string name)
		{
			this.name = name;
			this.header = new byte[4];
			this.buffer = new PX(new byte[MaxPacketSize]);
			this.receiveLock = new object();
			this.sendLock = new object();
			this.pendingPackets = new Queue<int>();
		}

		string BZA.TF
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Free space offered to the sender: the 128 KiB limit minus the bytes still buffered.
		/// </summary>
		int BZA.WF
		{
			get
			{
				return MaxPacketSize - this.bufferLength;
			}
		}

		void BZA.JF(string term, int width, int height)
		{
		}

		void BZA.QF(UEA channel, string command)
		{
			this.channel = channel;
		}

		void BZA.NF()
		{
			this.OnStarted(this.channel);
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
					// Limits the view to one packet; PF reads from T up to C, and C is then taken
					// as the end of what it consumed.
					this.buffer.C = this.buffer.T + length;
					bool success = this.ProcessPacket(this.buffer);
					int consumed = this.buffer.T = this.buffer.C;
					if (!success)
					{
						this.Close();
						break;
					}
					lock (this.receiveLock)
					{
						// While more packets are waiting and under 64 KiB has been consumed, the
						// next packet is parsed in place without compacting the buffer.
						if (this.pendingPackets.Count > 0 && consumed < 65536)
						{
							continue;
						}
						byte[] data = this.buffer.Q();
						int rest = this.bufferLength - consumed;
						if (rest > 0)
						{
							Array.Copy(data, consumed, data, 0, rest);
						}
						this.bufferLength = rest;
						this.buffer.T = 0;
						this.buffer.C = 0;
						lock (this.sendLock)
						{
							this.channel.BD();
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.OnError(ex);
				lock (this.receiveLock)
				{
					this.processing = false;
				}
				this.Close();
			}
		}

		void BZA.PF(byte[] data, int offset, int count)
		{
			CU.J(data, offset, count);
			try
			{
				while (count > 0)
				{
					if (this.remaining > 0)
					{
						int bodyBytes = Math.Min(this.remaining, count);
						lock (this.receiveLock)
						{
							this.buffer.SD(this.bufferLength + bodyBytes);
							Array.Copy(data, offset, this.buffer.Q(), this.bufferLength, bodyBytes);
							this.bufferLength += bodyBytes;
							offset += bodyBytes;
							count -= bodyBytes;
							this.remaining -= bodyBytes;
							if (this.remaining == 0)
							{
								if (this.closed)
								{
									throw new FLO("Channel closed.");
								}
								this.pendingPackets.Enqueue(this.packetLength);
								// Starts at most one worker; packets that arrive while it runs are
								// only queued.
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
						int headerBytes = Math.Min(count, 4 - this.headerLength);
						Array.Copy(data, offset, this.header, this.headerLength, headerBytes);
						this.headerLength += headerBytes;
						offset += headerBytes;
						count -= headerBytes;
						if (this.headerLength == 4)
						{
							// The header is big-endian and its first byte must be zero; the length
							// must be between 1 and 131072.
							if (this.header[0] != 0)
							{
								throw new FLO("Invalid packet.");
							}
							this.packetLength = this.header[1] * 65536 + this.header[2] * 256 + this.header[3];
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
				this.OnError(ex);
				this.Shutdown();
			}
		}

		/// <summary>
		/// Runs only once; errors from closing the channel are reported, not thrown.
		/// </summary>
		private void Close()
		{
			lock (this.sendLock)
			{
				if (this.closed)
				{
					return;
				}
				this.closed = true;
				try
				{
					this.channel.LD(null);
				}
				catch (Exception ex)
				{
					this.OnError(ex);
				}
			}
		}

		private void Shutdown()
		{
			this.Close();
			this.OnClosed();
		}

		void BZA.ZF()
		{
			this.Shutdown();
		}

		void BZA.EF()
		{
			this.Shutdown();
		}

		/// <summary>
		/// Loops until all bytes are sent, sleeping 1 ms between partial sends. It throws after 180
		/// s without finishing, and returns quietly if the channel closes.
		/// </summary>
		protected void Send(byte[] data, int offset, int count)
		{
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
					sent = this.channel.XD(data, offset, count);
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

		protected virtual void OnStarted(UEA channel)
		{
		}

		protected abstract bool ProcessPacket(PX reader);

		protected virtual void OnClosed()
		{
		}

		protected virtual void OnError(Exception ex)
		{
		}
	}
}
