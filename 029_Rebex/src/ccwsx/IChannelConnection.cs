/*
 * Describes one connection through its identity, endpoints, tag, log writer and timestamps. Open,
 * Close and Completion return ksaij values, GetChannels returns csyqi items, and a Failed event
 * carries an Exception alongside LastError.
 */
namespace ccwsx
{
	using Rebex.Net;
	using System;
	using System.Net;
	using System.Net.Sockets;
	using Rebex;
	using Rebex.Security.Certificates;

	internal interface IChannelConnection : ltdef
	{
		int Id { get; }
		object Tag { get; set; }
		object SyncRoot { get; }
		EndPoint RemoteEndPoint { get; }
		string RemoteHost { get; }
		EndPoint LocalEndPoint { get; }
		ILogWriter LogWriter { get; set; }
		csyqi[] GetChannels();
		ksaij Open();
		ksaij Close();
		event EventHandler<qxozj<Exception>> Failed;
		cprfi State { get; }
		DateTime CreatedAt { get; }
		DateTime LastActivityAt { get; }
		ksaij Completion { get; }
		Exception LastError { get; }
	}
}
