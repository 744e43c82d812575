/*
 * Server-side connection with id, endpoints, channels, statistics and activity times, started and
 * closed asynchronously.
 */
using System;
using System.Net;
using System.Threading.Tasks;

using Rebex;

using xaaom;

namespace xaaom
{
	internal interface IServerConnection : IAsyncDisposable
	{
		int Id { get; }

		object Tag { get; set; }

		object Owner { get; }

		EndPoint RemoteEndPoint { get; }

		string Name { get; }

		EndPoint LocalEndPoint { get; }

		ILogWriter LogWriter { get; set; }

		IServerChannel[] GetChannels();

		Task StartAsync();

		Task CloseAsync();

		/// <summary>
		/// Failed carries an exception argument, and LastError also exposes an exception.
		/// </summary>
		event EventHandler<fstat<Exception>> Failed;

		zvsqa Statistics { get; }

		DateTime ConnectedAt { get; }

		DateTime LastActivity { get; }

		/// <summary>
		/// Completion is a Task that callers can await for the connection.
		/// </summary>
		Task Completion { get; }

		Exception LastError { get; }
	}
}
