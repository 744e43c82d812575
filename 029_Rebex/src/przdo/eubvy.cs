/*
 * Offers a socket-style interface over a session channel. One constructor keeps only the session
 * and leaves the channel empty until Connect opens one through the session's hixcv. The other
 * constructor wraps a channel that is already open and takes the session from it. Send, Receive,
 * Poll, Shutdown and Close forward to that channel, so Send and Receive throw until a channel
 * exists.
 */
using System;
using System.Net;
using System.Net.Sockets;
namespace przdo
{
	class eubvy : lhgvg, IDisposable
	{
		private readonly global::przdo.ojbsc session;
		private global::przdo.ovlxn channel;
		internal eubvy(global::przdo.ojbsc session)
		{
			this.session = session;
		}
		internal eubvy(global::przdo.ovlxn channel)
		{
			this.session = channel.lwomv;
			this.channel = channel;
		}
		public global::przdo.emphy klnfp
		{
			get
			{
				return this.session.sqrzn();
			}
		}
		public int Timeout
		{
			get
			{
				return this.session.vnpvf;
			}
			set
			{
			}
		}
		/// <summary>
		/// Returns the channel's count mojpn when it is positive. Otherwise it asks ipepx with 0
		/// and clamps a negative result to 0, so the value is never below zero.
		/// </summary>
		public int qayvp
		{
			get
			{
				int available = this.channel.mojpn;
				if (available > 0)
				{
					return available;
				}
				return Math.Max(0, this.channel.ipepx(0));
			}
		}
		public bool Connected
		{
			get
			{
				if (this.channel == null)
				{
					return false;
				}
				// This check comes after the null test because qayvp reads the channel directly.
				// Pending data counts as connected even when the channel state is no longer mjeko.
				if (this.qayvp > 0)
				{
					return true;
				}
				return this.channel.mhmgf == global::przdo.ogkdk.mjeko;
			}
		}
		public EndPoint LocalEndPoint
		{
			get
			{
				return null;
			}
		}
		public EndPoint RemoteEndPoint
		{
			get
			{
				return null;
			}
		}
		public bool Poll(int microSeconds, global::przdo.iasyd mode)
		{
			return this.channel.supve(microSeconds, mode);
		}
		public void Connect(EndPoint remoteEP)
		{
			// Only an IPEndPoint is accepted. Its address is turned into text and passed with the
			// port, the same path the string overload takes.
			IPEndPoint endPoint = remoteEP as IPEndPoint;
			if (endPoint == null)
			{
				throw new ArgumentException(global::gp.he(3699));
			}
			this.channel = this.session.hixcv(endPoint.Address.ToString(), endPoint.Port);
		}
		public void Connect(string serverName, int serverPort)
		{
			this.channel = this.session.hixcv(serverName, serverPort);
		}
		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			if (this.channel == null)
			{
				throw new InvalidOperationException(global::gp.he(6628));
			}
			return this.channel.qbbbh(buffer, offset, count);
		}
		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			if (this.channel == null)
			{
				throw new InvalidOperationException(global::gp.he(6628));
			}
			return this.channel.pkslq(buffer, offset, count);
		}
		public void Shutdown(SocketShutdown how)
		{
			if (this.channel != null)
			{
				this.channel.xtfgf();
			}
		}
		public void Close()
		{
			if (this.channel != null)
			{
				this.channel.aowvx();
			}
		}
		public void Dispose()
		{
			this.Close();
		}
	}
}
