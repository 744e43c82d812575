/*
 * Wraps an optional inner client-hello hook and, when the owner asks for it, raises the
 * ClientHelloReceived event, then copies the handler's choices back into the message info. The
 * inner hook runs first, so the event handler sees its result.
 */
using System;
using Rebex.Security.Certificates;

namespace pwpwv
{
	/// <summary>
	/// Server-side handler of the client hello message.
	/// </summary>
	internal class ServerClientHelloHook : lzdrc
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly IServerClientHelloOwner owner;
		private readonly lzdrc innerHook;

		public ServerClientHelloHook( Rebex.Net.TlsServerSocket socket, IServerClientHelloOwner owner, lzdrc clientHelloHook )
		{
			if ( socket == null )
				throw new ArgumentNullException( "socket" );
			if ( owner == null )
				throw new ArgumentNullException( "owner" );

			this.socket = socket;
			this.owner = owner;
			// May be null, unlike socket and owner; the inner hook is then skipped.
			this.innerHook = clientHelloHook;

		}

		void lzdrc.qzhfo( psryv info )
		{
			if ( info == null )
				throw new ArgumentNullException( "info" );

			if ( this.innerHook != null )
			{
				this.innerHook.qzhfo( info );

				info.drvbj( info.akjak );
			}

			// raise ClientHelloReceived event if required
			if ( owner.IsClientHelloReceivedHandled )
			{
				try
				{
					owner.Logger.rjuhm( Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event." );

					Rebex.Net.TlsClientHelloReceivedEventArgs args = new Rebex.Net.TlsClientHelloReceivedEventArgs( socket, info );
					owner.OnClientHelloReceived( args );

					// Values the event handler set on args are written back into info here,
					// overriding any value the inner hook left.
					info.akjak = args.zlurf;
					info.dmsfb = args.ApplicationProtocol;

					owner.Logger.rjuhm( Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished." );
				}
				catch ( Exception exception )
				{
					owner.Logger.rjuhm( Rebex.LogLevel.Error, "TLS", byywl.nttoy( "ClientHelloReceived event handler throws exception: {0}", exception ) );
					// Logged first, then rethrown with its stack trace intact, so hello processing
					// stops with the handler's exception.
					throw;
				}
			}
		}
	}
}
