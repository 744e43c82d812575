/*
 * Client-side key exchange state machine whose static helper runs one negotiation, reads a reply
 * from the connection context, and then closes both the context and the machine.
 */
#region Using Directives

using System;
using System.Net;

using Rebex.Net;

#endregion

namespace Rebex.Net.Ssh
{
	internal class KeyExchangeClientFsm : KeyExchangeFsm
	{
		public KeyExchangeClientFsm(SshConnectionContext context, EndPoint localAddress, EndPoint remoteAddress, SshParameters parameters)
			: base(context, localAddress, remoteAddress, typeof(KeyExchangeClientFsm),
				0, 0, SshSessionRole.Client, parameters)
		{
		}

		internal static async AsyncTask NegotiateAlgorithmsAsync(SshConnectionContext context, EndPoint localAddress, EndPoint remoteAddress,
			string identificationServer, int portClient, SshParameters parameters)
		{
			KeyExchangeClientFsm fsm = new KeyExchangeClientFsm(context, localAddress, remoteAddress, parameters);
			Exception error = null;
			try
			{
				await fsm.NegotiateAsync(identificationServer, portClient).ConfigureAwait(false);
				// Reads into a new 4096-byte buffer, passing 5000 as the read limit, before the
				// context is closed.
				await ChannelReader.ReadAsync(context, new ArraySegment<byte>(new byte[4096]), 5000).ConfigureAwait(false);
				await context.CloseAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				error = ex;
			}

			// The machine is closed on success and failure alike, and any error caught above is
			// rethrown only after this close.
			await fsm.CloseAsync().ConfigureAwait(false);

			if (error != null)
				ExceptionHelper.Rethrow(error);
		}

		internal override bool ServerCallbackAvailable
		{
			// The client role never offers a server callback.
			get
			{ return false; }
		}
	}
}
