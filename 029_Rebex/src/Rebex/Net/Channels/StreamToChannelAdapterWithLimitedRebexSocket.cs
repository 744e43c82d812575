/*
 * Adds a limited ISocket surface to the stream channel. It reports the local and remote endpoints
 * given at construction and always says it is connected. Close disposes the channel. Connect,
 * Poll, Receive, Send and Shutdown through the socket interface throw NotSupportedException, so
 * data must flow through the channel methods.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Simple wrapper class which provides IChannel interface over <see cref="Stream"/>.
	/// </summary>
	internal class StreamToChannelAdapterWithLimitedRebexSocket : StreamToChannelAdapter, ISocket
	{
		#region Fields

		private readonly EndPoint _localEndPoint;
		private readonly EndPoint _remoteEndPoint;

		#endregion

		#region Constructors

		public StreamToChannelAdapterWithLimitedRebexSocket(Stream stream, EndPoint localEndPoint, EndPoint remoteEndPoint)
			: base(stream)
		{
			// Both endpoints are required because the socket properties return them as they are.
			if (localEndPoint == null)
				throw new ArgumentNullException("localEndPoint");

			if (remoteEndPoint == null)
				throw new ArgumentNullException("remoteEndPoint");

			_localEndPoint = localEndPoint;
			_remoteEndPoint = remoteEndPoint;
		}

		#endregion

		#region ISocket implementation

		/// <summary>
		/// Only stores the value set; nothing shown reads it.
		/// </summary>
		public int Timeout { get; set; }

		/// <summary>
		/// Stays true even after Close or disposal.
		/// </summary>
		public bool Connected => true;

		public EndPoint LocalEndPoint => _localEndPoint;

		public EndPoint RemoteEndPoint => _remoteEndPoint;

		void ISocket.Close()
		{
			// Runs the channel disposal, which requests shutdown and then disposes the underlying
			// stream.
			Dispose();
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
		#endregion
	}
}
