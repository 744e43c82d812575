/*
 * Presents an already-open stream as an ISocket with fixed endpoints: the stream goes to the hechx
 * base, the endpoints back LocalEndPoint and RemoteEndPoint, and Close maps to Dispose.
 * Connecting, polling, shutdown and the socket-style Send and Receive throw NotSupportedException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net
{
	internal class StreamSocket : hechx, ISocket
	{
		private readonly EndPoint localEndPoint;

		private readonly EndPoint remoteEndPoint;

		private int timeout;
	
		public StreamSocket(Stream baseStream, EndPoint localEndPoint, EndPoint remoteEndPoint)
			: base(baseStream)
		{
			// Both endpoints are required, so LocalEndPoint and RemoteEndPoint never return null.
			if (localEndPoint == null)
			{
				throw new ArgumentNullException("localEndPoint");
			}

			if (remoteEndPoint == null)
			{
				throw new ArgumentNullException("remoteEndPoint");
			}

			this.localEndPoint = localEndPoint;
			this.remoteEndPoint = remoteEndPoint;
		}

		public int Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		/// <summary>
		/// Reports true unconditionally, even after Close, because no connection state is kept
		/// here.
		/// </summary>
		public bool Connected => true;

		public EndPoint LocalEndPoint => localEndPoint;

		public EndPoint RemoteEndPoint => remoteEndPoint;

		void ISocket.Close()
		{
			Dispose();
		}

		void ISocket.Connect(EndPoint remoteEP)
		{
			throw new NotSupportedException();
		}

		void ISocket.Connect(string host, int port)
		{
			throw new NotSupportedException();
		}

		bool ISocket.Poll(int microSeconds, SocketSelectMode mode)
		{
			throw new NotSupportedException();
		}

		public int Receive(byte[] buffer, int offset, int count,
			SocketFlags socketFlags)
		{
			throw new NotSupportedException();
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			throw new NotSupportedException();
		}

		void ISocket.Shutdown(SocketShutdown how)
		{
			throw new NotSupportedException();
		}
	}
}
