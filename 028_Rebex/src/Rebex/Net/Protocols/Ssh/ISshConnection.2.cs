/*
 * Server-side SSH connection exposing its identity, client version, remote endpoint, log writer,
 * open channels and a ConnectionState, plus Close and Abort; exceptions are published through the
 * Error event.
 */
using System;
using System.Net;

namespace Rebex.Net.Protocols.Ssh
{
	// Transport-layer interface for SSH connection.
	internal interface ISshConnection
	{
		int Id { get; }

		object Tag { get; }

		string ClientVersion { get; }

		EndPoint RemoteEndPoint { get; }

		ILogWriter LogWriter { get; set; }

		IServerChannel[] GetChannels();

		void Close();

		void Abort();

		event EventHandler<ValueEventArgs<Exception>> Error;

		ConnectionState State { get; }

		DateTime Connected { get; }
	}
}
