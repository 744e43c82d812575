/*
 * Wraps a SocketConnection and forwards every member to it, but lets a connection that has closed
 * be connected again. When ConnectAsync finds the current connection closed, it builds a new one
 * with the same endpoint, host name and settings, copies over the log writer, timeout and socket
 * options, closes the old one and swaps it in. Because every property reads the current field,
 * values set earlier carry over to the replacement.
 */
#region Using Directives

using System;
using System.Net;

using Rebex;

#endregion

namespace Rebex.Net.Ssh
{
	internal class ReconnectableConnection : IConnection
	{
		private SocketConnection connection;

		public ReconnectableConnection(EndPoint endPoint, string hostName, ConnectionSettings settings)
		{
			connection = new SocketConnection(endPoint, hostName, settings);
		}

		public ConnectionState State
		{
			get { return connection.State; }
		}

		public string Address
		{
			get { return connection.Address; }
		}

		public AsyncTask ConnectAsync()
		{
			return ConnectAsync(ConnectMode.Default);
		}

		public async AsyncTask ConnectAsync(ConnectMode mode)
		{
			if (connection.State == ConnectionState.Closed)
			{
				// The initializers read the old connection through the forwarding properties, so
				// the replacement has to be built before the field is reassigned, or it would copy
				// its own defaults.
				SocketConnection replacement = new SocketConnection(EndPoint, connection.HostName, Settings)
				{
					LogWriter = LogWriter,
					Timeout = Timeout,
					NoDelay = NoDelay,
					ReceiveBufferSize = ReceiveBufferSize,
					SendBufferSize = SendBufferSize,
				};
				// The old connection is closed before the swap, so it cannot leak once the field
				// stops referring to it.
				await connection.CloseAsync().ConfigureAwait(false);
				connection = replacement;
			}

			await connection.ConnectAsync(mode).ConfigureAwait(false);
			// ConnectAsync completes only after the connection reports it is ready, not just after
			// the connect call returns.
			await connection.Ready.ConfigureAwait(false);
		}

		public AsyncTask DisconnectAsync()
		{
			return connection.DisconnectAsync();
		}

		public ILogWriter LogWriter
		{
			get { return connection.LogWriter; }
			set { connection.LogWriter = value; }
		}

		public AsyncTask Completion
		{
			get { return connection.Completion; }
		}

		public EndPoint EndPoint
		{
			get { return connection.EndPoint; }
		}

		public bool IsConnected
		{
			get { return connection.IsConnected; }
		}

		public int Timeout
		{
			get { return connection.Timeout; }
			set { connection.Timeout = value; }
		}

		public bool? NoDelay
		{
			get { return connection.NoDelay; }
			set { connection.NoDelay = value; }
		}

		public int? ReceiveBufferSize
		{
			get { return connection.ReceiveBufferSize; }
			set { connection.ReceiveBufferSize = value; }
		}

		public ConnectionSettings Settings
		{
			get { return connection.Settings; }
		}

		public int? SendBufferSize
		{
			get { return connection.SendBufferSize; }
			set { connection.SendBufferSize = value; }
		}

		public AsyncTask Ready
		{
			get { return connection.Ready; }
		}

		public AsyncTask CloseAsync()
		{
			return connection.CloseAsync();
		}
	}
}
