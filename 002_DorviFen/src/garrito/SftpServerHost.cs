/*
 * Builds, configures, starts and stops an iclry server. The constructor checks its two
 * dependencies and registers plugins. StartAsync warns when the user manager's mmrps returns zero.
 * It then creates a server whose log writer uses a level translated from minLevel, lets the
 * configurator's async qmlzh set it up, and calls luhdg. StartAsync returns the host itself as
 * IDisposable, so disposing that result stops the server. Dispose acts only while yaheo is true:
 * it clears wkubi.iooza, disposes per-session resources, calls ucicn and kjbfl, then drops the
 * server reference.
 */
using Serilog.Events;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace garrito
{
	public class SftpServerHost : IDisposable
	{
		//-------------------------------------------------------------------------
		#region Inner state

		private readonly lqdsa serverConfigurator;
		private readonly LogEventLevel minLevel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private iclry server;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly lfmik userManager;

		public SftpServerHost(lfmik userManager, lqdsa serverConfigurator, LogEventLevel minLevel)
		{
			this.userManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
			this.serverConfigurator = serverConfigurator ?? throw new ArgumentNullException(nameof(serverConfigurator));
			this.minLevel = minLevel;

			// Runs on every construction, before any server is created in StartAsync.
			Rebex.SftpServer.PluginRegistration.RegisterPlugins();
		}

		#endregion

		//-------------------------------------------------------------------------
		#region Server - Reference to the current server instance

		public iclry Server
		{
			get => this.server;
			private set => this.server = value;
		}

		#endregion

		//-------------------------------------------------------------------------
		#region UserManager - User manager

		public lfmik UserManager
		{
			get => this.userManager;
		}

		#endregion

		//-------------------------------------------------------------------------
		#region Disposal

		public void Dispose()
		{
			// Dispose before StartAsync, or a second Dispose, does nothing because Server is null.
			if(this.Server != null)
			{
				if(this.Server.yaheo)
				{
					this.Server.wkubi.iooza = false;
					this.DisposeSessionResources(this.Server.mubcm);
					this.Server.ucicn();
					this.Server.kjbfl();
				}

				this.Server = null;
			}
		}

		#endregion

		//-------------------------------------------------------------------------
		#region Server control

		public async Task<IDisposable> StartAsync()
		{
			// Only a warning: startup continues even with zero users.
			if(this.UserManager.mmrps() == 0)
			{
				Serilog.Log.Warning("There are no enabled users present in the user manager, no user will be able to connect!");
			}

			this.Server = new iclry
			{
				ynrgo = new ServerLogWriter
				{
					qndfc = ToServerLogLevel(this.minLevel),
				}
			};
			Serilog.Log.Information("Creating the SFTP server with plugins from: {Assembly}", this.Server.GetType().Assembly.FullName);

			// Configuration must complete before luhdg runs. With ConfigureAwait(false), the rest
			// of the method may continue on a thread-pool thread.
			await serverConfigurator.qmlzh(Server).ConfigureAwait(continueOnCapturedContext: false);

			Server.luhdg();
			Serilog.Log.Information("Server has been started.");
			return this;
		}

		#endregion

		//-------------------------------------------------------------------------
		#region Private methods

		private void DisposeSessionResources(System.Collections.Generic.IEnumerable<nqune> sessions)
		{
			// Sessions whose fdmoo does not implement IDisposable are skipped.
			foreach(var session in sessions)
			{
				(session.fdmoo as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// Example: Verbose maps to All, Information to Info, and Warning, Error and Fatal all fall
		/// to Error.
		/// </summary>
		private static vtleb ToServerLogLevel(LogEventLevel level)
		{
			switch(level)
			{
				case LogEventLevel.Verbose:
					return vtleb.All;

				case LogEventLevel.Debug:
					return vtleb.Debug;

				case LogEventLevel.Information:
					return vtleb.Info;

				default:
					return vtleb.Error;
			}
		}


		#endregion
	}
}
