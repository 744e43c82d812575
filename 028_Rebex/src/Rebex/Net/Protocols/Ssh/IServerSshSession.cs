/*
 * One server-side SSH connection, with its id, context object, lock object, client version, remote
 * endpoint, log writer, channels, state and start time. Start and Close drive its life, and the
 * Error event reports exceptions.
 */
using System;
using System.Net;

namespace Rebex.Net.Protocols.Ssh
{
	internal interface IServerSshSession : IDisposable
	{
		int Id { get; }

		object Context { get; set; }

		object SyncRoot { get; }

		string ClientVersion { get; }

		EndPoint RemoteEndPoint { get; }

		ILogWriter LogWriter { get; set; }

		IServerChannel[] GetChannels();

		void Start();

		void Close();

		event EventHandler<ValueEventArgs<Exception>> Error;

		SessionState State { get; }

		DateTime StartTime { get; }
	}
}
