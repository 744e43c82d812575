/*
 * Bridges server events to Serilog. The constructor attaches five handlers to an iclry server, and
 * Dispose detaches the same five. Each handler turns its event into an Information entry tagged
 * with session id, user name and IP address. Four handlers pass a session object through
 * WriteSessionEntry, which pulls those three values from it. The authentication handler reads them
 * from its event args directly. The server keeps references to these handlers until Dispose runs,
 * so the logger must be disposed to stop receiving events.
 */
using Serilog;
using Serilog.Events;
using System;
using System.Net;

namespace garrito
{
	public class ServerEventLogger : IDisposable
	{
		//-------------------------------------------------------------------------
		#region Fields and properties

		public const string Separator = "#####";
		private readonly iclry server;
		private readonly ILogger logger;

		public ServerEventLogger(iclry server)
		{
			// A null server fails here, before any handler is attached.
			this.server = server ?? throw new ArgumentNullException(nameof(server));

			// Subscribe to server events
			this.server.lqsst(this.OnLoginFailed);
			this.server.ifasc(this.OnLoggedIn);
			this.server.ckvfh(this.OnConnectionFailed);
			this.server.hzkoh(this.OnAuthenticating);
			this.server.bceze(this.OnSocketBound);
			this.logger = Serilog.Log.ForContext(nameof(ServerEventLogger), null, false);
		}
		#endregion

		//-------------------------------------------------------------------------
		#region server.bceze event handler
		private void OnSocketBound(object sender, wznat args)
		{
			this.WriteSessionEntry(args.frumd, "Server socket is bound, but not operational");
		}
		#endregion

		//-------------------------------------------------------------------------
		#region server.hzkoh event handler
		private void OnAuthenticating(object sender, mngxi args)
		{
			// Session id comes from args.tmzrl, but user name and address come straight from the
			// event args rather than from a session object.
			this.WriteEntry(args.tmzrl.keyrf, args.nqgiv, args.lkggx, "Using authentication method {authMethod}");
		}
		#endregion

		//-------------------------------------------------------------------------
		#region server.ckvfh event handler
		private void OnConnectionFailed(object sender, ffsvs args)
		{
			// The hResult is converted to text before being passed on as an argument.
			this.WriteSessionEntry(args.syzgq, "The connection has been terminated because of an unexpected exception: {errorDescription}, hResult: {hResult}", args.xtfwe, args.guhlu.ToString());
		}
		#endregion

		//-------------------------------------------------------------------------
		#region server.ifasc event handler
		private void OnLoggedIn(object sender, cdsko args)
		{
			this.WriteSessionEntry(args.jgqrq, "Logged in as {userName}, User home directory: '{homeDirectory}'", args.mlrtw, args.fgnyy);
		}
		#endregion

		//-------------------------------------------------------------------------
		#region server.lqsst event handler
		private void OnLoginFailed(object sender, cdsko args)
		{
			this.WriteSessionEntry(args.jgqrq, "{userName} failed to log in, User home directory: '{homeDirectory}'", args.mlrtw, args.fgnyy);
		}
		#endregion

		//-------------------------------------------------------------------------
		#region Private methods
		private void WriteSessionEntry(nqune session, string message, params object[] arguments)
		{
			this.WriteEntry(session.keyrf, session.fjeuz, session.nhgfx, message, arguments);
		}

		private void WriteEntry(int sessionId, string userName, IPAddress address, string message, params object[] arguments)
		{
			// The Serilog template is fixed. The handler's message text and its arguments become
			// properties, so placeholders like {userName} stay literal inside the message, and the
			// values appear in the arguments property between the triple backticks.
			logger.Information("[{session}] [{username} - {ip}] {message}```{arguments}```", new object[] { sessionId, userName, address, message, arguments });
		}
		#endregion

		public void Dispose()
		{
			// Removes exactly the delegates the constructor added, so the server stops calling
			// into this object.
			this.server.hkgju(this.OnLoginFailed);
			this.server.khisr(this.OnLoggedIn);
			this.server.sfsrj(this.OnConnectionFailed);
			this.server.zdwrx(this.OnAuthenticating);
			this.server.ayzxy(this.OnSocketBound);
		}
	}
}
