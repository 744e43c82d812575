/*
 * Connects a reverse-tunnel listener to its owning service. Each runner keeps the bind address and
 * port it was created with, and passes every accepted socket, together with them, to the service's
 * RunIncomingTunnelAsync. Start launches StartAsync and discards the returned task, so a failure
 * shows up only in the error entry that StartAsync logs.
 */
using System;
using System.Net.Sockets;
using Rebex.Net;

namespace Rebex.Net.Servers
{
	#region SshReverseTunnelService
	internal partial class SshReverseTunnelService : SshConnectionService
	{
		private class IncomingTunnelRunner : ISshTunnelRunner
		{
			private const string RunnerName = "IncomingTunnelRunner";
			private readonly SshReverseTunnelService service;
			private readonly string bindAddress;
			private readonly int bindPort;
			private string name;

			public IncomingTunnelRunner(SshReverseTunnelService service, string bindAddress, int bindPort)
			{
				this.service = service;
				this.bindAddress = bindAddress;
				this.bindPort = bindPort;
				// The address is the one the client sent, before any normalization, so "localhost"
				// and port 8080 give "IncomingTunnelRunner-localhost:8080".
				Name = string.Format("{0}-{1}:{2}", RunnerName, bindAddress, bindPort);
			}

			public string Name
			{
				get { return this.name; }
				private set { this.name = value; }
			}

			// Logging Methods

			void ISshTunnelRunner.Log(LogLevel level, string message, Exception exception)
			{
				if (exception != null)
				{
					service.Session.Log(level, "{0}: {1} Exception: {2}", Name, message, exception);
					return;
				}

				service.Session.Log(level, "{0}: {1}", RunnerName, message);
			}

			// ISshTunnelRunner methods

			public async Asynchronizer StartAsync(Socket socket)
			{
				if (socket == null)
					throw new ArgumentNullException("socket");

				await ServiceHelper.YieldAsync();

				try
				{
					await service.RunIncomingTunnelAsync(socket, this.bindAddress, this.bindPort).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					((ISshTunnelRunner)this).Log(LogLevel.Error, "An exception occured while running StartAsync method.", ex);
					// The exception is logged before it is rethrown, because Start discards the
					// task and nothing else would report the failure.
					throw;
				}
			}

			void ISshTunnelRunner.Start(Socket socket)
			{
				StartAsync(socket).ToTask().Forget();
			}
		}
	}
	#endregion
}
