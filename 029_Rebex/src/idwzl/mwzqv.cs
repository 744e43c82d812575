/*
 * Presents a stream that is already open as an ISocket with fixed local and remote endpoints. Only
 * the endpoints, the timeout and Close do anything. Connect, Poll, Receive, Send and Shutdown all
 * throw NotSupportedException, so bytes move only through the base class's async read and write on
 * the wrapped stream.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;

namespace idwzl {

	internal class mwzqv : zwqil, ISocket
	{
		public mwzqv(Stream stream, EndPoint localEndPoint, EndPoint remoteEndPoint)
		: base(stream)
		{
			// Both endpoints are required because the getters return them as they are and they can
			// never be set later.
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

		/// <summary>
		/// The value is only stored and returned, and nothing in this class reads it.
		/// </summary>
		public int Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}

		public bool Connected
		{
			get
			{
				// Reports true even after Close, because no closed state is kept here.
				return true;
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				return this.localEndPoint;
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				return this.remoteEndPoint;
			}
		}

		void ISocket.Close()
		{
			// Close goes through the base Dispose, which blocks until the async close has
			// finished.
			this.Dispose();
		}

		void ISocket.Connect(EndPoint remoteEP)
		{
			throw new NotSupportedException();
		}

		void ISocket.Connect(string serverName, int serverPort)
		{
			throw new NotSupportedException();
		}

		bool ISocket.Poll(int microSeconds, SocketSelectMode mode)
		{
			throw new NotSupportedException();
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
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

		private readonly EndPoint localEndPoint;

		private readonly EndPoint remoteEndPoint;

		private int timeout;
	}
}
