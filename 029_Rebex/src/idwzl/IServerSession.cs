/*
 * Server-side session with an id, endpoints, channels and timestamps. Start and Stop return tasks,
 * Completion exposes a task of its own, and failures surface through ErrorOccurred and LastError.
 */
using System;
using System.Net;
using Rebex;
using Rebex.Net;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{

	internal interface IServerSession : dfofa
	{
		int Id { get; }
		object Tag { get; set; }
		object State { get; }
		EndPoint LocalEndPoint { get; }
		string Name { get; }
		EndPoint RemoteEndPoint { get; }
		ILogWriter LogWriter { get; set; }
		ihozz[] GetChannels();
		uasit Start();
		uasit Stop();
		event System.EventHandler<bkkcb<Exception>> ErrorOccurred;
		mnnjk Status { get; }
		DateTime CreatedAt { get; }
		DateTime LastActivity { get; }
		uasit Completion { get; }
		Exception LastError { get; }
	}
}
